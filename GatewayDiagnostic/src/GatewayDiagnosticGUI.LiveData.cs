/*
 * Keeps the diagnostic window in step with live data from the Gateway client and the two RPC
 * servers. Event handlers arriving on other threads store the newest status, map output or
 * readback data in shared form fields (sctStatusRead, outputSet, dataEntries, updateSet), then
 * build MethodInvoker delegates that write the controls. A delegate is posted with BeginInvoke
 * when called off the UI thread and run directly otherwise. The closing flag makes late events
 * return early during shutdown, and settingValues is held true while the code itself writes SCT
 * controls. A map load runs PrepareButton_Click, then client_DataEvent, then PlotOutputs; readback
 * data runs RpcServer_DataEvent, then PlotInputs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis;
using System.Threading;
using GatewayClient;
using static GatewayClient.SCT;
using PrivoVan;

namespace GatewayDiagnostic
{
	public partial class GatewayDiagnosticGUI : System.Windows.Forms.Form
	{
		// Updates the SCT interface with DAC values read from the host memory
		private void UpdateSCTDacValues()
		{
            // Unlike the ADC update, closing is tested before the delegate is built, so nothing is
            // posted once shutdown has begun.
            if (closing)
            {
                return;
            }
            // The delegate reads sctStatusRead when it runs, not when it is posted, so a posted
            // update shows whatever status was stored last by then.
            MethodInvoker mi = new MethodInvoker(delegate()
           {
               // settingValues stays true from here until the end of the delegate, while every DAC
               // control below is written.
               settingValues = true;
               // skip control values if the user is manipulating them
               // values should only change in these controls if the user is checking the controller state through the
               // diagnostic program
               if (!SCTDacEditArray.ContainsFocus)
               {
                   // Array.ConvertAll returns a new double array, so the stored short array is
                   // never handed to the control.
                   SCTDacEditArray.SetValues(Array.ConvertAll<short, double>(sctStatusRead.writeValues.dacValues, ShortToDouble));
               }
               short[] tempArray;
               // Both strip edit arrays belong to one bank view, so focus in either one skips the
               // whole X block, labels included.
               if (!SCTXStripDacEditArray1.ContainsFocus && !SCTXStripDacEditArray2.ContainsFocus)
               {

                   // The 32 X strip values are shown eight per edit array, two arrays per bank.
                   // Index 0 shows elements 0..15, labelled 1..16; any other index shows elements
                   // 16..31, labelled 17..32.
                   if (SCTXStripDacBankSelect.SelectedIndex == 0)
                   {
                       SCTStripDacXLabel1.Text = "1";
                       SCTStripDacXLabel2.Text = "8";
                       SCTStripDacXLabel3.Text = "9";
                       SCTStripDacXLabel4.Text = "16";

                       tempArray = new short[8];
                       // Array.Copy needs dacValueStripX to hold at least 16 elements here and 32
                       // in the other bank. A shorter array throws ArgumentException.
                       Array.Copy(sctStatusRead.writeValues.dacValueStripX, 0, tempArray, 0, 8);
                       SCTXStripDacEditArray1.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                       // tempArray can be reused because ConvertAll above already copied the first
                       // eight values into a new array.
                       Array.Copy(sctStatusRead.writeValues.dacValueStripX, 8, tempArray, 0, 8);
                       SCTXStripDacEditArray2.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                   }
                   else
                   {
                       SCTStripDacXLabel1.Text = "17";
                       SCTStripDacXLabel2.Text = "24";
                       SCTStripDacXLabel3.Text = "25";
                       SCTStripDacXLabel4.Text = "32";

                       tempArray = new short[8];
                       // Second bank: source offsets 16 and 24 fill the two edit arrays with
                       // elements 16..23 and 24..31.
                       Array.Copy(sctStatusRead.writeValues.dacValueStripX, 16, tempArray, 0, 8);
                       SCTXStripDacEditArray1.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                       Array.Copy(sctStatusRead.writeValues.dacValueStripX, 24, tempArray, 0, 8);
                       SCTXStripDacEditArray2.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                   }

               }

               // The plot is redrawn even when the edit arrays are skipped for focus, so the graph
               // always shows all strip values. sctStripXValues supplies the x coordinates for
               // both strip plots.
               SCTXStripDacPlot.PlotXY(sctStripXValues, Array.ConvertAll<short, double>(sctStatusRead.writeValues.dacValueStripX, ShortToDouble));
               // The Y strips follow the same bank and focus rules as the X strips, driven by
               // their own bank selector.
               if (!SCTYStripDacEditArray1.ContainsFocus && !SCTYStripDacEditArray2.ContainsFocus)
               {
                   if (SCTYStripDacBankSelect.SelectedIndex == 0)
                   {
                       SCTStripDacYLabel1.Text = "1";
                       SCTStripDacYLabel2.Text = "8";
                       SCTStripDacYLabel3.Text = "9";
                       SCTStripDacYLabel4.Text = "16";

                       tempArray = new short[8];
                       Array.Copy(sctStatusRead.writeValues.dacValueStripY, 0, tempArray, 0, 8);
                       SCTYStripDacEditArray1.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                       Array.Copy(sctStatusRead.writeValues.dacValueStripY, 8, tempArray, 0, 8);
                       SCTYStripDacEditArray2.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                   }
                   else
                   {
                       SCTStripDacYLabel1.Text = "17";
                       SCTStripDacYLabel2.Text = "24";
                       SCTStripDacYLabel3.Text = "25";
                       SCTStripDacYLabel4.Text = "32";

                       tempArray = new short[8];
                       Array.Copy(sctStatusRead.writeValues.dacValueStripY, 16, tempArray, 0, 8);
                       SCTYStripDacEditArray1.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                       Array.Copy(sctStatusRead.writeValues.dacValueStripY, 24, tempArray, 0, 8);
                       SCTYStripDacEditArray2.SetValues(Array.ConvertAll<short, double>(tempArray, ShortToDouble));
                   }
               }
               // This plot uses the same sctStripXValues x coordinates as the X strip plot.
               SCTYStripDacPlot.PlotXY(sctStripXValues, Array.ConvertAll<short, double>(sctStatusRead.writeValues.dacValueStripY, ShortToDouble));
               settingValues = false;
           });

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
		}

		
		// Updates the SCT interface with ADC values read from the host memory
		private void UpdateSCTAdcValues()
		{
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                // Here closing is checked inside the delegate, so an update already posted before
                // shutdown also does nothing.
                if (closing)
                {
                    return;
                }
                settingValues = true;
                // One ADC value per cell, converted from short to double. The edit array is
                // written even when it has focus, because there is no focus check here.
                SCTAdcEditArray.SetValues(Array.ConvertAll<short, double>(sctStatusRead.adcValues, ShortToDouble));
                settingValues = false;
            });

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
		}

		// Updates the SCT interface to show the current configuration as read from the host memory
		private void UpdateConfigurations()
        {
            // Each of the three groups (fiber pass-through, power, loopback) is skipped as a whole
            // while it holds focus.
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                settingValues = true;

                CheckBox[] checkBoxes;
                uint[] configValues;
                CheckBox[] temp;
                uint[] configValues2;
                NumericEdit[] tempEdits;
                uint[] configValues3;
                float[] configFloats;

                // skip control values if the user is manipulating them
                // values should only change in these controls if the user is checking the controller state through the
                // diagnostic program
                if (!SCTFiberPassThruGroupBox.ContainsFocus)
                {
                    // checkBoxes and configValues are parallel arrays: box i shows value i. Adding
                    // a box needs its value at the same index.
                    checkBoxes = new CheckBox[] { SCTFiberSGCUCheck, SCTFiberRCUCheck, SCTFiberFCUCheck, SCTFiberSGCUI3200SyncCheck, SCTFiberSGCUToRCUFCUCheck, SCTFiberF100ToM10CCheck };
                    configValues = new uint[] { sctStatusRead.fiberPassThru.sgcu, sctStatusRead.fiberPassThru.rcu, sctStatusRead.fiberPassThru.fcu, sctStatusRead.fiberPassThru.sgcuSyncToI3200, sctStatusRead.fiberPassThru.sgcuSyncToRcuFcu, sctStatusRead.fiberPassThru.f100ToM10c };

                    for (int i = 0; i < checkBoxes.Length; i++)
                    {
                        // Convert.ToBoolean on a uint gives true for any non-zero value, so 0
                        // clears the box and 1 or 5 both check it. Checked is assigned only when
                        // it differs.
                        if (checkBoxes[i].Checked != Convert.ToBoolean(configValues[i]))
                        {
                            checkBoxes[i].Checked = Convert.ToBoolean(configValues[i]);
                        }
                    }
                }

                if (!SCTPowerGroupBox.ContainsFocus)
                {
                    temp = new CheckBox[] { SCTPowerSGCUCheck, SCTPowerRCUCheck, SCTPowerFCUCheck };
                    configValues2 = new uint[] { sctStatusRead.power.sgcu, sctStatusRead.power.rcu, sctStatusRead.power.fcu };


                    for (int i = 0; i < temp.Length; i++)
                    {
                        if (temp[i].Checked != Convert.ToBoolean(configValues2[i]))
                        {
                            temp[i].Checked = Convert.ToBoolean(configValues2[i]);
                        }
                    }
                }

                // loopback
                if (!SCTLoopbackGroupBox.ContainsFocus)
                {
                    checkBoxes = new CheckBox[] { SCTLoopbackADCToDACPrimaryCheck, SCTLoopbackADCToStripCheck };
                    tempEdits = new NumericEdit[] { SCTLoopbackCentroidShiftGainEdit, SCTLoopbackBeamWidthEdit };

                    // configValues3 pairs with checkBoxes by index, and configFloats pairs with
                    // tempEdits the same way.
                    configValues3 = new uint[] { sctStatusRead.loopback.adcToDacPrimary, sctStatusRead.loopback.adcToStrip };
                    configFloats = new float[] { sctStatusRead.loopback.centroidShiftGain, sctStatusRead.loopback.beamWidth };
                    for (int i = 0; i < checkBoxes.Length; i++)
                    {
                        if (checkBoxes[i].Checked != Convert.ToBoolean(configValues3[i]))
                        {
                            checkBoxes[i].Checked = Convert.ToBoolean(configValues3[i]);
                        }
                    }
                    for (int i = 0; i < tempEdits.Length; i++)
                    {
                        // The float is widened to double for the comparison and the assignment, so
                        // a NumericEdit holds the float's exact double value.
                        if (tempEdits[i].Value != configFloats[i])
                        {
                            tempEdits[i].Value = configFloats[i];
                        }
                    }
                }

                settingValues = false;
            });
          
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

		// Handles SCT status update events from Gateway
        private void sct_StatusEvent(bool error, short errorCode, SCTStatusRead_m status)
        {
            // A status that arrives during shutdown is dropped before anything is stored.
            if (closing)
                return;
            if (!error)
            {
                // The status is stored even when the redraw below is throttled, so the next redraw
                // shows it.
                sctStatusRead = status;
                long curTime = HighResClock.TicksToMs(HighResClock.NowTicks);
                // Both times are in milliseconds. Example: with sctUpdateTime 1000, a status at
                // 1150 gives 150 < 200 and only stores the data; one at 1210 gives 210 and runs
                // all three updates.
                if (curTime - sctUpdateTime < 200)
                {
                    // Don't update the too often.  This seems to be necessary on both the diagnostic PC and touch panel to keep CPU overhead low.
                }
                else
                {
                    UpdateSCTAdcValues();
                    UpdateSCTDacValues();
                    UpdateConfigurations();
                    // The time is read again after the three updates, not taken from curTime, so
                    // the 200 ms gap starts after the updates were posted.
                    sctUpdateTime = HighResClock.TicksToMs(HighResClock.NowTicks);
                }
            }
            // Runs even when error is true: an error status disables the SCT group boxes until the next good one.
            EnableSCTDisplayWrapper(this, !error);
            // The error flag and code are passed on for every status event, good or not.
            AppendSCTStatusWrapper(this, error, errorCode);
        }

		// Handles SCT response events from Gateway.  This is called only when there is an error response or an SCT reset response.
		private void sct_AsynchResponseEvent(SCTErrorCode errorCode)
		{
			// Responses with error false, such as the reset response named above, show nothing.
			if (errorCode.error)
			{
				MethodInvoker mi = new MethodInvoker(delegate
				{
					// The box is modal, so the UI thread stays inside MessageBox.Show until the
					// user presses OK.
					MessageBox.Show(errorCode.description, "SCT Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
				});
				if (InvokeRequired)
				{
					BeginInvoke(mi);
				}
				else
				{
					mi.Invoke();
				}
			}
		}
		
        
		// Enables or disables all SCT group boxes
        private void EnableControls( bool enable )
        {
            MethodInvoker mi = delegate
            {
                // The error cause label and clear button are shown or hidden together with the SCT
                // display state.
                EnableSCTDisplay(enable);
                ErrorCauseLabel.Visible = enable;
                ClearErrorsButton.Visible = enable;
            };
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }


        private void SetPlotRanges(double fullScale)
        {
            MethodInvoker mi = delegate
            {
            };  
                                     
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

        /// <summary>
        /// Each time plot is shown only when enabled is true and its menu item is checked. Passing
        /// false hides them all, and the checks are kept for later.
        /// </summary>
        public void EnableTimePlots(bool enabled)
        {
            MethodInvoker mi = delegate
            {
                // Menu item i shows DataGraph.Plots[i]; the last item (XY) has no time plot.
                for (int i = 0; i < DataGraphMenu.Items.Count - 1; i++)
                {
                    // The cast needs DataGraphMenu.Items[i] to be a ToolStripMenuItem, and
                    // DataGraph.Plots needs at least Items.Count - 1 plots.
                    DataGraph.Plots[i].Visible = enabled && ((ToolStripMenuItem)DataGraphMenu.Items[i]).Checked;
                }
            };
                                     
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

		// Handles count events from PBS DT
        private void RpcPBSDRServer_UpdateEvent()
        {
            MethodInvoker mi = delegate
            {
                // Each event adds one to the counter. The increment runs on the UI thread, so
                // posted events are counted one after another.
                UpdateEdit.Value = UpdateEdit.Value + 1;
            };

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }

		// Handles count events from BDS DT
        private void RpcBDSServer_UpdateEvent()
        {
            MethodInvoker mi = delegate
            {
                // Same counting as the PBS counter, kept on a separate control for BDS events.
                BDSUpdateEdit.Value = BDSUpdateEdit.Value + 1;
            };

            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }
        }


		// Handles full update set counter events from BDS DT
        private void RpcBDSServer_BDSUpdateEvent(FullUpdateSetManaged updateSet)
        {
            // updateSet is shared with RpcServer_UpdateEvent, so it holds whichever full update
            // set arrived last from either server.
            this.updateSet = updateSet;
            UpdateBeamSetDataControlsInvoke(this, updateSet);
        }

        private void RpcServer_UpdateEvent(FullUpdateSetManaged updateSet)
        {

            this.updateSet = updateSet;
            UpdateDataControlsInvoke(this, updateSet);
        }

        // Handles communication failure events from the Gateway API
		private void client_FailureCauseEvent(RpcClient.FailureCause cause)
		{
            // The failure cause is passed to SetErrorCauseInvoke unchanged.
            SetErrorCauseInvoke(this, cause);
        }
        
		private void PlotOutputs()
        {
            // Without a loaded map there is no outputSet to plot.
            if (!mapLoaded)
            {
                return;
            }

            // Set the status line
            MethodInvoker mi = delegate
            {
                // The status line shows the file name, then the timeslice duration, then a
                // diagnostic mode marker when that flag is set.
                MapLoadedLabel.Text = outputSet.fileName + " --- Timeslice: " + globals.timesliceDuration;
                if (outputSet.diagnosticMode)
                {
                    MapLoadedLabel.Text += " --- DIAGNOSTIC MODE";
                }
            };
            if (InvokeRequired)
            {
                // Invoke, not BeginInvoke: the caller waits until the status line is written
                // before the plot data is built.
                Invoke(mi);
            }
            else
            {
                mi.Invoke();
            }

            // XY mode plots one point per data entry on fixed -10..10 axes. Time mode plots one
            // value per timeslice on auto-scaled axes.
            if (xyPlotMode)
            {
                xAxis1.Range = new Range(-10, 10);
                xAxis1.Mode = AxisMode.Fixed;
                yAxis1.Range = new Range(-10, 10);
                yAxis1.Mode = AxisMode.Fixed;
                /**
               * Timeslice examination algorithm #2
               * 
               * This is the original algorithm and seems to work the best.  It plots every timeslice in the map,
               * and does not take the prolongation count into consideration.
               */
                double[] xVals = new Double[outputSet.dataEntries.Length];
                double[] yVals = new Double[outputSet.dataEntries.Length];
                for (int j = 0; j < outputSet.dataEntries.Length; j++)
                {
                    xVals[j] = outputSet.dataEntries[j].xCurrent;
                    yVals[j] = outputSet.dataEntries[j].yCurrent;
                }

                // dataOut keeps the command entries that were last plotted in XY mode.
                dataOut = outputSet.dataEntries;
                mi = delegate
                {
                    DataGraph.ClearData();
                    XYCommandPlot.PlotXY(xVals, yVals);
                    XYCommandPlot.Visible = true;
                };
                if (InvokeRequired)
                {
                    BeginInvoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                xAxis1.Mode = AxisMode.AutoScaleExact;
                yAxis1.Mode = AxisMode.AutoScaleExact;

                /**
                 * Timeslice examination algorithm #3
                 * 
                 * This algorithm takes a dataEntry and deconstructs it into its corresponding timeslices.  If one of them
                 * is prolonged, then the numTimeslices is altered before populating the yVals array.
                 */
                double[] yVals = new Double[outputSet.totalNumEntries];
                // This assigns the xVals field, not a local, so the time axis here is shared with
                // PlotInputs, which overwrites it in its own time mode. Example: a timeslice
                // duration of 10 gives 0, 10, 20, ...
                xVals = new Double[outputSet.totalNumEntries];
                for (int j = 0; j < outputSet.totalNumEntries; j++)
                {
                    xVals[j] = (double)globals.timesliceDuration * (double)j; //evenly distribute the timeslice values
                }
                ushort numTimeslices;
                int k = 0;
                for (int i = 0; i < outputSet.dataEntries.Length; i++)
                {

                    // Only entries of type 0 or 1 are expanded by their repeat count. Every other
                    // entry takes a single timeslice.
                    bool active = outputSet.dataEntries[i].type == 1 || outputSet.dataEntries[i].type == 0;
                    numTimeslices = 1;
                    if (active)
                    {
                        // Example: repeatCount 2 and a timesliceDuration of 500 give 2000 / 500 =
                        // 4 timeslices for this entry.
                        numTimeslices = (ushort)Math.Ceiling(outputSet.dataEntries[i].repeatCount * 1000 / globals.timesliceDuration); //divide by 1000 since the spot time field of the step is in ms
                    }

                    // k runs across all entries, so the sum of numTimeslices over the map must not
                    // exceed totalNumEntries, or yVals[k] throws IndexOutOfRangeException.
                    for (int j = 0; j < numTimeslices; j++)
                    {
                        // Only the first visible command plot, in the order X current, Y current,
                        // beam current, supplies the values. If none is visible, k does not move
                        // and yVals stays all zeros.
                        if (XCurrentCommandPlot.Visible)
                        {
                            yVals[k] = (double)outputSet.dataEntries[i].xCurrent;
                            k++;
                        }
                        else if (YCurrentCommandPlot.Visible)
                        {
                            yVals[k] = (double)outputSet.dataEntries[i].yCurrent;
                            k++;
                        }
                        else if (BeamCurrentCommandPlot.Visible)
                        {
                            yVals[k] = (double)outputSet.dataEntries[i].beamCurrent;
                            k++;
                        }
                    }
                }
                mi = delegate
                {
                    DataGraph.ClearData();
                    // The line is hidden before PlotY is called, so in time mode the data is
                    // loaded but not shown on XYCommandPlot.
                    XYCommandPlot.Visible = false;
                    // PlotY uses each value's index as its x coordinate. The xVals field above is
                    // not passed here.
                    XYCommandPlot.PlotY(yVals);
                    PlotCommandYAtZeroInvoke(yVals);
                };
                if (InvokeRequired)
                {
                    BeginInvoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
        }

		// Handles the client.DataEvent.  This only gets called when PrepareWithFile() or Prepare() succeeds. 
		private void client_DataEvent(RpcClient.OutputSet outputSet)
		{
			// parsing is cleared for every result, failed or not, so a failed prepare also ends
			// the parsing state set by PrepareButton_Click.
			parsing = false;
            MethodInvoker mi = delegate
            {
                DataGraph.ClearData();
            };
            if (InvokeRequired)
            {
                BeginInvoke(mi);
            }
            else
            {
                mi.Invoke();
            }

			// On failure the graph stays cleared, and mapLoaded and the stored outputSet keep
			// their previous values.
			if (!outputSet.success)
			{
                return;
			}
            mapLoaded = true;
            dataEntries = null; // if a command is being plotted, have it stop doing so -- the user is overruling that order

            // outputSet must be stored before PlotOutputs, which reads the field rather than the
            // argument.
            this.outputSet = outputSet;
            PlotOutputs();
        }

        /// <summary>
        /// Plots the command
        /// </summary>
        private void PlotInputs()
        {
            // client_DataEvent sets dataEntries to null, so readback plotting stops until
            // RpcServer_DataEvent stores a new dataset.
            if (dataEntries == null)
            {
                return;
            }
            if (xyPlotMode)
            {
                double[] xVals = new Double[dataEntries.Length];
                double[] yVals = new Double[dataEntries.Length];
                for (int j = 0; j < dataEntries.Length; j++)
                {
                    xVals[j] = dataEntries[j].xSmpsCurrentPrim;
                    yVals[j] = dataEntries[j].ySmpsCurrentPrim;
                }
                // dataIn keeps the readback entries that were last plotted in XY mode.
                dataIn = dataEntries;

                MethodInvoker mi = delegate
                {
                    XYReadbackPlot.PlotXY(xVals, yVals);
                };
                if (InvokeRequired)
                {
                    BeginInvoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
            else
            {
                // In time mode the readback uses the sample index 0, 1, 2, ... as x, not the
                // timeslice time. This assignment overwrites the shared xVals field.
                xVals = new Double[dataEntries.Length];
                for (int j = 0; j < dataEntries.Length; j++)
                {
                    xVals[j] = j;
                }
                double[] yVals = new Double[dataEntries.Length];

                for (int j = 0; j < dataEntries.Length; j++)
                {
                    // Only the first visible of the seven readback plots supplies the values,
                    // checked in this order. If none is visible, every y value is 0.
                    if (XCurrentReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].xSmpsCurrentPrim;
                    }
                    else if (YCurrentReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].ySmpsCurrentPrim;
                    }
                    else if (XVoltageReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].xSmpsVoltagePrim;
                    }
                    else if (YVoltageReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].ySmpsVoltagePrim;
                    }
                    else if (BeamCurrentReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].beamCurrent;
                    }
                    else if (DoseReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].dosePrim;
                    }
                    else if (DoseRateReadbackPlot.Visible)
                    {
                        yVals[j] = (double)dataEntries[j].doseRatePrim;
                    }
                }
                MethodInvoker mi = delegate
                {
                    // Both modes draw the readback on XYReadbackPlot; PlotReadbackYAtZeroInvoke
                    // also gets the y values.
                    XYReadbackPlot.PlotXY(xVals, yVals);
                    PlotReadbackYAtZeroInvoke(yVals);
                };
                if (InvokeRequired)
                {
                    BeginInvoke(mi);
                }
                else
                {
                    mi.Invoke();
                }
            }
        }

		// Handles the new RpcServer.DataEvent generated by the RpcServer.InvokeDataEvent() method
        private void RpcServer_DataEvent(DatabaseEntry[] dataEntries)
        {
            // An empty array carries nothing to show, and the check also keeps dataEntries[0]
            // below from throwing.
            if (dataEntries.Length == 0)
            {
                return;
            }

            BeamProfilePlotInvoke(this, dataEntries);

            // The beamline above is shown even for the in-scan dataset. Only a complete
            // dataset replaces the stored data and redraws the readback.
            if (dataEntries[0].elementId == UInt32.MaxValue)
            {
                return; // the in-scan dataset is sent with elementId UInt32.MaxValue and is not treated as a dataset
            }
            this.dataEntries = dataEntries;
            // dataReceivedFlag is set only for a complete dataset, never for the in-scan one.
            dataReceivedFlag = true;
            PlotInputs();
           

		}

		private void GatewayDiagnosticGUI_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            try
            {
                // closing is set first so event handlers that run during the rest of shutdown
                // return early.
                closing = true;
                StatusUpdateTimer.Enabled = false;
                // clientInUse is cleared here, so a timer tick that is still queued is not blocked
                // by the guard in StatusUpdateTimer_Tick.
                runStartLoop = false;
                clientInUse = false;
                if (scTestManager != null)
                {
                    scTestManager.ShutdownTestManager();
                }
                // The thread waits one second after the test manager shutdown and before the
                // client and both servers are stopped.
                Thread.Sleep(1000);

                client.StopClient();
                RpcPBSDRServer.StopServer();
                RpcBDSServer.StopServer();
                // Environment.Exit ends the process with code 0, whether shutdown succeeds or any
                // step throws.
                Environment.Exit(0);
            }
            catch (Exception)
            {
                Environment.Exit(0);
            }
		}

		private void PrepareButton_Click(object sender, System.EventArgs e)
		{
			// XDRFileCheck picks the dialog and call: unchecked uses MapFileDialog with Prepare or
			// PrepareWithFile, checked uses MapFileXDRDialog with PrepareXDRFile.
			if (!XDRFileCheck.Checked)
			{
				if (MapFileDialog.ShowDialog() == DialogResult.OK)
				{
					// parsing and the disabled controls are set before the client call, so they
					// are already in place when client_DataEvent runs and clears parsing.
					parsing = true;
					ScanControllerStatusLabel.Text = "Host Parsing File";
                    EnableControls(false);
					// XDRPrepareCheck chooses Prepare over PrepareWithFile for the same file name.
					if (XDRPrepareCheck.Checked)
					{
						client.Prepare(MapFileDialog.FileName);
					}
					else
					{
						client.PrepareWithFile(MapFileDialog.FileName);
					}
				}
			}
			else
			{
				if ( MapFileXDRDialog.ShowDialog() == DialogResult.OK)
				{
					parsing = true;
					ScanControllerStatusLabel.Text = "Host Parsing File";
					EnableControls(false);
					client.PrepareXDRFile(MapFileXDRDialog.FileName);
				}
			}
            
		}

		private void StartButton_Click(object sender, System.EventArgs e)
		{
            client.Start();
		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			client.Cancel();
            // The label and graph are cleared at once, but mapLoaded and outputSet keep their
            // values.
            MapLoadedLabel.Text = "";
            DataGraph.ClearData();
            
		}

		/// <summary>
		/// Polls the controller's state: a good answer updates the status controls and the readbacks, no answer
		/// shows the window as not connected (and tries to connect again).
		/// </summary>
		private void StatusUpdateTimer_Tick(object sender, System.EventArgs e)
		{
            // clientInUse keeps ticks from overlapping, so only one GetState call runs at a time.
            if (clientInUse)
            {
                return;
            }
            clientInUse = true;
            uint responseTime = 0;
            // responseTime is passed by ref, and the value GetState sets is handed to both updates
            // below.
            RpcClient.ScanningControllerStatus status = client.GetState(ref responseTime);
            clientInUse = false;
            // A null status and a status with success false both count as no answer.
            if (status != null && status.success)
            {
                // scState is stored before the two updates run.
                scState = status.state;
                UpdateControls(responseTime, status);
                FullUpdateCallback(responseTime, status);
            }
            else
            {
                // ad is called only when there is no good answer.
                ad();
            }
        }

        private void EnableFCUControls(bool enable)
        {
            // Each Enabled property is written only when it differs from the requested state.
            if (FCULiveDataGroupBox.Enabled != enable)
            {
                FCULiveDataGroupBox.Enabled = enable;
            }
            // Only direct children of FCUDisplayTab are changed here. Nested controls follow their
            // parent's Enabled state.
            for (int i = 0; i < FCUDisplayTab.Controls.Count; i++)
            {
                if (FCUDisplayTab.Controls[i].Enabled != enable)
                {
                    FCUDisplayTab.Controls[i].Enabled = enable;
                }
            }
        }

        private void EnableNECUControls(bool enable)
        {
            // Same pattern as EnableFCUControls, applied to the NECU group box and the direct
            // children of the NECU tab.
            if (NECULiveDataGroupBox.Enabled != enable)
            {
                NECULiveDataGroupBox.Enabled = enable;
            }
            for (int i = 0; i < NECUDisplayTab.Controls.Count; i++)
            {
                if (NECUDisplayTab.Controls[i].Enabled != enable)
                {
                    NECUDisplayTab.Controls[i].Enabled = enable;
                }
            }
        }
	}
}
