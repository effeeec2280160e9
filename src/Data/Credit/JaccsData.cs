/*
 * Implements ICreditData for a card CSV with 17 header rows, 4 footer rows and trailing summary
 * sections. GetCreditList cuts the list at the first section marker and keeps only rows starting
 * with a date. GetList then tags thirteen cells per row, with column 7 as the amount.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace App.Data.Credit
{
	public class JaccsData : ICreditData
	{
		public JaccsData()
		{ }

		public Encoding GetEncoding()
		{
			return Encoding.GetEncoding("shift_jis");
		}

		public int GetHeaderCount()
		{
			return 17;
		}

		public int GetFooterCount()
		{
			return 4;
		}

		public List<List<string>> GetCreditList(List<List<string>> csvdata)
		{
			DateTime temp = new DateTime();
			// Drops the matched row and everything after it; when no row matches, FindIndex gives
			// -1 and the list is left as is.
			int endpos = csvdata.FindIndex(row => row[0] == "(A)1回・2回・分割・ボーナス払の今回お支払金額小計");

			if(endpos >= 0)
				csvdata.RemoveRange(endpos, csvdata.Count - endpos);

			// A second cut, on a marker in column 1. The list is changed in place and the same
			// instance is returned.
			endpos = csvdata.FindIndex(row => row[1] == "＜＜次回以降のお支払明細＞＞");

			if (endpos >= 0)
				csvdata.RemoveRange(endpos, csvdata.Count - endpos);

			// Removes any remaining row whose first cell doesn't parse as a DateTime; temp only
			// serves as TryParse's out target.
			csvdata.RemoveAll(row => !DateTime.TryParse(row[0], out temp));

			return csvdata;
		}

		public List<CreditColumnData> GetList(List<string> row)
		{
			List<CreditColumnData> ret = new List<CreditColumnData>();

			int idx = 0;
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.Date));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.ItemName));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
			ret.Add(new CreditColumnData(idx, row[idx++], SettlementDataType.SettlementDataTypeEnum.None));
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
