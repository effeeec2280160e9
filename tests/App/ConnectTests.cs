/*
 * Integration tests that start the program against a live database server and check connecting:
 * creating and seeding a missing database, a second start with no prompts, reaching the main panel
 * through an SSH tunnel, rejecting a wrong password, and reconnecting after the connection is
 * closed. Each test drives the forms through the TestProgram helpers while a DialogAnswerer
 * collects the messages of the dialogs shown. The named collection keeps these tests from running
 * in parallel with others in it, since they share the static TestProgram.Manager.
 */
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using App.Data.Database;
using App.Manager;
using App.Manager.Database;
using MySql.Data.MySqlClient;
using Xunit;

namespace AppTests
{
    /// <summary>データベース接続（直接、SSHトンネル経由）</summary>
    [Collection("DataManager")]
    public class ConnectTests
    {
        /// <summary>
        /// Opens its own direct connection to the local server with the test credentials, apart
        /// from the program's DBManager, and returns the database's table names sorted by name.
        /// </summary>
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

        /// <summary>
        /// The stored version is read through the database data item's system data item. The as
        /// cast gives null if the stored value is not a string.
        /// </summary>
        private static string StoredVersion()
        {
            return TestProgram.Manager.DataItem<DBDataItem>("データベースデータ管理").DataItem<DBSystemDataItem>("DBシステムデータ管理")
                .LoadData("DBバージョン", DBSystemDataItem.ColumnSystemData.tvalue) as string;
        }

        /// <summary>ローカルのポートが接続を受け付けるか</summary>
        private static bool Listening(int port)
        {
            // A completed TCP connect means something listens on that local port. A refused
            // connect surfaces as a SocketException and gives false, and any other exception still
            // propagates.
            try
            {
                using (new TcpClient("127.0.0.1", port)) return true;
            }
            catch (SocketException)
            {
                return false;
            }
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
                // The first run leaves six tables. The second run below checks the same count, so
                // starting again against the existing database creates no extra tables.
                Assert.Equal(6, Tables("spab_connect").Length);

                using (var answerer = new DialogAnswerer())
                {
                    var form = TestProgram.Start("spab_connect", answerer: answerer);
                    // An existing database raises no dialog at all, so any prompt on this start
                    // fails the test.
                    Assert.Empty(answerer.Messages);
                    Assert.Equal(DataManagerDB.DBVERSION.ToString(), StoredVersion());
                    // These are the seed rows written when the database was created: category 1
                    // and user 1 are the unspecified entries, alongside a credit import category.
                    var categories = TestProgram.Manager.DataItem<App.Data.SettleCategoryDataItem>("精算カテゴリデータ管理").GetList();
                    Assert.Equal("未指定", categories.Single(c => c.ID == 1).Name);
                    Assert.Contains(categories, c => c.Name == "クレジットインポート");
                    Assert.Equal("未指定", TestProgram.Manager.DataItem<App.Data.UserDataItem>("ユーザデータ管理").GetName(1));
                    // サーバがTLSに対応していれば、接続は暗号化される
                    var cipher = TestProgram.Manager.DBManager.Execute("SHOW SESSION STATUS LIKE 'Ssl_cipher'", DBManager.SQLExecuteType.Reader).GetRowData(0)[1];
                    // This requires a non-empty session cipher, so it fails against a server that
                    // offers no TLS.
                    Assert.NotEqual("", cipher);
                    form.Close();
                }
                Assert.Equal(6, Tables("spab_connect").Length);
            });
        }

        [Fact]
        public void Connect_ThroughSSHTunnel_ReachesMainPanel_RetryStopsTheOldForward()
        {
            UiThread.Run(() =>
            {
                TestProgram.DropDatabase("spab_ssh");
                using (var answerer = new DialogAnswerer())
                {
                    // DBのパスワードを誤っても、SSH接続と転送（13306）は始まっている
                    var form = TestProgram.Start("spab_ssh", ssh: true, password: "wrong", answerer: answerer);
                    Assert.Equal("LoginPanel", TestProgram.Current(form));
                    Assert.True(Listening(13306));

                    // 転送元ポートを変えて接続し直すと、前の転送は止まる
                    TestProgram.Find<NumericUpDown>(form, "LocalPortNum").Value = 13307;
                    TestProgram.Find<TextBox>(form, "PasswordTxb").Text = TestProgram.DBPassword;
                    // Retrying with local port 13307 and the right password must stop the forward
                    // on 13306, which the closing Listening check confirms.
                    TestProgram.Find<Button>(form, "ConnectBtn").PerformClick();
                    Assert.Equal("MainPanel", TestProgram.Current(form));
                    Assert.Equal(DataManagerDB.DBVERSION.ToString(), StoredVersion());
                    Assert.False(Listening(13306));
                    form.Close();
                }
            });
        }

        [Fact]
        public void Connect_WrongPassword_StaysOnLoginPanel()
        {
            UiThread.Run(() =>
            {
                using (var answerer = new DialogAnswerer())
                {
                    // spab_connect is not dropped first, because the wrong password is rejected at
                    // login whether or not that database exists.
                    var form = TestProgram.Start("spab_connect", password: "wrong", answerer: answerer);
                    Assert.Equal("LoginPanel", TestProgram.Current(form));
                    Assert.Contains(answerer.Messages, m => m.Contains("Access denied"));
                    form.Close();
                }
            });
        }

        [Fact]
        public void LostConnection_ReconnectsWithDialogsOnMainForm_ResetTableWithoutSeed()
        {
            TestProgram.Run("spab_reconnect", form =>
            {
                var db = TestProgram.Manager.DBManager;
                // 切断中にデータベースが無くなっていれば、再接続で作成を尋ねる
                db.CloseConnection();
                TestProgram.DropDatabase("spab_reconnect");
                using (var answerer = new DialogAnswerer())
                {
                    // Execute reconnects by itself after CloseConnection. With the database
                    // dropped, the create prompt appears and the query still returns a value.
                    Assert.NotNull(db.Execute("SELECT 1", DBManager.SQLExecuteType.Scalar));
                    Assert.Contains("データベース[spab_reconnect]を作成しますか？", answerer.Messages);
                }

                // 再接続に失敗すれば、エラーを表示して結果はnull
                db.CloseConnection();
                var info = (TestProgram.Manager.DataItem("データベース情報管理") as DBInfoItem).DBInfo;
                // The connection settings stay the same except for the password, so the next
                // reconnect fails.
                info.SetInfo(info.Server, info.PortNo, info.Database, info.User, "wrong", false);
                using (var answerer = new DialogAnswerer())
                {
                    Assert.Null(db.Execute("SELECT 1", DBManager.SQLExecuteType.Scalar));
                    Assert.Contains(answerer.Messages, m => m.Contains("Access denied"));
                }
                // This restores the real password. Without it, the ResetTable step below could not
                // reconnect.
                info.SetInfo(info.Server, info.PortNo, info.Database, info.User, TestProgram.DBPassword, false);

                // 初期データの無いテーブルも作り直せる
                using (new DialogAnswerer())
                {
                    // The DialogAnswerer in scope answers any dialog raised during the reset.
                    // Settlement data is the table recreated without seed rows.
                    Assert.True(db.ResetTable(new DBSettlementDataItem()));
                }
            });
        }
    }
}
