/*
 * Main window that creates the data manager and then the view when it is constructed, and disposes
 * the shared data manager when it closes.
 */
using System.Windows.Forms;

namespace App.Forms
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        #region メンバ変数
        /// <summary>
        /// 画面構成
        /// </summary>
        protected Common.Config.View m_view;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // データ管理（パネルの生成時にシステムデータを参照するので、画面構成より先に生成する）
            new App.Manager.DataManagerDB();
            // The form is set on the shared manager before the view starts, so it is already in
            // place while the panels are set up.
            Common.Manager.DataManager.GetInstance().MainForm = this;

            // 画面構成（全パネルを配置し、ログインパネルを表示する）
            m_view = new App.Config.View();
            m_view.Start(this);
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームクローズ
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the lifetime of the shared data manager.
            Common.Manager.DataManager.GetInstance().Dispose();
        }
        #endregion
    }
}
