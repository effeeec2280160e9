/*
 * Drives WinForms panels and dialogs on the shared UI thread. LogPanel appends each lifecycle
 * callback to a list that LogView hands to every panel. The navigation tests call ChangeView
 * through Go and press the back button, then compare the log order, panel visibility and form
 * title. The other tests check ProgressDialog results and arguments, formula evaluation in a
 * numeric control, and the month range of the date dialog.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Common.Dialog;
using Common.Panels;
using Common.UserControls;
using Xunit;

namespace CommonTests
{
    /// <summary>呼ばれたイベントを記録するパネル</summary>
    internal class LogPanel : BasePanel
    {
        /// <summary>
        /// Set by LogView, so a LogPanel outside a LogView would throw on its first callback.
        /// </summary>
        public List<string> Log;
        /// <summary>
        /// Returned from OnPanelDeactive. False makes the view refuse to leave the panel.
        /// </summary>
        public bool AllowLeave = true;
        /// <summary>
        /// Runs inside OnPanelDeactive before the result is returned, so a test can start
        /// navigation again from within that callback.
        /// </summary>
        public Action LeaveAction;

        public void Go(string name, params object[] param) { ChangeView(name, param); }
        public void ClickBack() { BackBtn.PerformClick(); }

        public override bool OnPanelShown(params object[] param)
        {
            // Parameters are joined with commas. With none, the entry reads like "A.Shown()".
            Log.Add($"{Name}.Shown({string.Join(",", param)})");
            return true;
        }

        public override bool OnPanelActive(bool isHistoryBacking, params object[] param)
        {
            Log.Add($"{Name}.Active({isHistoryBacking};{string.Join(",", param)})");
            return true;
        }

        public override bool OnPanelDeactive(bool isHistoryBacking)
        {
            Log.Add($"{Name}.Deactive({isHistoryBacking})");
            LeaveAction?.Invoke();
            return AllowLeave;
        }
    }

    internal class LogView : Common.Config.View
    {
        public LogView(List<string> log, params LogPanel[] panels)
        {
            foreach (var panel in panels)
            {
                panel.Log = log;
                // The title given here ("A画面" for A) is expected in form.Text while the panel is
                // active.
                panel.SetInfo(panel.Name, panel.Name + "画面");
                // The first panel added is the one Start is expected to show.
                m_panellist.Add(panel);
            }
        }
    }

    public class UiTests
    {
        private static void RunUi(Action body) { UiThread.Run(body); }

        [Fact]
        public void Navigation_RunsEventsInOrder()
        {
            RunUi(() =>
            {
                var log = new List<string>();
                var a = new LogPanel { Name = "A" };
                var b = new LogPanel { Name = "B" };
                using (var form = new Form())
                {
                    new LogView(log, a, b).Start(form);
                    form.Show();
                    // Start shows the first panel: Shown, then Active with isHistoryBacking false.
                    Assert.Equal(new[] { "A.Shown()", "A.Active(False;)" }, log);
                    Assert.True(a.Visible);
                    Assert.Equal("A画面", form.Text);
                    // 一度も表示されていないパネルも別スレッドから Invoke が必要と判定できる
                    bool required = false;
                    // The value is captured on the worker thread, and Join makes it readable
                    // before the assert.
                    var worker = new Thread(() => required = b.InvokeRequired);
                    worker.Start();
                    worker.Join();
                    Assert.True(required);

                    // forward
                    log.Clear();
                    a.Go("B", 5);
                    // Forward navigation deactivates the old panel, then calls Shown and Active on
                    // the new one with the passed parameter.
                    Assert.Equal(new[] { "A.Deactive(False)", "B.Shown(5)", "B.Active(False;5)" }, log);
                    Assert.False(a.Visible);
                    Assert.True(b.Visible);
                    Assert.Equal("B画面", form.Text);

                    // refused back
                    log.Clear();
                    b.AllowLeave = false;
                    b.ClickBack();
                    // Back reports isHistoryBacking true. When Deactive returns false, nothing
                    // else runs and B stays visible.
                    Assert.Equal(new[] { "B.Deactive(True)" }, log);
                    Assert.True(b.Visible);

                    // back
                    log.Clear();
                    b.AllowLeave = true;
                    b.ClickBack();
                    // Going back shows A again without its original parameters and with
                    // isHistoryBacking true.
                    Assert.Equal(new[] { "B.Deactive(True)", "A.Shown()", "A.Active(True;)" }, log);
                    Assert.True(a.Visible);
                    Assert.False(b.Visible);
                    Assert.Equal("A画面", form.Text);
                }
            });
        }

        [Fact]
        public void Navigation_BackFromInsideDeactive_GoesBackOnce()
        {
            RunUi(() =>
            {
                var log = new List<string>();
                var a = new LogPanel { Name = "A" };
                var b = new LogPanel { Name = "B" };
                var c = new LogPanel { Name = "C" };
                using (var form = new Form())
                {
                    new LogView(log, a, b, c).Start(form);
                    form.Show();
                    a.Go("B");
                    b.Go("C");
                    // C が離れる際に自分で戻りを要求する（保存して戻る場合）
                    c.LeaveAction = () => { c.LeaveAction = null; c.Go(""); };
                    log.Clear();
                    c.Go("");
                    // Go("") acts as back. The nested request inside Deactive must still move back
                    // only one step, to B and not to A, with a single C.Deactive.
                    Assert.Equal(new[] { "C.Deactive(True)", "B.Shown()", "B.Active(True;)" }, log);
                    Assert.True(b.Visible);
                    Assert.False(c.Visible);
                    Assert.False(a.Visible);
                }
            });
        }

        [Fact]
        public void ProgressDialog_ReturnsOK_AndRunsNested()
        {
            RunUi(() =>
            {
                using (var form = new Form())
                {
                    form.Show();
                    object[] args = null;
                    DialogResult inner = DialogResult.None;
                    // The handler's e.Argument is expected to be an object array holding the
                    // dialog first and the extra argument ("arg") second.
                    using (var dlg = new ProgressDialog((s, e) =>
                    {
                        args = (object[])e.Argument;
                        ((ProgressDialog)args[0]).SetMessage("構築中...");
                        // Invoke runs the nested modal dialog on the form's thread and blocks the
                        // handler until that dialog closes.
                        form.Invoke((MethodInvoker)(() =>
                        {
                            using (var dlg2 = new ProgressDialog((s2, e2) => Thread.Sleep(100)))
                                inner = dlg2.ShowDialog(form);
                        }));
                    }, "arg") { Message = "取得中..." })
                    {
                        // A handler that completes without throwing yields OK and leaves Exception
                        // null.
                        Assert.Equal(DialogResult.OK, dlg.ShowDialog(form));
                        Assert.Same(dlg, args[0]);
                        Assert.Equal("arg", args[1]);
                        Assert.Equal(DialogResult.OK, inner);
                        Assert.Null(dlg.Exception);
                    }
                }
            });
        }

        [Fact]
        public void ProgressDialog_ReturnsAbort_WithException()
        {
            RunUi(() =>
            {
                using (var form = new Form())
                {
                    form.Show();
                    using (var dlg = new ProgressDialog((s, e) => { throw new InvalidOperationException("失敗"); }))
                    {
                        // A throwing handler yields Abort, and the thrown exception is kept in
                        // Exception.
                        Assert.Equal(DialogResult.Abort, dlg.ShowDialog(form));
                        Assert.IsType<InvalidOperationException>(dlg.Exception);
                        Assert.Equal("失敗", dlg.Exception.Message);
                    }
                }
            });
        }

        [Fact]
        public void FormulaNumericControl_ComputesTypedFormula()
        {
            RunUi(() =>
            {
                using (var form = new Form())
                {
                    var num = new FormulaNumericControl { Minimum = 0, Maximum = 100000 };
                    form.Controls.Add(num);
                    form.Show();
                    // Setting Text evaluates the expression: 1200+340 = 1540, (10-4)*3/2 = 6*3/2 =
                    // 9, and 99999*2 = 199998 is clamped to Maximum 100000.
                    num.Text = "1200+340";
                    Assert.Equal(1540m, num.Value);
                    num.Text = "(10-4)*3/2";
                    Assert.Equal(9m, num.Value);
                    num.Text = "99999*2";
                    Assert.Equal(100000m, num.Value);
                }
            });
        }

        [Fact]
        public void SelectRangeDateDialog_CoversWholeMonth()
        {
            RunUi(() =>
            {
                // A date in February 2024 selects the whole month, 2024-02-01 to 2024-02-29 (a
                // leap year). The range includes 23:00 on the last day and excludes 1 March.
                using (var dlg = new SelectRangeDateDialog { Target = new DateTime(2024, 2, 10) })
                {
                    Assert.True(dlg.IsMonth);
                    Assert.Equal(new DateTime(2024, 2, 1), dlg.StartDate);
                    Assert.Equal(new DateTime(2024, 2, 29), dlg.TargetRange.EndDate);
                    Assert.True(dlg.TargetRange.IsWithinRange(new DateTime(2024, 2, 29, 23, 0, 0)));
                    Assert.False(dlg.TargetRange.IsWithinRange(new DateTime(2024, 3, 1)));
                }
            });
        }
    }
}
