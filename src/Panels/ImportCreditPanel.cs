/*
 * Imports a credit card CSV as settlement records. The chosen card type selects an ICreditData,
 * which supplies the header and footer row counts, the encoding, a row conversion, and the column
 * list built from the first data row. The user assigns a settlement field to each column in
 * ColumnList. ImportData maps every kept row through CreateList, stamps each with the chosen
 * category and user, and saves the whole list in one UpdateData call inside a progress dialog.
 * m_rows holds the rows between a successful LoadFile and ImportData, and ImportBtn is enabled
 * only while such rows are loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Common.Dialog;
using Common.Panels;

using App.Config;
using App.Data;
using App.Data.Credit;
using App.UserControls;

namespace App.Panels
{
    /// <summary>
    /// クレジットCSV入力画面
    /// </summary>
    public partial class ImportCreditPanel : BasePanel
    {
        #region 定数
        /// <summary>
        /// 初期選択するカテゴリ名(初期データで登録される)
        /// </summary>
        protected const string DEFAULT_CATEGORY_NAME = "クレジットインポート";
        #endregion

        #region フィールド
        /// <summary>
        /// 読み込んだクレジットデータの行(ヘッダ・フッタ除去後)
        /// </summary>
        protected List<List<string>> m_rows = new List<List<string>>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ImportCreditPanel() { InitializeComponent(); }
        #endregion

        #region パネルイベント
        /// <summary>
        /// 初期化処理(接続前に一度だけ呼ばれるのでデータベースには触れない)
        /// </summary>
        public override void Initialize()
        {
            CreditTypeCmb.Items.Clear();
            // Setting SelectedIndex fires SelectedIndexChanged, but the path box is still empty at
            // this point, so no file is loaded.
            CreditTypeCmb.Items.AddRange(CreditType.StringList);
            CreditTypeCmb.SelectedIndex = 0;
        }

        /// <summary>
        /// 表示時処理
        /// </summary>
        public override bool OnPanelShown(params object[] param)
        {
            var categoryitem = DataManager.DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
            var categories = categoryitem.GetList();
            CategoryCmb.Items.Clear();
            CategoryCmb.Items.AddRange(categories.ToArray());
            var cindex = categories.FindIndex(c => c.Name == DEFAULT_CATEGORY_NAME);
            // Falls back to the first category when the default name is missing; an empty list
            // would make this assignment throw.
            CategoryCmb.SelectedIndex = (cindex < 0) ? 0 : cindex;

            var useritem = DataManager.DataItem<UserDataItem>("ユーザデータ管理");
            var users = useritem.GetList();
            var defaultid = useritem.GetDefaultID();
            UserCmb.Items.Clear();
            UserCmb.Items.AddRange(users.ToArray());
            var uindex = users.FindIndex(u => u.ID == defaultid);
            // The default user is matched by ID, again falling back to the first entry.
            UserCmb.SelectedIndex = (uindex < 0) ? 0 : uindex;

            // 前回の読込内容は破棄する
            FilePathTxb.Text = string.Empty;
            // Every time the panel is shown it starts with no file, no rows and import disabled.
            ClearColumns();

            return true;
        }
        #endregion

        #region 処理
        /// <summary>
        /// 選択中のカード種別のクレジット情報を取得する
        /// </summary>
        protected ICreditData GetCreditData()
        {
            // The card type is chosen by the combo's text, and any type not listed here is parsed
            // as OtherData.
            switch (CreditType.GetEnum(CreditTypeCmb.Text))
            {
                case CreditType.CreditTypeEnum.GoldPointCardPlus: return new GoldPointCardPlusData();
                case CreditType.CreditTypeEnum.RakutenCard: return new RakutenCardData();
                case CreditType.CreditTypeEnum.Jaccs: return new JaccsData();
                default: return new OtherData();
            }
        }

        /// <summary>
        /// 列一覧を空にする
        /// </summary>
        protected void ClearColumns()
        {
            ColumnList.ClearItems();
            m_rows = new List<List<string>>();
            ImportBtn.Enabled = false;
        }

        /// <summary>
        /// ファイルを読み込み、先頭データ行の列一覧を表示する
        /// </summary>
        protected void LoadFile()
        {
            // Clearing first means any failure below leaves the panel empty with import disabled.
            ClearColumns();

            var credit = GetCreditData();
            List<List<string>> rows;
            List<CreditColumnData> columns;
            try
            {
                // The number of header rows to skip and the file encoding come from the card type.
                rows = Common.Util.Convert.Csv.Read(FilePathTxb.Text, false, credit.GetHeaderCount(), int.MaxValue, credit.GetEncoding());
                // フッタ行を末尾から除く
                var footer = Math.Min(credit.GetFooterCount(), rows.Count);
                // With 10 rows and a footer count of 2, rows 8 and 9 are removed; Math.Min stops a
                // footer longer than the file from going negative, so 1 row with a footer of 3
                // removes just that row.
                rows.RemoveRange(rows.Count - footer, footer);

                rows = credit.GetCreditList(rows);
                // An empty result is reported through the generic catch, which shows this
                // exception's message.
                if (rows.Count < 1) { throw new Constant.DataNotFoundException(); }

                // Only the first row defines the columns; later rows that are too short are caught
                // in CreateList.
                columns = credit.GetList(rows[0]);
            }
            catch (ArgumentOutOfRangeException)
            {
                // 行の列数がカード種別の想定より少ない
                ShowMessage("エラー", Constant.COLUMN_COUNT_EXCEPTION);
                return;
            }
            catch (Exception ex)
            {
                // Any other failure shows its message and leaves m_rows empty.
                ShowMessage("エラー", ex.Message);
                return;
            }

            // 一覧の位置がそのまま列番号になる
            columns.ForEach(column => ColumnList.AddItem(new ImportCreditColumnListItem(column)));
            m_rows = rows;
            ImportBtn.Enabled = true;
        }

        /// <summary>
        /// 列の割当てに従って精算データを登録する
        /// </summary>
        protected void ImportData()
        {
            // Each list index is a CSV column index, because ColumnList holds one item per column
            // in order.
            var types = ColumnList.Items.Cast<ImportCreditColumnListItem>().Select(item => item.Type).ToList();
            var categoryid = (CategoryCmb.SelectedItem as CategoryData).ID;
            var userid = (UserCmb.SelectedItem as UserData).ID;
            var rows = m_rows;

            var settleitem = DataManager.DataItem<SettlementDataItem>("精算データ管理");
            // CreateList runs inside the dialog's work, so a parse error in any row ends with
            // Abort before UpdateData is called, and nothing is saved.
            using (var dlg = new ProgressDialog((s, e) => { settleitem.UpdateData(CreateList(rows, types, categoryid, userid)); }) { Message = "登録中..." })
            {
                if (dlg.ShowDialog(this) == DialogResult.Abort)
                {
                    ShowMessage("エラー", dlg.Exception.Message);
                    // The loaded rows stay, so the user can change the assignments and try again.
                    return;
                }
            }

            ShowMessage("完了", "登録しました。");
            ChangeView("");
        }

        /// <summary>
        /// CSVの各行から精算データを作成する
        /// </summary>
        /// <param name="rows">CSVの行</param>
        /// <param name="types">列ごとの割当て(位置が列番号)</param>
        /// <param name="categoryid">カテゴリID</param>
        /// <param name="userid">ユーザID</param>
        protected static List<SettlementData> CreateList(List<List<string>> rows, List<SettlementDataType.SettlementDataTypeEnum> types, ulong categoryid, ulong userid)
        {
            var list = new List<SettlementData>();
            foreach (var row in rows)
            {
                // Every record gets the same category and user.
                var data = new SettlementData { CategoryID = categoryid, UserID = userid };
                for (int idx = 0; idx < types.Count; idx++)
                {
                    // None columns are skipped before the bounds check, so a short row fails only
                    // when an assigned column is missing; with types Date, None, CreditAmount, a
                    // two-cell row throws at index 2.
                    if (types[idx] == SettlementDataType.SettlementDataTypeEnum.None) { continue; }
                    if (idx >= row.Count) { throw new FormatException(Constant.COLUMN_COUNT_EXCEPTION); }

                    var value = row[idx];
                    switch (types[idx])
                    {
                        case SettlementDataType.SettlementDataTypeEnum.Date:
                            // The failing cell value is added to the message, and the parse error
                            // is kept as the inner exception.
                            try { data.Date = Common.Util.Convert.DateTime.FromString(value); }
                            catch (Exception ex) { throw new FormatException(Constant.DATETIME_FORMAT_EXCEPTION + Environment.NewLine + value, ex); }
                            break;
                        // Text fields take the last mapped column, while amounts add up:
                        // CreditAmount mapped to cells "1,000" and "500" gives 1500.
                        case SettlementDataType.SettlementDataTypeEnum.ItemName: data.ItemName = value; break;
                        case SettlementDataType.SettlementDataTypeEnum.CashAmount: data.CashAmount += ParseAmount(value); break;
                        case SettlementDataType.SettlementDataTypeEnum.CreditAmount: data.CreditAmount += ParseAmount(value); break;
                        case SettlementDataType.SettlementDataTypeEnum.EMoneyAmount: data.EMoneyAmount += ParseAmount(value); break;
                        case SettlementDataType.SettlementDataTypeEnum.PrePaidAmount: data.PrePaidAmount += ParseAmount(value); break;
                        case SettlementDataType.SettlementDataTypeEnum.OtherAmount: data.OtherAmount += ParseAmount(value); break;
                        case SettlementDataType.SettlementDataTypeEnum.ReturnAmount: data.ReturnAmount += ParseAmount(value); break;
                        case SettlementDataType.SettlementDataTypeEnum.Memo: data.Memo = value; break;
                    }
                }
                list.Add(data);
            }
            return list;
        }

        /// <summary>
        /// 金額文字列を変換する(桁区切りの「,」可、空欄は0)
        /// </summary>
        protected static decimal ParseAmount(string value)
        {
            // A blank or whitespace-only cell counts as 0.
            if (string.IsNullOrWhiteSpace(value)) { return 0; }
            // Invariant culture with NumberStyles.Number accepts "," as the thousands separator
            // and "." as the decimal point, plus a sign and surrounding spaces, so "1,234.5" gives
            // 1234.5, while a currency symbol fails.
            try { return decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture); }
            catch (Exception ex) { throw new FormatException("金額の変換に失敗しました。" + Environment.NewLine + value, ex); }
        }

        /// <summary>
        /// メッセージを表示する
        /// </summary>
        protected void ShowMessage(string title, string message)
        {
            using (var dlg = new MessageDialog { Title = title, Message = message })
                dlg.ShowDialog(this);
        }
        #endregion

        #region コントロールイベント
        /// <summary>
        /// カード種別変更時はファイルを読み直す
        /// </summary>
        private void CreditTypeCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The file is parsed again under the new card type only when a file has been chosen,
            // which resets the column assignments.
            if (FilePathTxb.Text.Length > 0) LoadFile();
        }

        /// <summary>
        /// 参照ボタンをクリック
        /// </summary>
        private void RefBtn_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog { Filter = "CSVファイル(*.csv)|*.csv|全てのファイル(*.*)|*.*" })
            {
                // Cancelling keeps the previous path and rows.
                if (dlg.ShowDialog(this) != DialogResult.OK) return;

                FilePathTxb.Text = dlg.FileName;
            }
            LoadFile();
        }

        /// <summary>
        /// インポートボタンをクリック
        /// </summary>
        private void ImportBtn_Click(object sender, EventArgs e) { ImportData(); }
        #endregion
    }
}
