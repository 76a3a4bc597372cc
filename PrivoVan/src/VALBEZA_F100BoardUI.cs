/*
 * Shows and edits the state of one F100 board in a Windows Forms panel. The constructor subscribes
 * to the board's events, and each handler moves its work onto the UI thread with Invoke; the
 * settings handlers set om around that work. Readbacks go through ChannelReadback, which folds
 * each sample into a one-channel exponential average. DisplayValues then shows the result at most
 * every 200 ms and plots it on the strip chart. Initialize starts a background loop that reads
 * value, configuration and calibration once, then polls the external bias each second until
 * Shutdown clears the update flag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using NationalInstruments;
using GrayIris.Utilities;
using PrivoVan.Screen_Controls;
using System.Data;
using System.Runtime.InteropServices;

namespace PrivoVan
{
	[ComVisible(false)]
	public partial class VALBEZA_F100BoardUI : VALBEZABoardUI
	{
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

		private ArrayList ChannelData;

		private RadioButton[] TriggerSources;

		private uint _LastTriggerCount = 0;

		private bool rangeSelected = false;

		/// <summary>
		/// Set by ClearAverage and consumed by the next readback with a nonzero trigger count,
		/// which turns it into ResetAverage.
		/// </summary>
		private bool userCalibration = false;

		/// <summary>
		/// Multiplies the averaged reading before it is shown in Current[0] and plotted; the
		/// average itself and the trim offset sent by ZeroButton_Click stay unscaled.
		/// </summary>
		private double scaleFactor = 1000000000.0;

		private bool _InitialSetup = true;

		private Panel panel10;
		private Panel panel11;
		private Panel panel12;
		VALBEZA_F100Board.DeviceDigital status;
		private System.Windows.Forms.Button button1;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] ChargeBin;
		private System.Windows.Forms.Button AbortButton;
		private System.Windows.Forms.TabPage MainPage;
		private System.Windows.Forms.ComboBox ModeSelectCombo;
		private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBias;
		private System.Windows.Forms.Label label40;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadback;
		private System.Windows.Forms.Label label61;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] Charge;
		private System.Windows.Forms.GroupBox groupBox211;
		private System.Windows.Forms.CheckBox checkBox1;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] Current;
		private System.Windows.Forms.GroupBox groupBox116;
		private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
		private System.Windows.Forms.GroupBox DataDisplayGroupBox;
		private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button InitiateButton;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label51;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ComboBox ScalingSelectCombo;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1144;
		/// <summary>
		/// Millisecond timestamp of the last display refresh, compared in DisplayValues for the 200
		/// ms throttle.
		/// </summary>
		long updateTime = 0;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button CalibrationRecallButton;
		private System.Windows.Forms.Button CalibrationSaveButton;
		private System.Windows.Forms.Button CalibrateButton;
		private NationalInstruments.UI.WindowsForms.Led CalCurrentLED;
		private NationalInstruments.UI.WindowsForms.Switch CalCurrentSwitch;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.GroupBox CalOffsetGroup;
		private System.Windows.Forms.GroupBox groupBox2113;
		private System.Windows.Forms.ComboBox TriggerSourceCombo;
		private Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
		int CapIndex = 0;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private System.Windows.Forms.Label TestLabel1;
		private System.Windows.Forms.Label ExternalBiasMaxLabel;
		private System.Windows.Forms.ComboBox AveragingSelectCombo;
		private System.Windows.Forms.Button ZeroButton;
		private System.Windows.Forms.Button ResetAverageButton;
		private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
		private System.Windows.Forms.Button ClearZeroButton;
		private System.Windows.Forms.GroupBox ExternalBiasGroup;
		private System.Windows.Forms.GroupBox groupBox2114;
		private System.Windows.Forms.RadioButton ExternalCalSourceRadioButton;
		private System.Windows.Forms.RadioButton InternalCalSourceRadioButton;
		private NationalInstruments.UI.WindowsForms.Led led0;
		private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
		private System.Windows.Forms.Label label9;
		private int IntegrationTime;
		private System.Windows.Forms.GroupBox groupBox2115;
		private NationalInstruments.UI.WindowsForms.Led GatedLED;
		private System.Windows.Forms.Label label54;
		private ArrayList CurrentRanges;
		private ArrayList CurrentTimes;
		private System.Windows.Forms.GroupBox groupBox30;
		private valbezaCombo RangeCombo;
		private System.Windows.Forms.GroupBox groupBox19;
		private valbezaCombo PeriodCombo;
		private System.Windows.Forms.Label label41;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal0;
		private NationalInstruments.UI.WindowsForms.Led[] CalibratedLEDs;
		private System.Windows.Forms.GroupBox CalGainGroup;
		private System.Windows.Forms.Label label29;
		private NationalInstruments.UI.WindowsForms.NumericEdit GainCal;
		private NationalInstruments.UI.WindowsForms.Led GainLed;
		private VALBEZA_F100Board F100;
		private DataStream ds;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] Cals;
		/// <summary>
		/// Running average per channel; only index 0 is used, and the constructor sizes it to one
		/// entry.
		/// </summary>
		double[] AvgVal;
		private System.Windows.Forms.GroupBox groupBox33;
		private System.Windows.Forms.Label label5;
		private NationalInstruments.UI.WindowsForms.Led ActuatorBLED;
		private System.Windows.Forms.Label label6;
		private NationalInstruments.UI.WindowsForms.Led ActuatorALED;
		private NationalInstruments.UI.WindowsForms.Led RelayActuatedLED;
		private NationalInstruments.UI.WindowsForms.Switch RelayActuatedSwitch;
		private System.Windows.Forms.GroupBox groupBox2110;
		private NationalInstruments.UI.WindowsForms.NumericEdit RangeReadback;
		private System.Windows.Forms.Label RangeIndexLabel;
		private System.Windows.Forms.Label label10;
		private valbezaScope Scope;
		private System.Windows.Forms.Button MessageTrigger;
		private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
		private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
		private System.Windows.Forms.Label label35;
		private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
		private System.Windows.Forms.Button CalibrationClearButton;
		private System.Windows.Forms.Label RangeResistor;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label RangePga;
		private System.Windows.Forms.Label RangeText;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label15;
		private VALBEZA_F100BoardTester valbeZa_F100BoardTester1;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox AvailableM10Combo;
		private NationalInstruments.UI.WindowsForms.NumericEdit TrimOffset;
		private System.Windows.Forms.GroupBox groupBox18;
		private NationalInstruments.UI.WindowsForms.NumericEdit ChargeRateMonitor;
		private System.Windows.Forms.Label label18;
		/// <summary>
		/// Runs UpdateLoop; started in Initialize and stopped only by clearing update.
		/// </summary>
		private System.Threading.Thread UpdateThread;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal6;
		private NationalInstruments.UI.WindowsForms.Led led6;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal5;
		private NationalInstruments.UI.WindowsForms.Led led5;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal4;
		private NationalInstruments.UI.WindowsForms.Led led4;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal3;
		private NationalInstruments.UI.WindowsForms.Led led3;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal2;
		private NationalInstruments.UI.WindowsForms.Led led2;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal1;
		private NationalInstruments.UI.WindowsForms.Led led1;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal15;
		private NationalInstruments.UI.WindowsForms.Led led8;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal14;
		private NationalInstruments.UI.WindowsForms.Led led9;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal13;
		private NationalInstruments.UI.WindowsForms.Led led10;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal12;
		private NationalInstruments.UI.WindowsForms.Led led11;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal11;
		private NationalInstruments.UI.WindowsForms.Led led12;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal10;
		private NationalInstruments.UI.WindowsForms.Led led13;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal9;
		private NationalInstruments.UI.WindowsForms.Led led14;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal8;
		private NationalInstruments.UI.WindowsForms.Led led15;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal7;
		private NationalInstruments.UI.WindowsForms.Led led7;
		private System.Windows.Forms.GroupBox groupBox20;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox CombineBox;
		private NationalInstruments.UI.WindowsForms.Led CombineLED;
		private NationalInstruments.UI.WindowsForms.Switch Combine;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel EnhancedMode;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private NationalInstruments.UI.WindowsForms.NumericEdit BeamDetectTimeDown;
		private NationalInstruments.UI.WindowsForms.NumericEdit BeamDetectTimeUp;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.Label label17;
		private NationalInstruments.UI.WindowsForms.NumericEdit BeamDetectLevel;
		Thread SetupThread;

		/// <summary>
		/// Over-range flag of the latest sample per channel, written in ChannelReadback and shown
		/// by Overrange.
		/// </summary>
		bool[] outofranges;

		/// <summary>
		/// One-shot flag: when set, the next averaged sample replaces AvgVal[0] instead of blending
		/// into it.
		/// </summary>
		bool ResetAverage = false;

		/// <summary>
		/// Keeps UpdateLoop running; set in Initialize, cleared in Shutdown.
		/// </summary>
		bool update = false;

		bool Zeroing = false;

		int numZeroSamples = 1;

		int numZeroSamplesTaken = 0;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Wires the board's events to this panel, then sizes Current, AvgVal and outofranges to
		/// one entry each. ChannelReadback and DisplayValues index only entry 0, so these sizes
		/// must stay in step. The 16-entry Cals and CalibratedLEDs arrays hold slots 0 to 15 in
		/// order.
		/// </summary>
		public VALBEZA_F100BoardUI(VALBEZA_F100Board F100): base(F100)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.F100 = F100;

			F100.DeviceStatusIn += new VALBEZA_F100Board.DeviceStatusInDelegate(F100_StatusIn);
			F100.DeviceIOIn += new VALBEZA_F100Board.DeviceIOInDelegate(ChannelReadback);
			F100.CalibrateIn += new PSIElement.CommandReceived(F100_CalibrateIn);
			F100.SetExternalBiasMaxIn += new PSIElement.CommandReceived(F100_SetExternalBiasMaxIn);
			F100.SetExternalBiasIn += new PSIElement.CommandReceived(F100_SetExternalBiasIn);
			F100.SetPeriodIn += new PSIElement.CommandReceived(F100_SetPeriodIn);
			F100.ExternalBiasIn += new VALBEZA_F100Board.DataIn(ExternalBiasIn);

			F100.CalibrationRcl += new PSIElement.CommandReceived(F100_CalibrationRcl);
			F100.DeviceValueIn += new VALBEZA_F100Board.GetValueDelegate(F100_DeviceValueIn);
			F100.DeviceConfigurationIn += new VALBEZA_F100Board.GetConfigurationDelegate(F100_DeviceConfigurationIn);
			F100.DeviceOutputIn += new VALBEZA_F100Board.GetOutputDelegate(F100_DeviceOutputIn);
			F100.DeviceCalibrationIn += new VALBEZA_F100Board.GetCalibrationDelegate(F100_DeviceCalibrationIn);

			Current = new NationalInstruments.UI.WindowsForms.NumericEdit[]{Current1};

			AvgVal = new double[1];

			outofranges = new bool[1];

			InitializeChannelData();
			InitializePeriodCombo();
		
			ScalingSelectCombo.SelectedIndex = 1;
			ModeSelectCombo.SelectedIndex = 0;
			AveragingSelectCombo.SelectedIndex = 0;

			ds = new DataStream(1000);

			CalibratedLEDs = new NationalInstruments.UI.WindowsForms.Led[]{led0,led1,led2,led3,led4,led5,led6,led7,led8,led9,led10,led11,led12,led13,led14,led15};
			Cals = new NationalInstruments.UI.WindowsForms.NumericEdit[]{Cal0,Cal1,Cal2,Cal3,Cal4,Cal5,Cal6,Cal7,Cal8,Cal9,Cal10,Cal11,Cal12,Cal13,Cal14,Cal15};

			_LastTriggerCount = 0;

			// One trace, matching the single value DisplayValues passes to Scope.Add on each
			// refresh.
			Scope.Initialize(1,valbezaScope.PlotMode.Strip);

			AllowFpgaLoading();
			PagesTabControl.SelectedIndex = 0;
		}

		/// <summary>
		/// A failed period command is followed by a fresh read of the output settings; a successful
		/// one needs nothing more here.
		/// </summary>
		private void F100_SetPeriodIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if(errorCode != VALBEZABoard.ErrorCodes.None)
			{
				F100.GetOutput(true,PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// After a calibration recall, calibration table 0 is read back whatever the error code.
		/// </summary>
		private void F100_CalibrationRcl(VALBEZABoard.ErrorCodes errorCode)
		{
			F100.GetCalibration(0,true,PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// As with the period, only a failed bias command leads to a new read of the output
		/// settings.
		/// </summary>
		private void F100_SetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if(errorCode != VALBEZABoard.ErrorCodes.None)
			{
				F100.GetOutput(true,PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// The calibration argument is not used; the display is refreshed through
		/// DisplayCalibration.
		/// </summary>
		private void F100_DeviceCalibrationIn(VALBEZA_F100Board.DeviceCalibration calibration)
		{
			DisplayCalibration();
		}

		/// <summary>
		/// Invoke blocks the calling thread until UpdateCalibrationDisplay has run on the UI
		/// thread.
		/// </summary>
		private void DisplayCalibration()
		{
			this.Invoke(new MethodInvoker(UpdateCalibrationDisplay));
		}
		/// <summary>
		/// Must run on the UI thread, since it sets label text directly. Index 255 shows Auto, and
		/// 0 to 15 give a PGA gain from index % 4 and a resistor from index / 4. Example: index 6
		/// gives PGAs[2] = 2 and case 1, "100K". Other indexes, or a missing range table, leave the
		/// labels unchanged.
		/// </summary>
		private void DisplayRangeInfo(byte index)
		{
			if(index == 255)
				RangeText.Text = "Auto";
			else if(index <= 15 && F100.value.range != null)
			{
				RangeText.Text = FilterUnitNumbers(F100.value.range[index],3,'A');
				int[] PGAs = {10,5,2,1};

				RangePga.Text = PGAs[index%4].ToString();

				switch(index/4)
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
			}
		}
		/// <summary>
		/// Refreshes every output control from one settings report.
		/// </summary>
		private void F100_DeviceOutputIn(VALBEZA_F100Board.DeviceOutput output)
		{
			// om keeps the change handlers from sending the reported settings back to the device.
			om = true;
			this.Invoke(new MethodInvoker(delegate(){

				// The device reports the period in seconds, like the combo values. The 0.0001
				// tolerance lets 0.01667 s match the 60 Hz entry.
				PeriodCombo.SelectByValue(output.period,0.0001f);
				// Index 0 of RangeCombo is the "Auto" entry, so a fixed range index n is shown at
				// position n + 1.
				if(output.rangeIndex + 1 < RangeCombo.Items.Count)
					RangeCombo.SelectedIndex = output.rangeAuto ? 0 : output.rangeIndex + 1;

				// Each switch and its LED are both set to the reported relay state.
				RelayActuatedLED.Value = RelayActuatedSwitch.Value = output.actuateRelay != 0;
				CombineLED.Value = Combine.Value = output.combineRelay != 0;

				DisplayRangeInfo(output.rangeAuto ? (byte)255 : output.rangeIndex);

				// The combo is zero-based while the reported trigger source starts at 1.
				TriggerSourceCombo.SelectedIndex = output.triggerSource - 1;
				RisingEdgeRadioButton.Checked = output.triggerPolarity;
				FallingEdgeRadioButton.Checked = !output.triggerPolarity;
				// uint.MaxValue stands for infinite trigger points and is shown as INFINITE.
				TriggerPointsInput.Text = output.triggerPoints == uint.MaxValue ? "INFINITE" : output.triggerPoints.ToString();
				// Any calibration source above zero turns both the switch and the LED on.
				CalCurrentSwitch.Value = CalCurrentLED.Value = output.calibrationSource > 0;
				ExternalBias.Value = output.externalBias;
				TrimOffset.Value = output.trimOffset;
				ChargeRateMonitor.Value = output.chargeMonitor;
				BeamDetectLevel.Value = output.beamDetectLevel;
				BeamDetectTimeUp.Value = output.beamDetectTimeUp;
				BeamDetectTimeDown.Value = output.beamDetectTimeDown;
			}));
			// Invoke is synchronous, so om is cleared only after all controls have been filled.
			om = false;
		}

		/// <summary>
		/// Only the external bias maximum is taken from a configuration report.
		/// </summary>
		private void F100_DeviceConfigurationIn(VALBEZA_F100Board.DeviceConfiguration configuration)
		{
			om = true;
			this.Invoke(new MethodInvoker(delegate(){
				ExternalBiasMax.Value = configuration.externalBiasMax;
			}));
			om = false;
		}

		/// <summary>
		/// Rebuilds the range list each time the range table arrives, keeping combo positions equal
		/// to table indexes plus one.
		/// </summary>
		private void F100_DeviceValueIn(VALBEZA_F100Board.DeviceValue value)
		{
			om = true;
			this.Invoke(new MethodInvoker(delegate(){

				// The list is rebuilt from the device's range table, after the "Auto" entry that
				// RangeCombo_SelectedIndexChanged sends as 255.
				RangeCombo.Items.Clear();
				RangeCombo.Items.Add(new AddValue("Auto", 255.0));
				RangeCombo.ItemsAddNumber(value.range,VALBEZABoard.UnitTypes.UnitAmp,3);

			}));
			om = false;
		}

		private void F100_SetExternalBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
		{
			
			// The configuration is read back whether the command succeeded or failed.
			F100.GetConfiguration(true,PSIMessagePriority.MEDIUM);
			
		}

		//handler for a received calibration command.
		void F100_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// Order: read calibration table 0, call Initiate, then mark the average for reset so
			// the first counted sample after calibration reseeds it instead of mixing with older
			// readings.
			F100.GetCalibration(0,true,PSIMessagePriority.MEDIUM);
			F100.Initiate(PSIMessagePriority.MEDIUM);
			ClearAverage();
		}

		/// <summary>
		/// Fills the period combo box with the Period options
		/// </summary>
		private void InitializePeriodCombo()
		{
			// Values are periods in seconds, matched by F100_DeviceOutputIn with a small
			// tolerance; the order of the Add calls fixes the combo indexes.
			MethodInvoker m = delegate()
			{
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
			};
			// Lets the same fill run from the constructor on the UI thread or from any other
			// thread.
			if (InvokeRequired)
			{
				Invoke(m);
			}
			else
			{
				m.Invoke();
			}

		}
		/// <summary>
		/// Sets up the channel data list.
		/// </summary>
		private void InitializeChannelData()
		{
			ChannelData = new ArrayList();
		}

		/// <summary>
		/// Sets the indicators on the GUI.
		/// </summary>
		public void UpdateDeviceStatus(VALBEZA_F100Board.DeviceDigital status)
		{
			// The status is kept in a field as well as shown; only actuatorA is displayed, on
			// RelayActuatedLED.
			this.status = status;
			this.Invoke(new MethodInvoker(delegate(){

				RelayActuatedLED.Value = status.actuatorA;

			}));
		}

		/// <summary>
		/// Clears nothing itself; it only requests the reset that ChannelReadback applies to the
		/// next sample with a nonzero trigger count.
		/// </summary>
		public void ClearAverage()
		{
			userCalibration = true;
		}

		public override void Initialize()
		{
			base.Initialize ();;

			UpdateThread = new Thread(new ThreadStart(UpdateLoop));
			// update must be true before Start, or UpdateLoop could find it false and end right
			// after its initial reads.
			update = true;
			UpdateThread.Start();

			if(PSILib.FactoryMode)
			{
				// Factory mode only: the M10 boards are gathered off the UI thread, then listed
				// for the tester.
				var M10s = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_M10);
				MethodInvoker m = delegate()
				{
					AvailableM10Combo.Items.Clear();
					// A DBNull entry sits at index 0 ahead of the boards, so board entries start
					// at index 1.
					AvailableM10Combo.Items.Add(System.DBNull.Value);

					foreach (VALBEZA_M10Board board in M10s)
					{
						AvailableM10Combo.Items.Add(new ComboObject(board.Name + " on " + board.Loop.Name, board));
					}
				};
				this.Invoke(m);
				valbeZa_F100BoardTester1.SetF100(F100);
			}
		}


		public override void Shutdown()
		{
			base.Shutdown();
		   
			// Clearing update ends UpdateLoop after its current one-second sleep. The thread is
			// not joined, so one more bias poll can still be sent.
			update = false;
		}

		/// <summary>
		/// Called from DisplayValues while already on the UI thread, where Invoke runs the delegate
		/// at once. overranges needs at least as many entries as Current.
		/// </summary>
		public void Overrange(bool[] overranges)
		{
			this.Invoke(new MethodInvoker(delegate()
			{
				// Red shows only while the latest sample is out of range.
				for(int i=0; i<Current.Length; i++)
					Current[i].ForeColor = overranges[i] ? Color.Red : Color.Lime;
			}));
		}

		/// <summary>
		/// Status reports update the five state LEDs and the trigger counter on the UI thread.
		/// </summary>
		public void F100_StatusIn(uint triggerCount, VALBEZA_F100Board.DeviceDigital digital)
		{
			this.Invoke(new MethodInvoker(delegate()
			{
				TriggeringLED.Value = digital.triggering;
				MeasuringLED.Value = digital.measuring;
				GatedLED.Value = digital.gate;
				ActuatorALED.Value = digital.actuatorA;
				ActuatorBLED.Value = digital.actuatorB;

				TriggerCount.Value = triggerCount;

			}));
		}


		/// <summary>
		/// Feeds one readback into the average, then passes it to DisplayValues.
		/// </summary>
		public void ChannelReadback(VALBEZA_F100Board.DeviceDataOut data)
		{
			// Samples with a zero trigger count are dropped before any flag is touched, so a
			// pending reset waits for the next counted sample.
			if(data.triggerCount == 0)return;

			// ClearAverage only raises userCalibration. The next valid readback turns it into a
			// one-shot ResetAverage that reseeds the average with that sample.
			if(userCalibration)
			{
				ResetAverage = true;
				userCalibration = false;
			}

			// Example: with PCTVal 0.9, an average of 10 and a new sample of 20, the result is 0.1
			// × 20 + 0.9 × 10 = 11.
			this.Invoke(new MethodInvoker(delegate()
			{
				// Exponential moving average with weight PCTVal, which the averaging selection
				// sets: 1x (PCTVal 0) shows every reading unsmoothed.
				if(ResetAverage)
					AvgVal[0] = data.data[0];
				else
					AvgVal[0] = (1-PCTVal.Value)*data.data[0] + PCTVal.Value*AvgVal[0];
				// Only the latest sample's over-range flag is kept; it is not averaged.
				outofranges[0] = data.overRange[0];
			}));

			// The reset is cleared after use, so only one sample reseeds per request.
			ResetAverage = false;

			DisplayValues(data);
		}

		public void DisplayValues(VALBEZA_F100Board.DeviceDataOut data)
		{
			// Throttle example: after a refresh at 1000 ms, a sample at 1150 ms is skipped (150 <
			// 200). A sample at 1210 ms is shown and becomes the new updateTime.
			long c = HighResClock.TicksToMs(HighResClock.NowTicks);
			// Display updates are throttled to at most one every 200 ms; the average still takes
			// every sample.
			if(c - updateTime < 200)return;

			updateTime = c;

			this.Invoke(new MethodInvoker(delegate(){
				// RangeReadback changes only when the range table has arrived and data.range lies
				// inside it; otherwise it keeps its last value.
				if(F100.value.range != null && data.range < F100.value.range.Length)
					RangeReadback.Value = F100.value.range[data.range];

				// The scale factor follows the ScalingSelectCombo unit.
				Current[0].Value = AvgVal[0]*scaleFactor;

				Overrange(outofranges);

				// Each update appends one point to the strip chart.
				if(Scope.Initialized)
					Scope.Add(F100.GetTime(data.triggerCount), 1, new float[]{(float)Current[0].Value});
			}));
		}

		private void ZeroButton_Click(object sender, System.EventArgs e)
		{



			// The unscaled average, not the displayed value, is sent as the trim offset.
			F100.SetTrimOffset((float)AvgVal[0],false,PSIMessagePriority.HIGH);
			
			

			ZeroedLED.Value = true;
			// Zero stays disabled until ClearZeroButton_Click sends a zero offset and enables it
			// again.
			ZeroButton.Enabled = false;

		}

		private void ClearZeroButton_Click(object sender, System.EventArgs e)
		{
			F100.SetTrimOffset(0,false,PSIMessagePriority.HIGH);
			ZeroedLED.Value = false;
			ZeroButton.Enabled = true;
		}

	

		/// <summary>
		/// Runs on UpdateThread. The three initial requests go out once. After that only the
		/// external bias is polled, about once a second, and only while sendIO is on, the board is
		/// connected and nothing is pending.
		/// </summary>
		private void UpdateLoop()
		{
			F100.GetValue(true,PSIMessagePriority.MEDIUM);
			F100.GetConfiguration(true,PSIMessagePriority.MEDIUM);

			F100.GetCalibration(0,true,PSIMessagePriority.MEDIUM);
			while(update)
			{
				Thread.Sleep(1000);
				if(F100.sendIO && F100.Connected && !F100.Pending)
				{
					F100.GetExternalBias(true,PSIMessagePriority.LOW);
				}
			}
		}

		private void ExternalBiasIn(VALBEZABoard.ErrorCodes error, float bias)
		{
			this.Invoke(new MethodInvoker(delegate()
			{
				this.ExternalBiasReadback.Value = bias;
			}));
		}
		
		private void IOButton_Click(object sender, System.EventArgs e)
		{
			// Toggles the flag that gates the bias poll in UpdateLoop.
			F100.sendIO = !F100.sendIO;
		}

		private void CalibrateButton_Click(object sender, System.EventArgs e)
		{
			// The calibrate and clear buttons differ only in the first argument passed to
			// Calibrate.
			F100.Calibrate(true,false,PSIMessagePriority.HIGH);
		}

		private void CalibrationClearButton_Click(object sender, System.EventArgs e)
		{
			F100.Calibrate(false,false,PSIMessagePriority.HIGH);
		}

		private void ExternalBias_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// The (Int16) cast drops any fraction, so 12.7 is sent as 12.
			if(!om)
				F100.SetBias(VALBEZA_F100Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS,(Int16)ExternalBias.Value,false,PSIMessagePriority.HIGH);
		}



		/// <summary>
		/// Designer components are released only on an explicit Dispose, not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	}
}
