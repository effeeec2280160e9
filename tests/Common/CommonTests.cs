/*
 * Exercises the process-wide data manager, the fiscal-year date helpers, encrypted item
 * persistence, the file-backed cache and CSV reading and writing. Constructing TestManager
 * supplies fixed crypt settings. The ManagerTests assert that the newest manager becomes the
 * instance returned by GetInstance, so they share one xUnit collection and do not run in parallel
 * with each other. The cache and CSV tests work on temporary files and delete them at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common.Data;
using Common.Manager;
using Common.Util.Convert;
using Xunit;
using DateTime = System.DateTime;

namespace CommonTests
{
    /// <summary>暗号情報を設定するだけのデータ管理</summary>
    internal class TestManager : DataManager
    {
        /// <summary>
        /// Fixed values, so an item frozen and then recycled within one test works from the same
        /// crypt settings.
        /// </summary>
        protected override void SetCryptInfo()
        {
            m_cryptpassword = "test-password";
            m_cryptsalt = "test-salt-0123";
        }
    }

    [Serializable]
    public class Payload
    {
        public string Text;
    }

    /// <summary>暗号化ファイルに Payload を保存するアイテム</summary>
    internal class TestCryptItem : NonvolatileCryptDataItem
    {
        public override string FileName { get; set; }
        public Payload Data;
        /// <summary>
        /// The result of Load is cast with as, so a failed load or a non-Payload result leaves Data
        /// null and returns false.
        /// </summary>
        public override bool Recycle() { Data = Load() as Payload; return Data != null; }
        public override bool Freeze() { return Save(Data); }
    }

    /// <summary>データ管理（プロセス共通のシングルトン）を作るテスト</summary>
    [Collection("DataManager")]
    public class ManagerTests
    {
        /// <summary>
        /// Each call builds a fresh manager and stores the start month in its SystemData. The
        /// static fiscal-year helpers called afterwards are expected to follow that month.
        /// </summary>
        private static void NewManager(int startMonth)
        {
            new TestManager().SystemData.Set("年度開始月", startMonth);
        }

        [Fact]
        public void FiscalYear_EdgesForStartMonths4And1()
        {
            // With start month 4, 2021-03-31 23:59:59 still belongs to fiscal 2020. 2022-01-15
            // falls in fiscal 2021, which runs from 2021-04-01 to 2022-03-31.
            NewManager(4);
            Assert.Equal(2020, Common.Util.Convert.DateTime.GetFiscalYear(new DateTime(2021, 3, 31, 23, 59, 59)));
            Assert.Equal(2021, Common.Util.Convert.DateTime.GetFiscalYear(new DateTime(2021, 4, 1)));
            Assert.Equal(new DateTime(2021, 4, 1), Common.Util.Convert.DateTime.FirstOfFiscalYear(2021));
            Assert.Equal(new DateTime(2021, 4, 1), Common.Util.Convert.DateTime.FirstOfFiscalYear(new DateTime(2022, 1, 15)));
            Assert.Equal(new DateTime(2022, 3, 31), Common.Util.Convert.DateTime.LastOfFiscalYear(2021));

            // With start month 1, the fiscal year matches the calendar year, up to the last hour
            // of 31 December.
            NewManager(1);
            Assert.Equal(2021, Common.Util.Convert.DateTime.GetFiscalYear(new DateTime(2021, 1, 1)));
            Assert.Equal(2021, Common.Util.Convert.DateTime.GetFiscalYear(new DateTime(2021, 12, 31, 23, 0, 0)));
            Assert.Equal(new DateTime(2021, 1, 1), Common.Util.Convert.DateTime.FirstOfFiscalYear(2021));
            Assert.Equal(new DateTime(2021, 12, 31), Common.Util.Convert.DateTime.LastOfFiscalYear(2021));
        }

        [Fact]
        public void SystemDataIsKeptAcrossManagers()
        {
            // A time-based value makes a match left over from an earlier run unlikely.
            var value = (ulong)DateTime.Now.Ticks;
            var first = new TestManager();
            first.SystemData.Set("テスト値", value);
            // The value must outlive the disposed manager, and the second manager must take over
            // as the singleton.
            first.Dispose();

            var second = new TestManager();
            Assert.Same(second, DataManager.GetInstance());
            Assert.True(second.SystemData.IsContains("テスト値"));
            Assert.Equal(value, second.SystemData.Get<ulong>("テスト値"));
        }

        [Fact]
        public void CryptItemSavesAndLoads()
        {
            // Created only for its effect as the current manager, which the crypt item is expected
            // to use when saving and loading.
            new TestManager();
            var path = Path.GetTempFileName();
            var item = new TestCryptItem { FileName = path, Data = new Payload { Text = "秘密の設定" } };
            Assert.True(item.Freeze());
            // The plaintext must not appear in the saved file.
            Assert.DoesNotContain("秘密", File.ReadAllText(path));

            var loaded = new TestCryptItem { FileName = path };
            Assert.True(loaded.Recycle());
            Assert.Equal("秘密の設定", loaded.Data.Text);

            // Arbitrary bytes must make Recycle return false rather than throw.
            File.WriteAllBytes(path, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 });
            Assert.False(loaded.Recycle());
            File.Delete(path);
            // A missing file must also fail and leave Data null.
            Assert.False(loaded.Recycle());
            Assert.Null(loaded.Data);
        }
    }

    public class CacheAndCsvTests
    {
        [Fact]
        public void CacheReloadsOnlyWhenStale()
        {
            var path = Path.GetTempFileName();
            // The file is removed so that the cache starts with no backing file.
            File.Delete(path);
            var cache = new CacheInfo<List<int>>(20971520f, path);
            var loads = 0;
            var oldChecks = 0;
            var raised = new List<string>();
            cache.CacheUpdated += (key, data) => raised.Add(key + ":" + data.Count);

            // A key that is not present reads as an empty list, not as null or an exception.
            Assert.Empty(cache["201904"]);
            // On the first add, the staleness check is not called (oldChecks stays 0). The loader
            // runs, and CacheUpdated reports "key:count", here "201904:1".
            Assert.Equal(new List<int> { 1 }, cache.AddOrGet("201904", a => { oldChecks++; return false; }, null, a => { loads++; return new List<int> { 1 }; }));
            Assert.Equal(0, oldChecks);
            Assert.Equal(new[] { "201904:1" }, raised);

            // The check returns false, so the cached list is kept and the loader is skipped: loads
            // stays 1.
            cache.AddOrGet("201904", a => { oldChecks++; return false; }, null, a => { loads++; return new List<int>(); });
            Assert.Equal(1, loads);
            // The check returns true, so the loader runs again: loads becomes 2 and the entry now
            // holds two items.
            cache.AddOrGet("201904", a => { oldChecks++; return true; }, null, a => { loads++; return new List<int> { 1, 2 }; }, null);
            Assert.Equal(2, loads);
            Assert.Equal(2, oldChecks);
            Assert.Equal(2, cache["201904"].Count);
            File.Delete(path);
        }

        [Fact]
        public void CacheFileSharedByTwoInstances()
        {
            var path = Path.GetTempFileName();
            File.Delete(path);
            // Two caches write to the same path. After both are disposed, a fresh cache must see
            // both entries, so the second save must not drop the first one's key.
            var settle = new CacheInfo<List<int>>(20971520f, path);
            var income = new CacheInfo<List<int>>(20971520f, path);
            settle.Add("settle", new List<int> { 1 });
            income.Add("income", new List<int> { 2 });
            settle.Dispose();
            income.Dispose();

            var reloaded = new CacheInfo<List<int>>(20971520f, path);
            Assert.Equal(new List<int> { 1 }, reloaded["settle"]);
            Assert.Equal(new List<int> { 2 }, reloaded["income"]);
            File.Delete(path);
        }

        [Fact]
        public void CsvRoundTripSkipsHeader()
        {
            var path = Path.GetTempFileName();
            var rows = new List<List<string>> {
                new List<string> { "日時", "項目" },
                new List<string> { "a,b", "say \"hi\"\r\nnext" },
                new List<string> { "x", "" },
            };
            Csv.Write(rows, path);

            // Fields with a comma, quotes and CRLF must survive the round trip. The default Read
            // drops the first (header) row.
            Assert.Equal(rows.GetRange(1, 2), Csv.Read(path));
            // These arguments are expected to return only the first data row.
            Assert.Equal(rows.GetRange(1, 1), Csv.Read(path, false, 1, 1));
            File.Delete(path);
        }
    }
}
