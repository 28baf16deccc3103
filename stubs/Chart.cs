// Stand-in for the WinForms Chart control (System.Windows.Forms.DataVisualization.Charting):
// Mono's System.Windows.Forms.DataVisualization is a skeleton (adding a ChartArea or Series
// throws NotImplementedException). Only what the program uses is here: chart areas with an X
// axis window, series of (x, y) points found by name, and a plain line plot of the points that
// fall inside the first area's X window.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        public Chart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ChartAreas = new List<ChartArea>();
            Series = new SeriesCollection(this);
        }

        public List<ChartArea> ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle plot = new Rectangle(4, 4, ClientSize.Width - 9, ClientSize.Height - 9);
            e.Graphics.DrawRectangle(Pens.Gray, plot);
            if (ChartAreas.Count == 0 || ChartAreas[0].AxisX.Maximum <= ChartAreas[0].AxisX.Minimum)
            {
                return;
            }
            Axis x = ChartAreas[0].AxisX;
            Func<PointF, bool> visible = p => p.X >= x.Minimum && p.X <= x.Maximum;
            if (x.Interval > 0)
            {
                for (double grid = x.Minimum; grid <= x.Maximum; grid += x.Interval)
                {
                    float px = plot.Left + (float)((grid - x.Minimum) / (x.Maximum - x.Minimum) * plot.Width);
                    e.Graphics.DrawLine(Pens.Gainsboro, px, plot.Top, px, plot.Bottom);
                }
            }
            List<PointF> all = Series.SelectMany(s => s.Points).Where(visible).ToList();
            if (all.Count == 0)
            {
                return;
            }
            // The Y range fits the visible points; a flat line gets one unit either side.
            double yMin = all.Min(p => p.Y), yMax = all.Max(p => p.Y);
            if (yMax <= yMin)
            {
                yMin -= 1;
                yMax += 1;
            }
            foreach (Series s in Series)
            {
                PointF[] line = s.Points.Where(visible).Select(p => new PointF(
                    plot.Left + (float)((p.X - x.Minimum) / (x.Maximum - x.Minimum) * plot.Width),
                    plot.Bottom - (float)((p.Y - yMin) / (yMax - yMin) * plot.Height))).ToArray();
                if (line.Length >= 2)
                {
                    e.Graphics.DrawLines(new Pen(Color.SteelBlue, 2), line);
                }
            }
            e.Graphics.DrawString(yMax.ToString("G5"), Font, Brushes.DimGray, plot.Left + 2, plot.Top + 2);
            e.Graphics.DrawString(yMin.ToString("G5"), Font, Brushes.DimGray, plot.Left + 2, plot.Bottom - Font.Height - 2);
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
        }

        public Axis AxisX { get; private set; }
    }

    public class Axis
    {
        public double Minimum { get; set; }

        public double Maximum { get; set; }

        /// <summary>Distance between vertical grid lines; 0 draws none.</summary>
        public double Interval { get; set; }
    }

    public class SeriesCollection : List<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>The series with the given name; KeyNotFoundException if there is none.</summary>
        public Series this[string name]
        {
            get
            {
                Series found = Find(s => s.Name == name);
                if (found == null)
                {
                    throw new KeyNotFoundException("No series named '" + name + "'");
                }
                return found;
            }
        }

        public new void Add(Series series)
        {
            series.Points.Chart = chart;
            base.Add(series);
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
        }

        public string Name { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    /// <summary>The points of a series; adding or clearing redraws the chart.</summary>
    public class DataPointCollection : List<PointF>
    {
        internal Chart Chart;

        public void AddXY(double xValue, double yValue)
        {
            Add(new PointF((float)xValue, (float)yValue));
            Chart.Invalidate();
        }

        public new void Clear()
        {
            base.Clear();
            Chart.Invalidate();
        }
    }
}
