/*
 * Supplies the income-specific parts of the generic DetailControl<IncomeData> grid: reading one
 * month's income records and the income category list, and passing category changes, user changes
 * and deletions for a list of record IDs to the income data item that DataManager returns for a
 * fixed key. Each record becomes one grid row whose cells follow the six designer columns in
 * order, and the small getters give the base class the ID, name, category, user and amount of any
 * record.
 */
using System;
using System.Collections.Generic;

using Common.Manager;

using App.Data;

namespace App.UserControls
{
    /// <summary>
    /// 収入明細コントロール
    /// </summary>
    public partial class IncomeDetailControl : DetailControl<IncomeData>
    {
        /// <summary>
        /// 収入データ管理
        /// </summary>
        protected IncomeDataItem DataItem
        {
            // Every access repeats the DataManager lookup by this key rather than keeping a
            // reference.
            get { return DataManager.GetInstance().DataItem<IncomeDataItem>("収入データ管理"); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IncomeDetailControl() : base()
        {
            InitializeComponent();
        }

        #region DBアクセス

        protected override List<IncomeData> GetList(DateTime month)
        {
            return DataItem.GetList(month);
        }

        protected override List<CategoryData> GetCategoryList()
        {
            return DataManager.GetInstance().DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理").GetList();
        }

        protected override void CategoryUpdate(ulong categoryid, List<ulong> idlist)
        {
            DataItem.CategoryUpdate(categoryid, idlist);
        }

        protected override void UserUpdate(ulong userid, List<ulong> idlist)
        {
            DataItem.UserUpdate(userid, idlist);
        }

        protected override void RemoveData(List<ulong> idlist)
        {
            DataItem.RemoveData(idlist);
        }

        #endregion

        #region 明細の値

        /// <summary>
        /// 一覧の1行分の値（日時、項目、カテゴリ、金額、備考、ユーザ）
        /// </summary>
        protected override object[] GetValues(IncomeData data)
        {
            // The array order has to match the designer's column order, or values land under the
            // wrong headers. The AmountCol style N0 shows whole numbers with separators, so
            // 12345.6 shows as 12,346.
            return new object[] { data.Date, data.ItemName, GetCategoryName(data.CategoryID), data.Amount, data.Memo, GetUserName(data.UserID) };
        }

        protected override ulong GetID(IncomeData data) { return data.ID; }
        protected override string GetItemName(IncomeData data) { return data.ItemName; }
        protected override ulong GetCategoryID(IncomeData data) { return data.CategoryID; }
        protected override ulong GetUserID(IncomeData data) { return data.UserID; }
        protected override decimal GetAmount(IncomeData data) { return data.Amount; }

        #endregion
    }
}
