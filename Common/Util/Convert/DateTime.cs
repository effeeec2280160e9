/*
 * Date helpers in a class named DateTime, so the system type is written as global::System.DateTime
 * throughout. Parsing tries one fixed invariant format, then falls back to culture-dependent
 * parsing. The fiscal-year helpers read the start month from the DataManager's system data on
 * every call, so a DataManager instance must exist before they are used.
 */
using System.Globalization;
using Common.Manager;

namespace Common.Util.Convert
{
    /// <summary>
    /// 日時変換（年度開始月はシステムデータ「年度開始月」）
    /// </summary>
    public static class DateTime
    {
        #region メソッド
        #region 文字列から変換
        /// <summary>
        /// 文字列から変換する（yyyy/MM/dd HH:mm:ss ほか解釈できる形式）
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>日時（変換できなければFormatException）</returns>
        public static global::System.DateTime FromString(string text)
        {
            global::System.DateTime result;
            // The exact invariant match comes first, so this format parses the same way under any
            // culture setting.
            if (global::System.DateTime.TryParseExact(text, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) {
                return result;
            }
            // The fallback uses the current culture and throws FormatException when the text can't
            // be parsed.
            return global::System.DateTime.Parse(text);
        }

        /// <summary>
        /// 書式を指定して文字列から変換する
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="format">書式（例: yyyyMM）</param>
        /// <returns>日時（変換できなければFormatException）</returns>
        public static global::System.DateTime FromString(string text, string format)
        {
            return global::System.DateTime.ParseExact(text, format, CultureInfo.InvariantCulture);
        }
        #endregion

        #region 年度
        /// <summary>
        /// 年度を取得する（年度は開始日の暦年で呼ぶ）
        /// </summary>
        public static int GetFiscalYear(global::System.DateTime date)
        {
            // With start month 4, months 4 to 12 keep the calendar year and months 1 to 3 belong
            // to the previous fiscal year. If the key is unset, Get returns 0, and every date
            // keeps its calendar year.
            return date.Month >= StartMonth() ? date.Year : date.Year - 1;
        }

        /// <summary>
        /// 年度の初日を取得する
        /// </summary>
        public static global::System.DateTime FirstOfFiscalYear(int year)
        {
            // An unset start month (0) makes this constructor throw ArgumentOutOfRangeException.
            return new global::System.DateTime(year, StartMonth(), 1);
        }

        /// <summary>
        /// 日付を含む年度の初日を取得する
        /// </summary>
        public static global::System.DateTime FirstOfFiscalYear(global::System.DateTime date)
        {
            return FirstOfFiscalYear(GetFiscalYear(date));
        }

        /// <summary>
        /// 年度の最終日（0時）を取得する
        /// </summary>
        public static global::System.DateTime LastOfFiscalYear(int year)
        {
            // The day before the next fiscal year's first day; with start month 4, that is the
            // last day of month 3 in year + 1.
            return FirstOfFiscalYear(year + 1).AddDays(-1);
        }

        /// <summary>
        /// 年度開始月
        /// </summary>
        private static int StartMonth()
        {
            // GetInstance returns null before a DataManager exists, so calling this earlier throws
            // NullReferenceException.
            return DataManager.GetInstance().SystemData.Get<int>("年度開始月");
        }
        #endregion

        #region 最大
        /// <summary>
        /// 遅い方の日時を取得する
        /// </summary>
        public static global::System.DateTime Max(global::System.DateTime a, global::System.DateTime b)
        {
            return a > b ? a : b;
        }
        #endregion

        #region 翌月1日
        /// <summary>
        /// 翌月1日（0時）を取得する
        /// </summary>
        public static global::System.DateTime FirstOfNextMonth(this global::System.DateTime date)
        {
            // Moves to day 1 before AddMonths, so month-end dates are never clamped; month 12
            // rolls into month 1 of the next year.
            return new global::System.DateTime(date.Year, date.Month, 1).AddMonths(1);
        }
        #endregion
        #endregion
    }
}
