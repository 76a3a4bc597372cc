/*
 * Drives a Windows Forms panel for one E1223 board: it sends user settings to the board and shows
 * the board's replies, readings, calibration and status. The board raises events that run the
 * handlers here; each handler marshals onto the UI thread with Invoke and refreshes controls while
 * om is set, so the change handlers that would send commands return early instead of echoing
 * values back. Readings arrive through ChannelReadback, which smooths them into AvgVal, can
 * capture a zero offset, buffers them for plotting and saving, and passes them to DisplayValues
 * for a throttled refresh. Initialize starts a background thread that fetches the board's settings
 * once and then polls the external bias every second until Shutdown clears the update flag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.SignalGeneration;
using NationalInstruments.Analysis.Math;
using GrayIris.Utilities;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for E1223BoardUI.
	/// </summary>
	[ComVisible(false)]
	public class VALBEZA_E1223BoardUI : VALBEZABoardUI
	{
		// store current ranges to the current mode
		private ArrayList	CurrentRanges;
		// store time ranges for current to display
		private ArrayList	CurrentTimes;

		// rangeSelected is true when a range is manually selected (not auto)
		private bool rangeSelected = false;
		// userCalibration is true when the user is going through calibration steps
		// and was not started from the initialization procedure
		private bool userCalibration = false;

		private TabPage MainPage;

		public bool Plotting
		{
			get
			{
				return _Plotting;
			}
			set
			{
				_Plotting = value;
			}
		}
		private bool _Plotting;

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
		private bool _InitialSetup = true;

		/// <summary>
		/// Set by the Reset button or by ClearAverage (through userCalibration) so the next
		/// accepted reading replaces the running average instead of being blended into it.
		/// </summary>
		private bool ResetAverage = false;
		/// <summary>
		/// Keeps UpdateLoop running; Initialize sets it before starting the thread, and Shutdown
		/// clears it so the loop ends after its current one-second sleep.
		/// </summary>
		private bool update = false;
		/// <summary>
		/// When set, ChannelReadback copies the current average into Zeroes on the next accepted
		/// reading, then clears this flag again.
		/// </summary>
		private bool Zeroing = false;
		/// <summary>
		/// Number of samples used for zeroing; the averaging combo sets it to 1, 10, 100 or 1000
		/// along with the smoothing factor.
		/// </summary>
		private int numZeroSamples = 1;
		private int numZeroSamplesTaken = 0;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Setting the three combo indexes below raises their SelectedIndexChanged handlers, which
		/// InitializeComponent wired up, so scaleFactor, the unit labels and the smoothing factor
		/// are all set before the first reading arrives.
		/// </summary>
		public VALBEZA_E1223BoardUI(VALBEZA_E1223Board E1223) : base(E1223)
		{
			// required for win. form designer support
			InitializeComponent();
			this.E1223 = E1223;

			// set device event handlers
			E1223.CalibrateIn += new PSIElement.CommandReceived(E1223_CalibrateIn);
			E1223.SetExternalBiasMaxIn += new PSIElement.CommandReceived(E1223_SetExternalBiasMaxIn);
			E1223.SetExternalBiasIn += new PSIElement.CommandReceived(E1223_SetExternalBiasIn);
			E1223.SetPeriodIn += new PSIElement.CommandReceived(E1223_SetPeriodIn);
			E1223.ExternalBiasIn += new VALBEZA_E1223Board.DataIn(ExternalBiasIn);
			E1223.CalibrationRcl +=new PSIElement.CommandReceived(E1223_CalibrationRcl);
			E1223.DeviceValueIn += new VALBEZA_E1223Board.GetValueDelegate(E1223_DeviceValueIn);
			E1223.DeviceConfigurationIn += new VALBEZA_E1223Board.GetConfigurationDelegate(E1223_DeviceConfigurationIn);
			E1223.DeviceOutputIn += new VALBEZA_E1223Board.GetOutputDelegate(E1223_DeviceOutputIn);
			E1223.DeviceCalibrationIn +=new VALBEZA_E1223Board.GetCalibrationDelegate(E1223_DeviceCalibrationIn);

			// initialize controls
			Current = new NumericEdit[]{
				this.Current1
			};
			long now = HighResClock.TicksToMs(HighResClock.NowTicks);
			Plots = new WaveformPlot[]
				{
				this.waveformPlot1
				};
			// One slot each, matching the single Current1 display and channel index 0 used
			// throughout.
			AvgVal = new double[1];
			Zeroes = new double[1];
			outofranges = new bool[1];

			InitializeChannelData();
			InitializePeriodCombo();
			//set scaling to nA
			this.ScalingSelectCombo.SelectedIndex = 1;
			// make current selected mode
			this.ModeSelectCombo.SelectedIndex = 0;
			// averaging to 1x
			AveragingSelectCombo.SelectedIndex = 0;

			ds = new DataStream(1000);

			this.CalibratedLEDs = new Led[]{
			   this.Calibrated0LED
		   };
			this.Cals = new NumericEdit[]{
											 this.Cal0
										 };
		}

		#region Device Event Handlers
		/// <summary>
		/// A failed SetPeriod leaves the period shown on screen unconfirmed, so the output settings
		/// are read again and E1223_DeviceOutputIn redraws the combo from the board's actual value.
		/// </summary>
		private void E1223_SetPeriodIn(VALBEZABoard.ErrorCodes errorCode)
		{
			//E1223 added 8/7/2003 to handle timeouts with unsent SetPeriod messages
			if(errorCode != VALBEZABoard.ErrorCodes.None)
			{
				E1223.GetOutput(  //Value
					true, 
					PSIMessagePriority.MEDIUM);
			}
		}

		/// <summary>
		/// After a recall the calibration is read back so that DisplayCalibration shows the
		/// recalled values.
		/// </summary>
		private void E1223_CalibrationRcl(VALBEZABoard.ErrorCodes errorCode)
		{
			E1223.GetCalibration(0,true,PSIMessagePriority.MEDIUM);
		}

		private void E1223_SetExternalBiasIn(VALBEZABoard.ErrorCodes errorCode)
		{//E1223 added 8/7/2003 to handle timeouts with unsent SetExternalBias messages
			if (errorCode!=VALBEZABoard.ErrorCodes.None)
			{
				E1223.GetOutput(  //Value
					true, 
					PSIMessagePriority.MEDIUM);
			}
		}

		private void E1223_DeviceCalibrationIn(VALBEZA_E1223Board.DeviceCalibration calibration)
		{
			DisplayCalibration();
		}

		/// <summary>
		/// The offset shown and its valid LED are picked by the current output range index, so a
		/// gain of 1.0 with zero[0, 3] displayed means range 3 is active; E1223_DeviceOutputIn
		/// calls this again after a range change.
		/// </summary>
		private void DisplayCalibration()
		{
			// Until the calibration has been read there is nothing to show; an output reply may
			// come first.
			if (E1223.calibration.gain == null)
				return;
			om = true;
			this.Invoke( new MethodInvoker(delegate
			{
				GainCal.Value = E1223.calibration.gain[0];
				Cals[0].Value = E1223.calibration.zero[0, E1223.output.rangeIndex];

				GainLed.Value = (bool)E1223.calibration.validGains[0];
				CalibratedLEDs[0].Value = (bool)E1223.calibration.validOffsets[E1223.output.rangeIndex];

				CalOffsetGroup.Text = "Offset (" + RangeCombo.Text + ")";
			} ) );
			om = false;
		}

		/// <summary>
		/// Index 0 of RangeCombo is "Auto", so device range index i is shown as combo item i + 1;
		/// trigger source is 1-based on the board and 0-based in the combo, so source 3 selects the
		/// third item, "Message", and enables the Trigger button.
		/// </summary>
		private void E1223_DeviceOutputIn(VALBEZA_E1223Board.DeviceOutput output)
		{
			// brought outside of invoke control to avoid processing out of order when multiple Outputs requested

			om = true;
			this.Invoke( new MethodInvoker(delegate
				{
					if (output.rangeAuto)
					{
						RangeCombo.SelectedIndex = 0;
					}
					else
					{
						RangeCombo.SelectedIndex = output.rangeIndex + 1;
					}
					PeriodCombo.Text = output.period.ToString();
					TriggerSourceCombo.SelectedIndex = output.triggerSource-1;

					if (output.triggerSource == 3) // if trigger source is message
					{
						this.TriggerMessageButton.Enabled = true;
					}
					else
					{
						this.TriggerMessageButton.Enabled = false;
					}

					RisingEdgeRadioButton.Checked = output.triggerPolarity;
					FallingEdgeRadioButton.Checked = !output.triggerPolarity;
					// 4294967295 is the largest 32-bit unsigned value and is shown as "INFINITE"
					// rather than as a count.
					if(output.triggerPoints==4294967295)
					{
						TriggerPointsInput.Text = "INFINITE";
					}
					else
					{
						TriggerPointsInput.Text = output.triggerPoints.ToString();
					}
					// Calibration source 0 means off, 1 internal and any other value loopback, the
					// same codes that CalibrateE1223 sends.
					if (output.calibrationSource > 0)
					{
						CalCurrentSwitch.Value = true;
						CalCurrentLED.Value = true;
						if (output.calibrationSource == 1)
						{
							InternalCalSourceRadioButton.Checked = true;
							ExternalCalSourceRadioButton.Checked = false;
						}
						else
						{
							InternalCalSourceRadioButton.Checked = false;
							ExternalCalSourceRadioButton.Checked = true;
						}
					}
					else
					{// turn off switch without sending messages
						CalCurrentSwitch.Value = false;
						CalCurrentLED.Value = false;
					}
					RelayActuatedLED.Value = output.relayActuated;
					RelayActuatedSwitch.Value = output.relayActuated;
					ExternalBias.Value = output.externalBias;

					if(ScaleUnitRange.Checked)
					{
						UpdateUnitRange(); 
					}

				} ) );
			// calibration might need the range index
			DisplayCalibration();
			om = false;
		}

		private void E1223_DeviceConfigurationIn(VALBEZA_E1223Board.DeviceConfiguration configuration)
		{
			om = true;
			this.Invoke( new MethodInvoker(delegate
				{
					ExternalBiasMax.Value = configuration.externalBiasMax;
				} ) );
			om = false;
		}

		/// <summary>
		/// Rebuilds the range list from the board's 16 range values; "Auto" carries 255 and each
		/// range carries its index, and RangeCombo_SelectedIndexChanged sends that value as a byte.
		/// </summary>
		private void E1223_DeviceValueIn(VALBEZA_E1223Board.DeviceValue value)
		{
			om = true;
			this.Invoke( new MethodInvoker( delegate 
			{
				RangeCombo.Items.Clear();
				RangeCombo.Items.Add(new AddValue("Auto", 255.0));
				for (int i=0; i<16; i++)
				{
					string unitString = FilterUnitNumbers(value.range[i], 3, 'A');
					RangeCombo.Items.Add(new AddValue(unitString, i));
				}
				// The sign of maxExternalHV sets which way the label reads, for example -500 gives
				// "Max (-500V to 0V)"; zero disables the whole external bias group.
				if(value.maxExternalHV == 0) // not enabled in EEPROM Calibration
				{
					this.ExternalBiasGroup.Enabled = false;
					this.ExternalBiasMaxLabel.Text = "Feature N/A";
				}
				else if(value.maxExternalHV < 0)
				{
					this.ExternalBiasGroup.Enabled = true;
					this.ExternalBiasMaxLabel.Text = "Max (" + value.maxExternalHV.ToString() + "V to 0V)";
					
				}
				else
				{
					this.ExternalBiasGroup.Enabled = true;
					this.ExternalBiasMaxLabel.Text = "Max (0V to " + value.maxExternalHV.ToString() + "V)";
				}
			} ) );
			om = false;
		}

		/// <summary>
		/// The new maximum is read back through GetConfiguration so E1223_DeviceConfigurationIn can
		/// show the value the board holds.
		/// </summary>
		private void E1223_SetExternalBiasMaxIn(VALBEZABoard.ErrorCodes errorCode)
		{
			E1223.GetConfiguration(
				true,
				PSIMessagePriority.MEDIUM);
		}

		/// <summary>
		/// After calibrating, the new calibration is read, measuring is restarted, and the running
		/// average is reseeded so old uncalibrated readings do not linger in it.
		/// </summary>
		private void E1223_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			E1223.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
			E1223.Initiate(PSIMessagePriority.MEDIUM);
			ClearAverage();
		}
		
		#endregion

		#region Initialization Methods
		/// <summary>
		/// Each preset carries its period in seconds, for example "50 Hz (20 ms)" carries 0.02; the
		/// list is filled on the UI thread whether the caller is on it or not.
		/// </summary>
		private void InitializePeriodCombo()
		{
			System.Windows.Forms.MethodInvoker InitPerCombo = delegate
					{
						PeriodCombo.Items.Clear();
						PeriodCombo.Items.Add(new AddValue("60 Hz (16 ms)",  (0.01667)));
						PeriodCombo.Items.Add(new AddValue("50 Hz (20 ms)",  (0.02)));
						PeriodCombo.Items.Add(new AddValue("100 us",  (0.0001)));
						PeriodCombo.Items.Add(new AddValue("500 us",  (0.0005)));
						PeriodCombo.Items.Add(new AddValue("1 ms",  (0.001)));
						PeriodCombo.Items.Add(new AddValue("10 ms",  (0.01)));
						PeriodCombo.Items.Add(new AddValue("25 ms",  (0.025)));
						PeriodCombo.Items.Add(new AddValue("50 ms",  (0.05)));
						PeriodCombo.Items.Add(new AddValue("65 ms",  (0.065)));
					};
			if (this.InvokeRequired)
			{this.Invoke(InitPerCombo);}
			else
			{InitPerCombo();}
		}
		#endregion

		private void InitializeChannelData()
		{
			ChannelData = new ArrayList();
			PlotList = new ArrayList();
		}
		/// <summary>
		/// Updates the indicators for the receiving device
		/// </summary>
		/// <param name="status"></param>
		public void UpdateDeviceStatus(VALBEZA_E1223Board.DeviceDigital status)
		{
			// Keeps the status for later use and mirrors three of its flags onto the LEDs.
			this.status = status;
			Invoke(new MethodInvoker( delegate
				{			
					MeasuringLED.Value = status.measuring;
					TriggeringLED.Value = status.triggering;
					GatedLED.Value = status.gate;	
				} 
			) );
		}

		/// <summary>
		/// Only flags the request; ChannelReadback turns it into ResetAverage on the next reading
		/// that is not skipped as pending.
		/// </summary>
		public void ClearAverage()
		{
			userCalibration = true;
		}



		#region Debugging
		/// <summary>
		/// Every reading received while buffering is on, kept whole so SavePlotButton_Click can
		/// write it out.
		/// </summary>
		private ArrayList	ChannelData;

		private WaveformPlot[]	Plots;

		private RadioButton[] TriggerSources;
		#endregion

		private VALBEZA_E1223Board.DeviceDigital	status;

		private NumericEdit[]	ChargeBin;
		private NumericEdit[]	Charge;
		private NumericEdit[]	Current;

		/// <summary>
		/// Time in ms of the last display refresh, used by DisplayValues to limit refreshes to one
		/// per 200 ms.
		/// </summary>
		private long		updateTime;
		private int			CapIndex;
		
		
		private int			IntegrationTime = 0;

		#region Private Vars
		private VALBEZA_E1223Board	E1223;

		private DataStream		ds;

		/// <summary>
		/// Exponentially smoothed reading in amps for the single channel, updated in
		/// ChannelReadback.
		/// </summary>
		private double[]	AvgVal;

		private System.Threading.Thread	UpdateThread;
		private System.Threading.Thread	SetupThread;
		private System.Threading.Thread PlotThread;
		/// <summary>
		/// Zero offset in amps subtracted from AvgVal before display; ClearZeroes sets it back to
		/// 0.
		/// </summary>
		private double[]			Zeroes;
		private bool[]				outofranges;
		#endregion


		public override void Initialize()
		{
			base.Initialize();
			// The thread runs UpdateLoop and stops on its own once Shutdown clears update.
			UpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateLoop));
			update = true;
			UpdateThread.Start();
		}

		public override void Shutdown()
		{
			base.Shutdown();
			update = false;
		}

		/// <summary>
		/// overranges must have at least as many entries as Current; each entry turns its display
		/// red when true and lime otherwise.
		/// </summary>
		public void Overrange(bool[] overranges)
		{
			this.Invoke(new MethodInvoker( delegate
				{
					for(int i=0; i<Current.Length; i++)
					{
						if(overranges[i])
						{
							Current[i].ForeColor = Color.Red;
						}
						else
						{
							Current[i].ForeColor = Color.Lime;
						}
					}
				} ) );
		}

		/// <summary>
		/// Status LEDs and range readouts are refreshed for every reading, but averaging, zeroing
		/// and display stop early while the board has a reply pending.
		/// </summary>
		public override void ChannelReadback(object IOData)
		{
			VALBEZA_E1223Board.DeviceDataOut data = (VALBEZA_E1223Board.DeviceDataOut)IOData;
			this.Invoke(new MethodInvoker( delegate()
				{			
					MeasuringLED.Value = data.digital.measuring;
					TriggeringLED.Value = data.digital.triggering;
					GatedLED.Value = data.digital.gate;	

					ActuatorALED.Value = data.digital.actuatorA;
					ActuatorBLED.Value = data.digital.actuatorB;

					string rangeStatus = "";
					if(data.digital.autorange)
					{
						rangeStatus = "auto: ";
					}
					rangeStatus += data.range.ToString();
					
					// The label and readback are written only when the value changed, to avoid
					// redrawing them on every reading.
					if(this.RangeIndexLabel.Text != rangeStatus)
					{
						this.RangeIndexLabel.Text = rangeStatus;
					}
				
					// value.range is null until E1223_DeviceValueIn's data has been read, so the
					// readback waits for it.
					if (this.E1223.value.range != null && 
						this.RangeReadback.Value != this.E1223.value.range[data.range])
					{
						this.RangeReadback.Value = this.E1223.value.range[data.range];
					}
				} ) );
		 
			if (this.E1223.Pending)
				return;
			
			// After ClearAverage sets userCalibration, the next accepted reading reseeds the
			// average and the flag is cleared, so smoothing resumes from that reading.
			if (userCalibration)
			{
                ResetAverage = true;
				userCalibration = false;
			}

			bool buffering=false;
			// DataBufferingLED doubles as the buffering flag, so its value is read on the UI
			// thread.
			this.Invoke(new MethodInvoker( delegate()
				{
					buffering = DataBufferingLED.Value;			
				}
			) );

			if(buffering)
			{
				ChannelData.Add(data);

				// Trims the oldest point before adding, so the plot holds at most 101 points: at
				// 101 one is removed and one added.
				if (PlotList.Count > 100)
				{
					PlotList.RemoveRange(0,1);
				}

				// Overrange readings are plotted as 0.0 so the plot keeps one point per reading.
				if (data.overRange[0])
				{
					PlotList.Add(0.0);
				}
				else
				{
					PlotList.Add((double)data.data[0]);
				}
			}

			this.Invoke(new MethodInvoker( delegate()
				{
					if(ResetAverage)
					{
						AvgVal[0] = data.data[0];
					}
					else
					{
						// Blends each reading into the average with weight 1 - PCTVal; with PCTVal
						// 0.9, an average of 1.0e-9 and a reading of 2.0e-9 give 0.1*2.0e-9 +
						// 0.9*1.0e-9 = 1.1e-9, while PCTVal 0 makes the average equal the reading.
						AvgVal[0] = (1-PCTVal.Value)*data.data[0] + PCTVal.Value*AvgVal[0];
					}

					// The zero is taken from the average after this reading is blended in, so it
					// reflects the chosen averaging.
					if(Zeroing)
					{
						Zeroes[0] = AvgVal[0];
						ZeroedLED.Value = true;
						Zeroing = false;
					}

					// Cleared only after both the reseed and any zero capture used it, so just one
					// reading reseeds.
					if(ResetAverage)
					{
						ResetAverage = false;
					}
				}
				) );

			DisplayValues(data);
		}

		/// <summary>
		/// Skips any call within 200 ms of the last refresh, so a reading at 150 ms is dropped from
		/// the display, though it was already averaged.
		/// </summary>
		public void DisplayValues(VALBEZA_E1223Board.DeviceDataOut data)
		{
			long updateInterval;
			long now = HighResClock.TicksToMs(HighResClock.NowTicks);
			updateInterval = now - updateTime;
			if (updateInterval < 200)
				return;
			updateTime = now;

			this.Invoke(new MethodInvoker( delegate()
				{
					if(data.overRange[0])
					{
						Current1.ForeColor = Color.Red;
						Current1.Value = 999999;
					}
					else
					{
						Current1.ForeColor = Color.Lime;
						// Subtracts the zero and scales to the chosen unit: an average of 2.5e-9 A
						// with a zero of 0.5e-9 A in nA gives (2.0e-9)*1E9 = 2.000.
						Current1.Value = (AvgVal[0] - Zeroes[0])*scaleFactor;
					}

					if(DataBufferingLED.Value && this.PlotCheck.Checked)
					{
						waveformPlot1.PlotY((double[])PlotList.ToArray(typeof(double)));
					}

				}
				) );
			
		}
		/// <summary>
		/// Clears the old zero first so the new one is not taken relative to it; the averaging
		/// combo always sets numZeroSamples to at least 1, so Zeroing is set and the next reading
		/// is captured.
		/// </summary>
		private void ZeroButton_Click(object sender, EventArgs e)
		{
			this.ClearZeroes();

			if(numZeroSamples > 0) 
			{
				Zeroing = true;
			}
			else
			{
				Zeroing = false;
			}
		}
		private void ClearZeroButton_Click(object sender, EventArgs e)
		{
			this.ClearZeroes();
		}
		private void ClearZeroes()
		{
			int i;
			for( i=0; i<1; i++)
			{
				Zeroes[i] = 0;
			}
			ZeroedLED.Value = false;
		}

		/// <summary>
		/// Adds each packet's channel values into Zeroes until numZeroSamplesTaken reaches
		/// numZeroSamples; the check runs once per call, so a large batch can go past that count,
		/// and the next call divides by the count actually taken and resets it.
		/// </summary>
		private void CalculateZero(DataStreamPacket[] data)
		{
			int i;

			if(numZeroSamplesTaken < numZeroSamples)
			{
				for(i=0; i<data.Length; i++)
				{
					for(int ch=0; ch<4; ch++)
					{
						Zeroes[ch] += data[i].data[ch];
					}
					numZeroSamplesTaken++;
				}
			}
			else
			{
				for(i=0; i<4; i++)
				{
					Zeroes[i] = Zeroes[i]/numZeroSamplesTaken;
				}

				Zeroing = false;
				numZeroSamplesTaken = 0;
			}
		}

		/// <summary>
		/// The first three requests fill the range list, the bias maximum and the calibration
		/// display through their reply events before polling starts.
		/// </summary>
		private void UpdateLoop()
		{// initial update of all values
			E1223.GetValue(
				true, 
				PSIMessagePriority.MEDIUM);
			E1223.GetConfiguration(
				true,
				PSIMessagePriority.MEDIUM);
			E1223.GetCalibration(
				0,
				true,
				PSIMessagePriority.MEDIUM);
			while (update)
			{
				System.Threading.Thread.Sleep(1000);
				// Bias is polled only while I/O is enabled, the board is connected and no reply is
				// pending, so polling does not pile up behind outstanding messages.
				if (E1223.sendIO && E1223.Connected && !E1223.Pending)
				{
				    E1223.GetExternalBias(
						true, 
						PSIMessagePriority.LOW);
				}
			}
		}

		private void ExternalBiasIn(VALBEZABoard.ErrorCodes error, float bias)
		{
			Invoke(new MethodInvoker( delegate { ExternalBiasReadback.Value = bias; } ) );
		}

		/// <summary>
		/// Turns the external bias polling in UpdateLoop on or off.
		/// </summary>
		private void IOButton_Click(object sender, EventArgs e)
		{
			E1223.sendIO = !E1223.sendIO;
		}

		private void CalibrateButton_Click(object sender, EventArgs e)
		{
			E1223.Calibrate(
				true, 
				false, 
				PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Same request as Calibrate but with false as its first argument.
		/// </summary>
		private void CalibrationClearButton_Click(object sender, EventArgs e)
		{
			E1223.Calibrate(
				false, 
				false, 
				PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// The cast to short drops the fraction, so 12.7 V is sent as 12.
		/// </summary>
		private void ExternalBias_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(om)
			{return;}
			E1223.SetBias( 
				VALBEZA_E1223Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS,
				(short)ExternalBias.Value,
				false, 
				PSIMessagePriority.HIGH);
		}
		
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

		
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the page's controls, lays them out, adds them to the tab pages and panels of the
		/// base form, and wires their event handlers; the handlers named here must exist in this
		/// class.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_E1223BoardUI));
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
			this.DataGraph = new NationalInstruments.UI.WindowsForms.WaveformGraph();
			this.waveformPlot1 = new NationalInstruments.UI.WaveformPlot();
			this.xAxis1 = new NationalInstruments.UI.XAxis();
			this.yAxis1 = new NationalInstruments.UI.YAxis();
			this.ScalingSelectCombo = new System.Windows.Forms.ComboBox();
			this.groupBox211 = new System.Windows.Forms.GroupBox();
			this.AveragingSelectCombo = new System.Windows.Forms.ComboBox();
			this.ResetAverageButton = new System.Windows.Forms.Button();
			this.DataDisplayGroupBox = new System.Windows.Forms.GroupBox();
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
			this.PlottingButton = new System.Windows.Forms.Button();
			this.StopPlottingButton = new System.Windows.Forms.Button();
			this.ClearPlotButton = new System.Windows.Forms.Button();
			this.SavePlotButton = new System.Windows.Forms.Button();
			this.DataBufferingLabel = new System.Windows.Forms.Label();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.DataBufferingLED = new NationalInstruments.UI.WindowsForms.Led();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.PeriodCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.label41 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox30 = new System.Windows.Forms.GroupBox();
			this.label50 = new System.Windows.Forms.Label();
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
			this.PlotCheck = new System.Windows.Forms.CheckBox();
			this.label30 = new System.Windows.Forms.Label();
			this.ScalingGroup = new System.Windows.Forms.GroupBox();
			this.HoldButton = new System.Windows.Forms.RadioButton();
			this.ScaleAutoRange = new System.Windows.Forms.RadioButton();
			this.ScaleUnitRange = new System.Windows.Forms.RadioButton();
			this.groupBox33 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ActuatorBLED = new NationalInstruments.UI.WindowsForms.Led();
			this.label6 = new System.Windows.Forms.Label();
			this.ActuatorALED = new NationalInstruments.UI.WindowsForms.Led();
			this.label7 = new System.Windows.Forms.Label();
			this.RelayActuatedLED = new NationalInstruments.UI.WindowsForms.Led();
			this.RelayActuatedSwitch = new NationalInstruments.UI.WindowsForms.Switch();
			this.TriggerMessageButton = new System.Windows.Forms.Button();
			this.groupBox2110 = new System.Windows.Forms.GroupBox();
			this.RangeIndexLabel = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.RangeReadback = new NationalInstruments.UI.WindowsForms.NumericEdit();
			this.panel1.SuspendLayout();
			this.PagesTabControl.SuspendLayout();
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
			((System.ComponentModel.ISupportInitialize)(this.Current1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).BeginInit();
			this.panel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGraph)).BeginInit();
			this.groupBox211.SuspendLayout();
			this.DataDisplayGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).BeginInit();
			this.groupBox116.SuspendLayout();
			this.ExternalBiasGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataBufferingLED)).BeginInit();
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
			this.ScalingGroup.SuspendLayout();
			this.groupBox33.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ActuatorALED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RelayActuatedSwitch)).BeginInit();
			this.groupBox2110.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RangeReadback)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.PagesTabControl.Text = "";
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Text = "E1223 Faraday Controller";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.groupBox2110);
			this.MainTabPage.Controls.Add(this.TriggerMessageButton);
			this.MainTabPage.Controls.Add(this.groupBox33);
			this.MainTabPage.Controls.Add(this.ScalingGroup);
			this.MainTabPage.Controls.Add(this.label30);
			this.MainTabPage.Controls.Add(this.PlotCheck);
			this.MainTabPage.Controls.Add(this.GatedLED);
			this.MainTabPage.Controls.Add(this.DataBufferingLED);
			this.MainTabPage.Controls.Add(this.TriggeringLED);
			this.MainTabPage.Controls.Add(this.DataGraph);
			this.MainTabPage.Controls.Add(this.MeasuringLED);
			this.MainTabPage.Controls.Add(this.label54);
			this.MainTabPage.Controls.Add(this.groupBox2115);
			this.MainTabPage.Controls.Add(this.DataBufferingLabel);
			this.MainTabPage.Controls.Add(this.SavePlotButton);
			this.MainTabPage.Controls.Add(this.ClearPlotButton);
			this.MainTabPage.Controls.Add(this.StopPlottingButton);
			this.MainTabPage.Controls.Add(this.PlottingButton);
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
			// Status LEDs
			// 
			this.StatusConnectedLED.Location = new System.Drawing.Point(160, 24);
			this.StatusPendingLED.Location = new System.Drawing.Point(160, 48);
			this.StatusEAVLED.Location = new System.Drawing.Point(160, 72);
			this.StatusQSBLED.Location = new System.Drawing.Point(160, 96);
			this.StatusMAVLED.Location = new System.Drawing.Point(160, 120);
			this.StatusESBLED.Location = new System.Drawing.Point(160, 144);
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
			this.ErrorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ErrorLabel.Size = new System.Drawing.Size(640, 23);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Size = new System.Drawing.Size(200, 408);
			this.StatusQuesTempLED.Location = new System.Drawing.Point(168, 120);
			this.StatusQuesZLED.Location = new System.Drawing.Point(168, 168);
			this.StatusQuesCalLED.Location = new System.Drawing.Point(168, 144);
			this.StatusQuesPowLED.Location = new System.Drawing.Point(168, 96);
			this.StatusQuesTimeLED.Location = new System.Drawing.Point(168, 72);
			this.StatusQuesCurLED.Location = new System.Drawing.Point(168, 48);
			this.StatusQuesVoltLED.Location = new System.Drawing.Point(168, 24);
			this.StatusOperCalLED.Location = new System.Drawing.Point(160, 24);
			this.StatusOperSetLED.Location = new System.Drawing.Point(160, 48);
			this.StatusOperRangLED.Location = new System.Drawing.Point(160, 72);
			this.StatusOperMeasLED.Location = new System.Drawing.Point(160, 96);
			this.StatusOperWFTLED.Location = new System.Drawing.Point(160, 120);
			this.StatusOperSaveLED.Location = new System.Drawing.Point(160, 144);
			this.StatusQuesOverLabel.Location = new System.Drawing.Point(80, 216);
			this.StatusQuesOverLED.Location = new System.Drawing.Point(168, 216);
			this.StatusQuesEEPROMLED.Location = new System.Drawing.Point(168, 192);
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
			this.VoltageLabel.Location = new System.Drawing.Point(96, 24);
			this.WFTLabel.Location = new System.Drawing.Point(16, 120);
			this.MLabel.Location = new System.Drawing.Point(80, 96);
			this.RLabel.Location = new System.Drawing.Point(88, 72);
			this.SLabel.Location = new System.Drawing.Point(88, 48);
			this.CLabel.Location = new System.Drawing.Point(80, 24);
			this.SaveLabel.Location = new System.Drawing.Point(88, 144);
			this.ReadLabel.Location = new System.Drawing.Point(88, 168);
			this.EEPROMLabel.Location = new System.Drawing.Point(88, 192);
			this.ZeroLabel.Location = new System.Drawing.Point(96, 168);
			this.CalLabel.Location = new System.Drawing.Point(88, 144);
			this.TempLabel.Location = new System.Drawing.Point(72, 120);
			this.PowerLabel.Location = new System.Drawing.Point(96, 96);
			this.TimeLabel.Location = new System.Drawing.Point(96, 72);
			this.RQSLabel.Location = new System.Drawing.Point(112, 168);
			this.ESBLabel.Location = new System.Drawing.Point(120, 144);
			this.MAVLabel.Location = new System.Drawing.Point(120, 120);
			this.QSBLabel.Location = new System.Drawing.Point(120, 96);
			this.EAVLabel.Location = new System.Drawing.Point(120, 72);
			this.PendLabel.Location = new System.Drawing.Point(96, 48);
			this.ConnLabel.Location = new System.Drawing.Point(80, 24);
			this.CurrentLabel2.Location = new System.Drawing.Point(96, 48);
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
			this.Current1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Current1.Location = new System.Drawing.Point(64, 53);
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
			this.ExternalBias.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.ExternalBias.Location = new System.Drawing.Point(8, 120);
			this.ExternalBias.Name = "ExternalBias";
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
			this.ExternalBiasReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.ExternalBiasReadback.Location = new System.Drawing.Point(8, 144);
			this.ExternalBiasReadback.Name = "ExternalBiasReadback";
			this.ExternalBiasReadback.Size = new System.Drawing.Size(88, 26);
			this.ExternalBiasReadback.TabIndex = 38;
			this.ExternalBiasReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// DataGraph
			// 
			this.DataGraph.Location = new System.Drawing.Point(72, 16);
			this.DataGraph.Name = "DataGraph";
			this.DataGraph.PlotAreaBorder = NationalInstruments.UI.Border.Solid;
			this.DataGraph.PlotAreaImageAlignment = NationalInstruments.UI.ImageAlignment.TopLeft;
			this.DataGraph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
																						this.waveformPlot1});
			this.DataGraph.Size = new System.Drawing.Size(544, 334);
			this.DataGraph.TabIndex = 6;
			this.DataGraph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
																				 this.xAxis1});
			this.DataGraph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
																				 this.yAxis1});
			// 
			// waveformPlot1
			// 
			this.waveformPlot1.XAxis = this.xAxis1;
			this.waveformPlot1.YAxis = this.yAxis1;
			// 
			// xAxis1
			// 
			this.xAxis1.AutoMinorDivisionFrequency = 5;
			this.xAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
			this.xAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this.xAxis1.MajorDivisions.TickLength = 1F;
			this.xAxis1.MajorDivisions.TickVisible = false;
			this.xAxis1.Range = new NationalInstruments.UI.Range(0, 5);
			// 
			// yAxis1
			// 
			this.yAxis1.MajorDivisions.GridColor = System.Drawing.Color.Silver;
			this.yAxis1.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
			this.yAxis1.MajorDivisions.Interval = 20;
			this.yAxis1.MajorDivisions.LineWidth = 0.5F;
			this.yAxis1.MajorDivisions.TickVisible = false;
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
			this.DataDisplayGroupBox.Controls.Add(this.Current1);
			this.DataDisplayGroupBox.Controls.Add(this.ModeSelectCombo);
			this.DataDisplayGroupBox.Controls.Add(this.ScalingSelectCombo);
			this.DataDisplayGroupBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DataDisplayGroupBox.Location = new System.Drawing.Point(624, 72);
			this.DataDisplayGroupBox.Name = "DataDisplayGroupBox";
			this.DataDisplayGroupBox.Size = new System.Drawing.Size(200, 89);
			this.DataDisplayGroupBox.TabIndex = 7;
			this.DataDisplayGroupBox.TabStop = false;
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
																	"External Triggered",
																	"Message"});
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
			this.ExternalBiasGroup.Location = new System.Drawing.Point(184, 8);
			this.ExternalBiasGroup.Name = "ExternalBiasGroup";
			this.ExternalBiasGroup.Size = new System.Drawing.Size(128, 192);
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
			this.ExternalBiasMax.BackColor = System.Drawing.Color.White;
			this.ExternalBiasMax.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ExternalBiasMax.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
			this.ExternalBiasMax.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.ExternalBiasMax.Location = new System.Drawing.Point(8, 56);
			this.ExternalBiasMax.Name = "ExternalBiasMax";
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
			// PlottingButton
			// 
			this.PlottingButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.PlottingButton.Location = new System.Drawing.Point(639, 382);
			this.PlottingButton.Name = "PlottingButton";
			this.PlottingButton.Size = new System.Drawing.Size(72, 23);
			this.PlottingButton.TabIndex = 7;
			this.PlottingButton.Text = "Start";
			this.PlottingButton.Click += new System.EventHandler(this.PlottingButton_Click);
			// 
			// StopPlottingButton
			// 
			this.StopPlottingButton.Enabled = false;
			this.StopPlottingButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.StopPlottingButton.Location = new System.Drawing.Point(711, 382);
			this.StopPlottingButton.Name = "StopPlottingButton";
			this.StopPlottingButton.Size = new System.Drawing.Size(72, 23);
			this.StopPlottingButton.TabIndex = 9;
			this.StopPlottingButton.Text = "Stop";
			this.StopPlottingButton.Click += new System.EventHandler(this.StopPlottingButton_Click);
			// 
			// ClearPlotButton
			// 
			this.ClearPlotButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ClearPlotButton.Location = new System.Drawing.Point(639, 406);
			this.ClearPlotButton.Name = "ClearPlotButton";
			this.ClearPlotButton.Size = new System.Drawing.Size(72, 24);
			this.ClearPlotButton.TabIndex = 8;
			this.ClearPlotButton.Text = "Clear";
			this.ClearPlotButton.Click += new System.EventHandler(this.ClearPlotButton_Click);
			// 
			// SavePlotButton
			// 
			this.SavePlotButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.SavePlotButton.Location = new System.Drawing.Point(711, 406);
			this.SavePlotButton.Name = "SavePlotButton";
			this.SavePlotButton.Size = new System.Drawing.Size(72, 24);
			this.SavePlotButton.TabIndex = 10;
			this.SavePlotButton.Text = "Save";
			this.SavePlotButton.Click += new System.EventHandler(this.SavePlotButton_Click);
			// 
			// DataBufferingLabel
			// 
			this.DataBufferingLabel.Location = new System.Drawing.Point(639, 358);
			this.DataBufferingLabel.Name = "DataBufferingLabel";
			this.DataBufferingLabel.Size = new System.Drawing.Size(96, 16);
			this.DataBufferingLabel.TabIndex = 58;
			this.DataBufferingLabel.Text = "Data Buffering";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "txt";
			this.saveFileDialog1.Filter = "VALBEZA E1223 Data Files(*.csv)|*.csv";
			this.saveFileDialog1.Title = "Save VALBEZA E1223 Data File";
			// 
			// DataBufferingLED
			// 
			this.DataBufferingLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.DataBufferingLED.Location = new System.Drawing.Point(727, 358);
			this.DataBufferingLED.Name = "DataBufferingLED";
			this.DataBufferingLED.Size = new System.Drawing.Size(24, 24);
			this.DataBufferingLED.TabIndex = 59;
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
			this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(8, 104);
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
			this.PeriodCombo.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.PeriodCombo_UserChangeEvent);
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label41.Location = new System.Drawing.Point(136, 29);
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
			this.groupBox30.Controls.Add(this.label50);
			this.groupBox30.Controls.Add(this.RangeCombo);
			this.groupBox30.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox30.Location = new System.Drawing.Point(8, 32);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(160, 64);
			this.groupBox30.TabIndex = 24;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "Range";
			// 
			// label50
			// 
			this.label50.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label50.Location = new System.Drawing.Point(138, 26);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(16, 24);
			this.label50.TabIndex = 21;
			this.label50.Text = "A";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RangeCombo
			// 
			this.RangeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RangeCombo.Items.AddRange(new object[] {
															"1.000E-012",
															"1.000E-009",
															"1.000E-006"});
			this.RangeCombo.Location = new System.Drawing.Point(8, 24);
			this.RangeCombo.Name = "RangeCombo";
			this.RangeCombo.Size = new System.Drawing.Size(128, 26);
			this.RangeCombo.TabIndex = 29;
			this.RangeCombo.SelectedIndexChanged += new System.EventHandler(this.RangeCombo_SelectedIndexChanged);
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
			this.FallingEdgeRadioButton.Location = new System.Drawing.Point(80, 16);
			this.FallingEdgeRadioButton.Name = "FallingEdgeRadioButton";
			this.FallingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
			this.FallingEdgeRadioButton.TabIndex = 41;
			this.FallingEdgeRadioButton.CheckedChanged += new System.EventHandler(this.FallingEdgeRadioButton_CheckedChanged);
			// 
			// RisingEdgeRadioButton
			// 
			this.RisingEdgeRadioButton.Checked = true;
			this.RisingEdgeRadioButton.Location = new System.Drawing.Point(8, 16);
			this.RisingEdgeRadioButton.Name = "RisingEdgeRadioButton";
			this.RisingEdgeRadioButton.Size = new System.Drawing.Size(56, 40);
			this.RisingEdgeRadioButton.TabIndex = 40;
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
			this.TriggerPointsInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TriggerPointsInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
			this.TriggerPointsInput.UserChangeEvent += new PrivoVan.Screen_Controls.InfiniteUINT32Input.UserChange(this.TriggerPointsInput_UserChangeEvent);
			// 
			// CalibrationRecallButton
			// 
			this.CalibrationRecallButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationRecallButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationRecallButton.Location = new System.Drawing.Point(191, 64);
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
			this.CalibrationSaveButton.Location = new System.Drawing.Point(191, 87);
			this.CalibrationSaveButton.Name = "CalibrationSaveButton";
			this.CalibrationSaveButton.Size = new System.Drawing.Size(88, 24);
			this.CalibrationSaveButton.TabIndex = 61;
			this.CalibrationSaveButton.Text = "Save";
			this.CalibrationSaveButton.Click += new System.EventHandler(this.CalibrationSaveButton_Click);
			// 
			// Cal0
			// 
			this.Cal0.BackColor = System.Drawing.Color.Black;
			this.Cal0.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Cal0.ForeColor = System.Drawing.Color.Lime;
			this.Cal0.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.Cal0.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.Cal0.Location = new System.Drawing.Point(72, 25);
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
			this.panel5.Size = new System.Drawing.Size(288, 425);
			this.panel5.TabIndex = 23;
			// 
			// CalibrationClearButton
			// 
			this.CalibrationClearButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.CalibrationClearButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalibrationClearButton.Location = new System.Drawing.Point(191, 110);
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
			this.CalOffsetGroup.Controls.Add(this.label8);
			this.CalOffsetGroup.Controls.Add(this.Cal0);
			this.CalOffsetGroup.Controls.Add(this.Calibrated0LED);
			this.CalOffsetGroup.Controls.Add(this.label45);
			this.CalOffsetGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CalOffsetGroup.Location = new System.Drawing.Point(8, 211);
			this.CalOffsetGroup.Name = "CalOffsetGroup";
			this.CalOffsetGroup.Size = new System.Drawing.Size(232, 64);
			this.CalOffsetGroup.TabIndex = 9;
			this.CalOffsetGroup.TabStop = false;
			this.CalOffsetGroup.Text = "Offset";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.label45.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.groupBox2113.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.InternalCalSourceRadioButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.InternalCalSourceRadioButton.Location = new System.Drawing.Point(10, 80);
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
			this.CalGainGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
			this.GainCal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GainCal.ForeColor = System.Drawing.Color.Lime;
			this.GainCal.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(5);
			this.GainCal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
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
			this.PCTVal.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Text;
			this.PCTVal.Location = new System.Drawing.Point(757, 3);
			this.PCTVal.Name = "PCTVal";
			this.PCTVal.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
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
			this.label54.Size = new System.Drawing.Size(72, 22);
			this.label54.TabIndex = 67;
			this.label54.Text = "Gated";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PlotCheck
			// 
			this.PlotCheck.Checked = true;
			this.PlotCheck.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PlotCheck.Location = new System.Drawing.Point(770, 358);
			this.PlotCheck.Name = "PlotCheck";
			this.PlotCheck.Size = new System.Drawing.Size(54, 24);
			this.PlotCheck.TabIndex = 68;
			this.PlotCheck.Text = "Plot";
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(8, 16);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(64, 32);
			this.label30.TabIndex = 69;
			this.label30.Text = "Current (A)";
			// 
			// ScalingGroup
			// 
			this.ScalingGroup.Controls.Add(this.HoldButton);
			this.ScalingGroup.Controls.Add(this.ScaleAutoRange);
			this.ScalingGroup.Controls.Add(this.ScaleUnitRange);
			this.ScalingGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ScalingGroup.Location = new System.Drawing.Point(72, 356);
			this.ScalingGroup.Name = "ScalingGroup";
			this.ScalingGroup.Size = new System.Drawing.Size(192, 68);
			this.ScalingGroup.TabIndex = 89;
			this.ScalingGroup.TabStop = false;
			this.ScalingGroup.Text = "Scaling";
			// 
			// HoldButton
			// 
			this.HoldButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HoldButton.Location = new System.Drawing.Point(72, 42);
			this.HoldButton.Name = "HoldButton";
			this.HoldButton.Size = new System.Drawing.Size(56, 22);
			this.HoldButton.TabIndex = 2;
			this.HoldButton.Text = "Hold";
			this.HoldButton.CheckedChanged += new System.EventHandler(this.HoldButton_CheckedChanged);
			// 
			// ScaleAutoRange
			// 
			this.ScaleAutoRange.Checked = true;
			this.ScaleAutoRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ScaleAutoRange.Location = new System.Drawing.Point(118, 19);
			this.ScaleAutoRange.Name = "ScaleAutoRange";
			this.ScaleAutoRange.Size = new System.Drawing.Size(56, 22);
			this.ScaleAutoRange.TabIndex = 1;
			this.ScaleAutoRange.TabStop = true;
			this.ScaleAutoRange.Text = "Auto";
			this.ScaleAutoRange.CheckedChanged += new System.EventHandler(this.ScaleAutoRange_CheckedChanged);
			// 
			// ScaleUnitRange
			// 
			this.ScaleUnitRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ScaleUnitRange.Location = new System.Drawing.Point(18, 19);
			this.ScaleUnitRange.Name = "ScaleUnitRange";
			this.ScaleUnitRange.Size = new System.Drawing.Size(96, 22);
			this.ScaleUnitRange.TabIndex = 0;
			this.ScaleUnitRange.Text = "Unit Range";
			this.ScaleUnitRange.CheckedChanged += new System.EventHandler(this.ScaleUnitRange_CheckedChanged);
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
			this.groupBox33.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox33.Location = new System.Drawing.Point(270, 356);
			this.groupBox33.Name = "groupBox33";
			this.groupBox33.Size = new System.Drawing.Size(260, 68);
			this.groupBox33.TabIndex = 91;
			this.groupBox33.TabStop = false;
			this.groupBox33.Text = "Actuator";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(203, 29);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(32, 16);
			this.label5.TabIndex = 71;
			this.label5.Text = "Out";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ActuatorBLED
			// 
			this.ActuatorBLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ActuatorBLED.Location = new System.Drawing.Point(235, 29);
			this.ActuatorBLED.Name = "ActuatorBLED";
			this.ActuatorBLED.OffColor = System.Drawing.Color.DarkGray;
			this.ActuatorBLED.Size = new System.Drawing.Size(24, 24);
			this.ActuatorBLED.TabIndex = 70;
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(159, 29);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 16);
			this.label6.TabIndex = 69;
			this.label6.Text = "In";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ActuatorALED
			// 
			this.ActuatorALED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.ActuatorALED.Location = new System.Drawing.Point(179, 29);
			this.ActuatorALED.Name = "ActuatorALED";
			this.ActuatorALED.OffColor = System.Drawing.Color.DarkGray;
			this.ActuatorALED.Size = new System.Drawing.Size(24, 24);
			this.ActuatorALED.TabIndex = 65;
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(62, 36);
			this.label7.TabIndex = 64;
			this.label7.Text = "Relay Actuated";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RelayActuatedLED
			// 
			this.RelayActuatedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			this.RelayActuatedLED.Location = new System.Drawing.Point(119, 29);
			this.RelayActuatedLED.Name = "RelayActuatedLED";
			this.RelayActuatedLED.OffColor = System.Drawing.Color.DarkGray;
			this.RelayActuatedLED.Size = new System.Drawing.Size(24, 24);
			this.RelayActuatedLED.TabIndex = 8;
			// 
			// RelayActuatedSwitch
			// 
			this.RelayActuatedSwitch.Location = new System.Drawing.Point(66, 21);
			this.RelayActuatedSwitch.Name = "RelayActuatedSwitch";
			this.RelayActuatedSwitch.Size = new System.Drawing.Size(56, 40);
			this.RelayActuatedSwitch.SwitchStyle = NationalInstruments.UI.SwitchStyle.PushButton3D;
			this.RelayActuatedSwitch.TabIndex = 63;
			this.RelayActuatedSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.RelayActuatedSwitch_StateChanged);
			// 
			// TriggerMessageButton
			// 
			this.TriggerMessageButton.BackColor = System.Drawing.SystemColors.Control;
			this.TriggerMessageButton.Enabled = false;
			this.TriggerMessageButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.TriggerMessageButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TriggerMessageButton.Location = new System.Drawing.Point(539, 364);
			this.TriggerMessageButton.Name = "TriggerMessageButton";
			this.TriggerMessageButton.Size = new System.Drawing.Size(77, 24);
			this.TriggerMessageButton.TabIndex = 92;
			this.TriggerMessageButton.Text = "Trigger";
			this.TriggerMessageButton.UseVisualStyleBackColor = false;
			this.TriggerMessageButton.Click += new System.EventHandler(this.TriggerMessageButton_Click);
			// 
			// groupBox2110
			// 
			this.groupBox2110.Controls.Add(this.RangeIndexLabel);
			this.groupBox2110.Controls.Add(this.label10);
			this.groupBox2110.Controls.Add(this.RangeReadback);
			this.groupBox2110.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2110.Location = new System.Drawing.Point(624, 169);
			this.groupBox2110.Name = "groupBox2110";
			this.groupBox2110.Size = new System.Drawing.Size(200, 58);
			this.groupBox2110.TabIndex = 93;
			this.groupBox2110.TabStop = false;
			this.groupBox2110.Text = "Range";
			// 
			// RangeIndexLabel
			// 
			this.RangeIndexLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangeIndexLabel.Location = new System.Drawing.Point(8, 24);
			this.RangeIndexLabel.Name = "RangeIndexLabel";
			this.RangeIndexLabel.Size = new System.Drawing.Size(64, 24);
			this.RangeIndexLabel.TabIndex = 23;
			this.RangeIndexLabel.Text = "1";
			this.RangeIndexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(179, 24);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(16, 24);
			this.label10.TabIndex = 22;
			this.label10.Text = "A";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RangeReadback
			// 
			this.RangeReadback.BackColor = System.Drawing.Color.Black;
			this.RangeReadback.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RangeReadback.ForeColor = System.Drawing.Color.Lime;
			this.RangeReadback.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(2);
			this.RangeReadback.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
			this.RangeReadback.Location = new System.Drawing.Point(74, 21);
			this.RangeReadback.Name = "RangeReadback";
			this.RangeReadback.Size = new System.Drawing.Size(104, 29);
			this.RangeReadback.TabIndex = 20;
			this.RangeReadback.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// VALBEZA_E1223BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(858, 544);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IDLabelText = "E1223";
			this.Name = "VALBEZA_E1223BoardUI";
			this.Text = "E1223";
			this.panel1.ResumeLayout(false);
			this.PagesTabControl.ResumeLayout(false);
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
			((System.ComponentModel.ISupportInitialize)(this.Current1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MeasuringLED)).EndInit();
			this.panel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ExternalBias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasReadback)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGraph)).EndInit();
			this.groupBox211.ResumeLayout(false);
			this.DataDisplayGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ZeroedLED)).EndInit();
			this.groupBox116.ResumeLayout(false);
			this.ExternalBiasGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ExternalBiasMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TriggeringLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataBufferingLED)).EndInit();
			this.panel2.ResumeLayout(false);
			this.groupBox19.ResumeLayout(false);
			this.groupBox30.ResumeLayout(false);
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
			this.ScalingGroup.ResumeLayout(false);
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

		private void AbortButton_Click(object sender, System.EventArgs e)
		{
			E1223.Abort(
				PSIMessagePriority.HIGH);
		}

		private void InitiateButton_Click(object sender, System.EventArgs e)
		{
			E1223.Initiate(
				PSIMessagePriority.HIGH);
		}

		private void PlotButtons(bool plotting)
		{
			PlottingButton.Enabled = !plotting;
			StopPlottingButton.Enabled = plotting;
		}

		/// <summary>
		/// Turns buffering on by lighting DataBufferingLED, which ChannelReadback and DisplayValues
		/// read as the buffering flag.
		/// </summary>
		private void PlottingButton_Click(object sender, System.EventArgs e)
		{
			DataBufferingLED.Value = true;
			PlotButtons(true);
		}

		private void StopPlottingButton_Click(object sender, System.EventArgs e)
		{
			DataBufferingLED.Value = false;
			PlotButtons(false);
		}

		/// <summary>
		/// Clears the plots and both buffers, so a later save has nothing to write until new
		/// readings arrive.
		/// </summary>
		private void ClearPlotButton_Click(object sender, System.EventArgs e)
		{
			for(int i=0; i<Plots.Length; i++)
			{
				Plots[i].ClearData();
			}
			ChannelData.Clear();
			PlotList.Clear();
		}

		/// <summary>
		/// Writes one line per buffered reading: the value in amps, or "out of range" for an
		/// overrange reading; an empty buffer or a write error is reported through
		/// processException.
		/// </summary>
		private void SavePlotButton_Click(object sender, System.EventArgs e)
		{
			if(ChannelData.Count==0)
			{
				valbezaForm.processException(new BririMexException("Data Buffers Empty"), false);
			}
			else if(System.Windows.Forms.DialogResult.OK == saveFileDialog1.ShowDialog())
			{
				try
				{
					System.IO.StreamWriter writeToFile =
						new System.IO.StreamWriter(saveFileDialog1.FileName);

					for(int i=0; i< ChannelData.Count; i++)
					{
						VALBEZA_E1223Board.DeviceDataOut fileData = (VALBEZA_E1223Board.DeviceDataOut)ChannelData[i];
                        if (fileData.overRange[0])
                        {
                            writeToFile.Write("out of range\n");
                        }
                        else
                        {
                            writeToFile.Write(fileData.data[0].ToString() + "\n");
                        }
					}

					writeToFile.Close();
				}
				catch (System.Exception)
				{
					valbezaForm.processException(new BririMexException("Could not save to file"), false);
				}
			}
		}

		/// <summary>
		/// Relabels the four scaling choices for current or charge and reapplies the scale; the
		/// combo lists only "Current".
		/// </summary>
		private void ModeSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch((string)ModeSelectCombo.SelectedItem)
			{ // only current at this time
				case "Current":
					ScalingSelectCombo.Items[0] = "pA";
					ScalingSelectCombo.Items[1] = "nA";
					ScalingSelectCombo.Items[2] = "uA";
					ScalingSelectCombo.Items[3] = "A";
					break;
				case "Charge":
					ScalingSelectCombo.Items[0] = "pC";
					ScalingSelectCombo.Items[1] = "nC";
					ScalingSelectCombo.Items[2] = "uC";
					ScalingSelectCombo.Items[3] = "C";
					break;
			}
			UpdateScaling();
		}

		private void IOModeSingleRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			E1223.IOMode = VALBEZABoard.IOModes.SINGLE;
		}

		private void IOModeDataStreamRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			E1223.IOMode = VALBEZABoard.IOModes.STREAMING;
		}

		private void CalibrationSaveButton_Click(object sender, System.EventArgs e)
		{
			E1223.SaveCalibration(
				false, 
				PSIMessagePriority.HIGH);
		}

		private void CalibrationRecallButton_Click(object sender, System.EventArgs e)
		{
			E1223.RecallCalibration(
				false, 
				PSIMessagePriority.HIGH);
		}

		private void ExternalBiasMax_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(om)
			{return;}
			E1223.SetBias(
				VALBEZA_E1223Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE,
				(short)ExternalBiasMax.Value,
				false, 
				PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// The switch state is sent at once as the calibration source.
		/// </summary>
		private void CalCurrentSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if(om)
			{return;}
			CalibrateE1223();
		}

		/// <summary>
		/// Sends 0 to turn the calibration current off, 1 for the internal source and 2 for
		/// loopback, the codes E1223_DeviceOutputIn reads back.
		/// </summary>
		private void CalibrateE1223()
		{
			if(CalCurrentSwitch.Value)
			{ // turned on
				if(InternalCalSourceRadioButton.Checked)
				{
					E1223.CalibrationSource(
						1, 
						false, 
						PSIMessagePriority.HIGH);
				}
				else
				{
					E1223.CalibrationSource(
						2, 
						false, 
						PSIMessagePriority.HIGH);
				}
			}
			else
			{
				E1223.CalibrationSource(
					0, 
					false, 
					PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Sets the multiplier DisplayValues uses to turn amps into the chosen unit: 1E12 for pA,
		/// 1E9 for nA, 1E6 for uA and 1 for A, which also switches to scientific format since raw
		/// amps are small.
		/// </summary>
		private void UpdateScaling()
		{
			int i;
			switch(ScalingSelectCombo.SelectedIndex)
			{
				case 0: // pA
					this.scaleFactor = 1E12;
					for(i=0; i<Current.Length; i++)
					{
						Current[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				case 1: // nA
					this.scaleFactor = 1E9;
					for(i=0; i<Current.Length; i++)
					{
						Current[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				case 2: // uA
					this.scaleFactor = 1E6;
					for(i=0; i<Current.Length; i++)
					{
						Current[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				case 3: // A or C
					this.scaleFactor = 1;
					for(i=0; i<Current.Length; i++)
					{
						Current[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
					}
					break;
			}
		}

		/// <summary>
		/// An invalid entry is reported rather than sent.
		/// </summary>
		private void TriggerPointsInput_UserChangeEvent(bool valid)
		{
			if(om)
			{return;}
			if(valid)
			{
				E1223.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
			}
			else
			{
				valbezaForm.processException(new BririMexException("Error formatting number"), false);
			}

		}

		private void TriggerPointsInfiniteButton_Click(object sender, System.EventArgs e)
		{
			TriggerPointsInput.SetInfinite();
		}

		/// <summary>
		/// Combo items are 0-based and board trigger sources 1-based, so "Message" at index 2 is
		/// sent as 3.
		/// </summary>
		private void TriggerSourceCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(om)
			{return;}
			E1223.SetTriggerSource((byte)(TriggerSourceCombo.SelectedIndex + 1), false, PSIMessagePriority.HIGH);
		}

		private void DataClearButton_Click(object sender, System.EventArgs e)
		{
			E1223.SetDataClear(true, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged on every switch; only the one being checked
		/// sends, so each change sends one message.
		/// </summary>
		private void RisingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(om)
			{return;}
			if(RisingEdgeRadioButton.Checked)
			{
				E1223.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
			}
		}

		private void FallingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(om)
			{return;}
			if(FallingEdgeRadioButton.Checked)
			{
				E1223.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
			}
		}

		private void ResetAverageButton_Click(object sender, System.EventArgs e)
		{
            ResetAverage = true;
		}

		/// <summary>
		/// The smoothing weight and zero sample count move together; with weight p an average
		/// follows roughly the last 1/(1 - p) readings, so 0.99 spans about 100.
		/// </summary>
		private void AveragingSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(AveragingSelectCombo.SelectedIndex)
			{
				case 0: // 1x
					PCTVal.Value = 0.0;
					numZeroSamples = 1;
					break;
				case 1: // 10x
					PCTVal.Value = 0.9;
					numZeroSamples = 10;
					break;
				case 2: // 100x
					PCTVal.Value = 0.99;
					numZeroSamples = 100;
					break;
				case 3: // 1000x
					PCTVal.Value = 0.999;
					numZeroSamples = 1000;
					break;
			}
		}

		private void EchoOffButton_Click(object sender, System.EventArgs e)
		{
			E1223.Loop.GetDeviceIDs();
		}

		private void ScalingSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateScaling();
		}

		/// <summary>
		/// "Auto" sends 255 and any other item sends its range index 0 to 15.
		/// </summary>
		private void RangeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(om)
			{return;}
			AddValue choice = (AddValue)RangeCombo.SelectedItem;
			E1223.SetRange((byte)choice.Value, false, PSIMessagePriority.HIGH);
		}

		private void RelayActuatedSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if(om)
			{return;}
			E1223.ActuateRelay(this.RelayActuatedSwitch.Value, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// All preset labels contain "s", so such text takes the preset's value in seconds; any
		/// other text is parsed as seconds, for example "0.005".
		/// </summary>
		private void PeriodCombo_UserChangeEvent()
		{
			if(om)
			{return;}
			float period;
			try
			{
				if(PeriodCombo.Text.IndexOf("s")>=0)
				{
					period = (float)(((AddValue)PeriodCombo.SelectedItem).Value);
				}
				else
				{
					period = System.Convert.ToSingle(PeriodCombo.Text);
				}
			}
			catch(System.Exception)
			{
				valbezaForm.processException(new BririMexException("Error formatting number"), false);
				// The text is reset to the board's period under om so that restoring it does not
				// send another SetPeriod.
				om = true;
				PeriodCombo.Text = string.Format("{0:E3}", E1223.output.period);
				om = false;
				return;
			}
			E1223.SetPeriod(period, false, PSIMessagePriority.HIGH);
		}

		private void ScaleUnitRange_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateUnitRange();
		}

		/// <summary>
		/// Fixes the y axis symmetric about zero at the board's range, so a 1e-6 A range gives
		/// -1e-6 to 1e-6.
		/// </summary>
		private void UpdateUnitRange()
		{ // use the range of the device currently selected
			DataGraph.YAxes[0].Mode = NationalInstruments.UI.AxisMode.Fixed;
			DataGraph.YAxes[0].Range = new NationalInstruments.UI.Range(
				(double)-this.E1223.output.range, (double)this.E1223.output.range);
		}

		private void ScaleAutoRange_CheckedChanged(object sender, System.EventArgs e)
		{
			DataGraph.YAxes[0].Mode = NationalInstruments.UI.AxisMode.AutoScaleLoose;
		}

		/// <summary>
		/// Freezes the y axis at whatever range it shows now.
		/// </summary>
		private void HoldButton_CheckedChanged(object sender, System.EventArgs e)
		{
			DataGraph.YAxes[0].Mode = NationalInstruments.UI.AxisMode.Fixed;
		}

		protected override void SelectText(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.SelectText(sender, e);
		}

		private void TriggerMessageButton_Click(object sender, System.EventArgs e)
		{
			E1223.Loop.TriggerMessage(PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Unchecking this button when Loopback is chosen also fires this handler, so switching
		/// either way resends the source.
		/// </summary>
		private void InternalCalSourceRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(om)
			{return;}
			CalibrateE1223();
		}

		private NationalInstruments.UI.WindowsForms.NumericEdit Current1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel panel2;
		private NationalInstruments.UI.WindowsForms.Switch CalCurrentSwitch;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.GroupBox groupBox116;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox30;
		private System.Windows.Forms.GroupBox groupBox211;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label61;
		private System.Windows.Forms.Label label1144;
		private System.Windows.Forms.Button TriggerPointsInfiniteButton;
		private System.Windows.Forms.Label label51;
		private NationalInstruments.UI.WindowsForms.Led MeasuringLED;
		private System.Windows.Forms.GroupBox DataDisplayGroupBox;	
		private NationalInstruments.UI.WindowsForms.Led TriggeringLED;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button InitiateButton;
		private System.Windows.Forms.Button PlottingButton;
		private System.Windows.Forms.Button StopPlottingButton;
		private NationalInstruments.UI.WindowsForms.WaveformGraph DataGraph;
		private System.Windows.Forms.Button ClearPlotButton;
		private System.Windows.Forms.Button SavePlotButton;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private NationalInstruments.UI.WindowsForms.Led DataBufferingLED;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.GroupBox groupBox2115;
		private NationalInstruments.UI.WindowsForms.Led GatedLED;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.GroupBox CalOffsetGroup;
		private NationalInstruments.UI.WindowsForms.Led CalCurrentLED;
		private System.Windows.Forms.GroupBox CalGainGroup;
		private System.Windows.Forms.GroupBox groupBox2113;
		private System.Windows.Forms.Label TestLabel1;
		private PrivoVan.Screen_Controls.InfiniteUINT32Input TriggerPointsInput;
		private System.Windows.Forms.ComboBox TriggerSourceCombo;
		private System.Windows.Forms.Label DataBufferingLabel;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBias;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasReadback;
		private NationalInstruments.UI.WindowsForms.NumericEdit ExternalBiasMax;
		private System.Windows.Forms.Label ExternalBiasMaxLabel;
		private System.Windows.Forms.Button CalibrationSaveButton;
		private System.Windows.Forms.Button CalibrationRecallButton;
		private System.Windows.Forms.Button CalibrateButton;
		private NationalInstruments.UI.XAxis xAxis1;
		private NationalInstruments.UI.YAxis yAxis1;
		private NationalInstruments.UI.WaveformPlot waveformPlot1;
		private System.Windows.Forms.ComboBox ScalingSelectCombo;
		private PrivoVan.Screen_Controls.valbezaCombo PeriodCombo;
		private PrivoVan.Screen_Controls.valbezaCombo RangeCombo;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox AveragingSelectCombo;
		private NationalInstruments.UI.WindowsForms.NumericEdit GainCal;
		private NationalInstruments.UI.WindowsForms.Led GainLed;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Button ZeroButton;
		private System.Windows.Forms.Button ResetAverageButton;
		private NationalInstruments.UI.WindowsForms.Led ZeroedLED;
		private System.Windows.Forms.Button ClearZeroButton;
		/// <summary>
		/// Rolling list of plotted values kept at no more than 101 points by ChannelReadback.
		/// </summary>
		private System.Collections.ArrayList PlotList;
		private System.Windows.Forms.GroupBox ExternalBiasGroup;
		private System.Windows.Forms.GroupBox groupBox2114;
		private System.Windows.Forms.RadioButton FallingEdgeRadioButton;
		private System.Windows.Forms.RadioButton RisingEdgeRadioButton;
		private System.Windows.Forms.Button AbortButton;
		private System.Windows.Forms.ComboBox ModeSelectCombo;
		/// <summary>
		/// Arrays built in the constructor so DisplayCalibration can index the offset LED and value
		/// by channel.
		/// </summary>
		private NationalInstruments.UI.WindowsForms.Led[] CalibratedLEDs;
		private NationalInstruments.UI.WindowsForms.NumericEdit[] Cals;
        private System.Windows.Forms.RadioButton ExternalCalSourceRadioButton;
		private System.Windows.Forms.RadioButton InternalCalSourceRadioButton;
        private System.Windows.Forms.Label label45;
        private NationalInstruments.UI.WindowsForms.Led Calibrated0LED;
		private NationalInstruments.UI.WindowsForms.NumericEdit Cal0;
		private NationalInstruments.UI.WindowsForms.NumericEdit PCTVal;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox PlotCheck;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.GroupBox ScalingGroup;
		private System.Windows.Forms.RadioButton ScaleUnitRange;
		private System.Windows.Forms.RadioButton ScaleAutoRange;
		private System.Windows.Forms.GroupBox groupBox33;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button TriggerMessageButton;
		private NationalInstruments.UI.WindowsForms.Led ActuatorALED;
		private NationalInstruments.UI.WindowsForms.Led ActuatorBLED;
		private NationalInstruments.UI.WindowsForms.Led RelayActuatedLED;
		private NationalInstruments.UI.WindowsForms.Switch RelayActuatedSwitch;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox2110;
		private System.Windows.Forms.Label RangeIndexLabel;
		private NationalInstruments.UI.WindowsForms.NumericEdit RangeReadback;
		private System.Windows.Forms.RadioButton HoldButton;
		private System.Windows.Forms.Button CalibrationClearButton;

		#region Range Selections

		// references scalefactor to turn amps into correct units
		private double scaleFactor = 1E9;
		#endregion

	}
}
