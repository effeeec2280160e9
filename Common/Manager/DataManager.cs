/*
 * Holds the state shared by the whole program: a single registered instance, app and crypt
 * settings filled in by derived classes, a list of data items keyed by name, and a persisted
 * key/value store. The protected constructor records itself as the instance, calls SetAppInfo and
 * SetCryptInfo so overrides can fill the fields, then loads SystemDataStore from system.dat in the
 * app data folder. Other code reaches it through GetInstance, which returns null until a subclass
 * has been constructed. Dispose disposes every registered item that implements IDisposable, then
 * writes the system data back to disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Common.Data;
using Common.Util;
using Common.Util.Log;

namespace Common.Manager
{
    /// <summary>
    /// データ管理基底クラス（シングルトン）
    /// </summary>
    public class DataManager
    {
        #region 内部クラス
        #region バージョン
        /// <summary>
        /// バージョン
        /// </summary>
        public class CustomVersion
        {
            /// <summary>
            /// バージョン
            /// </summary>
            protected Version m_version;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="version">バージョン</param>
            public CustomVersion(Version version)
            {
                m_version = version;
            }

            /// <summary>
            /// 文字列化（例: 1.0.0.0）
            /// </summary>
            public override string ToString()
            {
                // Delegates to Version.ToString, so a null version given to the constructor throws
                // here instead of at construction.
                return m_version.ToString();
            }
        }
        #endregion

        #region システムデータ
        /// <summary>
        /// システムデータ（アプリデータフォルダのsystem.datに保存、値は実行時の型のまま）
        /// </summary>
        public class SystemDataStore
        {
            /// <summary>
            /// データ
            /// </summary>
            protected Dictionary<string, object> m_data;

            /// <summary>
            /// ファイルパス
            /// </summary>
            protected string m_path = AppDataFolder.GetPath("system.dat");

            /// <summary>
            /// コンストラクタ（ファイルが有れば読み込む）
            /// </summary>
            public SystemDataStore()
            {
                // A missing file is the expected first-run case and is ignored; any other read or
                // deserialization failure is logged, and the store then starts empty.
                try {
                    using (var stream = File.OpenRead(m_path)) {
                        // The as cast yields null when the file holds something other than a
                        // string-to-object dictionary, and the null fallback below replaces that
                        // with an empty store.
                        m_data = new BinaryFormatter().Deserialize(stream) as Dictionary<string, object>;
                    }
                } catch (FileNotFoundException) {
                } catch (Exception ex) {
                    Logger.Log(ex);
                }
                // Guarantees m_data is non-null after construction, which every other member
                // relies on because each one locks on it.
                m_data = m_data ?? new Dictionary<string, object>();
            }

            /// <summary>
            /// キーが有るか
            /// </summary>
            public bool IsContains(string key)
            {
                // Every member locks the dictionary itself, so Set, Get and Save from different
                // threads don't interleave.
                lock (m_data) {
                    return m_data.ContainsKey(key);
                }
            }

            /// <summary>
            /// 値を設定する
            /// </summary>
            public void Set(string key, object value)
            {
                lock (m_data) {
                    m_data[key] = value;
                }
            }

            /// <summary>
            /// 値を取得する（キャスト、無ければ既定値）
            /// </summary>
            public T Get<T>(string key)
            {
                lock (m_data) {
                    object value;
                    // A missing key gives default(T), e.g. 0 for int. A stored value of another
                    // type makes the unboxing cast throw InvalidCastException, e.g. a boxed long
                    // read as int.
                    return m_data.TryGetValue(key, out value) ? (T)value : default(T);
                }
            }

            /// <summary>
            /// ファイルに保存する
            /// </summary>
            public void Save()
            {
                lock (m_data) {
                    // File.Create truncates any existing system.dat. Holding the lock keeps the
                    // dictionary unchanged while it is serialized.
                    using (var stream = File.Create(m_path)) {
                        new BinaryFormatter().Serialize(stream, m_data);
                    }
                }
            }
        }
        #endregion
        #endregion

        #region メンバ変数
        /// <summary>
        /// インスタンス
        /// </summary>
        protected static DataManager m_manager = null;

        /// <summary>
        /// アプリ名
        /// </summary>
        protected string m_app_name = "";

        /// <summary>
        /// アプリバージョン
        /// </summary>
        protected CustomVersion m_app_version = null;

        /// <summary>
        /// アプリリンク
        /// </summary>
        protected string m_application_link = "";

        /// <summary>
        /// 暗号パスワード
        /// </summary>
        protected string m_cryptpassword = "";

        /// <summary>
        /// 暗号ソルト
        /// </summary>
        protected string m_cryptsalt = "";

        /// <summary>
        /// データ管理アイテム（登録順）
        /// </summary>
        protected List<KeyValuePair<string, DataItemBase>> m_items = new List<KeyValuePair<string, DataItemBase>>();
        #endregion

        #region プロパティ
        /// <summary>
        /// アプリ名
        /// </summary>
        public string AppName => m_app_name;

        /// <summary>
        /// アプリバージョン
        /// </summary>
        public CustomVersion AppVersion => m_app_version;

        /// <summary>
        /// アプリリンク
        /// </summary>
        public string AppLink => m_application_link;

        /// <summary>
        /// メインフォーム（ダイアログのオーナー、Invoke先）
        /// </summary>
        public Form MainForm { get; set; }

        /// <summary>
        /// システムデータ
        /// </summary>
        public SystemDataStore SystemData { get; }

        /// <summary>
        /// 暗号パスワード（暗号化ファイル用）
        /// </summary>
        internal string CryptPassword => m_cryptpassword;

        /// <summary>
        /// 暗号ソルト（暗号化ファイル用）
        /// </summary>
        internal string CryptSalt => m_cryptsalt;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ（インスタンス登録、アプリ情報・暗号情報設定、システムデータ読み込み）
        /// </summary>
        protected DataManager()
        {
            // Assigned before the virtual calls so overrides can already use GetInstance;
            // constructing a second manager replaces the earlier instance.
            m_manager = this;
            // These virtual calls run before a derived constructor's body, so overrides see
            // derived fields set by field initializers but not ones assigned in that body.
            this.SetAppInfo();
            this.SetCryptInfo();
            // Loaded last. Its path comes from AppDataFolder, which creates the folder if needed.
            this.SystemData = new SystemDataStore();
        }
        #endregion

        #region メソッド
        #region インスタンス取得
        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static DataManager GetInstance()
        {
            // Returns null until a DataManager subclass has been constructed.
            return m_manager;
        }
        #endregion

        #region アプリ情報設定
        /// <summary>
        /// アプリ情報設定（m_app_name、m_app_version、m_application_link）
        /// </summary>
        protected virtual void SetAppInfo()
        {
        }
        #endregion

        #region 暗号情報設定
        /// <summary>
        /// 暗号情報設定（m_cryptpassword、m_cryptsalt）
        /// </summary>
        protected virtual void SetCryptInfo()
        {
        }
        #endregion

        #region アイテム追加
        /// <summary>
        /// データ管理アイテムを追加する（同名は最初の登録を残す）
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="item">アイテム</param>
        public void AddItem(string name, DataItemBase item)
        {
            lock (m_items) {
                // A linear scan by name: adding an existing name is ignored rather than replacing
                // it, so the first registration keeps the name.
                if (!m_items.Any(pair => pair.Key == name)) {
                    m_items.Add(new KeyValuePair<string, DataItemBase>(name, item));
                }
            }
        }
        #endregion

        #region アイテム取得
        /// <summary>
        /// 名前でアイテムを取得する（無ければnull）
        /// </summary>
        public DataItemBase DataItem(string name)
        {
            lock (m_items) {
                // When no name matches, FirstOrDefault gives a default KeyValuePair, whose Value
                // is null.
                return m_items.FirstOrDefault(pair => pair.Key == name).Value;
            }
        }

        /// <summary>
        /// 名前で型指定のアイテムを取得する（無い・型違いはnull）
        /// </summary>
        public T DataItem<T>(string name) where T : DataItemBase
        {
            // The as cast gives null both when the name is missing and when the item is of another
            // type.
            return this.DataItem(name) as T;
        }

        /// <summary>
        /// 型に当てはまる最初に登録されたアイテムを取得する（無ければnull）
        /// </summary>
        public T DataItem<T>() where T : DataItemBase
        {
            lock (m_items) {
                // Walks items in registration order, so if two items match T, the one added
                // earlier is returned.
                return m_items.Select(pair => pair.Value).OfType<T>().FirstOrDefault();
            }
        }
        #endregion

        #region 廃棄
        /// <summary>
        /// 廃棄（IDisposableなアイテムを廃棄し、システムデータを保存する）
        /// </summary>
        public virtual void Dispose()
        {
            lock (m_items) {
                // Items are disposed in registration order under the lock, and they stay in the
                // list afterwards.
                foreach (var disposable in m_items.Select(pair => pair.Value).OfType<IDisposable>()) {
                    disposable.Dispose();
                }
            }
            // Runs only after all items are disposed; if any item's Dispose throws, the save does
            // not happen.
            this.SystemData.Save();
        }
        #endregion

        #region リソース
        /// <summary>
        /// リソースストリーム取得（基底はnull）
        /// </summary>
        public virtual Stream GetResourceStream(string name)
        {
            // Virtual so a derived manager can supply resources; the base has none.
            return null;
        }

        /// <summary>
        /// リソースストリーム取得（基底はnull）
        /// </summary>
        public virtual Stream GetResourceStream(string name, bool inresourcedir)
        {
            return null;
        }

        /// <summary>
        /// リソースビットマップ取得（基底はnull）
        /// </summary>
        public virtual Bitmap GetBitmapResource(string name)
        {
            return null;
        }

        /// <summary>
        /// リサイズしたリソースビットマップ取得
        /// </summary>
        public virtual System.Drawing.Image GetBitmapResource(string name, Size size)
        {
            // Goes through the virtual one-argument overload, so overriding only that overload
            // also provides resized images.
            return Common.Util.Convert.Image.Resize(this.GetBitmapResource(name), size);
        }
        #endregion
        #endregion
    }
}
