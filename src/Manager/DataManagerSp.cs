/*
 * Sets up the application-level data manager. The constructor registers the user, settlement,
 * settlement category, income and income category items and seeds two system defaults when absent.
 * The overrides give the base manager the application name and version from the executing
 * assembly, a link and the crypt settings, and resolve embedded resources. Resource lookups build
 * a manifest name under the App namespace, and bitmap lookups build on the stream lookup and then
 * on resizing. Exceptions in either are shown in a message dialog, logged, and turned into a null
 * result.
 */
using Common.Dialog;
using Common.Manager;
using Common.Util.Convert;
using Common.Util.Log;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace App.Manager
{
    /// <summary>
    /// SpAccountBookデータ管理クラス
    /// </summary>
    public class DataManagerSp : Common.Manager.DataManager, IDisposable
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManagerSp()
        {
            //---------------
            // データ管理追加
            //---------------
            // ユーザデータ
            this.AddItem("ユーザデータ管理", new Data.UserDataItem());

            // 精算データ
            this.AddItem("精算データ管理", new Data.SettlementDataItem());

            // 精算カテゴリデータ
            this.AddItem("精算カテゴリデータ管理", new Data.SettleCategoryDataItem());

            // 収入データ
            this.AddItem("収入データ管理", new Data.IncomeDataItem());

            // 収入カテゴリデータ
            this.AddItem("収入カテゴリデータ管理", new Data.IncomeCategoryDataItem());

            //-------------
            // 初期システム
            //-------------
            // 年度開始月
            if (!this.SystemData.IsContains("年度開始月")) {
                // Written only when the key is missing, so a value already held in SystemData is
                // kept; 4 is the default for 年度開始月.
                this.SystemData.Set("年度開始月", 4);
            }

            // デフォルトユーザID
            if (!this.SystemData.IsContains("デフォルトユーザID")) {
                // The cast stores a ulong rather than an int. As with the month, an existing value
                // is left untouched.
                this.SystemData.Set("デフォルトユーザID", (ulong)1);
            }
        }
        #endregion

        #region メソッド
        #region アプリ情報設定
        /// <summary>
        /// アプリ情報設定
        /// </summary>
        protected override void SetAppInfo()
        {
            //-------
            // 一般
            //-------
            // アプリ名
            m_app_name = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyProductAttribute))).Product;

            // アプリバージョン
            m_app_version = new DataManager.CustomVersion(Assembly.GetExecutingAssembly().GetName().Version);

            // アプリリンク
            m_application_link = "https://www.author.example/categories/software/accountbook/";
        }
        #endregion

        #region 暗号情報設定
        /// <summary>
        /// 暗号情報設定
        /// </summary>
        protected override void SetCryptInfo()
        {
            // 暗号パスワード
            m_cryptpassword = "<CRYPT_PASSWORD>";

            // 暗号ソルト
            m_cryptsalt = "<CRYPT_SALT>";
        }
        #endregion

        #region リソースストリーム取得
        /// <summary>
        /// リソースストリーム取得
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <returns>リソースストリーム</returns>
        public override Stream GetResourceStream(string name)
        {
            // The one-argument overload always searches under the Resources prefix.
            return this.GetResourceStream(name, true);
        }
        #endregion

        #region リソースストリーム取得
        /// <summary>
        /// リソースストリーム取得
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <param name="inresourcedir">リソースディレクトリ内か</param>
        /// <returns>リソースストリーム</returns>
        public override Stream GetResourceStream(string name, bool inresourcedir)
        {
            // アセンブリ
            var assembly = Assembly.GetExecutingAssembly();

            // リソースディレクトリ指定
            var indir = inresourcedir ? "Resources." : "";

            // リソースストリーム取得
            Stream stream = null;
            try {
                // For name "logo.png" with inresourcedir true, the requested name is
                // "App.Resources.logo.png"; with false it is "App.logo.png".
                // GetManifestResourceStream returns null instead of throwing when no resource has
                // that name, so a missing resource reaches the caller as null without a dialog.
                stream = assembly.GetManifestResourceStream(string.Format("App.{0}{1}", indir, name));
            } catch (Exception ex) {
                // The message is shown modally before logging. Stream is still null at this point,
                // so the caller receives null.
                using (MessageDialog dlg = new MessageDialog()) {
                    dlg.Message = ex.Message;
                    dlg.ShowDialog();
                }
                Logger.Log(ex);
            }
            return stream;
        }
        #endregion

        #region リソースビットマップ取得
        /// <summary>
        /// リソースビットマップ取得
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <returns>リソースビットマップ</returns>
        public override Bitmap GetBitmapResource(string name)
        {
            // ビットマップ生成
            Bitmap bitmap = null;
            try {
                // Uses the single-argument GetResourceStream, so the name is resolved under
                // App.Resources.
                bitmap = new Bitmap(this.GetResourceStream(name));
            } catch (Exception ex) {
                // Errors while building the bitmap are handled like those in GetResourceStream:
                // dialog, then log, then a null return.
                using (MessageDialog dlg = new MessageDialog()) {
                    dlg.Message = ex.Message;
                    dlg.ShowDialog();
                }
                Logger.Log(ex);
            }
            return bitmap;
        }
        #endregion

        #region リソースビットマップ取得
        /// <summary>
        /// リソースビットマップ取得
        /// </summary>
        /// <param name="name">リソース名</param>
        /// <param name="size">リサイズ</param>
        /// <returns>リソースビットマップ</returns>
        public override System.Drawing.Image GetBitmapResource(string name, Size size)
        {
            // Loads the bitmap through the overload above and hands it, with the target size, to
            // Image.Resize, whose result is returned.
            return Common.Util.Convert.Image.Resize(this.GetBitmapResource(name), size);
        }
        #endregion
        #endregion
    }
}
