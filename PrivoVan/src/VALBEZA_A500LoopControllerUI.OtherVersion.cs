/*
 * Connects one loop's controls to its device handler. User edits to the gate, trigger, scope and
 * firmware upload controls become deviceHandler calls for LoopNumber. Device reports come back
 * through the public Update and Set methods, which refresh the controls. The shared SettingValues
 * flag is raised while code writes control values itself, and most change handlers return at once
 * while it is set, so a refresh is not sent back to the device. Slow work (upload, manual trigger,
 * scope read) runs on background threads and reaches the controls through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing.Design;
using GrayIris.Utilities;
using NationalInstruments.UI; 
using NationalInstruments.UI.WindowsForms; 
using System.Reflection;
using System.Xml.Serialization;
using System.Threading;
using NationalInstruments.Analysis.SpectralMeasurements;

namespace PrivoVan
{
    public partial class VALBEZA_A500LoopControllerUI : VALBEZALoopUI
    {
         private void GCEnableCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while UpdateDeviceGCOutput or another refresh is writing the controls, so
            // only user changes reach the device.
            if (SettingValues)
                return;
            deviceHandler.SetDeviceGateConfigurationEnable(LoopNumber,
                GCEnableCheck.Checked);
            // Recomputes totals after the enable change, as ConfigGCCheck_CheckedChanged does
            // after a configuration change.
            UpdateTotalValues();
        }

        /// <summary>
        /// The delegate is called with Delegate.Invoke, so it runs synchronously on the calling
        /// thread rather than being marshalled to the UI thread.
        /// </summary>
        public void UpdateDeviceGCOutput(VALBEZA_A500LoopController.DeviceGCOutput output)
        {
            ((MethodInvoker)delegate
            {
                // Raises SettingValues so that the check, radio, combo and points handlers fired
                // by these writes return without sending anything back.
                this.SettingValues = true;
                // Each of the four gate configuration rows keeps its counter flag in column 0 and
                // its fibers in columns 1 onward. Fiber j therefore lands in column j + 1.
                for (int i = 0; i < 4; i++)
                {
                    this.GCConfigControls[i][0].Checked = output.gateConfiguration[i].counter;
                    for (int j = 0; j < output.gateConfiguration[i].fiber.Length; j++)
                    {
                        this.GCConfigControls[i][j + 1].Checked = output.gateConfiguration[i].fiber[j];
                    }
                }
                // A true polarity means falling edge. Exactly one of the two radio buttons ends up
                // checked.
                this.RisingEdgeRadioButton.Checked = !output.triggerPolarity;
                this.FallingEdgeRadioButton.Checked = output.triggerPolarity;
                // The period goes through float before formatting with three decimals in exponent
                // form. For example, 0.001 shows as "1.000E-003".
                this.IntegrationPeriodCombo.Text = string.Format("{0:E3}", (double)((float)output.period));
                // Maps the source to the combo order External = 0, Timer = 1, XTimer = 2. Any
                // other value clears the selection with -1.
                switch (output.triggerSource)
                {
                    case VALBEZA_A500LoopController.TriggerSource.Extarnal:
                        this.TriggerSourceCombo.SelectedIndex = 0;
                        break;
                    case VALBEZA_A500LoopController.TriggerSource.Timer:
                        this.TriggerSourceCombo.SelectedIndex = 1;
                        break;
                    case VALBEZA_A500LoopController.TriggerSource.XTimer:
                        this.TriggerSourceCombo.SelectedIndex = 2;
                        break;
                    default:
                        this.TriggerSourceCombo.SelectedIndex = -1;
                        break;
                }
                // uint.MaxValue is the marker for an unlimited point count, matching what
                // TriggerPointsInput_ChangeCommitted sends for infinity.
                if (output.points == uint.MaxValue)
                {
                    this.TriggerPointsInput.SetInfinite();
                }
                else
                {
                    this.TriggerPointsInput.Value = (double)output.points;
                }
                // Cleared only after every control is written, so the handlers stay muted for the
                // whole refresh.
                this.SettingValues = false;
            }).Invoke();
        }

        private void UploadCodeButton_Click(object sender, EventArgs e)
        {
            // The upload runs on a background thread so the form keeps pumping messages for the
            // Invoke and BeginInvoke calls it makes. IsBackground keeps the thread from holding
            // the process open.
            Thread thread = new Thread(HandleCodeUpload);
            thread.IsBackground = true;
            thread.Start(null);
        }

        /// <summary>
        /// Runs off the UI thread. The steps are: parse the file, hide the upload button, convert
        /// to a stream, and send it chunk by chunk while checking the handler's transfer state
        /// after each chunk. Every exit after OnFileUploadStreamStart calls OnFileUploadEnd to
        /// restore the controls.
        /// </summary>
        private void HandleCodeUpload(object parameters)
        {
            string errMessage;
            FirmwareDescription firmwareDescription;
            // A parse failure returns before OnFileUploadStreamStart, so the upload button was
            // never hidden and no end call is needed.
            if (!Firmware.ParseFirmwareFile(out firmwareDescription, out errMessage, this.PathToCodeTextBox.Text, FirmwareType.Digital))
            {
                OnFileUploadError(errMessage);
                return;
            }
            OnFileUploadStreamStart();
            MemoryStream stream = new MemoryStream();
            Firmware.ConvertDigitalFirmware(firmwareDescription, stream);
            this.deviceHandler.StartFileTransfer();
            this.deviceHandler.NewFileTransferStage(VALBEZA_A500LoopController.FileTransferState.ClearingMemory, "Clearing Memory...");
            this.deviceHandler.FileTransferSetPercentComplete((long)((ulong)stream.Length * (ulong)((long)VALBEZA_A500LoopController.A500_PAGE_SIZE)), (long)stream.Length);
            this.deviceHandler.NewFileTransferStage(VALBEZA_A500LoopController.FileTransferState.Uploading, "Transferring code to Velocity...");
            this.deviceHandler.FileTransferSetPercentComplete(0L, (long)stream.Length);
            // GetBuffer returns the stream's whole backing array, which can be longer than the
            // data. The loop bound of stream.Length keeps the extra bytes from being sent.
            byte[] bytes = stream.GetBuffer();
            UInt32 numBytesSent = 0;
            while ((long)numBytesSent < stream.Length)
            {
                // Each chunk is the smaller of the bytes left and A35918_CHUNK_SIZE. Only the
                // final chunk can be shorter than the chunk size.
                Int32 numBytesToSend = Math.Min((Int32)(stream.Length - (long)numBytesSent), (Int32)VALBEZA_A500LoopController.A35918_CHUNK_SIZE);
                Int32 numBytesSentTo = this.deviceHandler.SendFileTransferChunk(bytes, numBytesSent, numBytesToSend);
                // A short write ends the upload at once, before the offset advances, so no later
                // chunk is sent at a wrong offset. OnFileUploadEnd restores the upload controls.
                if (numBytesSentTo != numBytesToSend)
                {
                    this.OnFileUploadError("Transfer Failed");
                    OnFileUploadEnd();
                    return;
                }
                // The state is read after each chunk, so a rejection or abort reported by the
                // handler stops the loop before the next chunk is sent.
                if (this.deviceHandler.FileTransferState == VALBEZA_A500LoopController.FileTransferState.Rejected)
                {
                    this.OnFileUploadError("Transfer Rejected");
                    OnFileUploadEnd();
                    return;
                }
                else if (this.deviceHandler.FileTransferState == VALBEZA_A500LoopController.FileTransferState.Aborted)
                {
                    this.OnFileUploadError("Transfer Aborted");
                    OnFileUploadEnd();
                    return;
                }
                else
                {
                    // The offset and progress advance only after a full chunk was accepted and the
                    // state allowed it.
                    numBytesSent += (UInt32)numBytesToSend;
                    this.deviceHandler.FileTransferSetPercentComplete((long)numBytesSent, (long)stream.Length);
                }
            }
            // Reached only when every byte up to stream.Length was sent.
            this.deviceHandler.EndFileTransfer();
            OnFileUploadEnd();
        }

        private void OnFileUploadStreamStart()
        {
            // Invoke blocks the upload thread until the controls are switched, so the progress bar
            // is visible before any percentage is posted.
            this.Invoke((MethodInvoker)delegate
            {
                this.FileUploadProgressBar.Visible = true;
                this.FileUploadProgressLabel.Visible = true;
                this.UploadCodeButton.Visible = false;
            });
        }

        private void OnFileUploadPercentChanged(int percent)
        {
            this.BeginInvoke(((MethodInvoker)delegate
            {
                // Capped at 99, so the bar never reads 100 while the upload is running. It is
                // hidden by OnFileUploadEnd instead. For example, 120 shows as 99.
                this.FileUploadProgressBar.Value = Math.Min(percent, 99);
                // BeginInvoke posts without waiting, so progress updates do not hold up the thread
                // sending chunks.
                this.FileUploadProgressLabel.Text = Math.Min(percent, 99).ToString() + "% complete";
            }));
        }

        private void OnFileUploadTextChanged(string text)
        {
            this.BeginInvoke(((MethodInvoker)delegate
            {
                this.FileUploadProgressLabel.Text = text;
            }));
        }

        private void OnFileUploadError(string message)
        {
            // Invoke waits until the message box is closed, so the upload thread pauses until the
            // user dismisses the error.
            this.Invoke((MethodInvoker)delegate
            {
                MessageBox.Show(this, message, "Error");
            });
        }

        private void OnFileUploadEnd()
        {
            this.Invoke((MethodInvoker)delegate
            {
                this.FileUploadProgressBar.Visible = false;
                this.FileUploadProgressLabel.Visible = false;
                this.UploadCodeButton.Visible = true;
            });
        }

        /// <summary>
        /// Scales the handler's percent into one progress range. During memory clearing, percent/14
        /// is shown. In later stages, 7 + percent/2 is shown. For example, 70 while clearing shows
        /// 5, and 70 while uploading shows 42. Both are integer division.
        /// </summary>
        private void HandleFileTransferPercentComplete(Object sender, VALBEZA_A500LoopController.PercentCompleteEventArgs eventArgs)
        {
            if (this.deviceHandler.FileTransferState == VALBEZA_A500LoopController.FileTransferState.ClearingMemory)
                OnFileUploadPercentChanged(eventArgs.percent / 14);
            else
                OnFileUploadPercentChanged(7 + eventArgs.percent / 2);
        }

        private void OnFileTransferStageChanged(Object sender, VALBEZA_A500LoopController.StageChangedEventArgs eventArgs)
        {
            // Turns each transfer stage into label text. Stages not listed here leave the label
            // unchanged.
            if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.ClearingMemory)
                OnFileUploadTextChanged("Clearing memory...");
            else if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.Uploading)
                OnFileUploadTextChanged("Transfering code to Velocity ...");
            else if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.Erasing)
                OnFileUploadTextChanged("Erasing...");
            else if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.Started)
                OnFileUploadTextChanged("Beginning file transfer...");
            else if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.Complete)
            {
                // Sleeps on the thread that raised the stage event for half a second before the
                // completion text is posted.
                System.Threading.Thread.Sleep(500);
                OnFileUploadTextChanged(eventArgs.text);
            }
            else if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.Failed)
            {
                // Both texts are posted with BeginInvoke in this order. The label ends on the
                // longer message that carries the handler's text.
                OnFileUploadTextChanged("Transfer Failed");
                OnFileUploadTextChanged("File Transfer Failed: " + eventArgs.text);
            }
            else if (eventArgs.stage == VALBEZA_A500LoopController.FileTransferState.Aborted)
            {
                OnFileUploadTextChanged("Aborted");
                OnFileUploadTextChanged("File Transfer Aborted: " + eventArgs.text);
            }
        }

        private void RisingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when this button is checked and when it is unchecked, and
            // polarity 0 is sent in either case.
            if (SettingValues)
                return;
            deviceHandler.SetDeviceTriggerPolarity(LoopNumber, 0);
        }

        private void FallingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // As with the rising edge handler, this sends polarity 1 on both checking and
            // unchecking.
            if (SettingValues)
                return;
            deviceHandler.SetDeviceTriggerPolarity(LoopNumber, 1);
        }
        /// <summary>
        /// Only a false argument has an effect: it removes the gate configuration tab from the tab
        /// control. A true argument leaves the tabs as they are.
        /// </summary>
        private void EnableGateConfig(bool enable)
        {
            if (!enable)
            {
                this.PagesTabControl.Controls.Remove(this.GCTab);
            }
        }

        private void ConfigGCCheck_CheckedChanged(object sender, EventArgs e)
        {
            // fUpdateWhenChecked is a second gate. When it is false, check changes are not sent
            // even if they come from the user.
            if (SettingValues || fUpdateWhenChecked == false)
                return;
            // Rebuilds all four rows from the controls on every change, so the device always
            // receives the full configuration rather than a single changed box.
            VALBEZA_A500LoopController.GateConfiguration[] config = new VALBEZA_A500LoopController.GateConfiguration[4];
            for (int i = 0; i < 4; i++)
            {
                config[i].counter = this.GCConfigControls[i][0].Checked;
                // Each fiber array is sized by A500_PCI_WINDOWS_PER_GC. Each row of
                // GCConfigControls needs that many controls plus one for the counter.
                config[i].fiber = new bool[VALBEZA_A500LoopController.A500_PCI_WINDOWS_PER_GC];
                for (int j = 0; j < VALBEZA_A500LoopController.A500_PCI_WINDOWS_PER_GC; j++)
                {
                    config[i].fiber[j] = this.GCConfigControls[i][j + 1].Checked;
                }
            }
            deviceHandler.SetDeviceGateConfiguration(LoopNumber, config);
            UpdateTotalValues();
        }        

        private void IntegrationPeriodCombo_TextChanged(object sender, EventArgs e)
        {
            if (SettingValues)
                return;
            // Only a positive parsed period is sent. Zero or negative text leaves the device
            // period unchanged.
            double period = SensorMath.ParseDouble(IntegrationPeriodCombo.Text);
            if (period > 0)
            {
                this.deviceHandler.SetDeviceTriggerPeriod(LoopNumber, period);
            }
        }

        private void TriggerSourceCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SettingValues)
                return;
            // A selection outside 0..2, such as -1 after UpdateDeviceGCOutput cleared it, sends
            // the enum's zero value.
            VALBEZA_A500LoopController.TriggerSource source = 0;
            switch (TriggerSourceCombo.SelectedIndex)
            {
                case 0:
                    source = VALBEZA_A500LoopController.TriggerSource.Extarnal;
                    break;
                case 1:
                    source = VALBEZA_A500LoopController.TriggerSource.Timer;
                    break;
                case 2:
                    source = VALBEZA_A500LoopController.TriggerSource.XTimer;
                    break;
                default:
                    source = 0;
                    break;
            }
            deviceHandler.SetDeviceTriggerSource(LoopNumber, source);
        }

        private void ManualTriggerButton_Click(object sender, EventArgs e)
        {
            // The trigger and the totals refresh run on a background thread rather than the UI
            // thread.
            Thread thread = new Thread(HandleManualTrigger);
            thread.IsBackground = true;
            thread.Start(null);
        }

        private void HandleManualTrigger(object parameters)
        {
            deviceHandler.ManualTrigger(LoopNumber);
            UpdateTotalValues();
        }

        private void TriggerPointsInput_ChangeCommitted(object sender, EventArgs e)
        {
            if (SettingValues)
                return;
            // The control value is truncated to UInt32 when it is sent; infinite is sent as
            // uint.MaxValue.
            deviceHandler.SetDeviceTriggerPoints(LoopNumber, double.IsInfinity(TriggerPointsInput.Value) ? uint.MaxValue : (UInt32)TriggerPointsInput.Value);
        }

        public delegate void DelegateUndateDeviceScopeOutput(VALBEZA_A500LoopController.DeviceScopeOutput output);
        /// <summary>
        /// If called off the UI thread, it re-invokes itself on the UI thread synchronously and the
        /// else branch does the work.
        /// </summary>
        public void UpdateDeviceScopeOutput(VALBEZA_A500LoopController.DeviceScopeOutput output)
        {
            if (this.InvokeRequired)
            {
                DelegateUndateDeviceScopeOutput del = new DelegateUndateDeviceScopeOutput(UpdateDeviceScopeOutput);
                this.Invoke(del, output);
            }
            else
            {
                this.SettingValues = true;
                // A sample time of 0 means maximum rate, the same value
                // ScopeSampleRateMaxCheck_Click sends. Any other value selects the editable rate
                // and shows it.
                if (output.sampleTime == 0)
                {
                    this.ScopeSampleRateMaxCheck.Checked = true;
                }
                else
                {
                    this.ScopeSamplingRateEditCheck.Checked = true;
                    this.ScopeSampleRateEdit.Value = (double)output.sampleTime;
                }
                this.ScopeNumberSamplesEdit.Value = (double)output.sampleCount;
                this.SettingValues = false;
            }
        }

        /// <summary>
        /// Click is not raised when Checked is set from code, so the refresh in
        /// UpdateDeviceScopeOutput does not send a DAQ time back.
        /// </summary>
        private void ScopeSampleRateMaxCheck_Click(object sender, EventArgs e)
        {
            deviceHandler.SetDeviceDAQTime(LoopNumber, 0);
        }

        private void ScopeSamplingRateEditCheck_Click(object sender, EventArgs e)
        {
            // The rate value is truncated to a whole number. For example, 2.9 is sent as 2.
            deviceHandler.SetDeviceDAQTime(LoopNumber, (ulong)this.ScopeSampleRateEdit.Value);
        }

        private void ScopeSampleRateEdit_Click(object sender, EventArgs e)
        {
            // Only selects the editable rate box. Because setting Checked does not raise Click, no
            // DAQ time is sent until that box itself is clicked.
            this.ScopeSamplingRateEditCheck.Checked = true;
        }

        private void ScopeNumberSamplesEdit_ChangeCommitted(object sender, EventArgs e)
        {
            deviceHandler.SetDeviceDAQCount(LoopNumber, (ulong)this.ScopeNumberSamplesEdit.Value);
        }
        
        /// <summary>
        /// Assigns the selected scope slot to a device channel or an output channel. The target
        /// slot is ScopeNumberCombo minus one. Any exception, such as a parse failure, ends in the
        /// same error box.
        /// </summary>
        void ScopeCommonChannel_ValueChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The channel is clamped into the range
                // A500_FIRST_OUTPUT_CHANNEL..A500_UNASSIGNED. A value outside that range becomes
                // A500_FIRST_OUTPUT_CHANNEL.
                short channel = (short)IOHelper.ParseNumber(ScopeCommonChannel.Value);
                if (channel < VALBEZA_A500LoopController.A500_FIRST_OUTPUT_CHANNEL || channel > VALBEZA_A500LoopController.A500_UNASSIGNED)
                    channel = VALBEZA_A500LoopController.A500_FIRST_OUTPUT_CHANNEL;
                // Decodes the devices mode. Infinity means all devices, and the sentinel values
                // -2, -3 and -4 mean interleaved, adjacent and reversed. Any other value is read
                // as a number in the same range as the channel, or else becomes A500_UNASSIGNED.
                Byte scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_UNASSIGNED;
                if (Operator.IsInfinite(this.ScopeDevicesModeCombo.Value))
                {
                    scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_ALL_DEVICES;
                }
                else if (this.ScopeDevicesModeCombo.Value == -2)
                {
                    scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_INTERLEAVED;
                }
                else if (this.ScopeDevicesModeCombo.Value == -3)
                {
                    scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_ADJACENT;
                }
                else if (this.ScopeDevicesModeCombo.Value == -4)
                {
                    scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_REVERSED;
                }
                else
                {
                    scopeChannel = (Byte)IOHelper.ParseNumber(ScopeDevicesModeCombo.Value);
                    if (scopeChannel < VALBEZA_A500LoopController.A500_FIRST_OUTPUT_CHANNEL || scopeChannel > VALBEZA_A500LoopController.A500_UNASSIGNED)
                        scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_UNASSIGNED;
                }
                if (scopeChannel != PrivoVan.VALBEZA_A500LoopController.A500_UNASSIGNED)
                {
                    // A device channel is set up as an address channel. The channel count is 1
                    // when the mode is A500_OUTPUT_WAVE and A500_CHANNELS_PER_ADDRESS otherwise.
                    // Combo index 0 selects Position input, and any other index selects Error.
                    if (VALBEZA_A500LoopController.A500_FIRST_DEVICE_CHANNEL <= channel && channel <= VALBEZA_A500LoopController.A500_LAST_DEVICE_CHANNEL)
                    {
                        Int32 channelCount = scopeChannel == VALBEZA_A500LoopController.A500_OUTPUT_WAVE ? 1 :
                            VALBEZA_A500LoopController.A500_CHANNELS_PER_ADDRESS;
                        DeviceInputType type = ScopeInputTypeCombo.SelectedIndex == 0 ?
                            DeviceInputType.Position : DeviceInputType.Error;
                        this.deviceHandler.SetDeviceAddressChannel(LoopNumber, ref scopeChannels[(int)this.ScopeNumberCombo.Value - 1],
                            channel, channelCount, scopeChannel, type);
                    }
                    else if (VALBEZA_A500LoopController.A500_FIRST_OUTPUT_CHANNEL <= channel && channel <= VALBEZA_A500LoopController.A500_LAST_OUTPUT_CHANNEL)
                    {
                        // An output channel goes to the all-devices address only in the
                        // all-devices mode, and to the output device address in every other mode.
                        Byte address = scopeChannel == VALBEZA_A500LoopController.A500_ALL_DEVICES ?
                            VALBEZA_A500LoopController.A500_ALL_DEVICES_ADDRESS :
                            VALBEZA_A500LoopController.A500_OUTPUT_DEVICE_ADDRESS;
                        deviceHandler.SetDeviceOutputChannel(LoopNumber, ref scopeChannels[(int)this.ScopeNumberCombo.Value - 1],
                            address, channel);
                    }
                    else
                        scopeChannel = PrivoVan.VALBEZA_A500LoopController.A500_UNASSIGNED;
                }
                // Covers both an unassigned mode and a channel outside both ranges. The channel
                // box is reset to 0 and the error is shown.
                if (scopeChannel == PrivoVan.VALBEZA_A500LoopController.A500_UNASSIGNED)
                {
                    ScopeCommonChannel.Value = 0.0;
                    MessageBox.Show(this, "Could not assign/unassign scope channel.", "Error");
                }
            }
            catch
            {
                MessageBox.Show(this, "Could not assign/unassign scope channel.", "Error");
            }
        }

        private void ScopeUnassignButton_Click(object sender, EventArgs e)
        {
            // The scope number in the combo is 1-based, and slots are 0-based. An empty slot
            // leaves the label as it is.
            int x = (int)this.ScopeNumberCombo.Value - 1;
            if (scopeChannels[x] != null)
            {
                scopeChannels[x].UnassignWaveform();
                switchLabels[x].Text = "UNASSIGNED";
            }
        }

        public void UpdateDeviceScopeChannel(byte index)
        {
            // Off the UI thread, it calls itself again through Invoke and waits until the label is
            // written.
            if (this.InvokeRequired)
            {
                EventHandler del = delegate(Object sender, EventArgs eventArgs) 
                {
                    UpdateDeviceScopeChannel(index);
                };
                Invoke(del, null,  new EventArgs());
            }
            else
            {
                // Channels are stored 0-based and shown 1-based. For example, a stored channel 0
                // is shown as "Device Channel #1".
                Int32 channelNumber = (Int32)this.scopeChannels[(Int32)index].channel + 1;
                // Builds a multi-line label of device, loop, address, channel and waveform name,
                // line by line.
                switchLabels[(Int32)index].Text = scopeChannels[(Int32)index].device;
                switchLabels[(Int32)index].Text += " Output\n";
                switchLabels[(Int32)index].Text += "Loop #" + 
                    scopeChannels[(Int32)index].loopNumber.ToString() + " ";
                switchLabels[(Int32)index].Text += "Address #" +
                    scopeChannels[(Int32)index].address.ToString() + "\n";
                switchLabels[(Int32)index].Text += "Device Channel #" +
                    channelNumber.ToString() + "\n";
                switchLabels[(Int32)index].Text += "Output Wave: " +
                        scopeChannels[(Int32)index].GetOutputWaveformName();
            }
        }

        /// <summary>
        /// Fills the slot's label as an input or an output. Type values other than input and output
        /// leave the label untouched.
        /// </summary>
        public void UpdateDeviceScopeChannel(Int32 index, scopeType type)
        {
            if (type == scopeType.input)
            {
                if (this.InvokeRequired)
                {
                    EventHandler del = delegate(Object sender, EventArgs eventArgs)
                    {
                        UpdateDeviceScopeChannel(index, type);
                    };
                    Invoke(del, null, new EventArgs());
                }
                else
                {
                    switchLabels[index].Text = scopeChannels[index].device;
                    switchLabels[index].Text += " Input\n";
                    switchLabels[index].Text += "Loop #" +
                        scopeChannels[index].loopNumber.ToString() + " ";
                    switchLabels[index].Text += "Address #" +
                        scopeChannels[index].address.ToString() + "\n";
                    // An input that spans more than one channel is shown as ALL rather than as a
                    // single channel number.
                    if (scopeChannels[(Int32)index].channelCount > 1)
                        switchLabels[index].Text += "Device Channel ALL\n";
                    else
                    {
                        Int32 channelNumber = (Int32)this.scopeChannels[(Int32)index].channel + 1;
                        switchLabels[(Int32)index].Text += "Device Channel #" +
                            channelNumber.ToString() + "\n";
                    }
                }
            }
            else if (type == scopeType.output)
            {
                if (this.InvokeRequired)
                {
                    EventHandler del = delegate(Object sender, EventArgs eventArgs)
                    {
                        UpdateDeviceScopeChannel(index, type);
                    };
                    Invoke(del, null, new EventArgs());
                }
                else
                {
                    Int32 channelNumber = (Int32)this.scopeChannels[index].channel + 1;
                    switchLabels[index].Text = scopeChannels[index].device;
                    switchLabels[index].Text += " Output\n";
                    switchLabels[index].Text += "Loop #" +
                        scopeChannels[index].loopNumber.ToString() + " ";
                    switchLabels[index].Text += "Address #" +
                        scopeChannels[index].address.ToString() + "\n";
                    switchLabels[index].Text += "Device Channel #" +
                        channelNumber.ToString() + "\n";
                    switchLabels[index].Text += "Output Wave: " +
                            scopeChannels[index].GetOutputWaveformName();
                }
            }
        }

        delegate void SetScopeChannelEnable(Int32 index, Boolean scopeReset);
        public void UpdateDataDeviceScopeChannelUnassigned(Int32 index, Boolean scopeReset)
        {
            if (this.InvokeRequired)
            {
                Delegate del = new SetScopeChannelEnable(UpdateDataDeviceScopeChannelUnassigned);
                Invoke(del, index, scopeReset);
            }
            else
            {
                // Marks the slot unassigned and clears the scope display, including its data.
                switchLabels[index].Text = "UNASSIGNED";
                this.valbezaScope1.ClearData(true);
            }
        }

        public void UpdateDataDeviceScopeChannelUnassignedError(Int32 index, Boolean scopeReset)
        {
            if (this.InvokeRequired)
            {
                Delegate del = new SetScopeChannelEnable(UpdateDataDeviceScopeChannelUnassignedError);
                Invoke(del, index, scopeReset);
            }
            else
            {
                // Shows the error first, and then unassigns the slot's waveform once the box is
                // closed.
                MessageBox.Show(this, "Could not assign/unassign scope channel.", "Error");
                scopeChannels[index].UnassignWaveform();
            }
        }

        public void EnableScopeSwitch(bool enable, Int32 switchNumber)
        {
            if (this.InvokeRequired)
            {
                EventHandler del = delegate(Object sender, EventArgs eventArgs)
                {
                    // Both branches set the same switch. Off the UI thread, Invoke runs the
                    // assignment there and waits.
                    scopeSwitches[switchNumber].Enabled = enable;
                };
                Invoke(del, null, new EventArgs());
            }
            else
            {
                scopeSwitches[switchNumber].Enabled = enable;
            }
        }

        public void EnableScopeSwitches(bool enable)
        {
            // Each switch is set through its own synchronous Invoke, one after another, for all
            // scopeNumberOfChannels switches.
            for (int x = 0; x < VALBEZAScopeChannelsBox.scopeNumberOfChannels; x++)
            {
                EventHandler del = delegate(Object sender, EventArgs eventArgs)
                {
                    scopeSwitches[x].Enabled = enable;
                };
                Invoke(del, null, new EventArgs());
            }
        }

        public void UpdateStateLEDs(byte state)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                // Lights only the LED whose index equals state and turns every other LED off. For
                // example, state 2 lights LED 2. A state at or past the array length turns all of
                // them off.
                for (byte i = 0; i < this.StateLEDs.Length; i++)
                {
                    if (i == state)
                    {
                        this.StateLEDs[i].Value = true;
                    }
                    else
                    {
                        this.StateLEDs[i].Value = false;
                    }
                }
            });
        }

        public void ShowAcquistionStatus(bool visible)
        {
            this.BeginInvoke(((MethodInvoker)delegate
            {
                // The status panel and its _TC twin are always shown or hidden together.
                this.AcquistionStatusPanel.Visible = this.AcquistionStatusPanel_TC.Visible =
                    visible;
            }));
        }

        public void SetAcquistionStatusNumber(int number)
        {
            this.BeginInvoke(((MethodInvoker)delegate
            {
                // 0xff is shown as "Time". Any other number is shown as its decimal value.
                this.WaveformAcquisitionLabel.Text = number == 0xff ? "Time" : number.ToString();
            }));
        }

        public void SetAcquirding(bool acquiring)
        {
            // While acquiring, the waveform number is hidden. Otherwise the label reads
            // "Retrieving Waveform #" and the number from SetAcquistionStatusNumber is shown after
            // it.
            this.BeginInvoke(((MethodInvoker)delegate
            {
                if (acquiring)
                {
                    this.AcquistionStatusLabel.Text = this.AcquistionStatusLabel_TC.Text =
                        "Acquiring Data...";
                    this.WaveformAcquisitionLabel.Visible = false;
                }
                else
                {
                    this.AcquistionStatusLabel.Text = this.AcquistionStatusLabel_TC.Text =
                        "Retrieving Waveform #";
                    this.WaveformAcquisitionLabel.Visible = true;
                }
            }));
        }

        public void SetAcquistionProgress(int progress)
        {
            this.BeginInvoke(((MethodInvoker)delegate
            {
                // The same progress value goes to both bars, so the two stay in step.
                this.AcquistionStatusProgress.Value = this.AcquistionStatusProgress_TC.Value = 
                    progress;
            }));
        }

        private void ManualReadButton_Click(object sender, EventArgs e)
        {
            // Reading the scope and computing the spectrum run off the UI thread.
            Thread thread = new Thread(UpdateScope);
            thread.IsBackground = true;
            thread.Start(null);
        }

        private void UpdateScopeTimes()
        {
            double time, number, rate;
            number = this.ScopeNumberSamplesEdit.Value;
            rate = this.ScopeSampleRateMaxCheck.Checked ? 0 : ScopeSampleRateEdit.Value;
            time = ((double)this.ScopeNumberSamplesEdit.Value) * rate * 0.001;
        }

        /// <summary>
        /// Fills the caller's array in place from the gate controls. The array needs at least four
        /// entries, and each control row needs six controls: the counter plus five fibers.
        /// </summary>
        void UpdateMirrorScan(VALBEZA_A500LoopController.GateConfiguration[] config)
        {
            for (int x = 0; x < 4; x++)
            {
                config[x].counter = this.GCConfigControls[x][0].Checked;
                config[x].fiber = new bool[5];
                for (int fiber = 0; fiber < 5; fiber++)
                {
                    config[x].fiber[fiber] = this.GCConfigControls[x][fiber + 1].Checked;
                }
            }
        }

        /// <summary>
        /// Copies the spectrum results out of the event arguments, then writes totals and plots
        /// through Invoke. Each Invoke waits, so every plot is drawn before the next one starts.
        /// </summary>
        void OnSpectrumComplete(object sender, EventArgs eventArgs)
        {
            double[] b10Data, f100Data;
            double f100Sum, f3200SumAll;
            double[] f3200Sum;
            b10Data = ((SpectrumEventArgs)eventArgs).b10Data;
            f100Data = ((SpectrumEventArgs)eventArgs).f100Data;
            f100Sum = ((SpectrumEventArgs)eventArgs).f100Sum;
            f3200Sum = ((SpectrumEventArgs)eventArgs).f3200Sum;
            f3200SumAll = ((SpectrumEventArgs)eventArgs).f3200SumAll;
            this.Invoke((MethodInvoker)delegate
                {
                    this.TotalF100.Value = f100Sum;
                    this.TotalF3200.Value = f3200SumAll;
                    this.YProfilePlot.PlotY(f3200Sum);
                }
            );
            this.Invoke((MethodInvoker)delegate
                {
                    this.XProfileF100Plot.Plots[0].PlotXY(b10Data, f100Data);
                }
            );
            // Row i of f3200Data goes to plot i. XProfileF3200Plot therefore needs at least as
            // many plots as there are rows, and every row is drawn against the same b10Data x
            // values.
            for (int i = 0; i < ((SpectrumEventArgs)eventArgs).f3200Data.Length; i++)
            {
                double[] f3200Data = ((SpectrumEventArgs)eventArgs).f3200Data[i];
                this.Invoke((MethodInvoker)delegate
                    {
                        this.XProfileF3200Plot.Plots[i].PlotXY(b10Data, f3200Data);
                    }
                );
            }
        }

        private void UpdateScope(object parameter)
        {
            try
            {
                // The device scope is updated before the spectrum is computed from it. A failure
                // in either step is caught here and its message is shown on this background
                // thread.
                deviceHandler.UpdateScope();
                this.SpectrumSystem.Compute();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

    }
}
