namespace App.UserControls.Filter
{

    public partial class StringFilterControl : System.Windows.Forms.UserControl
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
            EnableChk = new System.Windows.Forms.CheckBox();
            EnableChk.CheckedChanged += new System.EventHandler(EnableChk_CheckedChanged);
            StrTxb = new System.Windows.Forms.TextBox();
            StrTxb.Leave += new System.EventHandler(StrTxb_Leave);
            StrTxb.MouseUp += new System.Windows.Forms.MouseEventHandler(StrTxb_MouseUp);
            StrTxb.TextChanged += new System.EventHandler(StrTxb_TextChanged);
            SuspendLayout();
            // 
            // EnableChk
            // 
            EnableChk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EnableChk.AutoSize = true;
            EnableChk.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            EnableChk.Location = new System.Drawing.Point(3, 13);
            EnableChk.Name = "EnableChk";
            EnableChk.Size = new System.Drawing.Size(15, 14);
            EnableChk.TabIndex = 2;
            EnableChk.UseVisualStyleBackColor = true;
            // 
            // StrTxb
            // 
            StrTxb.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            StrTxb.Enabled = false;
            StrTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            StrTxb.Location = new System.Drawing.Point(24, 2);
            StrTxb.Name = "StrTxb";
            StrTxb.Size = new System.Drawing.Size(228, 36);
            StrTxb.TabIndex = 3;
            // 
            // StringFilterControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(StrTxb);
            Controls.Add(EnableChk);
            Name = "StringFilterControl";
            Size = new System.Drawing.Size(255, 40);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.CheckBox EnableChk;
        private System.Windows.Forms.TextBox StrTxb;
    }
}
