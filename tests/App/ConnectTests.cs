using System.Linq;
using System.Windows.Forms;
using App.Data.Database;
using App.Manager;
using MySql.Data.MySqlClient;
using Xunit;

namespace AppTests
{
    /// <summary>データベース接続（直接、SSHトンネル経由）</summary>
    [Collection("DataManager")]
    public class ConnectTests
    {
        private static string[] Tables(string database)
        {
            using (var connection = new MySqlConnection($"server=127.0.0.1;port=3306;user id={TestProgram.DBUser};password={TestProgram.DBPassword};database={database};SslMode=None"))
            {
                connection.Open();
                var reader = new MySqlCommand("SHOW TABLES", connection).ExecuteReader();
                var list = new System.Collections.Generic.List<string>();
                while (reader.Read()) list.Add(reader.GetString(0));
                return list.OrderBy(name => name).ToArray();
            }
        }

        private static string StoredVersion()
        {
            return TestProgram.Manager.DataItem<DBDataItem>("データベースデータ管理").DataItem<DBSystemDataItem>("DBシステムデータ管理")
                .LoadData("DBバージョン", DBSystemDataItem.ColumnSystemData.tvalue) as string;
        }

        [Fact]
        public void Connect_CreatesDatabaseAndSeeds_SecondConnectionKeepsThem()
        {
            UiThread.Run(() =>
            {
                TestProgram.DropDatabase("spab_connect");
                using (var answerer = new DialogAnswerer())
                {
                    var form = TestProgram.Start("spab_connect", answerer: answerer);
                    Assert.Equal("MainPanel", TestProgram.Current(form));
                    Assert.Contains("データベース[spab_connect]を作成しますか？", answerer.Messages);
                    form.Close();
                }
                Assert.Equal(6, Tables("spab_connect").Length);

                using (var answerer = new DialogAnswerer())
                {
                    var form = TestProgram.Start("spab_connect", answerer: answerer);
                    Assert.Empty(answerer.Messages);
                    Assert.Equal(DataManagerDB.DBVERSION.ToString(), StoredVersion());
                    var categories = TestProgram.Manager.DataItem<App.Data.SettleCategoryDataItem>("精算カテゴリデータ管理").GetList();
                    Assert.Equal("未指定", categories.Single(c => c.ID == 1).Name);
                    Assert.Contains(categories, c => c.Name == "クレジットインポート");
                    Assert.Equal("未指定", TestProgram.Manager.DataItem<App.Data.UserDataItem>("ユーザデータ管理").GetName(1));
                    form.Close();
                }
                Assert.Equal(6, Tables("spab_connect").Length);
            });
        }

        [Fact]
        public void Connect_ThroughSSHTunnel_ReachesMainPanel()
        {
            UiThread.Run(() =>
            {
                TestProgram.DropDatabase("spab_ssh");
                var form = TestProgram.Start("spab_ssh", ssh: true);
                Assert.Equal("MainPanel", TestProgram.Current(form));
                Assert.Equal(DataManagerDB.DBVERSION.ToString(), StoredVersion());
                form.Close();
            });
        }

        [Fact]
        public void Connect_WrongPassword_StaysOnLoginPanel()
        {
            UiThread.Run(() =>
            {
                using (var answerer = new DialogAnswerer())
                {
                    var form = TestProgram.Start("spab_connect", password: "wrong", answerer: answerer);
                    Assert.Equal("LoginPanel", TestProgram.Current(form));
                    Assert.Contains(answerer.Messages, m => m.Contains("Access denied"));
                    form.Close();
                }
            });
        }
    }
}
