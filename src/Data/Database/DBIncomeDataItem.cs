/*
 * Maps the incomes table: it builds the schema, reads one month's rows into IncomeData objects,
 * and writes, reassigns and deletes rows through the DBManager taken from the DataManagerDB
 * singleton. Every database call runs inside a lock on that manager. The three update methods also
 * wrap their statement in a transaction, which is rolled back and rethrown on failure.
 * GetMonthRange turns a yyyyMM key into a first-to-last-day DateRange, and LoadData and
 * LatestState both use it, so the two cover the same rows.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Common.Manager;
using Common.Util.Log;
using App.Manager;
using App.Manager.Database;

namespace App.Data.Database
{
    public class DBIncomeDataItem : IDBItem
    {
        /// <summary>
        /// DATETIME_FORMAT is used for timestamp values and parameters, and DATE_FORMAT for the day
        /// bounds in WHERE clauses.
        /// </summary>
        protected const string DATETIME_FORMAT = "yyyyMMddHHmmss";
        protected const string DATE_FORMAT = "yyyyMMdd";

        /// <summary>
        /// Holds the inclusive first and last day of a period; the constructor overwrites the
        /// MinValue and MaxValue defaults.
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


        public string TableName
        {
            get { return "incomes"; }
        }

        public DBIncomeDataItem()
        {
        }

        /// <summary>
        /// テーブル作成SQL
        /// </summary>
        /// <returns></returns>
        public string CreateTable()
        {
            string sql = string.Empty;
            sql +=    string.Format("CREATE TABLE IF NOT EXISTS {0} (", TableName);
            // The column order here is the order LoadData reads by index from SELECT *. It is also
            // the order of the VALUES tuples in UpdateData, which list no column names, so moving
            // or adding a column means changing all three places.
            sql +=                    " id BIGINT UNSIGNED AUTO_INCREMENT,";
            sql +=                    " date DATETIME NOT NULL,";
            sql +=                    " name TEXT NOT NULL,";
            sql +=                    " categoryid BIGINT UNSIGNED NOT NULL DEFAULT '0',";
            // amount is a signed BIGINT, which is why LoadData unboxes it as long.
            sql +=                    " amount BIGINT NOT NULL DEFAULT '0',";
            sql +=                    " memo LONGTEXT NOT NULL ,";
            sql +=                    " userid BIGINT UNSIGNED NOT NULL DEFAULT '0',";
            sql +=                    " lastupdate DATETIME NOT NULL,";
            sql +=                    " PRIMARY KEY ( id )";
            sql +=                " ) ENGINE = InnoDB;";

            return sql;
        }

        /// <summary>
        /// テーブル初期化SQL
        /// </summary>
        /// <returns></returns>
        public string Initialize(out List<MySqlParameter> paramlist)
        {
            // Returning null SQL and null parameters means this table has no seed rows.
            paramlist = null;
            return null;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns></returns>
        public List<IncomeData> LoadData(string key)
        {
            var range = GetMonthRange(key);

            string sql = string.Empty;
            sql +=    string.Format("SELECT * FROM {0}", TableName);
            // The bounds are written as unquoted yyyyMMdd numbers; for example, key "202402" gives
            // BETWEEN 20240201 AND 20240229. DATE(date) drops the time part, so entries late on
            // the last day still match.
            sql +=        string.Format(" WHERE DATE(date) BETWEEN {0} AND {1}", range.StartDate.Date.ToString(DATE_FORMAT), range.EndDate.Date.ToString(DATE_FORMAT));
            sql +=    ";";

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            SQLResult result = null;
            lock (dbmanager)
            {
                result = dbmanager.Execute(sql, DBManager.SQLExecuteType.Reader);
            }
            // A null reader result is treated as an empty month.
            if (result == null)
            {
                return new List<IncomeData>();
            }
            List<IncomeData> datalist = new List<IncomeData>();
            result.Result.ForEach(row =>
            {
                // index walks the columns in CreateTable order. Each cast throws
                // InvalidCastException if the column type differs: BIGINT UNSIGNED arrives as
                // ulong, and BIGINT as long.
                int index = 0;
                IncomeData data = new IncomeData();
                data.ID = (ulong)row[index++];
                data.Date = (DateTime)row[index++];
                data.ItemName = (string)row[index++];
                data.CategoryID = (ulong)row[index++];
                // A boxed long cannot be unboxed straight to decimal, so it is unboxed as long
                // first and then converted.
                data.Amount = (decimal)(long)row[index++];
                data.Memo = (string)row[index++];
                data.UserID = (ulong)row[index++];
                data.LastUpdate = (DateTime)row[index++];
                datalist.Add(data);
            });


            return datalist;
        }

        /// <summary>
        /// データの更新処理
        /// </summary>
        /// <param name="updatelist"></param>
        public void UpdateData(List<IncomeData> updatelist)
        {
            // One timestamp becomes the lastupdate of every row in the batch; each item's own
            // LastUpdate is not used.
            DateTime now = System.DateTime.Now;

            string sql = string.Empty;
            List<MySqlParameter> paramlist = new List<MySqlParameter>();
            List<string> valuelist = new List<string>();

            sql += string.Format("INSERT INTO {0} VALUES", TableName);
            // Parameter names are numbered from 1 per row, so they stay unique within one
            // statement; the second row, for example, uses ?id2 through ?update2.
            int index = 1;
            foreach (IncomeData data in updatelist)
            {
                // The placeholders follow the table's column order because the INSERT names no
                // columns.
                valuelist.Add(string.Format("(?id{0}, ?date{0}, ?name{0}, ?cateid{0}, ?amount{0}, ?memo{0}, ?user{0}, ?update{0})", index));
                paramlist.Add(new MySqlParameter(string.Format("?id{0}", index), data.ID));
                paramlist.Add(new MySqlParameter(string.Format("?date{0}", index), data.Date.ToString(DATETIME_FORMAT)));
                paramlist.Add(new MySqlParameter(string.Format("?name{0}", index), data.ItemName));
                paramlist.Add(new MySqlParameter(string.Format("?cateid{0}", index), data.CategoryID));
                paramlist.Add(new MySqlParameter(string.Format("?amount{0}", index), data.Amount));
                paramlist.Add(new MySqlParameter(string.Format("?memo{0}", index), data.Memo));
                paramlist.Add(new MySqlParameter(string.Format("?user{0}", index), data.UserID));
                paramlist.Add(new MySqlParameter(string.Format("?update{0}", index), now.ToString(DATETIME_FORMAT)));
                index++;
            }
            sql +=    string.Format(" {0}", string.Join(",", valuelist));

            // A row whose id already exists has every column overwritten. An id of 0 receives a
            // new AUTO_INCREMENT key under the default SQL mode, so new entries are inserted.
            sql +=    " ON DUPLICATE KEY UPDATE id = VALUES(`id`), date = VALUES(`date`), name = VALUES(`name`), categoryid = VALUES(`categoryid`), amount = VALUES(`amount`),";
            sql +=                            " memo = VALUES(`memo`), userid = VALUES(`userid`), lastupdate = VALUES(`lastupdate`);";

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            lock (dbmanager)
            {
                // If the statement fails, the rollback undoes the whole batch and the exception is
                // rethrown to the caller.
                dbmanager.BeginTransaction();
                try
                {
                    dbmanager.Execute(sql, paramlist);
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
        /// 分類の更新処理
        /// </summary>
        /// <param name="categoryid"></param>
        /// <param name="idlist"></param>
        public void CategoryUpdate(ulong categoryid, List<ulong> idlist)
        {
            DateTime now = System.DateTime.Now;

            string sql = string.Empty;
            List<MySqlParameter> paramlist = new List<MySqlParameter>();

            // The new category id and the timestamp are parameters, while the target ids are
            // joined into the SQL as decimal text, which is safe to inline because they are ulong.
            sql += string.Format("UPDATE {0} SET categoryid = ?cateid, lastupdate = ?lastupdate", TableName);
            paramlist.Add(new MySqlParameter("?cateid", categoryid));
            paramlist.Add(new MySqlParameter("?lastupdate", now.ToString(DATETIME_FORMAT)));
            // An empty idlist yields "IN ()", a syntax error, which is rolled back and rethrown.
            sql += string.Format(" WHERE id IN ({0});", string.Join<ulong>(",", idlist));

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            lock (dbmanager)
            {
                dbmanager.BeginTransaction();
                try
                {
                    dbmanager.Execute(sql, paramlist);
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
        /// 支払者の更新処理
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="idlist"></param>
        public void UserUpdate(ulong userid, List<ulong> idlist)
        {
            DateTime now = System.DateTime.Now;

            string sql = string.Empty;
            List<MySqlParameter> paramlist = new List<MySqlParameter>();

            // This follows the same pattern as CategoryUpdate, but sets userid instead of
            // categoryid.
            sql += string.Format("UPDATE {0} SET userid = ?userid, lastupdate = ?lastupdate", TableName);
            paramlist.Add(new MySqlParameter("?userid", userid));
            paramlist.Add(new MySqlParameter("?lastupdate", now.ToString(DATETIME_FORMAT)));
            // An empty idlist yields "IN ()", a syntax error, which is rolled back and rethrown.
            sql += string.Format(" WHERE id IN ({0});", string.Join<ulong>(",", idlist));

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            lock (dbmanager)
            {
                dbmanager.BeginTransaction();
                try
                {
                    dbmanager.Execute(sql, paramlist);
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
        /// データを削除する
        /// </summary>
        /// <param name="idlist"></param>
        public void RemoveData(List<ulong> idlist)
        {
            // An empty list returns before the database is touched.
            if (idlist.Count < 1)
            {
                return;
            }

            string sql = string.Empty;
            sql += string.Format("DELETE FROM {0}", TableName);
            sql += string.Format(" WHERE id IN ({0});", string.Join(",", idlist.ConvertAll<string>(id => { return id.ToString(); })));

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            lock (dbmanager)
            {
                // This is a single DELETE run without a transaction, unlike the update methods.
                dbmanager.Execute(sql);
            }
        }



        /// <summary>
        /// 最後の更新情報取得
        /// </summary>
        /// <returns></returns>
        public object[] LatestState(string key)
        {
            // This uses the same range as LoadData, so the count and the latest timestamp describe
            // exactly the rows LoadData would return for this key.
            DateRange range = GetMonthRange(key);

            string sql = string.Empty;
            // The single result row is [count, latest lastupdate]; for a month with no rows, MAX
            // yields NULL.
            sql += string.Format("SELECT COUNT(id), MAX(lastupdate) FROM {0}", TableName);
            sql += string.Format(" WHERE DATE(date) BETWEEN {0} AND {1}", range.StartDate.Date.ToString(DATE_FORMAT), range.EndDate.Date.ToString(DATE_FORMAT));
            sql += ";";

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            SQLResult result = null;
            lock (dbmanager)
            {
                result = dbmanager.Execute(sql, DBManager.SQLExecuteType.Reader);
            }
            if (result == null)
            {
                // The fallback has the same shape as a real row: a long zero and
                // DateTime.MinValue.
                return new object[] { (long)0, DateTime.MinValue };
            }

            return result.GetRowData(0);
        }

        /// <summary>
        /// 月の期間取得
        /// </summary>
        /// <param name="key">yyyyMM</param>
        /// <returns></returns>
        protected DateRange GetMonthRange(string key)
        {
            // The key is read as yyyyMM, for example "202402", and gives the first day of that
            // month.
            DateTime sdate = Common.Util.Convert.DateTime.FromString(key, "yyyyMM");
            // Moving one month forward and then back one day gives the month's last day:
            // 2024-02-01 becomes 2024-03-01 and then 2024-02-29.
            DateTime edate = sdate.AddMonths(1).AddDays(-1);

            DateRange range = new DateRange(sdate, edate);
            return range;
        }
    }
}
