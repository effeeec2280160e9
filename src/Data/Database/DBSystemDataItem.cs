/*
 * Stores named settings in the systemdata table. Each row is keyed by a hashed name and holds its
 * value in one of three columns: binary bvalue, integer lvalue or text tvalue, chosen through
 * ColumnSystemData. LoadData and UpdateData both pass the name through Hash.GetSHA512, so callers
 * use plain names and the two methods address the same row. Initialize and UpdateVersion both
 * write DataManagerDB.DBVERSION as text under the same version entry. When a statement fails, the
 * exception is logged and turned into null or false rather than thrown.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Common.Manager;
using Common.Util.Crypt;
using App.Manager;
using App.Manager.Database;

namespace App.Data.Database
{
    public class DBSystemDataItem : IDBItem
    {
        public string TableName
        {
            get { return m_tablename; }
        }
        protected string m_tablename = "systemdata";

        //カラム
        public enum ColumnSystemData
        {
            /// <summary>
            /// The member names go verbatim into the SQL as column names through ToString, so they
            /// must match the columns in CreateTable.
            /// </summary>
            name, bvalue, lvalue, tvalue
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBSystemDataItem()
        {
        }

        /// <summary>
        /// テーブル作成SQL
        /// </summary>
        /// <returns></returns>
        public string CreateTable()
        {
            string sql = string.Empty;
            sql +=    "CREATE TABLE IF NOT EXISTS";
            sql +=        string.Format(" {0} (", m_tablename);
            // VARBINARY(64) matches the size of a raw SHA-512 digest, and this column is the
            // primary key the upserts collide on.
            sql +=                    " name VARBINARY(64),";
            sql +=                    " bvalue VARBINARY(64),";
            sql +=                    " lvalue BIGINT,";
            sql +=                    " tvalue LONGTEXT";
            sql +=                    ", PRIMARY KEY (";
            sql +=                        " name";
            sql +=                    " )";
            sql +=                " ) ENGINE = InnoDB;";

            return sql;
        }

        /// <summary>
        /// テーブル初期化SQL
        /// </summary>
        /// <returns></returns>
        public string Initialize(out List<MySqlParameter> paramlist)
        {
            string sql = string.Empty;
            // Only tvalue is written; on first insert bvalue and lvalue stay NULL, and an existing
            // row keeps them.
            sql += string.Format("INSERT INTO {0} (name, tvalue) values ( ?name, ?value", m_tablename);
            sql +=    ") ON DUPLICATE KEY UPDATE";
            sql +=        " tvalue = VALUES(`tvalue`)";
            sql +=    " ;";

            paramlist = new List<MySqlParameter>();
            // The hashed literal is the same one UpdateVersion passes through UpdateData, so both
            // write the same row.
            paramlist.Add(new MySqlParameter("?name", Hash.GetSHA512("DBバージョン")));
            paramlist.Add(new MySqlParameter("?value", DataManagerDB.DBVERSION.ToString()));

            return sql;
        }

        /// <summary>
        /// データの取得
        /// </summary>
        /// <param name="name"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public object LoadData(string name, ColumnSystemData column)
        {
            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            string sql = string.Empty;
            // The column name comes from the enum rather than from a parameter, because
            // identifiers cannot be bound as parameters.
            sql += string.Format("SELECT {0} FROM {1}", column.ToString(), TableName);
            sql += " WHERE name = ?name";
            sql +=";";
            List<MySqlParameter> paramlist = new List<MySqlParameter>();
            paramlist.Add(new MySqlParameter("?name", Hash.GetSHA512(name)));

            SQLResult result = null;
            lock (dbmanager)
            {
                try
                {
                    result = dbmanager.Execute(sql, paramlist, DBManager.SQLExecuteType.Scalar);
                }
                catch (Exception ex)
                {
                    //エラー
                    Common.Util.Log.Logger.Log(ex);
                    // A failed query is logged and returns null, which callers cannot tell apart
                    // from a missing entry.
                    return null;
                }
            }
            // When no row matches, null is returned.
            if (result.Result.Count == 0)
            {
                return null;
            }
            return result.GetScalar();

        }

        /// <summary>
        /// データの更新
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public bool UpdateData(string name, object value, ColumnSystemData type)
        {
            string sql = string.Empty;
            // Only the chosen column is set, and the upsert leaves the other value columns of an
            // existing row unchanged.
            sql +=    string.Format("INSERT INTO {0} (name, {1}) VALUES (", m_tablename, type.ToString());
            sql +=                    "?name, ";
            sql +=                    "?value";
            sql +=        ") ON DUPLICATE KEY UPDATE";
            sql +=            string.Format(" {0} = ?value", type.ToString());
            sql +=    " ;";

            DBManager dbmanager = (DataManager.GetInstance() as DataManagerDB).DBManager;

            List<MySqlParameter> paramlist = new List<MySqlParameter>();
            paramlist.Add(new MySqlParameter("?name", Hash.GetSHA512(name)));

            // value is cast to the column's CLR type. The cast sits outside the try block, so a
            // value of the wrong type throws InvalidCastException to the caller before anything is
            // executed.
            switch(type)
            {
                case ColumnSystemData.bvalue:
                    paramlist.Add(new MySqlParameter("?value", (byte[])value));
                    break;

                case ColumnSystemData.lvalue:
                    paramlist.Add(new MySqlParameter("?value", (long)value));
                    break;

                case ColumnSystemData.tvalue:
                    paramlist.Add(new MySqlParameter("?value", (string)value));
                    break;
            }

            SQLResult result = null;
            lock (dbmanager)
            {
                try
                {
                    result = dbmanager.Execute(sql, paramlist);
                }
                catch (Exception ex)
                {
                    //エラー
                    Common.Util.Log.Logger.Log(ex);
                }
            }
            // false means that Execute threw (and the exception was logged) or that it returned
            // null.
            if (result == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// DBバージョンの更新
        /// </summary>
        public bool UpdateVersion()
        {
            // This writes the same tvalue entry that Initialize seeds, under the same hashed name.
            return UpdateData("DBバージョン", DataManagerDB.DBVERSION.ToString(), ColumnSystemData.tvalue);
        }
    }
}
