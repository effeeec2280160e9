using System.Windows.Forms;

namespace App.UserControls
{
    /// <summary>
    /// 収入合計コントロール
    /// </summary>
    public partial class IncomeTotalControl : UserControl
    {

        /// <summary>
        /// 初期化
        /// </summary>
        public IncomeTotalControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 収入の合計金額を表示する
        /// </summary>
        /// <param name="allamount">合計金額</param>
        public void SetData(decimal allamount)
        {
            this.TotalCtl.Amount = allamount;
        }
    }
}
