/*
 * A Windows Forms page for a serial converter board that shows received bytes as ASCII or hex,
 * sends typed text or parsed numbers to the board, and edits baud rate, parity, Rx/Tx terminators
 * and XON/XOFF. The board pushes its configuration through DeviceConfigurationIn, and the handler
 * refills the controls while SettingValues is true so the change handlers don't send those values
 * back. Received data reaches ChannelReadback, which marshals onto the UI thread with Invoke. Each
 * baud, parity and terminator handler ends with GetSetup(true).
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using PrivoVan.Screen_Controls;
using PrivoVan;
using System.Runtime.InteropServices;

namespace PrivoVan
{
	[ComVisibleAttribute(false)]
	public class VALBEZA_S100BoardUI : VALBEZABoardUI 
	{
		private System.Windows.Forms.GroupBox DisplayAsGroupBox;
		private System.Windows.Forms.RadioButton DisplayASCII;
		private System.Windows.Forms.RadioButton DisplayHex;

		//*******************************************
		// Scroll bar variables
		//*******************************************
		private const int SB_HORZ			= 0;
		private const int SB_VERT			= 1;
		/// <summary>
		/// 276 and 277 are the Win32 WM_HSCROLL (0x114) and WM_VSCROLL (0x115) codes, and
		/// SB_THUMBPOSITION is the request code carried in the low word of their wParam.
		/// </summary>
		private const int WM_HSCROLL		= 276;
		private const int WM_VSCROLL		= 277;
		private const int SB_THUMBPOSITION	= 4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox SendCombo1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox SendCombo2;
		private System.Windows.Forms.Button ClearButton;
		private System.Windows.Forms.Button SendNumbersButton1;
		private System.Windows.Forms.Button SendASCIIButton1;
		private System.Windows.Forms.Button SendASCIIButton2;
		private System.Windows.Forms.RichTextBox DisplayBox;
		private System.Windows.Forms.Button SendNumbersButton2;
		/// <summary>
		/// Set by the display-mode radio handler and cleared by the next ChannelReadback, which
		/// empties the log first, so ASCII and hex output are never mixed.
		/// </summary>
		private bool DisplayTypeChanged;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox211;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.GroupBox groupBox19;
		private PrivoVan.Screen_Controls.valbezaCombo BaudRateCombo;
		/// <summary>
		/// Indexed by the number held in each send button's AccessibleDescription ("0" or "1"), so
		/// one click handler serves both rows.
		/// </summary>
		private System.Windows.Forms.ComboBox[] SendCombos;
		private PrivoVan.Screen_Controls.valbezaCombo RxTerminatorSelect;
		private PrivoVan.Screen_Controls.valbezaCombo TxTerminatorSelect;
		private System.Windows.Forms.GroupBox EOLGroup;
		private System.Windows.Forms.CheckBox AddCR1;
		private System.Windows.Forms.CheckBox AddLF1;
		private System.Windows.Forms.CheckBox AddCR2;
		private System.Windows.Forms.CheckBox AddLF2;
		private System.Windows.Forms.GroupBox groupBox18;
		private PrivoVan.Screen_Controls.valbezaCombo ParitySelect;
		private System.Windows.Forms.CheckBox XonSelect;
		private System.Windows.Forms.Label Protocol;
		private System.Windows.Forms.GroupBox groupBox20;
		private System.Windows.Forms.Label ProtocolMain;
		/// <summary>
		/// True only while DeviceConfigurationIn writes the controls; every setting handler returns
		/// at once while it is set.
		/// </summary>
		private bool SettingValues;

		// These take a reference to the control to scroll and the direction
		[DllImport("user32.dll")] private static extern int GetScrollPos(int hWnd, int nBar);       
		[DllImport("user32.dll")] private static extern int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw); 
		[DllImport("user32.dll")] private static extern bool PostMessageA(IntPtr hWnd, int nBar, int wParam, int lParam);

		public	VALBEZA_S100BoardUI(VALBEZA_S100Board S100) : base (S100)
		{
			// Call base class to get minimum
			InitializeComponent();
			// Must come after InitializeComponent, because the combo fields are null until then.
			SendCombos = new ComboBox[] {SendCombo1, SendCombo2};
			// Both terminator lists must hold their 256 entries before a configuration arrives,
			// because that configuration picks entries by index.
			IntializeTerminatorSelects();
			S100.DeviceOutputIn+=new VALBEZA_S100Board.GetOutputDelegate(S100_DeviceOutputIn);
			S100.DeviceConfigurationIn+=new VALBEZA_S100Board.GetConfigurationDelegate(S100_DeviceConfigurationIn);
			// Overrides the tab index 3 that InitializeComponent selects.
			PagesTabControl.SelectedIndex = 0;
		}

		/// <summary>
		/// Runs on whatever thread raises the event; Invoke runs the body on the UI thread and
		/// blocks the caller until it finishes.
		/// </summary>
		private void S100_DeviceConfigurationIn(VALBEZA_S100Board.DeviceConfiguration configuration)
		{
			MethodInvoker invoker = delegate
			{
				SettingValues = true;
				BaudRateCombo.SelectedItem = configuration.baudRate.ToString();
				// Item i of each terminator list carries value i, so the terminator byte can be
				// used directly as the index.
				RxTerminatorSelect.SelectedIndex = configuration.terminatorRx;          
				TxTerminatorSelect.SelectedIndex = configuration.terminatorTx;          
				ParitySelect.SelectedIndex = configuration.parity;
				XonSelect.Checked = (configuration.xon == 1);
				// Data bits are 8 only when parity is 0, else 7. Example: baud 9600, parity 0, xon
				// 1 gives "PROTOCOL: baud=9600 Data=8 Parity=<name of Parity 0> Stop=1 XON=On".
				Protocol.Text = "PROTOCOL: baud=" + configuration.baudRate.ToString() + " Data=" 
					+ ((configuration.parity == 0) ? "8" : "7") + " Parity=" + ((VALBEZA_S100Board.Parity)(configuration.parity)).ToString() 
					+ " Stop=1 XON=" + ((configuration.xon == 1) ? "On" : "Off");
				ProtocolMain.Text = Protocol.Text;
				SettingValues = false;
			};
			this.Invoke(invoker);
		}

		private void S100_DeviceOutputIn(VALBEZA_S100Board.DeviceOutput output)
		{
		}

		public void IntializeTerminatorSelects()
		{
			// Builds one entry per byte value, for example i=65 gives "ASCII 65 (A)"; the same
			// AddValue object goes into both lists.
			MethodInvoker invoker = delegate
			{
				for(int i=0;i<256;i++)
				{
					string name = "ASCII " + i.ToString() + " (" + System.Convert.ToChar(i) + ")";
					AddValue av = new AddValue(name,i);
					RxTerminatorSelect.Items.Add(av);
					TxTerminatorSelect.Items.Add(av);
				}
			};
			// Lets the method be called from any thread, since list items may only be changed on
			// the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(invoker);
			}
			else
			{
				invoker();
			}
		}

		//*******************************************
		// VScrollPos
		//*******************************************
		// Get or set the vertical position of the 
		// scroll bar
		//******************************************* 
		internal int VScrollPos
		{
			private get{ return GetScrollPos((int) DisplayBox.Handle, SB_VERT);}
			set
			{ 
				SetScrollPos(DisplayBox.Handle, SB_VERT, value, true ); 
				// SetScrollPos only moves the bar; the posted WM_VSCROLL makes the box scroll its
				// text. The position goes in the high word, so value 300 gives wParam 4 +
				// 300*65536.
				PostMessageA( DisplayBox.Handle, WM_VSCROLL, SB_THUMBPOSITION + 0x10000 * value , 0);
			}
		}

		public override void ChannelReadback( object IOData )
		{
			MethodInvoker invoker = null;
			// IOData must be a byte array, or this cast throws before anything is shown.
			byte[] dataIn = (byte[])IOData;
        
			if (DisplayTypeChanged)
			{
				//Clear the display box
				if (invoker == null) invoker = delegate
				{
					DisplayBox.Clear();
				};
				this.Invoke(invoker);

				DisplayTypeChanged = false;
			}

			//Update the logging window
			this.Invoke((MethodInvoker)delegate 
			{
				if(DisplayASCII.Checked)
				{
					// ASCIIEncoding turns each byte above 127 into '?'.
					System.Text.ASCIIEncoding encoding=new System.Text.ASCIIEncoding();
					string temp = encoding.GetString(dataIn);
					DisplayBox.AppendText(temp);
				}
				else
				{
					// Each byte becomes two lowercase hex digits and a space, so {0x0D, 0x41}
					// appends "0d 41 ".
					for(int i=0;i<dataIn.Length;i++)
					{
						DisplayBox.AppendText(dataIn[i].ToString("x2") + " ");
					}
				} 
				//Scroll to the bottom of the window.
				//We really need to do this if we write zero charcaters too. (The logging window 
				//will lose the scroll bar for a moment). To fix this we just 'add' another 200. This 
				//will just scroll off the view. Better that than looking like its broken.
				VScrollPos = VScrollPos + 200;
			});
		}

		private void ClearButton_Click(object sender, EventArgs e)
		{
			DisplayBox.Clear();
		}

		private void DisplayHex_CheckedChanged(object sender, EventArgs e)
		{
			// Both radio buttons use this handler, so a switch raises it twice; either way it only
			// flags the log to be cleared on the next readback.
			DisplayTypeChanged = true;
		}

		private void SendASCIIButton_Click(object sender, EventArgs e)
		{
			int index = System.Convert.ToInt32(((Button)sender).AccessibleDescription);
            
			// Empty text sends nothing.
			if (SendCombos[index].Text.Length > 0)
			{
				//Get the string to send.
				string temp = SendCombos[index].Text;

				//Add the CR and LFs if required.
				if (index == 0 && AddCR1.Checked)
				{
					// CR is appended before LF, so with both boxes ticked the line ends in "\r\n".
					temp = temp + "\r";
				}
				if (index == 0 && AddLF1.Checked)
				{
					temp = temp + "\n";
				}
				if (index == 1 && AddCR2.Checked)
				{
					temp = temp + "\r";
				}
				if (index == 1 && AddLF2.Checked)
				{
					temp = temp + "\n";
				}
				((VALBEZA_S100Board)board).Write(new System.Text.ASCIIEncoding().GetBytes(temp), false, PSIMessagePriority.HIGH);
			}
		}
       
		/// <summary>
		/// Splits the text on spaces, commas and semicolons, and parses each token as Int64. Values
		/// up to 255 become one byte, values up to Int32.MaxValue become four BitConverter bytes,
		/// and larger values become eight. Example: "10, 300" gives 0A, then 2C 01 00 00 on a
		/// little-endian machine. -1 is also at most 255 and is cast to the single byte 0xFF.
		/// </summary>
		private void SendNumbersButton_Click(object sender, EventArgs e)
		{
			int i, j;
			int index = System.Convert.ToInt32(((Button)sender).AccessibleDescription);
            
			if (SendCombos[index].Text.Length > 0)
			{
				//Get the string to send.
				string tempString = SendCombos[index].Text;

				//Parse the numbers out of the string
				string[] values = tempString.Split(new Char[] {' ', ',', ';'}, StringSplitOptions.RemoveEmptyEntries);

				ArrayList numbersArray = new ArrayList();

				// A bad token such as "abc" or an out-of-range number throws before Write is
				// reached, so nothing from that line is sent.
				try
				{
					for (i=0; i<values.Length; i++)
					{
						//Predict 64bit data
						long tempLong = System.Convert.ToInt64(values[i]);
						byte[] numBytes = new byte[0];


						//Convert the string to the correct type
						if (tempLong <= 255)
						{
							//8bit
							numBytes = new byte[] {(byte)(tempLong)};
						}
						else if (tempLong <= Int32.MaxValue)
						{
							//Extend it to 32bit or 64bit and then break it down

							//32Bit
							numBytes = BitConverter.GetBytes(System.Convert.ToInt32(values[i]));          
						}
						else
						{
							//64Bit
							numBytes = BitConverter.GetBytes(tempLong);          
						}
						//Break it down
						for(j = 0; j< numBytes.Length; j++)
						{
							// Collected as boxed bytes in order and turned back into a byte array
							// for a single write.
							numbersArray.Add(numBytes[j]);
						}
					}

					((VALBEZA_S100Board)board).Write((byte[])numbersArray.ToArray(new byte().GetType()), false, PSIMessagePriority.HIGH);
				}
				catch(Exception)
				{
					valbezaForm.processException(new BririMexException("Invalid numeric output"),false);
				}
			}
		}

		private void BaudRateCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SettingValues) return;
			try
			{
				// The list holds only decimal rates, so the conversion fails only on unexpected
				// text; GetSetup runs even after a failure.
				uint tempValue = System.Convert.ToUInt32( BaudRateCombo.Text );
				((VALBEZA_S100Board)board).SetBaudRate( tempValue, false, PSIMessagePriority.HIGH );
			}
			catch( Exception )
			{
				valbezaForm.processException( new BririMexException( "Invalid baud rate" ), false );
			}
			((VALBEZA_S100Board)board).GetSetup( true );
		}

		private void ParitySelect_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (SettingValues) return;
			try
			{
				byte tempValue;
				// Codes 0 to 4 follow the list order None, Odd, Even, Mark, Space, so each code
				// equals the index that DeviceConfigurationIn sets from configuration.parity.
				if (ParitySelect.Text == "Odd")
				{
					tempValue = 1;
				}
				else if (ParitySelect.Text == "Even")
				{
					tempValue = 2;
				}
				else if (ParitySelect.Text == "Mark")
				{
					tempValue = 3;
				}
				else if (ParitySelect.Text == "Space")
				{
					tempValue = 4;
				}
				else
				{
					tempValue = 0;
				}

				((VALBEZA_S100Board)board).SetParity( tempValue, false, PSIMessagePriority.HIGH );
			}
			catch( Exception )
			{
				valbezaForm.processException( new BririMexException( "Invalid parity" ), false );
			}
			((VALBEZA_S100Board)board).GetSetup( true );
		}

		/// <summary>
		/// Rx and Tx are always sent together, so changing one resends the other's current value. A
		/// list selection sends the AddValue values. Typed text must be one character and goes
		/// through Convert.ToByte(string), which parses it as a decimal number, so "7" becomes byte
		/// 7.
		/// </summary>
		private void RxTerminatorSelect_UserChangeEvent()
		{
			if (SettingValues) return;
			//Cehck for a selected Item first
			if( RxTerminatorSelect.selectedIndexChanged )
			{
				((VALBEZA_S100Board)board).SetTerminators( System.Convert.ToByte( ((AddValue)RxTerminatorSelect.SelectedItem).Value),
					System.Convert.ToByte( ((AddValue)TxTerminatorSelect.SelectedItem).Value), false, PSIMessagePriority.HIGH );
			}
			else
			{
				if( RxTerminatorSelect.Text.Length == 1 )
				{
					((VALBEZA_S100Board)board).SetTerminators( System.Convert.ToByte( RxTerminatorSelect.Text ),
						System.Convert.ToByte( TxTerminatorSelect.Text), false, PSIMessagePriority.HIGH );
				}
				else
				{
					valbezaForm.processException(new BririMexException( "Invalid terminator character (must be a single character)" ), false );
				}
			}
			((VALBEZA_S100Board)board).GetSetup( true );
		}

		/// <summary>
		/// Same path as the Rx handler with the roles swapped; both terminators are sent on every
		/// change.
		/// </summary>
		private void TxTerminatorSelect_UserChangeEvent()
		{
			if (SettingValues) return;
			//Cehck for a selected Item first
			if( TxTerminatorSelect.selectedIndexChanged )
			{
				((VALBEZA_S100Board)board).SetTerminators( System.Convert.ToByte( ((AddValue)RxTerminatorSelect.SelectedItem).Value),
					System.Convert.ToByte( ((AddValue)TxTerminatorSelect.SelectedItem).Value), false, PSIMessagePriority.HIGH);
			}
			else
			{
				if( TxTerminatorSelect.Text.Length == 1 )
				{
					((VALBEZA_S100Board)board).SetTerminators( System.Convert.ToByte( RxTerminatorSelect.Text ),
						System.Convert.ToByte( TxTerminatorSelect.Text), false, PSIMessagePriority.HIGH );
				}
				else
				{
					valbezaForm.processException(new BririMexException( "Invalid terminator character (must be a single character)" ), false );
				}
			}
			((VALBEZA_S100Board)board).GetSetup( true );
		}

		private void XonSelect_CheckedChanged(object sender, EventArgs e)
		{
			// Sends only the XON state.
			if (SettingValues) return;
			((VALBEZA_S100Board)board).SetXon( XonSelect.Checked, false, PSIMessagePriority.HIGH);
		}



		/// <summary>
		/// Lays out this page's controls and adds them to the MainTabPage and DiagnosticTabPage
		/// from the base class. It suspends and resumes layout on the base class's controls as
		/// well, so their BeginInit and EndInit calls must stay paired.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_S100BoardUI));
			this.DisplayAsGroupBox = new System.Windows.Forms.GroupBox();
			this.DisplayHex = new System.Windows.Forms.RadioButton();
			this.DisplayASCII = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.SendCombo1 = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SendNumbersButton1 = new System.Windows.Forms.Button();
			this.SendASCIIButton1 = new System.Windows.Forms.Button();
			this.SendASCIIButton2 = new System.Windows.Forms.Button();
			this.SendNumbersButton2 = new System.Windows.Forms.Button();
			this.SendCombo2 = new System.Windows.Forms.ComboBox();
			this.ClearButton = new System.Windows.Forms.Button();
			this.DisplayBox = new System.Windows.Forms.RichTextBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.ParitySelect = new PrivoVan.Screen_Controls.valbezaCombo();
			this.XonSelect = new System.Windows.Forms.CheckBox();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox211 = new System.Windows.Forms.GroupBox();
			this.BaudRateCombo = new PrivoVan.Screen_Controls.valbezaCombo();
			this.Protocol = new System.Windows.Forms.Label();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.RxTerminatorSelect = new PrivoVan.Screen_Controls.valbezaCombo();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.TxTerminatorSelect = new PrivoVan.Screen_Controls.valbezaCombo();
			this.EOLGroup = new System.Windows.Forms.GroupBox();
			this.AddCR2 = new System.Windows.Forms.CheckBox();
			this.AddLF2 = new System.Windows.Forms.CheckBox();
			this.AddCR1 = new System.Windows.Forms.CheckBox();
			this.AddLF1 = new System.Windows.Forms.CheckBox();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.ProtocolMain = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.PagesTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).BeginInit();
			this.MainTabPage.SuspendLayout();
			this.DiagnosticTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PendingLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).BeginInit();
			this.groupBox8.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox17.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).BeginInit();
			this.FactoryTab.SuspendLayout();
			this.SESGroupBox.SuspendLayout();
			this.UtilitiesPanel.SuspendLayout();
			this.SystemPanel.SuspendLayout();
			this.PropertiesPanel.SuspendLayout();
			this.CommunicationPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).BeginInit();
			this.DisplayAsGroupBox.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox18.SuspendLayout();
			this.groupBox211.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox19.SuspendLayout();
			this.EOLGroup.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.SuspendLayout();
			// 
			// CommunicationBar
			// 
			this.CommunicationBar.BackColor = System.Drawing.Color.White;
			this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
			this.CommunicationBar.BorderColor = System.Drawing.Color.White;
			this.CommunicationBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
			this.CommunicationBar.ForeColor = System.Drawing.Color.White;
			this.CommunicationBar.Location = new System.Drawing.Point(464, 12);
			this.CommunicationBar.Maximum = 500;
			this.CommunicationBar.Minimum = 0;
			this.CommunicationBar.Name = "CommunicationBar";
			this.CommunicationBar.Size = new System.Drawing.Size(144, 16);
			this.CommunicationBar.Step = 10;
			this.CommunicationBar.TabIndex = 15;
			this.CommunicationBar.Value = 0;
			// 
			// PagesTabControl
			// 
			this.PagesTabControl.SelectedIndex = 3;
			this.PagesTabControl.SelectedTab = this.tabPage2;
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Text = "S100 Serial Converter";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.ProtocolMain);
			this.MainTabPage.Controls.Add(this.EOLGroup);
			this.MainTabPage.Controls.Add(this.DisplayBox);
			this.MainTabPage.Controls.Add(this.ClearButton);
			this.MainTabPage.Controls.Add(this.SendASCIIButton2);
			this.MainTabPage.Controls.Add(this.SendNumbersButton2);
			this.MainTabPage.Controls.Add(this.SendCombo2);
			this.MainTabPage.Controls.Add(this.SendASCIIButton1);
			this.MainTabPage.Controls.Add(this.SendNumbersButton1);
			this.MainTabPage.Controls.Add(this.label5);
			this.MainTabPage.Controls.Add(this.SendCombo1);
			this.MainTabPage.Controls.Add(this.label2);
			this.MainTabPage.Controls.Add(this.DisplayAsGroupBox);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Controls.Add(this.Protocol);
			this.DiagnosticTabPage.Controls.Add(this.groupBox20);
			this.DiagnosticTabPage.Controls.Add(this.panel3);
			// 
			// DisplayAsGroupBox
			// 
			this.DisplayAsGroupBox.Controls.Add(this.DisplayHex);
			this.DisplayAsGroupBox.Controls.Add(this.DisplayASCII);
			this.DisplayAsGroupBox.Location = new System.Drawing.Point(16, 296);
			this.DisplayAsGroupBox.Name = "DisplayAsGroupBox";
			this.DisplayAsGroupBox.Size = new System.Drawing.Size(104, 80);
			this.DisplayAsGroupBox.TabIndex = 2;
			this.DisplayAsGroupBox.TabStop = false;
			this.DisplayAsGroupBox.Text = "Display As";
			// 
			// DisplayHex
			// 
			this.DisplayHex.Location = new System.Drawing.Point(16, 48);
			this.DisplayHex.Name = "DisplayHex";
			this.DisplayHex.Size = new System.Drawing.Size(72, 24);
			this.DisplayHex.TabIndex = 4;
			this.DisplayHex.Text = "Hex";
			this.DisplayHex.CheckedChanged += new System.EventHandler(this.DisplayHex_CheckedChanged);
			// 
			// DisplayASCII
			// 
			this.DisplayASCII.Checked = true;
			this.DisplayASCII.Location = new System.Drawing.Point(16, 24);
			this.DisplayASCII.Name = "DisplayASCII";
			this.DisplayASCII.Size = new System.Drawing.Size(80, 24);
			this.DisplayASCII.TabIndex = 3;
			this.DisplayASCII.TabStop = true;
			this.DisplayASCII.Text = "ASCII";
			this.DisplayASCII.CheckedChanged += new System.EventHandler(this.DisplayHex_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(16, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 23);
			this.label2.TabIndex = 3;
			this.label2.Text = "Display";
			// 
			// SendCombo1
			// 
			this.SendCombo1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SendCombo1.Location = new System.Drawing.Point(152, 336);
			this.SendCombo1.Name = "SendCombo1";
			this.SendCombo1.Size = new System.Drawing.Size(320, 26);
			this.SendCombo1.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(152, 312);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 5;
			this.label5.Text = "Send";
			// 
			// SendNumbersButton1
			// 
			this.SendNumbersButton1.AccessibleDescription = "0";
			this.SendNumbersButton1.Location = new System.Drawing.Point(488, 336);
			this.SendNumbersButton1.Name = "SendNumbersButton1";
			this.SendNumbersButton1.Size = new System.Drawing.Size(104, 23);
			this.SendNumbersButton1.TabIndex = 6;
			this.SendNumbersButton1.Text = "Send Numbers";
			this.SendNumbersButton1.Click += new System.EventHandler(this.SendNumbersButton_Click);
			// 
			// SendASCIIButton1
			// 
			this.SendASCIIButton1.AccessibleDescription = "0";
			this.SendASCIIButton1.Location = new System.Drawing.Point(592, 336);
			this.SendASCIIButton1.Name = "SendASCIIButton1";
			this.SendASCIIButton1.Size = new System.Drawing.Size(104, 23);
			this.SendASCIIButton1.TabIndex = 7;
			this.SendASCIIButton1.Text = "Send ASCII";
			this.SendASCIIButton1.Click += new System.EventHandler(this.SendASCIIButton_Click);
			// 
			// SendASCIIButton2
			// 
			this.SendASCIIButton2.AccessibleDescription = "1";
			this.SendASCIIButton2.Location = new System.Drawing.Point(592, 368);
			this.SendASCIIButton2.Name = "SendASCIIButton2";
			this.SendASCIIButton2.Size = new System.Drawing.Size(104, 23);
			this.SendASCIIButton2.TabIndex = 10;
			this.SendASCIIButton2.Text = "Send ASCII";
			this.SendASCIIButton2.Click += new System.EventHandler(this.SendASCIIButton_Click);
			// 
			// SendNumbersButton2
			// 
			this.SendNumbersButton2.AccessibleDescription = "1";
			this.SendNumbersButton2.Location = new System.Drawing.Point(488, 368);
			this.SendNumbersButton2.Name = "SendNumbersButton2";
			this.SendNumbersButton2.Size = new System.Drawing.Size(104, 23);
			this.SendNumbersButton2.TabIndex = 9;
			this.SendNumbersButton2.Text = "Send Numbers";
			this.SendNumbersButton2.Click += new System.EventHandler(this.SendNumbersButton_Click);
			// 
			// SendCombo2
			// 
			this.SendCombo2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SendCombo2.Location = new System.Drawing.Point(152, 368);
			this.SendCombo2.Name = "SendCombo2";
			this.SendCombo2.Size = new System.Drawing.Size(320, 26);
			this.SendCombo2.TabIndex = 8;
			// 
			// ClearButton
			// 
			this.ClearButton.Location = new System.Drawing.Point(16, 376);
			this.ClearButton.Name = "ClearButton";
			this.ClearButton.Size = new System.Drawing.Size(104, 23);
			this.ClearButton.TabIndex = 11;
			this.ClearButton.Text = "Clear";
			this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
			// 
			// DisplayBox
			// 
			this.DisplayBox.BackColor = System.Drawing.Color.Black;
			this.DisplayBox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DisplayBox.ForeColor = System.Drawing.Color.Yellow;
			this.DisplayBox.Location = new System.Drawing.Point(16, 40);
			this.DisplayBox.Name = "DisplayBox";
			this.DisplayBox.ReadOnly = true;
			this.DisplayBox.Size = new System.Drawing.Size(800, 240);
			this.DisplayBox.TabIndex = 12;
			this.DisplayBox.Text = "";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.groupBox18);
			this.panel3.Controls.Add(this.XonSelect);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.groupBox211);
			this.panel3.Location = new System.Drawing.Point(16, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(208, 281);
			this.panel3.TabIndex = 20;
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.ParitySelect);
			this.groupBox18.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox18.Location = new System.Drawing.Point(16, 112);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(152, 64);
			this.groupBox18.TabIndex = 24;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "Parity";
			// 
			// ParitySelect
			// 
			this.ParitySelect.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.ParitySelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ParitySelect.Items.AddRange(new object[] {
															  "None",
															  "Odd",
															  "Even",
															  "Mark",
															  "Space"});
			this.ParitySelect.Location = new System.Drawing.Point(8, 24);
			this.ParitySelect.Name = "ParitySelect";
			this.ParitySelect.Size = new System.Drawing.Size(128, 26);
			this.ParitySelect.TabIndex = 30;
			this.ParitySelect.SelectedIndexChanged += new System.EventHandler(this.ParitySelect_SelectedIndexChanged);
			// 
			// XonSelect
			// 
			this.XonSelect.AutoSize = true;
			this.XonSelect.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.XonSelect.Location = new System.Drawing.Point(14, 191);
			this.XonSelect.Name = "XonSelect";
			this.XonSelect.Size = new System.Drawing.Size(159, 20);
			this.XonSelect.TabIndex = 21;
			this.XonSelect.Text = "XON/XOFF Handshake";
			this.XonSelect.UseVisualStyleBackColor = false;
			this.XonSelect.CheckedChanged += new System.EventHandler(this.XonSelect_CheckedChanged);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(0, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(152, 23);
			this.label16.TabIndex = 10;
			this.label16.Text = "Protocol";
			// 
			// groupBox211
			// 
			this.groupBox211.Controls.Add(this.BaudRateCombo);
			this.groupBox211.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox211.Location = new System.Drawing.Point(16, 32);
			this.groupBox211.Name = "groupBox211";
			this.groupBox211.Size = new System.Drawing.Size(152, 64);
			this.groupBox211.TabIndex = 21;
			this.groupBox211.TabStop = false;
			this.groupBox211.Text = "Baud Rate";
			// 
			// BaudRateCombo
			// 
			this.BaudRateCombo.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.BaudRateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BaudRateCombo.Items.AddRange(new object[] {
															   "1200",
															   "2400",
															   "4800",
															   "9600",
															   "19200",
															   "38400",
															   "57600",
															   "115200"});
			this.BaudRateCombo.Location = new System.Drawing.Point(8, 24);
			this.BaudRateCombo.Name = "BaudRateCombo";
			this.BaudRateCombo.Size = new System.Drawing.Size(128, 26);
			this.BaudRateCombo.TabIndex = 28;
			this.BaudRateCombo.SelectedIndexChanged += new System.EventHandler(this.BaudRateCombo_SelectedIndexChanged);
			// 
			// Protocol
			// 
			this.Protocol.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Protocol.Location = new System.Drawing.Point(18, 318);
			this.Protocol.Name = "Protocol";
			this.Protocol.Size = new System.Drawing.Size(646, 22);
			this.Protocol.TabIndex = 25;
			this.Protocol.Text = "label6";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.RxTerminatorSelect);
			this.groupBox13.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(24, 28);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(152, 64);
			this.groupBox13.TabIndex = 22;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Rx Terminator";
			// 
			// RxTerminatorSelect
			// 
			this.RxTerminatorSelect.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.RxTerminatorSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RxTerminatorSelect.Location = new System.Drawing.Point(8, 24);
			this.RxTerminatorSelect.Name = "RxTerminatorSelect";
			this.RxTerminatorSelect.Size = new System.Drawing.Size(128, 26);
			this.RxTerminatorSelect.TabIndex = 29;
			this.RxTerminatorSelect.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.RxTerminatorSelect_UserChangeEvent);
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.TxTerminatorSelect);
			this.groupBox19.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(24, 100);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(152, 64);
			this.groupBox19.TabIndex = 23;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "Tx Terminator";
			// 
			// TxTerminatorSelect
			// 
			this.TxTerminatorSelect.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.TxTerminatorSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TxTerminatorSelect.Location = new System.Drawing.Point(8, 24);
			this.TxTerminatorSelect.Name = "TxTerminatorSelect";
			this.TxTerminatorSelect.Size = new System.Drawing.Size(128, 26);
			this.TxTerminatorSelect.TabIndex = 30;
			this.TxTerminatorSelect.UserChangeEvent += new PrivoVan.Screen_Controls.valbezaCombo.UserChange(this.TxTerminatorSelect_UserChangeEvent);
			// 
			// EOLGroup
			// 
			this.EOLGroup.Controls.Add(this.AddCR2);
			this.EOLGroup.Controls.Add(this.AddLF2);
			this.EOLGroup.Controls.Add(this.AddCR1);
			this.EOLGroup.Controls.Add(this.AddLF1);
			this.EOLGroup.Location = new System.Drawing.Point(736, 296);
			this.EOLGroup.Name = "EOLGroup";
			this.EOLGroup.Size = new System.Drawing.Size(72, 104);
			this.EOLGroup.TabIndex = 13;
			this.EOLGroup.TabStop = false;
			this.EOLGroup.Text = "EOL";
			// 
			// AddCR2
			// 
			this.AddCR2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AddCR2.Location = new System.Drawing.Point(8, 56);
			this.AddCR2.Name = "AddCR2";
			this.AddCR2.Size = new System.Drawing.Size(56, 16);
			this.AddCR2.TabIndex = 15;
			this.AddCR2.Text = "+CR";
			// 
			// AddLF2
			// 
			this.AddLF2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AddLF2.Location = new System.Drawing.Point(8, 72);
			this.AddLF2.Name = "AddLF2";
			this.AddLF2.Size = new System.Drawing.Size(56, 16);
			this.AddLF2.TabIndex = 16;
			this.AddLF2.Text = "+LF";
			// 
			// AddCR1
			// 
			this.AddCR1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AddCR1.Location = new System.Drawing.Point(8, 24);
			this.AddCR1.Name = "AddCR1";
			this.AddCR1.Size = new System.Drawing.Size(56, 16);
			this.AddCR1.TabIndex = 0;
			this.AddCR1.Text = "+CR";
			// 
			// AddLF1
			// 
			this.AddLF1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AddLF1.Location = new System.Drawing.Point(8, 40);
			this.AddLF1.Name = "AddLF1";
			this.AddLF1.Size = new System.Drawing.Size(56, 16);
			this.AddLF1.TabIndex = 14;
			this.AddLF1.Text = "+LF";
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.groupBox13);
			this.groupBox20.Controls.Add(this.groupBox19);
			this.groupBox20.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
			this.groupBox20.ForeColor = System.Drawing.Color.Black;
			this.groupBox20.Location = new System.Drawing.Point(236, 8);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(199, 172);
			this.groupBox20.TabIndex = 24;
			this.groupBox20.TabStop = false;
			this.groupBox20.Text = "Terminators";
			// 
			// ProtocolMain
			// 
			this.ProtocolMain.Location = new System.Drawing.Point(260, 9);
			this.ProtocolMain.Name = "ProtocolMain";
			this.ProtocolMain.Size = new System.Drawing.Size(556, 20);
			this.ProtocolMain.TabIndex = 14;
			this.ProtocolMain.Text = "Protocol:";
			this.ProtocolMain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// VALBEZA_S100BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(858, 544);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VALBEZA_S100BoardUI";
			this.panel1.ResumeLayout(false);
			this.PagesTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).EndInit();
			this.MainTabPage.ResumeLayout(false);
			this.DiagnosticTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChecksumErrorCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EchoErrorCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MessagesSentCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusConnectedLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusPendingLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusEAVLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQSBLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusMAVLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusESBLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusRQSLED)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SafeOnTimeoutLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TerminalLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PendingLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ConnectedLED)).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox15.ResumeLayout(false);
			this.groupBox16.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox17.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChecksumASCIILED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutSecInput)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.StatusStandQELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandDDELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandOCLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandEELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandCELED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandURLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandPOLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTempLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesZLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCalLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesPowLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesTimeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesCurLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesVoltLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperCalLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSetLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperRangLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperMeasLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperWFTLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperSaveLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesOverLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusQuesEEPROMLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusStandRCLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusOperReadLED)).EndInit();
			this.FactoryTab.ResumeLayout(false);
			this.SESGroupBox.ResumeLayout(false);
			this.UtilitiesPanel.ResumeLayout(false);
			this.SystemPanel.ResumeLayout(false);
			this.PropertiesPanel.ResumeLayout(false);
			this.CommunicationPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AutoRecoverLED)).EndInit();
			this.DisplayAsGroupBox.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			this.groupBox211.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox19.ResumeLayout(false);
			this.EOLGroup.ResumeLayout(false);
			this.groupBox20.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
