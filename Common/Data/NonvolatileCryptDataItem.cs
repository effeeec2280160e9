/*
 * Base for data items kept in one encrypted file in the app data folder, named by FileName. Save
 * serializes an object with BinaryFormatter, encrypts the bytes with the password and salt held by
 * DataManager, and overwrites the file; Load reverses these steps. Both helpers log and swallow
 * exceptions and report failure as null or false. Derived classes supply Recycle and Freeze.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Common.Manager;
using Common.Util;
using Common.Util.Log;
using Common.Util.Security;

namespace Common.Data
{
    /// <summary>
    /// 暗号化ファイルに保存するデータ管理アイテム（アプリデータフォルダ、BinaryFormatter＋AES）
    /// </summary>
    public abstract class NonvolatileCryptDataItem : DataItemBase
    {
        #region プロパティ
        /// <summary>
        /// ファイル名
        /// </summary>
        public abstract string FileName { get; set; }
        #endregion

        #region メソッド
        #region 再生
        /// <summary>
        /// 外部データから再生する
        /// </summary>
        /// <returns>再生できたらtrue</returns>
        public abstract bool Recycle();
        #endregion

        #region 記録
        /// <summary>
        /// 外部データに記録する
        /// </summary>
        /// <returns>記録できたらtrue</returns>
        public abstract bool Freeze();
        #endregion

        #region 読み込み
        /// <summary>
        /// ファイルを読み込む
        /// </summary>
        /// <returns>読み込んだオブジェクト（無い・読めない・壊れている場合はnull）</returns>
        protected object Load()
        {
            try {
                var path = AppDataFolder.GetPath(this.FileName);
                // A missing file counts as nothing saved yet and returns null without logging.
                if (!File.Exists(path)) {
                    return null;
                }
                var manager = DataManager.GetInstance();
                // Load can only recover what Save wrote with the same DataManager password and
                // salt; an exception here or during deserialization is logged and gives null.
                var data = Cipher.Decrypt(File.ReadAllBytes(path), manager.CryptPassword, manager.CryptSalt);
                using (var ms = new MemoryStream(data)) {
                    return new BinaryFormatter().Deserialize(ms);
                }
            } catch (Exception ex) {
                Logger.Log(ex);
                return null;
            }
        }
        #endregion

        #region 保存
        /// <summary>
        /// ファイルに保存する
        /// </summary>
        /// <param name="data">保存するオブジェクト（シリアライズ可能）</param>
        /// <returns>保存できたらtrue</returns>
        protected bool Save(object data)
        {
            try {
                var manager = DataManager.GetInstance();
                using (var ms = new MemoryStream()) {
                    new BinaryFormatter().Serialize(ms, data);
                    // The file is written in one call only after serialization succeeds, so an
                    // error while serializing leaves the previous file as it was.
                    File.WriteAllBytes(AppDataFolder.GetPath(this.FileName), Cipher.Encrypt(ms.ToArray(), manager.CryptPassword, manager.CryptSalt));
                }
                return true;
            } catch (Exception ex) {
                Logger.Log(ex);
                return false;
            }
        }
        #endregion
        #endregion
    }
}
