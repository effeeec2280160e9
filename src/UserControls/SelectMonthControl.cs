using System;
using System.Windows.Forms;

namespace App.UserControls
{
    /// <summary>
    /// 月選択コントロール
    /// </summary>
    public partial class SelectMonthControl : UserControl
    {

        /// <summary>
        /// 月変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="target">選択月の1日</param>
        public delegate void TargetChangedHandler(object sender, DateTime target);

        /// <summary>
        /// 選択月（その月の1日）
        /// </summary>
        public DateTime Target
        {
            get
            {
                // Read from a field, not the picker, since callers read it on a worker thread.
                return this.m_target;
            }
            set
            {
                // A different month raises ValueChanged, which keeps the month and raises
                // TargetChanged.
                this.TargetDt.Value = new DateTime(value.Year, value.Month, 1);
            }
        }

        /// <summary>
        /// セレクトボタンの表示テキスト
        /// </summary>
        public string SelectText
        {
            get
            {
                return this.SelectBtn.Text;
            }
            set
            {
                this.SelectBtn.Text = value;
            }
        }

        /// <summary>
        /// Selectボタンクリックイベント
        /// </summary>
        public event EventHandler SelectClicked
        {
            add
            {
                this.SelectBtn.Click += value;
            }
            remove
            {
                this.SelectBtn.Click -= value;
            }
        }

        /// <summary>
        /// 月変更イベント
        /// </summary>
        public event TargetChangedHandler TargetChanged;

        /// <summary>
        /// 選択月の1日（ピッカーの初期値の月）
        /// </summary>
        protected DateTime m_target = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// 初期化
        /// </summary>
        public SelectMonthControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 前月ボタン押下
        /// </summary>
        private void PreviousBtn_Click(object sender, EventArgs e)
        {
            this.Target = this.m_target.AddMonths(-1);
        }

        /// <summary>
        /// 翌月ボタン押下
        /// </summary>
        private void NextBtn_Click(object sender, EventArgs e)
        {
            this.Target = this.m_target.AddMonths(1);
        }

        /// <summary>
        /// 月変更
        /// </summary>
        private void TargetDt_ValueChanged(object sender, EventArgs e)
        {
            // The picker shows only "yyyy/MM", so only its year and month are kept.
            this.m_target = new DateTime(this.TargetDt.Value.Year, this.TargetDt.Value.Month, 1);

            // Nothing fires for the Value the designer assigns.
            if (this.DesignMode) return;

            this.TargetChanged?.Invoke(this, this.m_target);
        }
    }
}
