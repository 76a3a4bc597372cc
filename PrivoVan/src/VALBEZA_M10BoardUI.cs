/*
 * Drives a Windows Forms panel for a VALBEZA_M10Board: it shows the board's analog and digital
 * I/O, pulse-train, range and calibration settings, and sends user edits back to the board as
 * commands. The constructor subscribes to the board's reply events. Each reply handler uses Invoke
 * to write values into controls on the form's thread while SettingValues is true, so the change
 * handlers that would echo a command back return early. User edits go out at HIGH priority, and
 * the acknowledgement handlers request a fresh configuration, output or calibration read.
 * Initialize starts a polling thread that runs until Shutdown clears update, and ChannelReadback
 * feeds each new trigger's readings to the scope.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using PrivoVan;

namespace PrivoVan
{
	/// <summary>
	/// UI for VALBEZA_M10Board
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class VALBEZA_M10BoardUI : VALBEZABoardUI
	{
		private System.Windows.Forms.TabPage MainPage;
		private NationalInstruments.UI.WindowsForms.Switch switch4;
		private VALBEZA_M10Board M10;
        private System.Windows.Forms.TabPage ConfigurationPage;
        private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ComboBox AnaIn2RangeCombo;
		private System.Windows.Forms.ComboBox AnaIn1RangeCombo;
		/// <summary>
		/// Per-channel control arrays built in the constructor, so handlers can loop over channels
		/// instead of naming each control; array position matches the index the board's reply
		/// arrays use.
		/// </summary>
		private System.Windows.Forms.ComboBox[] RangeCombos;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] AnaOuts;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] AnaIns;
		private System.Windows.Forms.CheckBox[] DigOutChecks;
		private System.Windows.Forms.CheckBox[] DigInPolarities;
		private NationalInstruments.UI.WindowsForms.Led[] PulseTrainEnabled;
		private System.Windows.Forms.CheckBox[] PulseTrainEnable;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private NationalInstruments.UI.WindowsForms.Led[] DigIns;
		/// <summary>
		/// Not read by the handlers below; Gain_AfterChangeValue and Offset_AfterChangeValue each
		/// declare a local of the same name.
		/// </summary>
		private byte Channel;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.CheckBox Polarity0Check;
		private System.Windows.Forms.CheckBox Polarity1Check;
		private System.Windows.Forms.CheckBox Polarity2Check;
		private System.Windows.Forms.CheckBox Polarity3Check;
		private System.Windows.Forms.GroupBox groupBox23;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label45;
		private NationalInstruments.UI.WindowsForms.NumericEdit AnalogOut0Edit;
		private NationalInstruments.UI.WindowsForms.NumericEdit AnalogInDisplay1;
		private NationalInstruments.UI.WindowsForms.NumericEdit AnalogInDisplay0;
		private System.Windows.Forms.CheckBox DigOut0Check;
		private System.Windows.Forms.CheckBox DigOut2Check;
		private System.Windows.Forms.CheckBox DigOut1Check;
		private System.Windows.Forms.CheckBox DigOut3Check;
		private NationalInstruments.UI.WindowsForms.Led DigInLed3;
		private NationalInstruments.UI.WindowsForms.Led DigInLed1;
		private NationalInstruments.UI.WindowsForms.Led DigInLed0;
		private NationalInstruments.UI.WindowsForms.Led DigInLed2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox DisplayChannel1CheckBox;
		private System.Windows.Forms.CheckBox DisplayChannel2CheckBox;
		/// <summary>
		/// Guard flag set while code, not the user, writes control values; every user-change
		/// handler returns early while it is true, so repainting from a device reply never sends
		/// the same value back as a new command.
		/// </summary>
		private bool SettingValues;
		private System.Threading.Thread PlotThread;
		private System.Threading.Thread UpdateThread;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		#region GENERATED_CODE
		/// <summary>
		/// Time in ms of the last numeric-display refresh in ChannelReadback, used to limit those
		/// refreshes to one per 200 ms.
		/// </summary>
		private long updateTime;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox1116;
		private System.Windows.Forms.GroupBox groupBox115;
		private System.Windows.Forms.Label label6;
		private NationalInstruments.UI.WindowsForms.NumericEdit Temperature;
		private VALBEZA_M10BoardTester valbeZa_M10BoardTester1;
		private NationalInstruments.UI.WindowsForms.NumericEdit AnalogOut1Edit;
		private System.Windows.Forms.Panel panel2;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset1_4;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain1_4;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset1_3;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain1_3;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset1_2;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain1_2;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset1_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain1_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit OutputOffset2;
		private NationalInstruments.UI.WindowsForms.NumericEdit OutputGain2;
		private NationalInstruments.UI.WindowsForms.NumericEdit OutputOffset1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label2;
		private NationalInstruments.UI.WindowsForms.NumericEdit OutputGain1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button CalibrateClear;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset2_4;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain2_4;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset2_3;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain2_3;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset2_2;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain2_2;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputOffset2_1;
		private NationalInstruments.UI.WindowsForms.NumericEdit InputGain2_1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Label label41;
		private PrivoVan.Screen_Controls.valbezaCombo PeriodCombo;
		private PrivoVan.Screen_Controls.valbezaScope Scope;
		private System.Windows.Forms.GroupBox groupBox20;
		private NationalInstruments.UI.WindowsForms.NumericEdit PulseCount1;
		private System.Windows.Forms.Label label30;
		private NationalInstruments.UI.WindowsForms.NumericEdit PulseHighTime;
		private System.Windows.Forms.Label label29;
		private NationalInstruments.UI.WindowsForms.NumericEdit PulsePeriod;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private NationalInstruments.UI.WindowsForms.NumericEdit PulseCount4;
		private NationalInstruments.UI.WindowsForms.NumericEdit PulseCount3;
		private NationalInstruments.UI.WindowsForms.NumericEdit PulseCount2;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.CheckBox PulseInvert4;
		private System.Windows.Forms.CheckBox PulseInvert3;
		private System.Windows.Forms.CheckBox PulseInvert2;
		private System.Windows.Forms.CheckBox PulseInvert1;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.CheckBox PulseEnable;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.Button PulseGo;
		private System.Windows.Forms.Button PulseStop;
		private System.Windows.Forms.CheckBox Pulse1Enable;
		private System.Windows.Forms.CheckBox Pulse3Enable;
		private System.Windows.Forms.CheckBox Pulse2Enable;
		private NationalInstruments.UI.WindowsForms.Led PulseEnabled4;
		private NationalInstruments.UI.WindowsForms.Led PulseEnabled3;
		private NationalInstruments.UI.WindowsForms.Led PulseEnabled2;
		private System.Windows.Forms.CheckBox Pulse4Enable;
		private NationalInstruments.UI.WindowsForms.Led PulseEnabled1;
		private System.Windows.Forms.TabControl TestTabControl;
		private System.Windows.Forms.TabPage M10TestTabPage;
		private System.Windows.Forms.TabPage IXTADORTestTabPage;
		private IXTADORBoardTester ixtadorBoardTester1;
		private System.Windows.Forms.Label PeriodNs;
		private System.Windows.Forms.Label HighTimeNs;
		private NationalInstruments.UI.WindowsForms.Led FastModeLED;
		private System.Windows.Forms.Label label66;
		private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
		private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Button InitiateButton;
		private System.Windows.Forms.Button AbortButton;
		private System.Windows.Forms.Label label35;
		private NationalInstruments.UI.WindowsForms.NumericEdit TriggerCount;
		private System.Windows.Forms.GroupBox groupBox18;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
		#endregion
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Trigger count of the last reading plotted; ChannelReadback plots only when the incoming
		/// count differs from it.
		/// </summary>
		private uint _LastTriggerCount = 0;
		/// <summary>
		/// Keeps UpdateLoop running; set by Initialize, cleared by Shutdown, and also checked
		/// before the numeric I/O displays are refreshed.
		/// </summary>
		private bool update = false;
		/// <summary>
		/// Working copy of the board calibration, which the gain and offset editors change one
		/// entry at a time before sending the whole struct; its arrays stay null until the first
		/// calibration reply arrives.
		/// </summary>
		private VALBEZA_M10Board.DeviceCalibration _calibration = new VALBEZA_M10Board.DeviceCalibration();
		/// <summary>
		/// Becomes true after the first calibration reply, which is what allocates _calibration's
		/// arrays; until then edits are refused, because writing into the null arrays would fail.
		/// </summary>
		private bool _calibrationValid = false;

		#region UI Framework Stuff

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="M10">attached VALBEZA_M10Board</param>
		public VALBEZA_M10BoardUI(VALBEZA_M10Board M10)
			: base(M10)
		{
			//
			// Required for Windows Form Designer support
			//
			
			InitializeComponent();

			// The field must be set before any event can fire, because every handler calls back
			// into M10.
			this.M10 = M10;
			// Every device reply reaches the panel through one of these subscriptions; the
			// handlers marshal onto the UI thread themselves.
			M10.DeviceStatusIn += new VALBEZA_M10Board.DeviceStatusInDelegate(M10_StatusIn);
			M10.DeviceIOIn += new VALBEZA_M10Board.DeviceIOInDelegate(ChannelReadback);
			M10.DeviceOutputIn += new VALBEZA_M10Board.GetOutputDelegate(M10_DeviceOutputIn);
			M10.DeviceConfigurationIn += new VALBEZA_M10Board.GetConfigurationDelegate(M10_DeviceConfigurationIn);
			M10.DeviceValueIn += new VALBEZA_M10Board.GetValueDelegate(M10_DeviceValueIn);
			M10.DeviceCalibrationIn += new VALBEZA_M10Board.GetCalibrationDelegate(M10_DeviceCalibrationIn);
			M10.SetAnalogIn += new PSIElement.CommandReceived(M10_SetAnalogIn);
			M10.GetTemperatureIn += new PSIElement.DataIn(M10_GetTemperatureIn);
			M10.SetRangeIn += new PSIElement.CommandReceived(M10_SetRangeIn);
			M10.CalibrateIn += new PSIElement.CommandReceived(M10_CalibrateIn);
			M10.ConfigurePulseTrainIn += new PSIElement.CommandReceived(M10_ConfigurePulseTrainIn);
			M10.SetPeriodIn += new PSIElement.CommandReceived(M10_SetPeriodIn);
			M10.SetPulseTrainIn += new PSIElement.CommandReceived(M10_SetPulseTrainIn);
			// Order inside each array fixes its channel index, e.g. DigOutChecks[2] is
			// DigOut2Check, which is written from output.digOut[2].
			RangeCombos = new ComboBox[] { AnaIn1RangeCombo, AnaIn2RangeCombo };
			AnaOuts = new NationalInstruments.UI.WindowsForms.NumericEdit[] { AnalogOut0Edit, AnalogOut1Edit };
			AnaIns = new NationalInstruments.UI.WindowsForms.NumericEdit[] { AnalogInDisplay0, AnalogInDisplay1 };
			DigOutChecks = new CheckBox[] { DigOut0Check, DigOut1Check, DigOut2Check, DigOut3Check };
			DigIns = new NationalInstruments.UI.WindowsForms.Led[] { DigInLed0, DigInLed1, DigInLed2, DigInLed3 };
			DigInPolarities = new System.Windows.Forms.CheckBox[4] {Polarity0Check, Polarity1Check, Polarity2Check, Polarity3Check};
			PulseTrainEnable = new System.Windows.Forms.CheckBox[4] {Pulse1Enable, Pulse2Enable, Pulse3Enable, Pulse4Enable};
			PulseTrainEnabled = new NationalInstruments.UI.WindowsForms.Led[4] {PulseEnabled1, PulseEnabled2, PulseEnabled3, PulseEnabled4};

			// Both tester controls get the same board so their commands go to the device this
			// panel shows.
			valbeZa_M10BoardTester1.SetM10(this.M10);
			ixtadorBoardTester1.SetM10(this.M10);

			// Two strip-chart traces, one per analog input, with a fixed -10 V to +10 V vertical
			// scale.
			Scope.Initialize(2, Screen_Controls.valbezaScope.PlotMode.Strip);
			Scope.SetRange(-10, 10);

			_LastTriggerCount = 0;
		}

		/// <summary>
		/// On a successful range change, re-reads the configuration so the combos show what the
		/// board now holds; a failure leaves the display as it is.
		/// </summary>
		private void M10_SetRangeIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode == VALBEZABoard.ErrorCodes.None)
			{
				M10.GetConfiguration(true, PSIMessagePriority.MEDIUM);
			}
		}
		/// <summary>
		/// Only on failure is the output re-read, so PeriodCombo goes back to the period the board
		/// still holds instead of the rejected value.
		/// </summary>
		private void M10_SetPeriodIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				M10.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// Temperature arrives from the polling thread's request; a reply with an error code leaves
		/// the last reading shown.
		/// </summary>
		private void M10_GetTemperatureIn(VALBEZABoard.ErrorCodes errorCode, float data)
		{
			if (errorCode == VALBEZABoard.ErrorCodes.None)
			{
				this.Invoke(new MethodInvoker(delegate()
				{
					Temperature.Value = data; // update the board temp
				}));
			}
		}

		/// <summary>
		/// Re-reads the configuration whatever the error code, so the pulse-train fields show what
		/// the board accepted.
		/// </summary>
		private void M10_ConfigurePulseTrainIn(VALBEZABoard.ErrorCodes errorCode)
		{
			M10.GetConfiguration(true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// On failure, reloads the outputs so the analog edit shows the value the board kept.
		/// </summary>
		private void M10_SetAnalogIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				M10.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// On failure, reloads the outputs; success needs no refresh because the pulse LEDs come
		/// from ChannelReadback.
		/// </summary>
		private void M10_SetPulseTrainIn(VALBEZABoard.ErrorCodes errorCode)
		{
			if (errorCode != VALBEZABoard.ErrorCodes.None)
			{
				M10.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// reads in a device value
		/// </summary>
		/// <param name="value"></param>
		private void M10_DeviceValueIn(VALBEZA_M10Board.DeviceValue value)
		{
			// Rebuilds the range combos from the model's range table and sets the title from the
			// model; SettingValues keeps the combos' SelectedIndexChanged events from sending
			// SetRange while their items are replaced.
			Invoke(new MethodInvoker(delegate()
			{
				SettingValues = true;
				InitializeRangeCombos(value.inputRange, value.inputBipolar);
				DeviceLabel.Text = "M10-" + value.model + " I/O Board";
				SettingValues = false;
			}));
		}

		/// <summary>
		/// current configuration list
		/// </summary>
		/// <param name="configuration"></param>
		private void M10_DeviceConfigurationIn(VALBEZA_M10Board.DeviceConfiguration configuration)
		{
			// Copies a configuration reply into the configuration page under SettingValues, so
			// none of the written controls sends a command back.
			Invoke(new MethodInvoker(delegate()
				{
					SettingValues = true;
					int i;
					for (i = 0; i < DigInPolarities.Length; i++)
					{
						DigInPolarities[i].Checked = configuration.digitalPolarity[i];
					}
					// Range indices are applied only once the value reply has filled the combos; a
					// ComboBox with no items throws when SelectedIndex is set to a non-negative
					// index.
					if (M10.value.inputRange != null)
					{
						for (i = 0; i < RangeCombos.Length; i++)
						{
							RangeCombos[i].SelectedIndex = configuration.range[i];
						}
						deviceConfigFlag = true;
					}
					// One bit per pulse channel, bit 0 for channel 1; e.g. polarity 0x05 checks
					// Invert 1 and Invert 3.
					PulseInvert1.Checked = ((configuration.pulseTrainPolarity & 0x01) != 0);
					PulseInvert2.Checked = ((configuration.pulseTrainPolarity & 0x02) != 0);
					PulseInvert3.Checked = ((configuration.pulseTrainPolarity & 0x04) != 0);
					PulseInvert4.Checked = ((configuration.pulseTrainPolarity & 0x08) != 0);
					PulsePeriod.Value = configuration.pulseTrainPeriod;
					PulseHighTime.Value = configuration.pulseTrainHighTime;
					PulseCount1.Value = configuration.pulseTrainPoints[0];
					PulseCount2.Value = configuration.pulseTrainPoints[1];
					PulseCount3.Value = configuration.pulseTrainPoints[2];
					PulseCount4.Value = configuration.pulseTrainPoints[3];
					double ns;
					// Period counts convert to ns as (count + 1) × 12.5, e.g. 79 becomes 80 × 12.5
					// = 1000 ns; high time has no +1, so 40 becomes 500 ns.
					ns = (1 + configuration.pulseTrainPeriod) * 12.5;
					PeriodNs.Text = ns.ToString();
					ns = ((double) configuration.pulseTrainHighTime) * 12.5;
					HighTimeNs.Text = ns.ToString();

					SettingValues = false;
				}));
		}
		/// <summary>
		/// current input value
		/// </summary>
		/// <param name="output"></param>
		private void M10_DeviceOutputIn(VALBEZA_M10Board.DeviceOutput output)
		{
			Invoke(new MethodInvoker(delegate()
				{
                    // uint.MaxValue is the board's value for unlimited trigger points and is shown
                    // as INFINITE instead of 4294967295.
                    if (output.triggerPoints == uint.MaxValue)
                    {
                        TriggerPointsInput.Text = "INFINITE";
                    }
                    else
                    {
                        TriggerPointsInput.Text = output.triggerPoints.ToString();
                    }
					SettingValues = true;
					int i;
					for (i = 0; i < AnaOuts.Length; i++)
					{
						AnaOuts[i].Value = output.dac[i];
					}
					for (i = 0; i < DigOutChecks.Length; i++)
					{
						DigOutChecks[i].Checked = output.digOut[i];
					}
					// The period is shown in E3 notation, e.g. 0.001 becomes 1.000E-003, matching
					// the preset list entries in PeriodCombo.
					PeriodCombo.Text = String.Format("{0:E3}", (double)output.period);
					SettingValues = false;
				}));
		}

		private void M10_DeviceCalibrationIn(VALBEZA_M10Board.DeviceCalibration calibration)
		{
			Invoke(new MethodInvoker(delegate()
				{
					SettingValues = true;

					// Fresh arrays are allocated on each reply, and values are copied element by
					// element, so later edits to _calibration never write into the reply's own
					// arrays.
					_calibration.gainOutput = new float[2];
					_calibration.zeroOutput = new float[2];
					_calibration.gainInput = new float[4, 2];
					_calibration.zeroInput = new float[4, 2];

					OutputGain1.Value = _calibration.gainOutput[0] = calibration.gainOutput[0];
					OutputGain2.Value = _calibration.gainOutput[1] = calibration.gainOutput[1];
					OutputOffset1.Value = _calibration.zeroOutput[0] = calibration.zeroOutput[0];
					OutputOffset2.Value = _calibration.zeroOutput[1] = calibration.zeroOutput[1];
					// Input arrays are indexed [range, input]: InputGain1_2 is input 1, range 2,
					// so it maps to [1, 0].
					InputGain1_1.Value = _calibration.gainInput[0, 0] = calibration.gainInput[0, 0];
					InputGain1_2.Value = _calibration.gainInput[1, 0] = calibration.gainInput[1, 0];
					InputGain1_3.Value = _calibration.gainInput[2, 0] = calibration.gainInput[2, 0];
					InputGain1_4.Value = _calibration.gainInput[3, 0] = calibration.gainInput[3, 0];
					InputGain2_1.Value = _calibration.gainInput[0, 1] = calibration.gainInput[0, 1];
					InputGain2_2.Value = _calibration.gainInput[1, 1] = calibration.gainInput[1, 1];
					InputGain2_3.Value = _calibration.gainInput[2, 1] = calibration.gainInput[2, 1];
					InputGain2_4.Value = _calibration.gainInput[3, 1] = calibration.gainInput[3, 1];
					InputOffset1_1.Value = _calibration.zeroInput[0, 0] = calibration.zeroInput[0, 0];
					InputOffset1_2.Value = _calibration.zeroInput[1, 0] = calibration.zeroInput[1, 0];
					InputOffset1_3.Value = _calibration.zeroInput[2, 0] = calibration.zeroInput[2, 0];
					InputOffset1_4.Value = _calibration.zeroInput[3, 0] = calibration.zeroInput[3, 0];
					InputOffset2_1.Value = _calibration.zeroInput[0, 1] = calibration.zeroInput[0, 1];
					InputOffset2_2.Value = _calibration.zeroInput[1, 1] = calibration.zeroInput[1, 1];
					InputOffset2_3.Value = _calibration.zeroInput[2, 1] = calibration.zeroInput[2, 1];
					InputOffset2_4.Value = _calibration.zeroInput[3, 1] = calibration.zeroInput[3, 1];
					// From here on, the gain and offset editors may send calibration updates.
					_calibrationValid = true;
					SettingValues = false;
				}));
		}

		/// <summary>
		/// Every calibration command acknowledgement triggers a re-read, so the calibration page
		/// shows what the board stored.
		/// </summary>
		private void M10_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			M10.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// standard overload
		/// </summary>
		public override void Initialize()
		{
			// Base initialisation runs first; the polling thread and the first value and
			// configuration requests follow.
			base.Initialize();

			update = true;
			// Polling runs on its own thread so the one-second sleeps in UpdateLoop never block
			// the form.
			UpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateLoop));
			UpdateThread.Start();

			M10.GetValue(true, PSIMessagePriority.MEDIUM);
			M10.GetConfiguration(true, PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// standard overload
		/// </summary>
		public override void Shutdown()
		{
			// Clearing update ends UpdateLoop after its current sleep, so the thread can stay
			// alive up to about one more second.
			base.Shutdown();
			update = false;
		}

		/// <summary>
		/// update thread - polls the device periodically
		/// </summary>
		private void UpdateLoop()
		{
			// Initial reads of model values, configuration and outputs fill the panel once before
			// periodic polling starts.
			M10.GetValue(true, PSIMessagePriority.MEDIUM);
			M10.GetConfiguration(true, PSIMessagePriority.MEDIUM);
			M10.GetOutput(true, PSIMessagePriority.MEDIUM);
			while (update)
			{
				// Temperature is requested only when I/O traffic is on, the link is connected and
				// no message is outstanding, and at LOW priority, so polling stays behind user
				// commands.
				if (M10.sendIO)
				{
					if (M10.Connected && !M10.Pending)
					{
						M10.GetTemperature(true, PSIMessagePriority.LOW);
					}
				}
				System.Threading.Thread.Sleep(1000);
			}
		}

		#endregion

		/// <summary>
		/// Rebuilds each range combo's items from the board's range table and then restores the
		/// previously selected index. Labels are built per range: bipolar 10 gives "-10/+10V",
		/// unipolar 5 gives "0/5V". Each item is an AddValue holding the numeric range. The caller
		/// is expected to have SettingValues set, since Items.Clear and the restore both raise
		/// SelectedIndexChanged.
		/// </summary>
		private void InitializeRangeCombos(float[] ranges, bool[] biPolar)
		{
			Invoke(new MethodInvoker(delegate()
				{
					for (int j = 0; j < RangeCombos.Length; j++)
					{
						int selectIndex = RangeCombos[j].SelectedIndex;
						RangeCombos[j].Items.Clear();
						for (int i = 0; i < ranges.Length; i++)
						{
							String value;
							if (biPolar[i])
							{
								value = "-" + ranges[i].ToString() + "/+";
							}
							else
							{
								value = "0/";
							}
							value += ranges[i].ToString() + "V";
							RangeCombos[j].Items.Add(new AddValue(value, ranges[i]));
						}
						RangeCombos[j].SelectedIndex = selectIndex;
					}
				}));
		}
		#region M10StatusIn
		/// <summary>
		/// status update
		/// </summary>
		/// <param name="triggerCount"></param>
		/// <param name="digital"></param>
		public void M10_StatusIn(UInt32 triggerCount, VALBEZA_M10Board.DeviceDigital digital)
		{
			// Status replies update the trigger counter and the triggering, measuring and
			// fast-mode LEDs.
			Invoke(new MethodInvoker(delegate()
				{
					TriggerCount.Value = triggerCount;
					TriggeringLED.Value = digital.triggering;
					MeasuringLED.Value = digital.measuring;
					FastModeLED.Value = digital.fastmode;
				}));
		}
		#endregion M10StatusIn

		/// <summary>
		/// Handles each I/O reading: it drops readings with trigger count 0, plots a point only
		/// when the count has changed since the last plotted reading, and refreshes the numeric and
		/// LED displays at most every 200 ms.
		/// </summary>
		public void ChannelReadback(VALBEZA_M10Board.DeviceDataOut io)
		{
			bool[] digitals = io.digIn;
			bool[] pulsing = io.pulsing;
			float[] adc = io.volts;

			// A count of 0 means no trigger has happened yet, so there is nothing to show or plot.
			if (io.triggerCount == 0)
			{
				return;
			}

			bool updateDisplay = true;
			long now = HighResClock.TicksToMs(HighResClock.NowTicks);
			// Throttle example: with updateTime at 1000 ms, a reading at 1150 ms skips the
			// displays, while one at 1210 ms refreshes them and moves updateTime to 1210. The
			// window is taken before the trigger-count check, so a repeated count can also use it
			// up.
			if (now - updateTime < 200)
			{
				updateDisplay = false;
			}
			else
			{
				updateTime = now;
			}

			// The same trigger count can arrive more than once; comparing with the last plotted
			// count keeps each trigger to one scope point.
			if (_LastTriggerCount != io.triggerCount)
			{
				Invoke(new MethodInvoker(delegate()
					{
						if (update && updateDisplay)
						{
							for (int i = 0; i < AnaIns.Length; i++)
							{
								AnaIns[i].Value = adc[i];
							}
							for (int i = 0; i < DigIns.Length; i++)
							{
								DigIns[i].Value = digitals[i];
							}
							for (int i = 0; i < PulseTrainEnabled.Length; i++)
							{
								PulseTrainEnabled[i].Value = pulsing[i];
							}
						}
						// The scope gets every new trigger even when the numeric displays were
						// skipped, at the board's time for that trigger count.
						Scope.Add(M10.GetTime(io.triggerCount), 1,
							adc);
					}
				));
				_LastTriggerCount = io.triggerCount;
			}
		}

		private void DisplayChannelCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox cb = (CheckBox)sender;
			// AccessibleDescription holds the scope trace index: "0" for channel 1, "1" for
			// channel 2.
			int index = System.Convert.ToInt32(cb.AccessibleDescription);
			Scope.SetChannel(index, cb.Checked);
		}

		private void CalibrateClear_Click(object sender, EventArgs e)
		{
			if (SettingValues) return;
			this.Invoke(new MethodInvoker(delegate()
				{
					// Asks the board to clear its calibration; the panel's values update when the
					// next calibration reply arrives.
					M10.CalibrateClear(false, PSIMessagePriority.HIGH);
				}));
		}

		private void Gain_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (SettingValues) return;
			// Without a first calibration reply the working arrays are null, so the edit is
			// refused and a read is requested instead.
			if (!_calibrationValid)
			{
				MessageBox.Show("Calibration not read in yet", "Error");
				M10.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
				return;
			}
			NationalInstruments.UI.WindowsForms.NumericEdit nv = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			// AccessibleDescription encodes the target: 1 and 2 are outputs, while two-digit codes
			// give input then range, e.g. "23" is input 2, range 3, which maps to gainInput[2, 1].
			byte Channel = (System.Convert.ToByte(nv.AccessibleDescription));
			float gain = (float)nv.Value;
			switch (Channel)
			{
				case 1:
					_calibration.gainOutput[0] = gain;
					break;
				case 2:
					_calibration.gainOutput[1] = gain;
					break;
				case 11:
					_calibration.gainInput[0, 0] = gain;
					break;
				case 12:
					_calibration.gainInput[1, 0] = gain;
					break;
				case 13:
					_calibration.gainInput[2, 0] = gain;
					break;
				case 14:
					_calibration.gainInput[3, 0] = gain;
					break;
				case 21:
					_calibration.gainInput[0, 1] = gain;
					break;
				case 22:
					_calibration.gainInput[1, 1] = gain;
					break;
				case 23:
					_calibration.gainInput[2, 1] = gain;
					break;
				case 24:
					_calibration.gainInput[3, 1] = gain;
					break;
			}
			// The whole calibration struct is sent, so every other gain and offset goes back with
			// the values last read or edited; a code that matches no case still sends the struct
			// unchanged.
			this.Invoke(new MethodInvoker(delegate()
				{
					M10.Calibrate(_calibration, false, PSIMessagePriority.HIGH);
				}));
		}

		private void Offset_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (SettingValues) return;
			// Same guard as the gain editor: offsets cannot be stored before the calibration
			// arrays exist.
			if (!_calibrationValid)
			{
				MessageBox.Show("Calibration not read in yet", "Error");
				M10.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
				return;
			}
			NationalInstruments.UI.WindowsForms.NumericEdit nv = (NationalInstruments.UI.WindowsForms.NumericEdit)sender;
			// Same code scheme as the gain editor, written into zeroOutput and zeroInput instead.
			byte Channel = (System.Convert.ToByte(nv.AccessibleDescription));
			float zero = (float)nv.Value;
			switch (Channel)
			{
				case 1:
					_calibration.zeroOutput[0] = zero;
					break;
				case 2:
					_calibration.zeroOutput[1] = zero;
					break;
				case 11:
					_calibration.zeroInput[0, 0] = zero;
					break;
				case 12:
					_calibration.zeroInput[1, 0] = zero;
					break;
				case 13:
					_calibration.zeroInput[2, 0] = zero;
					break;
				case 14:
					_calibration.zeroInput[3, 0] = zero;
					break;
				case 21:
					_calibration.zeroInput[0, 1] = zero;
					break;
				case 22:
					_calibration.zeroInput[1, 1] = zero;
					break;
				case 23:
					_calibration.zeroInput[2, 1] = zero;
					break;
				case 24:
					_calibration.zeroInput[3, 1] = zero;
					break;
			}
			this.Invoke(new MethodInvoker(delegate()
				{
					M10.Calibrate(_calibration, false, PSIMessagePriority.HIGH);
				}));
		}

		private void PeriodCombo_UserChangeEvent()
		{
			SetPeriod();
		}

		/// <summary>
		/// Reads the period from PeriodCombo, rewrites the text in E3 form under SettingValues so
		/// the rewrite does not fire another change, and sends it. Text containing "s" takes the
		/// value from the selected item's AddValue; other text is parsed as a number, e.g. "0.001"
		/// is sent as 0.001 and shown as 1.000E-003. A parse or cast failure is reported and
		/// nothing is sent.
		/// </summary>
		private void SetPeriod()
		{
			if (!SettingValues)
			{
				float period;
				try
				{
					if (PeriodCombo.Text.IndexOf("s") >= 0)
					{
						period = (float)((AddValue)PeriodCombo.SelectedItem).Value;
					}
					else
					{
						period = System.Convert.ToSingle(PeriodCombo.Text);
					}
					SettingValues = true;
					PeriodCombo.Text = string.Format("{0:E3}", period);
					SettingValues = false;
				}
				catch (Exception)
				{
					valbezaForm.processException(new BririMexException("Error formatting number"), false);
					SettingValues = false;
					return;
				}
				M10.SetPeriod(period, false, PSIMessagePriority.HIGH);
			}
		}

		#region Pulse Train

		/// <summary>
		/// Builds one pulse-train configuration command from all the pulse fields, so any single
		/// edit resends the polarity, period, high time and all four counts together. Polarity bits
		/// match the decoding in M10_DeviceConfigurationIn, e.g. Invert 2 and Invert 4 give 0x0A.
		/// </summary>
		private void PulseConfiguration()
		{
			byte polarity = 0;
			if (PulseInvert1.Checked) polarity |= 0x01;
			if (PulseInvert2.Checked) polarity |= 0x02;
			if (PulseInvert3.Checked) polarity |= 0x04;
			if (PulseInvert4.Checked) polarity |= 0x08;
			UInt16[] points = new UInt16[4];
			points[0] = (UInt16)PulseCount1.Value;
			points[1] = (UInt16)PulseCount2.Value;
			points[2] = (UInt16)PulseCount3.Value;
			points[3] = (UInt16)PulseCount4.Value;
			M10.ConfigurePulseTrain(
				polarity, 
				(UInt16)PulsePeriod.Value, 
				(UInt16)PulseHighTime.Value, 
				points,
				false,
				PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Bit i of the mask enables pulse channel i + 1, e.g. channels 1 and 3 checked give 0x05;
		/// a mask of 0 is what PulseStop sends.
		/// </summary>
		private void PulseGo_Click(object sender, EventArgs e)
		{
			byte pulse = 0;
			for (int i = 0; i < 4; i++)
			{
				if (PulseTrainEnable[i].Checked)
				{
					pulse |= (byte)(0x01 << i);
				}
			}
			M10.SetPulseTrain(pulse, false, PSIMessagePriority.HIGH);
		}

		private void PulseStop_Click(object sender, EventArgs e)
		{
			M10.SetPulseTrain(0x00, false, PSIMessagePriority.HIGH);
		}

		private void PulseConfiguration_ValueChanged(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (SettingValues) return;
			PulseConfiguration();
		}

		private void PulseInvert_CheckedChanged(object sender, EventArgs e)
		{
			if (SettingValues) return;
			PulseConfiguration();
		}

		private void PulseEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// Go is enabled only while Enable Pulsing is ticked; Stop is always available.
			PulseGo.Enabled = PulseEnable.Checked;
		}

		#endregion
		
		#region AnalogOut

		private void AnalogOut0Edit_Leave(object sender, EventArgs e)
		{
			if (SettingValues) return;
			// AccessibleDescription gives the DAC channel, "0" or "1", and the edit's value is
			// sent as volts.
			M10.SetAnalog(System.Convert.ToByte(((NationalInstruments.UI.WindowsForms.NumericEdit)sender).AccessibleDescription),
				(float)((NationalInstruments.UI.WindowsForms.NumericEdit)sender).Value, false, PSIMessagePriority.HIGH);
		}

		#endregion

		private void AnaOut_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (SettingValues) return;
			// Same channel scheme as above; the ack handler reloads outputs only if the board
			// rejects the value.
			this.Invoke(new MethodInvoker(delegate()
				{
					M10.SetAnalog(System.Convert.ToByte(((NationalInstruments.UI.WindowsForms.NumericEdit)sender).AccessibleDescription),
						(float)((NationalInstruments.UI.WindowsForms.NumericEdit)sender).Value, false, PSIMessagePriority.HIGH);
				}));
		}

		private void DigOutCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (SettingValues) return;
			this.Invoke(new MethodInvoker(delegate()
				{
					CheckBox cb = (CheckBox)sender;
					// AccessibleDescription holds the zero-based line, "0" to "3", while the
					// checkbox text shows 1 to 4.
					byte index = (System.Convert.ToByte(cb.AccessibleDescription));
					M10.SetDigital(index, cb.Checked, false, PSIMessagePriority.HIGH);
				}));
		}

		private void AnaInRangeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SettingValues) return;
			this.Invoke(new MethodInvoker(delegate()
				{
					byte index = (System.Convert.ToByte(((ComboBox)sender).AccessibleDescription));
					// The combo's SelectedIndex is sent as the range code; on success
					// M10_SetRangeIn reloads the configuration.
					M10.SetRange(index, (byte)((ComboBox)sender).SelectedIndex, false, PSIMessagePriority.HIGH);
				}));
		}

		private void PolarityCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (SettingValues) return;
			this.Invoke(new MethodInvoker(delegate()
				{
					// AccessibleDescription gives the zero-based input, "0" to "3"; checked sets
					// that input's polarity.
					byte index = (System.Convert.ToByte(((CheckBox)sender).AccessibleDescription));
					M10.SetInputPolarity(index, ((CheckBox)sender).Checked, false, PSIMessagePriority.HIGH);
				}));
		}

		private void InitiateButton_Click(object sender, EventArgs e)
		{
			// uint.MaxValue makes the next nonzero trigger count differ from the last plotted one,
			// so the first reading after the scope is cleared is plotted.
			_LastTriggerCount = uint.MaxValue;
			Scope.ClearData(true);
			M10.Initiate(PSIMessagePriority.HIGH);
		}

		private void AbortButton_Click(object sender, EventArgs e)
		{
			M10.Abort(PSIMessagePriority.HIGH);
		}

        private void TriggerPointsInfiniteButton_Click(object sender, EventArgs e)
        {
            TriggerPointsInput.SetInfinite();
        }

        /// <summary>
        /// A valid entry is sent and then the setup is re-read; invalid text is reported and
        /// nothing is sent.
        /// </summary>
        private void TriggerPointsInput_UserChangeEvent(bool valid)
        {
            if (!SettingValues)
            {
                if (valid)
                {
                    M10.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
                    M10.GetSetup(true);
                }
                else
                {
                    valbezaForm.processException(new BririMexException("Error formatting number"), false);
                }
            }
        }

        /// <summary>
        /// This is the handler the designer attaches to the INF button; it sets the input to its
        /// infinite state.
        /// </summary>
        private void TriggerPointsInfiniteButton_Click_1(object sender, EventArgs e)
        {
            TriggerPointsInput.SetInfinite();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_M10BoardUI));
			this.MainPage = new System.Windows.Forms.TabPage();
			this.switch4 = new NationalInstruments.UI.WindowsForms.Switch();
			this.ConfigurationPage = new System.Windows.Forms.TabPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.TriggerPointsInfiniteButton = new System.Windows.Forms.Button();
			this.TriggerPointsInput = new PrivoVan.Screen_Controls.InfiniteUINT32Input();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.PeriodNs = new System.Windows.Forms.Label();
			this.HighTimeNs = new System.Windows.Forms.Label();
			this.PulseEnable = new System.Windows.Forms.CheckBox();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.PulseInvert4 = new System.Windows.Forms.CheckBox();
			this.PulseInvert3 = new System.Windows.Forms.CheckBox();
			this.PulseInvert2 = new System.Windows.Forms.CheckBox();
			this.PulseInvert1 = new System.Windows.Forms.CheckBox();
			this.label30 = new System.Windows.Forms.Label();
			this.PulseHighTime = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label29 = new System.Windows.Forms.Label();
			this.PulsePeriod = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.PulseCount4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PulseCount3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PulseCount2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.PulseCount1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.label41 = new System.Windows.Forms.Label();
			this.PeriodCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.Polarity3Check = new System.Windows.Forms.CheckBox();
			this.Polarity2Check = new System.Windows.Forms.CheckBox();
			this.Polarity0Check = new System.Windows.Forms.CheckBox();
			this.Polarity1Check = new System.Windows.Forms.CheckBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox1116 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.AnaIn1RangeCombo = new System.Windows.Forms.ComboBox();
			this.AnaIn2RangeCombo = new System.Windows.Forms.ComboBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.groupBox23 = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.Label();
			this.AnalogOut1Edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.TriggerCount = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.AnalogInDisplay1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.AnalogInDisplay0 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DigOut0Check = new System.Windows.Forms.CheckBox();
			this.DigOut2Check = new System.Windows.Forms.CheckBox();
			this.DigOut1Check = new System.Windows.Forms.CheckBox();
			this.DigInLed3 = new NationalInstruments.UI.WindowsForms.Led();
			this.DigInLed1 = new NationalInstruments.UI.WindowsForms.Led();
			this.DigInLed0 = new NationalInstruments.UI.WindowsForms.Led();
			this.DigOut3Check = new System.Windows.Forms.CheckBox();
			this.AnalogOut0Edit = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.DigInLed2 = new NationalInstruments.UI.WindowsForms.Led();
			this.label40 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.DisplayChannel1CheckBox = new System.Windows.Forms.CheckBox();
			this.DisplayChannel2CheckBox = new System.Windows.Forms.CheckBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.groupBox115 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.Temperature = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.valbeZa_M10BoardTester1 = new VALBEZA_M10BoardTester();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.CalibrateClear = new System.Windows.Forms.Button();
			this.InputOffset2_4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain2_4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset2_3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain2_3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset2_2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain2_2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset2_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain2_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset1_4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain1_4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset1_3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain1_3 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset1_2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain1_2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputOffset1_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.InputGain1_1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.OutputOffset2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.OutputGain2 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.OutputOffset1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.OutputGain1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.label13 = new System.Windows.Forms.Label();
			this.Scope = new PrivoVan.Screen_Controls.valbezaScope();
			this.PulseGo = new System.Windows.Forms.Button();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.Pulse1Enable = new System.Windows.Forms.CheckBox();
			this.PulseStop = new System.Windows.Forms.Button();
			this.Pulse3Enable = new System.Windows.Forms.CheckBox();
			this.Pulse2Enable = new System.Windows.Forms.CheckBox();
			this.PulseEnabled4 = new NationalInstruments.UI.WindowsForms.Led();
			this.PulseEnabled3 = new NationalInstruments.UI.WindowsForms.Led();
			this.PulseEnabled2 = new NationalInstruments.UI.WindowsForms.Led();
			this.Pulse4Enable = new System.Windows.Forms.CheckBox();
			this.PulseEnabled1 = new NationalInstruments.UI.WindowsForms.Led();
			this.TestTabControl = new System.Windows.Forms.TabControl();
			this.M10TestTabPage = new System.Windows.Forms.TabPage();
			this.IXTADORTestTabPage = new System.Windows.Forms.TabPage();
			this.ixtadorBoardTester1 = new IXTADORBoardTester();
			this.FastModeLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label66 = new System.Windows.Forms.Label();
			this.TriggeringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.MeasuringLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label33 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.InitiateButton = new System.Windows.Forms.Button();
			this.AbortButton = new System.Windows.Forms.Button();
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
			((System.ComponentModel.ISupportInitialize)(this.switch4)).BeginInit();
			this.panel3.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox20.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PulseHighTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulsePeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount1)).BeginInit();
			this.groupBox19.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox1116.SuspendLayout();
			this.groupBox23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AnalogOut1Edit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AnalogOut0Edit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed2)).BeginInit();
			this.groupBox115.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Temperature)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputOffset2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputGain2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputOffset1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputGain1)).BeginInit();
			this.groupBox21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled1)).BeginInit();
			this.TestTabControl.SuspendLayout();
			this.M10TestTabPage.SuspendLayout();
			this.IXTADORTestTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
			this.SuspendLayout();
			// 
			// CommunicationBar
			// 
			this.CommunicationBar.BackColor = System.Drawing.Color.White;
			this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
			this.CommunicationBar.BorderColor = System.Drawing.Color.White;
			this.CommunicationBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
			this.CommunicationBar.ForeColor = System.Drawing.Color.White;
			this.CommunicationBar.Location = new System.Drawing.Point(449, 13);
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
			this.label42.Location = new System.Drawing.Point(375, 9);
			// 
			// JaggedEdgePanel
			// 
			this.JaggedEdgePanel.Location = new System.Drawing.Point(448, 48);
			this.JaggedEdgePanel.Size = new System.Drawing.Size(400, 22);
			// 
			// PagesTabControl
			// 
			this.PagesTabControl.SelectedIndex = 0;
			this.PagesTabControl.SelectedTab = this.MainTabPage;
			this.PagesTabControl.Size = new System.Drawing.Size(837, 529);
			this.PagesTabControl.TabIndex = 3;
			// 
			// TimeoutErrorLED
			// 
			this.TimeoutErrorLED.Location = new System.Drawing.Point(759, 4);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(786, 6);
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Size = new System.Drawing.Size(337, 32);
			this.DeviceLabel.Text = "M10 I/O Board";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.FastModeLED);
			this.MainTabPage.Controls.Add(this.TriggeringLED);
			this.MainTabPage.Controls.Add(this.MeasuringLED);
			this.MainTabPage.Controls.Add(this.label66);
			this.MainTabPage.Controls.Add(this.label33);
			this.MainTabPage.Controls.Add(this.label61);
			this.MainTabPage.Controls.Add(this.InitiateButton);
			this.MainTabPage.Controls.Add(this.AbortButton);
			this.MainTabPage.Controls.Add(this.groupBox21);
			this.MainTabPage.Controls.Add(this.Scope);
			this.MainTabPage.Controls.Add(this.groupBox115);
			this.MainTabPage.Controls.Add(this.groupBox23);
			this.MainTabPage.ForeColor = System.Drawing.Color.Black;
			this.MainTabPage.Size = new System.Drawing.Size(829, 493);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Controls.Add(this.panel2);
			this.DiagnosticTabPage.Controls.Add(this.panel3);
			this.DiagnosticTabPage.Size = new System.Drawing.Size(829, 493);
			// 
			// tabPage1
			// 
			this.tabPage1.Size = new System.Drawing.Size(829, 493);
			// 
			// tabPage2
			// 
			this.tabPage2.Size = new System.Drawing.Size(829, 493);
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErrorLabel.Location = new System.Drawing.Point(5, 580);
			this.ErrorLabel.Size = new System.Drawing.Size(616, 23);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(714, 5);
			// 
			// PendingLED
			// 
			this.PendingLED.Location = new System.Drawing.Point(685, 5);
			// 
			// ConnectedLED
			// 
			this.ConnectedLED.Location = new System.Drawing.Point(599, 5);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(628, 5);
			// 
			// FactoryTab
			// 
			this.FactoryTab.Size = new System.Drawing.Size(829, 493);
			// 
			// TestTab
			// 
			this.TestTab.Controls.Add(this.TestTabControl);
			this.TestTab.Size = new System.Drawing.Size(829, 493);
			// 
			// MainPage
			// 
			this.MainPage.BackColor = System.Drawing.SystemColors.Control;
			this.MainPage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MainPage.Location = new System.Drawing.Point(4, 25);
			this.MainPage.Name = "MainPage";
			this.MainPage.Size = new System.Drawing.Size(832, 243);
			this.MainPage.TabIndex = 0;
			this.MainPage.Text = "Main";
			// 
			// switch4
			// 
			this.switch4.Location = new System.Drawing.Point(0, 0);
			this.switch4.Name = "switch4";
			this.switch4.Size = new System.Drawing.Size(32, 64);
			this.switch4.TabIndex = 0;
			// 
			// ConfigurationPage
			// 
			this.ConfigurationPage.Location = new System.Drawing.Point(4, 25);
			this.ConfigurationPage.Name = "ConfigurationPage";
			this.ConfigurationPage.Size = new System.Drawing.Size(832, 155);
			this.ConfigurationPage.TabIndex = 1;
			this.ConfigurationPage.Text = "Configuration";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.groupBox18);
			this.panel3.Controls.Add(this.groupBox20);
			this.panel3.Controls.Add(this.groupBox19);
			this.panel3.Controls.Add(this.groupBox13);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.groupBox1116);
			this.panel3.Location = new System.Drawing.Point(8, 5);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(333, 485);
			this.panel3.TabIndex = 19;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.TriggerPointsInfiniteButton);
			this.groupBox18.Controls.Add(this.TriggerPointsInput);
			this.groupBox18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox18.Location = new System.Drawing.Point(9, 245);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(147, 62);
			this.groupBox18.TabIndex = 25;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Trigger Points";
			// 
			// TriggerPointsInfiniteButton
			// 
			this.TriggerPointsInfiniteButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.TriggerPointsInfiniteButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TriggerPointsInfiniteButton.Location = new System.Drawing.Point(102, 27);
			this.TriggerPointsInfiniteButton.Name = "TriggerPointsInfiniteButton";
			this.TriggerPointsInfiniteButton.Size = new System.Drawing.Size(40, 24);
			this.TriggerPointsInfiniteButton.TabIndex = 45;
			this.TriggerPointsInfiniteButton.Text = "INF";
			this.TriggerPointsInfiniteButton.Click += new System.EventHandler(this.TriggerPointsInfiniteButton_Click_1);
			// 
			// TriggerPointsInput
			// 
			this.TriggerPointsInput.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TriggerPointsInput.Location = new System.Drawing.Point(6, 28);
			this.TriggerPointsInput.Name = "TriggerPointsInput";
			this.TriggerPointsInput.Size = new System.Drawing.Size(96, 22);
			this.TriggerPointsInput.TabIndex = 44;
			this.TriggerPointsInput.Text = "0";
			this.TriggerPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TriggerPointsInput.Value = ((uint)(0u));
			this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.PeriodNs);
			this.groupBox20.Controls.Add(this.HighTimeNs);
			this.groupBox20.Controls.Add(this.PulseEnable);
			this.groupBox20.Controls.Add(this.label32);
			this.groupBox20.Controls.Add(this.label31);
			this.groupBox20.Controls.Add(this.PulseInvert4);
			this.groupBox20.Controls.Add(this.PulseInvert3);
			this.groupBox20.Controls.Add(this.PulseInvert2);
			this.groupBox20.Controls.Add(this.PulseInvert1);
			this.groupBox20.Controls.Add(this.label30);
			this.groupBox20.Controls.Add(this.PulseHighTime);
			this.groupBox20.Controls.Add(this.label29);
			this.groupBox20.Controls.Add(this.PulsePeriod);
			this.groupBox20.Controls.Add(this.label28);
			this.groupBox20.Controls.Add(this.label27);
			this.groupBox20.Controls.Add(this.label26);
			this.groupBox20.Controls.Add(this.label25);
			this.groupBox20.Controls.Add(this.PulseCount4);
			this.groupBox20.Controls.Add(this.PulseCount3);
			this.groupBox20.Controls.Add(this.PulseCount2);
			this.groupBox20.Controls.Add(this.PulseCount1);
			this.groupBox20.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox20.Location = new System.Drawing.Point(7, 317);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(315, 161);
			this.groupBox20.TabIndex = 25;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Pulse Train";
			// 
			// PeriodNs
			// 
			this.PeriodNs.AutoSize = true;
			this.PeriodNs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PeriodNs.Location = new System.Drawing.Point(12, 72);
			this.PeriodNs.Name = "PeriodNs";
			this.PeriodNs.Size = new System.Drawing.Size(22, 16);
			this.PeriodNs.TabIndex = 127;
			this.PeriodNs.Text = "ns";
			// 
			// HighTimeNs
			// 
			this.HighTimeNs.AutoSize = true;
			this.HighTimeNs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HighTimeNs.Location = new System.Drawing.Point(12, 139);
			this.HighTimeNs.Name = "HighTimeNs";
			this.HighTimeNs.Size = new System.Drawing.Size(22, 16);
			this.HighTimeNs.TabIndex = 126;
			this.HighTimeNs.Text = "ns";
			// 
			// PulseEnable
			// 
			this.PulseEnable.AccessibleDescription = "0";
			this.PulseEnable.BackColor = System.Drawing.SystemColors.Control;
			this.PulseEnable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseEnable.Location = new System.Drawing.Point(192, 11);
			this.PulseEnable.Name = "PulseEnable";
			this.PulseEnable.Size = new System.Drawing.Size(121, 24);
			this.PulseEnable.TabIndex = 92;
			this.PulseEnable.Text = "Enable Pulsing";
			this.PulseEnable.UseVisualStyleBackColor = false;
			this.PulseEnable.CheckedChanged += new System.EventHandler(this.PulseEnable_CheckedChanged);
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label32.Location = new System.Drawing.Point(184, 35);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(38, 16);
			this.label32.TabIndex = 125;
			this.label32.Text = "Invert";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label31.Location = new System.Drawing.Point(250, 34);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(42, 16);
			this.label31.TabIndex = 124;
			this.label31.Text = "Count";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PulseInvert4
			// 
			this.PulseInvert4.AutoSize = true;
			this.PulseInvert4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseInvert4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseInvert4.Location = new System.Drawing.Point(194, 139);
			this.PulseInvert4.Name = "PulseInvert4";
			this.PulseInvert4.Size = new System.Drawing.Size(15, 14);
			this.PulseInvert4.TabIndex = 123;
			this.PulseInvert4.TabStop = false;
			this.PulseInvert4.UseVisualStyleBackColor = false;
			this.PulseInvert4.CheckedChanged += new System.EventHandler(this.PulseInvert_CheckedChanged);
			// 
			// PulseInvert3
			// 
			this.PulseInvert3.AutoSize = true;
			this.PulseInvert3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseInvert3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseInvert3.Location = new System.Drawing.Point(194, 112);
			this.PulseInvert3.Name = "PulseInvert3";
			this.PulseInvert3.Size = new System.Drawing.Size(15, 14);
			this.PulseInvert3.TabIndex = 122;
			this.PulseInvert3.TabStop = false;
			this.PulseInvert3.UseVisualStyleBackColor = false;
			this.PulseInvert3.CheckedChanged += new System.EventHandler(this.PulseInvert_CheckedChanged);
			// 
			// PulseInvert2
			// 
			this.PulseInvert2.AutoSize = true;
			this.PulseInvert2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseInvert2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseInvert2.Location = new System.Drawing.Point(194, 85);
			this.PulseInvert2.Name = "PulseInvert2";
			this.PulseInvert2.Size = new System.Drawing.Size(15, 14);
			this.PulseInvert2.TabIndex = 121;
			this.PulseInvert2.TabStop = false;
			this.PulseInvert2.UseVisualStyleBackColor = false;
			this.PulseInvert2.CheckedChanged += new System.EventHandler(this.PulseInvert_CheckedChanged);
			// 
			// PulseInvert1
			// 
			this.PulseInvert1.AutoSize = true;
			this.PulseInvert1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseInvert1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseInvert1.Location = new System.Drawing.Point(194, 59);
			this.PulseInvert1.Name = "PulseInvert1";
			this.PulseInvert1.Size = new System.Drawing.Size(15, 14);
			this.PulseInvert1.TabIndex = 120;
			this.PulseInvert1.TabStop = false;
			this.PulseInvert1.UseVisualStyleBackColor = false;
			this.PulseInvert1.CheckedChanged += new System.EventHandler(this.PulseInvert_CheckedChanged);
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label30.Location = new System.Drawing.Point(12, 95);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(117, 16);
			this.label30.TabIndex = 119;
			this.label30.Text = "High Time (12.5ns)";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PulseHighTime
			// 
			this.PulseHighTime.AccessibleDescription = "1";
			this.PulseHighTime.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseHighTime.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseHighTime.ForeColor = System.Drawing.Color.Black;
			this.PulseHighTime.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PulseHighTime.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PulseHighTime.Location = new System.Drawing.Point(13, 114);
			this.PulseHighTime.Name = "PulseHighTime";
			this.PulseHighTime.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PulseHighTime.Range = new NationalInstruments.UI.Range(0, 65535);
			this.PulseHighTime.Size = new System.Drawing.Size(77, 25);
			this.PulseHighTime.TabIndex = 2;
			this.PulseHighTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PulseHighTime.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.PulseConfiguration_ValueChanged);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label29.Location = new System.Drawing.Point(13, 25);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(111, 16);
			this.label29.TabIndex = 117;
			this.label29.Text = "Period (12.5ns+1)";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PulsePeriod
			// 
			this.PulsePeriod.AccessibleDescription = "1";
			this.PulsePeriod.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulsePeriod.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulsePeriod.ForeColor = System.Drawing.Color.Black;
			this.PulsePeriod.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PulsePeriod.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PulsePeriod.Location = new System.Drawing.Point(12, 45);
			this.PulsePeriod.Name = "PulsePeriod";
			this.PulsePeriod.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PulsePeriod.Range = new NationalInstruments.UI.Range(0, 65535);
			this.PulsePeriod.Size = new System.Drawing.Size(78, 25);
			this.PulsePeriod.TabIndex = 1;
			this.PulsePeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PulsePeriod.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.PulseConfiguration_ValueChanged);
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label28.Location = new System.Drawing.Point(159, 130);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(24, 24);
			this.label28.TabIndex = 96;
			this.label28.Text = "4";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label27.Location = new System.Drawing.Point(159, 103);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(24, 24);
			this.label27.TabIndex = 95;
			this.label27.Text = "3";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label26.Location = new System.Drawing.Point(159, 77);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(24, 24);
			this.label26.TabIndex = 92;
			this.label26.Text = "2";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label25.Location = new System.Drawing.Point(159, 51);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(24, 24);
			this.label25.TabIndex = 92;
			this.label25.Text = "1";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PulseCount4
			// 
			this.PulseCount4.AccessibleDescription = "4";
			this.PulseCount4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseCount4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseCount4.ForeColor = System.Drawing.Color.Black;
			this.PulseCount4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PulseCount4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PulseCount4.Location = new System.Drawing.Point(230, 132);
			this.PulseCount4.Name = "PulseCount4";
			this.PulseCount4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PulseCount4.Size = new System.Drawing.Size(80, 25);
			this.PulseCount4.TabIndex = 6;
			this.PulseCount4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PulseCount4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.PulseConfiguration_ValueChanged);
			// 
			// PulseCount3
			// 
			this.PulseCount3.AccessibleDescription = "2";
			this.PulseCount3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseCount3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseCount3.ForeColor = System.Drawing.Color.Black;
			this.PulseCount3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PulseCount3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PulseCount3.Location = new System.Drawing.Point(230, 106);
			this.PulseCount3.Name = "PulseCount3";
			this.PulseCount3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PulseCount3.Size = new System.Drawing.Size(80, 25);
			this.PulseCount3.TabIndex = 5;
			this.PulseCount3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PulseCount3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.PulseConfiguration_ValueChanged);
			// 
			// PulseCount2
			// 
			this.PulseCount2.AccessibleDescription = "1";
			this.PulseCount2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseCount2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseCount2.ForeColor = System.Drawing.Color.Black;
			this.PulseCount2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PulseCount2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PulseCount2.Location = new System.Drawing.Point(230, 80);
			this.PulseCount2.Name = "PulseCount2";
			this.PulseCount2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PulseCount2.Size = new System.Drawing.Size(80, 25);
			this.PulseCount2.TabIndex = 4;
			this.PulseCount2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PulseCount2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.PulseConfiguration_ValueChanged);
			// 
			// PulseCount1
			// 
			this.PulseCount1.AccessibleDescription = "0";
			this.PulseCount1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.PulseCount1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PulseCount1.ForeColor = System.Drawing.Color.Black;
			this.PulseCount1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.PulseCount1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PulseCount1.Location = new System.Drawing.Point(230, 54);
			this.PulseCount1.Name = "PulseCount1";
			this.PulseCount1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.PulseCount1.Size = new System.Drawing.Size(80, 25);
			this.PulseCount1.TabIndex = 3;
			this.PulseCount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.PulseCount1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.PulseConfiguration_ValueChanged);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.label41);
			this.groupBox19.Controls.Add(this.PeriodCombo);
			this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(173, 246);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(147, 64);
			this.groupBox19.TabIndex = 24;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Avg. Period";
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label41.Location = new System.Drawing.Point(120, 28);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(16, 20);
			this.label41.TabIndex = 21;
			this.label41.Text = "s";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PeriodCombo
			// 
			this.PeriodCombo.Items.AddRange(new object[] {
			"1.000E-004",
			"1.000E-003",
			"1.000E-002",
			"1.000E-001",
			"1.000"});
			this.PeriodCombo.Location = new System.Drawing.Point(12, 25);
			this.PeriodCombo.Name = "PeriodCombo";
			this.PeriodCombo.Size = new System.Drawing.Size(107, 26);
			this.PeriodCombo.TabIndex = 28;
			this.PeriodCombo.TabStop = false;
			this.PeriodCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.PeriodCombo_UserChangeEvent);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.label5);
			this.groupBox13.Controls.Add(this.label22);
			this.groupBox13.Controls.Add(this.Polarity3Check);
			this.groupBox13.Controls.Add(this.Polarity2Check);
			this.groupBox13.Controls.Add(this.Polarity0Check);
			this.groupBox13.Controls.Add(this.Polarity1Check);
			this.groupBox13.Controls.Add(this.label38);
			this.groupBox13.Controls.Add(this.label21);
			this.groupBox13.Controls.Add(this.label37);
			this.groupBox13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(7, 128);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(315, 108);
			this.groupBox13.TabIndex = 23;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Digital Input Polarity";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(6, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 28);
			this.label5.TabIndex = 91;
			this.label5.Text = "active high";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.Location = new System.Drawing.Point(11, 48);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(24, 24);
			this.label22.TabIndex = 72;
			this.label22.Text = "1";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Polarity3Check
			// 
			this.Polarity3Check.AccessibleDescription = "3";
			this.Polarity3Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity3Check.Location = new System.Drawing.Point(104, 78);
			this.Polarity3Check.Name = "Polarity3Check";
			this.Polarity3Check.Size = new System.Drawing.Size(16, 24);
			this.Polarity3Check.TabIndex = 78;
			this.Polarity3Check.TabStop = false;
			this.Polarity3Check.UseVisualStyleBackColor = false;
			this.Polarity3Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity2Check
			// 
			this.Polarity2Check.AccessibleDescription = "2";
			this.Polarity2Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity2Check.Location = new System.Drawing.Point(74, 78);
			this.Polarity2Check.Name = "Polarity2Check";
			this.Polarity2Check.Size = new System.Drawing.Size(16, 24);
			this.Polarity2Check.TabIndex = 77;
			this.Polarity2Check.TabStop = false;
			this.Polarity2Check.UseVisualStyleBackColor = false;
			this.Polarity2Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity0Check
			// 
			this.Polarity0Check.AccessibleDescription = "0";
			this.Polarity0Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity0Check.Location = new System.Drawing.Point(15, 78);
			this.Polarity0Check.Name = "Polarity0Check";
			this.Polarity0Check.Size = new System.Drawing.Size(16, 24);
			this.Polarity0Check.TabIndex = 21;
			this.Polarity0Check.TabStop = false;
			this.Polarity0Check.UseVisualStyleBackColor = false;
			this.Polarity0Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// Polarity1Check
			// 
			this.Polarity1Check.AccessibleDescription = "1";
			this.Polarity1Check.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.Polarity1Check.Location = new System.Drawing.Point(45, 78);
			this.Polarity1Check.Name = "Polarity1Check";
			this.Polarity1Check.Size = new System.Drawing.Size(16, 24);
			this.Polarity1Check.TabIndex = 76;
			this.Polarity1Check.TabStop = false;
			this.Polarity1Check.UseVisualStyleBackColor = false;
			this.Polarity1Check.CheckedChanged += new System.EventHandler(this.PolarityCheck_CheckedChanged);
			// 
			// label38
			// 
			this.label38.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label38.Location = new System.Drawing.Point(100, 48);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(24, 24);
			this.label38.TabIndex = 75;
			this.label38.Text = "4";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.Location = new System.Drawing.Point(41, 48);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(24, 24);
			this.label21.TabIndex = 73;
			this.label21.Text = "2";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label37
			// 
			this.label37.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label37.Location = new System.Drawing.Point(71, 48);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(24, 24);
			this.label37.TabIndex = 74;
			this.label37.Text = "3";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.Location = new System.Drawing.Point(3, 3);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 23);
			this.label16.TabIndex = 22;
			this.label16.Text = "CONFiguration";
			// 
			// groupBox1116
			// 
			this.groupBox1116.Controls.Add(this.label18);
			this.groupBox1116.Controls.Add(this.label17);
			this.groupBox1116.Controls.Add(this.AnaIn1RangeCombo);
			this.groupBox1116.Controls.Add(this.AnaIn2RangeCombo);
			this.groupBox1116.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1116.Location = new System.Drawing.Point(7, 41);
			this.groupBox1116.Name = "groupBox1116";
			this.groupBox1116.Size = new System.Drawing.Size(316, 80);
			this.groupBox1116.TabIndex = 22;
			this.groupBox1116.TabStop = false;
			this.groupBox1116.Text = "Analog Input Range";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.Location = new System.Drawing.Point(163, 33);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 24);
			this.label18.TabIndex = 73;
			this.label18.Text = "2";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.Location = new System.Drawing.Point(22, 33);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(24, 24);
			this.label17.TabIndex = 72;
			this.label17.Text = "1";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AnaIn1RangeCombo
			// 
			this.AnaIn1RangeCombo.AccessibleDescription = "0";
			this.AnaIn1RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.AnaIn1RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AnaIn1RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnaIn1RangeCombo.Location = new System.Drawing.Point(49, 33);
			this.AnaIn1RangeCombo.Name = "AnaIn1RangeCombo";
			this.AnaIn1RangeCombo.Size = new System.Drawing.Size(104, 26);
			this.AnaIn1RangeCombo.TabIndex = 64;
			this.AnaIn1RangeCombo.TabStop = false;
			this.AnaIn1RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
			// 
			// AnaIn2RangeCombo
			// 
			this.AnaIn2RangeCombo.AccessibleDescription = "1";
			this.AnaIn2RangeCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.AnaIn2RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AnaIn2RangeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnaIn2RangeCombo.Location = new System.Drawing.Point(189, 33);
			this.AnaIn2RangeCombo.Name = "AnaIn2RangeCombo";
			this.AnaIn2RangeCombo.Size = new System.Drawing.Size(104, 26);
			this.AnaIn2RangeCombo.TabIndex = 65;
			this.AnaIn2RangeCombo.TabStop = false;
			this.AnaIn2RangeCombo.SelectedIndexChanged += new System.EventHandler(this.AnaInRangeCombo_SelectedIndexChanged);
			// 
			// comboBox1
			// 
			this.comboBox1.Location = new System.Drawing.Point(312, 104);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(121, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.Text = "comboBox1";
			// 
			// comboBox2
			// 
			this.comboBox2.Location = new System.Drawing.Point(358, 152);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(121, 21);
			this.comboBox2.TabIndex = 1;
			this.comboBox2.Text = "comboBox2";
			// 
			// groupBox23
			// 
			this.groupBox23.Controls.Add(this.label35);
			this.groupBox23.Controls.Add(this.AnalogOut1Edit);
			this.groupBox23.Controls.Add(this.TriggerCount);
			this.groupBox23.Controls.Add(this.AnalogInDisplay1);
			this.groupBox23.Controls.Add(this.AnalogInDisplay0);
			this.groupBox23.Controls.Add(this.DigOut0Check);
			this.groupBox23.Controls.Add(this.DigOut2Check);
			this.groupBox23.Controls.Add(this.DigOut1Check);
			this.groupBox23.Controls.Add(this.DigInLed3);
			this.groupBox23.Controls.Add(this.DigInLed1);
			this.groupBox23.Controls.Add(this.DigInLed0);
			this.groupBox23.Controls.Add(this.DigOut3Check);
			this.groupBox23.Controls.Add(this.AnalogOut0Edit);
			this.groupBox23.Controls.Add(this.DigInLed2);
			this.groupBox23.Controls.Add(this.label40);
			this.groupBox23.Controls.Add(this.label45);
			this.groupBox23.Controls.Add(this.DisplayChannel1CheckBox);
			this.groupBox23.Controls.Add(this.DisplayChannel2CheckBox);
			this.groupBox23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox23.Location = new System.Drawing.Point(632, 70);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(176, 263);
			this.groupBox23.TabIndex = 83;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "I/O";
			// 
			// label35
			// 
			this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.Location = new System.Drawing.Point(18, 232);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(56, 22);
			this.label35.TabIndex = 107;
			this.label35.Text = "Triggers";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AnalogOut1Edit
			// 
			this.AnalogOut1Edit.AccessibleDescription = "1";
			this.AnalogOut1Edit.BackColor = System.Drawing.Color.White;
			this.AnalogOut1Edit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnalogOut1Edit.ForeColor = System.Drawing.Color.Black;
			this.AnalogOut1Edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
			this.AnalogOut1Edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.AnalogOut1Edit.Location = new System.Drawing.Point(54, 96);
			this.AnalogOut1Edit.Name = "AnalogOut1Edit";
			this.AnalogOut1Edit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.AnalogOut1Edit.Size = new System.Drawing.Size(80, 25);
			this.AnalogOut1Edit.TabIndex = 2;
			this.AnalogOut1Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.AnalogOut1Edit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.AnaOut_AfterChangeValue);
			// 
			// TriggerCount
			// 
			this.TriggerCount.BackColor = System.Drawing.Color.Silver;
			this.TriggerCount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TriggerCount.ForeColor = System.Drawing.Color.Black;
			this.TriggerCount.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.TriggerCount.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.TriggerCount.Location = new System.Drawing.Point(79, 232);
			this.TriggerCount.Name = "TriggerCount";
			this.TriggerCount.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.TriggerCount.Size = new System.Drawing.Size(75, 21);
			this.TriggerCount.TabIndex = 106;
			this.TriggerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// AnalogInDisplay1
			// 
			this.AnalogInDisplay1.BackColor = System.Drawing.Color.Black;
			this.AnalogInDisplay1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnalogInDisplay1.ForeColor = System.Drawing.Color.Lime;
			this.AnalogInDisplay1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
			this.AnalogInDisplay1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.AnalogInDisplay1.Location = new System.Drawing.Point(54, 118);
			this.AnalogInDisplay1.Name = "AnalogInDisplay1";
			this.AnalogInDisplay1.Size = new System.Drawing.Size(80, 25);
			this.AnalogInDisplay1.TabIndex = 24;
			this.AnalogInDisplay1.TabStop = false;
			this.AnalogInDisplay1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// AnalogInDisplay0
			// 
			this.AnalogInDisplay0.BackColor = System.Drawing.Color.Black;
			this.AnalogInDisplay0.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnalogInDisplay0.ForeColor = System.Drawing.Color.Lime;
			this.AnalogInDisplay0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
			this.AnalogInDisplay0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.AnalogInDisplay0.Location = new System.Drawing.Point(54, 63);
			this.AnalogInDisplay0.Name = "AnalogInDisplay0";
			this.AnalogInDisplay0.Size = new System.Drawing.Size(80, 25);
			this.AnalogInDisplay0.TabIndex = 23;
			this.AnalogInDisplay0.TabStop = false;
			this.AnalogInDisplay0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// DigOut0Check
			// 
			this.DigOut0Check.AccessibleDescription = "0";
			this.DigOut0Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DigOut0Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DigOut0Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.DigOut0Check.Location = new System.Drawing.Point(23, 170);
			this.DigOut0Check.Name = "DigOut0Check";
			this.DigOut0Check.Size = new System.Drawing.Size(32, 24);
			this.DigOut0Check.TabIndex = 71;
			this.DigOut0Check.Text = "1";
			this.DigOut0Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// DigOut2Check
			// 
			this.DigOut2Check.AccessibleDescription = "2";
			this.DigOut2Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DigOut2Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DigOut2Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.DigOut2Check.Location = new System.Drawing.Point(79, 170);
			this.DigOut2Check.Name = "DigOut2Check";
			this.DigOut2Check.Size = new System.Drawing.Size(32, 24);
			this.DigOut2Check.TabIndex = 75;
			this.DigOut2Check.Text = "3";
			this.DigOut2Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// DigOut1Check
			// 
			this.DigOut1Check.AccessibleDescription = "1";
			this.DigOut1Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DigOut1Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DigOut1Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.DigOut1Check.Location = new System.Drawing.Point(23, 194);
			this.DigOut1Check.Name = "DigOut1Check";
			this.DigOut1Check.Size = new System.Drawing.Size(32, 24);
			this.DigOut1Check.TabIndex = 73;
			this.DigOut1Check.Text = "2";
			this.DigOut1Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// DigInLed3
			// 
			this.DigInLed3.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.DigInLed3.Location = new System.Drawing.Point(111, 194);
			this.DigInLed3.Name = "DigInLed3";
			this.DigInLed3.OffColor = System.Drawing.Color.DarkGray;
			this.DigInLed3.Size = new System.Drawing.Size(24, 24);
			this.DigInLed3.TabIndex = 82;
			// 
			// DigInLed1
			// 
			this.DigInLed1.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.DigInLed1.Location = new System.Drawing.Point(55, 194);
			this.DigInLed1.Name = "DigInLed1";
			this.DigInLed1.OffColor = System.Drawing.Color.DarkGray;
			this.DigInLed1.Size = new System.Drawing.Size(24, 24);
			this.DigInLed1.TabIndex = 80;
			// 
			// DigInLed0
			// 
			this.DigInLed0.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.DigInLed0.Location = new System.Drawing.Point(55, 170);
			this.DigInLed0.Name = "DigInLed0";
			this.DigInLed0.OffColor = System.Drawing.Color.DarkGray;
			this.DigInLed0.Size = new System.Drawing.Size(24, 24);
			this.DigInLed0.TabIndex = 78;
			// 
			// DigOut3Check
			// 
			this.DigOut3Check.AccessibleDescription = "3";
			this.DigOut3Check.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DigOut3Check.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DigOut3Check.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.DigOut3Check.Location = new System.Drawing.Point(79, 194);
			this.DigOut3Check.Name = "DigOut3Check";
			this.DigOut3Check.Size = new System.Drawing.Size(32, 24);
			this.DigOut3Check.TabIndex = 77;
			this.DigOut3Check.Text = "4";
			this.DigOut3Check.CheckedChanged += new System.EventHandler(this.DigOutCheck_CheckedChanged);
			// 
			// AnalogOut0Edit
			// 
			this.AnalogOut0Edit.AccessibleDescription = "0";
			this.AnalogOut0Edit.BackColor = System.Drawing.Color.White;
			this.AnalogOut0Edit.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnalogOut0Edit.ForeColor = System.Drawing.Color.Black;
			this.AnalogOut0Edit.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
			this.AnalogOut0Edit.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.AnalogOut0Edit.Location = new System.Drawing.Point(54, 39);
			this.AnalogOut0Edit.Name = "AnalogOut0Edit";
			this.AnalogOut0Edit.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.AnalogOut0Edit.Size = new System.Drawing.Size(80, 25);
			this.AnalogOut0Edit.TabIndex = 1;
			this.AnalogOut0Edit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.AnalogOut0Edit.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.AnaOut_AfterChangeValue);
			// 
			// DigInLed2
			// 
			this.DigInLed2.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.DigInLed2.Location = new System.Drawing.Point(111, 170);
			this.DigInLed2.Name = "DigInLed2";
			this.DigInLed2.OffColor = System.Drawing.Color.DarkGray;
			this.DigInLed2.Size = new System.Drawing.Size(24, 24);
			this.DigInLed2.TabIndex = 80;
			// 
			// label40
			// 
			this.label40.Location = new System.Drawing.Point(84, 17);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(54, 16);
			this.label40.TabIndex = 85;
			this.label40.Text = "Analog";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(89, 151);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(49, 16);
			this.label45.TabIndex = 86;
			this.label45.Text = "Digital";
			// 
			// DisplayChannel1CheckBox
			// 
			this.DisplayChannel1CheckBox.AccessibleDescription = "0";
			this.DisplayChannel1CheckBox.BackColor = System.Drawing.Color.SlateBlue;
			this.DisplayChannel1CheckBox.Checked = true;
			this.DisplayChannel1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel1CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel1CheckBox.ForeColor = System.Drawing.Color.White;
			this.DisplayChannel1CheckBox.Location = new System.Drawing.Point(12, 40);
			this.DisplayChannel1CheckBox.Name = "DisplayChannel1CheckBox";
			this.DisplayChannel1CheckBox.Size = new System.Drawing.Size(40, 24);
			this.DisplayChannel1CheckBox.TabIndex = 88;
			this.DisplayChannel1CheckBox.TabStop = false;
			this.DisplayChannel1CheckBox.Text = "1";
			this.DisplayChannel1CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel1CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
			// 
			// DisplayChannel2CheckBox
			// 
			this.DisplayChannel2CheckBox.AccessibleDescription = "1";
			this.DisplayChannel2CheckBox.BackColor = System.Drawing.Color.Lime;
			this.DisplayChannel2CheckBox.Checked = true;
			this.DisplayChannel2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DisplayChannel2CheckBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DisplayChannel2CheckBox.ForeColor = System.Drawing.Color.Black;
			this.DisplayChannel2CheckBox.Location = new System.Drawing.Point(12, 97);
			this.DisplayChannel2CheckBox.Name = "DisplayChannel2CheckBox";
			this.DisplayChannel2CheckBox.Size = new System.Drawing.Size(40, 24);
			this.DisplayChannel2CheckBox.TabIndex = 87;
			this.DisplayChannel2CheckBox.TabStop = false;
			this.DisplayChannel2CheckBox.Text = "2";
			this.DisplayChannel2CheckBox.UseVisualStyleBackColor = false;
			this.DisplayChannel2CheckBox.CheckedChanged += new System.EventHandler(this.DisplayChannelCheckBox_CheckedChanged);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "VALBEZA M10 Data Files(*.csv)|*.csv";
			this.saveFileDialog1.Title = "Save VALBEZA M10 Data File";
			// 
			// groupBox115
			// 
			this.groupBox115.Controls.Add(this.label6);
			this.groupBox115.Controls.Add(this.Temperature);
			this.groupBox115.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox115.Location = new System.Drawing.Point(631, 342);
			this.groupBox115.Name = "groupBox115";
			this.groupBox115.Size = new System.Drawing.Size(177, 49);
			this.groupBox115.TabIndex = 94;
			this.groupBox115.TabStop = false;
			this.groupBox115.Text = "Temperature";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(103, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(16, 24);
			this.label6.TabIndex = 10;
			this.label6.Text = "C";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Temperature
			// 
			this.Temperature.BackColor = System.Drawing.Color.Black;
			this.Temperature.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Temperature.ForeColor = System.Drawing.Color.Lime;
			this.Temperature.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Temperature.Location = new System.Drawing.Point(28, 21);
			this.Temperature.Name = "Temperature";
			this.Temperature.Size = new System.Drawing.Size(72, 25);
			this.Temperature.TabIndex = 1;
			this.Temperature.TabStop = false;
			this.Temperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// valbeZa_M10BoardTester1
			// 
			this.valbeZa_M10BoardTester1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.valbeZa_M10BoardTester1.Enabled = false;
			this.valbeZa_M10BoardTester1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.valbeZa_M10BoardTester1.Location = new System.Drawing.Point(51, 7);
			this.valbeZa_M10BoardTester1.Name = "valbeZa_M10BoardTester1";
			this.valbeZa_M10BoardTester1.Size = new System.Drawing.Size(727, 399);
			this.valbeZa_M10BoardTester1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.label19);
			this.panel2.Controls.Add(this.label20);
			this.panel2.Controls.Add(this.label23);
			this.panel2.Controls.Add(this.label24);
			this.panel2.Controls.Add(this.label15);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.CalibrateClear);
			this.panel2.Controls.Add(this.InputOffset2_4);
			this.panel2.Controls.Add(this.InputGain2_4);
			this.panel2.Controls.Add(this.InputOffset2_3);
			this.panel2.Controls.Add(this.InputGain2_3);
			this.panel2.Controls.Add(this.InputOffset2_2);
			this.panel2.Controls.Add(this.InputGain2_2);
			this.panel2.Controls.Add(this.InputOffset2_1);
			this.panel2.Controls.Add(this.InputGain2_1);
			this.panel2.Controls.Add(this.InputOffset1_4);
			this.panel2.Controls.Add(this.InputGain1_4);
			this.panel2.Controls.Add(this.InputOffset1_3);
			this.panel2.Controls.Add(this.InputGain1_3);
			this.panel2.Controls.Add(this.InputOffset1_2);
			this.panel2.Controls.Add(this.InputGain1_2);
			this.panel2.Controls.Add(this.InputOffset1_1);
			this.panel2.Controls.Add(this.InputGain1_1);
			this.panel2.Controls.Add(this.OutputOffset2);
			this.panel2.Controls.Add(this.OutputGain2);
			this.panel2.Controls.Add(this.OutputOffset1);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.OutputGain1);
			this.panel2.Controls.Add(this.label13);
			this.panel2.Location = new System.Drawing.Point(347, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(320, 485);
			this.panel2.TabIndex = 24;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(62, 388);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(56, 16);
			this.label19.TabIndex = 124;
			this.label19.Text = "Range-4";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(62, 357);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 16);
			this.label20.TabIndex = 123;
			this.label20.Text = "Range-3";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(15, 324);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(103, 16);
			this.label23.TabIndex = 122;
			this.label23.Text = "Range-2";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(15, 294);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(103, 16);
			this.label24.TabIndex = 121;
			this.label24.Text = "Input-2, Range-1";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(62, 253);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(56, 16);
			this.label15.TabIndex = 120;
			this.label15.Text = "Range-4";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(62, 222);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(56, 16);
			this.label14.TabIndex = 119;
			this.label14.Text = "Range-3";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(15, 189);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(103, 16);
			this.label12.TabIndex = 118;
			this.label12.Text = "Range-2";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(15, 159);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(103, 16);
			this.label10.TabIndex = 117;
			this.label10.Text = "Input-1, Range-1";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(14, 116);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(58, 16);
			this.label9.TabIndex = 116;
			this.label9.Text = "Output-2";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(14, 84);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(58, 16);
			this.label8.TabIndex = 115;
			this.label8.Text = "Output-1";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CalibrateClear
			// 
			this.CalibrateClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CalibrateClear.Location = new System.Drawing.Point(253, 2);
			this.CalibrateClear.Name = "CalibrateClear";
			this.CalibrateClear.Size = new System.Drawing.Size(62, 23);
			this.CalibrateClear.TabIndex = 114;
			this.CalibrateClear.TabStop = false;
			this.CalibrateClear.Text = "Clear";
			this.CalibrateClear.UseVisualStyleBackColor = true;
			this.CalibrateClear.Click += new System.EventHandler(this.CalibrateClear_Click);
			// 
			// InputOffset2_4
			// 
			this.InputOffset2_4.AccessibleDescription = "24";
			this.InputOffset2_4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset2_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset2_4.ForeColor = System.Drawing.Color.Black;
			this.InputOffset2_4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset2_4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset2_4.Location = new System.Drawing.Point(211, 384);
			this.InputOffset2_4.Name = "InputOffset2_4";
			this.InputOffset2_4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset2_4.Size = new System.Drawing.Size(80, 25);
			this.InputOffset2_4.TabIndex = 26;
			this.InputOffset2_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset2_4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain2_4
			// 
			this.InputGain2_4.AccessibleDescription = "24";
			this.InputGain2_4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain2_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain2_4.ForeColor = System.Drawing.Color.Black;
			this.InputGain2_4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain2_4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain2_4.Location = new System.Drawing.Point(125, 384);
			this.InputGain2_4.Name = "InputGain2_4";
			this.InputGain2_4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain2_4.Size = new System.Drawing.Size(80, 25);
			this.InputGain2_4.TabIndex = 25;
			this.InputGain2_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain2_4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset2_3
			// 
			this.InputOffset2_3.AccessibleDescription = "23";
			this.InputOffset2_3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset2_3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset2_3.ForeColor = System.Drawing.Color.Black;
			this.InputOffset2_3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset2_3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset2_3.Location = new System.Drawing.Point(211, 352);
			this.InputOffset2_3.Name = "InputOffset2_3";
			this.InputOffset2_3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset2_3.Size = new System.Drawing.Size(80, 25);
			this.InputOffset2_3.TabIndex = 24;
			this.InputOffset2_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset2_3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain2_3
			// 
			this.InputGain2_3.AccessibleDescription = "23";
			this.InputGain2_3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain2_3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain2_3.ForeColor = System.Drawing.Color.Black;
			this.InputGain2_3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain2_3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain2_3.Location = new System.Drawing.Point(125, 352);
			this.InputGain2_3.Name = "InputGain2_3";
			this.InputGain2_3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain2_3.Size = new System.Drawing.Size(80, 25);
			this.InputGain2_3.TabIndex = 23;
			this.InputGain2_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain2_3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset2_2
			// 
			this.InputOffset2_2.AccessibleDescription = "22";
			this.InputOffset2_2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset2_2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset2_2.ForeColor = System.Drawing.Color.Black;
			this.InputOffset2_2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset2_2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset2_2.Location = new System.Drawing.Point(210, 321);
			this.InputOffset2_2.Name = "InputOffset2_2";
			this.InputOffset2_2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset2_2.Size = new System.Drawing.Size(80, 25);
			this.InputOffset2_2.TabIndex = 22;
			this.InputOffset2_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset2_2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain2_2
			// 
			this.InputGain2_2.AccessibleDescription = "22";
			this.InputGain2_2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain2_2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain2_2.ForeColor = System.Drawing.Color.Black;
			this.InputGain2_2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain2_2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain2_2.Location = new System.Drawing.Point(124, 321);
			this.InputGain2_2.Name = "InputGain2_2";
			this.InputGain2_2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain2_2.Size = new System.Drawing.Size(80, 25);
			this.InputGain2_2.TabIndex = 21;
			this.InputGain2_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain2_2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset2_1
			// 
			this.InputOffset2_1.AccessibleDescription = "21";
			this.InputOffset2_1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset2_1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset2_1.ForeColor = System.Drawing.Color.Black;
			this.InputOffset2_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset2_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset2_1.Location = new System.Drawing.Point(211, 290);
			this.InputOffset2_1.Name = "InputOffset2_1";
			this.InputOffset2_1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset2_1.Size = new System.Drawing.Size(80, 25);
			this.InputOffset2_1.TabIndex = 20;
			this.InputOffset2_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset2_1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain2_1
			// 
			this.InputGain2_1.AccessibleDescription = "21";
			this.InputGain2_1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain2_1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain2_1.ForeColor = System.Drawing.Color.Black;
			this.InputGain2_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain2_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain2_1.Location = new System.Drawing.Point(125, 290);
			this.InputGain2_1.Name = "InputGain2_1";
			this.InputGain2_1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain2_1.Size = new System.Drawing.Size(80, 25);
			this.InputGain2_1.TabIndex = 19;
			this.InputGain2_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain2_1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset1_4
			// 
			this.InputOffset1_4.AccessibleDescription = "14";
			this.InputOffset1_4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset1_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset1_4.ForeColor = System.Drawing.Color.Black;
			this.InputOffset1_4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset1_4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset1_4.Location = new System.Drawing.Point(211, 248);
			this.InputOffset1_4.Name = "InputOffset1_4";
			this.InputOffset1_4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset1_4.Size = new System.Drawing.Size(80, 25);
			this.InputOffset1_4.TabIndex = 18;
			this.InputOffset1_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset1_4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain1_4
			// 
			this.InputGain1_4.AccessibleDescription = "14";
			this.InputGain1_4.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain1_4.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain1_4.ForeColor = System.Drawing.Color.Black;
			this.InputGain1_4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain1_4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain1_4.Location = new System.Drawing.Point(125, 248);
			this.InputGain1_4.Name = "InputGain1_4";
			this.InputGain1_4.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain1_4.Size = new System.Drawing.Size(80, 25);
			this.InputGain1_4.TabIndex = 17;
			this.InputGain1_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain1_4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset1_3
			// 
			this.InputOffset1_3.AccessibleDescription = "13";
			this.InputOffset1_3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset1_3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset1_3.ForeColor = System.Drawing.Color.Black;
			this.InputOffset1_3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset1_3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset1_3.Location = new System.Drawing.Point(211, 216);
			this.InputOffset1_3.Name = "InputOffset1_3";
			this.InputOffset1_3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset1_3.Size = new System.Drawing.Size(80, 25);
			this.InputOffset1_3.TabIndex = 16;
			this.InputOffset1_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset1_3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain1_3
			// 
			this.InputGain1_3.AccessibleDescription = "13";
			this.InputGain1_3.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain1_3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain1_3.ForeColor = System.Drawing.Color.Black;
			this.InputGain1_3.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain1_3.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain1_3.Location = new System.Drawing.Point(125, 216);
			this.InputGain1_3.Name = "InputGain1_3";
			this.InputGain1_3.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain1_3.Size = new System.Drawing.Size(80, 25);
			this.InputGain1_3.TabIndex = 15;
			this.InputGain1_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain1_3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset1_2
			// 
			this.InputOffset1_2.AccessibleDescription = "12";
			this.InputOffset1_2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset1_2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset1_2.ForeColor = System.Drawing.Color.Black;
			this.InputOffset1_2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset1_2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset1_2.Location = new System.Drawing.Point(210, 185);
			this.InputOffset1_2.Name = "InputOffset1_2";
			this.InputOffset1_2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset1_2.Size = new System.Drawing.Size(80, 25);
			this.InputOffset1_2.TabIndex = 14;
			this.InputOffset1_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset1_2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain1_2
			// 
			this.InputGain1_2.AccessibleDescription = "12";
			this.InputGain1_2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain1_2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain1_2.ForeColor = System.Drawing.Color.Black;
			this.InputGain1_2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain1_2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain1_2.Location = new System.Drawing.Point(124, 185);
			this.InputGain1_2.Name = "InputGain1_2";
			this.InputGain1_2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain1_2.Size = new System.Drawing.Size(80, 25);
			this.InputGain1_2.TabIndex = 13;
			this.InputGain1_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain1_2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// InputOffset1_1
			// 
			this.InputOffset1_1.AccessibleDescription = "11";
			this.InputOffset1_1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputOffset1_1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputOffset1_1.ForeColor = System.Drawing.Color.Black;
			this.InputOffset1_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputOffset1_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputOffset1_1.Location = new System.Drawing.Point(211, 154);
			this.InputOffset1_1.Name = "InputOffset1_1";
			this.InputOffset1_1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputOffset1_1.Size = new System.Drawing.Size(80, 25);
			this.InputOffset1_1.TabIndex = 12;
			this.InputOffset1_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputOffset1_1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// InputGain1_1
			// 
			this.InputGain1_1.AccessibleDescription = "11";
			this.InputGain1_1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.InputGain1_1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InputGain1_1.ForeColor = System.Drawing.Color.Black;
			this.InputGain1_1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.InputGain1_1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.InputGain1_1.Location = new System.Drawing.Point(125, 154);
			this.InputGain1_1.Name = "InputGain1_1";
			this.InputGain1_1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.InputGain1_1.Size = new System.Drawing.Size(80, 25);
			this.InputGain1_1.TabIndex = 11;
			this.InputGain1_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.InputGain1_1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// OutputOffset2
			// 
			this.OutputOffset2.AccessibleDescription = "2";
			this.OutputOffset2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.OutputOffset2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OutputOffset2.ForeColor = System.Drawing.Color.Black;
			this.OutputOffset2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.OutputOffset2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.OutputOffset2.Location = new System.Drawing.Point(210, 111);
			this.OutputOffset2.Name = "OutputOffset2";
			this.OutputOffset2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.OutputOffset2.Size = new System.Drawing.Size(80, 25);
			this.OutputOffset2.TabIndex = 10;
			this.OutputOffset2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.OutputOffset2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// OutputGain2
			// 
			this.OutputGain2.AccessibleDescription = "2";
			this.OutputGain2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.OutputGain2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OutputGain2.ForeColor = System.Drawing.Color.Black;
			this.OutputGain2.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.OutputGain2.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.OutputGain2.Location = new System.Drawing.Point(124, 111);
			this.OutputGain2.Name = "OutputGain2";
			this.OutputGain2.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.OutputGain2.Size = new System.Drawing.Size(80, 25);
			this.OutputGain2.TabIndex = 9;
			this.OutputGain2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.OutputGain2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// OutputOffset1
			// 
			this.OutputOffset1.AccessibleDescription = "1";
			this.OutputOffset1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.OutputOffset1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OutputOffset1.ForeColor = System.Drawing.Color.Black;
			this.OutputOffset1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.OutputOffset1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.OutputOffset1.Location = new System.Drawing.Point(210, 80);
			this.OutputOffset1.Name = "OutputOffset1";
			this.OutputOffset1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.OutputOffset1.Size = new System.Drawing.Size(80, 25);
			this.OutputOffset1.TabIndex = 8;
			this.OutputOffset1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.OutputOffset1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Offset_AfterChangeValue);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(235, 57);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(42, 16);
			this.label7.TabIndex = 92;
			this.label7.Text = "Offset";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(150, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 16);
			this.label2.TabIndex = 91;
			this.label2.Text = "Gain";
			// 
			// OutputGain1
			// 
			this.OutputGain1.AccessibleDescription = "1";
			this.OutputGain1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.OutputGain1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OutputGain1.ForeColor = System.Drawing.Color.Black;
			this.OutputGain1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(4);
			this.OutputGain1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.OutputGain1.Location = new System.Drawing.Point(124, 80);
			this.OutputGain1.Name = "OutputGain1";
			this.OutputGain1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
			this.OutputGain1.Size = new System.Drawing.Size(80, 25);
			this.OutputGain1.TabIndex = 7;
			this.OutputGain1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.OutputGain1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.Gain_AfterChangeValue);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.Location = new System.Drawing.Point(3, 3);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(152, 23);
			this.label13.TabIndex = 22;
			this.label13.Text = "CALIBrate";
			// 
			// Scope
			// 
			this.Scope.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Scope.displayMode = PrivoVan.Screen_Controls.valbezaScope.DisplayMode.Standard;
			this.Scope.Location = new System.Drawing.Point(10, 3);
			this.Scope.Name = "Scope";
			this.Scope.Size = new System.Drawing.Size(599, 487);
			this.Scope.TabIndex = 95;
			// 
			// PulseGo
			// 
			this.PulseGo.Enabled = false;
			this.PulseGo.Location = new System.Drawing.Point(7, 25);
			this.PulseGo.Name = "PulseGo";
			this.PulseGo.Size = new System.Drawing.Size(47, 26);
			this.PulseGo.TabIndex = 96;
			this.PulseGo.TabStop = false;
			this.PulseGo.Text = "Go";
			this.PulseGo.UseVisualStyleBackColor = true;
			this.PulseGo.Click += new System.EventHandler(this.PulseGo_Click);
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.Pulse1Enable);
			this.groupBox21.Controls.Add(this.PulseStop);
			this.groupBox21.Controls.Add(this.Pulse3Enable);
			this.groupBox21.Controls.Add(this.PulseGo);
			this.groupBox21.Controls.Add(this.Pulse2Enable);
			this.groupBox21.Controls.Add(this.PulseEnabled4);
			this.groupBox21.Controls.Add(this.PulseEnabled3);
			this.groupBox21.Controls.Add(this.PulseEnabled2);
			this.groupBox21.Controls.Add(this.Pulse4Enable);
			this.groupBox21.Controls.Add(this.PulseEnabled1);
			this.groupBox21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox21.Location = new System.Drawing.Point(630, 399);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(178, 86);
			this.groupBox21.TabIndex = 95;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Pulse";
			// 
			// Pulse1Enable
			// 
			this.Pulse1Enable.AccessibleDescription = "0";
			this.Pulse1Enable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Pulse1Enable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Pulse1Enable.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.Pulse1Enable.Location = new System.Drawing.Point(58, 27);
			this.Pulse1Enable.Name = "Pulse1Enable";
			this.Pulse1Enable.Size = new System.Drawing.Size(32, 24);
			this.Pulse1Enable.TabIndex = 90;
			this.Pulse1Enable.Text = "1";
			// 
			// PulseStop
			// 
			this.PulseStop.Location = new System.Drawing.Point(7, 54);
			this.PulseStop.Name = "PulseStop";
			this.PulseStop.Size = new System.Drawing.Size(47, 26);
			this.PulseStop.TabIndex = 101;
			this.PulseStop.TabStop = false;
			this.PulseStop.Text = "Stop";
			this.PulseStop.UseVisualStyleBackColor = true;
			this.PulseStop.Click += new System.EventHandler(this.PulseStop_Click);
			// 
			// Pulse3Enable
			// 
			this.Pulse3Enable.AccessibleDescription = "2";
			this.Pulse3Enable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Pulse3Enable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Pulse3Enable.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.Pulse3Enable.Location = new System.Drawing.Point(114, 27);
			this.Pulse3Enable.Name = "Pulse3Enable";
			this.Pulse3Enable.Size = new System.Drawing.Size(32, 24);
			this.Pulse3Enable.TabIndex = 92;
			this.Pulse3Enable.Text = "3";
			// 
			// Pulse2Enable
			// 
			this.Pulse2Enable.AccessibleDescription = "1";
			this.Pulse2Enable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Pulse2Enable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Pulse2Enable.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.Pulse2Enable.Location = new System.Drawing.Point(58, 51);
			this.Pulse2Enable.Name = "Pulse2Enable";
			this.Pulse2Enable.Size = new System.Drawing.Size(32, 24);
			this.Pulse2Enable.TabIndex = 91;
			this.Pulse2Enable.Text = "2";
			// 
			// PulseEnabled4
			// 
			this.PulseEnabled4.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PulseEnabled4.Location = new System.Drawing.Point(146, 51);
			this.PulseEnabled4.Name = "PulseEnabled4";
			this.PulseEnabled4.OffColor = System.Drawing.Color.DarkGray;
			this.PulseEnabled4.Size = new System.Drawing.Size(24, 24);
			this.PulseEnabled4.TabIndex = 97;
			this.PulseEnabled4.TabStop = false;
			// 
			// PulseEnabled3
			// 
			this.PulseEnabled3.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PulseEnabled3.Location = new System.Drawing.Point(146, 27);
			this.PulseEnabled3.Name = "PulseEnabled3";
			this.PulseEnabled3.OffColor = System.Drawing.Color.DarkGray;
			this.PulseEnabled3.Size = new System.Drawing.Size(24, 24);
			this.PulseEnabled3.TabIndex = 95;
			this.PulseEnabled3.TabStop = false;
			// 
			// PulseEnabled2
			// 
			this.PulseEnabled2.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PulseEnabled2.Location = new System.Drawing.Point(90, 51);
			this.PulseEnabled2.Name = "PulseEnabled2";
			this.PulseEnabled2.OffColor = System.Drawing.Color.DarkGray;
			this.PulseEnabled2.Size = new System.Drawing.Size(24, 24);
			this.PulseEnabled2.TabIndex = 96;
			this.PulseEnabled2.TabStop = false;
			// 
			// Pulse4Enable
			// 
			this.Pulse4Enable.AccessibleDescription = "3";
			this.Pulse4Enable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Pulse4Enable.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Pulse4Enable.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.Pulse4Enable.Location = new System.Drawing.Point(114, 51);
			this.Pulse4Enable.Name = "Pulse4Enable";
			this.Pulse4Enable.Size = new System.Drawing.Size(32, 24);
			this.Pulse4Enable.TabIndex = 93;
			this.Pulse4Enable.Text = "4";
			// 
			// PulseEnabled1
			// 
			this.PulseEnabled1.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.PulseEnabled1.Location = new System.Drawing.Point(90, 27);
			this.PulseEnabled1.Name = "PulseEnabled1";
			this.PulseEnabled1.OffColor = System.Drawing.Color.DarkGray;
			this.PulseEnabled1.Size = new System.Drawing.Size(24, 24);
			this.PulseEnabled1.TabIndex = 94;
			this.PulseEnabled1.TabStop = false;
			// 
			// TestTabControl
			// 
			this.TestTabControl.Controls.Add(this.M10TestTabPage);
			this.TestTabControl.Controls.Add(this.IXTADORTestTabPage);
			this.TestTabControl.Location = new System.Drawing.Point(8, 9);
			this.TestTabControl.Name = "TestTabControl";
			this.TestTabControl.SelectedIndex = 0;
			this.TestTabControl.Size = new System.Drawing.Size(816, 411);
			this.TestTabControl.TabIndex = 1;
			// 
			// M10TestTabPage
			// 
			this.M10TestTabPage.Controls.Add(this.valbeZa_M10BoardTester1);
			this.M10TestTabPage.Location = new System.Drawing.Point(4, 25);
			this.M10TestTabPage.Name = "M10TestTabPage";
			this.M10TestTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.M10TestTabPage.Size = new System.Drawing.Size(808, 382);
			this.M10TestTabPage.TabIndex = 0;
			this.M10TestTabPage.Text = "M10 Test";
			this.M10TestTabPage.UseVisualStyleBackColor = true;
			// 
			// IXTADORTestTabPage
			// 
			this.IXTADORTestTabPage.Controls.Add(this.ixtadorBoardTester1);
			this.IXTADORTestTabPage.Location = new System.Drawing.Point(4, 25);
			this.IXTADORTestTabPage.Name = "IXTADORTestTabPage";
			this.IXTADORTestTabPage.Padding = new System.Windows.Forms.Padding(3);
			this.IXTADORTestTabPage.Size = new System.Drawing.Size(808, 382);
			this.IXTADORTestTabPage.TabIndex = 1;
			this.IXTADORTestTabPage.Text = "IXTADOR Test";
			this.IXTADORTestTabPage.UseVisualStyleBackColor = true;
			// 
			// ixtadorBoardTester1
			// 
			this.ixtadorBoardTester1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ixtadorBoardTester1.Enabled = false;
			this.ixtadorBoardTester1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ixtadorBoardTester1.Location = new System.Drawing.Point(0, 7);
			this.ixtadorBoardTester1.Name = "ixtadorBoardTester1";
			this.ixtadorBoardTester1.Size = new System.Drawing.Size(806, 399);
			this.ixtadorBoardTester1.TabIndex = 0;
			// 
			// FastModeLED
			// 
			this.FastModeLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.FastModeLED.Location = new System.Drawing.Point(712, 45);
			this.FastModeLED.Name = "FastModeLED";
			this.FastModeLED.Size = new System.Drawing.Size(24, 24);
			this.FastModeLED.TabIndex = 104;
			// 
			// label66
			// 
			this.label66.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label66.Location = new System.Drawing.Point(736, 44);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(72, 22);
			this.label66.TabIndex = 105;
			this.label66.Text = "Fast Mode";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TriggeringLED
			// 
			this.TriggeringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.TriggeringLED.Location = new System.Drawing.Point(712, 26);
			this.TriggeringLED.Name = "TriggeringLED";
			this.TriggeringLED.Size = new System.Drawing.Size(24, 24);
			this.TriggeringLED.TabIndex = 102;
			// 
			// MeasuringLED
			// 
			this.MeasuringLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.MeasuringLED.Location = new System.Drawing.Point(712, 8);
			this.MeasuringLED.Name = "MeasuringLED";
			this.MeasuringLED.Size = new System.Drawing.Size(24, 24);
			this.MeasuringLED.TabIndex = 100;
			// 
			// label33
			// 
			this.label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label33.Location = new System.Drawing.Point(736, 25);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(72, 22);
			this.label33.TabIndex = 103;
			this.label33.Text = "Triggering";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label61
			// 
			this.label61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label61.Location = new System.Drawing.Point(736, 7);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(72, 22);
			this.label61.TabIndex = 101;
			this.label61.Text = "Measuring";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// InitiateButton
			// 
			this.InitiateButton.BackColor = System.Drawing.SystemColors.Control;
			this.InitiateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.InitiateButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.InitiateButton.Location = new System.Drawing.Point(631, 9);
			this.InitiateButton.Name = "InitiateButton";
			this.InitiateButton.Size = new System.Drawing.Size(72, 24);
			this.InitiateButton.TabIndex = 98;
			this.InitiateButton.Text = "Initiate";
			this.InitiateButton.UseVisualStyleBackColor = false;
			this.InitiateButton.Click += new System.EventHandler(this.InitiateButton_Click);
			// 
			// AbortButton
			// 
			this.AbortButton.BackColor = System.Drawing.SystemColors.Control;
			this.AbortButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.AbortButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AbortButton.Location = new System.Drawing.Point(631, 38);
			this.AbortButton.Name = "AbortButton";
			this.AbortButton.Size = new System.Drawing.Size(72, 24);
			this.AbortButton.TabIndex = 99;
			this.AbortButton.Text = "Abort";
			this.AbortButton.UseVisualStyleBackColor = false;
			this.AbortButton.Click += new System.EventHandler(this.AbortButton_Click);
			// 
			// VALBEZA_M10BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(850, 609);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IDLabelText = "VALBEZA_M10BoardUI";
			this.Name = "VALBEZA_M10BoardUI";
			this.Text = "VALBEZA_M10BoardUI";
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
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.switch4)).EndInit();
			this.panel3.ResumeLayout(false);
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.groupBox20.ResumeLayout(false);
			this.groupBox20.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PulseHighTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulsePeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseCount1)).EndInit();
			this.groupBox19.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox1116.ResumeLayout(false);
			this.groupBox23.ResumeLayout(false);
			this.groupBox23.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AnalogOut1Edit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggerCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AnalogInDisplay0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AnalogOut0Edit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DigInLed2)).EndInit();
			this.groupBox115.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Temperature)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset2_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain2_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputOffset1_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InputGain1_1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputOffset2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputGain2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputOffset1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OutputGain1)).EndInit();
			this.groupBox21.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PulseEnabled1)).EndInit();
			this.TestTabControl.ResumeLayout(false);
			this.M10TestTabPage.ResumeLayout(false);
			this.IXTADORTestTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FastModeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
