/*
 * Runs every test body on one background STA thread that pumps messages around a hidden control.
 * Run queues the body with BeginInvoke, waits up to 120 seconds, and rethrows any exception on the
 * calling thread.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>全テストで共有する UI スレッド（Mono の WinForms は最初の UI スレッドに結び付くため）</summary>
internal static class UiThread
{
    private static readonly Control s_ui = Start();

    private static Control Start()
    {
        Control ui = null;
        var ready = new ManualResetEvent(false);
        var thread = new Thread(() =>
        {
            ui = new Control();
            // The handle is created on this thread before ready is set, so BeginInvoke calls
            // target this thread.
            ui.CreateControl();
            ready.Set();
            // The loop runs without a form. IsBackground lets the process exit without stopping
            // it.
            Application.Run();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.WaitOne();
        return ui;
    }

    /// <summary>共有 UI スレッドで実行する</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        IAsyncResult done = s_ui.BeginInvoke((MethodInvoker)(() =>
        {
            // The exception is caught so it does not escape the message loop; it is stored and
            // rethrown on the calling thread.
            try { body(); }
            catch (Exception ex) { error = ex; }
        }));
        Assert.True(done.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(120)), "UI thread timed out");
        // Capture keeps the original stack trace.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }
}
