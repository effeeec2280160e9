/*
 * Adds SSH connection handling on top of the base data manager. The constructor registers an SSH
 * connection info item, reusing it when Recycle succeeds or attaching a new empty
 * SSHConnectionInfo. It wires that info's port-forward events to the SSHManager: adding a port
 * starts forwarding, and removing one stops forwarding for that port. The SSHManager is created
 * after the item is registered, and Dispose releases it before the base class disposes.
 */
using Common.Manager;

namespace App.Manager
{
    /// <summary>
    /// SSHデータ管理クラス
    /// </summary>
    public class DataManagerSSH : DataManagerSp
    {
        #region メンバ変数
        /// <summary>
        /// SSHデータ管理
        /// </summary>
        protected SSH.SSHManager m_sshmanager = null;
        #endregion

        #region プロパティ
        #region SSHデータ管理プロパティ
        /// <summary>
        /// SSHデータ管理プロパティ
        /// </summary>
        public SSH.SSHManager SSHManager
        {
            get {
                return m_sshmanager;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManagerSSH()
        {
            #region SSH接続情報管理
            {
                // データ
                var data = new Data.SSH.SSHConnectionInfoItem();
                // A false Recycle result leads to an empty SSHConnectionInfo being attached.
                // Either way data.Info is set before the handlers below subscribe to it.
                if (!data.Recycle()) {
                    // SSH接続情報
                    var info = new Data.SSH.SSHConnectionInfo();
                    data.Info = info;
                }
                // The added port's data is ignored and StartForwarding is called as a whole.
                // SSHManager is read when the event fires, not when subscribing, so the handler
                // uses the instance created at the end of this constructor.
                data.Info.ForwardedPortAdded += delegate (Data.SSH.SSHForwardedPortData forward) {
                    this.SSHManager.StartForwarding();
                };
                // Unlike the add handler, removal passes the specific port data, so only that
                // forward is stopped.
                data.Info.ForwardedPortRemoved += delegate (Data.SSH.SSHForwardedPortData forward) {
                    this.SSHManager.StopForwarding(forward);
                };

                // データ登録
                DataManager.m_manager.AddItem("SSH接続情報管理", data);
            }
            #endregion

            // SSHデータ管理
            this.m_sshmanager = new SSH.SSHManager();
        }
        #endregion

        #region メソッド
        #region 廃棄
        /// <summary>
        /// 廃棄
        /// </summary>
        public override void Dispose()
        {
            // SSH
            this.m_sshmanager.Dispose();

            // スーパクラス
            base.Dispose();
        }
        #endregion
        #endregion
    }
}
