/*
 * Collects the settings for a new loop and adds it to the system. Picking a communication type in
 * CommsCombo shows only that type's tab page and refills its port list. Create checks the name and
 * builds a VALBEZALoop8Bit. It gives the loop and its RS232 or USB port one shared pair of receive
 * and transmit channels, passes the loop to system.AddLoop and hides the form. Cancel and Create
 * both hide the form rather than close it, so the instance and its field values survive for the
 * next showing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for AddNewLoop.
	/// </summary>
	
    [ComVisibleAttribute(false)]
	public class AddNewLoop : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox CommsCombo;
		private System.Windows.Forms.Label CommsLabel;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Only the type of this field is read, so that Enum.GetValues can list every LoopTypes
		/// value in CommsCombo.
		/// </summary>
		private LoopTypes loopTypes = LoopTypes.RS232;
		private System.Windows.Forms.TabPage RS232Tab;
		private System.Windows.Forms.TabPage USBTab;
		private System.Windows.Forms.TabControl CommsParamsTabControl;
		/// <summary>
		/// Entry i must match the i-th value that Enum.GetValues returns for LoopTypes. The page is
		/// chosen by CommsCombo.SelectedIndex, while Create switches on SelectedValue.
		/// </summary>
		private System.Windows.Forms.TabPage[] tabPages;

		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.Label BaudRateLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.TextBox LoopName;
		private System.Windows.Forms.Label ErrorLabel;
		private System.Windows.Forms.ComboBox RS232ComPortsCombo;
		private System.Windows.Forms.ComboBox RS232BaudRateCombo;
		private System.Windows.Forms.ComboBox USBDeviceIndex;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox USBBaudRate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown USBLatencyms;
		private System.Windows.Forms.Button RefreshUSBButton;
		private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Receives each loop built by Create.
        /// </summary>
        private VALBEZASystem system;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
		/// Constructor for AddNewLoop
		/// </summary>
        public AddNewLoop(VALBEZASystem system)
		{
			InitializeComponent();
			InitLabels();

			// This must run before CommsCombo gets its data. Its SelectedIndexChanged handler
			// indexes tabPages, which is still null until this call.
			InitTabControl();

			CommsCombo.DataSource = Enum.GetValues(loopTypes.GetType());
			CommsCombo.SelectedIndex = 0;

            this.system = system;
		}

		private void InitLabels()
		{
			// Called on every type switch and after Create or Cancel, so an old message does not
			// carry over.
			ErrorLabel.Text = "";
			OKButton.Enabled = true;
		}

		private void InitUSBTab()
		{
			RefreshUSBParams();
			if(USBDeviceIndex.Items.Count > 0)
				USBDeviceIndex.SelectedIndex = 0;
			// Index 5 selects "3000000", the sixth entry in the USB baud list.
			USBBaudRate.SelectedIndex = 5;
		}

		private void InitRS232Tab()
		{
			RefreshRS232Params();
			// Index 0 selects "19200".
			RS232BaudRateCombo.SelectedIndex = 0;
		}


		private void InitTabControl()
		{
			// Pages taken off the tab control stay referenced here, so they can be added back
			// later.
			tabPages = new System.Windows.Forms.TabPage[]{RS232Tab, USBTab};
			CommsParamsTabControl.TabPages.Clear();
			CommsParamsTabControl.TabPages.Add(tabPages[0]);
		}


		
		private void CommsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Exactly one page is shown at a time, the one for the chosen type.
			CommsParamsTabControl.TabPages.Clear();
			CommsParamsTabControl.TabPages.Add(tabPages[CommsCombo.SelectedIndex]);

			// The reset must come before the tab setup. RefreshUSBParams may then disable Create
			// when no adapter is found; in the other order, the reset would enable it again.
			InitLabels();
			
			switch(CommsCombo.SelectedIndex)
			{
				case 0:
					InitRS232Tab();
					break;
				case 1:
					InitUSBTab();
					break;
				default:
					break;
			}
		}

		private void RefreshUSBParams()
		{
			//add available USB units
			USBDeviceIndex.Items.Clear();
			string[] serials = USBPort.GetConnectedSerialNumbers();
			for(int i = 0; i < serials.Length; i++)
				USBDeviceIndex.Items.Add(serials[i]);

			// With zero adapters the list stays empty, Create is disabled and the message stays
			// until an adapter appears or the type changes.
			if(serials.Length > 0)
			{
				USBDeviceIndex.SelectedIndex = 0;
				ErrorLabel.Text = "";
				OKButton.Enabled = true;
			}
			else
			{
				OKButton.Enabled = false;
				ErrorLabel.Text = "No USB adapters detected";
			}
		}

		private void RefreshRS232Params()
		{
			//add available RS232 ports
			RS232ComPortsCombo.Items.Clear();
			string[] ports = RS232SerialPort.GetAvailableComPorts();
			for(int i=0; i<ports.Length; i++)
				RS232ComPortsCombo.Items.Add(ports[i]);

			// With no ports nothing is selected, so Create later finds SelectedItem null.
			if(ports.Length > 0)
				RS232ComPortsCombo.SelectedIndex = 0;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CommsCombo = new System.Windows.Forms.ComboBox();
			this.CommsLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CommsParamsTabControl = new System.Windows.Forms.TabControl();
			this.RS232Tab = new System.Windows.Forms.TabPage();
			this.RS232ComPortsCombo = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.RS232BaudRateCombo = new System.Windows.Forms.ComboBox();
			this.BaudRateLabel = new System.Windows.Forms.Label();
			this.USBTab = new System.Windows.Forms.TabPage();
			this.USBLatencyms = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.USBDeviceIndex = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.USBBaudRate = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.RefreshUSBButton = new System.Windows.Forms.Button();
			this.LoopName = new System.Windows.Forms.TextBox();
			this.NameLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.ErrorLabel = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CommsParamsTabControl.SuspendLayout();
			this.RS232Tab.SuspendLayout();
			this.USBTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.USBLatencyms)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CommsCombo
			// 
			this.CommsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CommsCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommsCombo.Items.AddRange(new object[] {
															""});
			this.CommsCombo.Location = new System.Drawing.Point(184, 64);
			this.CommsCombo.Name = "CommsCombo";
			this.CommsCombo.Size = new System.Drawing.Size(144, 27);
			this.CommsCombo.TabIndex = 0;
			this.CommsCombo.SelectedIndexChanged += new System.EventHandler(this.CommsCombo_SelectedIndexChanged);
			// 
			// CommsLabel
			// 
			this.CommsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommsLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CommsLabel.Location = new System.Drawing.Point(40, 64);
			this.CommsLabel.Name = "CommsLabel";
			this.CommsLabel.Size = new System.Drawing.Size(136, 23);
			this.CommsLabel.TabIndex = 1;
			this.CommsLabel.Text = "Communication";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Add New Loop";
			// 
			// CommsParamsTabControl
			// 
			this.CommsParamsTabControl.Controls.Add(this.RS232Tab);
			this.CommsParamsTabControl.Controls.Add(this.USBTab);
			this.CommsParamsTabControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CommsParamsTabControl.Location = new System.Drawing.Point(64, 144);
			this.CommsParamsTabControl.Name = "CommsParamsTabControl";
			this.CommsParamsTabControl.SelectedIndex = 0;
			this.CommsParamsTabControl.Size = new System.Drawing.Size(312, 192);
			this.CommsParamsTabControl.TabIndex = 3;
			// 
			// RS232Tab
			// 
			this.RS232Tab.Controls.Add(this.RS232ComPortsCombo);
			this.RS232Tab.Controls.Add(this.label2);
			this.RS232Tab.Controls.Add(this.RS232BaudRateCombo);
			this.RS232Tab.Controls.Add(this.BaudRateLabel);
			this.RS232Tab.Location = new System.Drawing.Point(4, 25);
			this.RS232Tab.Name = "RS232Tab";
			this.RS232Tab.Size = new System.Drawing.Size(304, 163);
			this.RS232Tab.TabIndex = 0;
			this.RS232Tab.Text = "RS232";
			// 
			// RS232ComPortsCombo
			// 
			this.RS232ComPortsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RS232ComPortsCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RS232ComPortsCombo.Items.AddRange(new object[] {
																	""});
			this.RS232ComPortsCombo.Location = new System.Drawing.Point(144, 24);
			this.RS232ComPortsCombo.Name = "RS232ComPortsCombo";
			this.RS232ComPortsCombo.Size = new System.Drawing.Size(88, 27);
			this.RS232ComPortsCombo.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(48, 24);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "COM";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RS232BaudRateCombo
			// 
			this.RS232BaudRateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RS232BaudRateCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RS232BaudRateCombo.Items.AddRange(new object[] {
																	"19200",
																	"57600",
																	"115200"});
			this.RS232BaudRateCombo.Location = new System.Drawing.Point(144, 64);
			this.RS232BaudRateCombo.Name = "RS232BaudRateCombo";
			this.RS232BaudRateCombo.Size = new System.Drawing.Size(88, 27);
			this.RS232BaudRateCombo.TabIndex = 3;
			// 
			// BaudRateLabel
			// 
			this.BaudRateLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BaudRateLabel.Location = new System.Drawing.Point(48, 64);
			this.BaudRateLabel.Name = "BaudRateLabel";
			this.BaudRateLabel.Size = new System.Drawing.Size(88, 23);
			this.BaudRateLabel.TabIndex = 2;
			this.BaudRateLabel.Text = "Baud Rate";
			this.BaudRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// USBTab
			// 
			this.USBTab.Controls.Add(this.USBLatencyms);
			this.USBTab.Controls.Add(this.label5);
			this.USBTab.Controls.Add(this.USBDeviceIndex);
			this.USBTab.Controls.Add(this.label3);
			this.USBTab.Controls.Add(this.USBBaudRate);
			this.USBTab.Controls.Add(this.label4);
			this.USBTab.Controls.Add(this.RefreshUSBButton);
			this.USBTab.Location = new System.Drawing.Point(4, 25);
			this.USBTab.Name = "USBTab";
			this.USBTab.Size = new System.Drawing.Size(304, 163);
			this.USBTab.TabIndex = 1;
			this.USBTab.Text = "USB";
			// 
			// USBLatencyms
			// 
			this.USBLatencyms.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.USBLatencyms.Location = new System.Drawing.Point(128, 112);
			this.USBLatencyms.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.USBLatencyms.Name = "USBLatencyms";
			this.USBLatencyms.Size = new System.Drawing.Size(88, 26);
			this.USBLatencyms.TabIndex = 11;
			this.USBLatencyms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.USBLatencyms.Value = new System.Decimal(new int[] {
																	   2,
																	   0,
																	   0,
																	   0});
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(8, 112);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 23);
			this.label5.TabIndex = 10;
			this.label5.Text = "Latency (ms)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// USBDeviceIndex
			// 
			this.USBDeviceIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.USBDeviceIndex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.USBDeviceIndex.Items.AddRange(new object[] {
																""});
			this.USBDeviceIndex.Location = new System.Drawing.Point(128, 16);
			this.USBDeviceIndex.Name = "USBDeviceIndex";
			this.USBDeviceIndex.Size = new System.Drawing.Size(160, 27);
			this.USBDeviceIndex.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 32);
			this.label3.TabIndex = 8;
			this.label3.Text = "USB Adapter Serial #";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// USBBaudRate
			// 
			this.USBBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.USBBaudRate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.USBBaudRate.Items.AddRange(new object[] {
															 "9600",
															 "57600",
															 "115200",
															 "500000",
															 "1000000",
															 "3000000"});
			this.USBBaudRate.Location = new System.Drawing.Point(128, 64);
			this.USBBaudRate.Name = "USBBaudRate";
			this.USBBaudRate.Size = new System.Drawing.Size(88, 27);
			this.USBBaudRate.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(32, 64);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 23);
			this.label4.TabIndex = 6;
			this.label4.Text = "Baud Rate";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RefreshUSBButton
			// 
			this.RefreshUSBButton.BackColor = System.Drawing.SystemColors.Control;
			this.RefreshUSBButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RefreshUSBButton.Location = new System.Drawing.Point(224, 112);
			this.RefreshUSBButton.Name = "RefreshUSBButton";
			this.RefreshUSBButton.Size = new System.Drawing.Size(72, 23);
			this.RefreshUSBButton.TabIndex = 12;
			this.RefreshUSBButton.Text = "Refresh";
			this.RefreshUSBButton.Click += new System.EventHandler(this.RefreshUSBButton_Click);
			// 
			// LoopName
			// 
			this.LoopName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LoopName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.LoopName.Location = new System.Drawing.Point(184, 96);
			this.LoopName.Name = "LoopName";
			this.LoopName.Size = new System.Drawing.Size(144, 26);
			this.LoopName.TabIndex = 7;
			this.LoopName.Text = "";
			// 
			// NameLabel
			// 
			this.NameLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NameLabel.Location = new System.Drawing.Point(88, 96);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(88, 23);
			this.NameLabel.TabIndex = 6;
			this.NameLabel.Text = "Name";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.SystemColors.Control;
			this.OKButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(344, 24);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "Create";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CancelButton.Location = new System.Drawing.Point(344, 48);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 5;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ErrorLabel.ForeColor = System.Drawing.Color.Red;
			this.ErrorLabel.Location = new System.Drawing.Point(64, 344);
			this.ErrorLabel.Name = "ErrorLabel";
			this.ErrorLabel.Size = new System.Drawing.Size(240, 23);
			this.ErrorLabel.TabIndex = 11;
			this.ErrorLabel.Text = "ErrorLabel";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.CommsLabel);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.CommsParamsTabControl);
			this.panel1.Controls.Add(this.CommsCombo);
			this.panel1.Controls.Add(this.LoopName);
			this.panel1.Controls.Add(this.OKButton);
			this.panel1.Controls.Add(this.CancelButton);
			this.panel1.Controls.Add(this.NameLabel);
			this.panel1.Controls.Add(this.ErrorLabel);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 376);
			this.panel1.TabIndex = 12;
			// 
			// AddNewLoop
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(462, 390);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "AddNewLoop";
			this.CommsParamsTabControl.ResumeLayout(false);
			this.RS232Tab.ResumeLayout(false);
			this.USBTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.USBLatencyms)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hiding keeps the form alive so the caller can show it again.
		/// </summary>
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			InitLabels();
            this.Hide();
			
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// Only an exactly empty name is rejected; no loop is built.
			if(LoopName.Text == "")
			{
				ErrorLabel.Text = "Please enter a loop name.";
				return;
			}

			VALBEZALoop loop = null;

			// SelectedValue holds a boxed LoopTypes value, because the combo is bound to the
			// enum's values.
			switch((LoopTypes)CommsCombo.SelectedValue)
			{
				case LoopTypes.RS232:
                    // When the COM port check below fails, this loop is dropped and nothing is
                    // added.
                    loop= new VALBEZALoop8Bit();
                    loop.Name = LoopName.Text;
					
					RS232SerialPort port = new RS232SerialPort();
					// SelectedItem is null when no COM port was found, so that is reported
					// instead of calling ToString.
					if(RS232ComPortsCombo.SelectedItem == null)
					{
						ErrorLabel.Text = "No COM ports detected";
						return;
					}
					port.ComPort = RS232ComPortsCombo.SelectedItem.ToString();
					// Converts the selected text, for example "57600" becomes 57600.
					port.BaudRate = Convert.ToInt32(RS232BaudRateCombo.SelectedItem);
                    // A new channel pair is made for each loop. The loop and the port hold the
                    // same two objects.
                    SerialReadbackChannel channel = new SerialReadbackChannel();
                    SerialCommandChannel commsChannel = new SerialCommandChannel();
                    loop.ReceiveChannel = channel;
                    loop.TransmitChannel = commsChannel;
                    port.ReceiveChannel = channel;
                    port.TransmitChannel = commsChannel;

                    loop.Timeout_ms = VALBEZALoop.MasterTimeout;

					loop.Comms = port;

                   
					break;

				case LoopTypes.USB:
                    loop = new VALBEZALoop8Bit();
                    loop.Name = LoopName.Text;

					USBPort usb = new USBPort();
					usb.DeviceSerial = Convert.ToString(USBDeviceIndex.SelectedItem);
					usb.BaudRate = Convert.ToInt32(USBBaudRate.SelectedItem);
					// The latency control has a minimum of 1 and the default maximum of 100, so
					// its value fits in a byte; the default 2 becomes 2.
					usb.LatencyMs = Convert.ToByte(USBLatencyms.Value);
                    SerialReadbackChannel channel2 = new SerialReadbackChannel();
                    SerialCommandChannel commsChannel2 = new SerialCommandChannel();
                    loop.ReceiveChannel = channel2;
                    loop.TransmitChannel = commsChannel2;
                    usb.ReceiveChannel = channel2;
                    usb.TransmitChannel = commsChannel2;

                    loop.Timeout_ms = VALBEZALoop.MasterTimeout;

					loop.Comms = usb;


					break;

			}

            //Add new loop to VALBEZA System & clear param controls.
            system.AddLoop(loop);
			// Clears the message before hiding, so the next showing starts clean.
			InitLabels();
            this.Hide();

		}

		private void RefreshUSBButton_Click(object sender, System.EventArgs e)
		{
			RefreshUSBParams();
		}

	}
}
