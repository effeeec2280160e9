using System.Windows.Forms;

namespace Common.Dialog
{
    /// <summary>
    /// メッセージダイアログ
    /// </summary>
    public partial class MessageDialog : Form
    {
        #region プロパティ

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            set { MessageTxb.Text = value; }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            set { Text = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MessageDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public MessageDialog(string message) : this()
        {
            Message = message;
        }

        #endregion
    }
}
