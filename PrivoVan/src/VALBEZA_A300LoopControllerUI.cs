/*
 * Provides the A300 loop controller window on top of VALBEZALoopUI. It adds a utilities panel for
 * firmware upload, boot and error reset, and a fourth octet edit in the inherited stored IP
 * address group. Configuration arriving from the loop is copied into the edits inside Invoke, with
 * SettingValues raised so the edit handlers do not send the address straight back. The upload
 * status methods each wrap their work in Invoke, so callers on other threads can use them.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Reflection;

namespace PrivoVan
{
	public class VALBEZA_A300LoopControllerUI : VALBEZALoopUI
    {
        protected Panel UtilitiesPanel;
        protected GroupBox groupBox6;
        private Button UploadCodeButton;
        private ColorProgressBar FileUploadProgressBar;
        private Label FileUploadProgressLabel;
        protected Label label222;
        protected Label label444;
        private OpenFileDialog BinFileDialog;
        /// <summary>
        /// Fourth octet edit added to groupBox5 at the right-hand end; it holds ip[0] of the device
        /// configuration.
        /// </summary>
        private NationalInstruments.UI.WindowsForms.NumericEdit IpAddressEdit4;
        private Label label1333;
        private Label UploadMessage;
        private Label FileUploadMessage;
        private Label UtilityLabel;
        private Button BootButton;
        private Button ResetErrorsButton;
        private Thread RunThread;
        /// <summary>
        /// The same loop object passed to the base constructor, cast to the A300 type; upload, boot
        /// and reset calls go through it.
        /// </summary>
        private VALBEZA_A300LoopController A300;
        private Thread UpdateThread;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code "

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VALBEZA_A300LoopControllerUI));
            UtilitiesPanel = new Panel();
            FileUploadMessage = new Label();
            UploadMessage = new Label();
            groupBox6 = new GroupBox();
            UploadCodeButton = new Button();
            FileUploadProgressBar = new ColorProgressBar();
            FileUploadProgressLabel = new Label();
            label444 = new Label();
            label222 = new Label();
            BinFileDialog = new OpenFileDialog();
            IpAddressEdit4 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            label1333 = new Label();
            UtilityLabel = new Label();
            PagesTabControl.SuspendLayout();
            tabPage2.SuspendLayout();
            SystemPanel.SuspendLayout();
            groupBox5.SuspendLayout();
            PropertiesPanel.SuspendLayout();
            groupBox16.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox14.SuspendLayout();
            CommunicationPanel.SuspendLayout();
            groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TimeoutErrorCounter).BeginInit();
            groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TagErrorCounter).BeginInit();
            groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ChecksumErrorCounter).BeginInit();
            groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)MessagesSentCounter).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ConnectedLED).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PendingLED).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TimeoutErrorLED).BeginInit();
            CommVersionBox.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit1).BeginInit();
            UtilitiesPanel.SuspendLayout();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit4).BeginInit();
            SuspendLayout();
            // 
            // ErrorLabel
            // 
            ErrorLabel.Location = new Point(9, 433);
            // 
            // JaggedEdgePanel
            // 
            JaggedEdgePanel.Location = new Point(226, 48);
            JaggedEdgePanel.Size = new Size(638, 18);
            // 
            // PagesTabControl
            // 
            PagesTabControl.Size = new Size(856, 375);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(UtilitiesPanel);
            tabPage2.Size = new Size(848, 339);
            tabPage2.Text = "Setup";
            tabPage2.Controls.SetChildIndex(CommunicationPanel, 0);
            tabPage2.Controls.SetChildIndex(PropertiesPanel, 0);
            tabPage2.Controls.SetChildIndex(SystemPanel, 0);
            tabPage2.Controls.SetChildIndex(UtilitiesPanel, 0);
            // 
            // SystemPanel
            // 
            SystemPanel.Size = new Size(227, 320);
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(IpAddressEdit4);
            groupBox5.Controls.Add(label1333);
            groupBox5.Font = new Font("Arial", 12F);
            groupBox5.Size = new Size(217, 60);
            groupBox5.Text = "Stored IP Base Address";
            groupBox5.Controls.SetChildIndex(label1333, 0);
            groupBox5.Controls.SetChildIndex(labelDot1, 0);
            groupBox5.Controls.SetChildIndex(labelDot2, 0);
            groupBox5.Controls.SetChildIndex(IpAddressEdit4, 0);
            groupBox5.Controls.SetChildIndex(IpAddressEdit1, 0);
            groupBox5.Controls.SetChildIndex(IpAddressEdit2, 0);
            groupBox5.Controls.SetChildIndex(IpAddressEdit3, 0);
            // 
            // PropertiesPanel
            // 
            PropertiesPanel.Location = new Point(441, 8);
            PropertiesPanel.Size = new Size(200, 320);
            // 
            // groupBox16
            // 
            groupBox16.Location = new Point(16, 143);
            // 
            // CommunicationPanel
            // 
            CommunicationPanel.Size = new Size(184, 320);
            // 
            // ResetCountersButton
            // 
            ResetCountersButton.Location = new Point(24, 286);
            // 
            // panel1
            // 
            panel1.Size = new Size(856, 44);
            // 
            // ConnectedLED
            // 
            ConnectedLED.Location = new Point(606, 8);
            // 
            // label43
            // 
            label43.Location = new Point(635, 8);
            // 
            // PendingLED
            // 
            PendingLED.Location = new Point(692, 8);
            // 
            // label34
            // 
            label34.Location = new Point(721, 8);
            // 
            // DeviceLabel
            // 
            DeviceLabel.Text = "A300 Loop Controller";
            // 
            // label1
            // 
            label1.Location = new Point(795, 9);
            // 
            // label42
            // 
            label42.Location = new Point(382, 12);
            // 
            // TimeoutErrorLED
            // 
            TimeoutErrorLED.Location = new Point(766, 9);
            // 
            // CommunicationBar
            // 
            CommunicationBar.BackColor = Color.White;
            CommunicationBar.BarColor = Color.LightBlue;
            CommunicationBar.BorderColor = Color.White;
            CommunicationBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
            CommunicationBar.ForeColor = Color.White;
            CommunicationBar.Location = new Point(455, 12);
            CommunicationBar.Maximum = 500;
            CommunicationBar.Minimum = 0;
            CommunicationBar.Name = "CommunicationBar";
            CommunicationBar.Size = new Size(144, 16);
            CommunicationBar.Step = 10;
            CommunicationBar.TabIndex = 15;
            CommunicationBar.Value = 0;
            // 
            // CommVersionBox
            // 
            CommVersionBox.Location = new Point(16, 197);
            CommVersionBox.Visible = false;
            // 
            // groupBox1
            // 
            groupBox1.Font = new Font("Arial", 12F);
            groupBox1.Location = new Point(5, 105);
            groupBox1.Size = new Size(217, 56);
            groupBox1.Text = "Serial Number";
            // 
            // IpAddressEdit3
            // 
            IpAddressEdit3.Location = new Point(116, 25);
            IpAddressEdit3.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(IpAddressEditA300_AfterChangeValue);
            // 
            // IpAddressEdit2
            // 
            IpAddressEdit2.Location = new Point(60, 25);
            IpAddressEdit2.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(IpAddressEditA300_AfterChangeValue);
            // 
            // IpAddressEdit1
            // 
            IpAddressEdit1.Location = new Point(3, 25);
            IpAddressEdit1.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(IpAddressEditA300_AfterChangeValue);
            // 
            // labelDot2
            // 
            labelDot2.Location = new Point(104, 36);
            // 
            // labelDot1
            // 
            labelDot1.Location = new Point(47, 35);
            // 
            // UtilitiesPanel
            // 
            UtilitiesPanel.BorderStyle = BorderStyle.FixedSingle;
            UtilitiesPanel.Controls.Add(FileUploadMessage);
            UtilitiesPanel.Controls.Add(UploadMessage);
            UtilitiesPanel.Controls.Add(groupBox6);
            UtilitiesPanel.Controls.Add(UtilityLabel);
            BootButton = Add(UtilitiesPanel, new Button(), 24, 210, 144, 24, "Boot Application");
            BootButton.Click += new EventHandler(BootButton_Click);
            ResetErrorsButton = Add(UtilitiesPanel, new Button(), 24, 240, 144, 24, "Reset Errors");
            ResetErrorsButton.Click += new EventHandler(ResetErrors_Click);
            UtilitiesPanel.Location = new Point(647, 8);
            UtilitiesPanel.Name = "UtilitiesPanel";
            UtilitiesPanel.Size = new Size(192, 320);
            UtilitiesPanel.TabIndex = 14;
            // 
            // FileUploadMessage
            // 
            FileUploadMessage.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            FileUploadMessage.ForeColor = Color.Blue;
            FileUploadMessage.Location = new Point(14, 118);
            FileUploadMessage.Name = "FileUploadMessage";
            FileUploadMessage.Size = new Size(164, 23);
            FileUploadMessage.TabIndex = 9;
            FileUploadMessage.TextAlign = ContentAlignment.TopCenter;
            FileUploadMessage.Visible = false;
            // 
            // UploadMessage
            // 
            UploadMessage.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            UploadMessage.ForeColor = Color.Red;
            UploadMessage.Location = new Point(14, 155);
            UploadMessage.Name = "UploadMessage";
            UploadMessage.Size = new Size(164, 36);
            UploadMessage.TabIndex = 8;
            UploadMessage.Text = "DO NOT POWER DOWN THE A300!";
            UploadMessage.TextAlign = ContentAlignment.TopCenter;
            UploadMessage.Visible = false;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(UploadCodeButton);
            groupBox6.Controls.Add(FileUploadProgressBar);
            groupBox6.Controls.Add(FileUploadProgressLabel);
            groupBox6.Font = new Font("Arial", 12F);
            groupBox6.Location = new Point(8, 32);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(176, 167);
            groupBox6.TabIndex = 7;
            groupBox6.TabStop = false;
            groupBox6.Text = "Upload Application";
            // 
            // UploadCodeButton
            // 
            UploadCodeButton.FlatStyle = FlatStyle.Popup;
            UploadCodeButton.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            UploadCodeButton.Location = new Point(16, 32);
            UploadCodeButton.Name = "UploadCodeButton";
            UploadCodeButton.Size = new Size(136, 24);
            UploadCodeButton.TabIndex = 2;
            UploadCodeButton.Text = "Select File";
            UploadCodeButton.Click += new EventHandler(UploadCodeButton_Click);
            // 
            // FileUploadProgressBar
            // 
            FileUploadProgressBar.BackColor = Color.White;
            FileUploadProgressBar.BarColor = Color.Yellow;
            FileUploadProgressBar.BorderColor = Color.White;
            FileUploadProgressBar.FillStyle = ColorProgressBar.FillStyles.Dashed;
            FileUploadProgressBar.ForeColor = Color.White;
            FileUploadProgressBar.Location = new Point(16, 24);
            FileUploadProgressBar.Maximum = 100;
            FileUploadProgressBar.Minimum = 0;
            FileUploadProgressBar.Name = "FileUploadProgressBar";
            FileUploadProgressBar.Size = new Size(136, 16);
            FileUploadProgressBar.Step = 1;
            FileUploadProgressBar.TabIndex = 16;
            FileUploadProgressBar.Value = 0;
            FileUploadProgressBar.Visible = false;
            // 
            // FileUploadProgressLabel
            // 
            FileUploadProgressLabel.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            FileUploadProgressLabel.Location = new Point(32, 48);
            FileUploadProgressLabel.Name = "FileUploadProgressLabel";
            FileUploadProgressLabel.Size = new Size(112, 16);
            FileUploadProgressLabel.TabIndex = 30;
            FileUploadProgressLabel.Text = "0% complete";
            FileUploadProgressLabel.TextAlign = ContentAlignment.MiddleCenter;
            FileUploadProgressLabel.Visible = false;
            // 
            // label444
            // 
            label444.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label444.Location = new Point(0, 0);
            label444.Name = "label444";
            label444.Size = new Size(80, 23);
            label444.TabIndex = 9;
            label444.Text = "Utilities";
            // 
            // label222
            // 
            label222.Font = new Font("Arial", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label222.Location = new Point(3, 4);
            label222.Name = "label222";
            label222.Size = new Size(80, 23);
            label222.TabIndex = 9;
            label222.Text = "State";
            // 
            // BinFileDialog
            // 
            BinFileDialog.Filter = "A300 Firmware (*.flash)|*.flash";
            // 
            // IpAddressEdit4
            // 
            IpAddressEdit4.BackColor = Color.LightGoldenrodYellow;
            IpAddressEdit4.Font = new Font("Arial", 12F, FontStyle.Bold);
            IpAddressEdit4.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
            IpAddressEdit4.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.Buttons;
            IpAddressEdit4.Location = new Point(168, 25);
            IpAddressEdit4.Name = "IpAddressEdit4";
            IpAddressEdit4.Size = new Size(46, 26);
            IpAddressEdit4.TabIndex = 111;
            IpAddressEdit4.TextAlign = HorizontalAlignment.Center;
            IpAddressEdit4.AfterChangeValue += new NationalInstruments.UI.AfterChangeNumericValueEventHandler(IpAddressEditA300_AfterChangeValue);
            // 
            // label1333
            // 
            label1333.AutoSize = true;
            label1333.Font = new Font("Arial", 12F, FontStyle.Bold);
            label1333.Location = new Point(157, 31);
            label1333.Name = "label1333";
            label1333.Size = new Size(13, 19);
            label1333.TabIndex = 111;
            label1333.Text = ".";
            // 
            // UtilityLabel
            // 
            UtilityLabel.AutoSize = true;
            UtilityLabel.Font = new Font("Arial", 14.25F, FontStyle.Bold);
            UtilityLabel.Location = new Point(3, 2);
            UtilityLabel.Name = "UtilityLabel";
            UtilityLabel.Size = new Size(61, 22);
            UtilityLabel.TabIndex = 12;
            UtilityLabel.Text = "Utility";
            // 
            // VALBEZA_A300LoopControllerUI
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(872, 466);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximumSize = new Size(880, 500);
            MinimumSize = new Size(880, 500);
            Name = "VALBEZA_A300LoopControllerUI";
            Text = "VALBEZA_A300LoopControllerUI";
            PagesTabControl.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            SystemPanel.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            PropertiesPanel.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            groupBox15.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            CommunicationPanel.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TimeoutErrorCounter).EndInit();
            groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TagErrorCounter).EndInit();
            groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ChecksumErrorCounter).EndInit();
            groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)MessagesSentCounter).EndInit();
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ConnectedLED).EndInit();
            ((System.ComponentModel.ISupportInitialize)PendingLED).EndInit();
            ((System.ComponentModel.ISupportInitialize)TimeoutErrorLED).EndInit();
            CommVersionBox.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit1).EndInit();
            UtilitiesPanel.ResumeLayout(false);
            UtilitiesPanel.PerformLayout();
            groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)IpAddressEdit4).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private bool run = false;
        /// <summary>
        /// Spin condition for UpdateLoop; Shutdown clears it so that loop can end.
        /// </summary>
        private bool update = false;

        #region Constructors

        /// <summary>
        /// True while the tab titled "Setup" (tabPage2) is selected; the constructor leaves it true
        /// because index 0 is selected.
        /// </summary>
        private bool _setupPage = true;
        public VALBEZA_A300LoopControllerUI(VALBEZALoop loop) : base(loop)
        {
            InitializeComponent();
            this.PagesTabControl.SelectedIndex = 0;
            // Throws InvalidCastException if the loop is not a VALBEZA_A300LoopController.
            this.A300 = (VALBEZA_A300LoopController)loop;
            this.PagesTabControl.SelectedIndex = 0;
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Nothing is updated unless error is None.
        /// </summary>
        protected override void loop_ConfigurationIn(VALBEZABoard.ErrorCodes error, VALBEZALoopController.DeviceConfiguration configuration)
        {
            if (error == VALBEZABoard.ErrorCodes.None)
                this.Invoke(new MethodInvoker(delegate
                {
                    // Setting each Value raises AfterChangeValue, and the raised flag makes that
                    // handler return early instead of sending a half-updated address.
                    SettingValues = true;
                    IpAddressEdit1.Value = configuration.ip[3];
                    IpAddressEdit2.Value = configuration.ip[2];
                    IpAddressEdit3.Value = configuration.ip[1];
                    IpAddressEdit4.Value = configuration.ip[0];
                    // Bytes outside the ASCII range decode as '?'.
                    SerialNumberTextBox.Text = (new ASCIIEncoding()).GetString(configuration.serialNumber);
                    SettingValues = false;
                }));
        }

        private void ResetErrors_Click(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                A300.ResetProgramErrors();
            }));
        }
        #endregion

        #region Others
        public VALBEZA_A300LoopControllerUI()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears update after the base shutdown, ending the UpdateLoop spin.
        /// </summary>
        public override void Shutdown()
        {
            base.Shutdown();
            update = false;
        }
        private void UpdateLoop()
        {
            while (update) System.Threading.Thread.Sleep(1);
        }
        private void RunLoop()
        {
            while (run) System.Threading.Thread.Sleep(1);
        }

        public void ErrorDialog(string message)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                MessageBox.Show(this, message, "Error");
            }));
        }

        /// <summary>
        /// While active, the Select File button is hidden so a second upload cannot be started from
        /// this panel.
        /// </summary>
        public void FileUploadActive(bool active)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                FileUploadProgressBar.Visible = active;
                FileUploadProgressLabel.Visible = active;
                FileUploadMessage.Visible = active;
                UploadMessage.Visible = active;
                UploadCodeButton.Visible = !active;
            }));
        }

        /// <summary>
        /// The bar range is 0 to 100 (set in InitializeComponent), so percent is expected in that
        /// range.
        /// </summary>
        public void SetFileUploadProgress(int percent)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                FileUploadProgressBar.Value = percent;
                FileUploadProgressLabel.Text = percent.ToString() + "% complete";
            }));
        }

        /// <summary>
        /// Replaces the percentage text until the next SetFileUploadProgress call overwrites it.
        /// </summary>
        public void SetFileUploadText(string text)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                FileUploadProgressLabel.Text = text;
            }));
        }

        public void SetFileUploadMessage(string text)
        {
            this.Invoke(new MethodInvoker(delegate
            {
                FileUploadMessage.Text = text;
            }));
        }

        /// <summary>
        /// Does nothing if the dialog is cancelled; only .flash files are offered by the filter.
        /// </summary>
        private void UploadCodeButton_Click(object sender, EventArgs e)
        {
            if (BinFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                List<byte> file = new List<byte>();
                FileStream fs = File.OpenRead(BinFileDialog.FileName);
                BinaryReader binReader = new BinaryReader(fs);
                try
                {
                    // Reads byte by byte until ReadByte throws EndOfStreamException, which ends
                    // the loop; an empty file gives an empty array.
                    while (true)
                        file.Add(binReader.ReadByte());
                }
                catch (EndOfStreamException) { }
                binReader.Close();
                fs.Close();
                A300.UploadCode(file.ToArray());
            }
        }

        private void BootButton_Click(object sender, EventArgs e)
        {
            A300.BootApplication(0, false, PSIMessagePriority.HIGH);
        }

        protected override void PagesTabControl_Click(object sender, EventArgs e)
        {
            base.PagesTabControl_Click(sender, e);

            // Stores the selected tab index in the form's own TabIndex property.
            TabIndex = PagesTabControl.SelectedIndex;

            _setupPage = false;
            switch (PagesTabControl.SelectedTab.Text)
            {
                case "Setup":
                    _setupPage = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Shared by all four octet edits.
        /// </summary>
        private void IpAddressEditA300_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Skipped while values are being loaded from the device or when there is no loop.
            if (SettingValues || loop == null) return;
            loop.SetIpAddress(new Byte[] { (Byte)IpAddressEdit4.Value, (Byte)IpAddressEdit3.Value, (Byte)IpAddressEdit2.Value, (Byte)IpAddressEdit1.Value }, false, PSIMessagePriority.HIGH);
        }
    }
}
