/*
 * Starts the application as a single instance. A named mutex taken with a zero wait decides
 * whether this launch is the first one. If it is not, the earlier process's main window is
 * restored and brought to the front, or a message is shown, and this launch exits. If it is, a
 * thread-exception handler that logs and displays errors is installed, the main form runs, and the
 * mutex is released after the form closes.
 */
namespace App
{
    using System;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Diagnostics;
    using Common.Util;

    static class Program
    {
        /// <summary>
        /// 多重起動の防止
        /// </summary>
        static Mutex m_mutex;

        [DllImport("user32.dll")]
        static extern bool IsIconic(IntPtr handle);

        /// <summary>
        /// 最小化前のウィンドウサイズでウィンドウをアクティブにする。
        /// </summary>
        const int SW_RESTORE = 9;
        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr handle, int command);

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr handle);

        [STAThread]
        static void Main()
        {
            string mutex_str = "SPAccountBook";
            // Passing false for initial ownership means only the WaitOne call below can acquire
            // the mutex. The name makes it visible to other processes.
            m_mutex = new Mutex(false, mutex_str);

            // 多重起動防止
            if (!m_mutex.WaitOne(0, false))
            {
                Process previous_process = Common.Util.System.Process.GetPreviousProcess();
                // A null process or a zero window handle falls through to the message dialog
                // instead of raising a window.
                if (previous_process != null && previous_process.MainWindowHandle != IntPtr.Zero)
                {
                    App.Program.WakeupWindow(previous_process.MainWindowHandle);
                }
                else
                {
                    using (var form = new Common.Dialog.MessageDialog())
                    {
                        form.Message = "すでに起動しています。";
                        form.ShowDialog();
                    }
                }

                // This launch never owned the mutex, so it only closes the handle. ReleaseMutex
                // would throw here.
                m_mutex.Close();
                return;
            }

            // 例外ハンドリングのため
            Application.ThreadException += new ThreadExceptionEventHandler(
                delegate(object sender, ThreadExceptionEventArgs ex)
                {
                    // The inner try keeps a failure in logging or in the dialog from escaping the
                    // handler. Such a second failure is only logged.
                    try
                    {
                        Common.Util.Log.Logger.Log(ex.Exception);

                        using (var form = new Common.Dialog.MessageDialog(string.Format("エラーが発生しました。\n\n{0}", ex.Exception.Message)))
                        {
                            form.TopMost = true;
                            form.ShowDialog();
                        }
                    }
                    catch (Exception e)
                    {
                        Common.Util.Log.Logger.Log(e);
                    }
                });
            // CatchException sends UI-thread exceptions to the handler above instead of ending the
            // process. It is set before Run creates any window.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new App.Forms.MainForm());

            // Run returns only after the main form closes. Releasing the mutex lets a later launch
            // acquire it.
            m_mutex.ReleaseMutex();
            m_mutex.Close();
        }
        /// <summary>
        /// A minimized window is restored first, because SetForegroundWindow alone does not
        /// un-minimize it.
        /// </summary>
        public static void WakeupWindow(IntPtr handle)
        {
            // 最小化か判定
            if (IsIconic(handle))
            {
                ShowWindowAsync(handle, SW_RESTORE);
            }
            SetForegroundWindow(handle);
        }

    }
}
