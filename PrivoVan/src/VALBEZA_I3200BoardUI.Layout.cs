using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{

	public partial class VALBEZA_I3200BoardUI : VALBEZABoardUI
	{

		/// <summary>
		/// Resizes and fills controls created by VALBEZABoardUI; every BeginInit/SuspendLayout
		/// here needs its matching EndInit/ResumeLayout.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_I3200BoardUI));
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
			this.SelectNone = new System.Windows.Forms.Button();
			this.SelectAll = new System.Windows.Forms.Button();
			this.Current16 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current15 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current14 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current13 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DisplayChannel13CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel14CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel15CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel16CheckBox = new System.Windows.Forms.CheckBox();
			this.Current8 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current7 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current6 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current5 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DisplayChannel5CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel6CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel7CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel8CheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.BankSelect2 = new System.Windows.Forms.RadioButton();
			this.BankSelect1 = new System.Windows.Forms.RadioButton();
			this.Current12 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current11 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current10 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current9 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DisplayChannel9CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel10CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel11CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel12CheckBox = new System.Windows.Forms.CheckBox();
			this.Time1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label52 = new System.Windows.Forms.Label();
			this.Current4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Current1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DisplayChannel1CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel2CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel3CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel4CheckBox = new System.Windows.Forms.CheckBox();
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
			this.CalibrationSaveButton = new System.Windows.Forms.Button();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label26 = new System.Windows.Forms.Label();
			this.CalGain6 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain5 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel8 = new System.Windows.Forms.Label();
			this.GainLabel7 = new System.Windows.Forms.Label();
			this.GainLabel6 = new System.Windows.Forms.Label();
			this.GainLabel5 = new System.Windows.Forms.Label();
			this.CalGain7 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Calibrated7LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated6LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated5LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated4LED = new NationalInstruments.UI.WindowsForms.Led();
			this.label45 = new System.Windows.Forms.Label();
			this.CalGain2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel4 = new System.Windows.Forms.Label();
			this.GainLabel3 = new System.Windows.Forms.Label();
			this.GainLabel2 = new System.Windows.Forms.Label();
			this.GainLabel1 = new System.Windows.Forms.Label();
			this.CalGain3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Calibrated3LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated2LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated1LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated0LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated12LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated8LED = new NationalInstruments.UI.WindowsForms.Led();
			this.CalGain8 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain9 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Calibrated10LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated11LED = new NationalInstruments.UI.WindowsForms.Led();
			this.GainLabel14 = new System.Windows.Forms.Label();
			this.GainLabel13 = new System.Windows.Forms.Label();
			this.CalGain10 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel11 = new System.Windows.Forms.Label();
			this.GainLabel12 = new System.Windows.Forms.Label();
			this.CalGain14 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain13 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalGain12 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel16 = new System.Windows.Forms.Label();
			this.GainLabel15 = new System.Windows.Forms.Label();
			this.CalGain11 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel9 = new System.Windows.Forms.Label();
			this.Calibrated14LED = new NationalInstruments.UI.WindowsForms.Led();
			this.CalGain15 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLabel10 = new System.Windows.Forms.Label();
			this.Calibrated15LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated9LED = new NationalInstruments.UI.WindowsForms.Led();
			this.Calibrated13LED = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.GainBankSelect2 = new System.Windows.Forms.RadioButton();
			this.GainBankSelect1 = new System.Windows.Forms.RadioButton();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.CapGainCombo = new System.Windows.Forms.ComboBox();
			this.ContinuityLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label15 = new System.Windows.Forms.Label();
			this.ContinuitySwitch = new NationalInstruments.UI.WindowsForms.Switch();
			this.label6 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox35 = new System.Windows.Forms.GroupBox();
			this.CapOptical = new System.Windows.Forms.CheckBox();
			this.CapBNC = new System.Windows.Forms.CheckBox();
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
			this.groupBox34 = new System.Windows.Forms.GroupBox();
			this.ProgGainCombo = new System.Windows.Forms.ComboBox();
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
			this.ExternalBiasMaxLabel = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.ExternalBiasMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label5 = new System.Windows.Forms.Label();
			this.PCTVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.IOModeSingleRadioButton = new System.Windows.Forms.RadioButton();
			this.IOModeDataStreamRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox33 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.RelayActuatedSwitch = new NationalInstruments.UI.WindowsForms.Switch();
			this.label17 = new System.Windows.Forms.Label();
			this.ActuatorBLED = new NationalInstruments.UI.WindowsForms.Led();
			this.RelayActuatedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.ActuatorALED = new NationalInstruments.UI.WindowsForms.Led();
			this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
			this.MessageTrigger = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label23 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.Sw1TimeBackReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Sw1TimeBackInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Sw1TimeFrontReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Sw1TimeFrontInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label21 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.BigCapGainLabel2 = new System.Windows.Forms.Label();
			this.SmallCapGainLabel2 = new System.Windows.Forms.Label();
			this.SettleTimeReadback0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.SettleTimeReadback1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.ResetTimeReadback0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.ResetTimeReadback1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SetupTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SettleTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label8 = new System.Windows.Forms.Label();
			this.ResetTimeInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.SetupTimeReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.valbeZa_I3200BoardTester1 = new VALBEZA_I3200BoardTester();
			this.label19 = new System.Windows.Forms.Label();
			this.AvailableM10Combo = new System.Windows.Forms.ComboBox();
			this.label20 = new System.Windows.Forms.Label();
			this.AvailableB10Combo = new System.Windows.Forms.ComboBox();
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
			this.TestTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GatedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
			this.groupBox25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
			this.groupBox211.SuspendLayout();
			this.DataDisplayGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current5)).BeginInit();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Current12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Time1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
			this.panel5.SuspendLayout();
			this.groupBox23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).BeginInit();
			this.groupBox19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CalGain6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated7LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated6LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated5LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated4LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated3LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated2LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated1LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated12LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated8LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated10LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated11LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated14LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated15LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated9LED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated13LED)).BeginInit();
			this.groupBox20.SuspendLayout();
			this.groupBox21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ContinuityLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ContinuitySwitch)).BeginInit();
			this.panel3.SuspendLayout();
			this.groupBox35.SuspendLayout();
			this.groupBox24.SuspendLayout();
			this.groupBox26.SuspendLayout();
			this.groupBox27.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox34.SuspendLayout();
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
			this.groupBox33.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedSwitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorALED)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Size = new System.Drawing.Size(900, 44);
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
			this.JaggedEdgePanel.Size = new System.Drawing.Size(544, 16);
			// 
			// PagesTabControl
			// 
			this.PagesTabControl.Size = new System.Drawing.Size(900, 526);
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Text = "I3200 Electrometer";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.FastModeLED);
			this.MainTabPage.Controls.Add(this.GatedLED);
			this.MainTabPage.Controls.Add(this.TriggeringLED);
			this.MainTabPage.Controls.Add(this.MeasuringLED);
			this.MainTabPage.Controls.Add(this.label66);
			this.MainTabPage.Controls.Add(this.MessageTrigger);
			this.MainTabPage.Controls.Add(this.Scope);
			this.MainTabPage.Controls.Add(this.groupBox33);
			this.MainTabPage.Controls.Add(this.label54);
			this.MainTabPage.Controls.Add(this.label12);
			this.MainTabPage.Controls.Add(this.label61);
			this.MainTabPage.Controls.Add(this.InitiateButton);
			this.MainTabPage.Controls.Add(this.AbortButton);
			this.MainTabPage.Controls.Add(this.DataDisplayGroupBox);
			this.MainTabPage.Controls.Add(this.groupBox211);
			this.MainTabPage.Controls.Add(this.groupBox25);
			this.MainTabPage.Size = new System.Drawing.Size(892, 490);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Controls.Add(this.panel4);
			this.DiagnosticTabPage.Controls.Add(this.panel5);
			this.DiagnosticTabPage.Controls.Add(this.panel3);
			this.DiagnosticTabPage.Controls.Add(this.panel2);
			this.DiagnosticTabPage.Size = new System.Drawing.Size(892, 490);
			// 
			// tabPage1
			// 
			this.tabPage1.Size = new System.Drawing.Size(892, 490);
			// 
			// tabPage2
			// 
			this.tabPage2.Size = new System.Drawing.Size(892, 490);
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Location = new System.Drawing.Point(13, 577);
			this.ErrorLabel.Size = new System.Drawing.Size(696, 22);
			// 
			// FactoryTab
			// 
			this.FactoryTab.Controls.Add(this.PCTVal);
			this.FactoryTab.Controls.Add(this.label9);
			this.FactoryTab.Controls.Add(this.groupBox22);
			this.FactoryTab.Size = new System.Drawing.Size(892, 490);
			this.FactoryTab.Controls.SetChildIndex(this.FpgaRegisterGroup, 0);
			this.FactoryTab.Controls.SetChildIndex(this.groupBox22, 0);
			this.FactoryTab.Controls.SetChildIndex(this.label9, 0);
			this.FactoryTab.Controls.SetChildIndex(this.PCTVal, 0);
			this.FactoryTab.Controls.SetChildIndex(this.ReadFpga, 0);
			// 
			// TestTab
			// 
			this.TestTab.Controls.Add(this.label20);
			this.TestTab.Controls.Add(this.AvailableB10Combo);
			this.TestTab.Controls.Add(this.label19);
			this.TestTab.Controls.Add(this.AvailableM10Combo);
			this.TestTab.Controls.Add(this.valbeZa_I3200BoardTester1);
			this.TestTab.Size = new System.Drawing.Size(892, 490);
			// 
			// GatedLED
			// 
			this.GatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.GatedLED.Location = new System.Drawing.Point(792, 61);
			this.GatedLED.Name = "GatedLED";
			this.GatedLED.Size = new System.Drawing.Size(24, 24);
			this.GatedLED.TabIndex = 84;
			// 
			// TriggeringLED
			// 
			this.TriggeringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.TriggeringLED.Location = new System.Drawing.Point(792, 23);
			this.TriggeringLED.Name = "TriggeringLED";
			this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
			this.TriggeringLED.TabIndex = 79;
			// 
			// MeasuringLED
			// 
			this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.MeasuringLED.Location = new System.Drawing.Point(792, 4);
			this.MeasuringLED.Name = "MeasuringLED";
			this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
			this.MeasuringLED.TabIndex = 77;
			// 
			// label54
			// 
			this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label54.Location = new System.Drawing.Point(816, 60);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(44, 22);
			this.label54.TabIndex = 85;
			this.label54.Text = "Gated";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.ZeroButton);
			this.groupBox25.Controls.Add(this.ClearZeroButton);
			this.groupBox25.Controls.Add(this.ZeroedLED);
			this.groupBox25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox25.Location = new System.Drawing.Point(572, 429);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new System.Drawing.Size(136, 56);
			this.groupBox25.TabIndex = 83;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "Zero";
			// 
			// ZeroButton
			// 
			this.ZeroButton.BackColor = System.Drawing.SystemColors.Control;
			this.ZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ZeroButton.Location = new System.Drawing.Point(8, 24);
			this.ZeroButton.Name = "ZeroButton";
			this.ZeroButton.Size = new System.Drawing.Size(45, 24);
			this.ZeroButton.TabIndex = 24;
			this.ZeroButton.Text = "Set";
			this.ZeroButton.UseVisualStyleBackColor = false;
			this.ZeroButton.Click += new System.EventHandler(this.ZeroButton_Click);
			// 
			// ClearZeroButton
			// 
			this.ClearZeroButton.BackColor = System.Drawing.SystemColors.Control;
			this.ClearZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ClearZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ClearZeroButton.Location = new System.Drawing.Point(57, 24);
			this.ClearZeroButton.Name = "ClearZeroButton";
			this.ClearZeroButton.Size = new System.Drawing.Size(47, 24);
			this.ClearZeroButton.TabIndex = 25;
			this.ClearZeroButton.Text = "Clear";
			this.ClearZeroButton.UseVisualStyleBackColor = false;
			this.ClearZeroButton.Click += new System.EventHandler(this.ClearZeroButton_Click);
			// 
			// ZeroedLED
			// 
			this.ZeroedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ZeroedLED.Location = new System.Drawing.Point(106, 24);
			this.ZeroedLED.Name = "ZeroedLED";
			this.ZeroedLED.Size = new System.Drawing.Size(24, 24);
			this.ZeroedLED.TabIndex = 64;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.Location = new System.Drawing.Point(816, 23);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 22);
			this.label12.TabIndex = 80;
			this.label12.Text = "Triggering";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label61.Location = new System.Drawing.Point(816, 4);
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
			this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InitiateButton.Location = new System.Drawing.Point(712, 16);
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
			this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AbortButton.Location = new System.Drawing.Point(712, 48);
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
			this.groupBox211.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox211.Location = new System.Drawing.Point(721, 429);
			this.groupBox211.Name = "groupBox211";
			this.groupBox211.Size = new System.Drawing.Size(153, 56);
			this.groupBox211.TabIndex = 72;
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
			this.AveragingSelectCombo.Location = new System.Drawing.Point(59, 24);
			this.AveragingSelectCombo.Name = "AveragingSelectCombo";
			this.AveragingSelectCombo.Size = new System.Drawing.Size(80, 23);
			this.AveragingSelectCombo.TabIndex = 27;
			this.AveragingSelectCombo.SelectedIndexChanged += new System.EventHandler(this.AveragingSelectCombo_SelectedIndexChanged);
			// 
			// ResetAverageButton
			// 
			this.ResetAverageButton.BackColor = System.Drawing.SystemColors.Control;
			this.ResetAverageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ResetAverageButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ResetAverageButton.Location = new System.Drawing.Point(8, 24);
			this.ResetAverageButton.Name = "ResetAverageButton";
			this.ResetAverageButton.Size = new System.Drawing.Size(48, 24);
			this.ResetAverageButton.TabIndex = 26;
			this.ResetAverageButton.Text = "Reset";
			this.ResetAverageButton.UseVisualStyleBackColor = false;
			this.ResetAverageButton.Click += new System.EventHandler(this.ResetAverageButton_Click);
			// 
			// DataDisplayGroupBox
			// 
			this.DataDisplayGroupBox.Controls.Add(this.label35);
			this.DataDisplayGroupBox.Controls.Add(this.TriggerCount);
			this.DataDisplayGroupBox.Controls.Add(this.SelectNone);
			this.DataDisplayGroupBox.Controls.Add(this.SelectAll);
			this.DataDisplayGroupBox.Controls.Add(this.Current16);
			this.DataDisplayGroupBox.Controls.Add(this.Current15);
			this.DataDisplayGroupBox.Controls.Add(this.Current14);
			this.DataDisplayGroupBox.Controls.Add(this.Current13);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel13CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel14CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel15CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel16CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.Current8);
			this.DataDisplayGroupBox.Controls.Add(this.Current7);
			this.DataDisplayGroupBox.Controls.Add(this.Current6);
			this.DataDisplayGroupBox.Controls.Add(this.Current5);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel5CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel6CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel7CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel8CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.groupBox13);
			this.DataDisplayGroupBox.Controls.Add(this.Current12);
			this.DataDisplayGroupBox.Controls.Add(this.Current11);
			this.DataDisplayGroupBox.Controls.Add(this.Current10);
			this.DataDisplayGroupBox.Controls.Add(this.Current9);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel9CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel10CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel11CheckBox);
			this.DataDisplayGroupBox.Controls.Add(this.DisplayChannel12CheckBox);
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
			this.DataDisplayGroupBox.Location = new System.Drawing.Point(572, 74);
			this.DataDisplayGroupBox.Name = "DataDisplayGroupBox";
			this.DataDisplayGroupBox.Size = new System.Drawing.Size(316, 349);
			this.DataDisplayGroupBox.TabIndex = 69;
			this.DataDisplayGroupBox.TabStop = false;
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.Location = new System.Drawing.Point(121, 315);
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
			this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.TriggerCount.Location = new System.Drawing.Point(185, 315);
			this.TriggerCount.Name = "TriggerCount";
			this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.TriggerCount.Size = new System.Drawing.Size(75, 21);
			this.TriggerCount.TabIndex = 93;
			this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// SelectNone
			// 
			this.SelectNone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SelectNone.Location = new System.Drawing.Point(4, 314);
			this.SelectNone.Name = "SelectNone";
			this.SelectNone.Size = new System.Drawing.Size(52, 23);
			this.SelectNone.TabIndex = 88;
			this.SelectNone.Text = "None";
			this.SelectNone.UseVisualStyleBackColor = true;
			this.SelectNone.Click += new System.EventHandler(this.SelectNone_Click);
			// 
			// SelectAll
			// 
			this.SelectAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SelectAll.Location = new System.Drawing.Point(4, 287);
			this.SelectAll.Name = "SelectAll";
			this.SelectAll.Size = new System.Drawing.Size(50, 23);
			this.SelectAll.TabIndex = 87;
			this.SelectAll.Text = "All";
			this.SelectAll.UseVisualStyleBackColor = true;
			this.SelectAll.Click += new System.EventHandler(this.SelectAll_Click);
			// 
			// Current16
			// 
			this.Current16.BackColor = System.Drawing.Color.Black;
			this.Current16.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current16.ForeColor = System.Drawing.Color.Lime;
			this.Current16.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current16.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current16.Location = new System.Drawing.Point(202, 252);
			this.Current16.Name = "Current16";
			this.Current16.Size = new System.Drawing.Size(93, 26);
			this.Current16.TabIndex = 52;
			this.Current16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current15
			// 
			this.Current15.BackColor = System.Drawing.Color.Black;
			this.Current15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current15.ForeColor = System.Drawing.Color.Lime;
			this.Current15.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current15.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current15.Location = new System.Drawing.Point(202, 224);
			this.Current15.Name = "Current15";
			this.Current15.Size = new System.Drawing.Size(93, 26);
			this.Current15.TabIndex = 51;
			this.Current15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current14
			// 
			this.Current14.BackColor = System.Drawing.Color.Black;
			this.Current14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current14.ForeColor = System.Drawing.Color.Lime;
			this.Current14.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current14.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current14.Location = new System.Drawing.Point(202, 196);
			this.Current14.Name = "Current14";
			this.Current14.Size = new System.Drawing.Size(93, 26);
			this.Current14.TabIndex = 50;
			this.Current14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current13
			// 
			this.Current13.BackColor = System.Drawing.Color.Black;
			this.Current13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current13.ForeColor = System.Drawing.Color.Lime;
			this.Current13.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current13.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current13.Location = new System.Drawing.Point(202, 168);
			this.Current13.Name = "Current13";
			this.Current13.Size = new System.Drawing.Size(93, 26);
			this.Current13.TabIndex = 49;
			this.Current13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DisplayChannel13CheckBox
			// 
			this.DisplayChannel13CheckBox.AccessibleDescription = "12";
			this.DisplayChannel13CheckBox.BackColor = System.Drawing.Color.DarkMagenta;
			this.DisplayChannel13CheckBox.Checked = true;
			this.DisplayChannel13CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel13CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel13CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel13CheckBox.Location = new System.Drawing.Point(154, 168);
			this.DisplayChannel13CheckBox.Name = "DisplayChannel13CheckBox";
			this.DisplayChannel13CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel13CheckBox.TabIndex = 45;
			this.DisplayChannel13CheckBox.Text = "13";
			this.DisplayChannel13CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel13CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel14CheckBox
			// 
			this.DisplayChannel14CheckBox.AccessibleDescription = "13";
			this.DisplayChannel14CheckBox.BackColor = System.Drawing.Color.RosyBrown;
			this.DisplayChannel14CheckBox.Checked = true;
			this.DisplayChannel14CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel14CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel14CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel14CheckBox.Location = new System.Drawing.Point(154, 196);
			this.DisplayChannel14CheckBox.Name = "DisplayChannel14CheckBox";
			this.DisplayChannel14CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel14CheckBox.TabIndex = 46;
			this.DisplayChannel14CheckBox.Text = "14";
			this.DisplayChannel14CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel14CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel15CheckBox
			// 
			this.DisplayChannel15CheckBox.AccessibleDescription = "14";
			this.DisplayChannel15CheckBox.BackColor = System.Drawing.Color.DarkTurquoise;
			this.DisplayChannel15CheckBox.Checked = true;
			this.DisplayChannel15CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel15CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel15CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel15CheckBox.Location = new System.Drawing.Point(154, 224);
			this.DisplayChannel15CheckBox.Name = "DisplayChannel15CheckBox";
			this.DisplayChannel15CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel15CheckBox.TabIndex = 47;
			this.DisplayChannel15CheckBox.Text = "15";
			this.DisplayChannel15CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel15CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel16CheckBox
			// 
			this.DisplayChannel16CheckBox.AccessibleDescription = "15";
			this.DisplayChannel16CheckBox.BackColor = System.Drawing.Color.Orange;
			this.DisplayChannel16CheckBox.Checked = true;
			this.DisplayChannel16CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel16CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel16CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel16CheckBox.Location = new System.Drawing.Point(154, 252);
			this.DisplayChannel16CheckBox.Name = "DisplayChannel16CheckBox";
			this.DisplayChannel16CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel16CheckBox.TabIndex = 48;
			this.DisplayChannel16CheckBox.Text = "16";
			this.DisplayChannel16CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel16CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// Current8
			// 
			this.Current8.BackColor = System.Drawing.Color.Black;
			this.Current8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current8.ForeColor = System.Drawing.Color.Lime;
			this.Current8.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current8.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current8.Location = new System.Drawing.Point(56, 252);
			this.Current8.Name = "Current8";
			this.Current8.Size = new System.Drawing.Size(93, 26);
			this.Current8.TabIndex = 44;
			this.Current8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current7
			// 
			this.Current7.BackColor = System.Drawing.Color.Black;
			this.Current7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current7.ForeColor = System.Drawing.Color.Lime;
			this.Current7.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current7.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current7.Location = new System.Drawing.Point(56, 224);
			this.Current7.Name = "Current7";
			this.Current7.Size = new System.Drawing.Size(93, 26);
			this.Current7.TabIndex = 43;
			this.Current7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current6
			// 
			this.Current6.BackColor = System.Drawing.Color.Black;
			this.Current6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current6.ForeColor = System.Drawing.Color.Lime;
			this.Current6.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current6.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current6.Location = new System.Drawing.Point(56, 196);
			this.Current6.Name = "Current6";
			this.Current6.Size = new System.Drawing.Size(93, 26);
			this.Current6.TabIndex = 42;
			this.Current6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current5
			// 
			this.Current5.BackColor = System.Drawing.Color.Black;
			this.Current5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current5.ForeColor = System.Drawing.Color.Lime;
			this.Current5.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current5.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current5.Location = new System.Drawing.Point(56, 168);
			this.Current5.Name = "Current5";
			this.Current5.Size = new System.Drawing.Size(93, 26);
			this.Current5.TabIndex = 41;
			this.Current5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DisplayChannel5CheckBox
			// 
			this.DisplayChannel5CheckBox.AccessibleDescription = "4";
			this.DisplayChannel5CheckBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.DisplayChannel5CheckBox.Checked = true;
			this.DisplayChannel5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel5CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel5CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel5CheckBox.Location = new System.Drawing.Point(8, 168);
			this.DisplayChannel5CheckBox.Name = "DisplayChannel5CheckBox";
			this.DisplayChannel5CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel5CheckBox.TabIndex = 37;
			this.DisplayChannel5CheckBox.Text = "5";
			this.DisplayChannel5CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel5CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel6CheckBox
			// 
			this.DisplayChannel6CheckBox.AccessibleDescription = "5";
			this.DisplayChannel6CheckBox.BackColor = System.Drawing.Color.Magenta;
			this.DisplayChannel6CheckBox.Checked = true;
			this.DisplayChannel6CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel6CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel6CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel6CheckBox.Location = new System.Drawing.Point(8, 196);
			this.DisplayChannel6CheckBox.Name = "DisplayChannel6CheckBox";
			this.DisplayChannel6CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel6CheckBox.TabIndex = 38;
			this.DisplayChannel6CheckBox.Text = "6";
			this.DisplayChannel6CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel6CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel7CheckBox
			// 
			this.DisplayChannel7CheckBox.AccessibleDescription = "6";
			this.DisplayChannel7CheckBox.BackColor = System.Drawing.Color.Silver;
			this.DisplayChannel7CheckBox.Checked = true;
			this.DisplayChannel7CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel7CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel7CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel7CheckBox.Location = new System.Drawing.Point(8, 224);
			this.DisplayChannel7CheckBox.Name = "DisplayChannel7CheckBox";
			this.DisplayChannel7CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel7CheckBox.TabIndex = 39;
			this.DisplayChannel7CheckBox.Text = "7";
			this.DisplayChannel7CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel7CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel8CheckBox
			// 
			this.DisplayChannel8CheckBox.AccessibleDescription = "7";
			this.DisplayChannel8CheckBox.BackColor = System.Drawing.Color.DarkGoldenrod;
			this.DisplayChannel8CheckBox.Checked = true;
			this.DisplayChannel8CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel8CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel8CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel8CheckBox.Location = new System.Drawing.Point(8, 252);
			this.DisplayChannel8CheckBox.Name = "DisplayChannel8CheckBox";
			this.DisplayChannel8CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel8CheckBox.TabIndex = 40;
			this.DisplayChannel8CheckBox.Text = "8";
			this.DisplayChannel8CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel8CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.BankSelect2);
			this.groupBox13.Controls.Add(this.BankSelect1);
			this.groupBox13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(197, 13);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(96, 37);
			this.groupBox13.TabIndex = 86;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Bank Select";
			// 
			// BankSelect2
			// 
			this.BankSelect2.Location = new System.Drawing.Point(56, 12);
			this.BankSelect2.Name = "BankSelect2";
			this.BankSelect2.Size = new System.Drawing.Size(32, 24);
			this.BankSelect2.TabIndex = 1;
			this.BankSelect2.Text = "2";
			this.BankSelect2.CheckedChanged += new System.EventHandler(this.BankSelect1_CheckedChanged);
			// 
			// BankSelect1
			// 
			this.BankSelect1.Checked = true;
			this.BankSelect1.Location = new System.Drawing.Point(16, 12);
			this.BankSelect1.Name = "BankSelect1";
			this.BankSelect1.Size = new System.Drawing.Size(32, 24);
			this.BankSelect1.TabIndex = 0;
			this.BankSelect1.TabStop = true;
			this.BankSelect1.Text = "1";
			this.BankSelect1.CheckedChanged += new System.EventHandler(this.BankSelect1_CheckedChanged);
			// 
			// Current12
			// 
			this.Current12.BackColor = System.Drawing.Color.Black;
			this.Current12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current12.ForeColor = System.Drawing.Color.Lime;
			this.Current12.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current12.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current12.Location = new System.Drawing.Point(202, 140);
			this.Current12.Name = "Current12";
			this.Current12.Size = new System.Drawing.Size(93, 26);
			this.Current12.TabIndex = 36;
			this.Current12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current11
			// 
			this.Current11.BackColor = System.Drawing.Color.Black;
			this.Current11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current11.ForeColor = System.Drawing.Color.Lime;
			this.Current11.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current11.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current11.Location = new System.Drawing.Point(202, 112);
			this.Current11.Name = "Current11";
			this.Current11.Size = new System.Drawing.Size(93, 26);
			this.Current11.TabIndex = 35;
			this.Current11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current10
			// 
			this.Current10.BackColor = System.Drawing.Color.Black;
			this.Current10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current10.ForeColor = System.Drawing.Color.Lime;
			this.Current10.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current10.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current10.Location = new System.Drawing.Point(202, 84);
			this.Current10.Name = "Current10";
			this.Current10.Size = new System.Drawing.Size(93, 26);
			this.Current10.TabIndex = 34;
			this.Current10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current9
			// 
			this.Current9.BackColor = System.Drawing.Color.Black;
			this.Current9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current9.ForeColor = System.Drawing.Color.Lime;
			this.Current9.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current9.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current9.Location = new System.Drawing.Point(202, 56);
			this.Current9.Name = "Current9";
			this.Current9.Size = new System.Drawing.Size(93, 26);
			this.Current9.TabIndex = 33;
			this.Current9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DisplayChannel9CheckBox
			// 
			this.DisplayChannel9CheckBox.AccessibleDescription = "8";
			this.DisplayChannel9CheckBox.BackColor = System.Drawing.Color.SkyBlue;
			this.DisplayChannel9CheckBox.Checked = true;
			this.DisplayChannel9CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel9CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel9CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel9CheckBox.Location = new System.Drawing.Point(154, 56);
			this.DisplayChannel9CheckBox.Name = "DisplayChannel9CheckBox";
			this.DisplayChannel9CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel9CheckBox.TabIndex = 29;
			this.DisplayChannel9CheckBox.Text = "9";
			this.DisplayChannel9CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel9CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel10CheckBox
			// 
			this.DisplayChannel10CheckBox.AccessibleDescription = "9";
			this.DisplayChannel10CheckBox.BackColor = System.Drawing.Color.White;
			this.DisplayChannel10CheckBox.Checked = true;
			this.DisplayChannel10CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel10CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel10CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel10CheckBox.Location = new System.Drawing.Point(154, 84);
			this.DisplayChannel10CheckBox.Name = "DisplayChannel10CheckBox";
			this.DisplayChannel10CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel10CheckBox.TabIndex = 30;
			this.DisplayChannel10CheckBox.Text = "10";
			this.DisplayChannel10CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel10CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel11CheckBox
			// 
			this.DisplayChannel11CheckBox.AccessibleDescription = "10";
			this.DisplayChannel11CheckBox.BackColor = System.Drawing.Color.Teal;
			this.DisplayChannel11CheckBox.Checked = true;
			this.DisplayChannel11CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel11CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel11CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel11CheckBox.Location = new System.Drawing.Point(154, 112);
			this.DisplayChannel11CheckBox.Name = "DisplayChannel11CheckBox";
			this.DisplayChannel11CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel11CheckBox.TabIndex = 31;
			this.DisplayChannel11CheckBox.Text = "11";
			this.DisplayChannel11CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel11CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel12CheckBox
			// 
			this.DisplayChannel12CheckBox.AccessibleDescription = "11";
			this.DisplayChannel12CheckBox.BackColor = System.Drawing.Color.DarkKhaki;
			this.DisplayChannel12CheckBox.Checked = true;
			this.DisplayChannel12CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel12CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel12CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel12CheckBox.Location = new System.Drawing.Point(154, 140);
			this.DisplayChannel12CheckBox.Name = "DisplayChannel12CheckBox";
			this.DisplayChannel12CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel12CheckBox.TabIndex = 32;
			this.DisplayChannel12CheckBox.Text = "12";
			this.DisplayChannel12CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel12CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// Time1
			// 
			this.Time1.BackColor = System.Drawing.Color.Black;
			this.Time1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Time1.ForeColor = System.Drawing.Color.Lime;
			this.Time1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Time1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Time1.Location = new System.Drawing.Point(184, 284);
			this.Time1.Name = "Time1";
			this.Time1.Size = new System.Drawing.Size(112, 26);
			this.Time1.TabIndex = 23;
			this.Time1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label52
			// 
			this.label52.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label52.Location = new System.Drawing.Point(136, 284);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(48, 32);
			this.label52.TabIndex = 28;
			this.label52.Text = "T (s)";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Current4
			// 
			this.Current4.BackColor = System.Drawing.Color.Black;
			this.Current4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current4.ForeColor = System.Drawing.Color.Lime;
			this.Current4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current4.Location = new System.Drawing.Point(56, 140);
			this.Current4.Name = "Current4";
			this.Current4.Size = new System.Drawing.Size(93, 26);
			this.Current4.TabIndex = 22;
			this.Current4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current3
			// 
			this.Current3.BackColor = System.Drawing.Color.Black;
			this.Current3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current3.ForeColor = System.Drawing.Color.Lime;
			this.Current3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current3.Location = new System.Drawing.Point(56, 112);
			this.Current3.Name = "Current3";
			this.Current3.Size = new System.Drawing.Size(93, 26);
			this.Current3.TabIndex = 21;
			this.Current3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current2
			// 
			this.Current2.BackColor = System.Drawing.Color.Black;
			this.Current2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current2.ForeColor = System.Drawing.Color.Lime;
			this.Current2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current2.Location = new System.Drawing.Point(56, 84);
			this.Current2.Name = "Current2";
			this.Current2.Size = new System.Drawing.Size(93, 26);
			this.Current2.TabIndex = 20;
			this.Current2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Current1
			// 
			this.Current1.BackColor = System.Drawing.Color.Black;
			this.Current1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Current1.ForeColor = System.Drawing.Color.Lime;
			this.Current1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Current1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current1.Location = new System.Drawing.Point(56, 56);
			this.Current1.Name = "Current1";
			this.Current1.Size = new System.Drawing.Size(93, 26);
			this.Current1.TabIndex = 19;
			this.Current1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DisplayChannel1CheckBox
			// 
			this.DisplayChannel1CheckBox.AccessibleDescription = "0";
			this.DisplayChannel1CheckBox.BackColor = System.Drawing.Color.SlateBlue;
			this.DisplayChannel1CheckBox.Checked = true;
			this.DisplayChannel1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel1CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel1CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel1CheckBox.Location = new System.Drawing.Point(8, 56);
			this.DisplayChannel1CheckBox.Name = "DisplayChannel1CheckBox";
			this.DisplayChannel1CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel1CheckBox.TabIndex = 15;
			this.DisplayChannel1CheckBox.Text = "1";
			this.DisplayChannel1CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel1CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel2CheckBox
			// 
			this.DisplayChannel2CheckBox.AccessibleDescription = "1";
			this.DisplayChannel2CheckBox.BackColor = System.Drawing.Color.Lime;
			this.DisplayChannel2CheckBox.Checked = true;
			this.DisplayChannel2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel2CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel2CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel2CheckBox.Location = new System.Drawing.Point(8, 84);
			this.DisplayChannel2CheckBox.Name = "DisplayChannel2CheckBox";
			this.DisplayChannel2CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel2CheckBox.TabIndex = 16;
			this.DisplayChannel2CheckBox.Text = "2";
			this.DisplayChannel2CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel2CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel3CheckBox
			// 
			this.DisplayChannel3CheckBox.AccessibleDescription = "2";
			this.DisplayChannel3CheckBox.BackColor = System.Drawing.Color.Red;
			this.DisplayChannel3CheckBox.Checked = true;
			this.DisplayChannel3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel3CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel3CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel3CheckBox.Location = new System.Drawing.Point(8, 112);
			this.DisplayChannel3CheckBox.Name = "DisplayChannel3CheckBox";
			this.DisplayChannel3CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel3CheckBox.TabIndex = 17;
			this.DisplayChannel3CheckBox.Text = "3";
			this.DisplayChannel3CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel3CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
			// 
			// DisplayChannel4CheckBox
			// 
			this.DisplayChannel4CheckBox.AccessibleDescription = "3";
			this.DisplayChannel4CheckBox.BackColor = System.Drawing.Color.Yellow;
			this.DisplayChannel4CheckBox.Checked = true;
			this.DisplayChannel4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel4CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel4CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel4CheckBox.Location = new System.Drawing.Point(8, 140);
			this.DisplayChannel4CheckBox.Name = "DisplayChannel4CheckBox";
			this.DisplayChannel4CheckBox.Size = new System.Drawing.Size(49, 24);
			this.DisplayChannel4CheckBox.TabIndex = 18;
			this.DisplayChannel4CheckBox.Text = "4";
			this.DisplayChannel4CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel4CheckBox.Click += new System.EventHandler(this.DisplayChannelCheckBox_Click);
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
			this.ModeSelectCombo.Size = new System.Drawing.Size(118, 27);
			this.ModeSelectCombo.TabIndex = 13;
			this.ModeSelectCombo.SelectedIndexChanged += new System.EventHandler(this.ModeSelectCombo_SelectedIndexChanged);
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
			this.ScalingSelectCombo.Location = new System.Drawing.Point(128, 16);
			this.ScalingSelectCombo.Name = "ScalingSelectCombo";
			this.ScalingSelectCombo.Size = new System.Drawing.Size(57, 27);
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
			this.panel5.Controls.Add(this.ContinuityLED);
			this.panel5.Controls.Add(this.label15);
			this.panel5.Controls.Add(this.ContinuitySwitch);
			this.panel5.Location = new System.Drawing.Point(575, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(304, 464);
			this.panel5.TabIndex = 27;
			// 
			// CalibrationClearButton
			// 
			this.CalibrationClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationClearButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalibrationClearButton.Location = new System.Drawing.Point(16, 80);
			this.CalibrationClearButton.Name = "CalibrationClearButton";
			this.CalibrationClearButton.Size = new System.Drawing.Size(80, 24);
			this.CalibrationClearButton.TabIndex = 69;
			this.CalibrationClearButton.Text = "Clear";
			this.CalibrationClearButton.Click += new System.EventHandler(this.CalibrationClearButton_Click);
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
			// CalibrateButton
			// 
			this.CalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.CalibrationRecallButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalibrationRecallButton.Location = new System.Drawing.Point(16, 32);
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
			this.groupBox23.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.CalCurrentChannel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalCurrentChannel.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.CalCurrentChannel.Location = new System.Drawing.Point(72, 48);
			this.CalCurrentChannel.Name = "CalCurrentChannel";
			this.CalCurrentChannel.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.CalCurrentChannel.Range = new NationalInstruments.UI.Range(1D, 32D);
			this.CalCurrentChannel.Size = new System.Drawing.Size(72, 22);
			this.CalCurrentChannel.TabIndex = 28;
			this.CalCurrentChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CalCurrentChannel.Value = 1D;
			this.CalCurrentChannel.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.CalCurrentChannel_AfterChangeValue);
			// 
			// CalibrationSaveButton
			// 
			this.CalibrationSaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalibrationSaveButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
			this.CalibrationSaveButton.Location = new System.Drawing.Point(16, 56);
			this.CalibrationSaveButton.Name = "CalibrationSaveButton";
			this.CalibrationSaveButton.Size = new System.Drawing.Size(80, 24);
			this.CalibrationSaveButton.TabIndex = 61;
			this.CalibrationSaveButton.Text = "Save";
			this.CalibrationSaveButton.Click += new System.EventHandler(this.CalibrationSaveButton_Click);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.label26);
			this.groupBox19.Controls.Add(this.CalGain6);
			this.groupBox19.Controls.Add(this.CalGain5);
			this.groupBox19.Controls.Add(this.CalGain4);
			this.groupBox19.Controls.Add(this.GainLabel8);
			this.groupBox19.Controls.Add(this.GainLabel7);
			this.groupBox19.Controls.Add(this.GainLabel6);
			this.groupBox19.Controls.Add(this.GainLabel5);
			this.groupBox19.Controls.Add(this.CalGain7);
			this.groupBox19.Controls.Add(this.Calibrated7LED);
			this.groupBox19.Controls.Add(this.Calibrated6LED);
			this.groupBox19.Controls.Add(this.Calibrated5LED);
			this.groupBox19.Controls.Add(this.Calibrated4LED);
			this.groupBox19.Controls.Add(this.label45);
			this.groupBox19.Controls.Add(this.CalGain2);
			this.groupBox19.Controls.Add(this.CalGain1);
			this.groupBox19.Controls.Add(this.CalGain0);
			this.groupBox19.Controls.Add(this.GainLabel4);
			this.groupBox19.Controls.Add(this.GainLabel3);
			this.groupBox19.Controls.Add(this.GainLabel2);
			this.groupBox19.Controls.Add(this.GainLabel1);
			this.groupBox19.Controls.Add(this.CalGain3);
			this.groupBox19.Controls.Add(this.Calibrated3LED);
			this.groupBox19.Controls.Add(this.Calibrated2LED);
			this.groupBox19.Controls.Add(this.Calibrated1LED);
			this.groupBox19.Controls.Add(this.Calibrated0LED);
			this.groupBox19.Controls.Add(this.Calibrated12LED);
			this.groupBox19.Controls.Add(this.Calibrated8LED);
			this.groupBox19.Controls.Add(this.CalGain8);
			this.groupBox19.Controls.Add(this.CalGain9);
			this.groupBox19.Controls.Add(this.Calibrated10LED);
			this.groupBox19.Controls.Add(this.Calibrated11LED);
			this.groupBox19.Controls.Add(this.GainLabel14);
			this.groupBox19.Controls.Add(this.GainLabel13);
			this.groupBox19.Controls.Add(this.CalGain10);
			this.groupBox19.Controls.Add(this.GainLabel11);
			this.groupBox19.Controls.Add(this.GainLabel12);
			this.groupBox19.Controls.Add(this.CalGain14);
			this.groupBox19.Controls.Add(this.CalGain13);
			this.groupBox19.Controls.Add(this.CalGain12);
			this.groupBox19.Controls.Add(this.GainLabel16);
			this.groupBox19.Controls.Add(this.GainLabel15);
			this.groupBox19.Controls.Add(this.CalGain11);
			this.groupBox19.Controls.Add(this.GainLabel9);
			this.groupBox19.Controls.Add(this.Calibrated14LED);
			this.groupBox19.Controls.Add(this.CalGain15);
			this.groupBox19.Controls.Add(this.GainLabel10);
			this.groupBox19.Controls.Add(this.Calibrated15LED);
			this.groupBox19.Controls.Add(this.Calibrated9LED);
			this.groupBox19.Controls.Add(this.Calibrated13LED);
			this.groupBox19.Controls.Add(this.groupBox20);
			this.groupBox19.Controls.Add(this.groupBox21);
			this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(8, 168);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(288, 288);
			this.groupBox19.TabIndex = 9;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Gain Factors";
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label26.Location = new System.Drawing.Point(143, 72);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(40, 16);
			this.label26.TabIndex = 121;
			this.label26.Text = "Valid";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain6
			// 
			this.CalGain6.BackColor = System.Drawing.Color.Black;
			this.CalGain6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain6.ForeColor = System.Drawing.Color.Lime;
			this.CalGain6.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain6.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain6.Location = new System.Drawing.Point(48, 232);
			this.CalGain6.Name = "CalGain6";
			this.CalGain6.Size = new System.Drawing.Size(88, 26);
			this.CalGain6.TabIndex = 91;
			this.CalGain6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain5
			// 
			this.CalGain5.BackColor = System.Drawing.Color.Black;
			this.CalGain5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain5.ForeColor = System.Drawing.Color.Lime;
			this.CalGain5.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain5.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain5.Location = new System.Drawing.Point(48, 208);
			this.CalGain5.Name = "CalGain5";
			this.CalGain5.Size = new System.Drawing.Size(88, 26);
			this.CalGain5.TabIndex = 90;
			this.CalGain5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain4
			// 
			this.CalGain4.BackColor = System.Drawing.Color.Black;
			this.CalGain4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain4.ForeColor = System.Drawing.Color.Lime;
			this.CalGain4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain4.Location = new System.Drawing.Point(48, 184);
			this.CalGain4.Name = "CalGain4";
			this.CalGain4.Size = new System.Drawing.Size(88, 26);
			this.CalGain4.TabIndex = 89;
			this.CalGain4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel8
			// 
			this.GainLabel8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel8.Location = new System.Drawing.Point(24, 248);
			this.GainLabel8.Name = "GainLabel8";
			this.GainLabel8.Size = new System.Drawing.Size(24, 32);
			this.GainLabel8.TabIndex = 88;
			this.GainLabel8.Text = "8";
			this.GainLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel7
			// 
			this.GainLabel7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel7.Location = new System.Drawing.Point(24, 224);
			this.GainLabel7.Name = "GainLabel7";
			this.GainLabel7.Size = new System.Drawing.Size(24, 32);
			this.GainLabel7.TabIndex = 87;
			this.GainLabel7.Text = "7";
			this.GainLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel6
			// 
			this.GainLabel6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel6.Location = new System.Drawing.Point(24, 200);
			this.GainLabel6.Name = "GainLabel6";
			this.GainLabel6.Size = new System.Drawing.Size(24, 32);
			this.GainLabel6.TabIndex = 86;
			this.GainLabel6.Text = "6";
			this.GainLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel5
			// 
			this.GainLabel5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel5.Location = new System.Drawing.Point(24, 176);
			this.GainLabel5.Name = "GainLabel5";
			this.GainLabel5.Size = new System.Drawing.Size(24, 32);
			this.GainLabel5.TabIndex = 85;
			this.GainLabel5.Text = "5";
			this.GainLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain7
			// 
			this.CalGain7.BackColor = System.Drawing.Color.Black;
			this.CalGain7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain7.ForeColor = System.Drawing.Color.Lime;
			this.CalGain7.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain7.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain7.Location = new System.Drawing.Point(48, 256);
			this.CalGain7.Name = "CalGain7";
			this.CalGain7.Size = new System.Drawing.Size(88, 26);
			this.CalGain7.TabIndex = 92;
			this.CalGain7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Calibrated7LED
			// 
			this.Calibrated7LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated7LED.Location = new System.Drawing.Point(0, 256);
			this.Calibrated7LED.Name = "Calibrated7LED";
			this.Calibrated7LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated7LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated7LED.TabIndex = 96;
			// 
			// Calibrated6LED
			// 
			this.Calibrated6LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated6LED.Location = new System.Drawing.Point(0, 232);
			this.Calibrated6LED.Name = "Calibrated6LED";
			this.Calibrated6LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated6LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated6LED.TabIndex = 95;
			// 
			// Calibrated5LED
			// 
			this.Calibrated5LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated5LED.Location = new System.Drawing.Point(0, 208);
			this.Calibrated5LED.Name = "Calibrated5LED";
			this.Calibrated5LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated5LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated5LED.TabIndex = 94;
			// 
			// Calibrated4LED
			// 
			this.Calibrated4LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated4LED.Location = new System.Drawing.Point(0, 184);
			this.Calibrated4LED.Name = "Calibrated4LED";
			this.Calibrated4LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated4LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated4LED.TabIndex = 93;
			// 
			// label45
			// 
			this.label45.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label45.Location = new System.Drawing.Point(8, 72);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(40, 16);
			this.label45.TabIndex = 84;
			this.label45.Text = "Valid";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain2
			// 
			this.CalGain2.BackColor = System.Drawing.Color.Black;
			this.CalGain2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain2.ForeColor = System.Drawing.Color.Lime;
			this.CalGain2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain2.Location = new System.Drawing.Point(48, 136);
			this.CalGain2.Name = "CalGain2";
			this.CalGain2.Size = new System.Drawing.Size(88, 26);
			this.CalGain2.TabIndex = 66;
			this.CalGain2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain1
			// 
			this.CalGain1.BackColor = System.Drawing.Color.Black;
			this.CalGain1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain1.ForeColor = System.Drawing.Color.Lime;
			this.CalGain1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain1.Location = new System.Drawing.Point(48, 112);
			this.CalGain1.Name = "CalGain1";
			this.CalGain1.Size = new System.Drawing.Size(88, 26);
			this.CalGain1.TabIndex = 65;
			this.CalGain1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain0
			// 
			this.CalGain0.BackColor = System.Drawing.Color.Black;
			this.CalGain0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain0.ForeColor = System.Drawing.Color.Lime;
			this.CalGain0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain0.Location = new System.Drawing.Point(48, 88);
			this.CalGain0.Name = "CalGain0";
			this.CalGain0.Size = new System.Drawing.Size(88, 26);
			this.CalGain0.TabIndex = 64;
			this.CalGain0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel4
			// 
			this.GainLabel4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel4.Location = new System.Drawing.Point(24, 152);
			this.GainLabel4.Name = "GainLabel4";
			this.GainLabel4.Size = new System.Drawing.Size(24, 32);
			this.GainLabel4.TabIndex = 39;
			this.GainLabel4.Text = "4";
			this.GainLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel3
			// 
			this.GainLabel3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel3.Location = new System.Drawing.Point(24, 128);
			this.GainLabel3.Name = "GainLabel3";
			this.GainLabel3.Size = new System.Drawing.Size(24, 32);
			this.GainLabel3.TabIndex = 38;
			this.GainLabel3.Text = "3";
			this.GainLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel2
			// 
			this.GainLabel2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel2.Location = new System.Drawing.Point(24, 104);
			this.GainLabel2.Name = "GainLabel2";
			this.GainLabel2.Size = new System.Drawing.Size(24, 32);
			this.GainLabel2.TabIndex = 37;
			this.GainLabel2.Text = "2";
			this.GainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel1
			// 
			this.GainLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel1.Location = new System.Drawing.Point(24, 80);
			this.GainLabel1.Name = "GainLabel1";
			this.GainLabel1.Size = new System.Drawing.Size(24, 32);
			this.GainLabel1.TabIndex = 36;
			this.GainLabel1.Text = "1";
			this.GainLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain3
			// 
			this.CalGain3.BackColor = System.Drawing.Color.Black;
			this.CalGain3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain3.ForeColor = System.Drawing.Color.Lime;
			this.CalGain3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain3.Location = new System.Drawing.Point(48, 160);
			this.CalGain3.Name = "CalGain3";
			this.CalGain3.Size = new System.Drawing.Size(88, 26);
			this.CalGain3.TabIndex = 67;
			this.CalGain3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Calibrated3LED
			// 
			this.Calibrated3LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated3LED.Location = new System.Drawing.Point(0, 160);
			this.Calibrated3LED.Name = "Calibrated3LED";
			this.Calibrated3LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated3LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated3LED.TabIndex = 83;
			// 
			// Calibrated2LED
			// 
			this.Calibrated2LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated2LED.Location = new System.Drawing.Point(0, 136);
			this.Calibrated2LED.Name = "Calibrated2LED";
			this.Calibrated2LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated2LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated2LED.TabIndex = 82;
			// 
			// Calibrated1LED
			// 
			this.Calibrated1LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated1LED.Location = new System.Drawing.Point(0, 112);
			this.Calibrated1LED.Name = "Calibrated1LED";
			this.Calibrated1LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated1LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated1LED.TabIndex = 81;
			// 
			// Calibrated0LED
			// 
			this.Calibrated0LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated0LED.Location = new System.Drawing.Point(0, 88);
			this.Calibrated0LED.Name = "Calibrated0LED";
			this.Calibrated0LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated0LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated0LED.TabIndex = 80;
			// 
			// Calibrated12LED
			// 
			this.Calibrated12LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated12LED.Location = new System.Drawing.Point(143, 184);
			this.Calibrated12LED.Name = "Calibrated12LED";
			this.Calibrated12LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated12LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated12LED.TabIndex = 117;
			// 
			// Calibrated8LED
			// 
			this.Calibrated8LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated8LED.Location = new System.Drawing.Point(143, 88);
			this.Calibrated8LED.Name = "Calibrated8LED";
			this.Calibrated8LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated8LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated8LED.TabIndex = 105;
			// 
			// CalGain8
			// 
			this.CalGain8.BackColor = System.Drawing.Color.Black;
			this.CalGain8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain8.ForeColor = System.Drawing.Color.Lime;
			this.CalGain8.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain8.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain8.Location = new System.Drawing.Point(192, 88);
			this.CalGain8.Name = "CalGain8";
			this.CalGain8.Size = new System.Drawing.Size(88, 26);
			this.CalGain8.TabIndex = 101;
			this.CalGain8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain9
			// 
			this.CalGain9.BackColor = System.Drawing.Color.Black;
			this.CalGain9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain9.ForeColor = System.Drawing.Color.Lime;
			this.CalGain9.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain9.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain9.Location = new System.Drawing.Point(192, 112);
			this.CalGain9.Name = "CalGain9";
			this.CalGain9.Size = new System.Drawing.Size(88, 26);
			this.CalGain9.TabIndex = 102;
			this.CalGain9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Calibrated10LED
			// 
			this.Calibrated10LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated10LED.Location = new System.Drawing.Point(143, 136);
			this.Calibrated10LED.Name = "Calibrated10LED";
			this.Calibrated10LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated10LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated10LED.TabIndex = 107;
			// 
			// Calibrated11LED
			// 
			this.Calibrated11LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated11LED.Location = new System.Drawing.Point(143, 160);
			this.Calibrated11LED.Name = "Calibrated11LED";
			this.Calibrated11LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated11LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated11LED.TabIndex = 108;
			// 
			// GainLabel14
			// 
			this.GainLabel14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel14.Location = new System.Drawing.Point(167, 200);
			this.GainLabel14.Name = "GainLabel14";
			this.GainLabel14.Size = new System.Drawing.Size(24, 32);
			this.GainLabel14.TabIndex = 110;
			this.GainLabel14.Text = "14";
			this.GainLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel13
			// 
			this.GainLabel13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel13.Location = new System.Drawing.Point(167, 176);
			this.GainLabel13.Name = "GainLabel13";
			this.GainLabel13.Size = new System.Drawing.Size(24, 32);
			this.GainLabel13.TabIndex = 109;
			this.GainLabel13.Text = "13";
			this.GainLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain10
			// 
			this.CalGain10.BackColor = System.Drawing.Color.Black;
			this.CalGain10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain10.ForeColor = System.Drawing.Color.Lime;
			this.CalGain10.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain10.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain10.Location = new System.Drawing.Point(192, 136);
			this.CalGain10.Name = "CalGain10";
			this.CalGain10.Size = new System.Drawing.Size(88, 26);
			this.CalGain10.TabIndex = 103;
			this.CalGain10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel11
			// 
			this.GainLabel11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel11.Location = new System.Drawing.Point(167, 128);
			this.GainLabel11.Name = "GainLabel11";
			this.GainLabel11.Size = new System.Drawing.Size(32, 32);
			this.GainLabel11.TabIndex = 99;
			this.GainLabel11.Text = "11";
			this.GainLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel12
			// 
			this.GainLabel12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel12.Location = new System.Drawing.Point(167, 152);
			this.GainLabel12.Name = "GainLabel12";
			this.GainLabel12.Size = new System.Drawing.Size(24, 32);
			this.GainLabel12.TabIndex = 100;
			this.GainLabel12.Text = "12";
			this.GainLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain14
			// 
			this.CalGain14.BackColor = System.Drawing.Color.Black;
			this.CalGain14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain14.ForeColor = System.Drawing.Color.Lime;
			this.CalGain14.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain14.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain14.Location = new System.Drawing.Point(192, 232);
			this.CalGain14.Name = "CalGain14";
			this.CalGain14.Size = new System.Drawing.Size(88, 26);
			this.CalGain14.TabIndex = 115;
			this.CalGain14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain13
			// 
			this.CalGain13.BackColor = System.Drawing.Color.Black;
			this.CalGain13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain13.ForeColor = System.Drawing.Color.Lime;
			this.CalGain13.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain13.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain13.Location = new System.Drawing.Point(192, 208);
			this.CalGain13.Name = "CalGain13";
			this.CalGain13.Size = new System.Drawing.Size(88, 26);
			this.CalGain13.TabIndex = 114;
			this.CalGain13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalGain12
			// 
			this.CalGain12.BackColor = System.Drawing.Color.Black;
			this.CalGain12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain12.ForeColor = System.Drawing.Color.Lime;
			this.CalGain12.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain12.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain12.Location = new System.Drawing.Point(192, 184);
			this.CalGain12.Name = "CalGain12";
			this.CalGain12.Size = new System.Drawing.Size(88, 26);
			this.CalGain12.TabIndex = 113;
			this.CalGain12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel16
			// 
			this.GainLabel16.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel16.Location = new System.Drawing.Point(167, 248);
			this.GainLabel16.Name = "GainLabel16";
			this.GainLabel16.Size = new System.Drawing.Size(24, 32);
			this.GainLabel16.TabIndex = 112;
			this.GainLabel16.Text = "16";
			this.GainLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GainLabel15
			// 
			this.GainLabel15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel15.Location = new System.Drawing.Point(167, 224);
			this.GainLabel15.Name = "GainLabel15";
			this.GainLabel15.Size = new System.Drawing.Size(32, 32);
			this.GainLabel15.TabIndex = 111;
			this.GainLabel15.Text = "15";
			this.GainLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CalGain11
			// 
			this.CalGain11.BackColor = System.Drawing.Color.Black;
			this.CalGain11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain11.ForeColor = System.Drawing.Color.Lime;
			this.CalGain11.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain11.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain11.Location = new System.Drawing.Point(192, 160);
			this.CalGain11.Name = "CalGain11";
			this.CalGain11.Size = new System.Drawing.Size(88, 26);
			this.CalGain11.TabIndex = 104;
			this.CalGain11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel9
			// 
			this.GainLabel9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel9.Location = new System.Drawing.Point(167, 80);
			this.GainLabel9.Name = "GainLabel9";
			this.GainLabel9.Size = new System.Drawing.Size(32, 32);
			this.GainLabel9.TabIndex = 97;
			this.GainLabel9.Text = "9";
			this.GainLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Calibrated14LED
			// 
			this.Calibrated14LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated14LED.Location = new System.Drawing.Point(143, 232);
			this.Calibrated14LED.Name = "Calibrated14LED";
			this.Calibrated14LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated14LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated14LED.TabIndex = 119;
			// 
			// CalGain15
			// 
			this.CalGain15.BackColor = System.Drawing.Color.Black;
			this.CalGain15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CalGain15.ForeColor = System.Drawing.Color.Lime;
			this.CalGain15.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.CalGain15.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.CalGain15.Location = new System.Drawing.Point(192, 256);
			this.CalGain15.Name = "CalGain15";
			this.CalGain15.Size = new System.Drawing.Size(88, 26);
			this.CalGain15.TabIndex = 116;
			this.CalGain15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLabel10
			// 
			this.GainLabel10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.GainLabel10.Location = new System.Drawing.Point(167, 104);
			this.GainLabel10.Name = "GainLabel10";
			this.GainLabel10.Size = new System.Drawing.Size(32, 32);
			this.GainLabel10.TabIndex = 98;
			this.GainLabel10.Text = "10";
			this.GainLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Calibrated15LED
			// 
			this.Calibrated15LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated15LED.Location = new System.Drawing.Point(143, 256);
			this.Calibrated15LED.Name = "Calibrated15LED";
			this.Calibrated15LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated15LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated15LED.TabIndex = 120;
			// 
			// Calibrated9LED
			// 
			this.Calibrated9LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated9LED.Location = new System.Drawing.Point(143, 112);
			this.Calibrated9LED.Name = "Calibrated9LED";
			this.Calibrated9LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated9LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated9LED.TabIndex = 106;
			// 
			// Calibrated13LED
			// 
			this.Calibrated13LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.Calibrated13LED.Location = new System.Drawing.Point(143, 208);
			this.Calibrated13LED.Name = "Calibrated13LED";
			this.Calibrated13LED.OffColor = System.Drawing.Color.DarkGray;
			this.Calibrated13LED.Size = new System.Drawing.Size(24, 24);
			this.Calibrated13LED.TabIndex = 118;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.GainBankSelect2);
			this.groupBox20.Controls.Add(this.GainBankSelect1);
			this.groupBox20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox20.Location = new System.Drawing.Point(176, 24);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(104, 48);
			this.groupBox20.TabIndex = 87;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Bank Select";
			// 
			// GainBankSelect2
			// 
			this.GainBankSelect2.AccessibleDescription = "1";
			this.GainBankSelect2.Location = new System.Drawing.Point(56, 16);
			this.GainBankSelect2.Name = "GainBankSelect2";
			this.GainBankSelect2.Size = new System.Drawing.Size(32, 24);
			this.GainBankSelect2.TabIndex = 1;
			this.GainBankSelect2.Text = "2";
			this.GainBankSelect2.CheckedChanged += new System.EventHandler(this.GainBankSelect1_CheckedChanged);
			// 
			// GainBankSelect1
			// 
			this.GainBankSelect1.AccessibleDescription = "0";
			this.GainBankSelect1.Checked = true;
			this.GainBankSelect1.Location = new System.Drawing.Point(16, 16);
			this.GainBankSelect1.Name = "GainBankSelect1";
			this.GainBankSelect1.Size = new System.Drawing.Size(32, 24);
			this.GainBankSelect1.TabIndex = 0;
			this.GainBankSelect1.TabStop = true;
			this.GainBankSelect1.Text = "1";
			this.GainBankSelect1.CheckedChanged += new System.EventHandler(this.GainBankSelect1_CheckedChanged);
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.label27);
			this.groupBox21.Controls.Add(this.CapGainCombo);
			this.groupBox21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox21.Location = new System.Drawing.Point(8, 24);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(136, 48);
			this.groupBox21.TabIndex = 28;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Capacitor";
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label27.Location = new System.Drawing.Point(96, 16);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(32, 24);
			this.label27.TabIndex = 24;
			this.label27.Text = "pF";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CapGainCombo
			// 
			this.CapGainCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CapGainCombo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CapGainCombo.Items.AddRange(new object[] {
            ""});
			this.CapGainCombo.Location = new System.Drawing.Point(8, 16);
			this.CapGainCombo.Name = "CapGainCombo";
			this.CapGainCombo.Size = new System.Drawing.Size(88, 22);
			this.CapGainCombo.TabIndex = 32;
			this.CapGainCombo.SelectedIndexChanged += new System.EventHandler(this.CapGainCombo_SelectedIndexChanged);
			// 
			// ContinuityLED
			// 
			this.ContinuityLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ContinuityLED.Location = new System.Drawing.Point(80, 136);
			this.ContinuityLED.Name = "ContinuityLED";
			this.ContinuityLED.OffColor = System.Drawing.Color.DarkGray;
			this.ContinuityLED.Size = new System.Drawing.Size(24, 24);
			this.ContinuityLED.TabIndex = 66;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.Location = new System.Drawing.Point(23, 112);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 24);
			this.label15.TabIndex = 68;
			this.label15.Text = "Continuity";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ContinuitySwitch
			// 
			this.ContinuitySwitch.Location = new System.Drawing.Point(24, 128);
			this.ContinuitySwitch.Name = "ContinuitySwitch";
			this.ContinuitySwitch.Size = new System.Drawing.Size(56, 40);
			this.ContinuitySwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.ContinuitySwitch.TabIndex = 67;
			this.ContinuitySwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.ContinuitySwitch_StateChanged);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(16, 48);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 16);
			this.label6.TabIndex = 28;
			this.label6.Text = "Channel";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.groupBox35);
			this.panel3.Controls.Add(this.groupBox24);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.groupBox26);
			this.panel3.Controls.Add(this.groupBox27);
			this.panel3.Location = new System.Drawing.Point(330, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(233, 278);
			this.panel3.TabIndex = 25;
			// 
			// groupBox35
			// 
			this.groupBox35.Controls.Add(this.CapOptical);
			this.groupBox35.Controls.Add(this.CapBNC);
			this.groupBox35.Controls.Add(this.ConnectorOptical);
			this.groupBox35.Controls.Add(this.ConnectorBNC);
			this.groupBox35.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox35.Location = new System.Drawing.Point(24, 203);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Size = new System.Drawing.Size(183, 64);
			this.groupBox35.TabIndex = 33;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "Connector";
			// 
			// CapOptical
			// 
			this.CapOptical.AutoSize = true;
			this.CapOptical.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CapOptical.Location = new System.Drawing.Point(75, 40);
			this.CapOptical.Name = "CapOptical";
			this.CapOptical.Size = new System.Drawing.Size(50, 20);
			this.CapOptical.TabIndex = 3;
			this.CapOptical.Text = "Cap";
			this.CapOptical.UseVisualStyleBackColor = true;
			this.CapOptical.Click += new System.EventHandler(this.CapOptical_Click);
			// 
			// CapBNC
			// 
			this.CapBNC.AutoSize = true;
			this.CapBNC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CapBNC.Location = new System.Drawing.Point(11, 40);
			this.CapBNC.Name = "CapBNC";
			this.CapBNC.Size = new System.Drawing.Size(50, 20);
			this.CapBNC.TabIndex = 2;
			this.CapBNC.Text = "Cap";
			this.CapBNC.UseVisualStyleBackColor = true;
			this.CapBNC.Click += new System.EventHandler(this.CapBNC_Click);
			// 
			// ConnectorOptical
			// 
			this.ConnectorOptical.AccessibleDescription = "2";
			this.ConnectorOptical.AutoSize = true;
			this.ConnectorOptical.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConnectorOptical.Location = new System.Drawing.Point(75, 20);
			this.ConnectorOptical.Name = "ConnectorOptical";
			this.ConnectorOptical.Size = new System.Drawing.Size(67, 20);
			this.ConnectorOptical.TabIndex = 1;
			this.ConnectorOptical.TabStop = true;
			this.ConnectorOptical.Text = "Optical";
			this.ConnectorOptical.UseVisualStyleBackColor = true;
			this.ConnectorOptical.Click += new System.EventHandler(this.Connector_CheckedChanged);
			// 
			// ConnectorBNC
			// 
			this.ConnectorBNC.AccessibleDescription = "1";
			this.ConnectorBNC.AutoSize = true;
			this.ConnectorBNC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConnectorBNC.Location = new System.Drawing.Point(11, 19);
			this.ConnectorBNC.Name = "ConnectorBNC";
			this.ConnectorBNC.Size = new System.Drawing.Size(53, 20);
			this.ConnectorBNC.TabIndex = 0;
			this.ConnectorBNC.TabStop = true;
			this.ConnectorBNC.Text = "BNC";
			this.ConnectorBNC.UseVisualStyleBackColor = true;
			this.ConnectorBNC.Click += new System.EventHandler(this.Connector_CheckedChanged);
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.FallingEdgeRadioButton);
			this.groupBox24.Controls.Add(this.RisingEdgeRadioButton);
			this.groupBox24.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox24.Location = new System.Drawing.Point(25, 82);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(182, 64);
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
			this.label2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(152, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "TRIGger";
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.TriggerSourceCombo);
			this.groupBox26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox26.Location = new System.Drawing.Point(25, 26);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(182, 56);
			this.groupBox26.TabIndex = 7;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "Source";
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
            "External Start-Stop",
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
			this.groupBox27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox27.Location = new System.Drawing.Point(25, 146);
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.Size = new System.Drawing.Size(182, 56);
			this.groupBox27.TabIndex = 29;
			this.groupBox27.TabStop = false;
			this.groupBox27.Text = "Trigger Points";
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
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.groupBox34);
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
			// groupBox34
			// 
			this.groupBox34.Controls.Add(this.ProgGainCombo);
			this.groupBox34.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox34.Location = new System.Drawing.Point(8, 392);
			this.groupBox34.Name = "groupBox34";
			this.groupBox34.Size = new System.Drawing.Size(160, 64);
			this.groupBox34.TabIndex = 29;
			this.groupBox34.TabStop = false;
			this.groupBox34.Text = "Prog Gain";
			// 
			// ProgGainCombo
			// 
			this.ProgGainCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ProgGainCombo.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16",
            "32",
            "64",
            "128"});
			this.ProgGainCombo.Location = new System.Drawing.Point(8, 24);
			this.ProgGainCombo.Name = "ProgGainCombo";
			this.ProgGainCombo.Size = new System.Drawing.Size(112, 26);
			this.ProgGainCombo.TabIndex = 32;
			this.ProgGainCombo.SelectedIndexChanged += new System.EventHandler(this.ProgGainCombo_SelectedIndexChanged);
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.SubsamplesInput);
			this.groupBox28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.SubsamplesInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SubsamplesInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SubsamplesInput.Location = new System.Drawing.Point(8, 24);
			this.SubsamplesInput.Name = "SubsamplesInput";
			this.SubsamplesInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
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
			// groupBox29
			// 
			this.groupBox29.Controls.Add(this.label41);
			this.groupBox29.Controls.Add(this.IntegrationPeriodCombo);
			this.groupBox29.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox29.Location = new System.Drawing.Point(8, 32);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(160, 64);
			this.groupBox29.TabIndex = 11;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "Integration Period";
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
			this.groupBox30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox30.Location = new System.Drawing.Point(8, 104);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(160, 64);
			this.groupBox30.TabIndex = 11;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "Range";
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
			this.groupBox31.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			// groupBox32
			// 
			this.groupBox32.Controls.Add(this.label49);
			this.groupBox32.Controls.Add(this.CapacitorCombo);
			this.groupBox32.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox32.Location = new System.Drawing.Point(8, 320);
			this.groupBox32.Name = "groupBox32";
			this.groupBox32.Size = new System.Drawing.Size(160, 64);
			this.groupBox32.TabIndex = 11;
			this.groupBox32.TabStop = false;
			this.groupBox32.Text = "Capacitor";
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
			// ExternalBiasGroup
			// 
			this.ExternalBiasGroup.Controls.Add(this.ExternalBias);
			this.ExternalBiasGroup.Controls.Add(this.label40);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasReadback);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMaxLabel);
			this.ExternalBiasGroup.Controls.Add(this.label51);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMax);
			this.ExternalBiasGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.ExternalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExternalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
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
			this.ExternalBiasReadback.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExternalBiasReadback.ForeColor = System.Drawing.Color.Lime;
			this.ExternalBiasReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBiasReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ExternalBiasReadback.Location = new System.Drawing.Point(8, 144);
			this.ExternalBiasReadback.Name = "ExternalBiasReadback";
			this.ExternalBiasReadback.Size = new System.Drawing.Size(88, 26);
			this.ExternalBiasReadback.TabIndex = 38;
			this.ExternalBiasReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ExternalBiasMaxLabel
			// 
			this.ExternalBiasMaxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.label51.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.ExternalBiasMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExternalBiasMax.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.ExternalBiasMax.Location = new System.Drawing.Point(8, 56);
			this.ExternalBiasMax.Name = "ExternalBiasMax";
			this.ExternalBiasMax.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.ExternalBiasMax.Size = new System.Drawing.Size(88, 26);
			this.ExternalBiasMax.TabIndex = 36;
			this.ExternalBiasMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ExternalBiasMax.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ExternalBiasMax_AfterChangeValue);
			this.ExternalBiasMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.label5.Location = new System.Drawing.Point(8, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 16);
			this.label5.TabIndex = 14;
			this.label5.Text = "Set Value";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PCTVal
			// 
			this.PCTVal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PCTVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
			this.PCTVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.PCTVal.Location = new System.Drawing.Point(608, 120);
			this.PCTVal.Name = "PCTVal";
			this.PCTVal.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PCTVal.Range = new NationalInstruments.UI.Range(0D, 1D);
			this.PCTVal.Size = new System.Drawing.Size(72, 25);
			this.PCTVal.TabIndex = 89;
			this.PCTVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.groupBox22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox22.Location = new System.Drawing.Point(568, 32);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(224, 64);
			this.groupBox22.TabIndex = 87;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "IO Mode";
			// 
			// IOModeSingleRadioButton
			// 
			this.IOModeSingleRadioButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IOModeSingleRadioButton.Location = new System.Drawing.Point(16, 24);
			this.IOModeSingleRadioButton.Name = "IOModeSingleRadioButton";
			this.IOModeSingleRadioButton.Size = new System.Drawing.Size(80, 32);
			this.IOModeSingleRadioButton.TabIndex = 26;
			this.IOModeSingleRadioButton.Text = "Single";
			// 
			// IOModeDataStreamRadioButton
			// 
			this.IOModeDataStreamRadioButton.Checked = true;
			this.IOModeDataStreamRadioButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IOModeDataStreamRadioButton.Location = new System.Drawing.Point(96, 24);
			this.IOModeDataStreamRadioButton.Name = "IOModeDataStreamRadioButton";
			this.IOModeDataStreamRadioButton.Size = new System.Drawing.Size(120, 32);
			this.IOModeDataStreamRadioButton.TabIndex = 27;
			this.IOModeDataStreamRadioButton.TabStop = true;
			this.IOModeDataStreamRadioButton.Text = "Data Stream";
			// 
			// groupBox33
			// 
			this.groupBox33.Controls.Add(this.label18);
			this.groupBox33.Controls.Add(this.RelayActuatedSwitch);
			this.groupBox33.Controls.Add(this.label17);
			this.groupBox33.Controls.Add(this.ActuatorBLED);
			this.groupBox33.Controls.Add(this.RelayActuatedLED);
			this.groupBox33.Controls.Add(this.ActuatorALED);
			this.groupBox33.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox33.Location = new System.Drawing.Point(574, 5);
			this.groupBox33.Name = "groupBox33";
			this.groupBox33.Size = new System.Drawing.Size(134, 72);
			this.groupBox33.TabIndex = 90;
			this.groupBox33.TabStop = false;
			this.groupBox33.Text = "Actuator";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(76, 43);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 16);
			this.label18.TabIndex = 71;
			this.label18.Text = "Out";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RelayActuatedSwitch
			// 
			this.RelayActuatedSwitch.Location = new System.Drawing.Point(2, 22);
			this.RelayActuatedSwitch.Name = "RelayActuatedSwitch";
			this.RelayActuatedSwitch.Size = new System.Drawing.Size(56, 40);
			this.RelayActuatedSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.RelayActuatedSwitch.TabIndex = 63;
			this.RelayActuatedSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.RelayActuatedSwitch_StateChanged);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(88, 23);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(20, 16);
			this.label17.TabIndex = 69;
			this.label17.Text = "In";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ActuatorBLED
			// 
			this.ActuatorBLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ActuatorBLED.Location = new System.Drawing.Point(108, 43);
			this.ActuatorBLED.Name = "ActuatorBLED";
			this.ActuatorBLED.OffColor = System.Drawing.Color.DarkGray;
			this.ActuatorBLED.Size = new System.Drawing.Size(24, 24);
			this.ActuatorBLED.TabIndex = 70;
			// 
			// RelayActuatedLED
			// 
			this.RelayActuatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.RelayActuatedLED.Location = new System.Drawing.Point(54, 32);
			this.RelayActuatedLED.Name = "RelayActuatedLED";
			this.RelayActuatedLED.OffColor = System.Drawing.Color.DarkGray;
			this.RelayActuatedLED.Size = new System.Drawing.Size(24, 24);
			this.RelayActuatedLED.TabIndex = 8;
			// 
			// ActuatorALED
			// 
			this.ActuatorALED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ActuatorALED.Location = new System.Drawing.Point(108, 23);
			this.ActuatorALED.Name = "ActuatorALED";
			this.ActuatorALED.OffColor = System.Drawing.Color.DarkGray;
			this.ActuatorALED.Size = new System.Drawing.Size(24, 24);
			this.ActuatorALED.TabIndex = 65;
			// 
			// Scope
			// 
			this.Scope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Scope.displayMode = PrivoVan.Screen_Controls.valbezaScope.DisplayMode.Standard;
			this.Scope.Location = new System.Drawing.Point(1, 0);
			this.Scope.Name = "Scope";
			this.Scope.Size = new System.Drawing.Size(561, 487);
			this.Scope.TabIndex = 91;
			// 
			// MessageTrigger
			// 
			this.MessageTrigger.BackColor = System.Drawing.Color.White;
			this.MessageTrigger.Image = ((System.Drawing.Image)(resources.GetObject("MessageTrigger.Image")));
			this.MessageTrigger.Location = new System.Drawing.Point(861, 60);
			this.MessageTrigger.Name = "MessageTrigger";
			this.MessageTrigger.Size = new System.Drawing.Size(25, 23);
			this.MessageTrigger.TabIndex = 93;
			this.MessageTrigger.UseVisualStyleBackColor = false;
			this.MessageTrigger.Click += new System.EventHandler(this.MessageTrigger_Click);
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.label23);
			this.panel4.Controls.Add(this.label22);
			this.panel4.Controls.Add(this.Sw1TimeBackReadback);
			this.panel4.Controls.Add(this.Sw1TimeBackInput);
			this.panel4.Controls.Add(this.Sw1TimeFrontReadback);
			this.panel4.Controls.Add(this.Sw1TimeFrontInput);
			this.panel4.Controls.Add(this.label21);
			this.panel4.Controls.Add(this.label14);
			this.panel4.Controls.Add(this.BigCapGainLabel2);
			this.panel4.Controls.Add(this.SmallCapGainLabel2);
			this.panel4.Controls.Add(this.SettleTimeReadback0);
			this.panel4.Controls.Add(this.label7);
			this.panel4.Controls.Add(this.label33);
			this.panel4.Controls.Add(this.SettleTimeReadback1);
			this.panel4.Controls.Add(this.ResetTimeReadback0);
			this.panel4.Controls.Add(this.ResetTimeReadback1);
			this.panel4.Controls.Add(this.SetupTimeInput);
			this.panel4.Controls.Add(this.SettleTimeInput);
			this.panel4.Controls.Add(this.label8);
			this.panel4.Controls.Add(this.ResetTimeInput);
			this.panel4.Controls.Add(this.SetupTimeReadback);
			this.panel4.Controls.Add(this.label10);
			this.panel4.Controls.Add(this.label13);
			this.panel4.Location = new System.Drawing.Point(330, 290);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(233, 182);
			this.panel4.TabIndex = 28;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(173, 151);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(50, 16);
			this.label23.TabIndex = 127;
			this.label23.Text = "(Width)";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(173, 128);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(50, 16);
			this.label22.TabIndex = 126;
			this.label22.Text = "(Offset)";
			// 
			// Sw1TimeBackReadback
			// 
			this.Sw1TimeBackReadback.BackColor = System.Drawing.Color.Black;
			this.Sw1TimeBackReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Sw1TimeBackReadback.ForeColor = System.Drawing.Color.Lime;
			this.Sw1TimeBackReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeBackReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Sw1TimeBackReadback.Location = new System.Drawing.Point(112, 150);
			this.Sw1TimeBackReadback.Name = "Sw1TimeBackReadback";
			this.Sw1TimeBackReadback.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.Sw1TimeBackReadback.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeBackReadback.TabIndex = 125;
			this.Sw1TimeBackReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Sw1TimeBackInput
			// 
			this.Sw1TimeBackInput.BackColor = System.Drawing.Color.White;
			this.Sw1TimeBackInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Sw1TimeBackInput.ForeColor = System.Drawing.Color.Black;
			this.Sw1TimeBackInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeBackInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.Sw1TimeBackInput.Location = new System.Drawing.Point(58, 150);
			this.Sw1TimeBackInput.Name = "Sw1TimeBackInput";
			this.Sw1TimeBackInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.Sw1TimeBackInput.Range = new NationalInstruments.UI.Range(0D, 255D);
			this.Sw1TimeBackInput.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeBackInput.TabIndex = 124;
			this.Sw1TimeBackInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Sw1TimeBackInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Sw1TimeBackInput_AfterChangeValue);
			// 
			// Sw1TimeFrontReadback
			// 
			this.Sw1TimeFrontReadback.BackColor = System.Drawing.Color.Black;
			this.Sw1TimeFrontReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Sw1TimeFrontReadback.ForeColor = System.Drawing.Color.Lime;
			this.Sw1TimeFrontReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeFrontReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Sw1TimeFrontReadback.Location = new System.Drawing.Point(112, 125);
			this.Sw1TimeFrontReadback.Name = "Sw1TimeFrontReadback";
			this.Sw1TimeFrontReadback.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeFrontReadback.TabIndex = 123;
			this.Sw1TimeFrontReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Sw1TimeFrontInput
			// 
			this.Sw1TimeFrontInput.BackColor = System.Drawing.Color.White;
			this.Sw1TimeFrontInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Sw1TimeFrontInput.ForeColor = System.Drawing.Color.Black;
			this.Sw1TimeFrontInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.Sw1TimeFrontInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.Sw1TimeFrontInput.Location = new System.Drawing.Point(58, 125);
			this.Sw1TimeFrontInput.Name = "Sw1TimeFrontInput";
			this.Sw1TimeFrontInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.Sw1TimeFrontInput.Range = new NationalInstruments.UI.Range(-100D, 100D);
			this.Sw1TimeFrontInput.Size = new System.Drawing.Size(53, 22);
			this.Sw1TimeFrontInput.TabIndex = 122;
			this.Sw1TimeFrontInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Sw1TimeFrontInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Sw1TimeFrontInput_AfterChangeValue);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(6, 130);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(40, 35);
			this.label21.TabIndex = 121;
			this.label21.Text = "SW1 Time";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.Location = new System.Drawing.Point(8, 20);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(44, 22);
			this.label14.TabIndex = 120;
			this.label14.Text = "T(uS)";
			// 
			// BigCapGainLabel2
			// 
			this.BigCapGainLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BigCapGainLabel2.Location = new System.Drawing.Point(166, 16);
			this.BigCapGainLabel2.Name = "BigCapGainLabel2";
			this.BigCapGainLabel2.Size = new System.Drawing.Size(53, 16);
			this.BigCapGainLabel2.TabIndex = 119;
			this.BigCapGainLabel2.Text = "Large";
			this.BigCapGainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SmallCapGainLabel2
			// 
			this.SmallCapGainLabel2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SmallCapGainLabel2.Location = new System.Drawing.Point(112, 16);
			this.SmallCapGainLabel2.Name = "SmallCapGainLabel2";
			this.SmallCapGainLabel2.Size = new System.Drawing.Size(53, 16);
			this.SmallCapGainLabel2.TabIndex = 117;
			this.SmallCapGainLabel2.Text = "Small";
			this.SmallCapGainLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SettleTimeReadback0
			// 
			this.SettleTimeReadback0.BackColor = System.Drawing.Color.Black;
			this.SettleTimeReadback0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettleTimeReadback0.ForeColor = System.Drawing.Color.Lime;
			this.SettleTimeReadback0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SettleTimeReadback0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.SettleTimeReadback0.Location = new System.Drawing.Point(112, 64);
			this.SettleTimeReadback0.Name = "SettleTimeReadback0";
			this.SettleTimeReadback0.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.SettleTimeReadback0.Size = new System.Drawing.Size(53, 22);
			this.SettleTimeReadback0.TabIndex = 107;
			this.SettleTimeReadback0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(7, 42);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 22);
			this.label7.TabIndex = 106;
			this.label7.Text = "Reset";
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(64, 16);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(42, 16);
			this.label33.TabIndex = 116;
			this.label33.Text = "Cmd";
			// 
			// SettleTimeReadback1
			// 
			this.SettleTimeReadback1.BackColor = System.Drawing.Color.Black;
			this.SettleTimeReadback1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettleTimeReadback1.ForeColor = System.Drawing.Color.Lime;
			this.SettleTimeReadback1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SettleTimeReadback1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.SettleTimeReadback1.Location = new System.Drawing.Point(166, 64);
			this.SettleTimeReadback1.Name = "SettleTimeReadback1";
			this.SettleTimeReadback1.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.SettleTimeReadback1.Size = new System.Drawing.Size(53, 22);
			this.SettleTimeReadback1.TabIndex = 112;
			this.SettleTimeReadback1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ResetTimeReadback0
			// 
			this.ResetTimeReadback0.BackColor = System.Drawing.Color.Black;
			this.ResetTimeReadback0.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ResetTimeReadback0.ForeColor = System.Drawing.Color.Lime;
			this.ResetTimeReadback0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ResetTimeReadback0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ResetTimeReadback0.Location = new System.Drawing.Point(112, 40);
			this.ResetTimeReadback0.Name = "ResetTimeReadback0";
			this.ResetTimeReadback0.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.ResetTimeReadback0.Size = new System.Drawing.Size(53, 22);
			this.ResetTimeReadback0.TabIndex = 105;
			this.ResetTimeReadback0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ResetTimeReadback1
			// 
			this.ResetTimeReadback1.BackColor = System.Drawing.Color.Black;
			this.ResetTimeReadback1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ResetTimeReadback1.ForeColor = System.Drawing.Color.Lime;
			this.ResetTimeReadback1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ResetTimeReadback1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ResetTimeReadback1.Location = new System.Drawing.Point(166, 40);
			this.ResetTimeReadback1.Name = "ResetTimeReadback1";
			this.ResetTimeReadback1.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.ResetTimeReadback1.Size = new System.Drawing.Size(53, 22);
			this.ResetTimeReadback1.TabIndex = 111;
			this.ResetTimeReadback1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// SetupTimeInput
			// 
			this.SetupTimeInput.BackColor = System.Drawing.Color.White;
			this.SetupTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SetupTimeInput.ForeColor = System.Drawing.Color.Black;
			this.SetupTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SetupTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.SetupTimeInput.Location = new System.Drawing.Point(58, 100);
			this.SetupTimeInput.Name = "SetupTimeInput";
			this.SetupTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.SetupTimeInput.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.SetupTimeInput.Size = new System.Drawing.Size(53, 22);
			this.SetupTimeInput.TabIndex = 115;
			this.SetupTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SetupTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SetupTimeInput_AfterChangeValue);
			// 
			// SettleTimeInput
			// 
			this.SettleTimeInput.BackColor = System.Drawing.Color.White;
			this.SettleTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettleTimeInput.ForeColor = System.Drawing.Color.Black;
			this.SettleTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SettleTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.SettleTimeInput.Location = new System.Drawing.Point(58, 64);
			this.SettleTimeInput.Name = "SettleTimeInput";
			this.SettleTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.SettleTimeInput.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.SettleTimeInput.Size = new System.Drawing.Size(53, 22);
			this.SettleTimeInput.TabIndex = 114;
			this.SettleTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SettleTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.SettleTimeInput_AfterChangeValue);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(6, 102);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(44, 16);
			this.label8.TabIndex = 110;
			this.label8.Text = "Setup";
			// 
			// ResetTimeInput
			// 
			this.ResetTimeInput.BackColor = System.Drawing.Color.White;
			this.ResetTimeInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ResetTimeInput.ForeColor = System.Drawing.Color.Black;
			this.ResetTimeInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ResetTimeInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
			this.ResetTimeInput.Location = new System.Drawing.Point(58, 40);
			this.ResetTimeInput.Name = "ResetTimeInput";
			this.ResetTimeInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.ResetTimeInput.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.ResetTimeInput.Size = new System.Drawing.Size(53, 22);
			this.ResetTimeInput.TabIndex = 113;
			this.ResetTimeInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ResetTimeInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ResetTimeInput_AfterChangeValue);
			// 
			// SetupTimeReadback
			// 
			this.SetupTimeReadback.BackColor = System.Drawing.Color.Black;
			this.SetupTimeReadback.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SetupTimeReadback.ForeColor = System.Drawing.Color.Lime;
			this.SetupTimeReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.SetupTimeReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.SetupTimeReadback.Location = new System.Drawing.Point(112, 100);
			this.SetupTimeReadback.Name = "SetupTimeReadback";
			this.SetupTimeReadback.Range = new NationalInstruments.UI.Range(0D, 65535D);
			this.SetupTimeReadback.Size = new System.Drawing.Size(53, 22);
			this.SetupTimeReadback.TabIndex = 109;
			this.SetupTimeReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(6, 66);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(42, 21);
			this.label10.TabIndex = 108;
			this.label10.Text = "Settle";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(152, 23);
			this.label13.TabIndex = 9;
			this.label13.Text = "RESet";
			// 
			// valbeZa_I3200BoardTester1
			// 
			this.valbeZa_I3200BoardTester1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.valbeZa_I3200BoardTester1.Enabled = false;
			this.valbeZa_I3200BoardTester1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valbeZa_I3200BoardTester1.Location = new System.Drawing.Point(2, 56);
			this.valbeZa_I3200BoardTester1.Name = "valbeZa_I3200BoardTester1";
			this.valbeZa_I3200BoardTester1.Size = new System.Drawing.Size(885, 372);
			this.valbeZa_I3200BoardTester1.TabIndex = 0;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Arial", 12F);
			this.label19.Location = new System.Drawing.Point(232, 12);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(115, 18);
			this.label19.TabIndex = 3;
			this.label19.Text = "Available M10s";
			// 
			// AvailableM10Combo
			// 
			this.AvailableM10Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AvailableM10Combo.FormattingEnabled = true;
			this.AvailableM10Combo.Location = new System.Drawing.Point(353, 11);
			this.AvailableM10Combo.Name = "AvailableM10Combo";
			this.AvailableM10Combo.Size = new System.Drawing.Size(182, 24);
			this.AvailableM10Combo.TabIndex = 2;
			this.AvailableM10Combo.SelectedIndexChanged += new System.EventHandler(this.AvailableM10Combo_SelectedIndexChanged);
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Arial", 12F);
			this.label20.Location = new System.Drawing.Point(552, 11);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(113, 18);
			this.label20.TabIndex = 5;
			this.label20.Text = "Available B10s";
			// 
			// AvailableB10Combo
			// 
			this.AvailableB10Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AvailableB10Combo.FormattingEnabled = true;
			this.AvailableB10Combo.Location = new System.Drawing.Point(671, 10);
			this.AvailableB10Combo.Name = "AvailableB10Combo";
			this.AvailableB10Combo.Size = new System.Drawing.Size(182, 24);
			this.AvailableB10Combo.TabIndex = 4;
			this.AvailableB10Combo.SelectedIndexChanged += new System.EventHandler(this.AvailableB10Combo_SelectedIndexChanged);
			// 
			// FastModeLED
			// 
			this.FastModeLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.FastModeLED.Location = new System.Drawing.Point(792, 42);
			this.FastModeLED.Name = "FastModeLED";
			this.FastModeLED.Size = new System.Drawing.Size(24, 24);
			this.FastModeLED.TabIndex = 94;
			// 
			// label66
			// 
			this.label66.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label66.Location = new System.Drawing.Point(816, 41);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 22);
			this.label66.TabIndex = 95;
			this.label66.Text = "Fast Mode";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VALBEZA_I3200BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(915, 602);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IDLabelText = "I3200 Electrometer";
			this.Name = "VALBEZA_I3200BoardUI";
			this.Text = "I3200 Electrometer";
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
			((System.ComponentModel.ISupportInitialize)(this.GatedLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
			this.groupBox25.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).EndInit();
			this.groupBox211.ResumeLayout(false);
			this.DataDisplayGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current5)).EndInit();
			this.groupBox13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Current12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Time1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
			this.panel5.ResumeLayout(false);
			this.groupBox23.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).EndInit();
			this.groupBox19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CalGain6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated7LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated6LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated5LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated4LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated3LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated2LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated1LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated12LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated8LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated10LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated11LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated14LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalGain15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated15LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated9LED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Calibrated13LED)).EndInit();
			this.groupBox20.ResumeLayout(false);
			this.groupBox21.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ContinuityLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ContinuitySwitch)).EndInit();
			this.panel3.ResumeLayout(false);
			this.groupBox35.ResumeLayout(false);
			this.groupBox35.PerformLayout();
			this.groupBox24.ResumeLayout(false);
			this.groupBox26.ResumeLayout(false);
			this.groupBox27.ResumeLayout(false);
			this.groupBox27.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBox34.ResumeLayout(false);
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
			this.groupBox33.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedSwitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorBLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorALED)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeBackInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Sw1TimeFrontInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeReadback1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeReadback1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SettleTimeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ResetTimeInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SetupTimeReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
