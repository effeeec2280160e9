/*
 * Builds and runs the SQL for the users table: the schema, a seed row, loading all users,
 * upserting a list, deleting by id, and a count-and-latest-timestamp probe. Like the settlements
 * item, it uses the DataManagerDB singleton's DBManager and locks it around each statement. Unlike
 * that item, its load and probe methods handle a null result.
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
	public class DBUserDataItem : IDBItem
	{
		#region 定数
		protected const string DATETIME_FORMAT = "yyyyMMddHHmmss";
		#endregion

		public string TableName
		{
			get
			{
				return "users";
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DBUserDataItem()
		{
		}

		/// <summary>
		/// テーブル作成
		/// </summary>
		/// <returns>クエリ</returns>
		public string CreateTable()
		{
			string query = string.Empty;
			query += string.Format("CREATE TABLE IF NOT EXISTS {0} (", TableName);
			query += " id BIGINT UNSIGNED AUTO_INCREMENT,";
			query += " name TEXT NOT NULL,";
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
			var nowTime = DateTime.Now;

			string query = string.Empty;
			query += string.Format("INSERT INTO {0} VALUES", TableName);
			// The placeholder user ("未指定"). The 0 lets AUTO_INCREMENT give the new table's first
			// id, 1, which is the default user ID (GetDefaultID). This runs only on a new table.
			query += string.Format(" (0,'未指定',{0})", nowTime.ToString(DATETIME_FORMAT));

			// Re-running the seed on an existing id updates that row instead of failing on the
			// primary key.
			query += " ON DUPLICATE KEY UPDATE name = VALUES(`name`), lastupdate = VALUES(`lastupdate`);";

			// The values are embedded in the query text, so no parameters are returned.
			paramlist = null;
			return query;
		}

		/// <summary>
		/// ユーザデータ取得
		/// </summary>
		/// <returns></returns>
		public List<UserData> LoadData()
		{
			string query = string.Format("SELECT * FROM {0};", TableName);

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			SQLResult sqlres = null;

			lock (dbmanager)
			{
				sqlres = dbmanager.Execute(query, DBManager.SQLExecuteType.Reader);
			}

			if (sqlres == null)
				return new List<UserData>();

			// Columns are read by position in CreateTable order: id as UInt64, name as string,
			// lastupdate as DateTime.
			return sqlres.Result.ConvertAll(obj =>
			{
				return new UserData()
				{
					ID = (UInt64) obj[0],
					Name = (string) obj[1],
					LastUpdate = (DateTime) obj[2],
				};
			});
		}

		/// <summary>
		/// ユーザ登録
		/// </summary>
		public void UpdateData(List<UserData> list)
		{
			// An empty list returns early, since the INSERT would have no VALUES.
			if (list.Count < 1)
				return;

			string query = string.Empty;
			List<MySqlParameter> paramlist = new List<MySqlParameter>();

			query += string.Format("INSERT INTO {0} VALUES", TableName);

			for (int i = 0; i < list.Count; i++)
			{
				// Ids and timestamps are written straight into the text, while names go as ?name0,
				// ?name1 and so on by list position. Every tuple ends with a comma, and TrimEnd
				// strips the last one.
				query += string.Format(" ({0},?name{1},{2}),", list[i].ID, i, list[i].LastUpdate.ToString(DATETIME_FORMAT));

				paramlist.Add(new MySqlParameter(string.Format("?name{0}", i), list[i].Name));
			}

			query = query.TrimEnd(',');

			// Existing ids get their name and lastupdate overwritten. Unlike the settlements
			// upsert, this runs without a transaction and keeps each item's own LastUpdate.
			query += " ON DUPLICATE KEY UPDATE name = VALUES(`name`), lastupdate = VALUES(`lastupdate`);";

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			lock (dbmanager)
			{
				dbmanager.Execute(query, paramlist);
			}
		}

		public void RemoveData(List<UInt64> idlist)
		{
			if (idlist.Count < 1)
				return;

			string query = string.Empty;

			query += string.Format("DELETE FROM {0}", TableName);
			query += string.Format(" WHERE id IN ({0});", string.Join(",", idlist.ConvertAll(id => id.ToString())));

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			lock (dbmanager)
			{
				dbmanager.Execute(query);
			}
		}

		/// <summary>
		/// 最新更新情報取得
		/// </summary>
		/// <returns></returns>
		public object[] LatestState()
		{
			string query = string.Empty;
			query += string.Format("SELECT COUNT(id), MAX(lastupdate) FROM {0};", TableName);

			var dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

			SQLResult sqlres = null;

			lock (dbmanager)
			{
				sqlres = dbmanager.Execute(query, DBManager.SQLExecuteType.Reader);
			}

			// A null result yields count 0 and DateTime.MinValue, which has the same two-element
			// shape as a real row.
			if (sqlres == null)
				return new object[] { 0L, DateTime.MinValue };

			return sqlres.GetRowData(0);
		}
	}
}
