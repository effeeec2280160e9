namespace App.Panels
{
    partial class CSVMenuPanel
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.SettleImportBtn = new System.Windows.Forms.Button();
            this.SettleExportBtn = new System.Windows.Forms.Button();
            this.IncomeImportBtn = new System.Windows.Forms.Button();
            this.IncomeExportBtn = new System.Windows.Forms.Button();
            this.SettleCategoryImportBtn = new System.Windows.Forms.Button();
            this.SettleCategoryExportBtn = new System.Windows.Forms.Button();
            this.IncomeCategoryImportBtn = new System.Windows.Forms.Button();
            this.IncomeCategoryExportBtn = new System.Windows.Forms.Button();
            this.UserImportBtn = new System.Windows.Forms.Button();
            this.UserExportBtn = new System.Windows.Forms.Button();
            this.ImportCreditBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // SettleImportBtn
            // 
            this.SettleImportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SettleImportBtn.Location = new System.Drawing.Point(6, 35);
            this.SettleImportBtn.Name = "SettleImportBtn";
            this.SettleImportBtn.Size = new System.Drawing.Size(207, 53);
            this.SettleImportBtn.TabIndex = 2;
            this.SettleImportBtn.Text = "インポート";
            this.SettleImportBtn.UseVisualStyleBackColor = true;
            this.SettleImportBtn.Click += new System.EventHandler(this.SettleImportBtn_Click);
            // 
            // SettleExportBtn
            // 
            this.SettleExportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SettleExportBtn.Location = new System.Drawing.Point(6, 94);
            this.SettleExportBtn.Name = "SettleExportBtn";
            this.SettleExportBtn.Size = new System.Drawing.Size(207, 53);
            this.SettleExportBtn.TabIndex = 2;
            this.SettleExportBtn.Text = "エクスポート";
            this.SettleExportBtn.UseVisualStyleBackColor = true;
            this.SettleExportBtn.Click += new System.EventHandler(this.SettleExportBtn_Click);
            // 
            // IncomeImportBtn
            // 
            this.IncomeImportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IncomeImportBtn.Location = new System.Drawing.Point(6, 35);
            this.IncomeImportBtn.Name = "IncomeImportBtn";
            this.IncomeImportBtn.Size = new System.Drawing.Size(207, 53);
            this.IncomeImportBtn.TabIndex = 2;
            this.IncomeImportBtn.Text = "インポート";
            this.IncomeImportBtn.UseVisualStyleBackColor = true;
            this.IncomeImportBtn.Click += new System.EventHandler(this.IncomeImportBtn_Click);
            // 
            // IncomeExportBtn
            // 
            this.IncomeExportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IncomeExportBtn.Location = new System.Drawing.Point(6, 94);
            this.IncomeExportBtn.Name = "IncomeExportBtn";
            this.IncomeExportBtn.Size = new System.Drawing.Size(207, 53);
            this.IncomeExportBtn.TabIndex = 2;
            this.IncomeExportBtn.Text = "エクスポート";
            this.IncomeExportBtn.UseVisualStyleBackColor = true;
            this.IncomeExportBtn.Click += new System.EventHandler(this.IncomeExportBtn_Click);
            // 
            // SettleCategoryImportBtn
            // 
            this.SettleCategoryImportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SettleCategoryImportBtn.Location = new System.Drawing.Point(6, 35);
            this.SettleCategoryImportBtn.Name = "SettleCategoryImportBtn";
            this.SettleCategoryImportBtn.Size = new System.Drawing.Size(207, 53);
            this.SettleCategoryImportBtn.TabIndex = 2;
            this.SettleCategoryImportBtn.Text = "インポート";
            this.SettleCategoryImportBtn.UseVisualStyleBackColor = true;
            this.SettleCategoryImportBtn.Click += new System.EventHandler(this.SettleCategoryImportBtn_Click);
            // 
            // SettleCategoryExportBtn
            // 
            this.SettleCategoryExportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SettleCategoryExportBtn.Location = new System.Drawing.Point(6, 94);
            this.SettleCategoryExportBtn.Name = "SettleCategoryExportBtn";
            this.SettleCategoryExportBtn.Size = new System.Drawing.Size(207, 53);
            this.SettleCategoryExportBtn.TabIndex = 2;
            this.SettleCategoryExportBtn.Text = "エクスポート";
            this.SettleCategoryExportBtn.UseVisualStyleBackColor = true;
            this.SettleCategoryExportBtn.Click += new System.EventHandler(this.SettleCategoryExportBtn_Click);
            // 
            // IncomeCategoryImportBtn
            // 
            this.IncomeCategoryImportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IncomeCategoryImportBtn.Location = new System.Drawing.Point(6, 35);
            this.IncomeCategoryImportBtn.Name = "IncomeCategoryImportBtn";
            this.IncomeCategoryImportBtn.Size = new System.Drawing.Size(207, 53);
            this.IncomeCategoryImportBtn.TabIndex = 2;
            this.IncomeCategoryImportBtn.Text = "インポート";
            this.IncomeCategoryImportBtn.UseVisualStyleBackColor = true;
            this.IncomeCategoryImportBtn.Click += new System.EventHandler(this.IncomeCategoryImportBtn_Click);
            // 
            // IncomeCategoryExportBtn
            // 
            this.IncomeCategoryExportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IncomeCategoryExportBtn.Location = new System.Drawing.Point(6, 94);
            this.IncomeCategoryExportBtn.Name = "IncomeCategoryExportBtn";
            this.IncomeCategoryExportBtn.Size = new System.Drawing.Size(207, 53);
            this.IncomeCategoryExportBtn.TabIndex = 2;
            this.IncomeCategoryExportBtn.Text = "エクスポート";
            this.IncomeCategoryExportBtn.UseVisualStyleBackColor = true;
            this.IncomeCategoryExportBtn.Click += new System.EventHandler(this.IncomeCategoryExportBtn_Click);
            // 
            // UserImportBtn
            // 
            this.UserImportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserImportBtn.Location = new System.Drawing.Point(6, 35);
            this.UserImportBtn.Name = "UserImportBtn";
            this.UserImportBtn.Size = new System.Drawing.Size(207, 53);
            this.UserImportBtn.TabIndex = 2;
            this.UserImportBtn.Text = "インポート";
            this.UserImportBtn.UseVisualStyleBackColor = true;
            this.UserImportBtn.Click += new System.EventHandler(this.UserImportBtn_Click);
            // 
            // UserExportBtn
            // 
            this.UserExportBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserExportBtn.Location = new System.Drawing.Point(6, 94);
            this.UserExportBtn.Name = "UserExportBtn";
            this.UserExportBtn.Size = new System.Drawing.Size(207, 53);
            this.UserExportBtn.TabIndex = 2;
            this.UserExportBtn.Text = "エクスポート";
            this.UserExportBtn.UseVisualStyleBackColor = true;
            this.UserExportBtn.Click += new System.EventHandler(this.UserExportBtn_Click);
            // 
            // ImportCreditBtn
            // 
            this.ImportCreditBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ImportCreditBtn.Location = new System.Drawing.Point(6, 35);
            this.ImportCreditBtn.Name = "ImportCreditBtn";
            this.ImportCreditBtn.Size = new System.Drawing.Size(207, 53);
            this.ImportCreditBtn.TabIndex = 2;
            this.ImportCreditBtn.Text = "インポート";
            this.ImportCreditBtn.UseVisualStyleBackColor = true;
            this.ImportCreditBtn.Click += new System.EventHandler(this.ImportCreditBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.SettleImportBtn);
            this.groupBox1.Controls.Add(this.SettleExportBtn);
            this.groupBox1.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(107, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 155);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "精算明細";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.IncomeImportBtn);
            this.groupBox2.Controls.Add(this.IncomeExportBtn);
            this.groupBox2.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(385, 135);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(219, 155);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "収入明細";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.SettleCategoryImportBtn);
            this.groupBox3.Controls.Add(this.SettleCategoryExportBtn);
            this.groupBox3.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox3.Location = new System.Drawing.Point(107, 366);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(219, 155);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "精算カテゴリ";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.IncomeCategoryImportBtn);
            this.groupBox4.Controls.Add(this.IncomeCategoryExportBtn);
            this.groupBox4.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(385, 366);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(219, 155);
            this.groupBox4.TabIndex = 6;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "収入カテゴリ";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox5.Controls.Add(this.UserImportBtn);
            this.groupBox5.Controls.Add(this.UserExportBtn);
            this.groupBox5.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(663, 366);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(219, 155);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "ユーザ";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox6.Controls.Add(this.ImportCreditBtn);
            this.groupBox6.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox6.Location = new System.Drawing.Point(663, 135);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(219, 155);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "クレジット明細";
            // 
            // CSVMenuPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CSVMenuPanel";
            this.Controls.SetChildIndex(this.BackBtn, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox6, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button SettleImportBtn;
        private System.Windows.Forms.Button SettleExportBtn;
        private System.Windows.Forms.Button IncomeImportBtn;
        private System.Windows.Forms.Button IncomeExportBtn;
        private System.Windows.Forms.Button SettleCategoryImportBtn;
        private System.Windows.Forms.Button SettleCategoryExportBtn;
        private System.Windows.Forms.Button IncomeCategoryImportBtn;
        private System.Windows.Forms.Button IncomeCategoryExportBtn;
        private System.Windows.Forms.Button UserImportBtn;
        private System.Windows.Forms.Button UserExportBtn;
        private System.Windows.Forms.Button ImportCreditBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
    }
}
