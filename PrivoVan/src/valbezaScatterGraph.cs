/*
 * Extends a ScatterGraph so the user can drag a horizontal selection across the plot and have a
 * Gaussian peak on a quadratic background fitted to the points inside it. A left press records the
 * start pixel in unzoomed coordinates, mouse moves update the drag end and repaint, and the
 * release converts both ends to energies, gathers the matching points of plot 0 and fits them into
 * the shared _roiCursor. BeforeDrawPlotArea paints that cursor and any stored regions, and pushes
 * fit curves into plots 1 to 3, so the graph needs at least four plots. The context menu stores
 * the cursor as a region, zooms to it, switches the y scale and drives calibration on the attached
 * board.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
    [System.ComponentModel.ToolboxItem(true)]
    public class valbezaScatterGraph : ScatterGraph
    {
        #region ROI structure

        /// <summary>
        /// Pixel positions of the press point and the current drag point, in unzoomed coordinates.
        /// Equal X values mean there is no selection, and the key and paint handlers test for that.
        /// </summary>
        public int OriginPointX = 0;
        public int OriginPointY = 0;
        public int DragPointX = 0;
        public int DragPointY = 0;

        /// <summary>
        /// True from a left press until its release. While it is set, the cursor is painted without
        /// fit curves or labels.
        /// </summary>
        private bool MouseDown = false;
        private bool _SelectionMode = false;
        private bool Initialized = false;
        private Color _SelectionColor = Color.LightBlue;
        private Color _ROIColor = Color.Yellow;

        private int _SelectionBorderSize = 1;
        /// <summary>
        /// Alpha of the fill color for selection and region rectangles, on the 0 to 255 scale.
        /// </summary>
        private byte _Translucence = 75;
        private System.Collections.Generic.List<RoiStruct> _Roi = new System.Collections.Generic.List<RoiStruct>();
        /// <summary>
        /// Set once a region has been stored. Stored regions are painted only while it is true, and
        /// Menu_ROIClear leaves it unchanged.
        /// </summary>
        private bool _RoiChanged = false;
        /// <summary>
        /// The live selection. It is replaced with a fresh instance after being stored, so later
        /// drags cannot alter a stored region.
        /// </summary>
        private RoiStruct _roiCursor = new RoiStruct();

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A reference type, so the list entry and _roiCursor are the same object until CreateROI
        /// replaces the cursor. x0 and x1 are unzoomed pixels, xf0 and xf1 their energies, and
        /// coeff holds the six fit values indexed by the COEFF_ constants.
        /// </summary>
        public class RoiStruct
        {
            public bool valid;
            public int x0;
            public int x1;
            public double xf0;
            public double xf1;
            public float[] xData;
            public float[] yData;
            public float[] yDataFit;
            public float[] yDataFitBg;
            public float[] coeff;
            public uint counts;
        }

        /// <summary>
        /// Allocates coeff with COEFF_Count slots, because ComputeROI writes into it without
        /// allocating.
        /// </summary>
        private void CreateROI()
        {
            _roiCursor = new RoiStruct();
            _roiCursor.coeff = new float[COEFF_Count];
        }

        #endregion

        #region Context Menu

        private ContextMenuStrip _Menu = null;
        private ToolStripMenuItem _MenuLogDisplay, _MenuZoomDisplay, _MenuRoiSet, _MenuRoiClear, _MenuCalibrate, _MenuCalibrateApply, _MenuCalibrateClear, _MenuCalibrateDisplay;

        /// <summary>
        /// Enables Set ROI only for a valid cursor with neither end inside a stored region. For
        /// example, a cursor from 150 to 300 against a stored 100 to 200 disables it, because 150
        /// lies within the stored region.
        /// </summary>
        private void Menu_Opening(object sender, System.EventArgs e)
        {

            if (_roiCursor.valid)
            {
                bool valid = true;
                for (int i = 0; i < _Roi.Count; i++)
                {
                    if ((_roiCursor.x0 >= _Roi[i].x0 && _roiCursor.x0 <= _Roi[i].x1) ||
                        (_roiCursor.x1 >= _Roi[i].x0 && _roiCursor.x1 <= _Roi[i].x1))
                    {
                        valid = false;
                        break;
                    }
                }
                _MenuRoiSet.Enabled = valid;
            }
            else
            {
                _MenuRoiSet.Enabled = false;
            }

            // Zoom stays enabled while zoomed even without a cursor, so it can always be switched
            // back off.
            _MenuZoomDisplay.Enabled = _roiCursor.valid || _zoomed;
            _MenuRoiClear.Enabled = (_Roi.Count > 0);
            _MenuCalibrateClear.Enabled = (_D100 != null && _D100.calibration.count > 0);
            _MenuCalibrateApply.Enabled = (_D100 != null && _D100.calibration.count > 0);
            // Calibrate is unavailable while a calibration is applied.
            _MenuCalibrate.Enabled = !_MenuCalibrateApply.Checked;
        }

        private void Menu_Calibrate(object sender, System.EventArgs e)
        {
            if (_D100 != null)
            {
                // Passes the fitted peak center as the starting value, or 0 when there is no valid
                // fit.
                PSI.Boards.VALBEZA_D100BoardCalibrate dlg = new PSI.Boards.VALBEZA_D100BoardCalibrate(this, _roiCursor.valid ? _roiCursor.coeff[4] : 0.0f);
                dlg.ShowDialog();
            }
        }

        private void Menu_CalibrateClear(object sender, System.EventArgs e)
        {
            if (_D100 != null)
            {
                _D100.CalibrateDelete(-1);
                // Unchecks Apply and tells the board to stop applying, then drops the cursor and
                // raises SelectionComplete through UpdateForm.
                _MenuCalibrateApply.Checked = false;
                _D100.CalibrateApply(false);
                ClearCursor();
                UpdateForm();
            }
        }

        private void Menu_CalibrateApply(object sender, System.EventArgs e)
        {
            if (_D100 != null)
            {
                // Toggles the check state first, then passes the new state to the board.
                _MenuCalibrateApply.Checked = !_MenuCalibrateApply.Checked;
                _D100.CalibrateApply(_MenuCalibrateApply.Checked);
                ClearCursor();
                UpdateForm();
            }
        }

        private void Menu_LogDisplay(object sender, System.EventArgs e)
        {
            _MenuLogDisplay.Checked = !_MenuLogDisplay.Checked;
            // Switches only the first y axis between logarithmic and linear scale.
            YAxes[0].ScaleType = _MenuLogDisplay.Checked ? ScaleType.Logarithmic : ScaleType.Linear;
        }

        /// <summary>
        /// Zoom state shared by GetX_Zoomed and GetX_UnZoomed. _zoomOffset is the unzoomed pixel
        /// shown at the plot's left edge, and _zoomFactor is the number of screen pixels per
        /// unzoomed pixel.
        /// </summary>
        public bool _zoomed = false;
        public float _zoomFactor = 0.0f;
        public float _zoomedX0 = 0.0f;
        public float _zoomedX1 = 0.0f;
        public int _zoomOffset = 0;

        private void Menu_Zoom(object sender, System.EventArgs e)
        {
            _MenuZoomDisplay.Checked = !_MenuZoomDisplay.Checked;
            _zoomed = _MenuZoomDisplay.Checked;
            if (_zoomed)
            {
                _zoomedX0 = (float)_roiCursor.xf0;
                _zoomedX1 = (float)_roiCursor.xf1;
                _zoomOffset = _roiCursor.x0;
                // Only reached from the menu with a valid cursor, whose span exceeds 15 pixels, so
                // the divisor is non-zero. For example, a plot 500 pixels wide and a cursor from
                // 100 to 200 give a factor of 5.
                _zoomFactor = (float)PlotAreaBounds.Width / (float)(_roiCursor.x1 - _roiCursor.x0);
            }
            ClearCursor();
            UpdateForm();
        }

        private void Menu_ROISet(object sender, System.EventArgs e)
        {
            // Stores the cursor instance itself, then CreateROI gives the cursor a new object so
            // the stored one keeps its values.
            _Roi.Add(_roiCursor);
            _RoiChanged = true;
            CreateROI();
            ClearCursor();
        }

        private void Menu_ROIClear(object sender, System.EventArgs e)
        {
            _Roi = new System.Collections.Generic.List<RoiStruct>();
            ClearCursor();
        }

        #endregion

        #region Delegates and Events

        /// <summary>
        /// Raised on every plot-area mouse move with the energy and 1024-bin index under the
        /// pointer.
        /// </summary>
        public delegate void CursorHandler(double energy, int bin);
        public event CursorHandler CursorComplete;

        /// <summary>
        /// Raised by UpdateForm after calibration or zoom changes.
        /// </summary>
        public delegate void SelectionHandler();
        public event SelectionHandler SelectionComplete;

        #endregion

        #region Internal Data structures

        /// <summary>
        /// Filled by GetSelectedData with the energy bounds and the plot 0 points that lie between
        /// them.
        /// </summary>
        public struct SelectedData
        {
            public double minX;
            public double maxX;
            public double minY;
            public double maxY;
            public float[] xVals;
            public float[] yVals;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Wires the mouse, key and paint handlers, and builds the context menu in this order:
        /// calibration group, display group, then region group. It calls CreateROI last, so coeff
        /// exists before the first fit.
        /// </summary>
        public valbezaScatterGraph()
        {
            PlotAreaMouseMove += new MouseEventHandler(valbezaScatterGraph_MouseMove);
            PlotAreaMouseDown += new MouseEventHandler(valbezaScatterGraph_PlotAreaMouseDown);
            PlotAreaMouseUp += new MouseEventHandler(valbezaScatterGraph_PlotAreaMouseUp);
            KeyDown += new KeyEventHandler(valbezaScatterGraph_KeyDown);
            BeforeDrawPlotArea += new BeforeDrawEventHandler(valbezaScatterGraph_BeforeDrawPlotArea);
            _Menu = new ContextMenuStrip();
            _MenuCalibrate = (ToolStripMenuItem)_Menu.Items.Add("Calibrate", null, Menu_Calibrate);
            _MenuCalibrateApply = (ToolStripMenuItem)_Menu.Items.Add("Apply", null, Menu_CalibrateApply);
            _MenuCalibrateClear = (ToolStripMenuItem)_Menu.Items.Add("Clear", null, Menu_CalibrateClear);
            _Menu.Items.Add("-");
            _MenuLogDisplay = (ToolStripMenuItem)_Menu.Items.Add("Log display", null, Menu_LogDisplay);
            _MenuZoomDisplay = (ToolStripMenuItem)_Menu.Items.Add("Zoom", null, Menu_Zoom);
            _Menu.Items.Add("-");
            _MenuRoiSet = (ToolStripMenuItem)_Menu.Items.Add("Set ROI", null, Menu_ROISet);
            _MenuRoiClear = (ToolStripMenuItem)_Menu.Items.Add("Clear All", null, Menu_ROIClear);
            _Menu.Opening += new System.ComponentModel.CancelEventHandler(Menu_Opening);
            ContextMenuStrip = _Menu;
            CreateROI();
        }

        #endregion

        #region Designer Support

        [System.ComponentModel.Category("Selection Box Parameters")]
        public byte Translucence
        {
            get { return _Translucence; }
            set { _Translucence = value; }
        }

        [System.ComponentModel.Category("Selection Box Parameters")]
        public int SelectionBorderSize
        {
            get { return _SelectionBorderSize; }
            set { _SelectionBorderSize = value; }
        }

        [System.ComponentModel.Category("Selection Box Parameters")]
        public Color SelectionColor
        {
            get { return _SelectionColor; }
            set { _SelectionColor = value; }
        }

        [System.ComponentModel.Category("Selection Box Parameters")]
        public Color ROIColor
        {
            get { return _ROIColor; }
            set { _ROIColor = value; }
        }

        /// <summary>
        /// Board used by the calibration menu items. Those items do nothing while it is null.
        /// </summary>
        public VALBEZA_D100Board _D100 = null;

        [System.ComponentModel.Category("Selection Box Parameters")]
        public bool SelectionMode
        {
            get { return _SelectionMode; }
            set { _SelectionMode = value; }
        }

        #endregion

        #region Virtuals

        #endregion

        #region Submethods

        /// <summary>
        /// Indices into coeff. The first three are the background quadratic, and the next three are
        /// the Gaussian amplitude, center and width. FunctionError uses the same positions as
        /// literals 0 to 5.
        /// </summary>
        public const int COEFF_Offset = 0;
        public const int COEFF_Linear = 1;
        public const int COEFF_Quadratic = 2;
        public const int COEFF_Amplitude = 3;
        public const int COEFF_PeakCenter = 4;
        public const int COEFF_PeakWidth = 5;
        public const int COEFF_Count = 6;

        /// <summary>
        /// Maps an unzoomed x to one of 1024 bins spread evenly over the plot width.
        /// With a 512-pixel plot, a point 256 pixels right of the left edge gives bin 512.
        /// </summary>
        private int GetX_Bin(int x)
        {
            x -= PlotAreaBounds.Left;
            double bin = (double)x / (double)PlotAreaBounds.Width;
            // The cast truncates, and points outside the plot area give bins outside 0 to 1023.
            return (int)(bin * 1024.0);
        }

        /// <summary>
        /// Takes an unzoomed pixel, converts it back to a screen pixel, and inverse-maps it through
        /// plot 0's axes. Only the x result is used.
        /// </summary>
        private double GetX_Energy(int x)
        {
            double energy, pw;
            Plots[0].InverseMapDataPoint(PlotAreaBounds, new PointF(GetX_Zoomed(x), (float)PlotAreaBounds.Bottom), out energy, out pw);
            return energy;
        }

        /// <summary>
        /// Inverse of GetX_Zoomed. With Left 40, factor 5 and offset 100, screen x 90 gives (90 -
        /// 40) / 5 + 100 = 110.
        /// </summary>
        private int GetX_UnZoomed(int x)
        {

            if (_zoomed && (_zoomFactor > 0.0f))
            {
                x = (int)(((float)(x - PlotAreaBounds.Left) / _zoomFactor) + (float)_zoomOffset);
            }
            return x;
        }

        /// <summary>
        /// Maps an unzoomed pixel to the screen. Continuing the example, 110 gives (110 - 100) * 5
        /// + 40 = 90.
        /// </summary>
        private int GetX_Zoomed(int x)
        {
            if (_zoomed)
            {
                x = (int)(((float)(x - _zoomOffset) * _zoomFactor) + PlotAreaBounds.Left);
            }
            return x;
        }

        private void ComputeROI(ref RoiStruct roi, float[] x, float[] y)
        {
            // A fit needs a span of more than 15 pixels and at least one point. Otherwise the
            // cursor stays invalid and no curves are produced.
            roi.valid = ((roi.x1 - roi.x0) > 15) && (x.Length > 0);
            if (roi.valid)
            {
                roi.xData = x;
                roi.yData = y;

                // Set conservative initial coefficient values

                float max = 0.0f;
                int maxI = 0;
                // Finds the first largest sample. Max starts at 0, so an all-non-positive range
                // keeps index 0.
                for (int i = 0; i < y.Length; i++)
                {
                    if (max < y[i])
                    {
                        max = y[i];
                        maxI = i;
                    }
                }

                float halfMax = max / 2.0f;
                int halfMaxL = maxI;
                // Walks left from the peak until a sample drops below half the peak or index 0 is
                // reached. The right walk stops below half or at the last index.
                for (; halfMaxL > 0; halfMaxL--)
                    if (y[halfMaxL] < halfMax)
                        break;

                int halfMaxR = maxI;
                for (; halfMaxR < y.Length - 1; halfMaxR++)
                    if (y[halfMaxR] < halfMax)
                        break;

                // Reuses halfMax as half the distance between those two samples. For x 10 to 14
                // with y 1, 4, 10, 3, 1, the peak is 10 at index 2, and the walks stop at indices
                // 1 and 3. That gives a width of 1, a center of 12, an offset of 1 and an
                // amplitude of 10.
                halfMax = (x[halfMaxR] - x[halfMaxL]) / 2.0f;
                roi.coeff[COEFF_Offset] = 0.1f * max;
                roi.coeff[COEFF_Linear] = roi.coeff[COEFF_Offset] * -0.001f;
                roi.coeff[COEFF_Quadratic] = 0.0f;
                roi.coeff[COEFF_Amplitude] = max;
                roi.coeff[COEFF_PeakCenter] = (x[halfMaxL] + x[halfMaxR]) / 2.0f;
                roi.coeff[COEFF_PeakWidth] = halfMax;

                // fit on roi.coeff values
                Utilities.Fit.FitError fe = new Utilities.Fit.FitError(FunctionError);
                // Runs Utilities.Fit.ComputeFit with FunctionError as the cost. ComputeROIFit then
                // builds the curves from whatever roi.coeff holds afterwards.
                Utilities.Fit.ComputeFit(20, x, y, roi.coeff, fe);
                ComputeROIFit(ref roi);
            }
        }

        /// <summary>
        /// Sums squared residuals between y and the Gaussian plus quadratic model. y must be at
        /// least as long as x.
        /// </summary>
        private static float FunctionError(float[] x, float[] y, float[] coeff)
        {
            float e = 0;
            for (int i = 0; i < x.Length; i++)
            {
                float t = y[i] - (Utilities.Fit.FunctionGaussian(x[i], coeff[3], coeff[4], coeff[5]) + Utilities.Fit.FunctionQuadratic(x[i], coeff[0], coeff[1], coeff[2]));
                e += t * t;
            }
            return e;
        }

        /// <summary>
        /// Builds the background curve and the total curve (Gaussian plus background) at every
        /// xData point, for DrawROI to plot.
        /// </summary>
        public void ComputeROIFit(ref RoiStruct roi)
        {
            roi.yDataFit = new float[roi.xData.Length];
            roi.yDataFitBg = new float[roi.xData.Length];
            for (int i = 0; i < roi.xData.Length; i++)
            {
                roi.yDataFitBg[i] = Utilities.Fit.FunctionQuadratic(roi.xData[i], roi.coeff[COEFF_Offset], roi.coeff[COEFF_Linear], roi.coeff[COEFF_Quadratic]);
                roi.yDataFit[i] = Utilities.Fit.FunctionGaussian(roi.xData[i], roi.coeff[COEFF_Amplitude], roi.coeff[COEFF_PeakCenter], roi.coeff[COEFF_PeakWidth]) + roi.yDataFitBg[i];
            }
        }

        /// <summary>
        /// Converts the unzoomed ends to screen pixels and insets the left edge by the border
        /// width.
        /// </summary>
        private Rectangle GetROIRectangle(RoiStruct roi)
        {
            int x0 = GetX_Zoomed(roi.x0);
            int x1 = GetX_Zoomed(roi.x1);
            Rectangle r = new Rectangle(x0 + SelectionBorderSize, PlotAreaBounds.Top, x1 - x0 - SelectionBorderSize, PlotAreaBounds.Bottom);
            return r;
        }

        private void DrawROI(Graphics g, bool permanent, bool fit, RoiStruct roi)
        {
            Brush brush; Pen pen;
            Rectangle r = GetROIRectangle(roi);


            // Stored regions use ROIColor, and the live cursor uses SelectionColor with a dark
            // gray outline.
            brush = new SolidBrush(Color.FromArgb(_Translucence, permanent ? ROIColor : SelectionColor));
            g.FillRectangle(brush, r);
            if (!permanent)
            {
                pen = new Pen(Color.DarkGray, SelectionBorderSize);
                g.DrawRectangle(pen, r);
            }

            if (roi.valid)
            {
                if (fit)
                {
                    // Copies the fit into double arrays for the plot API. Plot 1 gets the total
                    // fit, plot 2 the background, and plot 3 a vertical line at the peak center,
                    // rising from 0 to the amplitude plus the background there.
                    double[] xVals = new double[roi.xData.Length];
                    double[] yVals = new double[roi.yDataFit.Length];
                    double[] yValsBg = new double[roi.yDataFit.Length];
                    double counts = 0.0;
                    for (int i = 0; i < roi.xData.Length; i++)
                    {
                        xVals[i] = roi.xData[i];
                        yVals[i] = roi.yDataFit[i];
                        yValsBg[i] = roi.yDataFitBg[i];
                        counts += roi.yData[i];
                    }
                    Plots[1].PlotXY(xVals, yVals);
                    Plots[2].PlotXY(xVals, yValsBg);

                    double[] xPeakCenter = new double[2];
                    double[] yPeakCenter = new double[2];
                    xPeakCenter[0] = xPeakCenter[1] = roi.coeff[COEFF_PeakCenter];
                    yPeakCenter[0] = 0.0;
                    yPeakCenter[1] = roi.coeff[COEFF_Amplitude] + Utilities.Fit.FunctionQuadratic(roi.coeff[COEFF_PeakCenter], roi.coeff[COEFF_Offset], roi.coeff[COEFF_Linear], roi.coeff[COEFF_Quadratic]);
                    Plots[3].PlotXY(xPeakCenter, yPeakCenter);

                    r.Height = 15;
                    brush = new SolidBrush(Color.AntiqueWhite);
                    Font font = new Font(FontFamily.GenericSansSerif, 8.0F);
                    string sr, se;
                    // A non-positive center would make the width ratio meaningless, so both labels
                    // show ??? instead.
                    if (roi.coeff[COEFF_PeakCenter] > 0.0f)
                    {
                        // Width as a percentage of center. For example, width 1.2 at center 60
                        // prints R: 2.0%.
                        sr = $"R: {100.0f * roi.coeff[COEFF_PeakWidth] / roi.coeff[COEFF_PeakCenter]:f1}%";
                        se = $"E: {roi.coeff[COEFF_PeakCenter]:f1}";
                    }
                    else
                    {
                        sr = "???";
                        se = "???";
                    }
                    g.DrawString(sr, font, brush, r.Left + 1, r.Top + 1);
                    // The energy label goes 11 pixels below the width label, at the top of the
                    // region.
                    r.Offset(0, 11);
                    g.DrawString(se, font, brush, r.Left + 1, r.Top + 1);
                }
            }
        }

        /// <summary>
        /// For each valid stored region, sums data entries whose index falls within x0 to x1
        /// inclusive, truncating each to uint. It then labels every region, including invalid ones,
        /// which show their previous count.
        /// </summary>
        public void DrawROICountsAll(Graphics g, double[] data)
        {
            for (int i = 0; i < _Roi.Count; i++)
            {
                if (_Roi[i].valid)
                {
                    _Roi[i].counts = 0;
                    for (int j = 0; j < data.Length; j++)
                    {
                        if (j >= _Roi[i].x0 && j <= _Roi[i].x1)
                        {
                            _Roi[i].counts += (uint)data[j];
                        }
                    }
                }
                DrawROICounts(g, _Roi[i]);
            }
        }


        public void DrawROICounts(Graphics g, RoiStruct roi)
        {
            Rectangle r = GetROIRectangle(roi);
            r.Height = 15;
            Brush brush = new SolidBrush(Color.AntiqueWhite);
            Font font = new Font(FontFamily.GenericSansSerif, 8.0F);
            string s = VALBEZA_D100Board.FormatNumber(roi.counts, 3);
            g.DrawString(s, font, brush, r.Left + 1, r.Top + 1);
        }

        /// <summary>
        /// Making the origin and drag X equal ends the selection. Plots 1 to 3 are blanked with a
        /// two-point zero series, and coeff is left as it was.
        /// </summary>
        public void ClearCursor()
        {
            OriginPointX = DragPointX = 0;
            _roiCursor.valid = false;
            _roiCursor.xData = null;
            _roiCursor.yData = null;
            _roiCursor.yDataFit = null;
            _roiCursor.yDataFitBg = null;

            double[] d = new double[2];
            Plots[1].PlotXY(d, d);
            Plots[2].PlotXY(d, d);
            Plots[3].PlotXY(d, d);
            Invalidate();
        }

        #endregion

        #region Level 1

        private void valbezaScatterGraph_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys act only while a selection exists, and they move pixel bounds only. The fit is
            // not recomputed, so painting shows the last fit until the next release.
            if (OriginPointX != DragPointX)
            {
                switch (e.KeyData)
                {
                    case Keys.Escape:
                        ClearCursor();
                        break;

                    // Left and Right shift both ends by one pixel and keep the width. The bounds
                    // check uses only the drag end.
                    case Keys.Left:
                        if (DragPointX > PlotAreaBounds.Left)
                        {
                            OriginPointX--;
                            DragPointX--;
                        }
                        break;

                    case Keys.Right:
                        if (DragPointX < (PlotAreaBounds.Right - 1))
                        {
                            OriginPointX++;
                            DragPointX++;
                        }
                        break;

                    // Up widens the selection by one pixel on each side, choosing the direction
                    // from which end is larger.
                    case Keys.Up:
                        if (DragPointX > OriginPointX)
                        {
                            if (OriginPointX > PlotAreaBounds.Left && DragPointX < (PlotAreaBounds.Right - 1))
                            {
                                OriginPointX--;
                                DragPointX++;
                            }
                        }
                        else
                        {
                            if (DragPointX > PlotAreaBounds.Left && OriginPointX < (PlotAreaBounds.Right - 1))
                            {
                                OriginPointX++;
                                DragPointX--;
                            }
                        }
                        break;

                    // Down narrows the selection by one pixel on each side.
                    case Keys.Down:
                        if (DragPointX > OriginPointX)
                        {
                            OriginPointX++;
                            DragPointX--;
                        }
                        else
                        {
                            OriginPointX--;
                            DragPointX++;
                        }
                        break;
                }
            }
            Invalidate();
        }

        private void valbezaScatterGraph_BeforeDrawPlotArea(object sender, BeforeDrawEventArgs e)
        {
            // Orders the ends on every paint, so x0 never exceeds x1 whichever way the drag went.
            // Fit curves are drawn only once the mouse is released.
            if (OriginPointX != DragPointX)
            {
                _roiCursor.x0 = ((DragPointX > OriginPointX) ? OriginPointX : DragPointX);
                _roiCursor.x1 = ((DragPointX > OriginPointX) ? DragPointX : OriginPointX);
                DrawROI(e.Graphics, false, !MouseDown, _roiCursor);
            }
            for (int i = 0; i < _Roi.Count; i++)
            {
                if (_RoiChanged)
                {
                    DrawROI(e.Graphics, true, false, _Roi[i]);
                }
            }
        }

        private void valbezaScatterGraph_PlotAreaMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releases the pointer clip set on press.
                System.Windows.Forms.Cursor.Clip = Screen.PrimaryScreen.Bounds;

                _roiCursor.x0 = ((DragPointX > OriginPointX) ? OriginPointX : DragPointX);
                _roiCursor.x1 = ((DragPointX > OriginPointX) ? DragPointX : OriginPointX);

                // Energies are taken from the ordered ends before GetSelectedData reads them
                // through the cursor.
                _roiCursor.xf0 = GetX_Energy(_roiCursor.x0);
                _roiCursor.xf1 = GetX_Energy(_roiCursor.x1);

                GetSelectedData(_roiCursor);

                MouseDown = false;

                // Fits the points GetSelectedData just placed in selectedData, so the two calls
                // must stay in this order.
                ComputeROI(ref _roiCursor, selectedData.xVals, selectedData.yVals);
            }
        }

        private void valbezaScatterGraph_PlotAreaMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Drops any previous selection, then confines the pointer to the plot area in
                // screen coordinates for the drag.
                ClearCursor();
                Cursor = new Cursor(System.Windows.Forms.Cursor.Current.Handle);
                System.Windows.Forms.Cursor.Clip = RectangleToScreen(PlotAreaBounds);
                // Both ends start at the unzoomed press position, so the selection has zero width
                // until the mouse moves.
                OriginPointX = DragPointX = GetX_UnZoomed(e.X);
                OriginPointY = DragPointY = e.Y;
                MouseDown = true;
            }
        }

        private SelectedData selectedData;

        /// <summary>
        /// Keeps plot 0 points whose x lies between the two end energies. It stops at the first x
        /// above the upper bound, so it relies on plot 0's x values ascending.
        /// </summary>
        private void GetSelectedData(RoiStruct roi)
        {
            selectedData.minX = GetX_Energy(roi.x0);
            selectedData.maxX = GetX_Energy(roi.x1);
            double[] xs = Plots[0].GetXData();
            double[] ys = Plots[0].GetYData();
            System.Collections.Generic.List<float> xsv = new System.Collections.Generic.List<float>();
            System.Collections.Generic.List<float> ysv = new System.Collections.Generic.List<float>();
            for (int i = 0; i < xs.Length; i++)
            {
                if (xs[i] >= selectedData.minX && xs[i] <= selectedData.maxX)
                {
                    xsv.Add((float)xs[i]);
                    ysv.Add((float)ys[i]);
                }
                if (xs[i] > selectedData.maxX)
                    break;
            }
            selectedData.xVals = xsv.ToArray();
            selectedData.yVals = ysv.ToArray();
        }

        private void valbezaScatterGraph_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a drag in progress moves the drag end and repaints.
            if (MouseDown)
            {
                DragPointX = GetX_UnZoomed(e.X);
                DragPointY = e.Y;
                Invalidate();
            }
            // Reports the energy and bin under the pointer on every move, whether or not a drag is
            // in progress.
            if (CursorComplete != null)
            {
                CursorComplete(GetX_Energy(GetX_UnZoomed(e.X)), GetX_Bin(GetX_UnZoomed(e.X)));
            }
        }

        private void UpdateForm()
        {
            // Raises SelectionComplete only when something has subscribed.
            if (SelectionComplete != null)
            {
                SelectionComplete();
            }
        }

        #endregion
    }
}
