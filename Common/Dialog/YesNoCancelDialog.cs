/*
 * Dialog offering はい, いいえ and キャンセル; its designer part makes the inherited OK button return Yes,
 * adds a No button and shows Cancel.
 */
namespace Common.Dialog
{
    /// <summary>
    /// はい/いいえ/キャンセルダイアログ
    /// </summary>
    /// <remarks>DialogResult.Yes、No、Cancelのいずれかを返します。</remarks>
    public partial class YesNoCancelDialog : MessageDialog
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public YesNoCancelDialog() : base()
        {
            // Sets the button labels and results over what the MessageDialog base constructor
            // built.
            InitializeComponent();
        }

        #endregion
    }
}
