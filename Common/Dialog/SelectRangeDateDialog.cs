/*
 * Lets the user pick a date and a unit of day, month or year, and turns them into the period of
 * that unit which contains the date. StartDate cuts the picked date back to the unit's start, and
 * TargetRange adds one unit to find the period's last day.
 */
using System;
using System.Windows.Forms;
using Common.Data;

namespace Common.Dialog
{
    /// <summary>
    /// 期間選択ダイアログ
    /// </summary>
    /// <remarks>選択した日付を含む日、月、年のいずれかを期間とします。</remarks>
    public partial class SelectRangeDateDialog : Form
    {
        #region プロパティ

        /// <summary>
        /// 対象日
        /// </summary>
        public DateTime Target
        {
            set { TargetPck.Value = value; }
        }

        /// <summary>
        /// 日単位
        /// </summary>
        public bool IsDay
        {
            get { return DayRdo.Checked; }
        }

        /// <summary>
        /// 月単位
        /// </summary>
        public bool IsMonth
        {
            get { return MonthRdo.Checked; }
        }

        /// <summary>
        /// 年単位
        /// </summary>
        public bool IsYear
        {
            get { return YearRdo.Checked; }
        }

        /// <summary>
        /// 期間の開始日
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Date drops the picker's time part, so every start is midnight.
                DateTime target = TargetPck.Value.Date;
                if (IsYear) return new DateTime(target.Year, 1, 1);
                if (IsMonth) return new DateTime(target.Year, target.Month, 1);
                return target;
            }
        }

        /// <summary>
        /// 選択された期間（終了日は期間の最終日）
        /// </summary>
        public RangeDateTime TargetRange
        {
            get
            {
                DateTime start = StartDate;
                // For a month unit with the 15th picked, start is the 1st, next is the 1st of the
                // following month, and EndDate is the day before, the month's last day.
                DateTime next = IsYear ? start.AddYears(1) : IsMonth ? start.AddMonths(1) : start.AddDays(1);
                // EndDate has no time part, which RangeDateTime.IsWithinRange still counts as a
                // whole day.
                return new RangeDateTime() { StartDate = start, EndDate = next.AddDays(-1) };
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectRangeDateDialog()
        {
            InitializeComponent();
        }

        #endregion
    }
}
