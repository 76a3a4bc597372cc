/*
 * Runs the board tests from the tester form. Each button hands a test index to a worker thread,
 * and that index leads to one of the test methods that RunTest selects. The tests drive the M10
 * board and the F100 through small helpers: each clears a shared response or sample flag, sends
 * one request, then polls every 10 ms until the flag is set or a timeout passes. While running,
 * each test colours its grid cells and LED yellow, then lime or red; it also builds matching
 * comma-separated header and data strings and sets a Pass field. _Cancel and testRunning are
 * shared between the form thread and the worker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
    public partial class VALBEZA_F100BoardTester : VALBEZABoardTester
    {
        /// <summary>
        /// Resets the external calibration display: the LED is turned off and two grids get eight
        /// rows each, labelled 1–8 and 9–16, one row per range. The work runs on the form's thread
        /// because RunExternalCalibration calls this from the worker thread.
        /// </summary>
        private void InitializeExternalCalibration()
        {
            MethodInvoker InitithalizeExternalCalibrationMethodInvoker = new MethodInvoker(() =>
            {
                ExternalCalibrationLED.Value = false;
                ExternalCalibrationDataGrid1.Rows.Clear();
                ExternalCalibrationDataGrid2.Rows.Clear();
                for (int i = 1; i < 9; i++)
                {
                    // Column 1 starts empty; RunExternalCalibration later colours it and writes
                    // the averaged readback into column 2.
                    ExternalCalibrationDataGrid1.Rows.Add(i.ToString(), "");
                    ExternalCalibrationDataGrid2.Rows.Add((i + 8).ToString(), "");
                }
            });
            // Invoke blocks until the form thread has rebuilt the rows, so the test can colour
            // them as soon as this returns.
            if (InvokeRequired)
                this.Invoke(InitithalizeExternalCalibrationMethodInvoker);
            else
                InitithalizeExternalCalibrationMethodInvoker();
        }

        private void KeithleyRunButton_Click(object sender, EventArgs e)
        {
            // A failed Run goes to HandleTestErrors, which shows a message and replaces the
            // keithley object.
            if (!keithley.Run())
                HandleTestErrors(TestErrors.KeithleyError);
        }

        private void KeithleyStopButton_Click(object sender, EventArgs e)
        {
            if (!keithley.Stop())
                HandleTestErrors(TestErrors.KeithleyError);
        }

        private void KeithleyModeSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            // Switch on selects sourcing voltage and measuring current; off selects sourcing
            // current and measuring voltage. RunExternalCalibration sets current sourcing itself,
            // whatever the switch shows.
            if (KeithleyModeSwitch.Value)
                keithley.Mode = Keithley238.SourceModes.SourceVoltage_MeasureCurrent;
            else
                keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
        }

        private void KeithleyOutputLevel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            // The control's value goes straight to the instrument's source level, with no range
            // check here.
            keithley.SourceLevel = KeithleyOutputLevel.Value;
        }

        /// <summary>
        /// Worker-thread body for one test. testRunning makes RunIndividualTest refuse a second
        /// start, UpdateParameters reloads the limits before the test runs, and the control buttons
        /// stay disabled for the whole test.
        /// </summary>
        private void RunIndividualTestThread()
        {
            testRunning = true;
            EnableControlButtons(false);
            UpdateParameters();
            ProcessTest(individualTestIndex);
            EnableControlButtons(true);
            testRunning = false;
        }

        /// <summary>
        /// Starts the indexed test on a new thread unless the M10 object is missing or a test is
        /// already running; in both of those cases it only shows a message box.
        /// </summary>
        private void RunIndividualTest(int index)
        {
            if (m10 == null)
                MessageBox.Show(this, "M10 or B10 object not initialized.", "Error");
            else
            {
                if (!testRunning)
                {
                    // The index reaches the thread through a field that RunIndividualTestThread
                    // reads. _Cancel is reset so that a cancel left over from an earlier run does
                    // not stop this one at its first check.
                    individualTestIndex = index;
                    _Cancel = false;
                    Thread newThread = new Thread(RunIndividualTestThread);
                    newThread.Start();
                }
                else
                    MessageBox.Show(this, "Test in progress.", "Error");
            }
        }

        /// <summary>
        /// Maps a test index to its test: 1 IO, 2 internal calibration, 3 external calibration, 4
        /// zero noise, 5 high voltage. Any other index returns None without running anything.
        /// </summary>
        private TestErrors RunTest(int index)
        {
            switch (index)
            {
                case 1:  return RunIOTest();
                case 2:  return RunInternalCalibrationTest();
                case 3:  return RunExternalCalibration();
                case 4:  return RunZeroNoiseTest();
                case 5:
                    {
                        // When runHV is false, the high-voltage step returns None, which is the
                        // same result as a clean pass.
                        if (runHV)
                        {
                            return RunHighVoltageTest();
                        }
                        else
                        {
                            return TestErrors.None;
                        }
                    }
                default: return TestErrors.None;
            }
        }

        /// <summary>
        /// Shows one message per error kind on the form thread; None and Cancelled show nothing.
        /// Invoke blocks the calling thread until the message box is closed.
        /// </summary>
        private void HandleTestErrors(TestErrors error)
        {
            MethodInvoker KeithleyErrorMethodInvoker = null;
            if (error != TestErrors.None && error != TestErrors.Cancelled)
            {
                if (KeithleyErrorMethodInvoker == null)
                    KeithleyErrorMethodInvoker = delegate
                    {
                        if (error == TestErrors.KeithleyError)
                            MessageBox.Show(this, "Keithley driver returned an error.", "Error");
                        else if (error == TestErrors.CommsError)
                            MessageBox.Show(this, "Communication error with device occurred.", "Error");
                        else if (error == TestErrors.TestFail)
                            MessageBox.Show(this, "Test failed.", "Error");
                        else
                            MessageBox.Show(this, "Unknown error occurred.", "Error");
                    };
                Invoke(KeithleyErrorMethodInvoker);
                // After a Keithley error the driver object is replaced with a new Keithley238
                // instance, so the next call goes through a fresh object.
                if (error == TestErrors.KeithleyError)
                    keithley = new Keithley238(0, 16);
            }
        }

        /// <summary>
        /// Each button passes the index that RunTest maps to a test; this one is index 1, the IO
        /// test.
        /// </summary>
        private void RunIOButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(1);
        }

        /// <summary>
        /// Index 2 is what RunTest maps to RunInternalCalibrationTest.
        /// </summary>
        private void RunInternalCalibration_Click(object sender, EventArgs e)
        {
            RunIndividualTest(2);
        }

        /// <summary>
        /// Index 3 is what RunTest maps to RunExternalCalibration.
        /// </summary>
        private void RunHighVoltageButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(3);
        }

        /// <summary>
        /// Index 4 is what RunTest maps to RunZeroNoiseTest.
        /// </summary>
        private void RunZeroNoiseButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(4);
        }

        /// <summary>
        /// Index 5 is what RunTest maps to RunHighVoltageTest when runHV is set.
        /// </summary>
        private void CalibrationCheckButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(5);
        }

        /// <summary>
        /// Requests one M10 IO sample by raising Collectm10IO and then waits for m10IOCollected.
        /// The wait limit is MasterTimeout times 10 in milliseconds, checked every 10 ms; a
        /// MasterTimeout of 50, for example, gives 500 ms. Returns false on timeout.
        /// </summary>
        private bool CollectM10IOSample()
        {
            // The flag is cleared before the request is raised, so a sample from an earlier call
            // cannot end this wait.
            m10IOCollected = false;
            Collectm10IO = true;
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!m10IOCollected && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return m10IOCollected;
        }

        /// <summary>
        /// Same request-and-wait pattern as CollectM10IOSample, for the F100; callers read
        /// F100IOState only after this returns true.
        /// </summary>
        private bool CollectF100IOSample()
        {
            F100IOCollected = false;
            CollectF100IO = true;
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!F100IOCollected && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return F100IOCollected;
        }

        /// <summary>
        /// Sends a range command to the M10 and waits for its reply, with the same timeout as the
        /// sample helpers. It succeeds only when a reply arrived and its error code is None; a
        /// timeout and an error reply both give false.
        /// </summary>
        private bool SetM10Range(byte channel, byte range)
        {
            ResponseIn = false;
            // The error code is reset as well, so an error from an earlier command is not counted
            // against this one.
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetRange(channel, range, true, PSIMessagePriority.MEDIUM);
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        /// <summary>
        /// Same command-and-wait pattern as SetM10Range, shared by SetM10Analog, SetM10Calibration
        /// and ClearM10Calibration. All of them reuse ResponseIn and ResponseError, so only one
        /// such command can be waited on at a time.
        /// </summary>
        private bool SetM10Digital(byte channel, bool value)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetDigital(channel, value, true, PSIMessagePriority.MEDIUM);
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        private bool SetM10Analog(byte channel, float value)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetAnalog(channel, value, true, PSIMessagePriority.MEDIUM);
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        private bool SetM10Calibration(VALBEZA_M10Board.DeviceCalibration m10Calibration)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.Calibrate(m10Calibration, true, PSIMessagePriority.MEDIUM);
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        private bool ClearM10Calibration()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.CalibrateClear(true, PSIMessagePriority.MEDIUM);
            long t0 = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - t0) < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        /// <summary>
        /// Checks four digital paths, each driven high and then low, and the reading must follow
        /// both times. M10 digital outputs 1, 2 and 3 must show as the F100's actuatorB, actuatorA
        /// and gate, and the F100 relay must show on the M10's digital input 0. A comms failure
        /// returns CommsError at once, leaving the grid and LED yellow and IOPass unchanged.
        /// </summary>
        private TestErrors RunIOTest()
        {
            bool success = true;
            System.Threading.Thread.Sleep(1000);
            InitializeIO();
            Invoke(new MethodInvoker(delegate
            {
                IOLED.OnColor = Color.Yellow;
                IOLED.Value = true;
            }));
            Invoke(new MethodInvoker(delegate
            {
                IODataGrid.Rows[0].Cells[1].Style.BackColor = Color.Yellow;
                IODataGrid.Rows[1].Cells[1].Style.BackColor = Color.Yellow;
                IODataGrid.Rows[2].Cells[1].Style.BackColor = Color.Yellow;
                IODataGrid.Rows[3].Cells[1].Style.BackColor = Color.Yellow;
            }));
            // Five header fields, matched by the four per-check results and the overall result
            // that are appended to IODataString below.
            IOHeaderString = "IO_ActuatorOut,IO_ActuatorIn,IO_Gate,IO_RelayActuated,IO_Result,";
            IODataString = "";

            // Actuator Out
            bool actuatorOutPass = true;
            if (!SetM10Digital(1, true))
                return TestErrors.CommsError;
            if (!InitiateF100()) return TestErrors.CommsError;
            // The 10 ms pauses before sampling occur only in the actuatorB check; the other F100
            // checks sample straight after InitiateF100.
            Thread.Sleep(10);
            if (!CollectF100IOSample()) return TestErrors.CommsError;
            // A check passes only if the input is high while the output is on and low while it is
            // off. Either mismatch clears the flag, but the sequence carries on.
            if (!F100IOState.digital.actuatorB) actuatorOutPass = false;
            if (!SetM10Digital(1, false)) return TestErrors.CommsError;
            if (!InitiateF100()) return TestErrors.CommsError;
            Thread.Sleep(10);
            if (!CollectF100IOSample()) return TestErrors.CommsError;
            if (F100IOState.digital.actuatorB) actuatorOutPass = false;
            IODataString += (actuatorOutPass ? "PASS": "FAIL") + ",";

            // Actuator In
            bool actuatorInPass = true;
            if (!SetM10Digital(2, true))
                return TestErrors.CommsError;
            if (!InitiateF100()) return TestErrors.CommsError;
            if (!CollectF100IOSample()) return TestErrors.CommsError;
            if (!F100IOState.digital.actuatorA) actuatorInPass = false;
            if (!SetM10Digital(2, false))
                return TestErrors.CommsError;
            if (!InitiateF100()) return TestErrors.CommsError;
            if (!CollectF100IOSample()) return TestErrors.CommsError;
            if (F100IOState.digital.actuatorA) actuatorInPass = false;
            IODataString += (actuatorInPass ? "PASS" : "FAIL") + ",";

            // Gate
            bool gatePass = true;
            if (!SetM10Digital(3, true))
                return TestErrors.CommsError;
            if (!InitiateF100()) return TestErrors.CommsError;
            if (!CollectF100IOSample()) return TestErrors.CommsError;
            if (!F100IOState.digital.gate) gatePass = false;
            if (!SetM10Digital(3, false))
                return TestErrors.CommsError;
            if (!InitiateF100()) return TestErrors.CommsError;
            if (!CollectF100IOSample()) return TestErrors.CommsError;
            if (F100IOState.digital.gate) gatePass = false;
            IODataString += (gatePass ? "PASS" : "FAIL") + ",";

            // Actuate
            bool actuatePass = true;
            if (!ActuateF100Relay(true))
                return TestErrors.CommsError;
            if (!InitiateM10()) return TestErrors.CommsError;
            // A 25 ms wait sits between starting the M10 and sampling it, for both relay states.
            Thread.Sleep(25);
            if (!CollectM10IOSample()) return TestErrors.CommsError;
            if (!m10IOState.digIn[0]) actuatePass = false;
            if (!ActuateF100Relay(false))
                return TestErrors.CommsError;
            if (!InitiateM10()) return TestErrors.CommsError;
            Thread.Sleep(25);
            if (!CollectM10IOSample()) return TestErrors.CommsError;
            if (m10IOState.digIn[0]) actuatePass = false;
            IODataString += (actuatePass ? "PASS" : "FAIL") + ",";

            // The overall result is the AND of the four checks. A failure returns TestFail rather
            // than an error code, and the grid colours show which check failed.
            success = actuatorOutPass && actuatorInPass && gatePass && actuatePass;
            IODataString += (success ? "PASS" : "FAIL") + ",";
            IOPass = success;
            Invoke(new MethodInvoker(delegate
                {
                    if (success)
                    {
                        IODataGrid.Rows[0].Cells[1].Style.BackColor = Color.Lime;
                        IODataGrid.Rows[1].Cells[1].Style.BackColor = Color.Lime;
                        IODataGrid.Rows[2].Cells[1].Style.BackColor = Color.Lime;
                        IODataGrid.Rows[3].Cells[1].Style.BackColor = Color.Lime;
                        IOLED.OnColor = Color.Lime;
                    }
                    else
                    {
                        IODataGrid.Rows[0].Cells[1].Style.BackColor = actuatorOutPass ? Color.Lime : Color.Red;
                        IODataGrid.Rows[1].Cells[1].Style.BackColor = actuatorInPass ? Color.Lime : Color.Red;
                        IODataGrid.Rows[2].Cells[1].Style.BackColor = gatePass ? Color.Lime : Color.Red;
                        IODataGrid.Rows[3].Cells[1].Style.BackColor = actuatePass ? Color.Lime : Color.Red;
                        IOLED.OnColor = Color.Red;
                    }
                }));

            return success ? TestErrors.None : TestErrors.TestFail;
        }

        /// <summary>
        /// Reads the F100's ranges and stored calibration. It then checks gain 0 against the
        /// GainLow–GainHigh limits and each range's zero offset against a percentage of that
        /// range's full scale. Only a passing calibration is saved back with SaveF100Calibration.
        /// Comms failures return early with InternalCalibrationPass unchanged.
        /// </summary>
        private TestErrors RunInternalCalibrationTest()
        {
            bool success = true;
            // The header holds the gain, sixteen offsets numbered 1 to 16, and the result:
            // eighteen fields. Each is matched below by one data field, which is empty for a
            // skipped range.
            InternalCalibrationHeaderString = ("InternalCalibration_Gain,");
            for (int x = 0; x < 16; x++)
                InternalCalibrationHeaderString += "InternalCalibration_Range" + (x + 1).ToString() + "Offset,";
            InternalCalibrationHeaderString += "InternalCalibration_Result,";
            InternalCalibrationDataString = "";
            InitializeInternalCalibration();
            Invoke(new MethodInvoker(delegate
            {
                InternalCalibrationGainDataGrid.Rows[0].Cells[1].Style.BackColor = Color.Yellow;
                for (int i = 0; i < 8; i++)
                {
                    InternalCalibrationOffset1DataGrid.Rows[i].Cells[1].Style.BackColor = Color.Yellow;
                    InternalCalibrationOffset2DataGrid.Rows[i].Cells[1].Style.BackColor = Color.Yellow;
                }
            }));
            Invoke(new MethodInvoker(delegate
                {
                    InternalCalibrationLED.OnColor = Color.Yellow;
                    InternalCalibrationLED.Value = true;
                }));
            if (!GetF100Value())
                return TestErrors.CommsError;
            // M10 digital output 0 is turned off here, as in the zero-noise test; the external
            // calibration turns it on.
            if (!SetM10Digital(0, false))
                return TestErrors.CommsError;
            if (!GetF100Calibration())
                return TestErrors.CommsError;

            // Test internal calibration values
            if (!GetF100Value())
                return TestErrors.CommsError;
            // Both limits are inclusive, so a gain exactly equal to GainLow or GainHigh passes.
            bool validGain = F100.calibration.gain[0] <= InternalCalibration_GainHigh && F100.calibration.gain[0] >= InternalCalibration_GainLow;
            InternalCalibrationDataString += F100.calibration.gain[0].ToString() + ",";
            success &= validGain;
            bool[] validOffsets = new bool[16];
            for (int i = 0; i < validOffsets.Length; i++)
            {
                // A negative range value marks the range as skipped. An empty data field keeps the
                // columns aligned and success is unaffected, but validOffsets stays false, so that
                // range's grid cell is shown red.
                if (F100.value.range[i] < 0)
                {
                    InternalCalibrationDataString += ",";
                    continue;
                }
                // The offset limit is a percentage of that range's full scale. For example, 0.5 %
                // of 10 gives 0.05, and the magnitude of the stored zero must be below it.
                double offsetValue = InternalCalibration_OffsetPct / 100 * F100.value.range[i];
                // Strict comparison: an offset whose magnitude equals the limit fails.
                validOffsets[i] = Math.Abs(F100.calibration.zero[0, i]) < offsetValue;
                InternalCalibrationDataString += F100.calibration.zero[0, i].ToString() + ",";
                success &= validOffsets[i];
            }

            InternalCalibrationDataString += (success ? "PASS" : "FAIL") + ",";
            Invoke(new MethodInvoker(delegate {
                InternalCalibrationGainDataGrid.Rows[0].Cells[1].Style.BackColor = validGain ? Color.Lime : Color.Red;
                for (int i = 0; i < 8; i++)
                {
                    // Ranges 0–7 go to the first offset grid and ranges 8–15 to the second, at row
                    // i in each.
                    InternalCalibrationOffset1DataGrid.Rows[i].Cells[1].Style.BackColor = validOffsets[i] ? Color.Lime : Color.Red;
                    InternalCalibrationOffset2DataGrid.Rows[i].Cells[1].Style.BackColor = validOffsets[i + 8] ? Color.Lime : Color.Red;
                }
            }));
            InternalCalibrationPass = success;

            // Save calibration
            if (success)
            {
                // Saving happens after the grid is coloured but before the LED is set. A save
                // failure returns CommsError with the LED still yellow, although
                // InternalCalibrationPass is already true.
                if (!SaveF100Calibration()) return TestErrors.CommsError;
            }

            // Set LED
            Invoke(new MethodInvoker(delegate {
                InternalCalibrationLED.OnColor = success ? Color.Lime : Color.Red;
            }));
            return success ? TestErrors.None : TestErrors.TestFail;
        }

        /// <summary>
        /// For each range the F100 reports, the Keithley sources a current set from that range's
        /// full scale, the F100 reading is sampled 100 times, and the mean is compared with the
        /// sourced value. Every early exit inside the loop goes through KeithleyOff so the source
        /// is turned off.
        /// </summary>
        private TestErrors RunExternalCalibration()
        {
            bool success = true;

            System.Threading.Thread.Sleep(1000);
            // The header and data strings start empty and grow by three fields for each range that
            // actually runs, plus the final result, so skipped ranges add no columns.
            ExternalCalibrationHeaderString = "";
            ExternalCalibrationDataString = "";
            InitializeExternalCalibration();
            Invoke(new MethodInvoker(delegate
            {
                ExternalCalibrationLED.OnColor = Color.Yellow;
                ExternalCalibrationLED.Value = true;
            }));
            if (!GetF100Value()) return TestErrors.CommsError;
            double[] testPattern = new double[16];
            bool[] testSuccess = new bool[16];
            for (byte i = 0; i < testPattern.Length; i++)
                testPattern[i] = F100.value.range[i] * ExternalCalibration_KeithleyOutputPercentageFullScale;
            if (!SetM10Digital(0, true)) return TestErrors.CommsError;

            // Set F100 to slow filtering
            if (!SetF100Period(1f / 1000)) return TestErrors.CommsError;

            MethodInvoker ExternalCalibrationDataGridMethodInvoker = null;
            for (byte x = 0; x < testPattern.Length; x++)
            {
                // Ranges with a negative value are skipped before the cancel check. _Cancel is
                // checked once per range that runs, so a cancel takes effect at the start of the
                // next range.
                if (F100.value.range[x] < 0) continue;
                if (_Cancel) return KeithleyOff(TestErrors.Cancelled);
                // The delegate is built once and captures the for variable x, which is shared
                // across iterations. Invoke runs it synchronously, so it reads the current x: for
                // x = 11 it marks row 3 of the second grid, the row labelled 12.
                if (ExternalCalibrationDataGridMethodInvoker == null)
                    ExternalCalibrationDataGridMethodInvoker = delegate
                    {
                        DataGridView grid = x < 8 ? ExternalCalibrationDataGrid1 : ExternalCalibrationDataGrid2;
                        grid.Rows[x % 8].Cells[1].Style.BackColor = Color.Yellow;
                    };
                Invoke(ExternalCalibrationDataGridMethodInvoker);

                // Set range
                if (!SetF100Range(x))
                    return KeithleyOff(TestErrors.CommsError);

                // Set Transducer - output
                keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
                // Mode and level are set again on every range, so the Keithley front-panel
                // controls on the form do not carry into the test.
                keithley.SourceLevel = testPattern[x];
                if (!keithley.Run()) return KeithleyOff(TestErrors.KeithleyError);
                if (!InitiateF100()) return KeithleyOff(TestErrors.CommsError);

                // Delay

                Thread.Sleep(500);

                // Check Average
                double[] samples = new double[100];
                // Takes 100 samples, each waiting for a fresh F100 reading plus 1 ms. A sample
                // timeout ends the test with the source turned off.
                for (byte i = 0; i < samples.Length; i++)
                {
                    if (!CollectF100IOSample()) return KeithleyOff(TestErrors.CommsError);
                    samples[i] = F100IOState.data[0];
                    Thread.Sleep(1);
                }
                // The pass band is ExternalCalibration_PctFullScale percent of the sourced value,
                // exclusive. With a source level of 5 and 1 %, the mean must lie strictly within
                // 0.05 of 5.
                double average = new statistics(samples).mean();

                // Evaluate average; pass/fail
                testSuccess[x] = Math.Abs(testPattern[x] - average) < ExternalCalibration_PctFullScale / 100 * testPattern[x];
                success &= testSuccess[x];

                // Header names use the zero-based range index, whereas the internal calibration
                // header counts from 1.
                ExternalCalibrationHeaderString += "ExternalCalibration_Range" + x.ToString() + "_Output,";
                ExternalCalibrationHeaderString += "ExternalCalibration_Range" + x.ToString() + "_Readback,";
                ExternalCalibrationHeaderString += "ExternalCalibration_Range" + x.ToString() + "_Result,";
                ExternalCalibrationDataString += testPattern[x].ToString() + "," + average.ToString() + ",";
                ExternalCalibrationDataString += (testSuccess[x] ? "PASS" : "FAIL") + ",";
                // average is declared inside the loop, so this delegate sees this range's value;
                // column 2 gets the mean and column 1 the pass colour.
                Invoke(new MethodInvoker(delegate
                {
                    DataGridView grid = x < 8 ? ExternalCalibrationDataGrid1 : ExternalCalibrationDataGrid2;
                    grid.Rows[x % 8].Cells[2].Value = average.ToString();
                    grid.Rows[x % 8].Cells[1].Style.BackColor = testSuccess[x] ? Color.Lime : Color.Red;
                }));
            }
            // This check catches a cancel raised during the last range that ran. After it, a
            // failed final stop returns KeithleyError before ExternalCalibrationPass and the LED
            // are set.
            if (_Cancel) return KeithleyOff(TestErrors.Cancelled);
            // The source is turned off once every range has run.
            if (!keithley.Stop()) return TestErrors.KeithleyError;
            ExternalCalibrationHeaderString += ("ExternalCalibration_Result,");
            ExternalCalibrationDataString += success ? "PASS," : "FAIL,";
            ExternalCalibrationPass = success;
            // The LED colour follows success, and the return value separates a clean pass (None)
            // from a failed comparison (TestFail).
            if (success)
            {
                MethodInvoker ExternalCalibrationLED1MethodInvoker = null;
                if (ExternalCalibrationLED1MethodInvoker == null)
                    ExternalCalibrationLED1MethodInvoker = delegate
                    {
                        ExternalCalibrationLED.OnColor = Color.Lime;
                    };
                Invoke(ExternalCalibrationLED1MethodInvoker);
                return TestErrors.None;
            }
            else
            {
                MethodInvoker ExternalCalibrationLED2MethodInvoker = null;
                if (ExternalCalibrationLED2MethodInvoker == null)
                    ExternalCalibrationLED2MethodInvoker = delegate
                    {
                        ExternalCalibrationLED.OnColor = Color.Red;
                    };
                Invoke(ExternalCalibrationLED2MethodInvoker);
                return TestErrors.TestFail;
            }
        }

        /// <summary>
        /// Turns the Keithley's output off as the calibration ends early, so it does not go on
        /// sourcing current. A failed stop is reported as a Keithley error, even after a cancel.
        /// </summary>
        private TestErrors KeithleyOff(TestErrors error)
        {
            return keithley.Stop() ? error : TestErrors.KeithleyError;
        }

        /// <summary>
        /// With M10 digital output 0 off and no Keithley command, samples each range's F100 reading
        /// 100 times. Both the mean and the RMS of those readings must stay below percentages of
        /// that range's full scale. A cancel or comms failure returns at once; no Keithley output
        /// was turned on, so nothing needs turning off.
        /// </summary>
        private TestErrors RunZeroNoiseTest()
        {
            bool success = true;

            System.Threading.Thread.Sleep(1000);
            InitializeZeroNoise();
            ZeroNoiseHeaderString = "";
            ZeroNoiseDataString = "";
            Invoke(new MethodInvoker(delegate
            {
                ZeroNoiseLED.OnColor = Color.Yellow;
                ZeroNoiseLED.Value = true;
            }));
            if (!SetM10Digital(0, false)) return TestErrors.CommsError;
            
            // Delay
            System.Threading.Thread.Sleep(1000);

            // Sample readback values, statistics settings, mean and rms calcuations
            if (!GetF100Value()) return TestErrors.CommsError;
            // Set F100 to slow filtering
            if (!SetF100Period(1f / 1000)) return TestErrors.CommsError;

            bool[] meanSuccess = new bool[16];
            bool[] rmsSuccess = new bool[16];
            MethodInvoker ZeroNoiseDataGridMethodInvoker = null;
            for (byte x = 0; x < 16; x++)
            {
                // As in the calibration tests, a negative range value skips the range and adds no
                // header or data fields.
                if (F100.value.range[x] < 0) continue;
                if (_Cancel) return TestErrors.Cancelled;
                if (ZeroNoiseDataGridMethodInvoker == null)
                    ZeroNoiseDataGridMethodInvoker = delegate
                    {
                        
                    };
                Invoke(ZeroNoiseDataGridMethodInvoker);

                // Set range
                if (!SetF100Range(x))
                    return TestErrors.CommsError;
                if (!InitiateF100()) return TestErrors.CommsError;

                // Check Average
                Thread.Sleep(100);
                // A 100 ms wait after InitiateF100 comes before sampling, shorter than the 500 ms
                // the external calibration uses.
                double[] samples = new double[100];
                for (byte i = 0; i < samples.Length; i++)
                {
                    if (!CollectF100IOSample()) return TestErrors.CommsError;
                    samples[i] = F100IOState.data[0];
                    Thread.Sleep(1);
                }
                double average = new statistics(samples).mean();
                double rms = new statistics(samples).rms();
                // Both limits are exclusive percentages of the range. With a range of 10 and
                // ZeroNoise_MeanPctFullScale of 0.1, the mean's magnitude must be below 0.01; the
                // RMS limit is worked out the same way from ZeroNoise_RMSPctFullScale.
                double spec = ZeroNoise_MeanPctFullScale / 100 * F100.value.range[x];
                meanSuccess[x] = Math.Abs(average) < spec;
                success &= meanSuccess[x];
                spec = ZeroNoise_RMSPctFullScale / 100 * F100.value.range[x];
                rmsSuccess[x] = Math.Abs(rms) < spec;
                success &= rmsSuccess[x];

                // Four header fields per range, numbered from zero, matched by the four data
                // fields below.
                ZeroNoiseHeaderString += "ZeroNoise_Range" + x.ToString() + "_Mean,";
                ZeroNoiseHeaderString += "ZeroNoise_Range" + x.ToString() + "_Mean_Result,";
                ZeroNoiseHeaderString += "ZeroNoise_Range" + x.ToString() + "_RMS,";
                ZeroNoiseHeaderString += "ZeroNoise_Range" + x.ToString() + "_RMS_Result,";
                ZeroNoiseDataString += average.ToString() + ",";
                ZeroNoiseDataString += (meanSuccess[x] ? "PASS" : "FAIL") + ",";
                ZeroNoiseDataString += rms.ToString() + ",";
                ZeroNoiseDataString += (rmsSuccess[x] ? "PASS" : "FAIL") + ",";
                Invoke(new MethodInvoker(delegate
                {
                }));
            }

            // The result field and ZeroNoisePass are set only when the loop ran to its end; a
            // cancel or comms failure leaves ZeroNoisePass unchanged.
            ZeroNoiseHeaderString += "ZeroNoise_Result,";
            ZeroNoiseDataString += success ? "PASS," : "FAIL,";
            ZeroNoisePass = success;
            Invoke(new MethodInvoker(delegate
                {
                    ZeroNoiseLED.OnColor = success ? Color.Lime : Color.Red;
                }));
            return success ? TestErrors.None : TestErrors.TestFail;
        }
    

        /// <summary>
        /// Outcome of a test. HandleTestErrors shows nothing for None and Cancelled, and a message
        /// for each of the other three.
        /// </summary>
        private enum TestErrors { None, CommsError, TestFail, KeithleyError, Cancelled };

        // Files and limits, read from the [F100] section of testparameters.ini by UpdateParameters,
        // and the device password from its [Board] section.
        private string dataFilePath;
        private UInt16 password;
        private string reportFileFolder;
        private bool includeDataHeaders;
        private double InternalCalibration_GainLow, InternalCalibration_GainHigh, InternalCalibration_OffsetPct;
        private double ExternalCalibration_PctFullScale, ExternalCalibration_KeithleyOutputPercentageFullScale;
        private double ZeroNoise_MeanPctFullScale, ZeroNoise_RMSPctFullScale;
        /// <summary>
        /// These four are percentages: RunHighVoltageTest divides their weighted sum by 100 to get
        /// the allowed error for each step.
        /// </summary>
        private double HV_Internal_FullScaleTolerance, HV_Internal_CommandTolerance, HV_External_FullScaleTolerance, HV_External_CommandTolerance;

        /// <summary>
        /// Steps the external bias from 10 % to 100 % of the board's maximum. Each step is read
        /// back by the F100 itself (internal) and by the M10 jig's analog input 0 through the
        /// jig's 1:500 divider (external); both must lie within a percentage of full scale plus a
        /// percentage of the command. The bias goes back to 0 V at the end.
        /// </summary>
        private TestErrors RunHighVoltageTest()
        {
            bool success = true;
            InitializeHighVoltage();
            Invoke(new MethodInvoker(delegate
            {
                HighVoltageLED.OnColor = Color.Yellow;
                HighVoltageLED.Value = true;
            }));
            HighVoltageHeaderString = "";
            HighVoltageDataString = "";
            // Sets 0 V first, reads the F100 value to learn maxExternalHV, then calls
            // SetF100Voltage with true and that maximum before stepping. A failure here returns
            // CommsError directly, without HighVoltageOff.
            if (!SetF100Voltage(false, 0) || !GetF100Value() || !SetF100Voltage(true, F100.value.maxExternalHV))
                return TestErrors.CommsError;
            for (int i = 0; i < 10; i++)
            {
                if (_Cancel) return HighVoltageOff(TestErrors.Cancelled);
                // Step i commands (i+1)/10 of the maximum: with a maximum of 1000, step 0 is 100
                // and step 9 is 1000. The value is truncated to short when it is sent and logged,
                // but the pass checks use the unrounded value.
                double volts = (i + 1) / 10.0 * F100.value.maxExternalHV;
                if (!SetF100Voltage(false, (short)volts)) return HighVoltageOff(TestErrors.CommsError);
                // The first step waits 5 s and each later step 2 s before reading back.
                Thread.Sleep(i == 0 ? 5000 : 2000);
                if (!GetF100Voltage() || !InitiateM10() || !CollectM10IOSample()) return HighVoltageOff(TestErrors.CommsError);
                // The M10 analog input 0 reading is multiplied by 500 to give the external
                // readback.
                double external = m10IOState.volts[0] * 500.0;
                // Allowed error is (full-scale % × maximum + command % × command) / 100,
                // exclusive. With a maximum of 1000, a command of 500 and tolerances of 0.1 and 1,
                // that gives (100 + 500) / 100 = 6, so both readbacks must lie within 6 of 500.
                bool internalPass = Math.Abs(volts - F100BiasReadback) < (HV_Internal_FullScaleTolerance * F100.value.maxExternalHV + HV_Internal_CommandTolerance * volts) / 100.0;
                bool externalPass = Math.Abs(volts - external) < (HV_External_FullScaleTolerance * F100.value.maxExternalHV + HV_External_CommandTolerance * volts) / 100.0;
                success &= internalPass && externalPass;
                // Five header and data fields per step, labelled 10% to 100%.
                string step = "HV_" + ((i + 1) * 10).ToString() + "%_";
                HighVoltageHeaderString += step + "Output," + step + "Internal_Readback," + step + "Internal_Result," + step + "External_Readback," + step + "External_Result,";
                HighVoltageDataString += ((short)volts).ToString() + "," + F100BiasReadback.ToString("F3") + "," + (internalPass ? "PASS," : "FAIL,") + external.ToString("F3") + "," + (externalPass ? "PASS," : "FAIL,");
                // row copies i for the delegate; the grid has one row per step, ten in all.
                int row = i;
                Invoke(new MethodInvoker(delegate
                {
                    DataGridViewCellCollection cells = HighVoltageDataGrid.Rows[row].Cells;
                    cells[0].Value = ((short)volts).ToString();
                    cells[1].Value = F100BiasReadback.ToString("F3");
                    // The error columns show percent of the command. volts is non-zero whenever
                    // maxExternalHV is positive, since each step is at least a tenth of it.
                    cells[2].Value = (100.0 * (F100BiasReadback - volts) / volts).ToString("F3");
                    cells[3].Value = external.ToString("F3");
                    cells[4].Value = (100.0 * (external - volts) / volts).ToString("F3");
                    cells[2].Style.BackColor = internalPass ? Color.Lime : Color.Red;
                    cells[4].Style.BackColor = externalPass ? Color.Lime : Color.Red;
                }));
            }
            // The bias is set back to 0 V before the result is recorded; if that fails, CommsError
            // is returned and HighVoltagePass is not set.
            if (!SetF100Voltage(false, 0)) return TestErrors.CommsError;
            HighVoltageHeaderString += "HighVoltage_Result,";
            HighVoltageDataString += success ? "PASS," : "FAIL,";
            HighVoltagePass = success;
            Invoke(new MethodInvoker(delegate
            {
                HighVoltageLED.OnColor = success ? Color.Lime : Color.Red;
            }));
            return success ? TestErrors.None : TestErrors.TestFail;
        }

        /// <summary>
        /// Commands 0 V as the sweep ends early, so the bias is not left at its last step. A
        /// failed 0 V setting is reported as a comms error, even after a cancel.
        /// </summary>
        private TestErrors HighVoltageOff(TestErrors error)
        {
            return SetF100Voltage(false, 0) ? error : TestErrors.CommsError;
        }
    }
}
