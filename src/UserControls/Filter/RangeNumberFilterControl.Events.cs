/*
 * Relays each inner filter's value change twice: first as the specific start or end event, then as
 * the shared ValueChanged, each carrying the current value of that end.
 */
namespace App.UserControls.Filter
{
    public partial class RangeNumberFilterControl : System.Windows.Forms.UserControl
    {
        //開始地点の値が変更された時
        private void StartNum_ValueChanged(object sender, decimal value)
        {
            if (StartEnabled)
            {
                // Both events carry only the value, so a ValueChanged handler cannot tell from its
                // arguments whether the start or the end moved.
                StartValueChanged?.Invoke(this, StartValue);
                ValueChanged?.Invoke(this, StartValue);
            }
        }
        //終了地点の値が変更された時
        private void EndNum_ValueChanged(object sender, decimal value)
        {
            if (EndEnabled)
            {
                EndValueChanged?.Invoke(this, EndValue);
                ValueChanged?.Invoke(this, EndValue);
            }
        }
    }
}
