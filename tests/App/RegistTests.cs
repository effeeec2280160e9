/*
 * Drives the settlement and income entry panels through the main form's buttons, answers each
 * dialog with a chosen DialogResult, and checks both the shown grids and the stored lists. Press
 * is the entry point for clicks that may open dialogs. It returns the messages shown, so tests can
 * assert on the save confirmation, the unsaved-changes prompt or an error. Each test runs in its
 * own database, and the first test resets the default user setting it changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Data;
using App.Forms;
using Common.Panels;
using Xunit;

namespace AppTests
{
    /// <summary>支出登録・収入登録（新規、編集、登録して続ける、未保存の確認）</summary>
    [Collection("DataManager")]
    public class RegistTests
    {
        private static SettlementDataItem Settles => TestProgram.Manager.DataItem<SettlementDataItem>("精算データ管理");

        /// <summary>表示中のパネル</summary>
        private static BasePanel Shown(MainForm form)
        {
            // Single throws unless exactly one panel is visible.
            return form.Controls.OfType<BasePanel>().Single(panel => panel.Visible);
        }

        /// <summary>表示中のパネルのボタンを押す（開いたダイアログには answer で答える）</summary>
        private static List<string> Press(MainForm form, string button, DialogResult answer = DialogResult.OK)
        {
            // The answerer replies with answer to the dialogs opened during the click; OK is
            // enough for plain message boxes.
            using (var answerer = new DialogAnswerer(answer))
            {
                TestProgram.Find<Button>(Shown(form), button).PerformClick();
                return answerer.Messages;
            }
        }

        /// <summary>表示中のパネルのコントロール</summary>
        private static T Field<T>(MainForm form, string name) where T : Control
        {
            // Controls are looked up on whichever panel is visible at that moment, so the same
            // name finds a different control after navigation.
            return TestProgram.Find<T>(Shown(form), name);
        }

        /// <summary>メインパネルの明細タブを開き、その一覧を返す</summary>
        private static DataGridView Grid(MainForm form, string page, string detail)
        {
            // The tab is selected first, so the detail control named next is on screen before its
            // grid is read.
            Field<TabControl>(form, "TabCtl").SelectedTab = Field<TabPage>(form, page);
            return TestProgram.Find<DataGridView>(Field<Control>(form, detail), "DetailGrd");
        }

        /// <summary>支出明細タブの一覧</summary>
        private static DataGridView SettleGrid(MainForm form)
        {
            return Grid(form, "PaymentPage", "SettlementDetailCtl");
        }

        [Fact]
        public void RegistSettle_NewFromMainPanel_ListedWithAmounts_EditedInPlace()
        {
            TestProgram.Run("spab_regist", form =>
            {
                // 既定ユーザを一覧の先頭以外にしておく
                var users = TestProgram.Manager.DataItem<UserDataItem>("ユーザデータ管理");
                // UpdateData returns the stored users, and the new user's ID is taken from them.
                var hanako = users.UpdateData(new List<UserData> { new UserData { Name = "花子" } }).Single(u => u.Name == "花子");
                TestProgram.Manager.SystemData.Set("デフォルトユーザID", hanako.ID);

                Press(form, "AddSettleBtn");
                Assert.Equal("RegistSettlePanel", TestProgram.Current(form));
                // The combo preselects the stored default user rather than the first entry in its
                // list.
                Assert.Equal(hanako.ID, (Field<ComboBox>(form, "UserCmb").SelectedItem as UserData).ID);
                // Register stays disabled until something has been entered.
                Assert.False(Field<Button>(form, "RegistBtn").Enabled);

                var category = Field<ComboBox>(form, "CategoryCmb");
                category.SelectedIndex = 1;
                // The ID is read from the selected item, so the assertion does not depend on the
                // category IDs in the database.
                var categoryID = (category.SelectedItem as CategoryData).ID;
                Field<TextBox>(form, "NameTxb").Text = "昼食";
                Field<NumericUpDown>(form, "CashNum").Value = 1000;
                Field<NumericUpDown>(form, "CreditNum").Value = 500;
                Field<NumericUpDown>(form, "EMoneyNum").Value = 200;
                Field<NumericUpDown>(form, "PrePaidNum").Value = 300;
                Field<NumericUpDown>(form, "OtherNum").Value = 100;
                Field<NumericUpDown>(form, "ReturnNum").Value = 50;
                Field<TextBox>(form, "MemoTxb").Text = "社食";
                Assert.Contains("登録しました。", Press(form, "RegistBtn"));
                Assert.Equal("MainPanel", TestProgram.Current(form));

                var grid = SettleGrid(form);
                var row = grid.Rows.Cast<DataGridViewRow>().Single();
                var data = (SettlementData)row.Tag;
                Assert.Equal(new object[] { "昼食", categoryID, 1000m, 500m, 200m, 300m, 100m, 50m, "社食", hanako.ID },
                    new object[] { data.ItemName, data.CategoryID, data.CashAmount, data.CreditAmount, data.EMoneyAmount,
                        data.PrePaidAmount, data.OtherAmount, data.ReturnAmount, data.Memo, data.UserID });
                // Pay amount shown for the row. The edit below raises cash by 1000, so this figure
                // must rise by the same 1000, to 2750.
                Assert.Equal(1750m, row.Cells["PayAmountCol"].Value);
                Assert.Equal(data.ID, Settles.GetList(DateTime.Now, true).Single().ID);

                // 一覧で選んで編集し、登録する（月の明細は件数と最終更新（秒）で古さを判定するため、次の秒で）
                System.Threading.Thread.Sleep(1050 - DateTime.Now.Millisecond);
                // Clearing first leaves exactly this row selected when the edit button is pressed.
                grid.ClearSelection();
                row.Selected = true;
                TestProgram.Find<Button>(Field<Control>(form, "SettlementDetailCtl"), "EditBtn").PerformClick();
                Assert.Equal("RegistSettlePanel", TestProgram.Current(form));
                Assert.Equal("昼食", Field<TextBox>(form, "NameTxb").Text);
                Assert.Equal(50m, Field<NumericUpDown>(form, "ReturnNum").Value);
                Field<TextBox>(form, "NameTxb").Text = "夕食";
                Field<NumericUpDown>(form, "CashNum").Value = 2000;
                Assert.Contains("登録しました。", Press(form, "RegistBtn"));
                Assert.Equal("MainPanel", TestProgram.Current(form));

                var edited = SettleGrid(form).Rows.Cast<DataGridViewRow>().Single();
                // The same ID shows the edit updated the record in place instead of adding a new
                // one.
                Assert.Equal(data.ID, ((SettlementData)edited.Tag).ID);
                Assert.Equal("夕食", ((SettlementData)edited.Tag).ItemName);
                Assert.Equal(2750m, edited.Cells["PayAmountCol"].Value);
                var stored = Settles.GetList(DateTime.Now, true).Single();
                Assert.Equal(new object[] { data.ID, "夕食", 2000m, hanako.ID }, new object[] { stored.ID, stored.ItemName, stored.CashAmount, stored.UserID });
                // Puts the default user setting back to 1 after the test changed it at its start.
                TestProgram.Manager.SystemData.Set("デフォルトユーザID", (ulong)1);
            });
        }

        [Fact]
        public void RegistSettle_ContinueThenLeaveWithEdits_CancelStaysNoDiscardsYesSaves()
        {
            TestProgram.Run("spab_regist_leave", form =>
            {
                Press(form, "AddSettleBtn");
                Field<TextBox>(form, "NameTxb").Text = "切符";
                Field<NumericUpDown>(form, "CashNum").Value = 300;
                // Register-and-continue saves the entry and then, as checked below, opens an empty
                // new entry on the same panel.
                Assert.Contains("登録しました。", Press(form, "RegistContinueBtn"));
                // 続ける：同じパネルに空の新規明細
                Assert.Equal("RegistSettlePanel", TestProgram.Current(form));
                Assert.Equal("", Field<TextBox>(form, "NameTxb").Text);
                Assert.Equal(0m, Field<NumericUpDown>(form, "CashNum").Value);
                Assert.False(Field<Button>(form, "RegistBtn").Enabled);

                Field<TextBox>(form, "NameTxb").Text = "雑誌";
                Field<NumericUpDown>(form, "CashNum").Value = 800;
                // Cancel on the unsaved-changes prompt keeps the panel and the values typed into
                // it.
                Assert.Contains("変更が保存されていません。保存しますか？", Press(form, "BackBtn", DialogResult.Cancel));
                Assert.Equal("RegistSettlePanel", TestProgram.Current(form));
                Assert.Equal("雑誌", Field<TextBox>(form, "NameTxb").Text);

                // No leaves without saving, so only the first entry stays stored.
                Press(form, "BackBtn", DialogResult.No);
                Assert.Equal("MainPanel", TestProgram.Current(form));
                Assert.Equal(new[] { "切符" }, Settles.GetList(DateTime.Now, true).Select(s => s.ItemName));

                Press(form, "AddSettleBtn");
                Field<TextBox>(form, "NameTxb").Text = "雑誌";
                Field<NumericUpDown>(form, "CashNum").Value = 800;
                // Yes saves before leaving, so both names are stored and shown. The names are
                // sorted because neither list's order is asserted.
                Press(form, "BackBtn", DialogResult.Yes);
                Assert.Equal("MainPanel", TestProgram.Current(form));
                Assert.Equal(new[] { "切符", "雑誌" }, Settles.GetList(DateTime.Now, true).Select(s => s.ItemName).OrderBy(n => n));
                Assert.Equal(new[] { "切符", "雑誌" }, SettleGrid(form).Rows.Cast<DataGridViewRow>().Select(r => ((SettlementData)r.Tag).ItemName).OrderBy(n => n));
            });
        }

        [Fact]
        public void Regist_SaveFails_ErrorShownEditsKeptLeavingAsksAgain()
        {
            TestProgram.Run("spab_regist_fail", form =>
            {
                // 金額が列（BIGINT）に収まらなければ保存は失敗する
                foreach (var (open, amount) in new[] { ("AddSettleBtn", "CashNum"), ("RegistIncomeBtn", "AmountNum") })
                {
                    Press(form, open);
                    Field<TextBox>(form, "NameTxb").Text = "桁違い";
                    // 1e20 is larger than the largest BIGINT value, about 9.22e18, so the save is
                    // rejected and the error text contains Out of range.
                    Field<NumericUpDown>(form, amount).Value = 100000000000000000000m;
                    var messages = Press(form, "RegistBtn");
                    Assert.Contains(messages, m => m.Contains("Out of range"));
                    Assert.DoesNotContain("登録しました。", messages);
                    // The button stays enabled, so the unsaved entry can be retried.
                    Assert.True(Field<Button>(form, "RegistBtn").Enabled);

                    // 戻るときに保存を選んでも、失敗すれば留まる
                    Assert.DoesNotContain("登録しました。", Press(form, "BackBtn", DialogResult.Yes));
                    Assert.NotEqual("MainPanel", TestProgram.Current(form));
                    Assert.Equal("桁違い", Field<TextBox>(form, "NameTxb").Text);
                    // Only No leaves the panel, and it discards the entry.
                    Press(form, "BackBtn", DialogResult.No);
                    Assert.Equal("MainPanel", TestProgram.Current(form));
                }
                // Neither pass through the loop stored a row.
                Assert.Empty(Settles.GetList(DateTime.Now, true));
                Assert.Empty(TestProgram.Manager.DataItem<IncomeDataItem>("収入データ管理").GetList(DateTime.Now, true));
            });
        }

        [Fact]
        public void RegistIncome_NewFromMainPanel_InMonthsIncomeList()
        {
            TestProgram.Run("spab_regist_income", form =>
            {
                Press(form, "RegistIncomeBtn");
                Assert.Equal("RegistIncomePanel", TestProgram.Current(form));
                Field<TextBox>(form, "NameTxb").Text = "給与";
                Field<NumericUpDown>(form, "AmountNum").Value = 250000;
                Assert.Contains("登録しました。", Press(form, "RegistBtn"));
                Assert.Equal("MainPanel", TestProgram.Current(form));

                // Income rows are listed by the income tab's own detail control.
                var grid = Grid(form, "IncomePage", "IncomeDetailCtl");
                var data = (IncomeData)grid.Rows.Cast<DataGridViewRow>().Single().Tag;
                Assert.Equal(new object[] { "給与", 250000m }, new object[] { data.ItemName, data.Amount });
                var stored = TestProgram.Manager.DataItem<IncomeDataItem>("収入データ管理").GetList(DateTime.Now, true).Single();
                // The grid row and the stored record have the same ID.
                Assert.Equal(data.ID, stored.ID);
            });
        }
    }
}
