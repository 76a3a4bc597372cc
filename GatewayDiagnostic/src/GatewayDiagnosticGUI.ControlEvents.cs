/*
 * Event handlers and helpers for the diagnostic form. WriteDataFile exports the captured data
 * entries to CSV and finds where each of the SGCU, RCU and FCU channels first reports a -10000
 * sentinel. The SCT setters build message structs from control values and send them through sct,
 * running on the UI thread via BeginInvoke when called from another thread. The settingValues flag
 * is checked by most change handlers so that setting controls from code does not echo writes back
 * to the device. Buttons forward commands to client and scTestManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;


using GatewayClient;


namespace GatewayDiagnostic
{
    public partial class GatewayDiagnosticGUI : Form
    {
        private void WriteDataFile(string filepath)
        {
            // Each eot index stays -1 until its channel's sentinel is found; the matching submap
            // records the element id that went with it.
            int sgcu_eot = -1;
            uint sgcu_eotSubmap = 0;
            int rcu_eot = -1;
            uint rcu_eotSubmap = 0;
            int fcu_eot = -1;
            uint fcu_eotSubmap = 0;

            try
            {
                // Any failure to open or write the file lands in the catch below and is reported
                // in a message box instead of being thrown.
                StreamWriter sw = new StreamWriter(filepath);
                // The header is 39 columns split over three writes. The per-row writes below are
                // matched to it only by position, so adding or reordering a field means changing
                // both places.
                sw.Write("SUBMAP_NUMBER,X_CURRENT_PRIM(V),Y_CURRENT_PRIM(V),X_VOLTAGE_PRIM(V),Y_VOLTAGE_PRIM(V),X_QUAD_CURRENT_PRIM(V),Y_QUAD_CURRENT_PRIM(V),X_QUAD_VOLTAGE_PRIM(V),Y_QUAD_VOLTAGE_PRIM(V),DOSE_PRIM(C),ACCUM_DOSE_PRIM(C),DOSE_RATE_PRIM(A),BEAMCURRENT(V),");
                sw.Write("X_CURRENT_SEC(V),Y_CURRENT_SEC(V),X_VOLTAGE_SEC(V),Y_VOLTAGE_SEC(V),X_QUAD_CURRENT_SEC(V),Y_QUAD_CURRENT_SEC(V),X_QUAD_VOLTAGE_SEC(V),Y_QUAD_VOLTAGE_SEC(V),DOSE_SEC(C),DOSE_RATE_SEC(A),X_FIELD(G),Y_FIELD(G),X_POSITION(mm),Y_POSITION(mm),X_WIDTH(mm),Y_WIDTH(mm),");
                sw.Write("X_DOSE(C),Y_DOSE(C),DOSE_RATE_IC1_X(A),DOSE_RATE_IC1_Y(A),DOSE_IC1_X(C),DOSE_IC1_Y(C),X_WIDTH_IC1(mm),Y_WIDTH_IC1(mm),X_POSITION_IC1(mm),Y_POSITION_IC1(mm)\n");
                for (int ln = 0; ln < dataEntries.Length; ln++)
                {
                    // An elementId of 0xffff marks an entry with no submap number and is written
                    // as -1.
                    if (dataEntries[ln].elementId != 0xffff)
                        sw.Write(dataEntries[ln].elementId + ",");
                    else
                        sw.Write("-1,");//submapnumber
                    sw.Write(dataEntries[ln].xSmpsCurrentPrim + ",");
                    sw.Write(dataEntries[ln].ySmpsCurrentPrim + ",");
                    sw.Write(dataEntries[ln].xSmpsVoltagePrim + ",");
                    sw.Write(dataEntries[ln].ySmpsVoltagePrim + ",");
                    sw.Write(dataEntries[ln].xQuadCurrentPrim + ",");
                    sw.Write(dataEntries[ln].yQuadCurrentPrim + ",");
                    sw.Write(dataEntries[ln].xQuadVoltagePrim + ",");
                    sw.Write(dataEntries[ln].yQuadVoltagePrim + ",");
                    sw.Write(dataEntries[ln].dosePrim + ",");
                    // The accumulated-dose column is always written as 0.
                    sw.Write(0 + ",");//accumulated dose
                    sw.Write(dataEntries[ln].doseRatePrim + ",");
                    sw.Write(dataEntries[ln].beamCurrent + ",");
                    sw.Write(dataEntries[ln].xSmpsCurrentSec + ",");
                    sw.Write(dataEntries[ln].ySmpsCurrentSec + ",");
                    sw.Write(dataEntries[ln].xSmpsVoltageSec + ",");
                    sw.Write(dataEntries[ln].ySmpsVoltageSec + ",");
                    sw.Write(dataEntries[ln].xQuadCurrentSec + ",");
                    sw.Write(dataEntries[ln].yQuadCurrentSec + ",");
                    sw.Write(dataEntries[ln].xQuadVoltageSec + ",");
                    sw.Write(dataEntries[ln].yQuadVoltageSec + ",");
                    sw.Write(dataEntries[ln].doseSec + ",");
                    sw.Write(dataEntries[ln].doseRateSec + ",");
                    sw.Write(dataEntries[ln].xField + ",");
                    sw.Write(dataEntries[ln].yField + ",");
                    sw.Write(dataEntries[ln].xPos + ",");
                    sw.Write(dataEntries[ln].yPos + ",");
                    sw.Write(dataEntries[ln].xWidth + ",");
                    sw.Write(dataEntries[ln].yWidth + ",");
                    // By position, these two fields fill the X_DOSE(C) and Y_DOSE(C) columns.
                    sw.Write(dataEntries[ln].doseRateTerx + ",");
                    sw.Write(dataEntries[ln].doseRateTery + ",");
                    sw.Write(dataEntries[ln].doseRateIC1x + ",");
                    sw.Write(dataEntries[ln].doseRateIC1y + ",");
                    sw.Write(dataEntries[ln].doseIC1x + ",");
                    sw.Write(dataEntries[ln].doseIC1y + ",");
                    sw.Write(dataEntries[ln].widthIC1x + ",");
                    sw.Write(dataEntries[ln].widthIC1y + ",");
                    sw.Write(dataEntries[ln].positionIC1x + ",");
                    sw.Write(dataEntries[ln].positionIC1y + ",");
                    // Each row ends with a comma before the newline, unlike the header.
                    sw.Write("\n");
                    // Only a value whose string form is exactly "-10000" matches. The eot < 0 test
                    // keeps the first match only. The index is stored 1-based, and the submap
                    // comes from the row before the sentinel: a sentinel at ln = 5 gives eot 6 and
                    // the elementId of entry 4. At ln = 0 the entry's own id is used.
                    if (dataEntries[ln].xSmpsCurrentPrim.ToString() == "-10000" && sgcu_eot < 0)
                    {
                        sgcu_eot = ln + 1;
                        sgcu_eotSubmap = ln == 0 ? dataEntries[ln].elementId : dataEntries[ln - 1].elementId;
                    }
                    // Same first-sentinel search as above, applied to the secondary X current for
                    // the RCU.
                    if (dataEntries[ln].xSmpsCurrentSec.ToString() == "-10000" && rcu_eot < 0)
                    {
                        rcu_eot = ln + 1;
                        rcu_eotSubmap = ln == 0 ? dataEntries[ln].elementId : dataEntries[ln - 1].elementId;
                    }
                    // Same search on doseRateTerx for the FCU.
                    if (dataEntries[ln].doseRateTerx.ToString() == "-10000" && fcu_eot < 0)
                    {
                        fcu_eot = ln + 1;
                        fcu_eotSubmap = ln == 0 ? dataEntries[ln].elementId : dataEntries[ln - 1].elementId;
                    }
                }
                // With no sentinel, the channel is treated as running to the end: the entry count
                // and the last entry's id. If dataEntries is empty, this index throws and the
                // catch reports it.
                if (sgcu_eot == -1)
                {
                    sgcu_eot = dataEntries.Length;
                    sgcu_eotSubmap = dataEntries[dataEntries.Length - 1].elementId;
                }
                if (rcu_eot == -1)
                {
                    rcu_eot = dataEntries.Length;
                    rcu_eotSubmap = dataEntries[dataEntries.Length - 1].elementId;
                }
                if (fcu_eot == -1)
                {
                    fcu_eot = dataEntries.Length;
                    fcu_eotSubmap = dataEntries[dataEntries.Length - 1].elementId;
                }

                string sgcuTerminateString = "SGCU terminated at timeslice: " + sgcu_eot;
                string rcuTerminateString = "RCU terminated at timeslice: " + rcu_eot;
                string fcuTerminateString = "FCU terminated at timeslice: " + fcu_eot;
                // The submap text is added only when outputSet and its timesliceToSubmap map both
                // exist; otherwise the lines show just the timeslice.
                if (outputSet != null && outputSet.timesliceToSubmap != null)
                {
                    sgcuTerminateString += " ... submap: ";
                    rcuTerminateString += " ... submap: ";
                    fcuTerminateString += " ... submap: ";
                    sgcuTerminateString += sgcu_eotSubmap;
                    rcuTerminateString += rcu_eotSubmap;
                    fcuTerminateString += fcu_eotSubmap;
                }
                sgcuTerminateString += "\n";
                rcuTerminateString += "\n";
                fcuTerminateString += "\n";
                // The log is a UI control, so the append runs on the UI thread. Invoke is
                // synchronous, so the log is written before the file is closed.
                MethodInvoker finishUp = delegate
                {
                    ErrorTestLiveLog.AppendText(sgcuTerminateString);
                    ErrorTestLiveLog.AppendText(rcuTerminateString);
                    ErrorTestLiveLog.AppendText(fcuTerminateString);
                    ErrorTestLiveLog.ScrollToCaret();
                };
                if (InvokeRequired)
                {
                    Invoke(finishUp);
                }
                else
                {
                    finishUp();
                }
                
                // Closing flushes the buffered rows to disk.
                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, "Could not save file." + e.Message, "Error");
            }
        }
        private void SaveDataButton_Click(object sender, EventArgs e)
        {
            // Nothing is saved until dataIn has been set. The rows written come from dataEntries,
            // not from dataIn.
            if (dataIn != null)
            {
                if (DataFileDialog.ShowDialog() == DialogResult.OK)
                {
                    WriteDataFile(DataFileDialog.FileName);
                }
            }
        }
        private void ClearErrorsButton_Click_1(object sender, EventArgs e)
        {
            // clientInUse is true only while the clear-errors request is running.
            clientInUse = true;
            client.ClearErrors();
            clientInUse = false;
        }

        /// <summary>
        /// Converter used with Array.ConvertAll for DAC values. The cast drops the fractional part,
        /// so 3.9 becomes 3 and -3.9 becomes -3.
        /// </summary>
        private short DoubleToShort(double value)
        {
            return (short)value;
        }

        /// <summary>
        /// Builds a loopback message from the check boxes and numeric edits and sends it. Unlike
        /// SetSCTLoopback, the gain and width pass through Convert.ToUInt32, which rounds to a
        /// whole number (2.5 → 2, 2.6 → 3) and throws on negative values.
        /// </summary>
        private void SetLoopback()
        {
            MethodInvoker invoker = delegate
            {
                SCT.SCTLoopback_m loopback = new SCT.SCTLoopback_m();
                // Convert.ToUInt32 on a bool gives 1 for checked and 0 for unchecked; the other
                // setters encode flags the same way.
                loopback.adcToDacPrimary = Convert.ToUInt32(SCTLoopbackADCToDACPrimaryCheck.Checked);
                loopback.adcToStrip = Convert.ToUInt32(SCTLoopbackADCToStripCheck.Checked);
                loopback.centroidShiftGain = (float)Convert.ToUInt32(SCTLoopbackCentroidShiftGainEdit.Value);
                loopback.beamWidth = (float)Convert.ToUInt32(SCTLoopbackBeamWidthEdit.Value);
                sct.SetLoopback(loopback, false);
                // Moves focus to the status LED after the write.
                SCTStatusLED.Select();
            };
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the delegate and returns at once. From a worker thread, the
                // message is sent later on the UI thread, not before this method returns.
                this.BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
        }

        /// <summary>
        /// Sends the SGCU/RCU/FCU power flags taken from the three check boxes.
        /// </summary>
        private void SetPower()
        {
            MethodInvoker invoker = delegate
            {
                SCT.SCTPower_m power = new SCT.SCTPower_m();
                power.sgcu = Convert.ToUInt32(SCTPowerSGCUCheck.Checked);
                power.rcu = Convert.ToUInt32(SCTPowerRCUCheck.Checked);
                power.fcu = Convert.ToUInt32(SCTPowerFCUCheck.Checked);
                sct.SetPower(power, false);
                SCTStatusLED.Select();
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
        }


        /// <summary>
        /// Sends the whole fiber pass-through state at once, so a change to any one check box
        /// resends all six flags.
        /// </summary>
        private void SetFiberPassThru()
        {
            MethodInvoker invoker = delegate
            {
                SCT.SCTFiberPassThru_m fiberPassThru = new SCT.SCTFiberPassThru_m();
                fiberPassThru.sgcu = Convert.ToUInt32(SCTFiberSGCUCheck.Checked);
                fiberPassThru.rcu = Convert.ToUInt32(SCTFiberRCUCheck.Checked);
                fiberPassThru.fcu = Convert.ToUInt32(SCTFiberFCUCheck.Checked);
                fiberPassThru.sgcuSyncToI3200 = Convert.ToUInt32(SCTFiberSGCUI3200SyncCheck.Checked);
                fiberPassThru.sgcuSyncToRcuFcu = Convert.ToUInt32(SCTFiberSGCUToRCUFCUCheck.Checked);
                fiberPassThru.f100ToM10c = Convert.ToUInt32(SCTFiberF100ToM10CCheck.Checked);
                sct.SetFiberPassThru(fiberPassThru, false);
                SCTStatusLED.Select();
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
        }

        /// <summary>
        /// Builds and sends the full SCT status write: 16 DAC values and two 32-entry strip arrays,
        /// each strip array holding two banks of 16. The arrays are allocated on the calling
        /// thread, but when BeginInvoke is used the delegate fills them later.
        /// </summary>
        private void SCTSetStatus()
        {
            sctStatusWrite.dacValues = new short[16];
            sctStatusWrite.dacValueStripX = new short[32];
            sctStatusWrite.dacValueStripY = new short[32];
            MethodInvoker invoker = delegate
            {
                // The edit array's values are truncated to shorts through DoubleToShort.
                sctStatusWrite.dacValues = Array.ConvertAll(SCTDacEditArray.GetValues(), new Converter<double, short>(DoubleToShort));

                //copy current strip values for other bank
                Array.Copy(sctStatusRead.writeValues.dacValueStripX, sctStatusWrite.dacValueStripX, sctStatusRead.writeValues.dacValueStripX.Length);
                // The strip arrays are first filled from the last read-back values, so the bank
                // not shown in the editors is sent unchanged.
                Array.Copy(sctStatusRead.writeValues.dacValueStripY, sctStatusWrite.dacValueStripY, sctStatusRead.writeValues.dacValueStripY.Length);
                //write new strip values
                double[] stripValues = new double[16];
                // Each strip's 16 editor values come from two 8-wide edit arrays. Entries 0–7 come
                // from the first array and entries 8–15 from the second, so each edit array must
                // return at least 8 values.
                Array.Copy(SCTXStripDacEditArray1.GetValues(), 0, stripValues, 0, 8);
                Array.Copy(SCTXStripDacEditArray2.GetValues(), 0, stripValues, 8, 8);
                // The edited 16 values overwrite only the selected bank. Bank index 0 writes
                // entries 0–15, and any other index writes 16–31. For example, with bank 1
                // selected, entries 0–15 keep their read-back values.
                Array.Copy(Array.ConvertAll(stripValues, new Converter<double, short>(DoubleToShort)), 0,
                           sctStatusWrite.dacValueStripX, SCTXStripDacBankSelect.SelectedIndex == 0 ? 0 : 16, 16);

                stripValues = new double[16];
                Array.Copy(SCTYStripDacEditArray1.GetValues(), 0, stripValues, 0, 8);
                Array.Copy(SCTYStripDacEditArray2.GetValues(), 0, stripValues, 8, 8);
                // Same bank placement for the Y strip, using the Y bank selector.
                Array.Copy(Array.ConvertAll(stripValues, new Converter<double, short>(DoubleToShort)), 0,
                           sctStatusWrite.dacValueStripY, SCTYStripDacBankSelect.SelectedIndex == 0 ? 0 : 16, 16);

                // The struct is sent as a single write, so DAC and strip values for both axes go
                // together.
                sct.SetStatus(sctStatusWrite, false);
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
        }

        /// <summary>
        /// Shared change handler for the DAC editors. It is skipped while settingValues is true, so
        /// loading values into the editors does not trigger writes.
        /// </summary>
        private void DacValuesChanged(object sender, EventArgs e)
        {
            if (!settingValues)
            {
                MethodInvoker invoker = delegate
                {
                    // When this delegate already runs on the UI thread, SCTSetStatus runs its own
                    // delegate inline rather than queuing a second time.
                    SCTSetStatus();
                    SCTStatusLED.Select();
                };
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(invoker);
                }
                else
                {
                    invoker();
                }
            }
        }

        /// <summary>
        /// Changing the bank only reloads the editors through UpdateSCTDacValues. Nothing is
        /// written to the device here.
        /// </summary>
        private void SCTStripDacBankSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!settingValues)
            {
                UpdateSCTDacValues();
            }
        }

        private void SCTFiberCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (!settingValues)
            {
                SetFiberPassThru();
            }
        }

        /// <summary>
        /// A timeslice change resends the whole fiber pass-through message built by
        /// SetFiberPassThru.
        /// </summary>
        private void SCTFiberTimesliceEdit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!settingValues)
            {
                SetFiberPassThru();
            }
        }

        private void SCTEditCalibrationButton_Click(object sender, EventArgs e)
        {
            sct.OpenCalibrationFile();
        }

        private void SCTUpdateCalibrationButton_Click(object sender, EventArgs e)
        {
            // The returned code's error flag decides whether its description is shown to the user.
            SCT.SCTErrorCode error = sct.SetCalibration(false);
            if (error.error)
            {
                MessageBox.Show(this, error.description, "Calibration Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void SCTSelectedDACForCalibrationEdit_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The edit's value is cast to int, which drops any fractional part.
            sct.SetDacForCalibration((int)SCTSelectedDACForCalibrationEdit.Value, false);
        }

        private void DataGraph_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The context menu opens only on a right click, at the cursor position relative to
                // the graph.
                DataGraphMenu.Show(DataGraph, e.X, e.Y);
            }
        }
        /// <summary>
        /// Makes the menu act like a radio group: only the clicked item stays checked. The last
        /// item switches to XY plot mode, and any other item switches back to time plots. The final
        /// steps redraw inputs and outputs in the chosen mode.
        /// </summary>
        private void DataGraphMenuItem_Click(object sender, EventArgs e)
        {
            // Ignored while settingValues is true, so checking items from code does not change the
            // plot mode.
            if (settingValues)
                return;
            for (int n = 0; n < DataGraphMenu.Items.Count; n++)
            {
                //set the checks
                ToolStripMenuItem item = (DataGraphMenu.Items[n] as ToolStripMenuItem);
                item.Checked = sender == DataGraphMenu.Items[n];
                if (sender == DataGraphMenu.Items[n])
                {
                    if (n == (DataGraphMenu.Items.Count - 1))
                    {
                        xyPlotMode = true;
                        XYCommandPlot.Visible = true;
                        XYReadbackPlot.Visible = true;
                    }
                    else
                    {
                        xyPlotMode = false;
                        XYCommandPlot.Visible = false;
                        XYReadbackPlot.Visible = false;
                    }
                }
            }

            // Time plots and XY plots are shown exclusively: the time plots are enabled only when
            // XY mode is off.
            EnableTimePlots(!xyPlotMode);
            PlotInputs();
            PlotOutputs();
        }
        private void MapRunListButton_Click(object sender, EventArgs e)
        {
            if (MapFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Each line of the sequence file is taken as one map file name, and empty
                    // lines are kept as empty entries.
                    StreamReader sr = new StreamReader(MapFileDialog.FileName);
                    List<string> fileNames = new List<string>();
                    while (!sr.EndOfStream)
                    {
                        fileNames.Add(sr.ReadLine());
                    }
                    sr.Close();

                    scTestManager.StartMapList(fileNames, XDRPrepareCheck.Checked);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error - could not load map sequence file");
                }
            }
        }
        private void RepeatMapRunButton_Click(object sender, EventArgs e)
        {
            if (MapFileDialog.ShowDialog() == DialogResult.OK)
            {
                List<int> roomNumbers = new List<int>();
                // Each selected room item is converted to int. An item that is not numeric throws
                // here, outside any try block.
                for (int n = 0; n < NumberRoomsCombo.SelectedItems.Count; n++)
                {
                    roomNumbers.Add(Convert.ToInt32(NumberRoomsCombo.SelectedItems[n]));
                }

                // Only the file name is passed on; the file is not read in this handler.
                scTestManager.StartMapRepeat(MapFileDialog.FileName, CycleMuxCheck.Checked, roomNumbers, XDRPrepareCheck.Checked);
            }
        }

        private void RepeatMapStopButton_Click(object sender, EventArgs e)
        {
            scTestManager.StopMapRepeat();
        }

        private void UpdateTuningIntegrationTimeButton_Click(object sender, EventArgs e)
        {
            client.UpdateTuningIntegrationTime();
        }

        private void SetSCTPower()
        {
            MethodInvoker invoker = delegate
            {
                SCT.SCTPower_m power = new SCT.SCTPower_m();
                power.sgcu = Convert.ToUInt32(SCTPowerSGCUCheck.Checked);
                power.rcu = Convert.ToUInt32(SCTPowerRCUCheck.Checked);
                power.fcu = Convert.ToUInt32(SCTPowerFCUCheck.Checked);
                sct.SetPower(power, false);
                SCTStatusLED.Select();
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
        }
        private void SCTPower_CheckedChanged(object sender, EventArgs e)
        {
            if (!settingValues)
            {
                SetSCTPower();
            }
        }

        private void SetSCTLoopback()
        {
            MethodInvoker invoker = delegate
            {
                SCT.SCTLoopback_m loopback = new SCT.SCTLoopback_m();
                loopback.adcToDacPrimary = Convert.ToUInt32(SCTLoopbackADCToDACPrimaryCheck.Checked);
                loopback.adcToStrip = Convert.ToUInt32(SCTLoopbackADCToStripCheck.Checked);
                loopback.beamWidth = (float)SCTLoopbackBeamWidthEdit.Value;
                loopback.centroidShiftGain = (float)SCTLoopbackCentroidShiftGainEdit.Value;
                sct.SetLoopback(loopback, false);
                SCTStatusLED.Select();
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(invoker);
            }
            else
            {
                invoker();
            }
        }
        private void SCTLoopback_CheckedChanged(object sender, EventArgs e)
        {
            if (!settingValues)
            {
                SetSCTLoopback();
            }
        }

        private void SCTLoopback_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            if (!settingValues)
            {
                SetSCTLoopback();
            }
        }

        private void RunErrorTestButton_Click(object sender, EventArgs e)
        {
            // Both TESTER and SITE must be non-empty before the definition file dialog opens. The
            // description may be blank.
            if (ErrorTestTesterEdit.Text == "" || ErrorTestSiteEdit.Text == "")
            {
                MessageBox.Show(ErrorTestLiveLog, "Please fill in TESTER and SITE fields", "Missing Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (TestDefinitionFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Report parameters are set before the test starts, so the new run picks them up.
                scTestManager.SetReportParameters(ErrorTestTesterEdit.Text, ErrorTestSiteEdit.Text, ErrorTestDescriptionEdit.Text);
                scTestManager.StartErrorTest(TestDefinitionFileDialog.FileName);
            }
        }

        private void CalibrationOffButton_Click(object sender, EventArgs e)
        {
            // Selects calibration source 1.
            sct.SetCalibrationSource(1, false);
        }

        private void ClearErrorTestLiveLogButton_Click(object sender, EventArgs e)
        {
            ErrorTestLiveLog.Clear();
        }

        private void StopErrorTestButton_Click(object sender, EventArgs e)
        {
            scTestManager.StopErrorTest();
        }
        private void GetLastSpotButton_Click(object sender, EventArgs e)
        {
            client.GetLastSpotInfo();
        }

        private void WriteCalButton_Click(object sender, EventArgs e)
        {
            client.WriteCalibrationFile();
        }

        private void ReadOffsetsButton_Click(object sender, EventArgs e)
        {
            // Combo index 0 reads FCU offsets, 1 reads NECU offsets and 2 reads SGCU/RCU offsets.
            // Any other index, including -1 when nothing is selected, does nothing.
            switch (ReadOffsetsCombo.SelectedIndex)
            {
                case 0:

                    client.ReadFCUOffsets();
                    break;
                case 1:
                    client.ReadNECUOffsets();
                    break;
                case 2:
                    client.ReadSGCURCUOffsets();
                    break;
            }
        }

        private void WriteOffsetsButton_Click(object sender, EventArgs e)
        {
            // The combo index is passed through unchecked, so it can be -1 when nothing is
            // selected.
            client.WriteOffsets(WriteOffsetsCombo.SelectedIndex);
        }

        private void GetVersionButton_Click(object sender, EventArgs e)
        {
            client.GetVersion();
        }

        private void Beamline1Button_Click(object sender, EventArgs e)
        {
            // The beamline number is read from the sending control's AccessibleDescription, so one
            // handler can serve several buttons. A null description converts to 0, and non-numeric
            // text throws FormatException.
            client.SelectBeamline(Convert.ToInt32(((Control)sender).AccessibleDescription));
        }

        private void GatewayDiagnosticGUI_Load(object sender, EventArgs e)
        {

        }

        private void JaggedEdgePanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void CycleMuxCheck_CheckedChanged(object sender, EventArgs e)
        {
            // The room list can be edited only when mux cycling is checked.
            // RepeatMapRunButton_Click reads its selection either way.
            NumberRoomsCombo.Enabled = CycleMuxCheck.Checked;
        }

        private void ShutdownButton_Click(object sender, EventArgs e)
        {
            client.Shutdown();
        }

        private void GatewayDiagnosticGUI_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void YAxisGraphFCU_PlotDataChanged(object sender, XYPlotDataChangedEventArgs e)
        {

        }

        private void DataGraph_PlotDataChanged(object sender, XYPlotDataChangedEventArgs e)
        {

        }

        private void RepeatPrepareButton_Click(object sender, EventArgs e)
        {
            client.RepeatPrepareDebug();
        }

        private void RPButton_Click(object sender, EventArgs e)
        {
            client.RepeatPrepareDebug();
        }

        private void ResetFiltersButton_Click(object sender, EventArgs e)
        {
            client.ResetFilterAccumulators();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose call. The base
            // class cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
