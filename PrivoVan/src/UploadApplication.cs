/*
 * Shows a fixed-size, always-on-top form that reports whether the board's FPGA or firmware version
 * is incompatible and lets the user pick a .hex file to upload to that board. The constructor
 * stores the board before building the controls. SetUserMessage reads both the board and the
 * controls, so it can only run after construction. The close box hides the form instead of closing
 * it, so the same instance and its board can be shown again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PrivoVan
{
	[ComVisible(false)]
	public class UploadApplication : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Button UploadCodeButton;
		public ColorProgressBar FileUploadProgressBar;
		public System.Windows.Forms.Label FileUploadProgressLabel;
		private System.Windows.Forms.OpenFileDialog UploadCodeDialog;
		private System.Windows.Forms.RichTextBox UserMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		private VALBEZABoard board;
		public VALBEZABoard Board
		{
			get
			{
				return board;
			}
			set
			{
				board = value;
			}
		}

		public UploadApplication(VALBEZABoard board)
		{
			//
			// Required for Windows Form Designer support
			//
			this.board = board;
			InitializeComponent();
		}

		/// <summary>
		/// The FPGA check wins over the firmware check. An FPGA mismatch hides the upload button
		/// and progress controls, so no upload is offered. A firmware mismatch keeps the button and
		/// lists each compatible device version on its own line. When both versions are valid, the
		/// designer's initial text is left unchanged.
		/// </summary>
		public void SetUserMessage()
		{
			if (!VersionCompatibility.ValidFPGAVersion((byte)board.DeviceType, board.FPGAVersion))
			{
				UserMessage.Text = "There is an incompatible FPGA version installed in this device (v" + board.FPGAVersion + ")\n";
				UserMessage.Text = UserMessage.Text + "Please contact Northwind Devices Ltd.";
				UploadCodeButton.Visible = false;
				FileUploadProgressBar.Visible = false;
				FileUploadProgressLabel.Visible = false;
			}
			else if (!VersionCompatibility.ValidDeviceVersion((byte)board.DeviceType, board.DeviceVersion))
			{
				UserMessage.Text = "There is an incompatible firmware version installed in this device (v" + board.DeviceVersion + ")\n";
				UserMessage.Text = UserMessage.Text + "You must upgrade to a compatible version:\n";
				VersionCompatibility.Compatible[] comp_tables = VersionCompatibility.GetValidVersions((byte)board.DeviceType);
				for (int i = 0; i < comp_tables.Length; i++)
					UserMessage.Text = UserMessage.Text + "v" + comp_tables[i].device + "\n";
			}
		}

		protected override void WndProc(ref Message m)
		{
			const int wmSysCommand = 0x0112;
			const int SC_CLOSE = 0xF060;
			
			// WM_SYSCOMMAND with SC_CLOSE is swallowed and the form is only hidden, so it is not
			// disposed and later Show calls still work.
			if (m.Msg == wmSysCommand && (int)m.WParam == SC_CLOSE) 
			{ 
				this.Hide();
				return;
			}

			base.WndProc(ref m);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null )
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FileUploadProgressBar = new ColorProgressBar();
			this.FileUploadProgressLabel = new System.Windows.Forms.Label();
			this.UploadCodeButton = new System.Windows.Forms.Button();
			this.UploadCodeDialog = new System.Windows.Forms.OpenFileDialog();
			this.UserMessage = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// FileUploadProgressBar
			// 
			this.FileUploadProgressBar.BackColor = System.Drawing.Color.White;
			this.FileUploadProgressBar.BarColor = System.Drawing.Color.Yellow;
			this.FileUploadProgressBar.BorderColor = System.Drawing.Color.White;
			this.FileUploadProgressBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
			this.FileUploadProgressBar.ForeColor = System.Drawing.Color.White;
			this.FileUploadProgressBar.Location = new System.Drawing.Point(88, 160);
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
			this.FileUploadProgressLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.FileUploadProgressLabel.Location = new System.Drawing.Point(104, 184);
			this.FileUploadProgressLabel.Name = "FileUploadProgressLabel";
			this.FileUploadProgressLabel.Size = new System.Drawing.Size(112, 16);
			this.FileUploadProgressLabel.TabIndex = 30;
			this.FileUploadProgressLabel.Text = "0% complete";
			this.FileUploadProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.FileUploadProgressLabel.Visible = false;
			// 
			// UploadCodeButton
			// 
			this.UploadCodeButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.UploadCodeButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.UploadCodeButton.Location = new System.Drawing.Point(80, 128);
			this.UploadCodeButton.Name = "UploadCodeButton";
			this.UploadCodeButton.Size = new System.Drawing.Size(152, 24);
			this.UploadCodeButton.TabIndex = 2;
			this.UploadCodeButton.Text = "Select .hex file";
			this.UploadCodeButton.Click += new System.EventHandler(this.UploadCodeButton_Click);
			// 
			// UploadCodeDialog
			// 
			this.UploadCodeDialog.Filter = "PSI Device Firmware (*.hex)|*.hex";
			// 
			// UserMessage
			// 
			this.UserMessage.BackColor = System.Drawing.SystemColors.Control;
			this.UserMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.UserMessage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.UserMessage.ForeColor = System.Drawing.Color.Red;
			this.UserMessage.Location = new System.Drawing.Point(8, 8);
			this.UserMessage.Name = "UserMessage";
			this.UserMessage.ReadOnly = true;
			this.UserMessage.Size = new System.Drawing.Size(296, 112);
			this.UserMessage.TabIndex = 31;
			this.UserMessage.Text = "Please upload valid firmware version";
			// 
			// UploadApplication
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(314, 214);
			this.Controls.Add(this.UserMessage);
			this.Controls.Add(this.UploadCodeButton);
			this.Controls.Add(this.FileUploadProgressLabel);
			this.Controls.Add(this.FileUploadProgressBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "UploadApplication";
			this.Text = "Upload Application";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		private void UploadCodeButton_Click(object sender, System.EventArgs e)
		{
			// Cancelling the dialog does nothing. Only a confirmed file path is passed to the
			// board.
			if (UploadCodeDialog.ShowDialog() == DialogResult.OK)
			{
				board.UploadProgram(UploadCodeDialog.FileName);
			}
		}

	}
}
