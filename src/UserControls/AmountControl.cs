/*
 * Shows a title and a yen amount side by side in two labels. The Title and Amount properties
 * round-trip through the label text: the setters write formatted strings, and the getters parse
 * those strings back. FontSize applies one font to both labels.
 */
namespace App.UserControls
{
    //金額表示用コントロール
    public partial class AmountControl : System.Windows.Forms.UserControl
    {
        public string Title
        {
            get
            {
                // Removes every colon, not only the one the setter appends, so a title that
                // contains ":" reads back without it.
                return TitleLbl.Text.Replace(":", "");
            }
            set
            {
                TitleLbl.Text = string.Format("{0}:", value);
            }
        }
        public decimal Amount
        {
            get
            {
                // Strips the " 円" suffix and parses the rest with group separators allowed, e.g.
                // "1,234 円" gives 1234; text the setter did not write makes decimal.Parse throw.
                return decimal.Parse(ValueLbl.Text.Replace(" 円", ""));
            }
            set
            {
                // Adds group separators and no decimal places, e.g. 1234567 becomes "1,234,567 円";
                // any fraction is rounded away, so the getter returns a whole number.
                ValueLbl.Text = value.ToString("#,0 円");
            }
        }
        public System.Drawing.Color AmountColor
        {
            get
            {
                return ValueLbl.ForeColor;
            }
            set
            {
                ValueLbl.ForeColor = value;
            }
        }
        public System.Drawing.ContentAlignment AmountAlignment
        {
            get
            {
                return ValueLbl.TextAlign;
            }
            set
            {
                ValueLbl.TextAlign = value;
            }
        }
        public float FontSize
        {
            get
            {
                return ValueLbl.Font.Size;
            }
            set
            {
                ValueLbl.Font = new System.Drawing.Font(ValueLbl.Font.FontFamily, value);
                TitleLbl.Font = ValueLbl.Font;
            }
        }

        public AmountControl() : base()
        {
            InitializeComponent();
        }
    }
}
