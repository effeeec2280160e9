/*
 * Keeps one SSH client built from the settings in the shared DataManager's SSH data item, and on
 * connect starts every configured port forward on it. Authentication uses a password when no key
 * file path is set, and otherwise a private key file unlocked with the same password. Execute,
 * GetShell and GetShellStream each reconnect on demand: a closed client is disposed and rebuilt
 * through StartConnection before use. Forwards are matched with ForwardedPortComparer, so starting
 * forwarding again reuses ports already on the client. Forwarding errors are logged and passed on
 * through the ForwardException event.
 */
using App.Data.SSH;
using Common.Manager;
using Common.Util.Log;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.Linq;
using System.Text;

namespace App.Manager.SSH
{
    /// <summary>
    /// SSHマネージャ
    /// </summary>
    public class SSHManager : IDisposable
    {
        /// <summary>SSH接続アクセス</summary>
        protected SshClient m_client = null;
        /// <summary>
        /// SSH接続が切断されたか
        /// </summary>
        public  bool IsClosed { get { return m_client == null || !m_client.IsConnected; } }

        /// <summary>転送例外ハンドル</summary>
        public event Action<object, ExceptionEventArgs> ForwardException;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SSHManager()
        {

        }

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            // Disconnects first, which stops all forwards, then disposes the client and sets it to
            // null. IsClosed then reports true, and the next StartConnection builds a new client.
            CloseConnection();
            if (null != m_client)
            {
                m_client.Dispose();
                m_client = null;
            }
        }

        /// <summary>
        /// SSH接続を開始
        /// </summary>
        /// <returns></returns>
        public bool StartConnection()
        {
            // Connecting again while already connected does nothing and reports success.
            if (IsClosed)
            {
                //接続情報作成
                var connectinfo = CreateConnectionInfo();
                if(connectinfo != null)
                {
                    try
                    {
                        m_client = new SshClient(connectinfo);
                        m_client.Connect();
                        Logger.Log("SSH接続を開始しました。", Logger.LogType.SSH);

                        //転送する
                        StartForwarding();

                        //接続に成功しました。
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // On any failure the client is disconnected and disposed before the
                        // exception is rethrown, so the caller sees the error and IsClosed is true
                        // again.
                        Logger.Log(ex);
                        Dispose();
                        throw;
                    }
                }
            }
            else
            {
                return true;
            }
            // False is returned only when no connection info could be built.
            return false;
        }

        /// <summary>
        /// 接続情報作成
        /// </summary>
        protected ConnectionInfo CreateConnectionInfo()
        {
            AuthenticationMethod userauth = null;
            var info = (DataManager.GetInstance().DataItem("SSH接続情報管理") as SSHConnectionInfoItem).Info;
            // An empty key file path selects password login. Any other value is read as a private
            // key file, with Password used as its passphrase.
            if (info.KeyFilePath == string.Empty)
            {
                try
                {
                    userauth = new PasswordAuthenticationMethod(info.User, info.Password);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
            else
            {
                try
                {
                    var key = new PrivateKeyFile(info.KeyFilePath, info.Password);
                    userauth = new PrivateKeyAuthenticationMethod(info.User, key);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }

            //接続情報を作成して返却
            if (userauth != null)
            {
                try
                {
                    // Errors while building the ConnectionInfo are logged and give null. Errors
                    // from the authentication methods above are rethrown instead.
                    return new ConnectionInfo(info.Host, info.Port, info.User, userauth);
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// 転送を開始する
        /// </summary>
        public bool StartForwarding()
        {
            if (IsClosed)
            {
                return false;
            }

            // Each configured forward is compared with those already on the client, so calling
            // this again adds only forwards not yet registered and starts any that are stopped.
            foreach (var forward in DataManager.GetInstance().DataItem<SSHConnectionInfoItem>("SSH接続情報管理").Info.GetForwardedPortList())
            {
                //一致するインスタンスが取得出来なければ問題なし
                var match = m_client.ForwardedPorts.ToList().Find(port => { return new ForwardedPortComparer().Equals(forward, port); });
                if (match == null)
                {
                    //一致がなければ登録
                    match = forward;
                    m_client.AddForwardedPort(match);
                    //例外をスルーさせるイベントハンドル
                    match.Exception += (sender, e) =>
                    {
                        Logger.Log(e.Exception);
                        ForwardException?.Invoke(sender, e);
                    };
                }

                if (!match.IsStarted)
                {
                    match.Start();
                }
            }

            Logger.Log("SSH転送を開始しました。", Logger.LogType.SSH);
            return true;
        }

        /// <summary>
        /// すべて転送を停止する
        /// </summary>
        protected bool StopAllForwarding()
        {
            // With no connection there is nothing to stop, and that counts as success.
            if (IsClosed)
            {
                return true;
            }

            //すべて転送を停止する
            foreach (var port in m_client.ForwardedPorts)
            {
                if (port.IsStarted)
                {
                    port.Stop();
                }
            }

            Logger.Log("SSH転送を終了しました。", Logger.LogType.SSH);
            return true;
        }

        /// <summary>
        /// 転送を終了する
        /// </summary>
        /// <param name="forward">転送指定情報</param>
        /// <returns>成否</returns>
        public bool StopForwarding(SSHForwardedPortData forward)
        {
            // The settings entry is turned into a ForwardedPort and handled by the overload below.
            return StopForwarding(SSHConnectionInfo.GetForwardedPort(forward));
        }

        /// <summary>
        /// 転送を終了する
        /// </summary>
        /// <param name="forward">転送指定情報</param>
        /// <returns>成否</returns>
        public bool StopForwarding(ForwardedPort forward)
        {
            if (IsClosed)
            {
                return true;
            }

            // Matching uses ForwardedPortComparer as in StartForwarding, since the caller's port is
            // often a new object built from the settings.
            var port = m_client.ForwardedPorts.ToList().Find(forwarded => new ForwardedPortComparer().Equals(forwarded, forward));
            // Unknown or already stopped ports are ignored, and the method returns true in every
            // case.
            if(port != null && port.IsStarted)
            {
                port.Stop();
            }

            return true;
        }

        /// <summary>
        /// SSH接続を終了する
        /// </summary>
        public void CloseConnection()
        {
            if(!IsClosed)
            {
                // Forwards are stopped before disconnecting and stay registered on this client.
                StopAllForwarding();
                m_client.Disconnect();
                Logger.Log("SSH切断しました。", Logger.LogType.SSH);
            }
        }

        /// <summary>
        /// リモートでコマンドを実行する
        /// </summary>
        /// <param name="commandtext">コマンド文字列</param>
        /// <returns>結果<returns>
        public SSHResultData Execute(string commandtext)
        {
            try
            {
                // A closed client is disposed and fully rebuilt. StartConnection rethrows its own
                // failures, while a false result here means no connection info could be built, so
                // null is returned.
                if(IsClosed)
                {
                    Dispose();
                    if (!StartConnection())
                    {
                        return null;
                    }
                }

                // The command text is sent as UTF-8, and Execute blocks until the remote command
                // ends. Its output and error text are returned together in SSHResultData.
                var cmd = m_client.CreateCommand(commandtext, Encoding.UTF8);
                cmd.Execute();
                return new SSHResultData(cmd.Result, cmd.Error);
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// 新しいシェルを取得する
        /// </summary>
        /// <param name="input">コマンドを叩く入力ストリーム</param>
        /// <param name="output">実行結果の出力ストリーム</param>
        /// <param name="exoutput">実行時のエラーの出力ストリーム</param>
        /// <returns>新しいシェル<returns>
        public Shell GetShell(ref System.IO.Stream input, ref System.IO.Stream output, ref System.IO.Stream exoutput)
        {
            try
            {
                // Reconnects on demand in the same way as Execute.
                if (IsClosed)
                {
                    Dispose();
                    if (!StartConnection())
                    {
                        return null;
                    }
                }

                // The three caller streams are handed to the new shell, which is returned without
                // being started.
                return m_client.CreateShell(input, output, exoutput);
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// 新しいShellストリームを取得する
        /// </summary>
        /// <returns>新しいShellストリーム<returns>
        public ShellStream GetShellStream()
        {
            try
            {
                // Reconnects on demand in the same way as Execute.
                if (IsClosed)
                {
                    Dispose();
                    if (!StartConnection())
                    {
                        return null;
                    }
                }

                // Opens a shell stream with terminal name aterm, 500 columns by 500 rows, 200 by
                // 200 pixels and a 5000-byte buffer.
                return m_client.CreateShellStream("aterm", 500, 500, 200, 200, 5000);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
    }
}
