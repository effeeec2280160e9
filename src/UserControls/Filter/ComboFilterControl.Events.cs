/*
 * Keeps the drop-down list usable only while the enable check box is ticked.
 */
namespace App.UserControls.Filter
{
    public partial class ComboFilterControl : System.Windows.Forms.UserControl
    {
        private void EnableChk_CheckedChanged(object sender, System.EventArgs e)
        {
            //チェックボックスが選択されていたら有効にする
            ItemCmb.Enabled = EnableChk.Checked;
        }
    }
}
