using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Data;
using App.Dialog;
using App.Forms;
using Common.Panels;
using Common.UserControls;
using Xunit;

namespace AppTests
{
    /// <summary>設定パネル（精算カテゴリ、収入カテゴリ、ユーザ、バージョン）</summary>
    [Collection("DataManager")]
    public class SettingTests
    {
        private const string Database = "spab_setting";

        private static SettleCategoryDataItem Settle => TestProgram.Manager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
        private static SettleCategoryDataItem Income => TestProgram.Manager.DataItem<SettleCategoryDataItem>("収入カテゴリデータ管理");
        private static UserDataItem Users => TestProgram.Manager.DataItem<UserDataItem>("ユーザデータ管理");

        /// <summary>表示中のパネル</summary>
        private static BasePanel Shown(MainForm form)
        {
            return form.Controls.OfType<BasePanel>().Single(panel => panel.Visible);
        }

        /// <summary>メインパネルのボタン、続けて表示されたパネルのボタンを押し、開いたパネルを返す</summary>
        private static BasePanel Open(MainForm form, params string[] buttons)
        {
            foreach (var button in buttons)
                TestProgram.Find<Button>(Shown(form), button).PerformClick();
            return Shown(form);
        }

        /// <summary>パネル内のボタンを押す</summary>
        private static void Press(Control panel, string button)
        {
            TestProgram.Find<Button>(panel, button).PerformClick();
        }

        /// <summary>保存する</summary>
        /// <remarks>キャッシュは件数と最新の更新日時（秒単位）で古さを判定するので、前の更新と同じ秒には保存しない。</remarks>
        private static void Save(Control panel)
        {
            System.Threading.Thread.Sleep(1100);
            Press(panel, "SaveBtn");
        }

        /// <summary>一覧の行</summary>
        private static List<ListPanelItem> Rows(BasePanel panel)
        {
            return panel.Controls.OfType<ListPanel>().Single().Items;
        }

        /// <summary>名前で行を探す</summary>
        private static ListPanelItem Row(BasePanel panel, string name)
        {
            return Rows(panel).Single(row => NameTxb(row).Text == name);
        }

        private static TextBox NameTxb(ListPanelItem row)
        {
            return TestProgram.Find<TextBox>(row, "NameTxb");
        }

        /// <summary>行を選択して削除する（確認に「はい」）</summary>
        private static void Delete(BasePanel panel, ListPanelItem row)
        {
            row.Selected = true;
            using (new DialogAnswerer())
                Press(panel, "DeleteBtn");
        }

        /// <summary>メインパネルに戻って登録パネルを開き、選択肢の名前を返す</summary>
        private static List<string> Choices(MainForm form, string registButton, string combo)
        {
            while (TestProgram.Current(form) != "MainPanel")
                Press(Shown(form), "BackBtn");
            var panel = Open(form, registButton);
            var names = TestProgram.Find<ComboBox>(panel, combo).Items.Cast<object>().Select(item => item.ToString()).ToList();
            Press(panel, "BackBtn");
            return names;
        }

        [Fact]
        public void SettleCategory_AddRenameDelete_GetListAndChooserFollow()
        {
            TestProgram.Run(Database, form =>
            {
                var panel = Open(form, "SettingBtn", "SettleCategoryBtn");
                Assert.Equal("精算カテゴリ設定", panel.Title);
                Assert.Equal(Settle.GetList().Select(c => c.Name), Rows(panel).Select(row => NameTxb(row).Text));

                Press(panel, "AddBtn");
                NameTxb(Rows(panel).Last()).Text = "ペット費";
                Save(panel);
                var added = Settle.GetList().Single(c => c.Name == "ペット費");
                Assert.True(added.Order > Settle.GetList().Where(c => c.ID != added.ID).Max(c => c.Order));

                NameTxb(Row(panel, "ペット費")).Text = "ペット用品";
                Save(panel);
                Assert.Equal("ペット用品", Settle.GetName(added.ID));
                Assert.Contains("ペット用品", Choices(form, "AddSettleBtn", "CategoryCmb"));

                panel = Open(form, "SettingBtn", "SettleCategoryBtn");
                Delete(panel, Row(panel, "ペット用品"));
                Assert.DoesNotContain(Settle.GetList(), c => c.ID == added.ID);
                Assert.DoesNotContain("ペット用品", Rows(panel).Select(row => NameTxb(row).Text));
                Assert.DoesNotContain("ペット用品", Choices(form, "AddSettleBtn", "CategoryCmb"));
            });
        }

        [Fact]
        public void IncomeCategory_AddRenameDelete_ChangesIncomeOnly()
        {
            TestProgram.Run(Database, form =>
            {
                var settle = Settle.GetList().Select(c => c.Name).ToList();
                var panel = Open(form, "SettingBtn", "IncomeCategoryBtn");
                Assert.Equal("収入カテゴリ設定", panel.Title);
                Assert.Equal(Income.GetList().Select(c => c.Name), Rows(panel).Select(row => NameTxb(row).Text));

                Press(panel, "AddBtn");
                NameTxb(Rows(panel).Last()).Text = "副業";
                Save(panel);
                var added = Income.GetList().Single(c => c.Name == "副業");
                NameTxb(Row(panel, "副業")).Text = "原稿料";
                Save(panel);
                Assert.Equal("原稿料", Income.GetName(added.ID));
                Assert.Equal(settle, Settle.GetList().Select(c => c.Name));
                Assert.Contains("原稿料", Choices(form, "RegistIncomeBtn", "CategoryCmb"));
                Assert.DoesNotContain("原稿料", Choices(form, "AddSettleBtn", "CategoryCmb"));

                panel = Open(form, "SettingBtn", "IncomeCategoryBtn");
                Delete(panel, Row(panel, "原稿料"));
                Assert.DoesNotContain(Income.GetList(), c => c.ID == added.ID);
                Assert.Equal(settle, Settle.GetList().Select(c => c.Name));
            });
        }

        [Fact]
        public void User_AddDefaultRenameDelete_DefaultKeptAfterRestart()
        {
            ulong id = 0;
            TestProgram.Run(Database, form =>
            {
                var panel = Open(form, "SettingBtn", "UserBtn");
                Assert.Equal("ユーザ設定", panel.Title);
                Assert.True(TestProgram.Find<CheckBox>(Row(panel, "未指定"), "DefaultChk").Checked);

                Press(panel, "AddBtn");
                var row = Rows(panel).Last();
                NameTxb(row).Text = "花子";
                TestProgram.Find<CheckBox>(row, "DefaultChk").Checked = true;
                Assert.False(TestProgram.Find<CheckBox>(Row(panel, "未指定"), "DefaultChk").Checked);
                Save(panel);
                id = Users.GetID("花子");
                Assert.NotEqual(0UL, id);
                Assert.Equal(id, Users.GetDefaultID());
                Assert.Contains("花子", Choices(form, "RegistIncomeBtn", "UserCmb"));
                var regist = Open(form, "AddSettleBtn");
                Assert.Equal("花子", TestProgram.Find<ComboBox>(regist, "UserCmb").Text);
            });

            TestProgram.Run(Database, form =>
            {
                Assert.Equal(id, Users.GetDefaultID());
                var panel = Open(form, "SettingBtn", "UserBtn");
                Assert.True(TestProgram.Find<CheckBox>(Row(panel, "花子"), "DefaultChk").Checked);

                NameTxb(Row(panel, "花子")).Text = "花子2";
                Save(panel);
                Assert.Equal("花子2", Users.GetName(id));

                Delete(panel, Row(panel, "花子2"));
                Assert.DoesNotContain(Users.GetList(), u => u.ID == id);
                Assert.True(TestProgram.Find<CheckBox>(Row(panel, "未指定"), "DefaultChk").Checked);
                Assert.Equal(1UL, Users.GetDefaultID());
            }, drop: false);
        }

        [Fact]
        public void RowOfID1_IsReadOnlyAndNotDeleted()
        {
            TestProgram.Run(Database, form =>
            {
                foreach (var button in new[] { "SettleCategoryBtn", "IncomeCategoryBtn", "UserBtn" })
                {
                    var panel = Open(form, "SettingBtn", button);
                    var first = Row(panel, "未指定");
                    Assert.True(NameTxb(first).ReadOnly);
                    using (var answerer = new DialogAnswerer())
                    {
                        first.Selected = true;
                        Press(panel, "DeleteBtn");
                        Assert.Empty(answerer.Messages);
                    }
                    Assert.Equal("未指定", NameTxb(Rows(panel).First()).Text);
                    Press(panel, "BackBtn");
                    Press(Shown(form), "BackBtn");
                }
                Assert.Equal("未指定", Settle.GetName(1));
                Assert.Equal("未指定", Income.GetName(1));
                Assert.Equal("未指定", Users.GetName(1));
            });
        }

        [Fact]
        public void UnsavedEdit_BackAsks_CancelStaysYesSaves()
        {
            TestProgram.Run(Database, form =>
            {
                var panel = Open(form, "SettingBtn", "SettleCategoryBtn");
                NameTxb(Row(panel, "雑費")).Text = "その他";
                using (var answerer = new DialogAnswerer(DialogResult.Cancel))
                {
                    Press(panel, "BackBtn");
                    Assert.Equal(new[] { "変更が保存されていません。保存しますか？" }, answerer.Messages);
                }
                Assert.Same(panel, Shown(form));

                System.Threading.Thread.Sleep(1100);
                using (new DialogAnswerer(DialogResult.Yes))
                    Press(panel, "BackBtn");
                Assert.Equal("SettingPanel", TestProgram.Current(form));
                Assert.Contains(Settle.GetList(), c => c.Name == "その他");
                Assert.DoesNotContain(Settle.GetList(), c => c.Name == "雑費");
            });
        }

        [Fact]
        public void VersionButton_ShowsAppNameAndVersion()
        {
            TestProgram.Run(Database, form =>
            {
                Open(form, "SettingBtn");
                string[] texts = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        var dlg = Application.OpenForms.OfType<VersionDialog>().SingleOrDefault(f => f.Visible);
                        if (dlg == null) return;
                        texts = new[] { "MessageTxb", "VersionTxb" }.Select(name => TestProgram.Find<TextBox>(dlg, name).Text).ToArray();
                        dlg.DialogResult = DialogResult.OK;
                    };
                    timer.Start();
                    Press(Shown(form), "VersionBtn");
                }
                Assert.Equal(new[] { "SPAccountBook", "1.0.0.0" }, texts);
            });
        }
    }
}
