/*
 * Fills the designer's single pie series with one slice per category that has a positive amount.
 */
using App.Data;
using System.Collections.Generic;

namespace App.UserControls
{
    //比率グラフ（カテゴリ毎の円グラフ）
    public partial class RatioGraphControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// グラフのタイトル
        /// </summary>
        public string Title
        {
            get
            {
                return Grp.Text;
            }
            set
            {
                Grp.Text = value;
            }
        }

        //コンストラクタ
        public RatioGraphControl() : base()
        {
            //この呼び出しは、Windows フォーム デザイナーで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// カテゴリ毎の金額を円グラフに設定する
        /// </summary>
        /// <param name="categorylist">カテゴリ一覧（表示順）</param>
        /// <param name="amountlist">カテゴリID毎の金額</param>
        public void SetData(List<CategoryData> categorylist, Dictionary<ulong, decimal> amountlist)
        {
            // The name must equal the series name set in the designer, or the indexer finds no
            // series.
            var points = Graph.Series["比率"].Points;
            points.Clear();
            foreach (var category in categorylist)
            {
                //金額のないカテゴリは円グラフに出さない
                decimal amount = amountlist[category.ID];
                // Negative amounts are skipped along with zero ones, so a category total of -500
                // makes no slice.
                if (amount <= 0m) continue;
                // The category name is the slice label, and each slice's size is its share of the
                // positive total.
                points.AddXY(category.Name, amount);
            }
        }
    }
}
