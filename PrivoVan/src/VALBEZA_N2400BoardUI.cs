/*
 * Implements a Windows Forms front panel for a 24-channel N2400 board, built on the shared board
 * UI base. The constructor subscribes to four board events, then gathers the 24 designer-created
 * actuator controls into an array ordered by channel. Incoming IO and output data are copied into
 * the actuators by array position. A relay change on an actuator is sent back to the board using
 * that actuator's index. InitializeComponent must run first, because it creates the controls the
 * array holds.
 */
using System;
using System.Drawing;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for VALBEZA_N2400BoardUI.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class VALBEZA_N2400BoardUI : VALBEZABoardUI
	{
		public VALBEZA_N2400BoardUI(VALBEZA_N2400Board N2400)
			: base((VALBEZABoard)N2400)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.N2400 = N2400;

			//Need to set up event handlers for the N2400-specific events
			N2400.DeviceIOIn				+= new VALBEZA_N2400Board.IODelegate(N2400_DeviceIOIn);
			N2400.DeviceConfigurationIn		+= new VALBEZA_N2400Board.GetConfigurationDelegate(N2400_DeviceConfigurationIn);
			N2400.DeviceOutputIn			+= new VALBEZA_N2400Board.GetOutputDelegate(N2400_DeviceOutputIn);
			N2400.SwitchRelayIn				+= new PSIElement.CommandReceived(N2400_SwitchRelayIn);

			//Set up the actuator array
			actuators	= new valbezaActuator[24]{
				valbezaActuator1,  valbezaActuator2,  valbezaActuator3,  valbezaActuator4,  valbezaActuator5,  valbezaActuator6,
				valbezaActuator7,  valbezaActuator8,  valbezaActuator9,  valbezaActuator10, valbezaActuator11, valbezaActuator12,
				valbezaActuator13, valbezaActuator14, valbezaActuator15, valbezaActuator16, valbezaActuator17, valbezaActuator18,
				valbezaActuator19, valbezaActuator20, valbezaActuator21, valbezaActuator22, valbezaActuator23, valbezaActuator24
				};
			// Each actuator's Index replaces the designer default of -1 with its array position,
			// which later becomes the channel byte sent to the board; for example,
			// valbezaActuator3 gets Index 2 and the label "Channel 3".
			for (int i = 0; i < actuators.Length; i++)
			{
				actuators[i].RelaySwitched	+= new valbezaActuator.RelaySwitchedDelegate(VALBEZA_N2400BoardUI_RelaySwitched);
				actuators[i].Index			= i;
				actuators[i].Label			= "Channel " + (i + 1);
			}
		}

		/// <summary>
		/// Only a failed switch triggers a fresh output query, so the relay shown by the actuator
		/// is replaced by the board's reported state; a successful switch leaves the panel
		/// unchanged.
		/// </summary>
		private void N2400_SwitchRelayIn(VALBEZABoard.ErrorCodes errorCode)
		{  //Get a new output so the front panel shows the actual relay state
			if (errorCode != VALBEZABoard.ErrorCodes.None)
				N2400.GetOutput(true, PSIMessagePriority.MEDIUM);
		}

		private void VALBEZA_N2400BoardUI_RelaySwitched(valbezaActuator actuator)
		{
			// The switch request goes out at HIGH priority, while the refresh after a failure goes
			// out at MEDIUM.
			N2400.SwitchRelay((byte)actuator.Index, actuator.Relay, false, PSIMessagePriority.HIGH);
		}
    
		private void N2400_DeviceIOIn(VALBEZA_N2400Board.DeviceDataOut io)
		{
			// Each of modeSwitch, limitNeg and limitPos must hold at least 24 entries, or indexing
			// throws IndexOutOfRangeException; entry i maps to "Channel i+1".
			for (int i = 0; i < actuators.Length; i++)
			{
				if (actuators[i].Mode != io.modeSwitch[i])
				{
					actuators[i].Mode		=  io.modeSwitch[i];
				}

				if (actuators[i].LimitNeg != io.limitNeg[i])
				{
					actuators[i].LimitNeg	= io.limitNeg[i];
				}

				if (actuators[i].LimitPos != io.limitPos[i])
				{
					actuators[i].LimitPos	=  io.limitPos[i];
				}
			}
		}

		private void N2400_DeviceOutputIn(VALBEZA_N2400Board.DeviceOutput output)
		{
			// Unlike the IO handler, this writes every relay value without first comparing it to
			// the current one.
			for (int i = 0; i < actuators.Length; i++)
			{
				actuators[i].Relay = output.relayOutput[i];
			}
		}
		
		private void N2400_DeviceConfigurationIn(VALBEZA_N2400Board.DeviceConfiguration configuration)
		{} //Currently, no configuration options are available, but keep around for future models

//Private Member Variables
		private VALBEZA_N2400Board			N2400;
		private Boolean					SettingValues		= false;
		private valbezaActuator[]			actuators;
		private valbezaActuator valbezaActuator17;
		private valbezaActuator valbezaActuator18;
		private valbezaActuator valbezaActuator19;
		private valbezaActuator valbezaActuator20;
		private valbezaActuator valbezaActuator21;
		private valbezaActuator valbezaActuator22;
		private valbezaActuator valbezaActuator23;
		private valbezaActuator valbezaActuator24;
		private valbezaActuator valbezaActuator9;
		private valbezaActuator valbezaActuator10;
		private valbezaActuator valbezaActuator11;
		private valbezaActuator valbezaActuator12;
		private valbezaActuator valbezaActuator13;
		private valbezaActuator valbezaActuator14;
		private valbezaActuator valbezaActuator15;
		private valbezaActuator valbezaActuator16;
		private valbezaActuator valbezaActuator8;
		private valbezaActuator valbezaActuator7;
		private valbezaActuator valbezaActuator6;
		private valbezaActuator valbezaActuator5;
		private valbezaActuator valbezaActuator4;
		private valbezaActuator valbezaActuator3;
		private valbezaActuator valbezaActuator2;
		private valbezaActuator valbezaActuator1;

		/// <summary>
		/// Lays out the actuators in three rows of eight, 115 by 127 each, at y of 3, 136 and 269.
		/// The top row's TabIndex runs 0 to 7 from left to right, while the lower two rows run from
		/// right to left.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_N2400BoardUI));
			this.valbezaActuator1 = new valbezaActuator();
			this.valbezaActuator2 = new valbezaActuator();
			this.valbezaActuator3 = new valbezaActuator();
			this.valbezaActuator4 = new valbezaActuator();
			this.valbezaActuator5 = new valbezaActuator();
			this.valbezaActuator6 = new valbezaActuator();
			this.valbezaActuator7 = new valbezaActuator();
			this.valbezaActuator8 = new valbezaActuator();
			this.valbezaActuator9 = new valbezaActuator();
			this.valbezaActuator10 = new valbezaActuator();
			this.valbezaActuator11 = new valbezaActuator();
			this.valbezaActuator12 = new valbezaActuator();
			this.valbezaActuator13 = new valbezaActuator();
			this.valbezaActuator14 = new valbezaActuator();
			this.valbezaActuator15 = new valbezaActuator();
			this.valbezaActuator16 = new valbezaActuator();
			this.valbezaActuator17 = new valbezaActuator();
			this.valbezaActuator18 = new valbezaActuator();
			this.valbezaActuator19 = new valbezaActuator();
			this.valbezaActuator20 = new valbezaActuator();
			this.valbezaActuator21 = new valbezaActuator();
			this.valbezaActuator22 = new valbezaActuator();
			this.valbezaActuator23 = new valbezaActuator();
			this.valbezaActuator24 = new valbezaActuator();
			this.panel1.SuspendLayout();
			this.PagesTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).BeginInit();
			this.MainTabPage.SuspendLayout();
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
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Size = new System.Drawing.Size(968, 44);
			// 
			// CommunicationBar
			// 
			this.CommunicationBar.BackColor = System.Drawing.Color.White;
			this.CommunicationBar.BarColor = System.Drawing.Color.LightBlue;
			this.CommunicationBar.BorderColor = System.Drawing.Color.White;
			this.CommunicationBar.FillStyle = PrivoVan.ColorProgressBar.FillStyles.Dashed;
			this.CommunicationBar.ForeColor = System.Drawing.Color.White;
			this.CommunicationBar.Location = new System.Drawing.Point(580, 10);
			this.CommunicationBar.Maximum = 500;
			this.CommunicationBar.Minimum = 0;
			this.CommunicationBar.Name = "CommunicationBar";
			this.CommunicationBar.Size = new System.Drawing.Size(144, 16);
			this.CommunicationBar.Step = 10;
			this.CommunicationBar.TabIndex = 15;
			this.CommunicationBar.Value = 0;
			// 
			// label42
			// 
			this.label42.Location = new System.Drawing.Point(508, 10);
			// 
			// JaggedEdgePanel
			// 
			this.JaggedEdgePanel.Size = new System.Drawing.Size(520, 16);
			// 
			// PagesTabControl
			// 
			this.PagesTabControl.SelectedIndex = 0;
			this.PagesTabControl.SelectedTab = this.MainTabPage;
			this.PagesTabControl.Size = new System.Drawing.Size(968, 432);
			// 
			// TimeoutErrorLED
			// 
			this.TimeoutErrorLED.Location = new System.Drawing.Point(892, 7);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(921, 7);
			// 
			// DeviceLabel
			// 
			this.DeviceLabel.Size = new System.Drawing.Size(372, 32);
			this.DeviceLabel.Text = "N2400 Pneumatic Controller";
			// 
			// MainTabPage
			// 
			this.MainTabPage.Controls.Add(this.valbezaActuator17);
			this.MainTabPage.Controls.Add(this.valbezaActuator18);
			this.MainTabPage.Controls.Add(this.valbezaActuator19);
			this.MainTabPage.Controls.Add(this.valbezaActuator20);
			this.MainTabPage.Controls.Add(this.valbezaActuator21);
			this.MainTabPage.Controls.Add(this.valbezaActuator22);
			this.MainTabPage.Controls.Add(this.valbezaActuator23);
			this.MainTabPage.Controls.Add(this.valbezaActuator24);
			this.MainTabPage.Controls.Add(this.valbezaActuator9);
			this.MainTabPage.Controls.Add(this.valbezaActuator10);
			this.MainTabPage.Controls.Add(this.valbezaActuator11);
			this.MainTabPage.Controls.Add(this.valbezaActuator12);
			this.MainTabPage.Controls.Add(this.valbezaActuator13);
			this.MainTabPage.Controls.Add(this.valbezaActuator14);
			this.MainTabPage.Controls.Add(this.valbezaActuator15);
			this.MainTabPage.Controls.Add(this.valbezaActuator16);
			this.MainTabPage.Controls.Add(this.valbezaActuator8);
			this.MainTabPage.Controls.Add(this.valbezaActuator7);
			this.MainTabPage.Controls.Add(this.valbezaActuator6);
			this.MainTabPage.Controls.Add(this.valbezaActuator5);
			this.MainTabPage.Controls.Add(this.valbezaActuator4);
			this.MainTabPage.Controls.Add(this.valbezaActuator3);
			this.MainTabPage.Controls.Add(this.valbezaActuator2);
			this.MainTabPage.Controls.Add(this.valbezaActuator1);
			this.MainTabPage.Size = new System.Drawing.Size(960, 396);
			// 
			// DiagnosticTabPage
			// 
			this.DiagnosticTabPage.Size = new System.Drawing.Size(960, 396);
			// 
			// tabPage1
			// 
			this.tabPage1.Size = new System.Drawing.Size(960, 396);
			// 
			// tabPage2
			// 
			this.tabPage2.Size = new System.Drawing.Size(960, 396);
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Location = new System.Drawing.Point(6, 483);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(847, 6);
			// 
			// PendingLED
			// 
			this.PendingLED.Location = new System.Drawing.Point(818, 6);
			// 
			// ConnectedLED
			// 
			this.ConnectedLED.Location = new System.Drawing.Point(732, 6);
			// 
			// label43
			// 
			this.label43.Location = new System.Drawing.Point(761, 6);
			// 
			// FactoryTab
			// 
			this.FactoryTab.Size = new System.Drawing.Size(960, 396);
			// 
			// TestTab
			// 
			this.TestTab.Size = new System.Drawing.Size(960, 396);
			// 
			// valbezaActuator1
			// 
			this.valbezaActuator1.AutoSize = true;
			this.valbezaActuator1.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator1.Index = -1;
			this.valbezaActuator1.Label = "";
			this.valbezaActuator1.LimitNeg = false;
			this.valbezaActuator1.LimitPos = false;
			this.valbezaActuator1.Location = new System.Drawing.Point(3, 3);
			this.valbezaActuator1.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator1.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator1.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator1.Name = "valbezaActuator1";
			this.valbezaActuator1.Relay = false;
			this.valbezaActuator1.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator1.TabIndex = 0;
			// 
			// valbezaActuator2
			// 
			this.valbezaActuator2.AutoSize = true;
			this.valbezaActuator2.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator2.Index = -1;
			this.valbezaActuator2.Label = "";
			this.valbezaActuator2.LimitNeg = false;
			this.valbezaActuator2.LimitPos = false;
			this.valbezaActuator2.Location = new System.Drawing.Point(124, 3);
			this.valbezaActuator2.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator2.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator2.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator2.Name = "valbezaActuator2";
			this.valbezaActuator2.Relay = false;
			this.valbezaActuator2.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator2.TabIndex = 1;
			// 
			// valbezaActuator3
			// 
			this.valbezaActuator3.AutoSize = true;
			this.valbezaActuator3.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator3.Index = -1;
			this.valbezaActuator3.Label = "";
			this.valbezaActuator3.LimitNeg = false;
			this.valbezaActuator3.LimitPos = false;
			this.valbezaActuator3.Location = new System.Drawing.Point(244, 3);
			this.valbezaActuator3.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator3.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator3.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator3.Name = "valbezaActuator3";
			this.valbezaActuator3.Relay = false;
			this.valbezaActuator3.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator3.TabIndex = 2;
			// 
			// valbezaActuator4
			// 
			this.valbezaActuator4.AutoSize = true;
			this.valbezaActuator4.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator4.Index = -1;
			this.valbezaActuator4.Label = "";
			this.valbezaActuator4.LimitNeg = false;
			this.valbezaActuator4.LimitPos = false;
			this.valbezaActuator4.Location = new System.Drawing.Point(364, 3);
			this.valbezaActuator4.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator4.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator4.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator4.Name = "valbezaActuator4";
			this.valbezaActuator4.Relay = false;
			this.valbezaActuator4.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator4.TabIndex = 3;
			// 
			// valbezaActuator5
			// 
			this.valbezaActuator5.AutoSize = true;
			this.valbezaActuator5.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator5.Index = -1;
			this.valbezaActuator5.Label = "";
			this.valbezaActuator5.LimitNeg = false;
			this.valbezaActuator5.LimitPos = false;
			this.valbezaActuator5.Location = new System.Drawing.Point(483, 2);
			this.valbezaActuator5.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator5.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator5.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator5.Name = "valbezaActuator5";
			this.valbezaActuator5.Relay = false;
			this.valbezaActuator5.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator5.TabIndex = 4;
			// 
			// valbezaActuator6
			// 
			this.valbezaActuator6.AutoSize = true;
			this.valbezaActuator6.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator6.Index = -1;
			this.valbezaActuator6.Label = "";
			this.valbezaActuator6.LimitNeg = false;
			this.valbezaActuator6.LimitPos = false;
			this.valbezaActuator6.Location = new System.Drawing.Point(602, 1);
			this.valbezaActuator6.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator6.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator6.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator6.Name = "valbezaActuator6";
			this.valbezaActuator6.Relay = false;
			this.valbezaActuator6.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator6.TabIndex = 5;
			// 
			// valbezaActuator7
			// 
			this.valbezaActuator7.AutoSize = true;
			this.valbezaActuator7.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator7.Index = -1;
			this.valbezaActuator7.Label = "";
			this.valbezaActuator7.LimitNeg = false;
			this.valbezaActuator7.LimitPos = false;
			this.valbezaActuator7.Location = new System.Drawing.Point(722, 2);
			this.valbezaActuator7.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator7.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator7.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator7.Name = "valbezaActuator7";
			this.valbezaActuator7.Relay = false;
			this.valbezaActuator7.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator7.TabIndex = 6;
			// 
			// valbezaActuator8
			// 
			this.valbezaActuator8.AutoSize = true;
			this.valbezaActuator8.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator8.Index = -1;
			this.valbezaActuator8.Label = "";
			this.valbezaActuator8.LimitNeg = false;
			this.valbezaActuator8.LimitPos = false;
			this.valbezaActuator8.Location = new System.Drawing.Point(841, 2);
			this.valbezaActuator8.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator8.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator8.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator8.Name = "valbezaActuator8";
			this.valbezaActuator8.Relay = false;
			this.valbezaActuator8.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator8.TabIndex = 7;
			// 
			// valbezaActuator9
			// 
			this.valbezaActuator9.AutoSize = true;
			this.valbezaActuator9.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator9.Index = -1;
			this.valbezaActuator9.Label = "";
			this.valbezaActuator9.LimitNeg = false;
			this.valbezaActuator9.LimitPos = false;
			this.valbezaActuator9.Location = new System.Drawing.Point(3, 136);
			this.valbezaActuator9.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator9.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator9.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator9.Name = "valbezaActuator9";
			this.valbezaActuator9.Relay = false;
			this.valbezaActuator9.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator9.TabIndex = 15;
			// 
			// valbezaActuator10
			// 
			this.valbezaActuator10.AutoSize = true;
			this.valbezaActuator10.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator10.Index = -1;
			this.valbezaActuator10.Label = "";
			this.valbezaActuator10.LimitNeg = false;
			this.valbezaActuator10.LimitPos = false;
			this.valbezaActuator10.Location = new System.Drawing.Point(124, 136);
			this.valbezaActuator10.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator10.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator10.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator10.Name = "valbezaActuator10";
			this.valbezaActuator10.Relay = false;
			this.valbezaActuator10.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator10.TabIndex = 14;
			// 
			// valbezaActuator11
			// 
			this.valbezaActuator11.AutoSize = true;
			this.valbezaActuator11.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator11.Index = -1;
			this.valbezaActuator11.Label = "";
			this.valbezaActuator11.LimitNeg = false;
			this.valbezaActuator11.LimitPos = false;
			this.valbezaActuator11.Location = new System.Drawing.Point(243, 136);
			this.valbezaActuator11.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator11.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator11.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator11.Name = "valbezaActuator11";
			this.valbezaActuator11.Relay = false;
			this.valbezaActuator11.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator11.TabIndex = 13;
			// 
			// valbezaActuator12
			// 
			this.valbezaActuator12.AutoSize = true;
			this.valbezaActuator12.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator12.Index = -1;
			this.valbezaActuator12.Label = "";
			this.valbezaActuator12.LimitNeg = false;
			this.valbezaActuator12.LimitPos = false;
			this.valbezaActuator12.Location = new System.Drawing.Point(364, 136);
			this.valbezaActuator12.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator12.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator12.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator12.Name = "valbezaActuator12";
			this.valbezaActuator12.Relay = false;
			this.valbezaActuator12.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator12.TabIndex = 12;
			// 
			// valbezaActuator13
			// 
			this.valbezaActuator13.AutoSize = true;
			this.valbezaActuator13.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator13.Index = -1;
			this.valbezaActuator13.Label = "";
			this.valbezaActuator13.LimitNeg = false;
			this.valbezaActuator13.LimitPos = false;
			this.valbezaActuator13.Location = new System.Drawing.Point(483, 136);
			this.valbezaActuator13.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator13.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator13.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator13.Name = "valbezaActuator13";
			this.valbezaActuator13.Relay = false;
			this.valbezaActuator13.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator13.TabIndex = 11;
			// 
			// valbezaActuator14
			// 
			this.valbezaActuator14.AutoSize = true;
			this.valbezaActuator14.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator14.Index = -1;
			this.valbezaActuator14.Label = "";
			this.valbezaActuator14.LimitNeg = false;
			this.valbezaActuator14.LimitPos = false;
			this.valbezaActuator14.Location = new System.Drawing.Point(602, 136);
			this.valbezaActuator14.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator14.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator14.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator14.Name = "valbezaActuator14";
			this.valbezaActuator14.Relay = false;
			this.valbezaActuator14.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator14.TabIndex = 10;
			// 
			// valbezaActuator15
			// 
			this.valbezaActuator15.AutoSize = true;
			this.valbezaActuator15.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator15.Index = -1;
			this.valbezaActuator15.Label = "";
			this.valbezaActuator15.LimitNeg = false;
			this.valbezaActuator15.LimitPos = false;
			this.valbezaActuator15.Location = new System.Drawing.Point(720, 136);
			this.valbezaActuator15.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator15.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator15.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator15.Name = "valbezaActuator15";
			this.valbezaActuator15.Relay = false;
			this.valbezaActuator15.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator15.TabIndex = 9;
			// 
			// valbezaActuator16
			// 
			this.valbezaActuator16.AutoSize = true;
			this.valbezaActuator16.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator16.Index = -1;
			this.valbezaActuator16.Label = "";
			this.valbezaActuator16.LimitNeg = false;
			this.valbezaActuator16.LimitPos = false;
			this.valbezaActuator16.Location = new System.Drawing.Point(841, 136);
			this.valbezaActuator16.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator16.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator16.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator16.Name = "valbezaActuator16";
			this.valbezaActuator16.Relay = false;
			this.valbezaActuator16.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator16.TabIndex = 8;
			// 
			// valbezaActuator17
			// 
			this.valbezaActuator17.AutoSize = true;
			this.valbezaActuator17.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator17.Index = -1;
			this.valbezaActuator17.Label = "";
			this.valbezaActuator17.LimitNeg = false;
			this.valbezaActuator17.LimitPos = false;
			this.valbezaActuator17.Location = new System.Drawing.Point(3, 269);
			this.valbezaActuator17.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator17.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator17.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator17.Name = "valbezaActuator17";
			this.valbezaActuator17.Relay = false;
			this.valbezaActuator17.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator17.TabIndex = 23;
			// 
			// valbezaActuator18
			// 
			this.valbezaActuator18.AutoSize = true;
			this.valbezaActuator18.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator18.Index = -1;
			this.valbezaActuator18.Label = "";
			this.valbezaActuator18.LimitNeg = false;
			this.valbezaActuator18.LimitPos = false;
			this.valbezaActuator18.Location = new System.Drawing.Point(124, 269);
			this.valbezaActuator18.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator18.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator18.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator18.Name = "valbezaActuator18";
			this.valbezaActuator18.Relay = false;
			this.valbezaActuator18.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator18.TabIndex = 22;
			// 
			// valbezaActuator19
			// 
			this.valbezaActuator19.AutoSize = true;
			this.valbezaActuator19.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator19.Index = -1;
			this.valbezaActuator19.Label = "";
			this.valbezaActuator19.LimitNeg = false;
			this.valbezaActuator19.LimitPos = false;
			this.valbezaActuator19.Location = new System.Drawing.Point(243, 269);
			this.valbezaActuator19.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator19.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator19.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator19.Name = "valbezaActuator19";
			this.valbezaActuator19.Relay = false;
			this.valbezaActuator19.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator19.TabIndex = 21;
			// 
			// valbezaActuator20
			// 
			this.valbezaActuator20.AutoSize = true;
			this.valbezaActuator20.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator20.Index = -1;
			this.valbezaActuator20.Label = "";
			this.valbezaActuator20.LimitNeg = false;
			this.valbezaActuator20.LimitPos = false;
			this.valbezaActuator20.Location = new System.Drawing.Point(364, 269);
			this.valbezaActuator20.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator20.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator20.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator20.Name = "valbezaActuator20";
			this.valbezaActuator20.Relay = false;
			this.valbezaActuator20.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator20.TabIndex = 20;
			// 
			// valbezaActuator21
			// 
			this.valbezaActuator21.AutoSize = true;
			this.valbezaActuator21.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator21.Index = -1;
			this.valbezaActuator21.Label = "";
			this.valbezaActuator21.LimitNeg = false;
			this.valbezaActuator21.LimitPos = false;
			this.valbezaActuator21.Location = new System.Drawing.Point(483, 269);
			this.valbezaActuator21.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator21.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator21.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator21.Name = "valbezaActuator21";
			this.valbezaActuator21.Relay = false;
			this.valbezaActuator21.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator21.TabIndex = 19;
			// 
			// valbezaActuator22
			// 
			this.valbezaActuator22.AutoSize = true;
			this.valbezaActuator22.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator22.Index = -1;
			this.valbezaActuator22.Label = "";
			this.valbezaActuator22.LimitNeg = false;
			this.valbezaActuator22.LimitPos = false;
			this.valbezaActuator22.Location = new System.Drawing.Point(602, 269);
			this.valbezaActuator22.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator22.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator22.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator22.Name = "valbezaActuator22";
			this.valbezaActuator22.Relay = false;
			this.valbezaActuator22.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator22.TabIndex = 18;
			// 
			// valbezaActuator23
			// 
			this.valbezaActuator23.AutoSize = true;
			this.valbezaActuator23.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator23.Index = -1;
			this.valbezaActuator23.Label = "";
			this.valbezaActuator23.LimitNeg = false;
			this.valbezaActuator23.LimitPos = false;
			this.valbezaActuator23.Location = new System.Drawing.Point(720, 269);
			this.valbezaActuator23.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator23.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator23.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator23.Name = "valbezaActuator23";
			this.valbezaActuator23.Relay = false;
			this.valbezaActuator23.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator23.TabIndex = 17;
			// 
			// valbezaActuator24
			// 
			this.valbezaActuator24.AutoSize = true;
			this.valbezaActuator24.BackColor = System.Drawing.SystemColors.Control;
			this.valbezaActuator24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.valbezaActuator24.Index = -1;
			this.valbezaActuator24.Label = "";
			this.valbezaActuator24.LimitNeg = false;
			this.valbezaActuator24.LimitPos = false;
			this.valbezaActuator24.Location = new System.Drawing.Point(841, 269);
			this.valbezaActuator24.MaximumSize = new System.Drawing.Size(410, 225);
			this.valbezaActuator24.MinimumSize = new System.Drawing.Size(110, 25);
			this.valbezaActuator24.Mode = valbezaActuator.ActuatorModes.Manual;
			this.valbezaActuator24.Name = "valbezaActuator24";
			this.valbezaActuator24.Relay = false;
			this.valbezaActuator24.Size = new System.Drawing.Size(115, 127);
			this.valbezaActuator24.TabIndex = 16;
			// 
			// VALBEZA_N2400BoardUI
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(978, 511);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "VALBEZA_N2400BoardUI";
			this.panel1.ResumeLayout(false);
			this.PagesTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TimeoutErrorLED)).EndInit();
			this.MainTabPage.ResumeLayout(false);
			this.MainTabPage.PerformLayout();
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
			this.ResumeLayout(false);
		}
	}
}
