namespace Common.Data
{
    /// <summary>
    /// データ管理アイテム基底クラス
    /// </summary>
    public class DataItemBase
    {
    }
}
