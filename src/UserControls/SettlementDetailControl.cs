/*
 * Shows settlement records in a detail grid by filling in the hooks of the generic DetailControl
 * base for SettlementData. Listing by month, category and user changes, and removal are all passed
 * to the settlement data item taken from the DataManager singleton. Categories come from the
 * separate settlement category data item. GetValues builds each grid row, and the small accessors
 * give the base the ID, name, category, user and amount of a record.
 */
using System;
using System.Collections.Generic;

using Common.Manager;

using App.Data;

namespace App.UserControls
{
    /// <summary>
    /// 精算明細コントロール
    /// </summary>
    public partial class SettlementDetailControl : DetailControl<SettlementData>
    {
        /// <summary>
        /// 精算データ管理
        /// </summary>
        protected SettlementDataItem DataItem
        {
            // The data item is looked up from the DataManager singleton by its registered name on
            // every access, not cached, so each database hook below goes through this same lookup.
            get { return DataManager.GetInstance().DataItem<SettlementDataItem>("精算データ管理"); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettlementDetailControl() : base()
        {
            InitializeComponent();
        }

        #region DBアクセス

        protected override List<SettlementData> GetList(DateTime month)
        {
            return DataItem.GetList(month);
        }

        protected override List<CategoryData> GetCategoryList()
        {
            return DataManager.GetInstance().DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理").GetList();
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
        /// 一覧の1行分の値（日時、項目、カテゴリ、支払額、各金額、備考、ユーザ）
        /// </summary>
        protected override object[] GetValues(SettlementData data)
        {
            // These are twelve values in the order of the twelve designer columns, DateCol through
            // UserCol, so changing one list without the other misaligns the row. Category and user
            // IDs are turned into display names here, while all six payment amounts are passed as
            // stored, for the N0 column style to format.
            return new object[]
            {
                data.Date, data.ItemName, GetCategoryName(data.CategoryID), data.PayAmount,
                data.CashAmount, data.CreditAmount, data.EMoneyAmount, data.PrePaidAmount, data.OtherAmount, data.ReturnAmount,
                data.Memo, GetUserName(data.UserID),
            };
        }

        protected override ulong GetID(SettlementData data) { return data.ID; }
        protected override string GetItemName(SettlementData data) { return data.ItemName; }
        protected override ulong GetCategoryID(SettlementData data) { return data.CategoryID; }
        protected override ulong GetUserID(SettlementData data) { return data.UserID; }
        /// <summary>絞込は支払額で行う</summary>
        protected override decimal GetAmount(SettlementData data) { return data.PayAmount; }

        #endregion
    }
}
