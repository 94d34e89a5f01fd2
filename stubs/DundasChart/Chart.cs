// Stand-in for Dundas Chart for WinForms (Dundas.Charting.WinControl, the older API where Series.ChartType is a string),
// a third-party control that no registry serves. Written from the program's callers. It does not hand on to
// System.Windows.Forms.DataVisualization: Mono's copy of that throws NotImplementedException from Points.AddY, so this
// control keeps its own areas, series and points and draws them plainly (lines, points, columns, strip bands).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public enum SeriesChartType { Line, FastLine, Spline, FastPoint, Column, Candlestick }
    public enum DateTimeIntervalType { Auto }
    public enum LightStyle { Realistic }
    public enum ChartColorPalette { BrightPastel, Pastel }

    public class ChartElement
    {
        internal object owner;
        public string Name { get; set; } = "";
        internal void Redraw()
        {
            object o = owner;
            while (o is ChartElement e) o = e.owner;
            if (o is Control c && c.IsHandleCreated)
            {
                if (c.InvokeRequired) c.BeginInvoke((Action)c.Invalidate); else c.Invalidate();
            }
        }
    }

    /// <summary>Elements indexable by position or by name (ChartAreas["Flow"], Series[0]).</summary>
    public class ElementCollection<T> : Collection<T> where T : ChartElement
    {
        readonly object owner;
        internal ElementCollection(object owner) { this.owner = owner; }
        public T this[string name] => this.FirstOrDefault(x => x.Name == name) ?? throw new ArgumentException("No element named '" + name + "'.");
        protected override void InsertItem(int index, T item) { item.owner = owner; base.InsertItem(index, item); item.Redraw(); }
    }

    public class SeriesCollection : ElementCollection<Series>
    {
        internal SeriesCollection(object owner) : base(owner) { }
        public Series Add(string name) { var s = new Series { Name = name }; Add(s); return s; }
    }

    public class Grid
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class LabelStyle : Grid
    {
        public Font Font { get; set; }
        public Color FontColor { get; set; } = Color.Black;
    }

    public class StripLine : ChartElement
    {
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
        public Color BackColor { get; set; }
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;   // NaN: from the data
        public double Maximum { get; set; } = double.NaN;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Grid MajorTickMark { get; } = new Grid();
        public Collection<StripLine> StripLines { get; } = new Collection<StripLine>();
        public Color TitleColor { get; set; }
        public bool Margin { get; set; } = true;
        public bool LabelsAutoFit { get; set; } = true;
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public LightStyle Light { get; set; }
        public int WallWidth { get; set; }
        public int XAngle { get; set; }
        public int YAngle { get; set; }
    }

    public class ChartArea3D : ChartElement
    {
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class ChartArea : ChartArea3D
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BorderColor { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series s) { series = s; }
        public int AddY(double y) { Add(new DataPoint { XValue = Count + 1, YValues = new[] { y } }); series.Redraw(); return Count - 1; }
        protected override void ClearItems() { base.ClearItems(); series.Redraw(); }
    }

    public class Series : ChartElement
    {
        public Series() { Points = new DataPointCollection(this); }
        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType Type { get; set; }
        public string ChartType
        {
            get => Type.ToString();
            set => Type = Enum.TryParse(value, out SeriesChartType t) ? t : SeriesChartType.Line;
        }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Color FontColor { get; set; }
        public Color[] PaletteCustomColors { get; set; }
        public int ShadowOffset { get; set; }
    }

    public class Legend : ChartElement { public bool Enabled { get; set; } = true; }

    public class Title : ChartElement
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public Color Color { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };

        public Chart()
        {
            ChartAreas = new ElementCollection<ChartArea>(this);
            Series = new SeriesCollection(this);
            Legends = new ElementCollection<Legend>(this);
            Titles = new ElementCollection<Title>(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }
        public ElementCollection<ChartArea> ChartAreas { get; }
        public SeriesCollection Series { get; }
        public ElementCollection<Legend> Legends { get; }
        public ElementCollection<Title> Titles { get; }
        public ChartColorPalette Palette { get; set; }
        public bool AlwaysRecreateHotregions { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Graphics g = e.Graphics;
            float h = (float)Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                var plot = new RectangleF(40, i * h + 8, Width - 50, h - 24);
                // a series whose area is not among the areas is drawn in the first one
                var series = Series.Where(s => s.ChartArea == area.Name || (i == 0 && !ChartAreas.Any(a => a.Name == s.ChartArea))).ToList();
                var pts = series.SelectMany(s => s.Points).ToList();
                double x0 = Bound(area.AxisX.Minimum, pts.Select(p => p.XValue), true), x1 = Bound(area.AxisX.Maximum, pts.Select(p => p.XValue), false);
                double y0 = Bound(area.AxisY.Minimum, pts.Select(p => p.YValues[0]).Append(0), true), y1 = Bound(area.AxisY.Maximum, pts.Select(p => p.YValues[0]), false);
                if (x1 <= x0) x1 = x0 + 1;
                if (y1 <= y0) y1 = y0 + 1;
                Func<double, float> X = v => plot.Left + (float)((v - x0) / (x1 - x0)) * plot.Width;
                Func<double, float> Y = v => plot.Bottom - (float)((Math.Max(y0, Math.Min(y1, v)) - y0) / (y1 - y0)) * plot.Height;
                foreach (StripLine sl in area.AxisY.StripLines)
                    using (var b = new SolidBrush(sl.BackColor.IsEmpty ? Color.LightGray : sl.BackColor))
                    {
                        float top = Y(sl.IntervalOffset + sl.StripWidth), bottom = Y(sl.IntervalOffset);
                        g.FillRectangle(b, plot.Left, top, plot.Width, bottom - top);
                    }
                g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);
                g.DrawString(y1.ToString("0.##"), Font, Brushes.Black, 0, plot.Top);
                g.DrawString(y0.ToString("0.##"), Font, Brushes.Black, 0, plot.Bottom - Font.Height);
                for (int k = 0; k < series.Count; k++)
                {
                    Series s = series[k];
                    var line = s.Points.Where(p => p.XValue >= x0 && p.XValue <= x1).Select(p => new PointF(X(p.XValue), Y(p.YValues[0]))).ToArray();
                    using (var pen = new Pen(palette[k % palette.Length], 2))
                    using (var brush = new SolidBrush(pen.Color))
                    {
                        if (s.Type == SeriesChartType.Column)
                            foreach (PointF p in line) g.FillRectangle(brush, p.X - 3, p.Y, 6, Y(Math.Max(y0, 0)) - p.Y);
                        else if (s.Type == SeriesChartType.FastPoint || s.Type == SeriesChartType.Candlestick || line.Length == 1)
                            foreach (PointF p in line) g.FillEllipse(brush, p.X - 2, p.Y - 2, 4, 4);
                        else if (line.Length > 1)
                            g.DrawLines(pen, line);
                    }
                }
            }
        }

        static double Bound(double set, System.Collections.Generic.IEnumerable<double> data, bool min)
        {
            if (!double.IsNaN(set)) return set;
            var list = data.ToList();
            return list.Count == 0 ? 0 : min ? list.Min() : list.Max();
        }
    }
}
