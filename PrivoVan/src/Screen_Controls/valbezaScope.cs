/*
 * Keeps each channel's samples in lists guarded by one lock, and OnPaint draws them from those
 * lists. Initialize must run first: Add and AddList do nothing until it has sized the per-channel
 * lists, and Data returns null before then. Samples are stored already divided and scaled.
 * Changing displayMode or the full scales therefore affects only samples added later. Every call
 * that changes data or display settings ends with Invalidate, and painting reads the lists under
 * the same lock that the adding methods take.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrivoVan.Screen_Controls
{
    /// <summary>
    /// Multi-channel chart of the board windows, drawn by the control itself. Strip mode appends
    /// one sample per channel on each Add and keeps the last SetPlotXCount samples; Scope mode takes
    /// whole records through AddList; Histogram mode draws the strip traces over each channel's samples
    /// counted into bins along the value axis.
    /// Samples are divided by the divisor given with them, and in FullScalePercentage mode are
    /// shown as a percentage of their channel's full scale.
    /// </summary>
    [ToolboxItem(true)]
    [ComVisible(false)]
    public class valbezaScope : UserControl
    {
        public enum PlotMode { Strip, Scope, Histogram }
        public enum DisplayMode { Standard, FullScalePercentage }

        /// <summary>Counts the points plotted so far.</summary>
        [ComVisible(false)]
        public class Chart
        {
            /// <summary>
            /// Set to the number of x values now held; AddDataToChannel uses it as the time of the
            /// next sample.
            /// </summary>
            public int PlotCount;
        }

        /// <summary>
        /// Colour indexes wrap around this list, so index 13 draws Lime, as 13 % 12 is 1.
        /// </summary>
        private static readonly Color[] Palette = {
            Color.Yellow, Color.Lime, Color.Cyan, Color.Magenta, Color.Orange, Color.White,
            Color.DeepSkyBlue, Color.Red, Color.LightGreen, Color.Pink, Color.Gold, Color.Violet };
        private const int HistogramBins = 50;

        /// <summary>
        /// Read only when samples arrive, through Shown.
        /// </summary>
        public DisplayMode displayMode = DisplayMode.Standard;

        private readonly object _lock = new object();
        private PlotMode _plotMode = PlotMode.Strip;
        /// <summary>
        /// Shared x axis. The traces in _y and _overrange run index for index with it.
        /// </summary>
        private List<double> _x = new List<double>();
        private List<double>[] _y = new List<double>[0];
        private List<bool>[] _overrange = new List<bool>[0];
        private bool[] _visible = new bool[0];
        private bool[] _histogramVisible = new bool[0];
        private int[] _color = new int[0];
        /// <summary>
        /// May stay null, in which case values are always shown unscaled.
        /// </summary>
        private double[] _fullScale;
        private int _xCount = 500;
        private bool _fixedRange;
        /// <summary>
        /// Used only while _fixedRange is true; otherwise each paint derives the range from the
        /// data.
        /// </summary>
        private double _min = -1, _max = 1;
        private string _header = "";
        private bool _initialized;
        private readonly Chart _chart = new Chart();

        public valbezaScope()
        {
            DoubleBuffered = true;
            BackColor = Color.Black;
            ForeColor = Color.Gray;
        }

        [Browsable(false)]
        public PlotMode PlottingMode { get { return _plotMode; } }

        [Browsable(false)]
        public bool Initialized { get { return _initialized; } }

        [Browsable(false)]
        public Chart ChartGraphics { get { return _chart; } }

        /// <summary>The shown values of each trace, one list per channel.</summary>
        [Browsable(false)]
        public List<double>[] Data
        {
            // Returns the stored lists themselves rather than copies.
            get { lock (_lock) { return _initialized ? _y : null; } }
        }

        public void Initialize(int channels, PlotMode mode)
        {
            lock (_lock)
            {
                _plotMode = mode;
                // Replaces all per-channel arrays. Earlier visibility and colour settings are
                // lost, and each channel starts visible with colour index equal to its number.
                _y = new List<double>[channels];
                _overrange = new List<bool>[channels];
                _visible = new bool[channels];
                _histogramVisible = new bool[channels];
                _color = new int[channels];
                for (int i = 0; i < channels; i++)
                {
                    _y[i] = new List<double>();
                    _overrange[i] = new List<bool>();
                    _visible[i] = _histogramVisible[i] = true;
                    _color[i] = i;
                }
                _x.Clear();
                _chart.PlotCount = 0;
                _initialized = true;
            }
            Invalidate();
        }

        /// <summary>Number of samples a strip trace keeps before the oldest scroll out.</summary>
        public void SetPlotXCount(int count)
        {
            // Values below 1 become 1, so a strip always keeps at least one sample. The new limit
            // applies at the next Add.
            _xCount = Math.Max(count, 1);
        }

        public void SetRange(double min, double max)
        {
            _min = Math.Min(min, max);
            _max = Math.Max(min, max);
            // Equal bounds leave the range automatic, so SetRange(0, 0) switches back to
            // auto-ranging.
            _fixedRange = _max > _min;
            Invalidate();
        }

        public void SetChannel(int channel, bool visible)
        {
            // A channel beyond the initialised count is ignored, but the control is still redrawn.
            if (channel < _visible.Length) _visible[channel] = visible;
            Invalidate();
        }

        public void SetChannelHistogram(int channel, bool visible)
        {
            if (channel < _histogramVisible.Length) _histogramVisible[channel] = visible;
            Invalidate();
        }

        public void SetColor(int trace, int colorIndex)
        {
            // Takes effect at the next repaint; no Invalidate is issued here.
            if (trace < _color.Length) _color[trace] = colorIndex;
        }

        public void SetFullScaleValues(double[] fullScales)
        {
            _fullScale = fullScales;
        }

        public void Header(string text)
        {
            _header = text;
            Invalidate();
        }

        public void ClearData(bool redraw)
        {
            lock (_lock)
            {
                _x.Clear();
                foreach (List<double> trace in _y) trace.Clear();
                foreach (List<bool> trace in _overrange) trace.Clear();
                _chart.PlotCount = 0;
            }
            if (redraw) Invalidate();
        }

        public void Add(double time, float divisor, float[] data)
        {
            Add(time, divisor, data, 0, 0);
        }

        /// <summary>
        /// Appends one sample per channel at the given time. Bit i of the overrange mask marks
        /// channel i's sample as overranged.
        /// </summary>
        public void Add(double time, float divisor, float[] data, uint triggerCount, uint overrangeMask)
        {
            lock (_lock)
            {
                if (!_initialized) return;
                _x.Add(time);
                for (int i = 0; i < _y.Length; i++)
                {
                    // Channels with no value in data get 0. For example, divisor 2 and sample 10
                    // store 5; in percentage mode with full scale 50 this becomes 10.
                    _y[i].Add(i < data.Length ? Shown(i, data[i] / divisor) : 0.0);
                    // The mask holds 32 bits, so channels 32 and up are never marked overranged.
                    _overrange[i].Add(i < 32 && (overrangeMask & (1u << i)) != 0);
                }
                // Must run inside the lock, because it removes from the lists that were just
                // extended.
                Trim();
            }
            Invalidate();
        }

        /// <summary>
        /// Appends one sample from (channel, value) pairs; channels not named get 0.
        /// </summary>
        public void AddDataToChannel(params double[] channelValuePairs)
        {
            // Sized to the channel count, so unnamed channels stay 0. An odd trailing value is
            // ignored, and channel numbers out of range are skipped.
            float[] data = new float[_y.Length];
            for (int i = 0; i + 1 < channelValuePairs.Length; i += 2)
            {
                int channel = (int)channelValuePairs[i];
                if (channel >= 0 && channel < data.Length) data[channel] = (float)channelValuePairs[i + 1];
            }
            // Uses the current sample count as the time and a divisor of 1.
            Add(_chart.PlotCount, 1, data);
        }

        /// <summary>
        /// Replaces the traces with whole records, trace i taking records[i], against the given x
        /// values.
        /// </summary>
        public void AddList(double[] x, List<float[]> records)
        {
            lock (_lock)
            {
                if (!_initialized) return;
                // Copies x, so the caller may reuse its array.
                _x = new List<double>(x);
                for (int i = 0; i < _y.Length; i++)
                {
                    _y[i].Clear();
                    _overrange[i].Clear();
                    // Channels with no matching record are left empty; extra records are ignored.
                    if (i >= records.Count) continue;
                    // A trace takes only as many points as both x and its record have. Scope
                    // records are never trimmed to the strip length.
                    for (int j = 0; j < x.Length && j < records[i].Length; j++)
                    {
                        _y[i].Add(Shown(i, records[i][j]));
                        _overrange[i].Add(false);
                    }
                }
                // Reports the number of x values even when the traces are shorter.
                _chart.PlotCount = x.Length;
            }
            Invalidate();
        }

        private double Shown(int channel, double value)
        {
            // A zero or missing full scale leaves the value unscaled instead of dividing by zero.
            if (displayMode == DisplayMode.FullScalePercentage && _fullScale != null
                && channel < _fullScale.Length && _fullScale[channel] != 0)
                return value / _fullScale[channel] * 100.0;
            return value;
        }

        private void Trim()
        {
            _chart.PlotCount = _x.Count;
            // For example, with a limit of 500 and 503 samples held, the 3 oldest are dropped from
            // the x list and from every trace.
            int extra = _x.Count - _xCount;
            if (extra <= 0) return;
            _x.RemoveRange(0, extra);
            foreach (List<double> trace in _y) trace.RemoveRange(0, Math.Min(extra, trace.Count));
            foreach (List<bool> trace in _overrange) trace.RemoveRange(0, Math.Min(extra, trace.Count));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Leaves a 60-pixel left margin for the value labels and room below for the time
            // labels. The plot never shrinks below 10 pixels either way.
            Rectangle area = new Rectangle(60, 20, Math.Max(ClientSize.Width - 70, 10), Math.Max(ClientSize.Height - 45, 10));
            using (Pen grid = new Pen(ForeColor))
            using (Brush text = new SolidBrush(ForeColor))
            {
                g.DrawRectangle(grid, area);
                g.DrawString(_header, Font, text, area.Left, 2);
                lock (_lock)
                {
                    double min = _min, max = _max;
                    // The range is recomputed on each paint from local copies, so the stored fixed
                    // range is never changed.
                    if (!_fixedRange) AutoRange(ref min, ref max);
                    g.DrawString(max.ToString("G4"), Font, text, 2, area.Top);
                    g.DrawString(min.ToString("G4"), Font, text, 2, area.Bottom - Font.Height);
                    if (_plotMode == PlotMode.Histogram)
                        DrawHistograms(g, area, min, max);
                    DrawTraces(g, area, text, min, max);
                }
            }
        }

        private void AutoRange(ref double min, ref double max)
        {
            bool any = false;
            for (int i = 0; i < _y.Length; i++)
            {
                // Hidden channels do not widen the range. If nothing is visible, the default ±1
                // bounds stay.
                if (!_visible[i]) continue;
                foreach (double v in _y[i])
                {
                    if (!any) { min = max = v; any = true; }
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            // A flat or empty set is widened by one each way, so all values at 3 give 2..4. This
            // guarantees max > min for the divisions that follow.
            if (max <= min) { min -= 1; max += 1; }
        }

        private void DrawTraces(Graphics g, Rectangle area, Brush text, double min, double max)
        {
            if (_x.Count == 0) return;
            double x0 = _x[0], x1 = _x[_x.Count - 1];
            // Samples that all carry one time are spread by their order instead.
            bool byOrder = x1 <= x0;
            // For example, four samples all stamped 5 give an axis from 5 to 8, with sample j
            // placed at 5 + j.
            if (byOrder) x1 = x0 + Math.Max(1, _x.Count - 1);
            g.DrawString(x0.ToString("G4"), Font, text, area.Left, area.Bottom + 2);
            g.DrawString(x1.ToString("G4"), Font, text, area.Right - 40, area.Bottom + 2);
            for (int i = 0; i < _y.Length; i++)
            {
                if (!_visible[i] || _y[i].Count == 0) continue;
                // Drawn only as far as both the trace and the x list reach.
                PointF[] points = new PointF[Math.Min(_y[i].Count, _x.Count)];
                for (int j = 0; j < points.Length; j++)
                    points[j] = new PointF(
                        area.Left + (float)(((byOrder ? x0 + j : _x[j]) - x0) / (x1 - x0) * area.Width),
                        area.Bottom - (float)((Clamp(_y[i][j], min, max) - min) / (max - min) * area.Height));
                using (Pen pen = new Pen(Palette[_color[i] % Palette.Length]))
                {
                    // DrawLines needs at least two points, so a lone sample is marked with a small
                    // square instead.
                    if (points.Length > 1) g.DrawLines(pen, points);
                    else g.DrawRectangle(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
                }
                for (int j = 0; j < points.Length; j++)
                    if (_overrange[i][j]) g.FillEllipse(Brushes.Red, points[j].X - 2, points[j].Y - 2, 4, 4);
            }
        }

        private void DrawHistograms(Graphics g, Rectangle area, double min, double max)
        {
            // Bin 0 is the lowest band at the bottom of the plot.
            float binHeight = (float)area.Height / HistogramBins;
            for (int i = 0; i < _y.Length; i++)
            {
                if (!_histogramVisible[i] || _y[i].Count == 0) continue;
                int[] bins = new int[HistogramBins];
                foreach (double v in _y[i])
                    bins[(int)((Clamp(v, min, max) - min) / (max - min) * (HistogramBins - 1))]++;
                // Bar lengths are relative to the fullest bin. Using at least 1 keeps the division
                // defined.
                int peak = Math.Max(1, Max(bins));
                using (Pen pen = new Pen(Palette[_color[i] % Palette.Length]))
                    for (int b = 0; b < HistogramBins; b++)
                    {
                        float y = area.Bottom - b * binHeight - binHeight / 2;
                        // Each bin is drawn as a horizontal line from the left edge; the fullest
                        // bin spans the plot width.
                        g.DrawLine(pen, area.Left, y, area.Left + (float)bins[b] / peak * area.Width, y);
                    }
            }
        }

        private static int Max(int[] values)
        {
            // Starts at 0, which suits bin counts that are never negative.
            int max = 0;
            foreach (int v in values) max = Math.Max(max, v);
            return max;
        }

        private static double Clamp(double v, double min, double max)
        {
            return Math.Max(min, Math.Min(max, v));
        }
    }
}
