
namespace App.UserControls
{

    public partial class RatioGraphControl : System.Windows.Forms.UserControl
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
            var _ChartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            var _Series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            Grp = new System.Windows.Forms.GroupBox();
            Graph = new System.Windows.Forms.DataVisualization.Charting.Chart();
            Grp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Graph).BeginInit();
            SuspendLayout();
            // 
            // Grp
            // 
            Grp.Controls.Add(Graph);
            Grp.Dock = System.Windows.Forms.DockStyle.Fill;
            Grp.Font = new System.Drawing.Font("メイリオ", 24.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(128));
            Grp.Location = new System.Drawing.Point(0, 0);
            Grp.Name = "Grp";
            Grp.Size = new System.Drawing.Size(475, 373);
            Grp.TabIndex = 0;
            Grp.TabStop = false;
            Grp.Text = "比率";
            // 
            // Graph
            // 
            _ChartArea1.Name = "比率";
            Graph.ChartAreas.Add(_ChartArea1);
            Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            Graph.Location = new System.Drawing.Point(3, 51);
            Graph.Name = "Graph";
            _Series1.ChartArea = "比率";
            _Series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            _Series1.Name = "比率";
            Graph.Series.Add(_Series1);
            Graph.Size = new System.Drawing.Size(469, 319);
            Graph.TabIndex = 0;
            Graph.Text = "chart1";
            // 
            // RatioGraphControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(Grp);
            Name = "RatioGraphControl";
            Size = new System.Drawing.Size(475, 373);
            Grp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Graph).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox Grp;
        private System.Windows.Forms.DataVisualization.Charting.Chart Graph;
    }
}
