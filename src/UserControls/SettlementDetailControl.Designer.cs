namespace App.UserControls
{
    partial class SettlementDetailControl
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CategoryCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayAmountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CashCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMoneyCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrePaidCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OtherCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReturnCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MemoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrd)).BeginInit();
            this.SuspendLayout();
            // 
            // DetailGrd
            // 
            this.DetailGrd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DateCol,
            this.ItemNameCol,
            this.CategoryCol,
            this.PayAmountCol,
            this.CashCol,
            this.CreditCol,
            this.EMoneyCol,
            this.PrePaidCol,
            this.OtherCol,
            this.ReturnCol,
            this.MemoCol,
            this.UserCol});
            // 
            // DateCol
            // 
            dataGridViewCellStyle1.Format = "yyyy/MM/dd HH:mm";
            this.DateCol.DefaultCellStyle = dataGridViewCellStyle1;
            this.DateCol.HeaderText = "日時";
            this.DateCol.Name = "DateCol";
            this.DateCol.ReadOnly = true;
            this.DateCol.Width = 150;
            // 
            // ItemNameCol
            // 
            this.ItemNameCol.HeaderText = "項目";
            this.ItemNameCol.Name = "ItemNameCol";
            this.ItemNameCol.ReadOnly = true;
            this.ItemNameCol.Width = 180;
            // 
            // CategoryCol
            // 
            this.CategoryCol.HeaderText = "カテゴリ";
            this.CategoryCol.Name = "CategoryCol";
            this.CategoryCol.ReadOnly = true;
            this.CategoryCol.Width = 120;
            // 
            // PayAmountCol
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            this.PayAmountCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.PayAmountCol.HeaderText = "支払額";
            this.PayAmountCol.Name = "PayAmountCol";
            this.PayAmountCol.ReadOnly = true;
            this.PayAmountCol.Width = 100;
            // 
            // CashCol
            // 
            this.CashCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.CashCol.HeaderText = "現金";
            this.CashCol.Name = "CashCol";
            this.CashCol.ReadOnly = true;
            this.CashCol.Width = 90;
            // 
            // CreditCol
            // 
            this.CreditCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.CreditCol.HeaderText = "クレジット";
            this.CreditCol.Name = "CreditCol";
            this.CreditCol.ReadOnly = true;
            this.CreditCol.Width = 100;
            // 
            // EMoneyCol
            // 
            this.EMoneyCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.EMoneyCol.HeaderText = "電子マネー";
            this.EMoneyCol.Name = "EMoneyCol";
            this.EMoneyCol.ReadOnly = true;
            this.EMoneyCol.Width = 100;
            // 
            // PrePaidCol
            // 
            this.PrePaidCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.PrePaidCol.HeaderText = "プリペイド";
            this.PrePaidCol.Name = "PrePaidCol";
            this.PrePaidCol.ReadOnly = true;
            this.PrePaidCol.Width = 100;
            // 
            // OtherCol
            // 
            this.OtherCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.OtherCol.HeaderText = "その他";
            this.OtherCol.Name = "OtherCol";
            this.OtherCol.ReadOnly = true;
            this.OtherCol.Width = 90;
            // 
            // ReturnCol
            // 
            this.ReturnCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.ReturnCol.HeaderText = "回収額";
            this.ReturnCol.Name = "ReturnCol";
            this.ReturnCol.ReadOnly = true;
            this.ReturnCol.Width = 90;
            // 
            // MemoCol
            // 
            this.MemoCol.HeaderText = "備考";
            this.MemoCol.Name = "MemoCol";
            this.MemoCol.ReadOnly = true;
            this.MemoCol.Width = 150;
            // 
            // UserCol
            // 
            this.UserCol.HeaderText = "ユーザ";
            this.UserCol.Name = "UserCol";
            this.UserCol.ReadOnly = true;
            this.UserCol.Width = 100;
            // 
            // SettlementDetailControl
            // 
            this.Name = "SettlementDetailControl";
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn DateCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayAmountCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CashCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMoneyCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrePaidCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn OtherCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReturnCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserCol;
    }
}
