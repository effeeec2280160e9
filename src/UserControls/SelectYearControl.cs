/*
 * Lets the user pick a fiscal year and exposes it both as a date range (Target) and as a year
 * number (Year). The shared state is m_range, and Year is read back from m_range.StartDate. Each
 * handler therefore sets StartDate first and derives EndDate from the new Year. Button handlers
 * and the Year setter push StartDate into the picker. The picker's ValueChanged handler then
 * rebuilds the range from the picker's calendar year and raises TargetChanged. If the new value
 * equals the picker's current one, ValueChanged does not fire and no event is raised.
 */
using System;
using System.Windows.Forms;
using Common.Data;
using Common.Util;

namespace App.UserControls
{
    /// <summary>
    /// 年度選択コントロール
    /// </summary>
    public partial class SelectYearControl : UserControl
    {

        /// <summary>
        /// 年度変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="year"></param>
        public delegate void TargetChangedHandler(object sender, int year);

        /// <summary>
        /// 期間
        /// </summary>
        public RangeDateTime Target
        {
            get
            {
                return this.m_range;
            }
        }

        /// <summary>
        /// 年度
        /// </summary>
        public int Year
        {
            get
            {
                // In the designer m_range is not filled in by any handler, so the picker's minimum
                // year is returned instead.
                if (this.DesignMode) return DateTimePicker.MinimumDateTime.Year;
                return Common.Util.Convert.DateTime.GetFiscalYear(this.m_range.StartDate);
            }
            set
            {
                this.m_range.StartDate = Common.Util.Convert.DateTime.FirstOfFiscalYear(value);
                this.m_range.EndDate = Common.Util.Convert.DateTime.LastOfFiscalYear(value);
                // Assigning a value earlier than MinimumDateTime makes DateTimePicker throw, so
                // the start date is clamped before it is shown.
                this.TargetDt.Value = Common.Util.Convert.DateTime.Max(m_range.StartDate, DateTimePicker.MinimumDateTime);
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
                // Handlers are attached straight to the button, so the sender they receive is
                // SelectBtn rather than this control.
                this.SelectBtn.Click += value;
            }
            remove
            {
                this.SelectBtn.Click -= value;
            }
        }

        /// <summary>
        /// 年度変更イベント
        /// </summary>
        public event TargetChangedHandler TargetChanged;

        /// <summary>
        /// 日付範囲
        /// </summary>
        protected RangeDateTime m_range = new RangeDateTime();

        /// <summary>
        /// 初期化
        /// </summary>
        public SelectYearControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 前年度ボタン押下
        /// </summary>
        private void PreviousBtn_Click(object sender, EventArgs e)
        {
            this.m_range.StartDate = Common.Util.Convert.DateTime.FirstOfFiscalYear(this.Year - 1);
            // Year here reads the StartDate set on the line above, so EndDate closes the newly
            // selected year. Swapping these two lines would pair the new start with the old year's
            // end.
            this.m_range.EndDate = Common.Util.Convert.DateTime.LastOfFiscalYear(this.Year);
            // If the value changes, this assignment fires TargetDt_ValueChanged, which rebuilds
            // m_range and raises TargetChanged.
            this.TargetDt.Value = this.m_range.StartDate;
        }

        /// <summary>
        /// 翌年度ボタン押下
        /// </summary>
        private void NextBtn_Click(object sender, EventArgs e)
        {
            this.m_range.StartDate = Common.Util.Convert.DateTime.FirstOfFiscalYear(this.Year + 1);
            this.m_range.EndDate = Common.Util.Convert.DateTime.LastOfFiscalYear(this.Year);
            this.TargetDt.Value = this.m_range.StartDate;
        }

        /// <summary>
        /// 昨年度ボタン押下
        /// </summary>
        private void LastYearBtn_Click(object sender, EventArgs e)
        {
            // The basis is today's fiscal year, not the currently selected one.
            int thisYear = Common.Util.Convert.DateTime.GetFiscalYear(System.DateTime.Today);

            this.m_range.StartDate = Common.Util.Convert.DateTime.FirstOfFiscalYear(thisYear - 1);
            this.m_range.EndDate = Common.Util.Convert.DateTime.LastOfFiscalYear(this.Year);
            this.TargetDt.Value = this.m_range.StartDate;
        }

        /// <summary>
        /// 今年度ボタン押下
        /// </summary>
        private void ToyearBtn_Click(object sender, EventArgs e)
        {
            // This overload takes a date rather than a year number.
            this.m_range.StartDate = Common.Util.Convert.DateTime.FirstOfFiscalYear(System.DateTime.Today);
            this.m_range.EndDate = Common.Util.Convert.DateTime.LastOfFiscalYear(this.Year);
            this.TargetDt.Value = this.m_range.StartDate;
        }

        /// <summary>
        /// 年度変更
        /// </summary>
        private void TargetDt_ValueChanged(object sender, EventArgs e)
        {
            // Stops range updates and TargetChanged while the designer sets the initial Value.
            if (this.DesignMode) return;

            // Only the picker's calendar year is used, so the start is always rebuilt from that
            // year number, whatever day or month the picker holds.
            this.m_range.StartDate = Common.Util.Convert.DateTime.FirstOfFiscalYear(this.TargetDt.Value.Year);
            this.m_range.EndDate = Common.Util.Convert.DateTime.LastOfFiscalYear(this.Year);

            // Subscribers get the year derived from the rebuilt StartDate, not the picker's raw
            // year.
            this.TargetChanged?.Invoke(this, this.Year);
        }
    }
}
