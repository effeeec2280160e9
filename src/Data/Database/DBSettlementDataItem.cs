/*
 * Builds and runs the SQL for the settlements table: the schema, reading one month of rows into
 * SettlementData, upserting edited rows, bulk category or user reassignment, deletes, and a
 * count-and-latest-timestamp probe. Every statement goes through the DBManager of the DataManager
 * singleton, which must be a DataManagerDB. Each call locks that manager so statements from
 * different threads don't interleave. Month-scoped methods take a yyyyMM key, which GetMonthRange
 * turns into the month's first and last day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Manager;
using App.Manager;
using App.Manager.Database;
using MySql.Data.MySqlClient;

namespace App.Data.Database
{
	public class DBSettlementDataItem : IDBItem
	{
		#region 定数
		/// <summary>
		/// DATETIME_FORMAT is the text sent for DATETIME parameters; DATE_FORMAT is the bare
		/// yyyyMMdd form written into the month filters.
		/// </summary>
		protected const string DATETIME_FORMAT = "yyyyMMddHHmmss";
		protected const string DATE_FORMAT = "yyyyMMdd";
		#endregion

		public string TableName
		{
			get
			{
				return "settlements";
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DBSettlementDataItem()
		{
		}

		/// <summary>
		/// テーブル作成
		/// </summary>
		/// <returns>クエリ</returns>
		public string CreateTable()
		{
			string query = string.Empty;
			// Column order here must match the positional reads in LoadData and the VALUES tuples
			// in UpdateData, since neither names its columns.
			query += string.Format("CREATE TABLE IF NOT EXISTS {0} (", TableName);
			query += " id BIGINT UNSIGNED AUTO_INCREMENT,";
			query += " date DATETIME NOT NULL,";
			query += " name TEXT NOT NULL,";
			query += " categoryid BIGINT UNSIGNED NOT NULL DEFAULT '0',";
			query += " cashamount BIGINT NOT NULL DEFAULT '0',";
			query += " creditamount BIGINT NOT NULL DEFAULT '0',";
			query += " emoneyamount BIGINT NOT NULL DEFAULT '0',";
			query += " prepaidamount BIGINT NOT NULL DEFAULT '0',";
			query += " otheramount BIGINT NOT NULL DEFAULT '0',";
            query += " returnamount BIGINT NOT NULL DEFAULT '0',";
            query += " memo LONGTEXT NOT NULL,";
			query += " userid BIGINT UNSIGNED NOT NULL DEFAULT '0',";
			query += " lastupdate DATETIME NOT NULL,";
			query += " PRIMARY KEY ( id )";
			query += " ) ENGINE = InnoDB;";
			return query;
		}

		/// <summary>
		/// テーブル初期化
		/// </summary>
		/// <returns></returns>
		public string Initialize(out List<MySqlParameter> paramlist)
		{
			// The table has no seed rows, so both outputs are null.
			paramlist = null;
			return null;
		}

		/// <summary>
		/// 決済データ取得
		/// </summary>
		/// <returns>データリスト</returns>
		public List<SettlementData> LoadData(string key)
		{
			var daterange = this.GetMonthRange(key);
			string query = string.Empty;
			query += string.Format("SELECT * FROM {0}", this.TableName);
			// Both bounds are inclusive and are compared with the date part only, so rows at any
			// time on the last day are included.
			query += string.Format(" WHERE DATE(date) BETWEEN {0} AND {1}", daterange.StartDate.Date.ToString(DATE_FORMAT), daterange.EndDate.Date.ToString(DATE_FORMAT));
			query += ";";

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			SQLResult sqlres = null;

			lock (dbmanager)
			{
				sqlres = dbmanager.Execute(query, DBManager.SQLExecuteType.Reader);
			}

			List<SettlementData> ret = new List<SettlementData>();

			// Values are read by position in CreateTable order. Unsigned BIGINT ids arrive as
			// UInt64, and signed BIGINT amounts arrive as Int64 and are widened to Decimal. A
			// column that is reordered or NULL makes the cast throw.
			foreach (object[] obj in sqlres.Result)
			{
				int idx = 0;
				SettlementData data = new SettlementData();
				data.ID = (UInt64)obj[idx++];
				data.Date = (DateTime)obj[idx++];
				data.ItemName = (string)obj[idx++];
				data.CategoryID = (UInt64)obj[idx++];
				data.CashAmount = (Decimal)(Int64)obj[idx++];
				data.CreditAmount = (Decimal)(Int64)obj[idx++];
				data.EMoneyAmount = (Decimal)(Int64)obj[idx++];
				data.PrePaidAmount = (Decimal)(Int64)obj[idx++];
				data.OtherAmount = (Decimal)(Int64)obj[idx++];
                data.ReturnAmount = (Decimal)(Int64)obj[idx++];
                data.Memo = (string)obj[idx++];
				data.UserID = (UInt64)obj[idx++];
				data.LastUpdate = (DateTime)obj[idx++];

				ret.Add(data);
			}
			return ret;
		}

		/// <summary>
		/// 更新時のコミット処理
		/// </summary>
		/// <param name="updatelist">更新データリスト</param>
		public void UpdateData(List<SettlementData> updatelist)
		{
			// One timestamp is taken up front, so every row in the batch gets the same lastupdate.
			var nowTime = DateTime.Now;

			string query = string.Empty;
			List<MySqlParameter> paramlist = new List<MySqlParameter>();

			List<string> values = new List<string>();

			query += string.Format("INSERT INTO {0} VALUES", this.TableName);
			// Placeholders are numbered per row from 1; for example, the second item binds ?id2
			// through ?update2. This lets a single multi-row INSERT carry the whole list.
			int index = 1;

			foreach(var updateitem in updatelist)
			{
				values.Add(string.Format("(?id{0}, ?date{0}, ?name{0}, ?cateid{0}, ?cash{0}, ?credit{0}, ?emoney{0}, ?prepaid{0}, ?other{0}, ?return{0}, ?memo{0}, ?user{0}, ?update{0})", index));

				// パラメータ追加
				paramlist.Add(new MySqlParameter(string.Format("?id{0}", index), updateitem.ID));
				paramlist.Add(new MySqlParameter(string.Format("?date{0}", index), updateitem.Date.ToString(DATETIME_FORMAT)));
				paramlist.Add(new MySqlParameter(string.Format("?name{0}", index), updateitem.ItemName));
				paramlist.Add(new MySqlParameter(string.Format("?cateid{0}", index), updateitem.CategoryID));
				paramlist.Add(new MySqlParameter(string.Format("?cash{0}", index), updateitem.CashAmount));
				paramlist.Add(new MySqlParameter(string.Format("?credit{0}", index), updateitem.CreditAmount));
				paramlist.Add(new MySqlParameter(string.Format("?emoney{0}", index), updateitem.EMoneyAmount));
				paramlist.Add(new MySqlParameter(string.Format("?prepaid{0}", index), updateitem.PrePaidAmount));
				paramlist.Add(new MySqlParameter(string.Format("?other{0}", index), updateitem.OtherAmount));
				paramlist.Add(new MySqlParameter(string.Format("?return{0}", index), updateitem.ReturnAmount));
				paramlist.Add(new MySqlParameter(string.Format("?memo{0}", index), updateitem.Memo));
				paramlist.Add(new MySqlParameter(string.Format("?user{0}", index), updateitem.UserID));
				paramlist.Add(new MySqlParameter(string.Format("?update{0}", index), nowTime.ToString(DATETIME_FORMAT)));

				index++;
			}

			query += string.Format(" {0}", string.Join(",", values));
			// A row whose id already exists is overwritten column by column instead of failing on
			// the primary key, so one statement both inserts and updates.
			query += " ON DUPLICATE KEY UPDATE id = VALUES(`id`), date = VALUES(`date`), name = VALUES(`name`), categoryid = VALUES(`categoryid`), cashamount = VALUES(`cashamount`),";
			query += " creditamount = VALUES(`creditamount`), emoneyamount = VALUES(`emoneyamount`), prepaidamount = VALUES(`prepaidamount`), otheramount = VALUES(`otheramount`),";
            query += " returnamount = VALUES(`returnamount`), memo = VALUES(`memo`), userid = VALUES(`userid`), lastupdate = VALUES(`lastupdate`);";

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			// The lock covers begin, execute and commit or rollback, so no other thread can run
			// statements on the shared manager inside this transaction.
			lock (dbmanager)
			{
				dbmanager.BeginTransaction();
				// The batch is committed as a whole. If anything fails, the whole batch is rolled
				// back and the exception is rethrown to the caller.
				try
				{
					dbmanager.Execute(query, paramlist);
					dbmanager.Commit();
				}
				catch
				{
					dbmanager.RollBack();
					throw;
				}
			}

		}

		/// <summary>
		/// カテゴリ情報更新
		/// </summary>
		/// <param name="categoryid"></param>
		/// <param name="idlist"></param>
		public void CategoryUpdate(UInt64 categoryid, List<UInt64> idlist)
		{
			var nowTime = DateTime.Now;

			string query = string.Empty;
			List<MySqlParameter> paramlist = new List<MySqlParameter>();

			// Only categoryid and lastupdate change. The new values go as parameters, while the
			// UInt64 ids are joined straight into the IN list as digits.
			query += string.Format("UPDATE {0} SET categoryid = ?cateid, lastupdate = ?lastupdate", TableName);
			paramlist.Add(new MySqlParameter("?cateid", categoryid));
			paramlist.Add(new MySqlParameter("?lastupdate", nowTime.ToString(DATETIME_FORMAT)));

			// For example, ids 3, 8 and 12 give WHERE id IN (3,8,12).
			query += string.Format(" WHERE id IN ({0});", string.Join(",", idlist));

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			lock (dbmanager)
			{
				dbmanager.BeginTransaction();
				try
				{
					dbmanager.Execute(query, paramlist);
					dbmanager.Commit();
				}
				catch
				{
					dbmanager.RollBack();
					throw;
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as CategoryUpdate: it reassigns userid on the listed rows and
		/// stamps lastupdate with the current time, in one transaction.
		/// </summary>
		public void UserUpdate(UInt64 userid, List<UInt64> idlist)
		{
			var nowTime = DateTime.Now;

			string query = string.Empty;
			List<MySqlParameter> paramlist = new List<MySqlParameter>();

			query += string.Format("UPDATE {0} SET userid = ?userid, lastupdate = ?lastupdate", TableName);
			paramlist.Add(new MySqlParameter("?userid", userid));
			paramlist.Add(new MySqlParameter("?lastupdate", nowTime.ToString(DATETIME_FORMAT)));

			query += string.Format(" WHERE id IN ({0});", string.Join(",", idlist));

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			lock (dbmanager)
			{
				dbmanager.BeginTransaction();
				try
				{
					dbmanager.Execute(query, paramlist);
					dbmanager.Commit();
				}
				catch
				{
					dbmanager.RollBack();
					throw;
				}
			}
		}

		public void RemoveData(List<UInt64> idlist)
		{
			// Returns before building the query, since an empty IN () list isn't valid SQL.
			if (idlist.Count < 1)
				return;

			string query = string.Empty;

			query += string.Format("DELETE FROM {0}", TableName);
			query += string.Format(" WHERE id IN ({0});", string.Join(",", idlist.ConvertAll(id => id.ToString())));

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			lock (dbmanager)
			{
				// Unlike the update methods, the delete runs without an explicit transaction,
				// under the lock only.
				dbmanager.Execute(query);
			}
		}

		/// <summary>
		/// 最新更新情報取得
		/// </summary>
		/// <returns></returns>
		public object[] LatestState(string key)
		{
			// Returns the first result row: the number of settlements in the month and the newest
			// lastupdate among them. MAX comes back as DBNull when the month has no rows.
			var daterange = this.GetMonthRange(key);
			string query = string.Empty;
			query += string.Format("SELECT COUNT(id), MAX(lastupdate) FROM {0}", TableName);
			query += string.Format(" WHERE DATE(date) BETWEEN {0} AND {1}", daterange.StartDate.Date.ToString(DATE_FORMAT), daterange.EndDate.Date.ToString(DATE_FORMAT));
			query += ";";

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			SQLResult sqlres = null;

			lock (dbmanager)
			{
				sqlres = dbmanager.Execute(query, DBManager.SQLExecuteType.Reader);
			}
			return sqlres.GetRowData(0);
		}

		/// <summary>
		/// The field defaults never survive construction, since the only constructor sets both
		/// bounds.
		/// </summary>
		protected class DateRange
		{
			public DateTime StartDate = DateTime.MinValue;
			public DateTime EndDate = DateTime.MaxValue;
			public DateRange(DateTime startDate, DateTime endDate)
			{
				StartDate = startDate;
				EndDate = endDate;
			}
		}

		protected DateRange GetMonthRange(string key)
		{
			var begin = Common.Util.Convert.DateTime.FromString(key, "yyyyMM");
			// end is one day before the same day next month. With begin on day 1, the range covers
			// the whole month, for example day 1 to day 30 for a 30-day month.
			var end = begin.AddMonths(1).AddDays(-1);
			return new DateRange(begin, end);
		}
	}
}
