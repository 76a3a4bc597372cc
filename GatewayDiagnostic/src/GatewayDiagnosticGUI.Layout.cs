/*
 * Builds the diagnostic form's controls, graph plots and event handlers, taking layout and text
 * from the form's resource file.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;
using System.Threading;
using System.Collections.Generic;

namespace GatewayDiagnostic
{
    /// <summary>
    /// Summary description for GatewayDiagnosticGUI.
    /// </summary>
    public partial class GatewayDiagnosticGUI : System.Windows.Forms.Form
    {
        #region InitializeComponent

        /// <summary>
        /// Creates the controls and suspends their layout before setting properties, so
        /// InitializeComponentPart2 to Part5 can configure these same instances afterwards.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GatewayDiagnosticGUI));
            this.ClientStartedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.PrepareButton = new System.Windows.Forms.Button();
            this.StartButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.MapFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SGCUStatusLabel = new System.Windows.Forms.Label();
            this.ScanControllerStatusLabel = new System.Windows.Forms.Label();
            this.StatusUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.DataGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.XCurrentCommandPlot = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.YCurrentCommandPlot = new NationalInstruments.UI.ScatterPlot();
            this.XCurrentReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.YCurrentReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.XVoltageReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.YVoltageReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.BeamCurrentCommandPlot = new NationalInstruments.UI.ScatterPlot();
            this.BeamCurrentReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.DoseReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.DoseRateReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.XYCommandPlot = new NationalInstruments.UI.ScatterPlot();
            this.XYReadbackPlot = new NationalInstruments.UI.ScatterPlot();
            this.XYUpdatePlot = new NationalInstruments.UI.ScatterPlot();
            this.SaveDataButton = new System.Windows.Forms.Button();
            this.DataFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SGCUStatusBox = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.sgcu_ysmps_voltage_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.sgcu_dose_rate_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.sgcu_xsmps_voltage_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.sgcu_dose_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.sgcu_ysmps_current_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.sgcu_xsmps_current_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.sgcu_beam_current_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.sgcu_dose_command_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.sgcu_ysmps_current_command_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.sgcu_xsmps_current_command_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.sgcu_beam_current_command_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.DeviceLabel = new System.Windows.Forms.Label();
            this.ErrorLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label12 = new System.Windows.Forms.Label();
            this.SCDTabPage = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.ResetFiltersButton = new System.Windows.Forms.Button();
            this.XDRFileCheck = new System.Windows.Forms.CheckBox();
            this.ErrorCauseLabel = new System.Windows.Forms.RichTextBox();
            this.ShutdownButton = new System.Windows.Forms.Button();
            this.CurrentRoomSelectedLabel = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.Beamline6Button = new System.Windows.Forms.Button();
            this.Beamline5Button = new System.Windows.Forms.Button();
            this.Beamline4Button = new System.Windows.Forms.Button();
            this.Beamline3Button = new System.Windows.Forms.Button();
            this.Beamline2Button = new System.Windows.Forms.Button();
            this.Beamline1Button = new System.Windows.Forms.Button();
            this.GetVersionButton = new System.Windows.Forms.Button();
            this.WriteCalButton = new System.Windows.Forms.Button();
            this.ReadOffsetsCombo = new System.Windows.Forms.ComboBox();
            this.ReadOffsetsButton = new System.Windows.Forms.Button();
            this.WriteOffsetsCombo = new System.Windows.Forms.ComboBox();
            this.WriteOffsetsButton = new System.Windows.Forms.Button();
            this.GetLastSpotButton = new System.Windows.Forms.Button();
            this.FCU_NECU_DisplayTabControl = new System.Windows.Forms.TabControl();
            this.FCUDisplayTab = new System.Windows.Forms.TabPage();
            this.XAxisGraphFCU = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot2 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis3 = new NationalInstruments.UI.XAxis();
            this.yAxis3 = new NationalInstruments.UI.YAxis();
            this.fcu_ywidth_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.fcu_xposition_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.fcu_xwidth_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.YAxisGraphFCU = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot3 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis4 = new NationalInstruments.UI.XAxis();
            this.yAxis4 = new NationalInstruments.UI.YAxis();
            this.label27 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.fcu_yposition_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.PositionGraphFCU = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.label25 = new System.Windows.Forms.Label();
            this.NECUDisplayTab = new System.Windows.Forms.TabPage();
            this.XAxisGraphNECU = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot6 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis7 = new NationalInstruments.UI.XAxis();
            this.yAxis7 = new NationalInstruments.UI.YAxis();
            this.necu_ywidth_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label50 = new System.Windows.Forms.Label();
            this.necu_xposition_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.necu_xwidth_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.YAxisGraphNECU = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot7 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis8 = new NationalInstruments.UI.XAxis();
            this.yAxis8 = new NationalInstruments.UI.YAxis();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.necu_yposition_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.PositionGraphNECU = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot8 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis9 = new NationalInstruments.UI.XAxis();
            this.yAxis9 = new NationalInstruments.UI.YAxis();
            this.label56 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.NECUStatusLabel = new System.Windows.Forms.Label();
            this.XDRPrepareCheck = new System.Windows.Forms.CheckBox();
            this.ClearErrorsButton = new System.Windows.Forms.Button();
            this.RCUStatusBox = new System.Windows.Forms.GroupBox();
            this.RCUStatusLabel = new System.Windows.Forms.Label();
            this.LiveDataGroupBox = new System.Windows.Forms.GroupBox();
            this.LiveDataTabControl = new System.Windows.Forms.TabControl();
            this.SGCULiveDataTab = new System.Windows.Forms.TabPage();
            this.SGCUContainer = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.RCULiveDataTab = new System.Windows.Forms.TabPage();
            this.RCUContainer = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.rcu_dose_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.rcu_fieldy_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.rcu_fieldx_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.rcu_ysmps_voltage_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.rcu_xsmps_voltage_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.rcu_dose_rate_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.rcu_ysmps_current_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.rcu_xsmps_current_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.FCULiveDataTab = new System.Windows.Forms.TabPage();
            this.UpdateTuningIntegrationTimeButton = new System.Windows.Forms.Button();
            this.FCUContainer = new System.Windows.Forms.Panel();
            this.FCULiveDataGroupBox = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.fcu_ydose_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label28 = new System.Windows.Forms.Label();
            this.fcu_xdose_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.fcu_doserate_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.NECULiveDataTab = new System.Windows.Forms.TabPage();
            this.NECULiveDataGroupBox = new System.Windows.Forms.GroupBox();
            this.label57 = new System.Windows.Forms.Label();
            this.necu_ydose_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label58 = new System.Windows.Forms.Label();
            this.necu_xdose_readback_edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.MapLoadedLabel = new System.Windows.Forms.Label();
            this.FCUStatusBox = new System.Windows.Forms.GroupBox();
            this.FCUStatusLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ResponseTimeEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.PagesTabControl = new GrayIris.Utilities.UI.Controls.YaTabControl();
            this.SCTTabPage = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.SCTTabControl = new System.Windows.Forms.TabControl();
            this.SCTMainTab = new System.Windows.Forms.TabPage();
            this.ErrorTestGroupBox = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.ErrorTestDescriptionEdit = new System.Windows.Forms.RichTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.ErrorTestSiteEdit = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.ErrorTestTesterEdit = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.ErrorTestLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StopErrorTestButton = new System.Windows.Forms.Button();
            this.RunErrorTestButton = new System.Windows.Forms.Button();
            this.RepeatMapGroupBox = new System.Windows.Forms.GroupBox();
            this.MapRunListButton = new System.Windows.Forms.Button();
            this.label68 = new System.Windows.Forms.Label();
            this.NumberRoomsCombo = new System.Windows.Forms.ListBox();
            this.CycleMuxCheck = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.ManualSCDNumFailuresEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.RepeatMapRunLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label14 = new System.Windows.Forms.Label();
            this.ManualSCDNumTimesRunEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.RepeatMapStopButton = new System.Windows.Forms.Button();
            this.RepeatMapRunButton = new System.Windows.Forms.Button();
            this.ErrorTestLiveLog = new System.Windows.Forms.RichTextBox();
            this.ClearErrorTestLiveLogButton = new System.Windows.Forms.Button();
            this.SCTDataTab = new System.Windows.Forms.TabPage();
            this.CalibrationOffButton = new System.Windows.Forms.Button();
            this.SCTADCGroupBox = new System.Windows.Forms.GroupBox();
            this.SCTAdcEditArray = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.SCTDACGroupBox = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.SCTDacEditArray = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.SCTStripDacGroupBox = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SCTYStripDacBankSelect = new System.Windows.Forms.ComboBox();
            this.SCTStripDacYLabel4 = new System.Windows.Forms.Label();
            this.SCTStripDacYLabel1 = new System.Windows.Forms.Label();
            this.SCTStripDacYLabel3 = new System.Windows.Forms.Label();
            this.SCTYStripDacEditArray1 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.SCTStripDacYLabel2 = new System.Windows.Forms.Label();
            this.SCTYStripDacEditArray2 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.panel2 = new System.Windows.Forms.Panel();
            this.SCTXStripDacBankSelect = new System.Windows.Forms.ComboBox();
            this.SCTStripDacXLabel4 = new System.Windows.Forms.Label();
            this.SCTStripDacXLabel1 = new System.Windows.Forms.Label();
            this.SCTStripDacXLabel3 = new System.Windows.Forms.Label();
            this.SCTXStripDacEditArray1 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.SCTStripDacXLabel2 = new System.Windows.Forms.Label();
            this.SCTXStripDacEditArray2 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.SCTXStripDacPlot = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot5 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis6 = new NationalInstruments.UI.XAxis();
            this.yAxis6 = new NationalInstruments.UI.YAxis();
            this.SCTYStripDacPlot = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot4 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis5 = new NationalInstruments.UI.XAxis();
            this.yAxis5 = new NationalInstruments.UI.YAxis();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SCTErrorEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label38 = new System.Windows.Forms.Label();
            this.SCTTimesliceEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.SCTStatusLED = new NationalInstruments.UI.WindowsForms.Led();
            this.SCTLastErrorEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label36 = new System.Windows.Forms.Label();
            this.SCTLastErrorLabel = new System.Windows.Forms.Label();
            this.SCTStatusMessagesSentEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label30 = new System.Windows.Forms.Label();
            this.SCTErrorsLabel = new System.Windows.Forms.Label();
            this.SCTErrorsEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SCTSetupTab = new System.Windows.Forms.TabPage();
            this.SCTLoopbackGroupBox = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.SCTLoopbackBeamWidthEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label39 = new System.Windows.Forms.Label();
            this.SCTLoopbackCentroidShiftGainEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SCTLoopbackADCToStripCheck = new System.Windows.Forms.CheckBox();
            this.SCTLoopbackADCToDACPrimaryCheck = new System.Windows.Forms.CheckBox();
            this.SCTPowerGroupBox = new System.Windows.Forms.GroupBox();
            this.SCTPowerFCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTPowerRCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTPowerSGCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTFiberPassThruGroupBox = new System.Windows.Forms.GroupBox();
            this.SCTFiberSGCUToRCUFCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTFiberSGCUI3200SyncCheck = new System.Windows.Forms.CheckBox();
            this.SCTFiberF100ToM10CCheck = new System.Windows.Forms.CheckBox();
            this.SCTFiberFCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTFiberRCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTFiberSGCUCheck = new System.Windows.Forms.CheckBox();
            this.SCTCalibrationGroupBox = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.SCTSelectedDACForCalibrationEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SCTUpdateCalibrationButton = new System.Windows.Forms.Button();
            this.SCTEditCalibrationButton = new System.Windows.Forms.Button();
            this.DebugTabPage = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.JaggedEdgePanel = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.UpdateEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.numericEditArray7 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.numericEditArray8 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.numericEditArray9 = new NationalInstruments.UI.WindowsForms.NumericEditArray();
            this.DataGraphMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.xSMPSCurrentCMDToolStripItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ySMPSCurrentCMDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xSMPSCurrentRDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ySMPSCurrentRDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xSMPSVoltageRDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ySMPSVoltageRDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beamCurrentCMDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.doseRDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.doseRateRDBKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xSMPSCurrentVsYSMPSCurrentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FunctionalStateLabel = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.OPStateLabel = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.ABDStateLabel = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.TestDefinitionFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ErrorTestReportSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.MapFileXDRDialog = new System.Windows.Forms.OpenFileDialog();
            this.label59 = new System.Windows.Forms.Label();
            this.BDSUpdateEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CommunicationBar = new PrivoVan.ColorProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.ClientStartedLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGraph)).BeginInit();
            this.SGCUStatusBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_ysmps_voltage_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_dose_rate_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_xsmps_voltage_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_dose_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_ysmps_current_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_xsmps_current_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_beam_current_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_dose_command_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_ysmps_current_command_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_xsmps_current_command_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sgcu_beam_current_command_edit)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorLED)).BeginInit();
            this.SCDTabPage.SuspendLayout();
            this.FCU_NECU_DisplayTabControl.SuspendLayout();
            this.FCUDisplayTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XAxisGraphFCU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_ywidth_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_xposition_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_xwidth_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YAxisGraphFCU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_yposition_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PositionGraphFCU)).BeginInit();
            this.NECUDisplayTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XAxisGraphNECU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_ywidth_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_xposition_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_xwidth_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YAxisGraphNECU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_yposition_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PositionGraphNECU)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.RCUStatusBox.SuspendLayout();
            this.LiveDataGroupBox.SuspendLayout();
            this.LiveDataTabControl.SuspendLayout();
            this.SGCULiveDataTab.SuspendLayout();
            this.SGCUContainer.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.RCULiveDataTab.SuspendLayout();
            this.RCUContainer.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_dose_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_fieldy_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_fieldx_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_ysmps_voltage_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_xsmps_voltage_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_dose_rate_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_ysmps_current_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcu_xsmps_current_readback_edit)).BeginInit();
            this.FCULiveDataTab.SuspendLayout();
            this.FCUContainer.SuspendLayout();
            this.FCULiveDataGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_ydose_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_xdose_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fcu_doserate_readback_edit)).BeginInit();
            this.NECULiveDataTab.SuspendLayout();
            this.NECULiveDataGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.necu_ydose_readback_edit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.necu_xdose_readback_edit)).BeginInit();
            this.FCUStatusBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ResponseTimeEdit)).BeginInit();
            this.PagesTabControl.SuspendLayout();
            this.SCTTabPage.SuspendLayout();
            this.SCTTabControl.SuspendLayout();
            this.SCTMainTab.SuspendLayout();
            this.ErrorTestGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorTestLED)).BeginInit();
            this.RepeatMapGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ManualSCDNumFailuresEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepeatMapRunLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManualSCDNumTimesRunEdit)).BeginInit();
            this.SCTDataTab.SuspendLayout();
            this.SCTADCGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTAdcEditArray.ItemTemplate)).BeginInit();
            this.SCTDACGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTDacEditArray.ItemTemplate)).BeginInit();
            this.SCTStripDacGroupBox.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTYStripDacEditArray1.ItemTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTYStripDacEditArray2.ItemTemplate)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTXStripDacEditArray1.ItemTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTXStripDacEditArray2.ItemTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTXStripDacPlot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTYStripDacPlot)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTErrorEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTTimesliceEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTStatusLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTLastErrorEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTStatusMessagesSentEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTErrorsEdit)).BeginInit();
            this.SCTSetupTab.SuspendLayout();
            this.SCTLoopbackGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTLoopbackBeamWidthEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SCTLoopbackCentroidShiftGainEdit)).BeginInit();
            this.SCTPowerGroupBox.SuspendLayout();
            this.SCTFiberPassThruGroupBox.SuspendLayout();
            this.SCTCalibrationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCTSelectedDACForCalibrationEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateEdit)).BeginInit();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditArray7.ItemTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditArray8.ItemTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditArray9.ItemTemplate)).BeginInit();
            this.DataGraphMenu.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BDSUpdateEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // ClientStartedLED
            // 
            this.ClientStartedLED.AccessibleDescription = null;
            this.ClientStartedLED.AccessibleName = null;
            resources.ApplyResources(this.ClientStartedLED, "ClientStartedLED");
            this.ClientStartedLED.BackgroundImage = null;
            this.ClientStartedLED.Font = null;
            this.ClientStartedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ClientStartedLED.Name = "ClientStartedLED";
            this.ClientStartedLED.OffColor = System.Drawing.Color.Red;
            // 
            // PrepareButton
            // 
            this.PrepareButton.AccessibleDescription = null;
            this.PrepareButton.AccessibleName = null;
            resources.ApplyResources(this.PrepareButton, "PrepareButton");
            this.PrepareButton.BackgroundImage = null;
            this.PrepareButton.Name = "PrepareButton";
            this.PrepareButton.UseVisualStyleBackColor = true;
            this.PrepareButton.Click += new System.EventHandler(this.PrepareButton_Click);
            // 
            // StartButton
            // 
            this.StartButton.AccessibleDescription = null;
            this.StartButton.AccessibleName = null;
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.BackgroundImage = null;
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.AccessibleDescription = null;
            this.CancelButton.AccessibleName = null;
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.BackgroundImage = null;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // MapFileDialog
            // 
            resources.ApplyResources(this.MapFileDialog, "MapFileDialog");
            // 
            // SGCUStatusLabel
            // 
            this.SGCUStatusLabel.AccessibleDescription = null;
            this.SGCUStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.SGCUStatusLabel, "SGCUStatusLabel");
            this.SGCUStatusLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.SGCUStatusLabel.Name = "SGCUStatusLabel";
            // 
            // ScanControllerStatusLabel
            // 
            this.ScanControllerStatusLabel.AccessibleDescription = null;
            this.ScanControllerStatusLabel.AccessibleName = null;
            resources.ApplyResources(this.ScanControllerStatusLabel, "ScanControllerStatusLabel");
            this.ScanControllerStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.ScanControllerStatusLabel.ForeColor = System.Drawing.Color.Yellow;
            this.ScanControllerStatusLabel.Name = "ScanControllerStatusLabel";
            // 
            // StatusUpdateTimer
            // 
            this.StatusUpdateTimer.Enabled = true;
            this.StatusUpdateTimer.Tick += new System.EventHandler(this.StatusUpdateTimer_Tick);
            // 
            // DataGraph
            // 
            this.DataGraph.AccessibleDescription = null;
            this.DataGraph.AccessibleName = null;
            resources.ApplyResources(this.DataGraph, "DataGraph");
            this.DataGraph.BackColor = System.Drawing.Color.White;
            this.DataGraph.BackgroundImage = null;
            this.DataGraph.CaptionFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataGraph.Font = null;
            this.DataGraph.Name = "DataGraph";
            this.DataGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.XCurrentCommandPlot,
            this.YCurrentCommandPlot,
            this.XCurrentReadbackPlot,
            this.YCurrentReadbackPlot,
            this.XVoltageReadbackPlot,
            this.YVoltageReadbackPlot,
            this.BeamCurrentCommandPlot,
            this.BeamCurrentReadbackPlot,
            this.DoseReadbackPlot,
            this.DoseRateReadbackPlot,
            this.XYCommandPlot,
            this.XYReadbackPlot,
            this.XYUpdatePlot});
            this.DataGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.DataGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1});
            this.DataGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGraph_MouseDown);
            this.DataGraph.PlotDataChanged += new NationalInstruments.UI.XYPlotDataChangedEventHandler(this.DataGraph_PlotDataChanged);
            // 
            // XCurrentCommandPlot
            // 
            this.XCurrentCommandPlot.LineColor = System.Drawing.Color.Red;
            this.XCurrentCommandPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.XCurrentCommandPlot.Tag = "CMD";
            this.XCurrentCommandPlot.XAxis = this.xAxis1;
            this.XCurrentCommandPlot.YAxis = this.yAxis1;
            // 
            // xAxis1
            // 
            this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis1.Range = new NationalInstruments.UI.Range(-10, 10);
            // 
            // yAxis1
            // 
            this.yAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis1.Range = new NationalInstruments.UI.Range(-10, 10);
            // 
            // YCurrentCommandPlot
            // 
            this.YCurrentCommandPlot.Tag = "CMD";
            this.YCurrentCommandPlot.XAxis = this.xAxis1;
            this.YCurrentCommandPlot.YAxis = this.yAxis1;
            // 
            // XCurrentReadbackPlot
            // 
            this.XCurrentReadbackPlot.LineColor = System.Drawing.Color.SaddleBrown;
            this.XCurrentReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.XCurrentReadbackPlot.Tag = "RDBK";
            this.XCurrentReadbackPlot.XAxis = this.xAxis1;
            this.XCurrentReadbackPlot.YAxis = this.yAxis1;
            // 
            // YCurrentReadbackPlot
            // 
            this.YCurrentReadbackPlot.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.YCurrentReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.YCurrentReadbackPlot.Tag = "RDBK";
            this.YCurrentReadbackPlot.XAxis = this.xAxis1;
            this.YCurrentReadbackPlot.YAxis = this.yAxis1;
            // 
            // XVoltageReadbackPlot
            // 
            this.XVoltageReadbackPlot.LineColor = System.Drawing.Color.Violet;
            this.XVoltageReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.XVoltageReadbackPlot.Tag = "RDBK";
            this.XVoltageReadbackPlot.XAxis = this.xAxis1;
            this.XVoltageReadbackPlot.YAxis = this.yAxis1;
            // 
            // YVoltageReadbackPlot
            // 
            this.YVoltageReadbackPlot.LineColor = System.Drawing.Color.Cyan;
            this.YVoltageReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.YVoltageReadbackPlot.Tag = "RDBK";
            this.YVoltageReadbackPlot.XAxis = this.xAxis1;
            this.YVoltageReadbackPlot.YAxis = this.yAxis1;
            // 
            // BeamCurrentCommandPlot
            // 
            this.BeamCurrentCommandPlot.LineColor = System.Drawing.Color.White;
            this.BeamCurrentCommandPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.BeamCurrentCommandPlot.Tag = "CMD";
            this.BeamCurrentCommandPlot.XAxis = this.xAxis1;
            this.BeamCurrentCommandPlot.YAxis = this.yAxis1;
            // 
            // BeamCurrentReadbackPlot
            // 
            this.BeamCurrentReadbackPlot.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.BeamCurrentReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.BeamCurrentReadbackPlot.Tag = "RDBK";
            this.BeamCurrentReadbackPlot.XAxis = this.xAxis1;
            this.BeamCurrentReadbackPlot.YAxis = this.yAxis1;
            // 
            // DoseReadbackPlot
            // 
            this.DoseReadbackPlot.LineColor = System.Drawing.Color.Silver;
            this.DoseReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.DoseReadbackPlot.Tag = "RDBK";
            this.DoseReadbackPlot.XAxis = this.xAxis1;
            this.DoseReadbackPlot.YAxis = this.yAxis1;
            // 
            // DoseRateReadbackPlot
            // 
            this.DoseRateReadbackPlot.LineColor = System.Drawing.Color.DodgerBlue;
            this.DoseRateReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.DoseRateReadbackPlot.Tag = "RDBK";
            this.DoseRateReadbackPlot.XAxis = this.xAxis1;
            this.DoseRateReadbackPlot.YAxis = this.yAxis1;
            // 
            // XYCommandPlot
            // 
            this.XYCommandPlot.Tag = "CMD";
            this.XYCommandPlot.XAxis = this.xAxis1;
            this.XYCommandPlot.YAxis = this.yAxis1;
            // 
            // XYReadbackPlot
            // 
            this.XYReadbackPlot.LineColor = System.Drawing.Color.Red;
            this.XYReadbackPlot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserSetColor;
            this.XYReadbackPlot.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.XYReadbackPlot.PointSize = new System.Drawing.Size(1, 1);
            this.XYReadbackPlot.PointStyle = NationalInstruments.UI.PointStyle.SolidSquare;
            this.XYReadbackPlot.Tag = "RDBK";
            this.XYReadbackPlot.XAxis = this.xAxis1;
            this.XYReadbackPlot.YAxis = this.yAxis1;
            // 
            // XYUpdatePlot
            // 
            this.XYUpdatePlot.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.XYUpdatePlot.PointColor = System.Drawing.Color.White;
            this.XYUpdatePlot.PointSize = new System.Drawing.Size(10, 10);
            this.XYUpdatePlot.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.XYUpdatePlot.XAxis = this.xAxis1;
            this.XYUpdatePlot.YAxis = this.yAxis1;
            // 
            // SaveDataButton
            // 
            this.SaveDataButton.AccessibleDescription = null;
            this.SaveDataButton.AccessibleName = null;
            resources.ApplyResources(this.SaveDataButton, "SaveDataButton");
            this.SaveDataButton.BackgroundImage = null;
            this.SaveDataButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SaveDataButton.Name = "SaveDataButton";
            this.SaveDataButton.UseVisualStyleBackColor = true;
            this.SaveDataButton.Click += new System.EventHandler(this.SaveDataButton_Click);
            // 
            // DataFileDialog
            // 
            resources.ApplyResources(this.DataFileDialog, "DataFileDialog");
            // 
            // SGCUStatusBox
            // 
            this.SGCUStatusBox.AccessibleDescription = null;
            this.SGCUStatusBox.AccessibleName = null;
            resources.ApplyResources(this.SGCUStatusBox, "SGCUStatusBox");
            this.SGCUStatusBox.BackgroundImage = null;
            this.SGCUStatusBox.Controls.Add(this.SGCUStatusLabel);
            this.SGCUStatusBox.ForeColor = System.Drawing.Color.DarkBlue;
            this.SGCUStatusBox.Name = "SGCUStatusBox";
            this.SGCUStatusBox.TabStop = false;
            // 
            // label32
            // 
            this.label32.AccessibleDescription = null;
            this.label32.AccessibleName = null;
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // sgcu_ysmps_voltage_readback_edit
            // 
            this.sgcu_ysmps_voltage_readback_edit.AccessibleDescription = null;
            this.sgcu_ysmps_voltage_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_ysmps_voltage_readback_edit, "sgcu_ysmps_voltage_readback_edit");
            this.sgcu_ysmps_voltage_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_ysmps_voltage_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_ysmps_voltage_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_ysmps_voltage_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_ysmps_voltage_readback_edit.Name = "sgcu_ysmps_voltage_readback_edit";
            // 
            // sgcu_dose_rate_readback_edit
            // 
            this.sgcu_dose_rate_readback_edit.AccessibleDescription = null;
            this.sgcu_dose_rate_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_dose_rate_readback_edit, "sgcu_dose_rate_readback_edit");
            this.sgcu_dose_rate_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_dose_rate_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_dose_rate_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.sgcu_dose_rate_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_dose_rate_readback_edit.Name = "sgcu_dose_rate_readback_edit";
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // sgcu_xsmps_voltage_readback_edit
            // 
            this.sgcu_xsmps_voltage_readback_edit.AccessibleDescription = null;
            this.sgcu_xsmps_voltage_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_xsmps_voltage_readback_edit, "sgcu_xsmps_voltage_readback_edit");
            this.sgcu_xsmps_voltage_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_xsmps_voltage_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_xsmps_voltage_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_xsmps_voltage_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_xsmps_voltage_readback_edit.Name = "sgcu_xsmps_voltage_readback_edit";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // sgcu_dose_readback_edit
            // 
            this.sgcu_dose_readback_edit.AccessibleDescription = null;
            this.sgcu_dose_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_dose_readback_edit, "sgcu_dose_readback_edit");
            this.sgcu_dose_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_dose_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_dose_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.sgcu_dose_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_dose_readback_edit.Name = "sgcu_dose_readback_edit";
            // 
            // sgcu_ysmps_current_readback_edit
            // 
            this.sgcu_ysmps_current_readback_edit.AccessibleDescription = null;
            this.sgcu_ysmps_current_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_ysmps_current_readback_edit, "sgcu_ysmps_current_readback_edit");
            this.sgcu_ysmps_current_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_ysmps_current_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_ysmps_current_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_ysmps_current_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_ysmps_current_readback_edit.Name = "sgcu_ysmps_current_readback_edit";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // sgcu_xsmps_current_readback_edit
            // 
            this.sgcu_xsmps_current_readback_edit.AccessibleDescription = null;
            this.sgcu_xsmps_current_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_xsmps_current_readback_edit, "sgcu_xsmps_current_readback_edit");
            this.sgcu_xsmps_current_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_xsmps_current_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_xsmps_current_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_xsmps_current_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_xsmps_current_readback_edit.Name = "sgcu_xsmps_current_readback_edit";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // sgcu_beam_current_readback_edit
            // 
            this.sgcu_beam_current_readback_edit.AccessibleDescription = null;
            this.sgcu_beam_current_readback_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_beam_current_readback_edit, "sgcu_beam_current_readback_edit");
            this.sgcu_beam_current_readback_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_beam_current_readback_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_beam_current_readback_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_beam_current_readback_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_beam_current_readback_edit.Name = "sgcu_beam_current_readback_edit";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // sgcu_dose_command_edit
            // 
            this.sgcu_dose_command_edit.AccessibleDescription = null;
            this.sgcu_dose_command_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_dose_command_edit, "sgcu_dose_command_edit");
            this.sgcu_dose_command_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_dose_command_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_dose_command_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_dose_command_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_dose_command_edit.Name = "sgcu_dose_command_edit";
            // 
            // sgcu_ysmps_current_command_edit
            // 
            this.sgcu_ysmps_current_command_edit.AccessibleDescription = null;
            this.sgcu_ysmps_current_command_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_ysmps_current_command_edit, "sgcu_ysmps_current_command_edit");
            this.sgcu_ysmps_current_command_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_ysmps_current_command_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_ysmps_current_command_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_ysmps_current_command_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_ysmps_current_command_edit.Name = "sgcu_ysmps_current_command_edit";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // sgcu_xsmps_current_command_edit
            // 
            this.sgcu_xsmps_current_command_edit.AccessibleDescription = null;
            this.sgcu_xsmps_current_command_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_xsmps_current_command_edit, "sgcu_xsmps_current_command_edit");
            this.sgcu_xsmps_current_command_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_xsmps_current_command_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_xsmps_current_command_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_xsmps_current_command_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_xsmps_current_command_edit.Name = "sgcu_xsmps_current_command_edit";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // sgcu_beam_current_command_edit
            // 
            this.sgcu_beam_current_command_edit.AccessibleDescription = null;
            this.sgcu_beam_current_command_edit.AccessibleName = null;
            resources.ApplyResources(this.sgcu_beam_current_command_edit, "sgcu_beam_current_command_edit");
            this.sgcu_beam_current_command_edit.BackColor = System.Drawing.Color.Black;
            this.sgcu_beam_current_command_edit.ForeColor = System.Drawing.Color.Lime;
            this.sgcu_beam_current_command_edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.sgcu_beam_current_command_edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.sgcu_beam_current_command_edit.Name = "sgcu_beam_current_command_edit";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.Controls.Add(this.ScanControllerStatusLabel);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.DeviceLabel);
            this.panel1.Controls.Add(this.ClientStartedLED);
            this.panel1.Controls.Add(this.ErrorLED);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.CommunicationBar);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // label42
            // 
            this.label42.AccessibleDescription = null;
            this.label42.AccessibleName = null;
            resources.ApplyResources(this.label42, "label42");
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Name = "label42";
            // 
            // label43
            // 
            this.label43.AccessibleDescription = null;
            this.label43.AccessibleName = null;
            resources.ApplyResources(this.label43, "label43");
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Name = "label43";
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.AccessibleDescription = null;
            this.DeviceLabel.AccessibleName = null;
            resources.ApplyResources(this.DeviceLabel, "DeviceLabel");
            this.DeviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.DeviceLabel.Name = "DeviceLabel";
            // 
            // ErrorLED
            // 
            this.ErrorLED.AccessibleDescription = null;
            this.ErrorLED.AccessibleName = null;
            resources.ApplyResources(this.ErrorLED, "ErrorLED");
            this.ErrorLED.BackgroundImage = null;
            this.ErrorLED.Font = null;
            this.ErrorLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ErrorLED.Name = "ErrorLED";
            this.ErrorLED.OffColor = System.Drawing.Color.Gray;
            this.ErrorLED.OnColor = System.Drawing.Color.Red;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // SCDTabPage
            // 
            this.SCDTabPage.AccessibleDescription = null;
            this.SCDTabPage.AccessibleName = null;
            resources.ApplyResources(this.SCDTabPage, "SCDTabPage");
            this.SCDTabPage.BackgroundImage = null;
            this.SCDTabPage.Controls.Add(this.ResetFiltersButton);
            this.SCDTabPage.Controls.Add(this.XDRFileCheck);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
