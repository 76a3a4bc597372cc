/*
 * Turns user actions on the board's form into commands on the I400 board object, each sent at high
 * priority. Most handlers do nothing while om is set, and SetIntegrationPeriod and SetRange set om
 * themselves while they rewrite combo text. The rest only change local display state: the scale
 * factor and readback format, averaging settings, plot axis ranges, channel and plot visibility,
 * and which calibration controls are enabled. Unit labels, scaling and axis ranges depend on one
 * another, so those handlers call UpdateScaling or recompute values from several controls at once.
 */
namespace PrivoVan
{
	using System;
	using System.Windows.Forms;
 
	public partial class VALBEZA_I400BoardUI : VALBEZABoardUI
	{
		/// <summary>
		/// Runs a calibration with true as its first argument. ClearCalibrationButton_Click passes
		/// false instead and does not check om.
		/// </summary>
		private void CalibrateButton_Click_1(object sender, System.EventArgs e) 
		{
			if (!om)
				I400.Calibrate(true, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// The radio button decides both the command and the userCalibration flag. Factory defaults
		/// clear the flag, and recalling the stored calibration sets it.
		/// </summary>
		private void CalibrationDefaultsButton_Click_1(object sender, System.EventArgs e) 
		{
			if (!om)
			{
				if (this.FactoryCalRadio.Checked)
				{
					I400.CalibrateFactory(false, PSIMessagePriority.HIGH);
					userCalibration = false;
				}
				else
				{
					I400.RecallCalibration(false, PSIMessagePriority.HIGH);
					userCalibration = true;
				}
			}
		}

		private void AbortButton_Click(object sender, System.EventArgs e) 
		{
			I400.Abort(PSIMessagePriority.HIGH);
		}

		private void InitiateButton_Click(object sender, System.EventArgs e) 
		{
			
			I400.Initiate(PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Relabels the four scaling entries in place, so the scaling index stays where it was and
		/// only the unit text changes. A mode other than these two leaves the labels alone.
		/// UpdateScaling then recomputes the factor from the current index.
		/// </summary>
		private void ModeSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			string mode;

			mode = (string)ModeSelectCombo.SelectedItem;

			switch (mode)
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
			UpdateScaling();
		}

		private void CalibrationSaveButton_Click(object sender, System.EventArgs e) 
		{
			I400.SaveCalibration(this.FactoryCalRadio.Checked, false, PSIMessagePriority.HIGH);
		}

		private void ExternalBiasMax_AfterChangeValue(object sender, 
			NationalInstruments.UI.AfterChangeNumericValueEventArgs e) 
		{
			if (!om)
				I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, 
					(short)(ExternalBiasMax.Value), false, PSIMessagePriority.HIGH);
		}

		private void SignalBiasMax_AfterChangeValue(object sender, 
			NationalInstruments.UI.AfterChangeNumericValueEventArgs e) 
		{
			if (!om)
				I400.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALMAXVALUE,
					(short)(SignalBiasMax.Value), false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// With CalCurrentLED on, channel 0 is sent. Otherwise the value of CalCurrentChannel is
		/// sent.
		/// </summary>
		private void CalCurrentSwitch_StateChanged(object sender, 
			NationalInstruments.UI.ActionEventArgs e) 
		{
			if (!om)
			{
				if (CalCurrentLED.Value)
				{
					I400.SetCalibrationCurrentChannel(0, false, PSIMessagePriority.HIGH);
				}
				else
				{
					I400.SetCalibrationCurrentChannel((byte)CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
				}
			}
		}

		/// <summary>
		/// Index 0 to 3 maps to a factor of 1E12, 1E9, 1E6 or 1. For example, index 1, labelled nA
		/// or nC, stores 1E9. The first three show readbacks with three decimals, and the last one
		/// switches them to scientific format. With no selection, index -1, nothing changes.
		/// </summary>
		private void UpdateScaling()
		{
			int i;

			switch (ScalingSelectCombo.SelectedIndex)
			{
				case 0:
				{
					scaleFactor = 1E12;
					for (i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				}
				case 1:
				{
					scaleFactor = 1E9;
					for (i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				}
				case 2:
				{
					scaleFactor = 1E6;
					for (i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
					}
					break;
				}
				case 3:  
				{
					scaleFactor = 1.0F;
					for (i = 0; i < CurrentReadbacks.Length; i++)
					{
						CurrentReadbacks[i].FormatMode = NationalInstruments.UI.NumericFormatMode.CreateScientificMode(3);
					}
					break;
				}
			}
		}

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
		/// A text containing "s" is taken as a listed entry, and its AddValue supplies the number.
		/// Any other text is parsed as typed. The text is then rewritten in E3 form, so 0.001
		/// becomes "1.000E-003". om is held true during that rewrite so the change is ignored. Any
		/// failure while reading or parsing is reported, and the method returns without sending
		/// anything.
		/// </summary>
		private void SetIntegrationPeriod()
		{
			if (!om)
			{
				float period;

				try
				{
					if (IntegrationPeriodCombo.Text.IndexOf("s") >= 0)
						period = (float) ((AddValue) IntegrationPeriodCombo.SelectedItem).Value;		   
					else
						period = Convert.ToSingle(IntegrationPeriodCombo.Text);

					//with combo boxes editable you need to make sure the formatting is correct
					om = true;
					IntegrationPeriodCombo.Text = String.Format("{0:E3}", period);
					om = false;
				}
				catch
				{
					valbezaForm.processException(new BririMexException("Error formatting number"), false);
					om = false;
					return;
				}
			
				I400.SetIntegrationPeriod(period, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
			}
		}

		private void RangeCombo_UserChangeEvent()
		{
			SetRange();
		}

		/// <summary>
		/// Follows the same steps as SetIntegrationPeriod, except that an entry from the list is
		/// recognised by an "A" in its text.
		/// </summary>
		private void SetRange()
		{
			if (!om)
			{
				float range;

				try
				{
					if (RangeCombo.Text.IndexOf("A") >= 0)
						range = (float) ((AddValue) RangeCombo.SelectedItem).Value;		   
					else
						range = Convert.ToSingle(RangeCombo.Text);

					//with combo boxes editable you need to make sure the formatting is correct
					om = true;
					RangeCombo.Text = String.Format("{0:E3}", range);
					om = false;
				}
				catch
				{
					valbezaForm.processException(new BririMexException("Error formatting number"), false);
					om = true;
					om = false;
					return;
				}

			    I400.SetRange(range, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);

			}
		}

		private void TriggerPointsInput_UserChangeEvent(bool valid)
		{
			if (!om)
			{
				if (valid)
					I400.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
				else
					valbezaForm.processException(new BririMexException("Error formatting number"), false);	
			}
		}

		private void TriggerPointsInfiniteButton_Click(object sender, System.EventArgs e)
		{
			if (!om)
				TriggerPointsInput.SetInfinite();
		}

		/// <summary>
		/// Sends the index plus one, so the first entry is sent as 1. With no selection, index -1,
		/// the value sent is 0.
		/// </summary>
		private void TriggerSourceCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!om)
				I400.SetTriggerSource((byte) (TriggerSourceCombo.SelectedIndex + 1), false, PSIMessagePriority.HIGH); 
		}

		private void SubsamplesInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			// Sends the last period from I400.output again together with the new subsample count,
			// because both values travel in one command.
			if (!om)
				I400.SetIntegrationPeriod(I400.output.period, (byte) SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
		}

		private void CapacitorCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!om)
				I400.SetCapacitor((byte) CapacitorCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
		}

		private void DataClearButton_Click(object sender, System.EventArgs e)
		{
			I400.SetDataClear(true, false, PSIMessagePriority.HIGH);
		}

		private void DataPointsInput_AfterChangeValue(object sender, 
			NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!om)
				I400.SetDataPoints((byte) DataPointsInput.Value, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// channel comes from the sender's AccessibleDescription, so any check box with a numeric
		/// description can share this handler. A missing description converts to 0, and text that
		/// is not a number throws. Clearing channel 0 or 3 clears XValCheck, and clearing any other
		/// channel clears YValCheck. The scope trace and its histogram are switched together.
		/// </summary>
		private void DisplayChannel1CheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			int channel;
			CheckBox checkedBox = (CheckBox) sender;

			channel = Convert.ToInt32(checkedBox.AccessibleDescription);

			if (!checkedBox.Checked)
			{
				if (channel == 0 || channel == 3)
					XValCheck.Checked = false;
				else
					YValCheck.Checked = false;
			}

			Scope.SetChannel(channel, checkedBox.Checked);
			Scope.SetChannelHistogram(channel, checkedBox.Checked);
		}

		private void DataFeed1Check_CheckedChanged(object sender, System.EventArgs e)
		{
			// All four feed flags are sent together, in order, whichever box changed.
			if (!om)
				I400.SetDataFeed(new bool[] {DataFeed1Check.Checked, DataFeed2Check.Checked, DataFeed3Check.Checked, DataFeed4Check.Checked},
					         false, PSIMessagePriority.HIGH);
		}

		private void AccumulateCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!om)
				I400.SetDeviceMode((byte) AccumulateCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// The three times always travel in one command, so a change to any one of them sends all
		/// three.
		/// </summary>
		private void SetResetTime()
		{
			I400.SetResetTime((ushort) ResetTimeInput.Value, (ushort) SettleTimeInput.Value,
								(ushort) SetupTimeInput.Value, false, PSIMessagePriority.HIGH);
		}

		private void ResetTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!om)
				SetResetTime();
		}

		private void SettleTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!om)
				SetResetTime();
		}

		private void SetupTimeInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!om)
				SetResetTime();
		}

		/// <summary>
		/// Both radio buttons raise CheckedChanged when the choice moves. Acting only on the button
		/// that became checked sends one polarity command per switch.
		/// </summary>
		private void RisingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!om && RisingEdgeRadioButton.Checked)
				I400.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
		}

		private void FallingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!om && FallingEdgeRadioButton.Checked)
				I400.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
		}

		private void ResetAverageButton_Click(object sender, System.EventArgs e)
		{
			ResetAverage = true;
		}

		/// <summary>
		/// Pairs a value for PCTVal with a sample count. Each pair from index 1 on satisfies PCTVal
		/// = 1 - 1/numZeroSamples, for example 1 - 1/100 = 0.99. Index 0 gives 0 with one sample.
		/// </summary>
		private void AveragingSelectCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (AveragingSelectCombo.SelectedIndex)
			{
				case 0:
				{
					PCTVal.Value = 0;
					numZeroSamples = 1;
					break;
				}
				case 1:
				{
					PCTVal.Value = 0.9;
					numZeroSamples = 10;
					break;
				}

				case 2:
				{
					PCTVal.Value = 0.99;
					numZeroSamples = 100;
					break;
				}
				case 3:
				{
					PCTVal.Value = 0.999;
					numZeroSamples = 1000;
					break;
				}
			}
		}

		private void EchoOffButton_Click(object sender, System.EventArgs e)
		{
			I400.Loop.GetDeviceIDs();
		}

		/// <summary>
		/// Returns early on the unchecked event, so only the newly selected source changes which
		/// controls are enabled.
		/// </summary>
		private void InternalCalSourceRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!InternalCalSourceRadioButton.Checked)
				return;
			
			ChannelCalGroup.Enabled = false;
			ChannelCalibrationCurrentEdit.Enabled = false;
			ChannelCalibrationCurrentEditLabel.Enabled = false;
		}

		private void ExternalCalSourceRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!ExternalCalSourceRadioButton.Checked)
				return;

			ChannelCalGroup.Enabled = true;
			ChannelCalibrationCurrentEdit.Enabled = true;
			ChannelCalibrationCurrentEditLabel.Enabled = true;
		}

		/// <summary>
		/// Reads every radio button rather than the sender, so the result is right whichever button
		/// raised the event. If none of the first three is checked, channel 3 is chosen.
		/// </summary>
		private void Channel1CalRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (Channel1CalRadioButton.Checked)
				CalChannelSelected = 0;
			else if (Channel2CalRadioButton.Checked)
				CalChannelSelected = 1;
			else if (Channel3CalRadioButton.Checked)
				CalChannelSelected = 2;
			else
				CalChannelSelected = 3;
		}


		protected override void SelectText(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.SelectText (sender, e);
		}

		private void TriggerMessageButton_Click(object sender, System.EventArgs e)
		{
			I400.Loop.TriggerMessage(PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Sends only while CalCurrentLED is on, matching what CalCurrentSwitch_StateChanged sends
		/// in that state.
		/// </summary>
		private void CalCurrentChannel_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			if (!om)
				if (CalCurrentLED.Value)
					I400.SetCalibrationCurrentChannel((byte)CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
		}

		private void GraphTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(GraphTabControl.SelectedIndex)
			{
				case 0: //TriggerRate 
				{
					break;
				}
				case 1: //Slow Triggering
				{
					break;
				}
			}
		}

		private bool AllPlotsEnabled()
		{
			bool allChannels = true;
			return allChannels;
		}


		private void ClearCalibrationButton_Click(object sender, System.EventArgs e)
		{
			userCalibration = true;
			I400.Calibrate(false, false,PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Both gains are read on every change. If either is zero, the axes keep their old ranges.
		/// Example: XGain 2 and YGain 5 give a max of 5, so axes 2 and 2 span -10 to 10, axis 3
		/// spans -2 to 2 and axis 4 spans -5 to 5.
		/// </summary>
		private void XGainVal_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			double max;

			XGain = XGainVal.Value;
			YGain = YGainVal.Value;
			if (XGain == 0 || YGain == 0)
				return;

			max = Math.Max(XGain, YGain);
			xAxis2.Range = new NationalInstruments.UI.Range(-(max*2), (max*2));
			yAxis2.Range = new NationalInstruments.UI.Range(-(max*2), (max*2));
			xAxis3.Range = new NationalInstruments.UI.Range(-XGain, XGain);
			xAxis4.Range = new NationalInstruments.UI.Range(-YGain, YGain);
		}

		/// <summary>
		/// Refuses the check unless channel boxes 1 and 4 are both on, and unchecks itself after
		/// the message. DisplayChannel1CheckBox_CheckedChanged keeps this rule from the other side.
		/// </summary>
		private void XValCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!XValCheck.Checked)
				return;

			if (DisplayChannel1CheckBox.Checked && DisplayChannel4CheckBox.Checked)
				return;

			MessageBox.Show("Channels 1 and 4 must be enabled", "Error");
			XValCheck.Checked = false;
		}

		private void YValCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!YValCheck.Checked)
				return;

			if (DisplayChannel2CheckBox.Checked && DisplayChannel3CheckBox.Checked)
				return;

			MessageBox.Show("Channels 2 and 3 must be enabled", "Error");
			YValCheck.Checked = false;
		}

		/// <summary>
		/// Acts only when the selected entry is a ComboObject with a non-null Value. That value
		/// must be a VALBEZA_M400Board whose UI is a VALBEZA_M400BoardUI, otherwise the casts
		/// throw.
		/// </summary>
		private void AvailableM400Combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (AvailableM400Combo.SelectedItem is ComboObject && 
				((ComboObject)AvailableM400Combo.SelectedItem).Value != null)
			{
				VALBEZA_M400Board board = (VALBEZA_M400Board) ((ComboObject)AvailableM400Combo.SelectedItem).Value;

				valbeZa_I400BoardTester1.InitializeM400(board, (VALBEZA_M400BoardUI)board.UI);
			}
		}

		private void MessageTrigger_Click(object sender, System.EventArgs e)
		{
			I400.Loop.TriggerMessage(PSIMessagePriority.HIGH);
		}

		/// <summary>
		/// Whatever the error code, initiating clears the scope data and sets the board's last
		/// trigger count back to zero.
		/// </summary>
		protected override void board_InitiateIn(VALBEZABoard.ErrorCodes errorCode)
		{
			Scope.ClearData(true);
			I400._triggerCountLast = 0;
		}
	}
}
