namespace App.UserControls
{

    public partial class BalanceGraphControl : System.Windows.Forms.UserControl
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
            var _ChartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            var _Legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            var _Series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            var _Series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            var _Series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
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
            Grp.Size = new System.Drawing.Size(790, 470);
            Grp.TabIndex = 0;
            Grp.TabStop = false;
            Grp.Text = "収支バランス";
            // 
            // Graph
            // 
            _ChartArea1.AxisX.Interval = 1.0d;
            _ChartArea1.AxisX.LabelAutoFitStyle =
            System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.DecreaseFont | System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.LabelsAngleStep30 | System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.WordWrap;
            _ChartArea1.AxisX.MajorGrid.Enabled = false;
            _ChartArea1.AxisY.LabelStyle.Format = "#,0";
            _ChartArea1.AxisY.ScaleBreakStyle.MaxNumberOfBreaks = 5;
            _ChartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Stacked;
            _ChartArea1.AxisY.Title = "収支";
            _ChartArea1.AxisY2.MajorGrid.Enabled = false;
            _ChartArea1.AxisY2.ScaleBreakStyle.MaxNumberOfBreaks = 5;
            _ChartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Stacked;
            _ChartArea1.AxisY2.Title = "差額";
            _ChartArea1.Name = "収支";
            _ChartArea2.AxisX.Interval = 1.0d;
            _ChartArea2.AxisX.MajorGrid.Enabled = false;
            _ChartArea2.AxisX.MajorTickMark.Enabled = false;
            _ChartArea2.AxisY.LabelAutoFitStyle =
            System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.DecreaseFont | System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.LabelsAngleStep30 | System.Windows.Forms.DataVisualization.Charting.
            LabelAutoFitStyles.WordWrap;
            _ChartArea2.AxisY.LabelStyle.Format = "#,0";
            _ChartArea2.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Stacked;
            _ChartArea2.AxisY.Title = "差額";
            _ChartArea2.Name = "差額";
            Graph.ChartAreas.Add(_ChartArea1);
            Graph.ChartAreas.Add(_ChartArea2);
            Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            _Legend1.Name = "Legend1";
            Graph.Legends.Add(_Legend1);
            Graph.Location = new System.Drawing.Point(3, 51);
            Graph.Name = "Graph";
            _Series1.ChartArea = "収支";
            _Series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            _Series1.Color = System.Drawing.Color.Teal;
            _Series1.IsValueShownAsLabel = true;
            _Series1.LabelFormat = "#,0";
            _Series1.Legend = "Legend1";
            _Series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Square;
            _Series1.Name = "収入";
            _Series2.ChartArea = "収支";
            _Series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            _Series2.Color = System.Drawing.Color.Firebrick;
            _Series2.IsValueShownAsLabel = true;
            _Series2.LabelFormat = "#,0";
            _Series2.Legend = "Legend1";
            _Series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Triangle;
            _Series2.Name = "支出";
            _Series3.ChartArea = "差額";
            _Series3.Color = System.Drawing.Color.DarkGray;
            _Series3.CustomProperties = "PointWidth=0.6";
            _Series3.IsValueShownAsLabel = true;
            _Series3.LabelFormat = "#,0";
            _Series3.Legend = "Legend1";
            _Series3.Name = "差額";
            Graph.Series.Add(_Series1);
            Graph.Series.Add(_Series2);
            Graph.Series.Add(_Series3);
            Graph.Size = new System.Drawing.Size(784, 416);
            Graph.TabIndex = 0;
            Graph.Text = "chart1";
            // 
            // BalanceGraphControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(Grp);
            Name = "BalanceGraphControl";
            Size = new System.Drawing.Size(790, 470);
            Grp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Graph).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox Grp;
        private System.Windows.Forms.DataVisualization.Charting.Chart Graph;
    }
}
