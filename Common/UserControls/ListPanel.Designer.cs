namespace Common.UserControls
{
    partial class ListPanel
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ItemFlp = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // ItemFlp
            // 
            this.ItemFlp.AutoScroll = true;
            this.ItemFlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemFlp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ItemFlp.Location = new System.Drawing.Point(0, 0);
            this.ItemFlp.Name = "ItemFlp";
            this.ItemFlp.Size = new System.Drawing.Size(400, 300);
            this.ItemFlp.TabIndex = 0;
            this.ItemFlp.WrapContents = false;
            // 
            // ListPanel
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ItemFlp);
            this.Name = "ListPanel";
            this.Size = new System.Drawing.Size(400, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel ItemFlp;
    }
}
