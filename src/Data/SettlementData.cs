/*
 * Defines the data behind settlement records and users, plus the service that manages the user
 * list. SettlementDataType maps each settlement column enum to its display label by position in
 * one string array. UserData and SettlementData are serializable records that compare equal by ID
 * alone, sort by other fields, and convert to and from CSV rows. UserDataItem keeps the user list
 * in a CacheInfo cache and reloads it from the database user item when IsOld reports the cached
 * copy stale. Updates, deletions, CSV import and CSV export all go through that database item, and
 * the list is re-read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Common.Data;
using Common.Util;
using Common.Util.Convert;
using DateTime = System.DateTime;
using Common.Manager;
using App.Data.Database;

using App.Config;

namespace App.Data
{
    /// <summary>
    /// StringList and SettlementDataTypeEnum are matched by index: an enum value is its label's
    /// position in the array. A member added to one must be added at the same position in the
    /// other.
    /// </summary>
    public class SettlementDataType
    {
        public static string[] StringList = { "日時", "項目", "現金", "クレジット", "電子マネー", "プリペイド", "その他金額", "回収額", "備考", "無し" };
        public enum SettlementDataTypeEnum
        {
            Date,
            ItemName,
            CashAmount,
            CreditAmount,
            EMoneyAmount,
            PrePaidAmount,
            OtherAmount,
            ReturnAmount,
            Memo,
            None,
        }

        public static string GetString(SettlementDataTypeEnum value)
        {
            // Indexes directly by enum value. For example, CashAmount is 2 and gives the third
            // label.
            return StringList[(int)value];
        }
        public static string GetString(int value)
        {
            // An out-of-range number falls back to the first label instead of throwing. For
            // example, 42 and -1 both return the Date label.
            try { return StringList[value]; } catch { return StringList[0]; }
        }
        public static string GetString(string name)
        {
            // Matches the enum member name, not the display label, and ignores case, so
            // "cashamount" resolves to CashAmount. An unknown name makes Enum.Parse throw.
            return GetString((int)Enum.Parse(typeof(SettlementDataTypeEnum), name, true));
        }
        public static SettlementDataTypeEnum GetEnum(string str)
        {
            try
            {
                // Searches by display label, so this inverts GetString. An unmatched label gives
                // -1 from FindIndex and maps to Memo.
                int id = StringList.ToList().FindIndex((item) => { return item.Equals(str); });

                if(id < 0) { return SettlementDataTypeEnum.Memo; }

                return (SettlementDataTypeEnum)id;
            }
            catch { return SettlementDataTypeEnum.Memo; }
        }
        public static List<SettlementDataTypeEnum> GetList()
        {
            // Returns every member in declaration order, None included.
            return Enum.GetValues(typeof(SettlementDataTypeEnum)).Cast<SettlementDataTypeEnum>().ToList();
        }
    }

    /// <summary>
    /// A new instance has ID 0 and the placeholder name. UserDataItem treats ID 0 as a user not yet
    /// stored in the database.
    /// </summary>
    [Serializable()]
    public class UserData : IComparable<UserData>, IEquatable<UserData>, ISerializable
    {
        protected ulong m_id = default(ulong);
        protected string m_name = "未指定";
        protected DateTime m_lastupdate = DateTime.MinValue;

        public ulong ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public DateTime LastUpdate
        {
            get { return m_lastupdate; }
            set { m_lastupdate = value; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public UserData() { }

        /// <summary>
        /// シリアライズからの構築コンストラクタ。
        /// </summary>
        public UserData(SerializationInfo info, StreamingContext context)
        {
            m_id = (ulong)info.GetValue("m_id", typeof(ulong));
            m_name = (string)info.GetValue("m_name", typeof(string));
            m_lastupdate = (DateTime)info.GetValue("m_lastupdate", typeof(DateTime));
        }

        /// <summary>
        /// シリアライズ用データ取得処理。
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("m_id", m_id);
            info.AddValue("m_name", m_name);
            info.AddValue("m_lastupdate", m_lastupdate);
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        public int CompareTo(UserData other)
        {
            int relation;

            // Orders by ID first, then Name, then LastUpdate. The later keys only decide between
            // entries with equal IDs, such as several unsaved users at 0.
            relation = m_id.CompareTo(other.ID);
            if (relation != 0) return relation;

            relation = m_name.CompareTo(other.Name);
            if (relation != 0) return relation;

            relation = m_lastupdate.CompareTo(other.LastUpdate);
            return relation;
        }

        /// <summary>
        /// 一致判定
        /// </summary>
        public bool Equals(UserData other)
        {
            // Only ID counts, so two objects with different names but the same ID are equal.
            // GetHashCode uses the same field to stay consistent.
            return m_id == other.ID;
        }
        /// <summary>
        /// 一致判定
        /// </summary>
        public override bool Equals(object obj)
        {
            UserData other = obj as UserData;
            if(other == null) { return false; }

            return this.Equals(other);
        }
        /// <summary>
        /// /一致判定
        /// </summary>
        public override int GetHashCode()
        {
            return m_id.GetHashCode();
        }

        /// <summary>
        /// 文字列を出力する処理
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }

        public UserData Clone()
        {
            // Shallow copy. Every field is a value type or a string, so the copy shares no mutable
            // state with the original.
            return MemberwiseClone() as UserData;
        }

        public List<string> ToCSV()
        {
            // Writes only the name. FromCSV likewise sets only the name from the first column, so
            // an imported user keeps ID 0 until it is stored.
            return new List<string> { m_name };
        }

        public void FromCSV(List<string> strs)
        {
            int iCol = 0;
            m_name = strs[iCol++];
        }
    }

    public class UserDataItem : DataItemBase, IDisposable
    {
        /// <summary>
        /// The key under which the whole user list is cached; GetList, UpdateData and IsOld all
        /// read it.
        /// </summary>
        protected string m_cache_key = "user";
        protected CacheInfo<List<UserData>> m_cache = new CacheInfo<List<UserData>>(20971520, "user.cache");  //キャッシュの最大サイズ20MB

        public UserDataItem() { }
        public void Dispose()
        {
            m_cache.Dispose();
        }

        /// <summary>
        /// Subscriptions pass straight through to the cache's own CacheUpdated event.
        /// </summary>
        public event CacheInfo<List<UserData>>.CacheUpdatedHandler CacheUpdated
        {
            add { m_cache.CacheUpdated += value; }
            remove { m_cache.CacheUpdated -= value; }
        }

        /// <summary>
        /// ユーザデータリストを取得する。
        /// </summary>
        public List<UserData> GetList()
        {
            // The cache receives two delegates. One is a staleness check that asks the database
            // user item for its latest state and passes it to IsOld. The other is a loader that
            // reads users from that item and sorts them with UserData.CompareTo. The result is the
            // list the cache holds under m_cache_key.
            var dbdata = DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理");
            var user = dbdata.DataItem<DBUserDataItem>("DBユーザデータ管理");

            var data = m_cache.AddOrGet(
                m_cache_key,
                (uargs) =>
                {
                    return IsOld(user.LatestState());
                },
                null,
                (args) =>
                {
                    var result = user.LoadData();
                    result.Sort();
                    return result;
                },
                null
            );

            return data;
        }

        /// <summary>
        /// ユーザ名を取得する。
        /// </summary>
        public string GetName(ulong id)
        {
            var user = GetList().Find((data) => { return data.ID == id; });
            // An unknown ID yields the default UserData name rather than null.
            return user?.Name ?? (new UserData().Name);
        }
        /// <summary>
        /// ユーザIDを取得する。
        /// </summary>
        public ulong GetID(string name)
        {
            var user = GetList().Find((data) => { return data.Name == name; });
            // An unknown name yields 0, the default UserData ID. ImportCSV relies on 0 meaning the
            // name is not yet registered.
            return user?.ID ?? (new UserData().ID);
        }
        /// <summary>
        /// デフォルトユーザIDを取得する。
        /// </summary>
        public ulong GetDefaultID()
        {
            // If the stored default ID matches no user in the list, the setting is overwritten
            // with 1 and 1 is returned. For example, a stored 7 with users 1 to 3 resets to 1.
            var userdef = DataManager.GetInstance().SystemData.Get<ulong>("デフォルトユーザID");
            if (GetList().Find((data) => { return data.ID == userdef; }) == null)
            {
                DataManager.GetInstance().SystemData.Set("デフォルトユーザID", (ulong)1);
                return 1;
            }

            return userdef;
        }

        /// <summary>
        /// リストのデータを更新する。
        /// </summary>
        public List<UserData> UpdateData(List<UserData> list)
        {
            var updatelist = new List<UserData>();

            //データベースに登録されたデータと比較し、更新があったデータのみを更新リストに登録する。
            list.ForEach((data) =>
            {
                // Every entry passed in gets the current time, including entries that turn out
                // unchanged and are not sent to the database.
                data.LastUpdate = DateTime.Now;

                // ID 0 marks a new user, which is always sent.
                if (data.ID == 0) { updatelist.Add(data); return; }

                // Reads the cached list directly instead of calling GetList, so the list must
                // already be cached under m_cache_key. For example, with cached users 1:A and 2:B
                // and input 1:A, 2:C and 0:D, only 2:C and 0:D are sent.
                var cachedata = m_cache[m_cache_key].Find((c) => { return c.ID == data.ID; });
                if (cachedata == null) { updatelist.Add(data); return; }
                if (cachedata.Name != data.Name) { updatelist.Add(data); }
            });

            //ここからデータベースデータ全更新処理。
            var dbdata = DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理");
            var user = dbdata.DataItem<DBUserDataItem>("DBユーザデータ管理");

            // Sends only the changed subset. The GetList call that follows lets IsOld compare
            // against the new database state and reload.
            user.UpdateData(updatelist);

            return GetList();
        }
        /// <summary>
        /// リストのデータを削除する。
        /// </summary>
        public List<UserData> RemoveData(List<ulong> idlist)
        {
            var dbdata = DataManager.GetInstance().DataItem<DBDataItem>("データベースデータ管理");
            var user = dbdata.DataItem<DBUserDataItem>("DBユーザデータ管理");
            
            user.RemoveData(idlist);

            // The returned list comes from GetList, which reloads when IsOld sees the database
            // count or latest update change.
            return GetList();
        }

        /// <summary>
        /// 指定したリストが最新か判定する。
        /// </summary>
        protected bool IsOld(object[] dbstatus)
        {
            // An empty cached list is always treated as stale. This also keeps the Max call below
            // from running on an empty sequence, where it would throw.
            if (m_cache[m_cache_key].Count < 1) { return true; }

            //DBから取得した数が1件以上、かつ数が異なる。
            //[0]件数 [1]更新日付
            if((long)dbstatus[0] < 1) { return true; }
            // With 3 cached users and the database reporting 3 with the same newest LastUpdate,
            // IsOld returns false and the cached list is reused. A fourth database row makes the
            // counts 3 against 4 and forces a reload.
            if (m_cache[m_cache_key].Count != (long)dbstatus[0]) { return true; }

            //更新日付が異なる場合はリストが古い。
            return m_cache[m_cache_key].Max((settle) => { return settle.LastUpdate; }) != (DateTime)dbstatus[1];
        }

        public void ImportCSV(string filepath)
        {
            var csvdatas = Common.Util.Convert.Csv.Read(filepath, true, 0, int.MaxValue);
            if (csvdatas.Count < 1) { throw new Constant.DataNotFoundException(); }

            // Only the first row's column count is checked. A user file must have exactly one
            // column, the name, which is the single column ExportCSV writes.
            if (csvdatas[0].Count != 1) { throw new FormatException(Constant.COLUMN_COUNT_EXCEPTION); }

            //キャッシュを更新しておく。
            GetList();

            var addlist = new List<UserData>();
            csvdatas.ForEach((row) =>
            {
                // Names that GetID already resolves to a nonzero ID are skipped, and the FindIndex
                // check drops repeats within the file. For example, rows A, B, B with A already
                // stored add a single new B.
                if(GetID(row[0]) == 0)
                {
                    if(addlist.FindIndex((temp) => { return temp.Name == row[0]; }) == -1)
                    {
                        addlist.Add(new UserData { Name = row[0], });
                    }
                }
            });

            // Every queued entry has ID 0, so UpdateData sends all of them to the database.
            UpdateData(addlist);

            GetList();
        }

        public void ExportCSV(string filepath)
        {
            //キャッシュを更新しておく。
            var data = GetList();
            // Sorts by UserData.CompareTo, which compares ID first.
            data.Sort();

            var str = new List<string> { "名称" };
            var csvdatas = data.ConvertAll((user) => { return user.ToCSV(); });
            // The header row goes first, followed by one single-column row per user.
            csvdatas.Insert(0, str);

            Common.Util.Convert.Csv.Write(csvdatas, filepath);
        }
    }

    /// <summary>
    /// 決算情報クラス
    /// </summary>
    [Serializable()]
    public class SettlementData : IEquatable<SettlementData>, IComparable<SettlementData>, ISerializable
    {
        protected ulong m_id = default(ulong);                                      /// 決算情報ID要素(ulong)
        protected DateTime m_date = DateTime.Now;                                   /// 決算日時要素
        protected string m_item_name = string.Empty;                                /// 項目名要素
        /// <summary>
        /// Category and user IDs default to 1. FromCSV also uses 1 as the fallback when a category
        /// name is not found.
        /// </summary>
        protected ulong m_category_id = 1;                                          /// カテゴリ情報ID要素(ulong)
        protected decimal m_cashamount = default(decimal);                          /// 現金金額要素(decimal)
        protected decimal m_creditamount = default(decimal);                        /// クレジット金額要素(decimal)
        protected decimal m_emoneyamount = default(decimal);                        /// 電子マネー金額要素(decimal)
        protected decimal m_prepaidamount = default(decimal);                       /// プリペイド金額要素(decimal)
        protected decimal m_otheramount = default(decimal);                         /// その他金額要素(decimal)
        protected decimal m_returnamount = default(decimal);                        /// 返入金額要素(decimal)
        protected string m_memo = string.Empty;                                     /// 備考要素
        protected ulong m_userid = 1;                                               /// ユーザ情報ID要素(ulong)
        protected DateTime m_lastupdate = DateTime.MinValue;

        /// <summary>
        /// 決算情報IDの設定/取得処理
        /// </summary>
        public ulong ID
        {
            set { m_id = value; }
            get { return m_id; }
        }

        /// <summary>
        /// 決算年月日時の設定/取得処理
        /// </summary>
        public DateTime Date
        {
            set { m_date = value; }
            get { return m_date; }
        }

        /// <summary>
        /// 決算項目名の設定/取得処理
        /// </summary>
        public string ItemName
        {
            set { m_item_name = value; }
            get { return m_item_name; }
        }

        /// <summary>
        /// カテゴリ情報IDの設定/取得処理
        /// </summary>
        public ulong CategoryID
        {
            set { m_category_id = value; }
            get { return m_category_id; }
        }

        /// <summary>
        /// 現金金額の設定/取得処理
        /// </summary>
        public decimal CashAmount
        {
            set { m_cashamount = value; }
            get { return m_cashamount; }
        }

        /// <summary>
        /// クレジット金額の設定/取得処理
        /// </summary>
        public decimal CreditAmount
        {
            set { m_creditamount = value; }
            get { return m_creditamount; }
        }

        /// <summary>
        /// 電子マネー金額の設定/取得処理
        /// </summary>
        public decimal EMoneyAmount
        {
            set { m_emoneyamount = value; }
            get { return m_emoneyamount; }
        }

        /// <summary>
        /// プリペイド金額の設定/取得処理
        /// </summary>
        public decimal PrePaidAmount
        {
            set { m_prepaidamount = value; }
            get { return m_prepaidamount; }
        }

        /// <summary>
        /// その他金額の設定/取得処理
        /// </summary>
        public decimal OtherAmount
        {
            set { m_otheramount = value; }
            get { return m_otheramount; }
        }

        /// <summary>
        /// 返入金額の設定/取得処理
        /// </summary>
        public decimal ReturnAmount
        {
            set { m_returnamount = value; }
            get { return m_returnamount; }
        }

        /// <summary>
        /// 備考の設定/取得処理
        /// </summary>
        public string Memo
        {
            set { m_memo = value; }
            get { return m_memo; }
        }

        /// <summary>
        /// ユーザ情報IDの設定/取得処理
        /// </summary>
        public ulong UserID
        {
            set { m_userid = value; }
            get { return m_userid; }
        }

        public DateTime LastUpdate
        {
            get { return m_lastupdate; }
            set { m_lastupdate = value; }
        }

        public decimal PayAmount
        {
            get { return m_cashamount + m_creditamount + m_emoneyamount + m_otheramount - m_returnamount; }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SettlementData() { }

        /// <summary>
        /// シリアライズからの構築コンストラクタ。
        /// </summary>
        public SettlementData(SerializationInfo info, StreamingContext context)
        {
            // Keys mirror those written in GetObjectData one for one. Data stored without one of
            // these keys cannot be read by this constructor.
            m_id = (ulong)info.GetValue("m_id", typeof(ulong));
            m_date = (DateTime)info.GetValue("m_date", typeof(DateTime));
            m_item_name = (string)info.GetValue("m_item_name", typeof(string));
            m_category_id = (ulong)info.GetValue("m_category_id", typeof(ulong));
            m_cashamount = (decimal)info.GetValue("m_cashamount", typeof(decimal));
            m_creditamount = (decimal)info.GetValue("m_creditamount", typeof(decimal));
            m_emoneyamount = (decimal)info.GetValue("m_emoneyamount", typeof(decimal));
            m_prepaidamount = (decimal)info.GetValue("m_prepaidamount", typeof(decimal));
            m_otheramount = (decimal)info.GetValue("m_otheramount", typeof(decimal));
            m_returnamount = (decimal)info.GetValue("m_returnamount", typeof(decimal));
            m_memo = (string)info.GetValue("m_memo", typeof(string));
            m_userid = (ulong)info.GetValue("m_userid", typeof(ulong));
            m_lastupdate = (DateTime)info.GetValue("m_lastupdate", typeof(DateTime));
        }

        /// <summary>
        /// シリアライズ用データ取得処理。
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("m_id", m_id);
            info.AddValue("m_date", m_date);
            info.AddValue("m_item_name", m_item_name);
            info.AddValue("m_category_id", m_category_id);
            info.AddValue("m_cashamount", m_cashamount);
            info.AddValue("m_creditamount", m_creditamount);
            info.AddValue("m_emoneyamount", m_emoneyamount);
            info.AddValue("m_prepaidamount", m_prepaidamount);
            info.AddValue("m_otheramount", m_otheramount);
            info.AddValue("m_returnamount", m_returnamount);
            info.AddValue("m_memo", m_memo);
            info.AddValue("m_userid", m_userid);
            info.AddValue("m_lastupdate", m_lastupdate);
        }

        /// <summary>
        /// 比較処理
        /// </summary>
        public int CompareTo(SettlementData other)
        {
            int relation;

            // Sorts chronologically, then by item name, category ID and finally ID, so entries at
            // the same moment still get a repeatable order.
            relation = m_date.CompareTo(other.Date);
            if (relation != 0) return relation;

            relation = m_item_name.CompareTo(other.ItemName);
            if (relation != 0) return relation;

            relation = m_category_id.CompareTo(other.CategoryID);
            if (relation != 0) return relation;

            relation = m_id.CompareTo(other.ID);
            return relation;
        }

        /// <summary>
        /// 一致判定
        /// </summary>
        public bool Equals(SettlementData other)
        {
            // Identity is ID alone. Two records that both have ID 0, for example two unsaved ones,
            // count as equal.
            return m_id == other.ID;
        }
        /// <summary>
        /// 一致判定
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SettlementData;
            if (other == null) { return false; }

            return this.Equals(other);
        }
        /// <summary>
        /// /一致判定
        /// </summary>
        public override int GetHashCode()
        {
            return m_id.GetHashCode();
        }

        public SettlementData Clone()
        {
            // Shallow copy. All fields are value types or strings, so edits to the copy do not
            // reach the original.
            return MemberwiseClone() as SettlementData;
        }

        /// <summary>
        /// CSVデータへ変換する。
        /// </summary>
        public List<string> ToCSV(List<CategoryData> clist, List<UserData> ulist)
        {
            // Writes eleven columns in this order: date as yyyy/MM/dd HH:mm:ss, item name,
            // category name, the six amounts from cash to return, memo, and user name. This is the
            // layout FromCSV reads back.
            var data = new List<string> { m_date.ToString("yyyy/MM/dd HH:mm:ss"), m_item_name, };

            var cat = clist.Find((cdata) => { return cdata.ID == m_category_id; });
            // Category and user IDs are written as names. An ID missing from clist gets the
            // default CategoryData name, and a user ID missing from ulist gets the default
            // UserData name.
            data.Add(cat?.Name ?? (new CategoryData()).Name);

            data.Add(m_cashamount.ToString());
            data.Add(m_creditamount.ToString());
            data.Add(m_emoneyamount.ToString());
            data.Add(m_prepaidamount.ToString());
            data.Add(m_otheramount.ToString());
            data.Add(m_returnamount.ToString());
            data.Add(m_memo);

            var user = ulist.Find((udata) => { return udata.ID == m_userid; });
            data.Add(user?.Name ?? (new UserData()).Name);

            return data;
        }

        /// <summary>
        /// CSVデータから設定する。
        /// </summary>
        public void FromCSV(List<string> strs, List<CategoryData> clist, List<UserData> ulist, ulong defaultuser)
        {
            // Reads the eleven columns ToCSV writes, in the same order. ID and LastUpdate are not
            // set, so the record keeps whatever values it already had.
            int iCol = 0;

            //変換できなければ処理を終了する
            try { m_date = Common.Util.Convert.DateTime.FromString(strs[iCol++]); } catch (Exception ex) { throw new FormatException("日時の変換に失敗しました。" + Environment.NewLine + "yyyy/MM/dd HH:mm:ss 形式のデータに変換してください。" + Environment.NewLine, ex); }

            m_item_name = strs[iCol++];
            // The predicate reads strs[iCol] and iCol is advanced only afterwards, because an
            // increment inside the lambda would move the index once per element tested. An unknown
            // category name falls back to ID 1.
            var cat = clist.Find((cdata) => { return cdata.Name == strs[iCol]; });
            m_category_id = cat?.ID ?? 1;
            ++iCol;

            // decimal.Parse throws FormatException on a non-numeric cell, and unlike the date
            // error it is not wrapped. Fields assigned before the failing cell keep their new
            // values.
            m_cashamount = decimal.Parse(strs[iCol++]);
            m_creditamount = decimal.Parse(strs[iCol++]);
            m_emoneyamount = decimal.Parse(strs[iCol++]);
            m_prepaidamount = decimal.Parse(strs[iCol++]);
            m_otheramount = decimal.Parse(strs[iCol++]);
            m_returnamount = decimal.Parse(strs[iCol++]);
            m_memo = strs[iCol++];

            // Uses the same capture rule as the category lookup. An unknown user name takes
            // defaultuser instead of a fixed ID.
            var user = ulist.Find((udata) => { return udata.Name == strs[iCol]; });
            m_userid = user?.ID ?? defaultuser;
            ++iCol;
        }
    }
}
