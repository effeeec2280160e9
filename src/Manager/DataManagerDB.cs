/*
 * Adds database support on top of the SSH-level manager. The constructor registers a DB info item,
 * reusing it when Recycle succeeds and otherwise creating one for the SPAccountBookDB database. It
 * then creates the DBManager and registers a DB data item holding six child items keyed by name.
 * Because base constructors run first, the parent classes' user, settlement, category and SSH
 * items are already registered by then. SetAppInfo chains to the parent and copies the resulting
 * AppVersion into the static DBVERSION, and Dispose releases the DBManager before the base class
 * disposes.
 */
using Common.Manager;

namespace App.Manager
{
    /// <summary>
    /// データベースデータ管理クラス
    /// </summary>
    public class DataManagerDB : DataManagerSSH
    {
        #region 定数
        #region データベースバージョン
        /// <summary>
        /// データベースバージョン
        /// </summary>
        public static DataManager.CustomVersion DBVERSION;
        #endregion
        #endregion

        #region メンバ変数
        /// <summary>
        /// データベースデータ管理
        /// </summary>
        protected Database.DBManager m_dbmanager = null;
        #endregion

        #region プロパティ
        #region データベースデータ管理プロパティ
        /// <summary>
        /// データベースデータ管理プロパティ
        /// </summary>
        public Database.DBManager DBManager
        {
            get {
                // Returns the instance assigned in the constructor, after the database info item
                // has been registered.
                return this.m_dbmanager;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManagerDB()
        {
            #region データベース情報管理
            {
                // データ
                var data = new Data.Database.DBInfoItem();
                // When Recycle returns false, a new DBInfo naming SPAccountBookDB is built and
                // attached. Otherwise the item keeps whatever DBInfo it already holds, and the
                // database name is not overwritten.
                if (!data.Recycle()) {
                    // データベース情報管理データ
                    var dbinfo = new Data.Database.DBInfo();
                    dbinfo.Database = "SPAccountBookDB";
                    data.DBInfo = dbinfo;
                }

                // データ登録
                DataManager.m_manager.AddItem("データベース情報管理", data);
            }
            #endregion

            // データベースマネージャ
            this.m_dbmanager = new Database.DBManager();

            #region データベースデータ管理
            {
                // データ
                var data = new Data.Database.DBDataItem();

                // データ登録
                DataManager.m_manager.AddItem("データベースデータ管理", data);

                // データベースシステムデータ管理
                var system = new Data.Database.DBSystemDataItem();
                // Children are looked up by these exact keys. UpgradeDatabase fetches the system
                // item with "DBシステムデータ管理", so renaming the key here without changing it there
                // breaks that lookup.
                data.AddItem("DBシステムデータ管理", system);

                // データベースユーザデータ管理
                var user = new Data.Database.DBUserDataItem();
                data.AddItem("DBユーザデータ管理", user);

                // データベース精算カテゴリデータ管理
                data.AddItem("DB精算カテゴリデータ管理", new Data.Database.DBSettleCategoryDataItem());

                // データベース精算データ管理
                data.AddItem("DB精算データ管理", new Data.Database.DBSettlementDataItem());

                // データベース収入データ管理
                var income = new Data.Database.DBIncomeDataItem();
                data.AddItem("DB収入データ管理", income);

                // データベース収入カテゴリデータ管理
                data.AddItem("DB収入カテゴリデータ管理", new Data.Database.DBIncomeCategoryDataItem());
            }
            #endregion
        }
        #endregion

        #region メソッド
        #region 廃棄
        /// <summary>
        /// 廃棄
        /// </summary>
        public override void Dispose()
        {
            // データベース
            this.m_dbmanager.Dispose();

            // スーパクラス
            base.Dispose();
        }
        #endregion

        #region アプリ情報設定
        /// <summary>
        /// アプリ情報設定
        /// </summary>
        protected override void SetAppInfo()
        {
            // The parent fills the name and version from the executing assembly, so it has to run
            // before AppVersion is read on the next line. Otherwise DBVERSION would take an unset
            // value.
            base.SetAppInfo();

            // DBアプリバージョン
            DBVERSION = this.AppVersion;
        }
        #endregion

        #region  データベースアップグレード
        /// <summary>
        /// データベースアップグレード
        /// </summary>
        /// <param name="nowversion">ユーザデータのバージョン</param>
        /// <returns>アップグレードしたらtrue、しなかったらfalse</returns>
        public bool UpgradeDatabase(Common.Manager.DataManager.CustomVersion nowversion)
        {
            // Fetches the container registered in the constructor by its key, then asks its system
            // child to update the stored version. The bool from UpdateVersion becomes this
            // method's result.
            var dbdata = this.DataItem<Data.Database.DBDataItem>("データベースデータ管理");

            // DBシステムのバージョンデータを更新
            return dbdata.DataItem<Data.Database.DBSystemDataItem>("DBシステムデータ管理").UpdateVersion();
        }
        #endregion
        #endregion
    }
}
