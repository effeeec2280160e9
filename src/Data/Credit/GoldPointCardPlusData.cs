/*
 * Implements ICreditData for one card's CSV layout: Shift_JIS text, no header or footer rows, and
 * rows passed through unchanged. Each row is read as eight columns, of which only the date, item
 * name and amount get a settlement type.
 */
using System.Collections.Generic;
using System.Text;

namespace App.Data.Credit
{
	/// <summary>
	/// GOLD POINT CARD +
	/// </summary>
	public class GoldPointCardPlusData : ICreditData
	{
		public GoldPointCardPlusData()
		{ }

		public Encoding GetEncoding()
		{
			return Encoding.GetEncoding("shift_jis");
		}

		public int GetHeaderCount()
		{
			return 0;
		}

		public int GetFooterCount()
		{
			return 0;
		}

		public List<List<string>> GetCreditList(List<List<string>> csvdata)
		{
			return csvdata;
		}

		public List<CreditColumnData> GetList(List<string> row)
		{
			List<CreditColumnData> ret = new List<CreditColumnData>();

			int idx = 0;
			// idx is read for the first argument before row[idx++] advances it, so each cell
			// records its own zero-based position. A row shorter than eight cells throws
			// ArgumentOutOfRangeException.
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.Date));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.ItemName));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.CreditAmount));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));

			return ret;
		}
	}
}
