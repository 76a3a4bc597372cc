/*
 * Runs the hardware test sequence for an I400 board through an M400, either as a full run or one
 * test at a time, and shows the results in the form. A full run goes Start, then StartTest on a
 * new thread, then Test, which calls RunTest for each tab after the setup tab. The single-test
 * buttons each start their own worker thread that calls RunTest for one index and then
 * SetTabSuccess. All these paths share the _Cancel flag and the TabColors array, and they touch
 * controls only through Invoke. HookM400Events must succeed before any test runs, and the grids
 * are re-initialised before each run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GrayIris.Utilities;
using System.IO;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Reflection;

namespace PrivoVan {
    public partial class VALBEZA_I400BoardTester : VALBEZABoardTester {
        #region Temperature Procedure
        /// <summary>
        /// Measures the board temperature in two output states and checks each mean against its own
        /// limit pair. It returns false at once if the M400 digitals can't be set or the run is
        /// cancelled; otherwise it returns whether both rows passed.
        /// </summary>
        private bool Temperature() {
            statistics myStatistics;
            ArrayList limits = new ArrayList();
            bool success = true;
            this.Invoke(new MethodInvoker(delegate() {
                TemperatureProgressText.Text = "";
                TemperatureProgress.Value = 0;
                TemperatureProgress.ForeColor = Color.Yellow;
            }));
            // limits[0] holds the Output0 pair and limits[1] the Output1 pair, so the list
            // position matches the loop's index value.
            limits.Add(new double[] { parameters.TemperatureOutput1Low, parameters.TemperatureOutput1High });
            limits.Add(new double[] { parameters.TemperatureOutput0Low, parameters.TemperatureOutput0High });
            // These delegates are built once, on the first pass, and reused on the second. They
            // read the shared loop variable x when they run, so the second Invoke still addresses
            // row 1.
            MethodInvoker startRow = null;
            MethodInvoker setFail = null;
            MethodInvoker finishRow = null;
            // index counts down while x counts up, so there are two passes. The first pass (index
            // 1, x 0) drives both digitals true, checks Output1 limits and writes grid row 0. The
            // second pass (index 0, x 1) drives them false, checks Output0 limits and writes row
            // 1.
            for (int index = 1, x = 0; index >= 0; index--, x++) {
                if (startRow == null) startRow = new MethodInvoker(delegate() {
                    TemperatureDataGrid.Rows[x].Cells[2].Style.BackColor = Color.Yellow;
                });
                this.Invoke(startRow);
                // Digital 12 and then digital 13 are set to the same state. A failure on either
                // one paints every grid row red and lights the LED red before returning false.
                if (!M400SetDigital(12, Convert.ToBoolean(index), PSIMessagePriority.HIGH, 1000)) {
                    MethodInvoker fail = new MethodInvoker(delegate() {
                            TemperatureProgressText.Text = "Failed setting M400 digital!";
                            TemperatureLED.OnColor = Color.Red;
                            TemperatureLED.Value = true;
                            for (int i = 0; i < TemperatureDataGrid.Rows.Count; i++) { 
                                TemperatureDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            }
                        }
                    );
                    this.Invoke(fail);
                    return false;
                }
                if (!M400SetDigital(13, Convert.ToBoolean(index), PSIMessagePriority.HIGH, 1000)) {
                    MethodInvoker fail = new MethodInvoker(delegate() {
                            TemperatureProgressText.Text = "Failed setting M400 digital!";
                            TemperatureLED.OnColor = Color.Red;
                            TemperatureLED.Value = true;
                            for (int i = 0; i < TemperatureDataGrid.Rows.Count; i++) {
                                TemperatureDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            }
                        }
                    );
                    this.Invoke(fail);
                    return false;
                }
                // The 250 ms pause lets the outputs settle before sampling, and it gives a cancel
                // a chance to stop the run before any data is collected.
                Thread.Sleep(250);
                if (_Cancel) {
                    return false;
                }
                // The TemperatureMeasure flag is lowered while I400Temperature is cleared and
                // raised again afterwards, so the count starts from zero for this pass.
                TemperatureMeasure = false;
                I400Temperature.Clear();
                TemperatureMeasure = true;
                MethodInvoker clearData = new MethodInvoker(delegate() {
                    TemperatureProgress.Value = 0;
                    TemperatureProgressText.Text = "Collecting data...\n";
                });
                this.Invoke(clearData);
                long time = GetTimeInMs();
                // The loop waits for five samples or 20000 ms, whichever comes first. After a
                // timeout, the mean is taken over however many samples arrived.
                while (I400Temperature.Count < 5 && GetTimeInMs()-time < 20000) {
                    // Inside the loop the count is at most 4, so progress runs from 0 to 100. For
                    // example, 2 samples give 2/4*100 = 50. Math.Min caps the value at 100.
                    double progress = (((double)I400Temperature.Count) / ((double)4)) * 100;
                    progress = Math.Min(100, progress);
                    MethodInvoker setProgress = new MethodInvoker(delegate() {
                        TemperatureProgress.Value = (int)progress;
                        TemperatureProgressText.Text = "Current: " + I400Temperature.Count.ToString() + " of 5";
                    });
                    this.Invoke(setProgress);
                    Thread.Sleep(250);
                    if (_Cancel) {
                        return false;
                    }
                }
                TemperatureMeasure = false;
                // The ArrayList is turned into a double[] so the statistics helper can compute the
                // mean of the collected samples.
                myStatistics = new statistics((double[])I400Temperature.ToArray(0.0.GetType()));
                double mean = myStatistics.mean();
                MethodInvoker saveValue = new MethodInvoker(delegate() {
                    TemperatureDataGrid.Rows[x].Cells[1].Value = mean;
                });
                this.Invoke(saveValue);
                double low = ((double[])limits[index])[0];
                double high = ((double[])limits[index])[1];
                // The bounds are exclusive, so a mean exactly equal to the low or high limit
                // fails. A failure only marks the row; the second pass still runs.
                if (mean >= high || mean <= low) {
                    if (setFail == null) setFail = new MethodInvoker(delegate() {
                        TemperatureDataGrid.Rows[x].Cells[2].Style.BackColor = Color.Red;
                    });
                    this.Invoke(setFail);
                    success = false;
                }
                // Paints the result cell lime unless setFail has already painted it red in this
                // pass.
                if (finishRow == null) finishRow = new MethodInvoker(delegate() {
                    if (TemperatureDataGrid.Rows[x].Cells[2].Style.BackColor != Color.Red) {
                        TemperatureDataGrid.Rows[x].Cells[2].Style.BackColor = Color.Lime;
                    }
                });
                this.Invoke(finishRow);
            }
            // The LED is lime only if neither row failed its limits.
            this.Invoke(new MethodInvoker(delegate() {
                if (success) {
                    TemperatureLED.OnColor = Color.Lime;
                }
                else {
                    TemperatureLED.OnColor = Color.Red;
                }
                TemperatureLED.Value = true;
            }));
            // Clears the samples so no data from this test is left behind for the next run.
            I400Temperature.Clear();
            return success;
        }
        #endregion


        /// <summary>
        /// Runs the whole sequence on a background thread so the UI stays responsive. It resets the
        /// tab colours and the cancel flag first. Without an M400 it only reports an error.
        /// </summary>
        public void StartTest() {
            if (M400 != null) {
                InitializeTabs();
                _Cancel = false;
                Thread testThread = new Thread(new ThreadStart(this.Test));
                testThread.Start();
            }
            else {
                valbezaForm.processException(new BririMexException("No M400 selected!"), false);
            }
        }

        private void InitializeTabs() {
            // Builds a nine-entry array that keeps the setup tab's colour at index 0 and resets
            // the eight test tabs to the default control colour.
            TabColors = new Color[] { TabColors[0], SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control };
            TesterTabControl.Refresh();
        }


        /// <summary>
        /// Fails early if setup is incomplete or no M400 is selected. Otherwise it disables the
        /// control buttons, clears every result grid and then starts the threaded run.
        /// </summary>
        protected override bool Start() {
            if (!ValidateSetup()) {
                valbezaForm.processException(new BririMexException("Please fill in all fields in Setup"), false);
                return false;
            }
            EnableControlButtons(false);
            if (!HookM400Events()) {
                return false;
            }
            InitializeCalibration();
            InitializeZeroCurrent(ZeroCurrentDataGrid);
            InitializeCurrent();
            InitializeExternalHVPS();
            InitializeInternalHVPS();
            InitializeZeroCurrent(HVZeroCurrentDataGrid);
            InitializeMonitor();
            InitializeTemperature();
            StartTest();
            return true;
        }
        /// <summary>
        /// Clears the setup grid and every test grid. TabColors[0] is reset before InitializeTabs
        /// copies it, so all nine tabs return to the default colour. The report and file actions
        /// are disabled until the next full run completes.
        /// </summary>
        protected override bool Reset() {
            InitializeSetup();
            InitializeCalibration();
            InitializeZeroCurrent(ZeroCurrentDataGrid);
            InitializeCurrent();
            InitializeExternalHVPS();
            InitializeInternalHVPS();
            InitializeZeroCurrent(HVZeroCurrentDataGrid);
            InitializeMonitor();
            InitializeTemperature();
            TabColors[0] = SystemColors.Control;
            InitializeTabs();
            this.Invoke(new MethodInvoker(delegate() {
                FileButton.Enabled = false;
                ReportButton.Enabled = false;
                HeadersCheck.Enabled = false;
            }));
            return true;
        }
        /// <summary>
        /// Runs on the worker thread. For each test tab it marks the tab yellow, switches to it,
        /// runs the test and marks it lime or red. A cancel stops the loop only after the current
        /// test's colour is set. Between tests it waits 2000 ms.
        /// </summary>
        private void Test() {
            EnableIndividualTests(false);
            for (int i = 1; i < TesterTabControl.TabPages.Count; i++) {
                TabColors[i] = Color.Yellow;
                TesterTabControl.Invoke(new ChangeTabDelegate(this.ChangeTab), i);
                if (RunTest(i)) {
                    TabColors[i] = Color.Lime;
                }
                else {
                    TabColors[i] = Color.Red;
                }
                if (_Cancel) { 
                    break;
                }
                Thread.Sleep(2000);
            }
            // Returns to the setup tab and re-enables the buttons. The file, report and header
            // controls are enabled only when the run was not cancelled.
            TesterTabControl.Invoke(new ChangeTabDelegate(this.ChangeTab), 0);
            EnableControlButtons(true);
            this.Invoke(new MethodInvoker(delegate() {
                if (!_Cancel) {
                    FileButton.Enabled = true;
                    ReportButton.Enabled = true;
                    HeadersCheck.Enabled = true;
                }
            }));
            EnableIndividualTests(true);
        }
        /// <summary>
        /// Maps a tab index to its test. Tabs 4, 5 and 8 count as passed without touching the
        /// hardware when the board reports a zero HV maximum. Any index that isn't mapped returns
        /// false.
        /// </summary>
        private bool RunTest(int index) {
            switch (index) {
                case 1:
                    return InitialState();
                case 2:
                    return ZeroCurrent(InitialZeroCurrentLED, InitialZeroCurrentProgress, InitialZeroCurrentProgressText, ZeroCurrentDataGrid);
                case 3:
                    return CurrentTest();
                case 4:
                    if (I400.value.maxExternalHV == 0) {
                        return true;
                    }
                    return ExternalHVPS();
                case 5:
                    if (I400.value.maxSignalHV == 0) {
                        return true;
                    }
                    return SignalHVPS();
                case 6:
                    return Monitor();
                case 7:
                    return Temperature();
                case 8:
                    // The prompt is shown before the maxSignalHV check, so it appears even when
                    // the test is then skipped. It blocks the worker thread until the user
                    // dismisses it.
                    MessageBox.Show("Remove cables for HV Zero Current Test");
                    if (I400.value.maxSignalHV == 0) {
                        return true;
                    }
                    // The signal and its maximum are first set to 0. Then the maximum is raised to
                    // maxSignalHV before the signal itself, so the signal is never set above the
                    // current maximum. Any command that fails aborts the test with false.
                    if (!I400SetHighVoltageSignal(0, PSIMessagePriority.MEDIUM, 1000)) {
                        return false;
                    }
                    if (!I400SetHighVoltageSignalMax(0, PSIMessagePriority.MEDIUM, 1000)) {
                        return false;
                    }
                    if (!I400SetHighVoltageSignalMax(I400.value.maxSignalHV, PSIMessagePriority.MEDIUM, 1000)) {
                        return false;
                    }
                    if (!I400SetHighVoltageSignal(I400.value.maxSignalHV, PSIMessagePriority.MEDIUM, 1000)) {
                        return false;
                    }
                    // Polls every 250 ms until no command is pending and the reported bias equals
                    // the target. This wait has no timeout; only a cancel can end it early.
                    while (I400.Pending || I400.output.signalBias != I400.value.maxSignalHV) {
                        Thread.Sleep(250);
                        if (_Cancel) { 
                            return false;
                        }
                    }
                    // Waits 30 seconds at full voltage so the reading can settle before the
                    // zero-current measurement.
                    Thread.Sleep(30000);
                    bool result = ZeroCurrent(HVZeroCurrentLED, HVZeroCurrentProgress, HVZeroCurrentProgressText, HVZeroCurrentDataGrid);
                    // The bias is set back to 0 before the result is returned. If that command
                    // fails, the test reports false even when the measurement passed.
                    if (!I400SetHighVoltageSignal(0, PSIMessagePriority.MEDIUM, 1000)) {
                        return false;
                    }
                    return result;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Recolours a setup cell when its value changes and recomputes the overall setup status.
        /// Changes made while the grid is being initialised are ignored, as are changes outside
        /// column 2 and header rows (RowIndex below 0).
        /// </summary>
        private void SetupDataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (InitializingSetup) {
                return;
            }
            if (e.ColumnIndex != 2 || e.RowIndex < 0) {
                return;
            }
            // Column 2 is compared with column 1 as text. A match paints the cell lime and
            // anything else paints it red.
            if (SetupDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == SetupDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value.ToString()) {
                SetupDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Lime;
            }
            else {
                SetupDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
            }
            bool pass = true;
            // Any red cell makes the overall status red at once. If there is no red cell, all lime
            // cells give lime, and any uncoloured cell gives yellow. For example, with three rows
            // where two are lime and one is uncoloured, the status is yellow.
            for (int i = 0; i < SetupDataGrid.Rows.Count; i++) {
                if (SetupDataGrid.Rows[i].Cells[2].Style.BackColor == Color.Red) { 
                    SetupLED.OnColor = Color.Red;
                    SetupLED.Value = true;
                    TabColors[0] = Color.Red;
                    TesterTabControl.Refresh();
                    return;
                }
                else if (SetupDataGrid.Rows[i].Cells[2].Style.BackColor != Color.Lime) { 
                    pass = false;
                }
            }
            if (pass == true) { 
                SetupLED.OnColor = Color.Lime;
                SetupLED.Value = true;
                TabColors[0] = Color.Lime;
                TesterTabControl.Refresh();
            }
            else { 
                SetupLED.OnColor = Color.Yellow;
                SetupLED.Value = true;
                TabColors[0] = Color.Yellow;
                TesterTabControl.Refresh();
            }
        }

        #region Test-Specific Funcitons
        private void ParametersButton_Click(object sender, EventArgs e) {
            parameters.Show();
        }
        private void button1_Click(object sender, EventArgs e) {
            // Suggests a file name made from "I400_", the serial number, an underscore, the date
            // text with spaces and slashes removed, and ".txt". The report is written only if the
            // dialog returns OK.
            ReportSave.FileName = "I400_" + SerialNumberInput.Text + "_" + DateInput.Text.Replace(" ", "").Replace("/", "") + ".txt";
            if (ReportSave.ShowDialog() == DialogResult.OK) {
                GenerateReport(ReportSave.FileName);
            }
        }
        #endregion
        /// <summary>
        /// The M400Initialized flag makes sure the analog and digital input handlers are attached
        /// only once per instance, even across repeated runs. The method returns false only when no
        /// M400 is selected.
        /// </summary>
        private bool HookM400Events() {
            if (M400 != null) {
                if (!M400Initialized) {
                    M400.SetAnalogIn += new PSIElement.CommandReceived(M400_SetAnalogIn);
                    M400.SetDigitalIn += new PSIElement.CommandReceived(M400_SetDigitalIn);
                    M400Initialized = true;
                }
                return true;
            }
            else {
                valbezaForm.processException(new BririMexException("No M400 selected!"), false);
                return false;
            }
        }

        /// <summary>
        /// Every single-test button follows the same pattern: it clears _Cancel and starts a worker
        /// thread. The worker disables both button groups, hooks the M400 events, resets that
        /// test's grid, runs the matching RunTest index and colours the tab.
        /// </summary>
        private void RunZeroCurrentButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunZeroCurrent));
            testThread.Start();
        }
        private void RunZeroCurrent() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeZeroCurrent(ZeroCurrentDataGrid);
                // Index 2 is the zero-current test without high voltage, and it uses the same tab
                // index for colouring.
                SetTabSuccess(2, RunTest(2));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunCurrentButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunCurrent));
            testThread.Start();
        }
        private void RunCurrent() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeCurrent();
                SetTabSuccess(3, RunTest(3));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunExternalHVPSButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunExternalHVPS));
            testThread.Start();
        }
        private void RunExternalHVPS() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeExternalHVPS();
                SetTabSuccess(4, RunTest(4));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunInternalHVPSButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunInternalHVPS));
            testThread.Start();
        }
        private void RunInternalHVPS() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeInternalHVPS();
                SetTabSuccess(5, RunTest(5));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunHVZeroCurrentButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunHVZeroCurrent));
            testThread.Start();
        }
        private void RunHVZeroCurrent() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeZeroCurrent(HVZeroCurrentDataGrid);
                // HV zero current uses index 8, which matches its position in the full sequence
                // rather than its position among these buttons.
                SetTabSuccess(8, RunTest(8));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunMonitorButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunMonitor));
            testThread.Start();
        }
        private void RunMonitor() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeMonitor();
                SetTabSuccess(6, RunTest(6));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunTemperatureButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunTemperature));
            testThread.Start();
        }
        private void RunTemperature() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeTemperature();
                SetTabSuccess(7, RunTest(7));
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }
        private void RunCalibrationButton_Click(object sender, EventArgs e) {
            _Cancel = false;
            Thread testThread = new Thread(new ThreadStart(this.RunCalibration));
            testThread.Start();
        }
        /// <summary>
        /// Unlike the other single-test workers, this one ignores the result of RunTest(1) and
        /// leaves the calibration tab's colour unchanged.
        /// </summary>
        private void RunCalibration() {
            EnableIndividualTests(false);
            EnableControlButtons(false);
            if (HookM400Events()) {
                InitializeCalibration();
                RunTest(1);
            }
            EnableIndividualTests(true);
            EnableControlButtons(true);
        }

        /// <summary>
        /// Sets the tab colour from the result and then repaints. The refresh goes through Invoke
        /// because the callers are worker threads.
        /// </summary>
        private void SetTabSuccess(byte tabIndex, Boolean success) {
            if (success) {
                TabColors[tabIndex] = Color.Lime;
            }
            else {
                TabColors[tabIndex] = Color.Red;
            }
            this.Invoke(new MethodInvoker(delegate() {
                TesterTabControl.Refresh();
            }));
        }

        /// <summary>
        /// Enables or disables all eight single-test buttons together through Invoke, so a test
        /// can't be started while another one is running.
        /// </summary>
        private void EnableIndividualTests(bool enable) {
            this.Invoke(new MethodInvoker(delegate() {
                RunCalibrationButton.Enabled = enable;
                RunZeroCurrentButton.Enabled = enable;
                RunCurrentButton.Enabled = enable;
                RunExternalHVPSButton.Enabled = enable;
                RunInternalHVPSButton.Enabled = enable;
                RunHVZeroCurrentButton.Enabled = enable;
                RunMonitorButton.Enabled = enable;
                RunTemperatureButton.Enabled = enable;
            }));
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Disposes the designer-created components only during an explicit dispose, and only
            // if any were created.
            if (disposing && (components != null)) { 
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
