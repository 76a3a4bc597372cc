/*
 * Creates every control, fills the combo lists and sets readbacks to indicator mode, then places
 * each control with Put and links each graph's plot and axes with Graph before wiring handlers.
 */
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
	public partial class VALBEZA_I404BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// Creates the declared controls, lays them out on the Data, Setup, Factory and Test pages
		/// and wires each handler to its control. The Scope lies over the plot tabs; PlotLoop hides
		/// it while the quadrant or split tab is selected.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			MainPage = new TabPage(); CurrentPlotTab = new TabPage(); QuadranrPlotTab = new TabPage(); SplitPlotTab = new TabPage();
			PositionPlotTab = new TabPage(); tabPage3 = new TabPage(); tabPage4 = new TabPage(); tabPage5 = new TabPage();
			GraphTabControl = new TabControl();
			Current1 = new NumericEdit(); Current2 = new NumericEdit(); Current3 = new NumericEdit(); Current4 = new NumericEdit();
			QuadCurrent1 = new NumericEdit(); QuadCurrent2 = new NumericEdit(); QuadCurrent3 = new NumericEdit(); QuadCurrent4 = new NumericEdit();
			SplitCurrent1 = new NumericEdit(); SplitCurrent2 = new NumericEdit(); SplitCurrent3 = new NumericEdit(); SplitCurrent4 = new NumericEdit();
			CalGainCap0_0 = new NumericEdit(); CalGainCap0_1 = new NumericEdit(); CalGainCap0_2 = new NumericEdit(); CalGainCap0_3 = new NumericEdit();
			CalGainCap1_0 = new NumericEdit(); CalGainCap1_1 = new NumericEdit(); CalGainCap1_2 = new NumericEdit(); CalGainCap1_3 = new NumericEdit();
			ExternalBias = new NumericEdit(); ExternalBiasReadback = new NumericEdit(); ExternalBiasReadbackFront = new NumericEdit(); ExternalBiasMax = new NumericEdit();
			Time1 = new NumericEdit(); TriggerCount = new NumericEdit(); PCTVal = new NumericEdit(); CalCurrentChannel = new NumericEdit();
			XValEdit = new NumericEdit(); YValEdit = new NumericEdit(); XGainVal = new NumericEdit(); YGainVal = new NumericEdit();
			ResetTimeInput = new NumericEdit(); ResetTimeReadback0 = new NumericEdit(); ResetTimeReadback1 = new NumericEdit();
			SettleTimeInput = new NumericEdit(); SettleTimeReadback0 = new NumericEdit(); SettleTimeReadback1 = new NumericEdit();
			Sw1TimeFrontInput = new NumericEdit(); Sw1TimeFrontReadback = new NumericEdit(); Sw1TimeBackInput = new NumericEdit(); Sw1TimeBackReadback = new NumericEdit();
			SetupTime = new NumericEdit(); Resolution = new NumericEdit(); AveragingCount = new NumericEdit(); PositionMinimum = new NumericEdit();
			numericEdit1 = new NumericEdit(); numericEdit2 = new NumericEdit(); numericEdit3 = new NumericEdit(); numericEdit4 = new NumericEdit();
			numericEdit5 = new NumericEdit(); numericEdit6 = new NumericEdit(); numericEdit7 = new NumericEdit(); numericEdit8 = new NumericEdit();
			MeasuringLED = new Led(); TriggeringLED = new Led(); GatedLED = new Led(); ZeroedLED = new Led(); CalCurrentLED = new Led();
			Calibrated0LED = new Led(); Calibrated1LED = new Led(); Calibrated2LED = new Led(); Calibrated3LED = new Led();
			CalCurrentSwitch = new Switch();
			QuadrantGraph = new ScatterGraph(); XSplitGraph = new ScatterGraph(); YSplitGraph = new ScatterGraph();
			scatterGraph1 = new ScatterGraph(); scatterGraph2 = new ScatterGraph(); scatterGraph3 = new ScatterGraph();
			scatterPlot1 = new ScatterPlot(); scatterPlot2 = new ScatterPlot(); scatterPlot3 = new ScatterPlot();
			scatterPlot4 = new ScatterPlot(); scatterPlot5 = new ScatterPlot(); scatterPlot6 = new ScatterPlot();
			xAxis1 = new XAxis(); xAxis2 = new XAxis(); xAxis3 = new XAxis(); xAxis4 = new XAxis(); xAxis5 = new XAxis(); xAxis6 = new XAxis();
			yAxis1 = new YAxis(); yAxis2 = new YAxis(); yAxis3 = new YAxis(); yAxis4 = new YAxis(); yAxis5 = new YAxis(); yAxis6 = new YAxis();
			Scope = new valbezaScope();
			RangeCombo = new valbezaCombo(); IntegrationPeriodCombo = new valbezaCombo();
			TriggerPointsInput = new InfiniteUINT32Input();
			ModeSelectCombo = new ComboBox(); ScalingSelectCombo = new ComboBox(); AveragingSelectCombo = new ComboBox(); CapacitorCombo = new ComboBox();
			TriggerSourceCombo = new ComboBox(); Monitors = new ComboBox(); AvailableM10Combo = new ComboBox(); AvailableB10Combo = new ComboBox();
			InitiateButton = new Button(); AbortButton = new Button(); MessageTrigger = new Button(); ZeroButton = new Button(); ClearZeroButton = new Button();
			ResetAverageButton = new Button(); TriggerPointsInfiniteButton = new Button(); CalibrateButton = new Button(); CalibrationSaveButton = new Button();
			CalibrationDefaultsButton = new Button(); ClearCalibrationButton = new Button(); button1 = new Button();
			DisplayChannel1CheckBox = new CheckBox(); DisplayChannel2CheckBox = new CheckBox(); DisplayChannel3CheckBox = new CheckBox(); DisplayChannel4CheckBox = new CheckBox();
			XValCheck = new CheckBox(); YValCheck = new CheckBox(); PositionPolarity = new CheckBox(); checkBox1 = new CheckBox();
			RisingEdgeRadioButton = new RadioButton(); FallingEdgeRadioButton = new RadioButton();
			richTextBox1 = new RichTextBox(); richTextBox2 = new RichTextBox(); richTextBox3 = new RichTextBox();
			DataDisplayGroupBox = new GroupBox(); ExternalBiasGroup = new GroupBox(); groupBox13 = new GroupBox(); groupBox18 = new GroupBox();
			groupBox19 = new GroupBox(); groupBox20 = new GroupBox(); groupBox21 = new GroupBox(); groupBox211 = new GroupBox(); groupBox23 = new GroupBox();
			groupBox24 = new GroupBox(); groupBox25 = new GroupBox(); groupBox26 = new GroupBox(); groupBox115 = new GroupBox(); groupBox116 = new GroupBox();
			groupBox1112 = new GroupBox(); groupBox1115 = new GroupBox(); groupBox1116 = new GroupBox(); groupBox1117 = new GroupBox();
			panel2 = new Panel(); panel3 = new Panel(); panel5 = new Panel(); panel6 = new Panel(); panel10 = new Panel(); panel11 = new Panel(); panel12 = new Panel();
			BigCapGainLabel = new Label(); BigCapGainLabel2 = new Label(); SmallCapGainLabel = new Label(); SmallCapGainLabel2 = new Label();
			ExternalBiasMaxLabel = new Label(); TestLabel1 = new Label(); label1144 = new Label();
			label2 = new Label(); label5 = new Label(); label6 = new Label(); label7 = new Label(); label8 = new Label(); label9 = new Label(); label10 = new Label();
			label12 = new Label(); label13 = new Label(); label14 = new Label(); label15 = new Label(); label16 = new Label(); label17 = new Label(); label18 = new Label();
			label19 = new Label(); label20 = new Label(); label21 = new Label(); label22 = new Label(); label23 = new Label(); label24 = new Label(); label25 = new Label();
			label26 = new Label(); label27 = new Label(); label28 = new Label(); label29 = new Label(); label30 = new Label(); label31 = new Label(); label32 = new Label();
			label33 = new Label(); label35 = new Label(); label36 = new Label(); label37 = new Label(); label38 = new Label(); label39 = new Label(); label40 = new Label();
			label41 = new Label(); label45 = new Label(); label46 = new Label(); label47 = new Label(); label48 = new Label(); label49 = new Label(); label50 = new Label();
			label51 = new Label(); label52 = new Label(); label53 = new Label(); label54 = new Label(); label55 = new Label(); label56 = new Label(); label57 = new Label();
			label58 = new Label(); label59 = new Label(); label60 = new Label(); label61 = new Label(); label62 = new Label(); label63 = new Label(); label64 = new Label();
			label65 = new Label(); label66 = new Label(); label67 = new Label(); label68 = new Label();
			valbeZa_I404BoardTester1 = new VALBEZA_I404BoardTester();
			SuspendLayout();

			ModeSelectCombo.Items.AddRange(new object[] { "Current", "Charge" });
			ScalingSelectCombo.Items.AddRange(new object[] { "pA", "nA", "uA", "A" });
			AveragingSelectCombo.Items.AddRange(new object[] { "1x", "10x", "100x", "1000x" });
			TriggerSourceCombo.Items.AddRange(new object[] { "Internal", "External Start", "External Start-Stop", "External Start Hold" });
			Monitors.Items.AddRange(new object[] { "Monitor 1", "Monitor 2", "Monitor 3", "Monitor 4" });
			foreach (ComboBox combo in new ComboBox[] { ModeSelectCombo, ScalingSelectCombo, AveragingSelectCombo, CapacitorCombo, TriggerSourceCombo, Monitors, AvailableM10Combo, AvailableB10Combo })
				combo.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (CheckBox check in new CheckBox[] { DisplayChannel1CheckBox, DisplayChannel2CheckBox, DisplayChannel3CheckBox, DisplayChannel4CheckBox, XValCheck, YValCheck })
				check.Checked = true;
			foreach (NumericEdit readback in new NumericEdit[] { Current1, Current2, Current3, Current4, QuadCurrent1, QuadCurrent2, QuadCurrent3, QuadCurrent4,
				SplitCurrent1, SplitCurrent2, SplitCurrent3, SplitCurrent4, ExternalBiasReadback, ExternalBiasReadbackFront, Time1, TriggerCount, XValEdit, YValEdit,
				ResetTimeReadback0, ResetTimeReadback1, SettleTimeReadback0, SettleTimeReadback1, Sw1TimeFrontReadback, Sw1TimeBackReadback })
				readback.InteractionMode = NumericEditInteractionModes.Indicator;
			XGainVal.Value = YGainVal.Value = 1;
			Graph(QuadrantGraph, scatterPlot1, xAxis2, yAxis2); Graph(XSplitGraph, scatterPlot2, xAxis3, yAxis3); Graph(YSplitGraph, scatterPlot3, xAxis4, yAxis4);
			scatterPlot1.PointStyle = PointStyle.Plus; scatterPlot1.PointSize = new Size(130, 130);
			scatterPlot2.PointStyle = scatterPlot3.PointStyle = PointStyle.SolidDiamond; scatterPlot2.PointSize = scatterPlot3.PointSize = new Size(30, 30);
			Graph(scatterGraph1, scatterPlot4, xAxis1, yAxis1); Graph(scatterGraph2, scatterPlot5, xAxis5, yAxis5); Graph(scatterGraph3, scatterPlot6, xAxis6, yAxis6);

			// Data page: readbacks, averaging, zero and acquisition on the left, plots on the right.
			Put(MainTabPage, DataDisplayGroupBox, 8, 4, 300, 300, "Readback");
			Put(DataDisplayGroupBox, label52, 8, 22, 60, 20, "Mode");
			Put(DataDisplayGroupBox, ModeSelectCombo, 72, 18, 100, 24);
			Put(DataDisplayGroupBox, ScalingSelectCombo, 180, 18, 60, 24);
			Put(DataDisplayGroupBox, DisplayChannel1CheckBox, 8, 48, 84, 24, "Channel 1");
			Put(DataDisplayGroupBox, Current1, 96, 48, 140, 24);
			Put(DataDisplayGroupBox, DisplayChannel2CheckBox, 8, 76, 84, 24, "Channel 2");
			Put(DataDisplayGroupBox, Current2, 96, 76, 140, 24);
			Put(DataDisplayGroupBox, DisplayChannel3CheckBox, 8, 104, 84, 24, "Channel 3");
			Put(DataDisplayGroupBox, Current3, 96, 104, 140, 24);
			Put(DataDisplayGroupBox, DisplayChannel4CheckBox, 8, 132, 84, 24, "Channel 4");
			Put(DataDisplayGroupBox, Current4, 96, 132, 140, 24);
			Put(DataDisplayGroupBox, XValCheck, 8, 160, 84, 24, "X position");
			Put(DataDisplayGroupBox, XValEdit, 96, 160, 140, 24);
			Put(DataDisplayGroupBox, YValCheck, 8, 188, 84, 24, "Y position");
			Put(DataDisplayGroupBox, YValEdit, 96, 188, 140, 24);
			Put(DataDisplayGroupBox, label35, 8, 220, 84, 20, "Triggers");
			Put(DataDisplayGroupBox, TriggerCount, 96, 216, 140, 24);
			Put(DataDisplayGroupBox, label12, 8, 248, 84, 20, "Period (s)");
			Put(DataDisplayGroupBox, Time1, 96, 244, 140, 24);
			Put(DataDisplayGroupBox, label61, 8, 276, 84, 20, "Bias (V)");
			Put(DataDisplayGroupBox, ExternalBiasReadbackFront, 96, 272, 140, 24);
			Put(MainTabPage, groupBox211, 8, 308, 300, 52, "Averaging");
			Put(groupBox211, AveragingSelectCombo, 8, 20, 100, 24);
			Put(groupBox211, ResetAverageButton, 116, 18, 100, 26, "Reset");
			Put(MainTabPage, groupBox25, 8, 364, 300, 52, "Zero");
			Put(groupBox25, ZeroButton, 8, 18, 80, 26, "Zero");
			Put(groupBox25, ClearZeroButton, 96, 18, 80, 26, "Clear");
			Put(groupBox25, ZeroedLED, 184, 18, 26, 26);
			Put(MainTabPage, InitiateButton, 8, 422, 94, 28, "Initiate");
			Put(MainTabPage, AbortButton, 108, 422, 94, 28, "Abort");
			Put(MainTabPage, MessageTrigger, 208, 422, 94, 28, "Trigger");
			Put(MainTabPage, MeasuringLED, 8, 456, 24, 24);
			Put(MainTabPage, label54, 34, 460, 70, 20, "Measuring");
			Put(MainTabPage, TriggeringLED, 108, 456, 24, 24);
			Put(MainTabPage, label2, 134, 460, 70, 20, "Triggering");
			Put(MainTabPage, GatedLED, 208, 456, 24, 24);
			Put(MainTabPage, label51, 234, 460, 70, 20, "Gated");
			Put(MainTabPage, Scope, 320, 32, 560, 448);
			Put(MainTabPage, GraphTabControl, 316, 4, 568, 480);
			GraphTabControl.TabPages.AddRange(new TabPage[] { CurrentPlotTab, PositionPlotTab, QuadranrPlotTab, SplitPlotTab });
			CurrentPlotTab.Text = "Current"; PositionPlotTab.Text = "Position"; QuadranrPlotTab.Text = "Quadrant"; SplitPlotTab.Text = "Split";
			Scope.BringToFront();
			Put(QuadranrPlotTab, QuadrantGraph, 8, 8, 340, 340);
			Put(QuadranrPlotTab, label15, 360, 12, 70, 20, "Channel 1");
			Put(QuadranrPlotTab, QuadCurrent1, 432, 8, 110, 24);
			Put(QuadranrPlotTab, label17, 360, 40, 70, 20, "Channel 2");
			Put(QuadranrPlotTab, QuadCurrent2, 432, 36, 110, 24);
			Put(QuadranrPlotTab, label18, 360, 68, 70, 20, "Channel 3");
			Put(QuadranrPlotTab, QuadCurrent3, 432, 64, 110, 24);
			Put(QuadranrPlotTab, label19, 360, 96, 70, 20, "Channel 4");
			Put(QuadranrPlotTab, QuadCurrent4, 432, 92, 110, 24);
			Put(SplitPlotTab, XSplitGraph, 8, 8, 544, 180);
			Put(SplitPlotTab, label20, 8, 196, 70, 20, "Channel 1");
			Put(SplitPlotTab, SplitCurrent1, 80, 192, 110, 24);
			Put(SplitPlotTab, label21, 200, 196, 70, 20, "Channel 4");
			Put(SplitPlotTab, SplitCurrent4, 272, 192, 110, 24);
			Put(SplitPlotTab, YSplitGraph, 8, 228, 544, 180);
			Put(SplitPlotTab, label30, 8, 416, 70, 20, "Channel 2");
			Put(SplitPlotTab, SplitCurrent2, 80, 412, 110, 24);
			Put(SplitPlotTab, label31, 200, 416, 70, 20, "Channel 3");
			Put(SplitPlotTab, SplitCurrent3, 272, 412, 110, 24);

			// Setup page: range and period, trigger and bias; timing and averaging; calibration.
			Put(DiagnosticTabPage, groupBox19, 8, 4, 290, 140, "Range and period");
			Put(groupBox19, label50, 8, 24, 96, 20, "Range (A)");
			Put(groupBox19, RangeCombo, 108, 20, 170, 24);
			Put(groupBox19, label41, 8, 52, 96, 20, "Period (s)");
			Put(groupBox19, IntegrationPeriodCombo, 108, 48, 170, 24);
			Put(groupBox19, label16, 8, 80, 96, 20, "Capacitor (pF)");
			Put(groupBox19, CapacitorCombo, 108, 76, 170, 24);
			Put(groupBox19, label49, 8, 108, 96, 20, "Capacitors");
			Put(groupBox19, SmallCapGainLabel, 108, 108, 80, 20);
			Put(groupBox19, BigCapGainLabel, 196, 108, 80, 20);
			Put(DiagnosticTabPage, groupBox24, 8, 148, 290, 112, "Trigger");
			Put(groupBox24, label53, 8, 24, 96, 20, "Source");
			Put(groupBox24, TriggerSourceCombo, 108, 20, 170, 24);
			Put(groupBox24, label56, 8, 52, 96, 20, "Points");
			Put(groupBox24, TriggerPointsInput, 108, 48, 110, 24);
			Put(groupBox24, TriggerPointsInfiniteButton, 222, 47, 56, 26, "INF");
			Put(groupBox24, RisingEdgeRadioButton, 8, 80, 130, 24, "Rising edge");
			Put(groupBox24, FallingEdgeRadioButton, 144, 80, 130, 24, "Falling edge");
			Put(DiagnosticTabPage, ExternalBiasGroup, 8, 264, 290, 112, "External bias");
			Put(ExternalBiasGroup, label39, 8, 24, 96, 20, "Bias (V)");
			Put(ExternalBiasGroup, ExternalBias, 108, 20, 110, 24);
			Put(ExternalBiasGroup, label40, 8, 52, 96, 20, "Readback (V)");
			Put(ExternalBiasGroup, ExternalBiasReadback, 108, 48, 110, 24);
			Put(ExternalBiasGroup, ExternalBiasMaxLabel, 8, 80, 96, 20, "Max (V)");
			Put(ExternalBiasGroup, ExternalBiasMax, 108, 76, 110, 24);
			Put(DiagnosticTabPage, groupBox20, 302, 4, 290, 176, "Timing (us)");
			Put(groupBox20, label7, 96, 18, 60, 20, "Set");
			Put(groupBox20, SmallCapGainLabel2, 160, 18, 60, 20);
			Put(groupBox20, BigCapGainLabel2, 224, 18, 60, 20);
			Put(groupBox20, label5, 8, 44, 84, 20, "Reset");
			Put(groupBox20, ResetTimeInput, 96, 40, 60, 24);
			Put(groupBox20, ResetTimeReadback0, 160, 40, 60, 24);
			Put(groupBox20, ResetTimeReadback1, 224, 40, 60, 24);
			Put(groupBox20, label6, 8, 72, 84, 20, "Settle");
			Put(groupBox20, SettleTimeInput, 96, 68, 60, 24);
			Put(groupBox20, SettleTimeReadback0, 160, 68, 60, 24);
			Put(groupBox20, SettleTimeReadback1, 224, 68, 60, 24);
			Put(groupBox20, label37, 8, 100, 84, 20, "Sw1 front");
			Put(groupBox20, Sw1TimeFrontInput, 96, 96, 60, 24);
			Put(groupBox20, Sw1TimeFrontReadback, 160, 96, 60, 24);
			Put(groupBox20, label38, 8, 128, 84, 20, "Sw1 back");
			Put(groupBox20, Sw1TimeBackInput, 96, 124, 60, 24);
			Put(groupBox20, Sw1TimeBackReadback, 160, 124, 60, 24);
			Put(groupBox20, label8, 8, 154, 84, 20, "Setup");
			Put(groupBox20, SetupTime, 96, 150, 60, 24);
			Put(DiagnosticTabPage, groupBox21, 302, 184, 290, 164, "Averaging and position");
			Put(groupBox21, label47, 8, 24, 96, 20, "Averaging");
			Put(groupBox21, AveragingCount, 108, 20, 110, 24);
			Put(groupBox21, label48, 8, 52, 96, 20, "Resolution");
			Put(groupBox21, Resolution, 108, 48, 110, 24);
			Put(groupBox21, label55, 8, 80, 96, 20, "Monitor");
			Put(groupBox21, Monitors, 108, 76, 170, 24);
			Put(groupBox21, label36, 8, 108, 96, 20, "Position min.");
			Put(groupBox21, PositionMinimum, 108, 104, 110, 24);
			Put(groupBox21, PositionPolarity, 108, 132, 170, 24, "Position polarity");
			Put(DiagnosticTabPage, groupBox26, 302, 352, 290, 84, "Position gain");
			Put(groupBox26, label13, 8, 24, 96, 20, "X gain");
			Put(groupBox26, XGainVal, 108, 20, 110, 24);
			Put(groupBox26, label10, 8, 52, 96, 20, "Y gain");
			Put(groupBox26, YGainVal, 108, 48, 110, 24);
			Put(DiagnosticTabPage, groupBox13, 596, 4, 290, 236, "Calibration gains");
			Put(groupBox13, label22, 40, 18, 30, 20, "Cal");
			Put(groupBox13, label23, 76, 18, 96, 20, "Small cap.");
			Put(groupBox13, label24, 176, 18, 96, 20, "Big cap.");
			Put(groupBox13, label25, 8, 44, 30, 20, "Ch 1");
			Put(groupBox13, Calibrated0LED, 42, 40, 24, 24);
			Put(groupBox13, CalGainCap0_0, 76, 40, 96, 24);
			Put(groupBox13, CalGainCap1_0, 176, 40, 96, 24);
			Put(groupBox13, label26, 8, 72, 30, 20, "Ch 2");
			Put(groupBox13, Calibrated1LED, 42, 68, 24, 24);
			Put(groupBox13, CalGainCap0_1, 76, 68, 96, 24);
			Put(groupBox13, CalGainCap1_1, 176, 68, 96, 24);
			Put(groupBox13, label27, 8, 100, 30, 20, "Ch 3");
			Put(groupBox13, Calibrated2LED, 42, 96, 24, 24);
			Put(groupBox13, CalGainCap0_2, 76, 96, 96, 24);
			Put(groupBox13, CalGainCap1_2, 176, 96, 96, 24);
			Put(groupBox13, label28, 8, 128, 30, 20, "Ch 4");
			Put(groupBox13, Calibrated3LED, 42, 124, 24, 24);
			Put(groupBox13, CalGainCap0_3, 76, 124, 96, 24);
			Put(groupBox13, CalGainCap1_3, 176, 124, 96, 24);
			Put(groupBox13, CalibrateButton, 8, 160, 130, 28, "Calibrate");
			Put(groupBox13, ClearCalibrationButton, 146, 160, 130, 28, "Clear");
			Put(groupBox13, CalibrationSaveButton, 8, 196, 130, 28, "Save");
			Put(groupBox13, CalibrationDefaultsButton, 146, 196, 130, 28, "Recall");
			Put(DiagnosticTabPage, groupBox23, 596, 244, 290, 84, "Calibration current");
			Put(groupBox23, CalCurrentSwitch, 8, 20, 48, 56);
			Put(groupBox23, CalCurrentLED, 64, 36, 24, 24);
			Put(groupBox23, label29, 100, 40, 60, 20, "Channel");
			Put(groupBox23, CalCurrentChannel, 164, 36, 80, 24);

			// Factory and Test pages.
			Put(FactoryTab, label9, 400, 24, 100, 20, "Average weight");
			Put(FactoryTab, PCTVal, 504, 20, 110, 24);
			Put(TestTab, label68, 8, 12, 40, 20, "M10");
			Put(TestTab, AvailableM10Combo, 52, 8, 300, 24);
			Put(TestTab, label14, 372, 12, 40, 20, "B10");
			Put(TestTab, AvailableB10Combo, 416, 8, 300, 24);
			Put(TestTab, valbeZa_I404BoardTester1, 8, 40, 876, 460);

			// Handlers
			InitiateButton.Click += new System.EventHandler(InitiateButton_Click);
			AbortButton.Click += new System.EventHandler(AbortButton_Click);
			MessageTrigger.Click += new System.EventHandler(MessageTrigger_Click);
			ZeroButton.Click += new System.EventHandler(ZeroButton_Click);
			ClearZeroButton.Click += new System.EventHandler(ClearZeroButton_Click);
			ResetAverageButton.Click += new System.EventHandler(ResetAverageButton_Click);
			TriggerPointsInfiniteButton.Click += new System.EventHandler(TriggerPointsInfiniteButton_Click);
			CalibrateButton.Click += new System.EventHandler(CalibrateButton_Click);
			ClearCalibrationButton.Click += new System.EventHandler(ClearCalibrationButton_Click);
			CalibrationSaveButton.Click += new System.EventHandler(CalibrationSaveButton_Click);
			CalibrationDefaultsButton.Click += new System.EventHandler(CalibrationDefaultsButton_Click);
			ModeSelectCombo.SelectedIndexChanged += new System.EventHandler(ModeSelectCombo_SelectedIndexChanged);
			ScalingSelectCombo.SelectedIndexChanged += new System.EventHandler(ScalingSelectCombo_SelectedIndexChanged);
			AveragingSelectCombo.SelectedIndexChanged += new System.EventHandler(AveragingSelectCombo_SelectedIndexChanged);
			CapacitorCombo.SelectedIndexChanged += new System.EventHandler(CapacitorCombo_SelectedIndexChanged);
			TriggerSourceCombo.SelectedIndexChanged += new System.EventHandler(TriggerSourceCombo_SelectedIndexChanged);
			Monitors.SelectedIndexChanged += new System.EventHandler(Monitors_SelectedIndexChanged);
			AvailableM10Combo.SelectedIndexChanged += new System.EventHandler(AvailableM10Combo_SelectedIndexChanged);
			AvailableB10Combo.SelectedIndexChanged += new System.EventHandler(AvailableB10Combo_SelectedIndexChanged);
			GraphTabControl.SelectedIndexChanged += new System.EventHandler(GraphTabControl_SelectedIndexChanged);
			RangeCombo.UserChangeEvent += new valbezaCombo.UserChange(RangeCombo_UserChangeEvent);
			IntegrationPeriodCombo.UserChangeEvent += new valbezaCombo.UserChange(IntegrationPeriodCombo_UserChangeEvent);
			TriggerPointsInput.UserChangeEvent += new InfiniteUINT32Input.UserChange(TriggerPointsInput_UserChangeEvent);
			foreach (CheckBox check in new CheckBox[] { DisplayChannel1CheckBox, DisplayChannel2CheckBox, DisplayChannel3CheckBox, DisplayChannel4CheckBox, XValCheck, YValCheck })
				check.CheckedChanged += new System.EventHandler(DisplayChannel1CheckBox_CheckedChanged);
			RisingEdgeRadioButton.CheckedChanged += new System.EventHandler(RisingEdgeRadioButton_CheckedChanged);
			FallingEdgeRadioButton.CheckedChanged += new System.EventHandler(FallingEdgeRadioButton_CheckedChanged);
			PositionPolarity.CheckedChanged += new System.EventHandler(PositionPolarity_CheckedChanged);
			ExternalBias.AfterChangeValue += new AfterChangeNumericValueEventHandler(ExternalBias_AfterChangeValue);
			ExternalBiasMax.AfterChangeValue += new AfterChangeNumericValueEventHandler(ExternalBiasMax_AfterChangeValue);
			CalCurrentChannel.AfterChangeValue += new AfterChangeNumericValueEventHandler(CalCurrentChannel_AfterChangeValue);
			ResetTimeInput.AfterChangeValue += new AfterChangeNumericValueEventHandler(ResetTimeInput_AfterChangeValue);
			SettleTimeInput.AfterChangeValue += new AfterChangeNumericValueEventHandler(SettleTimeInput_AfterChangeValue);
			SetupTime.AfterChangeValue += new AfterChangeNumericValueEventHandler(SetupTimeInput_AfterChangeValue);
			Sw1TimeFrontInput.AfterChangeValue += new AfterChangeNumericValueEventHandler(Sw1TimeFrontInput_AfterChangeValue);
			Sw1TimeBackInput.AfterChangeValue += new AfterChangeNumericValueEventHandler(Sw1TimeBackInput_AfterChangeValue);
			AveragingCount.AfterChangeValue += new AfterChangeNumericValueEventHandler(AveragingCount_AfterChangeValue);
			Resolution.AfterChangeValue += new AfterChangeNumericValueEventHandler(Resolution_AfterChangeValue);
			PositionMinimum.AfterChangeValue += new AfterChangeNumericValueEventHandler(PositionMinimum_AfterChangeValue);
			XGainVal.AfterChangeValue += new AfterChangeNumericValueEventHandler(XGainVal_AfterChangeValue);
			YGainVal.AfterChangeValue += new AfterChangeNumericValueEventHandler(XGainVal_AfterChangeValue);
			CalCurrentSwitch.StateChanged += new ActionEventHandler(CalCurrentSwitch_StateChanged);
			foreach (Control input in new Control[] { ExternalBias, ExternalBiasMax, CalCurrentChannel, TriggerPointsInput, ResetTimeInput, SettleTimeInput, SetupTime,
				Sw1TimeFrontInput, Sw1TimeBackInput, AveragingCount, Resolution, PositionMinimum, XGainVal, YGainVal })
				input.MouseDown += new MouseEventHandler(SelectText);
			groupBox7.Enter += new System.EventHandler(groupBox7_Enter);
			DiagnosticTabPage.Click += new System.EventHandler(DiagnosticTabPage_Click);
			valbeZa_I404BoardTester1.Load += new System.EventHandler(valbeZa_I404BoardTester1_Load);

			PagesTabControl.Size = new Size(900, 526);
			ErrorLabel.Location = new Point(13, 577);
			ClientSize = new Size(915, 602);
			Name = "VALBEZA_I404BoardUI";
			DeviceLabel.Text = "I404";
			ResumeLayout(false);
		}

		/// <summary>Places a control in its parent at the given bounds, with an optional text.</summary>
		private static void Put(Control parent, Control control, int x, int y, int width, int height, string text = null)
		{
			control.SetBounds(x, y, width, height);
			// Null text leaves the control's existing text unchanged.
			if (text != null) control.Text = text;
			parent.Controls.Add(control);
		}

		/// <summary>
		/// Each of the six calls passes its own axis pair, so no two graphs share an axis.
		/// </summary>
		private static void Graph(ScatterGraph graph, ScatterPlot plot, XAxis xAxis, YAxis yAxis)
		{
			plot.XAxis = xAxis;
			plot.YAxis = yAxis;
			graph.XAxes.Add(xAxis);
			graph.YAxes.Add(yAxis);
			graph.Plots.Add(plot);
		}
	}
}
