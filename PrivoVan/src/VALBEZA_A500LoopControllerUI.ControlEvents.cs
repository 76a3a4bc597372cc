/*
 * Event handlers and helpers for the A500 loop controller window. They turn button, switch and
 * numeric edits into A500 commands such as code upload, boot, scope time base, waveform size, gate
 * and scaler setup. They also start and stop the scope run thread, save scope data to a CSV-style
 * text file, and compute and plot profile totals from scope data. Setters that may be called from
 * worker threads marshal onto the UI thread through a synchronous Invoke. Many handlers return
 * early while SettingValues is true, so that code which sets controls does not send those values
 * back to the device.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GrayIris.Utilities;
using PrivoVan.Screen_Controls;
using System.IO;

namespace PrivoVan
{
    public partial class VALBEZA_A500LoopControllerUI : VALBEZALoopUI
    {
        //multithread safe writers and readers
        public void SetFileUploadProgress(int percent)
        {
            // Invoke blocks until the UI thread has run the delegate, so the bar and label are
            // both updated when this returns; percent must be within the progress bar's range.
            this.Invoke(new MethodInvoker(delegate() { FileUploadProgressBar.Value = percent; FileUploadProgressLabel.Text = percent.ToString() + "% complete"; }));
        }
        public void SetFileUploadText(string text)
        {
            this.Invoke(new MethodInvoker(
                delegate() 
                { 
                    // A null text leaves the current label unchanged instead of clearing it.
                    if (text != null)
                        FileUploadProgressLabel.Text = text; 
                }));
        }

        private void UploadCodeButton_Click(object sender, EventArgs e)
        {
            // Reads the whole chosen binary file into memory and sends it in one UploadCode call;
            // an empty file sends an empty array.
            if (BinFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<byte> program = new List<byte>();

                FileStream inputFile = File.OpenRead(BinFileDialog.FileName);
                BinaryReader reader = new BinaryReader(inputFile);

                try
                {
                    // ReadByte throws EndOfStreamException at end of file, and that exception is
                    // the only way out of this loop.
                    while (true)
                    {
                        program.Add(reader.ReadByte());
                    }
                }
                catch (EndOfStreamException)
                {
                }
                reader.Close();
                inputFile.Close();

                A500.UploadCode(program.ToArray());
            }
        }

        private void BootButton_Click(object sender, EventArgs e)
        {
            A500.BootApplication(0, false, PSIMessagePriority.HIGH);
        }

        void ScopeSwitch0_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The window is taken out of the maximized state before the channel's window is shown.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            // Each switch stores its channel index as text in AccessibleDescription, so that text
            // must parse as an integer within scopeChannels.
            int index = Convert.ToInt32(((NationalInstruments.UI.WindowsForms.Switch)sender).AccessibleDescription);
            scopeChannels[index].ShowScopeChannel();
        }

        private void WaveformEditButton_Click(object sender, EventArgs e)
        {
            waveFormEdit.Show();
        }

        private void EnableScopeChannels(bool enable)
        {
            // The delegate is created once but reads the loop variable x each time it runs, and
            // Invoke runs it before x advances, so each pass sets the matching switch.
            MethodInvoker m = null;
            for (int x = 0; x < scopeSwitches.Length; x++)
            {
                if (m == null)
                m = delegate() { scopeSwitches[x].Enabled = enable; };
                this.Invoke(m);
            }
        }

        private void AcquisitionStatusVisible(bool visible)
        {
            this.Invoke(new MethodInvoker(delegate() { AcquistionStatusPanel.Visible = AcquistionStatusPanel_TC.Visible = visible; }));
        }
        private void AcquistionStatusWaveformNumber(int number)
        {
            // A waveform number of 255 is shown as "Time" rather than as a number.
            this.Invoke(new MethodInvoker(delegate() { WaveformAcquisitionLabel.Text = (number == 255) ? "Time" : number.ToString(); }));
        }
        private void AcquistionStatusState(bool acquiring)
        {
            // While acquiring, the waveform number label is hidden; when retrieving, it is shown
            // next to "Retrieving Waveform #".
            this.Invoke(new MethodInvoker(delegate() { AcquistionStatusLabel.Text = AcquistionStatusLabel_TC.Text = acquiring ? "Acquiring Data..." : "Retrieving Waveform #"; WaveformAcquisitionLabel.Visible = !acquiring; }));
        }
        private void AcquistionStatusProgressBar(int progress)
        {
            this.Invoke(new MethodInvoker(delegate() { AcquistionStatusProgress.Value = AcquistionStatusProgress_TC.Value = progress; }));
        }

        /// <summary>
        /// Expected acquisition length in milliseconds, from sample count over sample rate plus
        /// half a millisecond; for example, 1000 samples at 10000 samples per second gives 100 +
        /// 0.5 = 100.5.
        /// </summary>
        private double GetAcquisitionTimeMs()
        {
            //we'll be accessing the control here, so we'll need to be in the UI thread
            double time = 0;
            double number = 0;
            double rate = 0;

            // The delegate writes the captured locals, and because Invoke is synchronous they hold
            // their final values when time is returned.
            this.Invoke(new MethodInvoker(delegate()
            {
                if (ScopeSampleRateMaxCheck.Checked)
                {
                    // With Max checked, the rate comes from the device; if A500 is null, rate
                    // stays 0.
                    if (A500 != null)
                    {
                        rate = A500.GetMaxScopeSampleRateSps(false, PSIMessagePriority.HIGH);
                    }
                }
                else
                {
                    if (ScopeSampleRateEdit.Value != 0)
                    {
                        rate = ScopeSampleRateEdit.Value;
                    }
                }

                number = ScopeNumberSamplesEdit.Value;

                // A zero rate leaves time at 0, so the method then returns just 0.5.
                if (rate != 0)
                {
                    time = (number / rate) * 1000;
                }
            }));

            return time + .5;
        }

        private void RunStopSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            Run_TC();
        }

        private void Run_TC()
        {
            // Start branch: the scope is reset and sized for the assigned waveforms, and the run
            // loop is started on its own thread. With nothing assigned, an error is reported and
            // both run switches are turned back off.
            if (RunStopSwitch.Value)
            {
                valbezaScope1.ClearData(true);
                GetAssignedWaveforms();
                if (assignedWaveforms > 0)
                {
                    // The switch is on in this branch, so these lines disable sample count editing
                    // and file saving for the length of the run.
                    ScopeNumberSamplesEdit.Enabled = !RunStopSwitch.Value;
                    FileDataButton.Enabled = !RunStopSwitch.Value;
                    int num = GetAssignedWaveforms();
                    valbezaScope1.Initialize(assignedWaveforms, valbezaScope.PlotMode.Scope);
                    valbezaScope1.SetPlotXCount(assignedWaveforms);
                    // Plot range spans a signed 16-bit sample, -32768 to +32768.
                    valbezaScope1.SetRange(-32768, +32768);

                    // One full-scale value per waveform, in scope channel order; a channel
                    // reporting channelCount n fills n consecutive slots with the same value from
                    // GetFullScale.
                    double[] fullScales = new double[GetAssignedWaveforms()];
                    for (int counter = 0, i = 0; i < scopeChannels.Length; i++)
                    {
                        if (scopeChannels[i].assigned)
                        {
                            byte chancount = scopeChannels[i].channelCount;
                            for (int j = 0; j < chancount; j++)
                            {
                                fullScales[counter++] = scopeChannels[i].GetFullScale(
                                        scopeChannels[i].channel);
                            }
                        }
                    }
                    valbezaScope1.SetFullScaleValues(fullScales);

                    valbezaScope1.displayMode = valbezaScope.DisplayMode.FullScalePercentage;

                    // The single-shot mode is read from the Once check box when the run starts.
                    singleShot = Once.Checked;
                    runningTime = 1;
                    //fire off the thread
                    RunThread = new Thread(RunLoop);
                    // run is set before Start so that the new thread sees it set from its first
                    // check.
                    run = true;
                    RunThread.Start();
                }
                else
                {
                    valbezaForm.processException(new BririMexException("No waveforms assigned!"), false);
                    RunStopSwitch.Value = TC_Acquire.Value = false;
                }                
            }
            else
            {
                // Stop branch: the switch is off, so these lines re-enable the controls and scope
                // switches. Clearing acquiring and run is the only stop signal sent here; this
                // method does not wait for the thread.
                ScopeNumberSamplesEdit.Enabled = !RunStopSwitch.Value;
                FileDataButton.Enabled = !RunStopSwitch.Value;               
                EnableScopeChannels(!RunStopSwitch.Value);

                acquiring = false;
                run = false;
            }
        }

        private void ScopeSampleRateMaxCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The manual rate box can only be edited while the maximum-rate option is off.
            ScopeSampleRateEdit.Enabled = !ScopeSampleRateMaxCheck.Checked;
            if (SettingValues)
                return;
            SetA500ScopeTimeBase(false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Sends the scope time base, with 0 when the maximum rate is selected and otherwise the
        /// rate box value truncated to a short. Nothing is sent when A500 is null.
        /// </summary>
        private void SetA500ScopeTimeBase(bool background, PSIMessagePriority priority)
        {
            if (A500 != null)
            {
                if (ScopeSampleRateMaxCheck.Checked)
                {
                    A500.SetScopeTimeBase(0, background, priority);
                }
                else
                {
                    A500.SetScopeTimeBase((short)ScopeSampleRateEdit.Value, background, priority);                    
                }
            }
        }

        private void ScopeNumberSamplesEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (SettingValues)
                return;
            if (A500 != null)
            {
                // The sample count is sent as an unsigned int, so it is expected to be
                // non-negative.
                A500.ScopeSetWaveformSize((uint)ScopeNumberSamplesEdit.Value, false, PSIMessagePriority.HIGH);
            }
        }

        private void ScopeSampleRateEdit_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (SettingValues)
                return;
            SetA500ScopeTimeBase(false, PSIMessagePriority.HIGH);
        }

        private void ScopeSamplingRateEditCheck_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void FileDataButton_Click(object sender, EventArgs e)
        {
            if (SaveScopeFileDialog.ShowDialog() == DialogResult.OK)
            {
                SaveData(SaveScopeFileDialog.FileName);
            }
        }

        /// <summary>
        /// Builds three header rows (device names, in/out, channel labels), each starting with a
        /// time column. The data rows come from scopeData, with the time taken from
        /// scopeAcquisitionTime.
        /// </summary>
        void SaveData(string path)
        {
            string headerRow = "Time,";
            string devicesRow = ",";
            string channelsRow = "(s),";
            List<float[]> dataColumns = new List<float[]>();
            for (int i = 0; i < scopeChannels.Length; i++)
            {
                if (scopeChannels[i].assigned)
                {
                    byte chancount = scopeChannels[i].channelCount;
                    // A multi-channel entry gets one column per channel, labelled Ch1 to Chn; a
                    // single-channel entry is labelled with its zero-based channel plus one, so
                    // channel 2 becomes "Ch3".
                    if (chancount > 1)
                    {
                        for (int j = 0; j < chancount; j++)
                        {
                            int chan1 = j + 1;
                            devicesRow += scopeChannels[i].device + ",";
                            channelsRow += "Ch" + chan1 + ",";
                            if (scopeChannels[i].input)
                            {
                                headerRow += "in,";
                                dataColumns.Add(scopeChannels[i].GetInputWaveformData());
                            }
                            else
                            {
                                headerRow += "out,";
                                dataColumns.Add(scopeChannels[i].GetOutputWaveformData());
                            }
                        }

                    }
                    else
                    {
                        int chan1 = scopeChannels[i].channel + 1;
                        devicesRow += scopeChannels[i].device + ",";
                        channelsRow += "Ch" + chan1 + ",";
                        if (scopeChannels[i].input)
                        {
                            headerRow += "in,";
                            dataColumns.Add(scopeChannels[i].GetInputWaveformData());
                        }
                        else
                        {
                            headerRow += "out,";
                            dataColumns.Add(scopeChannels[i].GetOutputWaveformData());
                        }
                    }
                }
            }
            // If there is no scopeData, no file is created and a "No data exists." message is
            // shown instead.
            if (scopeData.Count > 0)
            {
                try
                {
                    StreamWriter outputFile;
                    outputFile = new StreamWriter(path);
                    // Each row was built with a trailing comma after every cell, so the last one
                    // is trimmed before writing.
                    headerRow = headerRow.TrimEnd(',');
                    devicesRow = devicesRow.TrimEnd(',');
                    channelsRow = channelsRow.TrimEnd(',');

                    string line = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + "\r\n\r\n";
                    line += "Sample Time," + WaveformEditor.SampleTime.ToString() + "\r\n";
                    line += "Sample Count," + WaveformEditor.NumSamples.ToString() + "\r\n\r\n";
                    
                    line += devicesRow + "\r\n";
                    line += headerRow + "\r\n";
                    line += channelsRow + "\r\n";
                    outputFile.Write(line);
                    // One line per sample index of the first data column, for example
                    // "0.001,12,34". Every scopeData column and scopeAcquisitionTime must have at
                    // least that many entries.
                    for (int i = 0; i < scopeData[0].Length; i++)
                    {
                        line = scopeAcquisitionTime[i].ToString() + ",";
                        for (int j = 0; j < scopeData.Count; j++)
                        {
                            line += scopeData[j][i].ToString() + ",";
                        }
                        line = line.TrimEnd(',');
                        line += "\r\n";
                        outputFile.Write(line);
                    }
                    outputFile.Close();
                }
                catch
                {
                    // Any failure to open or write the file ends up here and shows one generic
                    // message.
                    this.Invoke(new MethodInvoker(delegate() { MessageBox.Show(this, "Could not write to file.", "Error"); }));
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate() { MessageBox.Show(this, "No data exists.", "Error"); }));
            }
        }

        private void GCCounter_ConfigChanged(object sender, EventArgs e)
        {
            if (SettingValues) return;
            // Any change to a gate check box sends the configuration of all four gates at once.
            A500.SetGateConfiguration(PackageGCCOnfiguration(), false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Reads the counter and fiber check boxes of the four gates. Invoke is used only when
        /// called off the UI thread.
        /// </summary>
        private VALBEZA_A500LoopController.GateConfiguration[] PackageGCCOnfiguration()
        {
            VALBEZA_A500LoopController.GateConfiguration[] config = new VALBEZA_A500LoopController.GateConfiguration[4];
            MethodInvoker readdata = new MethodInvoker(delegate()
            {
                // Column 0 of each gate's control row is the counter box, and columns 1 to 5 are
                // its five fiber boxes.
                for (int i = 0; i < 4; i++)
                {
                    config[i].counter = GCConfigControls[i][0].Checked;
                    config[i].fiber = new bool[5];
                    for (int j = 0; j < 5; j++)
                        config[i].fiber[j] = GCConfigControls[i][j + 1].Checked;
                }
            });
            if (this.InvokeRequired)
                this.Invoke(readdata);
            else
                readdata();
            return (config);
        }

        protected override void PagesTabControl_Click(object sender, EventArgs e)
        {
            base.PagesTabControl_Click(sender, e);
            this.TabIndex = PagesTabControl.SelectedIndex;
                _setupPage = false;
                // The tab is chosen by its caption text. Opening Gate-Counter requests the current
                // output, and _setupPage is true only while Setup is the selected tab.
                switch (PagesTabControl.SelectedTab.Text)
                {
                    case "Gate-Counter":
                        A500.GetGCOutput(true, PSIMessagePriority.MEDIUM);
                        break;
                    case "Setup":
                        _setupPage = true;
                        break;
                    default:
                        break;
                }
        }

        private void GCInitiateButton_Click(object sender, EventArgs e)
        {
            // The cycle count is sent as an unsigned int, so it is expected to be non-negative.
            A500.InitiateScaler((uint)CycleNumberEdit.Value, false, PSIMessagePriority.HIGH);
        }

        private void GCAbortButton_Click(object sender, EventArgs e)
        {
            A500.AbortScaler(false, PSIMessagePriority.HIGH);
            // gcStopReading is set only after the abort command has been issued.
            gcStopReading = true;
        }

        /// <summary>
        /// Reads the scaler settings from the controls and sends them in one call. If the
        /// integration period cannot be read, it reports an error, puts back the text that was
        /// there and sends nothing.
        /// </summary>
        private void SetGCConfiguration()
        {
            uint int32;
            int32 = TriggerPointsInput.Value;
            byte triggerSource = 0;
            // Combo index 0, 1 and 2 map to trigger source codes 1, 3 and 5; any other index
            // leaves 0.
            switch (TriggerSourceCombo.SelectedIndex)
            {
                case 0: triggerSource = 1; break;
                case 1: triggerSource = 3; break;
                case 2: triggerSource = 5; break;
            }
            float integrationPeriod = 0;
            string period = IntegrationPeriodCombo.Text;
            try
            {
                // Text containing "s" is taken to be one of the list entries, so its numeric value
                // comes from the selected AddValue item; any other text is parsed as a number.
                if (IntegrationPeriodCombo.Text.IndexOf("s") >= 0)
                {
                    integrationPeriod = (float)((AddValue)IntegrationPeriodCombo.SelectedItem).Value;
                }
                else
                {
                    integrationPeriod = Convert.ToSingle(IntegrationPeriodCombo.Text);
                }
                // The period is rewritten in E3 form, for example 0.001 as "1.000E-003".
                // SettingValues is raised around this so that the change does not re-enter these
                // handlers.
                SettingValues = true;
                IntegrationPeriodCombo.Text = string.Format("{0:E3}", integrationPeriod);
                SettingValues = false;
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("Error formatting number"), false);
                SettingValues = true;
                IntegrationPeriodCombo.Text = period;
                SettingValues = false;
                return;
            }
            // triggerEdge is true when Rising is not checked.
            bool triggerEdge = !RisingEdgeRadioButton.Checked;

            A500.SetScalerConfiguration(int32, integrationPeriod, triggerSource, triggerEdge, false, PSIMessagePriority.HIGH);
        }

        private void TriggerPointsInput_UserChangeEvent(bool valid)
        {
            if (SettingValues)
                return;
            if (valid)
            {
                SetGCConfiguration();
            }
            else
            {
                valbezaForm.processException(new BririMexException("Error formatting number"), false);
            }
        }

        private void TriggerSourceCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SettingValues)
                return;
            SetGCConfiguration();
        }

        private void IntegrationPeriodCombo_UserChangeEvent()
        {
            if (SettingValues)
                return;
            SetGCConfiguration();
        }

        private void RisingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each edge handler sends only when the opposite button is checked, rather than on
            // every change event of either button.
            if (SettingValues || !FallingEdgeRadioButton.Checked)
                return;
            SetGCConfiguration();
        }

        private void FallingEdgeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (SettingValues || !RisingEdgeRadioButton.Checked)
                return;
            SetGCConfiguration();
        }

        private void valbezaScope1_Load(object sender, EventArgs e)
        {

        }

        private void TriggerPointsInfiniteButton_Click(object sender, EventArgs e)
        {
            TriggerPointsInput.SetInfinite();
        }

        private void GCRateCheck_CheckedChanged(object sender, EventArgs e)
        {
            GateCounterPlot.ClearData(true);
        }

        /// <summary>
        /// Keeps each full-scale value positive and fixes its plot's Y axis from -10% of full scale
        /// up to full scale; a value of 5 gives -0.5 to 5. X axes auto-scale to the data.
        /// </summary>
        private void SetFullScales()
        {
            // SettingValues is raised so that the corrections to non-positive values do not
            // re-enter this method through the value-changed handlers.
            if (!SettingValues)
            {
                SettingValues = true;
                try
                {
                    if (FullScaleF3200Y.Value <= 0) FullScaleF3200Y.Value = 0.01;
                    if (FullScaleF3200X.Value <= 0) FullScaleF3200X.Value = 0.01;
                    if (FullScaleF100X.Value <= 0) FullScaleF100X.Value = 0.01;

                    yAxisF3200Y.Mode = NationalInstruments.UI.AxisMode.Fixed;
                    xAxisF3200Y.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
                    yAxisF3200Y.Range = new NationalInstruments.UI.Range(-0.1 * FullScaleF3200Y.Value, FullScaleF3200Y.Value);

                    yAxisF3200X.Mode = NationalInstruments.UI.AxisMode.Fixed;
                    xAxisF3200X.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
                    yAxisF3200X.Range = new NationalInstruments.UI.Range(-0.1 * FullScaleF3200X.Value, FullScaleF3200X.Value);

                    yAxisF100X.Mode = NationalInstruments.UI.AxisMode.Fixed;
                    xAxisF100X.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
                    yAxisF100X.Range = new NationalInstruments.UI.Range(-0.1 * FullScaleF100X.Value, FullScaleF100X.Value);
                }
                catch { }
                SettingValues = false;
            }
        }

        /// <summary>
        /// Computes the F100 total, the total and per-strip totals of 32 F3200 strips, and the X
        /// profiles against B10 position from the scope data, and shows them on the plots.
        /// </summary>
        private void CalculateTC()
        {
            if (!LoadConstants())
            {
                MessageBox.Show("Constant file <tc_profile.ini> not found");            
                return;
            }

            if (_f100Diameter <= 0 || _f3200Diameter <= 0 || _pitch <= 0)
            {
                MessageBox.Show("INVALID CONSTANT");
                return;
            }

            List<double>[] data = valbezaScope1.Data;

            // 35 series means 1 F100 + 32 F3200 + 2 B10.
            if (data == null || data.Length != 35)
            {
                MessageBox.Show("SCOPE DATA NOT AVAILABLE");
                return;
            }

            if (scopeChannels[0].device == null || scopeChannels[1].device == null || scopeChannels[2].device == null)
            {
                MessageBox.Show("INVALID SCOPE SETUP");
                return;
            }

            int f100index = -1, f3200index = -1, b10index = -1;
            int current = 0;
            // Offsets follow the order of the first three scope channels. For example, F100,
            // F3200, B10 gives f100index 0, f3200index 1 and b10index 33.
            for (int i = 0; i < 3; i++)
            {
                switch (scopeChannels[i].device)
                {
                    case "F100":
                        f100index = current;
                        current++;
                        break;
                    case "F3200":
                        f3200index = current;
                        current += 32;
                        break;
                    case "B10":
                        b10index = current;
                        current += 2;
                        break;
                }
            }

            if (f100index == -1 || f3200index == -1 || b10index == -1)
            {
                MessageBox.Show("INVALID SCOPE SETUP");
                return;
            }

            int num = data[0].Count;
            double[] b10Data = new double[num];
            for (int j = 0; j < num; j++)
            {
                // B10 counts are converted to millimetres using CountsPerMM; this array is the
                // position axis for every integration and plot below.
                b10Data[j] = data[b10index][j] / _countsPerMM;
            }

            // The first F100 sample is replaced by the second before integration, and this writes
            // into the list held by the scope.
            data[f100index][0] = data[f100index][1];
            double f100Sum = CalculateTCOne(data[f100index], b10Data, 1, 1 / _f100Diameter);//f100: count * 1/D

            // F3200 samples are scaled by 1/(π r²) with r half the diameter; a diameter of 2 gives
            // a factor of 1/π. Each strip's area is then multiplied by the pitch.
            double area = .5 * _f3200Diameter;
            area = 1 / (Math.PI * area * area);//f3200: count * 1/A
            double[] f3200Sum = new double[32];
            for (int i = 0; i < 32; i++)
            {
               f3200Sum[i] =  CalculateTCOne(data[f3200index + i], b10Data, area, _pitch);
            }

            double f3200SumAll = 0;
            for (int i = 0; i < 32; i++)
            {
                f3200SumAll += f3200Sum[i];
            }

            double f3200Y = FullScaleF3200Y.Value;
            double f3200X = FullScaleF3200X.Value;
            double f100X = FullScaleF100X.Value;

            MethodInvoker m = new MethodInvoker(delegate()
            {
                // The Y profile is the total of each of the 32 F3200 strips.
                waveformPlot1.PlotY(f3200Sum);
                TotalF3200.Value = f3200SumAll;
                TotalF100.Value = f100Sum;
            });
            // The plots may only be touched on the UI thread, so the delegate is run through
            // Invoke when called off it and directly otherwise; the same pattern repeats below.
            if (this.InvokeRequired)
                this.Invoke(m);
            else
                m();

            for (int i = 0; i < 32; i++)
            {
                // A fresh array is copied for each strip, so each plot gets its own data.
                double[] f3200Data = new double[num];
                for (int j = 0; j < num; j++)
                {
                    f3200Data[j] = data[f3200index + i][j];
                }
                // Each X profile is the strip's waveform against the B10 position. Invoke is
                // synchronous, so the delegate still sees this pass's i.
                MethodInvoker f3200 = new MethodInvoker(delegate()
                {
                    XProfileF3200Plot.Plots[i].PlotXY(b10Data, f3200Data);
                });
                if (this.InvokeRequired)
                    this.Invoke(f3200);
                else
                    f3200();
            }

            double[] f100Data = new double[num];
            for (int j = 0; j < num; j++)
            {
                f100Data[j] = data[f100index][j];
            }

            MethodInvoker f100 = new MethodInvoker(delegate()
            {
                scatterPlot1.PlotXY(b10Data, f100Data);
            });
            if (this.InvokeRequired)
                this.Invoke(f100);
            else
                f100();
        }

        /// <summary>
        /// Trapezoid-rule area of data·factor over position, multiplied by pitch. Steps use the
        /// absolute position change, so moving backwards still adds area. For example, data [2,4],
        /// positions [0,3] and factor 1 give 3·3 = 9 before pitch. position must have at least
        /// data.Count entries.
        /// </summary>
        private double CalculateTCOne(List<double> data, double[] position, double factor, double pitch)
        {
            double area = 0;
            for (int i = 1; i < data.Count; i++)
            {
                double x1 = data[i - 1] * factor;
                double x2 = data[i] * factor;
                area += ((x1 + x2) / 2) * Math.Abs(position[i] - position[i - 1]);                
            }
            return area * pitch;
        }

        private bool LoadConstants()
        {
            try
            {
                // Reads four numbers from the Dimensions section of tc_profile.ini in the
                // application's startup folder. Any read or conversion failure returns false, and
                // fields read before the failure keep their new values.
                IniFile inifile = new IniFile(Application.StartupPath + "\\tc_profile.ini");
                _f100Diameter = Convert.ToDouble(inifile.IniReadValue("Dimensions", "DiameterF100"));
                _f3200Diameter = Convert.ToDouble(inifile.IniReadValue("Dimensions", "DiameterF3200"));
                _countsPerMM = Convert.ToDouble(inifile.IniReadValue("Dimensions", "CountsPerMM"));
                _pitch = Convert.ToDouble(inifile.IniReadValue("Dimensions", "Pitch"));
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void TC_Acquire_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            // The TC acquire switch is mirrored onto the main run switch, and _tcStarted records
            // that the run came from this switch.
            _tcStarted = true;
            RunStopSwitch.Value = TC_Acquire.Value;
        }

        private void AutoStart_TC_Click(object sender, EventArgs e)
        {
            // Turning auto-start on attaches B10Trigger to the first B10 board found, if there is
            // one, and resets both edge flags so that a new low-to-high edge is needed.
            _tcAutoStart = !_tcAutoStart;
            if (_tcAutoStart)
            {
                VALBEZABoard[] boards = VALBEZASystem.GetAllBoards(VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_B10);
                if (boards.Length > 0)
                {
                    ((VALBEZA_B10Board)boards[0]).DeviceIOIn += new VALBEZA_B10Board.DeviceIOInDelegate(B10Trigger);
                }
                _tcAutoStartEnabled = false;
                _tcAutoStartLow = false;
            }
            AutoStart_TC.Checked = _tcAutoStart;
        }

        /// <summary>
        /// Edge detector on digital input 7: a low reading sets _tcAutoStartLow, and the next high
        /// reading sets _tcAutoStartEnabled and clears the low flag. For example, readings H, L, H
        /// enable on the third, because the first H comes before any low. While auto-start is off,
        /// both flags are kept cleared.
        /// </summary>
        public void B10Trigger(VALBEZA_B10Board.DeviceDataOut io)
        {
            if (_tcAutoStart)
            {
                if (io.digIn[7]) //@B10 H rising
                {
                    if (_tcAutoStartLow)
                    {
                        _tcAutoStartEnabled = true;
                        _tcAutoStartLow = false;
                    }
                }
                else //@B10 L falling
                {
                    _tcAutoStartLow = true;
                }
            }
            else
            {
                _tcAutoStartEnabled = false;
                _tcAutoStartLow = false;
            }
        }

        private void FullScaleF3200Y_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            SetFullScales();
        }

        private void FullScaleF3200X_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            SetFullScales();
        }

        private void FullScaleF100X_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            SetFullScales();
        }
    }
}
