/*
 * Builds paths inside a folder for this program under the user's ApplicationData. The folder is
 * named after the entry assembly's product attribute, or the process name when that attribute is
 * absent or empty.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Common.Util
{
    /// <summary>
    /// アプリデータフォルダ（ApplicationData配下のプログラム専用フォルダ）
    /// </summary>
    internal static class AppDataFolder
    {
        #region メソッド
        #region ファイルパス取得
        /// <summary>
        /// フォルダ内のファイルパスを取得する（フォルダが無ければ作成する）
        /// </summary>
        /// <param name="filename">ファイル名（絶対パスならそのまま）</param>
        /// <returns>ファイルパス</returns>
        public static string GetPath(string filename)
        {
            var entry = Assembly.GetEntryAssembly();
            // The entry assembly can be null, for example when hosted from unmanaged code; the
            // process name is then used.
            var product = entry == null ? null : (Attribute.GetCustomAttribute(entry, typeof(AssemblyProductAttribute)) as AssemblyProductAttribute)?.Product;
            var name = string.IsNullOrEmpty(product) ? Process.GetCurrentProcess().ProcessName : product;
            var dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), name);
            // Does nothing when the folder already exists, so every call can safely repeat it.
            Directory.CreateDirectory(dir);
            // Path.Combine returns filename unchanged when it is rooted.
            return Path.Combine(dir, filename);
        }
        #endregion
        #endregion
    }
}
