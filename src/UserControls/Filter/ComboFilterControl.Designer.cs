namespace App.UserControls.Filter
{

    public partial class ComboFilterControl : System.Windows.Forms.UserControl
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
            ItemCmb = new System.Windows.Forms.ComboBox();
            SuspendLayout();
            // 
            // EnableChk
            // 
            EnableChk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            EnableChk.AutoSize = true;
            EnableChk.Location = new System.Drawing.Point(3, 13);
            EnableChk.Name = "EnableChk";
            EnableChk.Size = new System.Drawing.Size(15, 14);
            EnableChk.TabIndex = 2;
            EnableChk.UseVisualStyleBackColor = true;
            // 
            // ItemCmb
            // 
            ItemCmb.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ItemCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ItemCmb.Enabled = false;
            ItemCmb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            ItemCmb.FormattingEnabled = true;
            ItemCmb.Location = new System.Drawing.Point(24, 2);
            ItemCmb.Name = "ItemCmb";
            ItemCmb.Size = new System.Drawing.Size(195, 36);
            ItemCmb.TabIndex = 3;
            // 
            // ComboFilterControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(ItemCmb);
            Controls.Add(EnableChk);
            Name = "ComboFilterControl";
            Size = new System.Drawing.Size(222, 40);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.CheckBox EnableChk;
        private System.Windows.Forms.ComboBox ItemCmb;
    }
}
