using System;
using System.Windows.Forms;

namespace Common.Panels
{
    /// <summary>
    /// パネル基底クラス
    /// </summary>
    /// <remarks>Common.Config.Viewに登録され、ChangeViewで画面を切り替えます。</remarks>
    public partial class BasePanel : UserControl
    {
        #region 変数

        /// <summary>
        /// パネル名（画面切替のキー）
        /// </summary>
        protected string m_name = string.Empty;

        /// <summary>
        /// タイトル
        /// </summary>
        protected string m_title = string.Empty;

        #endregion

        #region プロパティ

        /// <summary>
        /// パネル名
        /// </summary>
        internal string PanelName
        {
            get { return m_name; }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return m_title; }
        }

        /// <summary>
        /// 所属する画面構成
        /// </summary>
        internal Config.View View { get; set; }

        /// <summary>
        /// データ管理
        /// </summary>
        protected Manager.DataManager DataManager
        {
            get { return Manager.DataManager.GetInstance(); }
        }

        /// <summary>
        /// 戻るボタンの表示
        /// </summary>
        protected bool BackButtonVisible
        {
            set { BackBtn.Visible = value; }
        }

        /// <summary>
        /// 子コントロールの自動拡大縮小
        /// </summary>
        /// <remarks>パネルは設計時の配置で表示します（フォントの寸法が異なる環境でも崩れないように）。</remarks>
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasePanel()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// パネル情報設定
        /// </summary>
        /// <param name="name">パネル名</param>
        /// <param name="title">タイトル</param>
        public void SetInfo(string name, string title)
        {
            m_name = name;
            m_title = title;
        }

        /// <summary>
        /// 自動拡大縮小
        /// </summary>
        /// <remarks>パネル自体も設計時の大きさのまま拡大縮小しません。</remarks>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
        }

        /// <summary>
        /// 初期化イベント
        /// </summary>
        /// <remarks>アプリ起動時に１度だけ呼ばれます。</remarks>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// パネル表示イベント
        /// </summary>
        /// <param name="param">パラメータ</param>
        /// <returns>確定</returns>
        public virtual bool OnPanelShown(params object[] param)
        {
            return true;
        }

        /// <summary>
        /// パネルアクティブイベント
        /// </summary>
        /// <param name="isHistoryBacking">true:戻り操作、false:フォワード操作</param>
        /// <param name="param">パラメータ</param>
        /// <returns>確定</returns>
        public virtual bool OnPanelActive(bool isHistoryBacking, params object[] param)
        {
            return true;
        }

        /// <summary>
        /// パネル非アクティブイベント
        /// </summary>
        /// <param name="isHistoryBacking">true:戻り操作、false:フォワード操作</param>
        /// <returns>確定（true:切り替える、false:切り替えない）</returns>
        public virtual bool OnPanelDeactive(bool isHistoryBacking)
        {
            return true;
        }

        /// <summary>
        /// 画面切替
        /// </summary>
        /// <param name="name">切替先のパネル名（空文字で前の画面に戻る）</param>
        /// <param name="param">切替先に渡すパラメータ</param>
        protected void ChangeView(string name, params object[] param)
        {
            View?.ChangeView(name, param);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 戻るボタンクリック
        /// </summary>
        private void BackBtn_Click(object sender, EventArgs e)
        {
            ChangeView("");
        }

        #endregion
    }
}
