namespace App.Panels
{
    partial class LoginPanel
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.DBGrp = new System.Windows.Forms.GroupBox();
            this.SSHGrp = new System.Windows.Forms.GroupBox();
            this.ServerLbl = new System.Windows.Forms.Label();
            this.ServerTxb = new System.Windows.Forms.TextBox();
            this.PortNoLbl = new System.Windows.Forms.Label();
            this.PortNoNum = new System.Windows.Forms.NumericUpDown();
            this.DatabaseLbl = new System.Windows.Forms.Label();
            this.DatabaseTxb = new System.Windows.Forms.TextBox();
            this.UserLbl = new System.Windows.Forms.Label();
            this.UserTxb = new System.Windows.Forms.TextBox();
            this.PasswordLbl = new System.Windows.Forms.Label();
            this.PasswordTxb = new System.Windows.Forms.TextBox();
            this.UseSSHChk = new System.Windows.Forms.CheckBox();
            this.SSHHostLbl = new System.Windows.Forms.Label();
            this.SSHHostTxb = new System.Windows.Forms.TextBox();
            this.SSHPortLbl = new System.Windows.Forms.Label();
            this.SSHPortNum = new System.Windows.Forms.NumericUpDown();
            this.SSHUserLbl = new System.Windows.Forms.Label();
            this.SSHUserTxb = new System.Windows.Forms.TextBox();
            this.SSHPasswordLbl = new System.Windows.Forms.Label();
            this.SSHPasswordTxb = new System.Windows.Forms.TextBox();
            this.KeyFileLbl = new System.Windows.Forms.Label();
            this.KeyFileTxb = new System.Windows.Forms.TextBox();
            this.KeyFileBtn = new System.Windows.Forms.Button();
            this.LocalHostLbl = new System.Windows.Forms.Label();
            this.LocalHostTxb = new System.Windows.Forms.TextBox();
            this.LocalPortLbl = new System.Windows.Forms.Label();
            this.LocalPortNum = new System.Windows.Forms.NumericUpDown();
            this.RemoteHostLbl = new System.Windows.Forms.Label();
            this.RemoteHostTxb = new System.Windows.Forms.TextBox();
            this.RemotePortLbl = new System.Windows.Forms.Label();
            this.RemotePortNum = new System.Windows.Forms.NumericUpDown();
            this.ConnectBtn = new System.Windows.Forms.Button();
            this.DBGrp.SuspendLayout();
            this.SSHGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PortNoNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSHPortNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocalPortNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemotePortNum)).BeginInit();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.Font = new System.Drawing.Font("メイリオ", 14.25F);
            this.BackBtn.Location = new System.Drawing.Point(13, 636);
            this.BackBtn.Size = new System.Drawing.Size(142, 42);
            this.BackBtn.TabIndex = 100;
            // 
            // ServerLbl
            // 
            this.ServerLbl.AutoSize = true;
            this.ServerLbl.Location = new System.Drawing.Point(20, 45);
            this.ServerLbl.Name = "ServerLbl";
            this.ServerLbl.TabIndex = 50;
            this.ServerLbl.Text = "サーバ:";
            // 
            // ServerTxb
            // 
            this.ServerTxb.Location = new System.Drawing.Point(190, 41);
            this.ServerTxb.Name = "ServerTxb";
            this.ServerTxb.Size = new System.Drawing.Size(270, 36);
            this.ServerTxb.TabIndex = 0;
            // 
            // PortNoLbl
            // 
            this.PortNoLbl.AutoSize = true;
            this.PortNoLbl.Location = new System.Drawing.Point(20, 95);
            this.PortNoLbl.Name = "PortNoLbl";
            this.PortNoLbl.TabIndex = 51;
            this.PortNoLbl.Text = "ポート:";
            // 
            // PortNoNum
            // 
            this.PortNoNum.Location = new System.Drawing.Point(190, 91);
            this.PortNoNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.PortNoNum.Name = "PortNoNum";
            this.PortNoNum.Size = new System.Drawing.Size(150, 36);
            this.PortNoNum.TabIndex = 1;
            // 
            // DatabaseLbl
            // 
            this.DatabaseLbl.AutoSize = true;
            this.DatabaseLbl.Location = new System.Drawing.Point(20, 145);
            this.DatabaseLbl.Name = "DatabaseLbl";
            this.DatabaseLbl.TabIndex = 52;
            this.DatabaseLbl.Text = "データベース:";
            // 
            // DatabaseTxb
            // 
            this.DatabaseTxb.Location = new System.Drawing.Point(190, 141);
            this.DatabaseTxb.Name = "DatabaseTxb";
            this.DatabaseTxb.Size = new System.Drawing.Size(270, 36);
            this.DatabaseTxb.TabIndex = 2;
            // 
            // UserLbl
            // 
            this.UserLbl.AutoSize = true;
            this.UserLbl.Location = new System.Drawing.Point(20, 195);
            this.UserLbl.Name = "UserLbl";
            this.UserLbl.TabIndex = 53;
            this.UserLbl.Text = "ユーザ:";
            // 
            // UserTxb
            // 
            this.UserTxb.Location = new System.Drawing.Point(190, 191);
            this.UserTxb.Name = "UserTxb";
            this.UserTxb.Size = new System.Drawing.Size(270, 36);
            this.UserTxb.TabIndex = 3;
            // 
            // PasswordLbl
            // 
            this.PasswordLbl.AutoSize = true;
            this.PasswordLbl.Location = new System.Drawing.Point(20, 245);
            this.PasswordLbl.Name = "PasswordLbl";
            this.PasswordLbl.TabIndex = 54;
            this.PasswordLbl.Text = "パスワード:";
            // 
            // PasswordTxb
            // 
            this.PasswordTxb.Location = new System.Drawing.Point(190, 241);
            this.PasswordTxb.Name = "PasswordTxb";
            this.PasswordTxb.Size = new System.Drawing.Size(270, 36);
            this.PasswordTxb.TabIndex = 4;
            this.PasswordTxb.UseSystemPasswordChar = true;
            // 
            // UseSSHChk
            // 
            this.UseSSHChk.AutoSize = true;
            this.UseSSHChk.Location = new System.Drawing.Point(25, 295);
            this.UseSSHChk.Name = "UseSSHChk";
            this.UseSSHChk.TabIndex = 5;
            this.UseSSHChk.Text = "SSHを使用する";
            this.UseSSHChk.UseVisualStyleBackColor = true;
            this.UseSSHChk.CheckedChanged += new System.EventHandler(this.UseSSHChk_CheckedChanged);
            // 
            // DBGrp
            // 
            this.DBGrp.Controls.Add(this.ServerLbl);
            this.DBGrp.Controls.Add(this.ServerTxb);
            this.DBGrp.Controls.Add(this.PortNoLbl);
            this.DBGrp.Controls.Add(this.PortNoNum);
            this.DBGrp.Controls.Add(this.DatabaseLbl);
            this.DBGrp.Controls.Add(this.DatabaseTxb);
            this.DBGrp.Controls.Add(this.UserLbl);
            this.DBGrp.Controls.Add(this.UserTxb);
            this.DBGrp.Controls.Add(this.PasswordLbl);
            this.DBGrp.Controls.Add(this.PasswordTxb);
            this.DBGrp.Controls.Add(this.UseSSHChk);
            this.DBGrp.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DBGrp.Location = new System.Drawing.Point(12, 12);
            this.DBGrp.Name = "DBGrp";
            this.DBGrp.Size = new System.Drawing.Size(480, 350);
            this.DBGrp.TabIndex = 6;
            this.DBGrp.TabStop = false;
            this.DBGrp.Text = "データベース";
            // 
            // SSHHostLbl
            // 
            this.SSHHostLbl.AutoSize = true;
            this.SSHHostLbl.Location = new System.Drawing.Point(20, 45);
            this.SSHHostLbl.Name = "SSHHostLbl";
            this.SSHHostLbl.TabIndex = 57;
            this.SSHHostLbl.Text = "ホスト:";
            // 
            // SSHHostTxb
            // 
            this.SSHHostTxb.Location = new System.Drawing.Point(190, 41);
            this.SSHHostTxb.Name = "SSHHostTxb";
            this.SSHHostTxb.Size = new System.Drawing.Size(270, 36);
            this.SSHHostTxb.TabIndex = 7;
            // 
            // SSHPortLbl
            // 
            this.SSHPortLbl.AutoSize = true;
            this.SSHPortLbl.Location = new System.Drawing.Point(20, 95);
            this.SSHPortLbl.Name = "SSHPortLbl";
            this.SSHPortLbl.TabIndex = 58;
            this.SSHPortLbl.Text = "ポート:";
            // 
            // SSHPortNum
            // 
            this.SSHPortNum.Location = new System.Drawing.Point(190, 91);
            this.SSHPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.SSHPortNum.Name = "SSHPortNum";
            this.SSHPortNum.Size = new System.Drawing.Size(150, 36);
            this.SSHPortNum.TabIndex = 8;
            // 
            // SSHUserLbl
            // 
            this.SSHUserLbl.AutoSize = true;
            this.SSHUserLbl.Location = new System.Drawing.Point(20, 145);
            this.SSHUserLbl.Name = "SSHUserLbl";
            this.SSHUserLbl.TabIndex = 59;
            this.SSHUserLbl.Text = "ユーザ:";
            // 
            // SSHUserTxb
            // 
            this.SSHUserTxb.Location = new System.Drawing.Point(190, 141);
            this.SSHUserTxb.Name = "SSHUserTxb";
            this.SSHUserTxb.Size = new System.Drawing.Size(270, 36);
            this.SSHUserTxb.TabIndex = 9;
            // 
            // SSHPasswordLbl
            // 
            this.SSHPasswordLbl.AutoSize = true;
            this.SSHPasswordLbl.Location = new System.Drawing.Point(20, 195);
            this.SSHPasswordLbl.Name = "SSHPasswordLbl";
            this.SSHPasswordLbl.TabIndex = 60;
            this.SSHPasswordLbl.Text = "パスワード:";
            // 
            // SSHPasswordTxb
            // 
            this.SSHPasswordTxb.Location = new System.Drawing.Point(190, 191);
            this.SSHPasswordTxb.Name = "SSHPasswordTxb";
            this.SSHPasswordTxb.Size = new System.Drawing.Size(270, 36);
            this.SSHPasswordTxb.TabIndex = 10;
            this.SSHPasswordTxb.UseSystemPasswordChar = true;
            // 
            // KeyFileLbl
            // 
            this.KeyFileLbl.AutoSize = true;
            this.KeyFileLbl.Location = new System.Drawing.Point(20, 245);
            this.KeyFileLbl.Name = "KeyFileLbl";
            this.KeyFileLbl.TabIndex = 61;
            this.KeyFileLbl.Text = "鍵ファイル:";
            // 
            // KeyFileTxb
            // 
            this.KeyFileTxb.Location = new System.Drawing.Point(190, 241);
            this.KeyFileTxb.Name = "KeyFileTxb";
            this.KeyFileTxb.Size = new System.Drawing.Size(220, 36);
            this.KeyFileTxb.TabIndex = 11;
            // 
            // KeyFileBtn
            // 
            this.KeyFileBtn.Location = new System.Drawing.Point(416, 241);
            this.KeyFileBtn.Name = "KeyFileBtn";
            this.KeyFileBtn.Size = new System.Drawing.Size(44, 36);
            this.KeyFileBtn.TabIndex = 12;
            this.KeyFileBtn.Text = "...";
            this.KeyFileBtn.UseVisualStyleBackColor = true;
            this.KeyFileBtn.Click += new System.EventHandler(this.KeyFileBtn_Click);
            // 
            // LocalHostLbl
            // 
            this.LocalHostLbl.AutoSize = true;
            this.LocalHostLbl.Location = new System.Drawing.Point(20, 295);
            this.LocalHostLbl.Name = "LocalHostLbl";
            this.LocalHostLbl.TabIndex = 63;
            this.LocalHostLbl.Text = "転送元ホスト:";
            // 
            // LocalHostTxb
            // 
            this.LocalHostTxb.Location = new System.Drawing.Point(190, 291);
            this.LocalHostTxb.Name = "LocalHostTxb";
            this.LocalHostTxb.Size = new System.Drawing.Size(270, 36);
            this.LocalHostTxb.TabIndex = 13;
            // 
            // LocalPortLbl
            // 
            this.LocalPortLbl.AutoSize = true;
            this.LocalPortLbl.Location = new System.Drawing.Point(20, 345);
            this.LocalPortLbl.Name = "LocalPortLbl";
            this.LocalPortLbl.TabIndex = 64;
            this.LocalPortLbl.Text = "転送元ポート:";
            // 
            // LocalPortNum
            // 
            this.LocalPortNum.Location = new System.Drawing.Point(190, 341);
            this.LocalPortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.LocalPortNum.Name = "LocalPortNum";
            this.LocalPortNum.Size = new System.Drawing.Size(150, 36);
            this.LocalPortNum.TabIndex = 14;
            // 
            // RemoteHostLbl
            // 
            this.RemoteHostLbl.AutoSize = true;
            this.RemoteHostLbl.Location = new System.Drawing.Point(20, 395);
            this.RemoteHostLbl.Name = "RemoteHostLbl";
            this.RemoteHostLbl.TabIndex = 65;
            this.RemoteHostLbl.Text = "転送先ホスト:";
            // 
            // RemoteHostTxb
            // 
            this.RemoteHostTxb.Location = new System.Drawing.Point(190, 391);
            this.RemoteHostTxb.Name = "RemoteHostTxb";
            this.RemoteHostTxb.Size = new System.Drawing.Size(270, 36);
            this.RemoteHostTxb.TabIndex = 15;
            // 
            // RemotePortLbl
            // 
            this.RemotePortLbl.AutoSize = true;
            this.RemotePortLbl.Location = new System.Drawing.Point(20, 445);
            this.RemotePortLbl.Name = "RemotePortLbl";
            this.RemotePortLbl.TabIndex = 66;
            this.RemotePortLbl.Text = "転送先ポート:";
            // 
            // RemotePortNum
            // 
            this.RemotePortNum.Location = new System.Drawing.Point(190, 441);
            this.RemotePortNum.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.RemotePortNum.Name = "RemotePortNum";
            this.RemotePortNum.Size = new System.Drawing.Size(150, 36);
            this.RemotePortNum.TabIndex = 16;
            // 
            // SSHGrp
            // 
            this.SSHGrp.Controls.Add(this.SSHHostLbl);
            this.SSHGrp.Controls.Add(this.SSHHostTxb);
            this.SSHGrp.Controls.Add(this.SSHPortLbl);
            this.SSHGrp.Controls.Add(this.SSHPortNum);
            this.SSHGrp.Controls.Add(this.SSHUserLbl);
            this.SSHGrp.Controls.Add(this.SSHUserTxb);
            this.SSHGrp.Controls.Add(this.SSHPasswordLbl);
            this.SSHGrp.Controls.Add(this.SSHPasswordTxb);
            this.SSHGrp.Controls.Add(this.KeyFileLbl);
            this.SSHGrp.Controls.Add(this.KeyFileTxb);
            this.SSHGrp.Controls.Add(this.KeyFileBtn);
            this.SSHGrp.Controls.Add(this.LocalHostLbl);
            this.SSHGrp.Controls.Add(this.LocalHostTxb);
            this.SSHGrp.Controls.Add(this.LocalPortLbl);
            this.SSHGrp.Controls.Add(this.LocalPortNum);
            this.SSHGrp.Controls.Add(this.RemoteHostLbl);
            this.SSHGrp.Controls.Add(this.RemoteHostTxb);
            this.SSHGrp.Controls.Add(this.RemotePortLbl);
            this.SSHGrp.Controls.Add(this.RemotePortNum);
            this.SSHGrp.Enabled = false;
            this.SSHGrp.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SSHGrp.Location = new System.Drawing.Point(516, 12);
            this.SSHGrp.Name = "SSHGrp";
            this.SSHGrp.Size = new System.Drawing.Size(480, 500);
            this.SSHGrp.TabIndex = 17;
            this.SSHGrp.TabStop = false;
            this.SSHGrp.Text = "SSH";
            // 
            // ConnectBtn
            // 
            this.ConnectBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ConnectBtn.Location = new System.Drawing.Point(423, 636);
            this.ConnectBtn.Name = "ConnectBtn";
            this.ConnectBtn.Size = new System.Drawing.Size(161, 42);
            this.ConnectBtn.TabIndex = 18;
            this.ConnectBtn.Text = "接続";
            this.ConnectBtn.UseVisualStyleBackColor = true;
            this.ConnectBtn.Click += new System.EventHandler(this.ConnectBtn_Click);
            // 
            // LoginPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackButtonVisible = false;
            this.Controls.Add(this.ConnectBtn);
            this.Controls.Add(this.SSHGrp);
            this.Controls.Add(this.DBGrp);
            this.Name = "LoginPanel";
            this.Size = new System.Drawing.Size(1008, 690);
            this.Controls.SetChildIndex(this.DBGrp, 0);
            this.Controls.SetChildIndex(this.SSHGrp, 0);
            this.Controls.SetChildIndex(this.BackBtn, 0);
            this.Controls.SetChildIndex(this.ConnectBtn, 0);
            this.DBGrp.ResumeLayout(false);
            this.DBGrp.PerformLayout();
            this.SSHGrp.ResumeLayout(false);
            this.SSHGrp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PortNoNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SSHPortNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LocalPortNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RemotePortNum)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox DBGrp;
        private System.Windows.Forms.GroupBox SSHGrp;
        private System.Windows.Forms.Label ServerLbl;
        private System.Windows.Forms.TextBox ServerTxb;
        private System.Windows.Forms.Label PortNoLbl;
        private System.Windows.Forms.NumericUpDown PortNoNum;
        private System.Windows.Forms.Label DatabaseLbl;
        private System.Windows.Forms.TextBox DatabaseTxb;
        private System.Windows.Forms.Label UserLbl;
        private System.Windows.Forms.TextBox UserTxb;
        private System.Windows.Forms.Label PasswordLbl;
        private System.Windows.Forms.TextBox PasswordTxb;
        private System.Windows.Forms.CheckBox UseSSHChk;
        private System.Windows.Forms.Label SSHHostLbl;
        private System.Windows.Forms.TextBox SSHHostTxb;
        private System.Windows.Forms.Label SSHPortLbl;
        private System.Windows.Forms.NumericUpDown SSHPortNum;
        private System.Windows.Forms.Label SSHUserLbl;
        private System.Windows.Forms.TextBox SSHUserTxb;
        private System.Windows.Forms.Label SSHPasswordLbl;
        private System.Windows.Forms.TextBox SSHPasswordTxb;
        private System.Windows.Forms.Label KeyFileLbl;
        private System.Windows.Forms.TextBox KeyFileTxb;
        private System.Windows.Forms.Button KeyFileBtn;
        private System.Windows.Forms.Label LocalHostLbl;
        private System.Windows.Forms.TextBox LocalHostTxb;
        private System.Windows.Forms.Label LocalPortLbl;
        private System.Windows.Forms.NumericUpDown LocalPortNum;
        private System.Windows.Forms.Label RemoteHostLbl;
        private System.Windows.Forms.TextBox RemoteHostTxb;
        private System.Windows.Forms.Label RemotePortLbl;
        private System.Windows.Forms.NumericUpDown RemotePortNum;
        private System.Windows.Forms.Button ConnectBtn;
    }
}
