/*
 * Turns the I3200 panel's control events into commands on the I3200 board object, each sent with
 * PSIMessagePriority.HIGH, and several handlers then call GetSetup(true) after the change. The
 * shared flag om makes nearly every sending handler return early, so setting control values from
 * code does not send commands back to the board; SetIntegrationPeriod and SetRange raise it
 * themselves while rewriting their combo text. The mode, scaling and gain-bank handlers send
 * nothing. Instead they relabel units, set scaleFactor and the readback formats, resize the
 * scope's Y axis from I3200.output range and period, or renumber the gain labels and refresh
 * calibration through UpdateCalibration.
 */
using System;
using System.Windows.Forms;
using GrayIris.Utilities;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments;

namespace PrivoVan
{
    public partial class VALBEZA_I3200BoardUI : VALBEZABoardUI
    {
        /// <summary>
        /// Public entry point that hands a packed calibration to ProcessDeviceCalibration;
        /// GainBankSelect1_CheckedChanged also calls it to redraw calibration values after the bank
        /// changes.
        /// </summary>
        public void UpdateCalibration(VALBEZA_I3200Board.DeviceCalibrationPacked calibration)
        {
            ProcessDeviceCalibration(calibration);
        }

        #region Control Events

        private void InitiateButton_Click(object sender, EventArgs e)
        {
            // The last trigger count is set to UInt32.MaxValue and the scope data are cleared
            // before Initiate is sent, so neither carries values from the previous run into the
            // new one.
            _LastTriggerCount = UInt32.MaxValue;

            Scope.ClearData(true);
            I3200.Initiate(PSIMessagePriority.HIGH);
        }

        private void AbortButton_Click(object sender, EventArgs e)
        {
            I3200.Abort(PSIMessagePriority.HIGH);
        }

        private void IntegrationPeriodCombo_UserChangeEvent()
        {
            SetIntegrationPeriod();
        }

        private void SetIntegrationPeriod()
        {
            // om is raised while this method rewrites the combo text itself, so the nested change
            // event ends here.
            if (om)
                return;

            float value = 0f;
            try
            {
                // Text without "s" is treated as a typed number: "0.001" parses to 0.001 and is
                // rewritten as "1.000E-003". Text containing "s" is read as a listed entry, and
                // the value comes from the selected AddValue item.
                if (IntegrationPeriodCombo.Text.IndexOf("s") < 0)
                    value = Convert.ToSingle(IntegrationPeriodCombo.Text);
                else value = (float)((AddValue)IntegrationPeriodCombo.SelectedItem).Value;

                // om is raised while the text is rewritten so the change event this
                // causes returns early instead of sending the period again.
                om = true;
                IntegrationPeriodCombo.Text = string.Format("{0:E3}", value);
                om = false;
            }
            catch (Exception ex)
            {
                // A parse failure, or a failed cast of the selected item, is reported without
                // being thrown. The text is then restored to the board's current period and
                // nothing is sent.
                valbezaForm.processException(new BririMexException("Error formatting number"), false);
                om = true;
                IntegrationPeriodCombo.Text = string.Format("{0:E3}", I3200.output.period);
                om = false;
                return;
            }
            // The period is sent together with the current subsample count, which is truncated to
            // a byte.
            I3200.SetIntegrationPeriod(value, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
        }

        private void RangeCombo_UserChangeEvent()
        {
            SetRange();
        }

        private void SetRange()
        {
            if (om)
                return;

            float value = 0f;
            try
            {
                // Same scheme as the period combo: text without "A" is parsed as a number,
                // otherwise the selected AddValue supplies the value.
                if (RangeCombo.Text.IndexOf("A") < 0)
                    value = Convert.ToSingle(RangeCombo.Text);
                else value = (float)((AddValue)RangeCombo.SelectedItem).Value;

                om = true;
                RangeCombo.Text = string.Format("{0:E3}", value);
                om = false;
            }
            catch (Exception ex)
            {
                valbezaForm.processException(new BririMexException("Error formatting number"), false);

                om = true;
                // On failure the text falls back to the range the board last reported, and the
                // method returns before SetRange.
                RangeCombo.Text = string.Format("{0:E3}", I3200.output.range);
                om = false;
                return;
            }
            // The range command also carries the subsample count, as the period command does.
            I3200.SetRange(value, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
        }
        //Sets Y range of plot when scale or range input is changed
        private void SetPlotRange()
        {
            // In "Current" mode the axis spans ±range. Any other mode multiplies by the period:
            // range 1E-6 with period 1E-3 gives ±1E-9.
            double axisRange = I3200.output.range;
            if ((string)ModeSelectCombo.SelectedItem != "Current")
                axisRange *= I3200.output.period;
            Scope.SetRange(-axisRange, axisRange);
        }

        private void SubsamplesInput_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (om)
                return;

            // Changing subsamples resends the board's existing period unchanged, with the new
            // count.
            I3200.SetIntegrationPeriod(I3200.output.period, (byte)SubsamplesInput.Value, false, PSIMessagePriority.HIGH);
        }

        private void AccumulateCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (om)
                return;

            // The selected index is sent as the device mode byte, so the combo's item order must
            // match the board's mode codes.
            I3200.SetDeviceMode((byte)AccumulateCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
        }

        private void CapacitorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (om)
                return;

            I3200.SetCapacitor((byte)CapacitorCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
            // The setup is requested again after the capacitor change so the panel can show what
            // the board applied.
            I3200.GetSetup(true);
        }

        private void ExternalBiasMax_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (om)
                return;

            I3200.SetBias(VALBEZA_I3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE,
                (short)ExternalBiasMax.Value, false, PSIMessagePriority.HIGH);
        }

        private void ExternalBias_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (om)
                return;
            I3200.SetBias(VALBEZA_I3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS,
                (short)ExternalBias.Value, false, PSIMessagePriority.HIGH);
        }

        private void TriggerSourceCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (om)
                return;

            // The board's sources start at 1, so combo index 0 is sent as source 1.
            I3200.SetTriggerSource((byte)(TriggerSourceCombo.SelectedIndex + 1), false, PSIMessagePriority.HIGH);
        }

        private void RisingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged when the selection moves; the one being
            // unchecked returns here, so only one polarity command is sent.
            if (om || !RisingEdgeRadioButton.Checked)
                return;

            I3200.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
            I3200.GetSetup(true);
        }

        private void FallingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (om || !FallingEdgeRadioButton.Checked)
                return;

            I3200.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
            
        }

        private void TriggerPointsInfiniteButton_Click(object sender, EventArgs e)
        {
            TriggerPointsInput.SetInfinite();
        }

        private void TriggerPointsInput_UserChangeEvent(bool valid)
        {
            if (om)
                return;

            // valid comes from the input control; an invalid entry is reported and nothing is
            // sent.
            if (valid)
            {
                I3200.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
            }
            else
            {
                valbezaForm.processException(new BririMexException("Error formatting number"), false);
            }
        }

        private void CalibrateButton_Click_1(object sender, EventArgs e)
        {
            if (om)
                return;

            // The first argument false requests a calibration run; CalibrationClearButton_Click
            // passes true to the same call.
            I3200.Calibrate(false, false, PSIMessagePriority.HIGH);
        }

        private void CalibrationRecallButton_Click(object sender, EventArgs e)
        {
            I3200.RecallCalibration(false, PSIMessagePriority.HIGH);
            // userCalibration is set as soon as the recall is requested, without waiting for the
            // board's reply.
            userCalibration = true;
        }

        private void CalibrationSaveButton_Click(object sender, EventArgs e)
        {
            I3200.SaveCalibration(false, PSIMessagePriority.HIGH);
        }

        private void CalibrationClearButton_Click(object sender, EventArgs e)
        {
            I3200.Calibrate(true, false, PSIMessagePriority.HIGH);
        }

        private void CalCurrentSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (om)
                return;

            // With the switch on, the chosen channel is sent; with it off, 0 is sent instead.
            if (CalCurrentSwitch.Value)
            {
                I3200.SetCalibrationCurrent((byte)CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
            }
            else
            {
                I3200.SetCalibrationCurrent(0, false, PSIMessagePriority.HIGH);
            }
            I3200.GetSetup(true);
        }

        private void CalCurrentChannel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (om)
                return;

            // A channel change is only sent while the switch is on; otherwise it waits until the
            // switch is turned on.
            if (CalCurrentSwitch.Value)
            {
                I3200.SetCalibrationCurrent((byte)CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
                I3200.GetSetup(true);
            }
        }

        private void BankSelect1_CheckedChanged(object sender, EventArgs e)
        {
            // BankSelectChanged is set before CapBank_Checked runs, so that method sees the flag
            // for this change.
            BankSelectChanged = true;
            CapBank_Checked();
        }

        private void GainBankSelect1_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            // The bank number is stored in the button's AccessibleDescription, so a non-numeric
            // value there makes Convert.ToInt32 throw.
            int bank = Convert.ToInt32(button.AccessibleDescription);
            // Each bank covers half the channels. Bank 0 labels channels 1 upward, and bank 1
            // starts at CHANNEL_COUNT/2 + 1; labels are 1-based.
            int start = (bank * (VALBEZA_I3200Board.CHANNEL_COUNT / 2));
            for (int i = 0; i < GainLabels.Length; ++i)
            {
                int num = start + i + 1;
                GainLabels[i].Text = num.ToString();
            }
            try
            {
                // Any exception from the calibration refresh is ignored, so the relabeling above
                // still takes effect.
                UpdateCalibration(I3200.calibration);
            }
            catch (Exception ex)
            {
                
            }
        }

        private void CapGainCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (om)
                return;

            // Requests the calibration for the selected capacitor/gain index; the reply is
            // expected to arrive through UpdateCalibration.
            I3200.GetCalibration((byte)CapGainCombo.SelectedIndex, true, PSIMessagePriority.HIGH);
        }

        private void ModeSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The four unit slots are relabeled in place, keeping indices 0–3 tied to the prefixes
            // UpdateScaling expects. Any other mode keeps the existing labels.
            switch ((string)ModeSelectCombo.SelectedItem)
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
                default:
                    break;
            }
            UpdateScaling();
            SetScopeHeader();
            SetPlotRange();
        }

        private void ScalingSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateScaling();
        }

        private void UpdateScaling()
        {
            // scaleFactor follows the prefix at the selected index: 1E12 for pico, 1E9 for nano,
            // 1E6 for micro, and 1 for base units. Index 3 uses scientific format because unscaled
            // values are very small. Any other index leaves both scaleFactor and the formats
            // unchanged.
            switch (ScalingSelectCombo.SelectedIndex)
            {
                case 0:
                    scaleFactor = 1E12;
                    for (int i = 0; i < CurrentReadbacks.Length; ++i)
                    {
                        CurrentReadbacks[i].FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    }
                    break;
                case 1:
                    scaleFactor = 1E9;
                    for (int i = 0; i < CurrentReadbacks.Length; ++i)
                    {
                        CurrentReadbacks[i].FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    }
                    break;
                case 2:
                    scaleFactor = 1E6;
                    for (int i = 0; i < CurrentReadbacks.Length; ++i)
                    {
                        CurrentReadbacks[i].FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    }
                    break;
                case 3:
                    scaleFactor = 1.0;
                    for (int i = 0; i < CurrentReadbacks.Length; ++i)
                    {
                        CurrentReadbacks[i].FormatMode = NumericFormatMode.CreateScientificMode(3);
                    }
                    break;
                default:
                    break;
            }
        }

        private void RelayActuatedSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (om)
                return;

            // The switch is cast to the Measurement Studio Boolean control to read its Value;
            // GetSetup(true) then reads the setup back.
            I3200.ActuateRelay(((NationalInstruments.UI.WindowsForms.Boolean)RelayActuatedSwitch).Value, false, PSIMessagePriority.HIGH);
            I3200.GetSetup(true);
        }

        private void ContinuitySwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (om)
                return;

            // Same pattern as the relay switch: the switch state is sent, then the setup is
            // requested again.
            I3200.SetContinuity(((NationalInstruments.UI.WindowsForms.Boolean)ContinuitySwitch).Value, false, PSIMessagePriority.HIGH);
            I3200.GetSetup(true);
        }

        private void ProgGainCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (om)
                return;

            // The selected index is sent as the programmable gain code, so the combo's item order
            // must match the board's gain codes.
            I3200.SetProgrammableGain((byte)ProgGainCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
        }
        #endregion
    }
}
