/*
 * Shows and controls a 32-channel measurement board on a Windows Forms screen, keeping it in step
 * with the board's replies. Board events arrive on other threads, and each handler uses Invoke to
 * update controls on the UI thread. Each data packet goes through ChannelReadback, which keeps a
 * running average per channel and can capture zero values, then through DisplayValues, which plots
 * at most once every 200 ms. Status packets go through F3200_StatusIn, which sets the LEDs, locks
 * or frees the controls by trigger count, and then calls UpdateDeviceStatus to signal periodic or
 * manual notification. The device value readback must rebuild the range lists before the output
 * readback selects a range from them, so it requests the output only after that rebuild.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
	/// <summary>
	/// Display and control screen for the F3200 board.
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]	
    public partial class VALBEZA_F3200BoardUI : PrivoVan.VALBEZABoardUI
	{
		#region CONTROLS

        #region UNCATEGORIZED

        private System.Windows.Forms.TabPage MainPage;
        private CheckBox checkBox1;

		private ArrayList	ChannelData	= null;
		private RadioButton [] TriggerSources = null;
		private VALBEZA_F3200Board.DeviceDigital status;
		private NumericEdit [] ChargeBin;
		private NumericEdit [] Charge;
		private NumericEdit [] Current;
		/// <summary>
		/// Time in milliseconds of the last scope update; DisplayValues compares the clock against
		/// it so that it plots at most once every 200 ms.
		/// </summary>
		private long		updateTime=0;
        /// <summary>
        /// Set to the board's current range index each time the device value readback arrives.
        /// </summary>
        private int         CapIndex;
        private int         IntegrationTime;
        VALBEZA_F3200Board      F3200 = null;
        DataStream          ds = null;
        /// <summary>
        /// Running average per channel, 32 entries, written by ChannelReadback on the data thread.
        /// </summary>
        double[]            AvgVal = null;
        Thread              UpdateThread = null;
        Thread              SetupThread = null;
        private NumericEdit[] CalValues = null;
        bool                rangeSelected = false;
        private Led[]       CalibratedLEDs = null;
		/// <summary>
		/// Set while readback values are being written into the controls. ChannelReadback takes a
		/// set flag as a request to restart the averages from the next raw sample, and it skips
		/// reading the range and period combos while the flag is set.
		/// </summary>
		bool				userCalibration = false;
        /// <summary>
        /// Per-channel values captured from the averages when zeroing is requested; 32 entries like
        /// AvgVal.
        /// </summary>
        double[]            Zeroes = null;
        /// <summary>
        /// Multiplies each raw sample before it is plotted, so a sample of 2.5E-9 plots as 2.5.
        /// </summary>
        double              scaleFactor = 1E+9;
        /// <summary>
        /// Chooses which 16 of the 32 channels the scope plots: channels 0 to 15 when true, 16 to
        /// 31 when false.
        /// </summary>
        private bool        Bank1 = true;
        bool[]              outofranges = null;
        private bool        _InitialSetup = true;
        /// <summary>
        /// Makes the next ChannelReadback load each average with the raw sample instead of blending
        /// it; the flag is cleared once that packet has been handled.
        /// </summary>
        bool                ResetAverage = false;
        /// <summary>
        /// Set to true by Initialize and by the device value readback, and cleared by Shutdown.
        /// </summary>
        bool                update = false;
        /// <summary>
        /// Set by the Zero button and cleared by the next ChannelReadback after it copies the
        /// averages into Zeroes.
        /// </summary>
        bool                Zeroing = false;
        /// <summary>
        /// The Zero button starts zeroing only while this is above zero; with the default of 1 a
        /// single packet is captured.
        /// </summary>
        int                 numZeroSamples = 1;
        int                 numZeroSamplesTaken = 0;
        #endregion



        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button AbortButton;
        private NumericEdit ExternalBias;
        private System.Windows.Forms.Label label40;
        private NumericEdit ExternalBiasReadback;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.GroupBox groupBox116;
        private Led MeasuringLED;
        private Led TriggeringLED;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button InitiateButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label51;
        private NumericEdit ExternalBiasMax;
        /// <summary>
        /// Starts true, so the first DisplayValues that passes the 200 ms check hides every scope
        /// channel and unchecks every display box before it plots.
        /// </summary>
        private bool BankSelectChanged = true;

        /// <summary>
        /// Gets or sets a value indicating whether current ranges are checked
        /// on start/initialize. Some ranges are disabled because of hardware
        /// problems. 
        /// </summary>
        public bool InitialSetup
        {
            get { return _InitialSetup; }
            set { _InitialSetup = value; }
        }

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1144;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Button CalibrateButton;
        private Led CalCurrentLED;
        private Switch CalCurrentSwitch;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupBox2113;
        private System.Windows.Forms.ComboBox TriggerSourceCombo;
        private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
        private System.Windows.Forms.Button TriggerPointsInfiniteButton;
        private System.Windows.Forms.Label TestLabel1;
        private System.Windows.Forms.Label ExternalBiasMaxLabel;
        private System.Windows.Forms.GroupBox ExternalBiasGroup;
        private System.Windows.Forms.GroupBox groupBox2114;
        private NumericEdit PCTVal;
        private System.Windows.Forms.Label label9;
        private Led GatedLED;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Range items rebuilt from each device value readback; a list position is the board's
        /// range index.
        /// </summary>
        private ArrayList CurrentRanges;
        private ArrayList CurrentTimes;
        private System.Windows.Forms.GroupBox groupBox30;
        private PrivoVan.Screen_Controls.valbezaCombo RangeCombo;
        private System.Windows.Forms.GroupBox groupBox19;
        private PrivoVan.Screen_Controls.valbezaCombo PeriodCombo;
        private System.Windows.Forms.Label label41;
        /// <summary>
        /// Readback boxes for channels 1 to 16 in order, so array index 0 is channel 1.
        /// </summary>
        private NumericEdit[] CurrentReadbacks;
        private System.Windows.Forms.GroupBox groupBox33;
        private System.Windows.Forms.Label label5;
        private Led ActuatorBLED;
        private System.Windows.Forms.Label label6;
        private Led ActuatorALED;
        private Led RelayActuatedLED;
        private Switch RelayActuatedSwitch;
        private PrivoVan.Screen_Controls.valbezaScope Scope;
        private System.Windows.Forms.Button MessageTrigger;
        private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
        private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
        private System.Windows.Forms.Button CalibrationClearButton;
        private System.Windows.Forms.Label RangeResistor;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label RangePga;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.GroupBox groupBox211;
        private System.Windows.Forms.ComboBox AveragingSelectCombo;
        private System.Windows.Forms.Button ResetAverageButton;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Button ZeroButton;
        private System.Windows.Forms.Button ClearZeroButton;
        private Led ZeroedLED;
        private System.Windows.Forms.GroupBox DataDisplayGroupBox;
        private System.Windows.Forms.Label label35;
        private NumericEdit TriggerCount;
        private System.Windows.Forms.Button SelectNone;
        private System.Windows.Forms.Button SelectAll;
        private NumericEdit Current16;
        private NumericEdit Current15;
        private NumericEdit Current14;
        private NumericEdit Current13;
        private System.Windows.Forms.CheckBox DisplayChannel13CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel14CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel15CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel16CheckBox;
        private NumericEdit Current8;
        private NumericEdit Current7;
        private NumericEdit Current6;
        private NumericEdit Current5;
        private System.Windows.Forms.CheckBox DisplayChannel5CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel6CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel7CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel8CheckBox;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.RadioButton BankSelect2;
        private System.Windows.Forms.RadioButton BankSelect1;
        private NumericEdit Current12;
        private NumericEdit Current11;
        private NumericEdit Current10;
        private NumericEdit Current9;
        private System.Windows.Forms.CheckBox DisplayChannel9CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel10CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel11CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel12CheckBox;
        private NumericEdit Current4;
        private NumericEdit Current3;
        private NumericEdit Current2;
        private NumericEdit Current1;
        private System.Windows.Forms.CheckBox DisplayChannel1CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel2CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel3CheckBox;
        private System.Windows.Forms.CheckBox DisplayChannel4CheckBox;
        private Led FastModeLED;
        private System.Windows.Forms.Label label66;
        /// <summary>
        /// Sixteen check boxes in channel order; code that walks 32 channels checks the length
        /// before using this array.
        /// </summary>
        private System.Windows.Forms.CheckBox[] DisplayChecks;
        /// <summary>
        /// One flag per channel, 32 entries, deciding which histograms and plots SetScopeActive
        /// turns on.
        /// </summary>
        private bool[] channelActive;
        private System.Windows.Forms.ComboBox ModeSelectCombo;
        private System.Windows.Forms.ComboBox ScalingSelectCombo;
        private NumericEdit CalCurrentChannel;
        private System.Windows.Forms.Label label7;
        private NumericEdit CalibrationCurrent;
        private System.Windows.Forms.GroupBox groupBox35;
        private System.Windows.Forms.RadioButton ConnectorOptical;
        private System.Windows.Forms.RadioButton ConnectorBNC;
        private NumericEdit CalValue7;
        private NumericEdit CalValue6;
        private NumericEdit CalValue5;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label GainLabel8;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label GainLabel7;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label GainLabel6;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label GainLabel5;
        private NumericEdit CalValue8;
        private Led CalLed8;
        private Led CalLed7;
        private Led CalLed6;
        private Led CalLed5;
        private System.Windows.Forms.Label label45;
        private NumericEdit CalValue3;
        private NumericEdit CalValue2;
        private NumericEdit CalValue1;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label GainLabel4;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label GainLabel3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label GainLabel2;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label GainLabel1;
        private NumericEdit CalValue4;
        private Led CalLed4;
        private Led CalLed3;
        private Led CalLed2;
        private Led CalLed1;
        private Led CalLed13;
        private Led Calibrated12LED;
        private Led CalLed9;
        private NumericEdit CalValue9;
        private NumericEdit CalValue10;
        private Led CalLed11;
        private Led CalLed12;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label GainLabel14;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label GainLabel13;
        private NumericEdit CalValue11;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private NumericEdit CalValue15;
        private NumericEdit CalValue14;
        private NumericEdit CalValue13;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label GainLabel16;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label GainLabel15;
        private NumericEdit CalValue12;
        private System.Windows.Forms.Label label28;
        private Led CalLed15;
        private Led Calibrated14LED;
        private NumericEdit CalValue16;
        private System.Windows.Forms.Label label25;
        private Led CalLed16;
        private Led Calibrated15LED;
        private Led CalLed10;
        private Led CalLed14;
        private Led Calibrated13LED;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.RadioButton ShowGains;
        private System.Windows.Forms.RadioButton ShowOffsets;
        private System.Windows.Forms.Label label8;
        private PrivoVan.Screen_Controls.valbezaCombo RangeCombo2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label RangeText;
        private NumericEdit CalValue31;
        private NumericEdit CalValue30;
        private NumericEdit CalValue29;
        private NumericEdit CalValue32;
        private NumericEdit CalValue27;
        private NumericEdit CalValue26;
        private NumericEdit CalValue25;
        private NumericEdit CalValue28;
        private NumericEdit CalValue23;
        private NumericEdit CalValue22;
        private NumericEdit CalValue21;
        private NumericEdit CalValue24;
        private NumericEdit CalValue19;
        private NumericEdit CalValue18;
        private NumericEdit CalValue17;
        private NumericEdit CalValue20;
        private Led CalLed29;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private Led CalLed31;
        private Led CalLed32;
        private Led CalLed30;
        private Led CalLed25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private Led CalLed27;
        private Led CalLed28;
        private Led CalLed26;
        private Led CalLed21;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private Led CalLed23;
        private Led CalLed24;
        private Led CalLed22;
        private Led CalLed17;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private Led CalLed19;
        private Led CalLed20;
        private Led CalLed18;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private Led V5LED;
        private System.Windows.Forms.Label label26;
        private Switch V5Switch;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region PUBLIC

		/// <summary>
		/// F3200 Screen Control Constructor
		/// </summary>
        public VALBEZA_F3200BoardUI(VALBEZA_F3200Board F3200)
            : base((VALBEZABoard)F3200)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			
            // These arrays map channel numbers to controls, so the handlers can loop over a
            // channel index instead of naming each control.
            CurrentReadbacks = new NumericEdit[] { Current1, Current2, Current3, Current4, Current5, Current6, Current7, Current8, Current9, Current10, Current11, Current12, Current13, Current14, Current15, Current16 };
            DisplayChecks = new CheckBox[] { DisplayChannel1CheckBox, DisplayChannel2CheckBox, DisplayChannel3CheckBox, DisplayChannel4CheckBox, DisplayChannel5CheckBox, DisplayChannel6CheckBox, DisplayChannel7CheckBox, DisplayChannel8CheckBox, DisplayChannel9CheckBox, DisplayChannel10CheckBox, DisplayChannel11CheckBox, DisplayChannel12CheckBox, DisplayChannel13CheckBox, DisplayChannel14CheckBox, DisplayChannel15CheckBox, DisplayChannel16CheckBox };
            // CalValues and CalibratedLEDs hold 32 entries each, one per channel;
            // DisplayCalibration indexes both by channel.
            CalValues = new NumericEdit[] { CalValue1, CalValue2, CalValue3, CalValue4, CalValue5, CalValue6, CalValue7, CalValue8, CalValue9, CalValue10, CalValue11, CalValue12, CalValue13, CalValue14, CalValue15, CalValue16, CalValue17, CalValue18, CalValue19, CalValue20, CalValue21, CalValue22, CalValue23, CalValue24, CalValue25, CalValue26, CalValue27, CalValue28, CalValue29, CalValue30, CalValue31, CalValue32 };
            CalibratedLEDs = new Led[] { CalLed1, CalLed2, CalLed3, CalLed4, CalLed5, CalLed6, CalLed7, CalLed8, CalLed9, CalLed10, CalLed11, CalLed12, CalLed13, CalLed14, CalLed15, CalLed16, CalLed17, CalLed18, CalLed19, CalLed20, CalLed21, CalLed22, CalLed23, CalLed24, CalLed25, CalLed26, CalLed27, CalLed28, CalLed29, CalLed30, CalLed31, CalLed32 };
			this.F3200 = F3200;

			// The board raises these events from its own threads; every handler below marshals
			// onto the UI thread before it touches a control.
			F3200.DeviceStatusIn += new VALBEZA_F3200Board.DeviceStatusInDelegate(F3200_StatusIn);
			F3200.DeviceIOIn += new VALBEZA_F3200Board.DeviceIOInDelegate(ChannelReadback);
            F3200.CalibrateIn += new PSIElement.CommandReceived(F3200_CalibrateIn);
            F3200.SetExternalBiasMaxIn += new PSIElement.CommandReceived(F3200_SetExternalBiasMaxIn);
            F3200.SetExternalBiasIn += new PSIElement.CommandReceived(F3200_SetExternalBiasIn);
            F3200.SetPeriodIn += new PSIElement.CommandReceived(F3200_SetPeriodIn);
            F3200.SetRangeIn += new PSIElement.CommandReceived(F3200_SetRangeIn);
            F3200.ExternalBiasIn += new VALBEZA_F3200Board.DataIn(ExternalBiasIn);
            F3200.CalibrationRcl += new PSIElement.CommandReceived(F3200_CalibrationRcl);

            // Replies to the Get requests: the device value reply rebuilds the range lists, the
            // output reply selects values in them, and the configuration and calibration replies
            // refresh their own controls.
            F3200.DeviceValueIn += new VALBEZA_F3200Board.GetValueDelegate(F3200_DeviceValueIn);
            F3200.DeviceConfigurationIn += new VALBEZA_F3200Board.GetConfigurationDelegate(F3200_DeviceConfigurationIn);
            F3200.DeviceOutputIn += new VALBEZA_F3200Board.GetOutputDelegate(F3200_DeviceOutputIn);
            F3200.DeviceCalibrationIn += new VALBEZA_F3200Board.GetCalibrationDelegate(F3200_DeviceCalibrationIn);

            long waitStart = HighResClock.TicksToMs(HighResClock.NowTicks);
			// All per-channel buffers are sized for 32 channels, covering both banks.
			AvgVal	= new double[32];
			Zeroes	= new double[32];
            outofranges = new bool[32];

			// Builds the period list before any output readback tries to match a period against
			// it.
			InitializeChannelData();
            InitializePeriodCombo();
            ScalingSelectCombo.SelectedIndex = 1;
			ModeSelectCombo.SelectedIndex = 0;
			AveragingSelectCombo.SelectedIndex = 0;

            // The stream and the trigger count are reset again by DisplayValues whenever the bank
            // changes.
            ds = new DataStream(1000);
            _LastTriggerCount = 0;
            // The scope is set up with 32 channels, one per board channel, in strip mode.
            Scope.Initialize(32, Screen_Controls.valbezaScope.PlotMode.Strip);

			// Every channel starts active, so SetScopeActive shows every histogram and the 16
			// plots of the starting bank.
			channelActive = new bool[32];
			for (int x = 0; x < 32; x++)
			{
				channelActive[x] = true;
			}

			// Applies the flags above to the scope before the screen is shown.
			SetScopeActive();

			// Opens the screen on the first tab.
			this.PagesTabControl.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Turns each channel's histogram on or off by its active flag, and shows its plot only
		/// when it is active and lies in the selected bank. With Bank1 true, channel 20 keeps its
		/// histogram but gets no plot.
		/// </summary>
		private void SetScopeActive()
		{
			for (int x = 0; x < 32; x++)
			{
				// The histogram follows the active flag regardless of which bank is shown.
				Scope.SetChannelHistogram(x, channelActive[x]);
				if (Bank1)
					Scope.SetChannel(x, x < 16 ? channelActive[x] : false);
				else
					Scope.SetChannel(x, x >= 16 ? channelActive[x] : false);
			}
		}
		
		/// <summary>
		/// On a response for Set Period.
		/// </summary>
        private void F3200_SetPeriodIn(VALBEZA_F3200Board.ErrorCodes errorCode)
		{
            // On a failed set, the output is read back again so that the combos show what the
            // board actually kept.
            if (errorCode != VALBEZA_F3200Board.ErrorCodes.None)
			{
				// The output reply goes to F3200_DeviceOutputIn, which reselects the period from
				// the board's value.
				F3200.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// On a response for Set Range.
		/// </summary>
        private void F3200_SetRangeIn(VALBEZA_F3200Board.ErrorCodes errorCode)
		{
			// Refresh calibration on new range.
			F3200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
		}
		/// <summary>
		/// On a response for CalibrationRcl.
		/// </summary>
        private void F3200_CalibrationRcl(VALBEZA_F3200Board.ErrorCodes errorCode)
		{
			// After a calibration recall the stored values may have changed, so they are read back
			// and shown again.
			F3200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// On a response for Set Bias.
		/// </summary>
        private void F3200_SetExternalBiasIn(VALBEZA_F3200Board.ErrorCodes errorCode)
		{
			// Only a failed set triggers a readback; a successful one leaves the user's entry on
			// screen.
			if (errorCode != VALBEZA_F3200Board.ErrorCodes.None)
			{
				// F3200_DeviceOutputIn writes the board's bias back into the ExternalBias box.
				F3200.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

        /// <summary>
        /// Ignores the packet passed in and displays F3200.calibration, the board object's copy.
        /// </summary>
        private void F3200_DeviceCalibrationIn(VALBEZA_F3200Board.DeviceCalibration calibration)
		{
			DisplayCalibration();
		}
		
        private void DisplayCalibration()
		{
			// Invoke blocks the calling thread until the delegate has run on the UI thread; from
			// the UI thread it runs the delegate directly.
			this.Invoke(new System.Windows.Forms.MethodInvoker
				(
				delegate
				{
					// Setting this flag also makes the next data packet restart the running
					// averages.
					userCalibration = true;
					// The 32 values show the gains or the zero offsets of the calibrated range,
					// as the Gains/Offsets buttons choose.
					if (F3200.calibration.valid != null)
					{
						// The loop runs to CHANNEL_COUNT while the arrays hold 32 controls, so it
						// depends on CHANNEL_COUNT being no more than 32.
						for (int x = 0; x < VALBEZA_F3200Board.CHANNEL_COUNT; x++)
						{
							// Switching between Gains and Offsets needs a new call to this method
							// to redraw the values.
							CalValues[x].Value = ShowGains.Checked ? F3200.calibration.gain[x] : F3200.calibration.zero[x];
							CalibratedLEDs[x].Value = F3200.calibration.valid[x];
						}
					}
					// Cleared again before returning, so ChannelReadback reads the combos again on
					// the packets that follow.
					userCalibration = false;
				}
				));
		}

        /// <summary>
        /// Shows the gain and resistor behind a range index from 0 to 15; an index of 16 or more,
        /// or a missing range list, leaves the labels unchanged.
        /// </summary>
        private void DisplayRangeInfo(byte index)
		{
            if ((F3200.value.range != null) && (index < 16))
			{
                RangeText.Text = index.ToString();

                // The gain cycles every four indexes and the resistor steps every four. For index
                // 6, 6 % 4 is 2, giving gain 2, and 6 / 4 is 1, giving 100K.
                int[] Gain = new int[] { 10, 5, 2, 1 };
                RangePga.Text = Gain[index % 4].ToString();

                // Integer division groups the 16 indexes into four blocks of four.
                switch (index / 4)
				{
					case 0:
						RangeResistor.Text = "1M";
						break;
					case 1:
						RangeResistor.Text = "100K";
						break;
					case 2:
						RangeResistor.Text = "10K";
						break;
					case 3:
						RangeResistor.Text = "1K";
						break;
				}

                int[] multip = new int[] { 10, 5, 2, 1 };
			}
		}
		#region PSI IN
        private void F3200_DeviceOutputIn(VALBEZA_F3200Board.DeviceOutput output)
        {
            // Writes every output setting from the board into the controls, so the screen matches
            // the board after a set or a failed set.
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        // Held for the whole update, so the data packet that follows restarts the
                        // averages under the new settings.
                        userCalibration = true;
                        // om keeps the change handlers from sending these back to the board.
                        om = true;
                        ExternalBias.Value = output.externalBias;
                        // The range list is the board's ranges in index order (see
                        // F3200_DeviceValueIn).
                        if (output.rangeIndex < RangeCombo.Items.Count)
                            RangeCombo.SelectedIndex = output.rangeIndex;
                        // Periods are doubles, so an item is matched within 1E-6 instead of by
                        // equality; with no match the current selection stays. A board period of
                        // 0.02 selects the 50 Hz item.
                        foreach (AddValue period in PeriodCombo.Items)
                        {
                            if (Math.Abs(period.Value - output.period) < 1E-6)
                                PeriodCombo.SelectedItem = period;
                        }
                        // Trigger sources are numbered from 1, the combo from 0.
                        if (output.triggerSource >= 1 && output.triggerSource <= TriggerSourceCombo.Items.Count)
                            TriggerSourceCombo.SelectedIndex = output.triggerSource - 1;
                        // The largest uint value stands for an endless trigger count and is shown
                        // as the word INFINITE.
                        TriggerPointsInput.Text = output.triggerPoints == uint.MaxValue ? "INFINITE" : output.triggerPoints.ToString();
                        // The polarity byte is 0 for a rising gate.
                        RisingEdgeRadioButton.Checked = !output.triggerPolarity;
                        FallingEdgeRadioButton.Checked = output.triggerPolarity;
                        // Any connector value other than Optical shows as BNC, so exactly one of
                        // the two buttons ends up checked.
                        ConnectorBNC.Checked = output.triggerConnector != (byte)VALBEZA_F3200Board.TriggerConnector.Optical;
                        ConnectorOptical.Checked = output.triggerConnector == (byte)VALBEZA_F3200Board.TriggerConnector.Optical;
                        // Calibration source 0 is off; any other value is the channel.
                        CalCurrentLED.Value = CalCurrentSwitch.Value = output.calibrationSource != 0;
                        if (output.calibrationSource != 0)
                            CalCurrentChannel.Value = output.calibrationSource;
                        // The current is written even when the calibration source is off, while
                        // the channel box keeps its last value then.
                        CalibrationCurrent.Value = output.calibrationCurrent;
                        RelayActuatedLED.Value = output.relayActuated != 0;
                        // Refreshes the gain and resistor labels for the range just selected.
                        DisplayRangeInfo(output.rangeIndex);
                        om = false;
                        // Repaints the control at once instead of waiting for the message loop.
                        Update();

                        userCalibration = false;
                    }
                ));
        }

        /// <summary>
        /// Refreshes the bias limit from the configuration reply.
        /// </summary>
        private void F3200_DeviceConfigurationIn(VALBEZA_F3200Board.DeviceConfiguration configuration)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        om = true;
                        // Only this one configuration field is shown on screen.
                        ExternalBiasMax.Value = configuration.externalBiasMax;
                        om = false;
                    }
                ));
        }

        private void F3200_DeviceValueIn(VALBEZA_F3200Board.DeviceValue value)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        userCalibration = true;
                        TriggerCount.Value = _LastTriggerCount;

                        // The range lists hold the board's ranges in index order, so a list index is
                        // the range index SetRange and GetCalibration take.
                        om = true;
                        // A new list is built on each reply, so ranges removed by the board
                        // disappear from both combos.
                        CurrentRanges = new ArrayList();
                        for (int j = 0; j < value.range.Length; j++)
                        {
                            // Each item keeps its list position j as its value, and the label is
                            // built from the board's number with unit letter A.
                            CurrentRanges.Add(new AddValue(FilterUnitNumbers(value.range[j], 0, 'A'), j));
                        }
                        RangeCombo.Items.Clear();
                        RangeCombo.Items.AddRange(CurrentRanges.ToArray());
                        RangeCombo2.Items.Clear();
                        RangeCombo2.Items.AddRange(CurrentRanges.ToArray());
                        om = false;

                        // Clears the way for the output reply to select items in the lists just
                        // filled.
                        update = true;
                        // Runs directly, because this delegate is already on the UI thread.
                        DisplayCalibration();
                        DisplayRangeInfo(F3200.output.rangeIndex);
                        // Taken from the board object's stored output, which may predate the
                        // output reply requested below.
                        CapIndex = F3200.output.rangeIndex;
                        userCalibration = false;
                    }
                ));

            // Requested after the lists are rebuilt, since F3200_DeviceOutputIn selects the range
            // by index and skips any index past the end of the list.
            this.F3200.GetOutput(true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// On a response for Set External Bias Max.
        /// </summary>
        private void F3200_SetExternalBiasMaxIn(VALBEZA_F3200Board.ErrorCodes errorCode)
        {
            // Requested whether the set worked or not, so the limit box shows the value the board
            // holds.
            this.F3200.GetConfiguration(true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// On a response for Calibrate.
        /// </summary>
        private void F3200_CalibrateIn(VALBEZA_F3200Board.ErrorCodes errorCode)
        {
            // New calibration values change the readings, so they are read back and the averages
            // are restarted.
            this.F3200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
            // This sets userCalibration, which makes ChannelReadback restart the averages from a
            // raw sample.
            ClearAverage();
        }
        #endregion

        /// <summary>
        /// Fills the period list with fixed items: each label paired with its period in seconds, as
        /// 0.02 for 50 Hz.
        /// </summary>
        private void InitializePeriodCombo()
		{
			System.Windows.Forms.MethodInvoker
				LoadPeriodCombo = new System.Windows.Forms.MethodInvoker
				(
					delegate
					{
						// Cleared first so that a second call does not duplicate items.
						PeriodCombo.Items.Clear();
						PeriodCombo.Items.Add(new AddValue("60 Hz (16 ms)", 0.01667));
                        PeriodCombo.Items.Add(new AddValue("50 Hz (20 ms)", 0.02));
                        PeriodCombo.Items.Add(new AddValue("100 us", 0.0001));
						PeriodCombo.Items.Add(new AddValue("500 us", 0.0005));
						PeriodCombo.Items.Add(new AddValue("1 ms", 0.001));
						PeriodCombo.Items.Add(new AddValue("10 ms", 0.01));
						PeriodCombo.Items.Add(new AddValue("25 ms", 0.025));
						PeriodCombo.Items.Add(new AddValue("50 ms", 0.05));
                        PeriodCombo.Items.Add(new AddValue("65 ms", 0.065));
					}
				);

			// Runs on the UI thread whichever thread calls it.
			if (this.InvokeRequired)
				this.Invoke(LoadPeriodCombo);
			else
				LoadPeriodCombo();
		}

        private void InitializeChannelData()
		{
			ChannelData = new ArrayList();
		}
		#endregion

		#region PRIVATE
        /// <summary>
        /// Trigger count from the last status packet; zero means not triggering. DisplayValues
        /// resets it when the bank changes.
        /// </summary>
        private uint _LastTriggerCount = 0;

		public void UpdateDeviceStatus(VALBEZA_F3200Board.DeviceDigital status)
		{
			// Stored outside the Invoke, on the caller's thread.
			this.status = status;

            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
						// A fall in measuring that was not caused by the stop button ends a manual
						// run. _LastMeasuring still holds the previous packet's state here because
						// it is updated only at the end.
						if (_LastMeasuring && !status.measuring && !F3200.StopButton)
						{
							ManualNotify();

							// Need to download after upload is done
							ManualDownloadAfterUpload = true;
                        }
                        else if (_LastTriggerCount != 0 && status.measuring && _LastMeasuring)
                        {
							// While triggering continues and measuring stays on across two
							// packets, each status packet signals periodic data.
							PeriodicNotify();
                        }

						// The stop button flag covers a single status packet and is cleared on
						// every call.
						F3200.StopButton = false;
						// Saved after the checks above so that the next packet can detect the
						// change in measuring.
						_LastMeasuring = status.measuring;
                    }
                ));
		}
		
		/// <summary>
		/// Clear Calibration measurements.
		/// </summary>
		public void ClearAverage()
		{	
			// The flag is read by the next ChannelReadback, which then restarts the averages.
			userCalibration = true;
		}
		
		public override void Initialize()
		{
            base.Initialize();
            // Starts UpdateLoop on its own thread; update is set before Start, so the loop sees it
            // set when it begins.
            UpdateThread = new Thread(new ThreadStart(UpdateLoop));
            update = true;
            // Called after base.Initialize, so the base setup is done before the loop runs.
            UpdateThread.Start();
		}

		public override void Shutdown()
		{
            base.Shutdown();
            // Clearing update is the only stop signal given here; the thread is not joined.
            update = false;
		}

        public void Overrange(bool[] overranges)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        // Stores the caller's array itself, not a copy, on the UI thread.
                        this.outofranges = overranges;
                    }
                ));
        }

        public void F3200_StatusIn(uint triggerCount, VALBEZA_F3200Board.DeviceDigital digital)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        // The count before this packet tells when triggering has just started.
                        uint previousTriggerCount = this._LastTriggerCount;
                        // Saved before the checks below so that later calls, including
                        // UpdateDeviceStatus, see this packet's count.
                        this._LastTriggerCount = triggerCount;
                        MeasuringLED.Value = digital.measuring;
                        TriggeringLED.Value = digital.triggering;
                        GatedLED.Value = digital.gate;
                        ActuatorALED.Value = digital.actuatorA;
                        ActuatorBLED.Value = digital.actuatorB;
                        om = true;
                        // Mirrors actuator B in the switch, which F3200_DeviceOutputIn also feeds
                        // from the relay state.
                        RelayActuatedSwitch.Value = digital.actuatorB;
                        om = false;
                        // The trigger button turns green while the trigger count is above zero.
                        MessageTrigger.BackColor = (triggerCount > 0) ? Color.Green : Color.Gray;
                        // A count of zero means triggering has stopped: initiate is allowed again,
                        // abort is not, and the controls are unlocked.
                        if (triggerCount == 0)
                        {
                            InitiateButton.Enabled = true;
                            AbortButton.Enabled = false;
                            FastModeLED.Value = false;
                            EnableControls(true);
                            // The notify scope is disposed only when it exists.
                            if (NotifyScope != null)
                            {
                                NotifyScope.Dispose();
                            }
                        }
                        else
                        {
                            // The change from zero to a non-zero count marks the start of
                            // triggering, and the data workers and notify handlers are set up once
                            // for that run. For counts 0, 5, 6 the setup runs on the 5 only.
                            if (previousTriggerCount == 0)
                            {
                                // A new mutex and background worker are made for each run; the
                                // worker's DoWork and completion handlers are wired before any
                                // notification can start it.
                                mutex = new System.Threading.Mutex();
                                periodicCalcValue = new PeriodicCalcValue(PeriodicCalc);
                                manualCalcValue = new ManualCalcValue(ManualCalc);
                                backgroundDataWorker = new BackgroundWorker();
                                backgroundDataWorker.DoWork += backgroundDataWorker_DoWork;
                                backgroundDataWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
                                // After this, UpdateDeviceStatus can raise PeriodicNotify and
                                // ManualNotify during the run.
                                PeriodicNotify += NotifyDataAvailablePeriodic;
                                ManualNotify += NotifyDataAvailableManual;
                            }

                            // While triggering, the relay is released if the switch shows it
                            // actuated; the switch itself follows actuator B.
                            if (RelayActuatedSwitch.Value)
                            {
                                // Sent at high priority so the relay opens ahead of pending medium
                                // requests.
                                F3200.ActuateRelay(false, false, PSIMessagePriority.HIGH);
                            }

							// In fast mode controls stay enabled only when FastModeDataDump is set;
							// otherwise they are locked while triggered.
							if (digital.fastMode)
							{
								// The LED reports fast mode even when the data dump setting leaves
								// the controls enabled.
								FastModeLED.Value = true;

								if (!F3200.FastModeDataDump)
								{
									InitiateButton.Enabled = false;
									EnableControls(false);
								}
							}
                            else
                            {
                                FastModeLED.Value = false;
                                InitiateButton.Enabled = false;
                                EnableControls(false);
                            }

                            // Abort stays available during any triggered run, fast or not.
                            AbortButton.Enabled = true;                            
                        }
                    }
                ));
            // Runs after the Invoke has returned, so the trigger count has already been updated
            // for this packet.
            UpdateDeviceStatus(digital);
        }
        
        public void ChannelReadback(VALBEZA_F3200Board.DeviceDataOut data)
        {
			// Turns the calibration flag into a one-packet reset of the averages below.
			if (this.userCalibration)
				ResetAverage = true;

            string selectedItem = "";
            double pct = 0.0;
            // pct and selectedItem keep their defaults (0.0 and empty) when userCalibration is
            // true, and until the output readback has selected a range and a period. With pct 0
            // the average equals the raw sample, so no stale weight is applied.
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        // Both combos must have a selection, which they get only after the output
                        // readback.
                        if (this.userCalibration == false && RangeCombo.SelectedItem != null && PeriodCombo.SelectedItem != null)
                        {
                            selectedItem = RangeCombo.SelectedItem.ToString();
                            // The selected period's value becomes the weight kept from the old
                            // average. For the 50 Hz item, 0.02 keeps 2 percent of the old
                            // average.
                            pct = (double)AddValue.GetValue((((AddValue)(PeriodCombo.SelectedItem)).Data));
                        }
                    }
                ));

			// Averaging and zeroing cover all 32 channels, whichever bank is shown.
			for (int x=0; x<32; x++)
			{
				double val = data.data[x];
				// A reset loads each average with the raw sample, dropping all history.
				if (ResetAverage == true)
				{
					AvgVal[x] = val;
				}
				else
				{
					// Exponential average: with pct 0.02, an old average of 10 and a new sample of
					// 20 give 0.98 * 20 + 0.02 * 10 = 19.8.
					AvgVal[x] = ((1.0 - pct) * val) + (pct * AvgVal[x]);
				}

				// Zeroing copies the just-updated average, so with the default of one sample the
				// zero is taken from the first packet after the click.
				if (Zeroing)
				{
					Zeroes[x] = AvgVal[x];
				}
			}

			// Cleared after one packet, so a zero is captured from a single update of the
			// averages.
			if (Zeroing)
			{
                this.Invoke((System.Windows.Forms.MethodInvoker)(() => ZeroedLED.Value = true));
				Zeroing = false;
			}

			// Cleared after all 32 channels are loaded, so the reset covers exactly one packet.
			if (ResetAverage == true)
			{
				ResetAverage = false;
			}

			// Plots the raw packet, not the averages, subject to the 200 ms limit inside.
			DisplayValues(data);

            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        // While the aging timer runs, the 16 readback boxes and the trigger count
                        // are copied into the aging record on the UI thread.
                        if (AgingTimer.Enabled)
                        {
                            AgingData.TriggerCount = TriggerCount.Value;
                            AgingData.Current[0] = (double)Current1.Value;
                            AgingData.Current[1] = (double)Current2.Value;
                            AgingData.Current[2] = (double)Current3.Value;
                            AgingData.Current[3] = (double)Current4.Value;
                            AgingData.Current[4] = (double)Current5.Value;
                            AgingData.Current[5] = (double)Current6.Value;
                            AgingData.Current[6] = (double)Current7.Value;
                            AgingData.Current[7] = (double)Current8.Value;
                            AgingData.Current[8] = (double)Current9.Value;
                            AgingData.Current[9] = (double)Current10.Value;
                            AgingData.Current[10] = (double)Current11.Value;
                            AgingData.Current[11] = (double)Current12.Value;
                            AgingData.Current[12] = (double)Current13.Value;
                            AgingData.Current[13] = (double)Current14.Value;
                            AgingData.Current[14] = (double)Current15.Value;
                            AgingData.Current[15] = (double)Current16.Value;
                        }
                    }
                ));
        }
        public void DisplayValues(VALBEZA_F3200Board.DeviceDataOut data)
        {
            // Everything below runs at most once every 200 ms. With updateTime at 900, a call at
            // 1000 returns and a call at 1100 goes on and sets updateTime to 1100.
            long ticksNow = HighResClock.TicksToMs(HighResClock.NowTicks);
            if (ticksNow - updateTime < 200)
                return;
            updateTime = ticksNow;
            
            // Offset of the first channel of the shown bank: 0 for channels 0 to 15, 16 for
            // channels 16 to 31.
            int NextBank = 0;
			if (Bank1 == false)
				NextBank = 16;

            // The bank change is handled only on a call that passes the time check, so it can wait
            // up to 200 ms.
            if (BankSelectChanged)
            {
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    // Both halves are hidden so that no plot from the old bank stays visible.
                    for (int x = 0; x < 16; x++)
                    {
                        Scope.SetChannel(x, false);

                        Scope.SetChannel(x + 16, false);
                    }
                    for (int x = 0; x < 32; x++)
                    {
                        channelActive[x] = false;

                        // Only 16 check boxes exist, so the guard skips channels 16 to 31.
                        if (x < DisplayChecks.Length) DisplayChecks[x].Checked = false;
                    }
                    // Plot counts, the data stream and the trigger count all start again for the
                    // new bank.
                    plotCounter = new int[32];
                    for (int index = 0; index < 32; index++)
                        plotCounter[index] = 0;
                    ds = new DataStream(1000);
                    _LastTriggerCount = 0;
                });
                // Cleared on the data thread after the Invoke returns, so the reset runs once per
                // bank change.
                BankSelectChanged = false;
            }

			// Only update displayed values once every 200 ms
            this.Invoke(new System.Windows.Forms.MethodInvoker
                (
                    delegate
                    {
                        // Three plot paths: with the aging timer on, channels 0 to 15 are plotted
                        // and 16 to 31 get zero; with any overrange bit set, all 32 channels are
                        // plotted, clamped to between -1E13 and 1E13; otherwise only the 16
                        // channels of the shown bank are plotted.
                        if (AgingTimer.Enabled)
						{
							Scope.AddDataToChannel( 
								 0, data.data[0] * scaleFactor,
								 1, data.data[1] * scaleFactor,
								 2, data.data[2] * scaleFactor,
								 3, data.data[3] * scaleFactor,
								 4, data.data[4] * scaleFactor,
								 5, data.data[5] * scaleFactor,
								 6, data.data[6] * scaleFactor,
								 7, data.data[7] * scaleFactor,
								 8, data.data[8] * scaleFactor,
								 9, data.data[9] * scaleFactor,
								10, data.data[10] * scaleFactor,
								11, data.data[11] * scaleFactor,
								12, data.data[12] * scaleFactor,
								13, data.data[13] * scaleFactor,
								14, data.data[14] * scaleFactor,
								15, data.data[15] * scaleFactor,
								16, 0d,
								17, 0d,
								18, 0d,
								19, 0d,
								20, 0d,
								21, 0d,
								22, 0d,
								23, 0d,
								24, 0d,
								25, 0d,
								26, 0d,
								27, 0d,
								28, 0d,
								29, 0d,
								30, 0d,
								31, 0d);
						}
						else if (data.overrangeMask != 0)
							Scope.AddDataToChannel( 
								 0, Math.Max(Math.Min(data.data[0] * scaleFactor, 1E13), -1E13),
								 1, Math.Max(Math.Min(data.data[1] * scaleFactor, 1E13), -1E13),
								 2, Math.Max(Math.Min(data.data[2] * scaleFactor, 1E13), -1E13),
								 3, Math.Max(Math.Min(data.data[3] * scaleFactor, 1E13), -1E13),
								 4, Math.Max(Math.Min(data.data[4] * scaleFactor, 1E13), -1E13),
								 5, Math.Max(Math.Min(data.data[5] * scaleFactor, 1E13), -1E13),
								 6, Math.Max(Math.Min(data.data[6] * scaleFactor, 1E13), -1E13),
								 7, Math.Max(Math.Min(data.data[7] * scaleFactor, 1E13), -1E13),
								 8, Math.Max(Math.Min(data.data[8] * scaleFactor, 1E13), -1E13),
								 9, Math.Max(Math.Min(data.data[9] * scaleFactor, 1E13), -1E13),
								10, Math.Max(Math.Min(data.data[10] * scaleFactor, 1E13), -1E13),
								11, Math.Max(Math.Min(data.data[11] * scaleFactor, 1E13), -1E13),
								12, Math.Max(Math.Min(data.data[12] * scaleFactor, 1E13), -1E13),
								13, Math.Max(Math.Min(data.data[13] * scaleFactor, 1E13), -1E13),
								14, Math.Max(Math.Min(data.data[14] * scaleFactor, 1E13), -1E13),
								15, Math.Max(Math.Min(data.data[15] * scaleFactor, 1E13), -1E13),
								16, Math.Max(Math.Min(data.data[16] * scaleFactor, 1E13), -1E13),
								17, Math.Max(Math.Min(data.data[17] * scaleFactor, 1E13), -1E13),
								18, Math.Max(Math.Min(data.data[18] * scaleFactor, 1E13), -1E13),
								19, Math.Max(Math.Min(data.data[19] * scaleFactor, 1E13), -1E13),
								20, Math.Max(Math.Min(data.data[20] * scaleFactor, 1E13), -1E13),
								21, Math.Max(Math.Min(data.data[21] * scaleFactor, 1E13), -1E13),
								22, Math.Max(Math.Min(data.data[22] * scaleFactor, 1E13), -1E13),
								23, Math.Max(Math.Min(data.data[23] * scaleFactor, 1E13), -1E13),
								24, Math.Max(Math.Min(data.data[24] * scaleFactor, 1E13), -1E13),
								25, Math.Max(Math.Min(data.data[25] * scaleFactor, 1E13), -1E13),
								26, Math.Max(Math.Min(data.data[26] * scaleFactor, 1E13), -1E13),
								27, Math.Max(Math.Min(data.data[27] * scaleFactor, 1E13), -1E13),
								28, Math.Max(Math.Min(data.data[28] * scaleFactor, 1E13), -1E13),
								29, Math.Max(Math.Min(data.data[29] * scaleFactor, 1E13), -1E13),
								30, Math.Max(Math.Min(data.data[30] * scaleFactor, 1E13), -1E13),
								31, Math.Max(Math.Min(data.data[31] * scaleFactor, 1E13), -1E13));
                        else
                            Scope.AddDataToChannel(
                                 0 + NextBank, data.data[0 + NextBank] * scaleFactor,
                                 1 + NextBank, data.data[1 + NextBank] * scaleFactor,
                                 2 + NextBank, data.data[2 + NextBank] * scaleFactor,
                                 3 + NextBank, data.data[3 + NextBank] * scaleFactor,
                                 4 + NextBank, data.data[4 + NextBank] * scaleFactor,
                                 5 + NextBank, data.data[5 + NextBank] * scaleFactor,
                                 6 + NextBank, data.data[6 + NextBank] * scaleFactor,
                                 7 + NextBank, data.data[7 + NextBank] * scaleFactor,
                                 8 + NextBank, data.data[8 + NextBank] * scaleFactor,
                                 9 + NextBank, data.data[9 + NextBank] * scaleFactor,
                                10 + NextBank, data.data[10 + NextBank] * scaleFactor,
                                11 + NextBank, data.data[11 + NextBank] * scaleFactor,
                                12 + NextBank, data.data[12 + NextBank] * scaleFactor,
                                13 + NextBank, data.data[13 + NextBank] * scaleFactor,
                                14 + NextBank, data.data[14 + NextBank] * scaleFactor,
                                15 + NextBank, data.data[15 + NextBank] * scaleFactor);
                    }
                ));
        }
		#endregion

		#region EVENT METHODS

		/// <summary>
		/// Zeroes channel values.
		/// </summary>
        private void ZeroButton_Click(object sender, System.EventArgs e)
        {
            // Old zeroes are cleared before a new capture is started.
            ClearZeroes();
            // With no samples to take, the zero request is dropped and the flag left clear.
            if (numZeroSamples > 0)
            {
                Zeroing = true;
            }
            else
            {
                Zeroing = false;
            }
        }

        private void ClearZeroButton_Click(object sender, System.EventArgs e)
		{
			// Clears the zeroes without starting a new capture.
			ClearZeroes();
        }

        #endregion
    }
}
