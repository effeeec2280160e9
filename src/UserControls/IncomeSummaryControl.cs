/*
 * Shows an income total above a scrolling panel with one row per category. Each SetData call
 * replaces the whole display: it sets the total, drops the previous rows, then calls AddData for
 * each category in list order, with the amount looked up by ID.
 */
using App.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.UserControls
{
    /// <summary>
    /// 収入集計コントロール
    /// </summary>
    public partial class IncomeSummaryControl : UserControl
    {

        /// <summary>
        /// 初期化
        /// </summary>
        public IncomeSummaryControl()
        {
            InitializeComponent();
        }

        public void SetData(List<CategoryData> categorylist, Dictionary<ulong, decimal> incomelist, decimal allamount)
        {
            this.TotalCtl.Amount = allamount;
            // The old rows are disposed so their handles are released.
            for (int i = this.CategoryPnl.Controls.Count - 1; i >= 0; i--) this.CategoryPnl.Controls[i].Dispose();
            this.CategoryPnl.Controls.Clear();
            // Every category ID must be a key in incomelist, or the indexer throws partway through
            // and leaves the rows already added.
            categorylist.ForEach(
                (category) => this.AddData(category.Name, incomelist[category.ID])
                );
        }

        protected void AddData(string name, decimal amount)
        {
            AmountControl ctl = new AmountControl();
            ctl.Dock = DockStyle.Top;
            ctl.FontSize = 14.25f;
            ctl.AmountAlignment = System.Drawing.ContentAlignment.MiddleRight;
            ctl.Title = name;
            ctl.Amount = amount;
            this.CategoryPnl.Controls.Add(ctl);
            // Docked controls are laid out from the back of the z-order. Bringing each new row to
            // the front docks it last, so the rows run top to bottom in list order.
            ctl.BringToFront();

        }
    }
}
