// Stand-in for the Measurement Studio graph controls (ScatterGraph, WaveformGraph): they draw with GDI+ the
// data of their plots against their axes (fixed or autoscaled ranges, divisions, grid, captions), give the
// plot area (PlotAreaBounds), raise the draw and plot-area mouse events, and zoom by dragging a box when
// InteractionMode allows it (a double click goes back to the ranges before the zoom).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace NationalInstruments.UI.WindowsForms
{
    public abstract class XYGraph : Control, ISupportInitialize
    {
        private const int Gap = 4;
        private Point? zoomStart;
        private Point zoomEnd;
        private bool plotAreaDrag;
        private Dictionary<Axis, Tuple<AxisMode, Range>> beforeZoom;

        protected XYGraph()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            XAxes = new XAxisCollection(Join);
            YAxes = new YAxisCollection(Join);
            Size = new Size(280, 200);
        }

        public event XYPlotDataChangedEventHandler PlotDataChanged;
        public event BeforeDrawEventHandler BeforeDrawPlotArea;
        public event AfterDrawEventHandler AfterDrawPlotArea;
        public event MouseEventHandler PlotAreaMouseDown;
        public event MouseEventHandler PlotAreaMouseMove;
        public event MouseEventHandler PlotAreaMouseUp;

        public XAxisCollection XAxes { get; }
        public YAxisCollection YAxes { get; }

        private string caption = "";
        private Color captionBackColor = Color.Transparent;

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Invalidate(); }
        }

        public Color CaptionBackColor
        {
            get { return captionBackColor; }
            set { captionBackColor = value; Invalidate(); }
        }

        public Font CaptionFont { get; set; }
        public Border Border { get; set; } = Border.None;
        public Border PlotAreaBorder { get; set; } = Border.None;
        public Image PlotAreaImage { get; set; }
        public ImageAlignment PlotAreaImageAlignment { get; set; } = ImageAlignment.TopLeft;
        public GraphInteractionModes InteractionMode { get; set; } = GraphInteractionModes.None;

        /// <summary>The plots of the graph, in drawing order.</summary>
        protected abstract IEnumerable<XYPlot> AllPlots { get; }

        /// <summary>The rectangle, in client coordinates, where the data is drawn.</summary>
        public Rectangle PlotAreaBounds
        {
            get
            {
                int top = Gap + (Caption.Length > 0 ? TextHeight(CaptionFont) + Gap : 0);
                int left = Gap, right = Gap, bottom = Gap;
                bool first = true;
                foreach (YAxis axis in YAxes.Where(a => a.Visible))
                {
                    int width = Math.Max(axis.MinimumWidth, AxisThickness(axis, false));
                    if (first)
                        left += width;
                    else
                        right += width;
                    first = false;
                }
                XAxis x = XAxes.FirstOrDefault(a => a.Visible);
                if (x != null)
                    bottom += AxisThickness(x, true);
                // Room for half a label where the end labels of the axes stick out.
                right = Math.Max(right, 3 * Gap);
                top = Math.Max(top, 2 * Gap);
                return new Rectangle(left, top, Math.Max(1, Width - left - right), Math.Max(1, Height - top - bottom));
            }
        }

        /// <summary>Removes the data of every plot.</summary>
        public void ClearData()
        {
            foreach (XYPlot plot in AllPlots.ToArray())
                plot.ClearData();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected void Join(XYPlot plot)
        {
            plot.Graph = this;
            Invalidate();
        }

        private void Join(Axis axis)
        {
            axis.Graph = this;
            Invalidate();
        }

        /// <summary>
        /// Redraws the graph. Plots and axes may be set from any thread, as the real graph allows; Mono's
        /// window driver takes a redraw request only from the window's own thread, so it is handed there.
        /// </summary>
        public new void Invalidate()
        {
            if (!InvokeRequired)
                base.Invalidate();
            else if (IsHandleCreated && System.Threading.Interlocked.Exchange(ref redrawPending, 1) == 0)
                BeginInvoke((MethodInvoker)(() =>
                {
                    redrawPending = 0;
                    base.Invalidate();
                }));
        }

        private int redrawPending;

        internal void OnPlotDataChanged(XYPlot plot)
        {
            Invalidate();
            PlotDataChanged?.Invoke(this, new XYPlotDataChangedEventArgs(plot));
        }

        private int TextHeight(Font font) => TextRenderer.MeasureText("0", font ?? Font).Height;

        /// <summary>Width (y axis) or height (x axis) taken by an axis's ticks, labels and caption.</summary>
        private int AxisThickness(Axis axis, bool horizontal)
        {
            int size = axis.MajorDivisions.TickVisible ? (int)axis.MajorDivisions.TickLength : 0;
            if (axis.MajorDivisions.LabelVisible)
            {
                Font font = axis.MajorDivisions.LabelFont ?? Font;
                size += Gap + (horizontal ? TextHeight(font) : axis.MajorValues().Select(v => TextRenderer.MeasureText(axis.Label(v), font).Width).DefaultIfEmpty(0).Max());
            }
            if (!string.IsNullOrEmpty(axis.Caption))
                size += Gap + TextHeight(axis.CaptionFont);
            return size;
        }

        private void AutoScaleAxes()
        {
            XYPlot[] plots = AllPlots.Where(p => p.Visible).ToArray();
            foreach (XAxis axis in XAxes)
                axis.AutoScale(plots.Where(p => p.XAxis == axis).SelectMany(p => p.GetXData()));
            foreach (YAxis axis in YAxes)
                axis.AutoScale(plots.Where(p => p.YAxis == axis).SelectMany(p => p.GetYData()));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // A graph given no axes draws its plots against default ones, as the real graph has.
            if (XAxes.Count == 0)
                XAxes.Add(new XAxis());
            if (YAxes.Count == 0)
                YAxes.Add(new YAxis());
            AutoScaleAxes();
            Rectangle area = PlotAreaBounds;
            if (Caption.Length > 0)
            {
                var captionArea = new Rectangle(0, 0, Width, TextHeight(CaptionFont) + Gap);
                using (var back = new SolidBrush(CaptionBackColor))
                    g.FillRectangle(back, captionArea);
                TextRenderer.DrawText(g, Caption, CaptionFont ?? Font, captionArea, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            // The plot area is always filled black here, with no colour setting, unlike the real
            // graph, whose plot area colour can be set.
            g.FillRectangle(Brushes.Black, area);
            if (PlotAreaImage != null)
                g.DrawImage(PlotAreaImage, area.Location);
            BeforeDrawPlotArea?.Invoke(this, new BeforeDrawEventArgs(g, area));
            GraphicsState state = g.Save();
            g.SetClip(area);
            DrawGrid(g, area);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (XYPlot plot in AllPlots.Where(p => p.Visible && p.XAxis != null && p.YAxis != null))
                DrawPlot(g, area, plot);
            g.Restore(state);
            AfterDrawPlotArea?.Invoke(this, new AfterDrawEventArgs(g, area));
            DrawAxes(g, area);
            DrawBorder(g, area, PlotAreaBorder);
            DrawBorder(g, ClientRectangle, Border);
            if (zoomStart.HasValue)
                ControlPaint.DrawFocusRectangle(g, ZoomBox(area));
        }

        private static Pen LinePen(Color color, float width, LineStyle style)
        {
            var pen = new Pen(color, width);
            pen.DashStyle = style == LineStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
            return pen;
        }

        /// <summary>Grid lines of the minor, then the major divisions of every visible axis.</summary>
        private void DrawGrid(Graphics g, Rectangle area)
        {
            foreach (Axis axis in XAxes.Cast<Axis>().Concat(YAxes).Where(a => a.Visible))
                foreach (var (divisions, values) in new[] { (axis.MinorDivisions, axis.MinorValues()), (axis.MajorDivisions, axis.MajorValues()) })
                    if (divisions.GridVisible)
                        using (Pen pen = LinePen(divisions.GridColor, 1, divisions.GridLineStyle))
                            foreach (double v in values)
                            {
                                if (axis is XAxis)
                                {
                                    float x = (float)(area.Left + axis.ToFraction(v) * area.Width);
                                    g.DrawLine(pen, x, area.Top, x, area.Bottom);
                                }
                                else
                                {
                                    float y = (float)(area.Bottom - axis.ToFraction(v) * area.Height);
                                    g.DrawLine(pen, area.Left, y, area.Right, y);
                                }
                            }
        }

        private static void DrawPlot(Graphics g, Rectangle area, XYPlot plot)
        {
            double[] xs = plot.GetXData(), ys = plot.GetYData();
            int n = Math.Min(xs.Length, ys.Length);
            var points = new List<PointF>(n);
            for (int i = 0; i < n; i++)
            {
                if (double.IsNaN(xs[i]) || double.IsNaN(ys[i]))
                    continue;
                PointF p = plot.MapDataPoint(area, xs[i], ys[i]);
                // GDI+ overflows far outside the clip; keep points near the plot area.
                points.Add(new PointF(Math.Max(-1e5f, Math.Min(1e5f, p.X)), Math.Max(-1e5f, Math.Min(1e5f, p.Y))));
            }
            if (points.Count == 0)
                return;
            if (plot.FillMode != PlotFillMode.None)
            {
                float baseY = (plot.FillMode & PlotFillMode.ZeroBaseLine) != 0 ? Math.Max(area.Top, Math.Min(area.Bottom, plot.MapDataPoint(area, 0, 0).Y)) : area.Bottom;
                using (var pen = new Pen(plot.LineToBaseColor.IsEmpty ? plot.LineColor : plot.LineToBaseColor, plot.LineToBaseWidth))
                    foreach (PointF p in points)
                        g.DrawLine(pen, p.X, baseY, p.X, p.Y);
            }
            if (plot.LineStyle != LineStyle.None && points.Count > 1)
                using (Pen pen = LinePen(plot.LineColor, plot.LineWidth, plot.LineStyle))
                    g.DrawLines(pen, points.ToArray());
            if (plot.PointStyle != PointStyle.None)
                using (var brush = new SolidBrush(plot.PointColor))
                using (var pen = new Pen(plot.PointColor))
                    foreach (PointF p in points)
                        DrawPoint(g, brush, pen, plot.PointStyle, p, plot.PointSize);
        }

        private static void DrawPoint(Graphics g, Brush brush, Pen pen, PointStyle style, PointF p, Size size)
        {
            float w = size.Width / 2f, h = size.Height / 2f;
            switch (style)
            {
                case PointStyle.Plus:
                    g.DrawLine(pen, p.X - w, p.Y, p.X + w, p.Y);
                    g.DrawLine(pen, p.X, p.Y - h, p.X, p.Y + h);
                    break;
                case PointStyle.SolidSquare:
                    g.FillRectangle(brush, p.X - w, p.Y - h, 2 * w, 2 * h);
                    break;
                case PointStyle.SolidDiamond:
                    g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - h), new PointF(p.X + w, p.Y), new PointF(p.X, p.Y + h), new PointF(p.X - w, p.Y) });
                    break;
                case PointStyle.SolidTriangleUp:
                    g.FillPolygon(brush, new[] { new PointF(p.X, p.Y - h), new PointF(p.X + w, p.Y + h), new PointF(p.X - w, p.Y + h) });
                    break;
                default:
                    g.FillEllipse(brush, p.X - w, p.Y - h, 2 * w, 2 * h);
                    break;
            }
        }

        /// <summary>Ticks, labels and captions: the first x axis below the plot area, the first y axis left of
        /// it and further y axes on its right.</summary>
        private void DrawAxes(Graphics g, Rectangle area)
        {
            // Only the first visible x axis gets ticks, labels and a caption, and only it reserves
            // space below the plot area; further x axes still scale and draw grid lines. The real
            // graph draws every x axis.
            XAxis x = XAxes.FirstOrDefault(a => a.Visible);
            if (x != null)
            {
                Font font = x.MajorDivisions.LabelFont ?? Font;
                int tick = x.MajorDivisions.TickVisible ? (int)x.MajorDivisions.TickLength : 0;
                using (var pen = new Pen(x.MajorDivisions.TickColor, x.MajorDivisions.LineWidth))
                    foreach (double v in x.MajorValues())
                    {
                        int px = (int)(area.Left + x.ToFraction(v) * area.Width);
                        if (tick > 0)
                            g.DrawLine(pen, px, area.Bottom, px, area.Bottom + tick);
                        if (x.MajorDivisions.LabelVisible)
                        {
                            string label = x.Label(v);
                            int w = TextRenderer.MeasureText(label, font).Width;
                            TextRenderer.DrawText(g, label, font, new Point(px - w / 2, area.Bottom + tick + Gap / 2), ForeColor);
                        }
                    }
                if (x.MinorDivisions.TickVisible)
                    using (var pen = new Pen(x.MinorDivisions.TickColor, x.MinorDivisions.LineWidth))
                        foreach (double v in x.MinorValues())
                        {
                            int px = (int)(area.Left + x.ToFraction(v) * area.Width);
                            g.DrawLine(pen, px, area.Bottom, px, area.Bottom + x.MinorDivisions.TickLength);
                        }
                if (!string.IsNullOrEmpty(x.Caption))
                    TextRenderer.DrawText(g, x.Caption, x.CaptionFont ?? Font, new Rectangle(area.Left, Height - Gap - TextHeight(x.CaptionFont), area.Width, TextHeight(x.CaptionFont)), ForeColor, TextFormatFlags.HorizontalCenter);
            }
            bool left = true;
            int rightEdge = area.Right;
            foreach (YAxis y in YAxes.Where(a => a.Visible))
            {
                Font font = y.MajorDivisions.LabelFont ?? Font;
                int tick = y.MajorDivisions.TickVisible ? (int)y.MajorDivisions.TickLength : 0;
                int edge = left ? area.Left : rightEdge;
                int thickness = Math.Max(y.MinimumWidth, AxisThickness(y, false));
                using (var pen = new Pen(y.MajorDivisions.TickColor, y.MajorDivisions.LineWidth))
                    foreach (double v in y.MajorValues())
                    {
                        int py = (int)(area.Bottom - y.ToFraction(v) * area.Height);
                        if (tick > 0)
                            g.DrawLine(pen, edge, py, left ? edge - tick : edge + tick, py);
                        if (y.MajorDivisions.LabelVisible)
                        {
                            string label = y.Label(v);
                            Size size = TextRenderer.MeasureText(label, font);
                            int lx = left ? edge - tick - Gap / 2 - size.Width : edge + tick + Gap / 2;
                            TextRenderer.DrawText(g, label, font, new Point(lx, py - size.Height / 2), ForeColor);
                        }
                    }
                if (y.MinorDivisions.TickVisible)
                    using (var pen = new Pen(y.MinorDivisions.TickColor, y.MinorDivisions.LineWidth))
                        foreach (double v in y.MinorValues())
                        {
                            int py = (int)(area.Bottom - y.ToFraction(v) * area.Height);
                            g.DrawLine(pen, edge, py, left ? edge - y.MinorDivisions.TickLength : edge + y.MinorDivisions.TickLength, py);
                        }
                if (!string.IsNullOrEmpty(y.Caption))
                {
                    Font captionFont = y.CaptionFont ?? Font;
                    int cx = left ? edge - thickness : edge + thickness - TextHeight(y.CaptionFont);
                    GraphicsState state = g.Save();
                    g.TranslateTransform(cx, area.Top + area.Height / 2f);
                    g.RotateTransform(-90);
                    SizeF size = g.MeasureString(y.Caption, captionFont);
                    using (var brush = new SolidBrush(ForeColor))
                        g.DrawString(y.Caption, captionFont, brush, -size.Width / 2, 0);
                    g.Restore(state);
                }
                if (!left)
                    rightEdge += thickness;
                left = false;
            }
        }

        private static void DrawBorder(Graphics g, Rectangle r, Border border)
        {
            switch (border)
            {
                case Border.Solid:
                    ControlPaint.DrawBorder(g, r, Color.Black, ButtonBorderStyle.Solid);
                    break;
                case Border.Etched:
                    ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched);
                    break;
            }
        }

        /// <summary>
        /// Only the zoom flags of InteractionMode have any effect in this stub; panning and the
        /// other interaction modes of the real graph do nothing here.
        /// </summary>
        private bool CanZoom => (InteractionMode & (GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY)) != 0;

        private Rectangle ZoomBox(Rectangle area)
        {
            Point a = zoomStart.Value, b = zoomEnd;
            bool zx = (InteractionMode & GraphInteractionModes.ZoomX) != 0, zy = (InteractionMode & GraphInteractionModes.ZoomY) != 0;
            int left = zx ? Math.Min(a.X, b.X) : area.Left, right = zx ? Math.Max(a.X, b.X) : area.Right;
            int top = zy ? Math.Min(a.Y, b.Y) : area.Top, bottom = zy ? Math.Max(a.Y, b.Y) : area.Bottom;
            return Rectangle.Intersect(area, Rectangle.FromLTRB(left, top, right, bottom));
        }

        private void Zoom(Rectangle box, Rectangle area)
        {
            if (box.Width < 3 || box.Height < 3)
                return;
            if (beforeZoom == null)
                beforeZoom = XAxes.Cast<Axis>().Concat(YAxes).ToDictionary(a => a, a => Tuple.Create(a.Mode, a.Range));
            foreach (XAxis axis in XAxes)
            {
                double lo = axis.FromFraction((box.Left - area.Left) / (double)area.Width), hi = axis.FromFraction((box.Right - area.Left) / (double)area.Width);
                axis.Mode = AxisMode.Fixed;
                axis.Range = new Range(Math.Min(lo, hi), Math.Max(lo, hi));
            }
            foreach (YAxis axis in YAxes)
            {
                double lo = axis.FromFraction((area.Bottom - box.Bottom) / (double)area.Height), hi = axis.FromFraction((area.Bottom - box.Top) / (double)area.Height);
                axis.Mode = AxisMode.Fixed;
                axis.Range = new Range(Math.Min(lo, hi), Math.Max(lo, hi));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Rectangle area = PlotAreaBounds;
            if (!area.Contains(e.Location))
                return;
            plotAreaDrag = true;
            if (CanZoom && e.Button == MouseButtons.Left)
                zoomStart = zoomEnd = e.Location;
            PlotAreaMouseDown?.Invoke(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (zoomStart.HasValue)
            {
                zoomEnd = e.Location;
                Invalidate();
            }
            if (plotAreaDrag || PlotAreaBounds.Contains(e.Location))
                PlotAreaMouseMove?.Invoke(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (zoomStart.HasValue)
            {
                zoomEnd = e.Location;
                Rectangle area = PlotAreaBounds;
                Zoom(ZoomBox(area), area);
                zoomStart = null;
                Invalidate();
            }
            if (plotAreaDrag)
                PlotAreaMouseUp?.Invoke(this, e);
            plotAreaDrag = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (beforeZoom == null)
                return;
            foreach (KeyValuePair<Axis, Tuple<AxisMode, Range>> saved in beforeZoom)
            {
                saved.Key.Mode = saved.Value.Item1;
                saved.Key.Range = saved.Value.Item2;
            }
            beforeZoom = null;
        }
    }

    public class ScatterGraph : XYGraph
    {
        public ScatterGraph()
        {
            Plots = new ScatterPlotCollection(Join);
        }

        public ScatterPlotCollection Plots { get; }

        protected override IEnumerable<XYPlot> AllPlots => Plots;

        /// <summary>Plots the data on the first plot.</summary>
        public void PlotXY(double[] xData, double[] yData) => Plots[0].PlotXY(xData, yData);

        public void PlotXY(double xData, double yData) => Plots[0].PlotXY(xData, yData);
    }

    public class WaveformGraph : XYGraph
    {
        public WaveformGraph()
        {
            Plots = new WaveformPlotCollection(Join);
        }

        public WaveformPlotCollection Plots { get; }

        protected override IEnumerable<XYPlot> AllPlots => Plots;

        /// <summary>Plots the data against its index on the first plot.</summary>
        public void PlotY(double[] yData) => Plots[0].PlotY(yData);
    }
}
