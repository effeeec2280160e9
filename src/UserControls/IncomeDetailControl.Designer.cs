namespace App.UserControls
{
    partial class IncomeDetailControl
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
            this.AmountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.AmountCol,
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
            this.ItemNameCol.Width = 250;
            // 
            // CategoryCol
            // 
            this.CategoryCol.HeaderText = "カテゴリ";
            this.CategoryCol.Name = "CategoryCol";
            this.CategoryCol.ReadOnly = true;
            this.CategoryCol.Width = 150;
            // 
            // AmountCol
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            this.AmountCol.DefaultCellStyle = dataGridViewCellStyle2;
            this.AmountCol.HeaderText = "金額";
            this.AmountCol.Name = "AmountCol";
            this.AmountCol.ReadOnly = true;
            this.AmountCol.Width = 120;
            // 
            // MemoCol
            // 
            this.MemoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MemoCol.HeaderText = "備考";
            this.MemoCol.Name = "MemoCol";
            this.MemoCol.ReadOnly = true;
            // 
            // UserCol
            // 
            this.UserCol.HeaderText = "ユーザ";
            this.UserCol.Name = "UserCol";
            this.UserCol.ReadOnly = true;
            this.UserCol.Width = 120;
            // 
            // IncomeDetailControl
            // 
            this.Name = "IncomeDetailControl";
            ((System.ComponentModel.ISupportInitialize)(this.DetailGrd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn DateCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CategoryCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn MemoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserCol;
    }
}
