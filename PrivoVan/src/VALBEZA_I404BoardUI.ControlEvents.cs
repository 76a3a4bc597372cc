/*
 * Connects the I404 board panel's controls to the board in both directions. User events turn
 * control values into I404 setter calls, all sent at high priority, and nested updater classes
 * copy device settings, calibration, status and readbacks back into the controls. The shared om
 * flag links the two: the DeviceValue, DeviceOutput, DeviceConfiguration and RangeList updaters
 * raise it while writing controls, and most handlers that send settings do nothing while it is
 * raised, so a display refresh is not echoed back to the board. UpdateScaling chooses scaleFactor,
 * which ReadbackUpdater applies to the averaged and zeroed channel values. SetupPlot and
 * SetChannelsToDisplay configure the Scope that DataOutUpdater feeds. Each updater holds a ui
 * reference plus the data it applies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GrayIris.Utilities;
using PrivoVan;
using NationalInstruments.UI.WindowsForms;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
	/// <summary>
	/// This is the User Interface for the device driver. 
	/// It creates the panel to display all the essential information, initializes all the important variables, and adds the controls to the panel.     
	/// </summary>
	public partial class VALBEZA_I404BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// Called when the Calibrate button is clicked, triggers I404.Calibration
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CalibrateButton_Click_1(object sender, System.EventArgs e)
		{
			// The om check stops a calibration from starting while an updater is writing the
			// controls.
			if(!om)
			{
				I404.Calibrate(true,false,PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Called when the Abort button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AbortButton_Click(object sender, System.EventArgs e)
		{
			I404.Abort(PSIMessagePriority.HIGH);
		}
		/// <summary>
		/// Called when the Initiate button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InitiateButton_Click(object sender, System.EventArgs e)
		{
			I404.Initiate(PSIMessagePriority.HIGH);
		}


		/// <summary>
		/// Called when there is a change in the ModeSelectCombo. Sets the scale factors for the calculations accordingly.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModeSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only the unit labels of the four scaling entries change here; the index-to-factor
			// mapping in UpdateScaling is the same for current and charge, so "nA" and "nC" both
			// scale by 1e9. A mode string other than these two leaves the labels unchanged.
			switch((string)ModeSelectCombo.SelectedItem)
			{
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
			// The labels are relabelled in place, so the selected index does not change, but
			// scaleFactor and the readback formats are refreshed anyway.
			UpdateScaling();
		}

		/// <summary>
		/// Saves the calibration when the calibration save button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CalibrationSaveButton_Click(object sender, System.EventArgs e)
		{
			I404.SaveCalibration(false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Sets the external bias maximum value when the user enters a value.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ExternalBiasMax_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(!om)
			{
				// The numeric control value is truncated to a short before it is sent with the
				// external-maximum configure code.
				I404.SetBias(VALBEZA_I404Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, (short)ExternalBiasMax.Value, false, PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Switches the calibration from using the calibration current. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CalCurrentSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if(!om)
			{
				// CalCurrentLED mirrors the device's reported calibration source
				// (DeviceOutputUpdater sets it to calibrationSource != 0). The switch therefore
				// acts as a toggle: when the LED shows a source active, channel 0 is sent;
				// otherwise the channel picked in CalCurrentChannel is sent.
				if(CalCurrentLED.Value == true)
				{
					I404.SetCalibrationCurrentChannel(0, false, PSIMessagePriority.HIGH);
				}
				else
				{
					I404.SetCalibrationCurrentChannel((byte)CalCurrentChannel.Value,	false, PSIMessagePriority.HIGH);
				}
			}
		}

		/// <summary>
		/// Sets the scalings for the display when there is a change in ScalingSelectCombo.
		/// </summary>
		private void UpdateScaling()
		{
			// The selected index picks the factor that ReadbackUpdater multiplies raw values by.
			// For example, 2.5e-9 at index 1 shows as 2.5, while at index 3 it stays 2.5e-9 and is
			// shown in scientific format. Indices 0 to 2 use plain three-decimal formatting. Any
			// other index, such as -1 with no selection, leaves scaleFactor and the formats as
			// they were.
			switch(ScalingSelectCombo.SelectedIndex)
			{
				case 0:
					scaleFactor = 1e12;
					for(int i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				case 1:
					scaleFactor = 1e9;
					for(int i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				case 2:
					scaleFactor = 1e6;
					for(int i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				case 3:
					scaleFactor = 1;
					for(int i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
					}
					break;
			}
		}


		/// <summary>
		/// Calls the UpdateScaling function when the user chooses a new scaling mode.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ScalingSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateScaling();
		}

		private void groupBox7_Enter(object sender, System.EventArgs e)
		{

		}

		private void DiagnosticTabPage_Click(object sender, System.EventArgs e)
		{

		}

		private void IntegrationPeriodCombo_UserChangeEvent()
		{
			SetIntegrationPeriod();
		}

		/// <summary>
		/// Reads the period from the combo, rewrites the combo text in normalized exponent form,
		/// then sends the value to the board. Nothing is sent while om is set.
		/// </summary>
		private void SetIntegrationPeriod()
		{
			if(!om)
			{
				float period;

				try
				{
					// An "s" in the text means a list entry with a unit was chosen, so its numeric
					// value is taken from the selected AddValue. Otherwise the typed text is
					// parsed. The rewritten text, such as "1.000E-003" for 0.001, contains no "s",
					// so a later edit goes down the parse path.
					if(IntegrationPeriodCombo.Text.IndexOf("s") >= 0)
					{
						period = (float)((AddValue)IntegrationPeriodCombo.SelectedItem).Value;
					}
					else
					{
						period = Convert.ToSingle(IntegrationPeriodCombo.Text);
					}

					// om is raised around the text write so the change is not treated as a user
					// edit and sent again.
					om = true;
					IntegrationPeriodCombo.Text = string.Format("{0:E3}", period);
					om = false;

				}
				catch(Exception)
				{
					valbezaForm.processException(new BririMexException("Error formatting number"),false);
					om = false;
					return;
				}
				I404.SetIntegrationPeriod(period, false, PSIMessagePriority.HIGH);
			}
		}

		private void RangeCombo_UserChangeEvent()
		{
			SetRange();
		}


		/// <summary>
		/// Works like SetIntegrationPeriod, with "A" marking a list entry that carries a unit. The
		/// E3-formatted text contains no "A", so it is parsed as a plain number next time.
		/// </summary>
		private void SetRange()
		{
			if(!om)
			{
				float range;

				try
				{
					if(RangeCombo.Text.IndexOf("A") >= 0)
					{

						range = (float)((AddValue)RangeCombo.SelectedItem).Value;
					}
					else
					{
						range = Convert.ToSingle(RangeCombo.Text);

					}

					om = true;
					RangeCombo.Text = string.Format("{0:E3}", range);
					om = false;
				}
				catch(Exception)
				{
					valbezaForm.processException(new BririMexException("Error formatting number"),false);
					// clean up
					om = true;
					om = false;
					return;
				}

				I404.SetRange(range, false, PSIMessagePriority.HIGH);
			}
		}


		private void TriggerPointsInput_UserChangeEvent(bool valid)
		{
			if(!om)
			{
				// valid comes from the input control; only a valid count is sent, and an invalid
				// one is reported instead.
				if(valid)
				{
					I404.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
				}
				else
				{
					valbezaForm.processException(new BririMexException("Error formatting number"),false);
				}
			}
		}

		private void TriggerPointsInfiniteButton_Click(object sender, System.EventArgs e)
		{
			if(!om)
			{
				// This changes the input control only. What reaches the board depends on the
				// control's own change event. DeviceOutputUpdater shows uint.MaxValue as
				// "INFINITE".
				TriggerPointsInput.SetInfinite();
			}
		}
   
		private void TriggerSourceCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!om)
			{
				// Maps the combo text to the board's trigger-source code: Internal 1, External
				// Start 2, External Start-Stop 5, External Start Hold 6. Unrecognized text falls
				// back to 1. DeviceOutputUpdater reverses this mapping into combo indices 0 to 3.
				int i = 1;
				switch(TriggerSourceCombo.Text)
				{
					case "Internal":
						i = 1;
						break;
					case "External Start":
						i = 2;
						break;
					case "External Start-Stop":
						i = 5;
						break;
					case "External Start Hold":
						i = 6;
						break;
				}
				I404.SetTriggerSource((byte)i, false, PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Sets the selected capacitor based on which capacitor is chosen in CapacitorCombo box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CapacitorCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!om)
			{
				// The combo index (0 or 1, matching the two capacitor entries the updaters add) is
				// sent directly as the capacitor number.
				I404.SetCapacitor((byte)CapacitorCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
			}
		}
		/// <summary>
		/// Clears the data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataClearButton_Click(object sender, System.EventArgs e)
		{
			I404.SetDataClear(true, false, PSIMessagePriority.HIGH);
		}

        /// <summary>
        /// Sets the up of the ScopePlot
        /// </summary>
        /// <param name="reset"></param>
        private void SetupPlot(bool reset)
        {
            // XY mode uses two strip channels scaled to plus or minus the larger of the X and Y
            // gains. For example, gains of 2 and 5 give a range of -5 to 5. Otherwise four
            // channels are scaled to plus or minus the board's current output range.
            if (_displayXY)
            {
				Scope.Initialize(2, valbezaScope.PlotMode.Strip);

                double temp = Math.Max(XGainVal.Value, YGainVal.Value);
				Scope.SetRange(-temp, temp);
            }
            else
            {
				Scope.Initialize(4, valbezaScope.PlotMode.Strip);

				Scope.SetRange(-I404.output.range, I404.output.range);
            }
            SetChannelsToDisplay();
            // Data is cleared only when reset is requested, so a reconfigure without reset keeps
            // the plotted history.
            if (reset) Scope.ClearData(true); 
        }

        private void SetChannelsToDisplay()
        {
            // In XY mode only channels 0 and 1 follow the X and Y checkboxes, and channels 2 and 3
            // are forced off together with their histograms. In four-channel mode each channel and
            // its histogram follow the matching DisplayChannel checkbox.
            if (_displayXY)
            {
                Scope.SetChannel(0, XValCheck.Checked);
                Scope.SetChannelHistogram(0, XValCheck.Checked);

                Scope.SetChannel(1, YValCheck.Checked);
                Scope.SetChannelHistogram(1, YValCheck.Checked);

                Scope.SetChannel(2, false);
                Scope.SetChannelHistogram(2, false);

                Scope.SetChannel(3, false);
                Scope.SetChannelHistogram(3, false);
            }
            else
            {
                Scope.SetChannel(0, DisplayChannel1CheckBox.Checked);
                Scope.SetChannelHistogram(0, DisplayChannel1CheckBox.Checked);

                Scope.SetChannel(1, DisplayChannel2CheckBox.Checked);
                Scope.SetChannelHistogram(1, DisplayChannel2CheckBox.Checked);

                Scope.SetChannel(2, DisplayChannel3CheckBox.Checked);
                Scope.SetChannelHistogram(2, DisplayChannel3CheckBox.Checked);

                Scope.SetChannel(3, DisplayChannel4CheckBox.Checked);
                Scope.SetChannelHistogram(3, DisplayChannel4CheckBox.Checked);
            }
        }

		private void DisplayChannel1CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
            // SetChannelsToDisplay reads all four checkboxes, so this one handler refreshes every
            // channel, not just channel 1.
            SetChannelsToDisplay();
		}

		/// <summary>
		/// Sets the reset time.
		/// </summary>
		private void SetResetTime()
		{
			// Reset time, settle time and both Sw1 times go out in one message, so a change to any
			// one of them resends all four current control values. The two times are truncated to
			// ushort and the Sw1 values to byte.
			I404.SetResetTime((ushort)ResetTimeInput.Value, (ushort)SettleTimeInput.Value, (byte)Sw1TimeFrontInput.Value, (byte)Sw1TimeBackInput.Value, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Triggers the SetResetTime function when there is a change in the reset time.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ResetTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(!om)
			{
				SetResetTime();
			}
		}

		/// <summary>
		/// Triggers the SetResetTime function when there is a change in the settle time.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SettleTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(!om)
			{
				SetResetTime();
			}
		}

		/// <summary>
		/// Called when there is a change in the setup time.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SetupTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(!om)
			{
				SetResetTime();
			}
		}

		/// <summary>
		/// Sets the gate polarity when the value is changed in the rising edge radio button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RisingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons raise CheckedChanged when the selection moves, so only the button
			// that became checked sends, giving one message per change.
			if(!om && RisingEdgeRadioButton.Checked)
			{
				I404.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
			}
		}
		/// <summary>
		/// Sets the gate polarity when the value is changed in the falling edge radio button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FallingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!om && FallingEdgeRadioButton.Checked)
			{
				I404.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
			}
		}

		/// <summary>
		/// Resets the average to zero.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ResetAverageButton_Click(object sender, System.EventArgs e)
		{
			// Only raises the ResetAverage flag; the averaging itself is reset wherever that flag
			// is consumed.
			ResetAverage = true;
		}

		/// <summary>
		/// Sets the procent of the time for the average to the user defined value.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AveragingSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each averaging choice sets PCTVal and numZeroSamples as a pair: index 1 gives 0.9
			// and 10 samples, index 3 gives 0.999 and 1000 samples. PCTVal is later copied into
			// DataOutUpdater.pct by ReadSettings. An index outside 0 to 3 changes neither value.
			switch(AveragingSelectCombo.SelectedIndex)
			{
				case 0:
					PCTVal.Value = 0;
					numZeroSamples = 1;
					break;
				case 1:
					PCTVal.Value = .9;
					numZeroSamples = 10;
					break;
				case 2:
					PCTVal.Value = .99;
					numZeroSamples = 100;
					break;
				case 3:
					PCTVal.Value = .999;
					numZeroSamples = 1000;
					break;
			}
		}

		private void EchoOffButton_Click(object sender, System.EventArgs e)
		{
			I404.Loop.GetDeviceIDs();
		}

        protected override void SelectText(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.SelectText(sender, e);
        }

		private void TriggerMessageButton_Click(object sender, System.EventArgs e)
		{
			I404.Loop.TriggerMessage(PSIMessagePriority.HIGH);
		}

		private void CalCurrentChannel_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if(!om)
			{
				if(CalCurrentLED.Value == true)
				{
					I404.SetCalibrationCurrentChannel((byte)CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
				}
			}
		}

		private void GraphTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            switch (GraphTabControl.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    break;
            }
		}

		private bool AllPlotsEnabled()
		{
			return true;
		}

		private void ClearCalibrationButton_Click(object sender, System.EventArgs e)
		{
			// userCalibration is set before Calibrate is called with a false first argument, the
			// opposite of the Calibrate button, which passes true.
			userCalibration = true;
			I404.Calibrate(false, false, PSIMessagePriority.HIGH);
		}

		private void XGainVal_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// Both gains are read on each change, so this handler keeps both gain fields current.
			XGain = XGainVal.Value;
			YGain = YGainVal.Value;
			// The ranges are updated only when both gains are non-zero, which avoids a zero-width
			// axis. For example, X=1 and Y=3 give axes 2 of -6 to 6, xAxis3 of -1 to 1 and xAxis4
			// of -3 to 3.
			if (XGain != 0 && YGain != 0)
			{
                double temp = Math.Max(XGain, YGain);
                xAxis2.Range = new NationalInstruments.UI.Range(-temp * 2, temp * 2);
                yAxis2.Range = new NationalInstruments.UI.Range(-temp * 2, temp * 2);
                xAxis3.Range = new NationalInstruments.UI.Range(-XGain, XGain);
                xAxis4.Range = new NationalInstruments.UI.Range(-YGain, YGain);
			}
		}

        private void MessageTrigger_Click(object sender, EventArgs e)
        {
            I404.Loop.TriggerMessage(PSIMessagePriority.HIGH);
        }

		/// <summary>
		/// Applies a DeviceValue snapshot, meaning the capacitor values and the external
		/// high-voltage limit, to the panel. Set ui and value before calling UpdateValue.
		/// </summary>
		private sealed class DeviceValueUpdater
		{
			// Methods
			public DeviceValueUpdater()
			{
			}

			public void UpdateValue()
			{
				// om is raised because clearing and refilling CapacitorCombo would otherwise fire
				// CapacitorCombo_SelectedIndexChanged and send a capacitor selection.
				this.ui.om = true;
				this.ui.CapacitorCombo.Items.Clear();
				this.ui.CapacitorCombo.Items.Add(this.value.capacitor[0].ToString());
				this.ui.CapacitorCombo.Items.Add(this.value.capacitor[1].ToString());
				this.ui.SmallCapGainLabel.Text = this.value.capacitor[0].ToString() + " pF";
				this.ui.BigCapGainLabel.Text = this.value.capacitor[1].ToString() + " pF";
				this.ui.SmallCapGainLabel2.Text = this.value.capacitor[0].ToString() + " pF";
				this.ui.BigCapGainLabel2.Text = this.value.capacitor[1].ToString() + " pF";
				// The sign of maxExternalHV picks the label. Zero disables the external bias
				// controls. A negative limit such as -500 reads "Max (-500V to 0V)", and a
				// positive 500 reads "Max (0V to 500V)".
				if (this.value.maxExternalHV == 0)
				{
					this.ui.ExternalBiasGroup.Enabled = false;
					this.ui.ExternalBiasReadbackFront.Enabled = false;
					this.ui.ExternalBiasMaxLabel.Text = "Feature N/A";
				}
				else if (this.value.maxExternalHV < 0)
				{
					this.ui.ExternalBiasGroup.Enabled = true;
					this.ui.ExternalBiasReadbackFront.Enabled = true;
					this.ui.ExternalBiasMaxLabel.Text = "Max (" + this.value.maxExternalHV.ToString() + "V to 0V)";
				}
				else
				{
					this.ui.ExternalBiasGroup.Enabled = true;
					this.ui.ExternalBiasReadbackFront.Enabled = true;
					this.ui.ExternalBiasMaxLabel.Text = "Max (0V to " + this.value.maxExternalHV.ToString() + "V)";
				}
				this.ui.om = false;
			}

			// Fields
			public VALBEZA_I404BoardUI ui;
			public VALBEZA_I404Board.DeviceValue value;
		}

		/// <summary>
		/// Copies a full DeviceOutput settings snapshot into the input controls and readbacks. Set
		/// ui and output before calling UpdateOutput.
		/// </summary>
		private sealed class DeviceOutputUpdater
		{
			// Methods
			public DeviceOutputUpdater()
			{
			}

			public void UpdateOutput()
			{
				// Every write below would otherwise fire a handler that sends the value straight
				// back to the board.
				this.ui.om = true;

				this.ui.RisingEdgeRadioButton.Checked = this.output.triggerPolarity;
				this.ui.FallingEdgeRadioButton.Checked = !this.output.triggerPolarity;

				this.ui.CalCurrentLED.Value = this.output.calibrationSource != 0;
				if (this.output.calibrationSource > 0)
				{
					this.ui.CalCurrentChannel.Value = this.output.calibrationSource;
				}
				this.ui.CalCurrentSwitch.Value = this.output.calibrationSource != 0;

				this.ui.ResetTimeReadback0.Value = this.output.resetTimeActual[0];
				this.ui.ResetTimeReadback1.Value = this.output.resetTimeActual[1];
				this.ui.SettleTimeReadback0.Value = this.output.settleTime[0];
				this.ui.SettleTimeReadback1.Value = this.output.settleTime[1];
				this.ui.SetupTime.Value = this.output.setupTime;

				// The reset and settle inputs show the entries for the currently selected
				// capacitor, which is used as the array index (0 or 1).
				this.ui.ResetTimeInput.Value = this.output.resetTime[(int)this.output.capacitor];
				this.ui.SettleTimeInput.Value = this.output.settleTime[(int)this.output.capacitor];

				// The front Sw1 byte is read as a signed value: 0 to 127 stay as they are, and 128
				// to 255 become negative, so 250 shows as -(256-250) = -6. The back value is shown
				// unsigned.
				this.ui.Sw1TimeFrontInput.Value = this.ui.Sw1TimeFrontReadback.Value = (this.output.sw1Time[0] < 128) ? this.output.sw1Time[0] : -(256 - this.output.sw1Time[0]);
				this.ui.Sw1TimeBackInput.Value = this.ui.Sw1TimeBackReadback.Value = this.output.sw1Time[1];
				this.ui.ExternalBias.Value = this.output.externalBias;

				// Written in the same E3 form that SetIntegrationPeriod and SetRange produce.
				this.ui.IntegrationPeriodCombo.Text = string.Format("{0:E3}", this.output.period);
				this.ui.RangeCombo.Text = string.Format("{0:E3}", this.output.range);
				this.ui.AveragingCount.Value = this.output.averaging;
				this.ui.Resolution.Value = this.output.resolution;

				// The capacitor list is rebuilt only once the capacitor values are known, then the
				// board's selected capacitor is chosen by index.
				if (this.ui.I404.value.capacitor != null)
				{
					this.ui.CapacitorCombo.Items.Clear();
					this.ui.CapacitorCombo.Items.Add(this.ui.I404.value.capacitor[0].ToString());
					this.ui.CapacitorCombo.Items.Add(this.ui.I404.value.capacitor[1].ToString());
					this.ui.CapacitorCombo.SelectedIndex = (int)this.output.capacitor;
				}
				// InitialSetup is cleared after the first output update.
				if (this.ui.InitialSetup)
				{
					this.ui.ExternalBias.Value = this.output.externalBias;
					this.ui.InitialSetup = false;
				}
				// Reverses the trigger-source mapping in TriggerSourceCombo_SelectedIndexChanged.
				// An unknown code selects index 0 (Internal).
				int triggerSourceIndex = 0;
				switch (this.output.triggerSource)
				{
					case 1:
						triggerSourceIndex = 0;
						break;
					case 2:
						triggerSourceIndex = 1;
						break;
					case 5:
						triggerSourceIndex = 2;
						break;
					case 6:
						triggerSourceIndex = 3;
						break;
				}
				this.ui.TriggerSourceCombo.SelectedIndex = triggerSourceIndex;
                // uint.MaxValue is the infinite trigger-count value and is shown as text rather
                // than as a number.
                if (this.output.triggerPoints == uint.MaxValue)
                {
                    this.ui.TriggerPointsInput.Text = "INFINITE";
                }
                else
                {
                    this.ui.TriggerPointsInput.Text = this.output.triggerPoints.ToString();
                }
				// The monitor number is 1-based and the combo index is 0-based.
				// Monitors_SelectedIndexChanged adds the 1 back when sending.
				this.ui.Monitors.SelectedIndex = this.output.monitor - 1;
				this.ui.PositionMinimum.Value = (double)this.output.positionMinimum;
				this.ui.PositionPolarity.Checked = this.output.positionPolarity != 0;
				
				// Keeps the scope's vertical range matching the board's range on each update.
				// SetupPlot later replaces it with the gain-based range in XY mode.
				this.ui.Scope.SetRange(-this.output.range, this.output.range);

				this.ui.om = false;
			}

			// Fields
			public VALBEZA_I404BoardUI ui;
			public VALBEZA_I404Board.DeviceOutput output;
		}

		/// <summary>
		/// Shows the configured external bias maximum. om is raised so
		/// ExternalBiasMax_AfterChangeValue does not send it back.
		/// </summary>
		private sealed class DeviceConfigurationUpdater
		{
			// Methods
			public DeviceConfigurationUpdater()
			{
			}

			public void UpdateConfiguration()
			{
				this.ui.om = true;
				this.ui.ExternalBiasMax.Value = this.configuration.externalBiasMax;
				this.ui.om = false;
			}

			// Fields
			public VALBEZA_I404BoardUI ui;
			public VALBEZA_I404Board.DeviceConfiguration configuration;
		}

		/// <summary>
		/// Shows the calibration gain table and per-channel valid flags. The first gain index picks
		/// the CalGainCap0_ or CalGainCap1_ row, and the second picks one of four channels. No om
		/// guard is used here because these controls only display values.
		/// </summary>
		private sealed class DeviceCalibrationUpdater
		{
			// Methods
			public DeviceCalibrationUpdater()
			{
			}

			public void UpdateCalibration()
			{
				this.ui.CalGainCap0_0.Value = this.calibration.gain[0,0];
				this.ui.CalGainCap0_1.Value = this.calibration.gain[0,1];
				this.ui.CalGainCap0_2.Value = this.calibration.gain[0,2];
				this.ui.CalGainCap0_3.Value = this.calibration.gain[0,3];
				this.ui.CalGainCap1_0.Value = this.calibration.gain[1,0];
				this.ui.CalGainCap1_1.Value = this.calibration.gain[1,1];
				this.ui.CalGainCap1_2.Value = this.calibration.gain[1,2];
				this.ui.CalGainCap1_3.Value = this.calibration.gain[1,3];
				this.ui.Calibrated0LED.Value = this.calibration.valid[0];
				this.ui.Calibrated1LED.Value = this.calibration.valid[1];
				this.ui.Calibrated2LED.Value = this.calibration.valid[2];
				this.ui.Calibrated3LED.Value = this.calibration.valid[3];
			}

			// Fields
			public VALBEZA_I404BoardUI ui;
			public VALBEZA_I404Board.DeviceCalibration calibration;
		}

		/// <summary>
		/// Fills the M10 and B10 selection combos from the supplied board arrays and hands a board
		/// to the tester control.
		/// </summary>
		private sealed class TestBoardListUpdater
		{
			// Methods
			public TestBoardListUpdater()
			{
			}

			public void UpdateBoardLists()
			{
                this.ui.AvailableM10Combo.Items.Clear();
                // A null array produces a single "None Available" entry with a null value. The
                // selection handlers ignore that entry, so the tester keeps its previous board.
                if (this.M10s != null)
                {
                    for (int i = 0; i < this.M10s.Length; i++)
                    {
                        this.ui.AvailableM10Combo.Items.Add(new ComboObject(this.M10s[i].Name + " on " + this.M10s[i].Loop.Name, this.M10s[i]));
                    }
                    // The first board in the list is handed to the tester, matching the index 0
                    // selected just below.
                    this.ui.valbeZa_I404BoardTester1.SetM10((VALBEZA_M10Board)this.M10s[0]); 
                }
                else
                {
                    this.ui.AvailableM10Combo.Items.Add(new ComboObject("None Available", null));
                }
                this.ui.AvailableM10Combo.SelectedIndex = 0; 

                this.ui.AvailableB10Combo.Items.Clear();
                if (this.B10s != null)
                {
                    for (int i = 0; i < this.B10s.Length; i++)
                    {
                        this.ui.AvailableB10Combo.Items.Add(new ComboObject(this.B10s[i].Name + " on " + this.B10s[i].Loop.Name, this.B10s[i]));
                    }
                    this.ui.valbeZa_I404BoardTester1.SetB10((VALBEZA_B10Board)this.B10s[0]); 
                }
                else
                {
                    this.ui.AvailableB10Combo.Items.Add(new ComboObject("None Available", null));
                }
                this.ui.AvailableB10Combo.SelectedIndex = 0; 
			}

			// Fields
			public VALBEZABoard[] B10s;
			public VALBEZABoard[] M10s;
			public VALBEZA_I404BoardUI ui;
		}

        /// <summary>
        /// Shows the trigger count and the measuring, triggering and gate status lights from a
        /// DeviceDigital snapshot.
        /// </summary>
        private sealed class DeviceDigitalUpdater
        {
            // Methods
            public DeviceDigitalUpdater()
            {
            }

            public void UpdateDigital()
            {
                this.ui.TriggerCount.Value = this.triggerCount;
                this.ui.MeasuringLED.Value = this.digital.measuring;
                this.ui.TriggeringLED.Value = this.digital.triggering;
                this.ui.GatedLED.Value = this.digital.gate;
            }

            // Fields
            public uint triggerCount;
            public VALBEZA_I404BoardUI ui;
            public VALBEZA_I404Board.DeviceDigital digital;
        }

		/// <summary>
		/// Carries one data block from the board to the Scope. ReadSettings snapshots the gain,
		/// mode and percentage controls into fields, and PlotData adds the block as a scope sample.
		/// </summary>
		private sealed class DataOutUpdater
		{
			public VALBEZA_I404Board.DeviceDataOut data;
			public string selectedItem;
			public double pct;
			public float xGain;
			public float yGain;
			public double divisor;
			public VALBEZA_I404BoardUI ui;

			public DataOutUpdater()
			{
			}

            public void ReadSettings()
            {
                xGain = (float)ui.XGainVal.Value;
                yGain = (float)ui.YGainVal.Value;
                selectedItem = (string)ui.ModeSelectCombo.SelectedItem;
                pct = ui.PCTVal.Value;
            }

            public void PlotData()
            {
                // Both branches time-stamp the sample with I404.GetTime using the trigger count
                // and the current period. XY mode plots the position values with a divisor of 1
                // and no overrange mask. Otherwise the channel data is plotted divided by divisor,
                // with the overrange mask passed through.
                if (ui._displayXY)
                {
                    ui.Scope.Add(ui.I404.GetTime(data.triggerCount, ui.I404.output.period),
                        1,
                        data.position,
                        data.triggerCount,
                        0); 
                }
                else
                {
                    ui.Scope.Add(ui.I404.GetTime(data.triggerCount, ui.I404.output.period),
                        (float)divisor,
                        data.data,
                        data.triggerCount,
                        data.overrangeMask); 
                }
            }
		}

		/// <summary>
		/// Refreshes the numeric readouts from the averaged values in ui.AvgVal.
		/// </summary>
		private sealed class ReadbackUpdater
		{
			// Methods
			public ReadbackUpdater()
			{
			}

			public void UpdateReadbacks()
			{
				this.ui.Time1.Value = this.ui.I404.output.period;

				// Only channels whose display checkbox is ticked are shown. For example, AvgVal
				// 3.2e-9 minus a zero of 0.2e-9, times a scaleFactor of 1e9, reads 3.0, in red if
				// that channel is overranged and in lime if not.
				for (int i = 0; i < 4; i++)
				{
					if (this.ui.DisplayChannels[i].Checked == true)
					{
						this.ui.CurrentReadbacks[i].Enabled = true;
						if (this.data.overranges[i])
						{
							this.ui.CurrentReadbacks[i].ForeColor = Color.Red;
						}
						else
						{
							this.ui.CurrentReadbacks[i].ForeColor = Color.Lime;
                        }
                        this.ui.CurrentReadbacks[i].Value = (this.ui.AvgVal[i] - this.ui.Zeroes[i]) * this.ui.scaleFactor;
					}
					else
					{
						this.ui.CurrentReadbacks[i].Enabled = false;
						this.ui.CurrentReadbacks[i].Value = 0.0;
						// A hidden channel shows 0, and its running average is also reset to 0.
						this.ui.AvgVal[i] = 0;
					}
				}
				// AvgVal entries 4 and 5 hold the X and Y values, so the array needs at least six
				// entries.
				this.ui.XValEdit.Value = this.ui.AvgVal[4];
				this.ui.YValEdit.Value = this.ui.AvgVal[5];
			}

			// Fields
			public VALBEZA_I404Board.DeviceDataOut data;
			public VALBEZA_I404BoardUI ui;
		}

		/// <summary>
		/// Rebuilds the range and integration-period lists. om is raised so clearing and refilling
		/// the combos is not taken as a user change.
		/// </summary>
		private sealed class RangeListUpdater
		{
			// Methods
			public RangeListUpdater()
			{
			}

			public void UpdateRanges()
			{
				this.ui.om = true;
				// The range list is built by GetRangeTimeList from CurrentRanges, limited by the
				// minRange and maxRange fields, which must be set first.
				AddValue[] rangeTimeList = this.ui.GetRangeTimeList(this.ui.CurrentRanges, this.minRange, this.maxRange);
				this.ui.RangeCombo.Items.Clear();
				for (int i = 0; i < rangeTimeList.Length; i++)
				{
					this.ui.RangeCombo.Items.Add(rangeTimeList[i]);
				}
				this.ui.om = false;
				
			}

			public void UpdatePeriods()
			{
				this.ui.om = true;
				this.ui.IntegrationPeriodCombo.Items.Clear();
				for (int i = 0; i < this.Periods.Length; i++)
				{
					this.ui.IntegrationPeriodCombo.Items.Add(this.Periods[i]);
				}
				this.ui.om = false;
			}

			// Fields
			public double minRange;
			public double maxRange;
			public AddValue[] Periods;
			public VALBEZA_I404BoardUI ui;
		}

		private sealed class BiasUpdater
		{
			// Methods
			public BiasUpdater()
			{
			}

			public void UpdateBias()
			{
				this.ui.ExternalBiasReadbackFront.Value = this.bias;
				this.ui.ExternalBiasReadback.Value = this.bias;
			}

			// Fields
			public float bias;
			public VALBEZA_I404BoardUI ui;
		}

        private void Sw1TimeFrontInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Unlike the reset and settle handlers, both Sw1 handlers call I404.GetSetup(true)
            // after sending.
            if (om)
            {
                return; 
            }
            SetResetTime();
            I404.GetSetup(true); 
        }

        private void Sw1TimeBackInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om)
            {
                return; 
            }
            SetResetTime();
            I404.GetSetup(true); 
        }

        private void AveragingCount_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // Averaging count and resolution travel in one message, so a change to either
                // resends both current values, each truncated to a byte.
                I404.SetAveraging((byte)AveragingCount.Value, (byte)Resolution.Value, false, PSIMessagePriority.HIGH); 
            }
            
        }

        private void Resolution_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                I404.SetAveraging((byte)AveragingCount.Value, (byte)Resolution.Value, false, PSIMessagePriority.HIGH); 
            }
        }

        private void Monitors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // Adds 1 to turn the 0-based combo index into the 1-based monitor number that
                // DeviceOutputUpdater subtracts 1 from.
                I404.SetMonitor((byte)(Monitors.SelectedIndex + 1), false, PSIMessagePriority.HIGH);
            }
        }

        private void PositionPolarity_CheckedChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // The minimum and polarity travel in one message, so both position handlers send
                // both values. A checked polarity is sent as 0x0f and an unchecked one as 0.
                // DeviceOutputUpdater treats any non-zero value as checked.
                I404.SetPosition((ushort)PositionMinimum.Value, (byte)(PositionPolarity.Checked ? 0x0f : 0), false, PSIMessagePriority.HIGH);
            }
        }

        private void PositionMinimum_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                I404.SetPosition((ushort)PositionMinimum.Value, (byte)(PositionPolarity.Checked ? 0x0f : 0), false, PSIMessagePriority.HIGH);
            }
        }

        private void AvailableM10Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real board entry is passed to the tester. The "None Available" entry has a
            // null value and is skipped.
            if ((AvailableM10Combo.SelectedItem is ComboObject) && (((ComboObject)AvailableM10Combo.SelectedItem).Value != null))
            {
                VALBEZA_M10Board board = (VALBEZA_M10Board)((ComboObject)AvailableM10Combo.SelectedItem).Value;
                valbeZa_I404BoardTester1.SetM10(board); 
            }
        }

        private void AvailableB10Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((AvailableB10Combo.SelectedItem is ComboObject) && (((ComboObject)AvailableB10Combo.SelectedItem).Value != null))
            {
                VALBEZA_B10Board board = (VALBEZA_B10Board)((ComboObject)AvailableB10Combo.SelectedItem).Value;
                valbeZa_I404BoardTester1.SetB10(board); 
            }
        }

        private void valbeZa_I404BoardTester1_Load(object sender, EventArgs e)
        {

        }

		protected override void board_InitiateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			// When the board reports an initiate, the plotted data is cleared and the board's last
			// trigger count is reset to 0.
			Scope.ClearData(true);
			I404._triggerCountLast=0;
		}

		private void CalibrationDefaultsButton_Click(object sender, EventArgs e)
		{
			I404.RecallCalibration(false, PSIMessagePriority.HIGH);
		}
	}
}
