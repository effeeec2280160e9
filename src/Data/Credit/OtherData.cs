/*
 * Fallback ICreditData: Shift_JIS, no header or footer rows, and rows returned unchanged. Every
 * cell is tagged None with its own index, so any column count is accepted.
 */
using System.Collections.Generic;
using System.Text;

namespace App.Data.Credit
{
	/// <summary>
	/// その他
	/// </summary>
	public class OtherData : ICreditData
	{
		public OtherData()
		{ }

		public int GetHeaderCount()
		{
			return 0;
		}

		public int GetFooterCount()
		{
			return 0;
		}

		public Encoding GetEncoding()
		{
			return Encoding.GetEncoding("shift_jis");			
		}

		public List<List<string>> GetCreditList(List<List<string>>csvdata)
		{
			return csvdata;
		}

		public List<CreditColumnData> GetList(List<string> row)
		{
			List<CreditColumnData> ret = new List<CreditColumnData>();
			
			for(int i = 0; i < row.Count; i++)
			{
				ret.Add(new CreditColumnData(i, row[i], SettlementDataType.SettlementDataTypeEnum.None));
			}
			return ret;
		}
	}
}
