// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not implement: the chart areas, legends, series and points the program sets.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>グラフ領域（Chart 内の横帯として描画）</summary>
    public class ChartArea
    {
        public string Name { get; set; } = "";
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        /// <summary>第2Y軸（保持するだけ）</summary>
        public Axis AxisY2 { get; } = new Axis();
    }

    /// <summary>軸</summary>
    public class Axis
    {
        public double Interval { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public TextOrientation TextOrientation { get; set; }
        public string Title { get; set; } = "";
    }

    /// <summary>目盛線</summary>
    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>目盛（保持するだけ）</summary>
    public class TickMark
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>軸ラベルの書式</summary>
    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    /// <summary>スケールブレイク（保持するだけ）</summary>
    public class AxisScaleBreakStyle
    {
        public int MaxNumberOfBreaks { get; set; }
    }

    /// <summary>凡例</summary>
    public class Legend
    {
        public string Name { get; set; } = "";
    }

    /// <summary>系列</summary>
    public class Series
    {
        /// <summary>描画先のグラフ領域名（空なら最初の領域）</summary>
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        /// <summary>色（Empty なら既定の配色）</summary>
        public Color Color { get; set; } = Color.Empty;
        public bool IsValueShownAsLabel { get; set; }
        public string LabelFormat { get; set; } = "";
        /// <summary>凡例名（空なら凡例に出さない）</summary>
        public string Legend { get; set; } = "";
        public MarkerStyle MarkerStyle { get; set; }
        public string Name { get; set; } = "";
        /// <summary>"PointWidth=0.6" のような設定（PointWidth だけ使う）</summary>
        public string CustomProperties { get; set; } = "";
        public DataPointCollection Points { get; }

        public Series()
        {
            this.Points = new DataPointCollection(this);
        }

        /// <summary>点が変わった時に Chart が再描画するための通知先</summary>
        internal Chart Owner { get; set; }
    }

    /// <summary>点</summary>
    public class DataPoint
    {
        /// <summary>X の文字列（カテゴリ名、円グラフではスライスのラベル）</summary>
        public string AxisLabel { get; set; } = "";
        /// <summary>
        /// This holds a single Y value. The framework's DataPoint keeps Y in a YValues array, so
        /// chart types that need several Y values per point cannot be fed here.
        /// </summary>
        public double YValue { get; set; }
    }

    /// <summary>
    /// This has only positional access. The framework's area and legend collections can also look
    /// an element up by name and add one from a name alone.
    /// </summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
    }

    public class LegendCollection : Collection<Legend>
    {
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart m_chart;

        internal SeriesCollection(Chart chart)
        {
            this.m_chart = chart;
        }

        /// <summary>名前で系列を取得する（無ければ例外）</summary>
        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                {
                    if (series.Name == name) return series;
                }
                throw new ArgumentException("Series not found: " + name);
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Owner = this.m_chart;
            base.InsertItem(index, item);
            this.m_chart.Invalidate();
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series m_series;

        internal DataPointCollection(Series series)
        {
            this.m_series = series;
        }

        /// <summary>点を追加する（X はラベル、Y は数値）</summary>
        public int AddXY(object xValue, object yValue)
        {
            this.Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValue = Convert.ToDouble(yValue) });
            return this.Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            this.m_series.Owner?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.m_series.Owner?.Invalidate();
        }
    }
}
