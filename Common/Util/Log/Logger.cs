/*
 * Appends timestamped lines to log.txt in the folder given by AppDataFolder and swallows every
 * failure. The exception overload and the single-message overload each wrap their text in a
 * one-element array and pass it to the array overload as a block. That overload builds the whole
 * text first and then appends it under a static lock.
 */
using System;
using System.IO;
using System.Text;

namespace Common.Util.Log
{
    /// <summary>
    /// ログ出力（アプリデータフォルダのログファイルに追記する。例外は投げない）
    /// </summary>
    public static class Logger
    {
        #region 列挙
        /// <summary>
        /// ログ種別
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// The member name is printed in each header, for example [SQL], so renaming a member
            /// changes the log text.
            /// </summary>
            Database,
            SQL,
            SSH,
            Error,
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// 排他用
        /// </summary>
        private static readonly object m_lock = new object();
        #endregion

        #region メソッド
        #region 例外ログ
        /// <summary>
        /// 例外をログに出力する
        /// </summary>
        /// <param name="ex">例外</param>
        public static void Log(Exception ex)
        {
            // A null exception becomes a null element, which is logged as a header followed by an
            // empty line.
            Log(new string[] { ex?.ToString() }, true, LogType.Error);
        }
        #endregion

        #region メッセージログ
        /// <summary>
        /// メッセージをログに出力する
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="type">ログ種別</param>
        public static void Log(string message, LogType type)
        {
            Log(new string[] { message }, true, type);
        }
        #endregion

        #region 複数行ログ
        /// <summary>
        /// 複数行をログに出力する
        /// </summary>
        /// <param name="messages">メッセージ</param>
        /// <param name="isblock">trueなら一つの記録（日時は先頭のみ）、falseなら一行ずつの記録</param>
        /// <param name="type">ログ種別</param>
        public static void Log(string[] messages, bool isblock, LogType type)
        {
            try {
                var head = string.Format("{0:yyyy/MM/dd HH:mm:ss.fff} [{1}] ", DateTime.Now, type);
                var sb = new StringBuilder();
                for (int i = 0; i < messages.Length; i++) {
                    // Only trailing CR/LF is trimmed, so AppendLine adds exactly one break; line
                    // breaks inside the text stay and get no indent.
                    var line = (messages[i] ?? "").TrimEnd('\r', '\n');
                    // In block mode {"a","b"} gives the header plus a, then four spaces plus b;
                    // otherwise every line gets its own header.
                    sb.Append(isblock && i > 0 ? "    " : head).AppendLine(line);
                }
                // The lock keeps appends from threads of this process one at a time.
                lock (m_lock) {
                    File.AppendAllText(AppDataFolder.GetPath("log.txt"), sb.ToString(), Encoding.UTF8);
                }
            } catch {
                // ログ出力の失敗は無視する
            }
        }
        #endregion
        #endregion
    }
}
