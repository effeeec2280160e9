/*
 * A check box and a text box make an exact-text filter. The check box is the Enabled flag that
 * decides whether IsMatched tests anything, and the text box holds the string to compare. The
 * m_focused flag records select-all state for the events part. The constructor attaches the
 * GotFocus handler in code after the designer setup.
 */
namespace App.UserControls.Filter
{
    //文字列フィルターコントロール
    public partial class StringFilterControl : System.Windows.Forms.UserControl
    {
        //文字列の変更ハンドラ
        public delegate void StrChangeHandler(object sender, string str);
        //値の変更イベント
        public event StrChangeHandler StrChanged;
        //フォーカス
        protected bool m_focused;

        //文字列
        public string Str
        {
            get
            {
                return StrTxb.Text;
            }
            set
            {
                StrTxb.Text = value;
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
        public StringFilterControl() : base()
        {
            //この呼び出しは、Windows フォーム デザイナーで必要です。
            InitializeComponent();

            //イベントの追加
            StrTxb.GotFocus += StrTxb_GotFocus;
        }

        //リセット
        public void Reset()
        {
            //値を空に
            StrTxb.Clear();
            //無効にする
            Enabled = false;
        }

        //フィルター
        public bool IsMatched(string str)
        {
            if (!Enabled)
            {
                // A disabled filter lets every string through.
                return true;
            }
            // Case-sensitive ordinal equality on the whole string: "abc" matches only "abc", not
            // "ABC" or "abcd", and an empty box matches only an empty string.
            return (StrTxb.Text == str);
        }
    }
}
