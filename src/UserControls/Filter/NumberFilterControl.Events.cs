/*
 * Forwards spinner value changes to ValueChanged only while the check box is ticked, and ties the
 * spinner's usability to that check box.
 */
namespace App.UserControls.Filter
{
    public partial class NumberFilterControl : System.Windows.Forms.UserControl
    {
        //コントロールの値が変更された時
        private void ValueNum_ValueChanged(object sender, System.EventArgs e)
        {
            // Reset sets the value before clearing the check box, so resetting an enabled filter
            // still raises ValueChanged.
            if (Enabled)
            {
                ValueChanged?.Invoke(this, ValueNum.Value);
            }
        }
        //チェックボックスが変更された時
        private void EnableChk_CheckedChanged(object sender, System.EventArgs e)
        {
            //チェックボックスが選択されていたら有効にする
            ValueNum.Enabled = EnableChk.Checked;
        }
    }
}
