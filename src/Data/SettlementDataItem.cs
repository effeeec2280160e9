/*
 * Serves settlement records grouped by month under "yyyyMM" keys, reloading a month from the
 * database only when its cached count or newest LastUpdate no longer matches. Each write is sent
 * to the database item found by name, and then DataUpdated is raised. CSV import expects eleven
 * columns, with the category in column 2 and the user in column 10. It registers unknown
 * categories and users before converting rows so that their new IDs can be found.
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
	public class SettlementDataItem : DataItemBase, IDisposable
	{
		public List<SettlementData> this[string key]
		{
			get
			{
				return GetList(key);
			}
		}

		public List<SettlementData> this[DateTime date]
		{
			get
			{
				return this[CreateKey(date)];
			}
		}

		public event EventHandler DataUpdated;

		protected CacheInfo<List<SettlementData>> m_cache = new CacheInfo<List<SettlementData>>(20971520f, "settlement.cache");

		protected string CreateKey(DateTime date)
		{
			return date.ToString("yyyyMM");
		}

		public void Dispose()
		{
			m_cache.Dispose();
		}

		public List<SettlementData> GetList(DateTime date)
		{
			return GetList(CreateKey(date));
		}

		public List<SettlementData> GetList(string key)
		{
			return GetList(key, false);
		}

		public List<SettlementData> GetList(DateTime date, bool forceupdate)
		{
			return GetList(CreateKey(date), forceupdate);
		}

		public List<SettlementData> GetList(string key, bool forceupdate)
		{
			// Looked up by name and cast with as, so a name bound to some other type gives null
			// and the next call fails.
			var db = DataManager.GetInstance().DataItem("データベースデータ管理") as DBDataItem;
			var dbitem = db.DataItem("DB精算データ管理") as DBSettlementDataItem;

			// forceupdate skips the staleness check and overwrites the cached month with a fresh
			// load.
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

		public void UpdateData(List<SettlementData> data)
		{
			var db = DataManager.GetInstance().DataItem("データベースデータ管理") as DBDataItem;
			var dbitem = db.DataItem("DB精算データ管理") as DBSettlementDataItem;

			dbitem.UpdateData(data);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		public void CategoryUpdate(UInt64 categoryid, List<UInt64> idlist)
		{
			var db = DataManager.GetInstance().DataItem("データベースデータ管理") as DBDataItem;
			var dbitem = db.DataItem("DB精算データ管理") as DBSettlementDataItem;

			dbitem.CategoryUpdate(categoryid, idlist);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		public void UserUpdate(UInt64 userid, List<UInt64> idlist)
		{
			var db = DataManager.GetInstance().DataItem("データベースデータ管理") as DBDataItem;
			var dbitem = db.DataItem("DB精算データ管理") as DBSettlementDataItem;

			dbitem.UserUpdate(userid, idlist);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		public void RemoveData(List<UInt64> idlist)
		{
			DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理").DataItem<DBSettlementDataItem>("DB精算データ管理").RemoveData(idlist);
			DataUpdated?.Invoke(this, new EventArgs());
		}

		/// <summary>
		/// Fresh only when the cached count equals the Int64 count in dbstatus[0] and the newest
		/// cached LastUpdate equals dbstatus[1]; for example, 5 cached rows against a database
		/// count of 5 with matching dates is kept, and any difference reloads.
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
				var maxdate = m_cache[key].Max(settle=>settle.LastUpdate);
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

			// Only the first row is checked for eleven columns; later rows are passed to FromCSV
			// as they are.
			if(datalist[0].Count != 11)
			{
				throw new FormatException(Constant.COLUMN_COUNT_EXCEPTION);
			}

			//現在のデータを取得しておく
			var citem = DataManager.GetInstance().DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
			var uitem = DataManager.GetInstance().DataItem<UserDataItem>("ユーザデータ管理");

			var clist = citem.GetList();
			var ulist = uitem.GetList();

			var addclist = new List<CategoryData>();
			var addulist = new List<UserData>();
			var addslist = new List<SettlementData>();

			var duser = uitem.GetDefaultID();

			ulong order = 1;
			// First pass: queue each category name (column 2) and user name (column 10) that is
			// neither known nor already queued, so repeated names are added once.
			datalist.ForEach((row)=>{
				if((citem.GetID(row[2]) == 0) && (addclist.FindIndex(temp=>temp.Name==row[2]) == -1))
				{
					addclist.Add(new CategoryData(){
						Name=row[2],
						Order=clist.Select(cdata=>cdata.Order).DefaultIfEmpty(0UL).Max() + order++
					});
				}

				if((uitem.GetID(row[10]) == 0) && (addulist.FindIndex(temp=>temp.Name==row[10]) == -1))
				{
					addulist.Add(new UserData(){
						Name = row[10]
					});
				}
			});
			citem.UpdateData(addclist);
			uitem.UpdateData(addulist);


			// Reload after saving so FromCSV can resolve the newly added names to their database
			// IDs.
			clist = citem.GetList();
			ulist = uitem.GetList();
			
			datalist.ForEach((row)=>{
				var sdata = new SettlementData();
				sdata.FromCSV(row, clist, ulist, duser);
				addslist.Add(sdata);
			});

			UpdateData(addslist);
		}

		public void ExportCSV(RangeDateTime range, string filepath)
		{
			var slist = new List<SettlementData>();

			var citem = DataManager.GetInstance().DataItem<SettleCategoryDataItem>("精算カテゴリデータ管理");
			var uitem = DataManager.GetInstance().DataItem<UserDataItem>("ユーザデータ管理");

			// Walks month by month from StartDate while the date is still within EndDate, loading
			// each month's full list.
			for(var date = range.StartDate;date <= range.EndDate; date=date.FirstOfNextMonth())
			{
				slist.AddRange(GetList(date));
			}

			// Trims the whole months to the exact range before sorting.
			var filtered = slist.Where(data=>range.IsWithinRange(data.Date)).ToList();

			filtered.Sort();

			var header = new List<string>(){"日時","項目","カテゴリ","現金","クレジット","電子マネー","プリペイド","その他","回収","備考","ユーザ"};
			var strlist = filtered.ConvertAll(data=>data.ToCSV(citem.GetList(), uitem.GetList()));
			strlist.Insert(0, header);

			Csv.Write(strlist, filepath);
		}
	}
}
