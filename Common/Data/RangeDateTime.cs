using System;

namespace Common.Data
{
    /// <summary>
    /// 日時範囲
    /// </summary>
    public class RangeDateTime
    {
        #region プロパティ
        /// <summary>
        /// 開始日時
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 終了日（この日の終わりまでを含む）
        /// </summary>
        public DateTime EndDate { get; set; }
        #endregion

        #region メソッド
        #region 範囲内判定
        /// <summary>
        /// 範囲内か判定する（終了日はその日全体を含む）
        /// </summary>
        /// <param name="date">日時</param>
        /// <returns>範囲内ならtrue</returns>
        public bool IsWithinRange(DateTime date)
        {
            return this.StartDate <= date && date.Date <= this.EndDate.Date;
        }
        #endregion
        #endregion
    }
}
