#define supportSCPI
#define supportScanComplete
#undef simulateCapacityCal
#define alwaysRecalibrateCheckBox

using System;
using System.Collections;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
	public partial class VALBEZA_I400BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// Calculates the zeroes for the autocalibration procedure.
		/// </summary>
		/// <param name="data">packet received from VALBEZA</param>
		private void CalculateZero(DataStreamPacket[] data)
		{
			if (numZeroSamplesTaken < numZeroSamples) // keep calibrating
			{
				for (int i = 0; i < data.Length; i++)
				{
					for (int j = 0; j < 4; j++)
						Zeroes[j] += data[i].data[j];
					// The count goes up once per packet, not once per channel value. The check
					// above runs only when a batch arrives, so the total can overshoot
					// numZeroSamples by up to one batch less a packet.
					numZeroSamplesTaken++;
				}
			}
			else // stop and average out zeroes
			{
				// Averaging happens on the first call after enough samples are in, and that call's
				// data is ignored. numZeroSamplesTaken is above zero here unless numZeroSamples is
				// zero or less. Zeroes is not cleared here, so it must be reset before the next
				// zeroing run.
				for (int i = 0; i < 4; i++)
					Zeroes[i] = Zeroes[i] / numZeroSamplesTaken;
				Zeroing = false;
				numZeroSamplesTaken = 0;
			}
		}

		// Allowed range and time values for I400 system (fixed, not taken from board)

		/// <summary>
		/// Initializes the list of all current ranges.
		/// </summary>
		private void InitializeCurrentRanges()
		{
			// The entries must stay in ascending order with no gaps, because GetRangeTimeList
			// copies a contiguous slice between the two nearest matches.
			CurrentRanges = new ArrayList();
			CurrentRanges.Add(new AddValue("1 pA", 1e-12));
			CurrentRanges.Add(new AddValue("10 pA", 1e-11));
			CurrentRanges.Add(new AddValue("100 pA", 1e-10));
			CurrentRanges.Add(new AddValue("1 nA", 1e-9));
			CurrentRanges.Add(new AddValue("10 nA", 1e-8));
			CurrentRanges.Add(new AddValue("100 nA", 1e-7));
			CurrentRanges.Add(new AddValue("1 uA", 1e-6));
			CurrentRanges.Add(new AddValue("10 uA", 1e-5));
			CurrentRanges.Add(new AddValue("100 uA", 1e-4));
			CurrentRanges.Add(new AddValue("1 mA", 1e-3));
			CurrentRanges.Add(new AddValue("10 mA", 1e-2));
			CurrentRanges.Add(new AddValue("100 mA", .1));
			CurrentRanges.Add(new AddValue("1 A", 1.0));
			CurrentRanges.Add(new AddValue("10 A", 10.0));
			CurrentRanges.Add(new AddValue("100 A", 100.0));
		}

		/// <summary>
		/// Initializes the list of all current times.
		/// </summary>
		private void InitializeCurrentTimes()
		{
			// This has the same ordering rule as CurrentRanges. Periods are picked by seconds, so
			// min and max must be in seconds.
			CurrentTimes = new ArrayList();
			CurrentTimes.Add(new AddValue("1 ps", 1e-12));
			CurrentTimes.Add(new AddValue("10 ps", 1e-11));
			CurrentTimes.Add(new AddValue("100 ps", 1e-10));
			CurrentTimes.Add(new AddValue("1 ns", 1e-9));
			CurrentTimes.Add(new AddValue("10 ns", 1e-8));
			CurrentTimes.Add(new AddValue("100 ns", 1e-7));
			CurrentTimes.Add(new AddValue("1 us", 1e-6));
			CurrentTimes.Add(new AddValue("10 us", 1e-5));
			CurrentTimes.Add(new AddValue("100 us", 1e-4));
			CurrentTimes.Add(new AddValue("1 ms", 1e-3));
			CurrentTimes.Add(new AddValue("10 ms", 1e-2));
			CurrentTimes.Add(new AddValue("100 ms", .1));
			CurrentTimes.Add(new AddValue("1 s", 1.0));
			CurrentTimes.Add(new AddValue("10 s", 10.0));
			CurrentTimes.Add(new AddValue("100 s", 100.0));
		}

		// Helper function for calculating range and time string lists.

		/// <summary>
		/// Create a list of time and range strings bound by a minimum and maximum.
		/// </summary>
		/// <param name="List">List of all time or range values</param>
		/// <param name="min">Minimum value this UI control allows</param>
		/// <param name="max">Maximum value this UI control allows</param>
		/// <returns>Array of time or range values bounded by min and max</returns>
		private AddValue[] GetRangeTimeList(ArrayList List, double min, double max)
		{
			// find indexes of closest range/time values
			int iMin = 0;
			int iMax = 0;
			double minD = Double.MaxValue;
			double maxD = Double.MaxValue;
			for (int i = 0; i < List.Count; i++)
			{
				// Distance is absolute, not logarithmic, so a value between two decades snaps to
				// the nearer one on a linear scale, which is usually the upper one. For example,
				// 4e-9 lies nearer 1e-8 than 1e-9. A tie keeps the earlier, smaller entry because
				// the test is strict.
				if (Math.Abs(((AddValue)List[i]).Value - min) < minD)
				{
					minD = Math.Abs(((AddValue)List[i]).Value - min);
					iMin = i;
				}
				if (Math.Abs(((AddValue)List[i]).Value - max) < maxD)
				{
					maxD = Math.Abs(((AddValue)List[i]).Value - max);
					iMax = i;
				}
			}

			// get range strings bounded by min/max range board allows
			AddValue[] AllRanges = (AddValue[]) List.ToArray((new AddValue("", 0)).GetType());
			// Both indexes are nearest matches in a list sorted in ascending order, so iMax >=
			// iMin whenever max >= min. For example, min 1e-9 and max 1e-4 give iMin 3 and iMax 8,
			// so six entries are returned.
			AddValue[] Ranges = new AddValue[iMax - iMin + 1];
			Array.Copy(AllRanges, iMin, Ranges, 0, Ranges.Length);
			return Ranges;
		}

		/// <summary>
		/// The selectable ranges and periods are the items of the range and period combos. om is
		/// raised while they are refilled, so no command goes out.
		/// </summary>
		private AddValue[] Ranges
		{
			set { om = true; RangeCombo.Items.Clear(); RangeCombo.Items.AddRange(value); om = false; }
		}

		private AddValue[] Periods
		{
			set { om = true; IntegrationPeriodCombo.Items.Clear(); IntegrationPeriodCombo.Items.AddRange(value); om = false; }
		}

		// Generate the ranges that can be selected using the GUI
		/// <summary>
		/// Generates the ranges and times that are selectable in this UI control.
		/// </summary>
		private void GenerateSelectableRanges()
		{
			// No capacitor values known yet? Request them from the board.
			if (I400.value.capacitor == null)
			{
				// The values requested here arrive later, and the lists are built on a later call
				// once capacitor is filled in. Until then, Ranges and Periods keep their earlier
				// contents.
				I400.GetValue(true, PSIMessagePriority.MEDIUM);
				I400.GetOutput(true, PSIMessagePriority.MEDIUM);
			}
			else
			{
				// Get specific capacitor being used
				int cap = (int) I400.value.capacitor[(int)I400.output.capacitor]; // user bound to it!!
				// Get ranges between time constant and max range (100nA)
				double minRange = cap * 1.0e-12;
				double maxRange = cap * 1.0e-7;
				// Ranges and Periods are set on the UI thread, since their setters may touch
				// controls. GetRangeTimeList itself does no UI work, so periods is computed first.
				this.Invoke((System.Windows.Forms.MethodInvoker) delegate
				{
					Ranges = GetRangeTimeList(CurrentRanges, minRange, maxRange);
				});
				// Get periods between time constant * 1e-5 and time constant
				double minPeriod = cap * 1.0e-5;
				double maxPeriod = cap;
				AddValue[] periods = GetRangeTimeList(CurrentTimes, minPeriod, maxPeriod);
				this.Invoke((System.Windows.Forms.MethodInvoker) delegate
				{
					Periods = periods;
				});
			}
		}

		// Connect from the BoardControlUI to the main computer application.

		/// <summary>
		/// Start data acquisition from VALBEZA.
		/// </summary>
		/// <param name="connection">Connection parameters to VALBEZA.</param>
		override public void ConnectIn(VALBEZABoard.PSI_CONNECT connection)
		{
			// connect to the board [note: unlike the P253 control libraries, this base class method scales everything]
			base.ConnectIn(connection);

			// Get all capacitor, range and period settings
			this.Invoke((System.Windows.Forms.MethodInvoker) delegate
			{
				// This runs inside Invoke on the UI thread, and GenerateSelectableRanges calls
				// Invoke again. Invoke from the owning thread runs the delegate directly rather
				// than deadlocking.
				GenerateSelectableRanges();
			});
		}

		#region Update Methods for Board to Upate GUI Values.

		/// <summary>
		/// Update the VALBEZA temperature on the UI.
		/// </summary>
		/// <param name="errorCode">Error in communication with VALBEZA.</param>
		/// <param name="temperature">VALBEZA Temperature</param>
		public void UpdateTemperature(VALBEZABoard.ErrorCodes errorCode, float temperature)
		{
			// Send temperature update to GUI controls
			this.Invoke((System.Windows.Forms.MethodInvoker) delegate
			{
				Temperature.Value = temperature;
			});
		}
		
		/// <summary>
		/// Update the pressure on the UI.
		/// </summary>
		/// <param name="errorCode">Error in communication with VALBEZA board.</param>
		/// <param name="pressure">Pressure of VALBEZA.</param>
		public void UpdatePressure(VALBEZABoard.ErrorCodes errorCode, float pressure)
		{
			// Send pressure update to GUI controls
			this.Invoke((System.Windows.Forms.MethodInvoker) delegate
			{
				Pressure.Value = pressure;
			});
		}

		/// <summary>
		/// Update the detected voltage on the UI.
		/// </summary>
		/// <param name="errorCode">Error in communication with the VALBEZA.</param>
		/// <param name="voltage">Voltage detected.</param>
		public void UpdateMonitorVoltage(VALBEZABoard.ErrorCodes errorCode, float voltage)
		{
			// Send voltage update to GUI controls
			this.Invoke((System.Windows.Forms.MethodInvoker) delegate
			{
				MonitorVoltage.Value = voltage;
			});
		}

		/// <summary>
		/// Update the Signal Bias on the GUI
		/// </summary>
		/// <param name="errorCode">Error in communication with VALBEZA.</param>
		/// <param name="bias">VALBEZA signal bias</param>
		public void UpdateSignalBias(VALBEZABoard.ErrorCodes errorCode, float bias)
		{
			this.Invoke((System.Windows.Forms.MethodInvoker) delegate
			{
				SignalBiasReadback.Value = SignalBiasReadbackFront.Value = bias;
				// Set om before assigning Value, because the assignment raises AfterChangeValue
				// synchronously and the handler checks om to skip sending the bias back to the
				// board.
				om = true;
				SignalBias.Value = bias;
				om = false;
			});
		}

		/// <summary>
		/// Update the External Bias on the GUI
		/// </summary>
		/// <param name="errorCode">Error in communication with VALBEZA.</param>
		/// <param name="bias">VALBEZA external bias</param>
		public void UpdateExternalBias(VALBEZABoard.ErrorCodes errorCode, float bias)
		{
			this.Invoke((System.Windows.Forms.MethodInvoker) delegate
			{
				ExternalBiasReadback.Value = ExternalBiasReadbackFront.Value = bias;
				om = true;
				ExternalBias.Value = bias;
				om = false;
			});
		}

		#endregion

		#region GUI Events Handlers to VALBEZA Methods

		/// <summary>
		/// Send VALBEZA Status Codes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void IOButton_Click(object sender, System.EventArgs e)
		{
			// Send to the VALBEZA an instruction to start sending IO status codes (or stop if already doing so)
			I400.sendIO = !I400.sendIO;
		}

		/// <summary>
		/// Calibrate the VALBEZA
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CalibrateButton_Click(object sender, System.EventArgs e)
		{
			// Calibrate from the internal or the external source
			if (InternalCalSourceRadioButton.Checked)
				I400.Calibrate(true, false, PSIMessagePriority.HIGH);
			else
				I400.CalibrateExternal(CalChannelSelected, (float) ChannelCalibrationCurrentEdit.Value, false, PSIMessagePriority.HIGH);

			// Set flag to let GUI know this came from the GUI (from the end user)
			userCalibration = true;
		}
		#endregion

		#region Routines to Convert GUI Values to Correct Control Settings.

		private void SignalBias_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// om is raised by UpdateSignalBias and UpdateExternalBias around their own writes to
			// the bias controls, so a value coming from the board is shown without being sent
			// straight back to it. Only a change made by the user reaches SetBias.
			if (!om) // not originating message
				I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALVOLTS, (short) SignalBias.Value, false, PSIMessagePriority.HIGH);
		}

		private void ExternalBias_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// Same guard as the signal bias. The value is cast to short, so any fractional part of
			// the volts is dropped before sending.
			if (!om) // not originating message
				I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, (short) ExternalBias.Value, false, PSIMessagePriority.HIGH);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
