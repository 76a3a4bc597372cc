// Stand-in for the Measurement Studio graph parts: axes (XAxis, YAxis with their divisions), plots
// (ScatterPlot, WaveformPlot holding the data handed to PlotXY / PlotY) and their collections.
// The graph controls in WindowsForms/Graph.cs lay them out and draw them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using NationalInstruments.UI.WindowsForms;

namespace NationalInstruments.UI
{
    public enum ScaleType { Linear, Logarithmic }

    /// <summary>Grid lines, ticks and labels at the major or minor divisions of an axis.</summary>
    public class AxisDivisions
    {
        internal AxisDivisions(bool major)
        {
            TickVisible = major;
            LabelVisible = major;
            TickLength = major ? 5 : 3;
        }

        public Color GridColor { get; set; } = Color.FromArgb(64, 64, 64);
        public LineStyle GridLineStyle { get; set; } = LineStyle.Dot;
        public bool GridVisible { get; set; }
        public Color TickColor { get; set; } = Color.Black;
        public bool TickVisible { get; set; }
        public float TickLength { get; set; }
        public float LineWidth { get; set; } = 1;
        public bool LabelVisible { get; set; }
        public Font LabelFont { get; set; }

        /// <summary>Spacing of the divisions; 0 lets the axis choose. Divisions sit at Base + k * Interval.</summary>
        public double Interval { get; set; }
        public double Base { get; set; }
    }

    public abstract class Axis
    {
        private Range range = new Range(0, 10);
        private AxisMode mode = AxisMode.AutoScaleLoose;
        private ScaleType scaleType = ScaleType.Linear;
        private string caption = "";

        protected Axis()
        {
            MajorDivisions = new AxisDivisions(true);
            MinorDivisions = new AxisDivisions(false);
        }

        internal XYGraph Graph { get; set; }

        /// <summary>The shown range; autoscaling modes replace it with the extent of the data at each draw.</summary>
        public Range Range
        {
            get { return range; }
            set { range = value; Graph?.Invalidate(); }
        }

        public AxisMode Mode
        {
            get { return mode; }
            set { mode = value; Graph?.Invalidate(); }
        }

        public ScaleType ScaleType
        {
            get { return scaleType; }
            set { scaleType = value; Graph?.Invalidate(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Graph?.Invalidate(); }
        }

        public Font CaptionFont { get; set; }
        public bool Visible { get; set; } = true;
        public int MinimumWidth { get; set; }
        public ScaleInteractionMode InteractionMode { get; set; } = ScaleInteractionMode.None;
        public int AutoMinorDivisionFrequency { get; set; } = 4;
        public AxisDivisions MajorDivisions { get; }
        public AxisDivisions MinorDivisions { get; }

        /// <summary>Maps a value to a 0..1 fraction of the axis length.</summary>
        internal double ToFraction(double value)
        {
            if (ScaleType == ScaleType.Logarithmic)
            {
                double lo = Math.Log10(Math.Max(range.Minimum, double.Epsilon)), hi = Math.Log10(Math.Max(range.Maximum, double.Epsilon));
                return hi == lo ? 0.5 : (Math.Log10(Math.Max(value, double.Epsilon)) - lo) / (hi - lo);
            }
            return range.Interval == 0 ? 0.5 : (value - range.Minimum) / range.Interval;
        }

        internal double FromFraction(double fraction)
        {
            if (ScaleType == ScaleType.Logarithmic)
            {
                double lo = Math.Log10(Math.Max(range.Minimum, double.Epsilon)), hi = Math.Log10(Math.Max(range.Maximum, double.Epsilon));
                return Math.Pow(10, lo + fraction * (hi - lo));
            }
            return range.Minimum + fraction * range.Interval;
        }

        /// <summary>Sets Range from the data when the mode autoscales; AutoScaleLoose widens it to round numbers.</summary>
        internal void AutoScale(IEnumerable<double> data)
        {
            if (Mode == AxisMode.Fixed)
                return;
            double min = double.PositiveInfinity, max = double.NegativeInfinity;
            foreach (double v in data)
            {
                if (double.IsNaN(v) || double.IsInfinity(v) || (ScaleType == ScaleType.Logarithmic && v <= 0))
                    continue;
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
            if (min > max)
                return;
            if (min == max)
            {
                double pad = min == 0 ? 1 : Math.Abs(min) * 0.1;
                min -= pad;
                max += pad;
            }
            if (Mode == AxisMode.AutoScaleLoose && ScaleType == ScaleType.Linear)
            {
                double step = NiceStep(max - min);
                min = Math.Floor(min / step) * step;
                max = Math.Ceiling(max / step) * step;
            }
            range = new Range(min, max);
        }

        /// <summary>The values where major divisions are drawn.</summary>
        internal IEnumerable<double> MajorValues()
        {
            if (ScaleType == ScaleType.Logarithmic)
            {
                for (double decade = Math.Pow(10, Math.Floor(Math.Log10(Math.Max(range.Minimum, double.Epsilon)))); decade <= range.Maximum; decade *= 10)
                    if (decade >= range.Minimum)
                        yield return decade;
                yield break;
            }
            double interval = MajorDivisions.Interval > 0 ? MajorDivisions.Interval : NiceStep(range.Interval);
            if (interval <= 0 || range.Interval / interval > 1000)
                yield break;
            double origin = MajorDivisions.Interval > 0 ? MajorDivisions.Base : 0;
            for (double k = Math.Ceiling((range.Minimum - origin) / interval - 1e-9); origin + k * interval <= range.Maximum + interval * 1e-9; k++)
                yield return origin + k * interval;
        }

        /// <summary>The values between the major divisions, AutoMinorDivisionFrequency steps to each (linear axes).</summary>
        internal IEnumerable<double> MinorValues()
        {
            double[] majors = MajorValues().Take(2).ToArray();
            if (ScaleType == ScaleType.Logarithmic || AutoMinorDivisionFrequency < 2)
                yield break;
            double major = majors.Length == 2 ? majors[1] - majors[0] : NiceStep(range.Interval);
            double step = major / AutoMinorDivisionFrequency, origin = majors.Length > 0 ? majors[0] : range.Minimum;
            if (step <= 0 || range.Interval / step > 5000)
                yield break;
            for (double k = Math.Ceiling((range.Minimum - origin) / step - 1e-9); origin + k * step <= range.Maximum + step * 1e-9; k++)
                if (Math.Abs(Math.IEEERemainder(k, AutoMinorDivisionFrequency)) > 1e-9)
                    yield return origin + k * step;
        }

        internal string Label(double value) => value.ToString("G4", System.Globalization.CultureInfo.CurrentCulture);

        /// <summary>1, 2 or 5 times a power of ten, giving about five divisions over the span.</summary>
        internal static double NiceStep(double span)
        {
            if (span <= 0 || double.IsInfinity(span) || double.IsNaN(span))
                return 1;
            double rough = span / 5, power = Math.Pow(10, Math.Floor(Math.Log10(rough))), scaled = rough / power;
            return (scaled < 1.5 ? 1 : scaled < 3.5 ? 2 : scaled < 7.5 ? 5 : 10) * power;
        }
    }

    public class XAxis : Axis
    {
    }

    public class YAxis : Axis
    {
    }

    /// <summary>A line of (x, y) points drawn against one XAxis and one YAxis of its graph.</summary>
    public abstract class XYPlot
    {
        private readonly List<double> xData = new List<double>();
        private readonly List<double> yData = new List<double>();
        private XAxis xAxis;
        private YAxis yAxis;
        private bool visible = true;

        internal XYGraph Graph { get; set; }

        public XAxis XAxis
        {
            get { return xAxis ?? (Graph != null && Graph.XAxes.Count > 0 ? Graph.XAxes[0] : null); }
            set { xAxis = value; }
        }

        public YAxis YAxis
        {
            get { return yAxis ?? (Graph != null && Graph.YAxes.Count > 0 ? Graph.YAxes[0] : null); }
            set { yAxis = value; }
        }

        public Color LineColor { get; set; } = Color.Red;
        public ColorPrecedence LineColorPrecedence { get; set; } = ColorPrecedence.UserSetColor;
        public LineStyle LineStyle { get; set; } = LineStyle.Solid;
        public float LineWidth { get; set; } = 1;
        public Color PointColor { get; set; } = Color.Red;
        public PointStyle PointStyle { get; set; } = PointStyle.None;
        public Size PointSize { get; set; } = new Size(5, 5);
        public PlotFillMode FillMode { get; set; } = PlotFillMode.None;
        public Color FillToBaseColor { get; set; } = Color.Gray;
        /// <summary>Colour of the lines to the base; Color.Empty draws them in LineColor.</summary>
        public Color LineToBaseColor { get; set; } = Color.Empty;
        public float LineToBaseWidth { get; set; } = 1;
        public object Tag { get; set; }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Graph?.Invalidate(); }
        }

        public double[] GetXData()
        {
            lock (xData)
                return xData.ToArray();
        }

        public double[] GetYData()
        {
            lock (xData)
                return yData.ToArray();
        }

        public void PlotXY(double[] xData, double[] yData) => Set(xData, yData);

        public void PlotXY(double xData, double yData) => PlotXY(new[] { xData }, new[] { yData });

        /// <summary>Plots y against its index (x = 0, 1, 2 ...).</summary>
        public void PlotY(double[] yData) => Set(null, yData);

        public void ClearData() => Set(new double[0], new double[0]);

        /// <summary>Replaces the data (x null: x is the index) and tells the graph.</summary>
        private void Set(double[] x, double[] y)
        {
            lock (xData)
            {
                xData.Clear();
                yData.Clear();
                int n = x == null ? y.Length : Math.Min(x.Length, y.Length);
                for (int i = 0; i < n; i++)
                {
                    xData.Add(x == null ? i : x[i]);
                    yData.Add(y[i]);
                }
            }
            Graph?.OnPlotDataChanged(this);
        }

        /// <summary>Maps a point of the plot area (bounds in the graph's client coordinates) to data values.</summary>
        public void InverseMapDataPoint(Rectangle bounds, PointF point, out double x, out double y)
        {
            x = XAxis.FromFraction(bounds.Width <= 0 ? 0 : (point.X - bounds.Left) / (double)bounds.Width);
            y = YAxis.FromFraction(bounds.Height <= 0 ? 0 : (bounds.Bottom - point.Y) / (double)bounds.Height);
        }

        /// <summary>Maps a data point to a point of the plot area.</summary>
        internal PointF MapDataPoint(Rectangle bounds, double x, double y) =>
            new PointF((float)(bounds.Left + XAxis.ToFraction(x) * bounds.Width), (float)(bounds.Bottom - YAxis.ToFraction(y) * bounds.Height));
    }

    public class ScatterPlot : XYPlot
    {
    }

    public class WaveformPlot : XYPlot
    {
    }

    /// <summary>A graph's list of plots or axes; each item added is joined to the graph.</summary>
    public class GraphItemCollection<T> : Collection<T> where T : class
    {
        private readonly Action<T> join;

        internal GraphItemCollection(Action<T> join)
        {
            this.join = join;
        }

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            join(item);
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            join(item);
        }
    }

    public class ScatterPlotCollection : GraphItemCollection<ScatterPlot>
    {
        internal ScatterPlotCollection(Action<ScatterPlot> join) : base(join) { }
    }

    public class WaveformPlotCollection : GraphItemCollection<WaveformPlot>
    {
        internal WaveformPlotCollection(Action<WaveformPlot> join) : base(join) { }
    }

    public class XAxisCollection : GraphItemCollection<XAxis>
    {
        internal XAxisCollection(Action<XAxis> join) : base(join) { }
    }

    public class YAxisCollection : GraphItemCollection<YAxis>
    {
        internal YAxisCollection(Action<YAxis> join) : base(join) { }
    }
}
