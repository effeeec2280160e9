namespace App.UserControls
{

    public partial class AmountControl : System.Windows.Forms.UserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        [System.Runtime.InteropServices.ComVisible(false)]
        private void InitializeComponent()
        {
            ValueLbl = new System.Windows.Forms.Label();
            TablePnl = new System.Windows.Forms.TableLayoutPanel();
            TitleLbl = new System.Windows.Forms.Label();
            TablePnl.SuspendLayout();
            SuspendLayout();
            // 
            // ValueLbl
            // 
            ValueLbl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ValueLbl.AutoSize = true;
            ValueLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            ValueLbl.Location = new System.Drawing.Point(282, 0);
            ValueLbl.Name = "ValueLbl";
            ValueLbl.Size = new System.Drawing.Size(274, 35);
            ValueLbl.TabIndex = 1;
            ValueLbl.Text = "123,456,789,012 円";
            ValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TablePnl
            // 
            TablePnl.ColumnCount = 2;
            TablePnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            TablePnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
            TablePnl.Controls.Add(TitleLbl, 0, 0);
            TablePnl.Controls.Add(ValueLbl, 1, 0);
            TablePnl.Dock = System.Windows.Forms.DockStyle.Fill;
            TablePnl.Location = new System.Drawing.Point(0, 0);
            TablePnl.Name = "TablePnl";
            TablePnl.RowCount = 1;
            TablePnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0F));
            TablePnl.Size = new System.Drawing.Size(559, 35);
            TablePnl.TabIndex = 2;
            // 
            // TitleLbl
            // 
            TitleLbl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TitleLbl.AutoEllipsis = true;
            TitleLbl.AutoSize = true;
            TitleLbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            TitleLbl.Location = new System.Drawing.Point(3, 0);
            TitleLbl.Name = "TitleLbl";
            TitleLbl.Size = new System.Drawing.Size(273, 35);
            TitleLbl.TabIndex = 2;
            TitleLbl.Text = "999999 円";
            TitleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AmountControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(TablePnl);
            Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            Name = "AmountControl";
            Size = new System.Drawing.Size(559, 35);
            TablePnl.ResumeLayout(false);
            TablePnl.PerformLayout();
            ResumeLayout(false);
        }

        protected System.Windows.Forms.Label ValueLbl;
        protected System.Windows.Forms.TableLayoutPanel TablePnl;
        protected System.Windows.Forms.Label TitleLbl;
    }
}
