/*
 * Holds a registry of IDBItem table handlers keyed by name, so callers can fetch one by name or by
 * its concrete type and list the table names. Handlers enter through AddItem into the protected
 * dictionary. DBItem also exposes that same dictionary directly, so callers can change it without
 * going through AddItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Common.Data;

namespace App.Data.Database
{
    public class DBDataItem : DataItemBase
    {
        public Dictionary<string, IDBItem> DBItem
        {
            get { return m_dbitem; }
        }
        protected Dictionary<string, IDBItem> m_dbitem = new Dictionary<string, IDBItem>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBDataItem()
        {
        }

        /// <summary>
        /// DBアイテムの追加
        /// </summary>
        /// <param name="name"></param>
        /// <param name="dbitem"></param>
        public void AddItem(string name, IDBItem dbitem)
        {
            // A duplicate name is silently ignored, so the first handler registered under a name
            // is the one kept.
            if (m_dbitem.ContainsKey(name) == false)
            {
                m_dbitem.Add(name, dbitem);
            }
        }

        /// <summary>
        /// アイテム取得
        /// </summary>
        /// <param name="name"></param>
        public IDBItem DataItem(string name)
        {
            // An unknown name yields null here, whereas DataItem<T>(name) throws for the same
            // case.
            if (m_dbitem.ContainsKey(name))
                return m_dbitem[name];
            return null;
        }

        /// <summary>
        /// アイテム取得
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T DataItem<T>() where T : class, IDBItem
        {
            // Returns the first stored handler that is a T, following the dictionary's enumeration
            // order when several match; First throws InvalidOperationException when none does.
            return m_dbitem.Values.First(item => { return item is T; }) as T;
        }

        /// <summary>
        /// アイテム取得
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="name"></param>
        /// <returns></returns>
        public T DataItem<T>(string name) where T : class, IDBItem
        {
            // The indexer throws KeyNotFoundException for an unknown name; a handler that exists
            // but is not a T gives null.
            return m_dbitem[name] as T;

        }

        /// <summary>
        /// テーブル名リストの取得
        /// </summary>
        /// <returns></returns>
        public List<string> GetTableList()
        {
            List<string> namelist = new List<string>();
            foreach (IDBItem item in m_dbitem.Values)
            {
                namelist.Add(item.TableName);
            }
            // Sorted with the default string comparer, so the result does not follow registration
            // order.
            namelist.Sort();
            return namelist;
        }

    }
}
