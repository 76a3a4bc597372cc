/*
 * Hosts the main diagnostic window, and its constructor brings up each connection the form depends
 * on in a fixed order. The PBSDR and BDS RPC servers are initialized and their events subscribed
 * first. An RpcClient must then read the globals and find the SC service, or the process exits.
 * Next the designer controls are built, and only after that are the two servers started. A first
 * command-line argument of FACTORY creates and starts the SCT link and a TestManager that shares
 * the same client; without it the SCT tab is removed. TestManager state events are forwarded onto
 * the UI thread.
 */
using GatewayClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
namespace GatewayDiagnostic
{
	/// <summary>
	/// Main diagnostic window.
	/// </summary>
	public partial class GatewayDiagnosticGUI : Form
	{
        /// <summary>
        /// Passed to SetPlotRanges once in the constructor, so the plot ranges start out scaled to
        /// this full-scale current in amperes.
        /// </summary>
        const double fullScaleCurrent = 0.000001; // (A) = 1 uA
        string selectedFile = null;
		bool runStartLoop   = false;
        bool clientInUse    = false;
		bool errorBoxShown = false;
        bool xyPlotMode     = true;
        bool mapLoaded = false;
		/// <summary>
		/// Held true from just before InitializeComponent until the default bank selections, menu
		/// check and room selection have been made. It is cleared before the factory-mode setup, so
		/// the offset combo selections at the end of the constructor are made with it false.
		/// </summary>
		bool settingValues  = false;
        bool parsing = false;
        bool setupSent = false;
        bool dataReceivedFlag = false;
		RpcClient.CommandEntry[] dataOut;
		DatabaseEntry[] dataIn;
		CheckBox[] timePlotChecks;
		/// <summary>
		/// Starts as SC_ERROR until a real status is read from the controller.
		/// </summary>
		RpcClient.ScanControllerState scState = RpcClient.ScanControllerState.SC_ERROR;
		/// <summary>
		/// Single RPC client, created with the user name diaguser. The constructor uses it to read
		/// the globals and check for the SC service, and in factory mode the same instance is
		/// handed to the TestManager, so both work through one client object.
		/// </summary>
		RpcClient client;
		RpcClient.OutputSet outputSet;
		DatabaseEntry[] dataEntries;
		/// <summary>
		/// Near the end of the constructor its nozzle-entrance data is flagged as not available, in
		/// both factory and normal mode.
		/// </summary>
		FullUpdateSetManaged updateSet;
        /// <summary>
        /// Read once at startup. A timesliceDuration of -1 is taken as a failed read and ends the
        /// program before the window is built.
        /// </summary>
        RpcClient.Globals globals;
		bool gettingStatus = false;
		bool closing = false;
        double[] xVals = null;
        long beginTime = 0;
        long beginGetLastSpotPositionTime = 0;
        /// <summary>
        /// Set only when the first argument after the program path equals FACTORY (ordinal,
        /// case-sensitive string comparison). It decides whether the SCT objects and the
        /// TestManager are created at all.
        /// </summary>
        bool factoryMode = false;
        /// <summary>
        /// Created and started only in factory mode. In normal mode this and scTestManager keep
        /// their default null value.
        /// </summary>
        private SCT sct;
        private TestManager scTestManager;
        SCT.SCTStatusRead_m sctStatusRead;
        /// <summary>
        /// Lock objects for the SCT status read and write structures. Both are created only in
        /// factory mode, together with sctStatusWrite.
        /// </summary>
        object sctStatusReadLock;
        SCT.SCTStatusWrite_m sctStatusWrite;
        object sctStatusWriteLock;
        long sctUpdateTime = 0;
        /// <summary>
        /// In factory mode this holds 32 values, one per index: element i holds i, from 0 through
        /// 31.
        /// </summary>
        double[] sctStripXValues;
        private NationalInstruments.UI.WindowsForms.Led ClientStartedLED;
        private Button PrepareButton;
        private Button StartButton;
        private Button CancelButton;
        private OpenFileDialog MapFileDialog;
        private Label SGCUStatusLabel;
        private Label ScanControllerStatusLabel;
        private System.Windows.Forms.Timer StatusUpdateTimer;
        private NationalInstruments.UI.WindowsForms.ScatterGraph DataGraph;
        private NationalInstruments.UI.ScatterPlot XYReadbackPlot;
        private NationalInstruments.UI.XAxis xAxis1;
        private NationalInstruments.UI.YAxis yAxis1;
        private NationalInstruments.UI.ScatterPlot XYCommandPlot;
        private Button SaveDataButton;
        private SaveFileDialog DataFileDialog;
        private GroupBox SGCUStatusBox;
        private Label label2;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_xsmps_current_command_edit;
        private Label label4;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_beam_current_command_edit;
        private Label label10;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_ysmps_voltage_readback_edit;
        private Label label11;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_xsmps_voltage_readback_edit;
        private Label label6;
        private Label label7;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_dose_readback_edit;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_ysmps_current_readback_edit;
        private Label label8;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_xsmps_current_readback_edit;
        private Label label9;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_beam_current_readback_edit;
        private Label label5;
        private Label label3;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_dose_command_edit;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_ysmps_current_command_edit;
        protected Panel panel1;
        protected Label DeviceLabel;
        protected Label label42;
        protected Label label43;
        protected PrivoVan.ColorProgressBar CommunicationBar;
        protected NationalInstruments.UI.WindowsForms.Led ErrorLED;
        protected Label label12;
        protected GrayIris.Utilities.UI.Controls.YaTabPage SCDTabPage;
        protected GrayIris.Utilities.UI.Controls.YaTabControl PagesTabControl;
        protected Panel JaggedEdgePanel;
        protected Label label13;
        private Button ClearErrorsButton;
        private Label label1;
        private NationalInstruments.UI.WindowsForms.NumericEdit ResponseTimeEdit;
        private NationalInstruments.UI.ScatterPlot XCurrentCommandPlot;
        private NationalInstruments.UI.ScatterPlot YCurrentCommandPlot;
        private NationalInstruments.UI.ScatterPlot XCurrentReadbackPlot;
        private NationalInstruments.UI.ScatterPlot YCurrentReadbackPlot;
        private NationalInstruments.UI.ScatterPlot XVoltageReadbackPlot;
        private NationalInstruments.UI.ScatterPlot YVoltageReadbackPlot;
        private NationalInstruments.UI.ScatterPlot BeamCurrentCommandPlot;
        private NationalInstruments.UI.ScatterPlot DoseReadbackPlot;
        private NationalInstruments.UI.ScatterPlot DoseRateReadbackPlot;
        private Label MapLoadedLabel;
        private NationalInstruments.UI.ScatterPlot XYUpdatePlot;
        private GroupBox groupBox7;
        private Label label22;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_fieldy_readback_edit;
        private Label label23;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_fieldx_readback_edit;
        private Label label16;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_ysmps_voltage_readback_edit;
        private Label label17;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_xsmps_voltage_readback_edit;
        private Label label18;
        private Label label19;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_dose_rate_readback_edit;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_ysmps_current_readback_edit;
        private Label label20;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_xsmps_current_readback_edit;
        private GroupBox RCUStatusBox;
        private Label RCUStatusLabel;
        private NationalInstruments.UI.ScatterPlot BeamCurrentReadbackPlot;
        private GroupBox FCUStatusBox;
        private Label FCUStatusLabel;
        private GroupBox FCULiveDataGroupBox;
        private Label label26;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_ydose_readback_edit;
        private Label label28;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_xdose_readback_edit;
        private Label label29;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_doserate_readback_edit;
        private Label label24;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_ywidth_readback_edit;
        private NationalInstruments.UI.WindowsForms.ScatterGraph XAxisGraphFCU;
        private NationalInstruments.UI.ScatterPlot scatterPlot2;
        private NationalInstruments.UI.XAxis xAxis3;
        private NationalInstruments.UI.YAxis yAxis3;
        private Label label25;
        private Label label21;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_xwidth_readback_edit;
        private NationalInstruments.UI.WindowsForms.ScatterGraph PositionGraphFCU;
        private NationalInstruments.UI.ScatterPlot scatterPlot1;
        private NationalInstruments.UI.XAxis xAxis2;
        private NationalInstruments.UI.YAxis yAxis2;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_xposition_readback_edit;
        private Label label27;
        private NationalInstruments.UI.WindowsForms.NumericEdit fcu_yposition_readback_edit;
        private NationalInstruments.UI.WindowsForms.ScatterGraph YAxisGraphFCU;
        private NationalInstruments.UI.ScatterPlot scatterPlot3;
        private NationalInstruments.UI.XAxis xAxis4;
        private NationalInstruments.UI.YAxis yAxis4;
        private Label label31;
        private NationalInstruments.UI.WindowsForms.NumericEdit rcu_dose_readback_edit;
        private Label label32;
        private NationalInstruments.UI.WindowsForms.NumericEdit sgcu_dose_rate_readback_edit;
        private Label label33;
        private NationalInstruments.UI.WindowsForms.NumericEdit UpdateEdit;
        private GroupBox LiveDataGroupBox;
        private TabControl LiveDataTabControl;
        private TabPage SGCULiveDataTab;
        private TabPage RCULiveDataTab;
        private TabPage FCULiveDataTab;
        private RichTextBox ErrorCauseLabel;
        private Panel RCUContainer;
        private Panel FCUContainer;
        private Panel SGCUContainer;
        private GrayIris.Utilities.UI.Controls.YaTabPage DebugTabPage;
        private GrayIris.Utilities.UI.Controls.YaTabPage SCTTabPage;
        private TabControl SCTTabControl;
        private TabPage SCTDataTab;
        private NationalInstruments.UI.WindowsForms.Led SCTStatusLED;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTLastErrorEdit;
        private Label SCTLastErrorLabel;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTErrorsEdit;
        private Label SCTErrorsLabel;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTStatusMessagesSentEdit;
        private Label label36;
        private Label label30;
        private GroupBox groupBox1;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTErrorEdit;
        private Label label38;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTTimesliceEdit;
        private Label label37;
        private GroupBox SCTStripDacGroupBox;
        private NationalInstruments.UI.WindowsForms.NumericEditArray SCTXStripDacEditArray1;
        private NationalInstruments.UI.WindowsForms.ScatterGraph SCTXStripDacPlot;
        private NationalInstruments.UI.ScatterPlot scatterPlot5;
        private NationalInstruments.UI.XAxis xAxis6;
        private NationalInstruments.UI.YAxis yAxis6;
        private NationalInstruments.UI.WindowsForms.ScatterGraph SCTYStripDacPlot;
        private NationalInstruments.UI.ScatterPlot scatterPlot4;
        private NationalInstruments.UI.XAxis xAxis5;
        private NationalInstruments.UI.YAxis yAxis5;
        private TabPage SCTSetupTab;
        private NationalInstruments.UI.WindowsForms.NumericEditArray SCTXStripDacEditArray2;
        private GroupBox SCTCalibrationGroupBox;
        private GroupBox SCTDACGroupBox;
        private GroupBox SCTADCGroupBox;
        private NationalInstruments.UI.WindowsForms.NumericEditArray SCTAdcEditArray;
        private NationalInstruments.UI.WindowsForms.NumericEditArray SCTDacEditArray;
        private Label SCTStripDacXLabel2;
        private Label SCTStripDacXLabel1;
        private GroupBox groupBox11;
        private Label label41;
        private Label label44;
        private NationalInstruments.UI.WindowsForms.NumericEditArray numericEditArray7;
        private NationalInstruments.UI.WindowsForms.NumericEditArray numericEditArray8;
        private NationalInstruments.UI.WindowsForms.NumericEditArray numericEditArray9;
        private Label SCTStripDacXLabel4;
        private Label SCTStripDacXLabel3;
        private Panel panel2;
        private Panel panel3;
        private ComboBox SCTYStripDacBankSelect;
        private Label SCTStripDacYLabel4;
        private Label SCTStripDacYLabel1;
        private Label SCTStripDacYLabel3;
        private NationalInstruments.UI.WindowsForms.NumericEditArray SCTYStripDacEditArray1;
        private Label SCTStripDacYLabel2;
        private NationalInstruments.UI.WindowsForms.NumericEditArray SCTYStripDacEditArray2;
        private ComboBox SCTXStripDacBankSelect;
        private GroupBox SCTFiberPassThruGroupBox;
        private CheckBox SCTFiberRCUCheck;
        private CheckBox SCTFiberSGCUCheck;
        private CheckBox SCTFiberSGCUI3200SyncCheck;
        private CheckBox SCTFiberF100ToM10CCheck;
        private CheckBox SCTFiberFCUCheck;
        private Label label53;
        private Label label51;
        private Label label52;
        private GroupBox SCTPowerGroupBox;
        private CheckBox SCTPowerFCUCheck;
        private CheckBox SCTPowerRCUCheck;
        private CheckBox SCTPowerSGCUCheck;
        private GroupBox SCTLoopbackGroupBox;
        private CheckBox SCTLoopbackADCToStripCheck;
        private CheckBox SCTLoopbackADCToDACPrimaryCheck;
        private Label label40;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTLoopbackBeamWidthEdit;
        private Label label39;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTLoopbackCentroidShiftGainEdit;
        private Button SCTUpdateCalibrationButton;
        private Button SCTEditCalibrationButton;
        private Label label45;
        private NationalInstruments.UI.WindowsForms.NumericEdit SCTSelectedDACForCalibrationEdit;
        private ContextMenuStrip DataGraphMenu;
        private ToolStripMenuItem xSMPSCurrentCMDToolStripItem;
        private ToolStripMenuItem ySMPSCurrentCMDToolStripMenuItem;
        private ToolStripMenuItem xSMPSCurrentRDBKToolStripMenuItem;
        private ToolStripMenuItem ySMPSCurrentRDBKToolStripMenuItem;
        private ToolStripMenuItem xSMPSVoltageRDBKToolStripMenuItem;
        private ToolStripMenuItem ySMPSVoltageRDBKToolStripMenuItem;
        private ToolStripMenuItem beamCurrentCMDToolStripMenuItem;
        private ToolStripMenuItem doseRDBKToolStripMenuItem;
        private ToolStripMenuItem doseRateRDBKToolStripMenuItem;
        private ToolStripMenuItem xSMPSCurrentVsYSMPSCurrentToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private TabPage SCTMainTab;
        private Button RepeatMapStopButton;
        private Button RepeatMapRunButton;
        private Label label15;
        private NationalInstruments.UI.WindowsForms.NumericEdit ManualSCDNumFailuresEdit;
        private Label label14;
        private NationalInstruments.UI.WindowsForms.NumericEdit ManualSCDNumTimesRunEdit;
        private Label label46;
        private NationalInstruments.UI.WindowsForms.Led RepeatMapRunLED;
        private GroupBox groupBox8;
        private Label FunctionalStateLabel;
        private GroupBox groupBox10;
        private Label ABDStateLabel;
        private GroupBox groupBox9;
        private Label OPStateLabel;
        private Label label34;
        private Button UpdateTuningIntegrationTimeButton;
        private CheckBox SCTFiberSGCUToRCUFCUCheck;
        private GroupBox ErrorTestGroupBox;
        private Label label35;
        private NationalInstruments.UI.WindowsForms.Led ErrorTestLED;
        private Button StopErrorTestButton;
        private Button RunErrorTestButton;
        private OpenFileDialog TestDefinitionFileDialog;
        private Button CalibrationOffButton;
        private CheckBox XDRPrepareCheck;
        private Button ClearErrorTestLiveLogButton;
        private RichTextBox ErrorTestLiveLog;
        private Label label48;
        private TextBox ErrorTestSiteEdit;
        private Label label47;
        private TextBox ErrorTestTesterEdit;
        private SaveFileDialog ErrorTestReportSaveDialog;
        private GroupBox RepeatMapGroupBox;
        private Label label49;
        private RichTextBox ErrorTestDescriptionEdit;
        private GroupBox groupBox2;
        private Label NECUStatusLabel;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabControl FCU_NECU_DisplayTabControl;
        private TabPage FCUDisplayTab;
        private TabPage NECUDisplayTab;
        private NationalInstruments.UI.WindowsForms.ScatterGraph XAxisGraphNECU;
        private NationalInstruments.UI.ScatterPlot scatterPlot6;
        private NationalInstruments.UI.XAxis xAxis7;
        private NationalInstruments.UI.YAxis yAxis7;
        private NationalInstruments.UI.WindowsForms.NumericEdit necu_ywidth_readback_edit;
        private Label label50;
        private NationalInstruments.UI.WindowsForms.NumericEdit necu_xposition_readback_edit;
        private NationalInstruments.UI.WindowsForms.NumericEdit necu_xwidth_readback_edit;
        private NationalInstruments.UI.WindowsForms.ScatterGraph YAxisGraphNECU;
        private NationalInstruments.UI.ScatterPlot scatterPlot7;
        private NationalInstruments.UI.XAxis xAxis8;
        private NationalInstruments.UI.YAxis yAxis8;
        private Label label54;
        private Label label55;
        private NationalInstruments.UI.WindowsForms.NumericEdit necu_yposition_readback_edit;
        private NationalInstruments.UI.WindowsForms.ScatterGraph PositionGraphNECU;
        private NationalInstruments.UI.ScatterPlot scatterPlot8;
        private NationalInstruments.UI.XAxis xAxis9;
        private NationalInstruments.UI.YAxis yAxis9;
        private Label label56;
        private TabPage NECULiveDataTab;
        private Button GetLastSpotButton;
        private Button WriteOffsetsButton;
        private ComboBox ReadOffsetsCombo;
        private Button ReadOffsetsButton;
        private ComboBox WriteOffsetsCombo;
        private Button WriteCalButton;
        private Button GetVersionButton;
        private Label label66;
        private Button Beamline6Button;
        private Button Beamline5Button;
        private Button Beamline4Button;
        private Button Beamline3Button;
        private Button Beamline2Button;
        private Button Beamline1Button;
        private Label CurrentRoomSelectedLabel;
        private Label label67;
        private Label label68;
        private CheckBox CycleMuxCheck;
        private ListBox NumberRoomsCombo;
        private Button MapRunListButton;
        private Button ShutdownButton;
        private GroupBox NECULiveDataGroupBox;
        private Label label57;
        private NationalInstruments.UI.WindowsForms.NumericEdit necu_ydose_readback_edit;
        private Label label58;
        private NationalInstruments.UI.WindowsForms.NumericEdit necu_xdose_readback_edit;
        private CheckBox XDRFileCheck;
        private OpenFileDialog MapFileXDRDialog;
        private Label label59;
        private NationalInstruments.UI.WindowsForms.NumericEdit BDSUpdateEdit;
        private Button ResetFiltersButton;
        private IContainer components = null;

        /// <summary>
		/// Constructor
		/// </summary>
		public GatewayDiagnosticGUI()
		{
            // Both RPC servers are initialized and their events subscribed here, well before
            // StartServer is called for either of them further down. As a result, any event raised
            // once a server is running already has its handler attached.
            RpcPBSDRServer.Initialize();
            RpcPBSDRServer.DataEvent += new RpcPBSDRServer.DataHandler(RpcServer_DataEvent);
            RpcPBSDRServer.UpdateEvent += new RpcPBSDRServer.UpdateHandler(RpcPBSDRServer_UpdateEvent);
            RpcPBSDRServer.PBSDRUpdateEvent += new RpcPBSDRServer.PBSDRUpdateHandler(RpcServer_UpdateEvent);
            RpcBDSServer.Initialize();
            RpcBDSServer.UpdateEvent += new RpcBDSServer.UpdateHandler(RpcBDSServer_UpdateEvent);
            RpcBDSServer.BDSUpdateEvent += new RpcBDSServer.BDSUpdateHandler(RpcBDSServer_BDSUpdateEvent);

            // The client exists before the form's controls do, because the globals check and the
            // SC service check below must pass before any window is built.
            client = new RpcClient("diaguser");
            globals = client.ReadGlobals();
            // A timesliceDuration of -1 marks that the globals file could not be read. The message
            // box appears before InitializeComponent has run, and Environment.Exit(0) ends the
            // whole process with exit code 0, so nothing after this point executes.
            if (globals.timesliceDuration == -1)
            {
                MessageBox.Show(this, "Could not read 'globals' file", "Error");
                System.Environment.Exit(0);
            }

			// The client's data and failure-cause events are subscribed only after the globals
			// check has passed, so a process that is about to exit never attaches them.
			client.DataEvent +=new RpcClient.DataHandler(client_DataEvent);
            client.FailureCauseEvent += new RpcClient.FailureCauseHandler(client_FailureCauseEvent);

            // CheckIfSCExists yields null when the service is found. Any other value is the
            // location that was tried; it is quoted in the error message before the process exits.
            string msg = client.CheckIfSCExists();
            if (msg != null)
            {
                MessageBox.Show("Cannot Locate SC Service at " + msg + ". Please edit globals.ini to match location of SC Service.", "SC Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }
			// Raised before InitializeComponent, so the designer's control setup and the default
			// selections below all happen while it is true.
			settingValues = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The designer builds the debug page, and it is then always taken off the tab control,
            // so it is never shown even though the field still refers to the page.
            PagesTabControl.Controls.Remove(DebugTabPage);

            // BDS starts first, and the constructor then blocks the UI thread for 500 ms before
            // the PBSDR server starts. Both servers therefore start after every server event
            // subscription made at the top of the constructor.
            RpcBDSServer.StartServer();
            Thread.Sleep(500);
            bool b = RpcPBSDRServer.StartServer();

            // Element 0 of GetCommandLineArgs is the program itself, so a length above 1 means at
            // least one user argument. Only args[1] is examined. Any other value, or no argument,
            // leaves factoryMode false, and further arguments are ignored.
            String[] args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
            {
                if (args[1] == "FACTORY")
                {
                    factoryMode = true;
                }
            }

            // Plot ranges are set once the designer has created the graphs and before factory-mode
            // setup.
            SetPlotRanges(fullScaleCurrent);
            // Both strip DAC bank selectors, the room list and the default plot menu item are set
            // while settingValues is still true.
            SCTXStripDacBankSelect.SelectedIndex = 0;
            SCTYStripDacBankSelect.SelectedIndex = 0;
            xSMPSCurrentVsYSMPSCurrentToolStripMenuItem.Checked = true;
            NumberRoomsCombo.SelectedIndex = 0;
            settingValues = false;
            // The order of the factory-mode steps matters. The SCT status write structure and both
            // locks exist before Start is called, and SCT's two events are subscribed before
            // Start, so its first status and asynchronous responses have handlers attached. The
            // TestManager is then built on the started SCT and the shared client.
            if (factoryMode)
            {
                sct = new SCT();
                sctStatusWrite = new SCT.SCTStatusWrite_m();
                sctStatusReadLock = new object();
                sctStatusWriteLock = new object();
                // For example, after the loop sctStripXValues[5] is 5.0 and sctStripXValues[31] is
                // 31.0.
                sctStripXValues = new double[32];
                for (int i = 0; i < 32; i++)
                {
                    sctStripXValues[i] = i;
                }
                // Subscribed before sct.Start so that status updates arriving as soon as the link
                // starts are not lost.
                sct.StatusEvent += new SCT.StatusUpdateDelegate_m(sct_StatusEvent);
                sct.AsynchResponseEvent += new SCT.AsynchResponseDelegate(sct_AsynchResponseEvent);
                sct.Start();
                // The TestManager receives the same RpcClient the form uses and the SCT that has
                // just been started.
                scTestManager = new TestManager(client, sct);
                // Both state events are subscribed before StartupTestManager, so state changes it
                // reports during startup reach the window through the handlers below.
                scTestManager.MapRepeatStateEvent += new TestManager.MapRepeatStateDelegate(scTestManager_MapRepeatStateEvent);
                scTestManager.ErrorTestStateEvent += new TestManager.ErrorTestStateDelegate(scTestManager_ErrorTestStateEvent);
                scTestManager.StartupTestManager();
                TestDefinitionFileDialog.Title = "Open Test Definition File";
                ErrorTestReportSaveDialog.Title = "Choose Name and Location of Report File";
            }
            else
            {
                // Outside factory mode the SCT tab is removed and the XDR file option is hidden.
                // sct, scTestManager, sctStatusWrite, both locks and sctStripXValues are never
                // created.
                PagesTabControl.Controls.Remove(SCTTabPage);
                XDRFileCheck.Visible = false;
            }
            // Runs in both modes, after the mode-specific setup.
            updateSet.nozzleEntranceData.dataAvailable = GatewayClient.ScanningControllerBeamDataAtNozzleEntranceAvailable_m.SC_BEAM_DATA_AT_NOZZLE_ENTRANCE_NOT_AVAILABLE_m;

            // Both offset combos start on their first entry. Unlike the earlier default
            // selections, these are made after settingValues has already been cleared.
            ReadOffsetsCombo.SelectedIndex = 0;
            WriteOffsetsCombo.SelectedIndex = 0;

            // The constructor finishes with closing false.
            closing = false;
        }
        /// <summary>
        /// Error-test and map-repeat state changes are raised on the test manager's thread and shown on the UI
        /// thread, without waiting for it.
        /// </summary>
        private void scTestManager_ErrorTestStateEvent(TestManager.ErrorTestState state, string description)
        {
            // The delegate captures state and description. Off the UI thread, BeginInvoke queues
            // it and returns at once. On the UI thread, InvokeRequired is false and AppendSCTLog
            // runs synchronously before this handler returns.
            MethodInvoker mi = delegate { AppendSCTLog(state, description); };
            if (InvokeRequired)
                BeginInvoke(mi);
            else
                mi();
        }

        /// <summary>
        /// Uses the same marshalling as the error-test handler: RepeatScanControl is queued with
        /// BeginInvoke when called from another thread and called directly on the UI thread.
        /// </summary>
        private void scTestManager_MapRepeatStateEvent(TestManager.MapRepeatState state, string description)
        {
            MethodInvoker mi = delegate { RepeatScanControl(state); };
            if (InvokeRequired)
                BeginInvoke(mi);
            else
                mi();
        }
		/// <summary>
		/// An implicit widening conversion from short to double, with no scaling or offset. Every
		/// short value is exactly representable, so -32768 becomes -32768.0 and 32767 becomes
		/// 32767.0.
		/// </summary>
		private double ShortToDouble(short value)
		{
			return value;
		}
	}
}
