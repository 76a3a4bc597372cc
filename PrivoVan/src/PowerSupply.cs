/*
 * Shows one power supply as a user control: an editable setpoint, an enable switch and a reset
 * button send commands out through CommandChannel objects, and readback channels push values back
 * into read-only numeric displays and LEDs. The owner assigns the seven channel properties and
 * then calls LinkChannels once, so that readback updates reach the Get handlers. The command
 * handlers use their channel without a null check, so each channel must be assigned before its
 * control is used.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.ComponentModel;
namespace PrivoVan
{
	/// <summary>
	/// Summary description for PowerSupply.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false),ToolboxItem(true)]
	public class PowerSupply : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Title label; the PSName setter keeps its text equal to the name.
		/// </summary>
		private Label PowerSupplyLabel;
		private Label label2;
		private Panel panel1;
		private Label label3;
		private Panel MainPanel;
		/// <summary>
		/// Readback channels carry values into the displays, and command channels carry user
		/// actions out. These fields are plain backing stores.
		/// </summary>
		private ReadbackChannel _EnabledChannel;
		private ReadbackChannel _VoltageInChannel;
		private ReadbackChannel _CurrentInChannel;
		private ReadbackChannel _FaultChannel;
		private CommandChannel _EnableChannel;
		private CommandChannel _ResetChannel;
		private CommandChannel _VoltageOutChannel;
		/// <summary>
		/// Starts null, so the heading shows "Power Supply" until PSName is set.
		/// </summary>
		private string _PSName;
		/// <summary>
		/// Setting PSName also rewrites the title label, so the name and the header never differ.
		/// </summary>
		[Category("VALBEZA Hardware Parameters")]
		public string PSName
		{
			get
			{
				return _PSName;
			}
			set
			{
				_PSName = value;
				this.PowerSupplyLabel.Text = value;
			}
		}
		/// <summary>
		/// VoltageIn and CurrentIn have InteractionMode None in InitializeComponent, so they only
		/// display values. VoltageOut is the only numeric box that takes input.
		/// </summary>
		private NumericEdit VoltageIn;
		private NumericEdit VoltageOut;

		private Label VoltageInLabel;
		private Label VoltageOutLabel;

		private Button ResetButton;
		private Label CurrentInLabel;
		private NumericEdit CurrentIn;
		/// <summary>
		/// FaultLED lights yellow when true and shows dark gray when false. EnabledLED also shows
		/// dark gray when false.
		/// </summary>
		private Led FaultLED;
		private Led EnabledLED;
		private NationalInstruments.UI.WindowsForms.Switch EnableSwitch;

		/// <summary>
		/// The channel setters only store the reference and subscribe nothing. Replacing a readback
		/// channel after LinkChannels leaves the handlers attached to the old object, and the new
		/// one feeds no display until LinkChannels runs again.
		/// </summary>
		[Category("VALBEZA Channels")]
		public CommandChannel VoltageOutChannel
		{
			get
			{
				return _VoltageOutChannel;
			}
			set
			{
				_VoltageOutChannel = value;
			}
		}
		[Category("VALBEZA Channels")]
		public CommandChannel EnableChannel
		{
			get
			{
				return _EnableChannel;
			}
			set
			{
				_EnableChannel = value;
			}
		}
		[Category("VALBEZA Channels")]
		public CommandChannel ResetChannel
		{
			get
			{
				return _ResetChannel;
			}
			set
			{
				_ResetChannel = value;
			}
		}
		[Category("VALBEZA Channels")]
		public ReadbackChannel EnabledChannel
		{
			get
			{
				return _EnabledChannel;
			}
			set
			{
				_EnabledChannel = value;
			}
		}
		[Category("VALBEZA Channels")]
		public ReadbackChannel VoltageInChannel
		{
			get
			{
				return _VoltageInChannel;
			}
			set
			{
				_VoltageInChannel = value;
			}
		}
		[Category("VALBEZA Channels")]
		public ReadbackChannel CurrentInChannel
		{
			get
			{
				return _CurrentInChannel;
			}
			set
			{
				_CurrentInChannel = value;
			}
		}
		[Category("VALBEZA Channels")]
		public ReadbackChannel FaultChannel
		{
			get
			{
				return _FaultChannel;
			}
			set
			{
				_FaultChannel = value;
			}
		}

		/// <summary>
		/// Every channel is null at this point, so LinkChannels has to be called later by the
		/// owner, after the channels are assigned.
		/// </summary>
		public PowerSupply()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Subscribes the display handlers only for readback channels that are assigned, so
		/// unassigned channels are skipped. Each call adds another subscription, so calling it
		/// twice makes every update run twice. Command channels are not linked here; the UI events
		/// use them directly.
		/// </summary>
		public void LinkChannels()
		{
			if(this.VoltageInChannel != null)
			{
				VoltageInChannel.updateControls += new controlUpdate(GetVoltageIn);
			}
			if(this.CurrentInChannel != null)
			{
				CurrentInChannel.updateControls += new controlUpdate(GetCurrentIn);
			}
			if(this.FaultChannel != null)
			{
				FaultChannel.updateControls += new controlUpdate(GetFault);
			}
			if(this.EnabledChannel != null)
			{
				EnabledChannel.updateControls += new controlUpdate(GetEnabled);
			}
		}
		/// <summary>
		/// Sends a new setpoint on every committed value change of the edit box. VoltageOutChannel
		/// must be assigned before the user can edit.
		/// </summary>
		private void VoltageOut_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
		{
			VoltageOutChannel.setValue(new AnalogData(this.VoltageOut.Value));
		}

		
		/// <summary>
		/// Each click sends a true pulse value. Nothing here sends false afterwards.
		/// </summary>
		private void ResetButton_Click(object sender, System.EventArgs e)
		{
			ResetChannel.setValue(new DigitalData(true));
		}

		/// <summary>
		/// Forwards the switch position as is. Changing the switch from code also raises
		/// StateChanged and sends a command.
		/// </summary>
		private void EnableSwitch_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			EnableChannel.setValue(new DigitalData(this.EnableSwitch.Value));	
		}
		/// <summary>
		/// The channel must deliver a bool payload, or the cast throws.
		/// </summary>
		private void GetEnabled(DataType data)
		{
			this.EnabledLED.Value = (bool)data.data;
		}
		/// <summary>
		/// The channel must deliver a boxed double. A boxed float or int makes this cast throw.
		/// </summary>
		private void GetVoltageIn(DataType data)
		{
			this.VoltageIn.Value = (double)data.data;

		}
		/// <summary>
		/// Needs a boxed double payload, the same as GetVoltageIn. These handlers write control
		/// values directly and do no thread marshalling of their own.
		/// </summary>
		private void GetCurrentIn(DataType data)
		{
			this.CurrentIn.Value = (double)data.data;

		}
		/// <summary>
		/// A true payload lights the LED yellow, and false turns it dark gray.
		/// </summary>
		private void GetFault(DataType data)
		{
			this.FaultLED.Value = (bool)data.data;

		}
		#region Designer-controlled variables
		/// <summary>
		/// Wires only the three user events (AfterChangeValue, Click and StateChanged) to the
		/// command handlers. The readback handlers are attached only in LinkChannels. The layout
		/// runs from the heading at the top, to the enable group at (16,48) with reset and fault to
		/// its right, then Voltage Out at y 160, Voltage In at y 208 and Current In at y 240.
		/// </summary>
		private void InitializeComponent()
		{
			MainPanel = new System.Windows.Forms.Panel();
			CurrentIn = new NationalInstruments.UI.WindowsForms.NumericEdit();
			CurrentInLabel = new System.Windows.Forms.Label();
			ResetButton = new System.Windows.Forms.Button();
			VoltageIn = new NationalInstruments.UI.WindowsForms.NumericEdit();
			VoltageOut = new NationalInstruments.UI.WindowsForms.NumericEdit();
			FaultLED = new NationalInstruments.UI.WindowsForms.Led();
			label3 = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			EnableSwitch = new NationalInstruments.UI.WindowsForms.Switch();
			EnabledLED = new NationalInstruments.UI.WindowsForms.Led();
			VoltageInLabel = new System.Windows.Forms.Label();
			PowerSupplyLabel = new System.Windows.Forms.Label();
			VoltageOutLabel = new System.Windows.Forms.Label();
			MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(CurrentIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(VoltageIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(VoltageOut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(FaultLED)).BeginInit();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(EnableSwitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(EnabledLED)).BeginInit();
			this.SuspendLayout();
			// 
			// MainPanel
			// 
			MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			MainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			MainPanel.Controls.Add(CurrentIn);
			MainPanel.Controls.Add(CurrentInLabel);
			MainPanel.Controls.Add(ResetButton);
			MainPanel.Controls.Add(VoltageIn);
			MainPanel.Controls.Add(VoltageOut);
			MainPanel.Controls.Add(FaultLED);
			MainPanel.Controls.Add(label3);
			MainPanel.Controls.Add(panel1);
			MainPanel.Controls.Add(VoltageInLabel);
			MainPanel.Controls.Add(PowerSupplyLabel);
			MainPanel.Controls.Add(VoltageOutLabel);
			MainPanel.Location = new System.Drawing.Point(8, 8);
			MainPanel.Name = "MainPanel";
			MainPanel.Size = new System.Drawing.Size(264, 280);
			MainPanel.TabIndex = 0;
			// 
			// CurrentIn
			// 
			CurrentIn.BackColor = System.Drawing.Color.Black;
			CurrentIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CurrentIn.ForeColor = System.Drawing.Color.Lime;
			CurrentIn.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			CurrentIn.Location = new System.Drawing.Point(120, 240);
			CurrentIn.Name = "CurrentIn";
			CurrentIn.TabIndex = 23;
			CurrentIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// CurrentInLabel
			// 
			CurrentInLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			CurrentInLabel.Location = new System.Drawing.Point(16, 240);
			CurrentInLabel.Name = "CurrentInLabel";
			CurrentInLabel.Size = new System.Drawing.Size(96, 32);
			CurrentInLabel.TabIndex = 22;
			CurrentInLabel.Text = "Current In";
			CurrentInLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ResetButton
			// 
			ResetButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ResetButton.Location = new System.Drawing.Point(152, 56);
			ResetButton.Name = "ResetButton";
			ResetButton.Size = new System.Drawing.Size(80, 32);
			ResetButton.TabIndex = 21;
			ResetButton.Text = "Reset";
			ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// VoltageIn
			// 
			VoltageIn.BackColor = System.Drawing.Color.Black;
			VoltageIn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VoltageIn.ForeColor = System.Drawing.Color.Lime;
			VoltageIn.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.None;
			VoltageIn.Location = new System.Drawing.Point(120, 208);
			VoltageIn.Name = "VoltageIn";
			VoltageIn.TabIndex = 20;
			VoltageIn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// VoltageOut
			// 
			VoltageOut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VoltageOut.Location = new System.Drawing.Point(120, 160);
			VoltageOut.Name = "VoltageOut";
			VoltageOut.TabIndex = 19;
			VoltageOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			VoltageOut.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(this.VoltageOut_AfterChangeValue);
			// 
			// FaultLED
			// 
			FaultLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			FaultLED.Location = new System.Drawing.Point(200, 104);
			FaultLED.Name = "FaultLED";
			FaultLED.OffColor = System.Drawing.Color.DarkGray;
			FaultLED.OnColor = System.Drawing.Color.Yellow;
			FaultLED.Size = new System.Drawing.Size(32, 32);
			FaultLED.TabIndex = 18;
			// 
			// label3
			// 
			label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label3.Location = new System.Drawing.Point(144, 104);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(64, 32);
			label3.TabIndex = 16;
			label3.Text = "Fault";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			panel1.BackColor = System.Drawing.SystemColors.ControlDark;
			panel1.Controls.Add(label2);
			panel1.Controls.Add(EnableSwitch);
			panel1.Controls.Add(EnabledLED);
			panel1.Location = new System.Drawing.Point(16, 48);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(104, 96);
			panel1.TabIndex = 15;
			// 
			// label2
			// 
			label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label2.Location = new System.Drawing.Point(16, 8);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(64, 32);
			label2.TabIndex = 14;
			label2.Text = "Enable";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// EnableSwitch
			// 
			EnableSwitch.Location = new System.Drawing.Point(16, 24);
			EnableSwitch.Name = "EnableSwitch";
			EnableSwitch.TabIndex = 18;
			EnableSwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.EnableSwitch_StateChanged);
			// 
			// EnabledLED
			// 
			EnabledLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
			EnabledLED.Location = new System.Drawing.Point(48, 40);
			EnabledLED.Name = "EnabledLED";
			EnabledLED.OffColor = System.Drawing.Color.DarkGray;
			EnabledLED.Size = new System.Drawing.Size(40, 40);
			EnabledLED.TabIndex = 17;
			// 
			// VoltageInLabel
			// 
			VoltageInLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VoltageInLabel.Location = new System.Drawing.Point(16, 208);
			VoltageInLabel.Name = "VoltageInLabel";
			VoltageInLabel.Size = new System.Drawing.Size(96, 32);
			VoltageInLabel.TabIndex = 10;
			VoltageInLabel.Text = "Voltage In";
			VoltageInLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PowerSupplyLabel
			// 
			PowerSupplyLabel.Font = new System.Drawing.Font("Arial", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			PowerSupplyLabel.Location = new System.Drawing.Point(8, 0);
			PowerSupplyLabel.Name = "PowerSupplyLabel";
			PowerSupplyLabel.Size = new System.Drawing.Size(280, 40);
			PowerSupplyLabel.TabIndex = 8;
			PowerSupplyLabel.Text = "Power Supply";
			PowerSupplyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VoltageOutLabel
			// 
			VoltageOutLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			VoltageOutLabel.Location = new System.Drawing.Point(16, 160);
			VoltageOutLabel.Name = "VoltageOutLabel";
			VoltageOutLabel.Size = new System.Drawing.Size(96, 32);
			VoltageOutLabel.TabIndex = 1;
			VoltageOutLabel.Text = "Voltage Out";
			VoltageOutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PowerSupply
			// 
			this.Controls.Add(MainPanel);
			this.Name = "PowerSupply";
			this.Size = new System.Drawing.Size(280, 296);
			MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(CurrentIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(VoltageIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(VoltageOut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(FaultLED)).EndInit();
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(EnableSwitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(EnabledLED)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
