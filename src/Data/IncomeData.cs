/*
 * Holds one income record and converts it to and from binary serialization and a six-column CSV
 * row. Equality and hashing use only the ID. Sorting orders records by date, then item name, then
 * category ID, then ID. ToCSV writes category and user names, and FromCSV turns those names back
 * into IDs, so both conversions need the current category and user lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Util.Convert;
using DateTime = System.DateTime;

namespace App.Data
{
	[Serializable]
    public class IncomeData:IEquatable<IncomeData>, IComparable<IncomeData>, ISerializable
    {
        /// <summary>
        /// Identity of the record: Equals, GetHashCode and the last tie-break in CompareTo read
        /// only this field.
        /// </summary>
        protected UInt64 m_id = 0;
        public UInt64 ID
        {
            get
            {
                return m_id;
            }

            set
            {
                m_id = value;
            }
        }


        protected DateTime m_date = DateTime.Now;
        public DateTime Date
        {
            get
            {
                return m_date;
            }

            set
            {
                m_date = value;
            }
        }


        protected string m_item_name = String.Empty;
        public string ItemName
        {
            get
            {
                return m_item_name;
            }

            set
            {
                m_item_name = value;
            }
        }


        /// <summary>
        /// Defaults to 1, the same category ID that FromCSV assigns when a CSV category name
        /// matches no known category.
        /// </summary>
        protected UInt64 m_category_id = 1;
        public UInt64 CategoryID
        {
            get
            {
                return m_category_id;
            }

            set
            {
                m_category_id = value;
            }
        }


        protected decimal m_amount = 0;
        public decimal Amount
        {
            get
            {
                return m_amount;
            }

            set
            {
                m_amount = value;
            }
        }


        protected string m_memo = String.Empty;
        public string Memo
        {
            get
            {
                return m_memo;
            }

            set
            {
                m_memo = value;
            }
        }


        protected UInt64 m_userid = 1;
        public UInt64 UserID
        {
            get
            {
                return m_userid;
            }

            set
            {
                m_userid = value;
            }
        }

		/// <summary>
		/// The list classes take the newest LastUpdate in a cached month and compare it with the
		/// database's latest value to decide whether the cache is stale.
		/// </summary>
		protected DateTime m_lastupdate = DateTime.MinValue;
		public DateTime LastUpdate
		{
			get
			{
				return m_lastupdate;
			}

			set
			{
				m_lastupdate = value;
			}
		}

		public IncomeData():base()
		{}

		/// <summary>
		/// Deserialization constructor; each key is the nameof of a field, so it must match what
		/// GetObjectData writes, and renaming a field changes the key and stops older serialized
		/// data from loading.
		/// </summary>
		public IncomeData(SerializationInfo info, StreamingContext context):base()
		{
			m_id = (ulong)info.GetValue(nameof(m_id), typeof(ulong));
			m_date = (DateTime)info.GetValue(nameof(m_date), typeof(DateTime));
			m_item_name = (string)info.GetValue(nameof(m_item_name), typeof(string));
			m_category_id = (ulong)info.GetValue(nameof(m_category_id), typeof(ulong));
			m_amount = (decimal)info.GetValue(nameof(m_amount), typeof(decimal));
			m_memo = (string)info.GetValue(nameof(m_memo), typeof(string));
			m_userid = (ulong)info.GetValue(nameof(m_userid), typeof(ulong));
			m_lastupdate = (DateTime)info.GetValue(nameof(m_lastupdate), typeof(DateTime));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(nameof(m_id), m_id);
			info.AddValue(nameof(m_date), m_date);
			info.AddValue(nameof(m_item_name), m_item_name);
			info.AddValue(nameof(m_category_id), m_category_id);
			info.AddValue(nameof(m_amount), m_amount);
			info.AddValue(nameof(m_memo), m_memo);
			info.AddValue(nameof(m_userid), m_userid);
			info.AddValue(nameof(m_lastupdate), m_lastupdate);
		}

		public override bool Equals(object obj)
		{
			var rhs = (obj as IncomeData);
			if(rhs == null)
			{
				return false;
			}
			return this.Equals(rhs);
		}

		/// <summary>
		/// Uses only the ID so that records which Equals treats as equal always produce the same
		/// hash.
		/// </summary>
		public override int GetHashCode()
		{
			return m_id.GetHashCode();
		}

		/// <summary>
		/// Sorts by date first, so two records at 10:00 and 09:00 order by time alone; records with
		/// identical dates fall through to item name, then category ID, and finally ID.
		/// </summary>
		public int CompareTo(IncomeData other)
		{
			int value = m_date.CompareTo(other.Date);
			
			if(value != 0)
			{
				return value;
			}

			value = m_item_name.CompareTo(other.ItemName);

			if(value != 0)
			{
				return value;
			}

			value = m_category_id.CompareTo(other.CategoryID);

			if(value != 0)
			{
				return value;
			}

			return m_id.CompareTo(other.ID);
		}

		public bool Equals(IncomeData other)
		{
			return m_id == other.ID;
		}
		
		/// <summary>
		/// Makes a shallow copy; every field is a value type or an immutable string, so the copy
		/// can be edited without touching the original.
		/// </summary>
		public IncomeData Clone()
		{
			return (IncomeData)this.MemberwiseClone();
		}

		/// <summary>
		/// Column order is date, item name, category name, amount, memo, user name, the same order
		/// FromCSV reads back.
		/// </summary>
		public List<string> ToCSV(List<CategoryData> clist, List<UserData> ulist)
		{
			var stringList = new List<string>()
			{
				m_date.ToString("yyyy/MM/dd HH:mm:ss"),
				m_item_name
			};

			// An ID missing from the list falls back to the name of a default-constructed
			// CategoryData, so the row always has six columns.
			var ctemp = clist.Find(cdata=>cdata.ID==m_category_id);
			if(ctemp != null)
			{
				stringList.Add(ctemp.Name);
			}
			else
			{
				stringList.Add(new CategoryData().Name);
			}

			stringList.Add(m_amount.ToString());
			stringList.Add(m_memo);

			var utemp = ulist.Find(udata=>udata.ID==m_userid);
			if(utemp != null)
			{
				stringList.Add(utemp.Name);
			}
			else
			{
				stringList.Add(new UserData().Name);
			}

			return stringList;
		}

		/// <summary>
		/// Reads columns in ToCSV's order; iCol advances after each read, so swapping two steps
		/// would shift every later column.
		/// </summary>
		public void FromCSV(List<string> strs, List<CategoryData> clist, List<UserData> ulist, UInt64 defaultuser)
		{
			var iCol = 0;
			try
			{
				this.m_date = Common.Util.Convert.DateTime.FromString(strs[iCol++]);
			}
			catch(Exception ex)
			{
				// Wraps any date-parsing failure in a FormatException that keeps the original
				// error as its inner exception.
				throw new FormatException("日時の変換に失敗しました。" + Environment.NewLine + "yyyy/MM/dd HH:mm:ss 形式のデータに変換してください。" + Environment.NewLine, ex);
			}

			this.m_item_name = strs[iCol++];
			
			// A name missing from clist gives category ID 1; for example, a row whose category
			// column holds an unregistered name is stored under category 1.
			var ctemp = clist.Find(cat=>cat.Name==strs[iCol]);
			this.m_category_id = (ctemp!=null)?ctemp.ID:1;
			iCol++;

			// Decimal.Parse throws on a malformed amount, and unlike the date it is not wrapped.
			this.m_amount = Decimal.Parse(strs[iCol++]);
			this.m_memo = strs[iCol++];

			var utemp = ulist.Find(udata=>udata.Name==strs[iCol]);
			// An unknown user name falls back to the caller's default user instead of a fixed ID.
			this.m_userid = (utemp!=null)?utemp.ID:defaultuser;
			iCol++;
		}
    }
}
