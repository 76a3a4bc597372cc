/*
 * A Windows Forms test panel for an F100 board, with a companion M10 board. It loads limits from
 * testparameters.ini, subscribes to both boards' response events, runs tabs 1 to 5 in order on a
 * background thread, and saves a CSV data row and an HTML report. Every board command uses the
 * same handshake: clear ResponseIn and ResponseError, send the request, then poll until a handler
 * sets ResponseIn or MasterTimeout*10 ms pass. Both boards' handlers write that same pair of
 * fields, so only one command may be outstanding at a time.
 */
namespace PrivoVan
{
    using GrayIris.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class VALBEZA_F100BoardTester : VALBEZABoardTester
    {
        /// <summary>
        /// Stays true until the first DeviceValue reply arrives. That reply decides, once, whether
        /// HighVoltageSet is shown.
        /// </summary>
        private bool detectHV = true;
        /// <summary>
        /// The pass flags are read only by SaveReport in this code. Each test prints FAIL in the
        /// report unless its flag is true.
        /// </summary>
        private bool ExternalCalibrationPass = false;
        /// <summary>
        /// Written only by F100_ExternalBiasIn, and only when the reply carries no error code, so a
        /// failed read leaves the previous value in place.
        /// </summary>
        private float F100BiasReadback = 0f;
        private VALBEZA_F100Board F100 = null;
        private bool HighVoltagePass = false;
        private bool IOPass = false;
        private int individualTestIndex = 0;
        private bool InternalCalibrationPass = false;
        /// <summary>
        /// Created only when testparameters.ini exists, with the same arguments in the constructor
        /// and in SetM10.
        /// </summary>
        private Keithley238 keithley = null;
        /// <summary>
        /// The Collect flags arm a one-shot capture. A DeviceIOIn handler stores the next packet
        /// only while its Collect flag is set, then clears that flag and sets the matching
        /// Collected flag. The F100 capture starts armed and the M10 capture starts disarmed.
        /// </summary>
        private bool Collectm10IO = false;
        private bool m10IOCollected = false;
        private bool CollectF100IO = true;
        private bool F100IOCollected = false;
        private VALBEZA_M10Board m10 = null;
        /// <summary>
        /// Shared handshake state for every command helper and every response handler on both
        /// boards. A helper resets both fields before sending, so a stale reply cannot satisfy a
        /// new wait.
        /// </summary>
        private bool ResponseIn = false;
        private VALBEZABoard.ErrorCodes ResponseError = VALBEZABoard.ErrorCodes.None;
        /// <summary>
        /// When true, the data file and the report include the high-voltage section and use the
        /// template with high voltage.
        /// </summary>
        private bool runHV = false;
        /// <summary>
        /// Prevents File from starting a second save while one is already running.
        /// </summary>
        private bool SaveInProcess = false;
        /// <summary>
        /// Set for the duration of the Test thread; Start refuses to begin while it is true.
        /// </summary>
        private bool testRunning = false;
        private bool ZeroNoisePass = false;

        /// <summary>
        /// The form is usable only when testparameters.ini sits beside the executable; otherwise
        /// the whole control is disabled. Setup fields and tabs are reset before the limits are
        /// loaded.
        /// </summary>
        public VALBEZA_F100BoardTester()
        {
            this.InitializeComponent();
            if (System.IO.File.Exists(Application.StartupPath + @"\testparameters.ini"))
            {
                keithley = new Keithley238(0, 16);
                InitializeSetup();
                InitializeTabs();
                UpdateParameters();
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Called from the constructor, SetM10, Start and File, so limits and output paths are
        /// re-read before each test run and each save.
        /// </summary>
        private void UpdateParameters()
        {
            try
            {
                // All limits come from the [F100] section of the INI, the password from [Board]. A missing or non-numeric
                // entry throws, and every later setting is then left at its previous value. The
                // error is reported but not treated as fatal.
                IniFile iniFile = new IniFile(Application.StartupPath + "\\testparameters.ini");
                dataFilePath = iniFile.IniReadValue("F100", "dataFilePath");
                reportFileFolder = iniFile.IniReadValue("F100", "reportFileFolder");
                includeDataHeaders = Convert.ToBoolean(iniFile.IniReadValue("F100", "includeDataHeaders"));
                InternalCalibration_GainLow = Convert.ToDouble(iniFile.IniReadValue("F100", "InternalCalibration_GainLow"));
                InternalCalibration_GainHigh = Convert.ToDouble(iniFile.IniReadValue("F100", "InternalCalibration_GainHigh"));
                InternalCalibration_OffsetPct = Convert.ToDouble(iniFile.IniReadValue("F100", "InternalCalibration_OffsetPct"));
                ExternalCalibration_PctFullScale = Convert.ToDouble(iniFile.IniReadValue("F100", "ExternalCalibration_PctFullScale"));
                ZeroNoise_MeanPctFullScale = Convert.ToDouble(iniFile.IniReadValue("F100", "ZeroNoise_MeanPctFullScale"));
                ZeroNoise_RMSPctFullScale = Convert.ToDouble(iniFile.IniReadValue("F100", "ZeroNoise_RMSPctFullScale"));
                HV_Internal_FullScaleTolerance = Convert.ToDouble(iniFile.IniReadValue("F100", "HV_Internal_FullScaleTolerance"));
                HV_Internal_CommandTolerance = Convert.ToDouble(iniFile.IniReadValue("F100", "HV_Internal_CommandTolerance"));
                HV_External_FullScaleTolerance = Convert.ToDouble(iniFile.IniReadValue("F100", "HV_External_FullScaleTolerance"));
                HV_External_CommandTolerance = Convert.ToDouble(iniFile.IniReadValue("F100", "HV_External_CommandTolerance"));
                ExternalCalibration_KeithleyOutputPercentageFullScale = Convert.ToDouble(iniFile.IniReadValue("F100", "ExternalCalibration_KeithleyOutputPercentageFullScale"));
                // Convert.ToUInt16 also throws for a value outside 0 to 65535. That exception
                // falls into the same catch.
                password = Convert.ToUInt16(iniFile.IniReadValue("Board", "password"));
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("testparameters.ini file error."), false);
            }
        }

        /// <summary>
        /// Resets every test tab's LED and grid, then rebuilds TabColors with seven entries. Index
        /// 0, the setup tab, keeps its current color and indexes 1 to 6 return to the default.
        /// TabColors must already exist, because its element 0 is read before it is replaced.
        /// Refresh repaints the tab headers with the new colors.
        /// </summary>
        private void InitializeTabs()
        {
            InitializeIO();
            InitializeInternalCalibration();
            InitializeExternalCalibration();
            InitializeZeroNoise();
            InitializeHighVoltage();
            TabColors = new Color[] { TabColors[0], 
                                      SystemColors.Control, 
                                      SystemColors.Control, 
                                      SystemColors.Control, 
                                      SystemColors.Control,
                                      SystemColors.Control,
                                      SystemColors.Control };
            TesterTabControl.Refresh();
        }
        /// <summary>
        /// Stores the M10 and subscribes its events before the ini check, so the handlers are
        /// attached even if the form then ends up disabled. It repeats the constructor's
        /// initialization.
        /// </summary>
        public void SetM10(VALBEZA_M10Board M10)
        {
            this.m10 = M10;
            this.HookM10Events();
            if (System.IO.File.Exists(Application.StartupPath + @"\testparameters.ini"))
            {
                keithley = new Keithley238(0, 16);
                InitializeSetup();
                InitializeTabs();
                UpdateParameters();
                this.Enabled = true;
            }
            else
            {
                this.Enabled = false;
            }
        }

        /// <summary>
        /// Only stores the board and subscribes its events. It must be called before any helper
        /// runs, because every helper dereferences F100.
        /// </summary>
        public void SetF100(VALBEZA_F100Board F100)
        {
            this.F100 = F100;
            this.HookF100Events();
        }

        /// <summary>
        /// Every M10 acknowledgement except DeviceIOIn goes to m10_ResponseIn. That handler shares
        /// ResponseIn with the F100 handlers.
        /// </summary>
        private void HookM10Events()
        {
            m10.SetDigitalIn += new PSIElement.CommandReceived(m10_ResponseIn);
            m10.SetAnalogIn += new PSIElement.CommandReceived(m10_ResponseIn);
            m10.SetRangeIn += new PSIElement.CommandReceived(m10_ResponseIn);
            m10.CalibrateIn += new PSIElement.CommandReceived(m10_ResponseIn);
            m10.DeviceIOIn += new VALBEZA_M10Board.DeviceIOInDelegate(m10_DeviceIOIn);
            m10.InitiateIn += new PSIElement.CommandReceived(m10_ResponseIn);
        }

        /// <summary>
        /// Plain acknowledgements go to F100_ResponseIn. The value, calibration and external-bias
        /// replies have their own handlers, and those handlers also complete the handshake.
        /// </summary>
        private void HookF100Events()
        {
            F100.InitiateIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.DeviceIOIn += new VALBEZA_F100Board.DeviceIOInDelegate(F100_DeviceIOIn);
            F100.ActuateRelayIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.SetExternalBiasIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.SetExternalBiasMaxIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.SetPasswordIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.CalibrateIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.SetPeriodIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.SetRangeIn += new PSIElement.CommandReceived(F100_ResponseIn);
            F100.DeviceCalibrationIn += new VALBEZA_F100Board.GetCalibrationDelegate(F100_DeviceCalibrationIn);
            F100.DeviceValueIn += new VALBEZA_F100Board.GetValueDelegate(F100_DeviceValueIn);
            F100.ExternalBiasIn += new VALBEZA_F100Board.DataIn(F100_ExternalBiasIn);
        }

        /// <summary>
        /// Only while detectHV is true does this show HighVoltageSet, and only when maxExternalHV
        /// is above 1000. For example, 1200 shows the control and 1000 hides it. Invoke runs the
        /// change on the UI thread and blocks until it finishes, so the change is done before
        /// ResponseIn releases the waiting caller.
        /// </summary>
        private void F100_DeviceValueIn(VALBEZA_F100Board.DeviceValue value)
        {
            MethodInvoker highVoltageSet = null;
            if (detectHV)
            {
                if (highVoltageSet == null)
                    highVoltageSet = new MethodInvoker(() => HighVoltageSet.Visible = value.maxExternalHV > 1000);
                Invoke(highVoltageSet);
                detectHV = false;
            }
            ResponseIn = true;
        }

        /// <summary>
        /// The calibration payload is not kept here; the reply only completes the handshake.
        /// </summary>
        private void F100_DeviceCalibrationIn(VALBEZA_F100Board.DeviceCalibration calibration)
        {
            ResponseIn = true;
        }

        /// <summary>
        /// A failed read still sets ResponseIn, so the waiting helper returns false at once instead
        /// of timing out.
        /// </summary>
        private void F100_ExternalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None)
            {
                F100BiasReadback = data;
            }
            ResponseError = errorCode;
            ResponseIn = true;
        }

        /// <summary>
        /// Keeps only the first packet received after CollectF100IO was set; later packets are
        /// ignored until the flag is armed again.
        /// </summary>
        private void F100_DeviceIOIn(VALBEZA_F100Board.DeviceDataOut io)
        {
            if (CollectF100IO)
            {
                F100IOState = io;
                CollectF100IO = false;
                F100IOCollected = true;
            }
        }

        private void F100_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
        {
            ResponseError = errorCode;
            ResponseIn = true;
        }

        /// <summary>
        /// Sends a value request and polls every 10 ms. The wait lasts until a reply sets
        /// ResponseIn or MasterTimeout*10 ms pass; with MasterTimeout at 50 that is 500 ms. It
        /// returns false on a timeout or on any error code. The reply itself reaches
        /// F100_DeviceValueIn.
        /// </summary>
        private bool GetF100Value()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.GetValue(true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// Same handshake as GetF100Value, with an Initiate request that F100_ResponseIn
        /// acknowledges.
        /// </summary>
        private bool InitiateF100()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.Initiate(PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }
        
        /// <summary>
        /// Same handshake, with a SetPeriod request that F100_ResponseIn acknowledges.
        /// </summary>
        private bool SetF100Period(float period)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.SetPeriod(period, true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }
        
        /// <summary>
        /// Same handshake, with a SetRange request that F100_ResponseIn acknowledges.
        /// </summary>
        private bool SetF100Range(byte range)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.SetRange(range, true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// Setting the maximum voltage first unlocks the board with SetF100Password, which runs its
        /// own complete handshake. A plain volts setting skips that step. On an error reply the
        /// method then waits, with no time limit, until F100.Pending is false. A timeout leaves
        /// ResponseError at None, so it skips that wait and returns false.
        /// </summary>
        private bool SetF100Voltage(bool max, short volts)
        {
            if (max)
            {
                if (!SetF100Password())
                {
                    return false;
                }
            }
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            if (max)
            {
                F100.SetBias(VALBEZA_F100Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE, volts, true, PSIMessagePriority.MEDIUM);
            }
            else
            {
                F100.SetBias(VALBEZA_F100Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, volts, true, PSIMessagePriority.MEDIUM);
            }
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            if (ResponseError != VALBEZABoard.ErrorCodes.None)
            {
                while (F100.Pending)
                {
                    Thread.Sleep(1);
                }
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// Runs two handshakes in sequence, password first and then SaveCalibration, each polling
        /// every 1 ms. It stops at the first step that times out or returns an error. Once both
        /// succeed, the final expression is true.
        /// </summary>
        private bool SaveF100Calibration()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.SetPassword(password, true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(1);
            }
            if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
            {
                return false;
            }
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.SaveCalibration(true, PSIMessagePriority.MEDIUM);
            time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(1);
            }
            if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
            {
                return false;
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }
                
        /// <summary>
        /// The Calibrate acknowledgement must arrive first. The method then sleeps a fixed 3 s and
        /// waits up to 20 s more for F100.Pending to clear; the outcome of that wait is not
        /// checked. Last, it reads back calibration 0. Only that readback decides the result, so
        /// the longest run is two handshake timeouts plus 23 s.
        /// </summary>
        private bool GetF100Calibration()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.Calibrate(true, true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(1);
            }
            if (!ResponseIn || ResponseError != VALBEZABoard.ErrorCodes.None)
            {
                return false;
            }
            Thread.Sleep(3000);
            time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (F100.Pending && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < 20000))
            {
                Thread.Sleep(1);
            }
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
            time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(1);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// The measured bias arrives through F100_ExternalBiasIn into F100BiasReadback. Callers
        /// should read that field only after this method returns true.
        /// </summary>
        private bool GetF100Voltage()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.GetExternalBias(true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// Sends the password loaded from the [Board] section of the ini.
        /// </summary>
        private bool SetF100Password()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.SetPassword(password, true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }
        
        /// <summary>
        /// Same handshake, with an ActuateRelay request that F100_ResponseIn acknowledges.
        /// </summary>
        private bool ActuateF100Relay(bool state)
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            F100.ActuateRelay(state, true, PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// Sets TabColors[0] back to the default before InitializeTabs copies it, so the setup tab
        /// also loses its color. The File button stays disabled until a later run finishes without
        /// cancelling.
        /// </summary>
        protected override bool Reset()
        {
            InitializeSetup();
            TabColors[0] = SystemColors.Control;
            InitializeTabs();
            Invoke((MethodInvoker)delegate
            {
                FileButton.Enabled = false;
            });
            return true;
        }

        /// <summary>
        /// The ini is re-read first so that the latest paths are used. Both saves are always
        /// attempted, report first, and SaveInProcess is cleared before the result is returned.
        /// Each save catches its own exceptions, so the flag cannot stay set because of them.
        /// </summary>
        protected override bool File()
        {
            // File Operation //////////////////////////////////////////////////
            if (SaveInProcess)
            {
                return false;
            }
            SaveInProcess = true;
            UpdateParameters();
            bool report = SaveReport();
            bool dataFile = SaveDataFile();
            SaveInProcess = false;
            if (!report || !dataFile)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends one CSV line to dataFilePath, creating the file if it is missing. When
        /// includeDataHeaders is true, a header line is written before every row, not only once per
        /// file. Each section string ends in a comma, and TrimEnd removes the trailing commas; for
        /// example, "a,b," becomes "a,b".
        /// </summary>
        private bool SaveDataFile()
        {
            try
            {
                setupHeaderString = "tester,device_type,serial_number,date,time,max_high_voltage,";
                setupDataString = TesterInput.Text + "," +
                                    DeviceTypeInput.Text + "," +
                                        SerialNumberInput.Text + "," +
                                            DateInput.Text + "," +
                                                TimeInput.Text + "," +
                                                    F100.value.maxExternalHV + ",";
                string header = setupHeaderString + IOHeaderString + InternalCalibrationHeaderString + ExternalCalibrationHeaderString + ZeroNoiseHeaderString;
                string data = setupDataString + IODataString + InternalCalibrationDataString + ExternalCalibrationDataString + ZeroNoiseDataString;
                if (runHV)
                {
                    header += HighVoltageHeaderString;
                    data += HighVoltageDataString;
                }
                header = header.TrimEnd(new char[] { ',' });
                data = data.TrimEnd(new char[] { ',' });

                StreamWriter dataFile = new StreamWriter(dataFilePath, true);
                if (includeDataHeaders) dataFile.Write(header + "\r\n");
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
        /// Builds the base name from "F100_", the serial number and the date with its spaces and
        /// slashes removed. It saves each grid as a GIF into &lt;base&gt;_images under
        /// reportFileFolder, then fills in a copy of the HTML template. The image links are
        /// relative, so the HTML file and its images folder must stay side by side.
        /// </summary>
        private bool SaveReport()
        {
            try
            {
                string path = @"F100_" + SerialNumberInput.Text + "_" + DateInput.Text.Replace(" ", "").Replace("/", "");
                ReportSave.FileName = path + ".html";
                string dir = reportFileFolder + "\\" + path + "_images";
                string filename = path + ".html";
                // CreateDirectory also succeeds when the folder already exists, so images from an
                // earlier save with the same name are overwritten.
                Directory.CreateDirectory(dir.Replace('\\', Path.DirectorySeparatorChar));

                FormPrint.Save(IODataGrid, ImageFormat.Gif, dir + "\\IODataGrid.gif");
                FormPrint.Save(this.InternalCalibrationGainDataGrid, ImageFormat.Gif, dir + "\\InternalCalibrationGainDataGrid.gif");
                FormPrint.Save(this.InternalCalibrationOffset1DataGrid, ImageFormat.Gif, dir + "\\InternalCalibrationOffset1DataGrid.gif");
                FormPrint.Save(this.InternalCalibrationOffset2DataGrid, ImageFormat.Gif, dir + "\\InternalCalibrationOffset2DataGrid.gif");
                FormPrint.Save(this.ExternalCalibrationDataGrid1, ImageFormat.Gif, dir + "\\ExternalCalibrationDataGrid1.gif");
                FormPrint.Save(this.ExternalCalibrationDataGrid2, ImageFormat.Gif, dir + "\\ExternalCalibrationDataGrid2.gif");
                FormPrint.Save(this.ZeroNoiseDataGrid1, ImageFormat.Gif, dir + "\\ZeroNoiseDataGrid1.gif");
                FormPrint.Save(this.ZeroNoiseDataGrid2, ImageFormat.Gif, dir + "\\ZeroNoiseDataGrid2.gif");
                if (runHV)
                {
                    FormPrint.Save(this.HighVoltageDataGrid, ImageFormat.Gif, dir + "\\HighVoltageDataGrid.gif");
                }
                
                // File.Copy overwrites the logo if it is already in the folder, so saving twice
                // with the same serial and date replaces it.
                System.IO.File.Copy(Application.StartupPath + @"\ReportTemplates\ptclogo.gif", dir + "\\ptclogo.gif", true);
                StreamReader file;
                if (runHV)
                {
                    file = new StreamReader(Application.StartupPath + @"\ReportTemplates\F100ReportTemplate.html");
                }
                else
                {
                    file = new StreamReader(Application.StartupPath + @"\ReportTemplates\F100ReportTemplate_NOHV.html");
                }
                string contents = file.ReadToEnd();
                file.Close();
                // The logo link is rewritten before the template's own folder name is replaced.
                // The template's image00N names map in order to the grids saved above; image009 is
                // mapped only in the high-voltage template.
                contents = contents.Replace("ptclogo.gif", path + @"_images/ptclogo.gif");
                contents = contents.Replace(@"<title>F100 Test Report</title>", @"<title>F100 Test Report - serial number: " + SerialNumberInput.Text + "</title>");
                contents = contents.Replace("F100ReportTemplate_files", path + "_images");
                contents = contents.Replace("image001.gif", "IODataGrid.gif");
                contents = contents.Replace("image002.gif", "InternalCalibrationGainDataGrid.gif");
                contents = contents.Replace("image003.gif", "InternalCalibrationOffset1DataGrid.gif");
                contents = contents.Replace("image004.gif", "InternalCalibrationOffset2DataGrid.gif");
                contents = contents.Replace("image005.gif", "ExternalCalibrationDataGrid1.gif");
                contents = contents.Replace("image006.gif", "ExternalCalibrationDataGrid2.gif");
                contents = contents.Replace("image007.gif", "ZeroNoiseDataGrid1.gif");
                contents = contents.Replace("image008.gif", "ZeroNoiseDataGrid2.gif");
                if (runHV)
                {
                    contents = contents.Replace("image009.gif", "HighVoltageDataGrid.gif");
                }
                contents = contents.Replace("PUT_SERIAL", SerialNumberInput.Text);
                contents = contents.Replace("PUT_DATE", DateInput.Text + " " + TimeInput.Text);
                contents = contents.Replace("PUT_HARDWARE_VERSION", F100.HardwareVersion);
                contents = contents.Replace("PUT_FPGA_VERSION", F100.FPGAVersion);
                contents = contents.Replace("PUT_DEVICE_VERSION", F100.DeviceVersion);
                contents = contents.Replace("PUT_DIAGNOSTIC_VERSION", PSILib.DiagnosticVersion);
                contents = contents.Replace("PUT_TEST_ENGINEER", TesterInput.Text);
                string pass = "PASS";
                string fail = "FAIL";
                string result = fail;
                if (IOPass)
                {
                    result = pass;
                }
                contents = contents.Replace("PUT_IO_RESULT", result);
                result = fail;
                if (InternalCalibrationPass)
                {
                    result = pass;
                }
                contents = contents.Replace("PUT_INTERNALCALIBRATION_RESULT", result);
                result = fail;
                if (ExternalCalibrationPass)
                {
                    result = pass;
                }
                contents = contents.Replace("PUT_EXTERNALCALIBRATION_RESULT", result);
                result = fail;
                if (ZeroNoisePass)
                {
                    result = pass;
                }
                contents = contents.Replace("PUT_ZERONOISE_RESULT", result);
                if (runHV)
                {
                    result = fail;
                    if (HighVoltagePass)
                    {
                        result = pass;
                    }
                    contents = contents.Replace("PUT_HIGHVOLTAGE_RESULT", result);
                }
                StreamWriter reportFile = new StreamWriter(reportFileFolder + "\\" + filename);
                reportFile.Write(contents);
                reportFile.Close();
                // This message appears before File writes the data file, so it can be shown even
                // when the data file later fails.
                MessageBox.Show(this, "Files written successfully.", "Success");
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Could not save report.", "Error");
                return false;
            }
        }

        /// <summary>
        /// Whenever the control buttons are toggled, HighVoltageSet is made visible, whatever the
        /// first DeviceValue decided. Start and Test both call this method.
        /// </summary>
        protected override void EnableControlButtons(bool enable)
        {
            base.EnableControlButtons(enable);
            Invoke((MethodInvoker)delegate
            {
                HighVoltageSet.Visible = true;
            });
        }

        /// <summary>
        /// Only the M10 reference is checked here. The steps are: color the setup tab, lock the
        /// buttons, and reset the tabs, which keeps the new color at index 0. Then clear _Cancel,
        /// reload the limits and start Test on a new thread. The method returns true as soon as
        /// that thread starts.
        /// </summary>
        protected override bool Start()
        {
            // Start Operation ////////////////////////////////////////////////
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
            TabColors[0] = Color.Lime;
            EnableControlButtons(false);
            InitializeTabs();
            _Cancel = false;
            UpdateParameters();
            new Thread(Test).Start();
            return true;
        }

        /// <summary>
        /// The tab is yellow while its test runs. A pass turns it lime and TestFail turns it red.
        /// Any other result is passed to HandleTestErrors and sets _Cancel, which leaves the tab
        /// yellow and stops the remaining tests.
        /// </summary>
        private void ProcessTest(int test)
        {
            TabColors[test] = Color.Yellow;
            TesterTabControl.Invoke(new ChangeTabDelegate(ChangeTab), new object[] { test });
            TestErrors result = RunTest(test);
            switch (result)
            {
                case TestErrors.TestFail:
                    TabColors[test] = Color.Red;
                    break;

                case TestErrors.None:
                    TabColors[test] = Color.Lime;
                    break;

                default:
                    HandleTestErrors(result);
                    _Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Runs tests 1 through 5 in order, with a 2 s pause after each one that completes,
        /// including the last. A failing test still lets the loop continue, so the File button is
        /// held back only by a cancel, not by a red tab. testRunning is cleared only after the UI
        /// has been restored.
        /// </summary>
        private void Test()
        {
            testRunning = true;
            for (int i = 1; i < 6; i++)
            {
                ProcessTest(i);
                if (_Cancel)
                {
                    break;
                }
                Thread.Sleep(2000);
            }

            TesterTabControl.Invoke(new ChangeTabDelegate(ChangeTab), new object[] { 0 });
            EnableControlButtons(true);
            Invoke((MethodInvoker)delegate
            {
                if (!_Cancel)
                {
                    FileButton.Enabled = true;
                }
            });
            testRunning = false;
        }
        
        /// <summary>
        /// Same handshake as the F100 helpers, but sent to the M10. Its acknowledgement arrives
        /// through m10_ResponseIn.
        /// </summary>
        private bool InitiateM10()
        {
            ResponseIn = false;
            ResponseError = VALBEZABoard.ErrorCodes.None;
            m10.Initiate(PSIMessagePriority.MEDIUM);
            long time = HighResClock.TicksToMs(HighResClock.NowTicks);
            while (!ResponseIn && (HighResClock.TicksToMs(HighResClock.NowTicks) - time < (VALBEZALoop.MasterTimeout * 10)))
            {
                Thread.Sleep(10);
            }
            return (ResponseIn && (ResponseError == VALBEZABoard.ErrorCodes.None));
        }

        /// <summary>
        /// One-shot capture: stores the packet in m10IOState only when Collectm10IO is armed, then
        /// disarms it and sets m10IOCollected.
        /// </summary>
        private void m10_DeviceIOIn(VALBEZA_M10Board.DeviceDataOut io)
        {
            if (Collectm10IO == true)
            {
                m10IOState = io;
                Collectm10IO = false;
                m10IOCollected = true;
            }
        }

        /// <summary>
        /// Writes the same shared fields as F100_ResponseIn, which is why an M10 command and an
        /// F100 command cannot be outstanding together.
        /// </summary>
        private void m10_ResponseIn(VALBEZABoard.ErrorCodes errorCode)
        {
            ResponseError = errorCode;
            ResponseIn = true;
        }

        /// <summary>
        /// The field changes always run on the UI thread: the worker thread (through Reset) uses a
        /// blocking Invoke, and the UI thread calls the delegate directly. The date comes from the
        /// local clock in short format, and the time field holds a dashed placeholder.
        /// </summary>
        private void InitializeSetup()
        {
            MethodInvoker onSetup = delegate
            {
                TesterInput.Text = "";
                DeviceTypeInput.Text = "F100";
                SerialNumberInput.Text = "";
                DateInput.Text = DateTime.Now.ToShortDateString();
                TimeInput.Text = "  -----";
            };

            if (InvokeRequired)
            {
                Invoke(onSetup);
            }
            else
            {
                onSetup(); // execute synchronously
            }
        }

        /// <summary>
        /// Sets up one gain row and offset rows for 16 ranges, split across two grids with eight
        /// rows each.
        /// </summary>
        private void InitializeInternalCalibration()
        {
            MethodInvoker onInternalCalibration = delegate
            {
                InternalCalibrationLED.Value = false;
                InternalCalibrationGainDataGrid.Rows.Clear();
                InternalCalibrationOffset1DataGrid.Rows.Clear();
                InternalCalibrationOffset2DataGrid.Rows.Clear();
                InternalCalibrationGainDataGrid.Rows.Add(new object[] { "Gain", "" });
                // i = 0 labels Range 1 and Range 9, and i = 7 labels Range 8 and Range 16.
                for (int i = 0; i < 8; i++)
                {
                    InternalCalibrationOffset1DataGrid.Rows.Add(new object[] { "Range " + (i + 1).ToString() + " Offset", "" });
                    InternalCalibrationOffset2DataGrid.Rows.Add(new object[] { "Range " + (i + 9).ToString() + " Offset", "" });
                }
            };

            if (InvokeRequired)
            {
                Invoke(onInternalCalibration);
            }
            else
            {
                onInternalCalibration(); // execute synchronously
            }
        }
        
        /// <summary>
        /// Four rows in a fixed order, each with an empty value cell for the IO test to fill.
        /// </summary>
        private void InitializeIO()
        {
            MethodInvoker onIO = delegate
            {
                IOLED.Value = false;
                IODataGrid.Rows.Clear();
                IODataGrid.Rows.Add(new object[] { "Actuator Out", "" });
                IODataGrid.Rows.Add(new object[] { "Actuator In", "" });
                IODataGrid.Rows.Add(new object[] { "Gate", "" });
                IODataGrid.Rows.Add(new object[] { "Relay Actuated", "" });
                IODataGrid.ClearSelection();
            };

            if (InvokeRequired)
            {
                Invoke(onIO);
            }
            else
            {
                onIO(); // execute synchronously
            }
        }

        /// <summary>
        /// Ten blank rows of five cells each, for the high-voltage results.
        /// </summary>
        private void InitializeHighVoltage()
        {
            MethodInvoker onHighVoltage = delegate
            {
                HighVoltageLED.Value = false;
                HighVoltageDataGrid.Rows.Clear();
                for (int i = 0; i < 10; i++)
                {
                    HighVoltageDataGrid.Rows.Add(new object[] { "", "", "", "", "" });
                }
                HighVoltageDataGrid.ClearSelection();
            };

            if (InvokeRequired)
            {
                Invoke(onHighVoltage);
            }
            else
            {
                onHighVoltage(); // execute synchronously
            }
        }

        /// <summary>
        /// The loop runs i from 1 to 8, so grid 1 gets labels 1 to 8 and grid 2 gets labels 9 to
        /// 16.
        /// </summary>
        private void InitializeZeroNoise()
        {
            MethodInvoker onZeroNoise = delegate
            {
                ZeroNoiseLED.Value = false;
                ZeroNoiseDataGrid1.Rows.Clear();
                ZeroNoiseDataGrid2.Rows.Clear();
                for (int i = 1; i < 9; i++)
                {
                    ZeroNoiseDataGrid1.Rows.Add(new object[] { i.ToString(), "" });
                    ZeroNoiseDataGrid2.Rows.Add(new object[] { (i + 8).ToString(), "" });
                }
            };

            if (InvokeRequired)
            {
                Invoke(onZeroNoise);
            }
            else
            {
                onZeroNoise(); // execute synchronously
            }
        }
    }
}
