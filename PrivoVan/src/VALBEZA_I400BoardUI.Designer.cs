#pragma warning disable 1591

namespace PrivoVan
{
    partial class VALBEZA_I400BoardUI
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_I400BoardUI));
            this.MainPage = new System.Windows.Forms.TabPage();
            this.Current4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Current3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Current2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Current1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.MeasuringLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label61 = new System.Windows.Forms.Label();
            this.InitiateButton = new System.Windows.Forms.Button();
            this.AbortButton = new System.Windows.Forms.Button();
            this.ExternalBiasReadbackFront = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SignalBiasReadbackFront = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.MonitorVoltage = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Temperature = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Pressure = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.TestLabel1 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label50 = new System.Windows.Forms.Label();
            this.ModeSelectCombo = new System.Windows.Forms.ComboBox();
            this.SignalBiasReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SignalBias = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label39 = new System.Windows.Forms.Label();
            this.ExternalBias = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label40 = new System.Windows.Forms.Label();
            this.ExternalBiasReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ScalingSelectCombo = new System.Windows.Forms.ComboBox();
            this.groupBox211 = new System.Windows.Forms.GroupBox();
            this.AveragingSelectCombo = new System.Windows.Forms.ComboBox();
            this.ResetAverageButton = new System.Windows.Forms.Button();
            this.DataDisplayGroupBox = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.TriggerCount = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.YValEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.YValCheck = new System.Windows.Forms.CheckBox();
            this.XValEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.XValCheck = new System.Windows.Forms.CheckBox();
            this.Time1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label52 = new System.Windows.Forms.Label();
            this.DisplayChannel1CheckBox = new System.Windows.Forms.CheckBox();
            this.DisplayChannel2CheckBox = new System.Windows.Forms.CheckBox();
            this.DisplayChannel3CheckBox = new System.Windows.Forms.CheckBox();
            this.DisplayChannel4CheckBox = new System.Windows.Forms.CheckBox();
            this.ClearZeroButton = new System.Windows.Forms.Button();
            this.ZeroedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.ZeroButton = new System.Windows.Forms.Button();
            this.groupBox115 = new System.Windows.Forms.GroupBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.groupBox116 = new System.Windows.Forms.GroupBox();
            this.TriggerSourceCombo = new System.Windows.Forms.ComboBox();
            this.SignalBiasGroup = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.SignalBiasMaxLabel = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.SignalBiasMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ExternalBiasGroup = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ExternalBiasMaxLabel = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.ExternalBiasMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.TriggeringLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1115 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.CapacitorCombo = new System.Windows.Forms.ComboBox();
            this.groupBox1116 = new System.Windows.Forms.GroupBox();
            this.IntegrationPeriodCombo = new PrivoVan.Screen_Controls.valbezaCombo();
            this.groupBox1117 = new System.Windows.Forms.GroupBox();
            this.RangeCombo = new PrivoVan.Screen_Controls.valbezaCombo();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.AccumulateCombo = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.SubsamplesInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.FallingEdgeRadioButton = new System.Windows.Forms.RadioButton();
            this.RisingEdgeRadioButton = new System.Windows.Forms.RadioButton();
            this.label1144 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.TriggerPointsInfiniteButton = new System.Windows.Forms.Button();
            this.TriggerPointsInput = new PrivoVan.Screen_Controls.InfiniteUINT32Input();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1114 = new System.Windows.Forms.GroupBox();
            this.DataFeed1Check = new System.Windows.Forms.CheckBox();
            this.DataFeed2Check = new System.Windows.Forms.CheckBox();
            this.DataFeed3Check = new System.Windows.Forms.CheckBox();
            this.DataFeed4Check = new System.Windows.Forms.CheckBox();
            this.DataClearButton = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.DataPointsInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalibrationSaveButton = new System.Windows.Forms.Button();
            this.CalibrationDefaultsButton = new System.Windows.Forms.Button();
            this.CalGainCap1_3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalGainCap1_2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalGainCap1_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalGainCap1_0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.BigCapGainLabel = new System.Windows.Forms.Label();
            this.CalGainCap0_3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalGainCap0_2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalGainCap0_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalGainCap0_0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalibrateButton = new System.Windows.Forms.Button();
            this.SmallCapGainLabel = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.CalCurrentLED = new NationalInstruments.UI.WindowsForms.Led();
            this.CalCurrentSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            this.panel5 = new System.Windows.Forms.Panel();
            this.FactoryCalRadio = new System.Windows.Forms.RadioButton();
            this.UserCalRadio = new System.Windows.Forms.RadioButton();
            this.ClearCalibrationButton = new System.Windows.Forms.Button();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.ChannelCalibrationCurrentEditLabel = new System.Windows.Forms.Label();
            this.ChannelCalibrationCurrentEdit = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ChannelCalGroup = new System.Windows.Forms.GroupBox();
            this.Channel4CalRadioButton = new System.Windows.Forms.RadioButton();
            this.Channel2CalRadioButton = new System.Windows.Forms.RadioButton();
            this.Channel1CalRadioButton = new System.Windows.Forms.RadioButton();
            this.Channel3CalRadioButton = new System.Windows.Forms.RadioButton();
            this.ExternalCalSourceRadioButton = new System.Windows.Forms.RadioButton();
            this.InternalCalSourceRadioButton = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.CalCurrentChannel = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox1112 = new System.Windows.Forms.GroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.Calibrated3LED = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated2LED = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated1LED = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated0LED = new NationalInstruments.UI.WindowsForms.Led();
            this.PCTVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.GatedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label54 = new System.Windows.Forms.Label();
            this.GraphTabControl = new System.Windows.Forms.TabControl();
            this.CurrentPlotTab = new System.Windows.Forms.TabPage();
            this.QuadranrPlotTab = new System.Windows.Forms.TabPage();
            this.QuadrantErrorBox = new System.Windows.Forms.RichTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.QuadCurrent4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.QuadCurrent3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.QuadCurrent2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.QuadCurrent1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.QuadrantGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis2 = new NationalInstruments.UI.XAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.SplitPlotTab = new System.Windows.Forms.TabPage();
            this.YSplitErrorBox = new System.Windows.Forms.RichTextBox();
            this.XSplitErrorBox = new System.Windows.Forms.RichTextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.SplitCurrent2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SplitCurrent3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.YSplitGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot3 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis4 = new NationalInstruments.UI.XAxis();
            this.yAxis4 = new NationalInstruments.UI.YAxis();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.SplitCurrent1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SplitCurrent4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.XSplitGraph = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.scatterPlot2 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis3 = new NationalInstruments.UI.XAxis();
            this.yAxis3 = new NationalInstruments.UI.YAxis();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.YGainVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.XGainVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.AvailableM400Combo = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.valbeZa_I400BoardTester1 = new VALBEZA_I400BoardTester();
            this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
            this.MessageTrigger = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.SmallCapGainLabel2 = new System.Windows.Forms.Label();
            this.SettleTimeReadback0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label33 = new System.Windows.Forms.Label();
            this.BigCapGainLabel2 = new System.Windows.Forms.Label();
            this.SettleTimeReadback1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ResetTimeReadback0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.ResetTimeReadback1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SetupTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SettleTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.ResetTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.SetupTimeReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.PositionPlotTab = new System.Windows.Forms.TabPage();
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
            this.TestTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadbackFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SignalBiasReadbackFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Temperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pressure)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SignalBiasReadback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SignalBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).BeginInit();
            this.groupBox211.SuspendLayout();
            this.DataDisplayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YValEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XValEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
            this.groupBox115.SuspendLayout();
            this.groupBox116.SuspendLayout();
            this.SignalBiasGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SignalBiasMax)).BeginInit();
            this.ExternalBiasGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
            this.groupBox1115.SuspendLayout();
            this.groupBox1116.SuspendLayout();
            this.groupBox1117.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubsamplesInput)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1114.SuspendLayout();
            this.groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataPointsInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).BeginInit();
            this.panel5.SuspendLayout();
            this.groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChannelCalibrationCurrentEdit)).BeginInit();
            this.ChannelCalGroup.SuspendLayout();
            this.groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).BeginInit();
            this.groupBox1112.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated3LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated2LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated1LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCTVal)).BeginInit();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GatedLED)).BeginInit();
            this.GraphTabControl.SuspendLayout();
            this.QuadranrPlotTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadrantGraph)).BeginInit();
            this.SplitPlotTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.YSplitGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XSplitGraph)).BeginInit();
            this.groupBox26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.YGainVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.XGainVal)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetupTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettleTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetTimeInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetupTimeReadback)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(898, 44);
            // 
            // CommunicationBar
            // 
            this.CommunicationBar.BackColor = System.Drawing.Color.White;
            this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
            this.CommunicationBar.BorderColor = System.Drawing.Color.White;
            this.CommunicationBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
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
            // JaggedEdgePanel
            // 
            this.JaggedEdgePanel.Location = new System.Drawing.Point(373, 48);
            this.JaggedEdgePanel.Size = new System.Drawing.Size(475, 16);
            // 
            // PagesTabControl
            // 
            this.PagesTabControl.Size = new System.Drawing.Size(898, 524);
            this.PagesTabControl.Text = "";
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.Text = "I400 Quad Amplifier";
            // 
            // MainTabPage
            // 
            this.MainTabPage.Controls.Add(this.MessageTrigger);
            this.MainTabPage.Controls.Add(this.Scope);
            this.MainTabPage.Controls.Add(this.groupBox26);
            this.MainTabPage.Controls.Add(this.GraphTabControl);
            this.MainTabPage.Controls.Add(this.GatedLED);
            this.MainTabPage.Controls.Add(this.TriggeringLED);
            this.MainTabPage.Controls.Add(this.MeasuringLED);
            this.MainTabPage.Controls.Add(this.label54);
            this.MainTabPage.Controls.Add(this.groupBox25);
            this.MainTabPage.Controls.Add(this.label12);
            this.MainTabPage.Controls.Add(this.label61);
            this.MainTabPage.Controls.Add(this.InitiateButton);
            this.MainTabPage.Controls.Add(this.AbortButton);
            this.MainTabPage.Controls.Add(this.groupBox211);
            this.MainTabPage.Controls.Add(this.DataDisplayGroupBox);
            this.MainTabPage.Controls.Add(this.groupBox115);
            this.MainTabPage.ForeColor = System.Drawing.Color.Black;
            this.MainTabPage.Size = new System.Drawing.Size(890, 488);
            // 
            // DiagnosticTabPage
            // 
            this.DiagnosticTabPage.Controls.Add(this.panel6);
            this.DiagnosticTabPage.Controls.Add(this.panel5);
            this.DiagnosticTabPage.Controls.Add(this.panel4);
            this.DiagnosticTabPage.Controls.Add(this.panel3);
            this.DiagnosticTabPage.Controls.Add(this.panel2);
            this.DiagnosticTabPage.Size = new System.Drawing.Size(890, 488);
            this.DiagnosticTabPage.Click += new System.EventHandler(this.DiagnosticTabPage_Click);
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
            this.tabPage1.Size = new System.Drawing.Size(890, 488);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(890, 488);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(432, 8);
            this.groupBox3.Size = new System.Drawing.Size(190, 408);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(632, 8);
            this.groupBox4.Size = new System.Drawing.Size(190, 408);
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ErrorLabel.Location = new System.Drawing.Point(5, 575);
            this.ErrorLabel.Size = new System.Drawing.Size(640, 23);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(200, 408);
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
            this.FactoryTab.Controls.Add(this.PCTVal);
            this.FactoryTab.Controls.Add(this.label9);
            this.FactoryTab.Size = new System.Drawing.Size(890, 488);
            this.FactoryTab.Controls.SetChildIndex(this.FpgaRegisterGroup, 0);
            this.FactoryTab.Controls.SetChildIndex(this.label9, 0);
            this.FactoryTab.Controls.SetChildIndex(this.PCTVal, 0);
            this.FactoryTab.Controls.SetChildIndex(this.ReadFpga, 0);
            // 
            // SESGroupBox
            // 
            this.SESGroupBox.Location = new System.Drawing.Point(216, 8);
            this.SESGroupBox.Size = new System.Drawing.Size(208, 408);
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
            // TestTab
            // 
            this.TestTab.Controls.Add(this.valbeZa_I400BoardTester1);
            this.TestTab.Controls.Add(this.label14);
            this.TestTab.Controls.Add(this.AvailableM400Combo);
            this.TestTab.Size = new System.Drawing.Size(890, 488);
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
            // Current4
            // 
            this.Current4.BackColor = System.Drawing.Color.Black;
            this.Current4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Current4.ForeColor = System.Drawing.Color.Lime;
            this.Current4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.Current4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Current4.Location = new System.Drawing.Point(64, 133);
            this.Current4.Name = "Current4";
            this.Current4.Size = new System.Drawing.Size(128, 26);
            this.Current4.TabIndex = 22;
            this.Current4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Current3
            // 
            this.Current3.BackColor = System.Drawing.Color.Black;
            this.Current3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Current3.ForeColor = System.Drawing.Color.Lime;
            this.Current3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.Current3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Current3.Location = new System.Drawing.Point(64, 106);
            this.Current3.Name = "Current3";
            this.Current3.Size = new System.Drawing.Size(128, 26);
            this.Current3.TabIndex = 21;
            this.Current3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Current2
            // 
            this.Current2.BackColor = System.Drawing.Color.Black;
            this.Current2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Current2.ForeColor = System.Drawing.Color.Lime;
            this.Current2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.Current2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Current2.Location = new System.Drawing.Point(64, 79);
            this.Current2.Name = "Current2";
            this.Current2.Size = new System.Drawing.Size(128, 26);
            this.Current2.TabIndex = 20;
            this.Current2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Current1
            // 
            this.Current1.BackColor = System.Drawing.Color.Black;
            this.Current1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Current1.ForeColor = System.Drawing.Color.Lime;
            this.Current1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.Current1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Current1.Location = new System.Drawing.Point(64, 52);
            this.Current1.Name = "Current1";
            this.Current1.Size = new System.Drawing.Size(128, 26);
            this.Current1.TabIndex = 19;
            this.Current1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MeasuringLED
            // 
            this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.MeasuringLED.Location = new System.Drawing.Point(777, 8);
            this.MeasuringLED.Name = "MeasuringLED";
            this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
            this.MeasuringLED.TabIndex = 25;
            // 
            // label61
            // 
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(801, 8);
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
            this.InitiateButton.Location = new System.Drawing.Point(689, 8);
            this.InitiateButton.Name = "InitiateButton";
            this.InitiateButton.Size = new System.Drawing.Size(72, 24);
            this.InitiateButton.TabIndex = 11;
            this.InitiateButton.Text = "Initiate";
            this.InitiateButton.UseVisualStyleBackColor = false;
            this.InitiateButton.Click += new System.EventHandler(this.InitiateButton_Click);
            // 
            // AbortButton
            // 
            this.AbortButton.BackColor = System.Drawing.SystemColors.Control;
            this.AbortButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AbortButton.Location = new System.Drawing.Point(689, 31);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(72, 24);
            this.AbortButton.TabIndex = 12;
            this.AbortButton.Text = "Abort";
            this.AbortButton.UseVisualStyleBackColor = false;
            this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
            // 
            // ExternalBiasReadbackFront
            // 
            this.ExternalBiasReadbackFront.BackColor = System.Drawing.Color.Black;
            this.ExternalBiasReadbackFront.Enabled = false;
            this.ExternalBiasReadbackFront.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBiasReadbackFront.ForeColor = System.Drawing.Color.Lime;
            this.ExternalBiasReadbackFront.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ExternalBiasReadbackFront.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.ExternalBiasReadbackFront.Location = new System.Drawing.Point(10, 280);
            this.ExternalBiasReadbackFront.Name = "ExternalBiasReadbackFront";
            this.ExternalBiasReadbackFront.Size = new System.Drawing.Size(72, 26);
            this.ExternalBiasReadbackFront.TabIndex = 5;
            this.ExternalBiasReadbackFront.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SignalBiasReadbackFront
            // 
            this.SignalBiasReadbackFront.BackColor = System.Drawing.Color.Black;
            this.SignalBiasReadbackFront.Enabled = false;
            this.SignalBiasReadbackFront.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalBiasReadbackFront.ForeColor = System.Drawing.Color.Lime;
            this.SignalBiasReadbackFront.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SignalBiasReadbackFront.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SignalBiasReadbackFront.Location = new System.Drawing.Point(10, 224);
            this.SignalBiasReadbackFront.Name = "SignalBiasReadbackFront";
            this.SignalBiasReadbackFront.Size = new System.Drawing.Size(72, 26);
            this.SignalBiasReadbackFront.TabIndex = 4;
            this.SignalBiasReadbackFront.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MonitorVoltage
            // 
            this.MonitorVoltage.BackColor = System.Drawing.Color.Black;
            this.MonitorVoltage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MonitorVoltage.ForeColor = System.Drawing.Color.Lime;
            this.MonitorVoltage.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.MonitorVoltage.Location = new System.Drawing.Point(10, 168);
            this.MonitorVoltage.Name = "MonitorVoltage";
            this.MonitorVoltage.Size = new System.Drawing.Size(72, 26);
            this.MonitorVoltage.TabIndex = 3;
            this.MonitorVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Temperature
            // 
            this.Temperature.BackColor = System.Drawing.Color.Black;
            this.Temperature.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Temperature.ForeColor = System.Drawing.Color.Lime;
            this.Temperature.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Temperature.Location = new System.Drawing.Point(10, 56);
            this.Temperature.Name = "Temperature";
            this.Temperature.Size = new System.Drawing.Size(72, 26);
            this.Temperature.TabIndex = 1;
            this.Temperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Pressure
            // 
            this.Pressure.BackColor = System.Drawing.Color.Black;
            this.Pressure.Enabled = false;
            this.Pressure.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pressure.ForeColor = System.Drawing.Color.Lime;
            this.Pressure.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Pressure.Location = new System.Drawing.Point(10, 112);
            this.Pressure.Name = "Pressure";
            this.Pressure.Size = new System.Drawing.Size(72, 26);
            this.Pressure.TabIndex = 2;
            this.Pressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(104, 24);
            this.checkBox1.TabIndex = 0;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(136, 32);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(16, 14);
            this.label41.TabIndex = 21;
            this.label41.Text = "s";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(136, 24);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(16, 24);
            this.label50.TabIndex = 21;
            this.label50.Text = "A";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ModeSelectCombo
            // 
            this.ModeSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModeSelectCombo.Items.AddRange(new object[] {
            "Current",
            "Charge"});
            this.ModeSelectCombo.Location = new System.Drawing.Point(8, 16);
            this.ModeSelectCombo.Name = "ModeSelectCombo";
            this.ModeSelectCombo.Size = new System.Drawing.Size(104, 27);
            this.ModeSelectCombo.TabIndex = 13;
            this.ModeSelectCombo.SelectedIndexChanged += new System.EventHandler(this.ModeSelectCombo_SelectedIndexChanged);
            // 
            // SignalBiasReadback
            // 
            this.SignalBiasReadback.BackColor = System.Drawing.Color.Black;
            this.SignalBiasReadback.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalBiasReadback.ForeColor = System.Drawing.Color.Lime;
            this.SignalBiasReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SignalBiasReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SignalBiasReadback.Location = new System.Drawing.Point(8, 152);
            this.SignalBiasReadback.Name = "SignalBiasReadback";
            this.SignalBiasReadback.Size = new System.Drawing.Size(88, 26);
            this.SignalBiasReadback.TabIndex = 35;
            this.SignalBiasReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SignalBias
            // 
            this.SignalBias.BackColor = System.Drawing.Color.White;
            this.SignalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SignalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.SignalBias.Location = new System.Drawing.Point(8, 128);
            this.SignalBias.Name = "SignalBias";
            this.SignalBias.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.SignalBias.Size = new System.Drawing.Size(88, 26);
            this.SignalBias.TabIndex = 34;
            this.SignalBias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SignalBias.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SignalBias_AfterChangeValue);
            this.SignalBias.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(96, 160);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(24, 16);
            this.label39.TabIndex = 11;
            this.label39.Text = "V";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExternalBias
            // 
            this.ExternalBias.BackColor = System.Drawing.Color.White;
            this.ExternalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.ExternalBias.Location = new System.Drawing.Point(8, 120);
            this.ExternalBias.Name = "ExternalBias";
            this.ExternalBias.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.ExternalBias.Size = new System.Drawing.Size(88, 26);
            this.ExternalBias.TabIndex = 37;
            this.ExternalBias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExternalBias.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ExternalBias_AfterChangeValue);
            this.ExternalBias.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new System.Drawing.Point(96, 152);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(24, 14);
            this.label40.TabIndex = 12;
            this.label40.Text = "V";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExternalBiasReadback
            // 
            this.ExternalBiasReadback.BackColor = System.Drawing.Color.Black;
            this.ExternalBiasReadback.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBiasReadback.ForeColor = System.Drawing.Color.Lime;
            this.ExternalBiasReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ExternalBiasReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.ExternalBiasReadback.Location = new System.Drawing.Point(8, 144);
            this.ExternalBiasReadback.Name = "ExternalBiasReadback";
            this.ExternalBiasReadback.Size = new System.Drawing.Size(88, 26);
            this.ExternalBiasReadback.TabIndex = 38;
            this.ExternalBiasReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ScalingSelectCombo
            // 
            this.ScalingSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScalingSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ScalingSelectCombo.Items.AddRange(new object[] {
            "pA",
            "nA",
            "uA",
            "A"});
            this.ScalingSelectCombo.Location = new System.Drawing.Point(120, 16);
            this.ScalingSelectCombo.Name = "ScalingSelectCombo";
            this.ScalingSelectCombo.Size = new System.Drawing.Size(72, 27);
            this.ScalingSelectCombo.TabIndex = 14;
            this.ScalingSelectCombo.SelectedIndexChanged += new System.EventHandler(this.ScalingSelectCombo_SelectedIndexChanged);
            // 
            // groupBox211
            // 
            this.groupBox211.Controls.Add(this.AveragingSelectCombo);
            this.groupBox211.Controls.Add(this.ResetAverageButton);
            this.groupBox211.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox211.Location = new System.Drawing.Point(681, 371);
            this.groupBox211.Name = "groupBox211";
            this.groupBox211.Size = new System.Drawing.Size(200, 49);
            this.groupBox211.TabIndex = 8;
            this.groupBox211.TabStop = false;
            this.groupBox211.Text = "Averaging";
            // 
            // AveragingSelectCombo
            // 
            this.AveragingSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AveragingSelectCombo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AveragingSelectCombo.Items.AddRange(new object[] {
            "1x",
            "10x",
            "100x",
            "1000x"});
            this.AveragingSelectCombo.Location = new System.Drawing.Point(80, 20);
            this.AveragingSelectCombo.Name = "AveragingSelectCombo";
            this.AveragingSelectCombo.Size = new System.Drawing.Size(112, 23);
            this.AveragingSelectCombo.TabIndex = 27;
            this.AveragingSelectCombo.SelectedIndexChanged += new System.EventHandler(this.AveragingSelectCombo_SelectedIndexChanged);
            // 
            // ResetAverageButton
            // 
            this.ResetAverageButton.BackColor = System.Drawing.SystemColors.Control;
            this.ResetAverageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ResetAverageButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetAverageButton.Location = new System.Drawing.Point(8, 20);
            this.ResetAverageButton.Name = "ResetAverageButton";
            this.ResetAverageButton.Size = new System.Drawing.Size(64, 24);
            this.ResetAverageButton.TabIndex = 26;
            this.ResetAverageButton.Text = "Reset";
            this.ResetAverageButton.UseVisualStyleBackColor = false;
            this.ResetAverageButton.Click += new System.EventHandler(this.ResetAverageButton_Click);
            // 
            // DataDisplayGroupBox
            // 
            this.DataDisplayGroupBox.Controls.Add(this.label35);
            this.DataDisplayGroupBox.Controls.Add(this.TriggerCount);
            this.DataDisplayGroupBox.Controls.Add(this.YValEdit);
            this.DataDisplayGroupBox.Controls.Add(this.YValCheck);
            this.DataDisplayGroupBox.Controls.Add(this.XValEdit);
            this.DataDisplayGroupBox.Controls.Add(this.XValCheck);
            this.DataDisplayGroupBox.Controls.Add(this.Time1);
            this.DataDisplayGroupBox.Controls.Add(this.label52);
            this.DataDisplayGroupBox.Controls.Add(this.Current4);
            this.DataDisplayGroupBox.Controls.Add(this.Current3);
            this.DataDisplayGroupBox.Controls.Add(this.Current2);
            this.DataDisplayGroupBox.Controls.Add(this.Current1);
            this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel1CheckBox);
            this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel2CheckBox);
            this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel3CheckBox);
            this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel4CheckBox);
            this.DataDisplayGroupBox.Controls.Add(this.ModeSelectCombo);
            this.DataDisplayGroupBox.Controls.Add(this.ScalingSelectCombo);
            this.DataDisplayGroupBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataDisplayGroupBox.Location = new System.Drawing.Point(681, 76);
            this.DataDisplayGroupBox.Name = "DataDisplayGroupBox";
            this.DataDisplayGroupBox.Size = new System.Drawing.Size(200, 284);
            this.DataDisplayGroupBox.TabIndex = 7;
            this.DataDisplayGroupBox.TabStop = false;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new System.Drawing.Point(3, 255);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(56, 22);
            this.label35.TabIndex = 94;
            this.label35.Text = "Triggers";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TriggerCount
            // 
            this.TriggerCount.BackColor = System.Drawing.Color.Silver;
            this.TriggerCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerCount.ForeColor = System.Drawing.Color.Black;
            this.TriggerCount.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.TriggerCount.Location = new System.Drawing.Point(64, 255);
            this.TriggerCount.Name = "TriggerCount";
            this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.TriggerCount.Size = new System.Drawing.Size(75, 21);
            this.TriggerCount.TabIndex = 93;
            this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // YValEdit
            // 
            this.YValEdit.BackColor = System.Drawing.Color.Black;
            this.YValEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YValEdit.ForeColor = System.Drawing.Color.Lime;
            this.YValEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.YValEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.YValEdit.Location = new System.Drawing.Point(64, 223);
            this.YValEdit.Name = "YValEdit";
            this.YValEdit.Size = new System.Drawing.Size(128, 26);
            this.YValEdit.TabIndex = 71;
            this.YValEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // YValCheck
            // 
            this.YValCheck.BackColor = System.Drawing.Color.Orange;
            this.YValCheck.Checked = true;
            this.YValCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.YValCheck.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YValCheck.ForeColor = System.Drawing.Color.Black;
            this.YValCheck.Location = new System.Drawing.Point(14, 223);
            this.YValCheck.Name = "YValCheck";
            this.YValCheck.Size = new System.Drawing.Size(40, 24);
            this.YValCheck.TabIndex = 70;
            this.YValCheck.Text = "Y";
            this.YValCheck.UseVisualStyleBackColor = false;
            this.YValCheck.CheckedChanged += new System.EventHandler(this.YValCheck_CheckedChanged);
            // 
            // XValEdit
            // 
            this.XValEdit.BackColor = System.Drawing.Color.Black;
            this.XValEdit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XValEdit.ForeColor = System.Drawing.Color.Lime;
            this.XValEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.XValEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.XValEdit.Location = new System.Drawing.Point(64, 196);
            this.XValEdit.Name = "XValEdit";
            this.XValEdit.Size = new System.Drawing.Size(128, 26);
            this.XValEdit.TabIndex = 30;
            this.XValEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // XValCheck
            // 
            this.XValCheck.BackColor = System.Drawing.Color.Fuchsia;
            this.XValCheck.Checked = true;
            this.XValCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.XValCheck.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XValCheck.ForeColor = System.Drawing.Color.Black;
            this.XValCheck.Location = new System.Drawing.Point(14, 196);
            this.XValCheck.Name = "XValCheck";
            this.XValCheck.Size = new System.Drawing.Size(40, 24);
            this.XValCheck.TabIndex = 29;
            this.XValCheck.Text = "X";
            this.XValCheck.UseVisualStyleBackColor = false;
            this.XValCheck.CheckedChanged += new System.EventHandler(this.XValCheck_CheckedChanged);
            // 
            // Time1
            // 
            this.Time1.BackColor = System.Drawing.Color.Black;
            this.Time1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Time1.ForeColor = System.Drawing.Color.Lime;
            this.Time1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.Time1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Time1.Location = new System.Drawing.Point(64, 165);
            this.Time1.Name = "Time1";
            this.Time1.Size = new System.Drawing.Size(128, 26);
            this.Time1.TabIndex = 23;
            this.Time1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label52
            // 
            this.label52.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(9, 165);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(48, 25);
            this.label52.TabIndex = 28;
            this.label52.Text = "T (s)";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DisplayChannel1CheckBox
            // 
            this.DisplayChannel1CheckBox.AccessibleDescription = "0";
            this.DisplayChannel1CheckBox.BackColor = System.Drawing.Color.SlateBlue;
            this.DisplayChannel1CheckBox.Checked = true;
            this.DisplayChannel1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DisplayChannel1CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayChannel1CheckBox.ForeColor = System.Drawing.Color.White;
            this.DisplayChannel1CheckBox.Location = new System.Drawing.Point(14, 52);
            this.DisplayChannel1CheckBox.Name = "DisplayChannel1CheckBox";
            this.DisplayChannel1CheckBox.Size = new System.Drawing.Size(40, 24);
            this.DisplayChannel1CheckBox.TabIndex = 15;
            this.DisplayChannel1CheckBox.Text = "1";
            this.DisplayChannel1CheckBox.UseVisualStyleBackColor = false;
            this.DisplayChannel1CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannel1CheckBox_CheckedChanged);
            // 
            // DisplayChannel2CheckBox
            // 
            this.DisplayChannel2CheckBox.AccessibleDescription = "1";
            this.DisplayChannel2CheckBox.BackColor = System.Drawing.Color.Lime;
            this.DisplayChannel2CheckBox.Checked = true;
            this.DisplayChannel2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DisplayChannel2CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayChannel2CheckBox.ForeColor = System.Drawing.Color.Black;
            this.DisplayChannel2CheckBox.Location = new System.Drawing.Point(14, 78);
            this.DisplayChannel2CheckBox.Name = "DisplayChannel2CheckBox";
            this.DisplayChannel2CheckBox.Size = new System.Drawing.Size(40, 24);
            this.DisplayChannel2CheckBox.TabIndex = 16;
            this.DisplayChannel2CheckBox.Text = "2";
            this.DisplayChannel2CheckBox.UseVisualStyleBackColor = false;
            this.DisplayChannel2CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannel1CheckBox_CheckedChanged);
            // 
            // DisplayChannel3CheckBox
            // 
            this.DisplayChannel3CheckBox.AccessibleDescription = "2";
            this.DisplayChannel3CheckBox.BackColor = System.Drawing.Color.Red;
            this.DisplayChannel3CheckBox.Checked = true;
            this.DisplayChannel3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DisplayChannel3CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayChannel3CheckBox.ForeColor = System.Drawing.Color.White;
            this.DisplayChannel3CheckBox.Location = new System.Drawing.Point(14, 106);
            this.DisplayChannel3CheckBox.Name = "DisplayChannel3CheckBox";
            this.DisplayChannel3CheckBox.Size = new System.Drawing.Size(40, 24);
            this.DisplayChannel3CheckBox.TabIndex = 17;
            this.DisplayChannel3CheckBox.Text = "3";
            this.DisplayChannel3CheckBox.UseVisualStyleBackColor = false;
            this.DisplayChannel3CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannel1CheckBox_CheckedChanged);
            // 
            // DisplayChannel4CheckBox
            // 
            this.DisplayChannel4CheckBox.AccessibleDescription = "3";
            this.DisplayChannel4CheckBox.BackColor = System.Drawing.Color.Yellow;
            this.DisplayChannel4CheckBox.Checked = true;
            this.DisplayChannel4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DisplayChannel4CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayChannel4CheckBox.ForeColor = System.Drawing.Color.Black;
            this.DisplayChannel4CheckBox.Location = new System.Drawing.Point(14, 133);
            this.DisplayChannel4CheckBox.Name = "DisplayChannel4CheckBox";
            this.DisplayChannel4CheckBox.Size = new System.Drawing.Size(40, 24);
            this.DisplayChannel4CheckBox.TabIndex = 18;
            this.DisplayChannel4CheckBox.Text = "4";
            this.DisplayChannel4CheckBox.UseVisualStyleBackColor = false;
            this.DisplayChannel4CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannel1CheckBox_CheckedChanged);
            // 
            // ClearZeroButton
            // 
            this.ClearZeroButton.BackColor = System.Drawing.SystemColors.Control;
            this.ClearZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearZeroButton.Location = new System.Drawing.Point(89, 18);
            this.ClearZeroButton.Name = "ClearZeroButton";
            this.ClearZeroButton.Size = new System.Drawing.Size(64, 24);
            this.ClearZeroButton.TabIndex = 25;
            this.ClearZeroButton.Text = "Clear";
            this.ClearZeroButton.UseVisualStyleBackColor = false;
            this.ClearZeroButton.Click += new System.EventHandler(this.ClearZeroButton_Click);
            // 
            // ZeroedLED
            // 
            this.ZeroedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ZeroedLED.Location = new System.Drawing.Point(161, 18);
            this.ZeroedLED.Name = "ZeroedLED";
            this.ZeroedLED.Size = new System.Drawing.Size(24, 24);
            this.ZeroedLED.TabIndex = 64;
            // 
            // ZeroButton
            // 
            this.ZeroButton.BackColor = System.Drawing.SystemColors.Control;
            this.ZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZeroButton.Location = new System.Drawing.Point(25, 18);
            this.ZeroButton.Name = "ZeroButton";
            this.ZeroButton.Size = new System.Drawing.Size(64, 24);
            this.ZeroButton.TabIndex = 24;
            this.ZeroButton.Text = "Set";
            this.ZeroButton.UseVisualStyleBackColor = false;
            this.ZeroButton.Click += new System.EventHandler(this.ZeroButton_Click);
            // 
            // groupBox115
            // 
            this.groupBox115.Controls.Add(this.label62);
            this.groupBox115.Controls.Add(this.label55);
            this.groupBox115.Controls.Add(this.label48);
            this.groupBox115.Controls.Add(this.label47);
            this.groupBox115.Controls.Add(this.label46);
            this.groupBox115.Controls.Add(this.ExternalBiasReadbackFront);
            this.groupBox115.Controls.Add(this.SignalBiasReadbackFront);
            this.groupBox115.Controls.Add(this.MonitorVoltage);
            this.groupBox115.Controls.Add(this.Temperature);
            this.groupBox115.Controls.Add(this.Pressure);
            this.groupBox115.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox115.Location = new System.Drawing.Point(8, 12);
            this.groupBox115.Name = "groupBox115";
            this.groupBox115.Size = new System.Drawing.Size(90, 325);
            this.groupBox115.TabIndex = 7;
            this.groupBox115.TabStop = false;
            this.groupBox115.Text = "Data";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label62.Location = new System.Drawing.Point(8, 256);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(75, 16);
            this.label62.TabIndex = 67;
            this.label62.Text = "Ext Bias(V)";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.Location = new System.Drawing.Point(8, 200);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(74, 16);
            this.label55.TabIndex = 66;
            this.label55.Text = "Sig Bias(V)";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(8, 144);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(68, 16);
            this.label48.TabIndex = 65;
            this.label48.Text = "Monitor(V)";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.Location = new System.Drawing.Point(8, 88);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(66, 16);
            this.label47.TabIndex = 64;
            this.label47.Text = "Pres(kPa)";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.Location = new System.Drawing.Point(8, 32);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(57, 16);
            this.label46.TabIndex = 63;
            this.label46.Text = "Temp(C)";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox116
            // 
            this.groupBox116.Controls.Add(this.TriggerSourceCombo);
            this.groupBox116.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox116.Location = new System.Drawing.Point(8, 24);
            this.groupBox116.Name = "groupBox116";
            this.groupBox116.Size = new System.Drawing.Size(152, 56);
            this.groupBox116.TabIndex = 7;
            this.groupBox116.TabStop = false;
            this.groupBox116.Text = "Source";
            // 
            // TriggerSourceCombo
            // 
            this.TriggerSourceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TriggerSourceCombo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerSourceCombo.Items.AddRange(new object[] {
            "Internal",
            "External Start",
            "External Gated",
            "Message",
            "External Start-Stop"});
            this.TriggerSourceCombo.Location = new System.Drawing.Point(8, 24);
            this.TriggerSourceCombo.Name = "TriggerSourceCombo";
            this.TriggerSourceCombo.Size = new System.Drawing.Size(136, 24);
            this.TriggerSourceCombo.TabIndex = 39;
            this.TriggerSourceCombo.SelectedIndexChanged += new System.EventHandler(this.TriggerSourceCombo_SelectedIndexChanged);
            // 
            // SignalBiasGroup
            // 
            this.SignalBiasGroup.Controls.Add(this.label53);
            this.SignalBiasGroup.Controls.Add(this.SignalBiasMaxLabel);
            this.SignalBiasGroup.Controls.Add(this.SignalBiasReadback);
            this.SignalBiasGroup.Controls.Add(this.SignalBias);
            this.SignalBiasGroup.Controls.Add(this.label39);
            this.SignalBiasGroup.Controls.Add(this.label56);
            this.SignalBiasGroup.Controls.Add(this.SignalBiasMax);
            this.SignalBiasGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalBiasGroup.Location = new System.Drawing.Point(176, 8);
            this.SignalBiasGroup.Name = "SignalBiasGroup";
            this.SignalBiasGroup.Size = new System.Drawing.Size(128, 200);
            this.SignalBiasGroup.TabIndex = 7;
            this.SignalBiasGroup.TabStop = false;
            this.SignalBiasGroup.Text = "Signal Bias";
            this.SignalBiasGroup.Enter += new System.EventHandler(this.groupBox7_Enter);
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(8, 104);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(80, 16);
            this.label53.TabIndex = 16;
            this.label53.Text = "Set Value";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SignalBiasMaxLabel
            // 
            this.SignalBiasMaxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalBiasMaxLabel.Location = new System.Drawing.Point(8, 32);
            this.SignalBiasMaxLabel.Name = "SignalBiasMaxLabel";
            this.SignalBiasMaxLabel.Size = new System.Drawing.Size(112, 16);
            this.SignalBiasMaxLabel.TabIndex = 17;
            this.SignalBiasMaxLabel.Text = "Max Value";
            this.SignalBiasMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.Location = new System.Drawing.Point(96, 64);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(24, 14);
            this.label56.TabIndex = 23;
            this.label56.Text = "V";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SignalBiasMax
            // 
            this.SignalBiasMax.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.SignalBiasMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SignalBiasMax.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SignalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.SignalBiasMax.Location = new System.Drawing.Point(8, 56);
            this.SignalBiasMax.Name = "SignalBiasMax";
            this.SignalBiasMax.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.SignalBiasMax.Size = new System.Drawing.Size(88, 26);
            this.SignalBiasMax.TabIndex = 33;
            this.SignalBiasMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SignalBiasMax.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SignalBiasMax_AfterChangeValue);
            this.SignalBiasMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // ExternalBiasGroup
            // 
            this.ExternalBiasGroup.Controls.Add(this.ExternalBias);
            this.ExternalBiasGroup.Controls.Add(this.label40);
            this.ExternalBiasGroup.Controls.Add(this.ExternalBiasReadback);
            this.ExternalBiasGroup.Controls.Add(this.label2);
            this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMaxLabel);
            this.ExternalBiasGroup.Controls.Add(this.label51);
            this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMax);
            this.ExternalBiasGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBiasGroup.Location = new System.Drawing.Point(176, 208);
            this.ExternalBiasGroup.Name = "ExternalBiasGroup";
            this.ExternalBiasGroup.Size = new System.Drawing.Size(128, 192);
            this.ExternalBiasGroup.TabIndex = 8;
            this.ExternalBiasGroup.TabStop = false;
            this.ExternalBiasGroup.Text = "External Bias";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(8, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Set Value";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExternalBiasMaxLabel
            // 
            this.ExternalBiasMaxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBiasMaxLabel.Location = new System.Drawing.Point(8, 32);
            this.ExternalBiasMaxLabel.Name = "ExternalBiasMaxLabel";
            this.ExternalBiasMaxLabel.Size = new System.Drawing.Size(112, 16);
            this.ExternalBiasMaxLabel.TabIndex = 15;
            this.ExternalBiasMaxLabel.Text = "Max Value";
            this.ExternalBiasMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(96, 64);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(24, 14);
            this.label51.TabIndex = 23;
            this.label51.Text = "V";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExternalBiasMax
            // 
            this.ExternalBiasMax.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ExternalBiasMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBiasMax.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.ExternalBiasMax.Location = new System.Drawing.Point(8, 56);
            this.ExternalBiasMax.Name = "ExternalBiasMax";
            this.ExternalBiasMax.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.ExternalBiasMax.Size = new System.Drawing.Size(88, 26);
            this.ExternalBiasMax.TabIndex = 36;
            this.ExternalBiasMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ExternalBiasMax.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ExternalBiasMax_AfterChangeValue);
            this.ExternalBiasMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // TriggeringLED
            // 
            this.TriggeringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.TriggeringLED.Location = new System.Drawing.Point(777, 32);
            this.TriggeringLED.Name = "TriggeringLED";
            this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
            this.TriggeringLED.TabIndex = 47;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(801, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 22);
            this.label12.TabIndex = 48;
            this.label12.Text = "Triggering";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1115
            // 
            this.groupBox1115.Controls.Add(this.label49);
            this.groupBox1115.Controls.Add(this.CapacitorCombo);
            this.groupBox1115.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1115.Location = new System.Drawing.Point(8, 320);
            this.groupBox1115.Name = "groupBox1115";
            this.groupBox1115.Size = new System.Drawing.Size(160, 64);
            this.groupBox1115.TabIndex = 11;
            this.groupBox1115.TabStop = false;
            this.groupBox1115.Text = "Capacitor";
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(120, 24);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(32, 24);
            this.label49.TabIndex = 24;
            this.label49.Text = "pF";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CapacitorCombo
            // 
            this.CapacitorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CapacitorCombo.Items.AddRange(new object[] {
            ""});
            this.CapacitorCombo.Location = new System.Drawing.Point(8, 24);
            this.CapacitorCombo.Name = "CapacitorCombo";
            this.CapacitorCombo.Size = new System.Drawing.Size(112, 26);
            this.CapacitorCombo.TabIndex = 32;
            this.CapacitorCombo.SelectedIndexChanged += new System.EventHandler(this.CapacitorCombo_SelectedIndexChanged);
            // 
            // groupBox1116
            // 
            this.groupBox1116.Controls.Add(this.label41);
            this.groupBox1116.Controls.Add(this.IntegrationPeriodCombo);
            this.groupBox1116.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1116.Location = new System.Drawing.Point(8, 32);
            this.groupBox1116.Name = "groupBox1116";
            this.groupBox1116.Size = new System.Drawing.Size(160, 64);
            this.groupBox1116.TabIndex = 11;
            this.groupBox1116.TabStop = false;
            this.groupBox1116.Text = "Integration Period";
            // 
            // IntegrationPeriodCombo
            // 
            this.IntegrationPeriodCombo.Items.AddRange(new object[] {
            "1.000E-004",
            "1.000E-003",
            "1.000E-002",
            "1.000E-001",
            "1.000",
            "10.000",
            "100.000"});
            this.IntegrationPeriodCombo.Location = new System.Drawing.Point(8, 24);
            this.IntegrationPeriodCombo.Name = "IntegrationPeriodCombo";
            this.IntegrationPeriodCombo.Size = new System.Drawing.Size(128, 26);
            this.IntegrationPeriodCombo.TabIndex = 28;
            this.IntegrationPeriodCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.IntegrationPeriodCombo_UserChangeEvent);
            // 
            // groupBox1117
            // 
            this.groupBox1117.Controls.Add(this.label50);
            this.groupBox1117.Controls.Add(this.RangeCombo);
            this.groupBox1117.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1117.Location = new System.Drawing.Point(8, 104);
            this.groupBox1117.Name = "groupBox1117";
            this.groupBox1117.Size = new System.Drawing.Size(160, 64);
            this.groupBox1117.TabIndex = 11;
            this.groupBox1117.TabStop = false;
            this.groupBox1117.Text = "Range";
            // 
            // RangeCombo
            // 
            this.RangeCombo.Items.AddRange(new object[] {
            "1.000E-012",
            "1.000E-009",
            "1.000E-006"});
            this.RangeCombo.Location = new System.Drawing.Point(8, 24);
            this.RangeCombo.Name = "RangeCombo";
            this.RangeCombo.Size = new System.Drawing.Size(128, 26);
            this.RangeCombo.TabIndex = 29;
            this.RangeCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.RangeCombo_UserChangeEvent);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.AccumulateCombo);
            this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox19.Location = new System.Drawing.Point(8, 248);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(160, 64);
            this.groupBox19.TabIndex = 13;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Accumulate Mode";
            // 
            // AccumulateCombo
            // 
            this.AccumulateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AccumulateCombo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AccumulateCombo.Items.AddRange(new object[] {
            "None",
            "No Compensation",
            "Estimated",
            "Lossless"});
            this.AccumulateCombo.Location = new System.Drawing.Point(8, 24);
            this.AccumulateCombo.Name = "AccumulateCombo";
            this.AccumulateCombo.Size = new System.Drawing.Size(136, 24);
            this.AccumulateCombo.TabIndex = 31;
            this.AccumulateCombo.SelectedIndexChanged += new System.EventHandler(this.AccumulateCombo_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.groupBox20);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.groupBox1116);
            this.panel2.Controls.Add(this.groupBox1117);
            this.panel2.Controls.Add(this.groupBox19);
            this.panel2.Controls.Add(this.groupBox1115);
            this.panel2.Controls.Add(this.SignalBiasGroup);
            this.panel2.Controls.Add(this.ExternalBiasGroup);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 477);
            this.panel2.TabIndex = 8;
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.SubsamplesInput);
            this.groupBox20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox20.Location = new System.Drawing.Point(8, 176);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(160, 64);
            this.groupBox20.TabIndex = 28;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Subsamples";
            // 
            // SubsamplesInput
            // 
            this.SubsamplesInput.BackColor = System.Drawing.Color.White;
            this.SubsamplesInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SubsamplesInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SubsamplesInput.Location = new System.Drawing.Point(8, 24);
            this.SubsamplesInput.Name = "SubsamplesInput";
            this.SubsamplesInput.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.SubsamplesInput.Size = new System.Drawing.Size(128, 26);
            this.SubsamplesInput.TabIndex = 30;
            this.SubsamplesInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SubsamplesInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SubsamplesInput_AfterChangeValue);
            this.SubsamplesInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(152, 23);
            this.label16.TabIndex = 9;
            this.label16.Text = "CONFiguration";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox24);
            this.panel3.Controls.Add(this.label1144);
            this.panel3.Controls.Add(this.groupBox116);
            this.panel3.Controls.Add(this.groupBox13);
            this.panel3.Location = new System.Drawing.Point(344, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(176, 208);
            this.panel3.TabIndex = 9;
            // 
            // groupBox24
            // 
            this.groupBox24.Controls.Add(this.FallingEdgeRadioButton);
            this.groupBox24.Controls.Add(this.RisingEdgeRadioButton);
            this.groupBox24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox24.Location = new System.Drawing.Point(8, 80);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new System.Drawing.Size(152, 64);
            this.groupBox24.TabIndex = 32;
            this.groupBox24.TabStop = false;
            this.groupBox24.Text = "Gate Polarity";
            // 
            // FallingEdgeRadioButton
            // 
            this.FallingEdgeRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("FallingEdgeRadioButton.Image")));
            this.FallingEdgeRadioButton.Location = new System.Drawing.Point(80, 16);
            this.FallingEdgeRadioButton.Name = "FallingEdgeRadioButton";
            this.FallingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
            this.FallingEdgeRadioButton.TabIndex = 41;
            this.FallingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.FallingEdgeRadioButton_CheckedChanged);
            // 
            // RisingEdgeRadioButton
            // 
            this.RisingEdgeRadioButton.Checked = true;
            this.RisingEdgeRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("RisingEdgeRadioButton.Image")));
            this.RisingEdgeRadioButton.Location = new System.Drawing.Point(8, 16);
            this.RisingEdgeRadioButton.Name = "RisingEdgeRadioButton";
            this.RisingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
            this.RisingEdgeRadioButton.TabIndex = 40;
            this.RisingEdgeRadioButton.TabStop = true;
            this.RisingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.RisingEdgeRadioButton_CheckedChanged);
            // 
            // label1144
            // 
            this.label1144.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1144.Location = new System.Drawing.Point(0, 0);
            this.label1144.Name = "label1144";
            this.label1144.Size = new System.Drawing.Size(152, 23);
            this.label1144.TabIndex = 9;
            this.label1144.Text = "TRIGger";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.TriggerPointsInfiniteButton);
            this.groupBox13.Controls.Add(this.TriggerPointsInput);
            this.groupBox13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox13.Location = new System.Drawing.Point(8, 144);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(152, 56);
            this.groupBox13.TabIndex = 29;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Trigger Points";
            // 
            // TriggerPointsInfiniteButton
            // 
            this.TriggerPointsInfiniteButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TriggerPointsInfiniteButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerPointsInfiniteButton.Location = new System.Drawing.Point(104, 24);
            this.TriggerPointsInfiniteButton.Name = "TriggerPointsInfiniteButton";
            this.TriggerPointsInfiniteButton.Size = new System.Drawing.Size(40, 24);
            this.TriggerPointsInfiniteButton.TabIndex = 43;
            this.TriggerPointsInfiniteButton.Text = "INF";
            this.TriggerPointsInfiniteButton.Click += new System.EventHandler(this.TriggerPointsInfiniteButton_Click);
            // 
            // TriggerPointsInput
            // 
            this.TriggerPointsInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerPointsInput.Location = new System.Drawing.Point(8, 24);
            this.TriggerPointsInput.Name = "TriggerPointsInput";
            this.TriggerPointsInput.Size = new System.Drawing.Size(96, 22);
            this.TriggerPointsInput.TabIndex = 42;
            this.TriggerPointsInput.Text = "0";
            this.TriggerPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TriggerPointsInput.Value = ((uint)(0u));
            this.TriggerPointsInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.groupBox1114);
            this.panel4.Controls.Add(this.DataClearButton);
            this.panel4.Controls.Add(this.label57);
            this.panel4.Controls.Add(this.groupBox22);
            this.panel4.Location = new System.Drawing.Point(344, 224);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(176, 261);
            this.panel4.TabIndex = 22;
            // 
            // groupBox1114
            // 
            this.groupBox1114.Controls.Add(this.DataFeed1Check);
            this.groupBox1114.Controls.Add(this.DataFeed2Check);
            this.groupBox1114.Controls.Add(this.DataFeed3Check);
            this.groupBox1114.Controls.Add(this.DataFeed4Check);
            this.groupBox1114.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1114.Location = new System.Drawing.Point(11, 56);
            this.groupBox1114.Name = "groupBox1114";
            this.groupBox1114.Size = new System.Drawing.Size(152, 56);
            this.groupBox1114.TabIndex = 30;
            this.groupBox1114.TabStop = false;
            this.groupBox1114.Text = "Feed/Log";
            // 
            // DataFeed1Check
            // 
            this.DataFeed1Check.AccessibleDescription = "0";
            this.DataFeed1Check.BackColor = System.Drawing.Color.Blue;
            this.DataFeed1Check.Checked = true;
            this.DataFeed1Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DataFeed1Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataFeed1Check.ForeColor = System.Drawing.Color.White;
            this.DataFeed1Check.Location = new System.Drawing.Point(8, 24);
            this.DataFeed1Check.Name = "DataFeed1Check";
            this.DataFeed1Check.Size = new System.Drawing.Size(32, 24);
            this.DataFeed1Check.TabIndex = 46;
            this.DataFeed1Check.Text = "1";
            this.DataFeed1Check.UseVisualStyleBackColor = false;
            this.DataFeed1Check.CheckedChanged += new System.EventHandler(this.DataFeed1Check_CheckedChanged);
            // 
            // DataFeed2Check
            // 
            this.DataFeed2Check.AccessibleDescription = "1";
            this.DataFeed2Check.BackColor = System.Drawing.Color.Lime;
            this.DataFeed2Check.Checked = true;
            this.DataFeed2Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DataFeed2Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataFeed2Check.ForeColor = System.Drawing.Color.Black;
            this.DataFeed2Check.Location = new System.Drawing.Point(40, 24);
            this.DataFeed2Check.Name = "DataFeed2Check";
            this.DataFeed2Check.Size = new System.Drawing.Size(32, 24);
            this.DataFeed2Check.TabIndex = 47;
            this.DataFeed2Check.Text = "2";
            this.DataFeed2Check.UseVisualStyleBackColor = false;
            this.DataFeed2Check.CheckedChanged += new System.EventHandler(this.DataFeed1Check_CheckedChanged);
            // 
            // DataFeed3Check
            // 
            this.DataFeed3Check.AccessibleDescription = "2";
            this.DataFeed3Check.BackColor = System.Drawing.Color.Red;
            this.DataFeed3Check.Checked = true;
            this.DataFeed3Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DataFeed3Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataFeed3Check.ForeColor = System.Drawing.Color.White;
            this.DataFeed3Check.Location = new System.Drawing.Point(72, 24);
            this.DataFeed3Check.Name = "DataFeed3Check";
            this.DataFeed3Check.Size = new System.Drawing.Size(32, 24);
            this.DataFeed3Check.TabIndex = 48;
            this.DataFeed3Check.Text = "3";
            this.DataFeed3Check.UseVisualStyleBackColor = false;
            this.DataFeed3Check.CheckedChanged += new System.EventHandler(this.DataFeed1Check_CheckedChanged);
            // 
            // DataFeed4Check
            // 
            this.DataFeed4Check.AccessibleDescription = "3";
            this.DataFeed4Check.BackColor = System.Drawing.Color.Yellow;
            this.DataFeed4Check.Checked = true;
            this.DataFeed4Check.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DataFeed4Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataFeed4Check.ForeColor = System.Drawing.Color.Black;
            this.DataFeed4Check.Location = new System.Drawing.Point(104, 24);
            this.DataFeed4Check.Name = "DataFeed4Check";
            this.DataFeed4Check.Size = new System.Drawing.Size(32, 24);
            this.DataFeed4Check.TabIndex = 49;
            this.DataFeed4Check.Text = "4";
            this.DataFeed4Check.UseVisualStyleBackColor = false;
            this.DataFeed4Check.CheckedChanged += new System.EventHandler(this.DataFeed1Check_CheckedChanged);
            // 
            // DataClearButton
            // 
            this.DataClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DataClearButton.Location = new System.Drawing.Point(88, 8);
            this.DataClearButton.Name = "DataClearButton";
            this.DataClearButton.Size = new System.Drawing.Size(75, 23);
            this.DataClearButton.TabIndex = 44;
            this.DataClearButton.Text = "CLEAR";
            this.DataClearButton.Click += new System.EventHandler(this.DataClearButton_Click);
            // 
            // label57
            // 
            this.label57.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.Location = new System.Drawing.Point(0, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(64, 24);
            this.label57.TabIndex = 9;
            this.label57.Text = "DATa";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.DataPointsInput);
            this.groupBox22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox22.Location = new System.Drawing.Point(11, 112);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(152, 56);
            this.groupBox22.TabIndex = 32;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Data Points";
            // 
            // DataPointsInput
            // 
            this.DataPointsInput.BackColor = System.Drawing.Color.White;
            this.DataPointsInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataPointsInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.DataPointsInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.DataPointsInput.Location = new System.Drawing.Point(16, 24);
            this.DataPointsInput.Name = "DataPointsInput";
            this.DataPointsInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.DataPointsInput.Range = new NationalInstruments.UI.Range(0D, 255D);
            this.DataPointsInput.Size = new System.Drawing.Size(120, 26);
            this.DataPointsInput.TabIndex = 50;
            this.DataPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DataPointsInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.DataPointsInput_AfterChangeValue);
            this.DataPointsInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // CalibrationSaveButton
            // 
            this.CalibrationSaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrationSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationSaveButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.CalibrationSaveButton.Location = new System.Drawing.Point(9, 151);
            this.CalibrationSaveButton.Name = "CalibrationSaveButton";
            this.CalibrationSaveButton.Size = new System.Drawing.Size(96, 24);
            this.CalibrationSaveButton.TabIndex = 61;
            this.CalibrationSaveButton.Text = "Save";
            this.CalibrationSaveButton.Click += new System.EventHandler(this.CalibrationSaveButton_Click);
            // 
            // CalibrationDefaultsButton
            // 
            this.CalibrationDefaultsButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrationDefaultsButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationDefaultsButton.Location = new System.Drawing.Point(9, 128);
            this.CalibrationDefaultsButton.Name = "CalibrationDefaultsButton";
            this.CalibrationDefaultsButton.Size = new System.Drawing.Size(96, 24);
            this.CalibrationDefaultsButton.TabIndex = 59;
            this.CalibrationDefaultsButton.Text = "Load";
            this.CalibrationDefaultsButton.Click += new System.EventHandler(this.CalibrationDefaultsButton_Click_1);
            // 
            // CalGainCap1_3
            // 
            this.CalGainCap1_3.BackColor = System.Drawing.Color.Black;
            this.CalGainCap1_3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap1_3.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap1_3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap1_3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap1_3.Location = new System.Drawing.Point(168, 112);
            this.CalGainCap1_3.Name = "CalGainCap1_3";
            this.CalGainCap1_3.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap1_3.TabIndex = 71;
            this.CalGainCap1_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalGainCap1_2
            // 
            this.CalGainCap1_2.BackColor = System.Drawing.Color.Black;
            this.CalGainCap1_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap1_2.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap1_2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap1_2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap1_2.Location = new System.Drawing.Point(168, 87);
            this.CalGainCap1_2.Name = "CalGainCap1_2";
            this.CalGainCap1_2.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap1_2.TabIndex = 70;
            this.CalGainCap1_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalGainCap1_1
            // 
            this.CalGainCap1_1.BackColor = System.Drawing.Color.Black;
            this.CalGainCap1_1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap1_1.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap1_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap1_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap1_1.Location = new System.Drawing.Point(168, 63);
            this.CalGainCap1_1.Name = "CalGainCap1_1";
            this.CalGainCap1_1.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap1_1.TabIndex = 69;
            this.CalGainCap1_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalGainCap1_0
            // 
            this.CalGainCap1_0.BackColor = System.Drawing.Color.Black;
            this.CalGainCap1_0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap1_0.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap1_0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap1_0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap1_0.Location = new System.Drawing.Point(168, 40);
            this.CalGainCap1_0.Name = "CalGainCap1_0";
            this.CalGainCap1_0.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap1_0.TabIndex = 68;
            this.CalGainCap1_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(152, 112);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 32);
            this.label26.TabIndex = 64;
            this.label26.Text = "4";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(152, 88);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 32);
            this.label27.TabIndex = 63;
            this.label27.Text = "3";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(152, 64);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(24, 32);
            this.label28.TabIndex = 62;
            this.label28.Text = "2";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(152, 40);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(24, 32);
            this.label29.TabIndex = 61;
            this.label29.Text = "1";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BigCapGainLabel
            // 
            this.BigCapGainLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BigCapGainLabel.Location = new System.Drawing.Point(184, 24);
            this.BigCapGainLabel.Name = "BigCapGainLabel";
            this.BigCapGainLabel.Size = new System.Drawing.Size(64, 16);
            this.BigCapGainLabel.TabIndex = 56;
            this.BigCapGainLabel.Text = "10000 pF";
            this.BigCapGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalGainCap0_3
            // 
            this.CalGainCap0_3.BackColor = System.Drawing.Color.Black;
            this.CalGainCap0_3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap0_3.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap0_3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap0_3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap0_3.Location = new System.Drawing.Point(56, 112);
            this.CalGainCap0_3.Name = "CalGainCap0_3";
            this.CalGainCap0_3.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap0_3.TabIndex = 67;
            this.CalGainCap0_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalGainCap0_2
            // 
            this.CalGainCap0_2.BackColor = System.Drawing.Color.Black;
            this.CalGainCap0_2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap0_2.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap0_2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap0_2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap0_2.Location = new System.Drawing.Point(56, 87);
            this.CalGainCap0_2.Name = "CalGainCap0_2";
            this.CalGainCap0_2.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap0_2.TabIndex = 66;
            this.CalGainCap0_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalGainCap0_1
            // 
            this.CalGainCap0_1.BackColor = System.Drawing.Color.Black;
            this.CalGainCap0_1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap0_1.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap0_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap0_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap0_1.Location = new System.Drawing.Point(56, 63);
            this.CalGainCap0_1.Name = "CalGainCap0_1";
            this.CalGainCap0_1.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap0_1.TabIndex = 65;
            this.CalGainCap0_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalGainCap0_0
            // 
            this.CalGainCap0_0.BackColor = System.Drawing.Color.Black;
            this.CalGainCap0_0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainCap0_0.ForeColor = System.Drawing.Color.Lime;
            this.CalGainCap0_0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
            this.CalGainCap0_0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.CalGainCap0_0.Location = new System.Drawing.Point(56, 40);
            this.CalGainCap0_0.Name = "CalGainCap0_0";
            this.CalGainCap0_0.Size = new System.Drawing.Size(88, 22);
            this.CalGainCap0_0.TabIndex = 64;
            this.CalGainCap0_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalibrateButton
            // 
            this.CalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateButton.Location = new System.Drawing.Point(184, 3);
            this.CalibrateButton.Name = "CalibrateButton";
            this.CalibrateButton.Size = new System.Drawing.Size(88, 24);
            this.CalibrateButton.TabIndex = 51;
            this.CalibrateButton.Text = "Calibrate";
            this.CalibrateButton.Click += new System.EventHandler(this.CalibrateButton_Click);
            // 
            // SmallCapGainLabel
            // 
            this.SmallCapGainLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmallCapGainLabel.Location = new System.Drawing.Point(80, 24);
            this.SmallCapGainLabel.Name = "SmallCapGainLabel";
            this.SmallCapGainLabel.Size = new System.Drawing.Size(48, 16);
            this.SmallCapGainLabel.TabIndex = 9;
            this.SmallCapGainLabel.Text = "100 pF";
            this.SmallCapGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(40, 107);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 32);
            this.label22.TabIndex = 39;
            this.label22.Text = "4";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(40, 83);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(24, 32);
            this.label23.TabIndex = 38;
            this.label23.Text = "3";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(40, 60);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(24, 32);
            this.label24.TabIndex = 37;
            this.label24.Text = "2";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(40, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(24, 32);
            this.label25.TabIndex = 36;
            this.label25.Text = "1";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalCurrentLED
            // 
            this.CalCurrentLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.CalCurrentLED.Location = new System.Drawing.Point(147, 35);
            this.CalCurrentLED.Name = "CalCurrentLED";
            this.CalCurrentLED.OffColor = System.Drawing.Color.DarkGray;
            this.CalCurrentLED.Size = new System.Drawing.Size(32, 32);
            this.CalCurrentLED.TabIndex = 8;
            // 
            // CalCurrentSwitch
            // 
            this.CalCurrentSwitch.Location = new System.Drawing.Point(88, 25);
            this.CalCurrentSwitch.Name = "CalCurrentSwitch";
            this.CalCurrentSwitch.Size = new System.Drawing.Size(57, 49);
            this.CalCurrentSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.CalCurrentSwitch.TabIndex = 63;
            this.CalCurrentSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.CalCurrentSwitch_StateChanged);
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.FactoryCalRadio);
            this.panel5.Controls.Add(this.UserCalRadio);
            this.panel5.Controls.Add(this.ClearCalibrationButton);
            this.panel5.Controls.Add(this.groupBox21);
            this.panel5.Controls.Add(this.label58);
            this.panel5.Controls.Add(this.CalibrateButton);
            this.panel5.Controls.Add(this.CalibrationDefaultsButton);
            this.panel5.Controls.Add(this.groupBox23);
            this.panel5.Controls.Add(this.CalibrationSaveButton);
            this.panel5.Controls.Add(this.groupBox1112);
            this.panel5.Location = new System.Drawing.Point(536, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(334, 355);
            this.panel5.TabIndex = 23;
            // 
            // FactoryCalRadio
            // 
            this.FactoryCalRadio.AutoSize = true;
            this.FactoryCalRadio.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FactoryCalRadio.Location = new System.Drawing.Point(58, 179);
            this.FactoryCalRadio.Name = "FactoryCalRadio";
            this.FactoryCalRadio.Size = new System.Drawing.Size(60, 18);
            this.FactoryCalRadio.TabIndex = 85;
            this.FactoryCalRadio.Text = "factory";
            this.FactoryCalRadio.UseVisualStyleBackColor = true;
            // 
            // UserCalRadio
            // 
            this.UserCalRadio.AutoSize = true;
            this.UserCalRadio.Checked = true;
            this.UserCalRadio.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UserCalRadio.Location = new System.Drawing.Point(9, 179);
            this.UserCalRadio.Name = "UserCalRadio";
            this.UserCalRadio.Size = new System.Drawing.Size(47, 18);
            this.UserCalRadio.TabIndex = 84;
            this.UserCalRadio.TabStop = true;
            this.UserCalRadio.Text = "user";
            this.UserCalRadio.UseVisualStyleBackColor = true;
            // 
            // ClearCalibrationButton
            // 
            this.ClearCalibrationButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearCalibrationButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearCalibrationButton.Location = new System.Drawing.Point(277, 3);
            this.ClearCalibrationButton.Name = "ClearCalibrationButton";
            this.ClearCalibrationButton.Size = new System.Drawing.Size(56, 24);
            this.ClearCalibrationButton.TabIndex = 83;
            this.ClearCalibrationButton.Text = "Clear";
            this.ClearCalibrationButton.Click += new System.EventHandler(this.ClearCalibrationButton_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.ChannelCalibrationCurrentEditLabel);
            this.groupBox21.Controls.Add(this.ChannelCalibrationCurrentEdit);
            this.groupBox21.Controls.Add(this.ChannelCalGroup);
            this.groupBox21.Controls.Add(this.ExternalCalSourceRadioButton);
            this.groupBox21.Controls.Add(this.InternalCalSourceRadioButton);
            this.groupBox21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox21.Location = new System.Drawing.Point(8, 27);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(311, 86);
            this.groupBox21.TabIndex = 82;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Source";
            // 
            // ChannelCalibrationCurrentEditLabel
            // 
            this.ChannelCalibrationCurrentEditLabel.Enabled = false;
            this.ChannelCalibrationCurrentEditLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelCalibrationCurrentEditLabel.Location = new System.Drawing.Point(72, 59);
            this.ChannelCalibrationCurrentEditLabel.Name = "ChannelCalibrationCurrentEditLabel";
            this.ChannelCalibrationCurrentEditLabel.Size = new System.Drawing.Size(72, 24);
            this.ChannelCalibrationCurrentEditLabel.TabIndex = 31;
            this.ChannelCalibrationCurrentEditLabel.Text = "current (A)";
            this.ChannelCalibrationCurrentEditLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ChannelCalibrationCurrentEdit
            // 
            this.ChannelCalibrationCurrentEdit.BackColor = System.Drawing.Color.White;
            this.ChannelCalibrationCurrentEdit.Enabled = false;
            this.ChannelCalibrationCurrentEdit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelCalibrationCurrentEdit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(4);
            this.ChannelCalibrationCurrentEdit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.ChannelCalibrationCurrentEdit.Location = new System.Drawing.Point(144, 59);
            this.ChannelCalibrationCurrentEdit.Name = "ChannelCalibrationCurrentEdit";
            this.ChannelCalibrationCurrentEdit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.ChannelCalibrationCurrentEdit.Size = new System.Drawing.Size(104, 22);
            this.ChannelCalibrationCurrentEdit.TabIndex = 58;
            this.ChannelCalibrationCurrentEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ChannelCalibrationCurrentEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // ChannelCalGroup
            // 
            this.ChannelCalGroup.Controls.Add(this.Channel4CalRadioButton);
            this.ChannelCalGroup.Controls.Add(this.Channel2CalRadioButton);
            this.ChannelCalGroup.Controls.Add(this.Channel1CalRadioButton);
            this.ChannelCalGroup.Controls.Add(this.Channel3CalRadioButton);
            this.ChannelCalGroup.Enabled = false;
            this.ChannelCalGroup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChannelCalGroup.Location = new System.Drawing.Point(104, 14);
            this.ChannelCalGroup.Name = "ChannelCalGroup";
            this.ChannelCalGroup.Size = new System.Drawing.Size(154, 40);
            this.ChannelCalGroup.TabIndex = 27;
            this.ChannelCalGroup.TabStop = false;
            this.ChannelCalGroup.Text = "channel";
            // 
            // Channel4CalRadioButton
            // 
            this.Channel4CalRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Channel4CalRadioButton.Location = new System.Drawing.Point(104, 16);
            this.Channel4CalRadioButton.Name = "Channel4CalRadioButton";
            this.Channel4CalRadioButton.Size = new System.Drawing.Size(24, 16);
            this.Channel4CalRadioButton.TabIndex = 57;
            this.Channel4CalRadioButton.Text = "4";
            this.Channel4CalRadioButton.CheckedChanged += new System.EventHandler(this.Channel1CalRadioButton_CheckedChanged);
            // 
            // Channel2CalRadioButton
            // 
            this.Channel2CalRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Channel2CalRadioButton.Location = new System.Drawing.Point(40, 16);
            this.Channel2CalRadioButton.Name = "Channel2CalRadioButton";
            this.Channel2CalRadioButton.Size = new System.Drawing.Size(32, 16);
            this.Channel2CalRadioButton.TabIndex = 55;
            this.Channel2CalRadioButton.Text = "2";
            this.Channel2CalRadioButton.CheckedChanged += new System.EventHandler(this.Channel1CalRadioButton_CheckedChanged);
            // 
            // Channel1CalRadioButton
            // 
            this.Channel1CalRadioButton.Checked = true;
            this.Channel1CalRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Channel1CalRadioButton.Location = new System.Drawing.Point(8, 16);
            this.Channel1CalRadioButton.Name = "Channel1CalRadioButton";
            this.Channel1CalRadioButton.Size = new System.Drawing.Size(32, 16);
            this.Channel1CalRadioButton.TabIndex = 54;
            this.Channel1CalRadioButton.TabStop = true;
            this.Channel1CalRadioButton.Text = "1";
            this.Channel1CalRadioButton.CheckedChanged += new System.EventHandler(this.Channel1CalRadioButton_CheckedChanged);
            // 
            // Channel3CalRadioButton
            // 
            this.Channel3CalRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Channel3CalRadioButton.Location = new System.Drawing.Point(72, 16);
            this.Channel3CalRadioButton.Name = "Channel3CalRadioButton";
            this.Channel3CalRadioButton.Size = new System.Drawing.Size(32, 16);
            this.Channel3CalRadioButton.TabIndex = 56;
            this.Channel3CalRadioButton.Text = "3";
            this.Channel3CalRadioButton.CheckedChanged += new System.EventHandler(this.Channel1CalRadioButton_CheckedChanged);
            // 
            // ExternalCalSourceRadioButton
            // 
            this.ExternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalCalSourceRadioButton.Location = new System.Drawing.Point(8, 39);
            this.ExternalCalSourceRadioButton.Name = "ExternalCalSourceRadioButton";
            this.ExternalCalSourceRadioButton.Size = new System.Drawing.Size(96, 24);
            this.ExternalCalSourceRadioButton.TabIndex = 53;
            this.ExternalCalSourceRadioButton.Text = "External";
            this.ExternalCalSourceRadioButton.CheckedChanged += new System.EventHandler(this.ExternalCalSourceRadioButton_CheckedChanged);
            // 
            // InternalCalSourceRadioButton
            // 
            this.InternalCalSourceRadioButton.Checked = true;
            this.InternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternalCalSourceRadioButton.Location = new System.Drawing.Point(8, 18);
            this.InternalCalSourceRadioButton.Name = "InternalCalSourceRadioButton";
            this.InternalCalSourceRadioButton.Size = new System.Drawing.Size(88, 24);
            this.InternalCalSourceRadioButton.TabIndex = 52;
            this.InternalCalSourceRadioButton.TabStop = true;
            this.InternalCalSourceRadioButton.Text = "Internal";
            this.InternalCalSourceRadioButton.CheckedChanged += new System.EventHandler(this.InternalCalSourceRadioButton_CheckedChanged);
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.Location = new System.Drawing.Point(0, 0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(128, 24);
            this.label58.TabIndex = 9;
            this.label58.Text = "CALIbration";
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.CalCurrentChannel);
            this.groupBox23.Controls.Add(this.label17);
            this.groupBox23.Controls.Add(this.CalCurrentLED);
            this.groupBox23.Controls.Add(this.CalCurrentSwitch);
            this.groupBox23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox23.Location = new System.Drawing.Point(121, 116);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(199, 81);
            this.groupBox23.TabIndex = 10;
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "Cal. Current (500 nA)";
            // 
            // CalCurrentChannel
            // 
            this.CalCurrentChannel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalCurrentChannel.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.CalCurrentChannel.Location = new System.Drawing.Point(6, 46);
            this.CalCurrentChannel.Name = "CalCurrentChannel";
            this.CalCurrentChannel.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.CalCurrentChannel.Range = new NationalInstruments.UI.Range(1D, 4D);
            this.CalCurrentChannel.Size = new System.Drawing.Size(72, 22);
            this.CalCurrentChannel.TabIndex = 65;
            this.CalCurrentChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CalCurrentChannel.Value = 1;
            this.CalCurrentChannel.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.CalCurrentChannel_AfterChangeValue);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(6, 27);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(56, 16);
            this.label17.TabIndex = 64;
            this.label17.Text = "Channel";
            // 
            // groupBox1112
            // 
            this.groupBox1112.Controls.Add(this.label45);
            this.groupBox1112.Controls.Add(this.CalGainCap0_2);
            this.groupBox1112.Controls.Add(this.CalGainCap0_1);
            this.groupBox1112.Controls.Add(this.CalGainCap0_0);
            this.groupBox1112.Controls.Add(this.SmallCapGainLabel);
            this.groupBox1112.Controls.Add(this.label22);
            this.groupBox1112.Controls.Add(this.label23);
            this.groupBox1112.Controls.Add(this.label24);
            this.groupBox1112.Controls.Add(this.label25);
            this.groupBox1112.Controls.Add(this.CalGainCap1_3);
            this.groupBox1112.Controls.Add(this.CalGainCap1_2);
            this.groupBox1112.Controls.Add(this.CalGainCap1_1);
            this.groupBox1112.Controls.Add(this.CalGainCap1_0);
            this.groupBox1112.Controls.Add(this.label26);
            this.groupBox1112.Controls.Add(this.label27);
            this.groupBox1112.Controls.Add(this.label28);
            this.groupBox1112.Controls.Add(this.label29);
            this.groupBox1112.Controls.Add(this.BigCapGainLabel);
            this.groupBox1112.Controls.Add(this.CalGainCap0_3);
            this.groupBox1112.Controls.Add(this.Calibrated3LED);
            this.groupBox1112.Controls.Add(this.Calibrated2LED);
            this.groupBox1112.Controls.Add(this.Calibrated1LED);
            this.groupBox1112.Controls.Add(this.Calibrated0LED);
            this.groupBox1112.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1112.Location = new System.Drawing.Point(9, 208);
            this.groupBox1112.Name = "groupBox1112";
            this.groupBox1112.Size = new System.Drawing.Size(264, 142);
            this.groupBox1112.TabIndex = 9;
            this.groupBox1112.TabStop = false;
            this.groupBox1112.Text = "Gain Factors";
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(8, 24);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(40, 16);
            this.label45.TabIndex = 84;
            this.label45.Text = "Valid";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Calibrated3LED
            // 
            this.Calibrated3LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.Calibrated3LED.Location = new System.Drawing.Point(11, 110);
            this.Calibrated3LED.Name = "Calibrated3LED";
            this.Calibrated3LED.OffColor = System.Drawing.Color.DarkGray;
            this.Calibrated3LED.Size = new System.Drawing.Size(24, 24);
            this.Calibrated3LED.TabIndex = 83;
            // 
            // Calibrated2LED
            // 
            this.Calibrated2LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.Calibrated2LED.Location = new System.Drawing.Point(10, 87);
            this.Calibrated2LED.Name = "Calibrated2LED";
            this.Calibrated2LED.OffColor = System.Drawing.Color.DarkGray;
            this.Calibrated2LED.Size = new System.Drawing.Size(24, 24);
            this.Calibrated2LED.TabIndex = 82;
            // 
            // Calibrated1LED
            // 
            this.Calibrated1LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.Calibrated1LED.Location = new System.Drawing.Point(10, 63);
            this.Calibrated1LED.Name = "Calibrated1LED";
            this.Calibrated1LED.OffColor = System.Drawing.Color.DarkGray;
            this.Calibrated1LED.Size = new System.Drawing.Size(24, 24);
            this.Calibrated1LED.TabIndex = 81;
            // 
            // Calibrated0LED
            // 
            this.Calibrated0LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.Calibrated0LED.Location = new System.Drawing.Point(11, 40);
            this.Calibrated0LED.Name = "Calibrated0LED";
            this.Calibrated0LED.OffColor = System.Drawing.Color.DarkGray;
            this.Calibrated0LED.Size = new System.Drawing.Size(24, 24);
            this.Calibrated0LED.TabIndex = 80;
            // 
            // PCTVal
            // 
            this.PCTVal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PCTVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.PCTVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.PCTVal.Location = new System.Drawing.Point(624, 112);
            this.PCTVal.Name = "PCTVal";
            this.PCTVal.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.PCTVal.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.PCTVal.Size = new System.Drawing.Size(72, 25);
            this.PCTVal.TabIndex = 64;
            this.PCTVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(584, 112);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 24);
            this.label9.TabIndex = 63;
            this.label9.Text = "PCT";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.ZeroButton);
            this.groupBox25.Controls.Add(this.ClearZeroButton);
            this.groupBox25.Controls.Add(this.ZeroedLED);
            this.groupBox25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox25.Location = new System.Drawing.Point(681, 426);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(200, 49);
            this.groupBox25.TabIndex = 65;
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "Zero";
            // 
            // GatedLED
            // 
            this.GatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.GatedLED.Location = new System.Drawing.Point(777, 56);
            this.GatedLED.Name = "GatedLED";
            this.GatedLED.Size = new System.Drawing.Size(24, 24);
            this.GatedLED.TabIndex = 66;
            // 
            // label54
            // 
            this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(801, 56);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(52, 22);
            this.label54.TabIndex = 67;
            this.label54.Text = "Gated";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GraphTabControl
            // 
            this.GraphTabControl.Controls.Add(this.CurrentPlotTab);
            this.GraphTabControl.Controls.Add(this.PositionPlotTab);
            this.GraphTabControl.Controls.Add(this.QuadranrPlotTab);
            this.GraphTabControl.Controls.Add(this.SplitPlotTab);
            this.GraphTabControl.Location = new System.Drawing.Point(114, 9);
            this.GraphTabControl.Name = "GraphTabControl";
            this.GraphTabControl.SelectedIndex = 0;
            this.GraphTabControl.Size = new System.Drawing.Size(560, 476);
            this.GraphTabControl.TabIndex = 70;
            this.GraphTabControl.SelectedIndexChanged += new System.EventHandler(this.GraphTabControl_SelectedIndexChanged);
            // 
            // CurrentPlotTab
            // 
            this.CurrentPlotTab.Location = new System.Drawing.Point(4, 25);
            this.CurrentPlotTab.Name = "CurrentPlotTab";
            this.CurrentPlotTab.Padding = new System.Windows.Forms.Padding(3);
            this.CurrentPlotTab.Size = new System.Drawing.Size(552, 447);
            this.CurrentPlotTab.TabIndex = 0;
            this.CurrentPlotTab.Text = "Current";
            this.CurrentPlotTab.UseVisualStyleBackColor = true;
            // 
            // QuadranrPlotTab
            // 
            this.QuadranrPlotTab.BackColor = System.Drawing.Color.Black;
            this.QuadranrPlotTab.Controls.Add(this.QuadrantErrorBox);
            this.QuadranrPlotTab.Controls.Add(this.label30);
            this.QuadranrPlotTab.Controls.Add(this.label21);
            this.QuadranrPlotTab.Controls.Add(this.label20);
            this.QuadranrPlotTab.Controls.Add(this.label19);
            this.QuadranrPlotTab.Controls.Add(this.QuadCurrent4);
            this.QuadranrPlotTab.Controls.Add(this.QuadCurrent3);
            this.QuadranrPlotTab.Controls.Add(this.QuadCurrent2);
            this.QuadranrPlotTab.Controls.Add(this.QuadCurrent1);
            this.QuadranrPlotTab.Controls.Add(this.QuadrantGraph);
            this.QuadranrPlotTab.Location = new System.Drawing.Point(4, 25);
            this.QuadranrPlotTab.Name = "QuadranrPlotTab";
            this.QuadranrPlotTab.Padding = new System.Windows.Forms.Padding(3);
            this.QuadranrPlotTab.Size = new System.Drawing.Size(552, 447);
            this.QuadranrPlotTab.TabIndex = 1;
            this.QuadranrPlotTab.Text = "Quadrant";
            this.QuadranrPlotTab.UseVisualStyleBackColor = true;
            // 
            // QuadrantErrorBox
            // 
            this.QuadrantErrorBox.BackColor = System.Drawing.Color.Black;
            this.QuadrantErrorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.QuadrantErrorBox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuadrantErrorBox.ForeColor = System.Drawing.Color.Yellow;
            this.QuadrantErrorBox.Location = new System.Drawing.Point(119, 129);
            this.QuadrantErrorBox.Name = "QuadrantErrorBox";
            this.QuadrantErrorBox.ReadOnly = true;
            this.QuadrantErrorBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.QuadrantErrorBox.Size = new System.Drawing.Size(252, 76);
            this.QuadrantErrorBox.TabIndex = 80;
            this.QuadrantErrorBox.Text = "Cannot display quadrant plot.  Channels 1-4, X and Y must all be checked.";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Blue;
            this.label30.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(46, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(16, 18);
            this.label30.TabIndex = 79;
            this.label30.Text = "2";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Lime;
            this.label21.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(412, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 18);
            this.label21.TabIndex = 78;
            this.label21.Text = "1";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Red;
            this.label20.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(412, 308);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 18);
            this.label20.TabIndex = 77;
            this.label20.Text = "3";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Yellow;
            this.label19.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(46, 308);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 18);
            this.label19.TabIndex = 76;
            this.label19.Text = "4";
            // 
            // QuadCurrent4
            // 
            this.QuadCurrent4.BackColor = System.Drawing.Color.Black;
            this.QuadCurrent4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QuadCurrent4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuadCurrent4.ForeColor = System.Drawing.Color.Lime;
            this.QuadCurrent4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.QuadCurrent4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.QuadCurrent4.Location = new System.Drawing.Point(73, 308);
            this.QuadCurrent4.Name = "QuadCurrent4";
            this.QuadCurrent4.Size = new System.Drawing.Size(99, 22);
            this.QuadCurrent4.TabIndex = 74;
            // 
            // QuadCurrent3
            // 
            this.QuadCurrent3.BackColor = System.Drawing.Color.Black;
            this.QuadCurrent3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QuadCurrent3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuadCurrent3.ForeColor = System.Drawing.Color.Lime;
            this.QuadCurrent3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.QuadCurrent3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.QuadCurrent3.Location = new System.Drawing.Point(302, 308);
            this.QuadCurrent3.Name = "QuadCurrent3";
            this.QuadCurrent3.Size = new System.Drawing.Size(99, 22);
            this.QuadCurrent3.TabIndex = 73;
            this.QuadCurrent3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // QuadCurrent2
            // 
            this.QuadCurrent2.BackColor = System.Drawing.Color.Black;
            this.QuadCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QuadCurrent2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuadCurrent2.ForeColor = System.Drawing.Color.Lime;
            this.QuadCurrent2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.QuadCurrent2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.QuadCurrent2.Location = new System.Drawing.Point(73, 0);
            this.QuadCurrent2.Name = "QuadCurrent2";
            this.QuadCurrent2.Size = new System.Drawing.Size(99, 22);
            this.QuadCurrent2.TabIndex = 72;
            // 
            // QuadCurrent1
            // 
            this.QuadCurrent1.BackColor = System.Drawing.Color.Black;
            this.QuadCurrent1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QuadCurrent1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuadCurrent1.ForeColor = System.Drawing.Color.Lime;
            this.QuadCurrent1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.QuadCurrent1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.QuadCurrent1.Location = new System.Drawing.Point(302, 0);
            this.QuadCurrent1.Name = "QuadCurrent1";
            this.QuadCurrent1.Size = new System.Drawing.Size(99, 22);
            this.QuadCurrent1.TabIndex = 71;
            this.QuadCurrent1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // QuadrantGraph
            // 
            this.QuadrantGraph.BackColor = System.Drawing.Color.Transparent;
            this.QuadrantGraph.Border = NationalInstruments.UI.Border.None;
            this.QuadrantGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY;
            this.QuadrantGraph.Location = new System.Drawing.Point(71, -2);
            this.QuadrantGraph.Name = "QuadrantGraph";
            this.QuadrantGraph.PlotAreaBorder = NationalInstruments.UI.Border.None;
            this.QuadrantGraph.PlotAreaImage = global::PrivoVan.Properties.Resources.QuadBackdrop2;
            this.QuadrantGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.QuadrantGraph.Size = new System.Drawing.Size(332, 332);
            this.QuadrantGraph.TabIndex = 0;
            this.QuadrantGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis2});
            this.QuadrantGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis2});
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot1.LineWidth = 5F;
            this.scatterPlot1.PointSize = new System.Drawing.Size(130, 130);
            this.scatterPlot1.PointStyle = NationalInstruments.UI.PointStyle.Plus;
            this.scatterPlot1.XAxis = this.xAxis2;
            this.scatterPlot1.YAxis = this.yAxis2;
            // 
            // xAxis2
            // 
            this.xAxis2.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis2.Range = new NationalInstruments.UI.Range(-2D, 2D);
            this.xAxis2.Visible = false;
            // 
            // yAxis2
            // 
            this.yAxis2.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxis2.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis2.Range = new NationalInstruments.UI.Range(-2D, 2D);
            this.yAxis2.Visible = false;
            // 
            // SplitPlotTab
            // 
            this.SplitPlotTab.BackColor = System.Drawing.Color.Black;
            this.SplitPlotTab.Controls.Add(this.YSplitErrorBox);
            this.SplitPlotTab.Controls.Add(this.XSplitErrorBox);
            this.SplitPlotTab.Controls.Add(this.label31);
            this.SplitPlotTab.Controls.Add(this.label32);
            this.SplitPlotTab.Controls.Add(this.SplitCurrent2);
            this.SplitPlotTab.Controls.Add(this.SplitCurrent3);
            this.SplitPlotTab.Controls.Add(this.YSplitGraph);
            this.SplitPlotTab.Controls.Add(this.label18);
            this.SplitPlotTab.Controls.Add(this.label15);
            this.SplitPlotTab.Controls.Add(this.SplitCurrent1);
            this.SplitPlotTab.Controls.Add(this.SplitCurrent4);
            this.SplitPlotTab.Controls.Add(this.XSplitGraph);
            this.SplitPlotTab.Location = new System.Drawing.Point(4, 25);
            this.SplitPlotTab.Name = "SplitPlotTab";
            this.SplitPlotTab.Padding = new System.Windows.Forms.Padding(3);
            this.SplitPlotTab.Size = new System.Drawing.Size(552, 447);
            this.SplitPlotTab.TabIndex = 2;
            this.SplitPlotTab.Text = "Split";
            this.SplitPlotTab.UseVisualStyleBackColor = true;
            // 
            // YSplitErrorBox
            // 
            this.YSplitErrorBox.BackColor = System.Drawing.Color.Black;
            this.YSplitErrorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.YSplitErrorBox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YSplitErrorBox.ForeColor = System.Drawing.Color.Yellow;
            this.YSplitErrorBox.Location = new System.Drawing.Point(132, 204);
            this.YSplitErrorBox.Name = "YSplitErrorBox";
            this.YSplitErrorBox.ReadOnly = true;
            this.YSplitErrorBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.YSplitErrorBox.Size = new System.Drawing.Size(208, 59);
            this.YSplitErrorBox.TabIndex = 83;
            this.YSplitErrorBox.Text = "Cannot display Y plot.  Y must be checked.";
            // 
            // XSplitErrorBox
            // 
            this.XSplitErrorBox.BackColor = System.Drawing.Color.Black;
            this.XSplitErrorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.XSplitErrorBox.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XSplitErrorBox.ForeColor = System.Drawing.Color.Yellow;
            this.XSplitErrorBox.Location = new System.Drawing.Point(129, 49);
            this.XSplitErrorBox.Name = "XSplitErrorBox";
            this.XSplitErrorBox.ReadOnly = true;
            this.XSplitErrorBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.XSplitErrorBox.Size = new System.Drawing.Size(208, 59);
            this.XSplitErrorBox.TabIndex = 82;
            this.XSplitErrorBox.Text = "Cannot display X plot.  X must be checked.";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Lime;
            this.label31.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(442, 185);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(16, 18);
            this.label31.TabIndex = 81;
            this.label31.Text = "2";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Red;
            this.label32.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(13, 185);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(16, 18);
            this.label32.TabIndex = 80;
            this.label32.Text = "3";
            // 
            // SplitCurrent2
            // 
            this.SplitCurrent2.BackColor = System.Drawing.Color.Black;
            this.SplitCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SplitCurrent2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SplitCurrent2.ForeColor = System.Drawing.Color.Lime;
            this.SplitCurrent2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.SplitCurrent2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SplitCurrent2.Location = new System.Drawing.Point(337, 192);
            this.SplitCurrent2.Name = "SplitCurrent2";
            this.SplitCurrent2.Size = new System.Drawing.Size(99, 22);
            this.SplitCurrent2.TabIndex = 79;
            this.SplitCurrent2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SplitCurrent3
            // 
            this.SplitCurrent3.BackColor = System.Drawing.Color.Black;
            this.SplitCurrent3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SplitCurrent3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SplitCurrent3.ForeColor = System.Drawing.Color.Lime;
            this.SplitCurrent3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.SplitCurrent3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SplitCurrent3.Location = new System.Drawing.Point(35, 192);
            this.SplitCurrent3.Name = "SplitCurrent3";
            this.SplitCurrent3.Size = new System.Drawing.Size(99, 22);
            this.SplitCurrent3.TabIndex = 78;
            // 
            // YSplitGraph
            // 
            this.YSplitGraph.BackColor = System.Drawing.Color.Gainsboro;
            this.YSplitGraph.Location = new System.Drawing.Point(13, 185);
            this.YSplitGraph.Name = "YSplitGraph";
            this.YSplitGraph.PlotAreaBorder = NationalInstruments.UI.Border.None;
            this.YSplitGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot3});
            this.YSplitGraph.Size = new System.Drawing.Size(443, 114);
            this.YSplitGraph.TabIndex = 77;
            this.YSplitGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis4});
            this.YSplitGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis4});
            // 
            // scatterPlot3
            // 
            this.scatterPlot3.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot3.LineWidth = 5F;
            this.scatterPlot3.PointSize = new System.Drawing.Size(30, 30);
            this.scatterPlot3.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.scatterPlot3.XAxis = this.xAxis4;
            this.scatterPlot3.YAxis = this.yAxis4;
            // 
            // xAxis4
            // 
            this.xAxis4.MajorDivisions.TickVisible = false;
            this.xAxis4.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis4.Range = new NationalInstruments.UI.Range(-1D, 1D);
            // 
            // yAxis4
            // 
            this.yAxis4.MajorDivisions.Base = 0.5;
            this.yAxis4.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.yAxis4.MajorDivisions.GridVisible = true;
            this.yAxis4.MajorDivisions.LabelVisible = false;
            this.yAxis4.MajorDivisions.TickVisible = false;
            this.yAxis4.MinorDivisions.GridColor = System.Drawing.Color.Red;
            this.yAxis4.MinorDivisions.TickColor = System.Drawing.Color.Red;
            this.yAxis4.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis4.Range = new NationalInstruments.UI.Range(-1D, 1D);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Blue;
            this.label18.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(442, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 18);
            this.label18.TabIndex = 76;
            this.label18.Text = "1";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Yellow;
            this.label15.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(13, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 18);
            this.label15.TabIndex = 75;
            this.label15.Text = "4";
            // 
            // SplitCurrent1
            // 
            this.SplitCurrent1.BackColor = System.Drawing.Color.Black;
            this.SplitCurrent1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SplitCurrent1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SplitCurrent1.ForeColor = System.Drawing.Color.Lime;
            this.SplitCurrent1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.SplitCurrent1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SplitCurrent1.Location = new System.Drawing.Point(336, 38);
            this.SplitCurrent1.Name = "SplitCurrent1";
            this.SplitCurrent1.Size = new System.Drawing.Size(99, 22);
            this.SplitCurrent1.TabIndex = 74;
            this.SplitCurrent1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // SplitCurrent4
            // 
            this.SplitCurrent4.BackColor = System.Drawing.Color.Black;
            this.SplitCurrent4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SplitCurrent4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SplitCurrent4.ForeColor = System.Drawing.Color.Lime;
            this.SplitCurrent4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.SplitCurrent4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SplitCurrent4.Location = new System.Drawing.Point(34, 38);
            this.SplitCurrent4.Name = "SplitCurrent4";
            this.SplitCurrent4.Size = new System.Drawing.Size(99, 22);
            this.SplitCurrent4.TabIndex = 73;
            // 
            // XSplitGraph
            // 
            this.XSplitGraph.BackColor = System.Drawing.Color.Gainsboro;
            this.XSplitGraph.InteractionMode = NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY;
            this.XSplitGraph.Location = new System.Drawing.Point(13, 31);
            this.XSplitGraph.Name = "XSplitGraph";
            this.XSplitGraph.PlotAreaBorder = NationalInstruments.UI.Border.None;
            this.XSplitGraph.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot2});
            this.XSplitGraph.Size = new System.Drawing.Size(443, 114);
            this.XSplitGraph.TabIndex = 0;
            this.XSplitGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis3});
            this.XSplitGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis3});
            // 
            // scatterPlot2
            // 
            this.scatterPlot2.LineStyle = NationalInstruments.UI.LineStyle.None;
            this.scatterPlot2.LineWidth = 5F;
            this.scatterPlot2.PointSize = new System.Drawing.Size(30, 30);
            this.scatterPlot2.PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
            this.scatterPlot2.XAxis = this.xAxis3;
            this.scatterPlot2.YAxis = this.yAxis3;
            // 
            // xAxis3
            // 
            this.xAxis3.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.xAxis3.MajorDivisions.TickVisible = false;
            this.xAxis3.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.xAxis3.Range = new NationalInstruments.UI.Range(-1D, 1D);
            // 
            // yAxis3
            // 
            this.yAxis3.InteractionMode = NationalInstruments.UI.ScaleInteractionMode.None;
            this.yAxis3.MajorDivisions.Base = 0.5;
            this.yAxis3.MajorDivisions.GridColor = System.Drawing.Color.Silver;
            this.yAxis3.MajorDivisions.GridVisible = true;
            this.yAxis3.MajorDivisions.LabelVisible = false;
            this.yAxis3.MajorDivisions.TickVisible = false;
            this.yAxis3.MinorDivisions.GridColor = System.Drawing.Color.Red;
            this.yAxis3.MinorDivisions.TickColor = System.Drawing.Color.Red;
            this.yAxis3.Mode = NationalInstruments.UI.AxisMode.Fixed;
            this.yAxis3.Range = new NationalInstruments.UI.Range(-1D, 1D);
            // 
            // groupBox26
            // 
            this.groupBox26.Controls.Add(this.label13);
            this.groupBox26.Controls.Add(this.label10);
            this.groupBox26.Controls.Add(this.YGainVal);
            this.groupBox26.Controls.Add(this.XGainVal);
            this.groupBox26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox26.Location = new System.Drawing.Point(7, 354);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(98, 75);
            this.groupBox26.TabIndex = 71;
            this.groupBox26.TabStop = false;
            this.groupBox26.Text = "X/Y Gain";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(6, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(15, 16);
            this.label13.TabIndex = 74;
            this.label13.Text = "Y";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 16);
            this.label10.TabIndex = 72;
            this.label10.Text = "X";
            // 
            // YGainVal
            // 
            this.YGainVal.BackColor = System.Drawing.Color.White;
            this.YGainVal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.YGainVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.YGainVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.YGainVal.Location = new System.Drawing.Point(27, 47);
            this.YGainVal.Name = "YGainVal";
            this.YGainVal.Range = new NationalInstruments.UI.Range(0D, double.PositiveInfinity);
            this.YGainVal.Size = new System.Drawing.Size(68, 22);
            this.YGainVal.TabIndex = 73;
            this.YGainVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.YGainVal.Value = 1;
            this.YGainVal.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.XGainVal_AfterChangeValue);
            // 
            // XGainVal
            // 
            this.XGainVal.BackColor = System.Drawing.Color.White;
            this.XGainVal.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XGainVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.XGainVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.XGainVal.Location = new System.Drawing.Point(27, 21);
            this.XGainVal.Name = "XGainVal";
            this.XGainVal.Size = new System.Drawing.Size(68, 22);
            this.XGainVal.TabIndex = 34;
            this.XGainVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.XGainVal.Value = 1;
            this.XGainVal.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.XGainVal_AfterChangeValue);
            // 
            // AvailableM400Combo
            // 
            this.AvailableM400Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AvailableM400Combo.FormattingEnabled = true;
            this.AvailableM400Combo.Location = new System.Drawing.Point(600, 12);
            this.AvailableM400Combo.Name = "AvailableM400Combo";
            this.AvailableM400Combo.Size = new System.Drawing.Size(207, 24);
            this.AvailableM400Combo.TabIndex = 0;
            this.AvailableM400Combo.SelectedIndexChanged += new System.EventHandler(this.AvailableM400Combo_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(470, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(124, 18);
            this.label14.TabIndex = 1;
            this.label14.Text = "Available M400s";
            // 
            // valbeZa_I400BoardTester1
            // 
            this.valbeZa_I400BoardTester1.BackColor = System.Drawing.SystemColors.Control;
            this.valbeZa_I400BoardTester1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.valbeZa_I400BoardTester1.Location = new System.Drawing.Point(25, 43);
            this.valbeZa_I400BoardTester1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.valbeZa_I400BoardTester1.Name = "valbeZa_I400BoardTester1";
            this.valbeZa_I400BoardTester1.Size = new System.Drawing.Size(782, 378);
            this.valbeZa_I400BoardTester1.TabIndex = 4;
            // 
            // Scope
            // 
            this.Scope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Scope.displayMode = PrivoVan.Screen_Controls.valbezaScope.DisplayMode.Standard;
            this.Scope.Location = new System.Drawing.Point(114, 34);
            this.Scope.Name = "Scope";
            this.Scope.Size = new System.Drawing.Size(550, 441);
            this.Scope.TabIndex = 0;
            // 
            // MessageTrigger
            // 
            this.MessageTrigger.BackColor = System.Drawing.Color.White;
            this.MessageTrigger.Image = ((System.Drawing.Image)(resources.GetObject("MessageTrigger.Image")));
            this.MessageTrigger.Location = new System.Drawing.Point(850, 56);
            this.MessageTrigger.Name = "MessageTrigger";
            this.MessageTrigger.Size = new System.Drawing.Size(25, 23);
            this.MessageTrigger.TabIndex = 93;
            this.MessageTrigger.UseVisualStyleBackColor = false;
            this.MessageTrigger.Click += new System.EventHandler(this.MessageTrigger_Click);
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.label36);
            this.panel6.Controls.Add(this.SmallCapGainLabel2);
            this.panel6.Controls.Add(this.SettleTimeReadback0);
            this.panel6.Controls.Add(this.label33);
            this.panel6.Controls.Add(this.BigCapGainLabel2);
            this.panel6.Controls.Add(this.SettleTimeReadback1);
            this.panel6.Controls.Add(this.ResetTimeReadback0);
            this.panel6.Controls.Add(this.ResetTimeReadback1);
            this.panel6.Controls.Add(this.SetupTimeInput);
            this.panel6.Controls.Add(this.SettleTimeInput);
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.ResetTimeInput);
            this.panel6.Controls.Add(this.SetupTimeReadback);
            this.panel6.Controls.Add(this.label8);
            this.panel6.Location = new System.Drawing.Point(536, 365);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(334, 120);
            this.panel6.TabIndex = 24;
            this.panel6.Controls.SetChildIndex(this.label8, 0);
            this.panel6.Controls.SetChildIndex(this.SetupTimeReadback, 0);
            this.panel6.Controls.SetChildIndex(this.ResetTimeInput, 0);
            this.panel6.Controls.SetChildIndex(this.label7, 0);
            this.panel6.Controls.SetChildIndex(this.SettleTimeInput, 0);
            this.panel6.Controls.SetChildIndex(this.SetupTimeInput, 0);
            this.panel6.Controls.SetChildIndex(this.ResetTimeReadback1, 0);
            this.panel6.Controls.SetChildIndex(this.ResetTimeReadback0, 0);
            this.panel6.Controls.SetChildIndex(this.SettleTimeReadback1, 0);
            this.panel6.Controls.SetChildIndex(this.BigCapGainLabel2, 0);
            this.panel6.Controls.SetChildIndex(this.label33, 0);
            this.panel6.Controls.SetChildIndex(this.SettleTimeReadback0, 0);
            this.panel6.Controls.SetChildIndex(this.SmallCapGainLabel2, 0);
            this.panel6.Controls.SetChildIndex(this.label36, 0);
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(51, 29);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 22);
            this.label36.TabIndex = 102;
            this.label36.Text = "T(uS)";
            // 
            // SmallCapGainLabel2
            // 
            this.SmallCapGainLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SmallCapGainLabel2.Location = new System.Drawing.Point(177, 20);
            this.SmallCapGainLabel2.Name = "SmallCapGainLabel2";
            this.SmallCapGainLabel2.Size = new System.Drawing.Size(64, 16);
            this.SmallCapGainLabel2.TabIndex = 100;
            this.SmallCapGainLabel2.Text = "small cap";
            this.SmallCapGainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettleTimeReadback0
            // 
            this.SettleTimeReadback0.BackColor = System.Drawing.Color.Black;
            this.SettleTimeReadback0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettleTimeReadback0.ForeColor = System.Drawing.Color.Lime;
            this.SettleTimeReadback0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SettleTimeReadback0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SettleTimeReadback0.Location = new System.Drawing.Point(177, 68);
            this.SettleTimeReadback0.Name = "SettleTimeReadback0";
            this.SettleTimeReadback0.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.SettleTimeReadback0.Size = new System.Drawing.Size(64, 22);
            this.SettleTimeReadback0.TabIndex = 89;
            this.SettleTimeReadback0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(118, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(46, 16);
            this.label33.TabIndex = 98;
            this.label33.Text = "Cmd";
            // 
            // BigCapGainLabel2
            // 
            this.BigCapGainLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BigCapGainLabel2.Location = new System.Drawing.Point(255, 20);
            this.BigCapGainLabel2.Name = "BigCapGainLabel2";
            this.BigCapGainLabel2.Size = new System.Drawing.Size(64, 16);
            this.BigCapGainLabel2.TabIndex = 101;
            this.BigCapGainLabel2.Text = "big cap";
            this.BigCapGainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SettleTimeReadback1
            // 
            this.SettleTimeReadback1.BackColor = System.Drawing.Color.Black;
            this.SettleTimeReadback1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettleTimeReadback1.ForeColor = System.Drawing.Color.Lime;
            this.SettleTimeReadback1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SettleTimeReadback1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SettleTimeReadback1.Location = new System.Drawing.Point(247, 68);
            this.SettleTimeReadback1.Name = "SettleTimeReadback1";
            this.SettleTimeReadback1.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.SettleTimeReadback1.Size = new System.Drawing.Size(64, 22);
            this.SettleTimeReadback1.TabIndex = 94;
            this.SettleTimeReadback1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ResetTimeReadback0
            // 
            this.ResetTimeReadback0.BackColor = System.Drawing.Color.Black;
            this.ResetTimeReadback0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetTimeReadback0.ForeColor = System.Drawing.Color.Lime;
            this.ResetTimeReadback0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ResetTimeReadback0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.ResetTimeReadback0.Location = new System.Drawing.Point(177, 44);
            this.ResetTimeReadback0.Name = "ResetTimeReadback0";
            this.ResetTimeReadback0.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.ResetTimeReadback0.Size = new System.Drawing.Size(64, 22);
            this.ResetTimeReadback0.TabIndex = 87;
            this.ResetTimeReadback0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ResetTimeReadback1
            // 
            this.ResetTimeReadback1.BackColor = System.Drawing.Color.Black;
            this.ResetTimeReadback1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetTimeReadback1.ForeColor = System.Drawing.Color.Lime;
            this.ResetTimeReadback1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ResetTimeReadback1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.ResetTimeReadback1.Location = new System.Drawing.Point(247, 44);
            this.ResetTimeReadback1.Name = "ResetTimeReadback1";
            this.ResetTimeReadback1.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.ResetTimeReadback1.Size = new System.Drawing.Size(64, 22);
            this.ResetTimeReadback1.TabIndex = 93;
            this.ResetTimeReadback1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // SetupTimeInput
            // 
            this.SetupTimeInput.BackColor = System.Drawing.Color.White;
            this.SetupTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupTimeInput.ForeColor = System.Drawing.Color.Black;
            this.SetupTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SetupTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.SetupTimeInput.Location = new System.Drawing.Point(106, 93);
            this.SetupTimeInput.Name = "SetupTimeInput";
            this.SetupTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.SetupTimeInput.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.SetupTimeInput.Size = new System.Drawing.Size(64, 22);
            this.SetupTimeInput.TabIndex = 97;
            this.SetupTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SetupTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SetupTimeInput_AfterChangeValue);
            // 
            // SettleTimeInput
            // 
            this.SettleTimeInput.BackColor = System.Drawing.Color.White;
            this.SettleTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettleTimeInput.ForeColor = System.Drawing.Color.Black;
            this.SettleTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SettleTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.SettleTimeInput.Location = new System.Drawing.Point(106, 68);
            this.SettleTimeInput.Name = "SettleTimeInput";
            this.SettleTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.SettleTimeInput.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.SettleTimeInput.Size = new System.Drawing.Size(64, 22);
            this.SettleTimeInput.TabIndex = 96;
            this.SettleTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SettleTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SettleTimeInput_AfterChangeValue);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(51, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 16);
            this.label7.TabIndex = 92;
            this.label7.Text = "Setup";
            // 
            // ResetTimeInput
            // 
            this.ResetTimeInput.BackColor = System.Drawing.Color.White;
            this.ResetTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetTimeInput.ForeColor = System.Drawing.Color.Black;
            this.ResetTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ResetTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AutoIncrementMouseDown;
            this.ResetTimeInput.Location = new System.Drawing.Point(106, 44);
            this.ResetTimeInput.Name = "ResetTimeInput";
            this.ResetTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.ResetTimeInput.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.ResetTimeInput.Size = new System.Drawing.Size(64, 22);
            this.ResetTimeInput.TabIndex = 95;
            this.ResetTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ResetTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ResetTimeInput_AfterChangeValue);
            // 
            // SetupTimeReadback
            // 
            this.SetupTimeReadback.BackColor = System.Drawing.Color.Black;
            this.SetupTimeReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SetupTimeReadback.ForeColor = System.Drawing.Color.Lime;
            this.SetupTimeReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.SetupTimeReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.SetupTimeReadback.Location = new System.Drawing.Point(177, 93);
            this.SetupTimeReadback.Name = "SetupTimeReadback";
            this.SetupTimeReadback.Range = new NationalInstruments.UI.Range(0D, 65535D);
            this.SetupTimeReadback.Size = new System.Drawing.Size(64, 22);
            this.SetupTimeReadback.TabIndex = 91;
            this.SetupTimeReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 24);
            this.label8.TabIndex = 9;
            this.label8.Text = "RESet";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(51, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 22);
            this.label5.TabIndex = 88;
            this.label5.Text = "Reset";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(51, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 22);
            this.label6.TabIndex = 90;
            this.label6.Text = "Settle";
            // 
            // PositionPlotTab
            // 
            this.PositionPlotTab.Location = new System.Drawing.Point(4, 25);
            this.PositionPlotTab.Name = "PositionPlotTab";
            this.PositionPlotTab.Size = new System.Drawing.Size(552, 447);
            this.PositionPlotTab.TabIndex = 3;
            this.PositionPlotTab.Text = "Position";
            this.PositionPlotTab.UseVisualStyleBackColor = true;
            // 
            // VALBEZA_I400BoardUI
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(909, 596);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IDLabelText = "I400";
            this.Name = "VALBEZA_I400BoardUI";
            this.Text = "I400";
            this.panel1.ResumeLayout(false);
            this.PagesTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).EndInit();
            this.MainTabPage.ResumeLayout(false);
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
            this.SESGroupBox.ResumeLayout(false);
            this.UtilitiesPanel.ResumeLayout(false);
            this.SystemPanel.ResumeLayout(false);
            this.PropertiesPanel.ResumeLayout(false);
            this.CommunicationPanel.ResumeLayout(false);
            this.TestTab.ResumeLayout(false);
            this.TestTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadbackFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SignalBiasReadbackFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MonitorVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Temperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pressure)).EndInit();
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SignalBiasReadback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SignalBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).EndInit();
            this.groupBox211.ResumeLayout(false);
            this.DataDisplayGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YValEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XValEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Time1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).EndInit();
            this.groupBox115.ResumeLayout(false);
            this.groupBox115.PerformLayout();
            this.groupBox116.ResumeLayout(false);
            this.SignalBiasGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SignalBiasMax)).EndInit();
            this.ExternalBiasGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
            this.groupBox1115.ResumeLayout(false);
            this.groupBox1116.ResumeLayout(false);
            this.groupBox1117.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SubsamplesInput)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.groupBox1114.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataPointsInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap1_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalGainCap0_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChannelCalibrationCurrentEdit)).EndInit();
            this.ChannelCalGroup.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).EndInit();
            this.groupBox1112.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated3LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated2LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated1LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCTVal)).EndInit();
            this.groupBox25.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GatedLED)).EndInit();
            this.GraphTabControl.ResumeLayout(false);
            this.QuadranrPlotTab.ResumeLayout(false);
            this.QuadranrPlotTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadCurrent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.QuadrantGraph)).EndInit();
            this.SplitPlotTab.ResumeLayout(false);
            this.SplitPlotTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.YSplitGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCurrent4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XSplitGraph)).EndInit();
            this.groupBox26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.YGainVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.XGainVal)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetupTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettleTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResetTimeInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SetupTimeReadback)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
