namespace App.UserControls
{
    partial class SelectMonthControl
    {
        /// <summary> 
        /// 必要なデザイン変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker TargetDt;
        private System.Windows.Forms.Button NextBtn;
        private System.Windows.Forms.Button PreviousBtn;
        private System.Windows.Forms.Button SelectBtn;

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
            this.TargetDt = new System.Windows.Forms.DateTimePicker();
            this.NextBtn = new System.Windows.Forms.Button();
            this.PreviousBtn = new System.Windows.Forms.Button();
            this.SelectBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TargetDt
            // 
            this.TargetDt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TargetDt.CalendarFont = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TargetDt.CustomFormat = "yyyy/MM";
            this.TargetDt.Font = new System.Drawing.Font("メイリオ", 14.25F);
            this.TargetDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TargetDt.Location = new System.Drawing.Point(274, 3);
            this.TargetDt.Name = "TargetDt";
            this.TargetDt.ShowUpDown = true;
            this.TargetDt.Size = new System.Drawing.Size(120, 36);
            this.TargetDt.TabIndex = 0;
            this.TargetDt.Value = new System.DateTime(2018, 3, 1, 0, 0, 0, 0);
            this.TargetDt.ValueChanged += new System.EventHandler(this.TargetDt_ValueChanged);
            // 
            // NextBtn
            // 
            this.NextBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.NextBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NextBtn.Location = new System.Drawing.Point(400, 1);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(63, 40);
            this.NextBtn.TabIndex = 1;
            this.NextBtn.Text = ">";
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // PreviousBtn
            // 
            this.PreviousBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PreviousBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PreviousBtn.Location = new System.Drawing.Point(205, 1);
            this.PreviousBtn.Name = "PreviousBtn";
            this.PreviousBtn.Size = new System.Drawing.Size(63, 40);
            this.PreviousBtn.TabIndex = 2;
            this.PreviousBtn.Text = "<";
            this.PreviousBtn.UseVisualStyleBackColor = true;
            this.PreviousBtn.Click += new System.EventHandler(this.PreviousBtn_Click);
            // 
            // SelectBtn
            // 
            this.SelectBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectBtn.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SelectBtn.Location = new System.Drawing.Point(469, 1);
            this.SelectBtn.Name = "SelectBtn";
            this.SelectBtn.Size = new System.Drawing.Size(136, 40);
            this.SelectBtn.TabIndex = 3;
            this.SelectBtn.Text = "Select";
            this.SelectBtn.UseVisualStyleBackColor = true;
            // 
            // SelectMonthControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.SelectBtn);
            this.Controls.Add(this.PreviousBtn);
            this.Controls.Add(this.NextBtn);
            this.Controls.Add(this.TargetDt);
            this.Name = "SelectMonthControl";
            this.Size = new System.Drawing.Size(668, 42);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
