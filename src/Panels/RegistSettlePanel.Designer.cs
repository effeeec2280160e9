namespace App.Panels
{
    partial class RegistSettlePanel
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
            this.DatePck = new System.Windows.Forms.DateTimePicker();
            this.DateLbl = new System.Windows.Forms.Label();
            this.NameLbl = new System.Windows.Forms.Label();
            this.NameTxb = new System.Windows.Forms.TextBox();
            this.CategoryLbl = new System.Windows.Forms.Label();
            this.CategoryCmb = new System.Windows.Forms.ComboBox();
            this.UserLbl = new System.Windows.Forms.Label();
            this.UserCmb = new System.Windows.Forms.ComboBox();
            this.CashLbl = new System.Windows.Forms.Label();
            this.CashNum = new Common.UserControls.FormulaNumericControl();
            this.CreditLbl = new System.Windows.Forms.Label();
            this.CreditNum = new Common.UserControls.FormulaNumericControl();
            this.EMoneyLbl = new System.Windows.Forms.Label();
            this.EMoneyNum = new Common.UserControls.FormulaNumericControl();
            this.PrePaidLbl = new System.Windows.Forms.Label();
            this.PrePaidNum = new Common.UserControls.FormulaNumericControl();
            this.OtherLbl = new System.Windows.Forms.Label();
            this.OtherNum = new Common.UserControls.FormulaNumericControl();
            this.ReturnLbl = new System.Windows.Forms.Label();
            this.ReturnNum = new Common.UserControls.FormulaNumericControl();
            this.MemoLbl = new System.Windows.Forms.Label();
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
            this.Table.Controls.Add(this.DateLbl, 0, 0);
            this.Table.Controls.Add(this.DatePck, 1, 0);
            this.Table.Controls.Add(this.NameLbl, 0, 1);
            this.Table.Controls.Add(this.NameTxb, 1, 1);
            this.Table.Controls.Add(this.CategoryLbl, 0, 2);
            this.Table.Controls.Add(this.CategoryCmb, 1, 2);
            this.Table.Controls.Add(this.UserLbl, 2, 2);
            this.Table.Controls.Add(this.UserCmb, 3, 2);
            this.Table.Controls.Add(this.CashLbl, 0, 3);
            this.Table.Controls.Add(this.CashNum, 1, 3);
            this.Table.Controls.Add(this.CreditLbl, 2, 3);
            this.Table.Controls.Add(this.CreditNum, 3, 3);
            this.Table.Controls.Add(this.EMoneyLbl, 0, 4);
            this.Table.Controls.Add(this.EMoneyNum, 1, 4);
            this.Table.Controls.Add(this.PrePaidLbl, 2, 4);
            this.Table.Controls.Add(this.PrePaidNum, 3, 4);
            this.Table.Controls.Add(this.OtherLbl, 0, 5);
            this.Table.Controls.Add(this.OtherNum, 1, 5);
            this.Table.Controls.Add(this.ReturnLbl, 2, 5);
            this.Table.Controls.Add(this.ReturnNum, 3, 5);
            this.Table.Controls.Add(this.MemoLbl, 0, 6);
            this.Table.Controls.Add(this.MemoTxb, 1, 6);
            this.Table.Location = new System.Drawing.Point(3, 3);
            this.Table.Name = "Table";
            this.Table.RowCount = 7;
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Table.Size = new System.Drawing.Size(1002, 624);
            this.Table.TabIndex = 1;
            // 
            // DateLbl
            // 
            this.DateLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.DateLbl.AutoSize = true;
            this.DateLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DateLbl.Location = new System.Drawing.Point(3, 14);
            this.DateLbl.Name = "DateLbl";
            this.DateLbl.Size = new System.Drawing.Size(58, 28);
            this.DateLbl.TabIndex = 11;
            this.DateLbl.Text = "日付:";
            this.DateLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // NameLbl
            // 
            this.NameLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.NameLbl.AutoSize = true;
            this.NameLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NameLbl.Location = new System.Drawing.Point(3, 70);
            this.NameLbl.Name = "NameLbl";
            this.NameLbl.Size = new System.Drawing.Size(58, 28);
            this.NameLbl.TabIndex = 12;
            this.NameLbl.Text = "項目:";
            this.NameLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // CategoryLbl
            // 
            this.CategoryLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CategoryLbl.AutoSize = true;
            this.CategoryLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CategoryLbl.Location = new System.Drawing.Point(3, 126);
            this.CategoryLbl.Name = "CategoryLbl";
            this.CategoryLbl.Size = new System.Drawing.Size(96, 28);
            this.CategoryLbl.TabIndex = 13;
            this.CategoryLbl.Text = "カテゴリ:";
            this.CategoryLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // UserLbl
            // 
            this.UserLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.UserLbl.AutoSize = true;
            this.UserLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UserLbl.Location = new System.Drawing.Point(504, 126);
            this.UserLbl.Name = "UserLbl";
            this.UserLbl.Size = new System.Drawing.Size(77, 28);
            this.UserLbl.TabIndex = 14;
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
            // CashLbl
            // 
            this.CashLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CashLbl.AutoSize = true;
            this.CashLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CashLbl.Location = new System.Drawing.Point(3, 182);
            this.CashLbl.Name = "CashLbl";
            this.CashLbl.Size = new System.Drawing.Size(58, 28);
            this.CashLbl.TabIndex = 15;
            this.CashLbl.Text = "現金:";
            this.CashLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CashNum
            // 
            this.CashNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CashNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CashNum.Location = new System.Drawing.Point(133, 178);
            this.CashNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.CashNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CashNum.Name = "CashNum";
            this.CashNum.Size = new System.Drawing.Size(365, 36);
            this.CashNum.TabIndex = 4;
            this.CashNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CashNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CashNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // CreditLbl
            // 
            this.CreditLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CreditLbl.AutoSize = true;
            this.CreditLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CreditLbl.Location = new System.Drawing.Point(504, 182);
            this.CreditLbl.Name = "CreditLbl";
            this.CreditLbl.Size = new System.Drawing.Size(115, 28);
            this.CreditLbl.TabIndex = 16;
            this.CreditLbl.Text = "クレジット:";
            this.CreditLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CreditNum
            // 
            this.CreditNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CreditNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CreditNum.Location = new System.Drawing.Point(634, 178);
            this.CreditNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.CreditNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CreditNum.Name = "CreditNum";
            this.CreditNum.Size = new System.Drawing.Size(365, 36);
            this.CreditNum.TabIndex = 5;
            this.CreditNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.CreditNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.CreditNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // EMoneyLbl
            // 
            this.EMoneyLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.EMoneyLbl.AutoSize = true;
            this.EMoneyLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EMoneyLbl.Location = new System.Drawing.Point(3, 238);
            this.EMoneyLbl.Name = "EMoneyLbl";
            this.EMoneyLbl.Size = new System.Drawing.Size(115, 28);
            this.EMoneyLbl.TabIndex = 17;
            this.EMoneyLbl.Text = "電子マネー:";
            this.EMoneyLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EMoneyNum
            // 
            this.EMoneyNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.EMoneyNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EMoneyNum.Location = new System.Drawing.Point(133, 234);
            this.EMoneyNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.EMoneyNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EMoneyNum.Name = "EMoneyNum";
            this.EMoneyNum.Size = new System.Drawing.Size(365, 36);
            this.EMoneyNum.TabIndex = 6;
            this.EMoneyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EMoneyNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.EMoneyNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // PrePaidLbl
            // 
            this.PrePaidLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PrePaidLbl.AutoSize = true;
            this.PrePaidLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PrePaidLbl.Location = new System.Drawing.Point(504, 238);
            this.PrePaidLbl.Name = "PrePaidLbl";
            this.PrePaidLbl.Size = new System.Drawing.Size(115, 28);
            this.PrePaidLbl.TabIndex = 18;
            this.PrePaidLbl.Text = "プリペイド:";
            this.PrePaidLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrePaidNum
            // 
            this.PrePaidNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.PrePaidNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PrePaidNum.Location = new System.Drawing.Point(634, 234);
            this.PrePaidNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.PrePaidNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PrePaidNum.Name = "PrePaidNum";
            this.PrePaidNum.Size = new System.Drawing.Size(365, 36);
            this.PrePaidNum.TabIndex = 7;
            this.PrePaidNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PrePaidNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PrePaidNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // OtherLbl
            // 
            this.OtherLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OtherLbl.AutoSize = true;
            this.OtherLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OtherLbl.Location = new System.Drawing.Point(3, 294);
            this.OtherLbl.Name = "OtherLbl";
            this.OtherLbl.Size = new System.Drawing.Size(115, 28);
            this.OtherLbl.TabIndex = 19;
            this.OtherLbl.Text = "その他金額:";
            this.OtherLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OtherNum
            // 
            this.OtherNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.OtherNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OtherNum.Location = new System.Drawing.Point(133, 290);
            this.OtherNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.OtherNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OtherNum.Name = "OtherNum";
            this.OtherNum.Size = new System.Drawing.Size(365, 36);
            this.OtherNum.TabIndex = 8;
            this.OtherNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.OtherNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.OtherNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // ReturnLbl
            // 
            this.ReturnLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ReturnLbl.AutoSize = true;
            this.ReturnLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ReturnLbl.Location = new System.Drawing.Point(504, 294);
            this.ReturnLbl.Name = "ReturnLbl";
            this.ReturnLbl.Size = new System.Drawing.Size(77, 28);
            this.ReturnLbl.TabIndex = 20;
            this.ReturnLbl.Text = "回収額:";
            this.ReturnLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReturnNum
            // 
            this.ReturnNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ReturnNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ReturnNum.Location = new System.Drawing.Point(634, 290);
            this.ReturnNum.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ReturnNum.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReturnNum.Name = "ReturnNum";
            this.ReturnNum.Size = new System.Drawing.Size(365, 36);
            this.ReturnNum.TabIndex = 9;
            this.ReturnNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ReturnNum.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ReturnNum.ValueChanged += new System.EventHandler(this.OnEdited);
            // 
            // MemoLbl
            // 
            this.MemoLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MemoLbl.AutoSize = true;
            this.MemoLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MemoLbl.Location = new System.Drawing.Point(3, 466);
            this.MemoLbl.Name = "MemoLbl";
            this.MemoLbl.Size = new System.Drawing.Size(58, 28);
            this.MemoLbl.TabIndex = 21;
            this.MemoLbl.Text = "メモ:";
            this.MemoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MemoTxb
            // 
            this.MemoTxb.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Table.SetColumnSpan(this.MemoTxb, 3);
            this.MemoTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MemoTxb.Location = new System.Drawing.Point(133, 339);
            this.MemoTxb.Multiline = true;
            this.MemoTxb.Name = "MemoTxb";
            this.MemoTxb.Size = new System.Drawing.Size(866, 282);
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
            // RegistSettlePanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.RegistContinueBtn);
            this.Controls.Add(this.RegistBtn);
            this.Controls.Add(this.Table);
            this.Name = "RegistSettlePanel";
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
        private System.Windows.Forms.Label UserLbl;
        private System.Windows.Forms.ComboBox UserCmb;
        private System.Windows.Forms.Label CashLbl;
        private Common.UserControls.FormulaNumericControl CashNum;
        private System.Windows.Forms.Label CreditLbl;
        private Common.UserControls.FormulaNumericControl CreditNum;
        private System.Windows.Forms.Label EMoneyLbl;
        private Common.UserControls.FormulaNumericControl EMoneyNum;
        private System.Windows.Forms.Label PrePaidLbl;
        private Common.UserControls.FormulaNumericControl PrePaidNum;
        private System.Windows.Forms.Label OtherLbl;
        private Common.UserControls.FormulaNumericControl OtherNum;
        private System.Windows.Forms.Label ReturnLbl;
        private Common.UserControls.FormulaNumericControl ReturnNum;
        private System.Windows.Forms.Label MemoLbl;
        private System.Windows.Forms.TextBox MemoTxb;
        private System.Windows.Forms.Button RegistBtn;
        private System.Windows.Forms.Button RegistContinueBtn;
    }
}
