/*
 * A Windows Forms tester page for an I3200 board that also drives a B10 board, an M10 board and a
 * Keithley238 object. On creation it reads tolerances and paths from testparameters.ini, resets
 * the test tabs, and subscribes to each board's reply events. Every command wrapper sends one
 * message and then polls shared flags that the event handlers set, so only one command can be in
 * flight at a time. Test mux channels are selected by writing six B10 digital lines. Each test
 * leaves a header string and a data string, and File() joins them into one comma-separated row
 * appended to the data file.
 */
#region Using directives
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Hashtable = System.Collections.Hashtable;
#endregion

namespace PrivoVan
{
	[ToolboxItem(true)]
	public partial class VALBEZA_I3200BoardTester : VALBEZABoardTester
	{
		Keithley238 keithley = null;
		VALBEZA_I3200Board i3200 = null;
		VALBEZA_B10Board b10 = null;
		VALBEZA_M10Board m10 = null;
		/// <summary>
		/// Set by the test logic outside this listing; nothing shown here reads it.
		/// </summary>
		bool testRunning = false;

		/// <summary>
		/// Shared reply latch. A wrapper clears it before sending, and any I3200 or B10 reply
		/// handler sets it, whichever command that reply belongs to.
		/// </summary>
		bool ResponseIn = false;
		/// <summary>
		/// Error code of the latest reply. Handlers that carry no error code leave it at the None
		/// that the wrapper set, so such a reply always counts as success.
		/// </summary>
		VALBEZABoard.ErrorCodes ResponseError = VALBEZABoard.ErrorCodes.None;
		
		/// <summary>
		/// Snapshots of the boards' IO frames, filled one frame at a time through the matching
		/// Collect/Collected flag pairs below.
		/// </summary>
		VALBEZA_M10Board.DeviceDataOut m10IOState;
		VALBEZA_B10Board.DeviceDataOut b10IOState;
		VALBEZA_I3200Board.DeviceDataOut i3200IOState;
		
		int individualTestIndex = 0;

		/// <summary>
		/// One-shot capture handshake: the caller sets CollectX to true, the next IO event stores
		/// its frame, clears CollectX and sets XCollected, and later frames are ignored until
		/// CollectX is set again.
		/// </summary>
		bool Collectm10IO = false;
		bool m10IOCollected = false;
		bool Collectb10IO = false;
		bool b10IOCollected = false;
		bool Collecti3200IO = false;
		bool i3200IOCollected = false;
		/// <summary>
		/// Set only by B10 replies, so a B10 write can tell its own acknowledgement apart from
		/// I3200 traffic that also sets ResponseIn.
		/// </summary>
		bool B10ResponseIn = false;
		/// <summary>
		/// Updated only by a bias read that succeeds, so after a failed read it still holds the
		/// previous good value.
		/// </summary>
		float i3200BiasReadback = 0;

		// output strings
		string ContinuityDataString;
		string ContinuityHeaderString;
		string ActuatorDataString;
		string ActuatorHeaderString;
		string HighVoltageDataString;
		string HighVoltageHeaderString;
		string GatesDataString;
		string GatesHeaderString;
		string CalibrationCheckDataString;
		string CalibrationCheckHeaderString;
		
		/// <summary>
		/// Per-test pass flags for the tabs.
		/// </summary>
		bool ContinuityPass = false;
		bool ActuatorPass = false;
		/// <summary>
		/// When false, File() leaves the high-voltage columns out of both the header and the data
		/// row.
		/// </summary>
		bool runHV = false;
		bool HighVoltagePass = false;
		bool GatesPass = false;
		bool CalibrationCheckPass = false;
        bool ZeroCurrentNoisePass = false;
        bool ExternalCalibrationPass = false;
        bool ResetSettlePass = false;
		
		/// <summary>
		/// Static, so every instance of this tester shares the same plot buffers.
		/// </summary>
		static double[] PlotXVals;
		static double[] PlotYVals;        

		// output strings
		string ZeroCurrentNoiseDataString;
		string ZeroCurrentNoiseHeaderString;
        double[] ZeroCurrentNoiseBigCap;
        double[] ZeroCurrentAvgBigCap;
        double[] ZeroCurrentNoiseSmallCap;
        double[] ZeroCurrentAvgSmallCap;

		// output strings
		string ExternalCalibrationDataString;
		string ExternalCalibrationHeaderString;
        double[] ExternalCalibrationAvgBigCap;
        double[] ExternalCalibrationAvgSmallCap;


        string ResetSettleDataString;
        string ResetSettleHeaderString;

        /// <summary>
        /// Ten candidate times, falling from 50 to 5 in steps of 5.
        /// </summary>
        ushort[] ResetSettleTimePattern = { 50, 45, 40, 35, 30, 25, 20, 15, 10, 5 };

        /// <summary>
        /// One array per tried time, plus one average per array, for settle and reset sweeps.
        /// </summary>
        List<double[]> settleTimeData;
        List<double[]> resetTimeData;
        List<double> settleTimeAvg;
        List<double> resetTimeAvg;

        ushort settleTimeResult;
        ushort resetTimeResult;

		/// <summary>
		/// Built fresh on each save from the operator input boxes and placed first in every row.
		/// </summary>
		string setupHeaderString;
		string setupDataString;
		
		/// <summary>
		/// Stops a second File() call from starting while a save is running.
		/// </summary>
		bool SaveInProcess = false;

        bool rev3 = true;

        // controls
        TabPage ContinuityTab;
        TabPage ActuatorTab;
        TabPage HighVoltageTab;
        TabPage GatesTab;
        Button KeithleyStopButton;
        Button KeithleyRunButton;
        Label label7;
        Label label8;
        NationalInstruments.UI.WindowsForms.Switch KeithleyModeSwitch;
        Label label9;
        NumericEdit KeithleyOutputLevel;
        TabPage KeithleyManualTab;
        DataGridView ContinuityDataGrid;
        valbezaLED ContinuityLED;
        Label label10;
        Button RunContinuityButton;
        Button RunActuatorButton;
        valbezaLED ActuatorLED;
        Label label11;
        DataGridView ActuatorDataGrid;
        DataGridView HighVoltageDataGrid;
        Button RunHighVoltageButton;
        valbezaLED HighVoltageLED;
        Label label12;
        TabPage CalibrationCheckTab;
        DataGridView GatesDataGrid;
        Button RunGatesButton;
        valbezaLED GatesLED;
        Label label13;
        Button RunCalibrationCheckButton;
        valbezaLED CalibrationCheckLED;
        Label label14;
        Button EditAcceptanceCriteriaFile;
        SaveFileDialog ReportSave;
        TabPage ZeroCurrentTab;
        DataGridViewTextBoxColumn ContinuitySourceColumn;
        DataGridViewTextBoxColumn ContinuityResultColumn;
        DataGridViewTextBoxColumn HighVoltageOutputVoltageColumn;
        DataGridViewTextBoxColumn HighVoltageInternalReadbackColumn;
        DataGridViewTextBoxColumn HighVoltageInternalPctErrorColumn;
        DataGridViewTextBoxColumn HighVoltageExternalReadbackColumn;
        DataGridViewTextBoxColumn HighVoltageExternalPctErrorColumn;
        DataGridViewTextBoxColumn ActuatorTestColumn;
        DataGridViewTextBoxColumn ActuatorResultColumn;
        DataGridViewTextBoxColumn GatesGateColumn;
        DataGridViewTextBoxColumn GatesResultColumn;
        ScatterGraph CalibrationCheckGraph;
        ScatterPlot CalibrationCheckDataPlot;
        XAxis xAxis1;
        YAxis yAxis1;
        ScatterPlot CalibrationCheckLimitHighPlot;
        ScatterPlot CalibrationCheckLimitLowPlot;
        ScatterGraph ZeroCurrentNoiseSmallCapGraph;
        ScatterPlot ZeroCurrentNoiseSmallCapDataPlot;
        XAxis xAxis2;
        YAxis yAxis2;
        ScatterPlot ZeroCurrentNoiseSmallCapLimitHighPlot;
        ScatterPlot ZeroCurrentNoiseSmallCapLimitLowPlot;
        Button RunZeroCurrentNoiseButton;
        valbezaLED ZeroCurrentNoiseLED;
        Label label15;
        ScatterGraph ZeroCurrentNoiseBigCapGraph;
        ScatterPlot ZeroCurrentNoiseBigCapDataPlot;
        XAxis xAxis3;
        YAxis yAxis3;
        ScatterPlot ZeroCurrentNoiseBigCapLimitHighPlot;
        ScatterPlot ZeroCurrentNoiseBigCapLimitLowPlot;
        TabPage ExternalCalibrationTab;
        ScatterGraph ExternalCalibrationBigCapGraph;
        ScatterPlot ExternalCalibrationBigCapDataPlot;
        XAxis xAxis4;
        YAxis yAxis4;
        ScatterPlot ExternalCalibrationBigCapLimitHighPlot;
        ScatterPlot ExternalCalibrationBigCapLimitLowPlot;
        ScatterGraph ExternalCalibrationSmallCapGraph;
        ScatterPlot ExternalCalibrationSmallCapDataPlot;
        XAxis xAxis5;
        YAxis yAxis5;
        ScatterPlot ExternalCalibrationSmallCapLimitHighPlot;
        ScatterPlot ExternalCalibrationSmallCapLimitLowPlot;
        Button RunExternalCalibrationButton;
        valbezaLED ExternalCalibrationLED;
        Label label16;
        CheckBox EnableHVCheck;
        ScatterPlot ZeroCurrentAverageBigCapDataPlot;
        ScatterPlot ZeroCurrentAverageBigCapLimitHighPlot;
        ScatterPlot ZeroCurrentAverageBigCapLimitLowPlot;
        ScatterPlot ZeroCurrentAverageSmallCapDataPlot;
        ScatterPlot ZeroCurrentAverageSmallCapLimitHighPlot;
        ScatterPlot ZeroCurrentAverageSmallCapLimitLowPlot;
        CheckBox Rev3Check;

        IContainer components = null;
        /// <summary>
        /// Read from the Board section of the ini file and sent before calibration saves and
        /// max-bias writes.
        /// </summary>
        UInt16 password;

		public VALBEZA_I3200BoardTester()
		{
			// The InitializeComponent() call is required for Windows Forms (Visual)
			// designer support.
			InitializeComponent();

            // Without testparameters.ini nothing is initialized, no instrument object is created,
            // and the whole control is disabled.
            if (System.IO.File.Exists(Application.StartupPath + "\\testparameters.ini"))
            {
                keithley = new Keithley238(0, 16);
                InitializeSetup();
                InitializeTabs();
                UpdateParameters();
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
		}

        /// <summary>
        /// All tolerances come from the I3200 section, the password from the Board section. A
        /// missing or non-numeric entry throws, and values before it stay assigned while values
        /// after it keep their old contents.
        /// </summary>
        void UpdateParameters()
        {
            try
            {
                // Same path that the constructor and SetM10 test for existence.
                IniFile iniFile = new IniFile(Application.StartupPath + "\\testparameters.ini");

                dataFilePath = iniFile.IniReadValue("I3200", "dataFilePath");
                reportFileFolder = iniFile.IniReadValue("I3200", "reportFileFolder");
                // Convert.ToBoolean accepts only "True" or "False" in any letter case; other text
                // throws FormatException and ends up in the catch.
                includeDataHeaders = Convert.ToBoolean(iniFile.IniReadValue("I3200", "includeDataHeaders"));
                HV_Internal_FullScaleTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "HV_Internal_FullScaleTolerance"));
                HV_Internal_CommandTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "HV_Internal_CommandTolerance"));
                HV_External_FullScaleTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "HV_External_FullScaleTolerance"));
                HV_External_CommandTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "HV_External_CommandTolerance"));
                CalibrationCheck_HighTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "CalibrationCheck_HighTolerance"));
                CalibrationCheck_LowTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "CalibrationCheck_LowTolerance"));
                ZeroCurrentNoise_BigCap_Tolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ZeroCurrentNoise_BigCap_Tolerance"));
                ZeroCurrentNoise_SmallCap_Tolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ZeroCurrentNoise_SmallCap_Tolerance"));
                ZeroCurrentAverage_BigCap_HighTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ZeroCurrentAverage_BigCap_HighTolerance"));
                ZeroCurrentAverage_BigCap_LowTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ZeroCurrentAverage_BigCap_LowTolerance"));
                ZeroCurrentAverage_SmallCap_HighTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ZeroCurrentAverage_SmallCap_HighTolerance"));
                ZeroCurrentAverage_SmallCap_LowTolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ZeroCurrentAverage_SmallCap_LowTolerance"));
                ExternalCalibration_BigCap_Tolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ExternalCalibration_BigCap_Tolerance"));
                ExternalCalibration_SmallCap_Tolerance = Convert.ToDouble(iniFile.IniReadValue("I3200", "ExternalCalibration_SmallCap_Tolerance"));
                // Values above 65535 or below 0 throw OverflowException and are reported like any
                // other ini error.
                password = Convert.ToUInt16(iniFile.IniReadValue("Board", "password"));
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("testparameters.ini file error."), false);
            }
        }
		
		void InitializeTabs()
		{
			InitializeContinuity();
			InitializeActuator();
			InitializeHighVoltage();
			InitializeGates();
            InitializeCalibrationCheck();
            InitializeZeroCurrentNoise();
            InitializeExternalCalibration();
            InitializeResetSettle();
			// Eleven entries: the first tab keeps its current colour and every other tab goes back
			// to the default control colour.
			TabColors = new Color[]{
				TabColors[0],
				SystemColors.Control,
				SystemColors.Control,
				SystemColors.Control,
				SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control
			};
            TesterTabControl.Refresh();
		}
		
		public void SetM10(VALBEZA_M10Board M10) {
            // Runs the same ini check and initialization as the constructor, so attaching the M10
            // also rebuilds the instrument object and resets all tabs and tolerances.
            if (System.IO.File.Exists(Application.StartupPath + "\\testparameters.ini"))
            {
                keithley = new Keithley238(0, 16);
                InitializeSetup();
                InitializeTabs();
                UpdateParameters();
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
			m10 = M10;
			// Hooks are attached after the board reference is stored, because the handlers act on
			// events raised by that object.
			HookM10Events();
		}
		
		public void SetI3200(VALBEZA_I3200Board i3200) {
			this.i3200 = i3200;
			HookI3200Events();
		}

		public void SetB10(VALBEZA_B10Board b10) {
			this.b10 = b10;
			HookB10Events();
		}

		void HookM10Events()
		{
			// All five M10 command acknowledgements go to one handler, so the caller cannot tell
			// which of them answered.
			m10.SetDigitalIn += new PSIElement.CommandReceived(m10_ResponseIn);
			m10.SetAnalogIn += new PSIElement.CommandReceived(m10_ResponseIn);
			m10.SetRangeIn += new PSIElement.CommandReceived(m10_ResponseIn);
			m10.CalibrateIn += new PSIElement.CommandReceived(m10_ResponseIn);
			m10.InitiateIn += new PSIElement.CommandReceived(m10_ResponseIn);
			m10.DeviceIOIn += new VALBEZA_M10Board.DeviceIOInDelegate(m10_DeviceIOIn);
		}
		
		/// <summary>
		/// Every I3200 command acknowledgement shares i3200_ResponseIn; only bias reads,
		/// calibration data and IO frames have their own handlers.
		/// </summary>
		void HookI3200Events() {
			i3200.SetContinuityIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.DeviceIOIn += new VALBEZA_I3200Board.DeviceIOInDelegate(i3200_DeviceIOIn);
			i3200.ActuateRelayIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.SetExternalBiasIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.SetExternalBiasMaxIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.ExternalBiasIn += new PSIElement.DataIn(i3200_ExternalBiasIn);
			i3200.SetPasswordIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.CalibrateIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.DeviceCalibrationIn += new VALBEZA_I3200Board.GetCalibrationDelegate(i3200_DeviceCalibrationIn);
			i3200.SetCapacitorIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.RangePeriodIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.SetResetTimeIn += new PSIElement.CommandReceived(i3200_ResponseIn);
			i3200.InitiateIn += new PSIElement.CommandReceived(i3200_ResponseIn);
		}

		/// <summary>
		/// Only signals that a reply came in. The calibration payload is dropped, and ResponseError
		/// keeps the None that the caller set.
		/// </summary>
		void i3200_DeviceCalibrationIn(VALBEZA_I3200Board.DeviceCalibrationPacked calibration)
		{
			ResponseIn = true;
		}

		void i3200_ExternalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data) {
			if (errorCode == VALBEZABoard.ErrorCodes.None)
				i3200BiasReadback = data;
			ResponseError = errorCode;
			ResponseIn = true;
		}

		/// <summary>
		/// Frames that arrive while no capture is requested are discarded.
		/// </summary>
		void i3200_DeviceIOIn(VALBEZA_I3200Board.DeviceDataOut io) {	
			if (Collecti3200IO) {
				i3200IOState = io;
				Collecti3200IO = false;
				i3200IOCollected = true;
			}
		}

		void i3200_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
		{
			ResponseError = errorCode;
			ResponseIn = true;
		}

		/// <summary>
		/// Sets the shared latch as well as the B10-specific one, so an I3200 wrapper that is
		/// waiting would also accept a B10 reply.
		/// </summary>
		void b10_ResponselIn(VALBEZABoard.ErrorCodes errorCode)
		{
			ResponseError = errorCode;
			ResponseIn = true;
			B10ResponseIn = true;
		}
		
		void HookB10Events()
		{
			b10.SetDigitalIn += new PSIElement.CommandReceived(b10_ResponselIn);
		}
		
    	TestErrors SetTestMux(int channel) {
    		if (channel > 31)
    			return TestErrors.BadArgument;
    		else if (channel < 0) {
    			if (!SetB10Digital(5, true))
					return TestErrors.CommsError;
      		}
    		else {
	    		if (!SetB10Digital(5, false))
					return TestErrors.CommsError;
	    		
	    		// Maps each channel index to the five-bit code for the mux lines; all 32 codes
	    		// 0..31 appear exactly once.
	    		byte[] decoder = new byte[32] {20, 21, 22, 23, 19, 18, 17, 16, 28, 29, 30, 31, 27, 26, 25, 24, 4, 5, 6, 7, 3, 2, 1, 0, 12, 13, 14, 15, 11, 10, 9, 8};
	    		byte bitMask = 0x01;
	    		for (byte i = 0; i < 5; i++) {
	    			if (!SetB10Digital(i, (decoder[channel] & bitMask) == bitMask))
						return TestErrors.CommsError;
	    			bitMask *= 2;
	      		}
      		}
    		
    		return TestErrors.None;
	    }
	    
	    /// <summary>
	    /// Every board wrapper in this class follows one pattern. It clears the shared ResponseIn
	    /// and ResponseError flags, sends the command, then polls every 10 ms until an event
	    /// handler sets ResponseIn or MasterTimeout * 10 ms pass. Only one command may be
	    /// outstanding at a time, because a late reply to an earlier command would satisfy this
	    /// wait. The B10 write waits for the B10's own reply (B10ResponseIn): the loop's HIGH queue
	    /// holds one message, so a write sent while the last one is still queued is dropped, and
	    /// the I3200 replies that set ResponseIn include the window's once-a-second bias reads.
	    /// </summary>
	    bool SetB10Digital(byte channel, bool data) {
			B10ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			b10.SetDigital(channel, data, true, PSIMessagePriority.HIGH);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	// The timeout is MasterTimeout * 10 ms; if MasterTimeout were 100, the wait would give
	    	// up after 1000 ms.
	    	while (!B10ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		// A timeout and an error reply both return false; the caller cannot tell them apart.
    		return B10ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
	    }
	    
	    /// <summary>
	    /// Uses the capacitor field as a "value received" marker. Once it is non-null, later calls
	    /// return true without asking the board again.
	    /// </summary>
	    bool GetI3200Value() {
			if (i3200.value.capacitor != null)
				return true;
			
			// The reply is not tracked through ResponseIn; the loop below watches the board
			// object's value field until it gets filled.
			i3200.GetValue(true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (i3200.value.capacitor == null && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
			return i3200.value.capacitor != null;
    	}
    	
	    /// <summary>
	    /// The type is sent as a single byte.
	    /// </summary>
	    bool SetI3200TriggerConnector(VALBEZA_I3200Board.TriggerConnector type) {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.SetTriggerConnector((byte)type, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
    	}
    	
	    /// <summary>
	    /// The last two byte arguments are fixed at 2 and 1 for every call made here.
	    /// </summary>
	    bool SetI3200ResetTime(ushort resetTime, ushort settleTime, ushort setupTime) {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.SetResetTime(resetTime, settleTime, setupTime, (byte)2, (byte)1, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
    	} 
    	
	    /// <summary>
	    /// Many wrappers below chain this after their own acknowledgement, so each of those
	    /// settings costs two round trips.
	    /// </summary>
	    bool InitiateI3200() {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.Initiate(PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
    	}
    	
	    /// <summary>
	    /// Two commands in sequence. The password has to be acknowledged without error before the
	    /// save is sent; if the first step fails, the second is never sent.
	    /// </summary>
	    bool SaveI3200Calibration() {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			// These two waits poll every 1 ms instead of 10 ms.
			i3200.SetPassword(password, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(1);
    		if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
    			return false;
    		
			// The latch is cleared again so the save step needs a reply of its own and is not
			// satisfied by the password acknowledgement.
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.SaveCalibration(true, PSIMessagePriority.MEDIUM);
	    	startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(1);
    		if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
    			return false;
    		
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
    	}

        bool SetI3200Period(float period)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            i3200.SetIntegrationPeriod(period, 0, true, PSIMessagePriority.MEDIUM);
            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            // Short-circuit evaluation sends Initiate only when the period write was acknowledged
            // without error.
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None && InitiateI3200();
        }

        bool SetI3200Capacitor(byte capacitor)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            i3200.SetCapacitor(capacitor, true, PSIMessagePriority.MEDIUM);
            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None && InitiateI3200();
        }
    	
	    /// <summary>
	    /// When max is true, the password is sent first, and that path includes its own Initiate
	    /// round trip.
	    /// </summary>
	    bool SetI3200Voltage(bool max, short volts) {
			if (max && !SetI3200Password())
				return false;
			
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			if (max)
				i3200.SetBias(VALBEZA_I3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, volts, true, PSIMessagePriority.MEDIUM);
			else
				i3200.SetBias(VALBEZA_I3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, volts, true, PSIMessagePriority.MEDIUM);			
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		// After an error reply it blocks, with no time limit, until the board object reports
    		// nothing pending, and then returns false.
    		if (ResponseError != VALBEZABoard.ErrorCodes.None)
				while (i3200.Pending)
					Thread.Sleep(1);
    		
    		// A successful bias write is followed by Initiate, as with the other setting wrappers.
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None && InitiateI3200();
    	}
    	
	    /// <summary>
	    /// Starts a calibration, waits for the board to finish, then asks for the calibration data.
	    /// The result is true only if the first and last commands were both acknowledged.
	    /// </summary>
	    bool GetI3200Calibration() {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			// Only the acknowledgement of the start command is awaited here, not the end of the
			// calibration.
			i3200.Calibrate(false, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(1);
    		if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
    			return false;
    		
    		// A fixed 3 s pause comes before the Pending check.
    		Thread.Sleep(3000);
        	startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	// Waits at most 60 s for pending traffic to clear. Once that limit passes, the code
	    	// goes ahead to the read even if messages are still pending.
	    	while (i3200.Pending && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < 60000)
				Thread.Sleep(1);

			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			// The reply comes through i3200_DeviceCalibrationIn, which sets ResponseIn but never
			// ResponseError.
			i3200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
	    	startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(1);
    		if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
    			return false;
    		
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
    	}
    	
	    /// <summary>
	    /// When this succeeds, the value is in i3200BiasReadback, written by i3200_ExternalBiasIn.
	    /// </summary>
	    bool GetI3200Voltage() {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.ReadExternalBias(true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
    	}
    	
	    /// <summary>
	    /// Needs the acknowledgement and a following Initiate; failing either returns false.
	    /// </summary>
	    bool SetI3200Continuity(bool state) {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.SetContinuity(state, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None  && InitiateI3200();
    	}
    	
	    bool SetI3200Password() {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.SetPassword(password, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		// SetI3200Voltage relies on this Initiate as well, so a max-bias write sends password,
    		// Initiate, bias and Initiate again.
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None  && InitiateI3200();
    	}
    	
	    /// <summary>
	    /// Follows the same acknowledge-then-Initiate pattern as the continuity wrapper.
	    /// </summary>
	    bool ActuateI3200Relay(bool state) {
			ResponseIn = false;
			ResponseError = VALBEZABoard.ErrorCodes.None;
			i3200.ActuateRelay(state, true, PSIMessagePriority.MEDIUM);
	    	long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
	    	while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
				Thread.Sleep(10);
    		return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None && InitiateI3200();
    	}

        #region Inherited Functions
        /// <summary>
        /// Always reports success. The only failure path is an exception from the initialization
        /// calls.
        /// </summary>
        protected override bool Reset()
		{
			InitializeSetup();
			// The first tab's colour is cleared before InitializeTabs, which copies slot 0
			// forward, so after a reset every tab has the default colour.
			TabColors[0] = SystemColors.Control;
			InitializeTabs();
            // Invoke runs the change on the control's own thread, so this line also works when
            // Reset is called from a worker thread.
            Invoke((MethodInvoker)(() => FileButton.Enabled = false));
			return true; // always returns success
		}
		
		// function to save both files
		protected override bool File() {
			// A save already in progress makes this call return false without writing anything.
			if (SaveInProcess)
				return false;
			
			SaveInProcess = true;
			
			// The ini file is read again first, so changes to the data path, report folder or
			// header setting apply without restarting.
			UpdateParameters();
			
			// Both results go into variables before they are combined, so the data file is written
			// even when the report save fails.
			bool report = SaveReport();
			bool file = SaveDataFile();
			
			SaveInProcess = false;
			
			return report && file;
		}
        #endregion
        
        #region Save Data File
		/// <summary>
		/// Builds the header row and the data row in the same test order so their columns line up,
		/// then appends them to dataFilePath.
		/// </summary>
		bool SaveDataFile() {
			try {
			
		//**************************** Write data file ****************************//
				// write header strings
				setupHeaderString = "tester,device_type,serial_number,date,time,";
				// Operator text is inserted as is, so a comma in any input box adds an extra
				// column to the row.
				setupDataString = TesterInput.Text + "," + DeviceTypeInput.Text + "," + SerialNumberInput.Text + "," + DateInput.Text + "," + TimeInput.Text + ",";
				
				// Each test's header and data strings carry their own trailing comma; TrimEnd
				// removes the comma only from the last piece.
				string headerString = setupHeaderString + ContinuityHeaderString + ActuatorHeaderString;
				if (runHV)
					headerString += HighVoltageHeaderString;
				// A null ExternalCalibration string would throw at this call; the catch below
				// would then report the save as failed.
				headerString += GatesHeaderString + CalibrationCheckHeaderString + ZeroCurrentNoiseHeaderString + ExternalCalibrationHeaderString.TrimEnd(',');
				
				string dataString = setupDataString + ContinuityDataString + ActuatorDataString;
				if (runHV)
					dataString += HighVoltageDataString;
				dataString += GatesDataString + CalibrationCheckDataString + ZeroCurrentNoiseDataString + ExternalCalibrationDataString.TrimEnd(',');
				
                // create output file object to append data to the file
                System.IO.StreamWriter outputFile = new System.IO.StreamWriter(dataFilePath, true);
                // check if headers are to be written
                if (includeDataHeaders) { // write headers
                    // Headers are written on every save when enabled, so a file saved several
                    // times holds one header line before each data row.
                    outputFile.Write(headerString + "\r\n");
       			}
                // Rows end with CRLF, and the StreamWriter opened with append true creates the
                // file if it does not exist.
                outputFile.Write(dataString + "\r\n"); // write test values
                outputFile.Close();
                return true;
            }
            catch (Exception)
            {
                // Any exception, including a bad path or a file locked by another program, ends
                // here and returns false to File().
                MessageBox.Show(this, "Could not save data file.", "Error");
                return false;
            }
		}
		#endregion
	}
}
