/*
 * Encrypts and decrypts bytes with AES, using a 256-bit key derived from a password and salt by
 * PBKDF2 with 10000 iterations. Encrypt puts the random IV from Aes.Create in front of the
 * ciphertext, and Decrypt reads the first 16 bytes back as that IV. Both sides must therefore use
 * the same password and salt.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Common.Util.Security
{
    /// <summary>
    /// AES暗号化（鍵はパスワードとソルトからRfc2898DeriveBytesで生成、先頭16バイトがIV）
    /// </summary>
    public static class Cipher
    {
        #region メソッド
        #region 暗号化
        /// <summary>
        /// 暗号化する
        /// </summary>
        /// <param name="data">平文</param>
        /// <param name="password">パスワード</param>
        /// <param name="salt">ソルト（UTF-8で8バイト以上）</param>
        /// <returns>IV＋暗号文</returns>
        public static byte[] Encrypt(byte[] data, string password, string salt)
        {
            using (var aes = Create(password, salt))
            using (var ms = new MemoryStream()) {
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
                    // With the default CBC mode and PKCS7 padding, 100 plaintext bytes become 112,
                    // so the output is 128 bytes; 96 bytes also become 112, because a full padding
                    // block is added.
                    cs.Write(data, 0, data.Length);
                }
                // Disposing the CryptoStream above writes the final padded block, and ToArray
                // still works on the closed MemoryStream.
                return ms.ToArray();
            }
        }
        #endregion

        #region 復号
        /// <summary>
        /// 復号する（鍵違い・破損は例外）
        /// </summary>
        /// <param name="data">IV＋暗号文</param>
        /// <param name="password">パスワード</param>
        /// <param name="salt">ソルト</param>
        /// <returns>平文</returns>
        public static byte[] Decrypt(byte[] data, string password, string salt)
        {
            using (var aes = Create(password, salt)) {
                var iv = new byte[16];
                // Data shorter than 16 bytes makes this copy throw.
                global::System.Array.Copy(data, iv, iv.Length);
                using (var decryptor = aes.CreateDecryptor(aes.Key, iv)) {
                    return decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                }
            }
        }
        #endregion

        #region AES生成
        /// <summary>
        /// 鍵を設定したAESを生成する
        /// </summary>
        private static Aes Create(string password, string salt)
        {
            var aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes(salt), 10000)) {
                // Rfc2898DeriveBytes throws when the salt has fewer than 8 UTF-8 bytes.
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
        #endregion
        #endregion
    }
}
