/*
 * Builds the F100 device screen as a subclass of the shared board UI. The constructor creates this
 * screen's controls and places them on the inherited Main, Diagnostic, Factory and Test tab pages.
 * It also repositions or resizes many of the base class's status LEDs, labels and group boxes.
 * Initialize defers to the base class, Shutdown clears the update flag, and ChannelReadback
 * accepts readback data without acting on it. Dispose releases the components container, if there
 * is one, and then hands off to the base class.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;

namespace SolriVia
{
	/// <summary>
	/// Summary description for F100LinkUI.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class F100LinkUI : VALBEZABoardUI
	{
		private System.Windows.Forms.TabPage MainPage;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
		private System.Windows.Forms.CheckBox checkBox1;
		/// <summary>
		/// Untyped list; the shown code never allocates it, so it stays null.
		/// </summary>
		ArrayList ChannelData;
        /// <summary>
        /// The trigger source, charge and current control arrays are declared here, but the shown
        /// code does not create them.
        /// </summary>
        private System.Windows.Forms.RadioButton[] TriggerSources;
        private NationalInstruments.UI.WindowsForms.NumericEdit[] ChargeBin;
        private NationalInstruments.UI.WindowsForms.NumericEdit[] Charge;
        private NationalInstruments.UI.WindowsForms.NumericEdit[] Current;
        long updateTime;
        int CapIndex;
        int IntegrationTime;
		/// <summary>
		/// These per-channel arrays are likewise never created in the shown code, so any indexing
		/// needs an allocation first.
		/// </summary>
		private double[] AvgVal;
		private Thread UpdateThread;
		private System.Threading.Thread SetupThread;
		private double[] Zeroes;
		private bool[] outofranges;

		/// <summary>
		/// Wraps _InitialSetup, which starts true. Neither accessor validates the value or has side
		/// effects.
		/// </summary>
		public bool InitialSetup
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

		/// <summary>
		/// Mode flags that all start false.
		/// </summary>
		private bool rangeSelected = false;
		private bool userCalibration = false;
		private double scaleFactor = 1e9;
		private bool _InitialSetup = true;
		private bool ResetAverage = false;
		/// <summary>
		/// Shutdown sets this flag to false.
		/// </summary>
		private bool update = false;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private Button button1;
        private bool Zeroing = false;
        /// <summary>
        /// Zeroing starts with a target of one sample and no samples taken.
        /// </summary>
        private int numZeroSamples = 1;
        private int numZeroSamplesTaken = 0;
        private Button AbortButton;
        private ComboBox ModeSelectCombo;
        private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBias;
        private Label label40;
        private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadback;
        private Label label61;
        private GroupBox groupBox211;
        private GroupBox groupBox116;
        private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
        private GroupBox DataDisplayGroupBox;
        private Label label10;
        private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
        private Label label12;
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null unless other code
        /// sets it. Dispose checks for null for that reason.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button InitiateButton;
        private Label label2;
        private Label label51;
        private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
        private SaveFileDialog saveFileDialog1;
        private ComboBox ScalingSelectCombo;
        private Panel panel2;
        private Label label16;
        private Panel panel3;
        private Label label1144;
        private GroupBox groupBox13;
        private Button CalibrationRecallButton;
        private Button CalibrationSaveButton;
        private Button CalibrateButton;
        private NationalInstruments.UI.WindowsForms.Led CalCurrentLED;
        private NationalInstruments.UI.WindowsForms.Switch CalCurrentSwitch;
        private Panel panel5;
        private Label label58;
        private GroupBox CalOffsetGroup;
        private GroupBox groupBox2113;
        private ComboBox TriggerSourceCombo;
        private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
        private Button TriggerPointsInfiniteButton;
        private Label TestLabel1;
        private Label ExternalBiasMaxLabel;
        private ComboBox AveragingSelectCombo;
        private Button ZeroButton;
        private Button ResetAverageButton;
        private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
        private Button ClearZeroButton;
        private GroupBox ExternalBiasGroup;
        private GroupBox groupBox2114;
        private RadioButton ExternalCalSourceRadioButton;
        private RadioButton InternalCalSourceRadioButton;
        private NationalInstruments.UI.WindowsForms.Led Calibrated0LED;
        private Label label45;
        private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
        private Label label9;
        private GroupBox groupBox2115;
        private NationalInstruments.UI.WindowsForms.Led GatedLED;
        private Label label54;
        private GroupBox groupBox33;
        private Label label5;
        private NationalInstruments.UI.WindowsForms.Led ActuatorBLED;
        private Label label6;
        private NationalInstruments.UI.WindowsForms.Led ActuatorALED;
        private Label label7;
        private NationalInstruments.UI.WindowsForms.Led RelayActuatedLED;
        private NationalInstruments.UI.WindowsForms.Switch RelayActuatedSwitch;
        private ArrayList CurrentRanges;
        private ArrayList CurrentTimes;
        private Label label8;
        private GroupBox groupBox2110;
        private NationalInstruments.UI.WindowsForms.NumericEdit RangeReadback;
        private GroupBox groupBox30;
        private PrivoVan.Screen_Controls.valbezaCombo RangeCombo;
        private GroupBox groupBox19;
        private PrivoVan.Screen_Controls.valbezaCombo PeriodCombo;
        private Label label41;
        private Label RangeIndexLabel;
        private NationalInstruments.UI.WindowsForms.NumericEdit Cal0;
        private Label label15;
        private Label RangeText;
        private Label label65;
        private Label RangePga;
        private Label label14;
        private Label label13;
        private Label RangeResistor;
        private PrivoVan.Screen_Controls.valbezaScope Scope;
        private Button MessageTrigger;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        private uint _LastTriggerCount = 0;
        private NationalInstruments.UI.WindowsForms.Led[] CalibratedLEDs;
        private GroupBox CalGainGroup;
        private Label label29;
        private NationalInstruments.UI.WindowsForms.NumericEdit GainCal;
        private NationalInstruments.UI.WindowsForms.Led GainLed;
        private RadioButton FallingEdgeRadioButton;
        private RadioButton RisingEdgeRadioButton;
        private NationalInstruments.UI.WindowsForms.NumericEdit[] Cals;
        private Label label35;
        private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
        private Button CalibrationClearButton;
        private Label label19;
        private ComboBox AvailableM10Combo;

		/// <summary>
		/// In C# the base constructor runs before this body. That is why inherited controls such as
		/// MainTabPage and PagesTabControl already exist when InitializeComponent adds controls to
		/// them and moves them.
		/// </summary>
		public F100LinkUI()
		{
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            
		}
        /// <summary>
        /// Adds no F100-specific work; everything happens in the base class.
        /// </summary>
        public override void Initialize()
        {
			base.Initialize();
        }

        public override void Shutdown()
        {
			// Clearing the flag is the only work done here. The threads referenced by UpdateThread
			// and SetupThread are not touched.
			update = false;
        }
        /// <summary>
        /// Overrides the base hook with an empty body, so readback objects passed to this screen
        /// are ignored.
        /// </summary>
        public override void ChannelReadback(Object IOData)
        {
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
		{
			// A true value means the call came from an explicit Dispose rather than a finalizer.
			// Only then may other managed objects, such as the components container, be touched.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs for both true and false, so the base class can release the controls it owns,
            // including those moved onto its tab pages.
            base.Dispose(disposing);
        }
 
		#region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F100LinkUI));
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
            this.label8 = new System.Windows.Forms.Label();
            this.Calibrated0LED = new NationalInstruments.UI.WindowsForms.Led();
            this.label45 = new System.Windows.Forms.Label();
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
            this.label5 = new System.Windows.Forms.Label();
            this.ActuatorBLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label6 = new System.Windows.Forms.Label();
            this.ActuatorALED = new NationalInstruments.UI.WindowsForms.Led();
            this.label7 = new System.Windows.Forms.Label();
            this.RelayActuatedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.RelayActuatedSwitch = new NationalInstruments.UI.WindowsForms.Switch();
            this.groupBox2110 = new System.Windows.Forms.GroupBox();
            this.RangeIndexLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.RangeReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
            this.MessageTrigger = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.AvailableM10Combo = new System.Windows.Forms.ComboBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).BeginInit();
            this.groupBox211.SuspendLayout();
            this.DataDisplayGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
            this.groupBox116.SuspendLayout();
            this.ExternalBiasGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox30.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2114.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cal0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).BeginInit();
            this.panel5.SuspendLayout();
            this.CalOffsetGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).BeginInit();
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
            this.SuspendLayout();
            // 
            // CommunicationBar
            // 
            this.CommunicationBar.BackColor = System.Drawing.Color.White;
            this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
            this.CommunicationBar.BorderColor = System.Drawing.Color.White;
            this.CommunicationBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Solid;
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
            this.PagesTabControl.Text = "";
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.Text = "F100 Faraday Controller";
            // 
            // MainTabPage
            // 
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
            // 
            // DiagnosticTabPage
            // 
            this.DiagnosticTabPage.Controls.Add(this.panel5);
            this.DiagnosticTabPage.Controls.Add(this.panel3);
            this.DiagnosticTabPage.Controls.Add(this.panel2);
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
            this.Current1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InitiateButton.Location = new System.Drawing.Point(632, 16);
            this.InitiateButton.Name = "InitiateButton";
            this.InitiateButton.Size = new System.Drawing.Size(72, 24);
            this.InitiateButton.TabIndex = 11;
            this.InitiateButton.Text = "Initiate";
            this.InitiateButton.UseVisualStyleBackColor = false;
            // 
            // AbortButton
            // 
            this.AbortButton.BackColor = System.Drawing.SystemColors.Control;
            this.AbortButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AbortButton.Location = new System.Drawing.Point(632, 48);
            this.AbortButton.Name = "AbortButton";
            this.AbortButton.Size = new System.Drawing.Size(72, 24);
            this.AbortButton.TabIndex = 12;
            this.AbortButton.Text = "Abort";
            this.AbortButton.UseVisualStyleBackColor = false;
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
            // ModeSelectCombo
            // 
            this.ModeSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModeSelectCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModeSelectCombo.Items.AddRange(new object[] {
            "Current"});
            this.ModeSelectCombo.Location = new System.Drawing.Point(8, 16);
            this.ModeSelectCombo.Name = "ModeSelectCombo";
            this.ModeSelectCombo.Size = new System.Drawing.Size(104, 27);
            this.ModeSelectCombo.TabIndex = 13;
            // 
            // ExternalBias
            // 
            this.ExternalBias.BackColor = System.Drawing.Color.White;
            this.ExternalBias.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalBias.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.CommitOnValueChanged;
            this.ExternalBias.Location = new System.Drawing.Point(8, 120);
            this.ExternalBias.Name = "ExternalBias";
            this.ExternalBias.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceAndSend;
            this.ExternalBias.Size = new System.Drawing.Size(88, 26);
            this.ExternalBias.TabIndex = 37;
            this.ExternalBias.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            // 
            // groupBox211
            // 
            this.groupBox211.Controls.Add(this.AveragingSelectCombo);
            this.groupBox211.Controls.Add(this.ResetAverageButton);
            this.groupBox211.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.AveragingSelectCombo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AveragingSelectCombo.Items.AddRange(new object[] {
            "1x",
            "10x",
            "100x",
            "1000x"});
            this.AveragingSelectCombo.Location = new System.Drawing.Point(80, 24);
            this.AveragingSelectCombo.Name = "AveragingSelectCombo";
            this.AveragingSelectCombo.Size = new System.Drawing.Size(112, 23);
            this.AveragingSelectCombo.TabIndex = 27;
            // 
            // ResetAverageButton
            // 
            this.ResetAverageButton.BackColor = System.Drawing.SystemColors.Control;
            this.ResetAverageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ResetAverageButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetAverageButton.Location = new System.Drawing.Point(8, 24);
            this.ResetAverageButton.Name = "ResetAverageButton";
            this.ResetAverageButton.Size = new System.Drawing.Size(64, 24);
            this.ResetAverageButton.TabIndex = 26;
            this.ResetAverageButton.Text = "Reset";
            this.ResetAverageButton.UseVisualStyleBackColor = false;
            // 
            // DataDisplayGroupBox
            // 
            this.DataDisplayGroupBox.Controls.Add(this.label35);
            this.DataDisplayGroupBox.Controls.Add(this.TriggerCount);
            this.DataDisplayGroupBox.Controls.Add(this.Current1);
            this.DataDisplayGroupBox.Controls.Add(this.ModeSelectCombo);
            this.DataDisplayGroupBox.Controls.Add(this.ScalingSelectCombo);
            this.DataDisplayGroupBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DataDisplayGroupBox.Location = new System.Drawing.Point(624, 72);
            this.DataDisplayGroupBox.Name = "DataDisplayGroupBox";
            this.DataDisplayGroupBox.Size = new System.Drawing.Size(200, 110);
            this.DataDisplayGroupBox.TabIndex = 7;
            this.DataDisplayGroupBox.TabStop = false;
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.TriggerCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TriggerCount.ForeColor = System.Drawing.Color.Black;
            this.TriggerCount.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.CommitOnValueChanged;
            this.TriggerCount.Location = new System.Drawing.Point(94, 82);
            this.TriggerCount.Name = "TriggerCount";
            this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceAndSend;
            this.TriggerCount.Size = new System.Drawing.Size(75, 21);
            this.TriggerCount.TabIndex = 95;
            this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ClearZeroButton
            // 
            this.ClearZeroButton.BackColor = System.Drawing.SystemColors.Control;
            this.ClearZeroButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ClearZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearZeroButton.Location = new System.Drawing.Point(88, 22);
            this.ClearZeroButton.Name = "ClearZeroButton";
            this.ClearZeroButton.Size = new System.Drawing.Size(64, 24);
            this.ClearZeroButton.TabIndex = 25;
            this.ClearZeroButton.Text = "Clear";
            this.ClearZeroButton.UseVisualStyleBackColor = false;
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
            this.ZeroButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZeroButton.Location = new System.Drawing.Point(24, 22);
            this.ZeroButton.Name = "ZeroButton";
            this.ZeroButton.Size = new System.Drawing.Size(64, 24);
            this.ZeroButton.TabIndex = 24;
            this.ZeroButton.Text = "Set";
            this.ZeroButton.UseVisualStyleBackColor = false;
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
            this.ExternalBiasGroup.Location = new System.Drawing.Point(184, 8);
            this.ExternalBiasGroup.Name = "ExternalBiasGroup";
            this.ExternalBiasGroup.Size = new System.Drawing.Size(128, 177);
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
            this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.CommitOnValueChanged;
            this.ExternalBiasMax.Location = new System.Drawing.Point(8, 56);
            this.ExternalBiasMax.Name = "ExternalBiasMax";
            this.ExternalBiasMax.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceAndSend;
            this.ExternalBiasMax.Size = new System.Drawing.Size(88, 26);
            this.ExternalBiasMax.TabIndex = 36;
            this.ExternalBiasMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.panel2.Controls.Add(this.groupBox19);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.ExternalBiasGroup);
            this.panel2.Controls.Add(this.groupBox30);
            this.panel2.Location = new System.Drawing.Point(8, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(320, 424);
            this.panel2.TabIndex = 8;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.PeriodCombo);
            this.groupBox19.Controls.Add(this.label41);
            this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox19.Location = new System.Drawing.Point(7, 189);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(160, 64);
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
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.groupBox30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox30.Location = new System.Drawing.Point(8, 32);
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.Size = new System.Drawing.Size(160, 153);
            this.groupBox30.TabIndex = 24;
            this.groupBox30.TabStop = false;
            this.groupBox30.Text = "Range";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(8, 32);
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
            this.label65.Location = new System.Drawing.Point(2, 68);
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
            this.RangeCombo.Location = new System.Drawing.Point(61, 27);
            this.RangeCombo.Name = "RangeCombo";
            this.RangeCombo.Size = new System.Drawing.Size(73, 26);
            this.RangeCombo.TabIndex = 29;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox2114);
            this.panel3.Controls.Add(this.label1144);
            this.panel3.Controls.Add(this.groupBox116);
            this.panel3.Controls.Add(this.groupBox13);
            this.panel3.Location = new System.Drawing.Point(344, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(176, 424);
            this.panel3.TabIndex = 9;
            // 
            // groupBox2114
            // 
            this.groupBox2114.Controls.Add(this.FallingEdgeRadioButton);
            this.groupBox2114.Controls.Add(this.RisingEdgeRadioButton);
            this.groupBox2114.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // 
            // CalibrationRecallButton
            // 
            this.CalibrationRecallButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrationRecallButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationRecallButton.Location = new System.Drawing.Point(191, 64);
            this.CalibrationRecallButton.Name = "CalibrationRecallButton";
            this.CalibrationRecallButton.Size = new System.Drawing.Size(88, 24);
            this.CalibrationRecallButton.TabIndex = 60;
            this.CalibrationRecallButton.Text = "Load";
            // 
            // CalibrationSaveButton
            // 
            this.CalibrationSaveButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrationSaveButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationSaveButton.Location = new System.Drawing.Point(191, 87);
            this.CalibrationSaveButton.Name = "CalibrationSaveButton";
            this.CalibrationSaveButton.Size = new System.Drawing.Size(88, 24);
            this.CalibrationSaveButton.TabIndex = 61;
            this.CalibrationSaveButton.Text = "Save";
            // 
            // Cal0
            // 
            this.Cal0.BackColor = System.Drawing.Color.Black;
            this.Cal0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cal0.ForeColor = System.Drawing.Color.Lime;
            this.Cal0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
            this.Cal0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
            this.Cal0.Location = new System.Drawing.Point(72, 25);
            this.Cal0.Name = "Cal0";
            this.Cal0.Size = new System.Drawing.Size(117, 26);
            this.Cal0.TabIndex = 64;
            this.Cal0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CalibrateButton
            // 
            this.CalibrateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrateButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrateButton.Location = new System.Drawing.Point(191, 8);
            this.CalibrateButton.Name = "CalibrateButton";
            this.CalibrateButton.Size = new System.Drawing.Size(88, 24);
            this.CalibrateButton.TabIndex = 51;
            this.CalibrateButton.Text = "Calibrate";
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
            this.panel5.Size = new System.Drawing.Size(288, 425);
            this.panel5.TabIndex = 23;
            // 
            // CalibrationClearButton
            // 
            this.CalibrationClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CalibrationClearButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalibrationClearButton.Location = new System.Drawing.Point(191, 110);
            this.CalibrationClearButton.Name = "CalibrationClearButton";
            this.CalibrationClearButton.Size = new System.Drawing.Size(88, 24);
            this.CalibrationClearButton.TabIndex = 62;
            this.CalibrationClearButton.Text = "Clear";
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
            // CalOffsetGroup
            // 
            this.CalOffsetGroup.Controls.Add(this.label8);
            this.CalOffsetGroup.Controls.Add(this.Cal0);
            this.CalOffsetGroup.Controls.Add(this.Calibrated0LED);
            this.CalOffsetGroup.Controls.Add(this.label45);
            this.CalOffsetGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalOffsetGroup.Location = new System.Drawing.Point(8, 211);
            this.CalOffsetGroup.Name = "CalOffsetGroup";
            this.CalOffsetGroup.Size = new System.Drawing.Size(232, 64);
            this.CalOffsetGroup.TabIndex = 9;
            this.CalOffsetGroup.TabStop = false;
            this.CalOffsetGroup.Text = "Offset";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(194, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 24);
            this.label8.TabIndex = 85;
            this.label8.Text = "A";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Calibrated0LED
            // 
            this.Calibrated0LED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.Calibrated0LED.Location = new System.Drawing.Point(40, 24);
            this.Calibrated0LED.Name = "Calibrated0LED";
            this.Calibrated0LED.OffColor = System.Drawing.Color.DarkGray;
            this.Calibrated0LED.Size = new System.Drawing.Size(24, 24);
            this.Calibrated0LED.TabIndex = 80;
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(10, 27);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(32, 16);
            this.label45.TabIndex = 84;
            this.label45.Text = "Valid";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2113
            // 
            this.groupBox2113.Controls.Add(this.CalCurrentLED);
            this.groupBox2113.Controls.Add(this.CalCurrentSwitch);
            this.groupBox2113.Controls.Add(this.InternalCalSourceRadioButton);
            this.groupBox2113.Controls.Add(this.ExternalCalSourceRadioButton);
            this.groupBox2113.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2113.Location = new System.Drawing.Point(8, 40);
            this.groupBox2113.Name = "groupBox2113";
            this.groupBox2113.Size = new System.Drawing.Size(168, 104);
            this.groupBox2113.TabIndex = 10;
            this.groupBox2113.TabStop = false;
            this.groupBox2113.Text = "Calibration Current (5/500 uA)";
            // 
            // InternalCalSourceRadioButton
            // 
            this.InternalCalSourceRadioButton.Checked = true;
            this.InternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InternalCalSourceRadioButton.Location = new System.Drawing.Point(10, 80);
            this.InternalCalSourceRadioButton.Name = "InternalCalSourceRadioButton";
            this.InternalCalSourceRadioButton.Size = new System.Drawing.Size(69, 18);
            this.InternalCalSourceRadioButton.TabIndex = 52;
            this.InternalCalSourceRadioButton.TabStop = true;
            this.InternalCalSourceRadioButton.Text = "Internal";
            // 
            // ExternalCalSourceRadioButton
            // 
            this.ExternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ExternalCalSourceRadioButton.Location = new System.Drawing.Point(83, 78);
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
            this.CalGainGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGainGroup.Location = new System.Drawing.Point(8, 157);
            this.CalGainGroup.Name = "CalGainGroup";
            this.CalGainGroup.Size = new System.Drawing.Size(231, 48);
            this.CalGainGroup.TabIndex = 33;
            this.CalGainGroup.TabStop = false;
            this.CalGainGroup.Text = "Gain";
            // 
            // GainCal
            // 
            this.GainCal.BackColor = System.Drawing.Color.Black;
            this.GainCal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label29.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(8, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(32, 24);
            this.label29.TabIndex = 85;
            this.label29.Text = "Valid";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PCTVal
            // 
            this.PCTVal.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PCTVal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(2);
            this.PCTVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.CommitOnValueChanged;
            this.PCTVal.Location = new System.Drawing.Point(757, 3);
            this.PCTVal.Name = "PCTVal";
            this.PCTVal.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceAndSend;
            this.PCTVal.Range = new NationalInstruments.UI.Range(0D, 1D);
            this.PCTVal.Size = new System.Drawing.Size(72, 25);
            this.PCTVal.TabIndex = 64;
            this.PCTVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PCTVal.Visible = false;
            
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.groupBox2115.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(744, 56);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(48, 22);
            this.label54.TabIndex = 67;
            this.label54.Text = "Gated";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox33
            // 
            this.groupBox33.Controls.Add(this.label5);
            this.groupBox33.Controls.Add(this.ActuatorBLED);
            this.groupBox33.Controls.Add(this.label6);
            this.groupBox33.Controls.Add(this.ActuatorALED);
            this.groupBox33.Controls.Add(this.label7);
            this.groupBox33.Controls.Add(this.RelayActuatedLED);
            this.groupBox33.Controls.Add(this.RelayActuatedSwitch);
            this.groupBox33.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox33.Location = new System.Drawing.Point(625, 358);
            this.groupBox33.Name = "groupBox33";
            this.groupBox33.Size = new System.Drawing.Size(199, 68);
            this.groupBox33.TabIndex = 91;
            this.groupBox33.TabStop = false;
            this.groupBox33.Text = "Actuator";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(137, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.TabIndex = 71;
            this.label5.Text = "Out";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ActuatorBLED
            // 
            this.ActuatorBLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ActuatorBLED.Location = new System.Drawing.Point(168, 43);
            this.ActuatorBLED.Name = "ActuatorBLED";
            this.ActuatorBLED.OffColor = System.Drawing.Color.DarkGray;
            this.ActuatorBLED.Size = new System.Drawing.Size(24, 24);
            this.ActuatorBLED.TabIndex = 70;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(149, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 16);
            this.label6.TabIndex = 69;
            this.label6.Text = "In";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ActuatorALED
            // 
            this.ActuatorALED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ActuatorALED.Location = new System.Drawing.Point(168, 20);
            this.ActuatorALED.Name = "ActuatorALED";
            this.ActuatorALED.OffColor = System.Drawing.Color.DarkGray;
            this.ActuatorALED.Size = new System.Drawing.Size(24, 24);
            this.ActuatorALED.TabIndex = 65;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 36);
            this.label7.TabIndex = 64;
            this.label7.Text = "Relay Actuated";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RelayActuatedLED
            // 
            this.RelayActuatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.RelayActuatedLED.Location = new System.Drawing.Point(117, 31);
            this.RelayActuatedLED.Name = "RelayActuatedLED";
            this.RelayActuatedLED.OffColor = System.Drawing.Color.DarkGray;
            this.RelayActuatedLED.Size = new System.Drawing.Size(24, 24);
            this.RelayActuatedLED.TabIndex = 8;
            // 
            // RelayActuatedSwitch
            // 
            this.RelayActuatedSwitch.Location = new System.Drawing.Point(64, 23);
            this.RelayActuatedSwitch.Name = "RelayActuatedSwitch";
            this.RelayActuatedSwitch.Size = new System.Drawing.Size(56, 40);
            this.RelayActuatedSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
            this.RelayActuatedSwitch.TabIndex = 63;
            // 
            // groupBox2110
            // 
            this.groupBox2110.Controls.Add(this.RangeIndexLabel);
            this.groupBox2110.Controls.Add(this.label10);
            this.groupBox2110.Controls.Add(this.RangeReadback);
            this.groupBox2110.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2110.Location = new System.Drawing.Point(624, 188);
            this.groupBox2110.Name = "groupBox2110";
            this.groupBox2110.Size = new System.Drawing.Size(200, 45);
            this.groupBox2110.TabIndex = 93;
            this.groupBox2110.TabStop = false;
            this.groupBox2110.Text = "Range";
            // 
            // RangeIndexLabel
            // 
            this.RangeIndexLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RangeIndexLabel.Location = new System.Drawing.Point(8, 17);
            this.RangeIndexLabel.Name = "RangeIndexLabel";
            this.RangeIndexLabel.Size = new System.Drawing.Size(64, 24);
            this.RangeIndexLabel.TabIndex = 23;
            this.RangeIndexLabel.Text = "1";
            this.RangeIndexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.RangeReadback.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // 
            // F100LinkUI
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(858, 544);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IDLabelText = "F100";
            this.Name = "F100LinkUI";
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
            ((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).EndInit();
            this.groupBox211.ResumeLayout(false);
            this.DataDisplayGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).EndInit();
            this.groupBox116.ResumeLayout(false);
            this.ExternalBiasGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox30.ResumeLayout(false);
            this.groupBox30.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox2114.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cal0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalCurrentSwitch)).EndInit();
            this.panel5.ResumeLayout(false);
            this.CalOffsetGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Calibrated0LED)).EndInit();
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
            this.ResumeLayout(false);

        }
		#endregion
	}
}
