/*
 * Handles the I3200 board panel's control events and pushes device packets into the form's
 * controls. The button, checkbox and combo handlers update shared state that the data path reads
 * later: Zeroes, channelActive, Bank1, numZeroSamples and PCTVal. The Process* and UpdateMonitors
 * methods run their control updates on the UI thread through Invoke. Several of them set om to
 * true while writing controls and back to false afterwards. ProcessDeviceDataOut reads the mode
 * and averaging factor first, then feeds the sample to Scope, then refreshes the readbacks for
 * whichever half of the channels is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Common;
using PrivoVan;

namespace PrivoVan
{
	public partial class VALBEZA_I3200BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// The stored zero offsets are cleared before zeroing starts. Zeroing is turned on only
		/// when the averaging choice set a positive sample count.
		/// </summary>
		private void ZeroButton_Click(object sender, System.EventArgs e)
		{
			ClearZeroes();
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
			ClearZeroes();
		}

		/// <summary>
		/// Resets the offsets for every channel in both banks, not just the bank on screen, and
		/// turns off the zeroed indicator.
		/// </summary>
		void ClearZeroes()
		{
			for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT; i++)
			{
				Zeroes[i] = 0.0;
			}

			ZeroedLED.Value = false;
		}

		private void ResetAverageButton_Click(object sender, System.EventArgs e)
		{
			ResetAverage = true;
		}

		/// <summary>
		/// Each choice pairs an averaging factor with a zero-sample count that grows tenfold per
		/// step; for example, index 2 gives 0.99 and 100 samples. An index outside 0 to 3 leaves
		/// both values unchanged.
		/// </summary>
		private void AveragingSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (AveragingSelectCombo.SelectedIndex)
			{
				case 0:
					PCTVal.Value = 0.0; numZeroSamples = 1;
					break;
				case 1:
					PCTVal.Value = 0.9; numZeroSamples = 10;
					break;
				case 2:
					PCTVal.Value = 0.99; numZeroSamples = 100;
					break;
				case 3:
					PCTVal.Value = 0.999; numZeroSamples = 1000;
					break;
				default:
					break;
			}
		}

		protected override void SelectText(object sender, MouseEventArgs e)
		{
			base.SelectText(sender, e);
		}

		/// <summary>
		/// AccessibleDescription holds the box's position within the shown bank, and
		/// Convert.ToInt32 throws if it is not numeric. While the second bank is shown, the
		/// position is shifted by half the channel count to reach the real channel.
		/// </summary>
		private void DisplayChannelCheckBox_Click(object sender, System.EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			int channel = Convert.ToInt32(checkBox.AccessibleDescription);

			if (!Bank1)
				channel += VALBEZA_I3200Board.CHANNEL_COUNT / 2;

			channelActive[channel] = checkBox.Checked;
			SetScopeActive();
		}

		private void Connector_CheckedChanged(object sender, System.EventArgs e)
		{
			ConnectorSet();
		}

		/// <summary>
		/// Builds the trigger connector byte. The low nibble picks the connector: 1 is BNC, 2 is
		/// optical, and it stays 1 when neither is checked. Bit 16 or 32 marks a cap on BNC or
		/// optical. A cap on the selected connector is cleared first, so optical with a BNC cap
		/// gives 2 | 16 = 18.
		/// </summary>
		void ConnectorSet()
		{
			if (ConnectorBNC.Checked)
				CapBNC.Checked = false;

			if (ConnectorOptical.Checked)
				CapOptical.Checked = false;

			byte value = 1;

			if (ConnectorBNC.Checked)
				value = 1;
			else if (ConnectorOptical.Checked)
				value = 2;

			if (CapBNC.Checked)
				value |= 16;

			if (CapOptical.Checked)
				value |= 32;

			I3200.SetTriggerConnector(value, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// The checkboxes cover only the visible half, but channelActive spans both banks, so both
		/// loops are needed to select every channel.
		/// </summary>
		private void SelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT / 2; i++)
			{
				DisplayChecks[i].Checked = true;
			}
			for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT; i++)
			{
				channelActive[i] = true;
			}
			SetScopeActive();
		}

		private void SelectNone_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT / 2; i++)
			{
				DisplayChecks[i].Checked = false;
			}
			for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT; i++)
			{
				channelActive[i] = false;
			}
			SetScopeActive();
		}

		private void MessageTrigger_Click(object sender, System.EventArgs e)
		{
			I3200.Loop.TriggerMessage(PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// A null Value marks the "None Available" placeholder that UpdateMonitors adds, so no
		/// board is bound in that case.
		/// </summary>
		private void AvailableM10Combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (AvailableM10Combo.SelectedItem is ComboObject && ((ComboObject)AvailableM10Combo.SelectedItem).Value != null)
			{
				VALBEZA_M10Board m10 = (VALBEZA_M10Board)((ComboObject)AvailableM10Combo.SelectedItem).Value;
				valbeZa_I3200BoardTester1.SetM10(m10);
			}
		}

		private void AvailableB10Combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (AvailableB10Combo.SelectedItem is ComboObject && ((ComboObject)AvailableB10Combo.SelectedItem).Value != null)
			{
				VALBEZA_B10Board b10 = (VALBEZA_B10Board)((ComboObject)AvailableB10Combo.SelectedItem).Value;
				valbeZa_I3200BoardTester1.SetB10(b10);
			}
		}

		/// <summary>
		/// The two cap options exclude each other, so the other one is cleared before the connector
		/// byte is rebuilt.
		/// </summary>
		private void CapBNC_Click(object sender, System.EventArgs e)
		{
			CapOptical.Checked = false;
			ConnectorSet();
		}

		private void CapOptical_Click(object sender, System.EventArgs e)
		{
			CapBNC.Checked = false;
			ConnectorSet();
		}

		/// <summary>
		/// Rebinds the single set of checkboxes to the chosen bank. Labels start from 1 or 17, and
		/// each box's checked state is restored from the matching channelActive entry.
		/// </summary>
		private void CapBank_Checked()
		{
			if(BankSelect1.Checked)
			{
				for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT/2; i ++)
				{
					DisplayChecks[i].Text = (i + 1).ToString();
					DisplayChecks[i].Checked = channelActive[i];
				}
				Bank1 = true;
			}
			else
			{
				for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT/2; i ++)
				{
					DisplayChecks[i].Text = (i + 17).ToString();
					DisplayChecks[i].Checked = channelActive[i + VALBEZA_I3200Board.CHANNEL_COUNT/2];
				}
				Bank1 = false;
			}
			SetScopeActive();
		}

		/// <summary>
		/// Both capacitor combos are refilled from the device's two capacitor values. The gain
		/// selection is saved before Clear, which drops it, and restored afterwards, except during
		/// InitialSetup when the first entry is chosen. The sign of maxExternalHV picks the bias
		/// label: 0 disables the group, and -500 would read "Max (-500V to 0V)".
		/// </summary>
		public void ProcessDeviceValue(VALBEZA_I3200Board.DeviceValue value)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					om = true;

					CapacitorCombo.Items.Clear();
					CapacitorCombo.Items.Add(value.capacitor[0].ToString());
					CapacitorCombo.Items.Add(value.capacitor[1].ToString());

					int capGainIndex = CapGainCombo.SelectedIndex;

					CapGainCombo.Items.Clear();
					CapGainCombo.Items.Add(value.capacitor[0].ToString());
					CapGainCombo.Items.Add(value.capacitor[1].ToString());

					SmallCapGainLabel2.Text = value.capacitor[0].ToString() + "pF";
					BigCapGainLabel2.Text = value.capacitor[1].ToString() + "pF";

					if (InitialSetup)
					{
						CapGainCombo.SelectedIndex = 0;
					}
					else
					{
						CapGainCombo.SelectedIndex = capGainIndex;
					}

					if (value.maxExternalHV == 0)
					{
						ExternalBiasGroup.Enabled = false;
						ExternalBiasMaxLabel.Text = "Feature N/A";
					}
					else if (value.maxExternalHV < 0)
					{
						ExternalBiasGroup.Enabled = true;
						ExternalBiasMaxLabel.Text = "Max (" + value.maxExternalHV.ToString() + "V to 0V)";
					}
					else
					{
						ExternalBiasGroup.Enabled = true;
						ExternalBiasMaxLabel.Text = "Max (0V to " + value.maxExternalHV.ToString() + "V)";
					}

					om = false;
				}
			));
		}

		/// <summary>
		/// The readback fields show the timings of both capacitors. The input fields show only the
		/// timing of the capacitor currently selected, because resetTime and settleTime are indexed
		/// by output.capacitor.
		/// </summary>
		public void ProcessDeviceOutput(VALBEZA_I3200Board.DeviceOutput output)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					om = true;

					ResetTimeReadback0.Value = (double)output.resetTime[0];
					ResetTimeReadback1.Value = (double)output.resetTime[1];
					SettleTimeReadback0.Value = (double)output.settleTime[0];
					SettleTimeReadback1.Value = (double)output.settleTime[1];
					SetupTimeReadback.Value = (double)output.setupTime;
			
					ResetTimeInput.Value = (double)output.resetTime[(int)output.capacitor];
					SettleTimeInput.Value = (double)output.settleTime[(int)output.capacitor];
					SetupTimeInput.Value = (double)output.setupTime;
					// The front switch time is read as a signed byte. A value of 200 becomes -(256
					// - 200) = -56, and values below 128 pass through unchanged.
					Sw1TimeFrontInput.Value = Sw1TimeFrontReadback.Value = output.sw1Time[0] < 128 ? output.sw1Time[0] : -(256 - output.sw1Time[0]);
					Sw1TimeBackInput.Value = Sw1TimeBackReadback.Value = output.sw1Time[1];

					AccumulateCombo.SelectedIndex = (int)output.accumulation;

					SubsamplesInput.Value = (double)output.subSamples;

					CapacitorCombo.SelectedIndex = (int)output.capacitor;

					ExternalBias.Value = (double)output.externalBias;

					// The device numbers trigger sources from 1, while combo indexes start at 0.
					TriggerSourceCombo.SelectedIndex = output.triggerSource - 1;
					if (output.triggerPoints == uint.MaxValue)
						TriggerPointsInput.Text = "INFINITE";
					else
						TriggerPointsInput.Text = output.triggerPoints.ToString();

					// Decodes the layout that ConnectorSet builds. The low nibble (1 or 2) selects
					// BNC or optical, and the high nibble selects the cap; for example, 18 means
					// optical with a BNC cap. If the low nibble is any other value, neither
					// connector radio is changed.
					if ((15 & output.triggerConnector) == 1)
						ConnectorBNC.Checked = true;
					if ((15 & output.triggerConnector) == 2)
						ConnectorOptical.Checked = true;
					CapBNC.Checked = (15 & (output.triggerConnector >> 4)) == 1;
					CapOptical.Checked = (15 & (output.triggerConnector >> 4)) == 2;

					// A source of 0 turns the calibration indicators off and leaves the channel
					// field as it was. Any other value is shown as the channel number.
					if (output.calibrationSource == 0)
					{
						CalCurrentLED.Value = false;
						CalCurrentSwitch.Value = false;
					}
					else
					{
						CalCurrentChannel.Value = (double)output.calibrationSource;
						CalCurrentLED.Value = true;
						CalCurrentSwitch.Value = true;
					}

					// A true polarity means falling-edge triggering.
					RisingEdgeRadioButton.Checked = !output.triggerPolarity;
					FallingEdgeRadioButton.Checked = output.triggerPolarity;

					IntegrationPeriodCombo.Text = string.Format("{0:E3}", (double)output.period);
					RangeCombo.Text = string.Format("{0:E3}", (double)output.range);
					RelayActuatedLED.Value = output.relayActuated;
					RelayActuatedSwitch.Value = output.relayActuated;
					ContinuityLED.Value = output.continuity;
					ContinuitySwitch.Value = output.continuity;

					// The gain combo is left unchanged when the value falls outside 0 to 7.
					if(output.progGain >= 0 && output.progGain < 8) // Possible values are 0 to 7 inclusive
						ProgGainCombo.SelectedIndex = (int)output.progGain;

					SetPlotRange();

					om = false;
				}
			));
		}

		public void ProcessDeviceConfiguration(VALBEZA_I3200Board.DeviceConfiguration configuration)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					om = true;

					ExternalBiasMax.Value = (double)configuration.externalBiasMax;

					om = false;
				}
			));
		}

		public void ProcessDeviceDigital(VALBEZA_I3200Board.DeviceDigital digital)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					TriggeringLED.Value = digital.triggering;
					MeasuringLED.Value = digital.measuring;
					GatedLED.Value = digital.gate;
					ActuatorALED.Value = digital.actuatorA;
					ActuatorBLED.Value = digital.actuatorB;
					FastModeLED.Value = digital.fastmode;
				}
			));
		}

		/// <summary>
		/// The mode text and PCTVal are copied out on the UI thread first. Invoke blocks until the
		/// delegate finishes, so both values are set before the divisor is computed.
		/// </summary>
		public void ProcessDeviceDataOut(VALBEZA_I3200Board.DeviceDataOut data)
		{
			string selectedItem = null;
			double pct = 0;

			this.Invoke(new MethodInvoker(delegate
				{
					selectedItem = (string)ModeSelectCombo.SelectedItem;
					pct = PCTVal.Value;
				}
			));

			double divisor = 1.0;

			// In the "Zeroed Current" mode, the divisor is the Zeroes entry at data.triggerCount
			// divided by the averaging factor. For example, 2.0 / 0.9 ≈ 2.222. In any other mode
			// the divisor stays 1.
			if (selectedItem == "Zeroed Current")
				divisor = Zeroes[data.triggerCount] / pct;

			this.Invoke(new MethodInvoker(delegate
				{
					// An empty scope is first seeded with a time-zero point of all-zero channels
					// and divisor 1, so the real sample has a starting point.
					if (Scope.ChartGraphics.PlotCount == 0)
						Scope.Add(I3200.GetTime(0, 0f), 1.0f, new float[VALBEZA_I3200Board.CHANNEL_COUNT]);
					Scope.Add(I3200.GetTime(data.triggerCount, data.time), (float)divisor, data.data, data.triggerCount, data.overrangeMask);
				}
			));

			// NextBank offsets the device arrays to the half of the channels that the checkboxes
			// currently show.
			int NextBank = 0;
			if (!Bank1)
				NextBank = VALBEZA_I3200Board.CHANNEL_COUNT / 2;

			this.Invoke(new MethodInvoker(delegate
				{
					Time1.Value = data.time;
					for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT / 2; i++)
					{
						// Checked channels show their running average times scaleFactor, in red
						// when overranged and lime otherwise. Unchecked channels are disabled and
						// zeroed, and their average is reset, so re-enabling a channel starts a
						// fresh average.
						if (DisplayChecks[i].Checked)
						{
							CurrentReadbacks[i].Enabled = true;

							if (data.overrange[i + NextBank])
							{
								CurrentReadbacks[i].ForeColor = Color.Red;
							}
							else
							{
								CurrentReadbacks[i].ForeColor = Color.Lime;
							}

							CurrentReadbacks[i].Value = AvgVal[i + NextBank] * scaleFactor;
						}
						else
						{
							CurrentReadbacks[i].Enabled = false;
							CurrentReadbacks[i].Value = 0.0;
							AvgVal[i + NextBank] = 0.0;
						}
					}

					TriggerCount.Value = (double)data.triggerCount;
				}
			));
		}

		/// <summary>
		/// Rebuilds both monitor lists. A null array yields a single "None Available" entry.
		/// Otherwise the tester is bound directly to the first board listed, and index 0 is
		/// selected in each combo.
		/// </summary>
		public void UpdateMonitors(VALBEZABoard[] M10s, VALBEZABoard[] B10s)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					AvailableM10Combo.Items.Clear();
					if (M10s != null)
					{
						for (int i = 0; i < M10s.Length; i++)
						{
							AvailableM10Combo.Items.Add(new ComboObject(M10s[i].Name + " on " + M10s[i].Loop.Name, M10s[i]));
						}

						valbeZa_I3200BoardTester1.SetM10((VALBEZA_M10Board)M10s[0]);
					}
					else
					{
						AvailableM10Combo.Items.Add(new ComboObject("None Available", null));
					}
					AvailableM10Combo.SelectedIndex = 0;

					AvailableB10Combo.Items.Clear();
					if (B10s != null)
					{
						for (int i = 0; i < B10s.Length; i++)
						{
							AvailableB10Combo.Items.Add(new ComboObject(B10s[i].Name + " on " + B10s[i].Loop.Name, B10s[i]));
						}

						valbeZa_I3200BoardTester1.SetB10((VALBEZA_B10Board)B10s[0]);
					}
					else
					{
						AvailableB10Combo.Items.Add(new ComboObject("None Available", null));
					}
					AvailableB10Combo.SelectedIndex = 0;
				}
			));
		}

		public void ProcessBias(float bias)
		{
			this.Invoke(new MethodInvoker(delegate
				{
					ExternalBiasReadback.Value = (double)bias;
				}
			));
		}

		/// <summary>
		/// GainBankSelect1 decides which half of the packed validity and gain arrays fills the
		/// shared LEDs and gain displays. The bank offset is either 0 or half the channel count.
		/// </summary>
		public void ProcessDeviceCalibration(VALBEZA_I3200Board.DeviceCalibrationPacked calibration)
		{
			int bank;

			this.Invoke(new MethodInvoker(delegate
				{
					if (GainBankSelect1.Checked)
					{
						bank = 0;
					}
					else
					{
						bank = VALBEZA_I3200Board.CHANNEL_COUNT / 2;
					}

					for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT / 2; i++)
					{
						CalibratedLEDs[i].Value = calibration.valid[i + bank];
					}

					for (int i = 0; i < VALBEZA_I3200Board.CHANNEL_COUNT / 2; i++)
					{
						CalGains[i].Value = (double)calibration.gain[i + bank];
					}
				}
			));
		}
	}
}
