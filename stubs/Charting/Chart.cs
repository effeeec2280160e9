// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not implement: it keeps the series and points the program sets and draws them
// plainly (each chart area a horizontal band: lines, columns or pie slices with their labels).
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>グラフコントロール</summary>
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>系列の色が Empty の時、円グラフのスライスに使う配色</summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(0x41, 0x8C, 0xF0), Color.FromArgb(0xFC, 0xB4, 0x41), Color.FromArgb(0xE0, 0x40, 0x0A),
            Color.FromArgb(0x05, 0x64, 0x92), Color.FromArgb(0xBF, 0xBF, 0xBF), Color.FromArgb(0x1A, 0x3B, 0x69),
            Color.FromArgb(0xFF, 0xE3, 0x82), Color.FromArgb(0x12, 0x9C, 0xDD), Color.FromArgb(0xCA, 0x6B, 0x4B),
            Color.FromArgb(0x00, 0x5C, 0xDB), Color.FromArgb(0xF3, 0xD2, 0x88), Color.FromArgb(0x50, 0x63, 0x81),
        };

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public SeriesCollection Series { get; }

        public Chart()
        {
            this.Series = new SeriesCollection(this);
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.ChartAreas.Count == 0) return;

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var font = new Font(this.Font.FontFamily, 9f))
            {
                int height = this.ClientSize.Height / this.ChartAreas.Count;
                for (int i = 0; i < this.ChartAreas.Count; i++)
                {
                    ChartArea area = this.ChartAreas[i];
                    var band = new Rectangle(0, i * height, this.ClientSize.Width, height);
                    // A series without an area name belongs to the first area.
                    List<Series> list = this.Series.Where(s => s.ChartArea == area.Name || (i == 0 && string.IsNullOrEmpty(s.ChartArea))).ToList();
                    Series pie = list.FirstOrDefault(s => s.ChartType == SeriesChartType.Pie);
                    // No legend is drawn for a pie in this stub, while the framework chart lists
                    // one legend entry for each pie point.
                    if (pie != null)
                        DrawPie(g, font, band, pie);
                    else
                        DrawCartesian(g, font, band, area, list);
                }
            }
        }

        /// <summary>系列の値ラベル</summary>
        private static string ValueText(Series series, double value)
        {
            return string.IsNullOrEmpty(series.LabelFormat) ? value.ToString(CultureInfo.CurrentCulture) : value.ToString(series.LabelFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>円グラフ：正の値の点をスライスにし、ラベル（とLabelFormatの値）をスライスの上に書く</summary>
        private static void DrawPie(Graphics g, Font font, Rectangle band, Series series)
        {
            double total = series.Points.Where(p => p.YValue > 0).Sum(p => p.YValue);
            if (total <= 0) return;

            int size = Math.Min(band.Width, band.Height) - 20;
            if (size <= 0) return;
            var rect = new Rectangle(band.X + (band.Width - size) / 2, band.Y + (band.Height - size) / 2, size, size);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            float angle = -90f;
            var labels = new List<Tuple<string, PointF>>();
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                if (point.YValue <= 0) continue;
                float sweep = (float)(point.YValue / total * 360.0);
                // Slices always take the palette by point index, so a Color set on the series is
                // ignored here. The framework chart paints every point of a series in the series
                // Color when one is set.
                using (var brush = new SolidBrush(Palette[i % Palette.Length]))
                {
                    g.FillPie(brush, rect, angle, sweep);
                }
                g.DrawPie(Pens.White, rect, angle, sweep);

                double mid = (angle + sweep / 2.0) * Math.PI / 180.0;
                float radius = size * 0.33f;
                string text = series.IsValueShownAsLabel ? point.AxisLabel + "\n" + ValueText(series, point.YValue) : point.AxisLabel;
                labels.Add(Tuple.Create(text, new PointF(rect.X + size / 2f + (float)Math.Cos(mid) * radius, rect.Y + size / 2f + (float)Math.Sin(mid) * radius)));
                angle += sweep;
            }
            // Labels last, so no later slice paints over them.
            labels.ForEach(label => g.DrawString(label.Item1, font, Brushes.Black, label.Item2, format));
        }

        /// <summary>折れ線と棒：X はカテゴリ（点の順）、Y は 0 を含む値の範囲</summary>
        private void DrawCartesian(Graphics g, Font font, Rectangle band, ChartArea area, List<Series> list)
        {
            int count = list.Count == 0 ? 0 : list.Max(s => s.Points.Count);
            var plot = new Rectangle(band.X + 80, band.Y + 40, band.Width - 100, band.Height - 66);
            if (plot.Width <= 0 || plot.Height <= 0) return;

            // Y range always includes zero; a flat range gets one unit per tick, so whole-number labels stay distinct.
            const int ticks = 4;
            double min = 0, max = 0;
            foreach (Series s in list)
            {
                foreach (DataPoint p in s.Points)
                {
                    min = Math.Min(min, p.YValue);
                    max = Math.Max(max, p.YValue);
                }
            }
            if (max - min <= 0) max = min + ticks;
            Func<double, float> toY = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);

            // 軸タイトル、Y目盛と目盛線
            g.DrawString(area.AxisY.Title, font, Brushes.Black, band.X + 4, band.Y + 4);
            for (int t = 0; t <= ticks; t++)
            {
                double v = min + (max - min) * t / ticks;
                float y = toY(v);
                if (area.AxisY.MajorGrid.Enabled) g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                string text = string.IsNullOrEmpty(area.AxisY.LabelStyle.Format) ? v.ToString("0.##", CultureInfo.CurrentCulture) : v.ToString(area.AxisY.LabelStyle.Format, CultureInfo.CurrentCulture);
                SizeF textSize = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, plot.Left - textSize.Width - 4, y - textSize.Height / 2);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, toY(0), plot.Right, toY(0));
            if (count == 0) return;

            // Xのカテゴリ（最初の系列の点のラベル）
            float slot = (float)plot.Width / count;
            var center = new StringFormat { Alignment = StringAlignment.Center };
            Series first = list.First(s => s.Points.Count == count);
            for (int i = 0; i < count; i++)
            {
                float x = plot.Left + slot * (i + 0.5f);
                if (area.AxisX.MajorGrid.Enabled) g.DrawLine(Pens.LightGray, x, plot.Top, x, plot.Bottom);
                g.DrawString(first.Points[i].AxisLabel, font, Brushes.Black, x, plot.Bottom + 4, center);
            }

            // 系列（棒は並べて描く）
            List<Series> columns = list.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            var legend = new List<Series>();
            for (int n = 0; n < list.Count; n++)
            {
                Series s = list[n];
                Color color = s.Color.IsEmpty ? Palette[n % Palette.Length] : s.Color;
                if (!string.IsNullOrEmpty(s.Legend) && this.Legends.Any(l => l.Name == s.Legend)) legend.Add(s);
                using (var pen = new Pen(color, 2f))
                using (var brush = new SolidBrush(color))
                {
                    var points = new List<PointF>();
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        double v = s.Points[i].YValue;
                        float x = plot.Left + slot * (i + 0.5f);
                        float y = toY(v);
                        if (s.ChartType == SeriesChartType.Column)
                        {
                            float width = slot * PointWidth(s) / columns.Count;
                            float left = x - slot * PointWidth(s) / 2 + width * columns.IndexOf(s);
                            float zero = toY(0);
                            g.FillRectangle(brush, left, Math.Min(y, zero), width, Math.Abs(zero - y));
                            x = left + width / 2;
                        }
                        points.Add(new PointF(x, y));
                    }
                    if (s.ChartType == SeriesChartType.Line && points.Count > 1) g.DrawLines(pen, points.ToArray());
                    for (int i = 0; i < points.Count; i++)
                    {
                        DrawMarker(g, brush, s.MarkerStyle, points[i]);
                        if (!s.IsValueShownAsLabel) continue;
                        string text = ValueText(s, s.Points[i].YValue);
                        SizeF size = g.MeasureString(text, font);
                        float top = s.Points[i].YValue < 0 ? points[i].Y + 2 : points[i].Y - size.Height - 2;
                        g.DrawString(text, font, Brushes.Black, points[i].X - size.Width / 2, top);
                    }
                }
            }

            // 凡例（帯の右上に系列名を色付きで並べる）
            float right = band.Right - 8;
            for (int n = legend.Count - 1; n >= 0; n--)
            {
                Series s = legend[n];
                SizeF size = g.MeasureString(s.Name, font);
                right -= size.Width;
                g.DrawString(s.Name, font, Brushes.Black, right, band.Y + 4);
                using (var brush = new SolidBrush(s.Color.IsEmpty ? Palette[list.IndexOf(s) % Palette.Length] : s.Color))
                {
                    g.FillRectangle(brush, right - 14, band.Y + 4 + size.Height / 2 - 5, 10, 10);
                }
                right -= 24;
            }
        }

        /// <summary>CustomProperties の PointWidth（既定 0.8）</summary>
        private static float PointWidth(Series series)
        {
            foreach (string item in series.CustomProperties.Split(','))
            {
                string[] pair = item.Split('=');
                float width;
                if (pair.Length == 2 && pair[0].Trim() == "PointWidth" && float.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out width)) return width;
            }
            return 0.8f;
        }

        /// <summary>マーカー</summary>
        private static void DrawMarker(Graphics g, Brush brush, MarkerStyle style, PointF p)
        {
            switch (style)
            {
                case MarkerStyle.Square:
                    g.FillRectangle(brush, p.X - 4, p.Y - 4, 8, 8);
                    break;
                case MarkerStyle.Circle:
                    g.FillEllipse(brush, p.X - 4, p.Y - 4, 8, 8);
                    break;
                case MarkerStyle.Triangle:
                    g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - 5), new PointF(p.X - 5, p.Y + 4), new PointF(p.X + 5, p.Y + 4) });
                    break;
            }
        }
    }
}
