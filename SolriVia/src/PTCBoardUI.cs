#pragma warning disable 1591

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using PrivoVan;
using static PrivoVan.VALBEZABoard;
using PrivoVan.Screen_Controls;
using Interpreter;
using System.Threading;

namespace SolriVia
{
    /// <summary>
    /// Summary description for PTCBoardUI.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public partial class PTCBoardUI : System.Windows.Forms.Form
	{
		protected PTCBoardLink board;
		protected byte DeviceStatus;
		private Thread UpdateThread;
		private UploadApplication uploadUI;

        /// <summary>
        /// Text displayed in the upper left of the screen
        /// </summary>
        public string IDLabelText
        {
            get { return Text; }
            set { Text = value; }
        }

		/// <summary>
		/// While true, the controls are being filled from the device rather than by the user.
		/// Handlers can check it to avoid sending those values back.
		/// </summary>
		protected bool SettingValues = false;
		protected bool GetStatus = false;
		protected bool ValidVersion = true;
		
		private PTCLoopInMessage	ProtectedCommand = null;
		protected int				TabIndex = 0;
		protected bool				deviceConfigFlag = false;		

        /// <summary>
        /// Initializes this screen without a board
        /// </summary>
        public PTCBoardUI()
        {
            InitializeComponent();
        }

        #region setup

        /// <summary>
        /// Initializes this screen with a board attached to it
        /// </summary>
        public PTCBoardUI(PTCBoardLink board)
        {
            InitializeComponent();
            this.board = board;

            // Tabs start disabled. Connected enables them while the link is connected.
            EnableTabs(false);

            //If not in factory mode, remove the Factory tab page
            if (!SOLRENEXLib.FactoryMode)
            {
                // The Factory and Test tabs exist only in factory mode.
                PagesTabControl.Controls.Remove(FactoryTab);
                PagesTabControl.Controls.Remove(TestTab);
            }

            // SettingValues brackets the default selection so it is not treated as a user choice.
            SettingValues = true;
            FrequencyCombo.SelectedIndex = 0;
            SettingValues = false;
        }

		/// <summary>
		/// Obtain a scaled value with a number and a unit
		/// </summary>
		/// <param name="number">Number to be scaled</param>
		/// <param name="precision">Decimal count</param>
		/// <param name="units">Name of the units being scaled</param>
		/// <returns>The scaled unit with the scale factor</returns>
		public static string FilterUnitNumbers(double number, int precision, char units)
		{
			string	sign = "";
			string	format = "{0:F" + precision.ToString() + "}";

			// The sign is stripped first so the range tests below only see magnitudes. For
			// example, -0.0025 with precision 1 and units 'V' gives "-2.5 mV".
			if (number < 0) { sign = "-"; number *= -1; }
			// Values of 1 or more are never scaled up. For example, 1500 with precision 0 and
			// units 'W' gives "1500 W", not kilowatts.
			if (number >= 1) return (sign + string.Format(format,number) + " " + units);
			if (number < 1 && number >= 1e-3) { number /= 1e-3; return (sign + string.Format(format,number) + " m" + units); }
			if (number < 1e-3 && number >= 1e-6) { number /= 1e-6; return (sign + string.Format(format,number) + " u" + units); }
			if (number < 1e-6 && number >= 1e-9) { number /= 1e-9; return (sign + string.Format(format,number) + " n" + units); }
			if (number < 1e-9 && number >= 1e-12) { number /= 1e-12; return (sign + string.Format(format,number) + " p" + units); }
			// Anything below 1e-12 falls through to femto, including zero. For example, 0 with
			// precision 2 and units 'A' gives "0.00 fA".
			number /= 1e-15; return (sign + string.Format(format,number) + " f" + units);
		}

		#endregion

		#region NET_response

		/// <summary>
		/// Display this screen
		/// </summary>
        public virtual void ShowUI()
        {
			this.Invoke((MethodInvoker) delegate
			{
                // When ValidVersion is false, the upload window is shown in place of this screen.
                // uploadUI must then be assigned, or this throws.
                if (ValidVersion)
                {
                    this.Show();
                    this.WindowState = FormWindowState.Normal;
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

		/// <summary>
		/// Hide this screen
		/// </summary>
        public virtual void HideUI()
        {
			this.Invoke((MethodInvoker) delegate
			{
			    this.Hide();
			});
        }

		#endregion

        /// <summary>
        /// Minimize when the close button or Alt-F4 are pressed
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CLOSE = 0x0010;
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_CLOSE = 0xF060;

            // Close is turned into minimize unless the system is shutting down. A WM_CLOSE while
            // PTCSystem.Shutdown is set reaches the base handler and really closes the form. A
            // system-menu SC_CLOSE is minimized even during shutdown.
            if ((((!PTCSystem.Shutdown) && (m.Msg == WM_CLOSE)) || ((m.Msg == WM_SYSCOMMAND) && ((int)m.WParam == (int)SC_CLOSE))))
            {
                this.WindowState = FormWindowState.Minimized;
            }
            else
                base.WndProc(ref m);
        }
        
		#region update_loop

        public virtual void Initialize()
        {
            // This starts a background loop that shows the link's connection state once a second
            // until Shutdown clears update.
            UpdateThread = new Thread(UpdateLoop);
            UpdateThread.IsBackground = true;
            update = true;
            UpdateThread.Start();
        }

        private bool update;
        private void UpdateLoop()
        {
            while (update)
            {
                if (board != null)
                {
                    Connected(board.GetConnectedState());
                }
                Thread.Sleep(1000);
            }
        }

		#endregion

		/// <summary>
		/// Recieve a channel readback when connected
		/// </summary>
        public virtual void ChannelReadback(object IOData)
        {
            
        }

		/// <summary>
		/// Actions to be taken when this screen is closed
		/// </summary>
        public virtual void Shutdown()
        {
            update = false;
        }

		/// <summary>
		/// Set the pending indicator when a message is sent
		/// </summary>
        public virtual void MessagePending(bool pending)
        {
			this.Invoke((MethodInvoker) delegate
			{
				PendingLED.Value = pending;
			});
            
        }

		/// <summary>
		/// Set the connected indicator when connected
		/// </summary>
        public virtual void Connected(bool connected)
        {
			this.Invoke((MethodInvoker) delegate
			{
				ConnectedLED.Value = connected;
				PagesTabControl.EnableTabs(connected);
			});
        }

        /// <summary>
        /// Set indicators and counters when a message is successful
        /// </summary>
        public virtual void MessageSuccess()
        {
            this.Invoke((MethodInvoker)delegate
            {
                // A success turns the bar back to light blue after an earlier timeout turned it
                // red.
                CommsBarActive(true);
                CommunicationBar.Oscillate(10);
                MessagesSentCounter.Value += 1;
            });
        }

        /// <summary>
        /// Set indicators and counters when a timeout error occurs
        /// </summary>
        public virtual void TimeoutError(bool error)
        {
            this.Invoke((MethodInvoker)delegate
            {
                TimeoutErrorLED.Value = error;
                if (error)
                {
                    // A timeout turns the comms bar red and counts as both a sent message and a
                    // timeout. It also drops the connected indicator.
                    CommsBarActive(false);
                    TimeoutErrorCounter.Value += 1;
                    MessagesSentCounter.Value += 1;
                    // Connected itself calls Invoke. That is fine here because this already runs
                    // on the UI thread.
                    Connected(false);
                }
            });
        }

        /// <summary>
        /// Set indicators and counters when an echo error occurs
        /// </summary>
        public virtual void EchoError(bool error)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // Echo and checksum errors share the timeout LED as a general error light.
                TimeoutErrorLED.Value = error;
                if (error)
                {
                    EchoErrorCounter.Value += 1;
                    MessagesSentCounter.Value += 1;
                    Connected(false);
                }
            });
        }

        /// <summary>
        /// Set indicators and counters when a checksum error occurs
        /// </summary>
        public virtual void ChecksumError(bool error)
        {
            this.Invoke((MethodInvoker)delegate
            {
                // A checksum error does not clear the connected indicator, unlike timeout and echo
                // errors.
                TimeoutErrorLED.Value = error;
                if (error)
                {
                    ChecksumErrorCounter.Value += 1;
                    MessagesSentCounter.Value += 1;
                }
            });
        }
        
		/// <summary>
		/// Set the error label
		/// </summary>
		public void SetErrorLabel(string error)
		{
			this.Invoke((MethodInvoker) delegate 
			{
				ErrorLabel.Text = error;
			});
		}

		/// <summary>
		/// Makes a the progress bar of the comms readback flash
		/// </summary>
		private void CommsBarActive(bool active)
		{
			this.Invoke((MethodInvoker) delegate
			{
				CommunicationBar.BarColor = active ? System.Drawing.Color.LightBlue : System.Drawing.Color.Red;
			});
		}

		/// <summary>
		/// Enables/Disables the tabs so only the proper controls can be accessed
		/// </summary>
		public void EnableTabs(bool active)
		{
			MethodInvoker DoIt = null;

			// This may be called from the constructor before the window handle exists. Calling
			// directly there avoids the Invoke failing without a handle.
			if (this.InvokeRequired)
			{
				if (DoIt == null) DoIt = new MethodInvoker(delegate
				{
					PagesTabControl.EnableTabs(active);
				});

				this.Invoke(DoIt);
			}
			else
			{
				PagesTabControl.EnableTabs(active);
			}
		}

		/// <summary>
		/// Input the configuration to the screen
		/// </summary>
		public void ConfigurationIn(SOLRENEX_CONFIGURE configuration)
		{
			// This marshals onto the UI thread. The call blocks the caller until the controls are
			// filled.
			this.Invoke((MethodInvoker) delegate
			{
				SettingValues = true;
			
				// The serial number bytes are decoded as ASCII with no trimming, so any padding
				// bytes end up in the text box.
				string	SN = new ASCIIEncoding().GetString(configuration.serialNumber);
				SerialNumberTextBox.Text = SN;
				TimeoutSecInput.Value = (double)configuration.timeoutSec;
				SafeOnTimeoutLED.Value = (configuration.safeOnTimeout & 1) != 0;
				TerminalLED.Value = configuration.terminalMode;
                ChecksumASCIILED.Value = configuration.checksumASCII;

                // Only exactly 50 selects "50 Hz". Every other value, including 0, shows "60 Hz".
                if (configuration.frequency == 50)
                {
                    FrequencyCombo.SelectedIndex = 0;
                }
                else
                {
					FrequencyCombo.SelectedIndex = 1;
                }

				SettingValues = false;
			});
			// This is set after the Invoke returns, so the flag only goes true once every control
			// shows the received configuration.
			deviceConfigFlag = true;
		}

		/// <summary>
		/// Input the statuses from the instrument and display them
		/// </summary>
		public void StatusIn(STATUS status, STATUS_QUESTIONABLE statusQues, STATUS_STANDARD statusStand, STATUS_OPERATION statusOper)
		{
			this.Invoke((MethodInvoker) delegate
			{
				StatusConnectedLED.Value = status.Connected;
				StatusPendingLED.Value = status.Pending;
				StatusEAVLED.Value = status.EAV;
				StatusQSBLED.Value = status.QSB;
				StatusMAVLED.Value = status.MAV;
				StatusESBLED.Value = status.ESB;
				StatusRQSLED.Value = status.RQS;
				// StatusOSBLED is not placed in any container, so this value is never visible.
				StatusOSBLED.Value = status.OSB;
				StatusStandOCLED.Value = statusStand.OperationComplete;
				StatusStandRCLED.Value = statusStand.RequestControl;
				StatusStandQELED.Value = statusStand.QueryError;
				StatusStandDDELED.Value = statusStand.DeviceDependentError;
				StatusStandEELED.Value = statusStand.ExecutionError;
				StatusStandCELED.Value = statusStand.CommandError;
				StatusStandURLED.Value = statusStand.UserRequest;
				StatusStandPOLED.Value = statusStand.PowerOn;
				StatusQuesVoltLED.Value = statusQues.Voltage;
				StatusQuesCurLED.Value = statusQues.Current;
				StatusQuesTimeLED.Value = statusQues.Time;
				StatusQuesPowLED.Value = statusQues.Power;
				StatusQuesTempLED.Value = statusQues.Temperature;
				StatusQuesCalLED.Value = statusQues.Calibration;
				StatusQuesZLED.Value = statusQues.Zero;
				StatusQuesEEPROMLED.Value = statusQues.Eeprom;
				StatusQuesOverLED.Value = statusQues.Overrange;
				StatusOperCalLED.Value = statusOper.Calibrating;
				StatusOperSetLED.Value = statusOper.Setting;
				StatusOperRangLED.Value = statusOper.Ranging;
				StatusOperMeasLED.Value = statusOper.Measuring;
				StatusOperWFTLED.Value = statusOper.WaitingForTrigger;
				StatusOperSaveLED.Value = statusOper.Saving;
			});
        }

        byte SCPIStatus;

        public void UpdateSCPIStatus(byte status)
        {
            // The LEDs are only redrawn when the status byte changes, which saves a cross-thread
            // Invoke on every poll. SCPIStatus starts at 0, so a first status of 0 never redraws.
            if (SCPIStatus != status)
            {
                SCPIStatus = status;
                MethodInvoker DoIt = null;
            
                if (DoIt == null) DoIt = new MethodInvoker(delegate
                {
                    // Bit 0 maps to Connected, up through bit 7 to OSB. For example, 0x05 lights
                    // Connected and EAV only.
                    StatusConnectedLED.Value = ((SCPIStatus & 0x01) == 0x01);
                    StatusPendingLED.Value = ((SCPIStatus & 0x02) == 0x02);
                    StatusEAVLED.Value = ((SCPIStatus & 0x04) == 0x04);
                    StatusQSBLED.Value =    ((SCPIStatus & 0x08) == 0x08);
                    StatusMAVLED.Value =    ((SCPIStatus & 0x10) == 0x10);
                    StatusESBLED.Value =    ((SCPIStatus & 0x20) == 0x20);
                    StatusRQSLED.Value =    ((SCPIStatus & 0x40) == 0x40);
                    StatusOSBLED.Value =    ((SCPIStatus & 0x80) == 0x80);
                });

                this.Invoke(DoIt);
            }
        }

	    /// <summary>
		/// Sets the parent MDI form
		/// </summary>
        public void SetMdiParent(System.Windows.Forms.Form mdi)
        {
			MethodInvoker	DoIt;
            
            // The position is set before MdiParent so the form opens at (200, 5) inside the
            // parent, not centered.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(200, 5);
            DoIt = new MethodInvoker(delegate
            {
                this.MdiParent = mdi;
            });
            if (this.InvokeRequired)
            {
                this.Invoke(DoIt);
            }
            else
            {
                DoIt.Invoke();
            }
        }

		/// <summary>
		/// Main function for upload UI
		/// </summary>
		public void FileUploadActive(bool active)
		{
			this.Invoke((MethodInvoker) delegate 
			{
				// Progress is routed to whichever window ShowUI displays. The same ValidVersion
				// rule applies to uploadUI.
				if (ValidVersion)
				{
					FileUploadProgressBar.Visible = active;
					FileUploadProgressLabel.Visible = active;
					// The progress bar sits at the same location as the upload button, so the
					// button is hidden while an upload is active.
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
		/// Main function for upload UI
		/// </summary>
		public void SetFileUploadProgress(int percent)
		{
			this.Invoke((MethodInvoker) delegate 
			{
				if (ValidVersion)
				{
					// FileUploadProgressBar runs from 0 to 100, so percent is expected in that
					// range.
					FileUploadProgressBar.Value = percent;
					FileUploadProgressLabel.Text = percent.ToString() + "% complete";					
				}
				else
				{
					uploadUI.FileUploadProgressBar.Value = percent;
					uploadUI.FileUploadProgressLabel.Text = percent.ToString() + "% complete";										
				}
			});
		}
	}
}

#pragma warning restore 1591
