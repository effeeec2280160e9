/*
 * Maps each CreditTypeEnum value to a display string by position, so StringList must keep the same
 * order and length as the enum. A lookup by int falls back to the first entry when the index is
 * out of range. A reverse lookup by display text falls back to Other when nothing matches exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Data.Credit
{
	/// <summary>
	/// クレジットタイプ
	/// </summary>
	public class CreditType
	{
		#region 定数
		public enum CreditTypeEnum : int
		{
			Other,
			GoldPointCardPlus,
			RakutenCard,
            Jaccs,
		}

		public static string[] StringList = new string[]
		{
			"その他",
			"GOLD POINT CARD +",
			"楽天カード",
			"JACCS",
		};
		#endregion

		public static string GetString(CreditTypeEnum value)
		{
			return StringList[(int) value];
		}

		public static string GetString(int value)
		{
			try
			{
				return StringList[value];
			}
			catch
			{
				return StringList[0];
			}
		}

		public static string GetString(string name)
		{
			// Parses the enum name case-insensitively; an unknown name makes Enum.Parse throw
			// instead of falling back.
			return GetString((int)Enum.Parse(typeof(CreditTypeEnum), name, true));
		}

		public static CreditTypeEnum GetEnum(string str)
		{
			try
			{
				int pos = StringList.ToList().FindIndex(item => item.Equals(str));

				if (pos < 0)
				    return CreditTypeEnum.Other;

				return (CreditTypeEnum) pos;
			}
			catch
			{
				return CreditTypeEnum.Other;
			}
		}

		public static List<CreditTypeEnum> GetList()
		{
			return Enum.GetValues(typeof(CreditTypeEnum)).Cast<CreditTypeEnum>().ToList();
		}
	}
}
