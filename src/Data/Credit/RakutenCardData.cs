/*
 * Implements ICreditData for a card CSV with one header row and no footer, read as Shift_JIS. Rows
 * need no filtering, so GetCreditList returns the same list. GetList maps the first eleven cells
 * of a row, marking column 0 as the date, column 3 as the item name and column 5 as the credit
 * amount.
 */
using System.Collections.Generic;
using System.Text;

namespace App.Data.Credit
{
	/// <summary>
	/// 楽天カード
	/// </summary>
	public class RakutenCardData : ICreditData
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RakutenCardData()
		{
			
		}

		/// <summary>
		/// エンコード情報取得
		/// </summary>
		/// <returns></returns>
		public Encoding GetEncoding()
		{
			return Encoding.GetEncoding("shift_jis");
		}

		/// <summary>
		/// ヘッダ行数
		/// </summary>
		/// <returns></returns>
		public int GetHeaderCount()
		{
			// Only reports the count; this class removes no rows itself.
			return 1;
		}

		/// <summary>
		/// フッタ行数
		/// </summary>
		/// <returns></returns>
		public int GetFooterCount()
		{
			return 0;
		}

		/// <summary>
		/// クレジット情報リスト更新
		/// </summary>
		/// <param name="csvdata"></param>
		/// <returns></returns>
		public List<List<string>> GetCreditList(List<List<string>> csvdata)
		{
			// 特に処理無しでそのまま返す
			return csvdata;
		}

		/// <summary>
		/// クレジットデータリスト取得
		/// </summary>
		/// <param name="row">CSVの行</param>
		/// <returns></returns>
		public List<CreditColumnData> GetList(List<string> row)
		{
			List<CreditColumnData> ret = new List<CreditColumnData>();

			int idx = 0;
			// idx is read for the first argument before row[idx++] advances it, so each cell
			// records the index it came from. A row with fewer than eleven cells throws
			// ArgumentOutOfRangeException, and cells past the eleventh are ignored.
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.Date));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None)); 
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.ItemName));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.CreditAmount));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));

			return ret;
		}
	}
}
