namespace App.Panels
{
    partial class ImportCreditPanel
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
            this.CreditTypeLbl = new System.Windows.Forms.Label();
            this.CreditTypeCmb = new System.Windows.Forms.ComboBox();
            this.FileLbl = new System.Windows.Forms.Label();
            this.FilePathTxb = new System.Windows.Forms.TextBox();
            this.RefBtn = new System.Windows.Forms.Button();
            this.CategoryLbl = new System.Windows.Forms.Label();
            this.CategoryCmb = new System.Windows.Forms.ComboBox();
            this.UserLbl = new System.Windows.Forms.Label();
            this.UserCmb = new System.Windows.Forms.ComboBox();
            this.ColumnList = new Common.UserControls.ListPanel();
            this.ImportBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.Font = new System.Drawing.Font("メイリオ", 14.25F);
            this.BackBtn.Location = new System.Drawing.Point(13, 636);
            this.BackBtn.Size = new System.Drawing.Size(142, 42);
            this.BackBtn.TabIndex = 100;
            // 
            // CreditTypeLbl
            // 
            this.CreditTypeLbl.AutoSize = true;
            this.CreditTypeLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CreditTypeLbl.Location = new System.Drawing.Point(13, 17);
            this.CreditTypeLbl.Name = "CreditTypeLbl";
            this.CreditTypeLbl.Size = new System.Drawing.Size(115, 28);
            this.CreditTypeLbl.TabIndex = 10;
            this.CreditTypeLbl.Text = "カード種別:";
            // 
            // CreditTypeCmb
            // 
            this.CreditTypeCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CreditTypeCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CreditTypeCmb.FormattingEnabled = true;
            this.CreditTypeCmb.Location = new System.Drawing.Point(143, 13);
            this.CreditTypeCmb.Name = "CreditTypeCmb";
            this.CreditTypeCmb.Size = new System.Drawing.Size(300, 36);
            this.CreditTypeCmb.TabIndex = 0;
            this.CreditTypeCmb.SelectedIndexChanged += new System.EventHandler(this.CreditTypeCmb_SelectedIndexChanged);
            // 
            // FileLbl
            // 
            this.FileLbl.AutoSize = true;
            this.FileLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FileLbl.Location = new System.Drawing.Point(13, 65);
            this.FileLbl.Name = "FileLbl";
            this.FileLbl.Size = new System.Drawing.Size(96, 28);
            this.FileLbl.TabIndex = 11;
            this.FileLbl.Text = "ファイル:";
            // 
            // FilePathTxb
            // 
            this.FilePathTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FilePathTxb.Location = new System.Drawing.Point(143, 61);
            this.FilePathTxb.Name = "FilePathTxb";
            this.FilePathTxb.ReadOnly = true;
            this.FilePathTxb.Size = new System.Drawing.Size(700, 36);
            this.FilePathTxb.TabIndex = 1;
            // 
            // RefBtn
            // 
            this.RefBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RefBtn.Location = new System.Drawing.Point(853, 58);
            this.RefBtn.Name = "RefBtn";
            this.RefBtn.Size = new System.Drawing.Size(142, 42);
            this.RefBtn.TabIndex = 2;
            this.RefBtn.Text = "参照";
            this.RefBtn.UseVisualStyleBackColor = true;
            this.RefBtn.Click += new System.EventHandler(this.RefBtn_Click);
            // 
            // CategoryLbl
            // 
            this.CategoryLbl.AutoSize = true;
            this.CategoryLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CategoryLbl.Location = new System.Drawing.Point(13, 113);
            this.CategoryLbl.Name = "CategoryLbl";
            this.CategoryLbl.Size = new System.Drawing.Size(96, 28);
            this.CategoryLbl.TabIndex = 12;
            this.CategoryLbl.Text = "カテゴリ:";
            // 
            // CategoryCmb
            // 
            this.CategoryCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CategoryCmb.FormattingEnabled = true;
            this.CategoryCmb.Location = new System.Drawing.Point(143, 109);
            this.CategoryCmb.Name = "CategoryCmb";
            this.CategoryCmb.Size = new System.Drawing.Size(300, 36);
            this.CategoryCmb.TabIndex = 3;
            // 
            // UserLbl
            // 
            this.UserLbl.AutoSize = true;
            this.UserLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserLbl.Location = new System.Drawing.Point(473, 113);
            this.UserLbl.Name = "UserLbl";
            this.UserLbl.Size = new System.Drawing.Size(77, 28);
            this.UserLbl.TabIndex = 13;
            this.UserLbl.Text = "ユーザ:";
            // 
            // UserCmb
            // 
            this.UserCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserCmb.FormattingEnabled = true;
            this.UserCmb.Location = new System.Drawing.Point(563, 109);
            this.UserCmb.Name = "UserCmb";
            this.UserCmb.Size = new System.Drawing.Size(280, 36);
            this.UserCmb.TabIndex = 4;
            // 
            // ColumnList
            // 
            this.ColumnList.Location = new System.Drawing.Point(13, 157);
            this.ColumnList.Name = "ColumnList";
            this.ColumnList.Size = new System.Drawing.Size(982, 470);
            this.ColumnList.TabIndex = 5;
            // 
            // ImportBtn
            // 
            this.ImportBtn.Enabled = false;
            this.ImportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ImportBtn.Location = new System.Drawing.Point(853, 636);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Size = new System.Drawing.Size(142, 42);
            this.ImportBtn.TabIndex = 101;
            this.ImportBtn.Text = "インポート";
            this.ImportBtn.UseVisualStyleBackColor = true;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);
            // 
            // ImportCreditPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ImportBtn);
            this.Controls.Add(this.ColumnList);
            this.Controls.Add(this.UserCmb);
            this.Controls.Add(this.UserLbl);
            this.Controls.Add(this.CategoryCmb);
            this.Controls.Add(this.CategoryLbl);
            this.Controls.Add(this.RefBtn);
            this.Controls.Add(this.FilePathTxb);
            this.Controls.Add(this.FileLbl);
            this.Controls.Add(this.CreditTypeCmb);
            this.Controls.Add(this.CreditTypeLbl);
            this.Name = "ImportCreditPanel";
            this.Controls.SetChildIndex(this.CreditTypeLbl, 0);
            this.Controls.SetChildIndex(this.CreditTypeCmb, 0);
            this.Controls.SetChildIndex(this.FileLbl, 0);
            this.Controls.SetChildIndex(this.FilePathTxb, 0);
            this.Controls.SetChildIndex(this.RefBtn, 0);
            this.Controls.SetChildIndex(this.CategoryLbl, 0);
            this.Controls.SetChildIndex(this.CategoryCmb, 0);
            this.Controls.SetChildIndex(this.UserLbl, 0);
            this.Controls.SetChildIndex(this.UserCmb, 0);
            this.Controls.SetChildIndex(this.ColumnList, 0);
            this.Controls.SetChildIndex(this.BackBtn, 0);
            this.Controls.SetChildIndex(this.ImportBtn, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label CreditTypeLbl;
        private System.Windows.Forms.ComboBox CreditTypeCmb;
        private System.Windows.Forms.Label FileLbl;
        private System.Windows.Forms.TextBox FilePathTxb;
        private System.Windows.Forms.Button RefBtn;
        private System.Windows.Forms.Label CategoryLbl;
        private System.Windows.Forms.ComboBox CategoryCmb;
        private System.Windows.Forms.Label UserLbl;
        private System.Windows.Forms.ComboBox UserCmb;
        private Common.UserControls.ListPanel ColumnList;
        private System.Windows.Forms.Button ImportBtn;
    }
}
