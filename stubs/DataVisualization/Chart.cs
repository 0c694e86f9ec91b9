// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's own assembly throws
// NotImplementedException. This Chart draws a plain column chart, on screen and in SaveImage: the
// titles, a value axis with grid lines every AxisY.Interval, and one column per point with its
// label above it and its X value below it. Only the members that ftopsis calls are here.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Column = 10
    }

    public enum ChartColorPalette
    {
        None = 0
    }

    public enum ChartImageFormat
    {
        Jpeg = 0,
        Png = 1
    }

    public class Chart : Control
    {
        public Chart()
        {
            ChartAreas = new ChartAreaCollection();
            Series = new SeriesCollection();
            Titles = new TitleCollection();
            BackColor = Color.White;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        public TitleCollection Titles { get; private set; }

        /// <summary>
        /// Palette is never read and starts at None, unlike the library, which defaults to
        /// BrightPastel and colours the columns from it.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 100), Math.Max(Height, 100)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Draw(graphics, new Rectangle(Point.Empty, bitmap.Size));
                }
                bitmap.Save(imageFileName, format == ChartImageFormat.Png ? ImageFormat.Png : ImageFormat.Jpeg);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far };
            float top = bounds.Top + 8;
            foreach (Title title in Titles)
            {
                SizeF size = g.MeasureString(title.Text, Font);
                g.DrawString(title.Text, Font, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, size.Height), center);
                top += size.Height + 4;
            }

            List<DataPoint> points = Series.SelectMany(s => s.Points).ToList();
            Axis axisY = ChartAreas.Count > 0 ? ChartAreas[0].AxisY : new Axis();
            double interval = axisY.Interval > 0 ? axisY.Interval : 0.1;
            double largest = points.Count == 0 ? interval : points.Max(p => p.YValues[0]);
            double min = double.IsNaN(axisY.Minimum) ? Math.Min(0, points.Count == 0 ? 0 : points.Min(p => p.YValues[0])) : axisY.Minimum;
            double max = double.IsNaN(axisY.Maximum) ? Math.Max(min + interval, Math.Ceiling(largest / interval) * interval) : axisY.Maximum;

            RectangleF plot = new RectangleF(bounds.Left + 50, top + 3 * Font.Height, bounds.Width - 70, bounds.Bottom - top - 3 * Font.Height - 2 * Font.Height - 8);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            Func<double, float> toY = v => plot.Bottom - (float)((v - min) / (max - min) * plot.Height);

            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            for (double v = min; v <= max + interval / 1000; v += interval)
            {
                float y = toY(v);
                g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                g.DrawString(Math.Round(v, 6).ToString(), Font, Brushes.Black, new RectangleF(bounds.Left, y - Font.Height, plot.Left - bounds.Left - 4, 2 * Font.Height), right);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, toY(Math.Max(min, 0)), plot.Right, toY(Math.Max(min, 0)));

            StringFormat below = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            float slot = points.Count == 0 ? plot.Width : plot.Width / points.Count;
            for (int i = 0; i < points.Count; i++)
            {
                float x = plot.Left + slot * i;
                float y = toY(points[i].YValues[0]);
                float baseY = toY(Math.Max(min, 0));
                g.FillRectangle(Brushes.SteelBlue, x + slot * 0.2f, Math.Min(y, baseY), slot * 0.6f, Math.Abs(baseY - y));
                g.DrawString(points[i].Label, Font, Brushes.Black, new RectangleF(x, plot.Top - 3 * Font.Height, slot, y - plot.Top + 3 * Font.Height - 2), center);
                g.DrawString(points[i].AxisLabel, Font, Brushes.Black, new RectangleF(x, plot.Bottom + 4, slot, 2 * Font.Height), below);
            }
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
        }

        public string Name { get; set; }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        /// <summary>
        /// The scale is worked out each time the chart is drawn, from the axis settings and the
        /// points, so nothing is kept here.
        /// </summary>
        public void RecalculateAxesScale()
        {
        }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        public ChartArea this[string name]
        {
            get { return this.First(a => a.Name == name); }
        }
    }

    /// <summary>
    /// NaN for Maximum or Minimum, and 0 for Interval, mean automatic.
    /// </summary>
    public class Axis
    {
        public Axis()
        {
            Maximum = double.NaN;
            Minimum = double.NaN;
        }

        public double Maximum { get; set; }

        public double Minimum { get; set; }

        public double Interval { get; set; }
    }

    public class Title
    {
        public string Text { get; set; }
    }

    public class TitleCollection : List<Title>
    {
        public Title Add(string text)
        {
            Title title = new Title { Text = text };
            Add(title);
            return title;
        }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        /// <summary>
        /// ChartType is never read, so every series is drawn as columns. It starts at the enum's 0,
        /// where the library defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        /// <summary>
        /// No legend is ever drawn here. This flag starts false, where the library defaults to
        /// true.
        /// </summary>
        public bool IsVisibleInLegend { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    public class SeriesCollection : List<Series>
    {
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }

        public double[] YValues { get; set; }

        public string Label { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { AxisLabel = Convert.ToString(xValue), YValues = yValue.Select(v => Convert.ToDouble(v)).ToArray() });
            return Count - 1;
        }
    }
}
