/*
 * Keeps a dictionary of T per string key that is loaded from a file in the app data folder on
 * construction and written back by Dispose. Writes go through Add or AddOrGet; each one records
 * its key in m_updated and raises CacheUpdated outside the lock. On Dispose the file is read
 * again, and only the keys this instance wrote are copied over it, so entries saved by other
 * instances survive. The result is then trimmed to m_maxsize bytes and saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Common.Util;
using Common.Util.Log;

namespace Common.Data
{
    /// <summary>
    /// キー毎のキャッシュ（作成時にファイルから読み込み、Disposeで最大サイズ以内で保存する）
    /// </summary>
    /// <remarks>
    /// 複数のインスタンスが同じファイルを使えるよう、保存時はファイルの内容に自分が更新したキーだけを上書きする。
    /// </remarks>
    /// <typeparam name="T">キャッシュするデータ（シリアライズ可能）</typeparam>
    public class CacheInfo<T> where T : new()
    {
        #region デリゲート
        /// <summary>
        /// キャッシュ更新ハンドラ
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="data">データ</param>
        public delegate void CacheUpdatedHandler(string key, T data);
        #endregion

        #region イベント
        /// <summary>
        /// キャッシュ更新イベント（ワーカースレッドから発生することがある）
        /// </summary>
        public event CacheUpdatedHandler CacheUpdated;
        #endregion

        #region メンバ変数
        /// <summary>
        /// ファイル排他用
        /// </summary>
        private static readonly object m_filelock = new object();

        /// <summary>
        /// 排他用
        /// </summary>
        protected readonly object m_lock = new object();

        /// <summary>
        /// キャッシュ
        /// </summary>
        protected Dictionary<string, T> m_cache;

        /// <summary>
        /// このインスタンスで更新したキー
        /// </summary>
        protected HashSet<string> m_updated = new HashSet<string>();

        /// <summary>
        /// 最大サイズ（バイト）
        /// </summary>
        protected float m_maxsize;

        /// <summary>
        /// ファイルパス
        /// </summary>
        protected string m_path;
        #endregion

        #region プロパティ
        /// <summary>
        /// データ取得（無いキーは空のデータ）
        /// </summary>
        /// <param name="key">キー</param>
        public T this[string key]
        {
            get {
                lock (m_lock) {
                    T data;
                    // A missing key yields a fresh T that is not stored, so changes to it are lost
                    // unless it is passed to Add.
                    return m_cache.TryGetValue(key, out data) ? data : new T();
                }
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="maxSize">最大サイズ（バイト）</param>
        /// <param name="fileName">ファイル名（アプリデータフォルダ内）</param>
        public CacheInfo(float maxSize, string fileName)
        {
            m_maxsize = maxSize;
            m_path = AppDataFolder.GetPath(fileName);
            // m_filelock is static, so every instance of the same CacheInfo<T> type shares it, and
            // this read cannot overlap another instance's Dispose.
            lock (m_filelock) {
                m_cache = ReadFile();
            }
        }
        #endregion

        #region メソッド
        #region 追加
        /// <summary>
        /// データを登録してキャッシュ更新イベントを発生させる
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="data">データ</param>
        /// <returns>登録したデータ</returns>
        public T Add(string key, T data)
        {
            lock (m_lock) {
                m_cache[key] = data;
                m_updated.Add(key);
            }
            // Raised on the caller's thread after the lock is released.
            CacheUpdated?.Invoke(key, data);
            return data;
        }
        #endregion

        #region 追加または取得
        /// <summary>
        /// キャッシュが有り古くなければ返し、無いか古ければ読み込んで登録する
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="isOld">古いか判定（キャッシュが有る時だけ呼ぶ）</param>
        /// <param name="isOldArg">判定の引数</param>
        /// <param name="create">読み込み</param>
        /// <param name="createArg">読み込みの引数</param>
        /// <returns>データ</returns>
        public T AddOrGet(string key, Func<object, bool> isOld, object isOldArg, Func<object, T> create, object createArg = null)
        {
            T data;
            bool contains;
            lock (m_lock) {
                contains = m_cache.TryGetValue(key, out data);
            }
            // isOld is consulted only for a key already present; a missing or old entry is rebuilt
            // by create and stored through Add, which marks it for saving and raises CacheUpdated.
            if (contains && !isOld(isOldArg)) {
                return data;
            }
            return Add(key, create(createArg));
        }
        #endregion

        #region 廃棄
        /// <summary>
        /// 廃棄（ファイルに保存する）
        /// </summary>
        public void Dispose()
        {
            try {
                lock (m_filelock) {
                    // The file is reread under the file lock, so entries saved by other instances
                    // since construction are kept.
                    var file = ReadFile();
                    lock (m_lock) {
                        foreach (var key in m_updated) {
                            // Only keys this instance wrote overwrite the file's values; every
                            // other key keeps the file's copy.
                            file[key] = m_cache[key];
                        }
                    }
                    var bytes = Serialize(file);
                    // Entries are dropped one at a time, taking whichever key the dictionary
                    // enumerates first, and the whole dictionary is reserialized after each
                    // removal until it fits in m_maxsize.
                    while (bytes.Length > m_maxsize) {
                        file.Remove(file.Keys.First());
                        bytes = Serialize(file);
                    }
                    File.WriteAllBytes(m_path, bytes);
                }
            } catch (Exception ex) {
                // A failure while reading, trimming or writing is logged rather than thrown.
                Logger.Log(ex);
            }
        }
        #endregion

        #region ファイル読み込み
        /// <summary>
        /// ファイルを読み込む（無い・壊れている場合は空）
        /// </summary>
        private Dictionary<string, T> ReadFile()
        {
            try {
                // A missing file, a read error, or content that is not a Dictionary<string, T> all
                // end in an empty dictionary, so the cache starts empty instead of failing.
                if (File.Exists(m_path)) {
                    using (var stream = File.OpenRead(m_path)) {
                        var data = new BinaryFormatter().Deserialize(stream) as Dictionary<string, T>;
                        if (data != null) {
                            return data;
                        }
                    }
                }
            } catch (Exception ex) {
                Logger.Log(ex);
            }
            return new Dictionary<string, T>();
        }
        #endregion

        #region シリアライズ
        /// <summary>
        /// シリアライズする
        /// </summary>
        private static byte[] Serialize(Dictionary<string, T> data)
        {
            using (var ms = new MemoryStream()) {
                new BinaryFormatter().Serialize(ms, data);
                // This serialized length is what Dispose compares with m_maxsize.
                return ms.ToArray();
            }
        }
        #endregion
        #endregion
    }
}
