// Stand-in for the WinForms Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's System.Windows.Forms.DataVisualization is a skeleton (adding a ChartArea or Series
// throws NotImplementedException). Only what the program uses is here: one chart area with an
// X axis window, named series of (x, y) points, and a plain line plot of the visible points.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A control that draws each series as a line. All series are drawn against the X axis of
    /// the first chart area; the Y range is fitted to the visible points.
    /// </summary>
    public class Chart : Control
    {
        private static readonly Color[] SeriesColors =
        {
            Color.SteelBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet
        };

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(Color.White);
            Rectangle plot = new Rectangle(4, 4, ClientSize.Width - 9, ClientSize.Height - 9);
            if (plot.Width < 2 || plot.Height < 2)
            {
                return;
            }
            g.DrawRectangle(Pens.Gray, plot);

            Axis axisX = ChartAreas.Count > 0 ? ChartAreas[0].AxisX : new Axis();
            double xMin = axisX.Minimum;
            double xMax = axisX.Maximum;
            double yMin = double.PositiveInfinity;
            double yMax = double.NegativeInfinity;
            double dataXMin = double.PositiveInfinity;
            double dataXMax = double.NegativeInfinity;
            foreach (Series s in Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    dataXMin = Math.Min(dataXMin, p.XValue);
                    dataXMax = Math.Max(dataXMax, p.XValue);
                }
            }
            // NaN means "automatic", as on a fresh axis: fit the data.
            if (double.IsNaN(xMin))
            {
                xMin = dataXMin;
            }
            if (double.IsNaN(xMax))
            {
                xMax = dataXMax;
            }
            if (double.IsInfinity(xMin) || double.IsInfinity(xMax) || xMax <= xMin)
            {
                return;
            }

            foreach (Series s in Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (p.XValue >= xMin && p.XValue <= xMax)
                    {
                        yMin = Math.Min(yMin, p.YValue);
                        yMax = Math.Max(yMax, p.YValue);
                    }
                }
            }

            // Vertical grid lines every Interval, on multiples of Interval.
            double interval = axisX.Interval;
            if (interval > 0 && (xMax - xMin) / interval <= 200)
            {
                for (double x = Math.Ceiling(xMin / interval) * interval; x <= xMax; x += interval)
                {
                    float px = plot.Left + (float)((x - xMin) / (xMax - xMin) * plot.Width);
                    g.DrawLine(Pens.Gainsboro, px, plot.Top + 1, px, plot.Bottom - 1);
                }
            }

            if (double.IsInfinity(yMin))
            {
                return;
            }
            if (yMax <= yMin)
            {
                yMin -= 1;
                yMax += 1;
            }

            int colorIndex = 0;
            foreach (Series s in Series)
            {
                List<PointF> visible = new List<PointF>();
                foreach (DataPoint p in s.Points)
                {
                    if (p.XValue >= xMin && p.XValue <= xMax)
                    {
                        float px = plot.Left + (float)((p.XValue - xMin) / (xMax - xMin) * plot.Width);
                        float py = plot.Bottom - (float)((p.YValue - yMin) / (yMax - yMin) * plot.Height);
                        visible.Add(new PointF(px, py));
                    }
                }
                if (visible.Count >= 2)
                {
                    using (Pen pen = new Pen(SeriesColors[colorIndex % SeriesColors.Length], 2))
                    {
                        g.DrawLines(pen, visible.ToArray());
                    }
                }
                colorIndex++;
            }

            g.DrawString(yMax.ToString("G5", CultureInfo.CurrentCulture), Font, Brushes.DimGray, plot.Left + 2, plot.Top + 2);
            g.DrawString(yMin.ToString("G5", CultureInfo.CurrentCulture), Font, Brushes.DimGray, plot.Left + 2, plot.Bottom - Font.Height - 2);
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, ChartArea item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            item.Chart = chart;
            base.SetItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// The series with the given name; throws KeyNotFoundException if there is none.
        /// </summary>
        public Series this[string name]
        {
            get
            {
                foreach (Series s in this)
                {
                    if (s.Name == name)
                    {
                        return s;
                    }
                }
                throw new KeyNotFoundException("No series named '" + name + "' in the chart.");
            }
        }

        protected override void InsertItem(int index, Series item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, Series item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            item.Chart = chart;
            base.SetItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisX.Area = this;
        }

        public Axis AxisX { get; private set; }

        internal Chart Chart { get; set; }
    }

    /// <summary>
    /// The visible X window of a chart area. Minimum and Maximum start as NaN (fit the data).
    /// </summary>
    public class Axis
    {
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; Changed(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; Changed(); }
        }

        /// <summary>Distance between vertical grid lines; 0 draws none.</summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; Changed(); }
        }

        internal ChartArea Area { get; set; }

        private void Changed()
        {
            if (Area != null && Area.Chart != null)
            {
                Area.Chart.Invalidate();
            }
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        public string Name { get; set; }

        public DataPointCollection Points { get; private set; }

        internal Chart Chart { get; set; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
        }

        public double XValue { get; private set; }

        public double YValue { get; private set; }
    }

    public class DataPointCollection : IEnumerable<DataPoint>
    {
        private readonly List<DataPoint> points = new List<DataPoint>();
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int Count
        {
            get { return points.Count; }
        }

        public DataPoint this[int index]
        {
            get { return points[index]; }
        }

        /// <summary>Appends a point and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            points.Add(new DataPoint(xValue, yValue));
            Changed();
            return points.Count - 1;
        }

        public void Clear()
        {
            points.Clear();
            Changed();
        }

        public IEnumerator<DataPoint> GetEnumerator()
        {
            return points.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Changed()
        {
            if (series.Chart != null)
            {
                series.Chart.Invalidate();
            }
        }
    }
}
