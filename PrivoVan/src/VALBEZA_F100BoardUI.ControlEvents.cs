/*
 * These are the event handlers for the F100 board's control panel. Most handlers turn a user
 * change into one command on F100, sent at PSIMessagePriority.HIGH and with false as the flag
 * before the priority. Handlers that send from a value control first check om. The code sets om to
 * true while it writes to controls itself, so those writes are not echoed back to the board. A few
 * handlers only change local state: the unit scaling, the averaging settings, the reset flag and
 * the tester's M10 board. Range changes refresh the range and calibration displays before the new
 * range is sent.
 */
using System;
using System.Windows.Forms;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Xml.Serialization;

namespace PrivoVan
{
    public partial class VALBEZA_F100BoardUI : VALBEZABoardUI
    {

        #region Initialize/Control Functions

        #region Action Buttons

        private void AbortButton_Click(object sender, EventArgs e)
        {
            F100.Abort(PSIMessagePriority.HIGH);
        }

        private void InitiateButton_Click(object sender, EventArgs e)
        {
            F100.Initiate(PSIMessagePriority.HIGH);
        }
            
        #endregion

        #region IO Mode

        private void ModeSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The four unit labels are rewritten in place, so the scaling combo keeps its selected
            // index. For example, "nA" at index 1 becomes "nC" and the factor stays 1e9. A mode
            // other than these two strings leaves the labels as they are.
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
            }
            // Reapplies the factor and number format for whichever unit index is still selected,
            // since only the label text changed.
            UpdateScaling();
        }

        private void IOModeSingleRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            F100.IOMode = VALBEZABoard.IOModes.SINGLE;
        }

        private void IOModeDataStreamRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            F100.IOMode = VALBEZABoard.IOModes.STREAMING;
        }

        #endregion
                    
        #region Calibration

        private void CalibrationSaveButton_Click(object sender, EventArgs e)
        {
            F100.SaveCalibration(false, PSIMessagePriority.HIGH);
        }

        private void CalibrationRecallButton_Click(object sender, EventArgs e)
        {
            F100.RecallCalibration(false, PSIMessagePriority.HIGH);
        }

        #endregion
            
        #region External HV    

        private void ExternalBiasMax_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The control's double value is cast to short before sending, so any fraction is
            // dropped.
            if (!om)
            {
                F100.SetBias(VALBEZA_F100Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, (short)ExternalBiasMax.Value, false, PSIMessagePriority.HIGH);
            }
        }

        #endregion

        #region Calibration

        private void CalCurrentSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                CalibrateF100();
            }
        }        

        /// <summary>
        /// Turns the on/off switch and the source radio button into one source code: 0 when off, 1
        /// for the internal source, and 2 for any other source. Both the switch handler and the
        /// radio handler call this, so changing either control resends the full setting.
        /// </summary>
        private void CalibrateF100()
        {
            if (this.CalCurrentSwitch.Value)
            {
                if (InternalCalSourceRadioButton.Checked)
                {
                    F100.CalibrationSource(1, false, PSIMessagePriority.HIGH);
                }
                else
                {
                    F100.CalibrationSource(2, false, PSIMessagePriority.HIGH);
                }
            }
            else
            {
                F100.CalibrationSource(0, false, PSIMessagePriority.HIGH);
            }
        }

        /// <summary>
        /// The four indices match the pico, nano, micro and base unit labels, with factors 1e12,
        /// 1e9, 1e6 and 1.0. The prefixed units show three decimals in simple format. The base unit
        /// uses three-digit scientific format. An index of -1 matches no case and leaves
        /// scaleFactor and the formats unchanged.
        /// </summary>
        private void UpdateScaling()
        {
            switch (ScalingSelectCombo.SelectedIndex)
            {
                case 0:
                    scaleFactor = 1000000000000.0;
                    for (int i = 0; i < Current.Length; i++)
                        Current[i].FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);                        
                    break;
                case 1:
                    scaleFactor = 1000000000.0;
                    for (int i = 0; i < Current.Length; i++)
                        Current[i].FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    break;
                case 2:
                    scaleFactor = 1000000.0;
                    for (int i = 0; i < Current.Length; i++)
                        Current[i].FormatMode = NumericFormatMode.CreateSimpleDoubleMode(3);
                    break;
                case 3:
                    scaleFactor = 1.0;
                    for (int i = 0; i < Current.Length; i++)
                        Current[i].FormatMode = NumericFormatMode.CreateScientificMode(3);
                    break;
            }
        }

        #endregion

        #region TriggerPoints

        /// <summary>
        /// The input control reports whether its text parsed. When it did not, the error goes to
        /// the form and no message is sent, so the board keeps its earlier trigger point count.
        /// </summary>
        private void TriggerPointsInput_UserChangeEvent(bool valid)
        {
            if (!om)
            {
                if (valid)
                {
                    F100.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
                }
                else
                {
                    valbezaForm.processException(new BririMexException("Error formatting number"), false);
                }
            }
        }

        private void TriggerPointsInfiniteButton_Click(object sender, EventArgs e)
        {
            TriggerPointsInput.SetInfinite();
        }

        private void TriggerSourceCombo_SelectedIndexChanged(object sender, EventArgs e)        
        {
            if (!om)
            {
                // The combo index is zero-based and the board's source code starts at 1. For
                // example, index 0 sends source 1 and index 2 sends source 3.
                F100.SetTriggerSource((byte)(this.TriggerSourceCombo.SelectedIndex + 1), false, PSIMessagePriority.HIGH);
            }
        }        

        private void DataClearButton_Click(object sender, EventArgs e)        
        {
            F100.SetDataClear(true, false, PSIMessagePriority.HIGH);
        }

        private void RisingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // CheckedChanged also fires on the button that is losing its check. Testing
                // Checked means only the newly selected edge sends a polarity, with true meaning
                // rising.
                if (this.RisingEdgeRadioButton.Checked)
                {
                    F100.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
                }
            }
        }

        private void FallingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // Mirrors the rising-edge handler: only the button becoming checked sends, here
                // with false.
                if (this.FallingEdgeRadioButton.Checked)
                {
                    F100.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
                }
            }
        }

        #endregion

        #region Averaging

        private void ResetAverageButton_Click(object sender, EventArgs e)
        {
            // Only sets the flag; no message goes to the board from here.
            ResetAverage = true;
        }

        private void AveragingSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each choice pairs a percentage value with a zero-sample count so that 1 − PCTVal
            // equals 1 / numZeroSamples. For example, index 2 gives 0.99 and 100. An index outside
            // 0–3 changes neither value.
            switch (AveragingSelectCombo.SelectedIndex)
            {
                case 0:
                    PCTVal.Value = 0;
                    numZeroSamples = 1;
                    break;
                case 1:
                    PCTVal.Value = 0.9;
                    numZeroSamples = 10;
                    break;
                case 2:
                    PCTVal.Value = 0.99;
                    numZeroSamples = 100;
                    break;
                case 3:
                    PCTVal.Value = 0.999;
                    numZeroSamples = 1000;
                    break;
            }
        }

        #endregion
            
        #region Device Output

        private void EchoOffButton_Click(object sender, EventArgs e)
        {
            F100.Loop.GetDeviceIDs();
        }

        private void ScalingSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateScaling();
        }

        #region Range

        private void RangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // Index 0 in the combo is sent as range 255. Every other index k is sent as k − 1,
                // so index 3 becomes range 2. Both displays are refreshed with that mapped value
                // before SetRange goes out.
                byte range = (byte)RangeCombo.SelectedIndex;
                if (range == 0)
                {
                    range = 255;
                }
                else
                {
                    range--;
                }
                DisplayRangeInfo(range);
                DisplayCalibration();
                F100.SetRange(range, false, PSIMessagePriority.HIGH);
            }
        }

        #endregion

        #region Relay

        private void RelayActuatedSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                F100.ActuateRelay(this.RelayActuatedSwitch.Value, false, PSIMessagePriority.HIGH);
            }
        }            
            
        #endregion

        #region Period

        private void PeriodCombo_UserChangeEvent()
        {
            if (!om)
            {
                float value;
                try
                {
                    // Text containing "s" is treated as a list entry with a unit, and its number
                    // is taken from the selected AddValue. Other text is parsed as a plain number
                    // using the current culture.
                    if (PeriodCombo.Text.IndexOf("s") >= 0)
                    {
                        value = (float)((AddValue)PeriodCombo.SelectedItem).Value;
                    }
                    else
                    {
                        value = Convert.ToSingle(this.PeriodCombo.Text);
                    }
                }
                catch (Exception)
                {
                    valbezaForm.processException(new BririMexException("Error formatting number"), false);
                    // om is raised so that writing Text does not re-enter this handler and send
                    // again. The box is then restored to the board's current period in E3 format,
                    // so 0.001 shows as "1.000E-003".
                    om = true;
                    PeriodCombo.Text = string.Format("{0:E3}", (double)F100.output.period);
                    om = false;
                    return;
                }
                // Reached only when parsing succeeded; the catch block returns before sending.
                F100.SetPeriod(value, false, PSIMessagePriority.HIGH);
            }
        }            
            
        #endregion

        #region Textbox

        protected override void SelectText(object sender, MouseEventArgs e)
        {
            base.SelectText(sender, e);
        }            
            
        #endregion

        #endregion

        #endregion

        #region Trigger

        #region Advanced

        private void InternalCalSourceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                CalibrateF100();
            }
        }

        private void MessageTrigger_Click(object sender, EventArgs e)
        {
            F100.Loop.TriggerMessage(PSIMessagePriority.HIGH);
        }            
            
        #endregion

        #endregion

        #region Board Events

        protected override void board_InitiateIn(VALBEZABoard.ErrorCodes errorCode)
        {
            // Clears the scope's data whenever the board reports an initiate, whatever the error
            // code.
            Scope.ClearData(true);
        }

        #endregion

        private void AvailableM10Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens unless the selection is a ComboObject with a non-null Value. A plain
            // string entry or an empty placeholder leaves the tester's board unchanged.
            if (AvailableM10Combo.SelectedItem is ComboObject && ((ComboObject)AvailableM10Combo.SelectedItem).Value != null)
            {
                VALBEZA_M10Board M10 = (VALBEZA_M10Board)((ComboObject)AvailableM10Combo.SelectedItem).Value;
                valbeZa_F100BoardTester1.SetM10(M10);
            }
        }

        private void TrimOffset_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // The numeric value is narrowed to float for the message.
                F100.SetTrimOffset((float)TrimOffset.Value, false, PSIMessagePriority.HIGH);
            }
        }

        private void ChargeRateMonitor_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // Sent as a float, like the trim offset, and skipped while om is set.
                F100.SetChargeMonitor((float)ChargeRateMonitor.Value, false, PSIMessagePriority.HIGH);
            }
        }

        private void Combine_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                // The switch's boolean state is passed straight through as the combine setting.
                F100.CombineRelay(Combine.Value, false, PSIMessagePriority.HIGH);
            }
        }

        private void BeamDetectLevel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The board takes level and both times in one message, so each of the three controls
            // sends the full set. The times are cast to uint and lose any fraction. Like every
            // sending handler, none sends while om marks the controls being filled from the board.
            if (!om)
                F100.SetBeamDetect((float)BeamDetectLevel.Value, (uint)BeamDetectTimeUp.Value, (uint)BeamDetectTimeDown.Value, false, PSIMessagePriority.HIGH);
        }

        private void BeamDetectTimeUp_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
                F100.SetBeamDetect((float)BeamDetectLevel.Value, (uint)BeamDetectTimeUp.Value, (uint)BeamDetectTimeDown.Value, false, PSIMessagePriority.HIGH);
        }

        private void BeamDetectTimeDown_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
                F100.SetBeamDetect((float)BeamDetectLevel.Value, (uint)BeamDetectTimeUp.Value, (uint)BeamDetectTimeDown.Value, false, PSIMessagePriority.HIGH);
        }

        private void UpdateCalibrationDisplay()
        {
            // Until the calibration has been read there is nothing to show; a range change may
            // come first.
            if (F100.calibration.gain == null)
                return;
            // om is held high for the whole refresh. Otherwise, setting these controls could fire
            // their change handlers and send the displayed values back to the board. Only the
            // first gain and row 0 of the zero table are shown, across 16 offset columns, and each
            // has its own validity LED.
            om = true;
            GainCal.Value = (double)F100.calibration.gain[0];
            for (int i = 0; i < 16; i++)
                Cals[i].Value = (double)F100.calibration.zero[0, i];
            GainLed.Value = F100.calibration.validGains[0];
            for (int i = 0; i < 16; i++)
                CalibratedLEDs[i].Value = F100.calibration.validOffsets[i];
            om = false;
        }
    }
}
