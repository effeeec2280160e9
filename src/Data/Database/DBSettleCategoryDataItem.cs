/*
 * Maps a category table (settlecategories, or a subclass's table through the virtual TableName):
 * it provides the schema, a default seed list, a full load, a batch upsert, a count and
 * last-update query, and deletion by id. Every statement is built from TableName, so a subclass
 * that overrides only the name and the seed rows gets all of this behaviour for its own table.
 * Each database call goes through the DataManagerDB's DBManager inside a lock on that object.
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
    public class DBSettleCategoryDataItem : IDBItem
    {
        protected const string DATETIME_FORMAT = "yyyyMMddHHmmss";

        /// <summary>
        /// This is virtual, so a subclass can redirect every statement below to its own table.
        /// </summary>
        public virtual string TableName
        {
            get { return "settlecategories"; }
        }

        public DBSettleCategoryDataItem()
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
            // The column order must match the positions LoadData reads and the unnamed VALUES
            // tuples in Initialize and UpdateData.
            sql +=                    " id BIGINT UNSIGNED AUTO_INCREMENT,";
            sql +=                    " name TEXT NOT NULL,";
            sql +=                    " ord BIGINT UNSIGNED NOT NULL,";
            sql +=                    " lastupdate DATETIME NOT NULL,";
            sql +=                    " PRIMARY KEY ( id )";
            sql +=                " ) ENGINE = InnoDB;";

            return sql;
        }

        /// <summary>
        /// テーブル初期化SQL
        /// </summary>
        /// <returns></returns>
        public virtual string Initialize(out List<MySqlParameter> paramlist)
        {
            // ord counts up from 0 per row, so the twenty-three seed rows get ord 0 through 22 in
            // the order listed.
            int ord = 0;
            string update = System.DateTime.Now.ToString(DATETIME_FORMAT);
            string sql = string.Empty;
            sql +=    string.Format("INSERT INTO {0} VALUES", TableName);
            sql +=                    string.Format(" (0, '未指定', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '食費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '娯楽費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '日用品', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '被服費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '交通費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '医療費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '書籍', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '雑費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '交際費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '投資', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '小遣い', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '教育費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '住居費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '水道光熱費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '通信費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '保険', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '税金', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '特別費', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, 'チャージ', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '預貯金', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '返済', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, 'クレジットインポート', {0}, {1})", ord++, update);

            // For a key that already exists, name, ord and lastupdate are overwritten.
            sql +=    " ON DUPLICATE KEY UPDATE name = VALUES(`name`), ord = VALUES(`ord`), lastupdate = VALUES(`lastupdate`);";

            paramlist = null;
            return sql;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns></returns>
        public List<CategoryData> LoadData()
        {
            string sql = string.Empty;
            // This reads the whole table with no ORDER BY, so the list order is whatever the
            // server returns; the Order field carries ord for callers that need to sort.
            sql +=    string.Format("SELECT * FROM {0};", TableName);

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            SQLResult result = null;
            lock (dbmanager)
            {
                result = dbmanager.Execute(sql, DBManager.SQLExecuteType.Reader);
            }
            if (result == null)
            {
                return new List<CategoryData>();
            }
            // Each row maps by position to id, name, ord and lastupdate. A type mismatch in a cast
            // throws InvalidCastException.
            return result.Result.ConvertAll<CategoryData>(obj =>
            {
                CategoryData data = new CategoryData();
                data.ID = (ulong)obj[0];
                data.Name = (string)obj[1];
                data.Order = (ulong)obj[2];
                data.LastUpdate = (DateTime)obj[3];
                return data;
            });
        }

        /// <summary>
        /// データの更新処理
        /// </summary>
        /// <param name="list"></param>
        public void UpdateData(List<CategoryData> list)
        {
            // An empty list returns early, so an INSERT with no rows is never sent.
            if (list.Count < 1)
            {
                return;
            }

            string sql = string.Empty;
            List<MySqlParameter> paramlist = new List<MySqlParameter>();

            sql += string.Format("INSERT INTO {0} VALUES", TableName);
            for (int i = 0; i < list.Count; i++)
            {
                // id, ord and the item's own LastUpdate are written into the SQL as numbers, and
                // only the name is a parameter, numbered from 0 (?name0, ?name1, and so on).
                sql +=    string.Format(" ({0}, ?name{1}, {2}, {3}),",
                    list[i].ID,
                    i,
                    list[i].Order,
                    list[i].LastUpdate.ToString(DATETIME_FORMAT));
                paramlist.Add(new MySqlParameter(string.Format("?name{0}", i), list[i].Name));
            }
            // This removes the comma left after the last tuple.
            sql = sql.TrimEnd(',');
            sql +=    " ON DUPLICATE KEY UPDATE name = VALUES(`name`), ord = VALUES(`ord`), lastupdate = VALUES(`lastupdate`);";

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            lock (dbmanager)
            {
                // This is one statement run without a transaction.
                dbmanager.Execute(sql, paramlist);
            }
        }

        /// <summary>
        /// 最後の更新情報取得
        /// </summary>
        /// <returns></returns>
        public object[] LatestState()
        {
            string sql = string.Empty;
            // This has no filter, so the [count, latest lastupdate] row covers the whole table.
            sql += "SELECT COUNT(id), MAX(lastupdate) FROM " + TableName + ";";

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
            // The ids are ulong, so the joined text contains only digits and commas.
            sql += string.Format(" WHERE id IN ({0});", string.Join(",", idlist.ConvertAll<string>(id => { return id.ToString(); })));

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            lock (dbmanager)
            {
                dbmanager.Execute(sql);
            }
        }
    }
}
