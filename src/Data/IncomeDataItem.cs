/*
 * Serves income records grouped by month, caching each month under a "yyyyMM" key and reloading
 * from the database when that month looks stale. Every change is passed through to the database
 * item, and then DataUpdated is raised so listeners can re-read. CSV import registers unknown
 * categories and users first, then reloads those lists, then converts and saves the rows. Export
 * gathers whole months and then trims the result to the exact range.
 */
using System;
using System.Linq;
using System.Data;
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
	//Key like "YYYYMM"
    public class IncomeDataItem : DataItemBase, IDisposable
    {
        public List<IncomeData> this[string key]
        {
            get
            {
                return GetList(key);
            }
        }

		/// <summary>
		/// Indexing by date reads the same month list as the string key; for example, any date in
		/// March 2021 gives key "202103".
		/// </summary>
		public List<IncomeData> this[DateTime date]
		{
			get
			{
				return this[CreateKey(date)];
			}
		}

		public event EventHandler DataUpdated;

		protected CacheInfo<List<IncomeData>> m_cache = new CacheInfo<List<IncomeData>>(20971520f, "income.cache");

		public void Dispose()
		{
			m_cache.Dispose();
		}

		protected string CreateKey(DateTime date)
		{
			return date.ToString("yyyyMM");
		}

		public List<IncomeData> GetList(DateTime date)
		{
			return GetList(CreateKey(date));
		}

		/// <summary>
		/// Each step loads a whole month, so the result can include records outside the range;
		/// ExportCSV filters afterwards, but this method does not.
		/// </summary>
		public List<IncomeData> GetList(RangeDateTime range)
		{
			var ilist = new List<IncomeData>();

			for(var date = range.StartDate;date <= range.EndDate; date=date.FirstOfNextMonth())
			{
				ilist.AddRange(GetList(date));
			}

			return ilist;
		}

		public List<IncomeData> GetList(string key)
		{
			return GetList(key, false);
		}

		public List<IncomeData> GetList(DateTime date, bool forceupdate)
		{
			return GetList(CreateKey(date), forceupdate);
		}

		/// <summary>
		/// With forceupdate the month is reloaded from the database and overwrites the cache;
		/// otherwise AddOrGet asks IsOld whether the cached copy should be replaced.
		/// </summary>
		public List<IncomeData> GetList(string key, bool forceupdate)
		{
			var db = DataManager.GetInstance().DataItem<DBDataItem>();
			var dbitem = db.DataItem<DBIncomeDataItem>("DB収入データ管理");

			if(forceupdate)
			{
				return m_cache.Add(key, dbitem.LoadData(key));
			}
	
			return m_cache.AddOrGet(
				key,
				(uargs)=>IsOld(key, dbitem.LatestState(key)),
				null,
				(args)=>dbitem.LoadData(key));
		}

		public void UpdateData(List<IncomeData> list)
		{
			DataManager.GetInstance().DataItem<DBDataItem>().DataItem<DBIncomeDataItem>().UpdateData(list);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		public void CategoryUpdate(UInt64 categoryid, List<UInt64> idlist)
		{
			DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理").DataItem<DBIncomeDataItem>("DB収入データ管理").CategoryUpdate(categoryid, idlist);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		public void UserUpdate(UInt64 userid, List<UInt64> idlist)
		{
			DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理").DataItem<DBIncomeDataItem>("DB収入データ管理").UserUpdate(userid, idlist);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		public void RemoveData(List<UInt64> idlist)
		{
			DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理").DataItem<DBIncomeDataItem>("DB収入データ管理").RemoveData(idlist);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// dbstatus[0] is the database row count as Int64 and dbstatus[1] is the newest LastUpdate.
		/// The cache counts as fresh only when the counts match and the newest dates are equal; for
		/// example, 3 cached rows against a database count of 4 is stale. An empty cache or a count
		/// below 1 is always stale, so an empty month reloads on every call.
		/// </summary>
		protected bool IsOld(string key, object[] dbstatus)
		{
			if(m_cache[key].Count<1)
			{
				return true;
			}

			if(((Int64)dbstatus[0])<1)
			{
				return true;
			}

			if(m_cache[key].Count == (int)((Int64)dbstatus[0]))
			{
				var maxdate = m_cache[key].Max(data=>data.LastUpdate);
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

			// Only the first row's column count is checked against the six columns FromCSV reads.
			if(datalist[0].Count != 6)
			{
				throw new FormatException(Constant.COLUMN_COUNT_EXCEPTION);
			}

			//現在のデータを取得しておく
			var citem = DataManager.GetInstance().DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理");
			var uitem = DataManager.GetInstance().DataItem<UserDataItem>("ユーザデータ管理");

			var clist = citem.GetList();
			var ulist = uitem.GetList();

			var addclist = new List<CategoryData>();
			var addulist = new List<UserData>();
			var addilist = new List<IncomeData>();

			// Default user for rows whose user name still resolves to nothing after registration.
			UInt64 duser = uitem.GetDefaultID();

			UInt64 order = 1;
			datalist.ForEach((row)=>{
				// A GetID of 0 is treated as an unknown name, and the FindIndex check keeps a name
				// that repeats within the file from being added twice.
				if((citem.GetID(row[2]) == 0) && (addclist.FindIndex(temp=>temp.Name==row[2]) == -1))
				{
					addclist.Add(new CategoryData(){
						Name=row[2],
						Order=clist.Select(cdata=>cdata.Order).DefaultIfEmpty(0UL).Max() + order++
					});
				}

				if((uitem.GetID(row[5]) == 0) && (addulist.FindIndex(temp=>temp.Name==row[5]) == -1))
				{
					addulist.Add(new UserData(){
						Name = row[5]
					});
				}
			});
			citem.UpdateData(addclist);
			uitem.UpdateData(addulist);


			// Reloaded after saving so the new categories and users have IDs; FromCSV would
			// otherwise map those names to category 1 or the default user.
			clist = citem.GetList();
			ulist = uitem.GetList();

			datalist.ForEach((row)=>{
				var idata = new IncomeData();
				idata.FromCSV(row, clist, ulist, duser);
				addilist.Add(idata);
			});

			UpdateData(addilist);
		}

		public void ExportCSV(RangeDateTime range, string filepath)
		{
			var ilist = new List<IncomeData>();

			var citem = DataManager.GetInstance().DataItem<IncomeCategoryDataItem>("収入カテゴリデータ管理");
			var uitem = DataManager.GetInstance().DataItem<UserDataItem>("ユーザデータ管理");

            for(var date = range.StartDate;date <= range.EndDate; date=date.FirstOfNextMonth())
			{
				ilist.AddRange(GetList(date));
			}

			// Drops records from the edge months that fall outside the requested range.
			var filtered = ilist.Where(data=>range.IsWithinRange(data.Date)).ToList();

			// Uses IncomeData.CompareTo, so rows come out by date, then item name, category and
			// ID.
			filtered.Sort();

			var header = new List<string>(){"日時","項目","カテゴリ","金額","備考","ユーザ"};
			var strlist = filtered.ConvertAll(data=>data.ToCSV(citem.GetList(), uitem.GetList()));
			strlist.Insert(0, header);

			Csv.Write(strlist, filepath);
		}
    }
}
