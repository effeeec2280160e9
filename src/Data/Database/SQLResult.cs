/*
 * Buffers a query's outcome in memory as column names plus a list of row arrays, so it can still
 * be used after the reader is done. Constructors take a reader, a single count or a scalar.
 * Accessors then index rows by position and columns by position or name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;

namespace App.Data.Database
{
	public class SQLResult
	{

		#region プロパティ
		public List<object[]> Result
		{
			get { return m_result; }
		}

		public List<string> ColumnList
		{
			get { return m_columnlist; }
		}

		public int ColumnCount
		{
			get { return m_columnlist.Count; }
		}

		public int Count
		{
			get { return m_result.Count; }
		}

		public object Scalar
		{
			// Indexes directly, so it throws on an empty result; GetScalar goes through GetValue's
			// column check instead.
			get { return m_result[0][0]; }
		}
		#endregion

		#region メンバ変数
		protected List<object[]> m_result = new List<object[]>();
		protected List<string> m_columnlist = new List<string>();
		#endregion

		#region コンストラクタ
		public SQLResult()
		{
		}

		public SQLResult(int result)
		{
			m_columnlist.Add("count");
			m_result.Add(new object[] { result });
		}

		public SQLResult(MySqlDataReader reader)
		{
			int columncnt = reader.FieldCount;
			for (int i = 0; i < columncnt; i++)
			{
				m_columnlist.Add(reader.GetName(i));
			}

			// Reads every row eagerly. Values come from GetValue, so SQL NULLs are stored as
			// DBNull.
			while (reader.Read())
			{
				object[] row = new object[columncnt];
				for (int i = 0; i < columncnt; i++)
				{
					row[i] = reader.GetValue(i);
				}
				m_result.Add(row);
			}
		}

		public SQLResult(object scalar)
		{
			m_columnlist.Add("scalar");
			m_result.Add(new object[]{ scalar });
		}
		#endregion

		#region メソッド

		public object[] GetRowData(int row)
		{
			// A row past the end yields null, but a negative row number throws from the list
			// indexer.
			if (row < m_result.Count)
				return m_result[row];
			return null;
		}

		public List<object> GetColumnData(int column)
		{
			var ret = new List<object>();
			if (column >= 0 && column < this.ColumnCount)
			{
				foreach (object[] row in m_result)
				{
					ret.Add(row[column]);
				}
			}
			return ret;
		}

		public List<object> GetColumnData(string columnname)
		{
			// An unknown name gives index -1, which the range check in GetColumnData turns into an
			// empty list.
			int index = m_columnlist.FindIndex(column => column.Equals(columnname));
			return GetColumnData(index);
		}

		public object GetValue(int row, int col)
		{
			if (col >= 0 && col < m_columnlist.Count)
				return GetRowData(row)[col];
			return null;
		}

		public object GetValue(int row, string column)
		{
			// A missing column name gives -1, so GetValue returns null.
			int index = m_columnlist.IndexOf(column);

			return GetValue(row, index);
		}

		public object GetScalar()
		{
			return GetValue(0, 0);
		}

		#endregion
	}
}
