/*
 * Shows one loop controller in a window and keeps it in step with the device. The controller calls
 * the public methods from its messaging thread. Configuration, state, properties and error text
 * are written at once through Invoke. The lamps and message counters are only stored in fields and
 * drawn later by a single queued ShowState pass. User actions go the other way: they send a new
 * serial number or ask for the configuration, and the reply comes back through the ConfigurationIn
 * event to fill the Setup page.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using GrayIris.Utilities.UI.Controls;

namespace PrivoVan
{
    /// <summary>
    /// Whether a test option is in force on a loop controller window.
    /// </summary>
    public enum PSITestOption
    {
        OFF,
        ON
    }

    /// <summary>
    /// The window of a loop controller: a header with the connection lamps and the communication
    /// bar, and a Setup page with the controller's IP address, serial number, versions and message
    /// counters. The A300 and A500 windows add their own pages and controls to it.
    /// </summary>
    public class VALBEZALoopUI : Form
    {
        /// <summary>
        /// Null when the window is built without a loop or with one that is not a
        /// VALBEZALoopController; the constructor then subscribes to nothing.
        /// </summary>
        protected VALBEZALoopController loop;
        /// <summary>
        /// Raised while the controls are filled from the device, so their change handlers do not
        /// send the values back.
        /// </summary>
        protected bool SettingValues = false;
        protected PSITestOption testOption = PSITestOption.OFF;
        public bool TestRunning { get; set; }

        protected Panel panel1;
        protected Label DeviceLabel;
        protected Label StateLabel;
        protected Label label42;
        protected ColorProgressBar CommunicationBar;
        protected Led ConnectedLED;
        protected Label label43;
        protected Led PendingLED;
        protected Label label34;
        protected Led TimeoutErrorLED;
        protected Label label1;
        protected Panel JaggedEdgePanel;
        protected YaTabControl PagesTabControl;
        protected YaTabPage tabPage2;
        protected Label ErrorLabel;

        protected Panel SystemPanel;
        protected Label SystemLabel;
        protected GroupBox groupBox5;
        protected NumericEdit IpAddressEdit1;
        protected NumericEdit IpAddressEdit2;
        protected NumericEdit IpAddressEdit3;
        protected Label labelDot1;
        protected Label labelDot2;
        protected GroupBox groupBox1;
        protected PrivoVan.Screen_Controls.LengthCheckInput SerialNumberTextBox;

        protected Panel PropertiesPanel;
        protected Label PropertiesLabel;
        protected GroupBox groupBox14;
        protected Label PSIVersionLabel;
        protected GroupBox groupBox15;
        protected Label FPGAVersionLabel;
        protected GroupBox groupBox16;
        protected Label HardwareVersionLabel;
        protected GroupBox CommVersionBox;
        protected Label CommVersionLabel;

        protected Panel CommunicationPanel;
        protected Label CommunicationLabel;
        protected GroupBox groupBox8;
        protected NumericEdit MessagesSentCounter;
        protected GroupBox groupBox9;
        protected NumericEdit ChecksumErrorCounter;
        protected GroupBox groupBox10;
        protected NumericEdit TagErrorCounter;
        protected GroupBox groupBox11;
        protected NumericEdit TimeoutErrorCounter;
        protected Button ResetCountersButton;

        public VALBEZALoopUI()
        {
            InitializeComponent();
        }

        public VALBEZALoopUI(VALBEZALoop loop)
        {
            InitializeComponent();
            // The as-cast yields null rather than throwing for any other loop type.
            this.loop = loop as VALBEZALoopController;
            if (this.loop != null)
            {
                this.loop.ConfigurationIn += new VALBEZALoopController.ConfigurationInDelegate(loop_ConfigurationIn);
                // A reply to a set-IP or set-serial command triggers a fresh read, so the Setup
                // page shows what the device stored.
                this.loop.SetIpAddressIn += new PSIElement.CommandReceived(ConfigurationNeeded);
                this.loop.SetSerialNumberIn += new PSIElement.CommandReceived(ConfigurationNeeded);
            }
            // The controller reports to this window from its messaging thread before the window is
            // shown, so the handle that Invoke needs is made on the thread that builds the window.
            CreateHandle();
        }

        #region Controller events
        /// <summary>
        /// Shows the stored IP base address (the device sends it low byte first) and the serial
        /// number.
        /// </summary>
        protected virtual void loop_ConfigurationIn(VALBEZABoard.ErrorCodes error, VALBEZALoopController.DeviceConfiguration configuration)
        {
            if (error != VALBEZABoard.ErrorCodes.None)
                return;
            this.Invoke((MethodInvoker)delegate
            {
                SettingValues = true;
                // Only bytes 3, 2 and 1 are shown; for ip = {0, 1, 168, 192} the three boxes read
                // 192, 168 and 1.
                IpAddressEdit1.Value = configuration.ip[3];
                IpAddressEdit2.Value = configuration.ip[2];
                IpAddressEdit3.Value = configuration.ip[1];
                SerialNumberTextBox.Text = (new ASCIIEncoding()).GetString(configuration.serialNumber);
                SettingValues = false;
            });
        }

        /// <summary>
        /// Asks for the configuration whatever error code the reply carried.
        /// </summary>
        private void ConfigurationNeeded(VALBEZABoard.ErrorCodes errorCode)
        {
            loop.GetConfiguration(true, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// The LengthCheckInput reports valid only when the text matches its Length, which
        /// InitializeComponent sets to PSI_SERIAL_NUMBER_LENGTH; the text is sent as ASCII bytes at
        /// high priority.
        /// </summary>
        private void SerialNumberTextBox_UserChangeEvent(bool valid)
        {
            if (valid)
                loop.SetSerialNumber((new ASCIIEncoding()).GetBytes(SerialNumberTextBox.Text), false, PSIMessagePriority.HIGH);
            else
                valbezaForm.processException(new BririMexException("Serial number must be a string of length 10"), false);
        }

        protected virtual void PagesTabControl_Click(object sender, EventArgs e)
        {
            // The Setup page is recognised by its caption, so renaming the tab page stops this
            // refresh.
            if (loop != null && PagesTabControl.SelectedTab != null && PagesTabControl.SelectedTab.Text == "Setup")
                loop.GetConfiguration(true, PSIMessagePriority.MEDIUM);
        }

        private void ResetCountersButton_Click(object sender, EventArgs e)
        {
            // shownMessages is left alone, so the next ShowState sees messages differ from it and
            // oscillates the bar once.
            messages = checksumErrors = tagErrors = timeoutErrors = 0;
            ShowState();
        }
        #endregion

        #region Calls from the controller
        public virtual void Initialize()
        {
            // The answer arrives later through ConfigurationIn, not as a return value.
            loop.GetConfiguration(true, PSIMessagePriority.MEDIUM);
        }

        public virtual void Shutdown()
        {
        }

        public virtual void ShowUI()
        {
            this.Invoke((MethodInvoker)delegate
            {
                Show();
                // Restores a minimized window; OnFormClosing only hides, so this also brings back
                // a closed window.
                WindowState = FormWindowState.Normal;
                Focus();
            });
        }

        public virtual void HideUI()
        {
            this.Invoke((MethodInvoker)delegate { Hide(); });
        }

        public virtual void UpdateState(byte state)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // The byte is read as an A500 state name; a value outside that enum is shown as
                // its number.
                StateLabel.Text = ((VALBEZA_A500LoopController.A500States)state).ToString();
            });
        }

        public void UpdateProperties(VALBEZALoopController.LoopControllerProperties properties)
        {
            this.Invoke((MethodInvoker)delegate
            {
                PSIVersionLabel.Text = properties.versionPSI;
                FPGAVersionLabel.Text = properties.versionFPGA;
                HardwareVersionLabel.Text = properties.versionHardware;
                CommVersionLabel.Text = properties.versionComm;
            });
        }

        // The controller reports every message from its messaging thread; the lamps and counters
        // keep the latest state here and the window shows it once per pass of its thread (one
        // refresh waits in its queue at a time: the board windows keep that queue busy, and a
        // window timer only ticks on an idle queue under Mono).
        private bool connected, error, communicating;
        private int messages, checksumErrors, tagErrors, timeoutErrors, shownMessages, refreshPending;

        private void RefreshLater()
        {
            // Exchange sets the flag and returns its old value, so only the first caller after a
            // refresh posts one. Without a window handle nothing is posted.
            if (IsHandleCreated && System.Threading.Interlocked.Exchange(ref refreshPending, 1) == 0)
                BeginInvoke((MethodInvoker)delegate
                {
                    // The flag is cleared before drawing, so a report arriving during ShowState
                    // queues a further pass rather than being lost.
                    refreshPending = 0;
                    ShowState();
                });
        }

        public virtual void Connected(bool connected)
        {
            // Stored only; the lamp changes on the next ShowState pass.
            this.connected = connected;
            RefreshLater();
        }

        public virtual void MessageSuccess()
        {
            communicating = true;
            System.Threading.Interlocked.Increment(ref messages);
            RefreshLater();
        }

        /// <summary>
        /// The error lamp follows the last call of any of the three error reporters;
        /// TimeoutError(false) after ChecksumError(true) turns it off.
        /// </summary>
        public virtual void TimeoutError(bool error)
        {
            this.error = error;
            if (error)
            {
                communicating = false;
                // Failed messages are counted in messages as well. For example, 5 successes, 2
                // timeouts and 1 checksum error show Messages 8.
                System.Threading.Interlocked.Increment(ref timeoutErrors);
                System.Threading.Interlocked.Increment(ref messages);
            }
            RefreshLater();
        }

        public virtual void ChecksumError(bool error)
        {
            // Unlike a timeout, a checksum error leaves the communication bar colour unchanged.
            this.error = error;
            if (error)
            {
                System.Threading.Interlocked.Increment(ref checksumErrors);
                System.Threading.Interlocked.Increment(ref messages);
            }
            RefreshLater();
        }

        public virtual void TagError(bool error)
        {
            this.error = error;
            if (error)
            {
                System.Threading.Interlocked.Increment(ref tagErrors);
                System.Threading.Interlocked.Increment(ref messages);
            }
            RefreshLater();
        }

        private void ShowState()
        {
            // Runs on the window thread, from the queued refresh or the reset button.
            ConnectedLED.Value = connected;
            TimeoutErrorLED.Value = error;
            CommunicationBar.BarColor = communicating ? Color.LightBlue : Color.Red;
            // The bar animates only when new messages were counted since the last pass, so idle
            // refreshes leave it still.
            if (messages != shownMessages)
                CommunicationBar.Oscillate(10);
            shownMessages = messages;
            MessagesSentCounter.Value = messages;
            ChecksumErrorCounter.Value = checksumErrors;
            TagErrorCounter.Value = tagErrors;
            TimeoutErrorCounter.Value = timeoutErrors;
        }

        public void SetErrorLabel(string error)
        {
            this.Invoke((MethodInvoker)delegate { ErrorLabel.Text = error; });
        }
        #endregion

        /// <summary>
        /// Closing only minimizes the window until the system shuts down, as the board windows do.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!VALBEZASystem.Shutdown && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            // The base handler still runs when the close is cancelled, so FormClosing subscribers
            // see the request.
            base.OnFormClosing(e);
        }

        /// <summary>
        /// With null text the control keeps its default text. The control is returned with its own
        /// type so callers can keep it in a field.
        /// </summary>
        protected static T Add<T>(Control parent, T control, int x, int y, int width, int height, string text) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            if (text != null)
                control.Text = text;
            parent.Controls.Add(control);
            return control;
        }

        protected static NumericEdit AddNumber(Control parent, int x, int y, int width)
        {
            // Every number box is 24 high and shows whole numbers.
            NumericEdit edit = Add(parent, new NumericEdit(), x, y, width, 24, null);
            edit.FormatMode = NumericFormatMode.CreateSimpleDoubleMode(0);
            return edit;
        }

        /// <summary>
        /// Lays the controls out in code: a header strip with the name, state, Comms bar and three
        /// lamps, and a tab control whose single page is captioned Setup. That page holds the
        /// System, Communication and Properties panels.
        /// </summary>
        private void InitializeComponent()
        {
            Font title = new Font("Arial", 14.25F, FontStyle.Bold);
            panel1 = Add(this, new Panel(), 8, 0, 856, 44, null);
            DeviceLabel = Add(panel1, new Label(), 8, 8, 260, 26, "Loop Controller");
            DeviceLabel.Font = title;
            StateLabel = Add(panel1, new Label(), 270, 12, 100, 20, "");
            label42 = Add(panel1, new Label(), 382, 12, 70, 20, "Comms");
            CommunicationBar = Add(panel1, new ColorProgressBar(), 455, 12, 144, 16, null);
            CommunicationBar.Maximum = 500;
            CommunicationBar.BarColor = Color.LightBlue;
            ConnectedLED = Add(panel1, new Led(), 606, 8, 24, 24, null);
            label43 = Add(panel1, new Label(), 635, 8, 56, 20, "Conn.");
            PendingLED = Add(panel1, new Led(), 692, 8, 24, 24, null);
            label34 = Add(panel1, new Label(), 721, 8, 44, 20, "Pend.");
            TimeoutErrorLED = Add(panel1, new Led(), 766, 9, 24, 24, null);
            label1 = Add(panel1, new Label(), 795, 9, 50, 20, "Error");
            JaggedEdgePanel = Add(this, new Panel(), 226, 48, 638, 18, null);

            PagesTabControl = Add(this, new YaTabControl(), 8, 48, 856, 375, null);
            tabPage2 = Add(PagesTabControl, new YaTabPage(), 0, 0, 848, 339, "Setup");
            PagesTabControl.Click += new EventHandler(PagesTabControl_Click);

            SystemPanel = Add(tabPage2, new Panel(), 8, 8, 227, 320, null);
            SystemPanel.BorderStyle = BorderStyle.FixedSingle;
            SystemLabel = Add(SystemPanel, new Label(), 3, 4, 120, 24, "System");
            SystemLabel.Font = title;
            groupBox5 = Add(SystemPanel, new GroupBox(), 5, 35, 217, 60, "IP Base Address");
            IpAddressEdit1 = AddNumber(groupBox5, 3, 25, 46);
            labelDot1 = Add(groupBox5, new Label(), 47, 35, 12, 16, ".");
            IpAddressEdit2 = AddNumber(groupBox5, 60, 25, 46);
            labelDot2 = Add(groupBox5, new Label(), 104, 36, 12, 16, ".");
            IpAddressEdit3 = AddNumber(groupBox5, 116, 25, 46);
            groupBox1 = Add(SystemPanel, new GroupBox(), 5, 105, 217, 56, "Serial Number");
            SerialNumberTextBox = Add(groupBox1, new PrivoVan.Screen_Controls.LengthCheckInput(), 8, 24, 200, 22, null);
            SerialNumberTextBox.Length = VALBEZABoard.PSI_SERIAL_NUMBER_LENGTH;
            SerialNumberTextBox.UserChangeEvent += new PrivoVan.Screen_Controls.LengthCheckInput.UserChange(SerialNumberTextBox_UserChangeEvent);

            CommunicationPanel = Add(tabPage2, new Panel(), 243, 8, 184, 320, null);
            CommunicationPanel.BorderStyle = BorderStyle.FixedSingle;
            CommunicationLabel = Add(CommunicationPanel, new Label(), 3, 4, 170, 24, "Communication");
            CommunicationLabel.Font = title;
            groupBox8 = Add(CommunicationPanel, new GroupBox(), 16, 35, 152, 56, "Messages");
            MessagesSentCounter = AddNumber(groupBox8, 8, 22, 136);
            groupBox9 = Add(CommunicationPanel, new GroupBox(), 16, 97, 152, 56, "Checksum Errors");
            ChecksumErrorCounter = AddNumber(groupBox9, 8, 22, 136);
            groupBox10 = Add(CommunicationPanel, new GroupBox(), 16, 159, 152, 56, "Tag Errors");
            TagErrorCounter = AddNumber(groupBox10, 8, 22, 136);
            groupBox11 = Add(CommunicationPanel, new GroupBox(), 16, 221, 152, 56, "Timeout Errors");
            TimeoutErrorCounter = AddNumber(groupBox11, 8, 22, 136);
            ResetCountersButton = Add(CommunicationPanel, new Button(), 24, 286, 136, 24, "Reset Counters");
            ResetCountersButton.Click += new EventHandler(ResetCountersButton_Click);

            PropertiesPanel = Add(tabPage2, new Panel(), 435, 8, 200, 320, null);
            PropertiesPanel.BorderStyle = BorderStyle.FixedSingle;
            PropertiesLabel = Add(PropertiesPanel, new Label(), 3, 4, 170, 24, "Properties");
            PropertiesLabel.Font = title;
            groupBox14 = Add(PropertiesPanel, new GroupBox(), 16, 35, 168, 48, "PSI Version");
            PSIVersionLabel = Add(groupBox14, new Label(), 8, 20, 152, 20, "");
            groupBox15 = Add(PropertiesPanel, new GroupBox(), 16, 89, 168, 48, "FPGA Version");
            FPGAVersionLabel = Add(groupBox15, new Label(), 8, 20, 152, 20, "");
            groupBox16 = Add(PropertiesPanel, new GroupBox(), 16, 143, 168, 48, "Hardware Version");
            HardwareVersionLabel = Add(groupBox16, new Label(), 8, 20, 152, 20, "");
            CommVersionBox = Add(PropertiesPanel, new GroupBox(), 16, 197, 168, 48, "Comm Version");
            CommVersionLabel = Add(CommVersionBox, new Label(), 8, 20, 152, 20, "");

            ErrorLabel = Add(this, new Label(), 9, 433, 850, 20, "");
            ClientSize = new Size(872, 466);
            Text = "VALBEZALoopUI";
        }
    }
}
