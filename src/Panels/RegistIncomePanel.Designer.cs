namespace App.Panels
{
    partial class RegistIncomePanel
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
            this.Table = new System.Windows.Forms.TableLayoutPanel();
            this.MemoLbl = new System.Windows.Forms.Label();
            this.AmountLbl = new System.Windows.Forms.Label();
            this.CategoryLbl = new System.Windows.Forms.Label();
            this.NameLbl = new System.Windows.Forms.Label();
            this.DatePck = new System.Windows.Forms.DateTimePicker();
            this.DateLbl = new System.Windows.Forms.Label();
            this.NameTxb = new System.Windows.Forms.TextBox();
            this.CategoryCmb = new System.Windows.Forms.ComboBox();
            this.AmountNum = new Common.UserControls.FormulaNumericControl();
            this.UserLbl = new System.Windows.Forms.Label();
            this.UserCmb = new System.Windows.Forms.ComboBox();
            this.MemoTxb = new System.Windows.Forms.TextBox();
            this.RegistBtn = new System.Windows.Forms.Button();
            this.RegistContinueBtn = new System.Windows.Forms.Button();
            this.Table.SuspendLayout();
            this.SuspendLayout();
            // 
            // BackBtn
            // 
            this.BackBtn.Font = new System.Drawing.Font("メイリオ", 14.25F);
            this.BackBtn.Location = new System.Drawing.Point(13, 636);
            this.BackBtn.Size = new System.Drawing.Size(142, 42);
            this.BackBtn.TabIndex = 100;
            // 
            // Table
            // 
            this.Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.Table.ColumnCount = 4;
            this.Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Table.Controls.Add(this.MemoLbl, 0, 4);
            this.Table.Controls.Add(this.AmountLbl, 0, 3);
            this.Table.Controls.Add(this.CategoryLbl, 0, 2);
            this.Table.Controls.Add(this.NameLbl, 0, 1);
            this.Table.Controls.Add(this.DatePck, 1, 0);
            this.Table.Controls.Add(this.DateLbl, 0, 0);
            this.Table.Controls.Add(this.NameTxb, 1, 1);
            this.Table.Controls.Add(this.CategoryCmb, 1, 2);
            this.Table.Controls.Add(this.AmountNum, 1, 3);
            this.Table.Controls.Add(this.UserLbl, 2, 2);
            this.Table.Controls.Add(this.UserCmb, 3, 2);
            this.Table.Controls.Add(this.MemoTxb, 1, 4);
            this.Table.Location = new System.Drawing.Point(3, 3);
            this.Table.Name = "Table";
            this.Table.RowCount = 5;
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Table.Size = new System.Drawing.Size(1002, 624);
            this.Table.TabIndex = 1;
            // 
            // MemoLbl
            // 
            this.MemoLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MemoLbl.AutoSize = true;
            this.MemoLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MemoLbl.Location = new System.Drawing.Point(3, 410);
            this.MemoLbl.Name = "MemoLbl";
            this.MemoLbl.Size = new System.Drawing.Size(58, 28);
            this.MemoLbl.TabIndex = 18;
            this.MemoLbl.Text = "メモ:";
            this.MemoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AmountLbl
            // 
            this.AmountLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AmountLbl.AutoSize = true;
            this.AmountLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AmountLbl.Location = new System.Drawing.Point(3, 182);
            this.AmountLbl.Name = "AmountLbl";
            this.AmountLbl.Size = new System.Drawing.Size(58, 28);
            this.AmountLbl.TabIndex = 7;
            this.AmountLbl.Text = "金額:";
            this.AmountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CategoryLbl
            // 
            this.CategoryLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CategoryLbl.AutoSize = true;
            this.CategoryLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CategoryLbl.Location = new System.Drawing.Point(3, 126);
            this.CategoryLbl.Name = "CategoryLbl";
            this.CategoryLbl.Size = new System.Drawing.Size(96, 28);
            this.CategoryLbl.TabIndex = 5;
            this.CategoryLbl.Text = "カテゴリ:";
            this.CategoryLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NameLbl
            // 
            this.NameLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NameLbl.AutoSize = true;
            this.NameLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NameLbl.Location = new System.Drawing.Point(3, 70);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(58, 28);
            this.NameLbl.TabIndex = 3;
            this.NameLbl.Text = "項目:";
            this.NameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DatePck
            // 
            this.DatePck.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DatePck.CalendarFont = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DatePck.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.DatePck.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DatePck.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DatePck.Location = new System.Drawing.Point(133, 10);
            this.DatePck.Name = "DatePck";
            this.DatePck.Size = new System.Drawing.Size(262, 36);
            this.DatePck.TabIndex = 0;
            this.DatePck.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // DateLbl
            // 
            this.DateLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DateLbl.AutoSize = true;
            this.DateLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DateLbl.Location = new System.Drawing.Point(3, 14);
            this.DateLbl.Name = "DateLbl";
            this.DateLbl.Size = new System.Drawing.Size(58, 28);
            this.DateLbl.TabIndex = 2;
            this.DateLbl.Text = "日付:";
            this.DateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // NameTxb
            // 
            this.NameTxb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.NameTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NameTxb.Location = new System.Drawing.Point(133, 66);
            this.NameTxb.Name = "NameTxb";
            this.NameTxb.Size = new System.Drawing.Size(365, 36);
            this.NameTxb.TabIndex = 1;
            this.NameTxb.TextChanged += new System.EventHandler(this.OnEdited);
            // 
            // CategoryCmb
            // 
            this.CategoryCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CategoryCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CategoryCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CategoryCmb.FormattingEnabled = true;
            this.CategoryCmb.Location = new System.Drawing.Point(133, 122);
            this.CategoryCmb.Name = "CategoryCmb";
            this.CategoryCmb.Size = new System.Drawing.Size(365, 36);
            this.CategoryCmb.TabIndex = 2;
            this.CategoryCmb.SelectedIndexChanged += new System.EventHandler(this.OnEdited);
            // 
            // AmountNum
            // 
            this.AmountNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.AmountNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.AmountNum.Location = new System.Drawing.Point(133, 178);
            this.AmountNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.AmountNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmountNum.Name = "AmountNum";
            this.AmountNum.Size = new System.Drawing.Size(365, 36);
            this.AmountNum.TabIndex = 4;
            this.AmountNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.AmountNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AmountNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // UserLbl
            // 
            this.UserLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UserLbl.AutoSize = true;
            this.UserLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserLbl.Location = new System.Drawing.Point(504, 126);
            this.UserLbl.Name = "UserLbl";
            this.UserLbl.Size = new System.Drawing.Size(77, 28);
            this.UserLbl.TabIndex = 19;
            this.UserLbl.Text = "ユーザ:";
            this.UserLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserCmb
            // 
            this.UserCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.UserCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UserCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserCmb.FormattingEnabled = true;
            this.UserCmb.Location = new System.Drawing.Point(634, 122);
            this.UserCmb.Name = "UserCmb";
            this.UserCmb.Size = new System.Drawing.Size(365, 36);
            this.UserCmb.TabIndex = 3;
            this.UserCmb.SelectedIndexChanged += new System.EventHandler(this.OnEdited);
            // 
            // MemoTxb
            // 
            this.MemoTxb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Table.SetColumnSpan(this.MemoTxb, 3);
            this.MemoTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MemoTxb.Location = new System.Drawing.Point(133, 227);
            this.MemoTxb.Multiline = true;
            this.MemoTxb.Name = "MemoTxb";
            this.MemoTxb.Size = new System.Drawing.Size(866, 394);
            this.MemoTxb.TabIndex = 10;
            this.MemoTxb.TextChanged += new System.EventHandler(this.OnEdited);
            // 
            // RegistBtn
            // 
            this.RegistBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RegistBtn.Location = new System.Drawing.Point(384, 636);
            this.RegistBtn.Name = "RegistBtn";
            this.RegistBtn.Size = new System.Drawing.Size(161, 42);
            this.RegistBtn.TabIndex = 101;
            this.RegistBtn.Text = "登録";
            this.RegistBtn.UseVisualStyleBackColor = true;
            this.RegistBtn.Click += new System.EventHandler(this.RegistBtn_Click);
            // 
            // RegistContinueBtn
            // 
            this.RegistContinueBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RegistContinueBtn.Location = new System.Drawing.Point(593, 636);
            this.RegistContinueBtn.Name = "RegistContinueBtn";
            this.RegistContinueBtn.Size = new System.Drawing.Size(161, 42);
            this.RegistContinueBtn.TabIndex = 102;
            this.RegistContinueBtn.Text = "登録して続ける";
            this.RegistContinueBtn.UseVisualStyleBackColor = true;
            this.RegistContinueBtn.Click += new System.EventHandler(this.RegistContinueBtn_Click);
            // 
            // RegistIncomePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.RegistContinueBtn);
            this.Controls.Add(this.RegistBtn);
            this.Controls.Add(this.Table);
            this.Name = "RegistIncomePanel";
            this.Controls.SetChildIndex(this.Table, 0);
            this.Controls.SetChildIndex(this.BackBtn, 0);
            this.Controls.SetChildIndex(this.RegistBtn, 0);
            this.Controls.SetChildIndex(this.RegistContinueBtn, 0);
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel Table;
        private System.Windows.Forms.DateTimePicker DatePck;
        private System.Windows.Forms.Label DateLbl;
        private System.Windows.Forms.Label NameLbl;
        private System.Windows.Forms.TextBox NameTxb;
        private System.Windows.Forms.Label CategoryLbl;
        private System.Windows.Forms.ComboBox CategoryCmb;
        private System.Windows.Forms.Label MemoLbl;
        private System.Windows.Forms.Label AmountLbl;
        private Common.UserControls.FormulaNumericControl AmountNum;
        private System.Windows.Forms.Label UserLbl;
        private System.Windows.Forms.ComboBox UserCmb;
        private System.Windows.Forms.TextBox MemoTxb;
        private System.Windows.Forms.Button RegistBtn;
        private System.Windows.Forms.Button RegistContinueBtn;
    }
}
