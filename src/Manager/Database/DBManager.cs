/*
 * Owns a single MySQL connection and at most one open transaction, and runs SQL on it for the rest
 * of the program. StartConnection reads the connection settings from the shared DataManager and
 * opens the connection. Init then makes sure the configured database exists (asking the user
 * before creating it), switches to it, and lets CheckTables create any tables missing from
 * DBDataItem's list. Execute is the common entry point: it reopens a closed connection on demand,
 * runs the statement in one of three modes and wraps the outcome in an SQLResult. Errors are
 * logged with their whole inner-exception chain, and failures in StartConnection and Execute also
 * show a message dialog.
 */
using App.Data.Database;
using Common.Dialog;
using Common.Manager;
using Common.Util.Log;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace App.Manager.Database
{
    public class DBManager : IDisposable
    {
        /// <summary>
        /// One connection object is reused for the manager's whole lifetime. StartConnection only
        /// closes it and replaces its connection string, and Dispose is the only place it is
        /// disposed.
        /// </summary>
        protected MySqlConnection m_connection = new MySqlConnection();
        /// <summary>
        /// The transaction in progress, or null. BeginTransaction, CloseConnection and Dispose each
        /// roll back any leftover transaction before going on.
        /// </summary>
        protected MySqlTransaction m_transaction = null;

        /// <summary>
        /// A random number from 0 to 999 that tags each transaction's begin, commit and rollback
        /// log lines so they can be matched up. It is -1 until the first transaction.
        /// </summary>
        protected int m_transactionid = -1;

        public DBManager()
        {
            // Every open, close or break of the connection is logged through
            // Connection_StateChange.
            m_connection.StateChange += Connection_StateChange;
        }

        public void Dispose()
        {
            // An unfinished transaction is rolled back before disconnecting, so work that was
            // never committed is discarded.
            if (m_transaction != null)
            {
                m_transaction.Rollback();
                m_transaction = null;
            }
            //切断
            CloseConnection();
            m_connection.Dispose();
        }

        private void Connection_StateChange(object sender, StateChangeEventArgs e)
        {
            Logger.Log($"DB接続状態が変化しました。[{e.OriginalState}] -> [{e.CurrentState}]", Logger.LogType.Database);
        }

        /// <summary>
        /// DBに接続する
        /// </summary>
        /// <param name="owner">ダイアログの親コントロール</param>
        /// <returns>成否</returns>
        public bool StartConnection(Control owner)
        {
            // Connection settings come from the data item registered under this name. When no
            // settings are stored, StartConnection gives up with false.
            var info = DataManager.GetInstance().DataItem("データベース情報管理") as DBInfoItem;
            if(info.DBInfo == null)
            {
                return false;
            }

            var dbinfo = info.DBInfo;

            try
            {
                // The connection must be closed before its connection string can be replaced, so
                // any previous session and its open transaction are ended first.
                CloseConnection();
                // Pooling=False means each Close really ends the server session. SslMode=Preferred
                // uses TLS when the server offers it.
                m_connection.ConnectionString = $"server={dbinfo.Server};port={dbinfo.PortNo};user id={dbinfo.User};Password={dbinfo.Password};persist security info=True;Pooling=False;SslMode = Preferred";
                m_connection.Open();
                Logger.Log("データベース接続を開始しました。", Logger.LogType.Database);

                // After opening, the result depends on Init. A declined database creation or a
                // failed table check yields false even though the connection stays open.
                return Init(dbinfo, owner);
            }
            catch (MySqlException err)
            {
                // MySQL errors go through the local Log, which adds the server error number and
                // inner exceptions. Other exceptions use the plain logger.
                Log(err);

                // The dialog is shown through owner.Invoke so that it runs on the owner control's
                // UI thread, which lets this method be called from a worker thread. Invoke waits
                // until the dialog closes, so the using block disposes it only afterwards.
                using (var dlg = new MessageDialog(err.Message))
                {
                    dlg.TopMost = true;
                    owner.Invoke(new MethodInvoker(() => { dlg.ShowDialog(owner); }));
                }
            }
            catch (Exception exp)
            {
                Logger.Log(exp);

                using (var dlg = new MessageDialog(exp.Message))
                {
                    dlg.TopMost = true;
                    owner.Invoke(new MethodInvoker(() => { dlg.ShowDialog(owner); }));
                }
            }

            // Reached only after an exception has been logged and shown to the user.
            return false;
        }

        /// <summary>
        /// DBから切断する
        /// </summary>
        public void CloseConnection()
        {
            // Ending the connection also ends any open transaction by rolling it back.
            if(m_transaction != null)
            {
                m_transaction.Rollback();
                m_transaction = null;
            }

            // A broken connection is closed too, since the connection string can only be set on a
            // closed one.
            if (m_connection.State != System.Data.ConnectionState.Closed)
            {
                m_connection.Close();
                Logger.Log("データベースから切断しました。", Logger.LogType.Database);
            }
        }

        /// <summary>
        /// 切断されているか
        /// </summary>
        /// <returns>成否</returns>
        public bool IsClosed()
        {
            // Broken counts as closed, so Execute will try to reconnect after a dropped link.
            return m_connection.State == System.Data.ConnectionState.Broken
                || m_connection.State == System.Data.ConnectionState.Closed;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="dbinfo">データベース情報</param>
        /// <returns>成否</returns>
        protected bool Init(DBInfo dbinfo, Control owner)
        {
            //DBが存在しない場合は作成を促す
            if (!ExistDatabase(dbinfo))
            {
                // The question is asked on the owner's UI thread via Invoke. The lambda sets
                // result, which is read once Invoke returns, since Invoke waits for the dialog.
                using (var dlg = new YesNoDialog($"データベース[{dbinfo.Database}]を作成しますか？"))
                {
                    dlg.TopMost = true;
                    bool result = true;
                    owner.Invoke(new MethodInvoker(() =>
                    {
                        // Any answer other than OK declines creation, and Init then returns false
                        // without creating anything.
                        if (dlg.ShowDialog(owner) == DialogResult.OK)
                        {
                            //作成
                            CreateDatabase(dbinfo.Database);
                        }
                        else
                        {
                            result = false;
                        }
                    }));
                    if (!result)
                    {
                        return false;
                    }
                }
            }

            //カレントディレクトリをDBに設定する
            Execute($"use {QuoteIdentifier(dbinfo.Database)}");

            //テーブルを確認して作成する
            if (!CheckTables())
            {
                // Reached when the user declines a differing table list, or when a missing table
                // cannot be created or initialized.
                return false;
            }

            return true;
        }

        /// <summary>
        /// DBが存在するか
        /// </summary>
        /// <param name="dbinfo">データベース情報</param>
        /// <returns>成否</returns>
        protected bool ExistDatabase(DBInfo dbinfo)
        {
            string sql = "show databases;";

            //DBの一覧を取得して存在をチェックします

            var res = Execute(sql, SQLExecuteType.Reader);
            // show databases returns one row per database. The first column holds the names, and
            // the configured name must equal one of them.
            var dblist = res.GetColumnData(0);
            return dblist.Contains(dbinfo.Database);
        }

        /// <summary>
        /// データベースを作成する
        /// </summary>
        /// <param name="dbname"></param>
        /// <returns></returns>
        public bool CreateDatabase(string dbname)
        {
            // IF NOT EXISTS makes this do nothing when the database already exists. Otherwise the
            // database is created with a quoted name and defaults to utf8 with utf8_general_ci
            // collation.
            Execute($"CREATE DATABASE IF NOT EXISTS {QuoteIdentifier(dbname)} DEFAULT CHARACTER SET utf8 COLLATE utf8_general_ci ;");
            return true;
        }

        /// <summary>
        /// 識別子をバッククォートで囲む
        /// </summary>
        /// <param name="name">識別子</param>
        /// <returns>囲んだ識別子</returns>
        protected static string QuoteIdentifier(string name)
        {
            // Doubles every embedded backquote and wraps the result in backquotes, so my`db
            // becomes `my``db`. Null is treated as an empty name.
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }

        ///<summary>
        /// テーブル構成のチェックと作成
        ///</summary>
        protected bool CheckTables()
        {
            // Tables are compared only when the data item registered under this name is a
            // DBDataItem. Otherwise the check simply passes.
            var dbdata = DataManager.GetInstance().DataItem("データベースデータ管理") as DBDataItem;
            if (dbdata != null)
            {
                // SequenceEqual compares element by element against the sorted names from
                // GetTableList. Any extra, missing or renamed table, or a different order in
                // dbdata's list, counts as a difference.
                var tablelist = GetTableList();
                //テーブル構成のチェック
                if (!tablelist.SequenceEqual(dbdata.GetTableList()))
                {
                    // A database with no tables at all is not asked about, and its tables are
                    // simply created. The user must confirm only when some tables already exist.
                    if(tablelist.Count > 0)
                    {
                        //テーブル構成が異なる場合はダイアログを表示して確認を求める
                        using (var dlg = new YesNoDialog())
                        {
                            dlg.Message = "テーブル構成が異なります。\r\n続行しますか？";
                            dlg.Height -= 100;
                            var form = DataManager.GetInstance().MainForm;
                            bool res = true;
                            MethodInvoker method = new MethodInvoker(() =>
                            {
                        //「いいえ」を選択したらfalse
                        if (dlg.ShowDialog(form) != DialogResult.OK)
                                {
                                    res = false;
                                }
                            });
                            // The dialog runs on the main form's thread: through Invoke when
                            // called from another thread, and directly when already on that
                            // thread.
                            if (form.InvokeRequired)
                            {
                                form.Invoke(method);
                            }
                            else
                            {
                                method();
                            }
                            if (!res)
                            {
                                return false;
                            }
                        }
                    }

                    //テーブル構成が異なるのでテーブルを作成する
                    foreach (var item in dbdata.DBItem.Values)
                    {
                        // Only tables missing from the database are created. Tables that already
                        // exist are left untouched.
                        if (!tablelist.Contains(item.TableName))
                        {
                            try
                            {
                                //トランザクション開始
                                BeginTransaction();
                                //テーブルを作成
                                var sql = item.CreateTable();
                                // CreateTable may return null. In that case no statement is run,
                                // but the table still goes through initialization and commit.
                                if (sql != null)
                                {
                                    Execute(sql);
                                }
                            }
                            catch (Exception err)
                            {
                                Logger.Log($"テーブルの作成に失敗しました。[{item.TableName}]", Logger.LogType.Database);
                                Log(err);

                                //作成失敗
                                RollBack();
                                // A creation error rolls back the open transaction and fails the
                                // whole check. Tables committed in earlier passes of the loop stay
                                // in place.
                                return false;
                            }

                            try
                            {
                                //テーブルを初期化
                                List<MySqlParameter> paramlist;
                                // Initialize returns the initial-data SQL and its parameters. Null
                                // means nothing is run.
                                string initsql = item.Initialize(out paramlist);
                                if (initsql != null)
                                {
                                    Execute(initsql, paramlist);
                                }
                            }
                            catch (Exception err)
                            {
                                Logger.Log($"テーブルの初期化に失敗しました。[{item.TableName}]", Logger.LogType.Database);
                                Log(err);

                                //初期化失敗
                                RollBack();
                                // If initialization fails, the new table is dropped so that the
                                // next CheckTables sees it as missing and creates it again. A
                                // failed drop is only logged.
                                try
                                {
                                    Execute($"DROP TABLE {item.TableName} ;");
                                }
                                catch (Exception exp)
                                {
                                    Logger.Log($"テーブルの削除に失敗しました。[{item.TableName}]", Logger.LogType.Database);
                                    Log(exp);
                                }
                                return false;
                            }

                            //作成完了
                            Commit();
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// テーブルの一覧を取得する
        /// </summary>
        /// <returns></returns>
        protected List<string> GetTableList()
        {
            string sql = "show tables;";

            var res = Execute(sql, SQLExecuteType.Reader);
            //名前順にソートして返す
            var list = res.GetColumnData(0).ConvertAll((name) => (string)name);
            // Sorted ascending so that CheckTables can compare the list in order against the
            // expected table list.
            list.Sort();
            return list;
        }

        /// <summary>
        /// テーブルが存在するか
        /// </summary>
        /// <returns></returns>
        protected bool ExistTable(string tablename)
        {
            //DBの一覧を取得して存在をチェックします

            var list = GetTableList();
            // Each call re-reads the full table list from the server.
            return list.Contains(tablename);
        }

        /// <summary>
        /// テーブルを初期化する
        /// </summary>
        /// <param name="table">テーブル</param>
        /// <returns>成否</returns>
        public bool ResetTable(IDBItem table)
        {
            // Locks the manager for the drop, create and initialize sequence so that two
            // ResetTable calls on this instance do not interleave.
            lock (this)
            {
                try
                {
                    List<MySqlParameter> paramlist;
                    // These steps run without a transaction. Any failure is logged and reported as
                    // false.
                    Execute($"DROP TABLE {table.TableName};");
                    Execute(table.CreateTable());
                    // A table without initial data gives null, as in CheckTables.
                    string initsql = table.Initialize(out paramlist);
                    if (initsql != null)
                    {
                        Execute(initsql, paramlist);
                    }
                    return true;
                }
                catch (Exception err)
                {
                    Log(err);
                }
            }
            return false;
        }

        /// <summary>
        /// トランザクションを開始する
        /// </summary>
        public void BeginTransaction()
        {
            //強制的にトランザクションをロールバックし、終了する
            if (m_transaction != null)
            {
                m_transaction.Rollback();
                m_transaction = null;
            }

            // Unlike Execute, nothing here reopens a closed connection.
            m_transaction = m_connection.BeginTransaction();

            m_transactionid = new Random().Next(1000);
            Logger.Log($"トランザクションを開始[{m_transactionid}]", Logger.LogType.SQL);
        }

        /// <summary>
        /// コミットする
        /// </summary>
        public void Commit()
        {
            // Commit and RollBack do nothing when no transaction is open, so a second call has no
            // effect.
            if (m_transaction == null)
            {
                return;
            }

            m_transaction.Commit();
            m_transaction = null;
            Logger.Log($"トランザクションをコミット[{m_transactionid}]", Logger.LogType.SQL);
        }

        /// <summary>
        /// ロールバックする
        /// </summary>
        public void RollBack()
        {
            if (m_transaction == null)
            {
                return;
            }

            m_transaction.Rollback();
            m_transaction = null;
            Logger.Log($"トランザクションをロールバック[{m_transactionid}]", Logger.LogType.SQL);
        }

        /// <summary>
        /// Chooses how Execute runs a statement. None uses ExecuteNonQuery for an affected-row
        /// count, Reader uses ExecuteReader, and Scalar uses ExecuteScalar for the first column of
        /// the first row.
        /// </summary>
        public enum SQLExecuteType
        {
            None,
            Reader,
            Scalar,
        }

        /// <summary>
        /// 指定したSQLコマンドを実行する
        /// </summary>
        /// <param name="sql">SQL</param>
        public SQLResult Execute(string sql)
        {
            // The shorter overloads all end in the four-argument Execute, filling in no parameters
            // or None mode.
            return Execute(sql, null, SQLExecuteType.None);
        }

        /// <summary>
        /// 指定したSQLコマンドを実行する
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="paramlist">パラメータ</param>
        public SQLResult Execute(string sql, List<MySqlParameter> paramlist)
        {
            return Execute(sql, paramlist, SQLExecuteType.None);
        }

        /// <summary>
        /// 指定したSQLコマンドを実行する
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="type">結果取得方法タイプ</param>
        public SQLResult Execute(string sql, SQLExecuteType type)
        {
            return Execute(sql, null, type);
        }

        /// <summary>
        /// 指定したSQLコマンドを実行する
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="paramlist">パラメータ</param>
        /// <param name="type">結果取得方法タイプ</param>
        public SQLResult Execute(string sql, List<MySqlParameter> paramlist, SQLExecuteType type)
        {
            SQLResult res = null;
            // An empty SQL string is not sent, and null is returned.
            if (sql == string.Empty)
            {
                return res;
            }

            // The connection is reopened lazily with the main form as dialog owner. Null is
            // returned if that fails.
            if (IsClosed() && !StartConnection(DataManager.GetInstance().MainForm))
            {
                return res;
            }

            using (var command = new MySqlCommand())
            {
                try
                {
                    command.Connection = m_connection;
                    command.CommandText = sql;
                    if (paramlist != null)
                    {
                        command.Parameters.AddRange(paramlist.ToArray());
                    }

                    //実行
                    Stopwatch sw = new Stopwatch();
                    // Only the execution call is timed. The time is then logged with the SQL text,
                    // without the parameter values.
                    sw.Start();
                    int count = 0;
                    MySqlDataReader reader = null;
                    object scalar = null;
                    switch (type)
                    {
                        case SQLExecuteType.None:
                            count = command.ExecuteNonQuery();
                            break;
                        case SQLExecuteType.Reader:
                            reader = command.ExecuteReader();
                            break;
                        case SQLExecuteType.Scalar:
                            scalar = command.ExecuteScalar();
                            break;
                    }
                    sw.Stop();

                    Logger.Log($"SQL実行時間: {sw.ElapsedMilliseconds}ms [{sql}]", Logger.LogType.SQL);

                    // The reader is closed right after SQLResult is built from it, so any rows
                    // must be taken out during construction.
                    switch (type)
                    {
                        case SQLExecuteType.None:
                            res = new SQLResult(count);
                            break;
                        case SQLExecuteType.Reader:
                            res = new SQLResult(reader);
                            break;
                        case SQLExecuteType.Scalar:
                            res = new SQLResult(scalar);
                            break;
                    }

                    if(reader != null)
                    {
                        reader.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged with the command, shown to the user and then rethrown.
                    // Callers such as CheckTables and ResetTable therefore still see the
                    // exception.
                    Log(ex, command);
                    using(var dlg = new MessageDialog(ex.Message))
                    {
                        dlg.TopMost = true;
                        dlg.ShowDialog();
                    }
                    throw;
                }
            }
            return res;
        }

        protected void Log(Exception ex)
        {
            Log(ex, null);
        }

        protected void Log(Exception ex, MySqlCommand command)
        {
            List<string> msgs = new List<string>();
            while (ex != null)
            {
                // Walks the inner-exception chain. Each level starts with a "\n" marker, followed
                // by its type, its HResult, its MySQL error number (-1 for other errors), each
                // message line and the stack trace.
                msgs.Add("\n");

                //エラー情報
                MySqlException sqlerr = ex as MySqlException;
                msgs.Add($"Type: {ex.GetType().FullName}[0x{ex.HResult:x}] [{sqlerr?.Number ?? -1}]");
                foreach (var message in ex.Message.Replace("\r\n", "\n").Split('\n'))
                {
                    msgs.Add($"Message: {message}");
                }
                msgs.Add($"  Stack Trace:");
                msgs.AddRange(ex.StackTrace.Replace("\r\n", "\n").Split('\n'));

                ex = ex.InnerException;
            }
            // Remove deletes only the first marker, so the log does not open with a blank entry
            // while later levels stay separated.
            msgs.Remove("\n");
            Logger.Log(msgs.ToArray(), true, Logger.LogType.Error);
        }

    }
}
