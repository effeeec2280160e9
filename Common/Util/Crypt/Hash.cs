/*
 * Computes the SHA-512 digest of the UTF-8 bytes of a string.
 */
using System.Security.Cryptography;
using System.Text;

namespace Common.Util.Crypt
{
    /// <summary>
    /// ハッシュ計算
    /// </summary>
    public static class Hash
    {
        #region メソッド
        #region SHA512取得
        /// <summary>
        /// 文字列（UTF-8）のSHA512ハッシュを取得する
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>ハッシュ（64バイト）</returns>
        public static byte[] GetSHA512(string text)
        {
            // Each call creates its own hasher and disposes it at once, so concurrent callers
            // share no state.
            using (var sha = SHA512.Create()) {
                // The result is always 64 bytes, and a null text throws from GetBytes before any
                // hashing.
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
            }
        }
        #endregion
        #endregion
    }
}
