// Stands in for System.Windows.Forms.DataVisualization.Charting (the .NET chart control), whose Mono
// build is an unimplemented shell. Only the members CalteviaFlightTrajectoryView uses: a chart that
// draws its line series (and point markers) scaled to fill each chart area; axes are not drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }
    public enum SeriesChartType { Point, Line }
    public enum MarkerStyle { None, Square, Circle, Diamond }

    /// <summary>
    /// Enabled is stored but OnPaint never reads it, so no axis is drawn whatever its value; the
    /// .NET chart shows or hides the axis by it.
    /// </summary>
    public class Axis { public AxisEnabled Enabled { get; set; } }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public double XValue;
        public double[] YValues;
        public string MarkerImage { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public DataPoint(double x, string yValues)
        {
            XValue = x;
            YValues = yValues.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// Color starts as SteelBlue in this stub, whereas the .NET chart leaves it empty and takes
        /// each series' colour from its palette.
        /// </summary>
        public Color Color { get; set; } = Color.SteelBlue;
        public int BorderWidth { get; set; } = 1;
        public Color MarkerColor { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public List<DataPoint> Points { get; } = new List<DataPoint>();
    }

    public class Chart : Control, ISupportInitialize
    {
        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Series> Series { get; } = new List<Series>();

        public Chart() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); BackColor = Color.White; }
        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every area fills the control; each series is scaled to the range of all points in its area.
            foreach (ChartArea area in ChartAreas)
            {
                var series = Series.Where(s => s.ChartArea == area.Name).ToList();
                var pts = series.SelectMany(s => s.Points).ToList();
                if (pts.Count == 0) continue;
                double x0 = pts.Min(p => p.XValue), x1 = pts.Max(p => p.XValue);
                double y0 = pts.Min(p => p.YValues[0]), y1 = pts.Max(p => p.YValues[0]);
                Rectangle r = Rectangle.Inflate(ClientRectangle, -15, -15);
                Func<DataPoint, PointF> map = p => new PointF(
                    r.X + (float)(x1 > x0 ? (p.XValue - x0) / (x1 - x0) * r.Width : r.Width / 2),
                    r.Bottom - (float)(y1 > y0 ? (p.YValues[0] - y0) / (y1 - y0) * r.Height : r.Height / 2));
                foreach (Series s in series)
                {
                    PointF[] sp = s.Points.Select(map).ToArray();
                    if (s.ChartType == SeriesChartType.Line && sp.Length > 1)
                        using (var pen = new Pen(s.Color, s.BorderWidth)) e.Graphics.DrawLines(pen, sp);
                    for (int i = 0; i < sp.Length; i++)
                    {
                        DataPoint p = s.Points[i];
                        MarkerStyle style = p.MarkerStyle != MarkerStyle.None ? p.MarkerStyle : s.MarkerStyle;
                        float h = (p.MarkerStyle != MarkerStyle.None ? p.MarkerSize : s.MarkerSize) / 2f;
                        using (var b = new SolidBrush(s.MarkerColor.IsEmpty ? s.Color : s.MarkerColor))
                        {
                            if (style == MarkerStyle.Circle) e.Graphics.FillEllipse(b, sp[i].X - h, sp[i].Y - h, 2 * h, 2 * h);
                            else if (style == MarkerStyle.Square) e.Graphics.FillRectangle(b, sp[i].X - h, sp[i].Y - h, 2 * h, 2 * h);
                            else if (style == MarkerStyle.Diamond)
                                e.Graphics.FillPolygon(b, new[] { new PointF(sp[i].X, sp[i].Y - h), new PointF(sp[i].X + h, sp[i].Y), new PointF(sp[i].X, sp[i].Y + h), new PointF(sp[i].X - h, sp[i].Y) });
                        }
                    }
                }
            }
        }
    }
}
