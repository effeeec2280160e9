/*
 * Describes the income-category table, reusing the settle-category schema, load, upsert and delete
 * logic from its base class and replacing only the table name and the seed rows. The base methods
 * all read the virtual TableName, so they act on incomecategories when called on this type.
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
    public class DBIncomeCategoryDataItem : DBSettleCategoryDataItem
    {
        /// <summary>
        /// Overriding this redirects every statement built in the base class to this table.
        /// </summary>
        public override string TableName
        {
            get { return "incomecategories"; }
        }

        public DBIncomeCategoryDataItem()
            : base()
        { }


        /// <summary>
        /// テーブル初期化SQL
        /// </summary>
        /// <returns></returns>
        public override string Initialize(out List<MySqlParameter> paramlist)
        {
            // ord counts up from 0 per row, so the eleven seed rows get ord 0 through 10 in the
            // order listed.
            int ord = 0;
            // One timestamp, formatted as yyyyMMddHHmmss, is shared by every seed row and written
            // into the SQL as a bare numeric literal.
            string update = System.DateTime.Now.ToString(DATETIME_FORMAT);
            string sql = string.Empty;
            sql +=    string.Format("INSERT INTO {0} VALUES", TableName);
            // Each row passes id 0, which lets MySQL's AUTO_INCREMENT assign the key under the
            // default SQL mode.
            sql +=                    string.Format(" (0, '未指定', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '給与', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '年金', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '利息', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '配当金', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '預貯金', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '保険', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '返済', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '売却', {0}, {1}),", ord++, update);
            sql +=                    string.Format(" (0, '借金', {0}, {1}),", ord++, update);
            // The last tuple has no trailing comma, so the ON DUPLICATE KEY clause can follow
            // directly.
            sql +=                    string.Format(" (0, 'その他', {0}, {1})", ord++, update);

            sql +=    " ON DUPLICATE KEY UPDATE name = VALUES(`name`), ord = VALUES(`ord`), lastupdate = VALUES(`lastupdate`);";

            // No parameters are needed because every value is written into the SQL text.
            paramlist = null;
            return sql;
        }





    }
}
