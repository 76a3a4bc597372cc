/*
 * Creates, places and wires up the controls of the I200 Electrometer window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;


using NationalInstruments.NI4882;
namespace PrivoVan
{
	public partial class VALBEZA_I200BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// Layout is suspended first and resumed last, so all the property changes are applied in
		/// one layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_I200BoardUI));
			this.GatedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.TriggeringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.MeasuringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label54 = new System.Windows.Forms.Label();
			this.groupBox25 = new System.Windows.Forms.GroupBox();
			this.ZeroButton = new System.Windows.Forms.Button();
			this.ClearZeroButton = new System.Windows.Forms.Button();
			this.ZeroedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label12 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.InitiateButton = new System.Windows.Forms.Button();
			this.AbortButton = new System.Windows.Forms.Button();
			this.groupBox211 = new System.Windows.Forms.GroupBox();
			this.AveragingSelectCombo = new System.Windows.Forms.ComboBox();
			this.ResetAverageButton = new System.Windows.Forms.Button();
			this.DataDisplayGroupBox = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.Label();
			this.TriggerCount = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Time1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label52 = new System.Windows.Forms.Label();
			this.Current2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DisplayChannel1CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel2CheckBox = new System.Windows.Forms.CheckBox();
			this.ModeSelectCombo = new System.Windows.Forms.ComboBox();
			this.ScalingSelectCombo = new System.Windows.Forms.ComboBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.CalibrationClearButton = new System.Windows.Forms.Button();
			this.label58 = new System.Windows.Forms.Label();
			this.CalibrateButton = new System.Windows.Forms.Button();
			this.CalibrationRecallButton = new System.Windows.Forms.Button();
			this.groupBox23 = new System.Windows.Forms.GroupBox();
			this.CalCurrentLED = new NationalInstruments.UI.WindowsForms.Led();
			this.CalCurrentSwitch = new NationalInstruments.UI.WindowsForms.Switch();
			this.CalCurrentChannel = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.CalibrationSaveButton = new System.Windows.Forms.Button();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.SmallCapGainLabel = new System.Windows.Forms.Label();
			this.CalGain1_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.BigCapGainLabel = new System.Windows.Forms.Label();
			this.CalGain1_0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.CalGain0_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain0_0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel2 = new System.Windows.Forms.Label();
			this.GainLabel1 = new System.Windows.Forms.Label();
			this.Calibrated1LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated0LED = new NationalInstruments.UI.WindowsForms.Led();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox35 = new System.Windows.Forms.GroupBox();
			this.ConnectorOptical = new System.Windows.Forms.RadioButton();
			this.ConnectorBNC = new System.Windows.Forms.RadioButton();
			this.groupBox24 = new System.Windows.Forms.GroupBox();
			this.FallingEdgeRadioButton = new System.Windows.Forms.RadioButton();
			this.RisingEdgeRadioButton = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox26 = new System.Windows.Forms.GroupBox();
			this.TriggerSourceCombo = new System.Windows.Forms.ComboBox();
			this.groupBox27 = new System.Windows.Forms.GroupBox();
			this.TriggerPointsInfiniteButton = new System.Windows.Forms.Button();
			this.TriggerPointsInput = new PrivoVan.Screen_Controls.InfiniteUINT32Input();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox28 = new System.Windows.Forms.GroupBox();
			this.SubsamplesInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox29 = new System.Windows.Forms.GroupBox();
			this.label41 = new System.Windows.Forms.Label();
			this.IntegrationPeriodCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.groupBox30 = new System.Windows.Forms.GroupBox();
			this.label50 = new System.Windows.Forms.Label();
			this.RangeCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.groupBox31 = new System.Windows.Forms.GroupBox();
			this.AccumulateCombo = new System.Windows.Forms.ComboBox();
			this.groupBox32 = new System.Windows.Forms.GroupBox();
			this.label49 = new System.Windows.Forms.Label();
			this.CapacitorCombo = new System.Windows.Forms.ComboBox();
			this.ExternalBiasGroup = new System.Windows.Forms.GroupBox();
			this.ExternalBias = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label40 = new System.Windows.Forms.Label();
			this.ExternalBiasReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.ExternalBiasMaxLabel = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.ExternalBiasMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PCTVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.IOModeSingleRadioButton = new System.Windows.Forms.RadioButton();
			this.IOModeDataStreamRadioButton = new System.Windows.Forms.RadioButton();
			this.DacAux = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
			this.TabData = new System.Windows.Forms.TabControl();
			this.TabDataCurrent = new System.Windows.Forms.TabPage();
			this.TabDataPID = new System.Windows.Forms.TabPage();
			this.label111 = new System.Windows.Forms.Label();
			this.PIDI1I2Limit = new NationalInstruments.UI.WindowsForms.Led();
			this.label30 = new System.Windows.Forms.Label();
			this.PIDDacLimitHit = new NationalInstruments.UI.WindowsForms.Led();
			this.label28 = new System.Windows.Forms.Label();
			this.PIDI1I2LowLimit = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.ZoomButton = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.PIDFollowError = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label23 = new System.Windows.Forms.Label();
			this.PIDErrorSum = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label17 = new System.Windows.Forms.Label();
			this.PIDTargetCurrent = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.ProfilePlot = new NationalInstruments.UI.WindowsForms.ScatterGraph();
			this.CurrentPlot = new NationalInstruments.UI.ScatterPlot();
			this.xAxis1 = new NationalInstruments.UI.XAxis();
			this.CurrentAxis = new NationalInstruments.UI.YAxis();
			this.MonitorPlot = new NationalInstruments.UI.ScatterPlot();
			this.MonitorAxis = new NationalInstruments.UI.YAxis();
			this.label15 = new System.Windows.Forms.Label();
			this.PIDRate = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label29 = new System.Windows.Forms.Label();
			this.PIDActualCurrent = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label27 = new System.Windows.Forms.Label();
			this.PIDMode = new System.Windows.Forms.ComboBox();
			this.label26 = new System.Windows.Forms.Label();
			this.PIDHighDacLimit = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label25 = new System.Windows.Forms.Label();
			this.PIDLowDacLimit = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PIDServoLED = new NationalInstruments.UI.WindowsForms.Led();
			this.PIDServo = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.PIDkIntegral = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PIDkProp = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PIDProilfeLED = new NationalInstruments.UI.WindowsForms.Led();
			this.PIDProfile = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.PIDPoints = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.PIDStopDAC = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PIDStartDAC = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.MonitorAdc = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.OptoA = new NationalInstruments.UI.WindowsForms.Led();
			this.OptoB = new NationalInstruments.UI.WindowsForms.Led();
			this.MessageTrigger = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label38 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.Sw1TimeBackReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Sw1TimeBackInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Sw1TimeFrontReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Sw1TimeFrontInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label46 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.ResetTimeReadback0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.SmallCapGainLabel2 = new System.Windows.Forms.Label();
			this.ResetTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SettleTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SettleTimeReadback0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SetupTimeReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SetupTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.ResetTimeReadback1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SettleTimeReadback1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.BigCapGainLabel2 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.FastModeLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label66 = new System.Windows.Forms.Label();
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
			((System.ComponentModel.ISupportInitialize)(this.GatedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
			this.groupBox25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
			this.groupBox211.SuspendLayout();
			this.DataDisplayGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Time1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
			this.panel5.SuspendLayout();
			this.groupBox23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).BeginInit();
			this.groupBox19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CalGain1_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain1_0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain0_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain0_0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated1LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).BeginInit();
			this.panel3.SuspendLayout();
			this.groupBox35.SuspendLayout();
			this.groupBox24.SuspendLayout();
			this.groupBox26.SuspendLayout();
			this.groupBox27.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox28.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SubsamplesInput)).BeginInit();
			this.groupBox29.SuspendLayout();
			this.groupBox30.SuspendLayout();
			this.groupBox31.SuspendLayout();
			this.groupBox32.SuspendLayout();
			this.ExternalBiasGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PCTVal)).BeginInit();
			this.groupBox22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DacAux)).BeginInit();
			this.groupBox13.SuspendLayout();
			this.TabData.SuspendLayout();
			this.TabDataCurrent.SuspendLayout();
			this.TabDataPID.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PIDI1I2Limit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDDacLimitHit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDI1I2LowLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDFollowError)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDErrorSum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDTargetCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ProfilePlot)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDActualCurrent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDHighDacLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDLowDacLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDServoLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDkIntegral)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDkProp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDProilfeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDPoints)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDStopDAC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDStartDAC)).BeginInit();
			this.groupBox18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MonitorAdc)).BeginInit();
			this.groupBox20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OptoA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OptoB)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).BeginInit();
			this.SuspendLayout();
			// 
			// CommunicationBar
			// 
			this.CommunicationBar.BackColor = System.Drawing.Color.White;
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
			// PagesTabControl
			// 
			this.PagesTabControl.SelectedIndex = 0;
			this.PagesTabControl.SelectedTab = this.MainTabPage;
			this.PagesTabControl.Size = new System.Drawing.Size(840, 520);
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Text = "I200 Electrometer";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.FastModeLED);
			this.MainTabPage.Controls.Add(this.label66);
			this.MainTabPage.Controls.Add(this.MessageTrigger);
			this.MainTabPage.Controls.Add(this.groupBox20);
			this.MainTabPage.Controls.Add(this.groupBox18);
			this.MainTabPage.Controls.Add(this.TabData);
			this.MainTabPage.Controls.Add(this.GatedLED);
			this.MainTabPage.Controls.Add(this.TriggeringLED);
			this.MainTabPage.Controls.Add(this.MeasuringLED);
			this.MainTabPage.Controls.Add(this.groupBox13);
			this.MainTabPage.Controls.Add(this.label54);
			this.MainTabPage.Controls.Add(this.label12);
			this.MainTabPage.Controls.Add(this.label61);
			this.MainTabPage.Controls.Add(this.InitiateButton);
			this.MainTabPage.Controls.Add(this.AbortButton);
			this.MainTabPage.Controls.Add(this.DataDisplayGroupBox);
			this.MainTabPage.Controls.Add(this.groupBox211);
			this.MainTabPage.Controls.Add(this.groupBox25);
			this.MainTabPage.Size = new System.Drawing.Size(832, 484);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Controls.Add(this.panel4);
			this.DiagnosticTabPage.Controls.Add(this.panel5);
			this.DiagnosticTabPage.Controls.Add(this.panel3);
			this.DiagnosticTabPage.Controls.Add(this.panel2);
			this.DiagnosticTabPage.Size = new System.Drawing.Size(832, 484);
			// 
			// tabPage1
			// 
			this.tabPage1.Size = new System.Drawing.Size(832, 484);
			// 
			// tabPage2
			// 
			this.tabPage2.Size = new System.Drawing.Size(832, 484);
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Location = new System.Drawing.Point(16, 568);
			this.ErrorLabel.Size = new System.Drawing.Size(696, 23);
			// 
			// FactoryTab
			// 
			this.FactoryTab.Controls.Add(this.PCTVal);
			this.FactoryTab.Controls.Add(this.label9);
			this.FactoryTab.Controls.Add(this.groupBox22);
			this.FactoryTab.Size = new System.Drawing.Size(832, 484);
			this.FactoryTab.Controls.SetChildIndex(this.groupBox22, 0);
			this.FactoryTab.Controls.SetChildIndex(this.label9, 0);
			this.FactoryTab.Controls.SetChildIndex(this.PCTVal, 0);
			this.FactoryTab.Controls.SetChildIndex(this.ReadFpga, 0);
			// 
			// TestTab
			// 
			this.TestTab.Size = new System.Drawing.Size(832, 484);
			// 
			// GatedLED
			// 
			this.GatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.GatedLED.Location = new System.Drawing.Point(710, 58);
			this.GatedLED.Name = "GatedLED";
			this.GatedLED.Size = new System.Drawing.Size(24, 24);
			this.GatedLED.TabIndex = 84;
			// 
			// TriggeringLED
			// 
			this.TriggeringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.TriggeringLED.Location = new System.Drawing.Point(710, 20);
			this.TriggeringLED.Name = "TriggeringLED";
			this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
			this.TriggeringLED.TabIndex = 79;
			// 
			// MeasuringLED
			// 
			this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.MeasuringLED.Location = new System.Drawing.Point(710, 1);
			this.MeasuringLED.Name = "MeasuringLED";
			this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
			this.MeasuringLED.TabIndex = 77;
			// 
			// label54
			// 
			this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label54.Location = new System.Drawing.Point(734, 58);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(45, 22);
			this.label54.TabIndex = 85;
			this.label54.Text = "Gated";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.ZeroButton);
			this.groupBox25.Controls.Add(this.ClearZeroButton);
			this.groupBox25.Controls.Add(this.ZeroedLED);
			this.groupBox25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox25.Location = new System.Drawing.Point(615, 244);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new System.Drawing.Size(209, 56);
			this.groupBox25.TabIndex = 83;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "Zero";
			// 
			// ZeroButton
			// 
			this.ZeroButton.BackColor = System.Drawing.SystemColors.Control;
			this.ZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ZeroButton.Location = new System.Drawing.Point(11, 25);
			this.ZeroButton.Name = "ZeroButton";
			this.ZeroButton.Size = new System.Drawing.Size(64, 24);
			this.ZeroButton.TabIndex = 24;
			this.ZeroButton.Text = "Set";
			this.ZeroButton.UseVisualStyleBackColor = false;
			this.ZeroButton.Click += new System.EventHandler(this.ZeroButton_Click);
			// 
			// ClearZeroButton
			// 
			this.ClearZeroButton.BackColor = System.Drawing.SystemColors.Control;
			this.ClearZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ClearZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClearZeroButton.Location = new System.Drawing.Point(75, 25);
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
			this.ZeroedLED.Location = new System.Drawing.Point(139, 25);
			this.ZeroedLED.Name = "ZeroedLED";
			this.ZeroedLED.Size = new System.Drawing.Size(24, 24);
			this.ZeroedLED.TabIndex = 64;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(734, 19);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 22);
			this.label12.TabIndex = 80;
			this.label12.Text = "Triggering";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label61.Location = new System.Drawing.Point(734, 1);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(72, 22);
			this.label61.TabIndex = 78;
			this.label61.Text = "Measuring";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InitiateButton
			// 
			this.InitiateButton.BackColor = System.Drawing.SystemColors.Control;
			this.InitiateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InitiateButton.Location = new System.Drawing.Point(615, 12);
			this.InitiateButton.Name = "InitiateButton";
			this.InitiateButton.Size = new System.Drawing.Size(72, 24);
			this.InitiateButton.TabIndex = 75;
			this.InitiateButton.Text = "Initiate";
			this.InitiateButton.UseVisualStyleBackColor = false;
			this.InitiateButton.Click += new System.EventHandler(this.InitiateButton_Click);
			// 
			// AbortButton
			// 
			this.AbortButton.BackColor = System.Drawing.SystemColors.Control;
			this.AbortButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AbortButton.Location = new System.Drawing.Point(615, 44);
			this.AbortButton.Name = "AbortButton";
			this.AbortButton.Size = new System.Drawing.Size(72, 24);
			this.AbortButton.TabIndex = 76;
			this.AbortButton.Text = "Abort";
			this.AbortButton.UseVisualStyleBackColor = false;
			this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
			// 
			// groupBox211
			// 
			this.groupBox211.Controls.Add(this.AveragingSelectCombo);
			this.groupBox211.Controls.Add(this.ResetAverageButton);
			this.groupBox211.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox211.Location = new System.Drawing.Point(615, 297);
			this.groupBox211.Name = "groupBox211";
			this.groupBox211.Size = new System.Drawing.Size(209, 56);
			this.groupBox211.TabIndex = 72;
			this.groupBox211.TabStop = false;
			this.groupBox211.Text = "Averaging";
			// 
			// AveragingSelectCombo
			// 
			this.AveragingSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AveragingSelectCombo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AveragingSelectCombo.Items.AddRange(new object[] {
                                                                                                        "1x",
                                                                                                        "10x",
                                                                                                        "100x",
                                                                                                        "1000x"});
			this.AveragingSelectCombo.Location = new System.Drawing.Point(84, 25);
			this.AveragingSelectCombo.Name = "AveragingSelectCombo";
			this.AveragingSelectCombo.Size = new System.Drawing.Size(80, 23);
			this.AveragingSelectCombo.TabIndex = 27;
			this.AveragingSelectCombo.SelectedIndexChanged += new System.EventHandler(this.AveragingSelectCombo_SelectedIndexChanged);
			// 
			// ResetAverageButton
			// 
			this.ResetAverageButton.BackColor = System.Drawing.SystemColors.Control;
			this.ResetAverageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ResetAverageButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResetAverageButton.Location = new System.Drawing.Point(12, 25);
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
			this.DataDisplayGroupBox.Controls.Add(this.Time1);
			this.DataDisplayGroupBox.Controls.Add(this.label52);
			this.DataDisplayGroupBox.Controls.Add(this.Current2);
			this.DataDisplayGroupBox.Controls.Add(this.Current1);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel1CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel2CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.ModeSelectCombo);
			this.DataDisplayGroupBox.Controls.Add(this.ScalingSelectCombo);
			this.DataDisplayGroupBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DataDisplayGroupBox.Location = new System.Drawing.Point(615, 72);
			this.DataDisplayGroupBox.Name = "DataDisplayGroupBox";
			this.DataDisplayGroupBox.Size = new System.Drawing.Size(209, 169);
			this.DataDisplayGroupBox.TabIndex = 69;
			this.DataDisplayGroupBox.TabStop = false;
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(9, 144);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(56, 22);
			this.label35.TabIndex = 92;
			this.label35.Text = "Triggers";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TriggerCount
			// 
			this.TriggerCount.BackColor = System.Drawing.Color.Silver;
			this.TriggerCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerCount.ForeColor = System.Drawing.Color.Black;
			this.TriggerCount.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.TriggerCount.Location = new System.Drawing.Point(70, 144);
			this.TriggerCount.Name = "TriggerCount";
			this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.TriggerCount.Size = new System.Drawing.Size(75, 21);
			this.TriggerCount.TabIndex = 91;
			this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Time1
			// 
			this.Time1.BackColor = System.Drawing.Color.Black;
			this.Time1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Time1.ForeColor = System.Drawing.Color.Lime;
			this.Time1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Time1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Time1.Location = new System.Drawing.Point(70, 112);
			this.Time1.Name = "Time1";
			this.Time1.Size = new System.Drawing.Size(133, 29);
			this.Time1.TabIndex = 23;
			this.Time1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label52
			// 
			this.label52.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label52.Location = new System.Drawing.Point(8, 111);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(48, 32);
			this.label52.TabIndex = 28;
			this.label52.Text = "T (s)";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Current2
			// 
			this.Current2.BackColor = System.Drawing.Color.Black;
			this.Current2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Current2.ForeColor = System.Drawing.Color.Lime;
			this.Current2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current2.Location = new System.Drawing.Point(70, 81);
			this.Current2.Name = "Current2";
			this.Current2.Size = new System.Drawing.Size(133, 29);
			this.Current2.TabIndex = 20;
			this.Current2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current1
			// 
			this.Current1.BackColor = System.Drawing.Color.Black;
			this.Current1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Current1.ForeColor = System.Drawing.Color.Lime;
			this.Current1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current1.Location = new System.Drawing.Point(70, 50);
			this.Current1.Name = "Current1";
			this.Current1.Size = new System.Drawing.Size(133, 29);
			this.Current1.TabIndex = 19;
			this.Current1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DisplayChannel1CheckBox
			// 
			this.DisplayChannel1CheckBox.AccessibleDescription = "0";
			this.DisplayChannel1CheckBox.BackColor = System.Drawing.Color.SlateBlue;
			this.DisplayChannel1CheckBox.Checked = true;
			this.DisplayChannel1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel1CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DisplayChannel1CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel1CheckBox.Location = new System.Drawing.Point(8, 53);
			this.DisplayChannel1CheckBox.Name = "DisplayChannel1CheckBox";
			this.DisplayChannel1CheckBox.Size = new System.Drawing.Size(40, 24);
			this.DisplayChannel1CheckBox.TabIndex = 15;
			this.DisplayChannel1CheckBox.Text = "1";
			this.DisplayChannel1CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel1CheckBox.CheckStateChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckStateChanged);
			// 
			// DisplayChannel2CheckBox
			// 
			this.DisplayChannel2CheckBox.AccessibleDescription = "1";
			this.DisplayChannel2CheckBox.BackColor = System.Drawing.Color.Lime;
			this.DisplayChannel2CheckBox.Checked = true;
			this.DisplayChannel2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel2CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DisplayChannel2CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel2CheckBox.Location = new System.Drawing.Point(8, 85);
			this.DisplayChannel2CheckBox.Name = "DisplayChannel2CheckBox";
			this.DisplayChannel2CheckBox.Size = new System.Drawing.Size(40, 24);
			this.DisplayChannel2CheckBox.TabIndex = 16;
			this.DisplayChannel2CheckBox.Text = "2";
			this.DisplayChannel2CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel2CheckBox.CheckStateChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckStateChanged);
			// 
			// ModeSelectCombo
			// 
			this.ModeSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ModeSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ModeSelectCombo.Items.AddRange(new object[] {
                                                                                                "Current",
                                                                                                "Charge"});
			this.ModeSelectCombo.Location = new System.Drawing.Point(8, 16);
			this.ModeSelectCombo.Name = "ModeSelectCombo";
			this.ModeSelectCombo.Size = new System.Drawing.Size(120, 27);
			this.ModeSelectCombo.TabIndex = 13;
			this.ModeSelectCombo.SelectedIndexChanged += new System.EventHandler(this.ModeSelectCombo_SelectedIndexChanged);
			// 
			// ScalingSelectCombo
			// 
			this.ScalingSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ScalingSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ScalingSelectCombo.Items.AddRange(new object[] {
                                                                                                  "pA",
                                                                                                  "nA",
                                                                                                  "uA",
                                                                                                  "A"});
			this.ScalingSelectCombo.Location = new System.Drawing.Point(131, 16);
			this.ScalingSelectCombo.Name = "ScalingSelectCombo";
			this.ScalingSelectCombo.Size = new System.Drawing.Size(72, 27);
			this.ScalingSelectCombo.TabIndex = 14;
			this.ScalingSelectCombo.SelectedIndexChanged += new System.EventHandler(this.ScalingSelectCombo_SelectedIndexChanged);
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.CalibrationClearButton);
			this.panel5.Controls.Add(this.label58);
			this.panel5.Controls.Add(this.CalibrateButton);
			this.panel5.Controls.Add(this.CalibrationRecallButton);
			this.panel5.Controls.Add(this.groupBox23);
			this.panel5.Controls.Add(this.CalibrationSaveButton);
			this.panel5.Controls.Add(this.groupBox19);
			this.panel5.Location = new System.Drawing.Point(520, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(304, 285);
			this.panel5.TabIndex = 27;
			// 
			// CalibrationClearButton
			// 
			this.CalibrationClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationClearButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationClearButton.Location = new System.Drawing.Point(16, PidMaxPlot);
			this.CalibrationClearButton.Name = "CalibrationClearButton";
			this.CalibrationClearButton.Size = new System.Drawing.Size(80, 24);
			this.CalibrationClearButton.TabIndex = 69;
			this.CalibrationClearButton.Text = "Clear";
			this.CalibrationClearButton.Click += new System.EventHandler(this.CalibrationClearButton_Click);
			// 
			// label58
			// 
			this.label58.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label58.Location = new System.Drawing.Point(0, 0);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(128, 24);
			this.label58.TabIndex = 9;
			this.label58.Text = "CALIbration";
			// 
			// CalibrateButton
			// 
			this.CalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrateButton.Location = new System.Drawing.Point(208, 8);
			this.CalibrateButton.Name = "CalibrateButton";
			this.CalibrateButton.Size = new System.Drawing.Size(88, 24);
			this.CalibrateButton.TabIndex = 51;
			this.CalibrateButton.Text = "Calibrate";
			this.CalibrateButton.Click += new System.EventHandler(this.CalibrateButton_Click_1);
			// 
			// CalibrationRecallButton
			// 
			this.CalibrationRecallButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationRecallButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationRecallButton.Location = new System.Drawing.Point(16, 52);
			this.CalibrationRecallButton.Name = "CalibrationRecallButton";
			this.CalibrationRecallButton.Size = new System.Drawing.Size(80, 24);
			this.CalibrationRecallButton.TabIndex = 60;
			this.CalibrationRecallButton.Text = "Load";
			this.CalibrationRecallButton.Click += new System.EventHandler(this.CalibrationRecallButton_Click);
			// 
			// groupBox23
			// 
			this.groupBox23.Controls.Add(this.CalCurrentLED);
			this.groupBox23.Controls.Add(this.CalCurrentSwitch);
			this.groupBox23.Controls.Add(this.CalCurrentChannel);
			this.groupBox23.Controls.Add(this.label6);
			this.groupBox23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox23.Location = new System.Drawing.Point(128, 40);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(168, 128);
			this.groupBox23.TabIndex = 10;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "Calibration Current (500 nA)";
			// 
			// CalCurrentLED
			// 
			this.CalCurrentLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.CalCurrentLED.Location = new System.Drawing.Point(104, 80);
			this.CalCurrentLED.Name = "CalCurrentLED";
			this.CalCurrentLED.OffColor = System.Drawing.Color.DarkGray;
			this.CalCurrentLED.Size = new System.Drawing.Size(32, 32);
			this.CalCurrentLED.TabIndex = 8;
			// 
			// CalCurrentSwitch
			// 
			this.CalCurrentSwitch.Location = new System.Drawing.Point(40, 72);
			this.CalCurrentSwitch.Name = "CalCurrentSwitch";
			this.CalCurrentSwitch.Size = new System.Drawing.Size(64, 48);
			this.CalCurrentSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.CalCurrentSwitch.TabIndex = 63;
			this.CalCurrentSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.CalCurrentSwitch_StateChanged);
			// 
			// CalCurrentChannel
			// 
			this.CalCurrentChannel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalCurrentChannel.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.CalCurrentChannel.Location = new System.Drawing.Point(72, 48);
			this.CalCurrentChannel.Name = "CalCurrentChannel";
			this.CalCurrentChannel.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.CalCurrentChannel.Range = new NationalInstruments.UI.Range(1, 2);
			this.CalCurrentChannel.Size = new System.Drawing.Size(72, 22);
			this.CalCurrentChannel.TabIndex = 28;
			this.CalCurrentChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CalCurrentChannel.Value = 1D;
			this.CalCurrentChannel.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.CalCurrentChannel_AfterChangeValue);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(16, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 28;
			this.label6.Text = "Channel";
			// 
			// CalibrationSaveButton
			// 
			this.CalibrationSaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationSaveButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.CalibrationSaveButton.Location = new System.Drawing.Point(16, 76);
			this.CalibrationSaveButton.Name = "CalibrationSaveButton";
			this.CalibrationSaveButton.Size = new System.Drawing.Size(80, 24);
			this.CalibrationSaveButton.TabIndex = 61;
			this.CalibrationSaveButton.Text = "Save";
			this.CalibrationSaveButton.Click += new System.EventHandler(this.CalibrationSaveButton_Click);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.SmallCapGainLabel);
			this.groupBox19.Controls.Add(this.CalGain1_1);
			this.groupBox19.Controls.Add(this.BigCapGainLabel);
			this.groupBox19.Controls.Add(this.CalGain1_0);
			this.groupBox19.Controls.Add(this.label13);
			this.groupBox19.Controls.Add(this.label14);
			this.groupBox19.Controls.Add(this.label45);
			this.groupBox19.Controls.Add(this.CalGain0_1);
			this.groupBox19.Controls.Add(this.CalGain0_0);
			this.groupBox19.Controls.Add(this.GainLabel2);
			this.groupBox19.Controls.Add(this.GainLabel1);
			this.groupBox19.Controls.Add(this.Calibrated1LED);
			this.groupBox19.Controls.Add(this.Calibrated0LED);
			this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(8, 168);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(288, 112);
			this.groupBox19.TabIndex = 9;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Gain Factors";
			// 
			// SmallCapGainLabel
			// 
			this.SmallCapGainLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SmallCapGainLabel.Location = new System.Drawing.Point(78, 23);
			this.SmallCapGainLabel.Name = "SmallCapGainLabel";
			this.SmallCapGainLabel.Size = new System.Drawing.Size(48, 16);
			this.SmallCapGainLabel.TabIndex = 85;
			this.SmallCapGainLabel.Text = "XXX pF";
			this.SmallCapGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain1_1
			// 
			this.CalGain1_1.BackColor = System.Drawing.Color.Black;
			this.CalGain1_1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalGain1_1.ForeColor = System.Drawing.Color.Lime;
			this.CalGain1_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain1_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain1_1.Location = new System.Drawing.Point(185, 72);
			this.CalGain1_1.Name = "CalGain1_1";
			this.CalGain1_1.Size = new System.Drawing.Size(88, 26);
			this.CalGain1_1.TabIndex = 88;
			this.CalGain1_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// BigCapGainLabel
			// 
			this.BigCapGainLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BigCapGainLabel.Location = new System.Drawing.Point(195, 23);
			this.BigCapGainLabel.Name = "BigCapGainLabel";
			this.BigCapGainLabel.Size = new System.Drawing.Size(64, 16);
			this.BigCapGainLabel.TabIndex = 86;
			this.BigCapGainLabel.Text = "XXX pF";
			this.BigCapGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain1_0
			// 
			this.CalGain1_0.BackColor = System.Drawing.Color.Black;
			this.CalGain1_0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalGain1_0.ForeColor = System.Drawing.Color.Lime;
			this.CalGain1_0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain1_0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain1_0.Location = new System.Drawing.Point(185, 48);
			this.CalGain1_0.Name = "CalGain1_0";
			this.CalGain1_0.Size = new System.Drawing.Size(88, 26);
			this.CalGain1_0.TabIndex = 87;
			this.CalGain1_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(157, 68);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(24, 32);
			this.label13.TabIndex = 86;
			this.label13.Text = "2";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(157, 44);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(24, 32);
			this.label14.TabIndex = 85;
			this.label14.Text = "1";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label45
			// 
			this.label45.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label45.Location = new System.Drawing.Point(5, 29);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(40, 16);
			this.label45.TabIndex = 84;
			this.label45.Text = "Valid";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain0_1
			// 
			this.CalGain0_1.BackColor = System.Drawing.Color.Black;
			this.CalGain0_1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalGain0_1.ForeColor = System.Drawing.Color.Lime;
			this.CalGain0_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain0_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain0_1.Location = new System.Drawing.Point(55, 72);
			this.CalGain0_1.Name = "CalGain0_1";
			this.CalGain0_1.Size = new System.Drawing.Size(88, 26);
			this.CalGain0_1.TabIndex = 65;
			this.CalGain0_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain0_0
			// 
			this.CalGain0_0.BackColor = System.Drawing.Color.Black;
			this.CalGain0_0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalGain0_0.ForeColor = System.Drawing.Color.Lime;
			this.CalGain0_0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain0_0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain0_0.Location = new System.Drawing.Point(55, 48);
			this.CalGain0_0.Name = "CalGain0_0";
			this.CalGain0_0.Size = new System.Drawing.Size(88, 26);
			this.CalGain0_0.TabIndex = 64;
			this.CalGain0_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel2
			// 
			this.GainLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GainLabel2.Location = new System.Drawing.Point(31, 66);
			this.GainLabel2.Name = "GainLabel2";
			this.GainLabel2.Size = new System.Drawing.Size(24, 32);
			this.GainLabel2.TabIndex = 37;
			this.GainLabel2.Text = "2";
			this.GainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel1
			// 
			this.GainLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GainLabel1.Location = new System.Drawing.Point(31, 42);
			this.GainLabel1.Name = "GainLabel1";
			this.GainLabel1.Size = new System.Drawing.Size(24, 32);
			this.GainLabel1.TabIndex = 36;
			this.GainLabel1.Text = "1";
			this.GainLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Calibrated1LED
			// 
			this.Calibrated1LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated1LED.Location = new System.Drawing.Point(8, 71);
			this.Calibrated1LED.Name = "Calibrated1LED";
			this.Calibrated1LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated1LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated1LED.TabIndex = 81;
			// 
			// Calibrated0LED
			// 
			this.Calibrated0LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated0LED.Location = new System.Drawing.Point(8, 45);
			this.Calibrated0LED.Name = "Calibrated0LED";
			this.Calibrated0LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated0LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated0LED.TabIndex = 80;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.groupBox35);
			this.panel3.Controls.Add(this.groupBox24);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.groupBox26);
			this.panel3.Controls.Add(this.groupBox27);
			this.panel3.Location = new System.Drawing.Point(336, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(168, 464);
			this.panel3.TabIndex = 25;
			// 
			// groupBox35
			// 
			this.groupBox35.Controls.Add(this.ConnectorOptical);
			this.groupBox35.Controls.Add(this.ConnectorBNC);
			this.groupBox35.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox35.Location = new System.Drawing.Point(8, 207);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Size = new System.Drawing.Size(152, 64);
			this.groupBox35.TabIndex = 34;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "Connector";
			// 
			// ConnectorOptical
			// 
			this.ConnectorOptical.AccessibleDescription = "2";
			this.ConnectorOptical.AutoSize = true;
			this.ConnectorOptical.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ConnectorOptical.Location = new System.Drawing.Point(75, 29);
			this.ConnectorOptical.Name = "ConnectorOptical";
			this.ConnectorOptical.Size = new System.Drawing.Size(67, 20);
			this.ConnectorOptical.TabIndex = 1;
			this.ConnectorOptical.TabStop = true;
			this.ConnectorOptical.Text = "Optical";
			this.ConnectorOptical.UseVisualStyleBackColor = true;
			this.ConnectorOptical.CheckedChanged += new System.EventHandler(this.Connector_CheckedChanged);
			// 
			// ConnectorBNC
			// 
			this.ConnectorBNC.AccessibleDescription = "1";
			this.ConnectorBNC.AutoSize = true;
			this.ConnectorBNC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ConnectorBNC.Location = new System.Drawing.Point(11, 28);
			this.ConnectorBNC.Name = "ConnectorBNC";
			this.ConnectorBNC.Size = new System.Drawing.Size(53, 20);
			this.ConnectorBNC.TabIndex = 0;
			this.ConnectorBNC.TabStop = true;
			this.ConnectorBNC.Text = "BNC";
			this.ConnectorBNC.UseVisualStyleBackColor = true;
			this.ConnectorBNC.CheckedChanged += new System.EventHandler(this.Connector_CheckedChanged);
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.FallingEdgeRadioButton);
			this.groupBox24.Controls.Add(this.RisingEdgeRadioButton);
			this.groupBox24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "TRIGger";
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.TriggerSourceCombo);
			this.groupBox26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox26.Location = new System.Drawing.Point(8, 24);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(152, 56);
			this.groupBox26.TabIndex = 7;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Source";
			// 
			// TriggerSourceCombo
			// 
			this.TriggerSourceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TriggerSourceCombo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerSourceCombo.Items.AddRange(new object[] {
                                                                                                  "Internal",
                                                                                                  "External Start",
                                                                                                  "External Gated",
                                                                                                  "Message",
                                                                                                  "External Start Stop",
                                                                                                  "External Start Hold"});
			this.TriggerSourceCombo.Location = new System.Drawing.Point(8, 24);
			this.TriggerSourceCombo.Name = "TriggerSourceCombo";
			this.TriggerSourceCombo.Size = new System.Drawing.Size(136, 24);
			this.TriggerSourceCombo.TabIndex = 39;
			this.TriggerSourceCombo.SelectedIndexChanged += new System.EventHandler(this.TriggerSourceCombo_SelectedIndexChanged);
			// 
			// groupBox27
			// 
			this.groupBox27.Controls.Add(this.TriggerPointsInfiniteButton);
			this.groupBox27.Controls.Add(this.TriggerPointsInput);
			this.groupBox27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox27.Location = new System.Drawing.Point(8, 144);
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.Size = new System.Drawing.Size(152, 56);
			this.groupBox27.TabIndex = 29;
			this.groupBox27.TabStop = false;
			this.groupBox27.Text = "Trigger Points";
			// 
			// TriggerPointsInfiniteButton
			// 
			this.TriggerPointsInfiniteButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.TriggerPointsInfiniteButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerPointsInfiniteButton.Location = new System.Drawing.Point(104, 24);
			this.TriggerPointsInfiniteButton.Name = "TriggerPointsInfiniteButton";
			this.TriggerPointsInfiniteButton.Size = new System.Drawing.Size(40, 24);
			this.TriggerPointsInfiniteButton.TabIndex = 43;
			this.TriggerPointsInfiniteButton.Text = "INF";
			this.TriggerPointsInfiniteButton.Click += new System.EventHandler(this.TriggerPointsInfiniteButton_Click);
			// 
			// TriggerPointsInput
			// 
			this.TriggerPointsInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerPointsInput.Location = new System.Drawing.Point(8, 24);
			this.TriggerPointsInput.Name = "TriggerPointsInput";
			this.TriggerPointsInput.Size = new System.Drawing.Size(96, 22);
			this.TriggerPointsInput.TabIndex = 42;
			this.TriggerPointsInput.Text = "0";
			this.TriggerPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TriggerPointsInput.Value = ((uint)(0));
			this.TriggerPointsInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.groupBox28);
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.groupBox29);
			this.panel2.Controls.Add(this.groupBox30);
			this.panel2.Controls.Add(this.groupBox31);
			this.panel2.Controls.Add(this.groupBox32);
			this.panel2.Controls.Add(this.ExternalBiasGroup);
			this.panel2.Location = new System.Drawing.Point(8, 8);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(312, 464);
			this.panel2.TabIndex = 24;
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.SubsamplesInput);
			this.groupBox28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox28.Location = new System.Drawing.Point(8, 176);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Size = new System.Drawing.Size(160, 64);
			this.groupBox28.TabIndex = 28;
			this.groupBox28.TabStop = false;
			this.groupBox28.Text = "Subsamples";
			// 
			// SubsamplesInput
			// 
			this.SubsamplesInput.BackColor = System.Drawing.Color.White;
			this.SubsamplesInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SubsamplesInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SubsamplesInput.Location = new System.Drawing.Point(8, 24);
			this.SubsamplesInput.Name = "SubsamplesInput";
			this.SubsamplesInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.SubsamplesInput.Range = new NationalInstruments.UI.Range(0, 255);
			this.SubsamplesInput.Size = new System.Drawing.Size(128, 26);
			this.SubsamplesInput.TabIndex = 30;
			this.SubsamplesInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SubsamplesInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SubsamplesInput_AfterChangeValue);
			this.SubsamplesInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(0, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 23);
			this.label16.TabIndex = 9;
			this.label16.Text = "CONFiguration";
			// 
			// groupBox29
			// 
			this.groupBox29.Controls.Add(this.label41);
			this.groupBox29.Controls.Add(this.IntegrationPeriodCombo);
			this.groupBox29.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox29.Location = new System.Drawing.Point(8, 32);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(160, 64);
			this.groupBox29.TabIndex = 11;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "Integration Period";
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label41.Location = new System.Drawing.Point(136, 32);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(16, 14);
			this.label41.TabIndex = 21;
			this.label41.Text = "s";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			// groupBox30
			// 
			this.groupBox30.Controls.Add(this.label50);
			this.groupBox30.Controls.Add(this.RangeCombo);
			this.groupBox30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox30.Location = new System.Drawing.Point(8, 104);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(160, 64);
			this.groupBox30.TabIndex = 11;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "Range";
			// 
			// label50
			// 
			this.label50.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label50.Location = new System.Drawing.Point(136, 24);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(16, 24);
			this.label50.TabIndex = 21;
			this.label50.Text = "A";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			// groupBox31
			// 
			this.groupBox31.Controls.Add(this.AccumulateCombo);
			this.groupBox31.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox31.Location = new System.Drawing.Point(8, 248);
			this.groupBox31.Name = "groupBox31";
			this.groupBox31.Size = new System.Drawing.Size(160, 64);
			this.groupBox31.TabIndex = 13;
			this.groupBox31.TabStop = false;
			this.groupBox31.Text = "Accumulate Mode";
			// 
			// AccumulateCombo
			// 
			this.AccumulateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AccumulateCombo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// groupBox32
			// 
			this.groupBox32.Controls.Add(this.label49);
			this.groupBox32.Controls.Add(this.CapacitorCombo);
			this.groupBox32.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox32.Location = new System.Drawing.Point(8, 320);
			this.groupBox32.Name = "groupBox32";
			this.groupBox32.Size = new System.Drawing.Size(160, 64);
			this.groupBox32.TabIndex = 11;
			this.groupBox32.TabStop = false;
			this.groupBox32.Text = "Capacitor";
			// 
			// label49
			// 
			this.label49.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// ExternalBiasGroup
			// 
			this.ExternalBiasGroup.Controls.Add(this.ExternalBias);
			this.ExternalBiasGroup.Controls.Add(this.label40);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasReadback);
			this.ExternalBiasGroup.Controls.Add(this.label5);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMaxLabel);
			this.ExternalBiasGroup.Controls.Add(this.label51);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMax);
			this.ExternalBiasGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBiasGroup.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.ExternalBiasGroup.Location = new System.Drawing.Point(176, 32);
			this.ExternalBiasGroup.Name = "ExternalBiasGroup";
			this.ExternalBiasGroup.Size = new System.Drawing.Size(128, 192);
			this.ExternalBiasGroup.TabIndex = 8;
			this.ExternalBiasGroup.TabStop = false;
			this.ExternalBiasGroup.Text = "External Bias";
			// 
			// ExternalBias
			// 
			this.ExternalBias.BackColor = System.Drawing.Color.White;
			this.ExternalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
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
			this.label40.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label40.ForeColor = System.Drawing.SystemColors.WindowFrame;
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
			this.ExternalBiasReadback.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBiasReadback.ForeColor = System.Drawing.Color.Lime;
			this.ExternalBiasReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBiasReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ExternalBiasReadback.Location = new System.Drawing.Point(8, 144);
			this.ExternalBiasReadback.Name = "ExternalBiasReadback";
			this.ExternalBiasReadback.Size = new System.Drawing.Size(88, 26);
			this.ExternalBiasReadback.TabIndex = 38;
			this.ExternalBiasReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.label5.Location = new System.Drawing.Point(8, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "Set Value";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ExternalBiasMaxLabel
			// 
			this.ExternalBiasMaxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBiasMaxLabel.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.ExternalBiasMaxLabel.Location = new System.Drawing.Point(8, 32);
			this.ExternalBiasMaxLabel.Name = "ExternalBiasMaxLabel";
			this.ExternalBiasMaxLabel.Size = new System.Drawing.Size(112, 16);
			this.ExternalBiasMaxLabel.TabIndex = 15;
			this.ExternalBiasMaxLabel.Text = "Max Value";
			this.ExternalBiasMaxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label51
			// 
			this.label51.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label51.ForeColor = System.Drawing.SystemColors.WindowFrame;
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
			this.ExternalBiasMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBiasMax.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.ExternalBiasMax.Location = new System.Drawing.Point(8, 56);
			this.ExternalBiasMax.Name = "ExternalBiasMax";
			this.ExternalBiasMax.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.ExternalBiasMax.Size = new System.Drawing.Size(88, 26);
			this.ExternalBiasMax.TabIndex = 36;
			this.ExternalBiasMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ExternalBiasMax.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ExternalBiasMax_AfterChangeValue);
			this.ExternalBiasMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			// 
			// PCTVal
			// 
			this.PCTVal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PCTVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
			this.PCTVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PCTVal.Location = new System.Drawing.Point(608, 120);
			this.PCTVal.Name = "PCTVal";
			this.PCTVal.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PCTVal.Range = new NationalInstruments.UI.Range(0, 1);
			this.PCTVal.Size = new System.Drawing.Size(72, 25);
			this.PCTVal.TabIndex = 89;
			this.PCTVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(568, 120);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 24);
			this.label9.TabIndex = 88;
			this.label9.Text = "PCT";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.IOModeSingleRadioButton);
			this.groupBox22.Controls.Add(this.IOModeDataStreamRadioButton);
			this.groupBox22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox22.Location = new System.Drawing.Point(568, 32);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(224, 64);
			this.groupBox22.TabIndex = 87;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "IO Mode";
			// 
			// IOModeSingleRadioButton
			// 
			this.IOModeSingleRadioButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.IOModeSingleRadioButton.Location = new System.Drawing.Point(16, 24);
			this.IOModeSingleRadioButton.Name = "IOModeSingleRadioButton";
			this.IOModeSingleRadioButton.Size = new System.Drawing.Size(80, 32);
			this.IOModeSingleRadioButton.TabIndex = 26;
			this.IOModeSingleRadioButton.Text = "Single";
			// 
			// IOModeDataStreamRadioButton
			// 
			this.IOModeDataStreamRadioButton.Checked = true;
			this.IOModeDataStreamRadioButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.IOModeDataStreamRadioButton.Location = new System.Drawing.Point(96, 24);
			this.IOModeDataStreamRadioButton.Name = "IOModeDataStreamRadioButton";
			this.IOModeDataStreamRadioButton.Size = new System.Drawing.Size(120, 32);
			this.IOModeDataStreamRadioButton.TabIndex = 27;
			this.IOModeDataStreamRadioButton.TabStop = true;
			this.IOModeDataStreamRadioButton.Text = "Data Stream";
			// 
			// DacAux
			// 
			this.DacAux.BackColor = System.Drawing.Color.White;
			this.DacAux.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DacAux.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.DacAux.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.DacAux.Location = new System.Drawing.Point(7, 29);
			this.DacAux.Name = "DacAux";
			this.DacAux.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.DacAux.Size = new System.Drawing.Size(90, 26);
			this.DacAux.TabIndex = 90;
			this.DacAux.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.DacAux.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.DacAux_AfterChangeValue);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.DacAux);
			this.groupBox13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(612, 355);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(105, 67);
			this.groupBox13.TabIndex = 73;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "DAC (V)";
			// 
			// Scope
			// 
			this.Scope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Scope.displayMode = PrivoVan.Screen_Controls.valbezaScope.DisplayMode.Standard;
			this.Scope.Location = new System.Drawing.Point(0, 0);
			this.Scope.Name = "Scope";
			this.Scope.Size = new System.Drawing.Size(589, 451);
			this.Scope.TabIndex = 86;
			// 
			// TabData
			// 
			this.TabData.Controls.Add(this.TabDataCurrent);
			this.TabData.Controls.Add(this.TabDataPID);
			this.TabData.Location = new System.Drawing.Point(2, 1);
			this.TabData.Name = "TabData";
			this.TabData.SelectedIndex = 0;
			this.TabData.Size = new System.Drawing.Size(598, 480);
			this.TabData.TabIndex = 87;
			// 
			// TabDataCurrent
			// 
			this.TabDataCurrent.Controls.Add(this.Scope);
			this.TabDataCurrent.Location = new System.Drawing.Point(4, 25);
			this.TabDataCurrent.Name = "TabDataCurrent";
			this.TabDataCurrent.Padding = new System.Windows.Forms.Padding(3);
			this.TabDataCurrent.Size = new System.Drawing.Size(590, 451);
			this.TabDataCurrent.TabIndex = 0;
			this.TabDataCurrent.Text = "Current";
			this.TabDataCurrent.UseVisualStyleBackColor = true;
			// 
			// TabDataPID
			// 
			this.TabDataPID.BackColor = System.Drawing.SystemColors.Control;
			this.TabDataPID.Controls.Add(this.label111);
			this.TabDataPID.Controls.Add(this.PIDI1I2Limit);
			this.TabDataPID.Controls.Add(this.label30);
			this.TabDataPID.Controls.Add(this.PIDDacLimitHit);
			this.TabDataPID.Controls.Add(this.label28);
			this.TabDataPID.Controls.Add(this.PIDI1I2LowLimit);
			this.TabDataPID.Controls.Add(this.ZoomButton);
			this.TabDataPID.Controls.Add(this.label24);
			this.TabDataPID.Controls.Add(this.PIDFollowError);
			this.TabDataPID.Controls.Add(this.label23);
			this.TabDataPID.Controls.Add(this.PIDErrorSum);
			this.TabDataPID.Controls.Add(this.label17);
			this.TabDataPID.Controls.Add(this.PIDTargetCurrent);
			this.TabDataPID.Controls.Add(this.ProfilePlot);
			this.TabDataPID.Controls.Add(this.label15);
			this.TabDataPID.Controls.Add(this.PIDRate);
			this.TabDataPID.Controls.Add(this.label29);
			this.TabDataPID.Controls.Add(this.PIDActualCurrent);
			this.TabDataPID.Controls.Add(this.label27);
			this.TabDataPID.Controls.Add(this.PIDMode);
			this.TabDataPID.Controls.Add(this.label26);
			this.TabDataPID.Controls.Add(this.PIDHighDacLimit);
			this.TabDataPID.Controls.Add(this.label25);
			this.TabDataPID.Controls.Add(this.PIDLowDacLimit);
			this.TabDataPID.Controls.Add(this.PIDServoLED);
			this.TabDataPID.Controls.Add(this.PIDServo);
			this.TabDataPID.Controls.Add(this.label21);
			this.TabDataPID.Controls.Add(this.label22);
			this.TabDataPID.Controls.Add(this.PIDkIntegral);
			this.TabDataPID.Controls.Add(this.PIDkProp);
			this.TabDataPID.Controls.Add(this.PIDProilfeLED);
			this.TabDataPID.Controls.Add(this.PIDProfile);
			this.TabDataPID.Controls.Add(this.label20);
			this.TabDataPID.Controls.Add(this.PIDPoints);
			this.TabDataPID.Controls.Add(this.label19);
			this.TabDataPID.Controls.Add(this.label18);
			this.TabDataPID.Controls.Add(this.PIDStopDAC);
			this.TabDataPID.Controls.Add(this.PIDStartDAC);
			this.TabDataPID.Location = new System.Drawing.Point(4, 22);
			this.TabDataPID.Name = "TabDataPID";
			this.TabDataPID.Padding = new System.Windows.Forms.Padding(3);
			this.TabDataPID.Size = new System.Drawing.Size(192, 74);
			this.TabDataPID.TabIndex = 1;
			this.TabDataPID.Text = "PID";
			// 
			// label111
			// 
			this.label111.AutoSize = true;
			this.label111.Location = new System.Drawing.Point(560, 402);
			this.label111.Name = "label111";
			this.label111.Size = new System.Drawing.Size(35, 16);
			this.label111.TabIndex = 136;
			this.label111.Text = "Data";
			// 
			// PIDI1I2Limit
			// 
			this.PIDI1I2Limit.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PIDI1I2Limit.Location = new System.Drawing.Point(563, 423);
			this.PIDI1I2Limit.Name = "PIDI1I2Limit";
			this.PIDI1I2Limit.OffColor = System.Drawing.Color.DarkGray;
			this.PIDI1I2Limit.OnColor = System.Drawing.Color.Red;
			this.PIDI1I2Limit.Size = new System.Drawing.Size(24, 24);
			this.PIDI1I2Limit.TabIndex = 135;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(534, 402);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(29, 16);
			this.label30.TabIndex = 134;
			this.label30.Text = "Lim";
			// 
			// PIDDacLimitHit
			// 
			this.PIDDacLimitHit.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PIDDacLimitHit.Location = new System.Drawing.Point(537, 423);
			this.PIDDacLimitHit.Name = "PIDDacLimitHit";
			this.PIDDacLimitHit.OffColor = System.Drawing.Color.DarkGray;
			this.PIDDacLimitHit.OnColor = System.Drawing.Color.Red;
			this.PIDDacLimitHit.Size = new System.Drawing.Size(24, 24);
			this.PIDDacLimitHit.TabIndex = 133;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(10, 308);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(63, 16);
			this.label28.TabIndex = 132;
			this.label28.Text = "I1+I2 Low";
			// 
			// PIDI1I2LowLimit
			// 
			this.PIDI1I2LowLimit.BackColor = System.Drawing.Color.White;
			this.PIDI1I2LowLimit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDI1I2LowLimit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(1);
			this.PIDI1I2LowLimit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDI1I2LowLimit.Location = new System.Drawing.Point(77, 306);
			this.PIDI1I2LowLimit.Name = "PIDI1I2LowLimit";
			this.PIDI1I2LowLimit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDI1I2LowLimit.Range = new NationalInstruments.UI.Range(0, 10);
			this.PIDI1I2LowLimit.Size = new System.Drawing.Size(75, 26);
			this.PIDI1I2LowLimit.TabIndex = 131;
			this.PIDI1I2LowLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDI1I2LowLimit.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// ZoomButton
			// 
			this.ZoomButton.Location = new System.Drawing.Point(97, 404);
			this.ZoomButton.Name = "ZoomButton";
			this.ZoomButton.Size = new System.Drawing.Size(49, 23);
			this.ZoomButton.TabIndex = 130;
			this.ZoomButton.Text = "Zoom";
			this.ZoomButton.UseVisualStyleBackColor = true;
			this.ZoomButton.Click += new System.EventHandler(this.ZoomButton_Click);
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(355, 402);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(77, 16);
			this.label24.TabIndex = 129;
			this.label24.Text = "Follow Error";
			// 
			// PIDFollowError
			// 
			this.PIDFollowError.BackColor = System.Drawing.Color.Black;
			this.PIDFollowError.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDFollowError.ForeColor = System.Drawing.Color.Lime;
			this.PIDFollowError.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.PIDFollowError.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.PIDFollowError.Location = new System.Drawing.Point(353, 422);
			this.PIDFollowError.Name = "PIDFollowError";
			this.PIDFollowError.Size = new System.Drawing.Size(90, 26);
			this.PIDFollowError.TabIndex = 128;
			this.PIDFollowError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(449, 402);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(67, 16);
			this.label23.TabIndex = 127;
			this.label23.Text = "Error Sum";
			// 
			// PIDErrorSum
			// 
			this.PIDErrorSum.BackColor = System.Drawing.Color.Black;
			this.PIDErrorSum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDErrorSum.ForeColor = System.Drawing.Color.Lime;
			this.PIDErrorSum.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.PIDErrorSum.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.PIDErrorSum.Location = new System.Drawing.Point(447, 422);
			this.PIDErrorSum.Name = "PIDErrorSum";
			this.PIDErrorSum.Size = new System.Drawing.Size(90, 26);
			this.PIDErrorSum.TabIndex = 126;
			this.PIDErrorSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(259, 402);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 16);
			this.label17.TabIndex = 125;
			this.label17.Text = "Actual I";
			// 
			// PIDTargetCurrent
			// 
			this.PIDTargetCurrent.BackColor = System.Drawing.Color.Black;
			this.PIDTargetCurrent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDTargetCurrent.ForeColor = System.Drawing.Color.Lime;
			this.PIDTargetCurrent.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.PIDTargetCurrent.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.PIDTargetCurrent.Location = new System.Drawing.Point(165, 422);
			this.PIDTargetCurrent.Name = "PIDTargetCurrent";
			this.PIDTargetCurrent.Size = new System.Drawing.Size(87, 26);
			this.PIDTargetCurrent.TabIndex = 124;
			this.PIDTargetCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ProfilePlot
			// 
			this.ProfilePlot.Location = new System.Drawing.Point(155, 7);
			this.ProfilePlot.Name = "ProfilePlot";
			this.ProfilePlot.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
																						 this.CurrentPlot,
																						 this.MonitorPlot});
			this.ProfilePlot.Size = new System.Drawing.Size(429, 391);
			this.ProfilePlot.TabIndex = 123;
			this.ProfilePlot.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
																				   this.xAxis1});
			this.ProfilePlot.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
																				   this.CurrentAxis,
																				   this.MonitorAxis});
			// 
			// CurrentPlot
			// 
			this.CurrentPlot.XAxis = this.xAxis1;
			this.CurrentPlot.YAxis = this.CurrentAxis;
			// 
			// xAxis1
			// 
			this.xAxis1.Caption = "DAC (V)";
			this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(169)), ((System.Byte)(169)));
			this.xAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this.xAxis1.MajorDivisions.GridVisible = true;
			this.xAxis1.MajorDivisions.LabelFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.xAxis1.Mode = NationalInstruments.UI.AxisMode.Fixed;
			// 
			// CurrentAxis
			// 
			this.CurrentAxis.Caption = "Current - Green";
			this.CurrentAxis.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CurrentAxis.MajorDivisions.GridColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(169)), ((System.Byte)(169)));
			this.CurrentAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this.CurrentAxis.MajorDivisions.GridVisible = true;
			this.CurrentAxis.MajorDivisions.LabelFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CurrentAxis.Range = new NationalInstruments.UI.Range(-100, 100);
			// 
			// MonitorPlot
			// 
			this.MonitorPlot.LineColor = System.Drawing.Color.DeepSkyBlue;
			this.MonitorPlot.XAxis = this.xAxis1;
			this.MonitorPlot.YAxis = this.MonitorAxis;
			// 
			// MonitorAxis
			// 
			this.MonitorAxis.Caption = "Monitor (V) - Blue";
			this.MonitorAxis.CaptionFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MonitorAxis.MajorDivisions.LabelFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(14, 344);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(61, 16);
			this.label15.TabIndex = 122;
			this.label15.Text = "Rate(ms)";
			// 
			// PIDRate
			// 
			this.PIDRate.BackColor = System.Drawing.Color.White;
			this.PIDRate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDRate.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PIDRate.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDRate.Location = new System.Drawing.Point(77, 340);
			this.PIDRate.Name = "PIDRate";
			this.PIDRate.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDRate.Range = new NationalInstruments.UI.Range(5, 1000);
			this.PIDRate.Size = new System.Drawing.Size(75, 26);
			this.PIDRate.TabIndex = 121;
			this.PIDRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDRate.Value = 5;
			this.PIDRate.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(167, 402);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(51, 16);
			this.label29.TabIndex = 120;
			this.label29.Text = "Target I";
			// 
			// PIDActualCurrent
			// 
			this.PIDActualCurrent.BackColor = System.Drawing.Color.Black;
			this.PIDActualCurrent.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDActualCurrent.ForeColor = System.Drawing.Color.Lime;
			this.PIDActualCurrent.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.PIDActualCurrent.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.PIDActualCurrent.Location = new System.Drawing.Point(257, 422);
			this.PIDActualCurrent.Name = "PIDActualCurrent";
			this.PIDActualCurrent.Size = new System.Drawing.Size(90, 26);
			this.PIDActualCurrent.TabIndex = 117;
			this.PIDActualCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(22, 373);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(40, 16);
			this.label27.TabIndex = 116;
			this.label27.Text = "Mode";
			// 
			// PIDMode
			// 
			this.PIDMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PIDMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDMode.Items.AddRange(new object[] {
                                                                                       "I1",
                                                                                       "(I1+I2)",
                                                                                       "(I1-I2)",
                                                                                       "(I1/I2)",
                                                                                       "(I1-I2)/(I1+I2)"});
			this.PIDMode.Location = new System.Drawing.Point(69, 370);
			this.PIDMode.Name = "PIDMode";
			this.PIDMode.Size = new System.Drawing.Size(83, 24);
			this.PIDMode.TabIndex = 115;
			this.PIDMode.SelectedIndexChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(9, 279);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(66, 16);
			this.label26.TabIndex = 114;
			this.label26.Text = "High Limit";
			// 
			// PIDHighDacLimit
			// 
			this.PIDHighDacLimit.BackColor = System.Drawing.Color.White;
			this.PIDHighDacLimit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDHighDacLimit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDHighDacLimit.Location = new System.Drawing.Point(77, 277);
			this.PIDHighDacLimit.Name = "PIDHighDacLimit";
			this.PIDHighDacLimit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDHighDacLimit.Range = new NationalInstruments.UI.Range(0, 10);
			this.PIDHighDacLimit.Size = new System.Drawing.Size(75, 26);
			this.PIDHighDacLimit.TabIndex = 113;
			this.PIDHighDacLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDHighDacLimit.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(12, 251);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(63, 16);
			this.label25.TabIndex = 112;
			this.label25.Text = "Low Limit";
			// 
			// PIDLowDacLimit
			// 
			this.PIDLowDacLimit.BackColor = System.Drawing.Color.White;
			this.PIDLowDacLimit.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDLowDacLimit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDLowDacLimit.Location = new System.Drawing.Point(77, 247);
			this.PIDLowDacLimit.Name = "PIDLowDacLimit";
			this.PIDLowDacLimit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDLowDacLimit.Range = new NationalInstruments.UI.Range(0, 10);
			this.PIDLowDacLimit.Size = new System.Drawing.Size(75, 26);
			this.PIDLowDacLimit.TabIndex = 111;
			this.PIDLowDacLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDLowDacLimit.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// PIDServoLED
			// 
			this.PIDServoLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PIDServoLED.Location = new System.Drawing.Point(130, 154);
			this.PIDServoLED.Name = "PIDServoLED";
			this.PIDServoLED.OffColor = System.Drawing.Color.DarkGray;
			this.PIDServoLED.Size = new System.Drawing.Size(24, 24);
			this.PIDServoLED.TabIndex = 105;
			// 
			// PIDServo
			// 
			this.PIDServo.Location = new System.Drawing.Point(74, 154);
			this.PIDServo.Name = "PIDServo";
			this.PIDServo.Size = new System.Drawing.Size(52, 23);
			this.PIDServo.TabIndex = 104;
			this.PIDServo.Text = "Servo";
			this.PIDServo.UseVisualStyleBackColor = true;
			this.PIDServo.Click += new System.EventHandler(this.PIDServo_Click);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(18, 222);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(57, 16);
			this.label21.TabIndex = 103;
			this.label21.Text = "kIntegral";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(33, 191);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(42, 16);
			this.label22.TabIndex = 102;
			this.label22.Text = "kProp";
			// 
			// PIDkIntegral
			// 
			this.PIDkIntegral.BackColor = System.Drawing.Color.White;
			this.PIDkIntegral.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDkIntegral.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDkIntegral.Location = new System.Drawing.Point(77, 217);
			this.PIDkIntegral.Name = "PIDkIntegral";
			this.PIDkIntegral.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDkIntegral.Size = new System.Drawing.Size(75, 26);
			this.PIDkIntegral.TabIndex = 101;
			this.PIDkIntegral.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDkIntegral.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// PIDkProp
			// 
			this.PIDkProp.BackColor = System.Drawing.Color.White;
			this.PIDkProp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDkProp.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDkProp.Location = new System.Drawing.Point(77, 187);
			this.PIDkProp.Name = "PIDkProp";
			this.PIDkProp.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDkProp.Size = new System.Drawing.Size(75, 26);
			this.PIDkProp.TabIndex = PidMaxPlot;
			this.PIDkProp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDkProp.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// PIDProilfeLED
			// 
			this.PIDProilfeLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PIDProilfeLED.Location = new System.Drawing.Point(127, 16);
			this.PIDProilfeLED.Name = "PIDProilfeLED";
			this.PIDProilfeLED.OffColor = System.Drawing.Color.DarkGray;
			this.PIDProilfeLED.Size = new System.Drawing.Size(24, 24);
			this.PIDProilfeLED.TabIndex = 99;
			// 
			// PIDProfile
			// 
			this.PIDProfile.Location = new System.Drawing.Point(71, 16);
			this.PIDProfile.Name = "PIDProfile";
			this.PIDProfile.Size = new System.Drawing.Size(52, 23);
			this.PIDProfile.TabIndex = 98;
			this.PIDProfile.Text = "Profile";
			this.PIDProfile.UseVisualStyleBackColor = true;
			this.PIDProfile.Click += new System.EventHandler(this.PIDProfile_Click);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(27, 113);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(45, 16);
			this.label20.TabIndex = 97;
			this.label20.Text = "Points";
			// 
			// PIDPoints
			// 
			this.PIDPoints.BackColor = System.Drawing.Color.White;
			this.PIDPoints.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDPoints.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateGenericMode("");
			this.PIDPoints.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDPoints.Location = new System.Drawing.Point(74, 108);
			this.PIDPoints.Name = "PIDPoints";
			this.PIDPoints.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDPoints.Range = new NationalInstruments.UI.Range(10, 1000);
			this.PIDPoints.Size = new System.Drawing.Size(75, 26);
			this.PIDPoints.TabIndex = 96;
			this.PIDPoints.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDPoints.Value = 10;
			this.PIDPoints.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(6, 84);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(66, 16);
			this.label19.TabIndex = 95;
			this.label19.Text = "Stop DAC";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(5, 53);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(67, 16);
			this.label18.TabIndex = 94;
			this.label18.Text = "Start DAC";
			// 
			// PIDStopDAC
			// 
			this.PIDStopDAC.BackColor = System.Drawing.Color.White;
			this.PIDStopDAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDStopDAC.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDStopDAC.Location = new System.Drawing.Point(74, 79);
			this.PIDStopDAC.Name = "PIDStopDAC";
			this.PIDStopDAC.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDStopDAC.Range = new NationalInstruments.UI.Range(0, 10);
			this.PIDStopDAC.Size = new System.Drawing.Size(75, 26);
			this.PIDStopDAC.TabIndex = 93;
			this.PIDStopDAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDStopDAC.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// PIDStartDAC
			// 
			this.PIDStartDAC.BackColor = System.Drawing.Color.White;
			this.PIDStartDAC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PIDStartDAC.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.PIDStartDAC.Location = new System.Drawing.Point(74, 49);
			this.PIDStartDAC.Name = "PIDStartDAC";
			this.PIDStartDAC.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PIDStartDAC.Range = new NationalInstruments.UI.Range(0, 10);
			this.PIDStartDAC.Size = new System.Drawing.Size(75, 26);
			this.PIDStartDAC.TabIndex = 92;
			this.PIDStartDAC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PIDStartDAC.ValueChanged += new System.EventHandler(this.PIDSetup_ValueChanged);
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.MonitorAdc);
			this.groupBox18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox18.Location = new System.Drawing.Point(722, 355);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(101, 67);
			this.groupBox18.TabIndex = 88;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "ADC (V)";
			// 
			// MonitorAdc
			// 
			this.MonitorAdc.BackColor = System.Drawing.Color.Black;
			this.MonitorAdc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MonitorAdc.ForeColor = System.Drawing.Color.Lime;
			this.MonitorAdc.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.MonitorAdc.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.MonitorAdc.Location = new System.Drawing.Point(7, 29);
			this.MonitorAdc.Name = "MonitorAdc";
			this.MonitorAdc.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.MonitorAdc.Size = new System.Drawing.Size(90, 26);
			this.MonitorAdc.TabIndex = 90;
			this.MonitorAdc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.label32);
			this.groupBox20.Controls.Add(this.label31);
			this.groupBox20.Controls.Add(this.OptoA);
			this.groupBox20.Controls.Add(this.OptoB);
			this.groupBox20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox20.Location = new System.Drawing.Point(615, 428);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(205, 53);
			this.groupBox20.TabIndex = 91;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Digitals";
			// 
			// label32
			// 
			this.label32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label32.Location = new System.Drawing.Point(110, 24);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(49, 22);
			this.label32.TabIndex = 87;
			this.label32.Text = "OptoB";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label31
			// 
			this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label31.Location = new System.Drawing.Point(9, 24);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(49, 22);
			this.label31.TabIndex = 86;
			this.label31.Text = "OptoA";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// OptoA
			// 
			this.OptoA.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.OptoA.Location = new System.Drawing.Point(58, 23);
			this.OptoA.Name = "OptoA";
			this.OptoA.Size = new System.Drawing.Size(24, 24);
			this.OptoA.TabIndex = 66;
			// 
			// OptoB
			// 
			this.OptoB.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.OptoB.Location = new System.Drawing.Point(160, 23);
			this.OptoB.Name = "OptoB";
			this.OptoB.Size = new System.Drawing.Size(24, 24);
			this.OptoB.TabIndex = 65;
			// 
			// MessageTrigger
			// 
			this.MessageTrigger.BackColor = System.Drawing.Color.White;
			this.MessageTrigger.Image = ((System.Drawing.Image)(resources.GetObject("MessageTrigger.Image")));
			this.MessageTrigger.Location = new System.Drawing.Point(777, 59);
			this.MessageTrigger.Name = "MessageTrigger";
			this.MessageTrigger.Size = new System.Drawing.Size(25, 23);
			this.MessageTrigger.TabIndex = 92;
			this.MessageTrigger.UseVisualStyleBackColor = false;
			this.MessageTrigger.Click += new System.EventHandler(this.MessageTrigger_Click);
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.label38);
			this.panel4.Controls.Add(this.label39);
			this.panel4.Controls.Add(this.Sw1TimeBackReadback);
			this.panel4.Controls.Add(this.Sw1TimeBackInput);
			this.panel4.Controls.Add(this.Sw1TimeFrontReadback);
			this.panel4.Controls.Add(this.Sw1TimeFrontInput);
			this.panel4.Controls.Add(this.label46);
			this.panel4.Controls.Add(this.label37);
			this.panel4.Controls.Add(this.ResetTimeReadback0);
			this.panel4.Controls.Add(this.label8);
			this.panel4.Controls.Add(this.SmallCapGainLabel2);
			this.panel4.Controls.Add(this.ResetTimeInput);
			this.panel4.Controls.Add(this.SettleTimeInput);
			this.panel4.Controls.Add(this.SettleTimeReadback0);
			this.panel4.Controls.Add(this.SetupTimeReadback);
			this.panel4.Controls.Add(this.SetupTimeInput);
			this.panel4.Controls.Add(this.label7);
			this.panel4.Controls.Add(this.label10);
			this.panel4.Controls.Add(this.label33);
			this.panel4.Controls.Add(this.ResetTimeReadback1);
			this.panel4.Controls.Add(this.SettleTimeReadback1);
			this.panel4.Controls.Add(this.BigCapGainLabel2);
			this.panel4.Controls.Add(this.label36);
			this.panel4.Location = new System.Drawing.Point(520, 299);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(304, 173);
			this.panel4.TabIndex = 29;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(192, 146);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(46, 16);
			this.label38.TabIndex = 141;
			this.label38.Text = "(Back)";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(192, 123);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(46, 16);
			this.label39.TabIndex = 140;
			this.label39.Text = "(Front)";
			// 
			// Sw1TimeBackReadback
			// 
			this.Sw1TimeBackReadback.BackColor = System.Drawing.Color.Black;
			this.Sw1TimeBackReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Sw1TimeBackReadback.ForeColor = System.Drawing.Color.Lime;
			this.Sw1TimeBackReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeBackReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Sw1TimeBackReadback.Location = new System.Drawing.Point(132, 145);
			this.Sw1TimeBackReadback.Name = "Sw1TimeBackReadback";
			this.Sw1TimeBackReadback.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.Sw1TimeBackReadback.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeBackReadback.TabIndex = 139;
			this.Sw1TimeBackReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Sw1TimeBackInput
			// 
			this.Sw1TimeBackInput.BackColor = System.Drawing.Color.White;
			this.Sw1TimeBackInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Sw1TimeBackInput.ForeColor = System.Drawing.Color.Black;
			this.Sw1TimeBackInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeBackInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.Sw1TimeBackInput.Location = new System.Drawing.Point(77, 145);
			this.Sw1TimeBackInput.Name = "Sw1TimeBackInput";
			this.Sw1TimeBackInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.Sw1TimeBackInput.Range = new NationalInstruments.UI.Range(0, 255);
			this.Sw1TimeBackInput.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeBackInput.TabIndex = 138;
			this.Sw1TimeBackInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Sw1TimeBackInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Sw1TimeBackInput_AfterChangeValue);
			// 
			// Sw1TimeFrontReadback
			// 
			this.Sw1TimeFrontReadback.BackColor = System.Drawing.Color.Black;
			this.Sw1TimeFrontReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Sw1TimeFrontReadback.ForeColor = System.Drawing.Color.Lime;
			this.Sw1TimeFrontReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeFrontReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Sw1TimeFrontReadback.Location = new System.Drawing.Point(132, 120);
			this.Sw1TimeFrontReadback.Name = "Sw1TimeFrontReadback";
			this.Sw1TimeFrontReadback.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeFrontReadback.TabIndex = 137;
			this.Sw1TimeFrontReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Sw1TimeFrontInput
			// 
			this.Sw1TimeFrontInput.BackColor = System.Drawing.Color.White;
			this.Sw1TimeFrontInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Sw1TimeFrontInput.ForeColor = System.Drawing.Color.Black;
			this.Sw1TimeFrontInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeFrontInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.Sw1TimeFrontInput.Location = new System.Drawing.Point(77, 120);
			this.Sw1TimeFrontInput.Name = "Sw1TimeFrontInput";
			this.Sw1TimeFrontInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.Sw1TimeFrontInput.Range = new NationalInstruments.UI.Range(-100, 100);
			this.Sw1TimeFrontInput.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeFrontInput.TabIndex = 136;
			this.Sw1TimeFrontInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Sw1TimeFrontInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Sw1TimeFrontInput_AfterChangeValue);
			// 
			// label46
			// 
			this.label46.Location = new System.Drawing.Point(34, 125);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(40, 35);
			this.label46.TabIndex = 135;
			this.label46.Text = "SW1 Time";
			// 
			// label37
			// 
			this.label37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label37.Location = new System.Drawing.Point(31, 22);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(47, 16);
			this.label37.TabIndex = 134;
			this.label37.Text = "T(uS)";
			// 
			// ResetTimeReadback0
			// 
			this.ResetTimeReadback0.BackColor = System.Drawing.Color.Black;
			this.ResetTimeReadback0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResetTimeReadback0.ForeColor = System.Drawing.Color.Lime;
			this.ResetTimeReadback0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ResetTimeReadback0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ResetTimeReadback0.Location = new System.Drawing.Point(132, 41);
			this.ResetTimeReadback0.Name = "ResetTimeReadback0";
			this.ResetTimeReadback0.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.ResetTimeReadback0.Size = new System.Drawing.Size(53, 22);
			this.ResetTimeReadback0.TabIndex = 120;
			this.ResetTimeReadback0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(31, 99);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(43, 16);
			this.label8.TabIndex = 125;
			this.label8.Text = "Setup Time (uS)";
			// 
			// SmallCapGainLabel2
			// 
			this.SmallCapGainLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SmallCapGainLabel2.Location = new System.Drawing.Point(132, 17);
			this.SmallCapGainLabel2.Name = "SmallCapGainLabel2";
			this.SmallCapGainLabel2.Size = new System.Drawing.Size(63, 18);
			this.SmallCapGainLabel2.TabIndex = 132;
			this.SmallCapGainLabel2.Text = "XXX pF";
			this.SmallCapGainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ResetTimeInput
			// 
			this.ResetTimeInput.BackColor = System.Drawing.Color.White;
			this.ResetTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResetTimeInput.ForeColor = System.Drawing.Color.Black;
			this.ResetTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ResetTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.ResetTimeInput.Location = new System.Drawing.Point(76, 41);
			this.ResetTimeInput.Name = "ResetTimeInput";
			this.ResetTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.ResetTimeInput.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.ResetTimeInput.Size = new System.Drawing.Size(53, 22);
			this.ResetTimeInput.TabIndex = 128;
			this.ResetTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ResetTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ResetTimeInput_AfterChangeValue);
			// 
			// SettleTimeInput
			// 
			this.SettleTimeInput.BackColor = System.Drawing.Color.White;
			this.SettleTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SettleTimeInput.ForeColor = System.Drawing.Color.Black;
			this.SettleTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SettleTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.SettleTimeInput.Location = new System.Drawing.Point(76, 65);
			this.SettleTimeInput.Name = "SettleTimeInput";
			this.SettleTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.SettleTimeInput.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.SettleTimeInput.Size = new System.Drawing.Size(53, 22);
			this.SettleTimeInput.TabIndex = 129;
			this.SettleTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SettleTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SettleTimeInput_AfterChangeValue);
			// 
			// SettleTimeReadback0
			// 
			this.SettleTimeReadback0.BackColor = System.Drawing.Color.Black;
			this.SettleTimeReadback0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SettleTimeReadback0.ForeColor = System.Drawing.Color.Lime;
			this.SettleTimeReadback0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SettleTimeReadback0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.SettleTimeReadback0.Location = new System.Drawing.Point(132, 65);
			this.SettleTimeReadback0.Name = "SettleTimeReadback0";
			this.SettleTimeReadback0.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.SettleTimeReadback0.Size = new System.Drawing.Size(53, 22);
			this.SettleTimeReadback0.TabIndex = 122;
			this.SettleTimeReadback0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SetupTimeReadback
			// 
			this.SetupTimeReadback.BackColor = System.Drawing.Color.Black;
			this.SetupTimeReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SetupTimeReadback.ForeColor = System.Drawing.Color.Lime;
			this.SetupTimeReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SetupTimeReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.SetupTimeReadback.Location = new System.Drawing.Point(132, 96);
			this.SetupTimeReadback.Name = "SetupTimeReadback";
			this.SetupTimeReadback.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.SetupTimeReadback.Size = new System.Drawing.Size(53, 22);
			this.SetupTimeReadback.TabIndex = 124;
			this.SetupTimeReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SetupTimeInput
			// 
			this.SetupTimeInput.BackColor = System.Drawing.Color.White;
			this.SetupTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SetupTimeInput.ForeColor = System.Drawing.Color.Black;
			this.SetupTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SetupTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
			this.SetupTimeInput.Location = new System.Drawing.Point(76, 96);
			this.SetupTimeInput.Name = "SetupTimeInput";
			this.SetupTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.SetupTimeInput.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.SetupTimeInput.Size = new System.Drawing.Size(53, 22);
			this.SetupTimeInput.TabIndex = 130;
			this.SetupTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SetupTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SetupTimeInput_AfterChangeValue);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(31, 43);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(43, 16);
			this.label7.TabIndex = 121;
			this.label7.Text = "Reset Time (uS)";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(31, 66);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(43, 16);
			this.label10.TabIndex = 123;
			this.label10.Text = "Settle Time (uS)";
			// 
			// label33
			// 
			this.label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label33.Location = new System.Drawing.Point(86, 17);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(47, 16);
			this.label33.TabIndex = 131;
			this.label33.Text = "Cmd";
			// 
			// ResetTimeReadback1
			// 
			this.ResetTimeReadback1.BackColor = System.Drawing.Color.Black;
			this.ResetTimeReadback1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResetTimeReadback1.ForeColor = System.Drawing.Color.Lime;
			this.ResetTimeReadback1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ResetTimeReadback1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ResetTimeReadback1.Location = new System.Drawing.Point(189, 41);
			this.ResetTimeReadback1.Name = "ResetTimeReadback1";
			this.ResetTimeReadback1.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.ResetTimeReadback1.Size = new System.Drawing.Size(53, 22);
			this.ResetTimeReadback1.TabIndex = 126;
			this.ResetTimeReadback1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SettleTimeReadback1
			// 
			this.SettleTimeReadback1.BackColor = System.Drawing.Color.Black;
			this.SettleTimeReadback1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SettleTimeReadback1.ForeColor = System.Drawing.Color.Lime;
			this.SettleTimeReadback1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SettleTimeReadback1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.SettleTimeReadback1.Location = new System.Drawing.Point(189, 65);
			this.SettleTimeReadback1.Name = "SettleTimeReadback1";
			this.SettleTimeReadback1.Range = new NationalInstruments.UI.Range(((long)(0)), ((long)(65535)));
			this.SettleTimeReadback1.Size = new System.Drawing.Size(53, 22);
			this.SettleTimeReadback1.TabIndex = 127;
			this.SettleTimeReadback1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// BigCapGainLabel2
			// 
			this.BigCapGainLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BigCapGainLabel2.Location = new System.Drawing.Point(189, 17);
			this.BigCapGainLabel2.Name = "BigCapGainLabel2";
			this.BigCapGainLabel2.Size = new System.Drawing.Size(59, 16);
			this.BigCapGainLabel2.TabIndex = 133;
			this.BigCapGainLabel2.Text = "XXX pF";
			this.BigCapGainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label36
			// 
			this.label36.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label36.Location = new System.Drawing.Point(0, 0);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(128, 24);
			this.label36.TabIndex = 9;
			this.label36.Text = "RESet";
			// 
			// FastModeLED
			// 
			this.FastModeLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.FastModeLED.Location = new System.Drawing.Point(710, 39);
			this.FastModeLED.Name = "FastModeLED";
			this.FastModeLED.Size = new System.Drawing.Size(24, 24);
			this.FastModeLED.TabIndex = 96;
			// 
			// label66
			// 
			this.label66.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label66.Location = new System.Drawing.Point(734, 38);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 22);
			this.label66.TabIndex = 97;
			this.label66.Text = "Fast Mode";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VALBEZA_I200BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(858, 592);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IDLabelText = "I200 Electrometer";
			this.Name = "VALBEZA_I200BoardUI";
			this.Text = "I200 Electrometer";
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
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GatedLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
			this.groupBox25.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).EndInit();
			this.groupBox211.ResumeLayout(false);
			this.DataDisplayGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Time1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.groupBox23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).EndInit();
			this.groupBox19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CalGain1_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain1_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain0_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain0_0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated1LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).EndInit();
			this.panel3.ResumeLayout(false);
			this.groupBox35.ResumeLayout(false);
			this.groupBox35.PerformLayout();
			this.groupBox24.ResumeLayout(false);
			this.groupBox26.ResumeLayout(false);
			this.groupBox27.ResumeLayout(false);
			this.groupBox27.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBox28.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SubsamplesInput)).EndInit();
			this.groupBox29.ResumeLayout(false);
			this.groupBox30.ResumeLayout(false);
			this.groupBox31.ResumeLayout(false);
			this.groupBox32.ResumeLayout(false);
			this.ExternalBiasGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PCTVal)).EndInit();
			this.groupBox22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DacAux)).EndInit();
			this.groupBox13.ResumeLayout(false);
			this.TabData.ResumeLayout(false);
			this.TabDataCurrent.ResumeLayout(false);
			this.TabDataPID.ResumeLayout(false);
			this.TabDataPID.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PIDI1I2Limit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDDacLimitHit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDI1I2LowLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDFollowError)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDErrorSum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDTargetCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ProfilePlot)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDActualCurrent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDHighDacLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDLowDacLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDServoLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDkIntegral)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDkProp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDProilfeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDPoints)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDStopDAC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PIDStartDAC)).EndInit();
			this.groupBox18.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MonitorAdc)).EndInit();
			this.groupBox20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.OptoA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OptoB)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
