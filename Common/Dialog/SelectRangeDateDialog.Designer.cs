namespace Common.Dialog
{
    partial class SelectRangeDateDialog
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.DayRdo = new System.Windows.Forms.RadioButton();
            this.MonthRdo = new System.Windows.Forms.RadioButton();
            this.YearRdo = new System.Windows.Forms.RadioButton();
            this.TargetPck = new System.Windows.Forms.DateTimePicker();
            this.OKBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DayRdo
            // 
            this.DayRdo.AutoSize = true;
            this.DayRdo.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DayRdo.Location = new System.Drawing.Point(12, 12);
            this.DayRdo.Name = "DayRdo";
            this.DayRdo.Size = new System.Drawing.Size(51, 32);
            this.DayRdo.TabIndex = 0;
            this.DayRdo.Text = "日";
            this.DayRdo.UseVisualStyleBackColor = true;
            // 
            // MonthRdo
            // 
            this.MonthRdo.AutoSize = true;
            this.MonthRdo.Checked = true;
            this.MonthRdo.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MonthRdo.Location = new System.Drawing.Point(92, 12);
            this.MonthRdo.Name = "MonthRdo";
            this.MonthRdo.Size = new System.Drawing.Size(51, 32);
            this.MonthRdo.TabIndex = 1;
            this.MonthRdo.TabStop = true;
            this.MonthRdo.Text = "月";
            this.MonthRdo.UseVisualStyleBackColor = true;
            // 
            // YearRdo
            // 
            this.YearRdo.AutoSize = true;
            this.YearRdo.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.YearRdo.Location = new System.Drawing.Point(172, 12);
            this.YearRdo.Name = "YearRdo";
            this.YearRdo.Size = new System.Drawing.Size(51, 32);
            this.YearRdo.TabIndex = 2;
            this.YearRdo.Text = "年";
            this.YearRdo.UseVisualStyleBackColor = true;
            // 
            // TargetPck
            // 
            this.TargetPck.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.TargetPck.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TargetPck.Location = new System.Drawing.Point(12, 54);
            this.TargetPck.Name = "TargetPck";
            this.TargetPck.Size = new System.Drawing.Size(260, 36);
            this.TargetPck.TabIndex = 3;
            // 
            // OKBtn
            // 
            this.OKBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKBtn.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OKBtn.Location = new System.Drawing.Point(97, 104);
            this.OKBtn.Name = "OKBtn";
            this.OKBtn.Size = new System.Drawing.Size(80, 38);
            this.OKBtn.TabIndex = 4;
            this.OKBtn.Text = "OK";
            this.OKBtn.UseVisualStyleBackColor = true;
            // 
            // CancelBtn
            // 
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CancelBtn.Location = new System.Drawing.Point(182, 104);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(90, 38);
            this.CancelBtn.TabIndex = 5;
            this.CancelBtn.Text = "キャンセル";
            this.CancelBtn.UseVisualStyleBackColor = true;
            // 
            // SelectRangeDateDialog
            // 
            this.AcceptButton = this.OKBtn;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBtn;
            this.ClientSize = new System.Drawing.Size(284, 154);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OKBtn);
            this.Controls.Add(this.TargetPck);
            this.Controls.Add(this.YearRdo);
            this.Controls.Add(this.MonthRdo);
            this.Controls.Add(this.DayRdo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRangeDateDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "期間選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton DayRdo;
        private System.Windows.Forms.RadioButton MonthRdo;
        private System.Windows.Forms.RadioButton YearRdo;
        private System.Windows.Forms.DateTimePicker TargetPck;
        private System.Windows.Forms.Button OKBtn;
        private System.Windows.Forms.Button CancelBtn;
    }
}
