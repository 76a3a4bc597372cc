/*
 * Forwards operator edits on the board form's controls to the I200 object as high-priority
 * commands, and rescales the readback displays when the measurement mode or unit changes. Most
 * device handlers send only when om is false. Several of them then call GetSetup(true) after the
 * command. The calibration recall, save and clear buttons send without that check. The mode
 * handler relabels the unit list before UpdateScaling reads the selected index, so the order of
 * its steps matters.
 */
namespace PrivoVan
{
    using System;
    using System.Windows.Forms;
    using NationalInstruments.UI.WindowsForms;
    using NationalInstruments.UI;
    using PrivoVan.Screen_Controls;

    public partial class VALBEZA_I200BoardUI : PrivoVan.VALBEZABoardUI
    {
        #region Form Property Change Events

        private void AccumulateCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!om)
            {
                // The combo's zero-based index is sent unchanged as the mode byte, and no GetSetup
                // follows.
                I200.SetDeviceMode((byte)this.AccumulateCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
            }
        }

        private void CapacitorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // GetSetup(true) comes after the set, so it runs only once the new capacitor
                // command has been issued.
                I200.SetCapacitor((byte)this.CapacitorCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
                I200.GetSetup(true);
            }
        }

        private void ExternalBiasMax_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // The cast to short drops any fraction toward zero, so a control value of 12.7 is
                // sent as 12.
                I200.SetBias(VALBEZA_I200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, (short)this.ExternalBiasMax.Value, false, PSIMessagePriority.HIGH);
            }
        }

        private void ExternalBias_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                I200.SetBias(VALBEZA_I200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, (short)this.ExternalBias.Value, false, PSIMessagePriority.HIGH);
            }
        }

        private void TriggerSourceCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!om)
            {
                // Trigger sources are numbered from one on the device side of this call, so combo
                // index 0 is sent as source 1.
                I200.SetTriggerSource((byte)(this.TriggerSourceCombo.SelectedIndex + 1), false, PSIMessagePriority.HIGH);
                I200.GetSetup(true);
            }
        }

        private void RisingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged also fires on the button that becomes unchecked, and the Checked test
            // keeps that event from sending anything. Only the newly selected edge is sent.
            if (!om && this.RisingEdgeRadioButton.Checked)
            {
                I200.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
                I200.GetSetup(true);
            }
        }

        private void FallingEdgeRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!om && this.FallingEdgeRadioButton.Checked)
            {
                I200.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
                I200.GetSetup(true);
            }
        }

        private void TriggerPointsInfiniteButton_Click(object sender, System.EventArgs e)
        {
            // This only changes the input control, and no device command is sent here.
            this.TriggerPointsInput.SetInfinite();
        }

        private void TriggerPointsInput_UserChangeEvent(bool valid)
        {
            if (!om)
            {
                if (valid)
                {
                    // Value is read only after the input has reported itself valid.
                    I200.SetTriggerPoints(this.TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
                    I200.GetSetup(true);
                }
                else
                {
                    // An unparsable entry is reported through the form's exception handler,
                    // passing false, and the device is not touched.
                    valbezaForm.processException(new BririMexException("Error formatting number"), false);
                }
            }
        }

        private void CalibrateButton_Click_1(object sender, EventArgs e)
        {
            if (!om)
            {
                I200.Calibrate(false, false, PSIMessagePriority.HIGH);
            }
        }

        private void CalibrationRecallButton_Click(object sender, EventArgs e)
        {
            // The userCalibration flag is set right after the recall request is issued, and its
            // success is not checked.
            I200.RecallCalibration(false, PSIMessagePriority.HIGH);
            this.userCalibration = true;
        }

        private void CalibrationSaveButton_Click(object sender, EventArgs e)
        {
            I200.SaveCalibration(false, PSIMessagePriority.HIGH);
        }

        private void CalibrationClearButton_Click(object sender, EventArgs e)
        {
            // Passing true as the first argument of Calibrate is what separates clearing from the
            // calibrate button's call, which passes false.
            I200.Calibrate(true, false, PSIMessagePriority.HIGH);
        }

        private void CalCurrentSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                if (this.CalCurrentSwitch.Value)
                {
                    // Switching on sends the selected channel number.
                    I200.SetCalibrationCurrent((byte)this.CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
                }
                else
                {
                    // Switching off sends 0 in place of a channel.
                    I200.SetCalibrationCurrent(0, false, PSIMessagePriority.HIGH);
                }
                I200.GetSetup(true);
            }
        }

        private void CalCurrentChannel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // A channel change is sent only while the switch is on. With the switch off, the
                // new channel waits until the switch is turned on.
                if (this.CalCurrentSwitch.Value)
                {
                    I200.SetCalibrationCurrent((byte)this.CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
                    I200.GetSetup(true);
                }
            }
        }

        private void ModeSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The unit list must hold at least four items. A mode other than "Current" or "Charge"
            // keeps the existing labels, but the refresh calls below still run.
            switch ((String)this.ModeSelectCombo.SelectedItem)
            {
                case "Current":
                    this.ScalingSelectCombo.Items[0] = "pA";
                    this.ScalingSelectCombo.Items[1] = "nA";
                    this.ScalingSelectCombo.Items[2] = "uA";
                    this.ScalingSelectCombo.Items[3] = "A";
                    break;
                case "Charge":
                    this.ScalingSelectCombo.Items[0] = "pC";
                    this.ScalingSelectCombo.Items[1] = "nC";
                    this.ScalingSelectCombo.Items[2] = "uC";
                    this.ScalingSelectCombo.Items[3] = "C";
                    break;
            }
            this.UpdateScaling();
            this.SetScopeHeader();
            this.SetPlotRange();
        }

        private void ScalingSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateScaling();
        }

        /// <summary>
        /// Only indexes 0 to 3 change anything. With no selection (-1), scaleFactor and the
        /// readback formats stay as they were.
        /// </summary>
        private void UpdateScaling()
        {
            switch (this.ScalingSelectCombo.SelectedIndex)
            {
                case 0:
                    // scaleFactor counts the selected unit per base unit. For example, pA gives
                    // 1e12, so 2e-12 in base units becomes 2.
                    this.scaleFactor = 1e12;
                    foreach (NumericEdit ne in this.CurrentReadbacks)
                    {
                        ne.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    }
                    break;
                case 1:
                    this.scaleFactor = 1e9;
                    foreach (NumericEdit ne in this.CurrentReadbacks)
                    {
                        ne.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    }
                    break;
                case 2:
                    this.scaleFactor = 1e6;
                    foreach (NumericEdit ne in this.CurrentReadbacks)
                    {
                        ne.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    }
                    break;
                // The base unit keeps a factor of 1.0 and switches every readback to scientific
                // notation with 3 digits. The other units use plain decimals with 3 digits.
                case 3:
                    this.scaleFactor = 1.0;
                    foreach (NumericEdit ne in this.CurrentReadbacks)
                    {
                        ne.FormatMode = NumericFormatMode.CreateScientificMode(3);
                    }
                    break;
            }
        }

        #endregion
    }
}
