/*
 * Scales an image to a given size by drawing it into a new Bitmap, and passes null through
 * unchanged.
 */
using System.Drawing;

namespace Common.Util.Convert
{
    /// <summary>
    /// 画像変換
    /// </summary>
    public static class Image
    {
        #region メソッド
        #region リサイズ
        /// <summary>
        /// 画像をリサイズする
        /// </summary>
        /// <param name="image">画像（nullならnullを返す）</param>
        /// <param name="size">サイズ</param>
        /// <returns>リサイズした画像</returns>
        public static global::System.Drawing.Image Resize(global::System.Drawing.Image image, Size size)
        {
            // The result is stretched to the exact size without keeping the aspect ratio, and the
            // source is not disposed, so the caller owns both images.
            return image == null ? null : new Bitmap(image, size);
        }
        #endregion
        #endregion
    }
}
