namespace App.UserControls
{
    /// <summary>
    /// 合計金額表示用コントロール
    /// </summary>
    /// <remarks>AmountControl をそのまま使い、合計欄として配置します。</remarks>
    public class TotalAmountControl : AmountControl
    {
    }
}
