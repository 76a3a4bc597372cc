/*
 * Runs the I404 board tests from a Windows Forms tester. Each test first resets its result grids
 * on the UI thread, then runs on a worker thread that commands the M10, B10 and I404 boards and
 * the keithley source, scores each step against tolerances, and colours grid cells and an LED.
 * Board requests share one pattern: clear the ResponseIn and ResponseError pair, send, then poll
 * until a reply raises the flag or the timeout passes, so requests must not overlap. Samples use
 * matching Collect flags that the device-data handlers clear once they copy a frame. UI changes
 * from the worker go through Invoke, and _Cancel is polled between steps so a test can end early.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using GrayIris.Utilities;

namespace PrivoVan
{
    public partial class VALBEZA_I404BoardTester : VALBEZABoardTester
    {
        /// <summary>
        /// Sends an Initiate request to the B10 board and blocks the calling thread until
        /// ResponseIn is raised or the timeout passes. The flags are cleared before the send so
        /// that a reply left over from an earlier request cannot end this wait at once.
        /// </summary>
        bool InitiateB10()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            b10.Initiate(PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            // Waits up to VALBEZALoop.MasterTimeout * 10 ms, polling every 10 ms. ResponseIn is
            // set by the response handler on another thread, so the result is true only if a reply
            // arrived in time and carried no error.
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }

            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Uses the same request-and-wait pattern as InitiateB10, aimed at the M10 board.
        /// RunHighVoltageTest calls it before it collects an M10 sample.
        /// </summary>
        bool InitiateM10()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.Initiate(PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }

            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Takes a device-data frame from the M10 only while CollectM10IOSample has asked for one.
        /// It keeps the frame in m10IOState, clears the request so later frames are ignored, and
        /// raises m10IOCollected to end that method's wait. Frames that arrive with no request
        /// pending are dropped.
        /// </summary>
        void m10_DeviceIOIn(VALBEZA_M10Board.DeviceDataOut io)
        {
            if (Collectm10IO)
            {
                m10IOState = io;
                Collectm10IO = false;
                m10IOCollected = true;
            }
        }

        /// <summary>
        /// Reply handler for M10 requests. It stores the error code first and then raises
        /// ResponseIn, the flag the waiting methods poll before they read ResponseError.
        /// </summary>
        void m10_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
        {
            ResponseError = errorCode;
            ResponseIn = true;
        }

        /// <summary>
        /// Resets the setup fields for a new board: the device type is fixed to I404, the date gets
        /// today's short date, and the other fields are blanked. Like the other Initialize methods,
        /// it runs the changes directly on the UI thread or marshals them there with Invoke when
        /// called from a test thread.
        /// </summary>
        void InitializeSetup()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                TesterInput.Text = "";
                DeviceTypeInput.Text = "I404";
                SerialNumberInput.Text = "";
                DateInput.Text = DateTime.Now.ToShortDateString();
                TimeInput.Text = "  -----";
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
                
        }

        /// <summary>
        /// Rebuilds both pulse-rate grids as five current groups of four range rows. This gives the
        /// row index i * 4 + j that RunPulseRateTest uses for current index i and range j. Example:
        /// current index 2 (900 nA small cap, 29.7 uA large cap) with range 3 is row 11.
        /// </summary>
        void InitializePulseRate()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                //DataGridView 1
                PulseRateSmallCapDataGrid.Rows.Clear();
                PulseRateLargeCapDataGrid.Rows.Clear();
                // The label order matches the current arrays in RunPulseRateTest, with the 0 A
                // point first.
                string[] range = new string[] { "0 A", "100 nA", "900 nA", "1 nA", "9 nA" };
                string[] range2 = new string[] { "0 A", "3.3 uA", "29.7 uA", "33 nA", "297 nA" };
                // i steps by 4, so each pass writes one labelled row for range 1 and three
                // unlabelled rows for ranges 2 to 4; i / 4 picks the label.
                for (int i = 0; i < 20; i += 4)
                {
                    PulseRateSmallCapDataGrid.Rows.Add(range[i / 4], "1", "");
                    PulseRateLargeCapDataGrid.Rows.Add(range2[i / 4], "1", "");
                    for (int j = 2; j < 5; j++)
                    {
                        PulseRateSmallCapDataGrid.Rows.Add("", j.ToString(), "");
                        PulseRateLargeCapDataGrid.Rows.Add("", j.ToString(), "");
                    }
                }

                // Covers all 20 rows and the three columns added above.
                for (int i = 0; i < 20; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        PulseRateSmallCapDataGrid.Rows[i].Cells[j].Style.Font = new System.Drawing.Font("Arial", 9);
                        PulseRateLargeCapDataGrid.Rows[i].Cells[j].Style.Font = new System.Drawing.Font("Arial", 9);
                    }
                }
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
        }

        /// <summary>
        /// Clears the high-voltage LED and creates ten empty five-cell rows, one for each sweep
        /// step that RunHighVoltageTest writes by row index.
        /// </summary>
        void InitializeHighVoltage()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                HighVoltageLED.Value = false;
                HighVoltageDataGrid.Rows.Clear();
                for (int i = 0; i < 10; i++)
                {
                    HighVoltageDataGrid.Rows.Add(new string[] {"", "", "", "", ""});
                }
                HighVoltageDataGrid.ClearSelection();
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
        }

        /// <summary>
        /// Resets the calibration-check LED and lays out four numbered rows, each with two empty
        /// result cells.
        /// </summary>
        void InitializeCalibrationCheck()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                CalibrationCheckLED.Value = false;
                CalibrationDataGrid.Rows.Clear();
                CalibrationDataGrid.Rows.Add(new string[] { "1", "", "" });
                CalibrationDataGrid.Rows.Add(new string[] { "2", "", "" });
                CalibrationDataGrid.Rows.Add(new string[] { "3", "", "" });
                CalibrationDataGrid.Rows.Add(new string[] { "4", "", "" });
                CalibrationDataGrid.ClearSelection();
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
        }

        /// <summary>
        /// Resets the gates LED and lays out one row for the active state and one for the inactive
        /// state, each with an empty result cell.
        /// </summary>
        void InitializeGates()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                GatesLED.Value = false;
                GatesDataGrid.Rows.Clear();
                GatesDataGrid.Rows.Add(new string[] { "Active", "" });
                GatesDataGrid.Rows.Add(new string[] { "Inactive", "" });
                GatesDataGrid.ClearSelection();
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
        }

        /// <summary>
        /// Resets the zero-current-noise LED and gives each capacitor grid four rows numbered 1 to
        /// 4, each with two empty result cells.
        /// </summary>
        void InitializeZeroCurrentNoise()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                ZeroCurrentNoiseLED.Value = false;
                ZeroCurrentSmallCapDataGrid.Rows.Clear();
                ZeroCurrentLargeCapDataGrid.Rows.Clear();
                for (int i = 1; i < 5; i++)
                {
                    ZeroCurrentSmallCapDataGrid.Rows.Add(new string[] { i.ToString(), "", "" });
                    ZeroCurrentLargeCapDataGrid.Rows.Add(new string[] { i.ToString(), "", "" });
                }
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
        }

        /// <summary>
        /// Builds both external-calibration grids like the pulse-rate ones, but with four current
        /// groups and no 0 A group. That makes 16 rows of four cells, and the row for current index
        /// i and range j is i * 4 + j.
        /// </summary>
        void InitializeExternalCalibration()
        {
            MethodInvoker invoker = new MethodInvoker(delegate()
            {
                //DataGridView 1
                ExternalCalibrationSmallCapDataGrid.Rows.Clear();
                ExternalCalibrationLargeCapDataGrid.Rows.Clear();
                string[] range = new string[] { "100 nA", "900 nA", "1 nA", "9 nA" };
                string[] range2 = new string[] { "3.3 uA", "29.7 uA", "33 nA", "297 nA" };
                for (int i = 0; i < 16; i += 4)
                {
                    ExternalCalibrationSmallCapDataGrid.Rows.Add(range[i / 4], "1", "", "");
                    ExternalCalibrationLargeCapDataGrid.Rows.Add(range2[i / 4], "1", "", "");
                    for (int j = 2; j < 5; j++)
                    {
                        ExternalCalibrationSmallCapDataGrid.Rows.Add("", j.ToString(), "", "");
                        ExternalCalibrationLargeCapDataGrid.Rows.Add("", j.ToString(), "", "");
                    }
                }

                // Fonts are set cell by cell over the same 16 rows and four columns.
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        ExternalCalibrationSmallCapDataGrid.Rows[i].Cells[j].Style.Font = new System.Drawing.Font("Arial", 9);
                        ExternalCalibrationLargeCapDataGrid.Rows[i].Cells[j].Style.Font = new System.Drawing.Font("Arial", 9);
                    }
                }
            });
            if (this.InvokeRequired) { this.Invoke(invoker); }
            else { invoker.Invoke(); }
        }

        /// <summary>
        /// Starts the keithley output by hand. A failed Run is reported through HandleTestErrors,
        /// which also replaces the keithley object.
        /// </summary>
        void KeithleyRunButton_Click(object sender, EventArgs e)
        {
            if (!keithley.Run())
            {
                HandleTestErrors(TestErrors.KeithleyError);
            }
        }

        /// <summary>
        /// Stops the keithley output by hand, with the same error handling as the run button.
        /// </summary>
        void KeithleyStopButton_Click(object sender, EventArgs e)
        {
            if (!keithley.Stop())
            {
                HandleTestErrors(TestErrors.KeithleyError);
            }
        }

        /// <summary>
        /// The switch chooses the source mode: true sources voltage and measures current, false
        /// sources current and measures voltage. The level is set separately from
        /// KeithleyOutputLevel.
        /// </summary>
        void KeithleyModeSwitch_StateChanged(object sender, ActionEventArgs e)
        {
            if (KeithleyModeSwitch.Value)
            {
                keithley.Mode = Keithley238.SourceModes.SourceVoltage_MeasureCurrent;
            }
            else
            {
                keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
            }
        }

        /// <summary>
        /// Pushes each new value of the numeric control straight to the keithley source level.
        /// </summary>
        void KeithleyOutputLevel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            keithley.SourceLevel = KeithleyOutputLevel.Value;
        }

        /// <summary>
        /// Worker-thread body for a single test. testRunning marks the tester as busy, and the
        /// control buttons stay disabled from the parameter refresh until ProcessTest returns.
        /// </summary>
        void RunIndividualTestThread()
        {
            testRunning = true;
            EnableControlButtons(false);
            UpdateParameters();
            ProcessTest(individualTestIndex);
            EnableControlButtons(true);
            testRunning = false;
        }

        /// <summary>
        /// Starts the chosen test on a new thread so the UI thread stays free to repaint and to
        /// take a cancel. It refuses to start when either board object is null or a test is already
        /// running. It clears _Cancel first so that a cancel from an earlier run does not stop this
        /// one.
        /// </summary>
        void RunIndividualTest(int index)
        {
            if (m10 != null && b10 != null)
            {
                if (!testRunning)
                {
                    individualTestIndex = index;
                    _Cancel = false;
                    Thread thread = new Thread(new ThreadStart(RunIndividualTestThread));
                    thread.Start();
                }
                else
                {
                    MessageBox.Show(this, "Test in progress.", "Error");
                }
            }
            else { MessageBox.Show(this, "M10 or B10 object not initialized.", "Error"); }
        }

        /// <summary>
        /// Maps a test index to its routine: 1 gates, 2 calibration check, 3 zero-current noise, 4
        /// external calibration, 5 pulse rate, 6 high voltage. Index 6 returns TestErrors.None
        /// without running unless runHV is set, and any other index also returns None.
        /// </summary>
        TestErrors RunTest(int index)
        {

            switch (index)
            {
                case 1:
                    return RunGatesTest();
                case 2:
                    return RunCalibrationCheck();
                case 3:
                    return RunZeroCurrentNoise();
                case 4:
                    return RunExternalCalibration();
                case 5:
                    return RunPulseRateTest();
                case 6:
                    if (runHV) { return RunHighVoltageTest(); }
                    else { return TestErrors.None; }
                default:
                    return TestErrors.None;
            }
        }

        /// <summary>
        /// Shows any error other than None or Cancelled in a message box on the UI thread; Invoke
        /// blocks the caller until the box is dismissed. After a KeithleyError, a new Keithley238
        /// object replaces the old one, so later calls go to a fresh instance.
        /// </summary>
        void HandleTestErrors(TestErrors error)
        {
            MethodInvoker invoker = null;

            if (error != TestErrors.None && error != TestErrors.Cancelled)
            {
                if (invoker == null)
                    invoker = delegate()
                    {
                        MessageBox.Show(this, error.ToString());
                    };
                Invoke(invoker);
                if (error == TestErrors.KeithleyError)
                {
                    keithley = new Keithley238(0, 16);
                }
            }
        }

        /// <summary>
        /// Runs test index 5, the pulse-rate test.
        /// </summary>
        void RunContinuityButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(5);
        }

        /// <summary>
        /// Runs test index 2, the same calibration check that CalibrationCheckButton_Click runs.
        /// </summary>
        void RunActuator_Click(object sender, EventArgs e)
        {
            RunIndividualTest(2);
        }

        /// <summary>
        /// Runs test index 6, which RunTest skips unless runHV is set.
        /// </summary>
        void RunHighVoltageButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(6);
        }

        /// <summary>
        /// Runs test index 1, the gates test.
        /// </summary>
        void RunGatesButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(1);
        }

        /// <summary>
        /// Runs test index 2, the calibration check.
        /// </summary>
        void CalibrationCheckButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(2);
        }

        /// <summary>
        /// Asks m10_DeviceIOIn for the next M10 frame and waits for it, polling every 1 ms within
        /// the same MasterTimeout * 10 ms limit as the requests. m10IOCollected is cleared before
        /// Collectm10IO is set, so the handler's completion cannot be overwritten. On timeout it
        /// returns false and m10IOState keeps its older value.
        /// </summary>
        bool CollectM10IOSample()
        {
            m10IOCollected = false;
            Collectm10IO = true;
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!m10IOCollected && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(1);
            }
            return m10IOCollected;
        }

        /// <summary>
        /// Uses the same collect-and-wait pattern for an I404 frame, with the I404IOCollected and
        /// CollectI404IO flags.
        /// </summary>
        bool CollectI404IOSample()
        {
            I404IOCollected = false;
            CollectI404IO = true;
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!I404IOCollected && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(1);
            }
            return I404IOCollected;
        }

        /// <summary>
        /// Uses the same pattern for a B10 frame, polled every 10 ms. RunPulseRateTest reads
        /// b10IOState only after this returns true.
        /// </summary>
        bool CollectB10IOSample()
        {
            b10IOCollected = false;
            Collectb10IO = true;
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!b10IOCollected && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            return b10IOCollected;
        }

        /// <summary>
        /// Sets an M10 range on one channel and waits for the reply through the shared ResponseIn
        /// and ResponseError pair. It returns true only for an error-free reply within the timeout.
        /// </summary>
        bool SetM10Range(byte channel, byte range)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetRange(channel, range, true, PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Drives one M10 digital output and waits for the reply in the same way. RunPulseRateTest
        /// uses channels 0 to 2 to select the range.
        /// </summary>
        bool SetM10Digital(byte channel, bool value)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetDigital(channel, value, true, PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Sets an M10 analog output and waits for the reply in the same way.
        /// </summary>
        bool SetM10Analog(byte channel, float value)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetAnalog(channel, value, true, PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Sends a calibration set to the M10 and waits for its reply.
        /// </summary>
        bool SetM10Calibration(VALBEZA_M10Board.DeviceCalibration m10Calibration)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.Calibrate(m10Calibration, true, PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Clears the M10 calibration and waits for its reply.
        /// </summary>
        bool ClearM10Calibration()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.CalibrateClear(true, PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        /// <summary>
        /// Measures the count rate for five source currents on four ranges: first with I404
        /// capacitor 0, filling the small-cap grid, then with capacitor 1, filling the large-cap
        /// grid. For each pair it sets the I404 period and the keithley current, selects the range
        /// on M10 digital channels 0 to 2, and initiates B10 and I404. It then takes two B10
        /// samples about 3 s apart and turns their counter and time differences into a rate. Each
        /// point is scored against its expected rate, and the LED ends lime only if all 40 pass.
        /// </summary>
        TestErrors RunPulseRateTest()
        {
            bool success = true;

            // Pulse period (s) (0.001 is the default)
            float[] period = new float[] { 0.001f, 0.001f, 0.001f, 0.1f, 0.1f };

            // Source current (A)
            float[] current = new float[] { 0f, 100f / 1e9f, 900f / 1e9f, 1f / 1e9f, 9f / 1e9f };
            
            // Expected count rate (Hz)
            float[] expectedRate = new float[] { 100f, 100000f, 900000f, 100000f, 900000f };

            // Ranges (M10 digital channels 0,1,2)
            bool[,] range = new bool[,] { { true, true, false }, { false, true, false }, { true, false, false }, {false, false, false} };

            // The grids are rebuilt before the LED turns yellow so that the row indices used below
            // exist.
            InitializePulseRate();
            Invoke(new MethodInvoker(delegate()
            {
                PulseRateLED.OnColor = System.Drawing.Color.Yellow;
                PulseRateLED.Value = true;    
            }));

            // The keithley has not been started yet, so exits up to here return without
            // KeithleyOff.
            if (_Cancel) { return TestErrors.Cancelled; }

            if (!SetI404Capacitor(0)) { return TestErrors.CommsError; }

            for (int i = 0; i < current.Length; i++)
            {
                // From here on, every early exit goes through KeithleyOff because the source may
                // be on.
                if (!SetI404Period(period[i])) { return KeithleyOff(TestErrors.CommsError); }
                if (_Cancel) { return KeithleyOff(TestErrors.Cancelled); }

                // Configure keithley
                keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
                keithley.SourceLevel = current[i];
                if (!keithley.Run()) { return KeithleyOff(TestErrors.KeithleyError); }
                // Gives the source a short time to settle after Run, before the first range is
                // selected.
                Thread.Sleep(100);

                // The delegate is built once and reused. It reads i and j when invoked, and Invoke
                // runs it synchronously, so it always marks the current row yellow.
                MethodInvoker ranger = null;
                for (int j = 0; j < 4; j++)
                {
                    if (ranger == null)
                        ranger = delegate()
                        {
                            PulseRateSmallCapDataGrid.Rows[i * 4 + j].Cells[1].Style.BackColor = System.Drawing.Color.Yellow;
                        };
                    Invoke(ranger);
                    // The && chain stops at the first failed setting, so later channels are not
                    // sent after a comms error.
                    if (!(SetM10Digital(0, range[j, 0]) && SetM10Digital(1, range[j, 1]) && SetM10Digital(2, range[j,2]))) 
                    { return KeithleyOff(TestErrors.CommsError); }

                    // At the 0 A point, channel 2 is forced high after the range pattern, whatever
                    // the pattern set it to.
                    if (i == 0)
                    {
                        if (!SetM10Digital(2, true)) { return KeithleyOff(TestErrors.CommsError); }
                    }

                    // Initiate B10 and (if required) I404 capture
                    if (!(InitiateB10() && InitiateI404())) { return KeithleyOff(TestErrors.CommsError); }

                    if (_Cancel) { return KeithleyOff(TestErrors.Cancelled); }

                    // Read B10 counters

                    uint[] t = new uint[2];
                    uint[] count = new uint[2];

                    // Takes two samples, each followed by a 3 s pause. Only counter j, the one
                    // that matches the selected range, is read.
                    for (int k = 0; k < 2; k++)
                    {
                        if (_Cancel) { return KeithleyOff(TestErrors.Cancelled); }
                        if (!CollectB10IOSample()) { return KeithleyOff(TestErrors.CommsError); }

                        t[k] = b10IOState.header.a500Time;
                        count[k] = b10IOState.counters[j];

                        Thread.Sleep(3000);
                    }

                    // Compute count Rate
                    double deltaT = (t[1] - t[0]) / 10000.0;
                    // t and count are uint, so the subtractions are done in uint and give the
                    // forward difference even if a value wrapped between samples; deltaT is the
                    // time difference divided by 10000. Example: a time difference of 30000 and a
                    // count difference of 300000 give deltaT 3 and a rate of 100000, the expected
                    // rate at index 1.
                    double deltaCount = count[1] - count[0];
                    double rate = deltaCount / deltaT;
                    // The band is a percentage of the expected rate. At index 0 (0 A) a fixed band
                    // of 1000 is used instead, so with an expected rate of 100, any rate up to
                    // 1100 passes.
                    double valbezaTolerance = PulseRate_SmallCap_PercentTolerance / 100 * expectedRate[i];
                    if (i == 0){ valbezaTolerance = 1000; }

                    bool localSuccess = Math.Abs(rate - expectedRate[i]) <= valbezaTolerance;

                    // success stays false once any point fails, but the loop goes on so that every
                    // row gets a result.
                    success = success && localSuccess;

                    // Invoke is synchronous, so the captured i, j, rate and localSuccess are read
                    // before the loops move on. The rate is shown truncated to an int.
                    Invoke(new MethodInvoker(delegate()
                            {
                                PulseRateSmallCapDataGrid.Rows[i * 4 + j].Cells[1].Style.BackColor = localSuccess ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
                                PulseRateSmallCapDataGrid.Rows[i * 4 + j].Cells[2].Style.BackColor = localSuccess ? System.Drawing.Color.Lime : System.Drawing.Color.Red;

                                PulseRateSmallCapDataGrid.Rows[i * 4 + j].Cells[2].Value = ((int)rate).ToString();
                            }));
                }
            }

            //large cap
            // Pulse period (s) (0.001 is the default)
            period = new float[] { 0.001f, 0.001f, 0.001f, 0.1f, 0.1f };

            // Source current (A)
            current = new float[] { 0f, 3.3f / 1e6f, 29.7f / 1e6f, 33f / 1e9f, 297f / 1e9f };
            
            // Expected count rate (Hz)
            expectedRate = new float[] { 100f, 100000f, 900000f, 100000f, 900000f };

            // Ranges (M10 digital channels 0,1,2)
            range = new bool[,] { { true, true, false }, { false, true, false }, { true, false, false }, {false, false, false} };

            // The source is still on from the small-cap loop, so this exit goes through
            // KeithleyOff.
            if (!SetI404Capacitor(1)) { return KeithleyOff(TestErrors.CommsError); }

            // Repeats the steps of the small-cap loop with the large-cap currents, the large-cap
            // tolerance and the large-cap grid.
            for (int i = 0; i < current.Length; i++)
            {
                if (!SetI404Period(period[i])) { return KeithleyOff(TestErrors.CommsError); }
                if (_Cancel) { return KeithleyOff(TestErrors.Cancelled); }

                // Configure keithley
                keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
                keithley.SourceLevel = current[i];
                if (!keithley.Run()) { return KeithleyOff(TestErrors.KeithleyError); }
                Thread.Sleep(100);

                MethodInvoker ranger = null;
                for (int j = 0; j < 4; j++)
                {
                    if (ranger == null)
                        ranger = delegate()
                        {
                            PulseRateLargeCapDataGrid.Rows[i * 4 + j].Cells[1].Style.BackColor = System.Drawing.Color.Yellow;
                        };
                    Invoke(ranger);
                    if (!(SetM10Digital(0, range[j, 0]) && SetM10Digital(1, range[j, 1]) && SetM10Digital(2, range[j,2]))) 
                   { return KeithleyOff(TestErrors.CommsError); }

                    if (i == 0)
                    {
                        if (!SetM10Digital(2, true)) { return KeithleyOff(TestErrors.CommsError); }
                    }

                    // Initiate B10 and (if required) I404 capture
                    if (!(InitiateB10() && InitiateI404())) { return KeithleyOff(TestErrors.CommsError); }

                    if (_Cancel) { return KeithleyOff(TestErrors.Cancelled); }

                    // Read B10 counters

                    uint[] t = new uint[2];
                    uint[] count = new uint[2];

                    for (int k = 0; k < 2; k++)
                    {
                        if (_Cancel) { return KeithleyOff(TestErrors.Cancelled); }
                        if (!CollectB10IOSample()) { return KeithleyOff(TestErrors.CommsError); }

                        t[k] = b10IOState.header.a500Time;
                        count[k] = b10IOState.counters[j];

                        Thread.Sleep(3000);
                    }

                    // Compute count Rate
                    double deltaT = (t[1] - t[0]) / 10000.0;
                    double deltaCount = count[1] - count[0];
                    double rate = deltaCount / deltaT;
                    // Large-cap points use PulseRate_LargeCap_PercentTolerance, with the same
                    // fixed band of 1000 at 0 A.
                    double valbezaTolerance = PulseRate_LargeCap_PercentTolerance / 100 * expectedRate[i];
                    if (i == 0) { valbezaTolerance = 1000; }

                    bool localSuccess = Math.Abs(rate - expectedRate[i]) <= valbezaTolerance;
                    success = success && localSuccess;

                    Invoke(new MethodInvoker(delegate()
                    {
                        PulseRateLargeCapDataGrid.Rows[i * 4 + j].Cells[1].Style.BackColor = localSuccess ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
                        PulseRateLargeCapDataGrid.Rows[i * 4 + j].Cells[2].Style.BackColor = localSuccess ? System.Drawing.Color.Lime : System.Drawing.Color.Red;

                        PulseRateLargeCapDataGrid.Rows[i * 4 + j].Cells[2].Value = ((int)rate).ToString();
                    }));
                }
            }


            // Turn the source off once every point has run, as the external calibration does.
            if (!keithley.Stop()) { return TestErrors.KeithleyError; }

            // PulseRatePass is written only when the test runs to the end; early exits leave its
            // value unchanged.
            PulseRatePass = success;

            if (success)
            {
                MethodInvoker invoker = delegate()
                {
                    PulseRateLED.OnColor = System.Drawing.Color.Lime;
                };
                Invoke(invoker);
                return TestErrors.None;
            }
            else 
            {
                MethodInvoker invoker = delegate()
                {
                    PulseRateLED.OnColor = System.Drawing.Color.Red;
                };
                Invoke(invoker);
                return TestErrors.TestFail; 
            }
        }

        /// <summary>
        /// Turns the Keithley's output off as a test that drives it ends early, so it does not go
        /// on sourcing current. A failed stop is reported as a Keithley error, even after a cancel.
        /// </summary>
        TestErrors KeithleyOff(TestErrors error)
        {
            return keithley.Stop() ? error : TestErrors.KeithleyError;
        }

        /// <summary>
        /// Sweeps the I404 bias from 10% to 100% of maxExternalHV in ten steps and checks each step
        /// twice. The external check compares against the M10 channel 0 reading scaled by 100, and
        /// the internal check compares against the I404's own readback. A step passes only if both
        /// absolute errors stay under their tolerances, and each row shows both tolerances and both
        /// percent errors.
        /// </summary>
        TestErrors RunHighVoltageTest()
        {
            bool success = true;

            InitializeHighVoltage();
            Invoke(new MethodInvoker(delegate()
            {
                HighVoltageLED.OnColor = System.Drawing.Color.Yellow;
                HighVoltageLED.Value = true;    
            }));


            // Early exits before the sweep return directly; exits inside the sweep go through
            // HighVoltageOff.
            if (_Cancel) { return TestErrors.Cancelled; }

            // Set I404 to 0 V
            if (!SetI404Voltage(false, 0)) { return TestErrors.CommsError; }
            if (_Cancel) { return TestErrors.Cancelled; }
            // The 2 s pause lets the output settle at 0 V before the readback.
            Thread.Sleep(2000);
            if (_Cancel) { return TestErrors.Cancelled; }

            // Read value back from I404
            if (!GetI404Value()) { return TestErrors.CommsError; }

            // Set I404 to maximum external HV
            if (!SetI404Voltage(true, I404.value.maxExternalHV)) { return TestErrors.CommsError; }

            // Create measurement voltage array
            double[] testVoltages = new double[10];
            // Example: with a maxExternalHV of 1000, the steps are 100, 200, up to 1000; they are
            // cast to short when commanded.
            for (int i = 0; i < testVoltages.Length; i++)
            {
                testVoltages[i] = (i + 1.0) / 10.0 * I404.value.maxExternalHV;
            }


            // Fills the command column before the sweep so that every row shows its target.
            Invoke(new MethodInvoker(delegate()
            {
                for (int i = 0; i < 10; i++)
                {
                HighVoltageDataGrid.Rows[i].Cells[0].Value = ((int)testVoltages[i]).ToString();
                }
            }));

            // Built once and reused: it reads j when Invoke runs it, so each pass marks the
            // current row.
            MethodInvoker drv = null;

            for (int j = 0; j < testVoltages.Length; j++)
            {
                if (_Cancel) { return HighVoltageOff(TestErrors.Cancelled); }

                if (drv == null)
                    drv = delegate()
                    {
                        HighVoltageDataGrid.Rows[j].Cells[1].Style.BackColor = System.Drawing.Color.Yellow;
                    };
                Invoke(drv);

                if (!SetI404Voltage(false, (short)testVoltages[j])) { return HighVoltageOff(TestErrors.CommsError); }
                // The first step waits 5 s and later steps wait 2 s before any reading is taken.
                if (j == 0)
                {
                    Thread.Sleep(5000);
                }
                else
                {
                    Thread.Sleep(2000);
                }

                // Read back from I404
                if (!GetI404Voltage()) { return HighVoltageOff(TestErrors.CommsError); }

                if (_Cancel) { return HighVoltageOff(TestErrors.Cancelled); }

                // Read channel 0 from M10
                if (!InitiateM10()) { return HighVoltageOff(TestErrors.CommsError); }

                if (!CollectM10IOSample()) { return HighVoltageOff(TestErrors.CommsError); }

                // Calculate error
                double externalPctError = Math.Abs((testVoltages[j] - m10IOState.volts[0] * 100) / testVoltages[j]);
                // The tolerance combines a full-scale term and a term proportional to the command,
                // divided by 100, in volts. Example: 1 × 1000 plus 1 × 500, divided by 100, gives
                // 15 V, which the error times the command must stay below.
                double externalTolerance = Math.Abs(HV_External_FullScaleTolerance * I404.value.maxExternalHV + HV_External_CommandTolerance * testVoltages[j]) / 100;
                // The relative error times the command is the absolute error in volts. Example: a
                // 500 V command read as 4.95 from M10 gives 495 V, a relative error of 0.01 and an
                // absolute error of 5 V. If maxExternalHV is 0, every command is 0, the ratios
                // become NaN and both comparisons are false, so the step fails.
                bool externalPass = externalPctError * testVoltages[j] < externalTolerance;

                // The internal check compares the command with I404BiasReadback, taken after the
                // GetI404Voltage call above, and uses the internal tolerance terms.
                double internalPctError = Math.Abs((testVoltages[j] - I404BiasReadback) / testVoltages[j]);
                double internalTolerance = Math.Abs(HV_Internal_FullScaleTolerance * I404.value.maxExternalHV + HV_Internal_CommandTolerance * testVoltages[j]) / 100;
                bool internalPass = internalPctError * testVoltages[j] < internalTolerance;

                // success stays false once any step fails, while the sweep still fills every row.
                if(!(externalPass && internalPass))
                {
                   success = false;
                }
                        // Cells 1 and 2 show the external and internal tolerances in volts, and
                        // cells 3 and 4 show the percent errors. Any shown value below 0.5 reads
                        // <0.5; the others are truncated to an int.
                        Invoke(new MethodInvoker(delegate()
                        {
                            HighVoltageDataGrid.Rows[j].Cells[1].Style.BackColor = externalPass ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
                            HighVoltageDataGrid.Rows[j].Cells[2].Style.BackColor = internalPass ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
                            HighVoltageDataGrid.Rows[j].Cells[3].Style.BackColor = externalPass ? System.Drawing.Color.Lime : System.Drawing.Color.Red;
                            HighVoltageDataGrid.Rows[j].Cells[4].Style.BackColor = internalPass ? System.Drawing.Color.Lime : System.Drawing.Color.Red;

                            HighVoltageDataGrid.Rows[j].Cells[1].Value = (externalTolerance < 0.5f) ? "<0.5" : ((int)externalTolerance).ToString();
                            HighVoltageDataGrid.Rows[j].Cells[2].Value = (internalTolerance < 0.5f) ? "<0.5" : ((int)internalTolerance).ToString();
                            HighVoltageDataGrid.Rows[j].Cells[3].Value = (externalPctError * 100 < 0.5f) ? "<0.5" : ((int)(externalPctError * 100)).ToString();
                            HighVoltageDataGrid.Rows[j].Cells[4].Value = (internalPctError * 100 < 0.5f) ? "<0.5" : ((int)(internalPctError * 100)).ToString();
                        }));
            }

            // Return the bias to 0 V after a completed sweep. A cancel or comms error inside the
            // sweep returns through HighVoltageOff, which also commands 0 V.
            if (!SetI404Voltage(false, 0)) { return TestErrors.CommsError; }

            // HighVoltagePass is set only when the sweep completes and 0 V is commanded
            // successfully.
            HighVoltagePass = success;

            if (success)
            {
                MethodInvoker invoker = delegate()
                {
                    HighVoltageLED.OnColor = System.Drawing.Color.Lime;
                };
                Invoke(invoker);
                return TestErrors.None;
            }
            else 
            {
                MethodInvoker invoker = delegate()
                {
                    HighVoltageLED.OnColor = System.Drawing.Color.Red;
                };
                Invoke(invoker);
                return TestErrors.TestFail; 
            }
        }

        /// <summary>
        /// Commands 0 V as the sweep ends early, so the bias is not left at its last step. A
        /// failed 0 V setting is reported as a comms error, even after a cancel.
        /// </summary>
        TestErrors HighVoltageOff(TestErrors error)
        {
            return SetI404Voltage(false, 0) ? error : TestErrors.CommsError;
        }
    }
}
