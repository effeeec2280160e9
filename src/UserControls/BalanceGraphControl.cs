/*
 * Loads parallel lists of labels, incomes and payments into a chart. Income and payment are drawn
 * as lines in one area, and their difference is drawn in a second area. Any earlier points are
 * replaced.
 */
namespace App.UserControls
{
    //収支バランスグラフ
    public partial class BalanceGraphControl : System.Windows.Forms.UserControl
    {
        //コンストラクタ
        public BalanceGraphControl() : base()
        {
            //この呼び出しは、Windows フォーム デザイナーで必要です。
            InitializeComponent();
        }

        //データ設定
        public void SetData(System.Collections.Generic.List<string> labellist, System.Collections.Generic.List<decimal> incomelist, System.Collections.Generic.List<decimal> paymentlist)
        {
            //グラフのクリア
            Graph.Series["収入"].Points.Clear();
            Graph.Series["支出"].Points.Clear();
            Graph.Series["差額"].Points.Clear();

            //収入と支出をグラフにセット
            for (int i = 0; i < labellist.Count; i++)
            {
                // The lists are indexed together, so the income and payment lists must be at least
                // as long as the label list or indexing throws; e.g. income 300 and payment 120
                // add a difference point of 180.
                Graph.Series["収入"].Points.AddXY(labellist[i], incomelist[i]);
                Graph.Series["支出"].Points.AddXY(labellist[i], paymentlist[i]);
                Graph.Series["差額"].Points.AddXY(labellist[i], incomelist[i] - paymentlist[i]);
            }
        }
    }
}
