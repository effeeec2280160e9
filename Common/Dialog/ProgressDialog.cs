/*
 * Modal wait dialog that runs a supplied DoWorkEventHandler on a BackgroundWorker once it is
 * shown, then closes itself. Shown starts the worker with an object[] holding the dialog and the
 * caller's argument. DoWork runs the handler and stores any exception, and the result is set back
 * on the UI thread through BeginInvoke. The handler can change the text with SetMessage from the
 * worker thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Common.Dialog
{
    /// <summary>
    /// 処理中ダイアログ
    /// </summary>
    /// <remarks>
    /// 表示中に処理をバックグラウンドで実行し、終了したら自身を閉じます。
    /// 処理のe.Argumentはobject[] { ダイアログ, 引数 }です。
    /// 正常終了でDialogResult.OK、例外発生でDialogResult.Abort（例外はExceptionに保持）を返します。
    /// </remarks>
    public partial class ProgressDialog : Form
    {
        #region 変数

        /// <summary>
        /// バックグラウンドで実行する処理
        /// </summary>
        protected DoWorkEventHandler m_work;

        /// <summary>
        /// 処理に渡す引数
        /// </summary>
        protected object m_argument;

        #endregion

        #region プロパティ

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message
        {
            set { MessageLbl.Text = value; }
        }

        /// <summary>
        /// 処理中に発生した例外
        /// </summary>
        public Exception Exception { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="work">バックグラウンドで実行する処理</param>
        /// <param name="arg">処理に渡す引数</param>
        public ProgressDialog(DoWorkEventHandler work, object arg = null)
        {
            InitializeComponent();
            m_work = work;
            m_argument = arg;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メッセージ設定（ワーカースレッドから呼び出し可）
        /// </summary>
        /// <param name="message">メッセージ</param>
        public void SetMessage(string message)
        {
            // Invoke blocks the worker until the label has been updated on the UI thread.
            if (InvokeRequired) Invoke((MethodInvoker)(() => { Message = message; }));
            else Message = message;
        }

        #endregion

        #region イベント

        /// <summary>
        /// 表示されたら処理を開始する
        /// </summary>
        private void ProgressDialog_Shown(object sender, EventArgs e)
        {
            // Starting in Shown rather than in the constructor means the form's handle exists for
            // the later BeginInvoke.
            Worker.RunWorkerAsync(new object[] { this, m_argument });
        }

        /// <summary>
        /// 処理を実行し、終了したら結果を設定して閉じる
        /// </summary>
        /// <remarks>Monoでは同期コンテキストが最初のUIスレッドに固定されるため、終了はダイアログ自身のBeginInvokeで通知する。</remarks>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                m_work(sender, e);
            }
            catch (Exception ex)
            {
                // The exception is only stored, so the worker itself completes normally and the
                // dialog still gets closed below.
                Exception = ex;
            }
            // Setting DialogResult on a dialog shown with ShowDialog closes it. OK means the
            // handler returned, and Abort means it threw, with Exception holding the cause.
            BeginInvoke((MethodInvoker)(() => { DialogResult = (Exception == null) ? DialogResult.OK : DialogResult.Abort; }));
        }

        #endregion
    }
}
