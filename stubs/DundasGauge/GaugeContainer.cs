// Stand-in for Dundas Gauge for WinForms (Dundas.Gauges.WinControl), a third-party control that no registry serves.
// Written from the program's callers: a GaugeContainer control that keeps the gauges, pointers, knobs, scales, ranges,
// numeric and state indicators the forms set and read, and draws them plainly (dial, needle, value text, lamp).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dundas.Gauges.WinControl
{
    public enum BackFrameShape { }
    public enum BackFrameStyle { }
    public enum GradientType { }
    public enum RangeGradientType { }
    public enum NumericIndicatorStyle { }
    public enum StateIndicatorStyle { }
    public enum ShowSign { }
    public enum NeedleStyle { }
    public enum MarkerStyle { }
    public enum Placement { }
    public enum CircularPointerType { }
    public enum ResizeMode { }

    /// <summary>Position or size of an element, in percent of its parent.</summary>
    public class GaugeLocation { public float X { get; set; } public float Y { get; set; } }
    public class GaugeSize { public float Width { get; set; } = 100; public float Height { get; set; } = 100; }

    public class NamedElement
    {
        internal object owner;
        public string Name { get; set; } = "";
        protected void Redraw()
        {
            object o = owner;
            while (o is NamedElement e) o = e.owner;
            if (o is Control c && c.IsHandleCreated)
            {
                if (c.InvokeRequired) c.BeginInvoke((Action)c.Invalidate); else c.Invalidate();
            }
        }
    }

    /// <summary>Elements indexable by position or by name, as the forms index them ([0], ["Default"]).</summary>
    public class NamedCollection<T> : Collection<T> where T : NamedElement
    {
        readonly object owner;
        internal NamedCollection(object owner) { this.owner = owner; }
        public T this[object key]
        {
            get
            {
                if (key is string name)
                {
                    foreach (T item in this) if (item.Name == name) return item;
                    throw new ArgumentException("No element named '" + name + "'.");
                }
                return Items[Convert.ToInt32(key)];
            }
        }
        protected override void InsertItem(int index, T item) { item.owner = owner; base.InsertItem(index, item); }
    }

    public class GaugeBackFrame
    {
        public BackFrameShape FrameShape { get; set; }
        public BackFrameStyle FrameStyle { get; set; }
        public float FrameWidth { get; set; }
        public Color BackColor { get; set; }
        public Color BackGradientEndColor { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color FrameColor { get; set; }
        public Color FrameGradientEndColor { get; set; }
        public GradientType FrameGradientType { get; set; }
    }

    public class InputValue : NamedElement
    {
        public double Value { get; set; }
    }

    public class PointerBase : NamedElement
    {
        double value;
        public double Value { get => value; set { this.value = value; Redraw(); } }
        public bool Interactive { get; set; }
        public Color FillGradientEndColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public Placement Placement { get; set; }
        public float DistanceFromScale { get; set; }
        public float Width { get; set; }
    }

    public class CircularPointer : PointerBase
    {
        public float CapWidth { get; set; }
        public NeedleStyle NeedleStyle { get; set; }
        public CircularPointerType Type { get; set; }
    }

    public class Knob : PointerBase { }

    public class TickMark
    {
        public double Interval { get; set; }
        public Color BorderColor { get; set; }
        public bool EnableGradient { get; set; }
        public MarkerStyle Shape { get; set; }
    }

    public class ScaleLabelStyle
    {
        public float DistanceFromScale { get; set; }
        public Font Font { get; set; }
        public bool RotateLabels { get; set; }
        public Color TextColor { get; set; }
    }

    public class CircularScale : NamedElement
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;
        public float StartAngle { get; set; } = 20;
        public float SweepAngle { get; set; } = 320;
        public float Radius { get; set; } = 37;
        public float Width { get; set; }
        public float ShadowOffset { get; set; }
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark();
        public ScaleLabelStyle LabelStyle { get; } = new ScaleLabelStyle();
    }

    public class CircularRange : NamedElement
    {
        public double StartValue { get; set; }
        public double EndValue { get; set; }
        public float StartWidth { get; set; }
        public float EndWidth { get; set; }
        public float DistanceFromScale { get; set; }
        public int BorderWidth { get; set; }
        public Color FillColor { get; set; }
        public Color FillGradientEndColor { get; set; }
        public RangeGradientType FillGradientType { get; set; }
        public Placement Placement { get; set; }
    }

    public class CircularGauge : NamedElement
    {
        public CircularGauge()
        {
            Scales = new NamedCollection<CircularScale>(this);
            Pointers = new NamedCollection<CircularPointer>(this);
            Knobs = new NamedCollection<Knob>(this);
            Ranges = new NamedCollection<CircularRange>(this);
        }
        public GaugeLocation Location { get; } = new GaugeLocation();
        public GaugeSize Size { get; } = new GaugeSize();
        public GaugeLocation PivotPoint { get; } = new GaugeLocation { X = 50, Y = 50 };
        public GaugeBackFrame BackFrame { get; } = new GaugeBackFrame();
        public NamedCollection<CircularScale> Scales { get; }
        public NamedCollection<CircularPointer> Pointers { get; }
        public NamedCollection<Knob> Knobs { get; }
        public NamedCollection<CircularRange> Ranges { get; }
    }

    public class IndicatorBase : NamedElement
    {
        public GaugeLocation Location { get; } = new GaugeLocation();
        public GaugeSize Size { get; } = new GaugeSize();
        public string Parent { get; set; } = "";
    }

    public class NumericIndicator : IndicatorBase
    {
        double value;
        public double Value { get => value; set { this.value = value; Redraw(); } }
        public string OutOfRangeString { get; set; }
        public string OffString { get; set; }
        public int Decimals { get; set; }
        public int Digits { get; set; } = 6;
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public GradientType BackGradientType { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public Color DecimalColor { get; set; }
        public Color DigitColor { get; set; } = Color.Black;
        public Color LedDimColor { get; set; }
        public NumericIndicatorStyle IndicatorStyle { get; set; }
        public bool ShowDecimalPoint { get; set; }
        public bool ShowLeadingZeros { get; set; }
        public ShowSign ShowSign { get; set; }
        public ResizeMode ResizeMode { get; set; }
    }

    public class State : NamedElement { }

    public class StateIndicator : IndicatorBase
    {
        Color fill = Color.Gray;
        public StateIndicator() { States = new NamedCollection<State>(this); }
        public Color FillColor { get => fill; set { fill = value; Redraw(); } }
        public Color FillGradientEndColor { get; set; }
        public StateIndicatorStyle IndicatorStyle { get; set; }
        public string ValueSource { get; set; }
        public NamedCollection<State> States { get; }
    }

    public class GaugeContainer : Control, ISupportInitialize
    {
        public GaugeContainer()
        {
            CircularGauges = new NamedCollection<CircularGauge>(this);
            NumericIndicators = new NamedCollection<NumericIndicator>(this);
            StateIndicators = new NamedCollection<StateIndicator>(this);
            Values = new NamedCollection<InputValue>(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }
        public NamedCollection<CircularGauge> CircularGauges { get; }
        public NamedCollection<NumericIndicator> NumericIndicators { get; }
        public NamedCollection<StateIndicator> StateIndicators { get; }
        public NamedCollection<InputValue> Values { get; }
        public GaugeBackFrame BackFrame { get; } = new GaugeBackFrame();
        public bool AutoLayout { get; set; }
        public bool InternalBackgroundPaint { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        RectangleF Area(GaugeLocation l, GaugeSize s) =>
            new RectangleF(Width * l.X / 100f, Height * l.Y / 100f, Width * s.Width / 100f, Height * s.Height / 100f);

        static float Angle(CircularScale sc, double v)
        {
            double span = sc.Maximum - sc.Minimum;
            double f = span == 0 ? 0 : Math.Max(0, Math.Min(1, (v - sc.Minimum) / span));
            return sc.StartAngle + 90 + (float)(f * sc.SweepAngle);   // 0 on the scale is straight down
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            foreach (CircularGauge cg in CircularGauges)
            {
                RectangleF r = Area(cg.Location, cg.Size);
                float d = Math.Min(r.Width, r.Height);
                var dial = new RectangleF(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
                g.DrawEllipse(Pens.Gray, dial);
                var c = new PointF(dial.X + d / 2, dial.Y + d / 2);
                CircularScale sc = cg.Scales.Count > 0 ? cg.Scales[0] : new CircularScale();
                foreach (CircularPointer p in cg.Pointers)
                    Needle(g, c, d / 2 * 0.85f, Angle(sc, p.Value), Color.Red);
                foreach (Knob k in cg.Knobs)
                {
                    Needle(g, c, d / 2 * 0.7f, Angle(sc, k.Value), Color.Black);
                    g.DrawString(k.Value.ToString("0.#"), Font, Brushes.Black, c.X - d / 6, c.Y + d / 6);
                }
            }
            foreach (NumericIndicator ni in NumericIndicators)
            {
                RectangleF r = Area(ni.Location, ni.Size);
                using (var b = new SolidBrush(ni.DigitColor))
                    g.DrawString(ni.Value.ToString("F" + Math.Max(0, ni.Decimals)), ni.Font ?? Font, b, r);
            }
            foreach (StateIndicator si in StateIndicators)
                using (var b = new SolidBrush(si.FillColor))
                    g.FillEllipse(b, Area(si.Location, si.Size));
        }

        static void Needle(Graphics g, PointF c, float len, float angle, Color color)
        {
            double a = angle * Math.PI / 180;
            using (var pen = new Pen(color, 2))
                g.DrawLine(pen, c, new PointF(c.X + len * (float)Math.Cos(a), c.Y + len * (float)Math.Sin(a)));
        }

        // An interactive knob follows the mouse around its dial, as the setpoint knobs of the free test do.
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Drag(e); }
        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (e.Button == MouseButtons.Left) Drag(e); }

        void Drag(MouseEventArgs e)
        {
            foreach (CircularGauge cg in CircularGauges)
            {
                if (cg.Knobs.Count == 0 || !cg.Knobs[0].Interactive || cg.Scales.Count == 0) continue;
                RectangleF r = Area(cg.Location, cg.Size);
                if (!r.Contains(e.Location)) continue;
                CircularScale sc = cg.Scales[0];
                double a = Math.Atan2(e.Y - (r.Y + r.Height / 2), e.X - (r.X + r.Width / 2)) * 180 / Math.PI;
                double f = ((a - sc.StartAngle - 90) % 360 + 720) % 360 / (sc.SweepAngle == 0 ? 360 : sc.SweepAngle);
                if (f <= 1) cg.Knobs[0].Value = sc.Minimum + f * (sc.Maximum - sc.Minimum);
            }
        }
    }
}
