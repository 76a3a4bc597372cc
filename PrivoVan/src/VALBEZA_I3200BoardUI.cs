/*
 * Provides the Windows Forms control panel for one VALBEZA_I3200Board: it subscribes to the
 * board's reply events, shows channel readings, calibration state and external bias, and sends
 * timing settings back to the board. Board replies can arrive off the UI thread, so handlers read
 * and write controls through Invoke. Channel data flows from ChannelReadback through zero
 * subtraction, an exponential running average, DisplayValues and, for new triggers,
 * ProcessDeviceDataOut. Initialize must run after construction: it starts a background thread that
 * first requests value, configuration and output, then polls the external bias every second.
 * Several replies chain into further requests, such as configuration into calibration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

using System.ComponentModel.Design;

using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


namespace PrivoVan
{
    /// <summary>
    /// Summary description for VALBEZA_i3200BoardUI.
    /// </summary>
    [ComVisible(false)]
    public partial class VALBEZA_I3200BoardUI : VALBEZABoardUI
    {
        /// <summary>
        /// Designer-created controls. These fields stay null until InitializeComponent runs in the
        /// constructor, so nothing may touch them before that call.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.Led GatedLED;
        private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
        private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Button ZeroButton;
        private System.Windows.Forms.Button ClearZeroButton;
        private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Button InitiateButton;
        private System.Windows.Forms.Button AbortButton;
        private System.Windows.Forms.GroupBox groupBox211;
        private System.Windows.Forms.ComboBox AveragingSelectCombo;
        private System.Windows.Forms.Button ResetAverageButton;
        private System.Windows.Forms.GroupBox DataDisplayGroupBox;
        private NationalInstruments.UI.WindowsForms.NumericEdit Time1;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox ModeSelectCombo;
        private System.Windows.Forms.ComboBox ScalingSelectCombo;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button CalibrateButton;
        private System.Windows.Forms.Button CalibrationRecallButton;
        private System.Windows.Forms.GroupBox groupBox23;
        private NationalInstruments.UI.WindowsForms.Led CalCurrentLED;
        private NationalInstruments.UI.WindowsForms.Switch CalCurrentSwitch;
        private System.Windows.Forms.Button CalibrationSaveButton;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label45;
        private NationalInstruments.UI.WindowsForms.Led Calibrated3LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated2LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated1LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated0LED;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
        private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox26;
        private System.Windows.Forms.ComboBox TriggerSourceCombo;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.Button TriggerPointsInfiniteButton;
        private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox28;
        private NationalInstruments.UI.WindowsForms.NumericEdit SubsamplesInput;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox29;
        private System.Windows.Forms.Label label41;
        private PrivoVan.Screen_Controls.valbezaCombo IntegrationPeriodCombo;
        private System.Windows.Forms.GroupBox groupBox30;
        private System.Windows.Forms.Label label50;
        private PrivoVan.Screen_Controls.valbezaCombo RangeCombo;
        private System.Windows.Forms.GroupBox groupBox31;
        private System.Windows.Forms.ComboBox AccumulateCombo;
        private System.Windows.Forms.GroupBox groupBox32;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox CapacitorCombo;
        private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBias;
        private System.Windows.Forms.Label label40;
        private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadback;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label ExternalBiasMaxLabel;
        private System.Windows.Forms.Label label51;
        private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
        private System.Windows.Forms.GroupBox ExternalBiasGroup;
        private System.Windows.Forms.Label label6;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalCurrentChannel;

        // option for user calibration
        private bool userCalibration = true;

        // is this the first communication with the board
        private bool InitialSetup = true;

        // board that is communicated with
        VALBEZA_I3200Board I3200;

        // previous update time
        long updateTime = 0;

        // current relay bank to display
        bool BankSelectChanged = true;
        /// <summary>
        /// True selects the lower half of the channels (0 to CHANNEL_COUNT/2 - 1) for the readback
        /// boxes and the scope; false selects the upper half. SetScopeActive and DisplayValues both
        /// read it.
        /// </summary>
        bool Bank1 = true;	// used to update graphed channels

        // combo shown when the bank of relays changes
        private System.Windows.Forms.RadioButton BankSelect2;
        private System.Windows.Forms.RadioButton BankSelect1;

        // individual channel displays

        // readback values for channels
        private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current2;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current3;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current4;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current5;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current6;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current7;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current8;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current9;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current10;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current11;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current12;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current13;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current14;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current15;
        private NationalInstruments.UI.WindowsForms.NumericEdit Current16;

        /// <summary>
        /// The sixteen readback boxes in channel order, built in the constructor. DisplayValues
        /// writes only the first eight, offset by the selected bank.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.NumericEdit[] CurrentReadbacks;
        private System.Windows.Forms.CheckBox[] DisplayChecks;

        // Channel history plot
        private double scaleFactor = 1e9;

        #region Averaging varibles

        // calculation for averaging
        private bool ResetAverage = false;
        // averaging array
        private double[] AvgVal;
        // zeroes to what is being measured
        double[] Zeroes;

        #endregion

        byte CalChannelSelected = 0;

        // used to store channels readings from scaled to coulombs
        private bool Zeroing = false;
        private int numZeroSamples = 1;
        private int numZeroSamplesTaken = 0;
        private System.Windows.Forms.CheckBox DisplayChannel1CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel2CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel3CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel4CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel13CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel14CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel15CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel16CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel5CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel6CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel7CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel8CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel9CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel10CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel11CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel12CheckBox;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label label27;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain6;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain5;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain4;
        private System.Windows.Forms.Label GainLabel8;
        private System.Windows.Forms.Label GainLabel7;
        private System.Windows.Forms.Label GainLabel6;
        private System.Windows.Forms.Label GainLabel5;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain7;
        private NationalInstruments.UI.WindowsForms.Led Calibrated7LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated6LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated5LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated4LED;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain2;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain1;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain0;
        private System.Windows.Forms.Label GainLabel4;
        private System.Windows.Forms.Label GainLabel3;
        private System.Windows.Forms.Label GainLabel2;
        private System.Windows.Forms.Label GainLabel1;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain3;
        private NationalInstruments.UI.WindowsForms.Led Calibrated12LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated8LED;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain8;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain9;
        private NationalInstruments.UI.WindowsForms.Led Calibrated10LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated11LED;
        private System.Windows.Forms.Label GainLabel14;
        private System.Windows.Forms.Label GainLabel13;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain10;
        private System.Windows.Forms.Label GainLabel11;
        private System.Windows.Forms.Label GainLabel12;
        private System.Windows.Forms.Label GainLabel16;
        private System.Windows.Forms.Label GainLabel15;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain11;

        /// <summary>
        /// Indexed from 0, so CalGains[k] pairs with GainLabels[k], which holds GainLabel(k+1), and
        /// with CalibratedLEDs[k].
        /// </summary>
        private NationalInstruments.UI.WindowsForms.NumericEdit[] CalGains;
        private System.Windows.Forms.Label[] GainLabels;
        private System.Windows.Forms.Label GainLabel9;
        private NationalInstruments.UI.WindowsForms.Led Calibrated14LED;
        private System.Windows.Forms.Label GainLabel10;
        private NationalInstruments.UI.WindowsForms.Led Calibrated15LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated9LED;
        private NationalInstruments.UI.WindowsForms.Led Calibrated13LED;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain14;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain13;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain12;
        private NationalInstruments.UI.WindowsForms.NumericEdit CalGain15;
        private System.Windows.Forms.RadioButton GainBankSelect2;
        private System.Windows.Forms.RadioButton GainBankSelect1;
        private System.Windows.Forms.ComboBox CapGainCombo;
        private NationalInstruments.UI.WindowsForms.Led[] CalibratedLEDs;
        /// <summary>
        /// Per-channel display flags, all set to true in the constructor. SetScopeActive uses them
        /// to enable histograms and plotted traces.
        /// </summary>
        private bool[] channelActive;

        // values that are channel dependant, need to be displayed even when the bank is changed
        private bool[] outofranges;

        private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.RadioButton IOModeSingleRadioButton;
        private System.Windows.Forms.RadioButton IOModeDataStreamRadioButton;

        // variable to keep thread loop going
        bool update;
        // thread for updating board
        System.Threading.Thread UpdateThread;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private NationalInstruments.UI.WindowsForms.Led RelayActuatedLED;
        private NationalInstruments.UI.WindowsForms.Switch RelayActuatedSwitch;
        private NationalInstruments.UI.WindowsForms.Led ActuatorALED;
        private NationalInstruments.UI.WindowsForms.Led ContinuityLED;
        private NationalInstruments.UI.WindowsForms.Switch ContinuitySwitch;
        private NationalInstruments.UI.WindowsForms.Led ActuatorBLED;
        private System.Windows.Forms.Button CalibrationClearButton;
        private System.Windows.Forms.GroupBox groupBox34;
        private System.Windows.Forms.ComboBox ProgGainCombo;
        private PrivoVan.Screen_Controls.valbezaScope Scope;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.RadioButton ConnectorOptical;
        private System.Windows.Forms.RadioButton ConnectorBNC;
        private System.Windows.Forms.Button SelectNone;
        private System.Windows.Forms.Button SelectAll;
        private System.Windows.Forms.Button MessageTrigger;
        private System.Windows.Forms.Label label35;
        private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label SmallCapGainLabel2;
        private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeReadback0;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label33;
        private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeReadback1;
        private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeReadback0;
        private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeReadback1;
        private NationalInstruments.UI.WindowsForms.NumericEdit SetupTimeInput;
        private NationalInstruments.UI.WindowsForms.NumericEdit SettleTimeInput;
        private System.Windows.Forms.Label label8;
        private NationalInstruments.UI.WindowsForms.NumericEdit ResetTimeInput;
        private NationalInstruments.UI.WindowsForms.NumericEdit SetupTimeReadback;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label BigCapGainLabel2;
        private System.Windows.Forms.Label label14;
        private VALBEZA_I3200BoardTester valbeZa_I3200BoardTester1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox AvailableB10Combo;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox AvailableM10Combo;
        private NationalInstruments.UI.WindowsForms.Led FastModeLED;
        private System.Windows.Forms.Label label66;
        private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeFrontInput;
        private System.Windows.Forms.Label label21;
        private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeBackReadback;
        private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeBackInput;
        private NationalInstruments.UI.WindowsForms.NumericEdit Sw1TimeFrontReadback;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox CapOptical;
        private System.Windows.Forms.CheckBox CapBNC;

        /// <summary>
        /// The trigger count of the last packet forwarded to ProcessDeviceDataOut. Packets that
        /// repeat this count still update the averages but are not forwarded again.
        /// </summary>
        uint _LastTriggerCount = 0;
        /// <summary>
        /// Holds the raw reading of the previous packet in a sub-sample group. ChannelReadback
        /// subtracts it from the next packet to turn running readings into per-sub-sample
        /// increments.
        /// </summary>
        float[] _dataLast = new float[VALBEZA_I3200Board.CHANNEL_COUNT];

        #region Constructor

        /// <summary>
        /// The order of setup matters. Board events are hooked first, then controls are created,
        /// then control arrays and per-channel state are built, and only then are the scope, tester
        /// and FPGA loading set up, because each of these steps reads what the earlier ones
        /// created.
        /// </summary>
        public VALBEZA_I3200BoardUI(VALBEZA_I3200Board board)
            :
            base(board)
        {
            I3200 = board;

            #region  Event Handlers

            // Status packets carry the digital state, and IO packets carry channel data into the
            // averaging path in ChannelReadback.
            I3200.DeviceStatusIn += new PrivoVan.VALBEZA_I3200Board.DeviceStatusInDelegate(I3200_StatusIn);
            I3200.DeviceIOIn += new PrivoVan.VALBEZA_I3200Board.DeviceIOInDelegate(ChannelReadback);
            I3200.SetExternalBiasMaxIn += new PSIElement.CommandReceived(I3200_SetMaxBiasIn);
            I3200.ExternalBiasIn += new PSIElement.DataIn(I3200_ExternalBiasIn);
            I3200.SetExternalBiasIn += new PSIElement.CommandReceived(I3200_SetExternalBiasIn);
            I3200.SetTriggerConnectorIn += new PSIElement.CommandReceived(I3200_SetTriggerConnectorIn);

            // Reply handlers for the four main reads. Configuration replies trigger a calibration
            // read, and value replies clear InitialSetup.
            I3200.DeviceCalibrationIn += new PrivoVan.VALBEZA_I3200Board.GetCalibrationDelegate(I3200_DeviceCalibrationIn);
            I3200.DeviceConfigurationIn += new PrivoVan.VALBEZA_I3200Board.GetConfigurationDelegate(I3200_DeviceConfigurationIn);
            I3200.DeviceOutputIn += new PrivoVan.VALBEZA_I3200Board.GetOutputDelegate(I3200_DeviceOutputIn);
            I3200.DeviceValueIn += new PrivoVan.VALBEZA_I3200Board.GetValueDelegate(I3200_DeviceValueIn);

            // Command acknowledgements. A successful calibrate or calibration recall is followed
            // by reading the calibration back for the selected capacitor gain.
            I3200.CalibrateIn += new PSIElement.CommandReceived(I3200_CalibrateIn);
            I3200.RangePeriodIn += new PSIElement.CommandReceived(I3200_RangePeriodIn);
            I3200.CalibrateRclIn += new PSIElement.CommandReceived(I3200_CalibrateRclIn);
           
            #endregion

            // This call must come before the arrays below. Until it runs, every control field is
            // null and the arrays would be filled with nulls.
            InitializeComponent();


            #region i3200 specific ui setup
            CurrentReadbacks = new NumericEdit[]
            { 
                Current1, Current2, Current3, Current4, Current5, Current6, Current7, Current8,
                Current9, Current10, Current11, Current12, Current13, Current14, Current15, Current16
            };

            DisplayChecks = new System.Windows.Forms.CheckBox[]
            {
                DisplayChannel1CheckBox, DisplayChannel2CheckBox, DisplayChannel3CheckBox, DisplayChannel4CheckBox,
                DisplayChannel5CheckBox, DisplayChannel6CheckBox, DisplayChannel7CheckBox, DisplayChannel8CheckBox,
                DisplayChannel9CheckBox, DisplayChannel10CheckBox, DisplayChannel11CheckBox, DisplayChannel12CheckBox,
                DisplayChannel13CheckBox, DisplayChannel14CheckBox, DisplayChannel15CheckBox, DisplayChannel16CheckBox
            };

            CalGains = new NumericEdit[]
            {
                CalGain0, CalGain1, CalGain2, CalGain3, CalGain4, CalGain5, CalGain6, CalGain7,
                CalGain8, CalGain9, CalGain10, CalGain11, CalGain12, CalGain13, CalGain14, CalGain15
            };

            GainLabels = new System.Windows.Forms.Label[]
            {
                GainLabel1, GainLabel2, GainLabel3, GainLabel4, GainLabel5, GainLabel6, GainLabel7, GainLabel8,
                GainLabel9, GainLabel10, GainLabel11, GainLabel12, GainLabel13, GainLabel14, GainLabel15, GainLabel16
            };


            CalibratedLEDs = new Led[]
            {
                Calibrated0LED, Calibrated1LED, Calibrated2LED, Calibrated3LED, Calibrated4LED, Calibrated5LED, Calibrated6LED, Calibrated7LED,
                Calibrated8LED, Calibrated9LED, Calibrated10LED, Calibrated11LED, Calibrated12LED, Calibrated13LED, Calibrated14LED, Calibrated15LED
            };

            // initialize the zeroes and readbacks for each channel
            AvgVal = new double[VALBEZA_I3200Board.CHANNEL_COUNT];
            // One zero offset per channel, in raw board units. ChannelReadback subtracts it from
            // every packet while not zeroing.
            Zeroes = new double[VALBEZA_I3200Board.CHANNEL_COUNT];

            outofranges = new bool[VALBEZA_I3200Board.CHANNEL_COUNT];

            // om is raised while the default selections are set, so handlers that test it return
            // without acting, as the timing handlers in this class do. It is lowered again
            // straight after.
            om = true;

            // Index 1 is the default scaling choice. The mode combo's selected text is compared
            // with "Current" in ChannelReadback and SetScopeHeader.
            ScalingSelectCombo.SelectedIndex = 1;
            ModeSelectCombo.SelectedIndex = 0;
            AveragingSelectCombo.SelectedIndex = 0;

            CapGainCombo.SelectedIndex = 0;
            ProgGainCombo.SelectedIndex = 0;

            om = false;

            #endregion

            // setup the channels to display
            channelActive = new bool[VALBEZA_I3200Board.CHANNEL_COUNT];
            
            // Every channel starts active, so the scope shows all channels of the current bank
            // until the user changes the selection.
            for (int k = 0; k < VALBEZA_I3200Board.CHANNEL_COUNT; k++)
            {
                channelActive[k] = true;
            }

            _LastTriggerCount = 0;

            // The scope gets one trace per channel in histogram mode. SetScopeActive must follow
            // this call and the filling of channelActive, because it reads both.
            Scope.Initialize(PrivoVan.VALBEZA_I3200Board.CHANNEL_COUNT, PrivoVan.Screen_Controls.valbezaScope.PlotMode.Histogram);
            SetScopeActive();
            SetScopeHeader();

            // give the tester marshalling access
            valbeZa_I3200BoardTester1.SetI3200(I3200);

            AllowFpgaLoading();

            // Always opens on the first tab page.
            this.PagesTabControl.SelectedIndex = 0;

        }


        #endregion

        #region Initialization

        #region Cross-Channel Visible Updates

        /// <summary>
        /// Enables a histogram for every active channel, but plots a trace only for active channels
        /// in the selected half. For example, with 16 channels and Bank1 false, channel 3 gets a
        /// histogram but no trace, while channel 10 gets both if active.
        /// </summary>
        void SetScopeActive()
        {
            for (int k = 0; k < VALBEZA_I3200Board.CHANNEL_COUNT; k++)
            {
                Scope.SetChannelHistogram(k, channelActive[k]);

                if (!Bank1)
                {
                    Scope.SetChannel(k, k >= (VALBEZA_I3200Board.CHANNEL_COUNT / 2) && channelActive[k]);

                }
                else
                {
                    Scope.SetChannel(k, k < (VALBEZA_I3200Board.CHANNEL_COUNT / 2) && channelActive[k]);
                }
            }
        }

        /// <summary>
        /// Any mode other than the exact text "Current" is labelled as charge in Coulomb, which
        /// matches ChannelReadback, where only "Current" divides by the packet time.
        /// </summary>
        void SetScopeHeader()
        {
            string format = (string)ModeSelectCombo.SelectedItem == "Current" ? "(Ampere)" : "(Coulomb)";
            Scope.Header("I3200 Data " + format);
        }


        #endregion

        #region Event handlers

        /// <summary>
        /// A failed range or period write is handled by reading the output settings back from the
        /// board. Success needs no action here.
        /// </summary>
        private void I3200_RangePeriodIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                // Got error in response to output write, so re-send current output values to board
                I3200.GetOutput(true, PSIMessagePriority.MEDIUM); // Sends message to FPGA

            }
        }

        /// <summary>
        /// After a successful calibration, the calibration for the gain index selected in
        /// CapGainCombo is requested. The combo is read inside Invoke because this reply may arrive
        /// off the UI thread.
        /// </summary>
        private void I3200_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
        {

            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    I3200.GetCalibration((byte)CapGainCombo.SelectedIndex, true, PSIMessagePriority.MEDIUM); 

                }));
            }
        }

        /// <summary>
        /// Handles a calibration recall the same way as a calibration run: on success, the
        /// calibration for the selected capacitor gain is read back. Errors are ignored.
        /// </summary>
        private void I3200_CalibrateRclIn(VALBEZABoard.ErrorCodes errorCode)
        {

            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    I3200.GetCalibration((byte)CapGainCombo.SelectedIndex, true, PSIMessagePriority.MEDIUM); 

                }));
            }
        }

        /// <summary>
        /// Hands the value packet to ProcessDeviceValue, then clears InitialSetup, so after the
        /// first value reply the flag stays false.
        /// </summary>
        private void I3200_DeviceValueIn(VALBEZA_I3200Board.DeviceValue value)
        {
            {
            
                ProcessDeviceValue(value);

            }
            
            InitialSetup = false;

            return;
        }

        private void I3200_DeviceOutputIn(VALBEZA_I3200Board.DeviceOutput output)
        {
            ProcessDeviceOutput(output);
        }

        /// <summary>
        /// The configuration is processed first. Then, if user calibration is enabled, calibration
        /// for the selected capacitor gain is requested, so every configuration reply also
        /// refreshes the calibration display.
        /// </summary>
        private void I3200_DeviceConfigurationIn(VALBEZA_I3200Board.DeviceConfiguration configuration)
        {

            ProcessDeviceConfiguration(configuration);
            this.Invoke((MethodInvoker)(() =>
            {
                if (userCalibration)
                {
                    //Calibrate all channels w/ by Address
                    I3200.GetCalibration((byte)CapGainCombo.SelectedIndex, true, PSIMessagePriority.MEDIUM);

                }
            }));
            return;
        }

        private void I3200_DeviceCalibrationIn(VALBEZA_I3200Board.DeviceCalibrationPacked calibration)
        {
            UpdateCalibration(calibration);
        }


        /// <summary>
        /// A failed external bias write is handled by reading the output back from the board. A
        /// successful write is confirmed only by the later ExternalBiasIn readings.
        /// </summary>
        private void I3200_SetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                // Got error in response to output write, so re-send current output values to board
                I3200.GetOutput(true, PSIMessagePriority.MEDIUM); // Sends message to FPGA
            }
            return;
        }


        /// <summary>
        /// Same recovery as the other write acknowledgements: on error, the output settings are
        /// read back so the screen matches the board.
        /// </summary>
        private void I3200_SetTriggerConnectorIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode != VALBEZABoard.ErrorCodes.None)
            {
                // Got error in response to output write, so re-send current output values to board
                I3200.GetOutput(true, PSIMessagePriority.MEDIUM); // Sends message to FPGA
            }
        }

        /// <summary>
        /// Bias readings with an error code are dropped, so the display keeps its last good value.
        /// </summary>
        private void I3200_ExternalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                ProcessBias(data);
            }
        }

        /// <summary>
        /// A new configuration is requested whatever the error code, so the maximum bias shown
        /// comes from the board's reply and not from what was sent.
        /// </summary>
        private void I3200_SetMaxBiasIn(VALBEZABoard.ErrorCodes errorCode)
        {

            I3200.GetConfiguration(true, PSIMessagePriority.MEDIUM);
        }
        #endregion

        #region BoardUI and UI Changes

        /// <summary>
        /// Starts the polling thread. Because the loop runs while update is true, update is set
        /// before Start so the loop does not end at once.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            // create thread to loop polling board every second
            UpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.UpdateLoop));

            update = true;
            UpdateThread.Start();

            // Attempt to find compatible M10? and B10?
            if (PSILib.FactoryMode)
            {
                // Only in factory mode are the system's M10 and B10 boards collected. Empty arrays
                // are passed as null so UpdateMonitors shows its "None Available" entry.
                VALBEZABoard[] M10s = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_M10);
                VALBEZABoard[] B10s = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_B10);
                // UpdateMonitors offers "None Available" for a null list.
                UpdateMonitors(M10s.Length > 0 ? M10s : null, B10s.Length > 0 ? B10s : null);
            }
            return;
        }

        /// <summary>
        /// Runs on the background thread. It sends one initial burst of value, configuration and
        /// output requests, then wakes once a second. It requests an external bias reading only
        /// when the board has IO enabled, is connected and has no request pending, which keeps
        /// these low-priority polls from piling up behind other traffic.
        /// </summary>
        private void UpdateLoop()
        {


            // Try to get relevant info from the board (will only work when comms have been setup)
            I3200.GetValue(true, PSIMessagePriority.MEDIUM); // Sends message to FPGA
            I3200.GetConfiguration(true, PSIMessagePriority.MEDIUM); // Sends message to FPGA
            I3200.GetOutput(true, PSIMessagePriority.MEDIUM); // Sends message to FPGA


            // Background Thread
            while (update)
            {
                // The first bias poll comes at least one second after the start-up requests.
                System.Threading.Thread.Sleep(1000);
                if (I3200.sendIO)
                {

                    if (I3200.Connected && !I3200.Pending)
                    {
                        // Update External bias display
                        I3200.ReadExternalBias(true, PSIMessagePriority.LOW);


                    }
                }
            }

        }
        #endregion
        #region Status and Value Update

        /// <summary>
        /// Only the digital state is passed on. The trigger count argument is not used here;
        /// ChannelReadback tracks trigger counts from the data packets instead.
        /// </summary>
        public void I3200_StatusIn(uint triggerCount, VALBEZA_I3200Board.DeviceDigital digital)
        {
            ProcessDeviceDigital(digital);
        }

        // this stuff does the averages and sets the channel values
        public void ChannelReadback(VALBEZA_I3200Board.DeviceDataOut data)
        {

            int k;                  // counter
            double pct = 0;         // percent complete
            double value;
            double divisor;
            string selectedItem = "";
            MethodInvoker mi;

            // PCTVal and the mode combo are read through Invoke because this handler can run off
            // the UI thread. The captured values are then used for the whole packet.
            this.Invoke((MethodInvoker)(() => {
                // SETS AVERAGING VARIABLES
                pct = PCTVal.Value;
                selectedItem = (string)ModeSelectCombo.SelectedItem;

            }));

            // In charge mode the divisor stays 1. In "Current" mode the raw reading is divided by
            // the packet's time, so charge per time gives current.
            divisor = 1;
            
            if (selectedItem == "Current")
            {
                divisor = data.time;
            }

            for (k = 0; k < VALBEZA_I3200Board.CHANNEL_COUNT; k++)
            {
                // zero calibration
                if (!Zeroing)
                    data.data[k] -= (float)Zeroes[k];

                // A zero time would make the division invalid, so a zero divisor gives a value of
                // 0 instead.
                value = divisor != 0 ? (data.data[k] / divisor) : 0;

                // A reset seeds the average with the current value, so stale history does not
                // linger.
                if (ResetAverage == true)
                {
                    AvgVal[k] = value;
                }
                else
                {
                    // Exponential average in which pct is the weight kept from history. For
                    // example, with pct 0.75, old average 2.0 and new value 6.0, the result is
                    // 0.25*6.0 + 0.75*2.0 = 3.0. With pct 0, each packet replaces the average.
                    AvgVal[k] =  (1.0 - pct) * value + (pct * AvgVal[k]);
                }

                // Set zero if needed
                if (Zeroing)
                {
                    // The offset is stored multiplied back by the divisor, so it is in the same
                    // raw units as data.data and can be subtracted directly from later packets.
                    // For example, an average of 1e-9 with time 0.5 gives a zero of 5e-10.
                    Zeroes[k] = AvgVal[k] * divisor;
                    
                    
                }
            }

            // Zeroing takes one packet. After the offsets are set, the LED is lit on the UI thread
            // and the flag is cleared, so the next packet is corrected.
            if (Zeroing == true)
            {
               
                mi = () => { ZeroedLED.Value = true;};
                this.Invoke(mi);

                Zeroing = false;
                
            }
            // A reset affects only a single packet. Later packets blend normally into the newly
            // seeded average.
            if (ResetAverage == true)
                ResetAverage = false;


            // The display is refreshed for every packet, subject to its own throttle, even when
            // the trigger count has not changed.
            DisplayValues(data);


            // If new data is received from the board
           if (_LastTriggerCount != data.triggerCount)
            {
                // Differencing applies only to finite runs (triggerPoints is not uint.MaxValue)
                // with more than one sub-sample, in "Current" mode.
                if (I3200.output.subSamples > 1 && I3200.output.triggerPoints != uint.MaxValue && selectedItem == "Current")
                {                   
                    // Trigger counts start a group every subSamples packets. For example, with
                    // subSamples 4, counts 1, 5 and 9 are stored as-is, while 2, 3, 4, 6 and so on
                    // become the difference from the previous packet.
                    if ((data.triggerCount - 1) % I3200.output.subSamples == 0) // first packet
                    {
                        for (k = 0; k < VALBEZA_I3200Board.CHANNEL_COUNT; k++)
                        {
                           _dataLast[k] = (float)data.data[k];
                        }
                    }
                    else
                    {
                        // Each channel's raw reading is kept in swap before subtraction, so
                        // _dataLast holds the undifferenced value that the next packet in the
                        // group is measured against.
                        for (k = 0; k < VALBEZA_I3200Board.CHANNEL_COUNT; k++)
                        {
                            float swap = data.data[k];
                            data.data[k] -= _dataLast[k];
                            _dataLast[k] = swap;
                        }
                    }

                    divisor = I3200.output.period / I3200.output.subSamples;
                }

                // The packet is forwarded before the trigger count is recorded, and recording it
                // afterwards keeps the same trigger from being forwarded twice.
                ProcessDeviceDataOut(data);
                _LastTriggerCount = data.triggerCount;
            }
        }

        /// <summary>
        /// Refreshes the eight readback boxes for the selected bank from the running averages.
        /// Out-of-range channels are coloured red. The bank buttons are recoloured only when the
        /// bank selection has changed.
        /// </summary>
        public void DisplayValues(VALBEZA_I3200Board.DeviceDataOut data)
        {
            // Throttle updates to 5 Hz
 
            long now = HighResClock.TicksToMs((long)HighResClock.NowTicks);

            // Skips refreshes less than 200 ms apart unless the packet's trigger count equals the
            // configured trigger points, so the final packet of a run is always shown.
            if (now - updateTime < 200
                 && I3200.output.triggerPoints != data.triggerCount)
               
            {
                return;
            }
            updateTime = now;

            // The selected bank's button is coloured red. BankSelectChanged is cleared so the
            // recolouring happens once per bank change, not on every refresh.
            if (BankSelectChanged)
            {
                MethodInvoker mi = new System.Windows.Forms.MethodInvoker(delegate
                {
                    if (Bank1)
                    {
                       BankSelect1.ForeColor = Color.Red;
                       BankSelect2.ForeColor = Color.Black;
                    }
                    else
                    {
                       BankSelect1.ForeColor = Color.Black;
                       BankSelect2.ForeColor = Color.Red;
                    }

                });
                this.Invoke(mi);
                BankSelectChanged = false;
            }

            // B1 = 0, B2 = 8
            int nextBank = 0;
            if (!Bank1)
            {
                // The upper bank starts at half the channel count, so readback box k shows channel
                // k + nextBank.
                nextBank = VALBEZA_I3200Board.CHANNEL_COUNT / 2;
            }

            // Values are scaled by scaleFactor (1e9) before display, so an average of 3.2e-9 shows
            // as 3.2. The out-of-range colour is taken from the same channel index as the value.
            this.Invoke((MethodInvoker)(() =>
            {
                // which bank the channels should be displayed for
                CurrentReadbacks[0].Value = (double)AvgVal[0 + nextBank] * this.scaleFactor;
                CurrentReadbacks[1].Value = (double)AvgVal[1 + nextBank] * this.scaleFactor;
                CurrentReadbacks[2].Value = (double)AvgVal[2 + nextBank] * this.scaleFactor;
                CurrentReadbacks[3].Value = (double)AvgVal[3 + nextBank] * this.scaleFactor;
                CurrentReadbacks[4].Value = (double)AvgVal[4 + nextBank] * this.scaleFactor;
                CurrentReadbacks[5].Value = (double)AvgVal[5 + nextBank] * this.scaleFactor;
                CurrentReadbacks[6].Value = (double)AvgVal[6 + nextBank] * this.scaleFactor;
                CurrentReadbacks[7].Value = (double)AvgVal[7 + nextBank] * this.scaleFactor;

                CurrentReadbacks[0].BackColor = outofranges[0 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[1].BackColor = outofranges[1 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[2].BackColor = outofranges[2 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[3].BackColor = outofranges[3 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[4].BackColor = outofranges[4 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[5].BackColor = outofranges[5 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[6].BackColor = outofranges[6 + nextBank] ? Color.Red : Color.White;
                CurrentReadbacks[7].BackColor = outofranges[7 + nextBank] ? Color.Red : Color.White;
            }));
        }
        #endregion
        #region External Bias
        /// <summary>
        /// Writes a bias value into the ExternalBias box on the UI thread, so it can be called from
        /// the board's reply handlers.
        /// </summary>
        public void UpdateExternalBias(float bias)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                ExternalBias.Value = bias;

                return;
            }));
        }
        #endregion
        #endregion

        #region User Interaction

        #region Value and Output Calls (paired)

        #region Low Level Calls

        /// <summary>
        /// Each of the five timing inputs sends the full set of timing values together, then
        /// requests the board's setup so the readback boxes show what the board applied. Changes
        /// made while om is set are ignored.
        /// </summary>
        private void ResetTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om) return;
            SetResetTime();
            I3200.GetSetup(true);
        }

        private void SettleTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om) return;
            SetResetTime();
            I3200.GetSetup(true);
        }

        private void SetupTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om) return;
            SetResetTime();
            I3200.GetSetup(true);
        }

        private void Sw1TimeFrontInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om) return;
            SetResetTime();
            I3200.GetSetup(true);
        }

        private void Sw1TimeBackInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om) return;
            SetResetTime();
            I3200.GetSetup(true);
        }

        /// <summary>
        /// All five timing values are sent in one high-priority command. The casts drop any
        /// fractional part, so 12.7 is sent as 12. The two switch times are narrowed to a byte.
        /// </summary>
        private void SetResetTime()
        {
            I3200.SetResetTime((ushort)ResetTimeInput.Value, (ushort)SettleTimeInput.Value, (ushort)SetupTimeInput.Value,
                                (byte)Sw1TimeFrontInput.Value, (byte)Sw1TimeBackInput.Value, false, PSIMessagePriority.HIGH);
        }

        #endregion

        #endregion

        #endregion
    }
}
