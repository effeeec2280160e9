/*
 * Reads and writes CSV as lists of string rows. Write joins cells with commas, ends each row with
 * CRLF and quotes cells that need it. Read loads the whole file, splits it with a
 * character-by-character state machine in Parse, then skips the header and start rows and takes
 * count rows.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Common.Util.Convert
{
    /// <summary>
    /// CSV読み書き（カンマ・ダブルクォート・改行を含むセルはダブルクォートで囲む）
    /// </summary>
    public static class Csv
    {
        #region メソッド
        #region 読み込み
        /// <summary>
        /// 読み込む（先頭行はヘッダとして除く、UTF-8）
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>行のリスト</returns>
        public static List<List<string>> Read(string path)
        {
            // int.MaxValue as count means every remaining row is taken.
            return Read(path, true, 0, int.MaxValue);
        }

        /// <summary>
        /// 読み込む
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="isheader">先頭行がヘッダなら除く</param>
        /// <param name="start">（ヘッダの後）読み飛ばす行数</param>
        /// <param name="count">最大行数</param>
        /// <param name="encoding">文字コード（nullならUTF-8）</param>
        /// <returns>行のリスト</returns>
        public static List<List<string>> Read(string path, bool isheader, int start, int count, Encoding encoding = null)
        {
            var text = File.ReadAllText(path, encoding ?? Encoding.UTF8);
            // Header and start are summed into one Skip, e.g. isheader true with start 2 drops the
            // first three parsed rows.
            return Parse(text).Skip((isheader ? 1 : 0) + start).Take(count).ToList();
        }
        #endregion

        #region 書き込み
        /// <summary>
        /// 書き込む（UTF-8）
        /// </summary>
        /// <param name="rows">行のリスト（ヘッダ行があれば先頭に）</param>
        /// <param name="path">ファイルパス</param>
        public static void Write(List<List<string>> rows, string path)
        {
            var sb = new StringBuilder();
            foreach (var row in rows) {
                // Every row ends with CRLF, including the last; Parse treats that final break as
                // ending the row, not as starting an empty one.
                sb.Append(string.Join(",", row.Select(Quote))).Append("\r\n");
            }
            // Encoding.UTF8 writes a byte order mark, which File.ReadAllText recognises when the
            // file is read back.
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
        #endregion

        #region セル変換
        /// <summary>
        /// 必要ならセルをダブルクォートで囲む
        /// </summary>
        private static string Quote(string cell)
        {
            cell = cell ?? "";
            // Quotes only cells containing a comma, quote, CR or LF and doubles inner quotes, e.g.
            // a"b becomes "a""b". A null cell is written as empty.
            if (cell.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0) {
                return cell;
            }
            return "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
        #endregion

        #region 解析
        /// <summary>
        /// CSV文字列を行のリストに分ける（末尾の改行は行を作らない）
        /// </summary>
        private static List<List<string>> Parse(string text)
        {
            var rows = new List<List<string>>();
            var row = new List<string>();
            var cell = new StringBuilder();
            var quoted = false;
            for (int i = 0; i < text.Length; i++) {
                var c = text[i];
                // Inside quotes, commas and line breaks are literal text; two quotes in a row give
                // one quote character, and a single quote ends the quoting.
                if (quoted) {
                    if (c != '"') {
                        cell.Append(c);
                    } else if (i + 1 < text.Length && text[i + 1] == '"') {
                        cell.Append('"');
                        i++;
                    } else {
                        quoted = false;
                    }
                } else if (c == '"') {
                    // A quote anywhere in an unquoted cell starts quoting; characters already read
                    // stay in the cell.
                    quoted = true;
                } else if (c == ',') {
                    row.Add(cell.ToString());
                    cell.Clear();
                } else if (c == '\r' || c == '\n') {
                    // CRLF is consumed as one break, and a lone CR or LF also ends a row, so a
                    // blank line yields a row with one empty cell.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') {
                        i++;
                    }
                    row.Add(cell.ToString());
                    cell.Clear();
                    rows.Add(row);
                    row = new List<string>();
                } else {
                    cell.Append(c);
                }
            }
            // Flushes a final row that has no trailing line break, e.g. "a,b" gives one row [a,
            // b]; empty text gives no rows.
            if (cell.Length > 0 || row.Count > 0) {
                row.Add(cell.ToString());
                rows.Add(row);
            }
            return rows;
        }
        #endregion
        #endregion
    }
}
