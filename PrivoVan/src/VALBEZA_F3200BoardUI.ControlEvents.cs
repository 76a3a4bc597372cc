/*
 * Handles the F3200 board's screen: it averages zero offsets, polls the board for its external
 * bias, turns control changes into board commands, and shows averaged currents through a
 * background worker. The flag om is raised while the code itself writes to controls, and each
 * change handler sends nothing while it is set, so values read back from the board are not sent
 * back to it. The selected bank (Bank1), scaleFactor, Zeroes and channelActive are shared by the
 * handlers and by the display calculation. The periodic and manual calculations are handed to one
 * BackgroundWorker as delegates and run one at a time under a mutex.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities;

namespace PrivoVan
{
    public partial class VALBEZA_F3200BoardUI : VALBEZABoardUI
    {
        #region Zero
        /// <summary>
        /// Resets all 32 zero offsets. The LED is cleared through Invoke so that it is changed on
        /// the UI thread whichever thread calls this.
        /// </summary>
        private void ClearZeroes()
        {
            for (int i = 0; i < 32; i++)
            {
                this.Zeroes[i] = 0.0;
            }
            this.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                ZeroedLED.Value = false;
            });
        }
        /// <summary>
        /// Gathers zero samples over several calls, then averages them on the first call after
        /// enough have arrived. Only the first four entries of Zeroes are summed and averaged.
        /// </summary>
        private void CalculateZero(DataStreamPacket[] data)
        {
            // Every packet in a batch is summed and counted, even past numZeroSamples, so the
            // average stays consistent. With 100 wanted and batches of 30 packets, four calls give
            // 120 samples, and the fifth call divides each sum by 120 and ignores its own data.
            if (numZeroSamplesTaken < numZeroSamples)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        this.Zeroes[j] += data[i].data[j];
                    }
                    numZeroSamplesTaken++;
                }
                return;
            }

            for (int i = 0; i < 4; i++)
            {
                this.Zeroes[i] = Zeroes[i] / numZeroSamplesTaken;
            }
            // Clearing the count makes the next zeroing start from zero samples.
            Zeroing = false;
            numZeroSamplesTaken = 0;
        }
        #endregion

        #region Update
        /// <summary>
        /// Requests the value, configuration and range-0 calibration once, then polls the external
        /// bias every second until update is cleared. Because it sleeps between checks, stopping
        /// can take up to a second.
        /// </summary>
        void UpdateLoop()
        {
            F3200.GetValue(true, PSIMessagePriority.MEDIUM);
            F3200.GetConfiguration(true, PSIMessagePriority.MEDIUM);
            F3200.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
            while (update)
            {
                Thread.Sleep(1000);
                // The bias is polled only while IO sending is on, the board is connected and no
                // reply is outstanding.
                if (F3200.sendIO && F3200.Connected && !F3200.Pending)
                {
                    F3200.GetExternalBias(true, PSIMessagePriority.LOW);
                }
            }
        }
        /// <summary>
        /// Shows a bias reported by the board; error is not looked at.
        /// </summary>
        private void ExternalBiasIn(VALBEZABoard.ErrorCodes error, float bias)
        {
            Invoke((System.Windows.Forms.MethodInvoker)delegate
            {
                // With om set, the ExternalBias change handler does not send this read-back value
                // to the board as a new setting.
                om = true;
                ExternalBias.Value = bias;
                ExternalBiasReadback.Value = bias;
                om = false;
            });
        }
        #endregion

        #region UIEvents
        /// <summary>
        /// Toggles sendIO, which also gates the bias polling in UpdateLoop.
        /// </summary>
        private void IOButton_Click(object sender, EventArgs e)
        {
            //if we are currently sending disable sending
            if (F3200.sendIO)
            {
                F3200.sendIO = false;
            }
            //if we are not currently sending enable sending
            else
            {
                F3200.sendIO = true;
            }
        }
        private void CalibrateButton_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Calibration can take up to 3 minutes and will overwrite the old calibration.\nMake sure that signals are not connected before starting.\n\nContinue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                // The first argument is true here and false in CalibrationClearButton_Click; the
                // two prompts call these a new calibration and a reset to nominal values.
                F3200.Calibrate(true, false, PSIMessagePriority.HIGH);
            }
        }
        private void CalibrationClearButton_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show("Erasing the calibration will set all gains and offsets to nominal values and overwrite the old calibration.\n\nContinue?", "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                F3200.Calibrate(false, false, PSIMessagePriority.HIGH);
            }
        }
        private void ExternalBias_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // The cast to short drops the fraction, so 12.7 is sent as 12.
                F3200.SetBias(VALBEZA_F3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, (short)ExternalBias.Value, false, PSIMessagePriority.HIGH);
            }
        }
        private void InitiateButton_Click(object sender, EventArgs e)
        {
            F3200.Initiate(PSIMessagePriority.HIGH);
        }
        private void AbortButton_Click(object sender, EventArgs e)
        {
            // Marks the coming measurement end as stopped, not as a finished manual run.
            F3200.StopButton = true;
            F3200.Abort(PSIMessagePriority.HIGH);
        }
        private void MessageTrigger_Click(object sender, EventArgs e)
        {
            F3200.Loop.TriggerMessage(PSIMessagePriority.HIGH);
        }
        private void ExternalBiasMax_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!om)
            {
                // Truncated to a short in the same way as the bias.
                F3200.SetBias(VALBEZA_F3200Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, (short)ExternalBiasMax.Value, false, PSIMessagePriority.HIGH);
            }
        }
        private void V5OutSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                F3200.SetV5Relay(V5Switch.Value, false, PSIMessagePriority.HIGH);
            }
        }
        private void RelayActuatedSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                F3200.ActuateRelay(RelayActuatedSwitch.Value, false, PSIMessagePriority.HIGH);
            }
        }
        /// <summary>
        /// The range list holds the board's ranges in index order, so the list index is the range
        /// index sent.
        /// </summary>
        private void RangeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and nothing is sent then.
            if (!om && RangeCombo.SelectedIndex >= 0)
            {
                // The range information is shown before the board is asked to change range.
                DisplayRangeInfo((byte)RangeCombo.SelectedIndex);
                F3200.SetRange((byte)RangeCombo.SelectedIndex, false, PSIMessagePriority.HIGH);
            }
        }
        /// <summary>
        /// Shows the calibration of the chosen range; it arrives through F3200_DeviceCalibrationIn.
        /// </summary>
        private void RangeCombo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!om && RangeCombo2.SelectedIndex >= 0)
            {
                F3200.GetCalibration((byte)RangeCombo2.SelectedIndex, true, PSIMessagePriority.MEDIUM);
            }
        }
        private void PeriodCombo_UserChangeEvent()
        {
            if (!om)
            {
                float value;
                // A failed cast, a null selected item, or text that does not parse as a number all
                // land in the catch, which reports the error and sends no period.
                try
                {
                    // Text containing "s" is one of the list entries, whose value is read from the
                    // item; other text is parsed as a number of seconds.
                    if (PeriodCombo.Text.IndexOf("s") >= 0)
                    {
                        value = (float)((AddValue)PeriodCombo.SelectedItem).Value;
                    }
                    else
                    {
                        // Parsed with the current culture, so "0.5" gives 0.5 seconds.
                        value = Convert.ToSingle(PeriodCombo.Text);
                    }
                }
                catch (Exception)
                {
                    valbezaForm.processException(new BririMexException("Error formatting number"), false);
                    return;
                }
                F3200.SetPeriod(value, false, PSIMessagePriority.HIGH);
            }
        }
        private void TriggerSourceCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!om)
            {
                // Board trigger sources are numbered from 1.
                F3200.SetTriggerSource((byte)(TriggerSourceCombo.SelectedIndex + 1), false, PSIMessagePriority.HIGH);
            }
        }
        private void TriggerPointsInfiniteButton_Click(object sender, EventArgs e)
        {
            // Only the input control changes here; whether the board receives the value depends on
            // TriggerPointsInput_UserChangeEvent.
            TriggerPointsInput.SetInfinite();
        }
        /// <summary>
        /// valid comes from the input control; when it is false an error is reported and nothing is
        /// sent.
        /// </summary>
        private void TriggerPointsInput_UserChangeEvent(bool valid)
        {
            if (!om)
            {
                if (valid)
                {
                    F3200.SetTriggerPoints(TriggerPointsInput.Value, false, PSIMessagePriority.HIGH);
                }
                else
                {
                    valbezaForm.processException(new BririMexException("Error formatting number"), false);
                }
            }
        }
        private void RisingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons change on a switch; only the newly checked one sends.
            if (!om && RisingEdgeRadioButton.Checked)
            {
                F3200.SetGatePolarity(true, false, PSIMessagePriority.HIGH);
            }
        }
        private void FallingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!om && FallingEdgeRadioButton.Checked)
            {
                F3200.SetGatePolarity(false, false, PSIMessagePriority.HIGH);
            }
        }
        /// <summary>
        /// Each connector button holds its connector code (1 BNC, 2 optical) in
        /// AccessibleDescription.
        /// </summary>
        private void Connector_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all connector buttons. Convert.ToByte throws if AccessibleDescription is
            // not a number.
            RadioButton connector = (RadioButton)sender;
            if (!om && connector.Checked)
            {
                F3200.SetTriggerConnector(Convert.ToByte(connector.AccessibleDescription), false, PSIMessagePriority.HIGH);
            }
        }
        private void CalCurrentSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (!om)
            {
                // Channel 0 turns the calibration current off.
                F3200.SetCalibrationCurrent(CalCurrentSwitch.Value ? (byte)CalCurrentChannel.Value : (byte)0, false, PSIMessagePriority.HIGH);
            }
        }
        /// <summary>
        /// While the current is off, a new channel is only kept in the control and is sent when the
        /// switch is turned on: switching on with channel 5 sends 5, and switching off sends 0.
        /// </summary>
        private void CalCurrentChannel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // A new channel is sent only while the calibration current is on.
            if (!om && CalCurrentSwitch.Value)
            {
                F3200.SetCalibrationCurrent((byte)CalCurrentChannel.Value, false, PSIMessagePriority.HIGH);
            }
        }
        private void ShowGains_CheckedChanged(object sender, EventArgs e)
        {
            // Only the box becoming checked redraws; unchecking does nothing here.
            if (ShowGains.Checked) DisplayCalibration();
        }
        private void ShowOffsets_CheckedChanged(object sender, EventArgs e)
        {
            if (ShowOffsets.Checked) DisplayCalibration();
        }
        private void BankSelect1_CheckedChanged(object sender, EventArgs e)
        {
            // Bank1 picks the half of the channels that PeriodicCalc shows and that the display
            // checkboxes map to.
            Bank1 = BankSelect1.Checked;
            BankSelectChanged = true;
        }
        /// <summary>
        /// Each display checkbox holds its channel in the bank, counted from 0, in
        /// AccessibleDescription.
        /// </summary>
        private void DisplayChannelCheckBox_Click(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            int channel = Convert.ToInt32(checkBox.AccessibleDescription);
            // With a channel count of 32, box 3 in the second bank sets channel 19.
            if (!Bank1)
                channel += VALBEZA_F3200Board.CHANNEL_COUNT / 2;
            channelActive[channel] = checkBox.Checked;
            SetScopeActive();
        }
        private void SelectAll_Click(object sender, EventArgs e)
        {
            SelectChannels(true);
        }
        private void SelectNone_Click(object sender, EventArgs e)
        {
            SelectChannels(false);
        }
        private void SelectChannels(bool active)
        {
            // Setting Checked from code does not raise a checkbox's Click event, so the channel
            // flags are set directly in the next loop instead of through
            // DisplayChannelCheckBox_Click.
            for (int i = 0; i < DisplayChecks.Length; i++)
            {
                DisplayChecks[i].Checked = active;
            }
            // Every channel in both banks is set, not only the bank on screen.
            for (int i = 0; i < VALBEZA_F3200Board.CHANNEL_COUNT; i++)
            {
                channelActive[i] = active;
            }
            SetScopeActive();
        }
        private void ModeSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The factor depends only on the scaling combo, so a mode change recomputes the same
            // value.
            UpdateScaling();
        }
        private void ScalingSelectCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateScaling();
        }
        /// <summary>
        /// The scale turns amperes into the chosen unit: pA, nA, uA, mA or A.
        /// </summary>
        private void UpdateScaling()
        {
            // Indexed by the scaling combo: index 1 picks 1E9, so 2.5E-9 A is shown as 2.5 nA.
            double[] factors = { 1E12, 1E9, 1E6, 1E3, 1 };
            // With no selection the previous factor stays.
            if (ScalingSelectCombo.SelectedIndex >= 0)
                scaleFactor = factors[ScalingSelectCombo.SelectedIndex];
        }
        #endregion

        #region Aging and background calculation
        /// <summary>
        /// The trigger count and the 16 shown currents, recorded on each readback while AgingTimer
        /// runs.
        /// </summary>
        private class AgingRecord
        {
            public double TriggerCount;
            public double[] Current = new double[16];
        }
        private AgingRecord AgingData = new AgingRecord();
        /// <summary>
        /// A Windows Forms timer raises its Tick events on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer AgingTimer = new System.Windows.Forms.Timer();

        private delegate void PeriodicCalcValue();
        private delegate void ManualCalcValue();
        /// <summary>
        /// These hold the calculations passed to the worker as its argument and run by
        /// backgroundDataWorker_DoWork.
        /// </summary>
        private PeriodicCalcValue periodicCalcValue;
        private ManualCalcValue manualCalcValue;
        /// <summary>
        /// Raised by UpdateDeviceStatus while a measurement runs and when a manual run ends.
        /// </summary>
        private event MethodInvoker PeriodicNotify = delegate { };
        private event MethodInvoker ManualNotify = delegate { };
        private BackgroundWorker backgroundDataWorker;
        private Mutex mutex;
        private IDisposable NotifyScope;
        private int[] plotCounter;
        private bool _LastMeasuring;
        private bool ManualDownloadAfterUpload;

        /// <summary>
        /// If the worker is still busy this notification is dropped, not queued; a later one brings
        /// newer data.
        /// </summary>
        private void NotifyDataAvailablePeriodic()
        {
            if (!backgroundDataWorker.IsBusy) backgroundDataWorker.RunWorkerAsync(periodicCalcValue);
        }
        /// <summary>
        /// Dropped in the same way when any calculation, periodic or manual, is still running.
        /// </summary>
        private void NotifyDataAvailableManual()
        {
            if (!backgroundDataWorker.IsBusy) backgroundDataWorker.RunWorkerAsync(manualCalcValue);
        }
        /// <summary>
        /// Runs the calculation handed over as the argument; the mutex keeps the periodic and the
        /// manual calculation apart.
        /// </summary>
        private void backgroundDataWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread. The mutex is taken and released in this one method, as a
            // Mutex must be released by the thread that owns it.
            mutex.WaitOne();
            try
            {
                ((Delegate)e.Argument).DynamicInvoke();
            }
            finally
            {
                // Released even when the calculation throws; the exception then reaches
                // RunWorkerCompleted through e.Error.
                mutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// A finished manual run gives the controls back.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared before the controls are enabled, so a later completed run does
            // not enable them again.
            if (ManualDownloadAfterUpload)
            {
                ManualDownloadAfterUpload = false;
                this.Invoke((MethodInvoker)delegate { EnableControls(true); });
            }
        }
        /// <summary>
        /// Shows the averaged currents of the selected bank, less their zeroes, in the chosen unit.
        /// </summary>
        private void PeriodicCalc()
        {
            // The bank offset is worked out before the Invoke. If the second bank is selected with
            // a count of 32, readback 0 shows (AvgVal[16] - Zeroes[16]) * scaleFactor.
            int bank = Bank1 ? 0 : VALBEZA_F3200Board.CHANNEL_COUNT / 2;
            // Invoke blocks the worker, which still holds the mutex, until the UI update has been
            // made.
            this.Invoke((MethodInvoker)delegate
            {
                for (int x = 0; x < CurrentReadbacks.Length; x++)
                {
                    CurrentReadbacks[x].Value = (AvgVal[x + bank] - Zeroes[x + bank]) * scaleFactor;
                }
                TriggerCount.Value = _LastTriggerCount;
            });
        }
        /// <summary>
        /// The values at the end of a manual run are shown as during the run.
        /// </summary>
        private void ManualCalc()
        {
            // Calls PeriodicCalc on the same worker thread, still inside the mutex.
            PeriodicCalc();
        }
        /// <summary>
        /// Locks the setup controls while triggered and frees them again.
        /// </summary>
        private void EnableControls(bool enable)
        {
            // Disabling a group box also disables every control inside it.
            foreach (Control control in new Control[] { groupBox116, groupBox19, groupBox30, groupBox35, groupBox2114, groupBox13, groupBox2113, ExternalBiasGroup, CalibrateButton, CalibrationClearButton })
            {
                control.Enabled = enable;
            }
        }
        #endregion

        #region Generated
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components holds designer-created components and is disposed only on an explicit
            // Dispose, not on finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class disposes the form and its controls after this class's own resources.
            base.Dispose(disposing);
		}
		#endregion
    }
}
