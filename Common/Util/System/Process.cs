/*
 * Finds another running instance of the same executable, matching first by process name and then
 * by main module path.
 */
using System.Linq;

namespace Common.Util.System
{
    /// <summary>
    /// プロセス操作
    /// </summary>
    public static class Process
    {
        #region メソッド
        #region 先行プロセス取得
        /// <summary>
        /// 同じプログラムの他に起動しているプロセスを取得する
        /// </summary>
        /// <returns>先行プロセス、無ければnull</returns>
        public static global::System.Diagnostics.Process GetPreviousProcess()
        {
            var current = global::System.Diagnostics.Process.GetCurrentProcess();
            var path = GetPath(current);
            // The current process is excluded by ID, and a program with the same name from another
            // folder fails the path test; when both paths can't be read, both are null and count
            // as a match.
            return global::System.Diagnostics.Process.GetProcessesByName(current.ProcessName)
                .FirstOrDefault(p => p.Id != current.Id && GetPath(p) == path);
        }
        #endregion

        #region 実行ファイルパス取得
        /// <summary>
        /// プロセスの実行ファイルパスを取得する（取得できなければnull）
        /// </summary>
        private static string GetPath(global::System.Diagnostics.Process process)
        {
            try {
                // MainModule throws when the process can't be inspected, for example when access
                // is denied or the process has exited.
                return process.MainModule.FileName;
            } catch {
                return null;
            }
        }
        #endregion
        #endregion
    }
}
