/*
 * Shows a payment total and one row per category, listing categories top to bottom in the order
 * given. Each call to SetData replaces the rows built by the previous call.
 */
using App.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.UserControls
{
    /// <summary>
    /// 支出集計コントロール
    /// </summary>
    public partial class PaymentSummaryControl : UserControl
    {

        /// <summary>
        /// 初期化
        /// </summary>
        public PaymentSummaryControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// カテゴリ毎の支出金額と合計金額を表示する
        /// </summary>
        /// <param name="categorylist">カテゴリ一覧（表示順）</param>
        /// <param name="paymentlist">カテゴリID毎の支出金額</param>
        /// <param name="allamount">合計金額</param>
        public void SetData(List<CategoryData> categorylist, Dictionary<ulong, decimal> paymentlist, decimal allamount)
        {
            this.TotalCtl.Amount = allamount;
            // 前の行は破棄してハンドルを解放する
            for (int i = this.CategoryPnl.Controls.Count - 1; i >= 0; i--) this.CategoryPnl.Controls[i].Dispose();
            this.CategoryPnl.Controls.Clear();
            // The dictionary indexer throws KeyNotFoundException for any category ID it lacks, so
            // paymentlist needs an entry for every listed category, even when the amount is zero.
            categorylist.ForEach(
                (category) => this.AddData(category.Name, paymentlist[category.ID])
                );
        }

        /// <summary>
        /// カテゴリ行を追加する
        /// </summary>
        protected void AddData(string name, decimal amount)
        {
            // A new AmountControl is made per category at 14.25-point text, right-aligned so the
            // amounts line up.
            AmountControl ctl = new AmountControl();
            ctl.Dock = DockStyle.Top;
            ctl.FontSize = 14.25f;
            ctl.AmountAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ctl.Title = name;
            ctl.Amount = amount;
            this.CategoryPnl.Controls.Add(ctl);
            // 上から一覧の順に並べる
            ctl.BringToFront();
        }
    }
}
