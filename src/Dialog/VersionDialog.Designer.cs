namespace App.Dialog
{
    partial class VersionDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.VersionTxb = new System.Windows.Forms.TextBox();
            this.CreditTxb = new System.Windows.Forms.TextBox();
            this.LinkLbl = new System.Windows.Forms.LinkLabel();
            this.LinkTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // MessageTxb
            // 
            this.MessageTxb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MessageTxb.Size = new System.Drawing.Size(235, 29);
            // 
            // OKBtn
            // 
            this.OKBtn.Location = new System.Drawing.Point(65, 160);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(150, 160);
            // 
            // VersionTxb
            // 
            this.VersionTxb.AcceptsReturn = true;
            this.VersionTxb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VersionTxb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.VersionTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.VersionTxb.Location = new System.Drawing.Point(12, 47);
            this.VersionTxb.Multiline = true;
            this.VersionTxb.Name = "VersionTxb";
            this.VersionTxb.ReadOnly = true;
            this.VersionTxb.Size = new System.Drawing.Size(235, 29);
            this.VersionTxb.TabIndex = 3;
            this.VersionTxb.Text = "Message";
            // 
            // CreditTxb
            // 
            this.CreditTxb.AcceptsReturn = true;
            this.CreditTxb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CreditTxb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CreditTxb.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CreditTxb.Location = new System.Drawing.Point(12, 82);
            this.CreditTxb.Multiline = true;
            this.CreditTxb.Name = "CreditTxb";
            this.CreditTxb.ReadOnly = true;
            this.CreditTxb.Size = new System.Drawing.Size(235, 29);
            this.CreditTxb.TabIndex = 3;
            this.CreditTxb.Text = "Message";
            // 
            // LinkLbl
            // 
            this.LinkLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LinkLbl.AutoEllipsis = true;
            this.LinkLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.LinkLbl.Location = new System.Drawing.Point(12, 114);
            this.LinkLbl.Name = "LinkLbl";
            this.LinkLbl.Size = new System.Drawing.Size(235, 29);
            this.LinkLbl.TabIndex = 4;
            this.LinkLbl.TabStop = true;
            this.LinkLbl.Text = "Web";
            this.LinkLbl.VisitedLinkColor = System.Drawing.Color.Blue;
            this.LinkLbl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLbl_LinkClicked);
            // 
            // VersionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 210);
            this.Controls.Add(this.LinkLbl);
            this.Controls.Add(this.CreditTxb);
            this.Controls.Add(this.VersionTxb);
            this.Name = "VersionDialog";
            this.Text = "バージョン";
            this.Title = "バージョン";
            this.Shown += new System.EventHandler(this.VersionDialog_Shown);
            this.Controls.SetChildIndex(this.OKBtn, 0);
            this.Controls.SetChildIndex(this.CancelBtn, 0);
            this.Controls.SetChildIndex(this.MessageTxb, 0);
            this.Controls.SetChildIndex(this.VersionTxb, 0);
            this.Controls.SetChildIndex(this.CreditTxb, 0);
            this.Controls.SetChildIndex(this.LinkLbl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected System.Windows.Forms.TextBox VersionTxb;
        protected System.Windows.Forms.TextBox CreditTxb;
        private System.Windows.Forms.LinkLabel LinkLbl;
        private System.Windows.Forms.ToolTip LinkTip;
    }
}
