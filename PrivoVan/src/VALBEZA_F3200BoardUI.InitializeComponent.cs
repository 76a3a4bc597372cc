/*
 * Builds the F3200 screen layout: creates its controls, pauses layout and initialization, sets
 * positions, text and event handlers, then continues in three further setup methods.
 */
using GrayIris.Utilities;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
    public partial class VALBEZA_F3200BoardUI : VALBEZABoardUI
    {
        /// <summary>
        /// Every control is constructed before any BeginInit or SuspendLayout call, so the property
        /// and parent assignments below never touch an unconstructed field.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.ExternalBias = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label40 = new System.Windows.Forms.Label();
            this.ExternalBiasReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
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
            this.V5LED = new NationalInstruments.UI.WindowsForms.Led();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.PeriodCombo = new PrivoVan.Screen_Controls.valbezaCombo();
            this.label41 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.V5Switch = new NationalInstruments.UI.WindowsForms.Switch();
            this.groupBox30 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.RangeText = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.RangePga = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.RangeResistor = new System.Windows.Forms.Label();
            this.RangeCombo = new PrivoVan.Screen_Controls.valbezaCombo();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.ConnectorOptical = new System.Windows.Forms.RadioButton();
            this.ConnectorBNC = new System.Windows.Forms.RadioButton();
            this.groupBox2114 = new System.Windows.Forms.GroupBox();
            this.FallingEdgeRadioButton = new System.Windows.Forms.RadioButton();
            this.RisingEdgeRadioButton = new System.Windows.Forms.RadioButton();
            this.label1144 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.TriggerPointsInfiniteButton = new System.Windows.Forms.Button();
            this.TriggerPointsInput = new PrivoVan.Screen_Controls.InfiniteUINT32Input();
            this.CalibrateButton = new System.Windows.Forms.Button();
            this.CalCurrentLED = new NationalInstruments.UI.WindowsForms.Led();
            this.CalCurrentSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.CalValue31 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue30 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue29 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue32 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue27 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue26 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue25 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue28 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue23 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue22 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue21 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue24 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue19 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue18 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue17 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue20 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.ShowGains = new System.Windows.Forms.RadioButton();
            this.ShowOffsets = new System.Windows.Forms.RadioButton();
            this.CalValue7 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue6 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue5 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label57 = new System.Windows.Forms.Label();
            this.GainLabel8 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.GainLabel7 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.GainLabel6 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.GainLabel5 = new System.Windows.Forms.Label();
            this.CalValue8 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalLed8 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed7 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed6 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed5 = new NationalInstruments.UI.WindowsForms.Led();
            this.label45 = new System.Windows.Forms.Label();
            this.CalValue3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label47 = new System.Windows.Forms.Label();
            this.GainLabel4 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.GainLabel3 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.GainLabel2 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.GainLabel1 = new System.Windows.Forms.Label();
            this.CalValue4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalLed4 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed3 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed2 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed1 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed9 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalValue9 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue10 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalLed11 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed12 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalValue11 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue15 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue14 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue13 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue12 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalValue16 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalLed10 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalibrationClearButton = new System.Windows.Forms.Button();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox2113 = new System.Windows.Forms.GroupBox();
            this.CalibrationCurrent = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.CalCurrentChannel = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.CalLed29 = new NationalInstruments.UI.WindowsForms.Led();
            this.label50 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.CalLed31 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed32 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed30 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed25 = new NationalInstruments.UI.WindowsForms.Led();
            this.label27 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.CalLed27 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed28 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed26 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed21 = new NationalInstruments.UI.WindowsForms.Led();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.CalLed23 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed24 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed22 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed17 = new NationalInstruments.UI.WindowsForms.Led();
            this.label10 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.CalLed19 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed20 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed18 = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed13 = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated12LED = new NationalInstruments.UI.WindowsForms.Led();
            this.label37 = new System.Windows.Forms.Label();
            this.GainLabel14 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.GainLabel13 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.GainLabel16 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.GainLabel15 = new System.Windows.Forms.Label();
            this.CalLed15 = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated14LED = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed16 = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated15LED = new NationalInstruments.UI.WindowsForms.Led();
            this.CalLed14 = new NationalInstruments.UI.WindowsForms.Led();
            this.Calibrated13LED = new NationalInstruments.UI.WindowsForms.Led();
            this.PCTVal = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.GatedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label54 = new System.Windows.Forms.Label();
            this.groupBox33 = new System.Windows.Forms.GroupBox();
            this.ActuatorBLED = new NationalInstruments.UI.WindowsForms.Led();
            this.ActuatorALED = new NationalInstruments.UI.WindowsForms.Led();
            this.RelayActuatedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.RelayActuatedSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
            this.MessageTrigger = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox211 = new System.Windows.Forms.GroupBox();
            this.AveragingSelectCombo = new System.Windows.Forms.ComboBox();
            this.ResetAverageButton = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.ZeroButton = new System.Windows.Forms.Button();
            this.ClearZeroButton = new System.Windows.Forms.Button();
            this.ZeroedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.DataDisplayGroupBox = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.RangeCombo2 = new PrivoVan.Screen_Controls.valbezaCombo();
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
            this.groupBox18 = new System.Windows.Forms.GroupBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).BeginInit();
            this.groupBox116.SuspendLayout();
            this.ExternalBiasGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.V5LED)).BeginInit();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.V5Switch)).BeginInit();
            this.groupBox30.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox2114.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue20)).BeginInit();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalValue16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed10)).BeginInit();
            this.groupBox2113.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CalibrationCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated12LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated14LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated15LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalLed14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated13LED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PCTVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GatedLED)).BeginInit();
            this.groupBox33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActuatorBLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActuatorALED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayActuatedLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelayActuatedSwitch)).BeginInit();
            this.groupBox211.SuspendLayout();
            this.groupBox25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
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
            this.groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Current12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(965, 44);
            // 
            // CommunicationBar
            // 
            this.CommunicationBar.BackColor = System.Drawing.Color.White;
            this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
            this.CommunicationBar.BorderColor = System.Drawing.Color.White;
            this.CommunicationBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
            this.CommunicationBar.ForeColor = System.Drawing.Color.White;
            this.CommunicationBar.Location = new System.Drawing.Point(576, 12);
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
            this.label42.Location = new System.Drawing.Point(504, 12);
            // 
            // JaggedEdgePanel
            // 
            this.JaggedEdgePanel.Size = new System.Drawing.Size(629, 16);
            // 
            // PagesTabControl
            // 
            this.PagesTabControl.Controls.Add(this.MainPage);
            this.PagesTabControl.Size = new System.Drawing.Size(965, 532);
            this.PagesTabControl.Text = "";
            // 
            // TimeoutErrorLED
            // 
            this.TimeoutErrorLED.Location = new System.Drawing.Point(888, 9);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(917, 9);
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.Text = "F3200 Faraday Controller";
            // 
            // MainTabPage
            // 
            this.MainTabPage.Controls.Add(this.label12);
            this.MainTabPage.Controls.Add(this.GatedLED);
            this.MainTabPage.Controls.Add(this.FastModeLED);
            this.MainTabPage.Controls.Add(this.TriggeringLED);
            this.MainTabPage.Controls.Add(this.MeasuringLED);
            this.MainTabPage.Controls.Add(this.MessageTrigger);
            this.MainTabPage.Controls.Add(this.label66);
            this.MainTabPage.Controls.Add(this.DataDisplayGroupBox);
            this.MainTabPage.Controls.Add(this.groupBox211);
            this.MainTabPage.Controls.Add(this.groupBox25);
            this.MainTabPage.Controls.Add(this.Scope);
            this.MainTabPage.Controls.Add(this.groupBox33);
            this.MainTabPage.Controls.Add(this.label54);
            this.MainTabPage.Controls.Add(this.label61);
            this.MainTabPage.Controls.Add(this.InitiateButton);
            this.MainTabPage.Controls.Add(this.AbortButton);
            this.MainTabPage.ForeColor = System.Drawing.Color.Black;
            this.MainTabPage.Size = new System.Drawing.Size(957, 496);
            // 
            // DiagnosticTabPage
            // 
            this.DiagnosticTabPage.Controls.Add(this.panel5);
            this.DiagnosticTabPage.Controls.Add(this.panel3);
            this.DiagnosticTabPage.Controls.Add(this.panel2);
            this.DiagnosticTabPage.Size = new System.Drawing.Size(957, 496);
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
            this.tabPage1.Size = new System.Drawing.Size(957, 496);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(957, 496);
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
            this.ErrorLabel.Location = new System.Drawing.Point(16, 583);
            this.ErrorLabel.Size = new System.Drawing.Size(640, 23);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(843, 8);
            // 
            // PendingLED
            // 
            this.PendingLED.Location = new System.Drawing.Point(814, 8);
            // 
            // ConnectedLED
            // 
            this.ConnectedLED.Location = new System.Drawing.Point(728, 8);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(757, 8);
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
            this.FactoryTab.Size = new System.Drawing.Size(957, 496);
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
            this.TestTab.Size = new System.Drawing.Size(957, 496);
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
            this.MeasuringLED.Location = new System.Drawing.Point(845, 3);
            this.MeasuringLED.Name = "MeasuringLED";
            this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
            this.MeasuringLED.TabIndex = 25;
            // 
            // label61
            // 
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(869, 3);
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
            this.InitiateButton.Location = new System.Drawing.Point(764, 16);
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
            this.AbortButton.Location = new System.Drawing.Point(764, 48);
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
            // ExternalBias
            // 
            this.ExternalBias.BackColor = System.Drawing.Color.White;
            this.ExternalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AdjustNumericValueOnly;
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
            this.ExternalBiasGroup.Location = new System.Drawing.Point(184, 30);
            this.ExternalBiasGroup.Name = "ExternalBiasGroup";
            this.ExternalBiasGroup.Size = new System.Drawing.Size(128, 180);
            this.ExternalBiasGroup.TabIndex = 8;
            this.ExternalBiasGroup.TabStop = false;
            this.ExternalBiasGroup.Text = "External Bias";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(10, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Set Value";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ExternalBiasMaxLabel
            // 
            this.ExternalBiasMaxLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBiasMaxLabel.Location = new System.Drawing.Point(14, 32);
            this.ExternalBiasMaxLabel.Name = "ExternalBiasMaxLabel";
            this.ExternalBiasMaxLabel.Size = new System.Drawing.Size(80, 18);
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
            this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.AdjustNumericValueOnly;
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
            this.TriggeringLED.Location = new System.Drawing.Point(845, 24);
            this.TriggeringLED.Name = "TriggeringLED";
            this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
            this.TriggeringLED.TabIndex = 47;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(869, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 22);
            this.label12.TabIndex = 48;
            this.label12.Text = "Triggering";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.Filter = "VALBEZA F3200 Data Files(*.csv)|*.csv";
            this.saveFileDialog1.Title = "Save VALBEZA F3200 Data File";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.V5LED);
            this.panel2.Controls.Add(this.groupBox19);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.V5Switch);
            this.panel2.Controls.Add(this.ExternalBiasGroup);
            this.panel2.Controls.Add(this.groupBox30);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 485);
            this.panel2.TabIndex = 8;
            // 
            // V5LED
            // 
            this.V5LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.V5LED.Location = new System.Drawing.Point(70, 307);
            this.V5LED.Name = "V5LED";
            this.V5LED.OffColor = System.Drawing.Color.DarkGray;
            this.V5LED.Size = new System.Drawing.Size(24, 24);
            this.V5LED.TabIndex = 69;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.PeriodCombo);
            this.groupBox19.Controls.Add(this.label41);
            this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox19.Location = new System.Drawing.Point(7, 189);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(172, 64);
            this.groupBox19.TabIndex = 29;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Period";
            // 
            // PeriodCombo
            // 
            this.PeriodCombo.Location = new System.Drawing.Point(8, 24);
            this.PeriodCombo.Name = "PeriodCombo";
            this.PeriodCombo.Size = new System.Drawing.Size(128, 26);
            this.PeriodCombo.TabIndex = 29;
            this.PeriodCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.PeriodCombo_UserChangeEvent);
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new System.Drawing.Point(136, 29);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(16, 21);
            this.label41.TabIndex = 30;
            this.label41.Text = "s";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(23, 281);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(80, 24);
            this.label26.TabIndex = 71;
            this.label26.Text = "5V Out";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // V5Switch
            // 
            this.V5Switch.Location = new System.Drawing.Point(14, 299);
            this.V5Switch.Name = "V5Switch";
            this.V5Switch.Size = new System.Drawing.Size(56, 40);
            this.V5Switch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.V5Switch.TabIndex = 70;
            this.V5Switch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.V5OutSwitch_StateChanged);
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
            this.groupBox30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox30.Location = new System.Drawing.Point(8, 32);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(170, 153);
            this.groupBox30.TabIndex = 24;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Range";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(9, 68);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 16);
            this.label15.TabIndex = 35;
            this.label15.Text = "Index";
            // 
            // RangeText
            // 
            this.RangeText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RangeText.Location = new System.Drawing.Point(61, 68);
            this.RangeText.Name = "RangeText";
            this.RangeText.Size = new System.Drawing.Size(90, 21);
            this.RangeText.TabIndex = 34;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.Location = new System.Drawing.Point(5, 34);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(45, 16);
            this.label65.TabIndex = 33;
            this.label65.Text = "Range";
            // 
            // RangePga
            // 
            this.RangePga.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RangePga.Location = new System.Drawing.Point(61, 119);
            this.RangePga.Name = "RangePga";
            this.RangePga.Size = new System.Drawing.Size(70, 21);
            this.RangePga.TabIndex = 32;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(11, 119);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(36, 16);
            this.label14.TabIndex = 31;
            this.label14.Text = "PGA";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(18, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 16);
            this.label13.TabIndex = 30;
            this.label13.Text = "F/B";
            // 
            // RangeResistor
            // 
            this.RangeResistor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.RangeCombo.Location = new System.Drawing.Point(56, 27);
            this.RangeCombo.Name = "RangeCombo";
            this.RangeCombo.Size = new System.Drawing.Size(103, 26);
            this.RangeCombo.TabIndex = 29;
            this.RangeCombo.SelectedIndexChanged += new System.EventHandler(this.RangeCombo_SelectedIndexChanged);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox35);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
