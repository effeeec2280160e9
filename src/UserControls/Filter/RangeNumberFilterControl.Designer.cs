namespace App.UserControls.Filter
{

    public partial class RangeNumberFilterControl : System.Windows.Forms.UserControl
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
            Lbl = new System.Windows.Forms.Label();
            EndNum = new NumberFilterControl();
            EndNum.ValueChanged += new NumberFilterControl.ValueChangeHandler(EndNum_ValueChanged);
            StartNum = new NumberFilterControl();
            StartNum.ValueChanged += new NumberFilterControl.ValueChangeHandler(StartNum_ValueChanged);
            SuspendLayout();
            // 
            // Lbl
            // 
            Lbl.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            Lbl.Location = new System.Drawing.Point(155, 0);
            Lbl.Name = "Lbl";
            Lbl.Size = new System.Drawing.Size(31, 40);
            Lbl.TabIndex = 2;
            Lbl.Text = "～";
            Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EndNum
            // 
            EndNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            EndNum.Enabled = false;
            EndNum.Location = new System.Drawing.Point(188, 0);
            EndNum.MaxValue = new decimal(new int[] { 268435455, 1042612833, 542101086, 0 });
            EndNum.MinValue = new decimal(new int[] { 268435455, 1042612833, 542101086, int.MinValue });
            EndNum.Name = "EndNum";
            EndNum.Size = new System.Drawing.Size(149, 40);
            EndNum.TabIndex = 1;
            EndNum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // StartNum
            // 
            StartNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            StartNum.Enabled = false;
            StartNum.Location = new System.Drawing.Point(0, 0);
            StartNum.MaxValue = new decimal(new int[] { 268435455, 1042612833, 542101086, 0 });
            StartNum.MinValue = new decimal(new int[] { 268435455, 1042612833, 542101086, int.MinValue });
            StartNum.Name = "StartNum";
            StartNum.Size = new System.Drawing.Size(149, 40);
            StartNum.TabIndex = 0;
            StartNum.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // RangeNumberFilterControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(Lbl);
            Controls.Add(EndNum);
            Controls.Add(StartNum);
            Name = "RangeNumberFilterControl";
            Size = new System.Drawing.Size(337, 40);
            ResumeLayout(false);
        }

        private NumberFilterControl StartNum;
        private NumberFilterControl EndNum;
        private System.Windows.Forms.Label Lbl;
    }
}
