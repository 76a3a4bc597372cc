/*
 * Provides a Windows Forms panel for one D100 board. It plots the acquired spectrum, ROI counts or
 * raw pulse buffers on a scatter graph, mirrors the board's setup values in numeric edits, and
 * sends the user's edits back as set commands. The constructor subscribes to the board's events,
 * and the handlers that touch controls marshal onto the UI thread with Invoke. They store the
 * newest spectrum or ROI data in fields and redraw through DisplayPlot, which rebuilds axes and
 * captions only while SpectrumChanged is set. The readback handlers write the edits between om =
 * true and om = false, and every edit handler tests om before sending. Initialize starts a polling
 * thread that runs until Shutdown clears update, while Save Data, Load Data and Load ROI move
 * setups, spectra and ROI values through sectioned CSV files.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrivoVan;
using PrivoVan.Utilities;
using NationalInstruments.UI;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for VALBEZA_D100BoardUI.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
	public class VALBEZA_D100BoardUI : VALBEZABoardUI
	{
        private TabPage MainPage;
        private CheckBox checkBox1;
        private Panel panel10;
        private Panel panel11;
        private Panel panel12;
        private Button button1;
        private Button AbortButton;
        private Label label61;
        private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
        private Button InitiateButton;
        private Button SavePlotButton;
        private SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Label label16;
        private Label TestLabel1;
        private System.Windows.Forms.GroupBox DecayTimeBox;
        private NationalInstruments.UI.WindowsForms.NumericEdit KDTEdit;
        private System.Windows.Forms.GroupBox ShapingTimeBox;
        private NationalInstruments.UI.WindowsForms.NumericEdit KSTEdit;
        private System.Windows.Forms.GroupBox groupBox22;
        private NationalInstruments.UI.WindowsForms.NumericEdit KPTEdit;
        private System.Windows.Forms.GroupBox PeakWidthBox;
        private Label label6;
        private NationalInstruments.UI.WindowsForms.NumericEdit KPWMaxEdit;
        private Label label5;
        private NationalInstruments.UI.WindowsForms.NumericEdit KPWMinEdit;
        private System.Windows.Forms.GroupBox PileUpBox;
        private NationalInstruments.UI.WindowsForms.NumericEdit KPUEdit;
        private System.Windows.Forms.GroupBox DerivativeTimeBox;
        private NationalInstruments.UI.WindowsForms.NumericEdit KDDEdit;
        protected Panel panel3;
        protected Button button2;
        protected System.Windows.Forms.GroupBox groupBox24;
        protected NationalInstruments.UI.WindowsForms.NumericEdit WideRejectionEdit;
        protected System.Windows.Forms.GroupBox groupBox25;
        protected NationalInstruments.UI.WindowsForms.NumericEdit NarrowRejectionEdit;
        protected System.Windows.Forms.GroupBox groupBox26;
        protected NationalInstruments.UI.WindowsForms.NumericEdit CloseRejectionEdit;
        protected Label label2;
        protected System.Windows.Forms.GroupBox groupBox27;
        protected NationalInstruments.UI.WindowsForms.NumericEdit ValidCountEdit;
        protected System.Windows.Forms.GroupBox groupBox28;
        protected NationalInstruments.UI.WindowsForms.NumericEdit TimerEdit;
        private RadioButton SpectrumModeRadio;
        private Button ClearAcquisitionButton;
        /// <summary>
        /// Declared but not read or written anywhere in this class.
        /// </summary>
        private ArrayList PlotList;
        /// <summary>
        /// Holds four plots, scatterPlot1 to scatterPlot4 in that order, added in
        /// InitializeComponent. DisplayPlot draws the spectrum, ROI, width view and raw buffer 1 on
        /// Plots[0], and raw buffer 2 on Plots[1]. The constructor also passes it the board object
        /// through _D100.
        /// </summary>
        private valbezaScatterGraph SpectrumGraph;
        private ScatterPlot scatterPlot1;
        private XAxis xAxis1;
        private YAxis yAxis1;
        private System.Windows.Forms.GroupBox groupBox30;
        private NationalInstruments.UI.WindowsForms.NumericEdit KPDEdit;
        private NationalInstruments.UI.WindowsForms.Switch GateSwitch;
        private NationalInstruments.UI.WindowsForms.Switch PulseLEDSwitch;
        private NationalInstruments.UI.WindowsForms.NumericEdit PMTTempDisplay;
        private NationalInstruments.UI.WindowsForms.NumericEdit BoardTempDisplay;
        private System.Windows.Forms.GroupBox groupBox32;
        private NationalInstruments.UI.WindowsForms.NumericEdit OffsetEdit;
        private System.Windows.Forms.GroupBox groupBox33;
        private NationalInstruments.UI.WindowsForms.NumericEdit GainEdit;
        private Button UploadROIButton;
        private OpenFileDialog OpenROIFileDialog;
        private RadioButton ROIModeRadio;
        private NationalInstruments.UI.WindowsForms.NumericEdit BiasEdit;
        private NationalInstruments.UI.WindowsForms.NumericEdit BiasMaxEdit;
        private NationalInstruments.UI.WindowsForms.NumericEdit BiasScaleEdit;
        private NationalInstruments.UI.ScatterPlot scatterPlot2;
        private NationalInstruments.UI.ScatterPlot scatterPlot3;
        private NationalInstruments.UI.ScatterPlot scatterPlot4;
        private Panel panel4;
        private Label label13;
        private Label label17;
        private Label label20;
        private Label label15;
        private Label label14;
        private Label label18;
        private Label label21;
        private Label label19;
        private System.Windows.Forms.TextBox TotalCountDisplay;
        private System.Windows.Forms.TextBox CursorEnergyDisplay;
        private System.Windows.Forms.TextBox LiveDisplay;
        private System.Windows.Forms.TextBox RateOutDisplay;
        private System.Windows.Forms.TextBox RateInDisplay;
        private System.Windows.Forms.TextBox CursorCountDisplay;
        private Label label7;
        private System.Windows.Forms.ToolTip toolTip;
        private Button ReadPlotData;
        private Panel panel5;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.GroupBox groupBox29;
        private Label label23;
        private Panel DrawLinesToBase;
        private CheckBox OptionLinesToBase;
        private Label label8;
        private RadioButton WidthModeRadio;
        private RadioButton RawModeRadio;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.GroupBox DisplayBox;
        /// <summary>
        /// Holds the same four plot objects as SpectrumGraph.Plots, in the same order, built in the
        /// constructor. DisplayPlot uses it only to blank the second plot when the spectrum view is
        /// rebuilt.
        /// </summary>
        private ScatterPlot[] Plots;
        private System.Windows.Forms.GroupBox groupBox37;
        private CheckBox OptionAllowWidthRaw;
        /// <summary>
        /// These two edits set the y limits of the Raw view. Their AfterChangeValue handlers keep
        /// low below high, and the constructor starts them at -100 and 500.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.NumericEdit RawYLimitLow;
        private NationalInstruments.UI.WindowsForms.NumericEdit RawYLimitHigh;
        private RadioButton RawModeHRadio;
        private Label label9;
        /// <summary>
        /// ReadPlotButton_Click reads this check box; it has no handler of its own. When it is
        /// unchecked, Load Data still steps through the [Setups] section line by line but sends
        /// nothing to the board.
        /// </summary>
        private CheckBox OptionReadSetup;
        private System.Windows.Forms.GroupBox OffsetAverageBox;
        private NationalInstruments.UI.WindowsForms.NumericEdit KOAEdit;
        private System.Windows.Forms.GroupBox groupBox13;
        private NationalInstruments.UI.WindowsForms.NumericEdit numericEdit2;
        private NationalInstruments.UI.WindowsForms.NumericEdit KCDEdit;
        private System.Windows.Forms.GroupBox groupBox18;
        private NationalInstruments.UI.WindowsForms.NumericEdit CurrentScaleEdit;
        private NationalInstruments.UI.WindowsForms.NumericEdit CurrentDisplay;
        private System.Windows.Forms.GroupBox groupBox19;
        private NationalInstruments.UI.WindowsForms.NumericEdit numericEdit1;
        private NationalInstruments.UI.WindowsForms.NumericEdit KCTEdit;
        private Label label10;
        private NationalInstruments.UI.WindowsForms.NumericEdit SaturationPct;
        protected System.Windows.Forms.GroupBox groupBox20;
        protected NationalInstruments.UI.WindowsForms.NumericEdit SaturatedCountEdit;
        /// <summary>
        /// D100_CountersIn tests this check box before touching any control. While it is checked,
        /// incoming counters are dropped, so the factory counter edits and the Main readouts for
        /// live time, rates and saturation keep their last values.
        /// </summary>
        private CheckBox FreezeCounters;
        /// <summary>
        /// Chooses whether the time-type edits (KDT, KST, KPU, KPW and KOA) hold raw numbers or
        /// converted units. The output readback, the edit handlers, Load Data and SetupFields all
        /// branch on it. Save Data writes the edit values without recording this choice.
        /// </summary>
        private CheckBox OptionSetupsInBinary;
        
        public Boolean Plotting
        {
            get 
            {
                return _Plotting;
            }
            set
            {
                _Plotting = value;
            }
        }

        public Boolean InitialSetup
        {
            get 
            {
                return _InitialSetup;
            }
            set
            {
                _InitialSetup = value;
            }
        }
        
        private Boolean _Plotting = false;
        /// <summary>
        /// Holds the x coordinates for the spectrum and raw plots. The constructor fills it with
        /// 0..1023. EstablishXAxis replaces it, with calibrated energies when calibration is valid
        /// and applied. Save Data writes it as the first column of [Spectrum].
        /// </summary>
        private double[] XAxisValues=new double[1024];
        /// <summary>
        /// Holds the x positions for ROI counts. It starts as 0..1023 and is replaced by the
        /// uploaded values in Load ROI and by the file's first column in Load Data. DisplayPlot
        /// resets it to 0..n-1 when its length differs from ROIData.
        /// </summary>
        private double[] ROIAxisValues=new double[1024];
        /// <summary>
        /// ROI counts as doubles, from D100_GetROIIn or Load Data. It stays null until one of them
        /// runs, and DisplayPlot draws nothing in the ROI view while it is null.
        /// </summary>
        private double[] ROIData=null;
        /// <summary>
        /// Written by UpdateDeviceStatus; no other method in this class reads it.
        /// </summary>
        VALBEZA_D100Board.DeviceDigital status;
        private Boolean _InitialSetup= true;

        /// <summary>
        /// The board this panel drives. It is set in the constructor and used by every command and
        /// readback in the class.
        /// </summary>
        private VALBEZA_D100Board D100;
        DataStream ds;
        /// <summary>
        /// The polling thread created and started by Initialize. It runs UpdateLoop and stops once
        /// Shutdown clears update.
        /// </summary>
        private System.Threading.Thread UpdateThread;
        /// <summary>
        /// UpdateLoop keeps running while this is true. Initialize sets it before starting the
        /// thread, and Shutdown clears it.
        /// </summary>
        private bool update=false;
        /// <summary>
        /// The latest spectrum, set by D100_SpectrumIn while the board is measuring or by Load Data
        /// from D100.Histogram. The spectrum, width and RawH views, the cursor readout and the ROI
        /// overlay drawing all read it, and each of them tolerates null.
        /// </summary>
        private double[] SpectrumData=null;
        private double[] WidthData=null;
        private double[] RawData=null;
        /// <summary>
        /// Tells DisplayPlot to reset captions, ranges and fill mode for the current view before it
        /// plots. DisplayPlot clears it on exit, so a caller that changes the view, an option or
        /// the data source sets it first and then calls DisplayPlot.
        /// </summary>
        private bool SpectrumChanged;
                                
		/// <summary>
		/// Builds the controls, links this panel to the given board and subscribes to its reply
		/// events. It then copies the plots into the Plots array, sets the edit titles and formats
		/// and opens the first tab. The base class receives the same board as a VALBEZABoard.
		/// </summary>
		public VALBEZA_D100BoardUI(VALBEZA_D100Board D100) : base((VALBEZABoard)D100)
		{
			// This must run first: every control used below is created inside it.
			InitializeComponent();
            // Both axis arrays get bin numbers 0..1023, so the first plots use bin indices until
            // EstablishXAxis, Load ROI or Load Data replaces them.
            for (int i=0;i<XAxisValues.Length;i++)
            {
                XAxisValues[i] = i;
                ROIAxisValues[i] = i;
            }
            // These are the starting y limits for the Raw view; DisplayPlot reads them when it
            // rebuilds that view.
            RawYLimitLow.Value = -100;
            RawYLimitHigh.Value = 500;
            
            // The class must keep D100 from here on: every handler and button reads the board
            // through this field.
            this.D100 = D100;

            // The graph gets the same board object. SpectrumChanged starts true so the first
            // DisplayPlot call sets the captions and ranges before it plots.
            this.SpectrumGraph._D100 = D100;
            SpectrumChanged = true;
            
            // These board events carry readbacks: value, configuration, output, spectrum and
            // counters. Each handler below that writes to controls does so through Invoke, so the
            // events may be raised off the UI thread.
            D100.DeviceValueIn +=new PrivoVan.VALBEZA_D100Board.GetValueDelegate(D100_DeviceValueIn);
            D100.DeviceConfigurationIn += new PrivoVan.VALBEZA_D100Board.GetConfigurationDelegate(D100_DeviceConfigurationIn);
            D100.DeviceOutputIn += new PrivoVan.VALBEZA_D100Board.GetOutputDelegate(D100_DeviceOutputIn);
            D100.SpectrumIn +=new VALBEZA_D100Board.SpectrumInDelegate(D100_SpectrumIn);
            D100.CountersIn +=new PrivoVan.VALBEZA_D100Board.GetCountersDelegate(D100_CountersIn);
            
            // These are replies to set commands, plus the temperature and ROI readbacks. On a
            // failing error code the bias, bias maximum and bias scale handlers ask the board to
            // read back again.
            D100.SetBiasIn +=new PSIElement.CommandReceived(D100_SetBiasIn);
            D100.SetBiasMaxIn +=new PSIElement.CommandReceived(D100_SetBiasMaxIn);
            D100.SetBiasScaleIn +=new PSIElement.CommandReceived(D100_SetBiasScaleIn);
            D100.SetCurrentScaleIn +=new PSIElement.CommandReceived(D100_SetCurrentScaleIn);
            D100.TemperatureIn +=new VALBEZA_D100Board.TemperatureInDelegate(D100_TemperatureIn);
            D100.SetOffsetGainIn += new PSIElement.CommandReceived(D100_SetOffsetGainIn);
            D100.SetROIIn +=new PSIElement.CommandReceived(D100_SetROIIn);
            D100.GetROIIn +=new VALBEZA_D100Board.ROIInDelegate(D100_GetROIIn);
            
            long tm = HighResClock.TicksToMs(HighResClock.NowTicks);
            
            // This uses the same order as the AddRange call in InitializeComponent, so Plots[i]
            // and SpectrumGraph.Plots[i] refer to one plot.
            Plots = new ScatterPlot[] {scatterPlot1,scatterPlot2,scatterPlot3,scatterPlot4};
            
            // OptionSetupsInBinary starts unchecked, so this call gives the time edits their unit
            // titles and decimal places before any readback fills them.
            this.SetupFields();
            
            // Selects the first tab page; InitializeComponent had already selected MainTabPage
            // through SelectedTab.
            PagesTabControl.SelectedIndex = 0;

            
        }

        /// <summary>
        /// Handles the reply to a ROI upload. It shows a message box only when the error code is
        /// None, and other codes produce no message here. Invoke opens the box on the UI thread
        /// with this form as owner and blocks this handler until the box is closed.
        /// </summary>
        private void D100_SetROIIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(this,"Success","ROI Uploaded");
                }));
            }
        }

        /// <summary>
        /// Handles the ROI readback. ROIData is replaced on the calling thread and drawn at the
        /// next DisplayPlot call, for example the next spectrum reply while measuring. The average
        /// current goes to CurrentDisplay through Invoke. A reply with an error code changes
        /// nothing.
        /// </summary>
        private void D100_GetROIIn(VALBEZABoard.ErrorCodes errorCode, uint[] data, float averageCurrent)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                // Array.ConvertAll returns a new double array of the same length. For example {5,
                // 0, 12} becomes {5.0, 0.0, 12.0}, and the board's uint array is left untouched.
                ROIData = Array.ConvertAll(data, UintToDouble);
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.CurrentDisplay.Value = averageCurrent;
                }
                ));
            }
        }

        /// <summary>
        /// The converter passed to Array.ConvertAll: a uint widens to double with no loss, so
        /// 4294967295 stays exact.
        /// </summary>
        private double UintToDouble(uint val)
        {
            return val;
        }


        /// <summary>
        /// On a failed offset/gain set, this asks the board for its output, which carries offset
        /// and gain. The request goes out from the thread that raised the event, without Invoke,
        /// unlike the bias handlers below.
        /// </summary>
        private void D100_SetOffsetGainIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                D100.GetOutput(true, PSIMessagePriority.MEDIUM);
            }
        }

        /// <summary>
        /// Writes both temperatures on the UI thread. A reply with an error code leaves the
        /// previous readings on screen.
        /// </summary>
        private void D100_TemperatureIn(VALBEZABoard.ErrorCodes errorCode, float boardTemp, float pmtTemp)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    this.BoardTempDisplay.Value = boardTemp;
                    this.PMTTempDisplay.Value = pmtTemp;
                }
                ));
            }
        }

        /// <summary>
        /// A failed bias set asks for the output readback again; output.bias is the field
        /// D100_DeviceOutputIn writes into BiasEdit. A successful reply needs no action here.
        /// </summary>
        private void D100_SetBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    D100.GetOutput(true, PSIMessagePriority.MEDIUM);
                }
                ));
            }
        }
        
        /// <summary>
        /// A failed bias-maximum set asks for the configuration readback again;
        /// configuration.biasMax is the field D100_DeviceConfigurationIn writes into BiasMaxEdit.
        /// </summary>
        private void D100_SetBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    D100.GetConfiguration(true, PSIMessagePriority.MEDIUM);
                }
                ));
            }
        }
        
        /// <summary>
        /// A failed bias-scale set asks for the configuration readback, which holds biasScale, in
        /// the same way as the bias-maximum handler.
        /// </summary>
        private void D100_SetBiasScaleIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    D100.GetConfiguration(true, PSIMessagePriority.MEDIUM);
                }
                ));
            }
        }

        /// <summary>
        /// Unlike the bias handlers, this asks for configuration after every current-scale reply,
        /// whatever the error code. The configuration readback carries currentScale.
        /// </summary>
        private void D100_SetCurrentScaleIn(VALBEZABoard.ErrorCodes errorCode)
        {
            this.Invoke(new MethodInvoker(() =>
                {
                    D100.GetConfiguration(true, PSIMessagePriority.MEDIUM);
                }));
        }
        
        /// <summary>
        /// Redraws the graph for the checked display radio. All five radios sit in DisplayBox, so
        /// WinForms keeps at most one checked and at most one branch below runs. When
        /// SpectrumChanged is set, the branch first sets captions, ranges, fill mode and y mode,
        /// then plots its data. The flag is cleared at the end whichever branch ran. The method
        /// touches controls, so callers off the UI thread reach it through Invoke.
        /// </summary>
        public void DisplayPlot()
        {
            // Spectrum view: SpectrumData plotted against XAxisValues, which EstablishXAxis
            // rebuilds with calibration and zoom taken into account.
            if(SpectrumModeRadio.Checked)
            {
                if(SpectrumChanged)
                {
                    // 1024 is the fixed spectrum length. This call replaces XAxisValues and sets
                    // the x caption and range, so it must come before the PlotXY call that uses
                    // the new array.
                    this.EstablishXAxis(1024);
                    if (SpectrumData != null)
                    {
                        // The second plot is overwritten with two points at the origin. This
                        // removes raw buffer 2, which the Raw view leaves on Plots[1].
                        double[] tx = new double[2];
                        Plots[1].PlotXY(tx, tx);
                    }
                }
   
                // The spectrum is replotted on every call that has data, not only on changes.
                // Nothing is drawn before the first spectrum arrives.
                if (SpectrumData != null)
                    SpectrumGraph.Plots[0].PlotXY(XAxisValues,SpectrumData);
            }
            
            // ROI view: ROIData plotted against ROIAxisValues, with the x range ending at the last
            // axis value.
            if (ROIModeRadio.Checked)
            {
                if (ROIData != null)
                {
                    // An axis of the same length is kept, so values from Load ROI or Load Data
                    // stay as x positions. For example, uploaded values 10, 20, 30 with 3 counts
                    // back are plotted at 10, 20, 30. With 4 counts back, the axis is rebuilt and
                    // they are plotted at 0, 1, 2, 3.
                    if (ROIAxisValues.Length != ROIData.Length)
                    {
                        ROIAxisValues = new double[ROIData.Length];
                        for (int i = 0; i < ROIData.Length; i++)
                        {
                            ROIAxisValues[i] = i;
                        }
                    }

                    if (SpectrumChanged)
                    {
                        // x runs from 0 to the last axis value, 0..30 or 0..3 in the example
                        // above, and y autoscales. After the resize above the index
                        // ROIData.Length-1 points at that last value.
                        xAxis1.Range = new Range(0, ROIAxisValues[ROIData.Length-1]);
                        yAxis1.Mode = AxisMode.AutoScaleLoose;
                        // The caption shows energy units only when calibration is both valid and
                        // applied, the same test EstablishXAxis uses; the ROI values themselves
                        // are not converted here.
                        xAxis1.Caption = (D100.calibration.valid == 1 && D100.calibration.apply == 1) ? "ROI Energy (KeV)" : "ROI Energy (bins)";
                        SpectrumGraph.Plots[0].FillMode = (PlotFillMode)5;

                    }
                    
                    // The ROI counts are plotted on every call with data, like the spectrum view.
                    SpectrumGraph.Plots[0].PlotXY(ROIAxisValues,ROIData);
                        
                }
            }

            // Width view: its x axis is fixed at 0..50 and its y axis autoscales.
            if (WidthModeRadio.Checked)
            {
                if (SpectrumChanged)
                {
                    // The fill mode follows the lines-to-base option, as it does in the spectrum,
                    // raw and RawH branches.
                    SpectrumGraph.Plots[0].FillMode = (OptionLinesToBase.Checked ? PlotFillMode.Lines : PlotFillMode.None);
                    xAxis1.Caption = "Width";
                    xAxis1.Range = new Range(0, 50);
                    yAxis1.Mode = AxisMode.AutoScaleLoose;
                }

                // The width view always plots the first 50 entries of SpectrumData, once a
                // spectrum has arrived.
                if (SpectrumData != null)
                {
                    // The width view plots 50 points at x = 0..49, each at its own index.
                    double[] wx = new double[50];
                    double[] wy = new double[50];
                    for (int i=0;i<50;i++)
                    {
                        wx[i] = i;
                        wy[i] = SpectrumData[i];
                    }
                    SpectrumGraph.Plots[0].PlotXY(wx, wy);
                }
            }
            
            // Raw view: the board's two raw pulse buffers plotted against XAxisValues, with a
            // fixed y range taken from the Min/Max edits.
            if (RawModeRadio.Checked)
            {
                if(SpectrumChanged)
                {
                    SpectrumGraph.Plots[0].FillMode = (OptionLinesToBase.Checked ? PlotFillMode.Lines : PlotFillMode.None);
                    xAxis1.Caption = "Raw Pulse Data";
                    xAxis1.Range = new Range(0, 1024);
                    // The y range is fixed from the two limit edits, -100..500 at start. Their
                    // handlers keep low below high.
                    yAxis1.Range = new Range(RawYLimitLow.Value, RawYLimitHigh.Value); ;
                    yAxis1.Mode = AxisMode.Fixed;
                }
   
                // Both buffers are replotted on every call. Buffer 2 goes on the second plot, the
                // one the spectrum branch blanks when it is rebuilt.
                SpectrumGraph.Plots[0].PlotXY(XAxisValues,D100.RawBuffer1);
                SpectrumGraph.Plots[1].PlotXY(XAxisValues,D100.RawBuffer2);
            }            
            
            // RawH view: SpectrumData against XAxisValues, with x shown from 0 to 50 and y
            // autoscaled.
            if (RawModeHRadio.Checked)
            {
                if(SpectrumChanged)
                {
                    SpectrumGraph.Plots[0].FillMode = (OptionLinesToBase.Checked ? PlotFillMode.Lines : PlotFillMode.None);
                    xAxis1.Caption = "Raw Pulse Data - Histogrammed";
                    xAxis1.Range = new Range(0, 1024);
                    xAxis1.Range = new Range(0, 50);
                    yAxis1.Mode = AxisMode.AutoScaleLoose;
                }
   
                if (SpectrumData != null)
                    SpectrumGraph.Plots[0].PlotXY(XAxisValues,SpectrumData);
            }            

            // The flag is cleared after every branch, so later calls only replot data until a
            // caller sets it again.
            this.SpectrumChanged = false;

        }
         
        
        /// <summary>
        /// Handles spectrum replies. The Measuring LED is refreshed on every reply. The spectrum,
        /// average current and total count are taken only while D100.Measuring is true, so a reply
        /// that comes while the board reports it is not measuring leaves the last plot on screen.
        /// </summary>
        void D100_SpectrumIn(VALBEZABoard.ErrorCodes errorCode, double[] spectrum, VALBEZA_D100Board.Counters counters, float averageCurrent)
        {
            // Control.Invoke runs the delegate on the form's UI thread and returns only when it
            // has finished, so the LED is set before the test below.
            this.Invoke(new MethodInvoker(() =>
                {
                    this.MeasuringLED.Value = D100.Measuring;
                }));
            if (D100.Measuring)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    // SpectrumData keeps the array passed in. DisplayPlot, the cursor readout and
                    // the ROI overlay all read this same array.
                    this.SpectrumData = spectrum;
                    this.CurrentDisplay.Value = averageCurrent;

                    // The current SpectrumChanged state is used, so a plain data update keeps the
                    // captions and ranges already set.
                    this.DisplayPlot();
                    this.TotalCountDisplay.Text = VALBEZA_D100Board.FormatNumber(counters.Total, 2);  // count of all counts in the spectrum
                }
                ));
            }
        }

  
        /// <summary>
        /// Rebuilds XAxisValues to the given length and sets the x caption and range. With
        /// calibration valid and applied, each value is Fit.FunctionQuadratic of the bin index and
        /// the three calibration terms, and the range runs from the offset to the fit at length.
        /// Without calibration, the values are bin indices and the range is 0..length. A zoom on
        /// the graph replaces the range in both cases. An exception is swallowed, leaving whatever
        /// had been set before it.
        /// </summary>
        public void EstablishXAxis(int length)
        {
            try
            {
                // The fill mode is set here too, so a rebuild of the spectrum view applies the
                // lines-to-base option.
                SpectrumGraph.Plots[0].FillMode = (OptionLinesToBase.Checked ? PlotFillMode.Lines : PlotFillMode.None);
                // A new array replaces the old one before it is filled. If anything below throws,
                // XAxisValues stays zero-filled at the new length.
                XAxisValues = new double[length];
                string caption;
                float xMin;
                float xMax;
                // Both flags must equal 1. For example, valid 1 with apply 0 gives the bin caption
                // and plain indices.
                if(D100.calibration.valid == 1 && D100.calibration.apply == 1)
                {
                    // The graph's zoom bounds take the place of the computed range, so a zoom
                    // survives a rebuild. They apply to the range only; the values below are
                    // filled either way.
                    if (SpectrumGraph._zoomed)
                    {
                        xMin = SpectrumGraph._zoomedX0;
                        xMax = SpectrumGraph._zoomedX1;
                    }
                    else
                    {
                        xMin = D100.calibration.offset;
                        // The upper limit evaluates the fit at length rather than length-1, one
                        // step past the last bin's value.
                        xMax = Fit.FunctionQuadratic(length, D100.calibration.offset, D100.calibration.linear, D100.calibration.quadratic);
                    }
                    caption = "Energy (KeV)";
                }
                else
                {
                    if (SpectrumGraph._zoomed)
                    {
                        xMin = SpectrumGraph._zoomedX0;
                        xMax = SpectrumGraph._zoomedX1;
                    }
                    else
                    {
                        // Without calibration and zoom, length 1024 gives a range of 0..1024 and
                        // values 0..1023.
                        xMin = 0;
                        xMax = (float)length;
                    }
                    caption = "Energy (bins)";
                }

                SpectrumGraph.XAxes[0].Caption = caption;
                SpectrumGraph.XAxes[0].Range = new Range(xMin, xMax);

                // The y axis autoscales in every mode this method sets up.
                yAxis1.Mode=AxisMode.AutoScaleLoose;
                
                if(D100.calibration.valid == 1 && D100.calibration.apply == 1)
                {
                    for (int i=0;i<length;i++)
                    {
                        // Each bin index i maps through the same fit used for the range, so the
                        // plotted points and the axis limits agree.
                        XAxisValues[i] = Fit.FunctionQuadratic(i, D100.calibration.offset, D100.calibration.linear, D100.calibration.quadratic);
                    }
                }
                else
                {
                    for (int i=0;i<length;i++)
                    {
                        XAxisValues[i] = i;
                    }
                }
            }
            catch
            {
            }
        }

          
        /// <summary>
        /// Handles counter readbacks, unless FreezeCounters is checked. The six counter edits are
        /// written only when this control's TabIndex equals 4. The live percentage, the two rates
        /// and the saturation percentage are written on every call that passes the freeze check.
        /// </summary>
        private void D100_CountersIn(VALBEZA_D100Board.Counters counters)
        {
            if (!FreezeCounters.Checked)
            {
                // Invoke moves the writes to the UI thread and waits for them, as the other
                // readback handlers do.
                this.Invoke(new MethodInvoker(delegate()
                {
                    if (this.TabIndex == 4)
                    {
                        this.ValidCountEdit.Value = counters.Valid;
                        this.CloseRejectionEdit.Value = counters.CloseRejection;
                        this.NarrowRejectionEdit.Value = counters.NarrowRejection;
                        this.WideRejectionEdit.Value = counters.WideRejection;
                        this.SaturatedCountEdit.Value = counters.SaturatedRejection;
                        this.TimerEdit.Value = counters.Timer;
                    }
                    
                    // FormatNumber turns each value into text for the read-only boxes.
                    this.LiveDisplay.Text = VALBEZA_D100Board.FormatNumber(counters.LivePct, 1);  // pct - live
                    this.RateInDisplay.Text = VALBEZA_D100Board.FormatNumber(counters.InputRate, 1);  // real rate in (Hz)
                    this.RateOutDisplay.Text = VALBEZA_D100Board.FormatNumber(counters.OutputRate, 1);   // real rate out (Hz)
                    // The saturation percentage goes to a NumericEdit, so it is set through Value
                    // rather than Text.
                    this.SaturationPct.Value = counters.SaturatedPct;
                }
                ));
            }
        }
 
        private void D100_SetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                D100.GetOutput(true, PSIMessagePriority.MEDIUM);
            }
        }
        
        /// <summary>
        /// Writes the board's output readback into the setup edits and switches on the UI thread.
        /// In binary mode the time-type values appear as raw numbers. Otherwise they go through the
        /// board's helpers: ConvertDecayTimeToPct for decay time, and ConvertTimeToUs for peak
        /// widths, pile-up, shaping and offset average. The edit handlers reverse these conversions
        /// when a user changes a value.
        /// </summary>
        private void D100_DeviceOutputIn(VALBEZA_D100Board.DeviceOutput output)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                // Set true before any edit is written and cleared after the last. The edit and
                // switch handlers test it and send nothing while it is true.
                om = true;
                this.BiasEdit.Value = output.bias;
                this.KCDEdit.Value = output.currentDenominator;
                this.KCTEdit.Value = output.currentTime;
                this.KDDEdit.Value = output.derivativeDiscriminator;
                // Decay time alone uses the percent conversion. KDTEdit_AfterChangeValue and Load
                // Data turn a percent back with ConvertDecayTimeToBinary.
                this.KDTEdit.Value = (double)(this.OptionSetupsInBinary.Checked ? (double)output.decayTime : (double)VALBEZA_D100Board.ConvertDecayTimeToPct(output.decayTime));
                this.KPDEdit.Value = output.pulseDiscriminator;
                // The minimum and maximum widths are converted the same way;
                // KPWEdit_AfterChangeValue, which both edits share, converts them back as a pair.
                this.KPWMinEdit.Value = (this.OptionSetupsInBinary.Checked ? (double)output.peakWidthMinimum : (double)VALBEZA_D100Board.ConvertTimeToUs(output.peakWidthMinimum));
                this.KPWMaxEdit.Value = (this.OptionSetupsInBinary.Checked ? (double)output.peakWidthMaximum : (double)VALBEZA_D100Board.ConvertTimeToUs(output.peakWidthMaximum));
                this.KPUEdit.Value = (this.OptionSetupsInBinary.Checked ? (double)output.pileUpTime : (double)VALBEZA_D100Board.ConvertTimeToUs(output.pileUpTime));
                this.KPTEdit.Value = output.peakThreshold;
                this.KSTEdit.Value = (this.OptionSetupsInBinary.Checked ? (double)output.shapingTimeConstant : (double)VALBEZA_D100Board.ConvertTimeToUs(output.shapingTimeConstant));
                // The offset average is read back through ConvertTimeToUs, while
                // KOAEdit_AfterChangeValue sends it through ConvertTimeToBinary16.
                this.KOAEdit.Value = (this.OptionSetupsInBinary.Checked ? (double)output.offsetAverage : (double)VALBEZA_D100Board.ConvertTimeToUs(output.offsetAverage));
                // The two switches take the board's booleans directly; their StateChanged handlers
                // test om as the edits do.
                this.PulseLEDSwitch.Value = output.pulseLed;
                this.GateSwitch.Value = output.gate;
                // Offset and gain are written as plain numbers. OffsetEdit and GainEdit share one
                // handler that sends both.
                this.OffsetEdit.Value = output.offset;
                this.GainEdit.Value = output.gain;

                om = false;
            }));
            
        }


        /// <summary>
        /// Writes bias maximum, bias scale and current scale from the configuration readback. The
        /// writes sit between om = true and om = false, so the three edit handlers do not send them
        /// on.
        /// </summary>
        private void D100_DeviceConfigurationIn(VALBEZA_D100Board.DeviceConfiguration configuration)
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                om = true;
                this.BiasMaxEdit.Value = (double)configuration.biasMax;
                this.BiasScaleEdit.Value = (double)configuration.biasScale;
                this.CurrentScaleEdit.Value = (double)configuration.currentScale;
                om = false;
            }));
        }

        private void D100_DeviceValueIn(VALBEZA_D100Board.DeviceValue value)
        {
        }

        private void D100_SetExternalBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (!om)
            {
                D100.GetConfiguration(true, PSIMessagePriority.MEDIUM);
            }
        }

        /// <summary>
        /// This public method takes a status update from outside the class. It stores the struct
        /// and shows its measuring flag on the LED through Invoke, so a caller on another thread
        /// can use it.
        /// </summary>
        public void UpdateDeviceStatus(VALBEZA_D100Board.DeviceDigital status)
        {
            this.status = status;
            this.Invoke(new MethodInvoker(delegate()
            {
                this.MeasuringLED.Value = status.measuring;
            }
            ));
        }

        /// <summary>
        /// Runs the base setup, asks the board to clear its spectrum and starts the polling thread.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            D100.ClearSpectrum(true, PSIMessagePriority.MEDIUM);
            UpdateThread = new System.Threading.Thread(UpdateLoop);
            // update is set before Start, so the loop's first test in UpdateLoop passes.
            update = true;
            UpdateThread.Start();
        }

        /// <summary>
        /// Runs the base shutdown and clears the loop flag. UpdateLoop exits after its current
        /// one-second sleep, and the thread is not joined here.
        /// </summary>
        public override void Shutdown()
        {
            base.Shutdown();
            update = false;
        }

        public override void ChannelReadback(object IOData)
        {
            VALBEZA_D100Board.DeviceDataOut deviceData = (VALBEZA_D100Board.DeviceDataOut)IOData;
        }

        /// <summary>
        /// Runs on UpdateThread. It requests value, configuration and output once at medium
        /// priority. After that it requests the temperature at low priority about once a second
        /// while D100.sendIO is true. The loop ends when update is false at the top of an
        /// iteration.
        /// </summary>
        private void UpdateLoop()
        {
            D100.GetValue(true, PSIMessagePriority.MEDIUM);
            D100.GetConfiguration(true, PSIMessagePriority.MEDIUM);
            D100.GetOutput(true, PSIMessagePriority.MEDIUM);
            while (update)
            {
                // sendIO gates only the temperature request. IOButton_Click toggles it, and while
                // it is off the loop still wakes once a second without sending.
                if (D100.sendIO)
                {
                    D100.GetTemperature(true, PSIMessagePriority.LOW);
                }
                // The sleep sets the one-second polling period, which is also the longest Shutdown
                // waits for the loop to notice update is false.
                System.Threading.Thread.Sleep(1000);
            }
        }
        

        /// <summary>
        /// Toggles sendIO, which turns UpdateLoop's temperature requests on or off.
        /// </summary>
        private void IOButton_Click(object sender, EventArgs e)
        {
            D100.sendIO = !D100.sendIO;
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip, which InitializeComponent creates with this.components.
			// The base class's Dispose runs afterwards whether or not disposing is true.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
        /// <summary>
        /// Creates this class's controls and suspends layout on them and on controls inherited from
        /// VALBEZABoardUI. It then sets sizes, ranges and formats, wires event handlers, places the
        /// controls on the inherited tab pages and resumes layout. The handler wiring here decides
        /// which edit sends which command, so changing a control's event line changes what reaches
        /// the board.
        /// </summary>
        private void InitializeComponent ()
		{
            // The container that Dispose releases; the tooltip is its only member created here.
            this.components = new System.ComponentModel.Container();
            // Used once, to load the form icon near the end.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_D100BoardUI));
            this.MainPage = new System.Windows.Forms.TabPage();
            this.MeasuringLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label61 = new System.Windows.Forms.Label();
            this.InitiateButton = new System.Windows.Forms.Button();
            this.AbortButton = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.TestLabel1 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.SavePlotButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.numericEdit1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.KCTEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.numericEdit2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.KCDEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.OffsetAverageBox = new System.Windows.Forms.GroupBox();
            this.KOAEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox32 = new System.Windows.Forms.GroupBox();
            this.OffsetEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.KPDEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.PileUpBox = new System.Windows.Forms.GroupBox();
            this.KPUEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.DerivativeTimeBox = new System.Windows.Forms.GroupBox();
            this.KDDEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.GainEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ShapingTimeBox = new System.Windows.Forms.GroupBox();
            this.KSTEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.KPTEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.PeakWidthBox = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.KPWMaxEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.KPWMinEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.DecayTimeBox = new System.Windows.Forms.GroupBox();
            this.KDTEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.BiasScaleEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.BiasMaxEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.FreezeCounters = new System.Windows.Forms.CheckBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.SaturatedCountEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.TimerEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.WideRejectionEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.NarrowRejectionEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.CloseRejectionEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.ValidCountEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SpectrumModeRadio = new System.Windows.Forms.RadioButton();
            this.ClearAcquisitionButton = new System.Windows.Forms.Button();
            this.SpectrumGraph = new PrivoVan.valbezaScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.scatterPlot2 = new NationalInstruments.UI.ScatterPlot();
            this.scatterPlot3 = new NationalInstruments.UI.ScatterPlot();
            this.scatterPlot4 = new NationalInstruments.UI.ScatterPlot();
            this.ROIModeRadio = new System.Windows.Forms.RadioButton();
            this.PulseLEDSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            this.GateSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            this.BoardTempDisplay = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.PMTTempDisplay = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.UploadROIButton = new System.Windows.Forms.Button();
            this.OpenROIFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.BiasEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.SaturationPct = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CurrentDisplay = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CursorCountDisplay = new System.Windows.Forms.TextBox();
            this.CursorEnergyDisplay = new System.Windows.Forms.TextBox();
            this.LiveDisplay = new System.Windows.Forms.TextBox();
            this.RateOutDisplay = new System.Windows.Forms.TextBox();
            this.RateInDisplay = new System.Windows.Forms.TextBox();
            this.TotalCountDisplay = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ReadPlotData = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.CurrentScaleEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.groupBox29 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.DrawLinesToBase = new System.Windows.Forms.Panel();
            this.OptionReadSetup = new System.Windows.Forms.CheckBox();
            this.OptionSetupsInBinary = new System.Windows.Forms.CheckBox();
            this.OptionLinesToBase = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.WidthModeRadio = new System.Windows.Forms.RadioButton();
            this.RawModeRadio = new System.Windows.Forms.RadioButton();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.DisplayBox = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.RawModeHRadio = new System.Windows.Forms.RadioButton();
            this.RawYLimitHigh = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.RawYLimitLow = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox37 = new System.Windows.Forms.GroupBox();
            this.OptionAllowWidthRaw = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            // panel1, PagesTabControl, the tab pages, status LEDs and group boxes used here are
            // not declared in this class, so they are inherited members. Their layout is suspended
            // here and resumed near the end alongside this class's own controls.
            this.panel1.SuspendLayout();
            this.PagesTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).BeginInit();
            this.MainTabPage.SuspendLayout();
            this.DiagnosticTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PendingLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).BeginInit();
            this.FactoryTab.SuspendLayout();
            this.SESGroupBox.SuspendLayout();
            this.UtilitiesPanel.SuspendLayout();
            this.SystemPanel.SuspendLayout();
            this.PropertiesPanel.SuspendLayout();
            this.CommunicationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KCTEdit)).BeginInit();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KCDEdit)).BeginInit();
            this.OffsetAverageBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KOAEdit)).BeginInit();
            this.groupBox32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OffsetEdit)).BeginInit();
            this.groupBox30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KPDEdit)).BeginInit();
            this.PileUpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KPUEdit)).BeginInit();
            this.DerivativeTimeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KDDEdit)).BeginInit();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GainEdit)).BeginInit();
            this.ShapingTimeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KSTEdit)).BeginInit();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KPTEdit)).BeginInit();
            this.PeakWidthBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KPWMaxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KPWMinEdit)).BeginInit();
            this.DecayTimeBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KDTEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiasScaleEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiasMaxEdit)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaturatedCountEdit)).BeginInit();
            this.groupBox28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimerEdit)).BeginInit();
            this.groupBox24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WideRejectionEdit)).BeginInit();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NarrowRejectionEdit)).BeginInit();
            this.groupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseRejectionEdit)).BeginInit();
            this.groupBox27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ValidCountEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpectrumGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseLEDSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GateSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoardTempDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PMTTempDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiasEdit)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDisplay)).BeginInit();
            this.panel5.SuspendLayout();
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentScaleEdit)).BeginInit();
            this.groupBox34.SuspendLayout();
            this.groupBox29.SuspendLayout();
            this.DrawLinesToBase.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.DisplayBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RawYLimitHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RawYLimitLow)).BeginInit();
            this.groupBox37.SuspendLayout();
            // The form's own layout is suspended last and resumed last, after every child.
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(904, 44);
            // 
            // CommunicationBar
            // 
            this.CommunicationBar.BackColor = System.Drawing.Color.White;
            // The inherited communication progress bar is restyled here: dashed fill, range
            // 0..500, step 10.
            this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
            this.CommunicationBar.BorderColor = System.Drawing.Color.White;
            this.CommunicationBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
            this.CommunicationBar.ForeColor = System.Drawing.Color.White;
            this.CommunicationBar.Location = new System.Drawing.Point(464, 12);
            this.CommunicationBar.Maximum = 500;
            this.CommunicationBar.Minimum = 0;
            this.CommunicationBar.Name = "CommunicationBar";
            this.CommunicationBar.Size = new System.Drawing.Size(144, 16);
            this.CommunicationBar.Step = 10;
            this.CommunicationBar.TabIndex = 15;
            this.CommunicationBar.Value = 0;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(385, 12);
            // 
            // JaggedEdgePanel
            // 
            this.JaggedEdgePanel.Size = new System.Drawing.Size(568, 15);
            // 
            // PagesTabControl
            // 
            this.PagesTabControl.SelectedIndex = 0;
            // MainTabPage is the inherited page that receives the graph and Main controls below;
            // the constructor selects index 0 again after setup.
            this.PagesTabControl.SelectedTab = this.MainTabPage;
            this.PagesTabControl.Size = new System.Drawing.Size(904, 591);
            this.PagesTabControl.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(803, 9);
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.Text = "D100 Pulse Processor";
            // 
            // MainTabPage
            // 
            this.MainTabPage.Controls.Add(this.label10);
            // The Main tab's graph, switches, LED, option boxes, readout strip and Initiate, Abort
            // and Clear buttons are placed on the inherited MainTabPage. MainPage, created in this
            // class, is styled below but not placed here.
            this.MainTabPage.Controls.Add(this.PulseLEDSwitch);
            this.MainTabPage.Controls.Add(this.GateSwitch);
            this.MainTabPage.Controls.Add(this.SpectrumGraph);
            this.MainTabPage.Controls.Add(this.MeasuringLED);
            this.MainTabPage.Controls.Add(this.groupBox37);
            this.MainTabPage.Controls.Add(this.DisplayBox);
            this.MainTabPage.Controls.Add(this.groupBox35);
            this.MainTabPage.Controls.Add(this.panel4);
            this.MainTabPage.Controls.Add(this.ClearAcquisitionButton);
            this.MainTabPage.Controls.Add(this.label61);
            this.MainTabPage.Controls.Add(this.InitiateButton);
            this.MainTabPage.Controls.Add(this.AbortButton);
            this.MainTabPage.ForeColor = System.Drawing.Color.Black;
            this.MainTabPage.Size = new System.Drawing.Size(896, 555);
            // 
            // DiagnosticTabPage
            // 
            this.DiagnosticTabPage.Controls.Add(this.DrawLinesToBase);
            // The Diagnostic tab holds the Acquisition setups (panel2), the CONFig edits (panel5)
            // and the Panel named DrawLinesToBase, which carries the Preferences check boxes.
            this.DiagnosticTabPage.Controls.Add(this.panel5);
            this.DiagnosticTabPage.Controls.Add(this.panel2);
            this.DiagnosticTabPage.Size = new System.Drawing.Size(896, 555);
            // 
            // StatusConnectedLED
            // 
            this.StatusConnectedLED.Location = new System.Drawing.Point(160, 24);
            // 
            // StatusPendingLED
            // 
            this.StatusPendingLED.Location = new System.Drawing.Point(160, 48);
            // 
            // StatusEAVLED
            // 
            this.StatusEAVLED.Location = new System.Drawing.Point(160, 72);
            // 
            // StatusQSBLED
            // 
            this.StatusQSBLED.Location = new System.Drawing.Point(160, 96);
            // 
            // StatusMAVLED
            // 
            this.StatusMAVLED.Location = new System.Drawing.Point(160, 120);
            // 
            // StatusESBLED
            // 
            this.StatusESBLED.Location = new System.Drawing.Point(160, 144);
            // 
            // StatusRQSLED
            // 
            this.StatusRQSLED.Location = new System.Drawing.Point(160, 168);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(896, 555);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(896, 555);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(432, 8);
            this.groupBox3.Size = new System.Drawing.Size(190, 437);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(632, 8);
            this.groupBox4.Size = new System.Drawing.Size(190, 437);
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorLabel.Location = new System.Drawing.Point(17, 642);
            this.ErrorLabel.Size = new System.Drawing.Size(640, 23);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(724, 8);
            // 
            // PendingLED
            // 
            this.PendingLED.Location = new System.Drawing.Point(695, 8);
            // 
            // ConnectedLED
            // 
            this.ConnectedLED.Location = new System.Drawing.Point(609, 8);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(638, 8);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(200, 437);
            // 
            // StatusQuesTempLED
            // 
            this.StatusQuesTempLED.Location = new System.Drawing.Point(168, 120);
            // 
            // StatusQuesZLED
            // 
            this.StatusQuesZLED.Location = new System.Drawing.Point(168, 168);
            // 
            // StatusQuesCalLED
            // 
            this.StatusQuesCalLED.Location = new System.Drawing.Point(168, 144);
            // 
            // StatusQuesPowLED
            // 
            this.StatusQuesPowLED.Location = new System.Drawing.Point(168, 96);
            // 
            // StatusQuesTimeLED
            // 
            this.StatusQuesTimeLED.Location = new System.Drawing.Point(168, 72);
            // 
            // StatusQuesCurLED
            // 
            this.StatusQuesCurLED.Location = new System.Drawing.Point(168, 48);
            // 
            // StatusQuesVoltLED
            // 
            this.StatusQuesVoltLED.Location = new System.Drawing.Point(168, 24);
            // 
            // StatusOperCalLED
            // 
            this.StatusOperCalLED.Location = new System.Drawing.Point(160, 24);
            // 
            // StatusOperSetLED
            // 
            this.StatusOperSetLED.Location = new System.Drawing.Point(160, 48);
            // 
            // StatusOperRangLED
            // 
            this.StatusOperRangLED.Location = new System.Drawing.Point(160, 72);
            // 
            // StatusOperMeasLED
            // 
            this.StatusOperMeasLED.Location = new System.Drawing.Point(160, 96);
            // 
            // StatusOperWFTLED
            // 
            this.StatusOperWFTLED.Location = new System.Drawing.Point(160, 120);
            // 
            // StatusOperSaveLED
            // 
            this.StatusOperSaveLED.Location = new System.Drawing.Point(160, 144);
            // 
            // StatusQuesOverLabel
            // 
            this.StatusQuesOverLabel.Location = new System.Drawing.Point(80, 216);
            // 
            // StatusQuesOverLED
            // 
            this.StatusQuesOverLED.Location = new System.Drawing.Point(168, 216);
            // 
            // StatusQuesEEPROMLED
            // 
            this.StatusQuesEEPROMLED.Location = new System.Drawing.Point(168, 192);
            // 
            // StatusOperReadLED
            // 
            this.StatusOperReadLED.Location = new System.Drawing.Point(160, 168);
            // 
            // FactoryTab
            // 
            this.FactoryTab.Controls.Add(this.OptionAllowWidthRaw);
            // The Factory tab gets the counters panel and the debug check box. Each SetChildIndex
            // call that follows moves its control to index 0, so the last one, ReadFpga, ends at
            // the front, then OptionAllowWidthRaw, then panel3.
            this.FactoryTab.Controls.Add(this.panel3);
            this.FactoryTab.Size = new System.Drawing.Size(896, 555);
            this.FactoryTab.Controls.SetChildIndex(this.panel3, 0);
            this.FactoryTab.Controls.SetChildIndex(this.OptionAllowWidthRaw, 0);
            this.FactoryTab.Controls.SetChildIndex(this.ReadFpga, 0);
            // 
            // SESGroupBox
            // 
            this.SESGroupBox.Location = new System.Drawing.Point(216, 8);
            this.SESGroupBox.Size = new System.Drawing.Size(208, 437);
            // 
            // VoltageLabel
            // 
            this.VoltageLabel.Location = new System.Drawing.Point(96, 24);
            // 
            // WFTLabel
            // 
            this.WFTLabel.Location = new System.Drawing.Point(16, 120);
            // 
            // MLabel
            // 
            this.MLabel.Location = new System.Drawing.Point(80, 96);
            // 
            // RLabel
            // 
            this.RLabel.Location = new System.Drawing.Point(88, 72);
            // 
            // SLabel
            // 
            this.SLabel.Location = new System.Drawing.Point(88, 48);
            // 
            // CLabel
            // 
            this.CLabel.Location = new System.Drawing.Point(80, 24);
            // 
            // SaveLabel
            // 
            this.SaveLabel.Location = new System.Drawing.Point(88, 144);
            // 
            // ReadLabel
            // 
            this.ReadLabel.Location = new System.Drawing.Point(88, 168);
            // 
            // EEPROMLabel
            // 
            this.EEPROMLabel.Location = new System.Drawing.Point(88, 192);
            // 
            // ZeroLabel
            // 
            this.ZeroLabel.Location = new System.Drawing.Point(96, 168);
            // 
            // CalLabel
            // 
            this.CalLabel.Location = new System.Drawing.Point(88, 144);
            // 
            // TempLabel
            // 
            this.TempLabel.Location = new System.Drawing.Point(72, 120);
            // 
            // PowerLabel
            // 
            this.PowerLabel.Location = new System.Drawing.Point(96, 96);
            // 
            // TimeLabel
            // 
            this.TimeLabel.Location = new System.Drawing.Point(96, 72);
            // 
            // RQSLabel
            // 
            this.RQSLabel.Location = new System.Drawing.Point(112, 168);
            // 
            // ESBLabel
            // 
            this.ESBLabel.Location = new System.Drawing.Point(120, 144);
            // 
            // MAVLabel
            // 
            this.MAVLabel.Location = new System.Drawing.Point(120, 120);
            // 
            // QSBLabel
            // 
            this.QSBLabel.Location = new System.Drawing.Point(120, 96);
            // 
            // EAVLabel
            // 
            this.EAVLabel.Location = new System.Drawing.Point(120, 72);
            // 
            // PendLabel
            // 
            this.PendLabel.Location = new System.Drawing.Point(96, 48);
            // 
            // ConnLabel
            // 
            this.ConnLabel.Location = new System.Drawing.Point(80, 24);
            // 
            // CurrentLabel2
            // 
            this.CurrentLabel2.Location = new System.Drawing.Point(96, 48);
            // 
            // UtilitiesPanel
            // 
            this.UtilitiesPanel.Size = new System.Drawing.Size(192, 436);
            // 
            // SystemPanel
            // 
            this.SystemPanel.Size = new System.Drawing.Size(192, 436);
            // 
            // PropertiesPanel
            // 
            this.PropertiesPanel.Size = new System.Drawing.Size(200, 436);
            // 
            // CommunicationPanel
            // 
            this.CommunicationPanel.Size = new System.Drawing.Size(184, 436);
            // 
            // TestTab
            // 
            this.TestTab.Size = new System.Drawing.Size(896, 555);
            // 
            // MainPage
            // 
            this.MainPage.BackColor = System.Drawing.SystemColors.Control;
            this.MainPage.Location = new System.Drawing.Point(4, 25);
            this.MainPage.Name = "MainPage";
            this.MainPage.Size = new System.Drawing.Size(832, 435);
            this.MainPage.TabIndex = 0;
            this.MainPage.Text = "Main";
            // 
            // MeasuringLED
            // 
            this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            // Set from D100.Measuring in D100_SpectrumIn and from status.measuring in
            // UpdateDeviceStatus.
            this.MeasuringLED.Location = new System.Drawing.Point(784, 83);
            this.MeasuringLED.Name = "MeasuringLED";
            this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
            this.MeasuringLED.TabIndex = 25;
            // 
            // label61
            // 
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(808, 83);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(72, 22);
            this.label61.TabIndex = 38;
            this.label61.Text = "Measuring";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InitiateButton
            // 
            this.InitiateButton.BackColor = System.Drawing.SystemColors.Control;
            this.InitiateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitiateButton.Location = new System.Drawing.Point(787, 5);
            this.InitiateButton.Name = "InitiateButton";
            this.InitiateButton.Size = new System.Drawing.Size(92, 24);
            this.InitiateButton.TabIndex = 11;
            this.InitiateButton.Text = "Initiate";
            this.InitiateButton.UseVisualStyleBackColor = false;
            // Initiate and Abort each send one command at high priority and do not touch the
            // display.
            this.InitiateButton.Click += new System.EventHandler(this.InitiateButton_Click);
            // 
            // AbortButton
            // 
            this.AbortButton.BackColor = System.Drawing.SystemColors.Control;
            this.AbortButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AbortButton.Location = new System.Drawing.Point(787, 32);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(92, 24);
            this.AbortButton.TabIndex = 12;
            this.AbortButton.Text = "Abort";
            this.AbortButton.UseVisualStyleBackColor = false;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 24);
            this.checkBox1.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Location = new System.Drawing.Point(168, 8);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(152, 216);
            this.panel10.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Location = new System.Drawing.Point(176, 8);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(152, 216);
            this.panel11.TabIndex = 1;
            // 
            // TestLabel1
            // 
            this.TestLabel1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestLabel1.Location = new System.Drawing.Point(0, 0);
            this.TestLabel1.Name = "TestLabel1";
            this.TestLabel1.Size = new System.Drawing.Size(128, 23);
            this.TestLabel1.TabIndex = 1;
            this.TestLabel1.Text = "Device Status";
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.TestLabel1);
            this.panel12.Location = new System.Drawing.Point(168, 8);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(152, 216);
            this.panel12.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(360, 88);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            // 
            // SavePlotButton
            // 
            this.SavePlotButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SavePlotButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.SavePlotButton.Location = new System.Drawing.Point(7, 21);
            this.SavePlotButton.Name = "SavePlotButton";
            this.SavePlotButton.Size = new System.Drawing.Size(92, 26);
            this.SavePlotButton.TabIndex = 10;
            this.SavePlotButton.Text = "Save Data";
            // Save Data writes the CSV layout that Load Data reads back.
            this.SavePlotButton.Click += new System.EventHandler(this.SavePlotButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            // The filter lists .csv files. Load Data reuses this same dialog to pick its input,
            // with the overwrite prompt turned off.
            this.saveFileDialog1.Filter = "VALBEZA D100 Data Files(*.csv)|*.csv";
            this.saveFileDialog1.Title = "Save VALBEZA D100 Data File";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The Acquisition panel holds the setup edits; each edit's AfterChangeValue sends its
            // setup to the board.
            this.panel2.Controls.Add(this.groupBox19);
            this.panel2.Controls.Add(this.groupBox13);
            this.panel2.Controls.Add(this.OffsetAverageBox);
            this.panel2.Controls.Add(this.groupBox32);
            this.panel2.Controls.Add(this.groupBox30);
            this.panel2.Controls.Add(this.PileUpBox);
            this.panel2.Controls.Add(this.DerivativeTimeBox);
            this.panel2.Controls.Add(this.groupBox33);
            this.panel2.Controls.Add(this.ShapingTimeBox);
            this.panel2.Controls.Add(this.groupBox22);
            this.panel2.Controls.Add(this.PeakWidthBox);
            this.panel2.Controls.Add(this.DecayTimeBox);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(336, 534);
            this.panel2.TabIndex = 8;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.numericEdit1);
            // groupBox19 holds KCTEdit, whose handler sends the value, and numericEdit1, which has
            // no handler.
            this.groupBox19.Controls.Add(this.KCTEdit);
            this.groupBox19.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox19.Location = new System.Drawing.Point(174, 454);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(135, 61);
            this.groupBox19.TabIndex = 67;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Current Time (us)";
            // 
            // numericEdit1
            // 
            this.numericEdit1.BackColor = System.Drawing.Color.White;
            this.numericEdit1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericEdit1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numericEdit1.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.numericEdit1.Location = new System.Drawing.Point(19, 93);
            this.numericEdit1.Name = "numericEdit1";
            this.numericEdit1.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.numericEdit1.Range = new NationalInstruments.UI.Range(-131072D, 131071D);
            this.numericEdit1.Size = new System.Drawing.Size(88, 26);
            this.numericEdit1.TabIndex = 38;
            this.numericEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KCTEdit
            // 
            this.KCTEdit.BackColor = System.Drawing.Color.White;
            this.KCTEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KCTEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KCTEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KCTEdit.Location = new System.Drawing.Point(19, 25);
            this.KCTEdit.Name = "KCTEdit";
            this.KCTEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // The 0..65535 range matches the ushort cast in KCTEdit_AfterChangeValue.
            this.KCTEdit.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.KCTEdit.Size = new System.Drawing.Size(88, 26);
            this.KCTEdit.TabIndex = 37;
            this.KCTEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KCTEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KCTEdit_AfterChangeValue);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.numericEdit2);
            this.groupBox13.Controls.Add(this.KCDEdit);
            this.groupBox13.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox13.Location = new System.Drawing.Point(174, 385);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(135, 61);
            this.groupBox13.TabIndex = 66;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Current Denom.";
            // 
            // numericEdit2
            // 
            this.numericEdit2.BackColor = System.Drawing.Color.White;
            this.numericEdit2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericEdit2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.numericEdit2.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.numericEdit2.Location = new System.Drawing.Point(19, 93);
            this.numericEdit2.Name = "numericEdit2";
            this.numericEdit2.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.numericEdit2.Range = new NationalInstruments.UI.Range(-131072D, 131071D);
            this.numericEdit2.Size = new System.Drawing.Size(88, 26);
            this.numericEdit2.TabIndex = 38;
            this.numericEdit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // KCDEdit
            // 
            this.KCDEdit.BackColor = System.Drawing.Color.White;
            this.KCDEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KCDEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KCDEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KCDEdit.Location = new System.Drawing.Point(19, 25);
            this.KCDEdit.Name = "KCDEdit";
            this.KCDEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // The 0..65535 range matches the ushort cast in KCDEdit_AfterChangeValue.
            this.KCDEdit.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.KCDEdit.Size = new System.Drawing.Size(88, 26);
            this.KCDEdit.TabIndex = 37;
            this.KCDEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KCDEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KCDEdit_AfterChangeValue);
            // 
            // OffsetAverageBox
            // 
            this.OffsetAverageBox.Controls.Add(this.KOAEdit);
            this.OffsetAverageBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.OffsetAverageBox.Location = new System.Drawing.Point(174, 314);
            this.OffsetAverageBox.Name = "OffsetAverageBox";
            this.OffsetAverageBox.Size = new System.Drawing.Size(135, 61);
            this.OffsetAverageBox.TabIndex = 65;
            this.OffsetAverageBox.TabStop = false;
            this.OffsetAverageBox.Text = "Offset Avg. Time";
            // 
            // KOAEdit
            // 
            this.KOAEdit.BackColor = System.Drawing.Color.White;
            this.KOAEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KOAEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KOAEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KOAEdit.Location = new System.Drawing.Point(19, 25);
            this.KOAEdit.Name = "KOAEdit";
            this.KOAEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // The edit accepts -131072..131071. Its handler sends a byte cast in binary mode, or
            // the result of ConvertTimeToBinary16 otherwise.
            this.KOAEdit.Range = new NationalInstruments.UI.Range(-131072D, 131071D);
            this.KOAEdit.Size = new System.Drawing.Size(88, 26);
            this.KOAEdit.TabIndex = 37;
            this.KOAEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KOAEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KOAEdit_AfterChangeValue);
            // 
            // groupBox32
            // 
            this.groupBox32.Controls.Add(this.OffsetEdit);
            this.groupBox32.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox32.Location = new System.Drawing.Point(174, 245);
            this.groupBox32.Name = "groupBox32";
            this.groupBox32.Size = new System.Drawing.Size(135, 61);
            this.groupBox32.TabIndex = 64;
            this.groupBox32.TabStop = false;
            this.groupBox32.Text = "Offset";
            // 
            // OffsetEdit
            // 
            this.OffsetEdit.BackColor = System.Drawing.Color.White;
            this.OffsetEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OffsetEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.OffsetEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.OffsetEdit.Location = new System.Drawing.Point(19, 25);
            this.OffsetEdit.Name = "OffsetEdit";
            this.OffsetEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // Offset is limited to 0..255 in the edit and cast to short when it is sent with the
            // gain.
            this.OffsetEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.OffsetEdit.Size = new System.Drawing.Size(88, 26);
            this.OffsetEdit.TabIndex = 37;
            this.OffsetEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // OffsetEdit shares GainEdit_AfterChangeValue because SetKOG sends offset and gain
            // together, so a change to either edit resends both.
            this.OffsetEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.GainEdit_AfterChangeValue);
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.KPDEdit);
            this.groupBox30.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox30.Location = new System.Drawing.Point(16, 245);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(135, 61);
            this.groupBox30.TabIndex = 17;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Pulse Discrim.";
            // 
            // KPDEdit
            // 
            this.KPDEdit.BackColor = System.Drawing.Color.White;
            this.KPDEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KPDEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KPDEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KPDEdit.Location = new System.Drawing.Point(19, 25);
            this.KPDEdit.Name = "KPDEdit";
            this.KPDEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // The 0..255 range keeps the byte cast in KPDEdit_AfterChangeValue within range;
            // decimals are dropped.
            this.KPDEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KPDEdit.Size = new System.Drawing.Size(88, 26);
            this.KPDEdit.TabIndex = 37;
            this.KPDEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KPDEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KPDEdit_AfterChangeValue);
            // 
            // PileUpBox
            // 
            this.PileUpBox.Controls.Add(this.KPUEdit);
            this.PileUpBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.PileUpBox.Location = new System.Drawing.Point(16, 314);
            this.PileUpBox.Name = "PileUpBox";
            this.PileUpBox.Size = new System.Drawing.Size(135, 61);
            this.PileUpBox.TabIndex = 13;
            this.PileUpBox.TabStop = false;
            this.PileUpBox.Text = "Pile Up Time (us)";
            // 
            // KPUEdit
            // 
            this.KPUEdit.BackColor = System.Drawing.Color.White;
            this.KPUEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KPUEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KPUEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KPUEdit.Location = new System.Drawing.Point(19, 25);
            this.KPUEdit.Name = "KPUEdit";
            this.KPUEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // In binary mode this is the byte that is sent. In microsecond mode the same 0..255
            // limit applies to the displayed time before ConvertTimeToBinary.
            this.KPUEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KPUEdit.Size = new System.Drawing.Size(88, 26);
            this.KPUEdit.TabIndex = 37;
            this.KPUEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KPUEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KPUEdit_AfterChangeValue);
            // 
            // DerivativeTimeBox
            // 
            this.DerivativeTimeBox.Controls.Add(this.KDDEdit);
            this.DerivativeTimeBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.DerivativeTimeBox.Location = new System.Drawing.Point(16, 177);
            this.DerivativeTimeBox.Name = "DerivativeTimeBox";
            this.DerivativeTimeBox.Size = new System.Drawing.Size(135, 61);
            this.DerivativeTimeBox.TabIndex = 12;
            this.DerivativeTimeBox.TabStop = false;
            this.DerivativeTimeBox.Text = "Derivative Discrim.";
            // 
            // KDDEdit
            // 
            this.KDDEdit.BackColor = System.Drawing.Color.White;
            this.KDDEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KDDEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KDDEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KDDEdit.Location = new System.Drawing.Point(19, 25);
            this.KDDEdit.Name = "KDDEdit";
            this.KDDEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // The 0..255 range matches the byte that SetKDD takes.
            this.KDDEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KDDEdit.Size = new System.Drawing.Size(88, 26);
            this.KDDEdit.TabIndex = 37;
            this.KDDEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KDDEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KDDEdit_AfterChangeValue);
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.GainEdit);
            this.groupBox33.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox33.Location = new System.Drawing.Point(174, 177);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(135, 61);
            this.groupBox33.TabIndex = 63;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Gain";
            // 
            // GainEdit
            // 
            this.GainEdit.BackColor = System.Drawing.Color.White;
            this.GainEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GainEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.GainEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.GainEdit.Location = new System.Drawing.Point(19, 26);
            this.GainEdit.Name = "GainEdit";
            this.GainEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // Gain is limited to 0..255 and sent as a short together with the offset.
            this.GainEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.GainEdit.Size = new System.Drawing.Size(88, 26);
            this.GainEdit.TabIndex = 37;
            this.GainEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GainEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.GainEdit_AfterChangeValue);
            // 
            // ShapingTimeBox
            // 
            this.ShapingTimeBox.Controls.Add(this.KSTEdit);
            this.ShapingTimeBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.ShapingTimeBox.Location = new System.Drawing.Point(16, 39);
            this.ShapingTimeBox.Name = "ShapingTimeBox";
            this.ShapingTimeBox.Size = new System.Drawing.Size(135, 61);
            this.ShapingTimeBox.TabIndex = 16;
            this.ShapingTimeBox.TabStop = false;
            this.ShapingTimeBox.Text = "Shaping Time (us)";
            // 
            // KSTEdit
            // 
            this.KSTEdit.BackColor = System.Drawing.Color.White;
            this.KSTEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Two decimals here; SetupFields, run later in the constructor, switches this to 0 or
            // 3 depending on OptionSetupsInBinary.
            this.KSTEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.KSTEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KSTEdit.Location = new System.Drawing.Point(19, 25);
            this.KSTEdit.Name = "KSTEdit";
            this.KSTEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // Same 0..255 range as the other byte setups, applied to the value as displayed.
            this.KSTEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KSTEdit.Size = new System.Drawing.Size(88, 26);
            this.KSTEdit.TabIndex = 37;
            this.KSTEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KSTEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KSTEdit_AfterChangeValue);
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.KPTEdit);
            this.groupBox22.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox22.Location = new System.Drawing.Point(16, 105);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(135, 61);
            this.groupBox22.TabIndex = 15;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Peak Threshold";
            // 
            // KPTEdit
            // 
            this.KPTEdit.BackColor = System.Drawing.Color.White;
            this.KPTEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KPTEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KPTEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KPTEdit.Location = new System.Drawing.Point(19, 25);
            this.KPTEdit.Name = "KPTEdit";
            this.KPTEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // The peak threshold is a plain byte in both modes, with no unit conversion.
            this.KPTEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KPTEdit.Size = new System.Drawing.Size(88, 26);
            this.KPTEdit.TabIndex = 37;
            this.KPTEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KPTEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KPTEdit_AfterChangeValue);
            // 
            // PeakWidthBox
            // 
            this.PeakWidthBox.Controls.Add(this.label6);
            this.PeakWidthBox.Controls.Add(this.KPWMaxEdit);
            this.PeakWidthBox.Controls.Add(this.label5);
            this.PeakWidthBox.Controls.Add(this.KPWMinEdit);
            this.PeakWidthBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.PeakWidthBox.Location = new System.Drawing.Point(174, 39);
            this.PeakWidthBox.Name = "PeakWidthBox";
            this.PeakWidthBox.Size = new System.Drawing.Size(135, 136);
            this.PeakWidthBox.TabIndex = 14;
            this.PeakWidthBox.TabStop = false;
            this.PeakWidthBox.Text = "Peak Width (us)";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(21, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 16);
            this.label6.TabIndex = 40;
            this.label6.Text = "Max";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KPWMaxEdit
            // 
            this.KPWMaxEdit.BackColor = System.Drawing.Color.White;
            this.KPWMaxEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KPWMaxEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KPWMaxEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KPWMaxEdit.Location = new System.Drawing.Point(21, 96);
            this.KPWMaxEdit.Name = "KPWMaxEdit";
            this.KPWMaxEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.KPWMaxEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KPWMaxEdit.Size = new System.Drawing.Size(88, 26);
            this.KPWMaxEdit.TabIndex = 39;
            this.KPWMaxEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Both width edits share KPWEdit_AfterChangeValue, since SetKPW carries the minimum
            // and maximum together.
            this.KPWMaxEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KPWEdit_AfterChangeValue);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(21, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 38;
            this.label5.Text = "Min";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KPWMinEdit
            // 
            this.KPWMinEdit.BackColor = System.Drawing.Color.White;
            this.KPWMinEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KPWMinEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KPWMinEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KPWMinEdit.Location = new System.Drawing.Point(21, 43);
            this.KPWMinEdit.Name = "KPWMinEdit";
            this.KPWMinEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.KPWMinEdit.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.KPWMinEdit.Size = new System.Drawing.Size(88, 26);
            this.KPWMinEdit.TabIndex = 37;
            this.KPWMinEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KPWMinEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KPWEdit_AfterChangeValue);
            // 
            // DecayTimeBox
            // 
            this.DecayTimeBox.Controls.Add(this.KDTEdit);
            this.DecayTimeBox.Font = new System.Drawing.Font("Arial", 9.75F);
            this.DecayTimeBox.Location = new System.Drawing.Point(16, 385);
            this.DecayTimeBox.Name = "DecayTimeBox";
            this.DecayTimeBox.Size = new System.Drawing.Size(135, 61);
            this.DecayTimeBox.TabIndex = 11;
            this.DecayTimeBox.TabStop = false;
            this.DecayTimeBox.Text = "Decay Time";
            // 
            // KDTEdit
            // 
            this.KDTEdit.BackColor = System.Drawing.Color.White;
            this.KDTEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KDTEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.KDTEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.KDTEdit.Location = new System.Drawing.Point(19, 25);
            this.KDTEdit.Name = "KDTEdit";
            this.KDTEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // This range is wider than the byte edits because SetKDT takes an int.
            this.KDTEdit.Range = new NationalInstruments.UI.Range(-131072D, 131071D);
            this.KDTEdit.Size = new System.Drawing.Size(88, 26);
            this.KDTEdit.TabIndex = 37;
            this.KDTEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KDTEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.KDTEdit_AfterChangeValue);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(123, 23);
            this.label16.TabIndex = 9;
            this.label16.Text = "Acquisition";
            // 
            // BiasScaleEdit
            // 
            this.BiasScaleEdit.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.BiasScaleEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BiasScaleEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.BiasScaleEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.BiasScaleEdit.Location = new System.Drawing.Point(21, 26);
            this.BiasScaleEdit.Name = "BiasScaleEdit";
            this.BiasScaleEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.BiasScaleEdit.Size = new System.Drawing.Size(88, 26);
            this.BiasScaleEdit.TabIndex = 65;
            this.BiasScaleEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Bias scale is sent as a float through SetBiasScale at high priority.
            this.BiasScaleEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.BiasScaleEdit_AfterChangeValue);
            // 
            // BiasMaxEdit
            // 
            this.BiasMaxEdit.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.BiasMaxEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BiasMaxEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.BiasMaxEdit.Location = new System.Drawing.Point(20, 24);
            this.BiasMaxEdit.Name = "BiasMaxEdit";
            this.BiasMaxEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.BiasMaxEdit.Size = new System.Drawing.Size(88, 26);
            this.BiasMaxEdit.TabIndex = 40;
            this.BiasMaxEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Bias maximum is sent as a float through SetBiasMax; its edit has no explicit range
            // here.
            this.BiasMaxEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.BiasMaxEdit_AfterChangeValue);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The Counters panel on the Factory tab: six read-only counter edits, the Freeze check
            // box and a Reset Counters button.
            this.panel3.Controls.Add(this.FreezeCounters);
            this.panel3.Controls.Add(this.groupBox20);
            this.panel3.Controls.Add(this.groupBox28);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.groupBox24);
            this.panel3.Controls.Add(this.groupBox25);
            this.panel3.Controls.Add(this.groupBox26);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.groupBox27);
            this.panel3.Location = new System.Drawing.Point(8, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(184, 493);
            this.panel3.TabIndex = 11;
            // 
            // FreezeCounters
            // 
            this.FreezeCounters.AutoSize = true;
            this.FreezeCounters.Location = new System.Drawing.Point(28, 32);
            this.FreezeCounters.Name = "FreezeCounters";
            this.FreezeCounters.Size = new System.Drawing.Size(71, 20);
            this.FreezeCounters.TabIndex = 16;
            // D100_CountersIn reads this box's Checked state; the box has no handler of its own.
            this.FreezeCounters.Text = "Freeze ";
            this.FreezeCounters.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.SaturatedCountEdit);
            this.groupBox20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox20.Location = new System.Drawing.Point(13, 318);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(152, 56);
            this.groupBox20.TabIndex = 15;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Saturated";
            // 
            // SaturatedCountEdit
            // 
            this.SaturatedCountEdit.BackColor = System.Drawing.SystemColors.Control;
            this.SaturatedCountEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaturatedCountEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            // The counter edits are display only, with InteractionMode None and no handler;
            // D100_CountersIn fills them.
            this.SaturatedCountEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SaturatedCountEdit.Location = new System.Drawing.Point(32, 24);
            this.SaturatedCountEdit.Name = "SaturatedCountEdit";
            this.SaturatedCountEdit.Size = new System.Drawing.Size(96, 26);
            this.SaturatedCountEdit.TabIndex = 13;
            this.SaturatedCountEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox28
            // 
            this.groupBox28.Controls.Add(this.TimerEdit);
            this.groupBox28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox28.Location = new System.Drawing.Point(13, 380);
            this.groupBox28.Name = "groupBox28";
            this.groupBox28.Size = new System.Drawing.Size(152, 56);
            this.groupBox28.TabIndex = 13;
            this.groupBox28.TabStop = false;
            this.groupBox28.Text = "Timer";
            // 
            // TimerEdit
            // 
            this.TimerEdit.BackColor = System.Drawing.SystemColors.Control;
            this.TimerEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimerEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.TimerEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.TimerEdit.Location = new System.Drawing.Point(32, 24);
            this.TimerEdit.Name = "TimerEdit";
            this.TimerEdit.Size = new System.Drawing.Size(96, 26);
            this.TimerEdit.TabIndex = 13;
            this.TimerEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.Font = new System.Drawing.Font("Arial", 12F);
            this.button2.Location = new System.Drawing.Point(13, 454);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(136, 24);
            this.button2.TabIndex = 14;
            this.button2.Text = "Reset Counters";
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.WideRejectionEdit);
            this.groupBox24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox24.Location = new System.Drawing.Point(13, 256);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(152, 56);
            this.groupBox24.TabIndex = 12;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Wide Rejection";
            // 
            // WideRejectionEdit
            // 
            this.WideRejectionEdit.BackColor = System.Drawing.SystemColors.Control;
            this.WideRejectionEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WideRejectionEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.WideRejectionEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.WideRejectionEdit.Location = new System.Drawing.Point(32, 24);
            this.WideRejectionEdit.Name = "WideRejectionEdit";
            this.WideRejectionEdit.Size = new System.Drawing.Size(96, 26);
            this.WideRejectionEdit.TabIndex = 13;
            this.WideRejectionEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.NarrowRejectionEdit);
            this.groupBox25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox25.Location = new System.Drawing.Point(13, 192);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(152, 56);
            this.groupBox25.TabIndex = 11;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Narrow Rejection";
            // 
            // NarrowRejectionEdit
            // 
            this.NarrowRejectionEdit.BackColor = System.Drawing.SystemColors.Control;
            this.NarrowRejectionEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NarrowRejectionEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.NarrowRejectionEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.NarrowRejectionEdit.Location = new System.Drawing.Point(32, 24);
            this.NarrowRejectionEdit.Name = "NarrowRejectionEdit";
            this.NarrowRejectionEdit.Size = new System.Drawing.Size(96, 26);
            this.NarrowRejectionEdit.TabIndex = 11;
            this.NarrowRejectionEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.CloseRejectionEdit);
            this.groupBox26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox26.Location = new System.Drawing.Point(13, 128);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(152, 56);
            this.groupBox26.TabIndex = 10;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "Close Rejection";
            // 
            // CloseRejectionEdit
            // 
            this.CloseRejectionEdit.BackColor = System.Drawing.SystemColors.Control;
            this.CloseRejectionEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseRejectionEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.CloseRejectionEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CloseRejectionEdit.Location = new System.Drawing.Point(32, 24);
            this.CloseRejectionEdit.Name = "CloseRejectionEdit";
            this.CloseRejectionEdit.Size = new System.Drawing.Size(96, 26);
            this.CloseRejectionEdit.TabIndex = 9;
            this.CloseRejectionEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 23);
            this.label2.TabIndex = 9;
            this.label2.Text = "Counters";
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.ValidCountEdit);
            this.groupBox27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox27.Location = new System.Drawing.Point(13, 64);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(152, 56);
            this.groupBox27.TabIndex = 7;
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "Valid";
            // 
            // ValidCountEdit
            // 
            this.ValidCountEdit.BackColor = System.Drawing.SystemColors.Control;
            this.ValidCountEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ValidCountEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ValidCountEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.ValidCountEdit.Location = new System.Drawing.Point(32, 24);
            this.ValidCountEdit.Name = "ValidCountEdit";
            this.ValidCountEdit.Size = new System.Drawing.Size(96, 26);
            this.ValidCountEdit.TabIndex = 15;
            this.ValidCountEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SpectrumModeRadio
            // 
            this.SpectrumModeRadio.AutoSize = true;
            // Spectrum is the checked view at start, so DisplayPlot uses the spectrum branch until
            // another radio is chosen.
            this.SpectrumModeRadio.Checked = true;
            this.SpectrumModeRadio.Location = new System.Drawing.Point(10, 23);
            this.SpectrumModeRadio.Name = "SpectrumModeRadio";
            this.SpectrumModeRadio.Size = new System.Drawing.Size(82, 20);
            this.SpectrumModeRadio.TabIndex = 97;
            this.SpectrumModeRadio.TabStop = true;
            this.SpectrumModeRadio.Text = "Spectrum";
            this.SpectrumModeRadio.UseVisualStyleBackColor = true;
            // All five view radios share RawModeRadio_CheckedChanged, which sets the board's
            // acquisition mode and redraws.
            this.SpectrumModeRadio.CheckedChanged += new System.EventHandler(this.RawModeRadio_CheckedChanged);
            // 
            // ClearAcquisitionButton
            // 
            this.ClearAcquisitionButton.BackColor = System.Drawing.SystemColors.Control;
            this.ClearAcquisitionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearAcquisitionButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearAcquisitionButton.Location = new System.Drawing.Point(787, 59);
            this.ClearAcquisitionButton.Name = "ClearAcquisitionButton";
            this.ClearAcquisitionButton.Size = new System.Drawing.Size(92, 24);
            this.ClearAcquisitionButton.TabIndex = 96;
            this.ClearAcquisitionButton.Text = "Clear";
            this.ClearAcquisitionButton.UseVisualStyleBackColor = false;
            this.ClearAcquisitionButton.Click += new System.EventHandler(this.ClearAcquisitionButton_Click);
            // 
            // SpectrumGraph
            // 
            this.SpectrumGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.None;
            this.SpectrumGraph.Location = new System.Drawing.Point(10, 6);
            this.SpectrumGraph.Name = "SpectrumGraph";
            // This plot order fixes SpectrumGraph.Plots[0] to [3]; the constructor's Plots array
            // repeats it.
            this.SpectrumGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1,
            this.scatterPlot2,
            this.scatterPlot3,
            this.scatterPlot4});
            this.SpectrumGraph.ROIColor = System.Drawing.Color.LightPink;
            this.SpectrumGraph.SelectionBorderSize = 1;
            this.SpectrumGraph.SelectionColor = System.Drawing.Color.DarkGray;
            this.SpectrumGraph.SelectionMode = true;
            this.SpectrumGraph.Size = new System.Drawing.Size(759, 490);
            this.SpectrumGraph.TabIndex = 95;
            this.SpectrumGraph.Translucence = 85;
            this.SpectrumGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.SpectrumGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.SpectrumGraph.SelectionComplete += new PrivoVan.valbezaScatterGraph.SelectionHandler(this.SpectrumGraph_SelectionComplete);
            this.SpectrumGraph.AfterDrawPlotArea += new NationalInstruments.UI.AfterDrawEventHandler(this.SpectrumGraph_AfterDrawPlotArea);
            this.SpectrumGraph.CursorComplete += new PrivoVan.valbezaScatterGraph.CursorHandler(this.SpectrumGraph_CursorComplete);
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.FillToBaseColor = System.Drawing.Color.DarkRed;
            // Plot 1 draws no line, only 1x1 squares. Lines to the base come from the FillMode
            // that DisplayPlot sets.
            this.scatterPlot1.LineColor = System.Drawing.Color.Yellow;
            this.scatterPlot1.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot1.PointSize = new System.Drawing.Size(1, 1);
            this.scatterPlot1.PointStyle = NationalInstruments.UI.PointStyle.SolidSquare;
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Caption = "Energy";
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            // The initial x range is 0..1024 and fixed. EstablishXAxis and the view branches of
            // DisplayPlot replace it.
            this.xAxis1.Range = new NationalInstruments.UI.Range(0, 1024);
            // 
            // yAxis1
            // 
            this.yAxis1.MinimumWidth = 60;
            // 
            // scatterPlot2
            // 
            this.scatterPlot2.LineColor = System.Drawing.Color.Red;
            // Plot 2 shows raw buffer 2 in the Raw view, drawn as a red dotted line with small
            // triangle points.
            this.scatterPlot2.LineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.scatterPlot2.PointColor = System.Drawing.Color.Red;
            this.scatterPlot2.PointSize = new System.Drawing.Size(1, 1);
            this.scatterPlot2.PointStyle = NationalInstruments.UI.PointStyle.SolidTriangleUp;
            this.scatterPlot2.XAxis = this.xAxis1;
            this.scatterPlot2.YAxis = this.yAxis1;
            // 
            // scatterPlot3
            // 
            this.scatterPlot3.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot3.PointColor = System.Drawing.Color.LightCoral;
            this.scatterPlot3.PointSize = new System.Drawing.Size(1, 1);
            this.scatterPlot3.PointStyle = NationalInstruments.UI.PointStyle.SolidSquare;
            this.scatterPlot3.XAxis = this.xAxis1;
            this.scatterPlot3.YAxis = this.yAxis1;
            // 
            // scatterPlot4
            // 
            this.scatterPlot4.LineColor = System.Drawing.Color.LightCoral;
            this.scatterPlot4.LineStyle = NationalInstruments.UI.LineStyle.Dot;
            this.scatterPlot4.XAxis = this.xAxis1;
            this.scatterPlot4.YAxis = this.yAxis1;
            // 
            // ROIModeRadio
            // 
            this.ROIModeRadio.AutoSize = true;
            this.ROIModeRadio.Location = new System.Drawing.Point(10, 48);
            this.ROIModeRadio.Name = "ROIModeRadio";
            this.ROIModeRadio.Size = new System.Drawing.Size(48, 20);
            this.ROIModeRadio.TabIndex = 99;
            this.ROIModeRadio.Text = "ROI";
            this.ROIModeRadio.UseVisualStyleBackColor = true;
            // The ROI radio shares the view handler and selects the same board acquisition mode as
            // Spectrum.
            this.ROIModeRadio.CheckedChanged += new System.EventHandler(this.RawModeRadio_CheckedChanged);
            // 
            // PulseLEDSwitch
            // 
            this.PulseLEDSwitch.Caption = "Pulse LED";
            this.PulseLEDSwitch.CaptionFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PulseLEDSwitch.Location = new System.Drawing.Point(777, 299);
            this.PulseLEDSwitch.Name = "PulseLEDSwitch";
            this.PulseLEDSwitch.OnColor = System.Drawing.Color.Lime;
            this.PulseLEDSwitch.Size = new System.Drawing.Size(55, 59);
            this.PulseLEDSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.PulseLEDSwitch.TabIndex = 102;
            // Both switches are push buttons. StateChanged sends the new state unless om is set.
            this.PulseLEDSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.PulseLEDSwitch_StateChanged);
            // 
            // GateSwitch
            // 
            this.GateSwitch.Caption = "Gate";
            this.GateSwitch.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GateSwitch.Location = new System.Drawing.Point(828, 299);
            this.GateSwitch.Name = "GateSwitch";
            this.GateSwitch.OnColor = System.Drawing.Color.Lime;
            this.GateSwitch.Size = new System.Drawing.Size(55, 59);
            this.GateSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.GateSwitch.TabIndex = 103;
            this.GateSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.GateSwitch_StateChanged);
            // 
            // BoardTempDisplay
            // 
            this.BoardTempDisplay.BackColor = System.Drawing.Color.Black;
            this.BoardTempDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BoardTempDisplay.ForeColor = System.Drawing.Color.Lime;
            // The temperature, current and saturation readouts are display-only edits, written
            // only from board replies.
            this.BoardTempDisplay.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.BoardTempDisplay.Location = new System.Drawing.Point(539, 24);
            this.BoardTempDisplay.Name = "BoardTempDisplay";
            this.BoardTempDisplay.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.BoardTempDisplay.Size = new System.Drawing.Size(74, 25);
            this.BoardTempDisplay.TabIndex = 104;
            this.BoardTempDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // PMTTempDisplay
            // 
            this.PMTTempDisplay.BackColor = System.Drawing.Color.Black;
            this.PMTTempDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PMTTempDisplay.ForeColor = System.Drawing.Color.Lime;
            this.PMTTempDisplay.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.PMTTempDisplay.Location = new System.Drawing.Point(617, 24);
            this.PMTTempDisplay.Name = "PMTTempDisplay";
            this.PMTTempDisplay.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.PMTTempDisplay.Size = new System.Drawing.Size(74, 25);
            this.PMTTempDisplay.TabIndex = 105;
            this.PMTTempDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // UploadROIButton
            // 
            this.UploadROIButton.BackColor = System.Drawing.SystemColors.Control;
            this.UploadROIButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.UploadROIButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UploadROIButton.Location = new System.Drawing.Point(7, 78);
            this.UploadROIButton.Name = "UploadROIButton";
            this.UploadROIButton.Size = new System.Drawing.Size(92, 26);
            this.UploadROIButton.TabIndex = 108;
            this.UploadROIButton.Text = "Load ROI";
            this.UploadROIButton.UseVisualStyleBackColor = false;
            // Load ROI: reads, checks and uploads a list of ROI values.
            this.UploadROIButton.Click += new System.EventHandler(this.UploadROIButton_Click);
            // 
            // OpenROIFileDialog
            // 
            this.OpenROIFileDialog.Filter = "VALBEZA ROI Files(*.csv)|*.csv";
            this.OpenROIFileDialog.Title = "Open VALBEZA ROI File";
            // 
            // BiasEdit
            // 
            this.BiasEdit.BackColor = System.Drawing.Color.White;
            this.BiasEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BiasEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.BiasEdit.Location = new System.Drawing.Point(5, 19);
            this.BiasEdit.Name = "BiasEdit";
            this.BiasEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.BiasEdit.Size = new System.Drawing.Size(92, 26);
            this.BiasEdit.TabIndex = 38;
            this.BiasEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // Bias is sent as a float through SetBias at high priority when a user edits it.
            this.BiasEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.BiasEdit_AfterChangeValue);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.SaturationPct);
            this.panel4.Controls.Add(this.CurrentDisplay);
            this.panel4.Controls.Add(this.CursorCountDisplay);
            this.panel4.Controls.Add(this.CursorEnergyDisplay);
            this.panel4.Controls.Add(this.LiveDisplay);
            this.panel4.Controls.Add(this.RateOutDisplay);
            this.panel4.Controls.Add(this.RateInDisplay);
            this.panel4.Controls.Add(this.TotalCountDisplay);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.PMTTempDisplay);
            this.panel4.Controls.Add(this.BoardTempDisplay);
            this.panel4.Controls.Add(this.label13);
            // The readout strip sits directly under the graph. The graph's 6 + 490 pixels end at y
            // 496, and the strip matches its 759-pixel width.
            this.panel4.Location = new System.Drawing.Point(10, 496);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(759, 56);
            this.panel4.TabIndex = 8;
            // 
            // SaturationPct
            // 
            this.SaturationPct.BackColor = System.Drawing.Color.Black;
            this.SaturationPct.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaturationPct.ForeColor = System.Drawing.Color.Lime;
            this.SaturationPct.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SaturationPct.Location = new System.Drawing.Point(692, 24);
            this.SaturationPct.Name = "SaturationPct";
            this.SaturationPct.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.SaturationPct.Size = new System.Drawing.Size(64, 25);
            this.SaturationPct.TabIndex = 144;
            this.SaturationPct.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CurrentDisplay
            // 
            this.CurrentDisplay.BackColor = System.Drawing.Color.Black;
            this.CurrentDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentDisplay.ForeColor = System.Drawing.Color.Lime;
            this.CurrentDisplay.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.CurrentDisplay.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CurrentDisplay.Location = new System.Drawing.Point(304, 24);
            this.CurrentDisplay.Name = "CurrentDisplay";
            this.CurrentDisplay.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.CurrentDisplay.Size = new System.Drawing.Size(82, 25);
            this.CurrentDisplay.TabIndex = 143;
            this.CurrentDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CursorCountDisplay
            // 
            this.CursorCountDisplay.BackColor = System.Drawing.Color.Black;
            this.CursorCountDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CursorCountDisplay.ForeColor = System.Drawing.Color.Lime;
            this.CursorCountDisplay.Location = new System.Drawing.Point(463, 24);
            this.CursorCountDisplay.Name = "CursorCountDisplay";
            // Read-only text boxes; only the code writes them, through the counter, spectrum and
            // cursor handlers.
            this.CursorCountDisplay.ReadOnly = true;
            this.CursorCountDisplay.Size = new System.Drawing.Size(74, 25);
            this.CursorCountDisplay.TabIndex = 142;
            this.CursorCountDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CursorEnergyDisplay
            // 
            this.CursorEnergyDisplay.BackColor = System.Drawing.Color.Black;
            this.CursorEnergyDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CursorEnergyDisplay.ForeColor = System.Drawing.Color.Lime;
            this.CursorEnergyDisplay.Location = new System.Drawing.Point(387, 24);
            this.CursorEnergyDisplay.Name = "CursorEnergyDisplay";
            this.CursorEnergyDisplay.ReadOnly = true;
            this.CursorEnergyDisplay.Size = new System.Drawing.Size(74, 25);
            this.CursorEnergyDisplay.TabIndex = 141;
            this.CursorEnergyDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // LiveDisplay
            // 
            this.LiveDisplay.BackColor = System.Drawing.Color.Black;
            this.LiveDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LiveDisplay.ForeColor = System.Drawing.Color.Lime;
            this.LiveDisplay.Location = new System.Drawing.Point(229, 24);
            this.LiveDisplay.Name = "LiveDisplay";
            this.LiveDisplay.ReadOnly = true;
            this.LiveDisplay.Size = new System.Drawing.Size(74, 25);
            this.LiveDisplay.TabIndex = 139;
            this.LiveDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // The tooltips label the three unlabeled-looking readouts: live time, output rate and
            // input rate.
            this.toolTip.SetToolTip(this.LiveDisplay, "Live Time");
            // 
            // RateOutDisplay
            // 
            this.RateOutDisplay.BackColor = System.Drawing.Color.Black;
            this.RateOutDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RateOutDisplay.ForeColor = System.Drawing.Color.Lime;
            this.RateOutDisplay.Location = new System.Drawing.Point(154, 24);
            this.RateOutDisplay.Name = "RateOutDisplay";
            this.RateOutDisplay.ReadOnly = true;
            this.RateOutDisplay.Size = new System.Drawing.Size(74, 25);
            this.RateOutDisplay.TabIndex = 138;
            this.RateOutDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.RateOutDisplay, "Output Count Rate");
            // 
            // RateInDisplay
            // 
            this.RateInDisplay.BackColor = System.Drawing.Color.Black;
            this.RateInDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RateInDisplay.ForeColor = System.Drawing.Color.Lime;
            this.RateInDisplay.Location = new System.Drawing.Point(79, 24);
            this.RateInDisplay.Name = "RateInDisplay";
            this.RateInDisplay.ReadOnly = true;
            this.RateInDisplay.Size = new System.Drawing.Size(74, 25);
            this.RateInDisplay.TabIndex = 137;
            this.RateInDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.RateInDisplay, "Input Count Rate");
            // 
            // TotalCountDisplay
            // 
            this.TotalCountDisplay.BackColor = System.Drawing.Color.Black;
            this.TotalCountDisplay.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalCountDisplay.ForeColor = System.Drawing.Color.Lime;
            this.TotalCountDisplay.Location = new System.Drawing.Point(4, 24);
            this.TotalCountDisplay.Name = "TotalCountDisplay";
            this.TotalCountDisplay.ReadOnly = true;
            this.TotalCountDisplay.Size = new System.Drawing.Size(74, 25);
            this.TotalCountDisplay.TabIndex = 111;
            this.TotalCountDisplay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip.SetToolTip(this.TotalCountDisplay, "Total of all counts in the spectrum");
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(155, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 14);
            this.label7.TabIndex = 136;
            this.label7.Text = "Rate Out (Hz)";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(623, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 14);
            this.label21.TabIndex = 129;
            this.label21.Text = "PMT T (C)";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(545, 8);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 128;
            this.label19.Text = "Board T (C)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(464, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(71, 14);
            this.label18.TabIndex = 127;
            this.label18.Text = "Cursor Count";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(385, 8);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 14);
            this.label17.TabIndex = 126;
            this.label17.Text = "Cursor Energy";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(323, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(43, 14);
            this.label20.TabIndex = 125;
            this.label20.Text = "Current";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(235, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(73, 14);
            this.label15.TabIndex = 124;
            this.label15.Text = "Live Time (%)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(82, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 14);
            this.label14.TabIndex = 123;
            this.label14.Text = "Rate In (Hz)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(7, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 14);
            this.label13.TabIndex = 112;
            this.label13.Text = "Total Counts";
            // 
            // ReadPlotData
            // 
            this.ReadPlotData.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadPlotData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.ReadPlotData.Location = new System.Drawing.Point(7, 50);
            this.ReadPlotData.Name = "ReadPlotData";
            this.ReadPlotData.Size = new System.Drawing.Size(92, 26);
            this.ReadPlotData.TabIndex = 111;
            this.ReadPlotData.Text = "Load Data";
            // The Load Data button, wired to ReadPlotButton_Click.
            this.ReadPlotData.Click += new System.EventHandler(this.ReadPlotButton_Click);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.groupBox18);
            this.panel5.Controls.Add(this.groupBox34);
            this.panel5.Controls.Add(this.groupBox29);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Location = new System.Drawing.Point(350, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(171, 535);
            this.panel5.TabIndex = 11;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.CurrentScaleEdit);
            this.groupBox18.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox18.Location = new System.Drawing.Point(20, 191);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(128, 64);
            this.groupBox18.TabIndex = 66;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Current Scale";
            // 
            // CurrentScaleEdit
            // 
            this.CurrentScaleEdit.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.CurrentScaleEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The current scale shows in scientific format and is sent as a float through
            // SetCurrentScale.
            this.CurrentScaleEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.CurrentScaleEdit.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.CurrentScaleEdit.Location = new System.Drawing.Point(16, 26);
            this.CurrentScaleEdit.Name = "CurrentScaleEdit";
            this.CurrentScaleEdit.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.CurrentScaleEdit.Size = new System.Drawing.Size(95, 26);
            this.CurrentScaleEdit.TabIndex = 65;
            this.CurrentScaleEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CurrentScaleEdit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.CurrentScaleEdit_AfterChangeValue);
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.BiasScaleEdit);
            this.groupBox34.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox34.Location = new System.Drawing.Point(20, 112);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(128, 64);
            this.groupBox34.TabIndex = 65;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "Bias Scale";
            // 
            // groupBox29
            // 
            this.groupBox29.Controls.Add(this.BiasMaxEdit);
            this.groupBox29.Font = new System.Drawing.Font("Arial", 9.75F);
            this.groupBox29.Location = new System.Drawing.Point(20, 40);
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.Size = new System.Drawing.Size(128, 64);
            this.groupBox29.TabIndex = 64;
            this.groupBox29.TabStop = false;
            this.groupBox29.Text = "Bias Maximum";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(82, 23);
            this.label23.TabIndex = 9;
            this.label23.Text = "CONFig";
            // 
            // DrawLinesToBase
            // 
            this.DrawLinesToBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // This Panel, named DrawLinesToBase, holds the Preferences label and three option
            // check boxes.
            this.DrawLinesToBase.Controls.Add(this.OptionReadSetup);
            this.DrawLinesToBase.Controls.Add(this.OptionSetupsInBinary);
            this.DrawLinesToBase.Controls.Add(this.OptionLinesToBase);
            this.DrawLinesToBase.Controls.Add(this.label8);
            this.DrawLinesToBase.Location = new System.Drawing.Point(527, 9);
            this.DrawLinesToBase.Name = "DrawLinesToBase";
            this.DrawLinesToBase.Size = new System.Drawing.Size(366, 534);
            this.DrawLinesToBase.TabIndex = 12;
            // 
            // OptionReadSetup
            // 
            this.OptionReadSetup.AutoSize = true;
            this.OptionReadSetup.Location = new System.Drawing.Point(18, 109);
            this.OptionReadSetup.Name = "OptionReadSetup";
            this.OptionReadSetup.Size = new System.Drawing.Size(168, 20);
            this.OptionReadSetup.TabIndex = 12;
            // Has no handler; ReadPlotButton_Click reads it when a [Setups] section is found.
            this.OptionReadSetup.Text = "Read setup on load data";
            this.OptionReadSetup.UseVisualStyleBackColor = true;
            // 
            // OptionSetupsInBinary
            // 
            this.OptionSetupsInBinary.AutoSize = true;
            this.OptionSetupsInBinary.Location = new System.Drawing.Point(18, 79);
            this.OptionSetupsInBinary.Name = "OptionSetupsInBinary";
            this.OptionSetupsInBinary.Size = new System.Drawing.Size(121, 20);
            this.OptionSetupsInBinary.TabIndex = 11;
            this.OptionSetupsInBinary.Text = "Setups in binary";
            this.OptionSetupsInBinary.UseVisualStyleBackColor = true;
            // Changing this option resets titles and formats and asks for the output readback in
            // the new units.
            this.OptionSetupsInBinary.CheckedChanged += new System.EventHandler(this.OptionSetupsInBinary_CheckedChanged);
            // 
            // OptionLinesToBase
            // 
            this.OptionLinesToBase.AutoSize = true;
            this.OptionLinesToBase.Location = new System.Drawing.Point(18, 48);
            this.OptionLinesToBase.Name = "OptionLinesToBase";
            this.OptionLinesToBase.Size = new System.Drawing.Size(134, 20);
            this.OptionLinesToBase.TabIndex = 10;
            this.OptionLinesToBase.Text = "Draw lines to base";
            this.OptionLinesToBase.UseVisualStyleBackColor = true;
            // Changing this option rebuilds the current view, so the new fill mode takes effect at
            // once.
            this.OptionLinesToBase.CheckedChanged += new System.EventHandler(this.OptionLinesToBase_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(155, 23);
            this.label8.TabIndex = 9;
            this.label8.Text = "Preferences";
            // 
            // WidthModeRadio
            // 
            this.WidthModeRadio.AutoSize = true;
            this.WidthModeRadio.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WidthModeRadio.Location = new System.Drawing.Point(10, 73);
            this.WidthModeRadio.Name = "WidthModeRadio";
            this.WidthModeRadio.Size = new System.Drawing.Size(47, 16);
            this.WidthModeRadio.TabIndex = 112;
            this.WidthModeRadio.Text = "Width";
            this.WidthModeRadio.UseVisualStyleBackColor = true;
            // Width, Raw and RawH start hidden; OptionAllowWidthRaw_CheckedChanged shows them and
            // enlarges DisplayBox.
            this.WidthModeRadio.Visible = false;
            this.WidthModeRadio.CheckedChanged += new System.EventHandler(this.RawModeRadio_CheckedChanged);
            // 
            // RawModeRadio
            // 
            this.RawModeRadio.AutoSize = true;
            this.RawModeRadio.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RawModeRadio.Location = new System.Drawing.Point(10, 89);
            this.RawModeRadio.Name = "RawModeRadio";
            this.RawModeRadio.Size = new System.Drawing.Size(41, 16);
            this.RawModeRadio.TabIndex = 113;
            this.RawModeRadio.Text = "Raw";
            this.RawModeRadio.UseVisualStyleBackColor = true;
            this.RawModeRadio.Visible = false;
            this.RawModeRadio.CheckedChanged += new System.EventHandler(this.RawModeRadio_CheckedChanged);
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.SavePlotButton);
            this.groupBox35.Controls.Add(this.UploadROIButton);
            this.groupBox35.Controls.Add(this.ReadPlotData);
            this.groupBox35.Location = new System.Drawing.Point(777, 119);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(111, 113);
            this.groupBox35.TabIndex = 114;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "File";
            // 
            // DisplayBox
            // 
            this.DisplayBox.Controls.Add(this.label9);
            this.DisplayBox.Controls.Add(this.RawModeHRadio);
            this.DisplayBox.Controls.Add(this.RawYLimitHigh);
            this.DisplayBox.Controls.Add(this.RawYLimitLow);
            this.DisplayBox.Controls.Add(this.SpectrumModeRadio);
            this.DisplayBox.Controls.Add(this.ROIModeRadio);
            this.DisplayBox.Controls.Add(this.RawModeRadio);
            this.DisplayBox.Controls.Add(this.WidthModeRadio);
            this.DisplayBox.Location = new System.Drawing.Point(775, 364);
            this.DisplayBox.Name = "DisplayBox";
            // A height of 72 shows only the Spectrum and ROI rows. The hidden radios and the limit
            // edits sit below, from y 73 to 109.
            this.DisplayBox.Size = new System.Drawing.Size(110, 72);
            this.DisplayBox.TabIndex = 115;
            this.DisplayBox.TabStop = false;
            this.DisplayBox.Text = "Display";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(63, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 12);
            this.label9.TabIndex = 137;
            this.label9.Text = "Min/Max";
            // 
            // RawModeHRadio
            // 
            this.RawModeHRadio.AutoSize = true;
            this.RawModeHRadio.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RawModeHRadio.Location = new System.Drawing.Point(10, 105);
            this.RawModeHRadio.Name = "RawModeHRadio";
            this.RawModeHRadio.Size = new System.Drawing.Size(48, 16);
            this.RawModeHRadio.TabIndex = 145;
            this.RawModeHRadio.Text = "RawH";
            this.RawModeHRadio.UseVisualStyleBackColor = true;
            this.RawModeHRadio.Visible = false;
            this.RawModeHRadio.CheckedChanged += new System.EventHandler(this.RawModeRadio_CheckedChanged);
            // 
            // RawYLimitHigh
            // 
            this.RawYLimitHigh.BackColor = System.Drawing.Color.White;
            this.RawYLimitHigh.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RawYLimitHigh.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.RawYLimitHigh.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.RawYLimitHigh.Location = new System.Drawing.Point(64, 109);
            this.RawYLimitHigh.Name = "RawYLimitHigh";
            this.RawYLimitHigh.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            // Both limits accept -32767..32767. Their handlers keep low below high, and
            // DisplayPlot uses them in the Raw view.
            this.RawYLimitHigh.Range = new NationalInstruments.UI.Range(-32767D, 32767D);
            this.RawYLimitHigh.Size = new System.Drawing.Size(40, 18);
            this.RawYLimitHigh.TabIndex = 144;
            this.RawYLimitHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RawYLimitHigh.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.RawYLimitHigh_AfterChangeValue);
            // 
            // RawYLimitLow
            // 
            this.RawYLimitLow.BackColor = System.Drawing.Color.White;
            this.RawYLimitLow.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RawYLimitLow.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.RawYLimitLow.InteractionMode = ((NationalInstruments.UI.NumericEditInteractionModes)(2));
            this.RawYLimitLow.Location = new System.Drawing.Point(64, 90);
            this.RawYLimitLow.Name = "RawYLimitLow";
            this.RawYLimitLow.OutOfRangeMode = ((NationalInstruments.UI.NumericOutOfRangeMode)(1));
            this.RawYLimitLow.Range = new NationalInstruments.UI.Range(-32767D, 32767D);
            this.RawYLimitLow.Size = new System.Drawing.Size(40, 18);
            this.RawYLimitLow.TabIndex = 114;
            this.RawYLimitLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RawYLimitLow.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.RawYLimitLow_AfterChangeValue);
            // 
            // groupBox37
            // 
            this.groupBox37.Controls.Add(this.BiasEdit);
            this.groupBox37.Location = new System.Drawing.Point(777, 238);
            this.groupBox37.Name = "groupBox37";
            this.groupBox37.Size = new System.Drawing.Size(108, 55);
            this.groupBox37.TabIndex = 116;
            this.groupBox37.TabStop = false;
            this.groupBox37.Text = "Bias Volts";
            // 
            // OptionAllowWidthRaw
            // 
            this.OptionAllowWidthRaw.AutoSize = true;
            // This check box sits on the Factory tab and unhides the debug views and the
            // offset-average box.
            this.OptionAllowWidthRaw.Location = new System.Drawing.Point(240, 41);
            this.OptionAllowWidthRaw.Name = "OptionAllowWidthRaw";
            this.OptionAllowWidthRaw.Size = new System.Drawing.Size(156, 20);
            this.OptionAllowWidthRaw.TabIndex = 12;
            this.OptionAllowWidthRaw.Text = "Enable Factory Debug";
            this.OptionAllowWidthRaw.UseVisualStyleBackColor = true;
            this.OptionAllowWidthRaw.CheckedChanged += new System.EventHandler(this.OptionAllowWidthRaw_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(698, 504);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 14);
            this.label10.TabIndex = 144;
            this.label10.Text = "Saturation %";
            // 
            // VALBEZA_D100BoardUI
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(924, 668);
            // The only use of the resource manager created at the top.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IDLabelText = "D100";
            this.Name = "VALBEZA_D100BoardUI";
            this.Text = "D100";
            // Layout resumes for the suspended controls. PerformLayout follows on containers whose
            // children size themselves.
            this.panel1.ResumeLayout(false);
            this.PagesTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).EndInit();
            this.MainTabPage.ResumeLayout(false);
            this.MainTabPage.PerformLayout();
            this.DiagnosticTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PendingLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).EndInit();
            this.FactoryTab.ResumeLayout(false);
            this.FactoryTab.PerformLayout();
            this.SESGroupBox.ResumeLayout(false);
            this.UtilitiesPanel.ResumeLayout(false);
            this.SystemPanel.ResumeLayout(false);
            this.PropertiesPanel.ResumeLayout(false);
            this.CommunicationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KCTEdit)).EndInit();
            this.groupBox13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KCDEdit)).EndInit();
            this.OffsetAverageBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KOAEdit)).EndInit();
            this.groupBox32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OffsetEdit)).EndInit();
            this.groupBox30.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KPDEdit)).EndInit();
            this.PileUpBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KPUEdit)).EndInit();
            this.DerivativeTimeBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KDDEdit)).EndInit();
            this.groupBox33.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GainEdit)).EndInit();
            this.ShapingTimeBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KSTEdit)).EndInit();
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KPTEdit)).EndInit();
            this.PeakWidthBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KPWMaxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KPWMinEdit)).EndInit();
            this.DecayTimeBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KDTEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiasScaleEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiasMaxEdit)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SaturatedCountEdit)).EndInit();
            this.groupBox28.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TimerEdit)).EndInit();
            this.groupBox24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WideRejectionEdit)).EndInit();
            this.groupBox25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NarrowRejectionEdit)).EndInit();
            this.groupBox26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CloseRejectionEdit)).EndInit();
            this.groupBox27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ValidCountEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpectrumGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PulseLEDSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GateSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BoardTempDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PMTTempDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BiasEdit)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SaturationPct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentDisplay)).EndInit();
            this.panel5.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CurrentScaleEdit)).EndInit();
            this.groupBox34.ResumeLayout(false);
            this.groupBox29.ResumeLayout(false);
            this.DrawLinesToBase.ResumeLayout(false);
            this.DrawLinesToBase.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.DisplayBox.ResumeLayout(false);
            this.DisplayBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RawYLimitHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RawYLimitLow)).EndInit();
            this.groupBox37.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Sends Abort at high priority; the Measuring LED changes when the next spectrum reply or
        /// status update arrives.
        /// </summary>
        private void AbortButton_Click(object sender, System.EventArgs e)
        {
            D100.Abort(PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Sends Initiate at high priority. Spectra are taken while D100.Measuring is true, as
        /// D100_SpectrumIn checks.
        /// </summary>
        private void InitiateButton_Click(object sender, System.EventArgs e)
        {
            D100.Initiate(PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Writes a CSV file. [Setups] holds the edit values as displayed and [Counts] the board's
        /// counters. Then comes [RawData] when the Raw view is checked, or [Spectrum] otherwise,
        /// and [ROI] last. Each section but the last ends with an empty line, which Load Data uses
        /// to end its inner loops. The file does not record OptionSetupsInBinary, so it should be
        /// loaded with the same setting to read the setups in the same units.
        /// </summary>
        private void SavePlotButton_Click(object sender, System.EventArgs e)
        {
            // The overwrite prompt is on for saving. Load Data turns it off on the same dialog, so
            // it is set again on every save.
            saveFileDialog1.OverwritePrompt = true;
            // sw is declared outside the try so the closing block at the end can reach it even
            // after a failure.
            System.IO.StreamWriter sw = null;
            
            if (System.Windows.Forms.DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                try
                {
                    // The second argument, false, overwrites the file rather than appending to it.
                    sw = new System.IO.StreamWriter(saveFileDialog1.FileName, false);
                    sw.WriteLine("[D100 Data Acquisition File]");
                    // The second line is the current date as weekday, month name, day and year.
                    // Load Data skips it because it matches no section header.
                    sw.WriteLine(DateTime.Now.ToString("dddd, MMMM dd yyyy"));
                    sw.WriteLine("");
                    sw.WriteLine("[Setups]");
                    // Values come from the edits, so they are in the units the edits show: raw
                    // numbers with OptionSetupsInBinary checked, converted units otherwise.
                    sw.WriteLine("DecayTime," + KDTEdit.Value.ToString());
                    sw.WriteLine("DerivativeDiscriminator," + KDDEdit.Value.ToString());
                    sw.WriteLine("Gain," + GainEdit.Value.ToString());
                    sw.WriteLine("Offset," + OffsetEdit.Value.ToString());
                    sw.WriteLine("PeakWidthMaximum," + KPWMaxEdit.Value.ToString());
                    sw.WriteLine("PeakWidthMinimum," + KPWMinEdit.Value.ToString());
                    sw.WriteLine("PileUpTime," + KPUEdit.Value.ToString());
                    sw.WriteLine("PulseDiscriminator," + KPDEdit.Value.ToString());
                    sw.WriteLine("PeakThreshold," + KPTEdit.Value.ToString());
                    // Shaping time is stored under the key SmoothingTime, the name Load Data looks
                    // for when it sends SetKST.
                    sw.WriteLine("SmoothingTime," + KSTEdit.Value.ToString());
                    sw.WriteLine("");
                    sw.WriteLine("[Counts]");
                    // Counts come from D100.counters, not from the counter edits, so
                    // FreezeCounters does not affect what is saved.
                    sw.WriteLine("InputCounts," + D100.counters.TotalInput.ToString());
                    sw.WriteLine("OutputCounts," + D100.counters.TotalOutput.ToString());
                    sw.WriteLine("TotalCounts," + D100.counters.Total.ToString());
                    sw.WriteLine("");
                    // The Raw view saves both raw buffers as index, buffer 1, buffer 2; every
                    // other view saves the spectrum. Load Data has no header match for [RawData],
                    // so it passes over those rows.
                    if (RawModeRadio.Checked)
                    {
                        sw.WriteLine("[RawData]");
                        for (int i = 0; i < D100.RawBuffer1.Length; i++)
                        {
                            sw.WriteLine(i.ToString() + "," + D100.RawBuffer1[i].ToString() + "," + D100.RawBuffer2[i].ToString());
                        }
                        sw.WriteLine("");
                    }
                    else
                    {
                        sw.WriteLine("[Spectrum]");
                        // Rows pair XAxisValues with D100.Histogram, so x is the calibrated energy
                        // if the axis was last built with calibration, and the bin index
                        // otherwise. Load Data reads back only the count column.
                        double[] _d100Histogram = D100.Histogram;
                        for (int i = 0; i < _d100Histogram.Length; i++)
                        {
                            sw.WriteLine(XAxisValues[i].ToString() + "," + _d100Histogram[i].ToString());
                        }
                        sw.WriteLine("");
                    }

                    // The ROI section has its own try. An error here, such as a missing ROI array
                    // or an axis shorter than the counts, ends the section quietly and keeps what
                    // is already written.
                    try
                    {
                        sw.WriteLine("[ROI]");
                        uint[] _d100HistogramRoi = D100.HistogramRoi;
                        for (int i = 0; i < _d100HistogramRoi.Length; i++)
                        {
                            // x is the ROI axis value cast to uint, so 10.0 is written as 10; the
                            // count beside it comes from D100.HistogramRoi.
                            uint x=(uint)ROIAxisValues[i];
                            sw.WriteLine(x.ToString() + "," + _d100HistogramRoi[i].ToString());
                        }
                    }
                    catch
                    {
                    }

                }
                catch (Exception)
                {
                    // A write error from any section before [ROI] becomes one "Could not save to
                    // file" report through valbezaForm.processException.
                    valbezaForm.processException(new BririMexException("Could not save to file"), false);
                }
            }
            
            // This close runs whether the dialog was cancelled, the write succeeded or it failed.
            // sw stays null on cancel, and a failing Close is ignored.
            try
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads a file in the Save Data layout and skips lines outside known sections. [Setups] is
        /// read up to its empty line, sending each key when OptionReadSetup is checked, and
        /// [Counts] is read and discarded. [Spectrum] takes exactly 1024 rows into D100.Histogram
        /// and [ROI] up to 50 rows into D100.HistogramRoi and ROIAxisValues. The view is then
        /// redrawn from the board object with its axes rebuilt. A parse error, or a section that
        /// runs past the end of the file, is caught and reported as one read failure.
        /// </summary>
        private void ReadPlotButton_Click(object sender, EventArgs e)
        {
            // The save dialog is reused to pick the input file, with the overwrite prompt off so
            // choosing an existing file raises no question.
            saveFileDialog1.OverwritePrompt = false;
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                try
                {
                    // The second argument turns off encoding detection from a byte-order mark.
                    System.IO.StreamReader sr = new System.IO.StreamReader(saveFileDialog1.FileName, false);
                    string c;
                    char[] splitter = {','};
                    // The outer loop scans for section headers. Each inner loop reads its own
                    // section's lines, so the next outer read starts after that section.
                    while((c=sr.ReadLine())!=null)
                    {
                        if (c == "[Setups]")
                        {
                            // Offset and gain go in one command, as do the minimum and maximum
                            // width, so each pair starts from its edits and keeps what the file
                            // has given of it.
                            short shOffset = (short)OffsetEdit.Value, shGain = (short)GainEdit.Value;
                            // The width pair starts from the edits and is converted to binary as
                            // KPWEdit_AfterChangeValue converts it.
                            byte byteKPWMin = (this.OptionSetupsInBinary.Checked ? (byte)KPWMinEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary(KPWMinEdit.Value));
                            byte byteKPWMax = (this.OptionSetupsInBinary.Checked ? (byte)KPWMaxEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary(KPWMaxEdit.Value));
                            while (true)
                            {
                                // Inside a section, a null from ReadLine (end of file before the
                                // empty line) makes Split throw, which ends the whole load in the
                                // catch below.
                                c = sr.ReadLine();

                                string[] st = c.Split(splitter);

                                // The setups go out at medium priority: the high queue holds one
                                // message, so a burst of high ones would keep only the first.
                                // Time-type values are in the units the edits show, so they are
                                // converted as the edit handlers convert them.
                                if(OptionReadSetup.Checked)
                                {
                                    // Unknown keys fall through the switch. The empty line that
                                    // ends the section also passes through it before the test
                                    // below.
                                    switch (st[0])
                                    {
                                        case "DecayTime":
                                            int iKDT;
                                            iKDT = (this.OptionSetupsInBinary.Checked ? (int)Convert.ToDouble(st[1]) : VALBEZA_D100Board.ConvertDecayTimeToBinary(Convert.ToDouble(st[1])));
                                            D100.SetKDT(iKDT, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "DerivativeDiscriminator":
                                            byte byteKDD;
                                            byteKDD = (byte)Convert.ToDouble(st[1]);
                                            D100.SetKDD(byteKDD, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "Gain":
                                            // Offset and gain update the held pair and resend
                                            // both. A file with both keys sends SetKOG twice, and
                                            // the second call carries both file values.
                                            shGain = (short)Convert.ToDouble(st[1]);
                                            D100.SetKOG(shOffset, shGain, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "Offset":
                                            shOffset = (short)Convert.ToDouble(st[1]);
                                            D100.SetKOG(shOffset, shGain, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "PeakWidthMaximum":
                                            // Each width key resends the pair, so a file with both
                                            // keys sends SetKPW twice and the second call carries
                                            // both file values.
                                            byteKPWMax = (this.OptionSetupsInBinary.Checked ? (byte)Convert.ToDouble(st[1]) : VALBEZA_D100Board.ConvertTimeToBinary(Convert.ToDouble(st[1])));
                                            D100.SetKPW(byteKPWMin, byteKPWMax, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "PeakWidthMinimum":
                                            byteKPWMin = (this.OptionSetupsInBinary.Checked ? (byte)Convert.ToDouble(st[1]) : VALBEZA_D100Board.ConvertTimeToBinary(Convert.ToDouble(st[1])));
                                            D100.SetKPW(byteKPWMin, byteKPWMax, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "PileUpTime":
                                            byte byteKPU;
                                            byteKPU = (this.OptionSetupsInBinary.Checked ? (byte)Convert.ToDouble(st[1]) : VALBEZA_D100Board.ConvertTimeToBinary(Convert.ToDouble(st[1])));
                                            D100.SetKPU(byteKPU, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "PulseDiscriminator":
                                            byte byteKPD;
                                            // The discriminator and threshold are plain bytes in
                                            // both modes; the cast truncates, so 40.9 becomes 40.
                                            byteKPD = (byte)Convert.ToDouble(st[1]);
                                            D100.SetKPD(byteKPD, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "PeakThreshold":
                                            byte byteKPT;
                                            byteKPT = (byte)Convert.ToDouble(st[1]);
                                            D100.SetKPT(byteKPT, true, PSIMessagePriority.MEDIUM);
                                            break;
                                        case "SmoothingTime":
                                            byte byteKST;
                                            // SmoothingTime is the key Save Data writes for the
                                            // shaping-time edit. It is converted like the other
                                            // microsecond values when binary mode is off.
                                            byteKST = (this.OptionSetupsInBinary.Checked ? (byte)Convert.ToDouble(st[1]) : VALBEZA_D100Board.ConvertTimeToBinary(Convert.ToDouble(st[1])));
                                            D100.SetKST(byteKST, true, PSIMessagePriority.MEDIUM);
                                            break;
                                    }
                                }
                                
                                // The empty line Save Data writes after each section ends this
                                // loop.
                                if (st[0] == "") break;
                            }
                        }

                        else if (c == "[Counts]")
                        {
                            while (true)
                            {
                                c = sr.ReadLine();
                                string[] st = c.Split(splitter);

                                // The three count keys are recognized and discarded, so loading
                                // does not change the board's counters.
                                switch (st[0])
                                {
                                    case "TotalCounts":
                                        break;
                                    case "InputCounts":
                                        break;
                                    case "OutputCounts":
                                        break;
                                }

                                if (st[0] == "") break;
                            }
                        }
                        else if (c == "[Spectrum]")
                        {
                            // Exactly 1024 rows are read, whatever the section holds. Only column
                            // 1, the count, is kept; the x column is dropped because the axis is
                            // rebuilt when displayed.
                            double[] plotTemp = new double[1024];

                            for (int i = 0; i < 1024; i++)
                            {
                                c = sr.ReadLine();
                                string[] st = c.Split(splitter);

                                plotTemp[i] = Convert.ToDouble(st[1]);
                            }

                            // The loaded spectrum goes into the board object; SpectrumData is
                            // taken from it after the read loop.
                            D100.Histogram=plotTemp;
                        }
                        else if (c == "[ROI]")
                        {
                            // Up to 50 lines are read, to the end of the file or an empty line,
                            // as the file holds one per region; column 0 becomes the ROI axis
                            // position and column 1 the count.
                            uint[] plotTemp = new uint[50];
                            // A fresh 50-entry axis replaces the current ROI axis as soon as the
                            // header is seen, before any row is parsed.
                            ROIAxisValues = new double[50];

                            for (int i = 0; i < 50; i++)
                            {
                                c = sr.ReadLine();
                                // A blank line or the end of the file trims both arrays to the
                                // rows read. For example, 3 rows leave both at length 3.
                                if (string.IsNullOrEmpty(c))
                                {
                                    Array.Resize(ref plotTemp, i);
                                    Array.Resize(ref ROIAxisValues, i);
                                    break;
                                }
                                string[] st = c.Split(splitter);

                                // Column 0 becomes the x position, the same value Save Data wrote
                                // from ROIAxisValues.
                                ROIAxisValues[i] = Convert.ToDouble(st[0]);
                                // Convert.ToUInt32 rejects fractions and negatives with an
                                // exception, so a count of "12.5" fails the load.
                                plotTemp[i] = Convert.ToUInt32(st[1]);
                            }

                            D100.HistogramRoi = plotTemp;
                        }                        
                    }
                    
                    sr.Close();
                    // View data comes from the board object, so sections missing from the file
                    // leave what D100.Histogram and D100.HistogramRoi already held.
                    SpectrumData = D100.Histogram;
                    // Array.ConvertAll throws on a null HistogramRoi. That lands in the catch
                    // after the spectrum has already been stored in SpectrumData.
                    ROIData = Array.ConvertAll(D100.HistogramRoi, UintToDouble);
                    // Forces captions and axes to be rebuilt for the loaded data in whichever view
                    // is checked.
                    SpectrumChanged = true;
                    DisplayPlot();
                }
                catch (Exception)
                {
                    // A read or parse failure anywhere in the file becomes one "Could not read
                    // file" report; setups already sent stay sent.
                    valbezaForm.processException(new BririMexException("Could not read file"), false);
                }

            }
        }
 
      
        /// <summary>
        /// Sends a data-clear command at high priority and clears the graph's local plot data at
        /// once, without waiting for a reply.
        /// </summary>
        private void DataClearButton_Click(object sender, System.EventArgs e)
        {
            D100.SetDataClear(true, false, PSIMessagePriority.HIGH);
            SpectrumGraph.ClearData();
        }


        protected override void SelectText(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.SelectText(sender, e);
        }

        /// <summary>
        /// Sends the decay time at high priority when a user edits it. In binary mode the raw value
        /// goes out, so 37.9 sends 37; otherwise the percent goes through ConvertDecayTimeToBinary.
        /// </summary>
        private void KDTEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKDT((this.OptionSetupsInBinary.Checked ? (int)KDTEdit.Value : VALBEZA_D100Board.ConvertDecayTimeToBinary(KDTEdit.Value)), false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Skipped while om is set, so BiasEdit values written by D100_DeviceOutputIn are not sent.
        /// </summary>
        private void BiasEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetBias((float)BiasEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Skipped while om is set, so values written by D100_DeviceConfigurationIn are not sent; a
        /// failure reply re-reads configuration.
        /// </summary>
        private void BiasMaxEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetBiasMax((float)BiasMaxEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Same pattern as the bias maximum: float value, high priority, configuration re-read on a
        /// failure reply.
        /// </summary>
        private void BiasScaleEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetBiasScale((float)BiasScaleEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// The edit's 0..255 range and zero decimals mean the byte cast only drops fractions typed
        /// by the user.
        /// </summary>
        private void KDDEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKDD((byte)KDDEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// The pulse discriminator is sent as a byte; the edit's 0..255 range keeps the cast in
        /// range.
        /// </summary>
        private void KPDEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKPD((byte)KPDEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Pile-up time is sent as a byte in binary mode, or through ConvertTimeToBinary from
        /// microseconds otherwise.
        /// </summary>
        private void KPUEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKPU((this.OptionSetupsInBinary.Checked ? (byte)KPUEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary(KPUEdit.Value)), false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Either width edit sends both limits together, each converted separately. For example, in
        /// binary mode min 3 and max 40 send SetKPW(3, 40).
        /// </summary>
        private void KPWEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                byte xMin = (this.OptionSetupsInBinary.Checked ? (byte)KPWMinEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary(KPWMinEdit.Value));
                byte xMax = (this.OptionSetupsInBinary.Checked ? (byte)KPWMaxEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary(KPWMaxEdit.Value));
                
                D100.SetKPW(xMin, xMax,false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// The peak threshold is sent as a byte with no unit conversion, as in Load Data.
        /// </summary>
        private void KPTEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKPT((byte)KPTEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Shaping time is sent as a byte in binary mode, or through ConvertTimeToBinary from
        /// microseconds otherwise.
        /// </summary>
        private void KSTEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKST((this.OptionSetupsInBinary.Checked ? (byte)KSTEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary(KSTEdit.Value)), false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Shared by all five view radios. Checking one raises CheckedChanged on the old radio, now
        /// unchecked, and on the new one; the rb.Checked test keeps only the second. The board's
        /// acquisition mode is set to match the view, and the view is then redrawn with its axes
        /// rebuilt. Nothing happens while om is set.
        /// </summary>
        private void RawModeRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton)sender;
                if (rb.Checked)
                {
                    // ROI uses the SPECTRUM acquisition mode like Spectrum; Width, Raw and RawH
                    // each have their own mode.
                    if (SpectrumModeRadio.Checked)
                        AcquistionMode(VALBEZA_D100Board.AcquistionModes.SPECTRUM);
                    else if (ROIModeRadio.Checked)
                        AcquistionMode(VALBEZA_D100Board.AcquistionModes.SPECTRUM);
                    else if (WidthModeRadio.Checked)
                        AcquistionMode(VALBEZA_D100Board.AcquistionModes.WIDTH);
                    else if (RawModeRadio.Checked)
                        AcquistionMode(VALBEZA_D100Board.AcquistionModes.RAW);
                    else if (RawModeHRadio.Checked)
                        AcquistionMode(VALBEZA_D100Board.AcquistionModes.RAWH);
                    
                    // Set so DisplayPlot rebuilds captions, ranges and fill mode for the newly
                    // chosen view.
                    SpectrumChanged = true;
                    DisplayPlot();
                }
            }
        }

        /// <summary>
        /// Like the edits, the switches send only user changes (`om` clear), not the state the
        /// output readback sets.
        /// </summary>
        private void PulseLEDSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (!om)
                D100.PulseLED(PulseLEDSwitch.Value, false, PSIMessagePriority.HIGH);
        }

        private void GateSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (!om)
                D100.SetGate(GateSwitch.Value, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Handles both OffsetEdit and GainEdit. Both values go out in one SetKOG call, cast to
        /// short from edits limited to 0..255.
        /// </summary>
        private void GainEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKOG((short)OffsetEdit.Value, (short)GainEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Sends the acquisition mode at high priority; the view radios are its only callers here.
        /// </summary>
        private void AcquistionMode(VALBEZA_D100Board.AcquistionModes mode)
        {
            D100.SetAcquistionMode(mode, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Asks the board to clear its spectrum, then redraws with the axes rebuilt. The local
        /// SpectrumData is left as it is, and the plot shows new data when the next spectrum reply
        /// arrives while measuring.
        /// </summary>
        private void ClearAcquisitionButton_Click(object sender, EventArgs e)
        {
            D100.ClearSpectrum(false, PSIMessagePriority.HIGH);
            SpectrumChanged = true;
            DisplayPlot();
        }

        /// <summary>
        /// Reads one unsigned 16-bit value per line from the chosen file. The values must rise
        /// strictly and number 1 to 50. They are copied into ROIAxisValues and sent with SetROI at
        /// high priority. A line that is not a whole number in 0..65535 makes Convert.ToUInt16
        /// throw, and the catch reports a format error.
        /// </summary>
        private void UploadROIButton_Click(object sender, EventArgs e)
        {
            
            if (System.Windows.Forms.DialogResult.OK == this.OpenROIFileDialog.ShowDialog())
            {
                // Collects the accepted values in file order; their count and order are checked as
                // each line is read.
                System.Collections.Generic.List<UInt16> vals = new System.Collections.Generic.List<UInt16>();
                System.IO.StreamReader input = null;
                try
                {
                    input = new System.IO.StreamReader(this.OpenROIFileDialog.FileName);
                    // Reading stops at the end of the stream, so a trailing empty line reaches
                    // Convert.ToUInt16 and fails as a format error.
                    while (!input.EndOfStream)
                    {
                        UInt16 val = Convert.ToUInt16(input.ReadLine());
                        if (val < 0 || val > 65535)
                        {
                            input.Close();
                            MessageBox.Show(this, "All values must be greater than 0 and less than " + ((UInt16)65535).ToString() + " (line " + (vals.Count + 1).ToString() + ").", "Error");
                            return;
                        }
                        // Values must rise strictly. For example, 10, 20, 20 fails on the third
                        // value, which the message reports as vals.Count + 1 = 3.
                        if (vals.Count > 0 && val <= vals[vals.Count - 1])
                        {
                            input.Close();
                            MessageBox.Show(this, "Values must increase ascending (line " + (vals.Count + 1).ToString() + ").", "Error");
                            return;
                        }
                        vals.Add(val);
                    }
                    input.Close();

                    // ROIAxisValues is replaced here, before the count check below and before the
                    // board receives the upload.
                    ROIAxisValues = new double[vals.Count];
                    for (int i = 0; i < vals.Count; i++)
                    {
                        ROIAxisValues[i] = vals[i];

                    }
                }
                catch (System.Exception excp)
                {
                    // input may still be null if opening the file threw, so its Close is wrapped
                    // in its own try.
                    try { input.Close(); }
                    catch { }
                    MessageBox.Show(this, "File format error." + excp.Message, "Error");
                    return;
                }
                // An empty file reaches here with 0 values and is refused; so is a file with 51 or
                // more values.
                if (vals.Count < 1 || vals.Count > 50)
                {
                    MessageBox.Show(this, "There must be 1-50 values.", "Error");
                    return;
                }
                // The values go to the board as a ushort array at high priority; D100_SetROIIn is
                // the handler subscribed for the upload reply.
                D100.SetROI(vals.ToArray(), false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// A finished selection on the graph rebuilds the view through Invoke, so EstablishXAxis
        /// sees the graph's zoom state in the spectrum view.
        /// </summary>
        private void SpectrumGraph_SelectionComplete()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                this.SpectrumChanged = true;
                this.DisplayPlot();
            }));
        }
        
        /// <summary>
        /// Fills the cursor readouts on the UI thread: x as the energy and the spectrum count at
        /// the clamped bin. Nothing is shown before the first spectrum.
        /// </summary>
        private void SpectrumGraph_CursorComplete(double x, int bin)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (SpectrumData != null)
                {
                    CursorEnergyDisplay.Text = VALBEZA_D100Board.FormatNumber(x, 2);
                    // The bin is clamped to 0..1023. For example, 1500 becomes 1023 and -3 becomes
                    // 0, which keeps the index inside a 1024-entry spectrum.
                    bin = Math.Min(1023, bin);
                    bin = Math.Max(0, bin);
                    CursorCountDisplay.Text = VALBEZA_D100Board.FormatNumber(SpectrumData[bin], 2);
                }
            }));

        }

        /// <summary>
        /// After the graph draws its plot area, DrawROICountsAll draws over it with this paint's
        /// Graphics and the current SpectrumData, which is still null before the first spectrum.
        /// </summary>
        void SpectrumGraph_AfterDrawPlotArea(object sender, AfterDrawEventArgs e)
        {
            SpectrumGraph.DrawROICountsAll(e.Graphics, SpectrumData);
        }
        
        /// <summary>
        /// Switches the group titles and decimal places between binary mode (plain titles, 0
        /// decimals) and converted mode (unit in the title; 2 decimals for decay time and offset
        /// average, 3 for the microsecond times). Only the presentation changes here; the values
        /// are refilled by the output readback.
        /// </summary>
        private void SetupFields()
        {
            DecayTimeBox.Text = (OptionSetupsInBinary.Checked ? "Decay Time":"Decay Time(%)");
            ShapingTimeBox.Text = (OptionSetupsInBinary.Checked ? "Shaping Time" : "Shaping Time(us)");
            PileUpBox.Text = (OptionSetupsInBinary.Checked ? "Pile Up Time" : "Pile Up(us)");
            PeakWidthBox.Text = (OptionSetupsInBinary.Checked ? "Peak Width" : "Peak Width(us)");
            PeakWidthBox.Text = (OptionSetupsInBinary.Checked ? "Peak Width" : "Peak Width(us)");
            OffsetAverageBox.Text = (OptionSetupsInBinary.Checked ? "Offset Avg" : "Offset Avg(us)");
            
            KDTEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(OptionSetupsInBinary.Checked ? 0 : 2);
            KSTEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(OptionSetupsInBinary.Checked ? 0 : 3);
            KPUEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(OptionSetupsInBinary.Checked ? 0 : 3);
            KPWMinEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(OptionSetupsInBinary.Checked ? 0 : 3);
            KPWMaxEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(OptionSetupsInBinary.Checked ? 0 : 3);

            KOAEdit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(OptionSetupsInBinary.Checked ? 0 : 2);
        }

        /// <summary>
        /// After the titles change, this asks for the output again; D100_DeviceOutputIn writes the
        /// edits in the units now chosen. Until then the edits keep their old numbers under the new
        /// titles.
        /// </summary>
        private void OptionSetupsInBinary_CheckedChanged(object sender, EventArgs e)
        {
            SetupFields();
            D100.GetOutput(true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// Rebuilds the current view so the new fill mode from OptionLinesToBase is applied at
        /// once.
        /// </summary>
        private void OptionLinesToBase_CheckedChanged(object sender, EventArgs e)
        {
            SpectrumChanged = true;
            DisplayPlot();
        }

        /// <summary>
        /// Shows or hides the Width, Raw and RawH radios and the offset-average box. Turning it off
        /// checks Spectrum, which goes through RawModeRadio_CheckedChanged and resets the board's
        /// acquisition mode when another view was active. Turning it on grows DisplayBox by four
        /// limit-edit heights, 72 + 4 × 18 = 144 with the 18-pixel edits, to expose the hidden
        /// rows.
        /// </summary>
        private void OptionAllowWidthRaw_CheckedChanged(object sender, EventArgs e)
        {
            WidthModeRadio.Visible = OptionAllowWidthRaw.Checked;
            RawModeRadio.Visible = OptionAllowWidthRaw.Checked;
            RawModeHRadio.Visible = OptionAllowWidthRaw.Checked;
            if (!OptionAllowWidthRaw.Checked)
            {
                SpectrumModeRadio.Checked = true;
                DisplayBox.Height = 72;
            }
            else
            {
                DisplayBox.Height = 72 + RawYLimitHigh.Height * 4;
            }

            OffsetAverageBox.Visible = OptionAllowWidthRaw.Checked;
        }

        /// <summary>
        /// Keeps low below high. If the new low reaches or passes high, low becomes high - 1, but
        /// not below -32768; for example, high 500 and low set to 600 leave low at 499. The view is
        /// then rebuilt so the Raw y range follows.
        /// </summary>
        private void RawYLimitLow_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            double lo = RawYLimitLow.Value;
            double hi = RawYLimitHigh.Value;
            if(lo >= hi)
            {
                RawYLimitLow.Value = Math.Max(-32768, RawYLimitHigh.Value - 1);
            }
            SpectrumChanged = true;
            DisplayPlot();
        }

        /// <summary>
        /// Mirror of the low handler. If the new high reaches or falls below low, high becomes low
        /// + 1, but not above 32767; for example, low -100 and high set to -200 make high -99.
        /// </summary>
        private void RawYLimitHigh_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            double lo = RawYLimitLow.Value;
            double hi = RawYLimitHigh.Value;
            if(lo >= hi)
            {
                RawYLimitHigh.Value = Math.Min(32767, RawYLimitLow.Value + 1);
            }
            SpectrumChanged = true;
            DisplayPlot();
        }

        /// <summary>
        /// Offset average is sent as a byte cast in binary mode. Otherwise it goes through
        /// ConvertTimeToBinary16, not the ConvertTimeToBinary used for the other time setups.
        /// </summary>
        private void KOAEdit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKOA((OptionSetupsInBinary.Checked ? (byte)KOAEdit.Value : VALBEZA_D100Board.ConvertTimeToBinary16(KOAEdit.Value)), false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// A ushort cast of an edit limited to 0..65535, sent at high priority unless om is set.
        /// </summary>
        private void KCDEdit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKCD((ushort)KCDEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// Same as KCD: a ushort cast within the edit's 0..65535 range, sent at high priority.
        /// </summary>
        private void KCTEdit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetKCT((ushort)KCTEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// The current scale is sent as a float. Its reply triggers a configuration re-read
        /// whatever the error code.
        /// </summary>
        private void CurrentScaleEdit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                D100.SetCurrentScale((float)CurrentScaleEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }
        
        
    }
}
