/*
 * Gives a menu panel of CSV import and export buttons for settlement details, income details,
 * settlement and income categories and users, plus one button that switches to the credit import
 * panel. Each Click handler forwards to a protected method, and every such method follows the same
 * sequence: pick a file (and, for detail exports, a date range first), fetch the data item from
 * DataManager by its key, run ImportCSV or ExportCSV inside a ProgressDialog, then show one error
 * or completion MessageDialog. No state is kept between calls; each operation fetches its data
 * item again. The category methods take a bool that picks settlement (true) or income (false).
 */
using App.Data;
using Common.Dialog;
using System;
using System.Windows.Forms;

namespace App.Panels
{
    /// <summary>
    /// CSVメニュー画面
    /// </summary>
    public partial class CSVMenuPanel : Common.Panels.BasePanel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSVMenuPanel()
        {
            // Builds the six group boxes and attaches each button's Click event to the matching
            // handler in this class, so it must run before any handler can fire.
            InitializeComponent();
        }

        /// <summary>
        /// 精算明細インポート
        /// </summary>
        protected void ImportPayment()
        {
            // Import sequence shared by the import methods below: choose a file, fetch the data
            // item, run its ImportCSV under a progress dialog, then report. The filter lists CSV
            // first, so it is the default choice, with all files as a fallback.
            using (OpenFileDialog dlg = new OpenFileDialog()
            {
                Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*"
            })
            {
                // Passing this as owner makes the dialog modal to the panel; any result other than
                // OK returns before the data item is even fetched.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // Looked up by its registered key and requested as SettlementDataItem; the key and
                // the type argument must match how DataManager holds that item.
                SettlementDataItem item = DataManager.DataItem<SettlementDataItem>("精算データ管理");

                // The delegate captures item and the chosen path; ProgressDialog invokes it while
                // displaying Message, so the import itself happens during the ShowDialog call
                // below.
                using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                {
                    item.ImportCSV(dlg.FileName);
                })
                {
                    Message = "読込中...",
                })
                {
                    // Abort is the result treated as failure here; in that case pg1.Exception
                    // carries the error whose message is shown.
                    if (pg1.ShowDialog(this) == DialogResult.Abort)
                    {
                        using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                        {
                            dlg3.ShowDialog(this);
                        }
                        // Returning here skips the completion message, so the user sees only one
                        // of the two messages.
                        return;
                    }
                    using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "読み込みました。" })
                    {
                        dlg2.ShowDialog(this);
                    }
                }

            }
        }

        /// <summary>
        /// 精算明細エクスポート
        /// </summary>
        protected void ExportPayment()
        {
            // The range dialog opens on today's date; after OK its StartDate and flags build the
            // default file name and its TargetRange is what gets exported.
            using (SelectRangeDateDialog ddlg = new SelectRangeDateDialog() { Target = DateTime.Today })
            {
                if (ddlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // The three checks run in order and each later match overwrites the format, so if
                // more than one flag were set the year format would win. Example: a month range
                // gives yyyyMM, so the suggested name is 精算明細 followed by four year digits and two
                // month digits.
                string defaultfname = string.Empty;
                if (ddlg.IsDay == true) defaultfname = "yyyyMMdd";
                if (ddlg.IsMonth == true) defaultfname = "yyyyMM";
                if (ddlg.IsYear == true) defaultfname = "yyyy";

                // FileName is only a suggestion; the user may change it, and fdlg.FileName after
                // OK is the path actually written.
                using (SaveFileDialog fdlg = new SaveFileDialog()
                {
                    Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*",
                    FileName = $"精算明細{ddlg.StartDate.ToString(defaultfname)}"
                })
                {
                    if (fdlg.ShowDialog(this) != DialogResult.OK)
                    {
                        // キャンセル
                        return;
                    }

                    // Fetched only after both dialogs returned OK, so cancelling either one
                    // returns before any export work starts.
                    SettlementDataItem item = DataManager.DataItem<SettlementDataItem>("精算データ管理");

                    using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                    {
                        // The closure reads ddlg and fdlg, which stay undisposed until their using
                        // blocks end, after pg1.ShowDialog has returned; the range goes to
                        // ExportCSV while the start date only shaped the file name.
                        item.ExportCSV(ddlg.TargetRange, fdlg.FileName);
                    })
                    { Message = "出力中..." })
                    {
                        // Any result other than OK is a failure (the dialog cannot be cancelled):
                        // the error is shown instead of a completion message.
                        if (pg1.ShowDialog(this) != DialogResult.OK)
                        {
                            // The text comes from the exception recorded by the progress dialog;
                            // the title marks it as an error.
                            using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                            {
                                dlg3.ShowDialog(this);
                            }
                            return;
                        }
                        // Reached only when the progress dialog returned OK.
                        using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "出力しました。" })
                        {
                            dlg2.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 収入明細インポート
        /// </summary>
        protected void ImportIncome()
        {
            // Same sequence as ImportPayment, but the file is loaded into the income data item.
            using (OpenFileDialog dlg = new OpenFileDialog()
            {
                Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*"
            })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // The key and the type argument must match the income item as DataManager holds
                // it.
                IncomeDataItem item = DataManager.DataItem<IncomeDataItem>("収入データ管理");

                using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                {
                    item.ImportCSV(dlg.FileName);
                })
                {
                    Message = "読込中...",
                })
                {
                    // As in ImportPayment, Abort is the result that leads to the error branch.
                    if (pg1.ShowDialog(this) == DialogResult.Abort)
                    {
                        using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                        {
                            dlg3.ShowDialog(this);
                        }
                        return;
                    }
                    using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "読み込みました。" })
                    {
                        dlg2.ShowDialog(this);
                    }
                }

            }
        }

        /// <summary>
        /// 収入明細エクスポート
        /// </summary>
        protected void ExportIncome()
        {
            // Same steps as ExportPayment; only the file name prefix and the data item differ.
            using (SelectRangeDateDialog ddlg = new SelectRangeDateDialog() { Target = DateTime.Today })
            {
                if (ddlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // Same override order as ExportPayment: a year flag beats month, which beats day.
                string defaultfname = string.Empty;
                if (ddlg.IsDay == true) defaultfname = "yyyyMMdd";
                if (ddlg.IsMonth == true) defaultfname = "yyyyMM";
                if (ddlg.IsYear == true) defaultfname = "yyyy";

                // The suggested name is 収入明細 followed by the start date in the format chosen
                // above.
                using (SaveFileDialog fdlg = new SaveFileDialog()
                {
                    Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*",
                    FileName = $"収入明細{ddlg.StartDate.ToString(defaultfname)}"
                })
                {
                    if (fdlg.ShowDialog(this) != DialogResult.OK)
                    {
                        // キャンセル
                        return;
                    }

                    IncomeDataItem item = DataManager.DataItem<IncomeDataItem>("収入データ管理");

                    using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                    {
                        // Runs during pg1.ShowDialog while both dialogs captured here are still
                        // alive; TargetRange limits the export and the path is the one confirmed
                        // in the save dialog.
                        item.ExportCSV(ddlg.TargetRange, fdlg.FileName);
                    })
                    { Message = "出力中..." })
                    {
                        // As in ExportPayment, a non-OK result shows the error.
                        if (pg1.ShowDialog(this) != DialogResult.OK)
                        {
                            using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                            {
                                dlg3.ShowDialog(this);
                            }
                            return;
                        }
                        using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "出力しました。" })
                        {
                            dlg2.ShowDialog(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カテゴリインポート
        /// </summary>
        /// <param name="ispayment"></param>
        protected void ImportCategory(bool ispayment)
        {
            // Shared by both category kinds; the bool only decides which data item receives the
            // file.
            using (OpenFileDialog dlg = new OpenFileDialog()
            {
                Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*"
            })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // true picks the settlement category item, false the income one. Both branches are
                // assigned to a SettleCategoryDataItem variable, so IncomeCategoryDataItem must
                // convert to that type; ImportCSV then runs on whichever item was picked.
                SettleCategoryDataItem item = ispayment == true ? DataManager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理") : DataManager.DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理");

                using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                {
                    item.ImportCSV(dlg.FileName);
                })
                {
                    Message = "読込中...",
                })
                {
                    // Abort again marks failure, and pg1.Exception holds the reason.
                    if (pg1.ShowDialog(this) == DialogResult.Abort)
                    {
                        using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                        {
                            dlg3.ShowDialog(this);
                        }
                        return;
                    }
                    using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "読み込みました。" })
                    {
                        dlg2.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// カテゴリ種別エクスポート
        /// </summary>
        protected void ExportCategory(bool ispayment)
        {
            // Unlike the detail exports there is no date range dialog; the default name depends
            // only on the bool.
            using (SaveFileDialog fdlg = new SaveFileDialog()
            {
                Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*",
                FileName = ispayment == true ? "精算カテゴリ" : "収入カテゴリ",
            })
            {
                if (fdlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // Same key selection as ImportCategory, done after the save dialog so a cancel
                // returns before the lookup.
                SettleCategoryDataItem item = ispayment == true ? DataManager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理") : DataManager.DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理");

                using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                {
                    // ExportCSV here takes only the path, with no range argument.
                    item.ExportCSV(fdlg.FileName);
                })
                { Message = "出力中..." })
                {
                    // A non-OK result shows the error.
                    if (pg1.ShowDialog(this) != DialogResult.OK)
                    {
                        using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                        {
                            dlg3.ShowDialog(this);
                        }
                        return;
                    }
                    using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "出力しました。" })
                    {
                        dlg2.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// ユーザインポート
        /// </summary>
        protected void ImportUser()
        {
            // Same import sequence, loading the file into the user data item.
            using (OpenFileDialog dlg = new OpenFileDialog()
            {
                Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*"
            })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // The key and the type argument must match the user item as DataManager holds it.
                UserDataItem item = DataManager.DataItem<UserDataItem>("ユーザデータ管理");

                using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                {
                    item.ImportCSV(dlg.FileName);
                })
                {
                    Message = "読込中...",
                })
                {
                    // Abort is the failure result, as in the other imports.
                    if (pg1.ShowDialog(this) == DialogResult.Abort)
                    {
                        using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                        {
                            dlg3.ShowDialog(this);
                        }
                        return;
                    }
                    using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "読み込みました。" })
                    {
                        dlg2.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// ユーザエクスポート
        /// </summary>
        protected void ExportUser()
        {
            // Fixed default name ユーザ and no range dialog, like the category exports.
            using (SaveFileDialog fdlg = new SaveFileDialog()
            {
                Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*",
                FileName = "ユーザ",
            })
            {
                if (fdlg.ShowDialog(this) != DialogResult.OK)
                {
                    // キャンセル
                    return;
                }

                // Fetched only after the save dialog returned OK.
                UserDataItem item = DataManager.DataItem<UserDataItem>("ユーザデータ管理");

                using (ProgressDialog pg1 = new ProgressDialog((sender, e) =>
                {
                    // Only the chosen path is passed; the export runs while the progress dialog is
                    // shown.
                    item.ExportCSV(fdlg.FileName);
                })
                { Message = "出力中..." })
                {
                    // A non-OK result shows the error.
                    if (pg1.ShowDialog(this) != DialogResult.OK)
                    {
                        using (MessageDialog dlg3 = new MessageDialog() { Title = "エラー", Message = pg1.Exception.Message })
                        {
                            dlg3.ShowDialog(this);
                        }
                        return;
                    }
                    using (MessageDialog dlg2 = new MessageDialog() { Title = "完了", Message = "出力しました。" })
                    {
                        dlg2.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// 精算明細インポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void SettleImportBtn_Click(object sender, EventArgs e)
        {
            // Each Click handler only forwards to one protected method, so the behaviour lives
            // there and derived panels can call the same methods.
            ImportPayment();
        }

        /// <summary>
        /// 精算明細エクスポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void SettleExportBtn_Click(object sender, EventArgs e)
        {
            // Starts the range dialog, then the save dialog, then the export.
            ExportPayment();
        }

        /// <summary>
        /// 収入明細インポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void IncomeImportBtn_Click(object sender, EventArgs e)
        {
            // Forwards to the income import.
            ImportIncome();
        }

        /// <summary>
        /// 収入明細エクスポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void IncomeExportBtn_Click(object sender, EventArgs e)
        {
            // Forwards to the income export, which also asks for a date range first.
            ExportIncome();
        }

        /// <summary>
        /// 精算カテゴリインポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void SettleCategoryImportBtn_Click(object sender, EventArgs e)
        {
            // true selects the settlement category item.
            ImportCategory(true);
        }

        /// <summary>
        /// 精算カテゴリエクスポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void SettleCategoryExportBtn_Click(object sender, EventArgs e)
        {
            // true selects the settlement category item and its default file name.
            ExportCategory(true);
        }

        /// <summary>
        /// 収入カテゴリインポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void IncomeCategoryImportBtn_Click(object sender, EventArgs e)
        {
            // false selects the income category item.
            ImportCategory(false);
        }

        /// <summary>
        /// 収入カテゴリエクスポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void IncomeCategoryExportBtn_Click(object sender, EventArgs e)
        {
            // false selects the income category item and the 収入カテゴリ default name.
            ExportCategory(false);
        }

        /// <summary>
        /// ユーザインポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void UserImportBtn_Click(object sender, EventArgs e)
        {
            // Forwards to the user import.
            ImportUser();
        }

        /// <summary>
        /// ユーザエクスポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void UserExportBtn_Click(object sender, EventArgs e)
        {
            // Forwards to the user export.
            ExportUser();
        }

        /// <summary>
        /// クレジットインポートボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void ImportCreditBtn_Click(object sender, EventArgs e)
        {
            // Switches to another panel by the name it is registered under.
            ChangeView(nameof(ImportCreditPanel));
        }
    }
}
