/*
 * Combines two number filters as the lower and upper ends of a range, each with its own check box.
 * Bounds are always written to both ends together, and the getters report the start end. The
 * constructor widens both ends to the full decimal range after the designer setup. IsMatched
 * applies whichever ends are enabled, and both ends are inclusive.
 */
namespace App.UserControls.Filter
{
    //範囲指定数値フィルターコントロール
    public partial class RangeNumberFilterControl : System.Windows.Forms.UserControl
    {
        //値の変更ハンドラ
        public delegate void ValueChangeHandler(object sender, decimal value);
        //開始値の変更イベント
        public event ValueChangeHandler StartValueChanged;
        //終了値の変更イベント
        public event ValueChangeHandler EndValueChanged;
        //値の変更イベント
        public event ValueChangeHandler ValueChanged;

        //最小値
        public decimal Minimum
        {
            get
            {
                return StartNum.MinValue;
            }
            set
            {
                // Both ends receive the same minimum, so the start and end values share one
                // allowed range.
                StartNum.MinValue = value;
                EndNum.MinValue = value;
            }
        }
        //最大値
        public decimal Maximum
        {
            get
            {
                return StartNum.MaxValue;
            }
            set
            {
                // Both ends receive the same maximum, for the same reason.
                StartNum.MaxValue = value;
                EndNum.MaxValue = value;
            }
        }
        //開始地点の値
        public decimal StartValue
        {
            get
            {
                return StartNum.Value;
            }
            set
            {
                StartNum.Value = value;
            }
        }
        //開始地点の有効・無効
        public bool StartEnabled
        {
            get
            {
                return StartNum.Enabled;
            }
            set
            {
                StartNum.Enabled = value;
            }
        }
        //終了地点の値
        public decimal EndValue
        {
            get
            {
                return EndNum.Value;
            }
            set
            {
                EndNum.Value = value;
            }
        }
        //終了地点の有効・無効
        public bool EndEnabled
        {
            get
            {
                return EndNum.Enabled;
            }
            set
            {
                EndNum.Enabled = value;
            }
        }

        //コンストラクタ
        public RangeNumberFilterControl() : base()
        {
            //この呼び出しは、Windows フォーム デザイナーで必要です。
            InitializeComponent();

            //最小値と最大値を既定値
            Minimum = decimal.MinValue;
            // With the full decimal range, either end accepts any decimal value.
            Maximum = decimal.MaxValue;
        }

        //リセット
        public void Reset()
        {
            // Each end is set to its own in-range value nearest zero and then disabled; with the
            // default full range, both ends become 0.
            StartNum.Reset();
            EndNum.Reset();
        }

        //フィルター
        public bool IsMatched(decimal num)
        {
            //どちらも無効なら無条件に合致
            if(!StartEnabled && !EndEnabled)
            {
                // With neither end enabled, every number matches.
                return true;
            }
            //どちらも有効な場合は指定された値内にあれば合致
            else if(StartEnabled && EndEnabled)
            {
                // Inclusive at both ends: with 10 and 20, both 10 and 20 match but 21 does not; if
                // the start is greater than the end, no number matches.
                return (StartValue <= num && num <= EndValue);
            }
            //開始地点のみ有効な場合は指定された値以上を合致
            else if(StartEnabled)
            {
                // Only the start is enabled here: with start 10, 10 and anything above it match.
                return (StartValue <= num);
            }
            //終了地点のみ有効な場合は指定された値以内を合致
            else
            {
                // Only the end is enabled here: with end 20, 20 and anything below it match.
                return (num <= EndValue);
            }
        }
        public bool IsMatched(int num)
        {
            // Converts exactly, so an int matches exactly when the same number as a decimal would.
            return IsMatched(System.Convert.ToDecimal(num));
        }
    }
}
