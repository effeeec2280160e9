/*
 * Two-choice confirmation that reuses MessageDialog's OK and Cancel buttons with new labels
 * instead of adding buttons.
 */
namespace Common.Dialog
{
    /// <summary>
    /// はい/いいえダイアログ
    /// </summary>
    /// <remarks>「はい」はDialogResult.OK、「いいえ」はDialogResult.Cancelを返します。</remarks>
    public class YesNoDialog : MessageDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YesNoDialog() : base()
        {
            Text = "確認";
            OKBtn.Text = "はい";
            CancelBtn.Text = "いいえ";
            // Set explicitly so the いいえ button appears whatever MessageDialog's default visibility
            // is.
            CancelBtn.Visible = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public YesNoDialog(string message) : this()
        {
            // Chains to the parameterless constructor first, so the title and labels are set
            // before the message.
            Message = message;
        }

        #endregion
    }
}
