/*
 * Caches the whole settlement category list under one key, reloading from the database when its
 * row count or newest LastUpdate changes. Writes send only new or changed categories to the
 * database and return the refreshed list. CacheKey and GetDBItem are virtual, so a subclass can
 * reuse the same caching and CSV logic against a different key and database item.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Common.Data;
using Common.Util.Log;
using Common.Util.Convert;
using DateTime = System.DateTime;
using Common.Util.Security;
using Common.Manager;

using App.Config;
using App.Data.Database;

namespace App.Data
{
    public class SettleCategoryDataItem : DataItemBase, IDisposable
    {
        public virtual string CacheKey => "settle";

		/// <summary>
		/// Forwards subscriptions straight to the cache's own event, so handlers fire on cache
		/// changes rather than on calls to this class.
		/// </summary>
		public event CacheInfo<List<CategoryData>>.CacheUpdatedHandler CacheUpdated {
			add {m_cache.CacheUpdated += value;}
			remove {m_cache.CacheUpdated -= value;}
		}

		protected CacheInfo<List<CategoryData>> m_cache = new CacheInfo<List<CategoryData>>(20971520f, "category.cache");

		public void Dispose()
		{
			m_cache.Dispose();
		}

		public virtual DBSettleCategoryDataItem GetDBItem()
		{
			return DataManager.GetInstance().DataItem<DBDataItem>().DataItem<DBSettleCategoryDataItem>();
		}

		public List<CategoryData> GetList()
		{
			var categoryitem = GetDBItem();
			
			return m_cache.AddOrGet(
				CacheKey,
				(uargs)=>IsOld(categoryitem.LatestState()),
				null,
				(args)=>{
					// Sorted once when loaded, so every cached copy is already in CategoryData
					// order.
					var result = categoryitem.LoadData();
					result.Sort();
					return result;
				});
		}

		public string GetName(UInt64 id)
		{
			var citem = GetList().Find((cat)=>cat.ID == id);
			if(citem != null)
			{
				return citem.Name;
			}

			// An unknown ID yields the default category's name instead of null.
			return new CategoryData().Name;
		}

		public UInt64 GetID(string name)
		{
			var citem = GetList().Find(data=>data.Name==name);
			if(citem != null)
			{
				return citem.ID;
			}

			// An unknown name yields the default category's ID; ImportCSV treats 0 from this
			// method as unknown.
			return new CategoryData().ID;
		}

		/// <summary>
		/// Stamps LastUpdate on every item passed in, including unchanged ones, but sends only
		/// those that have ID 0, are absent from the cache, or differ in Name or Order. The
		/// refreshed list is returned so callers see the IDs the database assigned.
		/// </summary>
		public List<CategoryData> UpdateData(List<CategoryData> data)
		{
			List<CategoryData> updatelist = new List<CategoryData>();

			data.ForEach((category)=>{
				category.LastUpdate = DateTime.Now;
				if(category.ID == 0)
				{
					updatelist.Add(category);
					return;
				}

				var temp = m_cache[CacheKey].Find(c=>c.ID==category.ID);
				if(temp == null)
				{
					updatelist.Add(category);
					return;
				}

				if(temp.Name != category.Name || temp.Order != category.Order)
				{
					updatelist.Add(category);
				}
			});

			GetDBItem().UpdateData(updatelist);

			return GetList();
		}

		public List<CategoryData> RemoveData(List<UInt64> idlist)
		{
			GetDBItem().RemoveData(idlist);

			return GetList();
		}

		/// <summary>
		/// Same staleness rule as the month lists: stale when the cache is empty, the database
		/// count is below 1, the counts differ, or the newest LastUpdate differs from dbstatus[1].
		/// </summary>
		protected bool IsOld(object[] dbstatus)
		{
			if(m_cache[CacheKey].Count<1)
			{
				return true;
			}

			if(((Int64)dbstatus[0])<1)
			{
				return true;
			}

			if(m_cache[CacheKey].Count == (int)((Int64)dbstatus[0]))
			{
				var maxdate = m_cache[CacheKey].Max(settle=>settle.LastUpdate);
				var datemax = (DateTime)dbstatus[1];
				return maxdate != datemax;
			}
			
			return true;
		}

	    public void ImportCSV(string filepath)
		{
			var datalist = Csv.Read(filepath);
			if(datalist.Count<1)
			{
				throw new Constant.DataNotFoundException();
			}
			
			if(datalist[0].Count != 1)
			{
				throw new FormatException(Constant.COLUMN_COUNT_EXCEPTION);
			}

			//現在のデータを取得しておく
			var current_data = GetList();
			var addclist = new List<CategoryData>();

			ulong order = 1;
			datalist.ForEach((row)=>{
				if((GetID(row[0]) == 0) && (addclist.FindIndex(temp=>temp.Name==row[0]) == -1))
				{
					addclist.Add(new CategoryData(){
						Name=row[0],
						Order=current_data.Select(cdata=>cdata.Order).DefaultIfEmpty(0UL).Max() + order++
					});
				}
			});
			UpdateData(addclist);

			GetList();
		}

	    public void ExportCSV(string filepath)
		{
			var clist = GetList();
			clist.Sort();

			var header = new List<string>(){"名称"};

			var strlist = clist.ConvertAll(data=>data.ToCSV());
			strlist.Insert(0, header);

			Csv.Write(strlist, filepath);
		}
    }
}
