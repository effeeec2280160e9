/*
 * Handles select-all-on-focus for the text box using the shared m_focused flag, and forwards text
 * changes while the filter is enabled.
 */
namespace App.UserControls.Filter
{
    public partial class StringFilterControl : System.Windows.Forms.UserControl
    {
        //文字列が変更された時
        private void StrTxb_TextChanged(object sender, System.EventArgs e)
        {
            // Reset clears the text before clearing the check box, so resetting an enabled filter
            // still raises StrChanged with an empty string.
            if (Enabled)
            {
                StrChanged?.Invoke(this, StrTxb.Text);
            }
        }
        //文字列にフォーカスが当たった時
        private void StrTxb_GotFocus(object sender, System.EventArgs e)
        {
            //マウスの左ボタンが押されてなければ全選択
            if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.None)
            {
                // Focus gained with no mouse button down, such as by tabbing in, selects all at
                // once. Focus gained by clicking is handled in MouseUp instead.
                StrTxb.SelectAll();
                m_focused = true;
            }
        }
        //文字列にフォーカスが当たっている状態でクリックした時
        private void StrTxb_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //フォーカスされてなく、部分選択じゃなければ全選択
            if (!m_focused && StrTxb.SelectionLength == 0)
            {
                // The first click after entering selects all. m_focused then stays true until
                // Leave, so later clicks can place the caret. If the entering click dragged out a
                // selection, that selection is kept.
                m_focused = true;
                StrTxb.SelectAll();
            }
        }
        //文字列のフォーカスが外された時
        private void StrTxb_Leave(object sender, System.EventArgs e)
        {
            // Clearing the flag lets the next click that enters the box select all again.
            m_focused = false;
        }
        //チェックボックスが変更された時
        private void EnableChk_CheckedChanged(object sender, System.EventArgs e)
        {
            //チェックボックスが選択されていたら有効にする
            StrTxb.Enabled = EnableChk.Checked;
        }
    }
}
