/*
 * A spinner paired with a check box acts as an equality filter. The check box decides whether
 * IsMatched tests anything, and the spinner holds the number to compare. The bounds pass straight
 * through to the NumericUpDown. Reset sets the value to the in-range number nearest zero and then
 * turns the filter off.
 */
namespace App.UserControls.Filter
{
    //数値フィルターコントロール
    public partial class NumberFilterControl : System.Windows.Forms.UserControl
    {
        //値の変更ハンドラ
        public delegate void ValueChangeHandler(object sender, decimal value);
        //値の変更イベント
        public event ValueChangeHandler ValueChanged;

        //最小値
        public decimal MinValue
        {
            get
            {
                return ValueNum.Minimum;
            }
            set
            {
                ValueNum.Minimum = value;
            }
        }
        //最大値
        public decimal MaxValue
        {
            get
            {
                return ValueNum.Maximum;
            }
            set
            {
                ValueNum.Maximum = value;
            }
        }
        //値
        public decimal Value
        {
            get
            {
                return ValueNum.Value;
            }
            set
            {
                // NumericUpDown rejects values outside Minimum to Maximum with
                // ArgumentOutOfRangeException; an accepted change raises ValueChanged through the
                // events part.
                ValueNum.Value = value;
            }
        }
        //有効・無効
        public bool Enabled
        {
            get
            {
                return EnableChk.Checked;
            }
            set
            {
                EnableChk.Checked = value;
            }
        }

        //コンストラクタ
        public NumberFilterControl() : base()
        {
            //この呼び出しは、Windows フォーム デザイナーで必要です。
            InitializeComponent();
        }

        //リセット
        public void Reset()
        {
            //最小値か最大値の0に近い方を存在していれば値にセットしてなければ0
            if(MinValue > 0)
            {
                // Picks the in-range value nearest zero: range 5 to 10 gives 5, range -10 to -3
                // gives -3, and a range that spans zero gives 0.
                ValueNum.Value = MinValue;
            }
            else if(MaxValue < 0)
            {
                ValueNum.Value = MaxValue;
            }
            else
            {
                ValueNum.Value = 0;
            }
            //無効にする
            Enabled = false;
        }

        //フィルター
        public bool IsMatched(decimal num)
        {
            if (!Enabled)
            {
                // A disabled filter matches every number.
                return true;
            }
            // Exact decimal equality, so a value of 3 matches 3 and 3.0 but not 3.5.
            return (ValueNum.Value == num);
        }
        public bool IsMatched(int num)
        {
            // Every int converts to decimal exactly, so this overload gives the same result as the
            // decimal one.
            return IsMatched(System.Convert.ToDecimal(num));
        }
    }
}
