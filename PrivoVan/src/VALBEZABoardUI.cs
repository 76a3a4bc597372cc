/*
 * Builds a Windows Forms window that shows and edits the state of one board: connection LEDs,
 * status registers, system settings, message counters, firmware and FPGA upload, and FPGA register
 * access. The constructor subscribes to the board's events. Those handlers ask the board for fresh
 * data, and the replies come back through ConfigurationIn, StatusIn, ConnectIn and the register
 * handlers, which marshal onto the UI thread with Invoke. Initialize starts a background thread
 * that polls the board once a second until Shutdown clears update. The version check in ConnectIn
 * decides whether this form or a separate upload window is shown and receives upload progress.
 * User edits go out as board Set calls, while the om flag mutes change handlers whenever code
 * itself writes device values into controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    [ComVisible(false)]
    public class VALBEZABoardUI : Form
    {
        protected System.Windows.Forms.Panel panel1;
        protected ColorProgressBar CommunicationBar;
        protected System.Windows.Forms.Label label42;
        /// <summary>
        /// Board this form drives and listens to. Only the board-taking constructor sets it, and
        /// every event handler and button in this form uses it.
        /// </summary>
        protected VALBEZABoard board;
        protected GrayIris.Utilities.UI.Controls.YaTabPage MainTab;
        protected System.Windows.Forms.Panel JaggedEdgePanel;
        protected GrayIris.Utilities.UI.Controls.YaTabControl PagesTabControl;
        protected NationalInstruments.UI.WindowsForms.Led TimeoutErrorLED;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Label DeviceLabel;
        private GrayIris.Utilities.UI.Controls.VsTabDrawer vsTabDrawer1;
        protected GrayIris.Utilities.UI.Controls.YaTabPage MainTabPage;
        protected GrayIris.Utilities.UI.Controls.YaTabPage DiagnosticTabPage;

        protected NationalInstruments.UI.WindowsForms.NumericEdit ChecksumErrorCounter;
        protected NationalInstruments.UI.WindowsForms.NumericEdit EchoErrorCounter;
        protected NationalInstruments.UI.WindowsForms.NumericEdit TimeoutErrorCounter;
        protected NationalInstruments.UI.WindowsForms.NumericEdit MessagesSentCounter;
        private System.Windows.Forms.Label label2;
        protected NationalInstruments.UI.WindowsForms.Led StatusConnectedLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusPendingLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusEAVLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQSBLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusMAVLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusESBLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusRQSLED;
        private System.Windows.Forms.Label label16;
        private NationalInstruments.UI.WindowsForms.Led StatusOSBLED;
        /// <summary>
        /// Last status byte drawn by UpdateSCPIStatus. It starts at 0, so a first status of 0 draws
        /// nothing.
        /// </summary>
        private byte SCPIStatus;
        protected byte DeviceStatus;
        private System.Windows.Forms.OpenFileDialog UploadCodeDialog;
        private System.Windows.Forms.Button UploadCodeButton;
        protected GrayIris.Utilities.UI.Controls.YaTabPage tabPage1;
        protected GrayIris.Utilities.UI.Controls.YaTabPage tabPage2;
        private System.Windows.Forms.Label label41;
        protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ToolTip toolTip1;
        protected NationalInstruments.UI.WindowsForms.Led SafeOnTimeoutLED;
        protected NationalInstruments.UI.WindowsForms.Led TerminalLED;
        protected System.Windows.Forms.Label DeviceVersionLabel;
        protected System.Windows.Forms.Label HardwareVersionLabel;
        protected System.Windows.Forms.Label IOInputLengthLabel;
        protected System.Windows.Forms.Label IOOutputLengthLabel;
        protected System.Windows.Forms.Label ErrorLabel;
        protected System.Windows.Forms.Label label34;
        protected NationalInstruments.UI.WindowsForms.Led PendingLED;
        protected NationalInstruments.UI.WindowsForms.Led ConnectedLED;
        protected System.Windows.Forms.Label label43;
        protected System.Windows.Forms.Label FPGAVersionLabel;
        protected System.Windows.Forms.Label label44;
        protected System.Windows.Forms.GroupBox groupBox8;
        protected System.Windows.Forms.GroupBox groupBox9;
        protected System.Windows.Forms.GroupBox groupBox10;
        protected System.Windows.Forms.GroupBox groupBox11;

        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.GroupBox groupBox5;
        protected System.Windows.Forms.GroupBox groupBox12;

        protected System.Windows.Forms.GroupBox groupBox14;
        protected System.Windows.Forms.GroupBox groupBox15;
        protected System.Windows.Forms.GroupBox groupBox16;
        protected System.Windows.Forms.GroupBox groupBox7;
        protected System.Windows.Forms.GroupBox groupBox17;
        protected System.Windows.Forms.Label label4;
        private ColorProgressBar FileUploadProgressBar;
        private System.Windows.Forms.Label FileUploadProgressLabel;
        protected System.Windows.Forms.Button ChecksumASCIIButton;
        protected System.Windows.Forms.Button TerminalModeButton;
        protected System.Windows.Forms.Button SafeOnTimeoutButton;

        #region Properties
        /// <summary>
        /// Reads and writes the form caption. SetMdiParent copies the caption into the upload
        /// window's title, so a caption set after that call does not reach the upload window.
        /// </summary>
        public string IDLabelText
        {
            get { return this.Text; }
            set
            {
                this.Text = value;
            }
        }
        #endregion
        /// <summary>
        /// True while code, not the user, writes device values into controls.
        /// TimeoutMsInput_AfterChangeValue and FrequencyCombo_SelectedIndexChanged return at once
        /// while it is set, so loading a configuration does not send it straight back to the board.
        /// </summary>
        protected bool om = false;
        /// <summary>
        /// True only while the Status tab is the last tab clicked. While it is true, UpdateLoop
        /// asks for the status on every pass.
        /// </summary>
        protected bool GetStatus = false;
        /// <summary>
        /// Result of the last version check in ConnectIn, starting true. When false, ShowUI and the
        /// file-upload progress calls act on uploadUI instead of this form.
        /// </summary>
        protected bool ValidVersion = true;
        protected PrivoVan.Screen_Controls.LengthCheckInput SerialNumberTextBox;
        /// <summary>
        /// Message the board reported as needing a password. board_SetPasswordIn resends it once a
        /// password is accepted, and a new CommandProtected event replaces it.
        /// </summary>
        private VALBEZALoopInMessage ProtectedCommand = null;
        protected NationalInstruments.UI.WindowsForms.Led ChecksumASCIILED;
        protected NationalInstruments.UI.WindowsForms.NumericEdit TimeoutSecInput;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Button ResetDeviceButton;
        /// <summary>
        /// Index of the tab last clicked, stored by PagesTabControl_Click.
        /// </summary>
        protected int TabIndex = 0;
        /// <summary>
        /// False until ConfigurationIn has run once. While it is false, UpdateLoop requests the
        /// configuration on each pass.
        /// </summary>
        protected bool deviceConfigFlag = false;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Background poll thread created and started by Initialize to run UpdateLoop.
        /// </summary>
        private System.Threading.Thread UpdateThread;

        protected NationalInstruments.UI.WindowsForms.Led StatusStandQELED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandDDELED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandOCLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandEELED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandCELED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandURLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandPOLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesTempLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesZLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesCalLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesPowLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesTimeLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesCurLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesVoltLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperCalLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperSetLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperRangLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperMeasLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperWFTLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperSaveLED;

        protected System.Windows.Forms.Label StatusQuesOverLabel;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesOverLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusQuesEEPROMLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusStandRCLED;
        protected NationalInstruments.UI.WindowsForms.Led StatusOperReadLED;

        protected GrayIris.Utilities.UI.Controls.YaTabPage FactoryTab;

        protected System.Windows.Forms.GroupBox SESGroupBox;
        protected System.Windows.Forms.Label VoltageLabel;
        protected System.Windows.Forms.Label WFTLabel;
        protected System.Windows.Forms.Label MLabel;
        protected System.Windows.Forms.Label RLabel;
        protected System.Windows.Forms.Label SLabel;
        protected System.Windows.Forms.Label CLabel;
        protected System.Windows.Forms.Label SaveLabel;
        protected System.Windows.Forms.Label ReadLabel;
        protected System.Windows.Forms.Label RCLabel;
        protected System.Windows.Forms.Label POLabel;
        protected System.Windows.Forms.Label URLabel;
        protected System.Windows.Forms.Label CELabel;
        protected System.Windows.Forms.Label EELabel;
        protected System.Windows.Forms.Label DDELabel;
        protected System.Windows.Forms.Label QELabel;
        protected System.Windows.Forms.Label OCLabel;

        protected System.Windows.Forms.Label EEPROMLabel;
        protected System.Windows.Forms.Label ZeroLabel;
        protected System.Windows.Forms.Label CalLabel;
        protected System.Windows.Forms.Label TempLabel;
        protected System.Windows.Forms.Label PowerLabel;
        protected System.Windows.Forms.Label TimeLabel;
        protected System.Windows.Forms.Label RQSLabel;
        protected System.Windows.Forms.Label ESBLabel;
        protected System.Windows.Forms.Label MAVLabel;
        protected System.Windows.Forms.Label QSBLabel;
        protected System.Windows.Forms.Label EAVLabel;
        protected System.Windows.Forms.Label PendLabel;
        protected System.Windows.Forms.Label ConnLabel;

        protected System.Windows.Forms.Label CurrentLabel2;

		protected System.Windows.Forms.Label label11;
        /// <summary>
        /// Keeps UpdateLoop running. Shutdown clears it, and the loop ends at its next check.
        /// </summary>
        bool update;
        protected System.Windows.Forms.Panel UtilitiesPanel;
        protected System.Windows.Forms.Button ResetCountersButton;
        protected System.Windows.Forms.Panel SystemPanel;
        protected System.Windows.Forms.Panel PropertiesPanel;
        protected System.Windows.Forms.Panel CommunicationPanel;
        protected System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox FrequencyCombo;
        /// <summary>
        /// Window shown in place of this form when the version check fails. It is created in
        /// SetMdiParent, so that call must come before ShowUI, FileUploadActive or
        /// SetFileUploadProgress can run with an invalid version.
        /// </summary>
        private UploadApplication uploadUI;
        protected GrayIris.Utilities.UI.Controls.YaTabPage TestTab;
        protected NationalInstruments.UI.WindowsForms.Led AutoRecoverLED;
        protected System.Windows.Forms.Button AutoRecoverButton;
        protected System.Windows.Forms.GroupBox UploadFpga;
        private System.Windows.Forms.Button UploadFpgaButton;
        private ColorProgressBar UploadFpgaProgressBar;
        private System.Windows.Forms.Label FpgaUploadProgressLabel;
        protected System.Windows.Forms.GroupBox ReadFpga;
        private System.Windows.Forms.Button ReadFpgaButton;
        private ColorProgressBar ReadFpgaProgressBar;
        private System.Windows.Forms.Label ReadFpgaProgressLabel;
        protected System.Windows.Forms.GroupBox FpgaRegisterGroup;
        private System.Windows.Forms.RadioButton RegisterFloat;
        private System.Windows.Forms.RadioButton Register32;
        private System.Windows.Forms.RadioButton Register16;
        private System.Windows.Forms.RadioButton Register8;
        private System.Windows.Forms.TextBox WriteRegisterValue;
        private System.Windows.Forms.TextBox ReadRegisterValue;
        private System.Windows.Forms.Button WriteRegister;
        private System.Windows.Forms.Button ReadRegister;
        private System.Windows.Forms.Label label5;
        private NationalInstruments.UI.WindowsForms.NumericEdit FpgaAddressWrite;
        private NationalInstruments.UI.WindowsForms.NumericEdit FpgaAddressRead;
        private System.Windows.Forms.RadioButton RegisterFloatRead;
        private System.Windows.Forms.RadioButton Register32Read;
        private System.Windows.Forms.RadioButton Register16Read;
        private System.Windows.Forms.RadioButton Register8Read;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        #region Constructors
        /// <summary>
        /// Builds only the controls, with no board and no event subscriptions. Every handler that
        /// touches board needs the other constructor.
        /// </summary>
        public VALBEZABoardUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Tabs start disabled until ValidVersionAction finds a valid version. The Factory and Test tabs are
        /// taken out of the control unless PSILib.FactoryMode is set, so their handlers cannot be
        /// reached in normal use.
        /// </summary>
        public VALBEZABoardUI(VALBEZABoard board)
        {
            InitializeComponent();
            this.board = board;
            EnableTabs(false);
            if (!PSILib.FactoryMode)
            {
                PagesTabControl.Controls.Remove(FactoryTab);
                PagesTabControl.Controls.Remove(TestTab);
            }
            // Every SetXxxIn reply only triggers a fresh system-configuration read. As a result,
            // the controls show what the device reports back rather than what was sent to it.
            board.InitiateIn += new PSIElement.CommandReceived(board_InitiateIn);
            board.SetPasswordIn += new PSIElement.CommandReceived(board_SetPasswordIn);
            board.ConfigurationSystemIn += new PSIElement.ConfigurationSystemDelegate(board_ConfigurationSystemIn);
            board.SetSafeOnTimeoutIn += new PSIElement.CommandReceived(SystemConfigurationNeeded);
            board.SetTerminalModeIn += new PSIElement.CommandReceived(SystemConfigurationNeeded);
            board.SetTimeoutIn += new PSIElement.CommandReceived(SystemConfigurationNeeded);
            board.SetSerialNumberIn += new PSIElement.CommandReceived(SystemConfigurationNeeded);
            board.SetChecksumASCIIIn += new PSIElement.CommandReceived(SystemConfigurationNeeded);
            board.SetFrequencyIn += new PSIElement.CommandReceived(SystemConfigurationNeeded);
            board.DeviceConnected += new PSIElement.CommandReceived(board_DeviceConnected);
            board.CommandProtected += new PSIElement.MessageReturn(board_CommandProtected);
            board.FpgaRegisterIn += new VALBEZABoard.FpgsRegisterInDelegate(board_FpgaRegisterIn);
            board.FpgaRegisterWriteIn += new VALBEZABoard.FpgsRegisterInDelegate(board_FpgaRegisterWriteIn);
            // om is held true around this programmatic selection.
            // FrequencyCombo_SelectedIndexChanged returns while om is set, so no frequency goes to
            // the board here.
            om = true;
            FrequencyCombo.SelectedIndex = 0;
            om = false;
        }

        #endregion

        #region Delegate FUnctions
        /// <summary>
        /// Empty hook for derived forms; the base form ignores initiate replies.
        /// </summary>
        protected virtual void board_InitiateIn(VALBEZABoard.ErrorCodes errorCode)
        {

        }

        /// <summary>
        /// When the error code is None and the stored command has an outgoing message, that message
        /// is put back on the board's loop as an explicit message. Every other case refreshes the
        /// system configuration instead.
        /// </summary>
        void board_SetPasswordIn(VALBEZABoard.ErrorCodes errorCode)
        {
            if (errorCode == VALBEZABoard.ErrorCodes.None && ProtectedCommand != null
                && ProtectedCommand.OutMessage != null)
            {
                board.Loop.ExplicitMessageEnqueue(ProtectedCommand.OutMessage);
            }
            else
            {
                board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
                // A refused password is asked of the user, for the command still waiting.
                if (errorCode != VALBEZABoard.ErrorCodes.None && ProtectedCommand != null)
                    PasswordPrompt();
            }
        }

        /// <summary>
        /// Stores the refused message first, so board_SetPasswordIn can later resend it or prompt
        /// for it. It then sends the stored password in the background at medium priority.
        /// </summary>
        void board_CommandProtected(VALBEZALoopInMessage message)
        {
            ProtectedCommand = message;
            // The password is the one testparameters.ini beside the program names; without it 0
            // goes out, the device refuses it and the user is asked.
            UInt16 password;
            // TryParse leaves password at 0 when the key is missing or the text is not a whole
            // number from 0 to 65535.
            UInt16.TryParse(new IniFile(Application.StartupPath + "\\testparameters.ini").IniReadValue("Board", "password"), out password);
            board.SetPassword(password, true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// On connection, ConnectIn first fills the version labels and runs the version check. Then
        /// the system configuration, the current value, the configuration and calibration set 0 are
        /// each requested in the background at medium priority.
        /// </summary>
        void board_DeviceConnected(VALBEZABoard.ErrorCodes errorCode)
        {
            ConnectIn(board.Connect);
            board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
            board.GetValue(true, PSIMessagePriority.MEDIUM);

            board.GetConfiguration(true, PSIMessagePriority.MEDIUM);
            board.GetCalibration(0, true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// Shared handler for every SetXxxIn reply. The device is read back rather than trusting
        /// the value that was sent.
        /// </summary>
        private void SystemConfigurationNeeded(VALBEZABoard.ErrorCodes errorCode)
        {
            board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// Forwards to ConfigurationIn, which also sets deviceConfigFlag so UpdateLoop stops its
        /// repeated configuration requests.
        /// </summary>
        void board_ConfigurationSystemIn(VALBEZABoard.PSI_CONFIGURE configuration)
        {
            ConfigurationIn(configuration);
        }
        #endregion

        #region Engineering Interface
        /// <summary>
        /// Formats a value with an SI prefix chosen from its magnitude after the sign is split off,
        /// using precision fixed decimals. Example: -0.0025 with precision 2 and units 'A' gives
        /// sign "-"; 0.0025 lands in the milli range, and 0.0025 / .001 = 2.5, so the result is
        /// "-2.50 mA". A value of 1 or more gets no prefix, so 1500 becomes "1500.00 A". Anything
        /// below 1e-12, zero included, falls through to femto, so 0 gives "0.00 fA".
        /// </summary>
        public static string FilterUnitNumbers(double number, int precision, char units)
        {
            string sign = "";
            if (number < 0)
            {
                sign = "-";
                number *= -1;
            }
            // Builds a composite format such as {0:F2} for precision 2. Digits follow the current
            // culture's decimal separator.
            string format = "{0:F" + precision.ToString() + "}";
            if (number >= 1)
            {
                return sign + string.Format(format, number) + " " + units;
            }
            // milli
            else if ((number < 1) && (number >= .001))
            {
                number = number / .001;
                return sign + string.Format(format, number) + " m" + units;
            }
            // micro
            else if ((number < .001) && (number >= 1e-6))
            {
                number = number / 1e-6;
                return sign + string.Format(format, number) + " u" + units;
            }
            // nano
            else if ((number < 1e-6) && (number >= 1e-9))
            {
                number = number / 1e-9;
                return sign + string.Format(format, number) + " n" + units;
            }
            // pico
            else if ((number < 1e-9) && (number >= 1e-12))
            {
                number = number / 1e-12;
                return sign + string.Format(format, number) + " p" + units;
            }
            else
            {
                number = number / 1e-15;
                return sign + string.Format(format, number) + " f" + units;
            }
        }

        public virtual void ShowUI()
        {
            //This method is called in order to open the dalog box that allows device communication.
            //Associated are relationships and values that enable the user to communicate with the device 
            //by setting the values of the properies as well as trigger.
            this.Invoke((MethodInvoker)delegate {
                // With an invalid version the upload window is shown instead, because
                // ValidVersionAction has disabled this form's tabs.
                if (ValidVersion)
                {
                    Show();
                    WindowState = FormWindowState.Normal;
                    this.Focus();
                }
                else
                {
                    uploadUI.Show();
                    uploadUI.WindowState = FormWindowState.Normal;
                    uploadUI.Focus();
                }
            });
        }
        // Useful hooks for displaying data on demand
        public virtual void HideUI() { this.Invoke((MethodInvoker)delegate {
            // Hide keeps the form and its controls alive, so ShowUI can bring the form back with
            // its current values.
            Hide();
        }); }
        #endregion
        /// <summary>
        /// Closing only minimizes the form. WM_CLOSE is let through only once
        /// VALBEZASystem.Shutdown is true. The system-menu close command is always turned into a
        /// minimize, so the window X never destroys the form.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //We want to be able to max/min the UI while the system is in use.
            //We need to stop the app from shutting down when the X button is clicked though, so we catch the message and set the window mode to minimized instead.
            const int SC_CLOSE = 0xF060;
            const int WM_SYSCOMMAND = 0x112;
            const int WM_CLOSE = 0x10;
            if ((VALBEZASystem.Shutdown == false && m.Msg == WM_CLOSE)
                || (m.Msg == WM_SYSCOMMAND && (int)m.WParam == SC_CLOSE)
               )
            {
                // The message is not passed to base.WndProc here, so the form never reaches its
                // own close handling for these requests.
                WindowState = FormWindowState.Minimized;
            }
            else
                base.WndProc(ref m);
        }

        #region Misc Functionsj
        public virtual void Initialize()
        {
            //Set to only accept one at a time
            board.Loop.SetQueueSizeLimit(PSIMessagePriority.HIGH, 1);
            //Get initial values
            board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
            // Initialize should run once. A second call would start another poll thread driven by
            // the same update flag.
            UpdateThread = new System.Threading.Thread(new System.Threading.ThreadStart(UpdateLoop));
            // Shutdown clears update when the board stops; until then the poll must not keep the
            // program running.
            UpdateThread.IsBackground = true;
            update = true;
            UpdateThread.Start();
        }

        /// <summary>
        /// Runs on UpdateThread, once a second. Nothing is requested unless board.sendIO is set,
        /// the board is connected and no message is pending, so a slow reply delays polling instead
        /// of stacking up requests. Each read is repeated only while its matching flag shows that
        /// the data has not yet arrived. Status is read on every pass while the Status tab is
        /// active.
        /// </summary>
        void UpdateLoop()
        {
            while (update)
            {
                if (board.sendIO == true)
                {
                    if (board.Connected == true && board.Pending == false)
                    {
                        if (GetStatus == true)
                        {
                            board.GetStatus(true, PSIMessagePriority.MEDIUM);
                        }
                        if (deviceConfigFlag == false)
                        {
                            board.GetConfiguration(true, PSIMessagePriority.MEDIUM);
                        }
                        if (board.DeviceValueInFlag == false)
                        {
                            board.GetValue(true, PSIMessagePriority.MEDIUM);
                        }
                        if (board.SystemConfigurationInFlag == false)
                        {
                            board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
                        }
                    }

                }
                // After Shutdown clears update, the loop can still run for up to this one-second
                // sleep before it ends.
                System.Threading.Thread.Sleep(1000);
            }
        }
        #endregion

        #region Main Interface calls; these methods call the UI graphics.
        public virtual void ChannelReadback(Object IOData) { }
        /// <summary>
        /// Only clears update. The poll thread ends at its next check, and nothing else is released
        /// here.
        /// </summary>
        public virtual void Shutdown() { update = false; }

        public virtual void MessagePending(bool pending)
        {
            this.Invoke((MethodInvoker)delegate {
                PendingLED.Value = pending;
            });
        }

        public virtual void Connected(bool connected)
        {
            this.Invoke((MethodInvoker)delegate {
                ConnectedLED.Value = connected;
            });
        }

        /// <summary>
        /// Each successful message turns the comms bar light blue, animates it and adds one to the
        /// sent count.
        /// </summary>
        public virtual void MessageSuccess()
        {
            this.Invoke((MethodInvoker)delegate {
                CommsBarActive(true);
                CommunicationBar.Oscillate(10);
                MessagesSentCounter.Value += 1.0;
            });
        }

        /// <summary>
        /// Timeout, echo and checksum errors all drive TimeoutErrorLED, so the LED shows whichever
        /// error call came last. A timeout also turns the bar red and clears the connected LED.
        /// Every error adds one both to its own counter and to the sent count.
        /// </summary>
        public virtual void TimeoutError(bool error)
        {
            this.Invoke((MethodInvoker)delegate {
                TimeoutErrorLED.Value = error;
                if (error == true)
                {
                    CommsBarActive(false);
                    TimeoutErrorCounter.Value += 1.0;
                    //Messages are counted on the sent as well
                    MessagesSentCounter.Value += 1.0;
                    Connected(false);
                }
            });
        }

        /// <summary>
        /// Same as TimeoutError except that the bar colour is left unchanged.
        /// </summary>
        public virtual void EchoError(bool error)
        {
            this.Invoke((MethodInvoker)delegate {
                TimeoutErrorLED.Value = error;
                if (error == true)
                {
                    EchoErrorCounter.Value += 1.0;
                    //Messages are counted on the sent as well
                    MessagesSentCounter.Value += 1.0;
                    Connected(false);
                }
            });
        }

        /// <summary>
        /// The only error call that leaves the connected LED as it was.
        /// </summary>
        public virtual void ChecksumError(bool error)
        {
            this.Invoke((MethodInvoker)delegate {
                TimeoutErrorLED.Value = error;
                if (error == true)
                {
                    ChecksumErrorCounter.Value += 1.0;
                    //Messages are counted on the sent as well
                    MessagesSentCounter.Value += 1.0;
                }
            });
        }

        /// <summary>
        /// Replaces the whole label text, including the "Last Error: " prefix set by the designer.
        /// </summary>
        public void SetErrorLabel(string error)
        {
            this.Invoke((MethodInvoker)delegate {
                ErrorLabel.Text = error;
            });
        }
        #endregion
        //This method determines the active state.
        private void CommsBarActive(bool active)
        {
            this.Invoke((MethodInvoker)delegate {
                // Light blue marks working comms and red marks a timeout. This is also called from
                // inside other Invoke blocks; on the UI thread, Invoke runs the delegate at once.
                CommunicationBar.BarColor = active ? System.Drawing.Color.LightBlue : System.Drawing.Color.Red;
            });
        }

        /// <summary>
        /// Works from any thread. It calls the tab control directly when no marshalling is needed
        /// and through Invoke otherwise. That lets the constructor call it before the window handle
        /// exists, since InvokeRequired is false without a handle.
        /// </summary>
        public void EnableTabs(bool active)
        {
            MethodInvoker delegados = null;
            if (this.InvokeRequired)
            {
                if (delegados == null) delegados = () => {
                    PagesTabControl.EnableTabs(active);
                };
                this.Invoke(delegados);
            }
            else
            {
                PagesTabControl.EnableTabs(active);
            }
        }
        /// <summary>
        /// Loads the device's system configuration into the Device tab with om set, so the change
        /// handlers do not send the loaded values back to the board.
        /// </summary>
        public void ConfigurationIn(VALBEZABoard.PSI_CONFIGURE configuration)
        {
            this.Invoke((MethodInvoker)delegate {
                om = true;
                //Grab the string from the messages
                string serial = new System.Text.ASCIIEncoding().GetString(configuration.serialNumber);
                SerialNumberTextBox.Text = serial;
                TimeoutSecInput.Value = configuration.timeoutSec;
                // Bit 0 of safeOnTimeout drives SafeOnTimeoutLED and bit 1 drives AutoRecoverLED.
                // A value of 3 lights both LEDs; a value of 2 lights only AutoRecoverLED.
                SafeOnTimeoutLED.Value = !((configuration.safeOnTimeout & 1) == 0);   //This is a bit __backwards there is a !
                AutoRecoverLED.Value = !((configuration.safeOnTimeout & 2) == 0);
                TerminalLED.Value = configuration.terminalMode;
                ChecksumASCIILED.Value = configuration.checksumASCII;
                // Only a reported 50 selects 50 Hz; any other value shows 60 Hz.
                if (configuration.frequency == 50)
                {
                    FrequencyCombo.SelectedIndex = 0;
                }
                else
                {
                    FrequencyCombo.SelectedIndex = 1;
                }
                om = false;
            });
            // Set after Invoke returns, which stops UpdateLoop's repeated configuration requests.
            deviceConfigFlag = true;
        }
        public void StatusIn(VALBEZABoard.STATUS status, VALBEZABoard.STATUS_QUESTIONABLE statusQues, VALBEZABoard.STATUS_STANDARD statusStand, VALBEZABoard.STATUS_OPERATION statusOper)
        {
            // Copies the four decoded status structures onto their LEDs, one LED per flag, on the
            // UI thread.
            this.Invoke((MethodInvoker)delegate {

                //Device Status 
                StatusConnectedLED.Value = status.Connected;
                StatusPendingLED.Value = status.Pending;
                StatusEAVLED.Value = status.EAV;
                StatusQSBLED.Value = status.QSB;
                StatusMAVLED.Value = status.MAV;
                StatusESBLED.Value = status.ESB;
                StatusRQSLED.Value = status.RQS;
                StatusOSBLED.Value = status.OSB;

                //Standard Status
                StatusStandOCLED.Value = statusStand.OperationComplete;
                StatusStandRCLED.Value = statusStand.RequestControl;
                StatusStandQELED.Value = statusStand.QueryError;
                StatusStandDDELED.Value = statusStand.DeviceDependentError;
                StatusStandEELED.Value = statusStand.ExecutionError;
                StatusStandCELED.Value = statusStand.CommandError;
                StatusStandURLED.Value = statusStand.UserRequest;
                StatusStandPOLED.Value = statusStand.PowerOn;
                
                //Questionable Status
                StatusQuesVoltLED.Value = statusQues.Voltage;
                StatusQuesCurLED.Value = statusQues.Current;
                StatusQuesTimeLED.Value = statusQues.Time;
                StatusQuesPowLED.Value = statusQues.Power;
                StatusQuesTempLED.Value = statusQues.Temperature;
                StatusQuesCalLED.Value = statusQues.Calibration;
                StatusQuesZLED.Value = statusQues.Zero;
                StatusQuesEEPROMLED.Value = statusQues.Eeprom;
                StatusQuesOverLED.Value = statusQues.Overrange;

                //Operation Status
                StatusOperCalLED.Value = statusOper.Calibrating;
                StatusOperSetLED.Value = statusOper.Setting;
                StatusOperRangLED.Value = statusOper.Ranging;
                StatusOperMeasLED.Value = statusOper.Measuring;
                StatusOperWFTLED.Value = statusOper.WaitingForTrigger;
                StatusOperSaveLED.Value = statusOper.Saving;
            });
        }
        public virtual void ConnectIn(VALBEZABoard.PSI_CONNECT connection)
        {
            string device = null;
            string fpga = null;
            // device and fpga are filled inside the delegate and read after it. This works because
            // Invoke blocks until the delegate has finished.
            this.Invoke((MethodInvoker)delegate {
                DeviceVersionLabel.Text = connection.versionDeviceMajor.ToString() + "." + connection.versionDeviceMinor.ToString();
                if (connection.versionDeviceDebug != 0)
                {
                    // A nonzero debug byte is appended as a character, so major 2, minor 5 and
                    // debug 98 read "2.5b".
                    DeviceVersionLabel.Text += (char)connection.versionDeviceDebug;
                }
                fpga = connection.versionFpgaMajor.ToString() + "." + connection.versionFpgaMinor.ToString();
                FPGAVersionLabel.Text = fpga + "." + connection.versionFpgaBuild;


                HardwareVersionLabel.Text = connection.versionHardware.ToString();
                IOInputLengthLabel.Text = connection.ioInputLength.ToString();
                IOOutputLengthLabel.Text = connection.ioOutputLength.ToString();

                // The compatibility check uses major.minor only. The FPGA build number and the
                // device debug letter appear on the labels but are not part of the check.
                device = connection.versionDeviceMajor.ToString() + "." + connection.versionDeviceMinor.ToString();
            });
            ValidVersion = VersionCompatibility.ValidVersions(connection.deviceType, device, fpga);
            ValidVersionAction(ValidVersion);
            // The system configuration is requested only when the version is compatible.
            if (ValidVersion)
            {
                board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
            }
        }

        /// <summary>
        /// Enables or disables the tabs and the board together. After a valid version, if the
        /// upload window was visible, it is hidden, VALBEZASystem.IconRefresh is called and the
        /// counters are zeroed. After an invalid version, the upload window is told to set its user
        /// message.
        /// </summary>
        private void ValidVersionAction(bool valid)
        {
            this.Invoke((MethodInvoker)delegate {
                PagesTabControl.EnableTabs(valid);
                if (valid)
                {
                    board.ValidVersion = true;
                    board.SetActive(true);
                    if (uploadUI.Visible)
                    {
                        uploadUI.Hide();
                        VALBEZASystem.IconRefresh();
                        ResetCounters();
                    }
                }
                else
                {
                    board.ValidVersion = false;
                    board.SetActive(false);
                    uploadUI.SetUserMessage();
                }
            });
        }

        /// <summary>
        /// Skips redrawing when the byte is unchanged. Bits 0 to 7 map in order to Connected,
        /// Pending, EAV, QSB, MAV, ESB, RQS and OSB; for example, 0x11 lights Connected and MAV
        /// only.
        /// </summary>
        public void UpdateSCPIStatus(byte status)
        {
            MethodInvoker delegados = null;
            if (SCPIStatus == status)
                return;
            // The field is stored before Invoke, and the delegate reads the field, not the
            // argument.
            SCPIStatus = status;
            if (delegados == null) delegados = () =>
            {
                //New definitions for PSI Devices
                StatusConnectedLED.Value = (SCPIStatus & 1) == 1;
                StatusPendingLED.Value = (SCPIStatus & 2) == 2;
                StatusEAVLED.Value = (SCPIStatus & 4) == 4;
                StatusQSBLED.Value = (SCPIStatus & 8) == 8;
                StatusMAVLED.Value = (SCPIStatus & 0x10) == 0x10;
                StatusESBLED.Value = (SCPIStatus & 0x20) == 0x20;
                StatusRQSLED.Value = (SCPIStatus & 0x40) == 0x40;
                StatusOSBLED.Value = (SCPIStatus & 0x80) == 0x80;
            };
            this.Invoke(delegados);
        }

        /// <summary>
        /// This method will trigger based on the device status and set according LED's.
        /// </summary>
        /// <param name="status"></param>
        public virtual void UpdateDeviceStatus(byte status) { }

        /// <summary>
        /// The single UploadCodeDialog is shared by every file picker, so its title, filter and
        /// CheckFileExists are all reset before each use.
        /// </summary>
        private void UploadCodeButton_Click(object sender, System.EventArgs e)
        {
            UploadCodeDialog.Title = "Upload PIC device application code";
            UploadCodeDialog.Filter = "PSI Device Firmware (*.hex)|*.hex";
            UploadCodeDialog.CheckFileExists = true;
            // Only a confirmed choice starts the upload; cancelling sends nothing to the board.
            if (UploadCodeDialog.ShowDialog() == DialogResult.OK)
                board.UploadProgram(UploadCodeDialog.FileName);
        }

        private void UploadFpgaButton_Click(object sender, System.EventArgs e)
        {
            UploadCodeDialog.Title = "Upload FPGA firmware application code";
            UploadCodeDialog.Filter = "FPGA Firmware (*.hex)|*.hex";
            UploadCodeDialog.CheckFileExists = true;
            if (UploadCodeDialog.ShowDialog() == DialogResult.OK)
                board.UploadFpga(UploadCodeDialog.FileName);
        }

        private void ReadFpgaButton_Click(object sender, System.EventArgs e)
        {
            // CheckFileExists is off so that a file name which does not exist yet can be chosen.
            // The chosen path is passed to board.ReadFpga.
            UploadCodeDialog.Title = "Select file where FPGA code will be saved";
            UploadCodeDialog.Filter = "FPGA Firmware (*.hex)|*.hex";
            UploadCodeDialog.CheckFileExists = false;
            if (UploadCodeDialog.ShowDialog() == DialogResult.OK)
                board.ReadFpga(UploadCodeDialog.FileName);
        }

        #region File Download/Upload
        public void PasswordPrompt()
        {
            // Shows CheckPassword modally, owned by this form, on the UI thread. A calling thread
            // waits inside Invoke until the dialog closes.
            this.Invoke((MethodInvoker)(() => {
                CheckPassword frm = new CheckPassword(this);
                frm.ShowDialog(this);
            }));
        }

        /// <summary>
        /// Places this form at a fixed spot, then creates uploadUI with the same MDI parent, the
        /// same position, and a title built from this form's caption, the board address and the
        /// loop name. It must run after the caption is set and before anything uses uploadUI.
        /// </summary>
        public void SetMdiParent(Form mdi)
        {
            MethodInvoker Delegados;
            // Position is set outside the delegate and copied to uploadUI inside it.
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Location = new System.Drawing.Point(200, 5);
            Delegados = new MethodInvoker(() => {
                MdiParent = mdi;
                uploadUI = new UploadApplication(board);
                uploadUI.MdiParent = mdi;
                uploadUI.StartPosition = StartPosition;
                uploadUI.Location = Location;
                uploadUI.Text = Text + " (" + board.Address + ") on " + board.Loop.Name;
            });
            if (InvokeRequired)
            {
                Invoke(Delegados);
            }
            else
            {
                Delegados();
            }
        }
        /// <summary>
        /// Lets other windows, such as the password dialog, send a password through this form's
        /// board at medium priority.
        /// </summary>
        public void SetBoardPassword(ushort password, bool background)
        {
            board.SetPassword(password, background, PSIMessagePriority.MEDIUM);
        }
        /// <summary>
        /// While a transfer runs, the progress bar and label replace the select button, so that
        /// button cannot start another upload. With an invalid version, the controls of uploadUI
        /// are used instead, since that window is the one on screen.
        /// </summary>
        public void FileUploadActive(bool active)
        {
            this.Invoke((MethodInvoker)delegate {
                if (ValidVersion)
                {
                    FileUploadProgressBar.Visible = active;
                    FileUploadProgressLabel.Visible = active;
                    UploadCodeButton.Visible = !active;
                }
                else
                {
                    uploadUI.FileUploadProgressBar.Visible = active;
                    uploadUI.FileUploadProgressLabel.Visible = active;
                    uploadUI.UploadCodeButton.Visible = !active;
                }
            });
        }

        /// <summary>
        /// Same button-for-progress swap as FileUploadActive, for the FPGA read controls on the
        /// Factory tab, with no version switch.
        /// </summary>
        public void FpgaDownloadActive(bool active)
        {
            this.Invoke((MethodInvoker)delegate {
                ReadFpgaProgressBar.Visible = active;
                ReadFpgaProgressLabel.Visible = active;
                ReadFpgaButton.Visible = !active;
            });
        }

        /// <summary>
        /// percent goes straight to a bar whose range is 0 to 100, and 40 gives the label "40%
        /// complete". With an invalid version, the bar and label on uploadUI are used instead.
        /// </summary>
        public void SetFileUploadProgress(int percent)
        {
            this.Invoke((MethodInvoker)delegate {
                if (ValidVersion)
                {
                    FileUploadProgressBar.Value = percent;
                    FileUploadProgressLabel.Text = percent.ToString() + "% complete"; ;
                }
                else
                {
                    uploadUI.FileUploadProgressBar.Value = percent;
                    uploadUI.FileUploadProgressLabel.Text = percent.ToString() + "% complete"; ;
                }
            });
        }
        public void SetFpgaDownloadProgress(int percent)
        {
            this.Invoke((MethodInvoker)delegate
            {
                ReadFpgaProgressBar.Value = percent;

                ReadFpgaProgressLabel.Text = percent.ToString() + "% complete"; ;

            });
        }
        /// <summary>
        /// Swaps the FPGA upload button for its progress bar and label while a transfer runs.
        /// </summary>
        public void FpgaUploadActive(bool active)
        {
            this.Invoke((MethodInvoker)delegate {
                UploadFpgaProgressBar.Visible = active;
                FpgaUploadProgressLabel.Visible = active;
                UploadFpgaButton.Visible = !active;
            });
        }

        /// <summary>
        /// Drives the FPGA upload bar and its label, using the same 0 to 100 range as the other
        /// progress bars.
        /// </summary>
        public void SetFpgaUploadProgress(int percent)
        {
            this.Invoke((MethodInvoker)delegate {
                UploadFpgaProgressBar.Value = percent;

                FpgaUploadProgressLabel.Text = percent.ToString() + "% complete"; ;

            });

        }

        #endregion

        /// <summary>
        /// valid comes from LengthCheckInput, whose Length is 10 in the designer. Valid text is
        /// sent as ASCII bytes at high priority, so any non-ASCII character goes out as '?'.
        /// Invalid text is reported through valbezaForm.processException and not sent.
        /// </summary>
        private void SerialNumberTextBox_UserChangeEvent(bool valid)
        {
            if (valid)
            {
                byte[] seral = (new System.Text.ASCIIEncoding()).GetBytes(SerialNumberTextBox.Text);
                board.SetSerialNumber(seral, false, PSIMessagePriority.HIGH);
            }
            else
            {
                valbezaForm.processException(new BririMexException("Serial number must be a string of length 10"), false);
            }
        }

        /// <summary>
        /// The control's value is cast to a byte for SetTimeout and sent at high priority. Values
        /// loaded while om is set send nothing.
        /// </summary>
        private void TimeoutMsInput_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            if (om)
                return;
            board.SetTimeout( (byte)TimeoutSecInput.Value, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Sends the opposite of the LED state, so each click asks for a toggle. The LED changes
        /// only after the board's reply triggers a new system-configuration read and
        /// ConfigurationIn redraws it.
        /// </summary>
        private void ChecksumASCIIButton_Click(object sender, System.EventArgs e)
        {
            board.ChecksumASCII(!ChecksumASCIILED.Value, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Same toggle pattern for terminal mode; TerminalLED is redrawn only after the
        /// configuration read-back.
        /// </summary>
        private void TerminalModeButton_Click(object sender, System.EventArgs e)
        {
            board.SetTerminalMode(!TerminalLED.Value, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Toggles bit 0 and keeps bit 1 as shown. With SafeOnTimeoutLED on and AutoRecoverLED on,
        /// timeout is 0 | 2 = 2, which asks for bit 0 off; with both off, timeout is 1.
        /// </summary>
        private void SafeOnTimeoutButton_Click(object sender, System.EventArgs e)
        {
            byte timeout = 0;
            if (SafeOnTimeoutLED.Value == false) timeout |= 1;
            if (AutoRecoverLED.Value == true) timeout |= 2;
            board.SetSafeOnTimeout(timeout, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Branches on the selected tab's text, so renaming a tab page in the designer changes
        /// which branch runs. Only the Status tab turns status polling on; clicking any other tab
        /// turns it off.
        /// </summary>
        protected virtual void PagesTabControl_Click(object sender, System.EventArgs e)
        {
            TabIndex = PagesTabControl.SelectedIndex;
            switch (PagesTabControl.SelectedTab.Text)
            {
                case "Setup":
                    board.GetOutput(true, PSIMessagePriority.MEDIUM);
                    GetStatus = false;
                    break;
                case "Status":
                    GetStatus = true;
                    break;
                case "Device":
                    board.DeviceConnect(true, PSIMessagePriority.MEDIUM);
                    board.GetConfigurationSystem(true, PSIMessagePriority.MEDIUM);
                    GetStatus = false;
                    break;
                default:
                    GetStatus = false;
                    break;
            }
        }

        #region component design code
        // We dispose of our private components here
        protected override void Dispose(bool disposing)
        {
            // The designer container holds toolTip1. The other controls are disposed through the
            // form's control tree by base.Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Device UI design code
        /// <summary>
        /// Designer layout. Tab pages are added in the order Data, Setup, Status, Device, Factory,
        /// Test, and their Text values are the strings PagesTabControl_Click matches. The Upload
        /// FPGA and Read FPGA groups and every progress bar start hidden; AllowFpgaLoading and the
        /// Active methods show them. UploadFpgaButton is wired to UploadFpgaButton_Click_1, and
        /// TimeoutSecInput uses SelectText on mouse down.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZABoardUI));
            this.panel1 = new System.Windows.Forms.Panel();
            this.ConnectedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label43 = new System.Windows.Forms.Label();
            this.PendingLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label34 = new System.Windows.Forms.Label();
            this.DeviceLabel = new System.Windows.Forms.Label();
            this.TimeoutErrorLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label1 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.CommunicationBar = new PrivoVan.ColorProgressBar();
            this.PagesTabControl = new GrayIris.Utilities.UI.Controls.YaTabControl();
            this.MainTabPage = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.DiagnosticTabPage = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.tabPage1 = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.WFTLabel = new System.Windows.Forms.Label();
            this.MLabel = new System.Windows.Forms.Label();
            this.RLabel = new System.Windows.Forms.Label();
            this.SLabel = new System.Windows.Forms.Label();
            this.CLabel = new System.Windows.Forms.Label();
            this.StatusOperReadLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusOperCalLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusOperSetLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusOperRangLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusOperMeasLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusOperWFTLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusOperSaveLED = new NationalInstruments.UI.WindowsForms.Led();
            this.SaveLabel = new System.Windows.Forms.Label();
            this.ReadLabel = new System.Windows.Forms.Label();
            this.SESGroupBox = new System.Windows.Forms.GroupBox();
            this.RCLabel = new System.Windows.Forms.Label();
            this.StatusStandRCLED = new NationalInstruments.UI.WindowsForms.Led();
            this.POLabel = new System.Windows.Forms.Label();
            this.URLabel = new System.Windows.Forms.Label();
            this.CELabel = new System.Windows.Forms.Label();
            this.EELabel = new System.Windows.Forms.Label();
            this.DDELabel = new System.Windows.Forms.Label();
            this.QELabel = new System.Windows.Forms.Label();
            this.OCLabel = new System.Windows.Forms.Label();
            this.StatusStandOCLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusStandQELED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusStandDDELED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusStandEELED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusStandCELED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusStandURLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusStandPOLED = new NationalInstruments.UI.WindowsForms.Led();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.StatusQuesOverLabel = new System.Windows.Forms.Label();
            this.EEPROMLabel = new System.Windows.Forms.Label();
            this.StatusQuesOverLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesEEPROMLED = new NationalInstruments.UI.WindowsForms.Led();
            this.ZeroLabel = new System.Windows.Forms.Label();
            this.CalLabel = new System.Windows.Forms.Label();
            this.TempLabel = new System.Windows.Forms.Label();
            this.PowerLabel = new System.Windows.Forms.Label();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.CurrentLabel2 = new System.Windows.Forms.Label();
            this.VoltageLabel = new System.Windows.Forms.Label();
            this.StatusQuesTempLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesZLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesCalLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesPowLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesTimeLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesCurLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusQuesVoltLED = new NationalInstruments.UI.WindowsForms.Led();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RQSLabel = new System.Windows.Forms.Label();
            this.ESBLabel = new System.Windows.Forms.Label();
            this.MAVLabel = new System.Windows.Forms.Label();
            this.QSBLabel = new System.Windows.Forms.Label();
            this.EAVLabel = new System.Windows.Forms.Label();
            this.PendLabel = new System.Windows.Forms.Label();
            this.ConnLabel = new System.Windows.Forms.Label();
            this.StatusQSBLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusRQSLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusEAVLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusESBLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusConnectedLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusPendingLED = new NationalInstruments.UI.WindowsForms.Led();
            this.StatusMAVLED = new NationalInstruments.UI.WindowsForms.Led();
            this.tabPage2 = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.SystemPanel = new System.Windows.Forms.Panel();
            this.AutoRecoverLED = new NationalInstruments.UI.WindowsForms.Led();
            this.AutoRecoverButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.FrequencyCombo = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.SafeOnTimeoutLED = new NationalInstruments.UI.WindowsForms.Led();
            this.SafeOnTimeoutButton = new System.Windows.Forms.Button();
            this.TerminalLED = new NationalInstruments.UI.WindowsForms.Led();
            this.TerminalModeButton = new System.Windows.Forms.Button();
            this.ChecksumASCIILED = new NationalInstruments.UI.WindowsForms.Led();
            this.ChecksumASCIIButton = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.SerialNumberTextBox = new PrivoVan.Screen_Controls.LengthCheckInput();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.TimeoutSecInput = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.UtilitiesPanel = new System.Windows.Forms.Panel();
            this.UploadFpga = new System.Windows.Forms.GroupBox();
            this.UploadFpgaButton = new System.Windows.Forms.Button();
            this.UploadFpgaProgressBar = new PrivoVan.ColorProgressBar();
            this.FpgaUploadProgressLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.UploadCodeButton = new System.Windows.Forms.Button();
            this.FileUploadProgressBar = new PrivoVan.ColorProgressBar();
            this.FileUploadProgressLabel = new System.Windows.Forms.Label();
            this.ResetDeviceButton = new System.Windows.Forms.Button();
            this.PropertiesPanel = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.IOOutputLengthLabel = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.IOInputLengthLabel = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.HardwareVersionLabel = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.FPGAVersionLabel = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.DeviceVersionLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CommunicationPanel = new System.Windows.Forms.Panel();
            this.ResetCountersButton = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.TimeoutErrorCounter = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.EchoErrorCounter = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.ChecksumErrorCounter = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label44 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.MessagesSentCounter = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.FactoryTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.FpgaRegisterGroup = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Register16Read = new System.Windows.Forms.RadioButton();
            this.Register8Read = new System.Windows.Forms.RadioButton();
            this.RegisterFloatRead = new System.Windows.Forms.RadioButton();
            this.Register32Read = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Register32 = new System.Windows.Forms.RadioButton();
            this.Register8 = new System.Windows.Forms.RadioButton();
            this.Register16 = new System.Windows.Forms.RadioButton();
            this.RegisterFloat = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.FpgaAddressRead = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.FpgaAddressWrite = new NationalInstruments.UI.WindowsForms.NumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.WriteRegister = new System.Windows.Forms.Button();
            this.ReadRegister = new System.Windows.Forms.Button();
            this.ReadRegisterValue = new System.Windows.Forms.TextBox();
            this.WriteRegisterValue = new System.Windows.Forms.TextBox();
            this.ReadFpga = new System.Windows.Forms.GroupBox();
            this.ReadFpgaButton = new System.Windows.Forms.Button();
            this.ReadFpgaProgressBar = new PrivoVan.ColorProgressBar();
            this.ReadFpgaProgressLabel = new System.Windows.Forms.Label();
            this.TestTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.vsTabDrawer1 = new GrayIris.Utilities.UI.Controls.VsTabDrawer();
            this.label41 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.StatusOSBLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label2 = new System.Windows.Forms.Label();
            this.MainTab = new GrayIris.Utilities.UI.Controls.YaTabPage();
            this.JaggedEdgePanel = new System.Windows.Forms.Panel();
            this.UploadCodeDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ErrorLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PendingLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).BeginInit();
            this.PagesTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).BeginInit();
            this.SESGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SystemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).BeginInit();
            this.UtilitiesPanel.SuspendLayout();
            this.UploadFpga.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.PropertiesPanel.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.CommunicationPanel.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).BeginInit();
            this.FactoryTab.SuspendLayout();
            this.FpgaRegisterGroup.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FpgaAddressRead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FpgaAddressWrite)).BeginInit();
            this.ReadFpga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOSBLED)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.ConnectedLED);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.PendingLED);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.DeviceLabel);
            this.panel1.Controls.Add(this.TimeoutErrorLED);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.CommunicationBar);
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 44);
            this.panel1.TabIndex = 3;
            // 
            // ConnectedLED
            // 
            this.ConnectedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ConnectedLED.Location = new System.Drawing.Point(616, 8);
            this.ConnectedLED.Name = "ConnectedLED";
            this.ConnectedLED.OffColor = System.Drawing.Color.Red;
            this.ConnectedLED.Size = new System.Drawing.Size(30, 30);
            this.ConnectedLED.TabIndex = 24;
            // 
            // label43
            // 
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Location = new System.Drawing.Point(645, 8);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(59, 24);
            this.label43.TabIndex = 23;
            this.label43.Text = "Connected";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PendingLED
            // 
            this.PendingLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.PendingLED.Location = new System.Drawing.Point(702, 8);
            this.PendingLED.Name = "PendingLED";
            this.PendingLED.OffColor = System.Drawing.Color.Gray;
            this.PendingLED.OnColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.PendingLED.Size = new System.Drawing.Size(30, 30);
            this.PendingLED.TabIndex = 22;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(731, 8);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(49, 24);
            this.label34.TabIndex = 21;
            this.label34.Text = "Pending";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.DeviceLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceLabel.Location = new System.Drawing.Point(8, 5);
            this.DeviceLabel.Name = "DeviceLabel";
            this.DeviceLabel.Size = new System.Drawing.Size(328, 32);
            this.DeviceLabel.TabIndex = 20;
            this.DeviceLabel.Text = "Device Label";
            // 
            // TimeoutErrorLED
            // 
            this.TimeoutErrorLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.TimeoutErrorLED.Location = new System.Drawing.Point(776, 9);
            this.TimeoutErrorLED.Name = "TimeoutErrorLED";
            this.TimeoutErrorLED.OffColor = System.Drawing.Color.Gray;
            this.TimeoutErrorLED.OnColor = System.Drawing.Color.Red;
            this.TimeoutErrorLED.Size = new System.Drawing.Size(30, 30);
            this.TimeoutErrorLED.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(805, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 24);
            this.label1.TabIndex = 16;
            this.label1.Text = "Error";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(392, 12);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(72, 16);
            this.label42.TabIndex = 14;
            this.label42.Text = "Comms";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CommunicationBar
            // 
            this.CommunicationBar.BackColor = System.Drawing.Color.White;
            this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
            this.CommunicationBar.BorderColor = System.Drawing.Color.White;
            this.CommunicationBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
            this.CommunicationBar.ForeColor = System.Drawing.Color.White;
            this.CommunicationBar.Location = new System.Drawing.Point(464, 12);
            this.CommunicationBar.Maximum = 1000;
            this.CommunicationBar.Minimum = 0;
            this.CommunicationBar.Name = "CommunicationBar";
            this.CommunicationBar.Size = new System.Drawing.Size(144, 16);
            this.CommunicationBar.Step = 1;
            this.CommunicationBar.TabIndex = 15;
            this.CommunicationBar.Value = 0;
            // 
            // PagesTabControl
            // 
            this.PagesTabControl.ActiveColor = System.Drawing.SystemColors.Control;
            this.PagesTabControl.BackColor = System.Drawing.SystemColors.Control;
            this.PagesTabControl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(50)))), ((int)(((byte)(7)))));
            this.PagesTabControl.Controls.Add(this.MainTabPage);
            this.PagesTabControl.Controls.Add(this.DiagnosticTabPage);
            this.PagesTabControl.Controls.Add(this.tabPage1);
            this.PagesTabControl.Controls.Add(this.tabPage2);
            this.PagesTabControl.Controls.Add(this.FactoryTab);
            this.PagesTabControl.Controls.Add(this.TestTab);
            this.PagesTabControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PagesTabControl.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.PagesTabControl.ImageIndex = -1;
            this.PagesTabControl.ImageList = null;
            this.PagesTabControl.InactiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(50)))), ((int)(((byte)(7)))));
            this.PagesTabControl.Location = new System.Drawing.Point(8, 48);
            this.PagesTabControl.Name = "PagesTabControl";
            this.PagesTabControl.ScrollButtonStyle = GrayIris.Utilities.UI.Controls.YaScrollButtonStyle.SingleButton;
            this.PagesTabControl.SelectedIndex = 0;
            this.PagesTabControl.SelectedTab = this.MainTabPage;
            this.PagesTabControl.Size = new System.Drawing.Size(840, 472);
            this.PagesTabControl.TabDock = System.Windows.Forms.DockStyle.Top;
            this.PagesTabControl.TabDrawer = this.vsTabDrawer1;
            this.PagesTabControl.TabFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PagesTabControl.TabIndex = 5;
            this.PagesTabControl.Text = "PagesTabControl";
            this.PagesTabControl.Click += new System.EventHandler(this.PagesTabControl_Click);
            // 
            // MainTabPage
            // 
            this.MainTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabPage.ImageIndex = -1;
            this.MainTabPage.Location = new System.Drawing.Point(4, 32);
            this.MainTabPage.Name = "MainTabPage";
            this.MainTabPage.Size = new System.Drawing.Size(832, 436);
            this.MainTabPage.TabIndex = 0;
            this.MainTabPage.Text = "Data";
            // 
            // DiagnosticTabPage
            // 
            this.DiagnosticTabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiagnosticTabPage.ImageIndex = -1;
            this.DiagnosticTabPage.Location = new System.Drawing.Point(4, 32);
            this.DiagnosticTabPage.Name = "DiagnosticTabPage";
            this.DiagnosticTabPage.Size = new System.Drawing.Size(832, 436);
            this.DiagnosticTabPage.TabIndex = 1;
            this.DiagnosticTabPage.Text = "Setup";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.SESGroupBox);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage1.ImageIndex = -1;
            this.tabPage1.Location = new System.Drawing.Point(4, 32);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(832, 436);
            this.tabPage1.TabIndex = 3;
            this.tabPage1.Text = "Status";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.WFTLabel);
            this.groupBox3.Controls.Add(this.MLabel);
            this.groupBox3.Controls.Add(this.RLabel);
            this.groupBox3.Controls.Add(this.SLabel);
            this.groupBox3.Controls.Add(this.CLabel);
            this.groupBox3.Controls.Add(this.StatusOperReadLED);
            this.groupBox3.Controls.Add(this.StatusOperCalLED);
            this.groupBox3.Controls.Add(this.StatusOperSetLED);
            this.groupBox3.Controls.Add(this.StatusOperRangLED);
            this.groupBox3.Controls.Add(this.StatusOperMeasLED);
            this.groupBox3.Controls.Add(this.StatusOperWFTLED);
            this.groupBox3.Controls.Add(this.StatusOperSaveLED);
            this.groupBox3.Controls.Add(this.SaveLabel);
            this.groupBox3.Controls.Add(this.ReadLabel);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(424, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(184, 248);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "OPERation";
            // 
            // WFTLabel
            // 
            this.WFTLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WFTLabel.Location = new System.Drawing.Point(8, 120);
            this.WFTLabel.Name = "WFTLabel";
            this.WFTLabel.Size = new System.Drawing.Size(144, 23);
            this.WFTLabel.TabIndex = 27;
            this.WFTLabel.Text = "Waiting For Trigger";
            this.WFTLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MLabel
            // 
            this.MLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MLabel.Location = new System.Drawing.Point(72, 96);
            this.MLabel.Name = "MLabel";
            this.MLabel.Size = new System.Drawing.Size(80, 23);
            this.MLabel.TabIndex = 26;
            this.MLabel.Text = "Measuring";
            this.MLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RLabel
            // 
            this.RLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RLabel.Location = new System.Drawing.Point(80, 72);
            this.RLabel.Name = "RLabel";
            this.RLabel.Size = new System.Drawing.Size(72, 23);
            this.RLabel.TabIndex = 25;
            this.RLabel.Text = "Ranging";
            this.RLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SLabel
            // 
            this.SLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SLabel.Location = new System.Drawing.Point(80, 48);
            this.SLabel.Name = "SLabel";
            this.SLabel.Size = new System.Drawing.Size(72, 23);
            this.SLabel.TabIndex = 24;
            this.SLabel.Text = "Setting";
            this.SLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CLabel
            // 
            this.CLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CLabel.Location = new System.Drawing.Point(72, 24);
            this.CLabel.Name = "CLabel";
            this.CLabel.Size = new System.Drawing.Size(80, 23);
            this.CLabel.TabIndex = 23;
            this.CLabel.Text = "Calibrating";
            this.CLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusOperReadLED
            // 
            this.StatusOperReadLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperReadLED.Location = new System.Drawing.Point(152, 168);
            this.StatusOperReadLED.Name = "StatusOperReadLED";
            this.StatusOperReadLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperReadLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperReadLED.TabIndex = 19;
            // 
            // StatusOperCalLED
            // 
            this.StatusOperCalLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperCalLED.Location = new System.Drawing.Point(152, 24);
            this.StatusOperCalLED.Name = "StatusOperCalLED";
            this.StatusOperCalLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperCalLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperCalLED.TabIndex = 8;
            // 
            // StatusOperSetLED
            // 
            this.StatusOperSetLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperSetLED.Location = new System.Drawing.Point(152, 48);
            this.StatusOperSetLED.Name = "StatusOperSetLED";
            this.StatusOperSetLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperSetLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperSetLED.TabIndex = 10;
            // 
            // StatusOperRangLED
            // 
            this.StatusOperRangLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperRangLED.Location = new System.Drawing.Point(152, 72);
            this.StatusOperRangLED.Name = "StatusOperRangLED";
            this.StatusOperRangLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperRangLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperRangLED.TabIndex = 12;
            // 
            // StatusOperMeasLED
            // 
            this.StatusOperMeasLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperMeasLED.Location = new System.Drawing.Point(152, 96);
            this.StatusOperMeasLED.Name = "StatusOperMeasLED";
            this.StatusOperMeasLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperMeasLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperMeasLED.TabIndex = 14;
            // 
            // StatusOperWFTLED
            // 
            this.StatusOperWFTLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperWFTLED.Location = new System.Drawing.Point(152, 120);
            this.StatusOperWFTLED.Name = "StatusOperWFTLED";
            this.StatusOperWFTLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperWFTLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperWFTLED.TabIndex = 16;
            // 
            // StatusOperSaveLED
            // 
            this.StatusOperSaveLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusOperSaveLED.Location = new System.Drawing.Point(152, 144);
            this.StatusOperSaveLED.Name = "StatusOperSaveLED";
            this.StatusOperSaveLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusOperSaveLED.Size = new System.Drawing.Size(24, 24);
            this.StatusOperSaveLED.TabIndex = 18;
            // 
            // SaveLabel
            // 
            this.SaveLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SaveLabel.Location = new System.Drawing.Point(80, 144);
            this.SaveLabel.Name = "SaveLabel";
            this.SaveLabel.Size = new System.Drawing.Size(72, 23);
            this.SaveLabel.TabIndex = 23;
            this.SaveLabel.Text = "Saving";
            this.SaveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ReadLabel
            // 
            this.ReadLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadLabel.Location = new System.Drawing.Point(80, 168);
            this.ReadLabel.Name = "ReadLabel";
            this.ReadLabel.Size = new System.Drawing.Size(72, 23);
            this.ReadLabel.TabIndex = 23;
            this.ReadLabel.Text = "Reading";
            this.ReadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SESGroupBox
            // 
            this.SESGroupBox.Controls.Add(this.RCLabel);
            this.SESGroupBox.Controls.Add(this.StatusStandRCLED);
            this.SESGroupBox.Controls.Add(this.POLabel);
            this.SESGroupBox.Controls.Add(this.URLabel);
            this.SESGroupBox.Controls.Add(this.CELabel);
            this.SESGroupBox.Controls.Add(this.EELabel);
            this.SESGroupBox.Controls.Add(this.DDELabel);
            this.SESGroupBox.Controls.Add(this.QELabel);
            this.SESGroupBox.Controls.Add(this.OCLabel);
            this.SESGroupBox.Controls.Add(this.StatusStandOCLED);
            this.SESGroupBox.Controls.Add(this.StatusStandQELED);
            this.SESGroupBox.Controls.Add(this.StatusStandDDELED);
            this.SESGroupBox.Controls.Add(this.StatusStandEELED);
            this.SESGroupBox.Controls.Add(this.StatusStandCELED);
            this.SESGroupBox.Controls.Add(this.StatusStandURLED);
            this.SESGroupBox.Controls.Add(this.StatusStandPOLED);
            this.SESGroupBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SESGroupBox.Location = new System.Drawing.Point(200, 32);
            this.SESGroupBox.Name = "SESGroupBox";
            this.SESGroupBox.Size = new System.Drawing.Size(208, 248);
            this.SESGroupBox.TabIndex = 9;
            this.SESGroupBox.TabStop = false;
            this.SESGroupBox.Text = "Standard Event Status";
            // 
            // RCLabel
            // 
            this.RCLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RCLabel.Location = new System.Drawing.Point(64, 48);
            this.RCLabel.Name = "RCLabel";
            this.RCLabel.Size = new System.Drawing.Size(120, 23);
            this.RCLabel.TabIndex = 35;
            this.RCLabel.Text = "Request Control";
            this.RCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusStandRCLED
            // 
            this.StatusStandRCLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandRCLED.Location = new System.Drawing.Point(184, 48);
            this.StatusStandRCLED.Name = "StatusStandRCLED";
            this.StatusStandRCLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandRCLED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandRCLED.TabIndex = 34;
            // 
            // POLabel
            // 
            this.POLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.POLabel.Location = new System.Drawing.Point(80, 192);
            this.POLabel.Name = "POLabel";
            this.POLabel.Size = new System.Drawing.Size(96, 23);
            this.POLabel.TabIndex = 33;
            this.POLabel.Text = "Power On";
            this.POLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // URLabel
            // 
            this.URLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.URLabel.Location = new System.Drawing.Point(72, 168);
            this.URLabel.Name = "URLabel";
            this.URLabel.Size = new System.Drawing.Size(104, 23);
            this.URLabel.TabIndex = 32;
            this.URLabel.Text = "User Request";
            this.URLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CELabel
            // 
            this.CELabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CELabel.Location = new System.Drawing.Point(64, 144);
            this.CELabel.Name = "CELabel";
            this.CELabel.Size = new System.Drawing.Size(120, 23);
            this.CELabel.TabIndex = 31;
            this.CELabel.Text = "Command Error";
            this.CELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EELabel
            // 
            this.EELabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EELabel.Location = new System.Drawing.Point(72, 120);
            this.EELabel.Name = "EELabel";
            this.EELabel.Size = new System.Drawing.Size(112, 23);
            this.EELabel.TabIndex = 30;
            this.EELabel.Text = "Execution Error";
            this.EELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DDELabel
            // 
            this.DDELabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DDELabel.Location = new System.Drawing.Point(8, 96);
            this.DDELabel.Name = "DDELabel";
            this.DDELabel.Size = new System.Drawing.Size(176, 23);
            this.DDELabel.TabIndex = 29;
            this.DDELabel.Text = "Device Dependent Error";
            this.DDELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // QELabel
            // 
            this.QELabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QELabel.Location = new System.Drawing.Point(88, 72);
            this.QELabel.Name = "QELabel";
            this.QELabel.Size = new System.Drawing.Size(96, 23);
            this.QELabel.TabIndex = 28;
            this.QELabel.Text = "Query Error";
            this.QELabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OCLabel
            // 
            this.OCLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OCLabel.Location = new System.Drawing.Point(40, 24);
            this.OCLabel.Name = "OCLabel";
            this.OCLabel.Size = new System.Drawing.Size(144, 23);
            this.OCLabel.TabIndex = 27;
            this.OCLabel.Text = "Operation Complete";
            this.OCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusStandOCLED
            // 
            this.StatusStandOCLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandOCLED.Location = new System.Drawing.Point(184, 24);
            this.StatusStandOCLED.Name = "StatusStandOCLED";
            this.StatusStandOCLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandOCLED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandOCLED.TabIndex = 10;
            // 
            // StatusStandQELED
            // 
            this.StatusStandQELED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandQELED.Location = new System.Drawing.Point(184, 72);
            this.StatusStandQELED.Name = "StatusStandQELED";
            this.StatusStandQELED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandQELED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandQELED.TabIndex = 8;
            // 
            // StatusStandDDELED
            // 
            this.StatusStandDDELED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandDDELED.Location = new System.Drawing.Point(184, 96);
            this.StatusStandDDELED.Name = "StatusStandDDELED";
            this.StatusStandDDELED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandDDELED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandDDELED.TabIndex = 10;
            // 
            // StatusStandEELED
            // 
            this.StatusStandEELED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandEELED.Location = new System.Drawing.Point(184, 120);
            this.StatusStandEELED.Name = "StatusStandEELED";
            this.StatusStandEELED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandEELED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandEELED.TabIndex = 12;
            // 
            // StatusStandCELED
            // 
            this.StatusStandCELED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandCELED.Location = new System.Drawing.Point(184, 144);
            this.StatusStandCELED.Name = "StatusStandCELED";
            this.StatusStandCELED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandCELED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandCELED.TabIndex = 14;
            // 
            // StatusStandURLED
            // 
            this.StatusStandURLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandURLED.Location = new System.Drawing.Point(184, 168);
            this.StatusStandURLED.Name = "StatusStandURLED";
            this.StatusStandURLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandURLED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandURLED.TabIndex = 16;
            // 
            // StatusStandPOLED
            // 
            this.StatusStandPOLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusStandPOLED.Location = new System.Drawing.Point(184, 192);
            this.StatusStandPOLED.Name = "StatusStandPOLED";
            this.StatusStandPOLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusStandPOLED.Size = new System.Drawing.Size(24, 24);
            this.StatusStandPOLED.TabIndex = 18;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.StatusQuesOverLabel);
            this.groupBox1.Controls.Add(this.EEPROMLabel);
            this.groupBox1.Controls.Add(this.StatusQuesOverLED);
            this.groupBox1.Controls.Add(this.StatusQuesEEPROMLED);
            this.groupBox1.Controls.Add(this.ZeroLabel);
            this.groupBox1.Controls.Add(this.CalLabel);
            this.groupBox1.Controls.Add(this.TempLabel);
            this.groupBox1.Controls.Add(this.PowerLabel);
            this.groupBox1.Controls.Add(this.TimeLabel);
            this.groupBox1.Controls.Add(this.CurrentLabel2);
            this.groupBox1.Controls.Add(this.VoltageLabel);
            this.groupBox1.Controls.Add(this.StatusQuesTempLED);
            this.groupBox1.Controls.Add(this.StatusQuesZLED);
            this.groupBox1.Controls.Add(this.StatusQuesCalLED);
            this.groupBox1.Controls.Add(this.StatusQuesPowLED);
            this.groupBox1.Controls.Add(this.StatusQuesTimeLED);
            this.groupBox1.Controls.Add(this.StatusQuesCurLED);
            this.groupBox1.Controls.Add(this.StatusQuesVoltLED);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(48, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 248);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "QUEStionable";
            // 
            // StatusQuesOverLabel
            // 
            this.StatusQuesOverLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusQuesOverLabel.Location = new System.Drawing.Point(16, 216);
            this.StatusQuesOverLabel.Name = "StatusQuesOverLabel";
            this.StatusQuesOverLabel.Size = new System.Drawing.Size(88, 23);
            this.StatusQuesOverLabel.TabIndex = 32;
            this.StatusQuesOverLabel.Text = "Overrange";
            this.StatusQuesOverLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EEPROMLabel
            // 
            this.EEPROMLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EEPROMLabel.Location = new System.Drawing.Point(24, 192);
            this.EEPROMLabel.Name = "EEPROMLabel";
            this.EEPROMLabel.Size = new System.Drawing.Size(80, 23);
            this.EEPROMLabel.TabIndex = 31;
            this.EEPROMLabel.Text = "EEPROM";
            this.EEPROMLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusQuesOverLED
            // 
            this.StatusQuesOverLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesOverLED.Location = new System.Drawing.Point(104, 216);
            this.StatusQuesOverLED.Name = "StatusQuesOverLED";
            this.StatusQuesOverLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesOverLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesOverLED.TabIndex = 29;
            // 
            // StatusQuesEEPROMLED
            // 
            this.StatusQuesEEPROMLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesEEPROMLED.Location = new System.Drawing.Point(104, 192);
            this.StatusQuesEEPROMLED.Name = "StatusQuesEEPROMLED";
            this.StatusQuesEEPROMLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesEEPROMLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesEEPROMLED.TabIndex = 30;
            // 
            // ZeroLabel
            // 
            this.ZeroLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZeroLabel.Location = new System.Drawing.Point(32, 168);
            this.ZeroLabel.Name = "ZeroLabel";
            this.ZeroLabel.Size = new System.Drawing.Size(72, 23);
            this.ZeroLabel.TabIndex = 28;
            this.ZeroLabel.Text = "Zero";
            this.ZeroLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CalLabel
            // 
            this.CalLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalLabel.Location = new System.Drawing.Point(24, 144);
            this.CalLabel.Name = "CalLabel";
            this.CalLabel.Size = new System.Drawing.Size(80, 23);
            this.CalLabel.TabIndex = 27;
            this.CalLabel.Text = "Calibration";
            this.CalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TempLabel
            // 
            this.TempLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TempLabel.Location = new System.Drawing.Point(8, 120);
            this.TempLabel.Name = "TempLabel";
            this.TempLabel.Size = new System.Drawing.Size(96, 23);
            this.TempLabel.TabIndex = 26;
            this.TempLabel.Text = "Temperature";
            this.TempLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PowerLabel
            // 
            this.PowerLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PowerLabel.Location = new System.Drawing.Point(32, 96);
            this.PowerLabel.Name = "PowerLabel";
            this.PowerLabel.Size = new System.Drawing.Size(72, 24);
            this.PowerLabel.TabIndex = 25;
            this.PowerLabel.Text = "Power";
            this.PowerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TimeLabel
            // 
            this.TimeLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeLabel.Location = new System.Drawing.Point(32, 72);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(72, 23);
            this.TimeLabel.TabIndex = 24;
            this.TimeLabel.Text = "Time";
            this.TimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CurrentLabel2
            // 
            this.CurrentLabel2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CurrentLabel2.Location = new System.Drawing.Point(32, 48);
            this.CurrentLabel2.Name = "CurrentLabel2";
            this.CurrentLabel2.Size = new System.Drawing.Size(72, 23);
            this.CurrentLabel2.TabIndex = 23;
            this.CurrentLabel2.Text = "Current";
            this.CurrentLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VoltageLabel
            // 
            this.VoltageLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VoltageLabel.Location = new System.Drawing.Point(32, 24);
            this.VoltageLabel.Name = "VoltageLabel";
            this.VoltageLabel.Size = new System.Drawing.Size(72, 23);
            this.VoltageLabel.TabIndex = 22;
            this.VoltageLabel.Text = "Voltage";
            this.VoltageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusQuesTempLED
            // 
            this.StatusQuesTempLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesTempLED.Location = new System.Drawing.Point(104, 120);
            this.StatusQuesTempLED.Name = "StatusQuesTempLED";
            this.StatusQuesTempLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesTempLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesTempLED.TabIndex = 21;
            // 
            // StatusQuesZLED
            // 
            this.StatusQuesZLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesZLED.Location = new System.Drawing.Point(104, 168);
            this.StatusQuesZLED.Name = "StatusQuesZLED";
            this.StatusQuesZLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesZLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesZLED.TabIndex = 19;
            // 
            // StatusQuesCalLED
            // 
            this.StatusQuesCalLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesCalLED.Location = new System.Drawing.Point(104, 144);
            this.StatusQuesCalLED.Name = "StatusQuesCalLED";
            this.StatusQuesCalLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesCalLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesCalLED.TabIndex = 20;
            // 
            // StatusQuesPowLED
            // 
            this.StatusQuesPowLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesPowLED.Location = new System.Drawing.Point(104, 96);
            this.StatusQuesPowLED.Name = "StatusQuesPowLED";
            this.StatusQuesPowLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesPowLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesPowLED.TabIndex = 20;
            // 
            // StatusQuesTimeLED
            // 
            this.StatusQuesTimeLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesTimeLED.Location = new System.Drawing.Point(104, 72);
            this.StatusQuesTimeLED.Name = "StatusQuesTimeLED";
            this.StatusQuesTimeLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesTimeLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesTimeLED.TabIndex = 20;
            // 
            // StatusQuesCurLED
            // 
            this.StatusQuesCurLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesCurLED.Location = new System.Drawing.Point(104, 48);
            this.StatusQuesCurLED.Name = "StatusQuesCurLED";
            this.StatusQuesCurLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesCurLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesCurLED.TabIndex = 20;
            // 
            // StatusQuesVoltLED
            // 
            this.StatusQuesVoltLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQuesVoltLED.Location = new System.Drawing.Point(104, 24);
            this.StatusQuesVoltLED.Name = "StatusQuesVoltLED";
            this.StatusQuesVoltLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQuesVoltLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQuesVoltLED.TabIndex = 20;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.RQSLabel);
            this.groupBox4.Controls.Add(this.ESBLabel);
            this.groupBox4.Controls.Add(this.MAVLabel);
            this.groupBox4.Controls.Add(this.QSBLabel);
            this.groupBox4.Controls.Add(this.EAVLabel);
            this.groupBox4.Controls.Add(this.PendLabel);
            this.groupBox4.Controls.Add(this.ConnLabel);
            this.groupBox4.Controls.Add(this.StatusQSBLED);
            this.groupBox4.Controls.Add(this.StatusRQSLED);
            this.groupBox4.Controls.Add(this.StatusEAVLED);
            this.groupBox4.Controls.Add(this.StatusESBLED);
            this.groupBox4.Controls.Add(this.StatusConnectedLED);
            this.groupBox4.Controls.Add(this.StatusPendingLED);
            this.groupBox4.Controls.Add(this.StatusMAVLED);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(656, 32);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(120, 248);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Main Status";
            // 
            // RQSLabel
            // 
            this.RQSLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RQSLabel.Location = new System.Drawing.Point(40, 168);
            this.RQSLabel.Name = "RQSLabel";
            this.RQSLabel.Size = new System.Drawing.Size(48, 23);
            this.RQSLabel.TabIndex = 30;
            this.RQSLabel.Text = "RQS";
            this.RQSLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ESBLabel
            // 
            this.ESBLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ESBLabel.Location = new System.Drawing.Point(48, 144);
            this.ESBLabel.Name = "ESBLabel";
            this.ESBLabel.Size = new System.Drawing.Size(40, 23);
            this.ESBLabel.TabIndex = 29;
            this.ESBLabel.Text = "ESB";
            this.ESBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MAVLabel
            // 
            this.MAVLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MAVLabel.Location = new System.Drawing.Point(48, 120);
            this.MAVLabel.Name = "MAVLabel";
            this.MAVLabel.Size = new System.Drawing.Size(40, 23);
            this.MAVLabel.TabIndex = 28;
            this.MAVLabel.Text = "MAV";
            this.MAVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // QSBLabel
            // 
            this.QSBLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QSBLabel.Location = new System.Drawing.Point(48, 96);
            this.QSBLabel.Name = "QSBLabel";
            this.QSBLabel.Size = new System.Drawing.Size(40, 23);
            this.QSBLabel.TabIndex = 27;
            this.QSBLabel.Text = "QSB";
            this.QSBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EAVLabel
            // 
            this.EAVLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EAVLabel.Location = new System.Drawing.Point(48, 72);
            this.EAVLabel.Name = "EAVLabel";
            this.EAVLabel.Size = new System.Drawing.Size(40, 23);
            this.EAVLabel.TabIndex = 26;
            this.EAVLabel.Text = "EAV";
            this.EAVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PendLabel
            // 
            this.PendLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PendLabel.Location = new System.Drawing.Point(24, 48);
            this.PendLabel.Name = "PendLabel";
            this.PendLabel.Size = new System.Drawing.Size(64, 23);
            this.PendLabel.TabIndex = 25;
            this.PendLabel.Text = "Pending";
            this.PendLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ConnLabel
            // 
            this.ConnLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnLabel.Location = new System.Drawing.Point(8, 24);
            this.ConnLabel.Name = "ConnLabel";
            this.ConnLabel.Size = new System.Drawing.Size(80, 23);
            this.ConnLabel.TabIndex = 24;
            this.ConnLabel.Text = "Connected";
            this.ConnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusQSBLED
            // 
            this.StatusQSBLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusQSBLED.Location = new System.Drawing.Point(88, 96);
            this.StatusQSBLED.Name = "StatusQSBLED";
            this.StatusQSBLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusQSBLED.Size = new System.Drawing.Size(24, 24);
            this.StatusQSBLED.TabIndex = 14;
            // 
            // StatusRQSLED
            // 
            this.StatusRQSLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusRQSLED.Location = new System.Drawing.Point(88, 168);
            this.StatusRQSLED.Name = "StatusRQSLED";
            this.StatusRQSLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusRQSLED.Size = new System.Drawing.Size(24, 24);
            this.StatusRQSLED.TabIndex = 20;
            // 
            // StatusEAVLED
            // 
            this.StatusEAVLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusEAVLED.Location = new System.Drawing.Point(88, 72);
            this.StatusEAVLED.Name = "StatusEAVLED";
            this.StatusEAVLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusEAVLED.Size = new System.Drawing.Size(24, 24);
            this.StatusEAVLED.TabIndex = 12;
            // 
            // StatusESBLED
            // 
            this.StatusESBLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusESBLED.Location = new System.Drawing.Point(88, 144);
            this.StatusESBLED.Name = "StatusESBLED";
            this.StatusESBLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusESBLED.Size = new System.Drawing.Size(24, 24);
            this.StatusESBLED.TabIndex = 18;
            // 
            // StatusConnectedLED
            // 
            this.StatusConnectedLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusConnectedLED.Location = new System.Drawing.Point(88, 24);
            this.StatusConnectedLED.Name = "StatusConnectedLED";
            this.StatusConnectedLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusConnectedLED.Size = new System.Drawing.Size(24, 24);
            this.StatusConnectedLED.TabIndex = 8;
            // 
            // StatusPendingLED
            // 
            this.StatusPendingLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusPendingLED.Location = new System.Drawing.Point(88, 48);
            this.StatusPendingLED.Name = "StatusPendingLED";
            this.StatusPendingLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusPendingLED.Size = new System.Drawing.Size(24, 24);
            this.StatusPendingLED.TabIndex = 10;
            // 
            // StatusMAVLED
            // 
            this.StatusMAVLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.StatusMAVLED.Location = new System.Drawing.Point(88, 120);
            this.StatusMAVLED.Name = "StatusMAVLED";
            this.StatusMAVLED.OffColor = System.Drawing.Color.DarkGray;
            this.StatusMAVLED.Size = new System.Drawing.Size(24, 24);
            this.StatusMAVLED.TabIndex = 16;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.SystemPanel);
            this.tabPage2.Controls.Add(this.UtilitiesPanel);
            this.tabPage2.Controls.Add(this.PropertiesPanel);
            this.tabPage2.Controls.Add(this.CommunicationPanel);
            this.tabPage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage2.ImageIndex = -1;
            this.tabPage2.Location = new System.Drawing.Point(4, 32);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(832, 436);
            this.tabPage2.TabIndex = 4;
            this.tabPage2.Text = "Device";
            this.tabPage2.Visible = false;
            // 
            // SystemPanel
            // 
            this.SystemPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SystemPanel.Controls.Add(this.AutoRecoverLED);
            this.SystemPanel.Controls.Add(this.AutoRecoverButton);
            this.SystemPanel.Controls.Add(this.groupBox2);
            this.SystemPanel.Controls.Add(this.label11);
            this.SystemPanel.Controls.Add(this.SafeOnTimeoutLED);
            this.SystemPanel.Controls.Add(this.SafeOnTimeoutButton);
            this.SystemPanel.Controls.Add(this.TerminalLED);
            this.SystemPanel.Controls.Add(this.TerminalModeButton);
            this.SystemPanel.Controls.Add(this.ChecksumASCIILED);
            this.SystemPanel.Controls.Add(this.ChecksumASCIIButton);
            this.SystemPanel.Controls.Add(this.groupBox5);
            this.SystemPanel.Controls.Add(this.groupBox12);
            this.SystemPanel.Location = new System.Drawing.Point(208, 8);
            this.SystemPanel.Name = "SystemPanel";
            this.SystemPanel.Size = new System.Drawing.Size(192, 416);
            this.SystemPanel.TabIndex = 13;
            // 
            // AutoRecoverLED
            // 
            this.AutoRecoverLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.AutoRecoverLED.Location = new System.Drawing.Point(161, 72);
            this.AutoRecoverLED.Name = "AutoRecoverLED";
            this.AutoRecoverLED.OffColor = System.Drawing.Color.DarkGray;
            this.AutoRecoverLED.Size = new System.Drawing.Size(24, 24);
            this.AutoRecoverLED.TabIndex = 27;
            // 
            // AutoRecoverButton
            // 
            this.AutoRecoverButton.BackColor = System.Drawing.SystemColors.Control;
            this.AutoRecoverButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AutoRecoverButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.AutoRecoverButton.Location = new System.Drawing.Point(16, 73);
            this.AutoRecoverButton.Name = "AutoRecoverButton";
            this.AutoRecoverButton.Size = new System.Drawing.Size(144, 23);
            this.AutoRecoverButton.TabIndex = 26;
            this.AutoRecoverButton.Text = ":AUTORECover";
            this.AutoRecoverButton.UseVisualStyleBackColor = false;
            this.AutoRecoverButton.Click += new System.EventHandler(this.AutoRecoverButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.FrequencyCombo);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(8, 173);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(176, 56);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = ":FREQuency";
            // 
            // FrequencyCombo
            // 
            this.FrequencyCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.FrequencyCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FrequencyCombo.FormattingEnabled = true;
            this.FrequencyCombo.Items.AddRange(new object[] {
            "50 Hz",
            "60 Hz"});
            this.FrequencyCombo.Location = new System.Drawing.Point(24, 22);
            this.FrequencyCombo.Name = "FrequencyCombo";
            this.FrequencyCombo.Size = new System.Drawing.Size(128, 24);
            this.FrequencyCombo.TabIndex = 0;
            this.FrequencyCombo.SelectionChangeCommitted += new System.EventHandler(this.FrequencyCombo_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 23);
            this.label11.TabIndex = 9;
            this.label11.Text = "SYSTem";
            // 
            // SafeOnTimeoutLED
            // 
            this.SafeOnTimeoutLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.SafeOnTimeoutLED.Location = new System.Drawing.Point(160, 40);
            this.SafeOnTimeoutLED.Name = "SafeOnTimeoutLED";
            this.SafeOnTimeoutLED.OffColor = System.Drawing.Color.DarkGray;
            this.SafeOnTimeoutLED.Size = new System.Drawing.Size(24, 24);
            this.SafeOnTimeoutLED.TabIndex = 10;
            // 
            // SafeOnTimeoutButton
            // 
            this.SafeOnTimeoutButton.BackColor = System.Drawing.SystemColors.Control;
            this.SafeOnTimeoutButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.SafeOnTimeoutButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.SafeOnTimeoutButton.Location = new System.Drawing.Point(16, 40);
            this.SafeOnTimeoutButton.Name = "SafeOnTimeoutButton";
            this.SafeOnTimeoutButton.Size = new System.Drawing.Size(144, 23);
            this.SafeOnTimeoutButton.TabIndex = 12;
            this.SafeOnTimeoutButton.Text = ":SAFEstate";
            this.SafeOnTimeoutButton.UseVisualStyleBackColor = false;
            this.SafeOnTimeoutButton.Click += new System.EventHandler(this.SafeOnTimeoutButton_Click);
            // 
            // TerminalLED
            // 
            this.TerminalLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.TerminalLED.Location = new System.Drawing.Point(160, 107);
            this.TerminalLED.Name = "TerminalLED";
            this.TerminalLED.OffColor = System.Drawing.Color.DarkGray;
            this.TerminalLED.Size = new System.Drawing.Size(24, 24);
            this.TerminalLED.TabIndex = 20;
            // 
            // TerminalModeButton
            // 
            this.TerminalModeButton.BackColor = System.Drawing.SystemColors.Control;
            this.TerminalModeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TerminalModeButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.TerminalModeButton.Location = new System.Drawing.Point(16, 107);
            this.TerminalModeButton.Name = "TerminalModeButton";
            this.TerminalModeButton.Size = new System.Drawing.Size(144, 23);
            this.TerminalModeButton.TabIndex = 22;
            this.TerminalModeButton.Text = ":COMM:TERM";
            this.TerminalModeButton.UseVisualStyleBackColor = false;
            this.TerminalModeButton.Click += new System.EventHandler(this.TerminalModeButton_Click);
            // 
            // ChecksumASCIILED
            // 
            this.ChecksumASCIILED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ChecksumASCIILED.Location = new System.Drawing.Point(160, 139);
            this.ChecksumASCIILED.Name = "ChecksumASCIILED";
            this.ChecksumASCIILED.OffColor = System.Drawing.Color.DarkGray;
            this.ChecksumASCIILED.Size = new System.Drawing.Size(24, 24);
            this.ChecksumASCIILED.TabIndex = 22;
            // 
            // ChecksumASCIIButton
            // 
            this.ChecksumASCIIButton.BackColor = System.Drawing.SystemColors.Control;
            this.ChecksumASCIIButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ChecksumASCIIButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChecksumASCIIButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.ChecksumASCIIButton.Location = new System.Drawing.Point(16, 139);
            this.ChecksumASCIIButton.Name = "ChecksumASCIIButton";
            this.ChecksumASCIIButton.Size = new System.Drawing.Size(144, 23);
            this.ChecksumASCIIButton.TabIndex = 24;
            this.ChecksumASCIIButton.Text = ":COMM:CHECksum";
            this.ChecksumASCIIButton.UseVisualStyleBackColor = false;
            this.ChecksumASCIIButton.Click += new System.EventHandler(this.ChecksumASCIIButton_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.SerialNumberTextBox);
            this.groupBox5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(8, 235);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(176, 56);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = ":SERIALnumber";
            // 
            // SerialNumberTextBox
            // 
            this.SerialNumberTextBox.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.SerialNumberTextBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SerialNumberTextBox.Length = 10;
            this.SerialNumberTextBox.Location = new System.Drawing.Point(24, 24);
            this.SerialNumberTextBox.Name = "SerialNumberTextBox";
            this.SerialNumberTextBox.Size = new System.Drawing.Size(128, 26);
            this.SerialNumberTextBox.TabIndex = 13;
            this.SerialNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SerialNumberTextBox.UserChangeEvent += new PrivoVan.Screen_Controls.LengthCheckInput.UserChange(this.SerialNumberTextBox_UserChangeEvent);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.TimeoutSecInput);
            this.groupBox12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox12.Location = new System.Drawing.Point(8, 297);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(176, 56);
            this.groupBox12.TabIndex = 11;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = ":COMM:TIMEout";
            // 
            // TimeoutSecInput
            // 
            this.TimeoutSecInput.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.TimeoutSecInput.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeoutSecInput.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.TimeoutSecInput.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
            this.TimeoutSecInput.Location = new System.Drawing.Point(24, 24);
            this.TimeoutSecInput.Name = "TimeoutSecInput";
            this.TimeoutSecInput.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.TimeoutSecInput.Size = new System.Drawing.Size(128, 26);
            this.TimeoutSecInput.TabIndex = 19;
            this.TimeoutSecInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TimeoutSecInput.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.TimeoutMsInput_AfterChangeValue);
            this.TimeoutSecInput.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SelectText);
            // 
            // UtilitiesPanel
            // 
            this.UtilitiesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UtilitiesPanel.Controls.Add(this.UploadFpga);
            this.UtilitiesPanel.Controls.Add(this.label4);
            this.UtilitiesPanel.Controls.Add(this.groupBox6);
            this.UtilitiesPanel.Controls.Add(this.ResetDeviceButton);
            this.UtilitiesPanel.Location = new System.Drawing.Point(632, 8);
            this.UtilitiesPanel.Name = "UtilitiesPanel";
            this.UtilitiesPanel.Size = new System.Drawing.Size(192, 416);
            this.UtilitiesPanel.TabIndex = 12;
            // 
            // UploadFpga
            // 
            this.UploadFpga.Controls.Add(this.UploadFpgaButton);
            this.UploadFpga.Controls.Add(this.UploadFpgaProgressBar);
            this.UploadFpga.Controls.Add(this.FpgaUploadProgressLabel);
            this.UploadFpga.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UploadFpga.Location = new System.Drawing.Point(7, 171);
            this.UploadFpga.Name = "UploadFpga";
            this.UploadFpga.Size = new System.Drawing.Size(176, 72);
            this.UploadFpga.TabIndex = 14;
            this.UploadFpga.TabStop = false;
            this.UploadFpga.Text = "Upload FPGA";
            this.UploadFpga.Visible = false;
            // 
            // UploadFpgaButton
            // 
            this.UploadFpgaButton.BackColor = System.Drawing.SystemColors.Control;
            this.UploadFpgaButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.UploadFpgaButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UploadFpgaButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.UploadFpgaButton.Location = new System.Drawing.Point(17, 22);
            this.UploadFpgaButton.Name = "UploadFpgaButton";
            this.UploadFpgaButton.Size = new System.Drawing.Size(136, 24);
            this.UploadFpgaButton.TabIndex = 2;
            this.UploadFpgaButton.Text = "Select .fhex file";
            this.UploadFpgaButton.UseVisualStyleBackColor = false;
            this.UploadFpgaButton.Click += new System.EventHandler(this.UploadFpgaButton_Click_1);
            // 
            // UploadFpgaProgressBar
            // 
            this.UploadFpgaProgressBar.BackColor = System.Drawing.Color.White;
            this.UploadFpgaProgressBar.BarColor = System.Drawing.Color.Yellow;
            this.UploadFpgaProgressBar.BorderColor = System.Drawing.Color.White;
            this.UploadFpgaProgressBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
            this.UploadFpgaProgressBar.ForeColor = System.Drawing.Color.White;
            this.UploadFpgaProgressBar.Location = new System.Drawing.Point(16, 24);
            this.UploadFpgaProgressBar.Maximum = 100;
            this.UploadFpgaProgressBar.Minimum = 0;
            this.UploadFpgaProgressBar.Name = "UploadFpgaProgressBar";
            this.UploadFpgaProgressBar.Size = new System.Drawing.Size(136, 16);
            this.UploadFpgaProgressBar.Step = 1;
            this.UploadFpgaProgressBar.TabIndex = 16;
            this.UploadFpgaProgressBar.Value = 0;
            this.UploadFpgaProgressBar.Visible = false;
            // 
            // FpgaUploadProgressLabel
            // 
            this.FpgaUploadProgressLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FpgaUploadProgressLabel.Location = new System.Drawing.Point(32, 48);
            this.FpgaUploadProgressLabel.Name = "FpgaUploadProgressLabel";
            this.FpgaUploadProgressLabel.Size = new System.Drawing.Size(112, 16);
            this.FpgaUploadProgressLabel.TabIndex = 30;
            this.FpgaUploadProgressLabel.Text = "0% complete";
            this.FpgaUploadProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FpgaUploadProgressLabel.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 23);
            this.label4.TabIndex = 9;
            this.label4.Text = "Utilities";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.UploadCodeButton);
            this.groupBox6.Controls.Add(this.FileUploadProgressBar);
            this.groupBox6.Controls.Add(this.FileUploadProgressLabel);
            this.groupBox6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox6.Location = new System.Drawing.Point(8, 89);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(176, 72);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Upload Application";
            // 
            // UploadCodeButton
            // 
            this.UploadCodeButton.BackColor = System.Drawing.SystemColors.Control;
            this.UploadCodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.UploadCodeButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UploadCodeButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.UploadCodeButton.Location = new System.Drawing.Point(16, 24);
            this.UploadCodeButton.Name = "UploadCodeButton";
            this.UploadCodeButton.Size = new System.Drawing.Size(136, 24);
            this.UploadCodeButton.TabIndex = 2;
            this.UploadCodeButton.Text = "Select .hex file";
            this.UploadCodeButton.UseVisualStyleBackColor = false;
            this.UploadCodeButton.Click += new System.EventHandler(this.UploadCodeButton_Click);
            // 
            // FileUploadProgressBar
            // 
            this.FileUploadProgressBar.BackColor = System.Drawing.Color.White;
            this.FileUploadProgressBar.BarColor = System.Drawing.Color.Yellow;
            this.FileUploadProgressBar.BorderColor = System.Drawing.Color.White;
            this.FileUploadProgressBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
            this.FileUploadProgressBar.ForeColor = System.Drawing.Color.White;
            this.FileUploadProgressBar.Location = new System.Drawing.Point(16, 24);
            this.FileUploadProgressBar.Maximum = 100;
            this.FileUploadProgressBar.Minimum = 0;
            this.FileUploadProgressBar.Name = "FileUploadProgressBar";
            this.FileUploadProgressBar.Size = new System.Drawing.Size(136, 16);
            this.FileUploadProgressBar.Step = 1;
            this.FileUploadProgressBar.TabIndex = 16;
            this.FileUploadProgressBar.Value = 0;
            this.FileUploadProgressBar.Visible = false;
            // 
            // FileUploadProgressLabel
            // 
            this.FileUploadProgressLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileUploadProgressLabel.Location = new System.Drawing.Point(32, 48);
            this.FileUploadProgressLabel.Name = "FileUploadProgressLabel";
            this.FileUploadProgressLabel.Size = new System.Drawing.Size(112, 16);
            this.FileUploadProgressLabel.TabIndex = 30;
            this.FileUploadProgressLabel.Text = "0% complete";
            this.FileUploadProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FileUploadProgressLabel.Visible = false;
            // 
            // ResetDeviceButton
            // 
            this.ResetDeviceButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ResetDeviceButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetDeviceButton.Location = new System.Drawing.Point(24, 38);
            this.ResetDeviceButton.Name = "ResetDeviceButton";
            this.ResetDeviceButton.Size = new System.Drawing.Size(136, 34);
            this.ResetDeviceButton.TabIndex = 13;
            this.ResetDeviceButton.Text = "Reset Device";
            this.ResetDeviceButton.Click += new System.EventHandler(this.ResetDeviceButton_Click);
            // 
            // PropertiesPanel
            // 
            this.PropertiesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PropertiesPanel.Controls.Add(this.groupBox17);
            this.PropertiesPanel.Controls.Add(this.groupBox7);
            this.PropertiesPanel.Controls.Add(this.groupBox16);
            this.PropertiesPanel.Controls.Add(this.groupBox15);
            this.PropertiesPanel.Controls.Add(this.groupBox14);
            this.PropertiesPanel.Controls.Add(this.label3);
            this.PropertiesPanel.Location = new System.Drawing.Point(416, 8);
            this.PropertiesPanel.Name = "PropertiesPanel";
            this.PropertiesPanel.Size = new System.Drawing.Size(200, 416);
            this.PropertiesPanel.TabIndex = 11;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.IOOutputLengthLabel);
            this.groupBox17.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox17.Location = new System.Drawing.Point(16, 256);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(168, 48);
            this.groupBox17.TabIndex = 30;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "IO Output Length";
            // 
            // IOOutputLengthLabel
            // 
            this.IOOutputLengthLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IOOutputLengthLabel.Location = new System.Drawing.Point(32, 24);
            this.IOOutputLengthLabel.Name = "IOOutputLengthLabel";
            this.IOOutputLengthLabel.Size = new System.Drawing.Size(104, 16);
            this.IOOutputLengthLabel.TabIndex = 28;
            this.IOOutputLengthLabel.Text = "256";
            this.IOOutputLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.IOInputLengthLabel);
            this.groupBox7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.Location = new System.Drawing.Point(16, 200);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(168, 48);
            this.groupBox7.TabIndex = 29;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "IO Input Length";
            // 
            // IOInputLengthLabel
            // 
            this.IOInputLengthLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IOInputLengthLabel.Location = new System.Drawing.Point(32, 24);
            this.IOInputLengthLabel.Name = "IOInputLengthLabel";
            this.IOInputLengthLabel.Size = new System.Drawing.Size(104, 16);
            this.IOInputLengthLabel.TabIndex = 27;
            this.IOInputLengthLabel.Text = "256";
            this.IOInputLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.HardwareVersionLabel);
            this.groupBox16.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox16.Location = new System.Drawing.Point(16, 144);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(168, 48);
            this.groupBox16.TabIndex = 28;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Hardware Version";
            // 
            // HardwareVersionLabel
            // 
            this.HardwareVersionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareVersionLabel.Location = new System.Drawing.Point(24, 24);
            this.HardwareVersionLabel.Name = "HardwareVersionLabel";
            this.HardwareVersionLabel.Size = new System.Drawing.Size(112, 16);
            this.HardwareVersionLabel.TabIndex = 26;
            this.HardwareVersionLabel.Text = "1.0";
            this.HardwareVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.FPGAVersionLabel);
            this.groupBox15.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox15.Location = new System.Drawing.Point(16, 88);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(168, 48);
            this.groupBox15.TabIndex = 27;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "FPGA Version";
            // 
            // FPGAVersionLabel
            // 
            this.FPGAVersionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FPGAVersionLabel.Location = new System.Drawing.Point(32, 24);
            this.FPGAVersionLabel.Name = "FPGAVersionLabel";
            this.FPGAVersionLabel.Size = new System.Drawing.Size(96, 16);
            this.FPGAVersionLabel.TabIndex = 30;
            this.FPGAVersionLabel.Text = "1.0";
            this.FPGAVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.DeviceVersionLabel);
            this.groupBox14.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox14.Location = new System.Drawing.Point(16, 32);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(168, 48);
            this.groupBox14.TabIndex = 26;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Device Version";
            // 
            // DeviceVersionLabel
            // 
            this.DeviceVersionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceVersionLabel.Location = new System.Drawing.Point(40, 24);
            this.DeviceVersionLabel.Name = "DeviceVersionLabel";
            this.DeviceVersionLabel.Size = new System.Drawing.Size(80, 16);
            this.DeviceVersionLabel.TabIndex = 24;
            this.DeviceVersionLabel.Text = "1.0";
            this.DeviceVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 23);
            this.label3.TabIndex = 9;
            this.label3.Text = "Properties";
            // 
            // CommunicationPanel
            // 
            this.CommunicationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CommunicationPanel.Controls.Add(this.ResetCountersButton);
            this.CommunicationPanel.Controls.Add(this.groupBox11);
            this.CommunicationPanel.Controls.Add(this.groupBox10);
            this.CommunicationPanel.Controls.Add(this.groupBox9);
            this.CommunicationPanel.Controls.Add(this.label44);
            this.CommunicationPanel.Controls.Add(this.groupBox8);
            this.CommunicationPanel.Location = new System.Drawing.Point(8, 8);
            this.CommunicationPanel.Name = "CommunicationPanel";
            this.CommunicationPanel.Size = new System.Drawing.Size(184, 416);
            this.CommunicationPanel.TabIndex = 10;
            // 
            // ResetCountersButton
            // 
            this.ResetCountersButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ResetCountersButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ResetCountersButton.Location = new System.Drawing.Point(24, 304);
            this.ResetCountersButton.Name = "ResetCountersButton";
            this.ResetCountersButton.Size = new System.Drawing.Size(136, 24);
            this.ResetCountersButton.TabIndex = 14;
            this.ResetCountersButton.Text = "Reset Counters";
            this.ResetCountersButton.Click += new System.EventHandler(this.ResetCountersButton_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.TimeoutErrorCounter);
            this.groupBox11.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox11.Location = new System.Drawing.Point(16, 224);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(152, 56);
            this.groupBox11.TabIndex = 12;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Timeouts";
            // 
            // TimeoutErrorCounter
            // 
            this.TimeoutErrorCounter.BackColor = System.Drawing.SystemColors.Control;
            this.TimeoutErrorCounter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeoutErrorCounter.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.TimeoutErrorCounter.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.TimeoutErrorCounter.Location = new System.Drawing.Point(32, 24);
            this.TimeoutErrorCounter.Name = "TimeoutErrorCounter";
            this.TimeoutErrorCounter.Size = new System.Drawing.Size(96, 26);
            this.TimeoutErrorCounter.TabIndex = 13;
            this.TimeoutErrorCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.EchoErrorCounter);
            this.groupBox10.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox10.Location = new System.Drawing.Point(16, 160);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(152, 56);
            this.groupBox10.TabIndex = 11;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Echo Errors";
            // 
            // EchoErrorCounter
            // 
            this.EchoErrorCounter.BackColor = System.Drawing.SystemColors.Control;
            this.EchoErrorCounter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EchoErrorCounter.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.EchoErrorCounter.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.EchoErrorCounter.Location = new System.Drawing.Point(32, 24);
            this.EchoErrorCounter.Name = "EchoErrorCounter";
            this.EchoErrorCounter.Size = new System.Drawing.Size(96, 26);
            this.EchoErrorCounter.TabIndex = 11;
            this.EchoErrorCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ChecksumErrorCounter);
            this.groupBox9.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox9.Location = new System.Drawing.Point(16, 96);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(152, 56);
            this.groupBox9.TabIndex = 10;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Checksum Errors";
            // 
            // ChecksumErrorCounter
            // 
            this.ChecksumErrorCounter.BackColor = System.Drawing.SystemColors.Control;
            this.ChecksumErrorCounter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChecksumErrorCounter.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.ChecksumErrorCounter.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.ChecksumErrorCounter.Location = new System.Drawing.Point(32, 24);
            this.ChecksumErrorCounter.Name = "ChecksumErrorCounter";
            this.ChecksumErrorCounter.Size = new System.Drawing.Size(96, 26);
            this.ChecksumErrorCounter.TabIndex = 9;
            this.ChecksumErrorCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(0, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(179, 23);
            this.label44.TabIndex = 9;
            this.label44.Text = "Communication";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.MessagesSentCounter);
            this.groupBox8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox8.Location = new System.Drawing.Point(16, 32);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(152, 56);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Messages Sent";
            // 
            // MessagesSentCounter
            // 
            this.MessagesSentCounter.BackColor = System.Drawing.SystemColors.Control;
            this.MessagesSentCounter.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MessagesSentCounter.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            this.MessagesSentCounter.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Indicator;
            this.MessagesSentCounter.Location = new System.Drawing.Point(32, 24);
            this.MessagesSentCounter.Name = "MessagesSentCounter";
            this.MessagesSentCounter.Size = new System.Drawing.Size(96, 26);
            this.MessagesSentCounter.TabIndex = 15;
            this.MessagesSentCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FactoryTab
            // 
            this.FactoryTab.Controls.Add(this.FpgaRegisterGroup);
            this.FactoryTab.Controls.Add(this.ReadFpga);
            this.FactoryTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FactoryTab.ImageIndex = -1;
            this.FactoryTab.Location = new System.Drawing.Point(4, 32);
            this.FactoryTab.Name = "FactoryTab";
            this.FactoryTab.Size = new System.Drawing.Size(832, 436);
            this.FactoryTab.TabIndex = 5;
            this.FactoryTab.Text = "Factory";
            // 
            // FpgaRegisterGroup
            // 
            this.FpgaRegisterGroup.Controls.Add(this.panel3);
            this.FpgaRegisterGroup.Controls.Add(this.panel2);
            this.FpgaRegisterGroup.Controls.Add(this.label6);
            this.FpgaRegisterGroup.Controls.Add(this.FpgaAddressRead);
            this.FpgaRegisterGroup.Controls.Add(this.FpgaAddressWrite);
            this.FpgaRegisterGroup.Controls.Add(this.label5);
            this.FpgaRegisterGroup.Controls.Add(this.WriteRegister);
            this.FpgaRegisterGroup.Controls.Add(this.ReadRegister);
            this.FpgaRegisterGroup.Controls.Add(this.ReadRegisterValue);
            this.FpgaRegisterGroup.Controls.Add(this.WriteRegisterValue);
            this.FpgaRegisterGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FpgaRegisterGroup.Location = new System.Drawing.Point(10, 103);
            this.FpgaRegisterGroup.Name = "FpgaRegisterGroup";
            this.FpgaRegisterGroup.Size = new System.Drawing.Size(358, 123);
            this.FpgaRegisterGroup.TabIndex = 17;
            this.FpgaRegisterGroup.TabStop = false;
            this.FpgaRegisterGroup.Text = "FPGA Registers";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Register16Read);
            this.panel3.Controls.Add(this.Register8Read);
            this.panel3.Controls.Add(this.RegisterFloatRead);
            this.panel3.Controls.Add(this.Register32Read);
            this.panel3.Location = new System.Drawing.Point(205, 85);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(141, 27);
            this.panel3.TabIndex = 18;
            // 
            // Register16Read
            // 
            this.Register16Read.AutoSize = true;
            this.Register16Read.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register16Read.Location = new System.Drawing.Point(36, 6);
            this.Register16Read.Name = "Register16Read";
            this.Register16Read.Size = new System.Drawing.Size(37, 18);
            this.Register16Read.TabIndex = 19;
            this.Register16Read.Text = "16";
            this.Register16Read.UseVisualStyleBackColor = true;
            // 
            // Register8Read
            // 
            this.Register8Read.AutoSize = true;
            this.Register8Read.Checked = true;
            this.Register8Read.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register8Read.Location = new System.Drawing.Point(8, 6);
            this.Register8Read.Name = "Register8Read";
            this.Register8Read.Size = new System.Drawing.Size(31, 18);
            this.Register8Read.TabIndex = 18;
            this.Register8Read.TabStop = true;
            this.Register8Read.Text = "8";
            this.Register8Read.UseVisualStyleBackColor = true;
            // 
            // RegisterFloatRead
            // 
            this.RegisterFloatRead.AutoSize = true;
            this.RegisterFloatRead.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegisterFloatRead.Location = new System.Drawing.Point(109, 6);
            this.RegisterFloatRead.Name = "RegisterFloatRead";
            this.RegisterFloatRead.Size = new System.Drawing.Size(31, 18);
            this.RegisterFloatRead.TabIndex = 21;
            this.RegisterFloatRead.Text = "F";
            this.RegisterFloatRead.UseVisualStyleBackColor = true;
            // 
            // Register32Read
            // 
            this.Register32Read.AutoSize = true;
            this.Register32Read.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register32Read.Location = new System.Drawing.Point(74, 6);
            this.Register32Read.Name = "Register32Read";
            this.Register32Read.Size = new System.Drawing.Size(37, 18);
            this.Register32Read.TabIndex = 20;
            this.Register32Read.Text = "32";
            this.Register32Read.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Register32);
            this.panel2.Controls.Add(this.Register8);
            this.panel2.Controls.Add(this.Register16);
            this.panel2.Controls.Add(this.RegisterFloat);
            this.panel2.Location = new System.Drawing.Point(58, 86);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(141, 27);
            this.panel2.TabIndex = 18;
            // 
            // Register32
            // 
            this.Register32.AutoSize = true;
            this.Register32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register32.Location = new System.Drawing.Point(71, 3);
            this.Register32.Name = "Register32";
            this.Register32.Size = new System.Drawing.Size(37, 18);
            this.Register32.TabIndex = 4;
            this.Register32.Text = "32";
            this.Register32.UseVisualStyleBackColor = true;
            // 
            // Register8
            // 
            this.Register8.AutoSize = true;
            this.Register8.Checked = true;
            this.Register8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register8.Location = new System.Drawing.Point(6, 3);
            this.Register8.Name = "Register8";
            this.Register8.Size = new System.Drawing.Size(31, 18);
            this.Register8.TabIndex = 2;
            this.Register8.TabStop = true;
            this.Register8.Text = "8";
            this.Register8.UseVisualStyleBackColor = true;
            // 
            // Register16
            // 
            this.Register16.AutoSize = true;
            this.Register16.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Register16.Location = new System.Drawing.Point(37, 3);
            this.Register16.Name = "Register16";
            this.Register16.Size = new System.Drawing.Size(37, 18);
            this.Register16.TabIndex = 3;
            this.Register16.Text = "16";
            this.Register16.UseVisualStyleBackColor = true;
            // 
            // RegisterFloat
            // 
            this.RegisterFloat.AutoSize = true;
            this.RegisterFloat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RegisterFloat.Location = new System.Drawing.Point(109, 4);
            this.RegisterFloat.Name = "RegisterFloat";
            this.RegisterFloat.Size = new System.Drawing.Size(31, 18);
            this.RegisterFloat.TabIndex = 5;
            this.RegisterFloat.Text = "F";
            this.RegisterFloat.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(13, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 16);
            this.label6.TabIndex = 22;
            this.label6.Text = "Value";
            // 
            // FpgaAddressRead
            // 
            this.FpgaAddressRead.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(2, true);
            this.FpgaAddressRead.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
            this.FpgaAddressRead.Location = new System.Drawing.Point(218, 26);
            this.FpgaAddressRead.Name = "FpgaAddressRead";
            this.FpgaAddressRead.Size = new System.Drawing.Size(34, 26);
            this.FpgaAddressRead.TabIndex = 11;
            this.FpgaAddressRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FpgaAddressWrite
            // 
            this.FpgaAddressWrite.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateHexadecimalMode(2, true);
            this.FpgaAddressWrite.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
            this.FpgaAddressWrite.Location = new System.Drawing.Point(81, 26);
            this.FpgaAddressWrite.Name = "FpgaAddressWrite";
            this.FpgaAddressWrite.Size = new System.Drawing.Size(34, 26);
            this.FpgaAddressWrite.TabIndex = 10;
            this.FpgaAddressWrite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(11, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 9;
            this.label5.Text = "Address";
            // 
            // WriteRegister
            // 
            this.WriteRegister.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WriteRegister.Location = new System.Drawing.Point(118, 28);
            this.WriteRegister.Name = "WriteRegister";
            this.WriteRegister.Size = new System.Drawing.Size(58, 23);
            this.WriteRegister.TabIndex = 7;
            this.WriteRegister.Text = "Write";
            this.WriteRegister.UseVisualStyleBackColor = true;
            this.WriteRegister.Click += new System.EventHandler(this.WriteRegister_Click);
            // 
            // ReadRegister
            // 
            this.ReadRegister.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadRegister.Location = new System.Drawing.Point(255, 28);
            this.ReadRegister.Name = "ReadRegister";
            this.ReadRegister.Size = new System.Drawing.Size(58, 23);
            this.ReadRegister.TabIndex = 6;
            this.ReadRegister.Text = "Read";
            this.ReadRegister.UseVisualStyleBackColor = true;
            this.ReadRegister.Click += new System.EventHandler(this.ReadRegister_Click);
            // 
            // ReadRegisterValue
            // 
            this.ReadRegisterValue.Location = new System.Drawing.Point(217, 57);
            this.ReadRegisterValue.Name = "ReadRegisterValue";
            this.ReadRegisterValue.ReadOnly = true;
            this.ReadRegisterValue.Size = new System.Drawing.Size(108, 26);
            this.ReadRegisterValue.TabIndex = 0;
            // 
            // WriteRegisterValue
            // 
            this.WriteRegisterValue.Location = new System.Drawing.Point(79, 57);
            this.WriteRegisterValue.Name = "WriteRegisterValue";
            this.WriteRegisterValue.Size = new System.Drawing.Size(108, 26);
            this.WriteRegisterValue.TabIndex = 1;
            // 
            // ReadFpga
            // 
            this.ReadFpga.Controls.Add(this.ReadFpgaButton);
            this.ReadFpga.Controls.Add(this.ReadFpgaProgressBar);
            this.ReadFpga.Controls.Add(this.ReadFpgaProgressLabel);
            this.ReadFpga.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadFpga.Location = new System.Drawing.Point(10, 15);
            this.ReadFpga.Name = "ReadFpga";
            this.ReadFpga.Size = new System.Drawing.Size(176, 72);
            this.ReadFpga.TabIndex = 15;
            this.ReadFpga.TabStop = false;
            this.ReadFpga.Text = "Read FPGA";
            this.ReadFpga.Visible = false;
            // 
            // ReadFpgaButton
            // 
            this.ReadFpgaButton.BackColor = System.Drawing.SystemColors.Control;
            this.ReadFpgaButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ReadFpgaButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadFpgaButton.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.ReadFpgaButton.Location = new System.Drawing.Point(16, 21);
            this.ReadFpgaButton.Name = "ReadFpgaButton";
            this.ReadFpgaButton.Size = new System.Drawing.Size(136, 24);
            this.ReadFpgaButton.TabIndex = 2;
            this.ReadFpgaButton.Text = "Select .hex file";
            this.ReadFpgaButton.UseVisualStyleBackColor = false;
            this.ReadFpgaButton.Click += new System.EventHandler(this.ReadFpgaButton_Click);
            // 
            // ReadFpgaProgressBar
            // 
            this.ReadFpgaProgressBar.BackColor = System.Drawing.Color.White;
            this.ReadFpgaProgressBar.BarColor = System.Drawing.Color.Yellow;
            this.ReadFpgaProgressBar.BorderColor = System.Drawing.Color.White;
            this.ReadFpgaProgressBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
            this.ReadFpgaProgressBar.ForeColor = System.Drawing.Color.White;
            this.ReadFpgaProgressBar.Location = new System.Drawing.Point(16, 25);
            this.ReadFpgaProgressBar.Maximum = 100;
            this.ReadFpgaProgressBar.Minimum = 0;
            this.ReadFpgaProgressBar.Name = "ReadFpgaProgressBar";
            this.ReadFpgaProgressBar.Size = new System.Drawing.Size(136, 16);
            this.ReadFpgaProgressBar.Step = 1;
            this.ReadFpgaProgressBar.TabIndex = 16;
            this.ReadFpgaProgressBar.Value = 0;
            this.ReadFpgaProgressBar.Visible = false;
            // 
            // ReadFpgaProgressLabel
            // 
            this.ReadFpgaProgressLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadFpgaProgressLabel.Location = new System.Drawing.Point(32, 48);
            this.ReadFpgaProgressLabel.Name = "ReadFpgaProgressLabel";
            this.ReadFpgaProgressLabel.Size = new System.Drawing.Size(112, 16);
            this.ReadFpgaProgressLabel.TabIndex = 30;
            this.ReadFpgaProgressLabel.Text = "0% complete";
            this.ReadFpgaProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReadFpgaProgressLabel.Visible = false;
            // 
            // TestTab
            // 
            this.TestTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TestTab.ImageIndex = -1;
            this.TestTab.Location = new System.Drawing.Point(4, 32);
            this.TestTab.Name = "TestTab";
            this.TestTab.Size = new System.Drawing.Size(832, 436);
            this.TestTab.TabIndex = 6;
            this.TestTab.Text = "Test";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(0, 0);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 23);
            this.label41.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(0, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 23);
            this.label16.TabIndex = 0;
            // 
            // StatusOSBLED
            // 
            this.StatusOSBLED.Location = new System.Drawing.Point(0, 0);
            this.StatusOSBLED.Name = "StatusOSBLED";
            this.StatusOSBLED.Size = new System.Drawing.Size(64, 64);
            this.StatusOSBLED.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // MainTab
            // 
            this.MainTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTab.ImageIndex = -1;
            this.MainTab.Location = new System.Drawing.Point(2, 24);
            this.MainTab.Name = "MainTab";
            this.MainTab.Size = new System.Drawing.Size(836, 374);
            this.MainTab.TabIndex = 0;
            this.MainTab.Text = "Main";
            // 
            // JaggedEdgePanel
            // 
            this.JaggedEdgePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("JaggedEdgePanel.BackgroundImage")));
            this.JaggedEdgePanel.Location = new System.Drawing.Point(344, 48);
            this.JaggedEdgePanel.Name = "JaggedEdgePanel";
            this.JaggedEdgePanel.Size = new System.Drawing.Size(504, 16);
            this.JaggedEdgePanel.TabIndex = 6;
            // 
            // UploadCodeDialog
            // 
            this.UploadCodeDialog.Filter = "PSI Device Firmware (*.hex)|*.hex";
            // 
            // ErrorLabel
            // 
            this.ErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.ErrorLabel.Location = new System.Drawing.Point(16, 520);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new System.Drawing.Size(416, 23);
            this.ErrorLabel.TabIndex = 7;
            this.ErrorLabel.Text = "Last Error: ";
            this.ErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VALBEZABoardUI
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(858, 544);
            this.Controls.Add(this.ErrorLabel);
            this.Controls.Add(this.JaggedEdgePanel);
            this.Controls.Add(this.PagesTabControl);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VALBEZABoardUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALBEZABoardUI";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PendingLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).EndInit();
            this.PagesTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).EndInit();
            this.SESGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.SystemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).EndInit();
            this.UtilitiesPanel.ResumeLayout(false);
            this.UploadFpga.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.PropertiesPanel.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.CommunicationPanel.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).EndInit();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).EndInit();
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).EndInit();
            this.FactoryTab.ResumeLayout(false);
            this.FpgaRegisterGroup.ResumeLayout(false);
            this.FpgaRegisterGroup.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FpgaAddressRead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FpgaAddressWrite)).EndInit();
            this.ReadFpga.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusOSBLED)).EndInit();
            this.ResumeLayout(false);

        }
        private void ResetDeviceButton_Click(object sender, System.EventArgs e)
        {
            // Sends a reset at high priority, with the background argument false.
            board.ResetDevice(false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Selects the first 30 characters of a NumericEdit or TextBox on mouse down, so typing
        /// replaces the value that was shown.
        /// </summary>
        protected virtual void SelectText(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate {
                if (sender is NationalInstruments.UI.WindowsForms.NumericEdit)
                {
                    ((NationalInstruments.UI.WindowsForms.NumericEdit)sender).Select(0, 30);
                }
                if (sender is TextBox)
                {
                    ((TextBox)sender).Select(0, 30);
                }
            });
        }

        private void ResetCountersButton_Click(object sender, System.EventArgs e)
        {
            ResetCounters();
        }

        /// <summary>
        /// Zeroes the four communication counters. ValidVersionAction also calls this when a valid
        /// version replaces the upload window.
        /// </summary>
        private void ResetCounters()
        {

            this.Invoke((MethodInvoker)delegate {

                MessagesSentCounter.Value = 0;
                ChecksumErrorCounter.Value = 0;
                EchoErrorCounter.Value = 0;
                TimeoutErrorCounter.Value = 0;
            });
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted. Index 0 sends 50 Hz and any other index sends 60 Hz,
        /// both at high priority.
        /// </summary>
        private void FrequencyCombo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (om)
                return;

            this.Invoke((MethodInvoker)delegate
            {
                if (FrequencyCombo.SelectedIndex == 0)
                {
                    board.SetFrequency(50, false, PSIMessagePriority.HIGH);
                }
                else
                {
                    board.SetFrequency(60, false, PSIMessagePriority.HIGH);
                }
            });
        }
        /// <summary>
        /// Mirror of SafeOnTimeoutButton_Click: keeps bit 0 as shown and toggles bit 1. With
        /// SafeOnTimeoutLED on and AutoRecoverLED off, timeout is 1 | 2 = 3.
        /// </summary>
        private void AutoRecoverButton_Click(object sender, System.EventArgs e)
        {
            byte timeout = 0;
            if (SafeOnTimeoutLED.Value == true) timeout |= 1;
            if (AutoRecoverLED.Value == false) timeout |= 2;
            board.SetSafeOnTimeout(timeout, false, PSIMessagePriority.HIGH);
        }

        /// <summary>
        /// Used by UploadFpgaButton and accepts only .fhex files. The shared dialog is reset before
        /// use, as in the other pickers.
        /// </summary>
        private void UploadFpgaButton_Click_1(object sender, System.EventArgs e)
        {
            UploadCodeDialog.Title = "Upload FPGA firmware application code";
            UploadCodeDialog.Filter = "FPGA Firmware (*.fhex)|*.fhex";
            UploadCodeDialog.CheckFileExists = true;
            if (UploadCodeDialog.ShowDialog() == DialogResult.OK)
                board.UploadFpga(UploadCodeDialog.FileName);
        }

        /// <summary>
        /// The checked radio button picks a size code: 1, 2 or 4 bytes, or 8 for a float. The reply
        /// comes back through board_FpgaRegisterIn. The address is the NumericEdit value cast to a
        /// byte.
        /// </summary>
        private void ReadRegister_Click(object sender, System.EventArgs e)
        {
            try
            {
                byte address = (byte)FpgaAddressRead.Value;
                if (Register8Read.Checked)
                {
                    board.ReadFpgaRegister(address, 1, true, PSIMessagePriority.MEDIUM);
                }
                else if (Register16Read.Checked)
                {
                    board.ReadFpgaRegister(address, 2, true, PSIMessagePriority.MEDIUM);
                }
                else if (Register32Read.Checked)
                {
                    board.ReadFpgaRegister(address, 4, true, PSIMessagePriority.MEDIUM);
                }
                else if (RegisterFloatRead.Checked)
                {
                    board.ReadFpgaRegister(address, 8, true, PSIMessagePriority.MEDIUM);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The text is read as hex: "1A" becomes "0x1A", which Convert.ToUInt32 with base 16 turns
        /// into 26. The whole value is then passed with the chosen byte count. For the float
        /// choice, the text is parsed as a decimal number in the current culture instead. Text that
        /// does not parse sends nothing.
        /// </summary>
        private void WriteRegister_Click(object sender, System.EventArgs e)
        {
            try
            {
                byte address = (byte)FpgaAddressWrite.Value;
                uint val;
                if (Register8.Checked)
                {
                    val = System.Convert.ToUInt32("0x" + WriteRegisterValue.Text, 16);
                    board.WriteFpgaRegister(address, 1, val, true, PSIMessagePriority.MEDIUM);
                }
                else if (Register16.Checked)
                {
                    val = System.Convert.ToUInt32("0x" + WriteRegisterValue.Text, 16);
                    board.WriteFpgaRegister(address, 2, val, true, PSIMessagePriority.MEDIUM);
                }
                else if (Register32.Checked)
                {
                    val = System.Convert.ToUInt32("0x" + WriteRegisterValue.Text, 16);
                    board.WriteFpgaRegister(address, 4, val, true, PSIMessagePriority.MEDIUM);
                }
                else if (RegisterFloat.Checked)
                {
                    float val2 = System.Convert.ToSingle(WriteRegisterValue.Text);
                    board.WriteFpgaRegister(address, val2, true, PSIMessagePriority.MEDIUM);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the Upload FPGA and Read FPGA groups that the designer hides. It is protected so
        /// derived forms can decide when FPGA loading is offered.
        /// </summary>
        protected void AllowFpgaLoading()
        {
            UploadFpga.Visible = true;
            UploadFpgaButton.Visible = true;
            ReadFpga.Visible = true;
        }
        /// <summary>
        /// Shows the echoed value of a register write in WriteRegisterValue. Only a five-byte reply
        /// is used: byte 0 is the size code and bytes 1 to 4 hold the value in the machine's byte
        /// order. Codes 1, 2 and 4 print hex padded to 2, 4 or 8 digits, code 8 prints a float in
        /// E3 form, and any other code prints "?". For example, {2, 0x34, 0x12, 0, 0} on a
        /// little-endian machine reads 0x1234 and shows "1234".
        /// </summary>
        private void board_FpgaRegisterWriteIn(byte[] data)
        {
            this.Invoke((MethodInvoker)delegate
            {
                try
                {
                    if (data.Length == 5)
                    {
                        string data2 = "?";
                        if (data[0] == 1)
                        {
                            uint data3;
                            data3 = (uint)BitConverter.ToUInt32(data, 1);
                            // X2 only sets a minimum width, so a larger value still prints in
                            // full; 0x1FF shows as "1FF".
                            data2 = string.Format("{0:X2}", data3);
                        }
                        else if (data[0] == 2)
                        {
                            uint data3;
                            data3 = (uint)BitConverter.ToUInt32(data, 1);
                            data2 = string.Format("{0:X4}", data3);
                        }
                        else if (data[0] == 4)
                        {
                            uint data3;
                            data3 = (uint)BitConverter.ToUInt32(data, 1);
                            data2 = string.Format("{0:X8}", data3);
                        }
                        else if (data[0] == 8)
                        {
                            float val;
                            val = (float)BitConverter.ToSingle(data, 1);
                            data2 = string.Format("{0:E3}", val);
                        }
                        WriteRegisterValue.Text = data2;
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Same decoding as board_FpgaRegisterWriteIn, but written to ReadRegisterValue. Replies of
        /// any other length leave the box unchanged.
        /// </summary>
        private void board_FpgaRegisterIn(byte[] data)
        {
            this.Invoke((MethodInvoker)delegate
            {
                try
                {
                    if (data.Length == 5)
                    {
                        string data2 = "?";
                        if (data[0] == 1)
                        {
                            uint data3;
                            data3 = (uint)BitConverter.ToUInt32(data, 1);
                            data2 = string.Format("{0:X2}", data3);
                        }
                        else if (data[0] == 2)
                        {
                            uint data3;
                            data3 = (uint)BitConverter.ToUInt32(data, 1);
                            data2 = string.Format("{0:X4}", data3);
                        }
                        else if (data[0] == 4)
                        {
                            uint data3;
                            data3 = (uint)BitConverter.ToUInt32(data, 1);
                            data2 = string.Format("{0:X8}", data3);
                        }
                        else if (data[0] == 8)
                        {
                            float val;
                            val = (float)BitConverter.ToSingle(data, 1);
                            // E3 gives three decimals with an exponent, so 1234.5 shows as
                            // "1.235E+003".
                            data2 = string.Format("{0:E3}", val);
                        }
                        ReadRegisterValue.Text = data2;
                    }
                }
                catch
                {
                }
            });
        }
        #endregion
    }
}
#endregion
