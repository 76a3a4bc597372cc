/*
 * Runs the I404 board test sequence on a worker thread. Start checks the three boards and the
 * setup fields, rereads the limits and starts Test. Test walks tests 1 to 6 through ProcessTest
 * until _Cancel is set, which any error other than a plain fail does. I404 commands go through
 * I404Command, which sends one command and polls until a reply handler sets the ResponseIn flag, a
 * flag the B10 replies also set, so only one command may be in flight at a time. Results reach the
 * grids and LEDs through OnUI and the pass flags, and File turns them into an HTML report and a
 * CSV line.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
    /// <summary>
    /// The I404 tester drives the board under test through an M10 (current routing to the four
    /// channels on digital 0 to 2, gate on digital 3, high-voltage readback on analog input 0),
    /// a B10 (one pulse counter per channel) and the Keithley 238 current source. Tests run in
    /// tab order: 1 gates, 2 calibration check, 3 zero current noise, 4 external calibration,
    /// 5 pulse rate, 6 high voltage (when enabled on the setup tab).
    /// </summary>
    public partial class VALBEZA_I404BoardTester : VALBEZABoardTester
    {
        /// <summary>
        /// Current source for the external calibration test and the Keithley tab; it is created in
        /// the constructor only when testparameters.ini exists, otherwise it stays null.
        /// </summary>
        Keithley238 keithley = null;
        /// <summary>
        /// Boards handed over by SetI404, SetM10 and SetB10; Start refuses to run while any of the
        /// three is null.
        /// </summary>
        VALBEZA_I404Board I404 = null;
        VALBEZA_M10Board m10 = null;
        VALBEZA_B10Board b10 = null;
        /// <summary>
        /// Set by Test for the length of a run on the worker thread; Start checks it so a second
        /// run cannot begin while one is going.
        /// </summary>
        bool testRunning = false;
        int individualTestIndex = 0;
        /// <summary>
        /// Mirrors the setup tab's high voltage check box; SaveDataFile and SaveReport use it to
        /// decide whether the sixth result, the ninth grid image and the full template are written.
        /// </summary>
        bool runHV = false;
        /// <summary>
        /// Guards File against being entered again while a save is still running.
        /// </summary>
        bool SaveInProcess = false;

        /// <summary>
        /// Reply mailbox for the I404 and B10 reply handlers: each handler stores its error code
        /// and then sets ResponseIn, and the waiting helper clears both before sending. Because the
        /// boards share one flag, commands must go out one at a time from the test thread.
        /// </summary>
        bool ResponseIn = false;
        VALBEZABoard.ErrorCodes ResponseError = VALBEZABoard.ErrorCodes.None;
        /// <summary>
        /// Last external bias readback; only replies without an error update it, so a failed read
        /// leaves the previous value.
        /// </summary>
        float I404BiasReadback = 0;
        VALBEZA_M10Board.DeviceDataOut m10IOState;
        VALBEZA_B10Board.DeviceDataOut b10IOState;
        VALBEZA_I404Board.DeviceDataOut I404IOState;
        /// <summary>
        /// Sample handshake: the test thread sets Collect. For the I404 and B10, the DeviceIOIn
        /// handler then copies the next state into the matching IOState field, clears Collect and
        /// sets Collected, so later IO messages do not overwrite the captured sample.
        /// </summary>
        bool Collectm10IO = false, m10IOCollected = false;
        bool Collectb10IO = false, b10IOCollected = false;
        bool CollectI404IO = false, I404IOCollected = false;

        /// <summary>
        /// Per-test verdicts, set by each test when it completes and read through Results for the
        /// report and data file; a test that stops on an error leaves its flag as it was.
        /// </summary>
        bool GatesPass, CalibrationCheckPass, ZeroCurrentNoisePass, ExternalCalibrationPass, PulseRatePass, HighVoltagePass;

        // Files and limits, read from the [I404] section of testparameters.ini by UpdateParameters,
        // and the device password from its [Board] section.
        string dataFilePath;
        UInt16 password;
        string reportFileFolder;
        bool includeDataHeaders;
        /// <summary>
        /// The calibration check bounds are inclusive limits on each gain. The zero current
        /// tolerances are compared strictly against the absolute mean and the RMS, both in amperes.
        /// The external calibration tolerance is a percentage of the source current.
        /// </summary>
        double HV_Internal_FullScaleTolerance, HV_Internal_CommandTolerance, HV_External_FullScaleTolerance, HV_External_CommandTolerance;
        double PulseRate_SmallCap_PercentTolerance, PulseRate_LargeCap_PercentTolerance;
        double CalibrationCheck_LowTolerance, CalibrationCheck_HighTolerance;
        double ZeroCurrentAverage_Tolerance, ZeroCurrentNoise_Tolerance, ExternalCalibration_PercentTolerance;

        TabPage GatesTab, CalibrationCheckTab, ZeroCurrentNoiseTab, ExternalCalibrationTab, PulseRateTab, HighVoltageTab, KeithleyManualTab;
        valbezaLED GatesLED, CalibrationCheckLED, ZeroCurrentNoiseLED, ExternalCalibrationLED, PulseRateLED, HighVoltageLED;
        DataGridView GatesDataGrid, CalibrationDataGrid, ZeroCurrentSmallCapDataGrid, ZeroCurrentLargeCapDataGrid;
        DataGridView ExternalCalibrationSmallCapDataGrid, ExternalCalibrationLargeCapDataGrid, PulseRateSmallCapDataGrid, PulseRateLargeCapDataGrid, HighVoltageDataGrid;
        Switch KeithleyModeSwitch;
        NumericEdit KeithleyOutputLevel;
        CheckBox EnableHVCheck;

        public VALBEZA_I404BoardTester()
        {
            InitializeComponent();
            // Everything that depends on the parameters file is built only when testparameters.ini
            // sits next to the executable; without it the control is disabled and keithley stays
            // null.
            if (System.IO.File.Exists(Application.StartupPath + "\\testparameters.ini"))
            {
                keithley = new Keithley238(0, 16);
                InitializeSetup();
                InitializeTabs();
                UpdateParameters();
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }

        /// <summary>
        /// Builds the six test tabs in run order, each with its result grids and a button that runs
        /// that test alone, then the manual Keithley tab and the high voltage check box on the
        /// setup tab. The zero current and external calibration buttons pass 3 and 4, the same
        /// indices Test hands to ProcessTest.
        /// </summary>
        void InitializeComponent()
        {
            SuspendLayout();
            AddTestTab(GatesTab = new TabPage(), "Gates", new Label(), GatesLED = new valbezaLED(), new Button(), RunGatesButton_Click);
            AddGrid(GatesTab, GatesDataGrid = new DataGridView(), 169, 8, 300, 90, Column(new DataGridViewTextBoxColumn(), "Gate"), Column(new DataGridViewTextBoxColumn(), "Result"));
            AddTestTab(CalibrationCheckTab = new TabPage(), "Calibration Check", new Label(), CalibrationCheckLED = new valbezaLED(), new Button(), CalibrationCheckButton_Click);
            AddGrid(CalibrationCheckTab, CalibrationDataGrid = new DataGridView(), 169, 8, 400, 130, Column(new DataGridViewTextBoxColumn(), "Channel"),
                Column(new DataGridViewTextBoxColumn(), "Small Cap Gain"), Column(new DataGridViewTextBoxColumn(), "Large Cap Gain"));
            AddTestTab(ZeroCurrentNoiseTab = new TabPage(), "Zero Current Noise", new Label(), ZeroCurrentNoiseLED = new valbezaLED(), new Button(), delegate { RunIndividualTest(3); });
            AddGrid(ZeroCurrentNoiseTab, ZeroCurrentSmallCapDataGrid = new DataGridView(), 169, 8, 290, 130, Column(new DataGridViewTextBoxColumn(), "Small Cap Channel"),
                Column(new DataGridViewTextBoxColumn(), "Mean (A)"), Column(new DataGridViewTextBoxColumn(), "RMS (A)"));
            AddGrid(ZeroCurrentNoiseTab, ZeroCurrentLargeCapDataGrid = new DataGridView(), 465, 8, 290, 130, Column(new DataGridViewTextBoxColumn(), "Large Cap Channel"),
                Column(new DataGridViewTextBoxColumn(), "Mean (A)"), Column(new DataGridViewTextBoxColumn(), "RMS (A)"));
            AddTestTab(ExternalCalibrationTab = new TabPage(), "External Calibration", new Label(), ExternalCalibrationLED = new valbezaLED(), new Button(), delegate { RunIndividualTest(4); });
            AddGrid(ExternalCalibrationTab, ExternalCalibrationSmallCapDataGrid = new DataGridView(), 169, 8, 290, 287, Column(new DataGridViewTextBoxColumn(), "Current"),
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Readback (A)"), Column(new DataGridViewTextBoxColumn(), "% Error"));
            AddGrid(ExternalCalibrationTab, ExternalCalibrationLargeCapDataGrid = new DataGridView(), 465, 8, 290, 287, Column(new DataGridViewTextBoxColumn(), "Current"),
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Readback (A)"), Column(new DataGridViewTextBoxColumn(), "% Error"));
            AddTestTab(PulseRateTab = new TabPage(), "Pulse Rate", new Label(), PulseRateLED = new valbezaLED(), new Button(), RunContinuityButton_Click);
            AddGrid(PulseRateTab, PulseRateSmallCapDataGrid = new DataGridView(), 169, 8, 290, 287, Column(new DataGridViewTextBoxColumn(), "Current"),
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Rate (Hz)"));
            AddGrid(PulseRateTab, PulseRateLargeCapDataGrid = new DataGridView(), 465, 8, 290, 287, Column(new DataGridViewTextBoxColumn(), "Current"),
                Column(new DataGridViewTextBoxColumn(), "Channel"), Column(new DataGridViewTextBoxColumn(), "Rate (Hz)"));
            AddTestTab(HighVoltageTab = new TabPage(), "High Voltage", new Label(), HighVoltageLED = new valbezaLED(), new Button(), RunHighVoltageButton_Click);
            AddGrid(HighVoltageTab, HighVoltageDataGrid = new DataGridView(), 169, 8, 590, 260, Column(new DataGridViewTextBoxColumn(), "Output Voltage"),
                Column(new DataGridViewTextBoxColumn(), "External Tolerance"), Column(new DataGridViewTextBoxColumn(), "Internal Tolerance"),
                Column(new DataGridViewTextBoxColumn(), "External Error"), Column(new DataGridViewTextBoxColumn(), "Internal Error"));
            KeithleyManualTab = new TabPage();
            KeithleyManualTab.Text = "Keithley";
            TesterTabControl.Controls.Add(KeithleyManualTab);
            Add(KeithleyManualTab, new Label(), 6, 8, 160, 16, "Keithley 238");
            Add(KeithleyManualTab, new Button(), 9, 30, 75, 23, "Run").Click += KeithleyRunButton_Click;
            Add(KeithleyManualTab, new Button(), 90, 30, 75, 23, "Stop").Click += KeithleyStopButton_Click;
            Add(KeithleyManualTab, new Label(), 9, 64, 200, 16, "Source current / source voltage");
            Add(KeithleyManualTab, KeithleyModeSwitch = new Switch(), 9, 84, 60, 60, null).StateChanged += KeithleyModeSwitch_StateChanged;
            Add(KeithleyManualTab, new Label(), 9, 150, 100, 16, "Output level");
            Add(KeithleyManualTab, KeithleyOutputLevel = new NumericEdit(), 9, 170, 120, 22, null).AfterChangeValue += KeithleyOutputLevel_AfterChangeValue;
            Add(SetupTabPage, EnableHVCheck = new CheckBox(), 320, 27, 200, 20, "Run high voltage test").CheckedChanged += delegate { runHV = EnableHVCheck.Checked; };
            Name = "VALBEZA_I404BoardTester";
            ResumeLayout(false);
        }

        void UpdateParameters()
        {
            // Values are converted in order, so an unparsable entry throws at that key. Keys read
            // before it keep their new values, the rest keep the previous ones, and the error goes
            // to processException instead of reaching the caller.
            try
            {
                IniFile iniFile = new IniFile(Application.StartupPath + "\\testparameters.ini");
                dataFilePath = iniFile.IniReadValue("I404", "dataFilePath");
                reportFileFolder = iniFile.IniReadValue("I404", "reportFileFolder");
                includeDataHeaders = Convert.ToBoolean(iniFile.IniReadValue("I404", "includeDataHeaders"));
                HV_Internal_FullScaleTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "HV_Internal_FullScaleTolerance"));
                HV_Internal_CommandTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "HV_Internal_CommandTolerance"));
                HV_External_FullScaleTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "HV_External_FullScaleTolerance"));
                HV_External_CommandTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "HV_External_CommandTolerance"));
                PulseRate_SmallCap_PercentTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "PulseRate_SmallCap_PercentTolerance"));
                PulseRate_LargeCap_PercentTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "PulseRate_LargeCap_PercentTolerance"));
                CalibrationCheck_LowTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "CalibrationCheck_LowTolerance"));
                CalibrationCheck_HighTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "CalibrationCheck_HighTolerance"));
                ZeroCurrentAverage_Tolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "ZeroCurrentAverage_Tolerance"));
                ZeroCurrentNoise_Tolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "ZeroCurrentNoise_Tolerance"));
                ExternalCalibration_PercentTolerance = Convert.ToDouble(iniFile.IniReadValue("I404", "ExternalCalibration_PercentTolerance"));
                // The password comes from the Board section and must fit in 0 to 65535; anything
                // else throws and is reported like any other parse error.
                password = Convert.ToUInt16(iniFile.IniReadValue("Board", "password"));
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("testparameters.ini file error."), false);
            }
        }

        void InitializeTabs()
        {
            InitializeGates();
            InitializeCalibrationCheck();
            InitializeZeroCurrentNoise();
            InitializeExternalCalibration();
            InitializePulseRate();
            InitializeHighVoltage();
            // OnUI lets this part run from whichever thread calls InitializeTabs.
            OnUI(delegate
            {
                PulseRateLED.Value = false;
                ExternalCalibrationLED.Value = false;
                TesterTabControl.Refresh();
            });
            // Index 0, the setup tab, keeps its colour and the other seven return to the default,
            // so the green that Start sets before calling this survives.
            TabColors = new Color[] { TabColors[0], SystemColors.Control, SystemColors.Control, SystemColors.Control,
                SystemColors.Control, SystemColors.Control, SystemColors.Control, SystemColors.Control };
        }

        public void SetI404(VALBEZA_I404Board I404)
        {
            this.I404 = I404;
            // Every plain command acknowledgement goes to I404_ResponseIn. Each call adds these
            // handlers again, since this method has no same-board check.
            I404.InitiateIn += new PSIElement.CommandReceived(I404_ResponseIn);
            I404.SetCapacitorIn += new PSIElement.CommandReceived(I404_ResponseIn);
            I404.SetPeriodIn += new PSIElement.CommandReceived(I404_ResponseIn);
            I404.SetExternalBiasIn += new PSIElement.CommandReceived(I404_ResponseIn);
            I404.SetExternalBiasMaxIn += new PSIElement.CommandReceived(I404_ResponseIn);
            I404.SetPasswordIn += new PSIElement.CommandReceived(I404_ResponseIn);
            I404.CalibrateIn += new PSIElement.CommandReceived(I404_ResponseIn);
            // The calibration data reply only marks the reply received, leaving ResponseError as
            // I404Command cleared it, so the GetCalibration wait succeeds on any arrival.
            I404.DeviceCalibrationIn += delegate { ResponseIn = true; };
            // The bias readback stores its value only when the reply carries no error, but it
            // always records the error code and ends the wait.
            I404.GetExternalBiasIn += delegate(VALBEZABoard.ErrorCodes errorCode, float data)
            {
                if (errorCode == VALBEZABoard.ErrorCodes.None)
                    I404BiasReadback = data;
                ResponseError = errorCode;
                ResponseIn = true;
            };
            // Captures one IO state only while a sample is requested, then drops the request so
            // the stored state stays fixed until the next one.
            I404.DeviceIOIn += delegate(VALBEZA_I404Board.DeviceDataOut io)
            {
                if (CollectI404IO)
                {
                    I404IOState = io;
                    CollectI404IO = false;
                    I404IOCollected = true;
                }
            };
        }

        /// <summary>
        /// Takes a new M10; its replies are handled once however often the window hands it over.
        /// </summary>
        public void SetM10(VALBEZA_M10Board M10)
        {
            // References are compared, so a different M10 object is subscribed even if it
            // addresses the same hardware, and the previous board's handlers stay attached.
            if (M10 == m10)
                return;
            m10 = M10;
            m10.SetDigitalIn += new PSIElement.CommandReceived(m10_ResponseIn);
            m10.InitiateIn += new PSIElement.CommandReceived(m10_ResponseIn);
            m10.DeviceIOIn += new VALBEZA_M10Board.DeviceIOInDelegate(m10_DeviceIOIn);
        }

        public void SetB10(VALBEZA_B10Board B10)
        {
            // Same single-subscription rule as SetM10; the B10 IO is captured with the same
            // Collect/Collected handshake as the I404's.
            if (B10 == b10)
                return;
            b10 = B10;
            b10.InitiateIn += new PSIElement.CommandReceived(b10_ResponseIn);
            b10.DeviceIOIn += delegate(VALBEZA_B10Board.DeviceDataOut io)
            {
                if (Collectb10IO)
                {
                    b10IOState = io;
                    Collectb10IO = false;
                    b10IOCollected = true;
                }
            };
        }

        void I404_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
        {
            // Error code first, then the flag, so a waiter that sees ResponseIn already reads the
            // matching ResponseError.
            ResponseError = errorCode;
            ResponseIn = true;
        }

        /// <summary>
        /// Sends one I404 command and waits for its reply, as the M10 and B10 helpers do.
        /// </summary>
        bool I404Command(MethodInvoker send)
        {
            // Both must be cleared before sending; a stale ResponseIn left by an earlier reply
            // would end the wait at once.
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            send();
            // Polls every 10 ms for up to ten times VALBEZALoop.MasterTimeout milliseconds; a
            // reply after that deadline is not waited for, and the command counts as failed.
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10))
            {
                Thread.Sleep(10);
            }
            // True only when a reply arrived and carried ErrorCodes.None; a timeout and an error
            // reply both give false.
            return (ResponseIn && ResponseError == VALBEZABoard.ErrorCodes.None);
        }

        bool InitiateI404()
        {
            return I404Command(delegate { I404.Initiate(PSIMessagePriority.MEDIUM); });
        }

        bool SetI404Capacitor(byte capacitor)
        {
            // The Initiate is sent only if the setting was acknowledged, and both must succeed for
            // true.
            return I404Command(delegate { I404.SetCapacitor(capacitor, true, PSIMessagePriority.MEDIUM); }) && InitiateI404();
        }

        bool SetI404Period(float period)
        {
            // Same set-then-Initiate pattern as SetI404Capacitor.
            return I404Command(delegate { I404.SetIntegrationPeriod(period, true, PSIMessagePriority.MEDIUM); }) && InitiateI404();
        }

        /// <summary>
        /// The value reply fills I404.value, its capacitors marking it received, as on the I3200:
        /// the window asks for the value too, so its replies must not answer the commands'
        /// waits on ResponseIn.
        /// </summary>
        bool GetI404Value()
        {
            // A request is sent only while no value is held; if capacitor is already set, the wait
            // below is skipped and the method returns true without asking again.
            if (I404.value.capacitor == null)
                I404.GetValue(true, PSIMessagePriority.MEDIUM);
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            // Waits on the value's own capacitor field rather than ResponseIn, with the same
            // deadline as I404Command.
            while (I404.value.capacitor == null && HighResClock.TicksToMs(HighResClock.NowTicks) - T < VALBEZALoop.MasterTimeout * 10)
                Thread.Sleep(10);
            return I404.value.capacitor != null;
        }

        bool GetI404Voltage()
        {
            // On success the reading is already in I404BiasReadback, stored by the
            // GetExternalBiasIn handler before it set ResponseIn.
            return I404Command(delegate { I404.GetExternalBias(true, PSIMessagePriority.MEDIUM); });
        }

        /// <summary>
        /// The maximum needs the password first, as on the I3200.
        /// </summary>
        bool SetI404Voltage(bool max, short volts)
        {
            // With max set, the password goes first, and a refused or lost password stops before
            // any bias command; the plain voltage needs no password.
            if (max && !I404Command(delegate { I404.SetPassword(password, true, PSIMessagePriority.MEDIUM); }))
                return false;
            return I404Command(delegate
            {
                // max picks the external maximum message code, otherwise the external volts code;
                // volts is sent unchanged in both cases.
                I404.SetBias(max ? VALBEZA_I404Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE : VALBEZA_I404Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS,
                    volts, true, PSIMessagePriority.MEDIUM);
            });
        }

        /// <summary>
        /// Routes the Keithley to one channel (0 to 3) with M10 digital 0 to 2, the same
        /// patterns the pulse rate test uses; -1 disconnects it (digital 2 high, as at 0 A).
        /// </summary>
        bool RouteCurrent(int channel)
        {
            // Rows are channels 0 to 3, columns digital 0 to 2; for example, channel 1 sets
            // digital 0 low, 1 high and 2 low. Channels above 3 lie outside the table, so callers
            // pass only -1 to 3.
            bool[,] route = new bool[,] { { true, true, false }, { false, true, false }, { true, false, false }, { false, false, false } };
            if (channel < 0)
                return SetM10Digital(2, true);
            // The three writes go out in order and stop at the first failure, so a failure can
            // leave the route half set.
            return SetM10Digital(0, route[channel, 0]) && SetM10Digital(1, route[channel, 1]) && SetM10Digital(2, route[channel, 2]);
        }

        /// <summary>
        /// Mean and RMS of each channel's reading over a number of I404 IO samples.
        /// </summary>
        TestErrors SampleChannels(int count, double[] mean, double[] rms)
        {
            // Samples are kept per channel so each channel's statistics cover its own series; mean
            // and rms must hold at least CHANNEL_COUNT entries.
            double[,] samples = new double[VALBEZA_I404Board.CHANNEL_COUNT, count];
            for (int i = 0; i < count; i++)
            {
                // Cancel and comms failure return before any statistics are written, so mean and
                // rms keep whatever the caller put in them.
                if (_Cancel) return TestErrors.Cancelled;
                if (!CollectI404IOSample()) return TestErrors.CommsError;
                for (int ch = 0; ch < VALBEZA_I404Board.CHANNEL_COUNT; ch++)
                    samples[ch, i] = I404IOState.data[ch];
            }
            for (int ch = 0; ch < VALBEZA_I404Board.CHANNEL_COUNT; ch++)
            {
                double[] d = new double[count];
                for (int i = 0; i < count; i++)
                    d[i] = samples[ch, i];
                mean[ch] = new statistics(d).mean();
                rms[ch] = new statistics(d).rms();
            }
            return TestErrors.None;
        }

        /// <summary>
        /// M10 digital 3 drives the gate input active and inactive; the I404 must report each.
        /// </summary>
        TestErrors RunGatesTest()
        {
            InitializeGates();
            SetLED(GatesLED, Color.Yellow);
            bool success = true;
            // Row 0 drives the gate active and row 1 inactive; each row passes when the reported
            // gate bit equals the driven level, and an Initiate plus 100 ms precede each sample.
            for (int row = 0; row < 2; row++)
            {
                if (_Cancel) return TestErrors.Cancelled;
                bool active = row == 0;
                if (!SetM10Digital(3, active) || !InitiateI404()) return TestErrors.CommsError;
                Thread.Sleep(100);
                if (!CollectI404IOSample()) return TestErrors.CommsError;
                bool pass = I404IOState.digital.gate == active;
                success &= pass;
                SetResult(GatesDataGrid, row, 1, pass ? "PASS" : "FAIL", pass);
            }
            GatesPass = success;
            SetLED(GatesLED, success ? Color.Lime : Color.Red);
            return success ? TestErrors.None : TestErrors.TestFail;
        }

        /// <summary>
        /// Runs the board's calibration routine and checks each gain against the limits; a
        /// passing calibration is saved on the board.
        /// </summary>
        TestErrors RunCalibrationCheck()
        {
            InitializeCalibrationCheck();
            SetLED(CalibrationCheckLED, Color.Yellow);
            if (!I404Command(delegate { I404.Calibrate(true, true, PSIMessagePriority.MEDIUM); })) return TestErrors.CommsError;
            long T = HighResClock.TicksToMs(HighResClock.NowTicks);
            // After the acknowledgement, the Pending flag is polled for at most 60000 ms; the loop
            // ends at that limit whether or not Pending has cleared, and the gains are read either
            // way.
            while (I404.Pending && HighResClock.TicksToMs(HighResClock.NowTicks) - T < 60000)
                Thread.Sleep(10);
            if (!I404Command(delegate { I404.GetCalibration(0, true, PSIMessagePriority.MEDIUM); })) return TestErrors.CommsError;
            bool success = true;
            // Row is the channel and column is capacitor + 1, so capacitor 0's gain for channel 2
            // lands in row 2, column 1.
            for (int capacitor = 0; capacitor < VALBEZA_I404Board.CAPACITOR_COUNT; capacitor++)
            {
                for (int channel = 0; channel < VALBEZA_I404Board.CHANNEL_COUNT; channel++)
                {
                    double gain = I404.calibration.gain[capacitor, channel];
                    bool pass = gain >= CalibrationCheck_LowTolerance && gain <= CalibrationCheck_HighTolerance;
                    success &= pass;
                    SetResult(CalibrationDataGrid, channel, capacitor + 1, gain.ToString("F4"), pass);
                }
            }
            // Only a full pass is saved, password first and then SaveCalibration; a failing board
            // is not written and the test returns TestFail.
            if (success && !I404Command(delegate { I404.SetPassword(password, true, PSIMessagePriority.MEDIUM); })) return TestErrors.CommsError;
            if (success && !I404Command(delegate { I404.SaveCalibration(true, PSIMessagePriority.MEDIUM); })) return TestErrors.CommsError;
            CalibrationCheckPass = success;
            SetLED(CalibrationCheckLED, success ? Color.Lime : Color.Red);
            return success ? TestErrors.None : TestErrors.TestFail;
        }

        /// <summary>
        /// With the source disconnected, each channel's mean current must lie within the
        /// average tolerance of zero and its RMS below the noise tolerance, on both capacitors.
        /// </summary>
        TestErrors RunZeroCurrentNoise()
        {
            InitializeZeroCurrentNoise();
            SetLED(ZeroCurrentNoiseLED, Color.Yellow);
            // Disconnecting once before the loop keeps the source out of both capacitors'
            // readings.
            if (!RouteCurrent(-1)) return TestErrors.CommsError;
            bool success = true;
            DataGridView[] grids = { ZeroCurrentSmallCapDataGrid, ZeroCurrentLargeCapDataGrid };
            // Capacitor 0 fills the small cap grid and 1 the large cap grid; each gets period
            // 0.01, then 100 ms to settle before 50 samples are taken.
            for (byte capacitor = 0; capacitor < 2; capacitor++)
            {
                if (!SetI404Capacitor(capacitor) || !SetI404Period(0.01f)) return TestErrors.CommsError;
                Thread.Sleep(100);
                double[] mean = new double[VALBEZA_I404Board.CHANNEL_COUNT], rms = new double[VALBEZA_I404Board.CHANNEL_COUNT];
                TestErrors sampled = SampleChannels(50, mean, rms);
                if (sampled != TestErrors.None) return sampled;
                for (int ch = 0; ch < VALBEZA_I404Board.CHANNEL_COUNT; ch++)
                {
                    // Both checks are strict, so a mean exactly at the tolerance fails. With a
                    // tolerance of 1e-12, a mean of -5e-13 passes because its absolute value is
                    // compared.
                    bool meanPass = Math.Abs(mean[ch]) < ZeroCurrentAverage_Tolerance, rmsPass = rms[ch] < ZeroCurrentNoise_Tolerance;
                    success &= meanPass && rmsPass;
                    SetResult(grids[capacitor], ch, 1, mean[ch].ToString("E3"), meanPass);
                    SetResult(grids[capacitor], ch, 2, rms[ch].ToString("E3"), rmsPass);
                }
            }
            ZeroCurrentNoisePass = success;
            SetLED(ZeroCurrentNoiseLED, success ? Color.Lime : Color.Red);
            return success ? TestErrors.None : TestErrors.TestFail;
        }

        /// <summary>
        /// The Keithley sources the four currents of each capacitor's grid into each channel in
        /// turn; the mean reading must lie within a percentage of the source current.
        /// </summary>
        TestErrors RunExternalCalibration()
        {
            InitializeExternalCalibration();
            SetLED(ExternalCalibrationLED, Color.Yellow);
            // Currents in amperes: 100 nA, 900 nA, 1 nA and 9 nA for the small cap grid; 3.3 uA,
            // 29.7 uA, 33 nA and 297 nA for the large cap grid.
            float[][] currents = { new float[] { 100e-9f, 900e-9f, 1e-9f, 9e-9f }, new float[] { 3.3e-6f, 29.7e-6f, 33e-9f, 297e-9f } };
            DataGridView[] grids = { ExternalCalibrationSmallCapDataGrid, ExternalCalibrationLargeCapDataGrid };
            bool success = true;
            for (byte capacitor = 0; capacitor < 2; capacitor++)
            {
                // Failures inside the loops all go through KeithleyOff with their error, and its
                // result is returned.
                if (!SetI404Capacitor(capacitor) || !SetI404Period(0.01f)) return KeithleyOff(TestErrors.CommsError);
                for (int i = 0; i < 4; i++)
                {
                    // Mode, level and Run are sent again for each current before the channels are
                    // walked.
                    keithley.Mode = Keithley238.SourceModes.SourceCurrent_MeasureVoltage;
                    keithley.SourceLevel = currents[capacitor][i];
                    if (!keithley.Run()) return KeithleyOff(TestErrors.KeithleyError);
                    for (int ch = 0; ch < VALBEZA_I404Board.CHANNEL_COUNT; ch++)
                    {
                        // Each channel is routed in turn and the board re-initiated; all four
                        // channels are sampled, but only the routed channel's mean is judged.
                        if (!RouteCurrent(ch) || !InitiateI404()) return KeithleyOff(TestErrors.CommsError);
                        Thread.Sleep(100);
                        double[] mean = new double[VALBEZA_I404Board.CHANNEL_COUNT], rms = new double[VALBEZA_I404Board.CHANNEL_COUNT];
                        TestErrors sampled = SampleChannels(10, mean, rms);
                        if (sampled != TestErrors.None) return KeithleyOff(sampled);
                        // Signed percent error against the source: a reading of 102e-9 A for
                        // 100e-9 A gives 100 * 2e-9 / 100e-9 = 2.00.
                        double error = 100.0 * (mean[ch] - currents[capacitor][i]) / currents[capacitor][i];
                        bool pass = Math.Abs(error) < ExternalCalibration_PercentTolerance;
                        success &= pass;
                        // Row is i * 4 + ch, so each grid holds 16 rows in current order; the
                        // third current on channel 3 lands in row 11. The readback goes to column
                        // 2 and the error to column 3, both coloured by the same pass.
                        SetResult(grids[capacitor], i * 4 + ch, 2, mean[ch].ToString("E3"), pass);
                        SetResult(grids[capacitor], i * 4 + ch, 3, error.ToString("F2"), pass);
                    }
                }
            }
            // A failing Stop returns KeithleyError before the pass flag and LED are set.
            if (!keithley.Stop()) return TestErrors.KeithleyError;
            ExternalCalibrationPass = success;
            SetLED(ExternalCalibrationLED, success ? Color.Lime : Color.Red);
            return success ? TestErrors.None : TestErrors.TestFail;
        }

        void OnUI(MethodInvoker invoker)
        {
            // From the test thread the delegate runs synchronously on the UI thread; on the UI
            // thread it runs directly.
            if (InvokeRequired)
                Invoke(invoker);
            else
                invoker();
        }

        void SetLED(valbezaLED led, Color color)
        {
            OnUI(delegate
            {
                // Yellow marks a running test, lime a pass and red a fail; Value is set true so
                // the chosen colour shows.
                led.OnColor = color;
                led.Value = true;
            });
        }

        void SetResult(DataGridView grid, int row, int cell, string value, bool pass)
        {
            OnUI(delegate
            {
                // row and cell must already exist in the grid; the text and a lime or red
                // background are set together.
                grid.Rows[row].Cells[cell].Value = value;
                grid.Rows[row].Cells[cell].Style.BackColor = pass ? Color.Lime : Color.Red;
            });
        }

        void b10_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
        {
            // Same acknowledgement rule as I404_ResponseIn, for B10 replies.
            ResponseError = errorCode;
            ResponseIn = true;
        }

        protected override bool Start()
        {
            if (m10 == null || b10 == null || I404 == null)
            {
                MessageBox.Show(this, "M10 or B10 object not initialized.", "Error");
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
            // The setup tab turns green before InitializeTabs, which keeps index 0 and resets the
            // rest.
            TabColors[0] = Color.Lime;
            EnableControlButtons(false);
            InitializeTabs();
            // _Cancel is cleared before the thread starts so an earlier cancel does not end the
            // new run at once, and the limits are reread so edits to the ini file apply.
            _Cancel = false;
            UpdateParameters();
            // Start returns as soon as the worker thread is running; the run itself reports
            // through the tabs.
            new Thread(Test).Start();
            return true;
        }

        void ProcessTest(int test)
        {
            // The tab turns yellow and is shown on the UI thread before RunTest. A plain fail
            // colours it red and lets the run continue; any other error is handled and sets
            // _Cancel, which ends Test's loop after this test.
            TabColors[test] = Color.Yellow;
            TesterTabControl.Invoke(new ChangeTabDelegate(ChangeTab), test);
            TestErrors result = RunTest(test);
            if (result == TestErrors.None)
                TabColors[test] = Color.Lime;
            else if (result == TestErrors.TestFail)
                TabColors[test] = Color.Red;
            else
            {
                HandleTestErrors(result);
                _Cancel = true;
            }
        }

        void Test()
        {
            testRunning = true;
            // _Cancel is checked before each test, so a cancel from the user or from ProcessTest
            // stops the run before the next index.
            for (int i = 1; i < 7 && !_Cancel; i++)
                ProcessTest(i);
            TesterTabControl.Invoke(new ChangeTabDelegate(ChangeTab), 0);
            EnableControlButtons(true);
            // File is enabled only after a run that was not cancelled.
            Invoke((MethodInvoker)delegate
            {
                if (!_Cancel)
                    FileButton.Enabled = true;
            });
            testRunning = false;
        }

        protected override bool Reset()
        {
            InitializeSetup();
            TabColors[0] = SystemColors.Control;
            InitializeTabs();
            // Disabling File keeps a report from being written after the results are cleared.
            OnUI(delegate { FileButton.Enabled = false; });
            return true;
        }

        protected override bool File()
        {
            // A second call while a save is running returns false at once.
            if (SaveInProcess)
                return false;
            SaveInProcess = true;
            UpdateParameters();
            // The report and the data file are both attempted, each with its own error box; the
            // result is true only when both succeed.
            bool report = SaveReport();
            bool data = SaveDataFile();
            SaveInProcess = false;
            return report && data;
        }

        /// <summary>
        /// Same order as Results(). The names feed the CSV header in lower case with _result, such
        /// as gates_result, and the template placeholders, such as PUT_GATES_RESULT.
        /// </summary>
        string[] ResultNames = { "GATES", "CALIBRATIONCHECK", "ZEROCURRENTNOISE", "EXTERNALCALIBRATION", "PULSERATE", "HIGHVOLTAGE" };

        bool[] Results()
        {
            return new bool[] { GatesPass, CalibrationCheckPass, ZeroCurrentNoisePass, ExternalCalibrationPass, PulseRatePass, HighVoltagePass };
        }

        /// <summary>
        /// Appends the setup fields and each test's result to the CSV file (the high voltage
        /// result only when that test ran); with includeDataHeaders a header line goes first.
        /// </summary>
        bool SaveDataFile()
        {
            try
            {
                string header = "tester,device_type,serial_number,date,time";
                string data = TesterInput.Text + "," + DeviceTypeInput.Text + "," + SerialNumberInput.Text + "," + DateInput.Text + "," + TimeInput.Text;
                bool[] results = Results();
                // Without high voltage the loop stops at five, so the header ends with
                // pulserate_result and the HV verdict is left out.
                for (int i = 0; i < (runHV ? 6 : 5); i++)
                {
                    header += "," + ResultNames[i].ToLower() + "_result";
                    data += "," + (results[i] ? "PASS" : "FAIL");
                }
                // The file is opened for append, so each save adds one data line, plus a header
                // line every time includeDataHeaders is set.
                StreamWriter dataFile = new StreamWriter(dataFilePath, true);
                if (includeDataHeaders)
                    dataFile.Write(header + "\r\n");
                dataFile.Write(data + "\r\n");
                dataFile.Close();
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Could not save data file.", "Error");
                return false;
            }
        }

        /// <summary>
        /// Fills ReportTemplates/I404ReportTemplate[_NOHV].html as the I3200 tester fills its
        /// template: the grids are saved as image001.gif to image009.gif in the report's images
        /// folder and the placeholders take the setup fields, versions and results.
        /// </summary>
        bool SaveReport()
        {
            try
            {
                // The name joins the serial number and the date text with spaces and slashes
                // removed; it names the images folder, the image paths in the HTML and the report
                // file.
                string FileName = "I404_" + SerialNumberInput.Text + "_" + DateInput.Text.Replace(" ", "").Replace("/", "");
                string imagesFileDirectory = reportFileFolder + "\\" + FileName + "_images";
                // Only the path given to CreateDirectory has its separators swapped for the
                // platform's; the other paths keep backslashes.
                Directory.CreateDirectory(imagesFileDirectory.Replace('\\', Path.DirectorySeparatorChar));
                DataGridView[] grids = { GatesDataGrid, CalibrationDataGrid, ZeroCurrentSmallCapDataGrid, ZeroCurrentLargeCapDataGrid, ExternalCalibrationSmallCapDataGrid,
                    ExternalCalibrationLargeCapDataGrid, PulseRateSmallCapDataGrid, PulseRateLargeCapDataGrid, HighVoltageDataGrid };
                // Grid i is saved as image00(i+1).gif, giving image001 to image009; without high
                // voltage the last grid is skipped, so image009 is not written.
                for (int i = 0; i < (runHV ? grids.Length : grids.Length - 1); i++)
                    FormPrint.Save(grids[i], ImageFormat.Gif, imagesFileDirectory + "\\image00" + (i + 1) + ".gif");
                // The logo copy overwrites any earlier one, and the template's logo and _files
                // references are rewritten below to point into this folder.
                System.IO.File.Copy(Application.StartupPath + "\\ReportTemplates\\ptclogo.gif", imagesFileDirectory + "\\ptclogo.gif", true);
                // With high voltage off, the _NOHV template is used.
                string contents = System.IO.File.ReadAllText(Application.StartupPath + "\\ReportTemplates\\I404ReportTemplate" + (runHV ? "" : "_NOHV") + ".html");
                contents = contents.Replace("ptclogo.gif", FileName + "_images/ptclogo.gif");
                contents = contents.Replace("<title>I404 Test Report</title>", "<title>I404 Test Report - serial number: " + SerialNumberInput.Text + "</title>");
                contents = contents.Replace("I404ReportTemplate_files", FileName + "_images");
                contents = contents.Replace("PUT_SERIAL", SerialNumberInput.Text);
                contents = contents.Replace("PUT_DATE", DateInput.Text + " " + TimeInput.Text);
                contents = contents.Replace("PUT_HARDWARE_VERSION", I404.HardwareVersion);
                contents = contents.Replace("PUT_FPGA_VERSION", I404.FPGAVersion);
                contents = contents.Replace("PUT_DEVICE_VERSION", I404.DeviceVersion);
                contents = contents.Replace("PUT_DIAGNOSTIC_VERSION", PSILib.DiagnosticVersion);
                contents = contents.Replace("PUT_TEST_ENGINEER", TesterInput.Text);
                bool[] results = Results();
                // All six result placeholders are replaced in either template; a placeholder the
                // template lacks leaves the text unchanged.
                for (int i = 0; i < ResultNames.Length; i++)
                    contents = contents.Replace("PUT_" + ResultNames[i] + "_RESULT", results[i] ? "PASS" : "FAIL");
                System.IO.File.WriteAllText(reportFileFolder + "\\" + FileName + ".html", contents);
                MessageBox.Show(this, "Files written successfully.", "Success");
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Could not save report.", "Error");
                return false;
            }
        }
    }
}
