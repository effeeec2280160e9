/*
 * Loads the stored database and SSH settings into the fields when the panel is shown. On connect
 * it writes the edited values back into the shared data items, opens the SSH tunnel if one is
 * used, then connects to the database and upgrades it if its stored version differs, all inside a
 * progress dialog. Only after a successful connection are both items frozen and the view switched
 * to the main panel. The check box decides whether the database target is the server/port fields
 * or the forward's source host and port.
 */
using System;
using System.Windows.Forms;

using Common.Dialog;
using Common.Panels;

using App.Data.Database;
using App.Data.SSH;
using App.Manager;

namespace App.Panels
{
    /// <summary>
    /// データベース接続パネル
    /// </summary>
    public partial class LoginPanel : BasePanel
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        #region パネル表示イベント
        /// <summary>
        /// パネル表示イベント
        /// </summary>
        /// <remarks>保存されている接続情報を表示します。</remarks>
        public override bool OnPanelShown(params object[] param)
        {
            // データベース接続情報
            var dbinfo = (DataManager.DataItem("データベース情報管理") as DBInfoItem).DBInfo;
            ServerTxb.Text = dbinfo.Server;
            // Assigning NumericUpDown.Value throws if the stored port lies outside 0..65535.
            PortNoNum.Value = dbinfo.PortNo;
            DatabaseTxb.Text = dbinfo.Database;
            UserTxb.Text = dbinfo.User;
            PasswordTxb.Text = dbinfo.Password;
            // CheckedChanged fires only when the value changes; SSHGrp starts disabled in the
            // designer, so a stored false keeps the SSH fields disabled without the handler
            // running.
            UseSSHChk.Checked = dbinfo.UseSSH;

            // SSH接続情報
            var info = DataManager.DataItem<SSHConnectionInfoItem>("SSH接続情報管理").Info;
            SSHHostTxb.Text = info.Host;
            SSHPortNum.Value = info.Port;
            SSHUserTxb.Text = info.User;
            SSHPasswordTxb.Text = info.Password;
            KeyFileTxb.Text = info.KeyFilePath;

            // ポートフォワード情報（未登録なら既定値 localhost:13306 -> localhost:3306）
            var forward = info.GetForward(0) ?? new SSHForwardedPortData();
            LocalHostTxb.Text = forward.SourceHost;
            LocalPortNum.Value = forward.SourcePort;
            RemoteHostTxb.Text = forward.SendHost;
            RemotePortNum.Value = forward.SendPort;

            return true;
        }
        #endregion

        #region 接続
        /// <summary>
        /// 接続
        /// </summary>
        protected void Connect()
        {
            // Read once on the UI thread so the work delegate below uses this value rather than
            // touching the control.
            var usessh = UseSSHChk.Checked;

            // SSH接続情報を書き戻す（DataManagerSSHがイベントを購読しているので、同じ情報オブジェクトに設定する）
            var sshitem = DataManager.DataItem<SSHConnectionInfoItem>("SSH接続情報管理");
            var info = sshitem.Info;
            info.Host = SSHHostTxb.Text;
            info.Port = (int)SSHPortNum.Value;
            info.User = SSHUserTxb.Text;
            info.Password = SSHPasswordTxb.Text;
            info.KeyFilePath = KeyFileTxb.Text;
            // The casts fit because every port control has Maximum 65535 and no decimal places.
            info.SetForward(new SSHForwardedPortData(LocalHostTxb.Text, (uint)LocalPortNum.Value, RemoteHostTxb.Text, (uint)RemotePortNum.Value, SSHForwardedPortData.ForwardTypeEnum.Local));

            // データベース接続情報を書き戻す
            // DBManagerはUseSSHを見ないので、SSH使用時は転送元（ローカル側）へ接続させる
            var dbitem = DataManager.DataItem("データベース情報管理") as DBInfoItem;
            // With SSH checked and source localhost:13306 the database is given localhost:13306;
            // unchecked, it gets ServerTxb and PortNoNum. The edited values stay in the items even
            // if the connection later fails.
            dbitem.DBInfo.SetInfo(
                usessh ? LocalHostTxb.Text : ServerTxb.Text,
                usessh ? (int)LocalPortNum.Value : (int)PortNoNum.Value,
                DatabaseTxb.Text, UserTxb.Text, PasswordTxb.Text, usessh);

            var manager = DataManager as DataManagerDB;
            var connected = false;
            // An exception thrown in the work delegate surfaces as DialogResult.Abort with
            // dlg.Exception, handled below; a plain return leaves connected false.
            using (var dlg = new ProgressDialog((sender, e) =>
            {
                // SSH接続（失敗時は例外）
                if (usessh && !manager.SSHManager.StartConnection())
                {
                    throw new Exception("SSH接続に失敗しました。");
                }

                // データベース接続（データベース作成やテーブル構成の確認ダイアログはこのパネル上に表示される）
                connected = manager.DBManager.StartConnection(this);
                if (!connected)
                {
                    return;
                }

                // データベースバージョンの確認
                var system = manager.DataItem<DBDataItem>("データベースデータ管理").DataItem<DBSystemDataItem>("DBシステムデータ管理");
                var stored = system.LoadData("DBバージョン", DBSystemDataItem.ColumnSystemData.tvalue) as string;
                // A missing value compares as null, so it also triggers an upgrade. For example,
                // with nothing stored, TryParse leaves version null and the upgrade starts from
                // new Version(), which is 0.0.
                if (stored != DataManagerDB.DBVERSION.ToString())
                {
                    Version version;
                    Version.TryParse(stored, out version);
                    manager.UpgradeDatabase(new Common.Manager.DataManager.CustomVersion(version ?? new Version()));
                }
            })
            {
                Message = "接続中...",
            })
            {
                // On an abort the items keep the new values but are not frozen, and the panel
                // stays shown.
                if (dlg.ShowDialog(this) == DialogResult.Abort)
                {
                    using (var msg = new MessageDialog() { Title = "エラー", Message = dlg.Exception.Message })
                    {
                        msg.ShowDialog(this);
                    }
                    return;
                }
            }

            // 接続できなければこのパネルに留まる（エラーはDBManagerが表示済み）
            if (!connected)
            {
                return;
            }

            // 接続情報を保存
            dbitem.Freeze();
            sshitem.Freeze();

            ChangeView(nameof(MainPanel));
        }
        #endregion
        #endregion

        #region イベント
        /// <summary>
        /// SSH使用切り替え
        /// </summary>
        private void UseSSHChk_CheckedChanged(object sender, EventArgs e)
        {
            // SSH使用時のサーバ・ポートは転送元を使う
            SSHGrp.Enabled = UseSSHChk.Checked;
            // The direct server and port are ignored when SSH is on, because Connect substitutes
            // the forward's source host and port.
            ServerTxb.Enabled = !UseSSHChk.Checked;
            PortNoNum.Enabled = !UseSSHChk.Checked;
        }

        /// <summary>
        /// 鍵ファイル選択
        /// </summary>
        private void KeyFileBtn_Click(object sender, EventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A cancelled dialog leaves the current path unchanged.
                    KeyFileTxb.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// 接続ボタン
        /// </summary>
        private void ConnectBtn_Click(object sender, EventArgs e)
        {
            Connect();
        }
        #endregion
    }
}
