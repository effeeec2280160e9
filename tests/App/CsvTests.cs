/*
 * Tests CSV export and import round trips and card statement import against a scratch database,
 * and loads the exported files into a second database. Data-level tests call the data items'
 * ImportCSV and ExportCSV directly. Card statement tests drive the UI instead: they open the CSV
 * menu from the main panel, load a Shift_JIS file through the file box and the card type combo,
 * adjust column types, press import, and read the month's rows back from the main panel's detail
 * grid. UI steps that can raise a dialog run inside a DialogAnswerer, so the messages shown can be
 * asserted. Files go to one temp folder and are overwritten by name on each run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Config;
using App.Data;
using App.Data.Credit;
using App.Forms;
using App.UserControls;
using Common.Data;
using Common.Dialog;
using Common.Panels;
using Common.UserControls;
using Xunit;

namespace AppTests
{
    /// <summary>CSV入出力（明細、カテゴリ、ユーザ）とクレジット明細の取込</summary>
    [Collection("DataManager")]
    public class CsvTests
    {
        /// <summary>
        /// Database receives the seeded records and the card imports. EmptyDatabase is where the
        /// round trip tests load the exported files back.
        /// </summary>
        private const string Database = "spab_csv";
        private const string EmptyDatabase = "spab_csv_b";

        /// <summary>
        /// Each property looks its data item up by name from the shared manager every time it is
        /// read, so nothing is carried over between the two Run calls of a test.
        /// </summary>
        private static SettlementDataItem Settles => TestProgram.Manager.DataItem<SettlementDataItem>("精算データ管理");
        private static IncomeDataItem Incomes => TestProgram.Manager.DataItem<IncomeDataItem>("収入データ管理");
        private static SettleCategoryDataItem SettleCategories => TestProgram.Manager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
        /// <summary>
        /// IncomeCategories fetches an IncomeCategoryDataItem but is typed as the settle category
        /// item, so both category properties are used through the same members.
        /// </summary>
        private static SettleCategoryDataItem IncomeCategories => TestProgram.Manager.DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理");
        private static UserDataItem Users => TestProgram.Manager.DataItem<UserDataItem>("ユーザデータ管理");

        /// <summary>
        /// Month used to read imported rows back; every record expected to show up in these tests
        /// falls inside it.
        /// </summary>
        private static readonly DateTime May = new DateTime(2024, 5, 1);

        /// <summary>テストごとの一時ファイル</summary>
        private static string TempFile(string name)
        {
            // CreateDirectory returns without error when the folder already exists, so every call
            // can create it again.
            var dir = Path.Combine(Path.GetTempPath(), "spab_csv_tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>Shift_JISのカード明細を書く</summary>
        private static string WriteStatement(string name, params string[] lines)
        {
            var path = TempFile(name);
            // Lines are joined with CRLF, one more CRLF is added at the end, and the text is
            // written in Shift_JIS, the encoding the summary names for card statements.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", Encoding.GetEncoding("shift_jis"));
            return path;
        }

        /// <summary>表示中のパネル</summary>
        private static BasePanel Shown(MainForm form)
        {
            // Single throws unless exactly one BasePanel is visible, so a navigation step that
            // leaves two panels shown, or none, fails here.
            return form.Controls.OfType<BasePanel>().Single(panel => panel.Visible);
        }

        /// <summary>CSVメニューの範囲選択ダイアログで月を選んだときの期間</summary>
        private static RangeDateTime MonthRange(DateTime target)
        {
            // The dialog computes TargetRange itself. Checking the month radio makes it cover the
            // month containing target, so the tests export with the same boundaries the CSV menu
            // would use.
            using (var dlg = new SelectRangeDateDialog { Target = target })
            {
                TestProgram.Find<RadioButton>(dlg, "MonthRdo").Checked = true;
                return dlg.TargetRange;
            }
        }

        /// <summary>メインパネルからCSVメニュー、クレジットCSV入力を開く</summary>
        private static BasePanel OpenImportCredit(MainForm form)
        {
            // The current panel is asserted after each click, so a test fails right here with a
            // clear message if navigation goes somewhere else.
            TestProgram.Find<Button>(Shown(form), "CSVBtn").PerformClick();
            Assert.Equal("CSVMenuPanel", TestProgram.Current(form));
            TestProgram.Find<Button>(Shown(form), "ImportCreditBtn").PerformClick();
            Assert.Equal("ImportCreditPanel", TestProgram.Current(form));
            return Shown(form);
        }

        /// <summary>ファイル欄にパスを入れ、カード種別を選んで読み込ませる（読込時のメッセージを返す）</summary>
        private static List<string> Load(BasePanel panel, string path, CreditType.CreditTypeEnum type)
        {
            var typecmb = TestProgram.Find<ComboBox>(panel, "CreditTypeCmb");
            // 種別の変更で読み直すので、同じ種別なら一度別の種別にしておく（パスが空なら読まない）
            TestProgram.Find<TextBox>(panel, "FilePathTxb").Text = "";
            // With three card types and a target index of 2, the formula gives (2 + 1) % 3 = 0.
            // The combo moves to 0 while the path is empty, so nothing is read, and then moves
            // back to 2 once the path is set.
            typecmb.SelectedIndex = ((int)type + 1) % CreditType.StringList.Length;
            TestProgram.Find<TextBox>(panel, "FilePathTxb").Text = path;
            // Only the final type change, which triggers the read, runs under the answerer. The
            // returned list therefore holds just the messages from loading this file, and an empty
            // list means it loaded without complaint.
            using (var answerer = new DialogAnswerer())
            {
                typecmb.SelectedIndex = (int)type;
                return answerer.Messages;
            }
        }

        /// <summary>読み込んだ列の割当て</summary>
        private static List<ImportCreditColumnListItem> Columns(BasePanel panel)
        {
            // Each item is one column of the loaded file. It holds the value read for that column
            // and the type the column is assigned to.
            return TestProgram.Find<ListPanel>(panel, "ColumnList").Items.Cast<ImportCreditColumnListItem>().ToList();
        }

        /// <summary>インポートし、メインパネルに戻って対象月の精算明細一覧を返す</summary>
        private static List<SettlementData> ImportAndShowMonth(MainForm form, BasePanel panel, DateTime month)
        {
            // The import must show exactly the one completion message; an extra dialog or an error
            // dialog makes this assertion fail.
            using (var answerer = new DialogAnswerer())
            {
                TestProgram.Find<Button>(panel, "ImportBtn").PerformClick();
                Assert.Equal(new[] { "登録しました。" }, answerer.Messages);
            }
            TestProgram.Find<Button>(Shown(form), "BackBtn").PerformClick();
            Assert.Equal("MainPanel", TestProgram.Current(form));
            // Setting the month control chooses which month the detail grid lists. Each row's Tag
            // is the SettlementData behind that row.
            TestProgram.Find<SelectMonthControl>(form, "SelectMonthCtl").Target = month;
            var grid = TestProgram.Find<DataGridView>(TestProgram.Find<SettlementDetailControl>(form, "SettlementDetailCtl"), "DetailGrd");
            return grid.Rows.Cast<DataGridViewRow>().Select(row => (SettlementData)row.Tag).ToList();
        }

        [Fact]
        public void SpendingAndIncome_MonthExportedAndImportedIntoEmptyDatabase_SameRecords()
        {
            // All three files are written in the first Run and read back in the second, so the two
            // runs share them by path only.
            var settlefile = TempFile("settle.csv");
            var incomefile = TempFile("income.csv");
            var yearfile = TempFile("settle_year.csv");
            TestProgram.Run(Database, form =>
            {
                SettleCategories.UpdateData(new List<CategoryData> { new CategoryData { Name = "外食", Order = 100 } });
                IncomeCategories.UpdateData(new List<CategoryData> { new CategoryData { Name = "賞与", Order = 100 } });
                Users.UpdateData(new List<UserData> { new UserData { Name = "花子" } });
                var eatout = SettleCategories.GetID("外食");
                var hanako = Users.GetID("花子");
                // The four rows straddle the month: one a second before it starts, two inside it,
                // and one on the first day after it. The month export must hold only the middle
                // two. The memos with a comma, with quotes and with a line break check that CSV
                // quoting survives the round trip.
                Settles.UpdateData(new List<SettlementData>
                {
                    new SettlementData { Date = new DateTime(2024, 4, 30, 23, 59, 59), ItemName = "前月", CashAmount = 1 },
                    new SettlementData { Date = new DateTime(2024, 5, 1), ItemName = "朝市", CategoryID = eatout, UserID = hanako, CashAmount = 1200, Memo = "卵,牛乳" },
                    new SettlementData { Date = new DateTime(2024, 5, 31, 23, 30, 0), ItemName = "夜食", CreditAmount = 800, EMoneyAmount = 5, PrePaidAmount = 6, OtherAmount = 7, ReturnAmount = 8, Memo = "\"特売\"\n2行目" },
                    new SettlementData { Date = new DateTime(2024, 6, 1), ItemName = "翌月", CashAmount = 2 },
                });
                // One income falls inside the month with category, user and memo set. The other
                // falls in the next month and must be left out.
                Incomes.UpdateData(new List<IncomeData>
                {
                    new IncomeData { Date = new DateTime(2024, 5, 25), ItemName = "夏の賞与", CategoryID = IncomeCategories.GetID("賞与"), UserID = hanako, Amount = 300000, Memo = "手取り" },
                    new IncomeData { Date = new DateTime(2024, 6, 25), ItemName = "翌月", Amount = 1 },
                });

                Settles.ExportCSV(MonthRange(new DateTime(2024, 5, 15)), settlefile);
                Incomes.ExportCSV(MonthRange(new DateTime(2024, 5, 15)), incomefile);
                // The year range comes from a literal, not the dialog, so every seeded settlement,
                // both boundary rows included, belongs in this file.
                Settles.ExportCSV(new RangeDateTime { StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 12, 31) }, yearfile);
            });
            // Column 1 holds the item name, so these checks confirm which rows each month file
            // kept and in what order. The year file reads back as 4 rows, the number of seeded
            // settlements.
            Assert.Equal(new[] { "朝市", "夜食" }, Common.Util.Convert.Csv.Read(settlefile).Select(row => row[1]));
            Assert.Equal(new[] { "夏の賞与" }, Common.Util.Convert.Csv.Read(incomefile).Select(row => row[1]));
            Assert.Equal(4, Common.Util.Convert.Csv.Read(yearfile).Count);

            TestProgram.Run(EmptyDatabase, form =>
            {
                // カテゴリが一つも無くても、ファイルのカテゴリが追加される
                SettleCategories.RemoveData(SettleCategories.GetList().ConvertAll(c => c.ID));
                IncomeCategories.RemoveData(IncomeCategories.GetList().ConvertAll(c => c.ID));
                // The name lookups below pass only if the import resolves the file's category and
                // user names to records in this database.
                Settles.ImportCSV(settlefile);
                Incomes.ImportCSV(incomefile);
                var settles = Settles.GetList(May);
                Assert.Equal(new[] { "朝市", "夜食" }, settles.OrderBy(s => s.Date).Select(s => s.ItemName));
                Assert.Equal("外食", SettleCategories.GetName(settles.Single(s => s.ItemName == "朝市").CategoryID));
                // The quotes and the embedded line break must come back unchanged.
                Assert.Equal("\"特売\"\n2行目", settles.Single(s => s.ItemName == "夜食").Memo);
                Assert.Equal("花子", Users.GetName(Incomes.GetList(May).Single().UserID));

                // Exporting the imported rows must give text identical to the first export, so any
                // change of format, order or escaping between export and import is caught. The
                // same temp file is reused for the income export.
                var again = TempFile("settle_again.csv");
                Settles.ExportCSV(MonthRange(May), again);
                Assert.Equal(File.ReadAllText(settlefile), File.ReadAllText(again));
                Incomes.ExportCSV(MonthRange(May), again);
                Assert.Equal(File.ReadAllText(incomefile), File.ReadAllText(again));
            });
        }

        [Fact]
        public void UsersAndCategories_ExportedAndImportedIntoEmptyDatabase_SameListsAndNoDuplicates()
        {
            var userfile = TempFile("users.csv");
            var settlefile = TempFile("settle_categories.csv");
            var incomefile = TempFile("income_categories.csv");
            TestProgram.Run(Database, form =>
            {
                // The comma inside the second name makes the byte comparison below depend on the
                // name being quoted and unquoted correctly.
                Users.UpdateData(new List<UserData> { new UserData { Name = "花子" }, new UserData { Name = "太郎, Jr." } });
                SettleCategories.UpdateData(new List<CategoryData> { new CategoryData { Name = "外食", Order = 100 }, new CategoryData { Name = "旅行", Order = 101 } });
                IncomeCategories.UpdateData(new List<CategoryData> { new CategoryData { Name = "賞与", Order = 100 } });
                Users.ExportCSV(userfile);
                SettleCategories.ExportCSV(settlefile);
                IncomeCategories.ExportCSV(incomefile);
            });

            TestProgram.Run(EmptyDatabase, form =>
            {
                var again = TempFile("again.csv");
                // Imports the file twice, then exports. Equality with the original file shows that
                // the first import kept every name and the second added no duplicates.
                void RoundTrip(Action<string> import, Action<string> export, string file)
                {
                    // 2回読み込んでも、既にある名前は追加されない
                    import(file);
                    import(file);
                    export(again);
                    Assert.Equal(File.ReadAllText(file), File.ReadAllText(again));
                }
                RoundTrip(Users.ImportCSV, Users.ExportCSV, userfile);
                // カテゴリが一つも無くても読み込める
                SettleCategories.RemoveData(SettleCategories.GetList().ConvertAll(c => c.ID));
                RoundTrip(SettleCategories.ImportCSV, SettleCategories.ExportCSV, settlefile);
                RoundTrip(IncomeCategories.ImportCSV, IncomeCategories.ExportCSV, incomefile);
                // Order values survive the round trip: the category with the higher Order in the
                // source still sorts after the other.
                Assert.True(SettleCategories.GetList().Single(c => c.Name == "旅行").Order > SettleCategories.GetList().Single(c => c.Name == "外食").Order);
            });
        }

        [Fact]
        public void RakutenStatement_ItemAndAmountColumnsMapped_ShownInMonthlyView()
        {
            // Eleven columns under a header row. The second row's amount is quoted and has a
            // thousands comma, and it must parse as 12800.
            var path = WriteStatement("rakuten.csv",
                "利用日,利用者,支払方法,利用店名・商品名,手数料,利用金額,支払総額,当月請求額,翌月繰越残高,新規サイン,備考",
                "2024/05/03,本人,1回払い,楽天市場,0,3200,3200,3200,0,*,",
                "2024/05/20,家族,1回払い,ガソリンスタンド,0,\"12,800\",12800,12800,0,,");
            TestProgram.Run(Database, form =>
            {
                var panel = OpenImportCredit(form);
                Assert.Empty(Load(panel, path, CreditType.CreditTypeEnum.RakutenCard));
                var columns = Columns(panel);
                // Column 3 carries the first data row's value, so the header line was not taken as
                // data. Only the date, item and amount columns are mapped automatically, which
                // leaves 11 - 3 = 8 unassigned.
                Assert.Equal(11, columns.Count);
                Assert.Equal("楽天市場", columns[3].Data);
                Assert.Equal(SettlementDataType.SettlementDataTypeEnum.Date, columns[0].Type);
                Assert.Equal(SettlementDataType.SettlementDataTypeEnum.ItemName, columns[3].Type);
                Assert.Equal(SettlementDataType.SettlementDataTypeEnum.CreditAmount, columns[5].Type);
                Assert.Equal(8, columns.Count(column => column.Type == SettlementDataType.SettlementDataTypeEnum.None));

                var shown = ImportAndShowMonth(form, panel, May);
                Assert.Equal(new[] { "楽天市場", "ガソリンスタンド" }, shown.Select(s => s.ItemName));
                Assert.Equal(new[] { 3200m, 12800m }, shown.Select(s => s.CreditAmount));
                Assert.Equal(new[] { new DateTime(2024, 5, 3), new DateTime(2024, 5, 20) }, shown.Select(s => s.Date));
                // Imported rows go into the category named クレジットインポート, and the amount lands only
                // in the credit field; every other amount field sums to zero.
                Assert.All(shown, s => Assert.Equal("クレジットインポート", SettleCategories.GetName(s.CategoryID)));
                Assert.All(shown, s => Assert.Equal(0m, s.CashAmount + s.EMoneyAmount + s.PrePaidAmount + s.OtherAmount + s.ReturnAmount));
            });
        }

        [Fact]
        public void JaccsStatement_KeepsOnlyThisStatementsChargeRows()
        {
            var header = new[] { "ご利用代金明細書", "ジャックス　太郎　様" }.Concat(Enumerable.Range(3, 14).Select(i => "案内" + i))
                .Concat(new[] { "ご利用日,ご利用店名,ご利用者,支払区分,回数,ご利用金額,手数料,今回ご請求額,残高,備考1,備考2,備考3,備考4" });
            // Only the two rows under the this-statement marker should import. The next-statement
            // row, the subtotal, the payment date row and the trailing totals must all be skipped.
            var path = WriteStatement("jaccs.csv", header.Concat(new[]
            {
                ",＜＜今回のお支払明細＞＞,,,,,,,,,,,",
                "2024/05/03,スーパーA,本人,1回,1,3200,0,3200,0,,,,",
                "2024/05/10,書店B,家族,分割,3,4500,90,1530,3060,,,,",
                ",＜＜次回以降のお支払明細＞＞,,,,,,,,,,,",
                "2024/05/28,家電C,本人,1回,1,8000,0,8000,0,,,,",
                "(A)1回・2回・分割・ボーナス払の今回お支払金額小計,,,,,,,4730,,,,,",
                "2024/06/27,お支払日,,,,,,4730,,,,,",
                "ご請求額合計",
                "4730",
                "お問い合わせ先",
                "ジャックス",
            }).ToArray());
            TestProgram.Run(Database, form =>
            {
                var panel = OpenImportCredit(form);
                Assert.Empty(Load(panel, path, CreditType.CreditTypeEnum.Jaccs));
                Assert.Equal(13, Columns(panel).Count);
                // Column 7 is this statement's charge rather than the full amount, so the split
                // payment row imports 1530 instead of 4500.
                Assert.Equal(SettlementDataType.SettlementDataTypeEnum.CreditAmount, Columns(panel)[7].Type);

                var shown = ImportAndShowMonth(form, panel, May);
                Assert.Equal(new[] { "スーパーA", "書店B" }, shown.Select(s => s.ItemName));
                Assert.Equal(new[] { 3200m, 1530m }, shown.Select(s => s.CreditAmount));
                // The payment date row is dated in the following month, so an empty list for that
                // month shows it was not taken as a charge.
                Assert.Empty(Settles.GetList(new DateTime(2024, 6, 1)));
            });
        }

        [Fact]
        public void OtherCard_ColumnsMappedByHand_BecomeSpending()
        {
            // No header row, so every line is data.
            var path = WriteStatement("other.csv",
                "2024/05/07,コンビニ,540,おにぎり",
                "2024/05/08,薬局,1980,");
            TestProgram.Run(Database, form =>
            {
                var panel = OpenImportCredit(form);
                Assert.Empty(Load(panel, path, CreditType.CreditTypeEnum.Other));
                var columns = Columns(panel);
                // This card type maps no column by itself, so the test assigns them all.
                Assert.All(columns, column => Assert.Equal(SettlementDataType.SettlementDataTypeEnum.None, column.Type));
                var map = new[] { SettlementDataType.SettlementDataTypeEnum.Date, SettlementDataType.SettlementDataTypeEnum.ItemName,
                    SettlementDataType.SettlementDataTypeEnum.EMoneyAmount, SettlementDataType.SettlementDataTypeEnum.Memo };
                // Setting SelectedIndex to the enum's numeric value assumes the combo lists the
                // types in enum order; Date's value selects the Date entry.
                for (int i = 0; i < map.Length; i++)
                    TestProgram.Find<ComboBox>(columns[i], "TypeCmb").SelectedIndex = (int)map[i];

                var shown = ImportAndShowMonth(form, panel, May);
                Assert.Equal(new[] { "コンビニ", "薬局" }, shown.Select(s => s.ItemName));
                Assert.Equal(new[] { 540m, 1980m }, shown.Select(s => s.EMoneyAmount));
                // An empty memo cell imports as an empty string, not null.
                Assert.Equal(new[] { "おにぎり", "" }, shown.Select(s => s.Memo));
            });
        }

        [Fact]
        public void WrongFiles_RefusedWithTheProgramsMessage_NothingAdded()
        {
            var tencolumns = TempFile("ten_columns.csv");
            // Written with the app's own CSV writer, so the file's only fault is its column count.
            Common.Util.Convert.Csv.Write(new List<List<string>>
            {
                new List<string> { "日時", "項目", "カテゴリ", "現金", "クレジット", "電子マネー", "プリペイド", "その他", "回収", "備考" },
                new List<string> { "2024/05/01 00:00:00", "朝市", "新カテゴリ", "1", "0", "0", "0", "0", "0", "" },
            }, tencolumns);
            var headeronly = TempFile("header_only.csv");
            Common.Util.Convert.Csv.Write(new List<List<string>> { new List<string> { "名称" } }, headeronly);
            // One column fewer than the 11-column statement layout used in the card type test
            // above.
            var shortstatement = WriteStatement("rakuten_short.csv",
                "利用日,利用者,支払方法,利用店名・商品名,手数料,利用金額,支払総額,当月請求額,翌月繰越残高,新規サイン",
                "2024/05/03,本人,1回払い,楽天市場,0,3200,3200,3200,0,*");
            var baddate = WriteStatement("other_baddate.csv", "5月3日頃,コンビニ,540");

            TestProgram.Run(Database, form =>
            {
                // The import throws before adding anything, so the category named only in that
                // file must not exist, and GetID gives 0 for the unknown name.
                Assert.Equal(Constant.COLUMN_COUNT_EXCEPTION, Assert.Throws<FormatException>(() => Settles.ImportCSV(tencolumns)).Message);
                Assert.Equal(0UL, SettleCategories.GetID("新カテゴリ"));
                // A file with only a header row yields no users, and the import throws
                // DataNotFoundException.
                Assert.Equal(Constant.DATA_NOT_FOUND_EXCEPTION, Assert.Throws<Constant.DataNotFoundException>(() => Users.ImportCSV(headeronly)).Message);

                var panel = OpenImportCredit(form);
                // The short file is refused when it loads: the column list stays empty and the
                // import button stays disabled.
                Assert.Equal(new[] { Constant.COLUMN_COUNT_EXCEPTION }, Load(panel, shortstatement, CreditType.CreditTypeEnum.RakutenCard));
                Assert.Empty(Columns(panel));
                Assert.False(TestProgram.Find<Button>(panel, "ImportBtn").Enabled);

                // The undated file loads because this type parses no column on load. It fails only
                // at import, after column 0 is set to Date.
                Assert.Empty(Load(panel, baddate, CreditType.CreditTypeEnum.Other));
                TestProgram.Find<ComboBox>(Columns(panel)[0], "TypeCmb").SelectedIndex = (int)SettlementDataType.SettlementDataTypeEnum.Date;
                using (var answerer = new DialogAnswerer())
                {
                    TestProgram.Find<Button>(panel, "ImportBtn").PerformClick();
                    // StartsWith is used because the message carries more text after the constant.
                    Assert.StartsWith(Constant.DATETIME_FORMAT_EXCEPTION, answerer.Messages.Single());
                }
                // The failed import leaves the panel open and stores no rows for the month.
                Assert.Equal("ImportCreditPanel", TestProgram.Current(form));
                Assert.Empty(Settles.GetList(May));
            });
        }
    }
}
