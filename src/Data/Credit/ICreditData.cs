#region Using

#endregion

namespace App.Data.Credit {

  /// <summary>
  /// クレジット情報Interface
  /// </summary>
  /// <remarks>
  /// 仕様
  ///   ヘッダ
  /// </remarks>
  public interface ICreditData {

    /// <summary>
    /// エンコードを取得
    /// </summary>
    System.Text.Encoding GetEncoding();

    /// <summary>
    /// ヘッダの行数を取得
    /// </summary>
    int GetHeaderCount();

    /// <summary>
    /// フッタの行数を取得
    /// </summary>
    int GetFooterCount();

    /// <summary>
    /// クレジットデータを取得
    /// </summary>
    System.Collections.Generic.List<System.Collections.Generic.List<string>> GetCreditList(System.Collections.Generic.List<System.Collections.Generic.List<string>> csvdata);


    /// <summary>
    /// CreditColumnDataリストを返します
    /// </summary>
    System.Collections.Generic.List<CreditColumnData> GetList(System.Collections.Generic.List<string> row);
  }
}
