/*
 * Builds the F100 form's controls, adjusts inherited ones and hooks their events to this class's
 * handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;
using System.Threading;
using NationalInstruments.Analysis.Math;
using System.Diagnostics;
using System.IO;
using PrivoVan.Screen_Controls;

namespace PrivoVan 
{
	public partial class VALBEZA_F100BoardUI : PrivoVan.VALBEZABoardUI
	{
		/// <summary>
		/// Layout stays suspended while properties are set, then all of it resumes at the end in
		/// one pass.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_F100BoardUI));
			this.MainPage = new System.Windows.Forms.TabPage();
			this.Current1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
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
			this.ModeSelectCombo = new System.Windows.Forms.ComboBox();
			this.ExternalBias = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label40 = new System.Windows.Forms.Label();
			this.ExternalBiasReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.ScalingSelectCombo = new System.Windows.Forms.ComboBox();
			this.groupBox211 = new System.Windows.Forms.GroupBox();
			this.AveragingSelectCombo = new System.Windows.Forms.ComboBox();
			this.ResetAverageButton = new System.Windows.Forms.Button();
			this.DataDisplayGroupBox = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label35 = new System.Windows.Forms.Label();
			this.TriggerCount = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.ClearZeroButton = new System.Windows.Forms.Button();
			this.ZeroedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.ZeroButton = new System.Windows.Forms.Button();
			this.groupBox116 = new System.Windows.Forms.GroupBox();
			this.TriggerSourceCombo = new System.Windows.Forms.ComboBox();
			this.ExternalBiasGroup = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ExternalBiasMaxLabel = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.ExternalBiasMax = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.TriggeringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label12 = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.TrimOffset = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.PeriodCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.label41 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox30 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.RangeText = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.RangePga = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.RangeResistor = new System.Windows.Forms.Label();
			this.RangeCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.ChargeRateMonitor = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox2114 = new System.Windows.Forms.GroupBox();
			this.FallingEdgeRadioButton = new System.Windows.Forms.RadioButton();
			this.RisingEdgeRadioButton = new System.Windows.Forms.RadioButton();
			this.label1144 = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.TriggerPointsInfiniteButton = new System.Windows.Forms.Button();
			this.TriggerPointsInput = new PrivoVan.Screen_Controls.InfiniteUINT32Input();
			this.CalibrationRecallButton = new System.Windows.Forms.Button();
			this.CalibrationSaveButton = new System.Windows.Forms.Button();
			this.Cal0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.CalibrateButton = new System.Windows.Forms.Button();
			this.CalCurrentLED = new NationalInstruments.UI.WindowsForms.Led();
			this.CalCurrentSwitch = new NationalInstruments.UI.WindowsForms.Switch();
			this.panel5 = new System.Windows.Forms.Panel();
			this.CalibrationClearButton = new System.Windows.Forms.Button();
			this.label58 = new System.Windows.Forms.Label();
			this.CalOffsetGroup = new System.Windows.Forms.GroupBox();
			this.Cal15 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led8 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal14 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led9 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal13 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led10 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal12 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led11 = new NationalInstruments.UI.WindowsForms.Led();
			this.led13 = new NationalInstruments.UI.WindowsForms.Led();
			this.led15 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal11 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led12 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal10 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Cal9 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led14 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal8 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Cal7 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led7 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal6 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led6 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal5 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led5 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led4 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led3 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led2 = new NationalInstruments.UI.WindowsForms.Led();
			this.Cal1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.led1 = new NationalInstruments.UI.WindowsForms.Led();
			this.led0 = new NationalInstruments.UI.WindowsForms.Led();
			this.groupBox2113 = new System.Windows.Forms.GroupBox();
			this.InternalCalSourceRadioButton = new System.Windows.Forms.RadioButton();
			this.ExternalCalSourceRadioButton = new System.Windows.Forms.RadioButton();
			this.CalGainGroup = new System.Windows.Forms.GroupBox();
			this.GainCal = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.GainLed = new NationalInstruments.UI.WindowsForms.Led();
			this.label29 = new System.Windows.Forms.Label();
			this.PCTVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox2115 = new System.Windows.Forms.GroupBox();
			this.GatedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label54 = new System.Windows.Forms.Label();
			this.groupBox33 = new System.Windows.Forms.GroupBox();
			this.ActuatorBLED = new NationalInstruments.UI.WindowsForms.Led();
			this.ActuatorALED = new NationalInstruments.UI.WindowsForms.Led();
			this.RelayActuatedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.RelayActuatedSwitch = new NationalInstruments.UI.WindowsForms.Switch();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox2110 = new System.Windows.Forms.GroupBox();
			this.RangeIndexLabel = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.RangeReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
			this.MessageTrigger = new System.Windows.Forms.Button();
			this.valbeZa_F100BoardTester1 = new VALBEZA_F100BoardTester();
			this.label19 = new System.Windows.Forms.Label();
			this.AvailableM10Combo = new System.Windows.Forms.ComboBox();
			this.CombineBox = new System.Windows.Forms.GroupBox();
			this.CombineLED = new NationalInstruments.UI.WindowsForms.Led();
			this.Combine = new NationalInstruments.UI.WindowsForms.Switch();
			this.label7 = new System.Windows.Forms.Label();
			this.EnhancedMode = new System.Windows.Forms.Panel();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.BeamDetectTimeDown = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.BeamDetectTimeUp = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.BeamDetectLevel = new NationalInstruments.UI.WindowsForms.NumericEdit();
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
			((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
			this.panel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).BeginInit();
			this.groupBox211.SuspendLayout();
			this.DataDisplayGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
			this.groupBox116.SuspendLayout();
			this.ExternalBiasGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
			this.panel2.SuspendLayout();
			this.groupBox20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TrimOffset)).BeginInit();
			this.groupBox19.SuspendLayout();
			this.groupBox30.SuspendLayout();
			this.groupBox18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChargeRateMonitor)).BeginInit();
			this.panel3.SuspendLayout();
			this.groupBox2114.SuspendLayout();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Cal0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).BeginInit();
			this.panel5.SuspendLayout();
			this.CalOffsetGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Cal15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.led0)).BeginInit();
			this.groupBox2113.SuspendLayout();
			this.CalGainGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GainCal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GainLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PCTVal)).BeginInit();
			this.groupBox2115.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GatedLED)).BeginInit();
			this.groupBox33.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorALED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedSwitch)).BeginInit();
			this.groupBox2110.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RangeReadback)).BeginInit();
			this.CombineBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CombineLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Combine)).BeginInit();
			this.EnhancedMode.SuspendLayout();
			this.groupBox22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BeamDetectTimeDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BeamDetectTimeUp)).BeginInit();
			this.groupBox21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.BeamDetectLevel)).BeginInit();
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
			this.CommunicationBar.Location = new System.Drawing.Point(508, 12);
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
			this.label42.Location = new System.Drawing.Point(436, 12);
			// 
			// JaggedEdgePanel
			// 
			this.JaggedEdgePanel.Size = new System.Drawing.Size(564, 16);
			// 
			// PagesTabControl
			// 
			this.PagesTabControl.Size = new System.Drawing.Size(900, 474);
			this.PagesTabControl.Text = "";
			// 
			// TimeoutErrorLED
			// 
			this.TimeoutErrorLED.Location = new System.Drawing.Point(820, 9);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(849, 9);
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Text = "F100 Faraday Controller";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.CombineBox);
			this.MainTabPage.Controls.Add(this.MessageTrigger);
			this.MainTabPage.Controls.Add(this.Scope);
			this.MainTabPage.Controls.Add(this.groupBox2110);
			this.MainTabPage.Controls.Add(this.groupBox33);
			this.MainTabPage.Controls.Add(this.GatedLED);
			this.MainTabPage.Controls.Add(this.TriggeringLED);
			this.MainTabPage.Controls.Add(this.MeasuringLED);
			this.MainTabPage.Controls.Add(this.label54);
			this.MainTabPage.Controls.Add(this.groupBox2115);
			this.MainTabPage.Controls.Add(this.label12);
			this.MainTabPage.Controls.Add(this.label61);
			this.MainTabPage.Controls.Add(this.InitiateButton);
			this.MainTabPage.Controls.Add(this.AbortButton);
			this.MainTabPage.Controls.Add(this.groupBox211);
			this.MainTabPage.Controls.Add(this.DataDisplayGroupBox);
			this.MainTabPage.ForeColor = System.Drawing.Color.Black;
			this.MainTabPage.Size = new System.Drawing.Size(892, 438);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Controls.Add(this.EnhancedMode);
			this.DiagnosticTabPage.Controls.Add(this.panel5);
			this.DiagnosticTabPage.Controls.Add(this.panel3);
			this.DiagnosticTabPage.Controls.Add(this.panel2);
			this.DiagnosticTabPage.Size = new System.Drawing.Size(892, 438);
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
			this.tabPage1.Size = new System.Drawing.Size(892, 438);
			// 
			// tabPage2
			// 
			this.tabPage2.Size = new System.Drawing.Size(892, 438);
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
			this.ErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ErrorLabel.Location = new System.Drawing.Point(16, 525);
			this.ErrorLabel.Size = new System.Drawing.Size(640, 23);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(775, 8);
			// 
			// PendingLED
			// 
			this.PendingLED.Location = new System.Drawing.Point(746, 8);
			// 
			// ConnectedLED
			// 
			this.ConnectedLED.Location = new System.Drawing.Point(660, 8);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(689, 8);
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
			this.FactoryTab.Size = new System.Drawing.Size(892, 438);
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
			this.TestTab.Controls.Add(this.label19);
			this.TestTab.Controls.Add(this.AvailableM10Combo);
			this.TestTab.Controls.Add(this.valbeZa_F100BoardTester1);
			this.TestTab.Size = new System.Drawing.Size(892, 438);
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
			// Current1
			// 
			this.Current1.BackColor = System.Drawing.Color.Black;
			this.Current1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Current1.ForeColor = System.Drawing.Color.Lime;
			this.Current1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
			this.Current1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Current1.Location = new System.Drawing.Point(42, 47);
			this.Current1.Name = "Current1";
			this.Current1.Size = new System.Drawing.Size(128, 29);
			this.Current1.TabIndex = 19;
			this.Current1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// MeasuringLED
			// 
			this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.MeasuringLED.Location = new System.Drawing.Point(720, 8);
			this.MeasuringLED.Name = "MeasuringLED";
			this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
			this.MeasuringLED.TabIndex = 25;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label61.Location = new System.Drawing.Point(744, 8);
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
			this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InitiateButton.Location = new System.Drawing.Point(632, 16);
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
			this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AbortButton.Location = new System.Drawing.Point(632, 48);
			this.AbortButton.Name = "AbortButton";
			this.AbortButton.Size = new System.Drawing.Size(72, 24);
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
			this.TestLabel1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// ModeSelectCombo
			// 
			this.ModeSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ModeSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ModeSelectCombo.Items.AddRange(new object[] {
																 "Current"});
			this.ModeSelectCombo.Location = new System.Drawing.Point(8, 16);
			this.ModeSelectCombo.Name = "ModeSelectCombo";
			this.ModeSelectCombo.Size = new System.Drawing.Size(104, 27);
			this.ModeSelectCombo.TabIndex = 13;
			this.ModeSelectCombo.SelectedIndexChanged += new System.EventHandler(this.ModeSelectCombo_SelectedIndexChanged);
			// 
			// ExternalBias
			// 
			this.ExternalBias.BackColor = System.Drawing.Color.White;
			this.ExternalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.ExternalBias.Location = new System.Drawing.Point(8, 120);
			this.ExternalBias.Name = "ExternalBias";
			this.ExternalBias.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.ExternalBias.Size = new System.Drawing.Size(88, 26);
			this.ExternalBias.TabIndex = 37;
			this.ExternalBias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ExternalBias.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ExternalBias_AfterChangeValue);
			this.ExternalBias.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			// 
			// label40
			// 
			this.label40.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.ScalingSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox211.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox211.Location = new System.Drawing.Point(624, 234);
			this.groupBox211.Name = "groupBox211";
			this.groupBox211.Size = new System.Drawing.Size(200, 56);
			this.groupBox211.TabIndex = 8;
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
			this.AveragingSelectCombo.Location = new System.Drawing.Point(80, 24);
			this.AveragingSelectCombo.Name = "AveragingSelectCombo";
			this.AveragingSelectCombo.Size = new System.Drawing.Size(112, 23);
			this.AveragingSelectCombo.TabIndex = 27;
			this.AveragingSelectCombo.SelectedIndexChanged += new System.EventHandler(this.AveragingSelectCombo_SelectedIndexChanged);
			// 
			// ResetAverageButton
			// 
			this.ResetAverageButton.BackColor = System.Drawing.SystemColors.Control;
			this.ResetAverageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ResetAverageButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ResetAverageButton.Location = new System.Drawing.Point(8, 24);
			this.ResetAverageButton.Name = "ResetAverageButton";
			this.ResetAverageButton.Size = new System.Drawing.Size(64, 24);
			this.ResetAverageButton.TabIndex = 26;
			this.ResetAverageButton.Text = "Reset";
			this.ResetAverageButton.UseVisualStyleBackColor = false;
			this.ResetAverageButton.Click += new System.EventHandler(this.ResetAverageButton_Click);
			// 
			// DataDisplayGroupBox
			// 
			this.DataDisplayGroupBox.Controls.Add(this.pictureBox1);
			this.DataDisplayGroupBox.Controls.Add(this.label35);
			this.DataDisplayGroupBox.Controls.Add(this.TriggerCount);
			this.DataDisplayGroupBox.Controls.Add(this.Current1);
			this.DataDisplayGroupBox.Controls.Add(this.ModeSelectCombo);
			this.DataDisplayGroupBox.Controls.Add(this.ScalingSelectCombo);
			this.DataDisplayGroupBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DataDisplayGroupBox.Location = new System.Drawing.Point(624, 72);
			this.DataDisplayGroupBox.Name = "DataDisplayGroupBox";
			this.DataDisplayGroupBox.Size = new System.Drawing.Size(200, 110);
			this.DataDisplayGroupBox.TabIndex = 7;
			this.DataDisplayGroupBox.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.SlateBlue;
			this.pictureBox1.Location = new System.Drawing.Point(14, 50);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(23, 24);
			this.pictureBox1.TabIndex = 97;
			this.pictureBox1.TabStop = false;
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label35.Location = new System.Drawing.Point(34, 81);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(55, 22);
			this.label35.TabIndex = 96;
			this.label35.Text = "Triggers";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TriggerCount
			// 
			this.TriggerCount.BackColor = System.Drawing.Color.Silver;
			this.TriggerCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerCount.ForeColor = System.Drawing.Color.Black;
			this.TriggerCount.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.TriggerCount.Location = new System.Drawing.Point(94, 82);
			this.TriggerCount.Name = "TriggerCount";
			this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.TriggerCount.Size = new System.Drawing.Size(75, 21);
			this.TriggerCount.TabIndex = 95;
			this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ClearZeroButton
			// 
			this.ClearZeroButton.BackColor = System.Drawing.SystemColors.Control;
			this.ClearZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ClearZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClearZeroButton.Location = new System.Drawing.Point(88, 22);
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
			this.ZeroedLED.Location = new System.Drawing.Point(160, 22);
			this.ZeroedLED.Name = "ZeroedLED";
			this.ZeroedLED.Size = new System.Drawing.Size(24, 24);
			this.ZeroedLED.TabIndex = 64;
			// 
			// ZeroButton
			// 
			this.ZeroButton.BackColor = System.Drawing.SystemColors.Control;
			this.ZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ZeroButton.Location = new System.Drawing.Point(24, 22);
			this.ZeroButton.Name = "ZeroButton";
			this.ZeroButton.Size = new System.Drawing.Size(64, 24);
			this.ZeroButton.TabIndex = 24;
			this.ZeroButton.Text = "Set";
			this.ZeroButton.UseVisualStyleBackColor = false;
			this.ZeroButton.Click += new System.EventHandler(this.ZeroButton_Click);
			// 
			// groupBox116
			// 
			this.groupBox116.Controls.Add(this.TriggerSourceCombo);
			this.groupBox116.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.TriggerSourceCombo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			// ExternalBiasGroup
			// 
			this.ExternalBiasGroup.Controls.Add(this.ExternalBias);
			this.ExternalBiasGroup.Controls.Add(this.label40);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasReadback);
			this.ExternalBiasGroup.Controls.Add(this.label2);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMaxLabel);
			this.ExternalBiasGroup.Controls.Add(this.label51);
			this.ExternalBiasGroup.Controls.Add(this.ExternalBiasMax);
			this.ExternalBiasGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBiasGroup.Location = new System.Drawing.Point(181, 27);
			this.ExternalBiasGroup.Name = "ExternalBiasGroup";
			this.ExternalBiasGroup.Size = new System.Drawing.Size(128, 177);
			this.ExternalBiasGroup.TabIndex = 8;
			this.ExternalBiasGroup.TabStop = false;
			this.ExternalBiasGroup.Text = "External Bias";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 14;
			this.label2.Text = "Set Value";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ExternalBiasMaxLabel
			// 
			this.ExternalBiasMaxLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.ExternalBiasMax.Location = new System.Drawing.Point(8, 56);
			this.ExternalBiasMax.Name = "ExternalBiasMax";
			this.ExternalBiasMax.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.ExternalBiasMax.Size = new System.Drawing.Size(88, 26);
			this.ExternalBiasMax.TabIndex = 36;
			this.ExternalBiasMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ExternalBiasMax.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ExternalBiasMax_AfterChangeValue);
			this.ExternalBiasMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			// 
			// TriggeringLED
			// 
			this.TriggeringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.TriggeringLED.Location = new System.Drawing.Point(720, 32);
			this.TriggeringLED.Name = "TriggeringLED";
			this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
			this.TriggeringLED.TabIndex = 47;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(744, 32);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 22);
			this.label12.TabIndex = 48;
			this.label12.Text = "Triggering";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "VALBEZA F100 Data Files(*.csv)|*.csv";
			this.saveFileDialog1.Title = "Save VALBEZA F100 Data File";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.groupBox20);
			this.panel2.Controls.Add(this.groupBox19);
			this.panel2.Controls.Add(this.label16);
			this.panel2.Controls.Add(this.ExternalBiasGroup);
			this.panel2.Controls.Add(this.groupBox30);
			this.panel2.Location = new System.Drawing.Point(8, 8);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(320, 424);
			this.panel2.TabIndex = 8;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.label8);
			this.groupBox20.Controls.Add(this.TrimOffset);
			this.groupBox20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox20.Location = new System.Drawing.Point(59, 298);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(184, 56);
			this.groupBox20.TabIndex = 90;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Host Trim";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(136, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(16, 24);
			this.label8.TabIndex = 89;
			this.label8.Text = "A";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TrimOffset
			// 
			this.TrimOffset.BackColor = System.Drawing.Color.White;
			this.TrimOffset.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TrimOffset.ForeColor = System.Drawing.Color.Black;
			this.TrimOffset.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.TrimOffset.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.TrimOffset.Location = new System.Drawing.Point(8, 24);
			this.TrimOffset.Name = "TrimOffset";
			this.TrimOffset.Size = new System.Drawing.Size(117, 26);
			this.TrimOffset.TabIndex = 87;
			this.TrimOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TrimOffset.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.TrimOffset_AfterChangeValue);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.PeriodCombo);
			this.groupBox19.Controls.Add(this.label41);
			this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(59, 238);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(184, 53);
			this.groupBox19.TabIndex = 29;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Period";
			// 
			// PeriodCombo
			// 
			this.PeriodCombo.Location = new System.Drawing.Point(8, 20);
			this.PeriodCombo.Name = "PeriodCombo";
			this.PeriodCombo.Size = new System.Drawing.Size(128, 26);
			this.PeriodCombo.TabIndex = 29;
			this.PeriodCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.PeriodCombo_UserChangeEvent);
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label41.Location = new System.Drawing.Point(139, 27);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(16, 21);
			this.label41.TabIndex = 30;
			this.label41.Text = "s";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			// groupBox30
			// 
			this.groupBox30.Controls.Add(this.label15);
			this.groupBox30.Controls.Add(this.RangeText);
			this.groupBox30.Controls.Add(this.label65);
			this.groupBox30.Controls.Add(this.RangePga);
			this.groupBox30.Controls.Add(this.label14);
			this.groupBox30.Controls.Add(this.label13);
			this.groupBox30.Controls.Add(this.RangeResistor);
			this.groupBox30.Controls.Add(this.RangeCombo);
			this.groupBox30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox30.Location = new System.Drawing.Point(8, 27);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(160, 176);
			this.groupBox30.TabIndex = 24;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "Range";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(8, 32);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(39, 16);
			this.label15.TabIndex = 35;
			this.label15.Text = "Index";
			// 
			// RangeText
			// 
			this.RangeText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangeText.Location = new System.Drawing.Point(61, 68);
			this.RangeText.Name = "RangeText";
			this.RangeText.Size = new System.Drawing.Size(90, 21);
			this.RangeText.TabIndex = 34;
			// 
			// label65
			// 
			this.label65.AutoSize = true;
			this.label65.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label65.Location = new System.Drawing.Point(2, 68);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(45, 16);
			this.label65.TabIndex = 33;
			this.label65.Text = "Range";
			// 
			// RangePga
			// 
			this.RangePga.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangePga.Location = new System.Drawing.Point(61, 119);
			this.RangePga.Name = "RangePga";
			this.RangePga.Size = new System.Drawing.Size(70, 21);
			this.RangePga.TabIndex = 32;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(11, 119);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 16);
			this.label14.TabIndex = 31;
			this.label14.Text = "PGA";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(18, 93);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 16);
			this.label13.TabIndex = 30;
			this.label13.Text = "F/B";
			// 
			// RangeResistor
			// 
			this.RangeResistor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangeResistor.Location = new System.Drawing.Point(61, 94);
			this.RangeResistor.Name = "RangeResistor";
			this.RangeResistor.Size = new System.Drawing.Size(70, 21);
			this.RangeResistor.TabIndex = 30;
			// 
			// RangeCombo
			// 
			this.RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RangeCombo.Items.AddRange(new object[] {
															"1.000E-012",
															"1.000E-009",
															"1.000E-006"});
			this.RangeCombo.Location = new System.Drawing.Point(61, 27);
			this.RangeCombo.Name = "RangeCombo";
			this.RangeCombo.Size = new System.Drawing.Size(73, 26);
			this.RangeCombo.TabIndex = 29;
			this.RangeCombo.SelectedIndexChanged += new System.EventHandler(this.RangeCombo_SelectedIndexChanged);
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.label18);
			this.groupBox18.Controls.Add(this.ChargeRateMonitor);
			this.groupBox18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox18.Location = new System.Drawing.Point(7, 29);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(184, 56);
			this.groupBox18.TabIndex = 30;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Charge Rate Monitor";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(136, 24);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(16, 24);
			this.label18.TabIndex = 89;
			this.label18.Text = "C";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ChargeRateMonitor
			// 
			this.ChargeRateMonitor.BackColor = System.Drawing.Color.White;
			this.ChargeRateMonitor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ChargeRateMonitor.ForeColor = System.Drawing.Color.Black;
			this.ChargeRateMonitor.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.ChargeRateMonitor.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.ChargeRateMonitor.Location = new System.Drawing.Point(9, 24);
			this.ChargeRateMonitor.Name = "ChargeRateMonitor";
			this.ChargeRateMonitor.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.ChargeRateMonitor.Size = new System.Drawing.Size(117, 26);
			this.ChargeRateMonitor.TabIndex = 88;
			this.ChargeRateMonitor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ChargeRateMonitor.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.ChargeRateMonitor_AfterChangeValue);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.groupBox2114);
			this.panel3.Controls.Add(this.label1144);
			this.panel3.Controls.Add(this.groupBox116);
			this.panel3.Controls.Add(this.groupBox13);
			this.panel3.Location = new System.Drawing.Point(332, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(200, 208);
			this.panel3.TabIndex = 9;
			// 
			// groupBox2114
			// 
			this.groupBox2114.Controls.Add(this.FallingEdgeRadioButton);
			this.groupBox2114.Controls.Add(this.RisingEdgeRadioButton);
			this.groupBox2114.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2114.Location = new System.Drawing.Point(8, 80);
			this.groupBox2114.Name = "groupBox2114";
			this.groupBox2114.Size = new System.Drawing.Size(152, 64);
			this.groupBox2114.TabIndex = 32;
			this.groupBox2114.TabStop = false;
			this.groupBox2114.Text = "Gate Polarity";
			// 
			// FallingEdgeRadioButton
			// 
			this.FallingEdgeRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("FallingEdgeRadioButton.Image")));
			this.FallingEdgeRadioButton.Location = new System.Drawing.Point(85, 20);
			this.FallingEdgeRadioButton.Name = "FallingEdgeRadioButton";
			this.FallingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
			this.FallingEdgeRadioButton.TabIndex = 43;
			this.FallingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.FallingEdgeRadioButton_CheckedChanged);
			// 
			// RisingEdgeRadioButton
			// 
			this.RisingEdgeRadioButton.Checked = true;
			this.RisingEdgeRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("RisingEdgeRadioButton.Image")));
			this.RisingEdgeRadioButton.Location = new System.Drawing.Point(13, 20);
			this.RisingEdgeRadioButton.Name = "RisingEdgeRadioButton";
			this.RisingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
			this.RisingEdgeRadioButton.TabIndex = 42;
			this.RisingEdgeRadioButton.TabStop = true;
			this.RisingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.RisingEdgeRadioButton_CheckedChanged);
			// 
			// label1144
			// 
			this.label1144.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.TriggerPointsInput.Value = ((System.UInt32)(0u));
			this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
			this.TriggerPointsInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			// 
			// CalibrationRecallButton
			// 
			this.CalibrationRecallButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationRecallButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationRecallButton.Location = new System.Drawing.Point(191, 50);
			this.CalibrationRecallButton.Name = "CalibrationRecallButton";
			this.CalibrationRecallButton.Size = new System.Drawing.Size(88, 24);
			this.CalibrationRecallButton.TabIndex = 60;
			this.CalibrationRecallButton.Text = "Load";
			this.CalibrationRecallButton.Click += new System.EventHandler(this.CalibrationRecallButton_Click);
			// 
			// CalibrationSaveButton
			// 
			this.CalibrationSaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationSaveButton.Location = new System.Drawing.Point(191, 73);
			this.CalibrationSaveButton.Name = "CalibrationSaveButton";
			this.CalibrationSaveButton.Size = new System.Drawing.Size(88, 24);
			this.CalibrationSaveButton.TabIndex = 61;
			this.CalibrationSaveButton.Text = "Save";
			this.CalibrationSaveButton.Click += new System.EventHandler(this.CalibrationSaveButton_Click);
			// 
			// Cal0
			// 
			this.Cal0.AccessibleDescription = "0";
			this.Cal0.BackColor = System.Drawing.Color.Black;
			this.Cal0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal0.ForeColor = System.Drawing.Color.Lime;
			this.Cal0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal0.Location = new System.Drawing.Point(38, 23);
			this.Cal0.Name = "Cal0";
			this.Cal0.Size = new System.Drawing.Size(117, 26);
			this.Cal0.TabIndex = 64;
			this.Cal0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CalibrateButton
			// 
			this.CalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrateButton.Location = new System.Drawing.Point(191, 8);
			this.CalibrateButton.Name = "CalibrateButton";
			this.CalibrateButton.Size = new System.Drawing.Size(88, 24);
			this.CalibrateButton.TabIndex = 51;
			this.CalibrateButton.Text = "Calibrate";
			this.CalibrateButton.Click += new System.EventHandler(this.CalibrateButton_Click);
			// 
			// CalCurrentLED
			// 
			this.CalCurrentLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.CalCurrentLED.Location = new System.Drawing.Point(80, 40);
			this.CalCurrentLED.Name = "CalCurrentLED";
			this.CalCurrentLED.OffColor = System.Drawing.Color.DarkGray;
			this.CalCurrentLED.Size = new System.Drawing.Size(32, 32);
			this.CalCurrentLED.TabIndex = 8;
			// 
			// CalCurrentSwitch
			// 
			this.CalCurrentSwitch.Location = new System.Drawing.Point(16, 32);
			this.CalCurrentSwitch.Name = "CalCurrentSwitch";
			this.CalCurrentSwitch.Size = new System.Drawing.Size(64, 48);
			this.CalCurrentSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.CalCurrentSwitch.TabIndex = 63;
			this.CalCurrentSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.CalCurrentSwitch_StateChanged);
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.CalibrationClearButton);
			this.panel5.Controls.Add(this.label58);
			this.panel5.Controls.Add(this.CalibrateButton);
			this.panel5.Controls.Add(this.CalOffsetGroup);
			this.panel5.Controls.Add(this.CalibrationSaveButton);
			this.panel5.Controls.Add(this.CalibrationRecallButton);
			this.panel5.Controls.Add(this.groupBox2113);
			this.panel5.Controls.Add(this.CalGainGroup);
			this.panel5.Location = new System.Drawing.Point(536, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(380, 425);
			this.panel5.TabIndex = 23;
			// 
			// CalibrationClearButton
			// 
			this.CalibrationClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationClearButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationClearButton.Location = new System.Drawing.Point(191, 96);
			this.CalibrationClearButton.Name = "CalibrationClearButton";
			this.CalibrationClearButton.Size = new System.Drawing.Size(88, 24);
			this.CalibrationClearButton.TabIndex = 62;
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
			// CalOffsetGroup
			// 
			this.CalOffsetGroup.Controls.Add(this.Cal15);
			this.CalOffsetGroup.Controls.Add(this.led8);
			this.CalOffsetGroup.Controls.Add(this.Cal14);
			this.CalOffsetGroup.Controls.Add(this.led9);
			this.CalOffsetGroup.Controls.Add(this.Cal13);
			this.CalOffsetGroup.Controls.Add(this.led10);
			this.CalOffsetGroup.Controls.Add(this.Cal12);
			this.CalOffsetGroup.Controls.Add(this.led11);
			this.CalOffsetGroup.Controls.Add(this.led13);
			this.CalOffsetGroup.Controls.Add(this.led15);
			this.CalOffsetGroup.Controls.Add(this.Cal11);
			this.CalOffsetGroup.Controls.Add(this.led12);
			this.CalOffsetGroup.Controls.Add(this.Cal10);
			this.CalOffsetGroup.Controls.Add(this.Cal9);
			this.CalOffsetGroup.Controls.Add(this.led14);
			this.CalOffsetGroup.Controls.Add(this.Cal8);
			this.CalOffsetGroup.Controls.Add(this.Cal7);
			this.CalOffsetGroup.Controls.Add(this.led7);
			this.CalOffsetGroup.Controls.Add(this.Cal6);
			this.CalOffsetGroup.Controls.Add(this.led6);
			this.CalOffsetGroup.Controls.Add(this.Cal5);
			this.CalOffsetGroup.Controls.Add(this.led5);
			this.CalOffsetGroup.Controls.Add(this.Cal4);
			this.CalOffsetGroup.Controls.Add(this.led4);
			this.CalOffsetGroup.Controls.Add(this.Cal3);
			this.CalOffsetGroup.Controls.Add(this.led3);
			this.CalOffsetGroup.Controls.Add(this.Cal2);
			this.CalOffsetGroup.Controls.Add(this.led2);
			this.CalOffsetGroup.Controls.Add(this.Cal1);
			this.CalOffsetGroup.Controls.Add(this.led1);
			this.CalOffsetGroup.Controls.Add(this.Cal0);
			this.CalOffsetGroup.Controls.Add(this.led0);
			this.CalOffsetGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalOffsetGroup.Location = new System.Drawing.Point(8, 177);
			this.CalOffsetGroup.Name = "CalOffsetGroup";
			this.CalOffsetGroup.Size = new System.Drawing.Size(335, 242);
			this.CalOffsetGroup.TabIndex = 9;
			this.CalOffsetGroup.TabStop = false;
			this.CalOffsetGroup.Text = "Offset (A)";
			// 
			// Cal15
			// 
			this.Cal15.AccessibleDescription = "15";
			this.Cal15.BackColor = System.Drawing.Color.Black;
			this.Cal15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal15.ForeColor = System.Drawing.Color.Lime;
			this.Cal15.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal15.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal15.Location = new System.Drawing.Point(199, 215);
			this.Cal15.Name = "Cal15";
			this.Cal15.Size = new System.Drawing.Size(117, 26);
			this.Cal15.TabIndex = 109;
			this.Cal15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led8
			// 
			this.led8.AccessibleDescription = "0";
			this.led8.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led8.Location = new System.Drawing.Point(167, 23);
			this.led8.Name = "led8";
			this.led8.OffColor = System.Drawing.Color.DarkGray;
			this.led8.Size = new System.Drawing.Size(24, 24);
			this.led8.TabIndex = 110;
			// 
			// Cal14
			// 
			this.Cal14.AccessibleDescription = "14";
			this.Cal14.BackColor = System.Drawing.Color.Black;
			this.Cal14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal14.ForeColor = System.Drawing.Color.Lime;
			this.Cal14.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal14.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal14.Location = new System.Drawing.Point(199, 188);
			this.Cal14.Name = "Cal14";
			this.Cal14.Size = new System.Drawing.Size(117, 26);
			this.Cal14.TabIndex = 107;
			this.Cal14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led9
			// 
			this.led9.AccessibleDescription = "0";
			this.led9.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led9.Location = new System.Drawing.Point(167, 48);
			this.led9.Name = "led9";
			this.led9.OffColor = System.Drawing.Color.DarkGray;
			this.led9.Size = new System.Drawing.Size(24, 24);
			this.led9.TabIndex = 108;
			// 
			// Cal13
			// 
			this.Cal13.AccessibleDescription = "13";
			this.Cal13.BackColor = System.Drawing.Color.Black;
			this.Cal13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal13.ForeColor = System.Drawing.Color.Lime;
			this.Cal13.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal13.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal13.Location = new System.Drawing.Point(199, 160);
			this.Cal13.Name = "Cal13";
			this.Cal13.Size = new System.Drawing.Size(117, 26);
			this.Cal13.TabIndex = 105;
			this.Cal13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led10
			// 
			this.led10.AccessibleDescription = "0";
			this.led10.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led10.Location = new System.Drawing.Point(167, 77);
			this.led10.Name = "led10";
			this.led10.OffColor = System.Drawing.Color.DarkGray;
			this.led10.Size = new System.Drawing.Size(24, 24);
			this.led10.TabIndex = 106;
			// 
			// Cal12
			// 
			this.Cal12.AccessibleDescription = "12";
			this.Cal12.BackColor = System.Drawing.Color.Black;
			this.Cal12.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal12.ForeColor = System.Drawing.Color.Lime;
			this.Cal12.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal12.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal12.Location = new System.Drawing.Point(199, 132);
			this.Cal12.Name = "Cal12";
			this.Cal12.Size = new System.Drawing.Size(117, 26);
			this.Cal12.TabIndex = 103;
			this.Cal12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led11
			// 
			this.led11.AccessibleDescription = "0";
			this.led11.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led11.Location = new System.Drawing.Point(167, 104);
			this.led11.Name = "led11";
			this.led11.OffColor = System.Drawing.Color.DarkGray;
			this.led11.Size = new System.Drawing.Size(24, 24);
			this.led11.TabIndex = 104;
			// 
			// led13
			// 
			this.led13.AccessibleDescription = "0";
			this.led13.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led13.Location = new System.Drawing.Point(167, 160);
			this.led13.Name = "led13";
			this.led13.OffColor = System.Drawing.Color.DarkGray;
			this.led13.Size = new System.Drawing.Size(24, 24);
			this.led13.TabIndex = 100;
			// 
			// led15
			// 
			this.led15.AccessibleDescription = "0";
			this.led15.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led15.Location = new System.Drawing.Point(167, 215);
			this.led15.Name = "led15";
			this.led15.OffColor = System.Drawing.Color.DarkGray;
			this.led15.Size = new System.Drawing.Size(24, 24);
			this.led15.TabIndex = 96;
			// 
			// Cal11
			// 
			this.Cal11.AccessibleDescription = "11";
			this.Cal11.BackColor = System.Drawing.Color.Black;
			this.Cal11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal11.ForeColor = System.Drawing.Color.Lime;
			this.Cal11.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal11.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal11.Location = new System.Drawing.Point(199, 104);
			this.Cal11.Name = "Cal11";
			this.Cal11.Size = new System.Drawing.Size(117, 26);
			this.Cal11.TabIndex = 101;
			this.Cal11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led12
			// 
			this.led12.AccessibleDescription = "0";
			this.led12.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led12.Location = new System.Drawing.Point(167, 130);
			this.led12.Name = "led12";
			this.led12.OffColor = System.Drawing.Color.DarkGray;
			this.led12.Size = new System.Drawing.Size(24, 24);
			this.led12.TabIndex = 102;
			// 
			// Cal10
			// 
			this.Cal10.AccessibleDescription = "10";
			this.Cal10.BackColor = System.Drawing.Color.Black;
			this.Cal10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal10.ForeColor = System.Drawing.Color.Lime;
			this.Cal10.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal10.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal10.Location = new System.Drawing.Point(199, 77);
			this.Cal10.Name = "Cal10";
			this.Cal10.Size = new System.Drawing.Size(117, 26);
			this.Cal10.TabIndex = 99;
			this.Cal10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Cal9
			// 
			this.Cal9.AccessibleDescription = "9";
			this.Cal9.BackColor = System.Drawing.Color.Black;
			this.Cal9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal9.ForeColor = System.Drawing.Color.Lime;
			this.Cal9.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal9.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal9.Location = new System.Drawing.Point(199, 50);
			this.Cal9.Name = "Cal9";
			this.Cal9.Size = new System.Drawing.Size(117, 26);
			this.Cal9.TabIndex = 97;
			this.Cal9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led14
			// 
			this.led14.AccessibleDescription = "0";
			this.led14.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led14.Location = new System.Drawing.Point(167, 187);
			this.led14.Name = "led14";
			this.led14.OffColor = System.Drawing.Color.DarkGray;
			this.led14.Size = new System.Drawing.Size(24, 24);
			this.led14.TabIndex = 98;
			// 
			// Cal8
			// 
			this.Cal8.AccessibleDescription = "8";
			this.Cal8.BackColor = System.Drawing.Color.Black;
			this.Cal8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal8.ForeColor = System.Drawing.Color.Lime;
			this.Cal8.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal8.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal8.Location = new System.Drawing.Point(199, 23);
			this.Cal8.Name = "Cal8";
			this.Cal8.Size = new System.Drawing.Size(117, 26);
			this.Cal8.TabIndex = 95;
			this.Cal8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Cal7
			// 
			this.Cal7.AccessibleDescription = "7";
			this.Cal7.BackColor = System.Drawing.Color.Black;
			this.Cal7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal7.ForeColor = System.Drawing.Color.Lime;
			this.Cal7.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal7.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal7.Location = new System.Drawing.Point(38, 215);
			this.Cal7.Name = "Cal7";
			this.Cal7.Size = new System.Drawing.Size(117, 26);
			this.Cal7.TabIndex = 93;
			this.Cal7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led7
			// 
			this.led7.AccessibleDescription = "0";
			this.led7.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led7.Location = new System.Drawing.Point(6, 214);
			this.led7.Name = "led7";
			this.led7.OffColor = System.Drawing.Color.DarkGray;
			this.led7.Size = new System.Drawing.Size(24, 24);
			this.led7.TabIndex = 94;
			// 
			// Cal6
			// 
			this.Cal6.AccessibleDescription = "6";
			this.Cal6.BackColor = System.Drawing.Color.Black;
			this.Cal6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal6.ForeColor = System.Drawing.Color.Lime;
			this.Cal6.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal6.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal6.Location = new System.Drawing.Point(38, 188);
			this.Cal6.Name = "Cal6";
			this.Cal6.Size = new System.Drawing.Size(117, 26);
			this.Cal6.TabIndex = 91;
			this.Cal6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led6
			// 
			this.led6.AccessibleDescription = "0";
			this.led6.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led6.Location = new System.Drawing.Point(6, 187);
			this.led6.Name = "led6";
			this.led6.OffColor = System.Drawing.Color.DarkGray;
			this.led6.Size = new System.Drawing.Size(24, 24);
			this.led6.TabIndex = 92;
			// 
			// Cal5
			// 
			this.Cal5.AccessibleDescription = "5";
			this.Cal5.BackColor = System.Drawing.Color.Black;
			this.Cal5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal5.ForeColor = System.Drawing.Color.Lime;
			this.Cal5.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal5.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal5.Location = new System.Drawing.Point(38, 160);
			this.Cal5.Name = "Cal5";
			this.Cal5.Size = new System.Drawing.Size(117, 26);
			this.Cal5.TabIndex = 89;
			this.Cal5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led5
			// 
			this.led5.AccessibleDescription = "0";
			this.led5.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led5.Location = new System.Drawing.Point(6, 159);
			this.led5.Name = "led5";
			this.led5.OffColor = System.Drawing.Color.DarkGray;
			this.led5.Size = new System.Drawing.Size(24, 24);
			this.led5.TabIndex = 90;
			// 
			// Cal4
			// 
			this.Cal4.AccessibleDescription = "4";
			this.Cal4.BackColor = System.Drawing.Color.Black;
			this.Cal4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal4.ForeColor = System.Drawing.Color.Lime;
			this.Cal4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal4.Location = new System.Drawing.Point(38, 132);
			this.Cal4.Name = "Cal4";
			this.Cal4.Size = new System.Drawing.Size(117, 26);
			this.Cal4.TabIndex = 87;
			this.Cal4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led4
			// 
			this.led4.AccessibleDescription = "0";
			this.led4.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led4.Location = new System.Drawing.Point(6, 132);
			this.led4.Name = "led4";
			this.led4.OffColor = System.Drawing.Color.DarkGray;
			this.led4.Size = new System.Drawing.Size(24, 24);
			this.led4.TabIndex = 88;
			// 
			// Cal3
			// 
			this.Cal3.AccessibleDescription = "3";
			this.Cal3.BackColor = System.Drawing.Color.Black;
			this.Cal3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal3.ForeColor = System.Drawing.Color.Lime;
			this.Cal3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal3.Location = new System.Drawing.Point(38, 104);
			this.Cal3.Name = "Cal3";
			this.Cal3.Size = new System.Drawing.Size(117, 26);
			this.Cal3.TabIndex = 85;
			this.Cal3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led3
			// 
			this.led3.AccessibleDescription = "0";
			this.led3.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led3.Location = new System.Drawing.Point(6, 108);
			this.led3.Name = "led3";
			this.led3.OffColor = System.Drawing.Color.DarkGray;
			this.led3.Size = new System.Drawing.Size(24, 24);
			this.led3.TabIndex = 86;
			// 
			// Cal2
			// 
			this.Cal2.AccessibleDescription = "2";
			this.Cal2.BackColor = System.Drawing.Color.Black;
			this.Cal2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal2.ForeColor = System.Drawing.Color.Lime;
			this.Cal2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal2.Location = new System.Drawing.Point(38, 77);
			this.Cal2.Name = "Cal2";
			this.Cal2.Size = new System.Drawing.Size(117, 26);
			this.Cal2.TabIndex = 83;
			this.Cal2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led2
			// 
			this.led2.AccessibleDescription = "0";
			this.led2.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led2.Location = new System.Drawing.Point(6, 78);
			this.led2.Name = "led2";
			this.led2.OffColor = System.Drawing.Color.DarkGray;
			this.led2.Size = new System.Drawing.Size(24, 24);
			this.led2.TabIndex = 84;
			// 
			// Cal1
			// 
			this.Cal1.AccessibleDescription = "1";
			this.Cal1.BackColor = System.Drawing.Color.Black;
			this.Cal1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal1.ForeColor = System.Drawing.Color.Lime;
			this.Cal1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.Cal1.Location = new System.Drawing.Point(38, 50);
			this.Cal1.Name = "Cal1";
			this.Cal1.Size = new System.Drawing.Size(117, 26);
			this.Cal1.TabIndex = 81;
			this.Cal1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// led1
			// 
			this.led1.AccessibleDescription = "0";
			this.led1.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led1.Location = new System.Drawing.Point(6, 50);
			this.led1.Name = "led1";
			this.led1.OffColor = System.Drawing.Color.DarkGray;
			this.led1.Size = new System.Drawing.Size(24, 24);
			this.led1.TabIndex = 82;
			// 
			// led0
			// 
			this.led0.AccessibleDescription = "0";
			this.led0.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.led0.Location = new System.Drawing.Point(6, 22);
			this.led0.Name = "led0";
			this.led0.OffColor = System.Drawing.Color.DarkGray;
			this.led0.Size = new System.Drawing.Size(24, 24);
			this.led0.TabIndex = 80;
			// 
			// groupBox2113
			// 
			this.groupBox2113.Controls.Add(this.CalCurrentLED);
			this.groupBox2113.Controls.Add(this.CalCurrentSwitch);
			this.groupBox2113.Controls.Add(this.InternalCalSourceRadioButton);
			this.groupBox2113.Controls.Add(this.ExternalCalSourceRadioButton);
			this.groupBox2113.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2113.Location = new System.Drawing.Point(8, 26);
			this.groupBox2113.Name = "groupBox2113";
			this.groupBox2113.Size = new System.Drawing.Size(168, 102);
			this.groupBox2113.TabIndex = 10;
			this.groupBox2113.TabStop = false;
			this.groupBox2113.Text = "Calibration Current (5/500 uA)";
			// 
			// InternalCalSourceRadioButton
			// 
			this.InternalCalSourceRadioButton.Checked = true;
			this.InternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InternalCalSourceRadioButton.Location = new System.Drawing.Point(10, 78);
			this.InternalCalSourceRadioButton.Name = "InternalCalSourceRadioButton";
			this.InternalCalSourceRadioButton.Size = new System.Drawing.Size(69, 18);
			this.InternalCalSourceRadioButton.TabIndex = 52;
			this.InternalCalSourceRadioButton.TabStop = true;
			this.InternalCalSourceRadioButton.Text = "Internal";
			this.InternalCalSourceRadioButton.CheckedChanged += new System.EventHandler(this.InternalCalSourceRadioButton_CheckedChanged);
			// 
			// ExternalCalSourceRadioButton
			// 
			this.ExternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalCalSourceRadioButton.Location = new System.Drawing.Point(83, 75);
			this.ExternalCalSourceRadioButton.Name = "ExternalCalSourceRadioButton";
			this.ExternalCalSourceRadioButton.Size = new System.Drawing.Size(82, 23);
			this.ExternalCalSourceRadioButton.TabIndex = 53;
			this.ExternalCalSourceRadioButton.Text = "Loopback";
			// 
			// CalGainGroup
			// 
			this.CalGainGroup.Controls.Add(this.GainCal);
			this.CalGainGroup.Controls.Add(this.GainLed);
			this.CalGainGroup.Controls.Add(this.label29);
			this.CalGainGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalGainGroup.Location = new System.Drawing.Point(8, 127);
			this.CalGainGroup.Name = "CalGainGroup";
			this.CalGainGroup.Size = new System.Drawing.Size(231, 48);
			this.CalGainGroup.TabIndex = 33;
			this.CalGainGroup.TabStop = false;
			this.CalGainGroup.Text = "Gain";
			// 
			// GainCal
			// 
			this.GainCal.BackColor = System.Drawing.Color.Black;
			this.GainCal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GainCal.ForeColor = System.Drawing.Color.Lime;
			this.GainCal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(5);
			this.GainCal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.GainCal.Location = new System.Drawing.Point(72, 16);
			this.GainCal.Name = "GainCal";
			this.GainCal.Size = new System.Drawing.Size(117, 26);
			this.GainCal.TabIndex = 65;
			this.GainCal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GainLed
			// 
			this.GainLed.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.GainLed.Location = new System.Drawing.Point(40, 16);
			this.GainLed.Name = "GainLed";
			this.GainLed.OffColor = System.Drawing.Color.DarkGray;
			this.GainLed.Size = new System.Drawing.Size(24, 24);
			this.GainLed.TabIndex = 81;
			// 
			// label29
			// 
			this.label29.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label29.Location = new System.Drawing.Point(8, 16);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(32, 24);
			this.label29.TabIndex = 85;
			this.label29.Text = "Valid";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PCTVal
			// 
			this.PCTVal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PCTVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
			this.PCTVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.PCTVal.Location = new System.Drawing.Point(757, 3);
			this.PCTVal.Name = "PCTVal";
			this.PCTVal.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.PCTVal.Range = new NationalInstruments.UI.Range(0, 1);
			this.PCTVal.Size = new System.Drawing.Size(72, 25);
			this.PCTVal.TabIndex = 64;
			this.PCTVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.PCTVal.Visible = false;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(708, 3);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(41, 24);
			this.label9.TabIndex = 63;
			this.label9.Text = "PCT";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label9.Visible = false;
			// 
			// groupBox2115
			// 
			this.groupBox2115.Controls.Add(this.ZeroButton);
			this.groupBox2115.Controls.Add(this.ClearZeroButton);
			this.groupBox2115.Controls.Add(this.ZeroedLED);
			this.groupBox2115.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2115.Location = new System.Drawing.Point(624, 296);
			this.groupBox2115.Name = "groupBox2115";
			this.groupBox2115.Size = new System.Drawing.Size(200, 56);
			this.groupBox2115.TabIndex = 65;
			this.groupBox2115.TabStop = false;
			this.groupBox2115.Text = "Zero";
			// 
			// GatedLED
			// 
			this.GatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.GatedLED.Location = new System.Drawing.Point(720, 56);
			this.GatedLED.Name = "GatedLED";
			this.GatedLED.Size = new System.Drawing.Size(24, 24);
			this.GatedLED.TabIndex = 66;
			// 
			// label54
			// 
			this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label54.Location = new System.Drawing.Point(744, 56);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(48, 22);
			this.label54.TabIndex = 67;
			this.label54.Text = "Gated";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox33
			// 
			this.groupBox33.Controls.Add(this.ActuatorBLED);
			this.groupBox33.Controls.Add(this.ActuatorALED);
			this.groupBox33.Controls.Add(this.RelayActuatedLED);
			this.groupBox33.Controls.Add(this.RelayActuatedSwitch);
			this.groupBox33.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox33.Location = new System.Drawing.Point(625, 358);
			this.groupBox33.Name = "groupBox33";
			this.groupBox33.Size = new System.Drawing.Size(111, 77);
			this.groupBox33.TabIndex = 91;
			this.groupBox33.TabStop = false;
			this.groupBox33.Text = "Actuator";
			// 
			// ActuatorBLED
			// 
			this.ActuatorBLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ActuatorBLED.Location = new System.Drawing.Point(79, 51);
			this.ActuatorBLED.Name = "ActuatorBLED";
			this.ActuatorBLED.OffColor = System.Drawing.Color.DarkGray;
			this.ActuatorBLED.Size = new System.Drawing.Size(24, 24);
			this.ActuatorBLED.TabIndex = 70;
			// 
			// ActuatorALED
			// 
			this.ActuatorALED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ActuatorALED.Location = new System.Drawing.Point(25, 50);
			this.ActuatorALED.Name = "ActuatorALED";
			this.ActuatorALED.OffColor = System.Drawing.Color.DarkGray;
			this.ActuatorALED.Size = new System.Drawing.Size(24, 24);
			this.ActuatorALED.TabIndex = 65;
			// 
			// RelayActuatedLED
			// 
			this.RelayActuatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.RelayActuatedLED.Location = new System.Drawing.Point(72, 20);
			this.RelayActuatedLED.Name = "RelayActuatedLED";
			this.RelayActuatedLED.OffColor = System.Drawing.Color.DarkGray;
			this.RelayActuatedLED.Size = new System.Drawing.Size(24, 24);
			this.RelayActuatedLED.TabIndex = 8;
			// 
			// RelayActuatedSwitch
			// 
			this.RelayActuatedSwitch.Location = new System.Drawing.Point(19, 12);
			this.RelayActuatedSwitch.Name = "RelayActuatedSwitch";
			this.RelayActuatedSwitch.Size = new System.Drawing.Size(56, 40);
			this.RelayActuatedSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.RelayActuatedSwitch.TabIndex = 63;
			this.RelayActuatedSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.RelayActuatedSwitch_StateChanged);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(48, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 16);
			this.label5.TabIndex = 71;
			this.label5.Text = "Out";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(6, 52);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 16);
			this.label6.TabIndex = 69;
			this.label6.Text = "In";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox2110
			// 
			this.groupBox2110.Controls.Add(this.RangeIndexLabel);
			this.groupBox2110.Controls.Add(this.label10);
			this.groupBox2110.Controls.Add(this.RangeReadback);
			this.groupBox2110.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2110.Location = new System.Drawing.Point(624, 188);
			this.groupBox2110.Name = "groupBox2110";
			this.groupBox2110.Size = new System.Drawing.Size(200, 45);
			this.groupBox2110.TabIndex = 93;
			this.groupBox2110.TabStop = false;
			this.groupBox2110.Text = "Range";
			// 
			// RangeIndexLabel
			// 
			this.RangeIndexLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangeIndexLabel.Location = new System.Drawing.Point(8, 17);
			this.RangeIndexLabel.Name = "RangeIndexLabel";
			this.RangeIndexLabel.Size = new System.Drawing.Size(64, 24);
			this.RangeIndexLabel.TabIndex = 23;
			this.RangeIndexLabel.Text = "1";
			this.RangeIndexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(179, 18);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 24);
			this.label10.TabIndex = 22;
			this.label10.Text = "A";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RangeReadback
			// 
			this.RangeReadback.BackColor = System.Drawing.Color.Black;
			this.RangeReadback.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangeReadback.ForeColor = System.Drawing.Color.Lime;
			this.RangeReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.RangeReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			this.RangeReadback.Location = new System.Drawing.Point(74, 16);
			this.RangeReadback.Name = "RangeReadback";
			this.RangeReadback.Size = new System.Drawing.Size(104, 26);
			this.RangeReadback.TabIndex = 20;
			this.RangeReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Scope
			// 
			this.Scope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Scope.displayMode = PrivoVan.Screen_Controls.valbezaScope.DisplayMode.Standard;
			this.Scope.Location = new System.Drawing.Point(0, 3);
			this.Scope.Name = "Scope";
			this.Scope.Size = new System.Drawing.Size(619, 425);
			this.Scope.TabIndex = 94;
			// 
			// MessageTrigger
			// 
			this.MessageTrigger.BackColor = System.Drawing.Color.White;
			this.MessageTrigger.Image = ((System.Drawing.Image)(resources.GetObject("MessageTrigger.Image")));
			this.MessageTrigger.Location = new System.Drawing.Point(791, 55);
			this.MessageTrigger.Name = "MessageTrigger";
			this.MessageTrigger.Size = new System.Drawing.Size(25, 23);
			this.MessageTrigger.TabIndex = 95;
			this.MessageTrigger.UseVisualStyleBackColor = false;
			this.MessageTrigger.Click += new System.EventHandler(this.MessageTrigger_Click);
			// 
			// valbeZa_F100BoardTester1
			// 
			this.valbeZa_F100BoardTester1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.valbeZa_F100BoardTester1.Enabled = false;
			this.valbeZa_F100BoardTester1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.valbeZa_F100BoardTester1.Location = new System.Drawing.Point(34, 45);
			this.valbeZa_F100BoardTester1.Name = "valbeZa_F100BoardTester1";
			this.valbeZa_F100BoardTester1.Size = new System.Drawing.Size(761, 372);
			this.valbeZa_F100BoardTester1.TabIndex = 0;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(473, 16);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(115, 18);
			this.label19.TabIndex = 5;
			this.label19.Text = "Available M10s";
			// 
			// AvailableM10Combo
			// 
			this.AvailableM10Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AvailableM10Combo.FormattingEnabled = true;
			this.AvailableM10Combo.Location = new System.Drawing.Point(596, 15);
			this.AvailableM10Combo.Name = "AvailableM10Combo";
			this.AvailableM10Combo.Size = new System.Drawing.Size(182, 24);
			this.AvailableM10Combo.TabIndex = 4;
			this.AvailableM10Combo.SelectedIndexChanged += new System.EventHandler(this.AvailableM10Combo_SelectedIndexChanged);
			// 
			// CombineBox
			// 
			this.CombineBox.Controls.Add(this.CombineLED);
			this.CombineBox.Controls.Add(this.Combine);
			this.CombineBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CombineBox.Location = new System.Drawing.Point(745, 359);
			this.CombineBox.Name = "CombineBox";
			this.CombineBox.Size = new System.Drawing.Size(101, 77);
			this.CombineBox.TabIndex = 96;
			this.CombineBox.TabStop = false;
			this.CombineBox.Text = "Combine";
			// 
			// CombineLED
			// 
			this.CombineLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.CombineLED.Location = new System.Drawing.Point(60, 34);
			this.CombineLED.Name = "CombineLED";
			this.CombineLED.OffColor = System.Drawing.Color.DarkGray;
			this.CombineLED.Size = new System.Drawing.Size(24, 24);
			this.CombineLED.TabIndex = 8;
			// 
			// Combine
			// 
			this.Combine.Location = new System.Drawing.Point(6, 26);
			this.Combine.Name = "Combine";
			this.Combine.Size = new System.Drawing.Size(56, 40);
			this.Combine.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.Combine.TabIndex = 63;
			this.Combine.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.Combine_StateChanged);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(3, 4);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(175, 23);
			this.label7.TabIndex = 10;
			this.label7.Text = "Enhanced Mode";
			// 
			// EnhancedMode
			// 
			this.EnhancedMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.EnhancedMode.Controls.Add(this.groupBox22);
			this.EnhancedMode.Controls.Add(this.groupBox21);
			this.EnhancedMode.Controls.Add(this.groupBox18);
			this.EnhancedMode.Controls.Add(this.label7);
			this.EnhancedMode.Location = new System.Drawing.Point(332, 219);
			this.EnhancedMode.Name = "EnhancedMode";
			this.EnhancedMode.Size = new System.Drawing.Size(200, 213);
			this.EnhancedMode.TabIndex = 24;
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.label21);
			this.groupBox22.Controls.Add(this.label20);
			this.groupBox22.Controls.Add(this.BeamDetectTimeDown);
			this.groupBox22.Controls.Add(this.BeamDetectTimeUp);
			this.groupBox22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox22.Location = new System.Drawing.Point(9, 150);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(184, 56);
			this.groupBox22.TabIndex = 90;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "Beam Detect Time";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(100, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(16, 24);
			this.label21.TabIndex = 92;
			this.label21.Text = "D";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(9, 24);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(16, 24);
			this.label20.TabIndex = 91;
			this.label20.Text = "U";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BeamDetectTimeDown
			// 
			this.BeamDetectTimeDown.BackColor = System.Drawing.Color.White;
			this.BeamDetectTimeDown.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BeamDetectTimeDown.ForeColor = System.Drawing.Color.Black;
			this.BeamDetectTimeDown.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.BeamDetectTimeDown.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.BeamDetectTimeDown.Location = new System.Drawing.Point(121, 24);
			this.BeamDetectTimeDown.Name = "BeamDetectTimeDown";
			this.BeamDetectTimeDown.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.BeamDetectTimeDown.Size = new System.Drawing.Size(57, 26);
			this.BeamDetectTimeDown.TabIndex = 89;
			this.BeamDetectTimeDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.BeamDetectTimeDown.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.BeamDetectTimeDown_AfterChangeValue);
			// 
			// BeamDetectTimeUp
			// 
			this.BeamDetectTimeUp.BackColor = System.Drawing.Color.White;
			this.BeamDetectTimeUp.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BeamDetectTimeUp.ForeColor = System.Drawing.Color.Black;
			this.BeamDetectTimeUp.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.BeamDetectTimeUp.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.BeamDetectTimeUp.Location = new System.Drawing.Point(27, 24);
			this.BeamDetectTimeUp.Name = "BeamDetectTimeUp";
			this.BeamDetectTimeUp.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.BeamDetectTimeUp.Size = new System.Drawing.Size(57, 26);
			this.BeamDetectTimeUp.TabIndex = 88;
			this.BeamDetectTimeUp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.BeamDetectTimeUp.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.BeamDetectTimeUp_AfterChangeValue);
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.label17);
			this.groupBox21.Controls.Add(this.BeamDetectLevel);
			this.groupBox21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox21.Location = new System.Drawing.Point(7, 89);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(184, 56);
			this.groupBox21.TabIndex = 90;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Beam Detect Level";
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(136, 24);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(16, 24);
			this.label17.TabIndex = 89;
			this.label17.Text = "C";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BeamDetectLevel
			// 
			this.BeamDetectLevel.BackColor = System.Drawing.Color.White;
			this.BeamDetectLevel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BeamDetectLevel.ForeColor = System.Drawing.Color.Black;
			this.BeamDetectLevel.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.BeamDetectLevel.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.EditOnSingleClick;
			this.BeamDetectLevel.Location = new System.Drawing.Point(9, 24);
			this.BeamDetectLevel.Name = "BeamDetectLevel";
			this.BeamDetectLevel.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceValue;
			this.BeamDetectLevel.Size = new System.Drawing.Size(117, 26);
			this.BeamDetectLevel.TabIndex = 88;
			this.BeamDetectLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.BeamDetectLevel.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.BeamDetectLevel_AfterChangeValue);
			// 
			// VALBEZA_F100BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(919, 549);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IDLabelText = "F100";
			this.Name = "VALBEZA_F100BoardUI";
			this.Text = "F100";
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
			((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
			this.panel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).EndInit();
			this.groupBox211.ResumeLayout(false);
			this.DataDisplayGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).EndInit();
			this.groupBox116.ResumeLayout(false);
			this.ExternalBiasGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
			this.panel2.ResumeLayout(false);
			this.groupBox20.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TrimOffset)).EndInit();
			this.groupBox19.ResumeLayout(false);
			this.groupBox30.ResumeLayout(false);
			this.groupBox30.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChargeRateMonitor)).EndInit();
			this.panel3.ResumeLayout(false);
			this.groupBox2114.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Cal0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).EndInit();
			this.panel5.ResumeLayout(false);
			this.CalOffsetGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Cal15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Cal1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.led0)).EndInit();
			this.groupBox2113.ResumeLayout(false);
			this.CalGainGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GainCal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GainLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PCTVal)).EndInit();
			this.groupBox2115.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GatedLED)).EndInit();
			this.groupBox33.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActuatorBLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorALED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedSwitch)).EndInit();
			this.groupBox2110.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RangeReadback)).EndInit();
			this.CombineBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CombineLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Combine)).EndInit();
			this.EnhancedMode.ResumeLayout(false);
			this.groupBox22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BeamDetectTimeDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BeamDetectTimeUp)).EndInit();
			this.groupBox21.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.BeamDetectLevel)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
