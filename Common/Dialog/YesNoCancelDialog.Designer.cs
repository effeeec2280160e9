namespace Common.Dialog
{
    partial class YesNoCancelDialog
    {
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.NoBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.OKBtn.Location = new System.Drawing.Point(128, 180);
            this.OKBtn.Text = "はい";
            // 
            // NoBtn
            // 
            this.NoBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NoBtn.DialogResult = System.Windows.Forms.DialogResult.No;
            this.NoBtn.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NoBtn.Location = new System.Drawing.Point(213, 180);
            this.NoBtn.Name = "NoBtn";
            this.NoBtn.Size = new System.Drawing.Size(80, 38);
            this.NoBtn.TabIndex = 1;
            this.NoBtn.Text = "いいえ";
            this.NoBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.TabIndex = 3;
            this.CancelBtn.Visible = true;
            // 
            // YesNoCancelDialog
            // 
            this.Controls.Add(this.NoBtn);
            this.Name = "YesNoCancelDialog";
            this.Text = "確認";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// いいえボタン
        /// </summary>
        private System.Windows.Forms.Button NoBtn;
    }
}
