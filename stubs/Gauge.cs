// Stand-in for the CodeArtEng.Gauge AngularGauge control: that third-party library is not
// available here. Only Value and Unit, which the program sets, exist; the control draws a
// 270-degree arc with a needle and writes the value and unit as text.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace CodeArtEng.Gauge
{
    /// <summary>
    /// A dial showing Value. The needle's full scale starts at 1000 and doubles whenever a larger
    /// value is shown, so it never needs setting up.
    /// </summary>
    public class AngularGauge : Control
    {
        private const float StartAngle = 135f;
        private const float SweepAngle = 270f;

        private double value;
        private string unit = "";
        private double fullScale = 1000;

        public AngularGauge()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                while (Math.Abs(value) > fullScale && fullScale < double.MaxValue / 2)
                {
                    fullScale *= 2;
                }
                Invalidate();
            }
        }

        public string Unit
        {
            get { return unit; }
            set
            {
                unit = value ?? "";
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int size = Math.Min(ClientSize.Width, ClientSize.Height) - 10;
            if (size < 10)
            {
                return;
            }
            Rectangle dial = new Rectangle((ClientSize.Width - size) / 2, (ClientSize.Height - size) / 2, size, size);
            using (Pen arcPen = new Pen(Color.Gray, 3))
            {
                g.DrawArc(arcPen, dial, StartAngle, SweepAngle);
            }

            double fraction = Math.Max(0, Math.Min(1, value / fullScale));
            double angle = (StartAngle + SweepAngle * fraction) * Math.PI / 180;
            PointF centre = new PointF(dial.Left + size / 2f, dial.Top + size / 2f);
            float length = size / 2f - 6;
            PointF tip = new PointF(centre.X + (float)(Math.Cos(angle) * length),
                                    centre.Y + (float)(Math.Sin(angle) * length));
            using (Pen needlePen = new Pen(Color.OrangeRed, 2))
            {
                g.DrawLine(needlePen, centre, tip);
            }

            string text = value.ToString("0.##", CultureInfo.CurrentCulture) + Environment.NewLine + unit;
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Near;
                RectangleF textBox = new RectangleF(dial.Left, centre.Y + size / 8f, size, size / 2f);
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    g.DrawString(text, Font, brush, textBox, format);
                }
                format.LineAlignment = StringAlignment.Far;
                g.DrawString("0 - " + fullScale.ToString("0", CultureInfo.CurrentCulture), Font, Brushes.DimGray,
                             new RectangleF(dial.Left, dial.Top, size, size), format);
            }
        }
    }
}
