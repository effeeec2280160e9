using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Forms;
using App.Manager;
using Common.Dialog;
using MySql.Data.MySqlClient;
using Xunit;

namespace AppTests
{
    /// <summary>プログラムを起動し、接続パネルから接続するテスト用の手順</summary>
    internal static class TestProgram
    {
        public static string DBUser => Environment.GetEnvironmentVariable("SPAB_DB_USER") ?? "spab";
        public static string DBPassword => Environment.GetEnvironmentVariable("SPAB_DB_PASSWORD") ?? "spab";

        /// <summary>名前のコントロールを探す</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>データベースを削除する（テストごとに空のサーバから始める）</summary>
        public static void DropDatabase(string name)
        {
            using (var connection = new MySqlConnection($"server=127.0.0.1;port=3306;user id={DBUser};password={DBPassword};SslMode=None"))
            {
                connection.Open();
                new MySqlCommand($"DROP DATABASE IF EXISTS `{name}`", connection).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// MainFormを表示し、接続パネルに入力して接続する（UIスレッドで呼ぶ）
        /// </summary>
        /// <param name="ssh">SSHトンネル経由（127.0.0.1:2222のsshd、13306→3306）</param>
        public static MainForm Start(string database, bool ssh = false, string password = null, DialogAnswerer answerer = null)
        {
            var form = new MainForm();
            form.Show();
            Find<TextBox>(form, "ServerTxb").Text = "127.0.0.1";
            Find<NumericUpDown>(form, "PortNoNum").Value = 3306;
            Find<TextBox>(form, "DatabaseTxb").Text = database;
            Find<TextBox>(form, "UserTxb").Text = DBUser;
            Find<TextBox>(form, "PasswordTxb").Text = password ?? DBPassword;
            Find<CheckBox>(form, "UseSSHChk").Checked = ssh;
            if (ssh)
            {
                Find<TextBox>(form, "SSHHostTxb").Text = "127.0.0.1";
                Find<NumericUpDown>(form, "SSHPortNum").Value = 2222;
                Find<TextBox>(form, "SSHUserTxb").Text = "spabssh";
                Find<TextBox>(form, "SSHPasswordTxb").Text = "spabssh";
                Find<TextBox>(form, "KeyFileTxb").Text = "";
                Find<TextBox>(form, "LocalHostTxb").Text = "127.0.0.1";
                Find<NumericUpDown>(form, "LocalPortNum").Value = 13306;
                Find<TextBox>(form, "RemoteHostTxb").Text = "127.0.0.1";
                Find<NumericUpDown>(form, "RemotePortNum").Value = 3306;
            }
            using (answerer == null ? new DialogAnswerer() : null)
            {
                Find<Button>(form, "ConnectBtn").PerformClick();
            }
            return form;
        }

        /// <summary>接続済みのデータ管理</summary>
        public static DataManagerDB Manager => (DataManagerDB)Common.Manager.DataManager.GetInstance();

        /// <summary>表示中のパネル名</summary>
        public static string Current(Form form)
        {
            return form.Controls.OfType<Common.Panels.BasePanel>().Single(panel => panel.Visible).Name;
        }

        /// <summary>UIスレッドでプログラムを起動して接続し、本体を実行して閉じる</summary>
        public static void Run(string database, Action<MainForm> body, bool drop = true)
        {
            UiThread.Run(() =>
            {
                if (drop) DropDatabase(database);
                var form = Start(database);
                try
                {
                    Assert.Equal("MainPanel", Current(form));
                    body(form);
                }
                finally
                {
                    form.Close();
                }
            });
        }
    }

    /// <summary>開いたメッセージダイアログに自動で答え、そのメッセージを記録する</summary>
    internal class DialogAnswerer : IDisposable
    {
        public List<string> Messages = new List<string>();
        protected Timer m_timer = new Timer { Interval = 100 };

        public DialogAnswerer(DialogResult answer = DialogResult.OK)
        {
            m_timer.Tick += (sender, e) =>
            {
                foreach (var dlg in Application.OpenForms.OfType<MessageDialog>().Where(f => f.Visible).ToList())
                {
                    Messages.Add(TestProgram.Find<TextBox>(dlg, "MessageTxb").Text);
                    dlg.DialogResult = answer;
                }
            };
            m_timer.Start();
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
