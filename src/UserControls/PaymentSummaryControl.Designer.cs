namespace App.UserControls
{
    partial class PaymentSummaryControl
    {
        /// <summary> 
        /// 必要なデザイン変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox PaymentGrp;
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
            this.PaymentGrp = new System.Windows.Forms.GroupBox();
            this.CategoryPnl = new System.Windows.Forms.Panel();
            this.TotalCtl = new App.UserControls.TotalAmountControl();
            this.PaymentGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // PaymentGrp
            // 
            this.PaymentGrp.Controls.Add(this.CategoryPnl);
            this.PaymentGrp.Controls.Add(this.TotalCtl);
            this.PaymentGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PaymentGrp.Font = new System.Drawing.Font("メイリオ", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PaymentGrp.Location = new System.Drawing.Point(0, 0);
            this.PaymentGrp.Name = "PaymentGrp";
            this.PaymentGrp.Size = new System.Drawing.Size(549, 557);
            this.PaymentGrp.TabIndex = 4;
            this.PaymentGrp.TabStop = false;
            this.PaymentGrp.Text = "支出";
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
            this.TotalCtl.AmountColor = System.Drawing.Color.Firebrick;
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
            // PaymentSummaryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.PaymentGrp);
            this.Name = "PaymentSummaryControl";
            this.Size = new System.Drawing.Size(549, 557);
            this.PaymentGrp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
