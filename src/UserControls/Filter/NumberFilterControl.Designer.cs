namespace App.UserControls.Filter
{

    public partial class NumberFilterControl : System.Windows.Forms.UserControl
    {
        //UserControl はコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows フォーム デザイナーで必要です。
        private System.ComponentModel.IContainer components;

        //メモ : 以下のプロシージャは Windows フォーム デザイナーで必要です。
        //Windows フォーム デザイナーを使用して変更できます。  
        //コード エディターを使って変更しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        private void InitializeComponent()
        {
            ValueNum = new System.Windows.Forms.NumericUpDown();
            ValueNum.ValueChanged += new System.EventHandler(ValueNum_ValueChanged);
            EnableChk = new System.Windows.Forms.CheckBox();
            EnableChk.CheckedChanged += new System.EventHandler(EnableChk_CheckedChanged);
            ((System.ComponentModel.ISupportInitialize)ValueNum).BeginInit();
            SuspendLayout();
            // 
            // ValueNum
            // 
            ValueNum.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ValueNum.Enabled = false;
            ValueNum.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            ValueNum.Location = new System.Drawing.Point(24, 2);
            ValueNum.Name = "ValueNum";
            ValueNum.Size = new System.Drawing.Size(95, 36);
            ValueNum.TabIndex = 0;
            ValueNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // EnableChk
            // 
            EnableChk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EnableChk.AutoSize = true;
            EnableChk.Location = new System.Drawing.Point(3, 13);
            EnableChk.Name = "EnableChk";
            EnableChk.Size = new System.Drawing.Size(15, 14);
            EnableChk.TabIndex = 1;
            EnableChk.UseVisualStyleBackColor = true;
            // 
            // NumberFilterControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(EnableChk);
            Controls.Add(ValueNum);
            Name = "NumberFilterControl";
            Size = new System.Drawing.Size(119, 40);
            ((System.ComponentModel.ISupportInitialize)ValueNum).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown ValueNum;
        private System.Windows.Forms.CheckBox EnableChk;
    }
}
