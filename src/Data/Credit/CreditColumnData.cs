/*
 * Holds one cell taken from a card-statement CSV row: the column position it came from, its raw
 * text, and the settlement field it maps to. All three are fixed by the constructor, since the
 * properties are read-only.
 */
using System;

namespace App.Data.Credit
{
	/// <summary>
	/// クレジットデータ列
	/// </summary>
	public class CreditColumnData
	{
		public int Idx
		{
			get { return m_idx; }
		}

		public string Data
		{
			get { return m_data; }
		}

		public SettlementDataType.SettlementDataTypeEnum Type
		{
			get { return m_type; }
		}

		protected int m_idx = -1;
		protected string m_data = String.Empty;
		protected SettlementDataType.SettlementDataTypeEnum m_type = SettlementDataType.SettlementDataTypeEnum.None;

		public CreditColumnData(int idx, string data, SettlementDataType.SettlementDataTypeEnum type)
		{
			m_idx = idx;
			m_data = data;
			m_type = type;
		}
	}
}
