/*
 * Holds one category record (ID, display name, sort order and last-update time) and lets it be
 * sorted, compared, binary-serialized and exchanged as a CSV field list. Sorting goes by Order and
 * then by ID, while equality and hashing use only ID, so two records with the same ID but
 * different names count as equal. The serialization constructor reads back exactly the four keys
 * that GetObjectData writes, so the key strings in both must stay in step. The CSV form carries
 * only the name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace App.Data
{
    /// <summary>
    /// カテゴリデータ
    /// </summary>
    [Serializable]
    public class CategoryData : IComparable<CategoryData>, IEquatable<CategoryData>, ISerializable
    {
        /// <summary>ID</summary>
        protected ulong m_id = 0;
        /// <summary>カテゴリ名</summary>
        protected string m_name = "未指定";
        /// <summary>カテゴリ順番</summary>
        protected ulong m_order = 0;
        /// <summary>更新日時</summary>
        protected DateTime m_lastupdate = DateTime.MinValue;

        /// <summary>
        /// IDを取得・設定する
        /// </summary>
        public ulong ID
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

        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public ulong Order
        {
            get
            {
                return m_order;
            }
            set
            {
                m_order = value;
            }
        }

        public System.DateTime LastUpdate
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

        public CategoryData()
        {
        }

        public CategoryData(SerializationInfo info, StreamingContext context)
        {
            // Reads the four values under the same keys that GetObjectData adds. A renamed or
            // missing key makes GetValue throw during deserialization.
            m_id = (ulong)info.GetValue("m_id", typeof(ulong));
            m_name = (string)info.GetValue("m_name", typeof(string));
            m_order = (ulong)info.GetValue("m_order", typeof(ulong));
            m_lastupdate = (DateTime)info.GetValue("m_lastupdate", typeof(DateTime));
        }

        /// <summary>
        /// The keys are the field names and must match the ones read back in the serialization
        /// constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("m_id", m_id);
            info.AddValue("m_name", m_name);
            info.AddValue("m_order", m_order);
            info.AddValue("m_lastupdate", m_lastupdate);
        }

        /// <summary>
        /// Sorts by Order first and uses ID only to break ties. For example, Order 1/ID 9 comes
        /// before Order 2/ID 3, and Order 2/ID 3 comes before Order 2/ID 5.
        /// </summary>
        public int CompareTo(CategoryData other)
        {
            //並び順
            int res = m_order.CompareTo(other.Order);
            if (res != 0)
            {
                return res;
            }
            //カテゴリID
            return (m_id.CompareTo(other.m_id));
        }

        /// <summary>
        /// Equality rests only on ID, matching GetHashCode. Name, order and update time are ignored
        /// when records are used as keys or searched for in lists.
        /// </summary>
        public bool Equals(CategoryData other)
        {
            return m_id == other.m_id;
        }

        public override bool Equals(object obj)
        {
            // Any object that is not a CategoryData, including null, is unequal.
            CategoryData data = obj as CategoryData;
            if(data == null)
            {
                return false;
            }
            else
            {
                return this.Equals(data);
            }
        }

        public override int GetHashCode()
        {
            return m_id.GetHashCode();
        }

        /// <summary>
        /// Returns only the name, so string formatting of a record shows the category name.
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }

        public CategoryData Clone()
        {
            // MemberwiseClone copies the four fields. All of them are value types or an immutable
            // string, so the copy shares no mutable state with the original.
            return this.MemberwiseClone() as CategoryData;
        }

        /// <summary>
        /// CSV形式のコレクションに変換する
        /// </summary>
        /// <returns>CSV形式のコレクション</returns>
        public List<string> ToCSV()
        {
            // Only the name is written. ID, order and update time are not part of the CSV row.
            return new List<string>()
            {
                m_name,
            };
        }

        /// <summary>
        /// CSV形式のコレクションを受けて格納する
        /// </summary>
        /// <returns>CSV形式のコレクション</returns>
        public void FromCSV(List<string> strs)
        {
            // Reads fields in the order ToCSV writes them, advancing index after each one. Only
            // strs[0] is used, and an empty list makes the indexer throw.
            int index = 0;
            m_name = strs[index++];
        }
    }
}
