using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;

using NationalInstruments.Analysis;

namespace PrivoVan
{
    /// <summary>
    /// Define a subclass of VALBEZABoardTester that communicates with both the
    /// I3200 Board and the M10 board so that features of the I3200 Board can
    /// be tested.
    /// </summary>
    public partial class VALBEZA_I3200BoardTester : VALBEZABoardTester
    {
        #region Private Variables

        /// <summary>
        /// This function copies a template report and fills in the necessary data
        /// needed to generate a comprehensive test report.
        /// </summary>
        /// <returns></returns>
        private bool SaveReport()
        {
            try
            {
                //Create a file name based on the serial number of the board
                //and the current date.
                string FileName = "I3200_" + SerialNumberInput.Text +
                    "_" + DateInput.Text.Replace(" ", "").Replace("/", "");
                //This overwrites any value set by the user (they should not be allowed
                //to change the file path)
                ReportSave.FileName = FileName + ".html";
                // The file name is set above, which leaves this value empty. The report folder
                // comes from reportFileFolder, not from the dialog.
                string path = ReportSave.FileName.Replace(FileName + ".html", "");
                string imagesFileDirectory = reportFileFolder + "\\" + FileName + "_images";
                string fileName = FileName + ".html";
                // The image folder must exist before any GIF is saved into it. CreateDirectory
                // does nothing if the folder is already there.
                Directory.CreateDirectory(imagesFileDirectory.Replace('\\', Path.DirectorySeparatorChar));

                //Save all images of the data grids and graphs to the report file directory
                FormPrint.Save((Control)ContinuityDataGrid, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\ContinuityDataGrid.gif");
                FormPrint.Save((Control)ActuatorDataGrid, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\ActuatorDataGrid.gif");

                // The high voltage grid image is saved only when that test ran. The NOHV template
                // chosen below has no slot for it.
                if(runHV)
                    FormPrint.Save((Control)HighVoltageDataGrid, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\HighVoltageDataGrid.gif");
                FormPrint.Save((Control)GatesDataGrid, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\GatesDataGrid.gif");
                FormPrint.Save((Control)CalibrationCheckGraph, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\CalibrationCheckGraph.gif");
                FormPrint.Save((Control)ZeroCurrentNoiseSmallCapGraph, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\ZeroCurrentNoiseSmallCapGraph.gif");
                FormPrint.Save((Control)ZeroCurrentNoiseBigCapGraph, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\ZeroCurrentNoiseBigCapGraph.gif");
                FormPrint.Save((Control)ExternalCalibrationSmallCapGraph, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\ExternalCalibrationSmallCapGraph.gif");
                FormPrint.Save((Control)ExternalCalibrationBigCapGraph, System.Drawing.Imaging.ImageFormat.Gif, imagesFileDirectory + "\\ExternalCalibrationBigCapGraph.gif");

                //Copy VALBEZA logo from report templates directory to the report file directory
                System.IO.File.Copy(Application.StartupPath + "\\ReportTemplates\\ptclogo.gif", imagesFileDirectory + "\\ptclogo.gif", true);

                //Open a copy of the report template file and read it into a string
                StreamReader sr;

                // The template has to match runHV, because the image003 and high voltage result
                // placeholders are filled only when runHV is true.
                if (runHV)
                    sr = new StreamReader(Application.StartupPath + "\\ReportTemplates\\I3200ReportTemplate.html");
                else
                    sr = new StreamReader(Application.StartupPath + "\\ReportTemplates\\I3200ReportTemplate_NOHV.html");

                string contents = sr.ReadToEnd();
                sr.Close();

                //Replace the image paths to the correct paths.
                contents = contents.Replace("ptclogo.gif", FileName + "_images/ptclogo.gif");
                contents = contents.Replace("<title>I3200 Test Report</title>" , "<title>I3200 Test Report - serial number: " + SerialNumberInput.Text + "</title>");
                // The template refers to its images through a folder name that is replaced here
                // with the per-report image folder. This keeps the HTML file and its folder
                // together beside each other.
                contents = contents.Replace("I3200ReportTemplate_files", FileName + "_images");

                // The numbered template images are mapped one to one to the saved captures. The
                // numbering follows their order in the template, not the order of the tests.
                contents = contents.Replace("image001.gif", "ContinuityDataGrid.gif");
                contents = contents.Replace("image002.gif", "ActuatorDataGrid.gif");

                if (runHV)
                    contents = contents.Replace("image003.gif", "HighVoltageDataGrid.gif");

                contents = contents.Replace("image004.gif", "GatesDataGrid.gif");
                contents = contents.Replace("image005.gif", "CalibrationCheckGraph.gif");
                contents = contents.Replace("image006.gif", "ZeroCurrentNoiseSmallCapGraph.gif");
                contents = contents.Replace("image007.gif", "ZeroCurrentNoiseBigCapGraph.gif");
                contents = contents.Replace("image008.gif", "ExternalCalibrationSmallCapGraph.gif");
                contents = contents.Replace("image009.gif", "ExternalCalibrationBigCapGraph.gif");

                //Replace placeholders with actual data
                contents = contents.Replace("PUT_SERIAL", SerialNumberInput.Text);
                contents = contents.Replace("PUT_DATE", DateInput.Text + " " + TimeInput.Text);
                contents = contents.Replace("PUT_HARDWARE_VERSION", i3200.HardwareVersion);
                contents = contents.Replace("PUT_FPGA_VERSION", i3200.FPGAVersion);
                contents = contents.Replace("PUT_DEVICE_VERSION", i3200.DeviceVersion);
                contents = contents.Replace("PUT_DIAGNOSTIC_VERSION", PSILib.DiagnosticVersion);
                contents = contents.Replace("PUT_TEST_ENGINEER", TesterInput.Text);

                //Fill in test results
                string passString = "PASS";
                string failString = "FAIL";

                // Each result starts as FAIL, so a test that never ran or was cancelled reports
                // FAIL unless its pass flag was set.
                string resultString = failString;
                if (ContinuityPass) resultString = passString;
                contents = contents.Replace("PUT_CONTINUITY_RESULT", resultString);

                resultString = failString;
                if (ActuatorPass) resultString = passString;
                contents = contents.Replace("PUT_ACTUATOR_RESULT", resultString);

                if (runHV)
                {
                    resultString = failString;
                    if (HighVoltagePass) resultString = passString;
                    contents = contents.Replace("PUT_HIGHVOLTAGE_RESULT", resultString);
                }

                resultString = failString;
                if (GatesPass) resultString = passString;
                contents = contents.Replace("PUT_GATES_RESULT", resultString);

                resultString = failString;
                if (CalibrationCheckPass) resultString = passString;
                contents = contents.Replace("PUT_CALIBRATION_CHECK_RESULT", resultString);

                resultString = failString;
                if (ZeroCurrentNoisePass) resultString = passString;
                contents = contents.Replace("PUT_ZEROCURRENTNOISE_RESULT", resultString);

                resultString = failString;
                if (ExternalCalibrationPass) resultString = passString;
                contents = contents.Replace("PUT_EXTERNALCALIBRATION_RESULT", resultString);

                //Save the file to a new report file
                StreamWriter sw = new StreamWriter(reportFileFolder + "\\" + fileName);
                sw.Write(contents);
                sw.Close();

                MessageBox.Show(this, "Files written successfully.", "Success");
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Could not save report.", "Error");
                return false;
            }
        }

        #endregion

        #region Initialization, Start, Run thread

        protected override void EnableControlButtons(bool enable)
        {
            base.EnableControlButtons(enable);
            // Invoke is used because this is called from the worker threads. When called on the UI
            // thread, Invoke runs the delegate directly.
            this.Invoke(new MethodInvoker(delegate { ResetButton.Enabled = enable; }));
        }

        protected override bool Start()
        {
            // Only the M10 is checked here. Individual runs also require B10.
            if (m10 == null)
            {
                MessageBox.Show(this, "M10 object not initialized.", "Error");
                return false;
            }

            if (testRunning)
            {
                MessageBox.Show(this, "Test in progress.", "Error");
                return false;
            }

            if (!ValidateSetup())
            {
                MessageBox.Show(this, "Please fill in all fields in Setup.", "Error");
                return false;
            }

            // The Setup tab is marked green before the run. Tests 1 to 7 then recolour their own
            // tabs yellow, green or red.
            TabColors[0] = Color.Lime;
            EnableControlButtons(false);
            InitializeTabs();
            // _Cancel is cleared before the thread starts. Otherwise a cancel left over from an
            // earlier run would stop the new run after its first test.
            _Cancel = false;
            // Parameters are read on the UI thread before the worker starts, so the tests use the
            // values as they were when Start was pressed.
            UpdateParameters();

            //Start Test Thread
            Thread t = new Thread(Test);
            t.Start();

            return true;
        }

        private void ProcessTest(int test)
        {
            TabColors[test] = Color.Yellow;
            TesterTabControl.Invoke(new VALBEZABoardTester.ChangeTabDelegate(ChangeTab), test);            //Switch tab for watching tests
            TestErrors testResult = RunTest(test);

            switch (testResult)
            {
                case TestErrors.None:
                    TabColors[test] = Color.Lime;
                    break;

                case TestErrors.TestFail:
                    TabColors[test] = Color.Red;
                    break;

                // Any result other than None or TestFail, including Cancelled and communication
                // errors, goes to the error handler and stops the sequence. A plain test failure
                // only colours the tab red, and the sequence carries on.
                default:
                    HandleTestErrors(testResult);
                    _Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Thread that runs all tests in sequence, displaying the output in the tabs of
        /// the Tester. Keeps track of which tests fail and turns that specific tab red.
        /// </summary>
        private void Test()
        {
            // This flag guards against a second run. Start and RunIndividualTest check it on the
            // UI thread, while this thread sets and clears it.
            testRunning = true;

            //For each test, evalutate the test result and act accordingly
            for (int i = 1; i < 8; i++)
            {
                ProcessTest(i);

                if (_Cancel)
                    break;

                // Pauses 2 s between tests so the operator can see each finished tab before the
                // next one starts.
                Thread.Sleep(2000);
            }

            TesterTabControl.Invoke(new VALBEZABoardTester.ChangeTabDelegate(ChangeTab), 0);       //Switch to the Setup tab
            EnableControlButtons(true);

            this.Invoke(new MethodInvoker(delegate
            {
                // The report button is enabled only after a full run that was not cancelled, so a
                // report is never offered for a partial sequence.
                if (!_Cancel)
                    FileButton.Enabled = true;
            }));
            // testRunning is cleared last, after the controls are re-enabled. Start and
            // RunIndividualTest reject a new run until this line has executed.
            testRunning = false;
        }

        #endregion

        #region Board Control Functions

        /// <summary>
        /// Invokes the M10 board
        /// </summary>
        /// <returns></returns>
        private bool InitiateM10()
        {
            // Both flags are reset before the command goes out. A reply that arrives later than
            // the timeout is then not counted for this command, although it may still set the
            // flags for the next one.
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.Initiate(PSIMessagePriority.MEDIUM);
            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            // Waits at most ten times the master timeout, polling every 10 ms. ResponseIn is set
            // from m10_ResponseIn, so it must be cleared before the command is sent, or a stale
            // reply would end the wait at once.
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            // Success needs both a reply within the timeout and an error code of None. A timeout
            // and a board-reported error both return false.
            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        #endregion

        #region M10 Events

        /// <summary>
        /// Event received when the M10 reports back I/O
        /// </summary>
        /// <param name="io"></param>
        private void m10_DeviceIOIn(VALBEZA_M10Board.DeviceDataOut io)
        {
            // Only the first I/O report after a collect request is kept. Clearing Collectm10IO
            // stops later reports from overwriting m10IOState while the test thread is reading it.
            if (Collectm10IO)
            {
                m10IOState = io;
                Collectm10IO = false;
                m10IOCollected = true;
            }
        }

        /// <summary>
        /// Response In event. Sets variables so control function returns
        /// with error information
        /// </summary>
        /// <param name="errorCode">Error reported by board</param>
        private void m10_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
        {
            // The error code is written before ResponseIn is set. A waiting helper that sees
            // ResponseIn as true then also sees the error for that reply.
            ResponseError = errorCode;
            ResponseIn = true;
        }

        #endregion

        #region Initialize test data grids

        /// <summary>
        /// Initializes serial number field
        /// </summary>
        private void InitializeSetup()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    TesterInput.Text = "";
                    DeviceTypeInput.Text = "I3200";
                    SerialNumberInput.Text = "";
                    DateInput.Text = DateTime.Now.ToShortDateString();
                    TimeInput.Text = "  -----";
                });

            // Every initializer may be called from the UI thread or a worker thread. It marshals
            // only when it needs to, so the grid updates always happen on the UI thread.
            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes actuator data grid
        /// </summary>
        private void InitializeActuator()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    ActuatorLED.Value = false;
                    ActuatorDataGrid.Rows.Clear();
                    ActuatorDataGrid.Rows.Add("Enable", "");                   
                    ActuatorDataGrid.Rows.Add("Position OUT", "");
                    ActuatorDataGrid.Rows.Add("Position IN", "");
                    ActuatorDataGrid.ClearSelection();
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes continuity data grid
        /// </summary>
        private void InitializeContinuity()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    ContinuityLED.Value = false;
                    ContinuityDataGrid.Rows.Clear();
                    ContinuityDataGrid.Rows.Add("J1", "");
                    ContinuityDataGrid.Rows.Add("J2", "");
                    ContinuityDataGrid.Rows.Add("J3", "");
                    ContinuityDataGrid.ClearSelection();
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes high voltage data grid
        /// </summary>
        private void InitializeHighVoltage()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    HighVoltageLED.Value = false;
                    HighVoltageDataGrid.Rows.Clear();
                    // Ten blank rows with five columns each are created in advance for the high
                    // voltage results.
                    for (int i = 0; i < 10; i++)
                        HighVoltageDataGrid.Rows.Add("", "", "", "", "");
                    HighVoltageDataGrid.ClearSelection();
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes calibration check data grid
        /// </summary>
        private void InitializeCalibrationCheck()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    CalibrationCheckLED.Value = false;
                    CalibrationCheckGraph.ClearData();

                    // There are 32 points, one per channel, with x running from 1 to 32. The limit
                    // lines are flat at the low and high tolerance.
                    PlotXVals = new double[32];         //plot x values

                    for (int i = 0; i < 32; i++)
                        PlotXVals[i] = i + 1;

                    PlotYVals = new double[32];         //plot lower tolerance values
                    for (int i = 0; i < 32; i++)
                        PlotYVals[i] = CalibrationCheck_LowTolerance;

                    CalibrationCheckLimitLowPlot.PlotXY(PlotXVals, PlotYVals);

                    PlotYVals = new double[32];         //plot higher tolerance values
                    for (int i = 0; i < 32; i++)
                        PlotYVals[i] = CalibrationCheck_HighTolerance;

                    CalibrationCheckLimitHighPlot.PlotXY(PlotXVals, PlotYVals);
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes gates data grid
        /// </summary>
        private void InitializeGates()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    GatesLED.Value = false;
                    GatesDataGrid.Rows.Clear();
                    GatesDataGrid.Rows.Add("Fiber Optic", "");
                    GatesDataGrid.Rows.Add("BNC", "");
                    GatesDataGrid.ClearSelection();
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes zero current noise graphs
        /// </summary>
        private void InitializeZeroCurrentNoise()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    ZeroCurrentNoiseLED.Value = false;
                    ZeroCurrentNoiseSmallCapGraph.ClearData();
                    ZeroCurrentNoiseBigCapGraph.ClearData();
                    ZeroCurrentNoiseSmallCapGraph.CaptionBackColor = SystemColors.ActiveCaption;
                    ZeroCurrentNoiseBigCapGraph.CaptionBackColor = SystemColors.ActiveCaption;

                    PlotXVals = new double[32];
                    double[] PlotYValsTemp1 = new double[32];
                    for (int i = 0; i < 32; i++)
                    {
                        PlotXVals[i] = i + 1;
                        PlotYValsTemp1[i] = 0.0;
                    }

                    PlotYVals = new double[32];
                    for (int i = 0; i < 32; i++)
                        PlotYVals[i] = ZeroCurrentNoise_SmallCap_Tolerance;

                    PlotYVals = new double[32];
                    for (int i = 0; i < 32; i++)
                        PlotYVals[i] = ZeroCurrentNoise_BigCap_Tolerance;
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        /// <summary>
        /// Initializes external calibration graphs
        /// </summary>
        private void InitializeExternalCalibration()
        {
            MethodInvoker mi = new MethodInvoker(delegate
                {
                    // rev3 boards are captioned with an 83.3 nA source, and other boards with 500
                    // nA. The capacitors are 10 pF and 1000 pF in both cases.
                    if (rev3)
                    {
                        ExternalCalibrationSmallCapGraph.Caption = "83.3 nA Source - 10 pF Capacitor";
                        ExternalCalibrationBigCapGraph.Caption = "83.3 nA Source - 1000 pF Capacitor";
                    }
                    else
                    {
                        ExternalCalibrationSmallCapGraph.Caption = "500 nA Source - 10 pF Capacitor";
                        ExternalCalibrationBigCapGraph.Caption = "500 nA Source - 1000 pF Capacitor";
                    }
                    ExternalCalibrationLED.Value = false;
                    ExternalCalibrationSmallCapGraph.ClearData();
                    ExternalCalibrationBigCapGraph.ClearData();
                    ExternalCalibrationSmallCapGraph.CaptionBackColor = SystemColors.ActiveCaption;
                    ExternalCalibrationBigCapGraph.CaptionBackColor = SystemColors.ActiveCaption;

                    PlotXVals = new double[32];
                    double[] PlotYValsTemp1 = new double[32];
                    for (int i = 0; i < 32; i++)
                    {
                        PlotXVals[i] = i + 1;
                        PlotYValsTemp1[i] = 0.0;
                    }

                    PlotYVals = new double[32];
                    for (int i = 0; i < 32; i++)
                        PlotYVals[i] = ZeroCurrentNoise_SmallCap_Tolerance;

                    PlotYVals = new double[32];
                    for (int i = 0; i < 32; i++)
                        PlotYVals[i] = ZeroCurrentNoise_BigCap_Tolerance;
                });

            if (this.InvokeRequired)
                this.Invoke(mi);
            else
                mi.Invoke();
        }

        #endregion

        #region Do nothing initializers

        private void InitializeResetSettle() {} //no need to intialize anything

        #endregion

        #region Keithley Control

        private void KeithleyRunButton_Click(object sender, EventArgs e)
        {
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
            if (KeithleyModeSwitch.Value)
                keithley.Mode = Keithley238.SourceModes.SourceVoltage_MeasureCurrent;
            else
                keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
        }

        private void KeithleyOutputLevel_AfterChangeValue(object sender, AfterChangeNumericValueEventArgs e)
        {
            keithley.SourceLevel = KeithleyOutputLevel.Value;
        }

        #endregion

        #region Individual Button Test Handlers

        //Runs a single test in a thread
        private void RunIndividualTestThread()
        {
            testRunning = true;
            // This runs on the worker thread, so the overrides must marshal to the UI thread, as
            // EnableControlButtons does with Invoke.
            EnableControlButtons(false);
            UpdateParameters();
            ProcessTest(individualTestIndex);
            EnableControlButtons(true);
            testRunning = false;
        }
        //Starts a thread to run a single test
        private void RunIndividualTest(int index)
        {
            if (m10 == null || b10 == null)
            {
                MessageBox.Show(this, "M10 or B10 object not initialized.", "Error");
                return;
            }

            if (testRunning)
            {
                MessageBox.Show(this, "Test in progress.", "Error");
                return;
            }

            // The index is passed through a field because the thread entry point takes no
            // argument. The testRunning check above keeps two runs from sharing it.
            individualTestIndex = index;
            _Cancel = false;
            Thread t = new Thread(RunIndividualTestThread);
            t.Start();
        }

        TestErrors RunTest(int index)
        {
            switch (index)
            {
                case 1:
                    return RunContinuityTest();

                case 2:
                    return RunActuatorTest();

                case 3:
                    // When runHV is false, the high voltage test is reported as None, so its tab
                    // turns green without the test running.
                    if (runHV)
                        return RunHighVoltageTest();
                    else
                        return TestErrors.None;

                case 4:
                    return RunGatesTest();

                case 5:
                    return RunCalibrationCheck();

                case 6:
                    return RunZeroCurrentNoise();

                case 7:
                    return RunExternalCalibration();

                case 8:
                    return RunResetSettle();

                default:
                    return TestErrors.None;
            }
        }

        void HandleTestErrors(TestErrors error)
        {
            MethodInvoker mi = null;
            // None and Cancelled produce no message. Any other error shows a modal box on the UI
            // thread and blocks this thread until the box is closed.
            if (error != TestErrors.None && error != TestErrors.Cancelled)
            {
                if (mi == null)
                    mi = delegate { MessageBox.Show(this, GetMessage(error), "Error"); };
                this.Invoke(mi);
                // After a Keithley error, the instrument object is rebuilt with board 0 and
                // address 16, so the next command starts from a new session.
                if (error == TestErrors.KeithleyError)
                    keithley = new Keithley238(0, 16);
            }
        }

        private void RunContinuityButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(1);
        }

        private void RunActuator_Click(object sender, EventArgs e)
        {
            RunIndividualTest(2);
        }

        private void RunHighVoltageButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(3);
        }

        private void RunGatesButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(4);
        }

        private void CalibrationCheckButton_Click(object sender, EventArgs e)
        {
            RunIndividualTest(5);
        }
        #endregion

        #region Board Control Helper Functions

        /// <summary>
        /// Periodically checks to see if the m10 I/O has been received. If so, the new state is saved
        /// in m10IOState.
        /// </summary>
        /// <returns>true if new I/O collected</returns>
        private bool CollectM10IOSample()
        {
            // The collected flag is cleared before collection is armed. If the order were
            // reversed, a report could arrive between the two lines and its completion flag would
            // then be wiped.
            m10IOCollected = false;
            Collectm10IO = true;

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            // This uses the same timeout as the command helpers. A false return means no report
            // arrived and m10IOState still holds its previous sample.
            while (!m10IOCollected && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return m10IOCollected;
        }

        /// <summary>
        /// Periodically checks to see if the i3200 I/O has been received. If so, the new state is saved
        /// in i3200IOState.
        /// </summary>
        /// <returns>true if new I/O collected</returns>
        private bool CollectI3200IOSample()
        {
            i3200IOCollected = false;
            Collecti3200IO = true;

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!i3200IOCollected && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return i3200IOCollected;
        }

        /// <summary>
        /// Periodically checks to see if the b10 I/O has been received. If so, the new state is saved
        /// in b10IOState.
        /// </summary>
        /// <returns>true if new I/O collected</returns>
        private bool CollectB10IOSample()
        {
            b10IOCollected = false;
            Collectb10IO = true;

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!b10IOCollected && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)    //wait for the timeout for IO to be retrieved
                Thread.Sleep(10);

            return b10IOCollected;
        }

        /// <summary>
        /// Helper function that sends the Set Range command to the M10 Board
        /// and waits for a response.
        /// </summary>
        /// <param name="channel">Channel to change range</param>
        /// <param name="range">Range to set</param>
        /// <returns>True if command successful</returns>
        private bool SetM10Range(byte channel, byte range)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetRange(channel, range, true, PSIMessagePriority.MEDIUM);

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        /// <summary>
        /// Helper function that sends the Set Digital command to the M10 Board
        /// and waits for a response.
        /// </summary>
        /// <param name="channel">Channel to set</param>
        /// <param name="value">Value to set</param>
        /// <returns>True if command successful</returns>
        private bool SetM10Digital(byte channel, bool value)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetDigital(channel, value, true, PSIMessagePriority.MEDIUM);

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        /// <summary>
        /// Helper function that sends the Set Analog command to the M10 Board
        /// and waits for a response
        /// </summary>
        /// <param name="channel">Channel to set</param>
        /// <param name="value">Voltage to set (Estimate ONLY)</param>
        /// <returns>True if command successful</returns>
        private bool SetM10Analog(byte channel, float value)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.SetAnalog(channel, value, true, PSIMessagePriority.MEDIUM);

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        /// <summary>
        /// Helper function that sends the Calibrate Set command to the M10 Board
        /// and waits for a response
        /// </summary>
        /// <param name="m10Calibration">Calibration to set</param>
        /// <returns>True if command successful</returns>
        private bool SetM10Calibration(VALBEZA_M10Board.DeviceCalibration m10Calibration)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.Calibrate(m10Calibration, true, PSIMessagePriority.MEDIUM);

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }

        /// <summary>
        /// Helper function that sends the Calibrate Clear command to the M10 Board
        /// and waits for a response
        /// </summary>
        /// <returns>True if command successful</returns>
        private bool ClearM10Calibration()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            
            // Calibration is cleared to the default so the raw readings match what the tests
            // expect.
            m10.CalibrateClear(true, PSIMessagePriority.MEDIUM);                     //Load default calibration to interface to board correctly

            long startTime = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && HighResClock.TicksToMs(HighResClock.NowTicks) - startTime < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);

            return ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None;
        }
        #endregion

        #region Tests

        /// <summary>
        /// 01 Continuity Check
        /// Tests the continuity lines on the I3200 Board by sending Set Continuity
        /// commands to the I3200 and reading the lines back with the M10.
        /// The readings are checked to determine whether the board passed or failed.
        /// </summary>
        /// <returns>TestErrors.None if test completed, error code otherwise</returns>
        TestErrors RunContinuityTest()
        {
            #region Local Data

            InitializeContinuity();
            Invoke(new MethodInvoker(delegate
                {
                    ContinuityLED.OnColor = System.Drawing.Color.Yellow;
                    ContinuityLED.Value = true;
                }));

            Invoke(new MethodInvoker(delegate
                {
                    ContinuityDataGrid.Rows[0].Cells[1].Style.BackColor = System.Drawing.Color.Yellow;
                    ContinuityDataGrid.Rows[1].Cells[1].Style.BackColor = System.Drawing.Color.Yellow;
                    ContinuityDataGrid.Rows[2].Cells[1].Style.BackColor = System.Drawing.Color.Yellow;
                }));

            // The header and data strings are rebuilt for each run. Each reading adds one value
            // with three decimals followed by a comma, in J1, J2, J3 order.
            ContinuityHeaderString = "Continuity_Source_J1,Continuity_Source_J2,Continuity_Source_J3,";
            ContinuityDataString = "";

            bool success = true;           //Tracks if test passed or failed
            #endregion

            #region Check lines driven high

            //The continuity lines will be driven high to start
            if (!SetI3200Continuity(true))
                return TestErrors.CommsError;
            // Waits 50 ms so the lines can settle at their new level before the M10 samples them.
            Thread.Sleep(50);

            //Carry out the test and determine the result
            if (!InitiateM10())
                return TestErrors.CommsError;
            //No Delays are needed because comms has to be working for the rest of the test
            //to continue. The board replies once a response from the M10 is received.

            if (!CollectM10IOSample())
                return TestErrors.CommsError;
            //No delays are needed because the M10 should respond immediately to a collect command

            bool[] continuitySuccess = new bool[3];

            for (int x = 0; x < 3; x++)
            {
                // Invoke runs synchronously on the UI thread, so the lambda sees the current x and
                // its writes to continuitySuccess and the data string finish before the next pass.
                Invoke(new MethodInvoker(delegate
                    {
                        // The loop index picks M10 analog input x for grid rows J1, J2 and J3.
                        // The M10 reports two inputs (volts[0] and volts[1]), so J3 reads NaN.
                        double reading = x < m10IOState.volts.Length ? m10IOState.volts[x] : double.NaN;
                        continuitySuccess[x] = reading > 2.0;     //Continuity pins will be driven high and should read more than 2 V
                        ContinuityDataString += String.Format("{0:0.000},", reading);
                    }));
                // Cancel is checked only between the steps. A step that is waiting for a reply
                // finishes or times out first.
                if (_Cancel)
                    return TestErrors.Cancelled;
            }
            #endregion

            #region Check lines driven low

            //The continuity lines will be driven low to test
            if (!SetI3200Continuity(false))
                return TestErrors.CommsError;
            Thread.Sleep(50);
            
            if (_Cancel)
                return TestErrors.Cancelled;
            //Carry out the test and determine the result
            if (!InitiateM10())
                return TestErrors.CommsError;
            //No Delays are needed because comms has to be working for the rest of the test
            //to continue. The board replies once a response from the M10 is received.

            if (!CollectM10IOSample())
                return TestErrors.CommsError;
            //No delays are needed because the M10 should respond immediately to a collect command

            if (_Cancel)
                return TestErrors.Cancelled;

            for (int x = 0; x < 3; x++)
            {
                Invoke(new MethodInvoker(delegate
                    {
                        double reading = x < m10IOState.volts.Length ? m10IOState.volts[x] : double.NaN;
                        // A line passes only if it read above 2 V in the high phase and below 1 V
                        // here, so a line stuck high or stuck low fails. For example, 4.8 V then
                        // 0.2 V passes, but 4.8 V then 4.7 V fails.
                        continuitySuccess[x] = continuitySuccess[x] && reading < 1.0;     //Continuity pins will be driven low and should read less than 1 V
                        ContinuityDataGrid.Rows[x].Cells[1].Value = continuitySuccess[x] ? "PASS" : "FAIL";
                        // The yellow "in progress" colour is cleared only once each line has its
                        // final verdict.
                        ContinuityDataGrid.Rows[x].Cells[1].Style.BackColor = System.Drawing.Color.White;       //set background definitivley
                        success = success && continuitySuccess[x];
                    }));
                if (_Cancel)
                    return TestErrors.Cancelled;
            }

            // ContinuityPass is set only when both phases complete. A cancel or comms error
            // returns earlier and leaves the previous value.
            ContinuityPass = success;

            #endregion

            if (success)
            {
                Invoke(new MethodInvoker(delegate
                {
                    ContinuityLED.OnColor = System.Drawing.Color.Lime;
                }));
                return TestErrors.None;
            }
            else
            {
                Invoke(new MethodInvoker(delegate
                {
                    ContinuityLED.OnColor = System.Drawing.Color.Red;
                }));
                return TestErrors.TestFail;
            }
        }
        #endregion
    }
}
