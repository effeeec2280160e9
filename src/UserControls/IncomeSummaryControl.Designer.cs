namespace App.UserControls
{
    partial class IncomeSummaryControl
    {
        /// <summary> 
        /// 必要なデザイン変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox IncomeGrp;
        private TotalAmountControl TotalCtl;
        private System.Windows.Forms.Panel CategoryPnl;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.IncomeGrp = new System.Windows.Forms.GroupBox();
            this.CategoryPnl = new System.Windows.Forms.Panel();
            this.TotalCtl = new App.UserControls.TotalAmountControl();
            this.IncomeGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // IncomeGrp
            // 
            this.IncomeGrp.Controls.Add(this.CategoryPnl);
            this.IncomeGrp.Controls.Add(this.TotalCtl);
            this.IncomeGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IncomeGrp.Font = new System.Drawing.Font("メイリオ", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IncomeGrp.Location = new System.Drawing.Point(0, 0);
            this.IncomeGrp.Name = "IncomeGrp";
            this.IncomeGrp.Size = new System.Drawing.Size(549, 557);
            this.IncomeGrp.TabIndex = 4;
            this.IncomeGrp.TabStop = false;
            this.IncomeGrp.Text = "収入";
            // 
            // CategoryPnl
            // 
            this.CategoryPnl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CategoryPnl.AutoScroll = true;
            this.CategoryPnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CategoryPnl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CategoryPnl.Location = new System.Drawing.Point(6, 125);
            this.CategoryPnl.Name = "CategoryPnl";
            this.CategoryPnl.Size = new System.Drawing.Size(537, 426);
            this.CategoryPnl.TabIndex = 1;
            // 
            // TotalCtl
            // 
            this.TotalCtl.Amount = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.TotalCtl.AmountAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.TotalCtl.AmountColor = System.Drawing.Color.Teal;
            this.TotalCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalCtl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TotalCtl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TotalCtl.FontSize = 24F;
            this.TotalCtl.Location = new System.Drawing.Point(6, 54);
            this.TotalCtl.Name = "TotalCtl";
            this.TotalCtl.Size = new System.Drawing.Size(537, 65);
            this.TotalCtl.TabIndex = 0;
            this.TotalCtl.Title = "合計金額";
            // 
            // IncomeSummaryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.IncomeGrp);
            this.Name = "IncomeSummaryControl";
            this.Size = new System.Drawing.Size(549, 557);
            this.IncomeGrp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
