/*
 * Shows a dialog that lists candidate connections (COM ports, USB serial numbers, saved IP
 * endpoints and a "LAN Broadcast" entry), lets the user tick the ones to probe, and then probes
 * each ticked entry for responding loops. The ticked names and IP endpoints persist in
 * discover.xml in the startup folder: LoadXML fills CheckedCommPorts and IPAddresses, PopulateList
 * merges them with a live port scan into list entries, and SaveXML writes the current state back.
 * Detect copies the checks into CheckedCommPorts and runs DetectAllLoops, which probes serial,
 * then USB, then Ethernet entries and stops whenever Cancel is set. On success it passes the found
 * loops to the shared system through ConfigureSystemLoops. List entries are plain strings, and
 * their prefixes ("COM", "USB ", "IP ") choose which probe runs.
 */
using System;
using System.Net;
using System.IO;
using System.IO.Ports;
using System.Xml;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using NationalInstruments.NI4882;
using NationalInstruments.Analysis.Dsp;
using NationalInstruments.Analysis.Dsp.Filters;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace PrivoVan
{
	[ComVisibleAttribute(false)]
	public class DetectingLoops : System.Windows.Forms.Form
	{
		/// <summary>
		/// Proxies the hidden AutodetectCheck box, so the value round-trips through discover.xml as
		/// the first child element.
		/// </summary>
		public bool AutoDetect
		{
            get {return AutodetectCheck.Checked;}
            set { AutodetectCheck.Checked = value; }
		}
		public bool Start
		{
			get{return _Start;}
			set{_Start=value;}
		}
		/// <summary>
		/// Polled by DetectAllLoops before each port and each baud rate; setting it true makes
		/// detection return false at the next check.
		/// </summary>
		public bool Cancel
		{
			get{return _Cancel;}
			set{_Cancel=value;}
		}

		private bool _Start=false;
		private bool _Cancel=false;
		/// <summary>
		/// Becomes true after the first PopulateList, so the CheckAll "tick everything" step runs
		/// only on the first population.
		/// </summary>
		private bool Initialized=false;

		public void LoadXML()
		{
			XmlDocument myXMLdoc=new XmlDocument();
            CheckedCommPorts = new ArrayList();
            IPAddresses = new ArrayList();

			try
			{
				myXMLdoc.Load(Application.StartupPath+"\\discover.xml");
			}
			catch(Exception)
			{
                // If the file is missing or malformed, every entry is ticked on first population
                // and autodetect is off.
                CheckAll = true;
                AutodetectCheck.Checked = false;
				return;
			}
            
			XmlNode DirectiveRoot = myXMLdoc.DocumentElement;
			XmlNodeList directives=DirectiveRoot.ChildNodes;
			XmlNode child;

			if(directives.Count>0)
			{
                // Convert.ToBoolean accepts the "True"/"False" text that SaveXML writes; other
                // text throws here.
                AutodetectCheck.Checked = Convert.ToBoolean(directives[0].FirstChild.Value);
			}
            else { valbezaForm.processException(new BririMexException("Corrupted discover.xml"), false); return; }

            // A file holding only the autodetect flag carries no saved selection, so everything is
            // ticked.
            if (directives.Count == 1) { CheckAll = true; return; }
            else CheckAll = false;

            for (int ii = 1; ii < directives.Count; ii++)
			{
				child=directives[ii];

                // Passing update=false validates the endpoint and rejects duplicates without
                // touching the list UI.
                if (child.Name == "ip") AddIP(child.FirstChild.Value,false);
                else CheckedCommPorts.Add(child.FirstChild.Value);
			}
		}

		/// <summary>
		/// Writes the layout LoadXML reads: the autodetect flag, then every ticked list entry as
		/// checkedcomm, then every stored endpoint as ip host:port. Ticked IP entries therefore
		/// appear twice, once as "IP host:port" text and once as an ip element.
		/// </summary>
		public void SaveXML()
		{

            StreamWriter sw = new StreamWriter(Application.StartupPath + "\\discover.xml");
            string discoverText = "<?xml version=\"1.0\" encoding=\"ISO8859-1\" ?>";
            discoverText += "<discover>\n";

            discoverText += "<autodetect>" + Convert.ToString(AutodetectCheck.Checked) + "</autodetect>\n";
            for (int ii = 0; ii < CommList.CheckedItems.Count; ii++)
            {
                discoverText += "<checkedcomm>" + (string)CommList.CheckedItems[ii] + "</checkedcomm>\n";
            }

            //Need to save IP addresses as part of list
            for (int ii = 0; ii < this.IPAddresses.Count; ii++)
            {
                UriBuilder uri = (UriBuilder)this.IPAddresses[ii];
                discoverText += "<ip>" + uri.Host + ":" + uri.Port.ToString() + "</ip>\n";
                
            }

            discoverText += "</discover>";
            sw.Write(discoverText);
            sw.Close();
		}


		/// <summary>
		/// Holds the thread started by RunProgress, which blocks inside ShowDialog until the form
		/// closes.
		/// </summary>
		private Thread ProgressThread;
		private bool Progress=false;

		private PictureBox pictureBox2;
		private CheckedListBox CommList;
		private Button CancelButton;
		private Label VersionLabel;
		private Button StartButton;
		private CheckBox AutodetectCheck;
		private Label DetectingLabel;
		private PictureBox DetectingGraphic;

		/// <summary>
		/// Loops found by the last DetectAllLoops run, in probe order, later copied into the
		/// system.
		/// </summary>
		private ArrayList activeLoops;

		private string[] serials;
		private string[] ports;

		private VALBEZASystem system;

		private bool CheckAll;

        /// <summary>
        /// Names of the entries the user last ticked; PopulateList uses it to restore checks after
        /// rebuilding the list.
        /// </summary>
        ArrayList CheckedCommPorts;

        /// <summary>
        /// Stored endpoints as UriBuilder objects; their Host and Port form the "IP host:port" list
        /// entries.
        /// </summary>
        ArrayList IPAddresses;

        Discover discover;
        private Panel AnimatePanel;
        private Button AddIPButton;
        private TextBox IPAdd;
        private Button RemoveIPButton;

        DetectingAnimation animate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components 
			= null;

		/// <summary>
		/// Keeps the system and discover references and replaces the designer's version text with
		/// the library's version. It also subscribes to PSILib activation so the dialog takes focus
		/// when the library signals it.
		/// </summary>
		public DetectingLoops(VALBEZASystem system, Discover discover)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            this.system=system;
            this.discover = discover;
            VersionLabel.Text = "PSI Diagnostic v" + PSILib.DiagnosticVersion;
			
            animate = new DetectingAnimation();
            if (!AutoDetect) SetDetecting(false);
            this.ShowInTaskbar = false;

            PSILib.PSILibActivated += new Active(PSILib_PSILibActivated);
		}

        void PSILib_PSILibActivated()
        {
            this.Focus();
        }

		public void SetMdiParent(Form form)
		{
			this.MdiParent=form;
			this.TopLevel=false;
            animate.SetMdiParent(form);
		}

        /// <summary>
        /// Will raise the progress window and start background thread
        /// </summary>
		public void RunProgress()
		{
			ProgressThread=new Thread(new ThreadStart(ProgressLoop));
			Progress=true;
			ProgressThread.Start();
		}

		public void StopProgress()
		{
			Progress=false;
		}
        /// <summary>
        /// Thread that shows the progress window
        /// </summary>
		private void ProgressLoop()
		{
			ShowDialog();
		}

		/// <summary>
		/// Collects the ticked entries by index in list order, which can differ from the order
		/// CheckedItems reports only in name.
		/// </summary>
		public ArrayList GetCheckedPorts()
		{
			ArrayList checkedItems=new ArrayList();
			for(int ii=0;ii<CommList.Items.Count;ii++)
				if(CommList.GetItemChecked(ii))
					checkedItems.Add(CommList.Items[ii]);
			return checkedItems;
		}

        /// <summary>
        /// Skips a name that is already present, so the same entry is never listed twice.
        /// </summary>
        public void AddCommPorts(string comms)
        {
            if (!this.CommList.Items.Contains(comms))
            {
                CommList.Items.Add(comms);
            }
        }

        public void ClearCommPorts()
        {
            CommList.Items.Clear();
        }

        /// <summary>
        /// The port must already be in the list, because IndexOf returns -1 for a missing name and
        /// SetItemChecked rejects -1.
        /// </summary>
        public void CheckCommPorts(string port)
        {
            CommList.SetItemChecked(CommList.Items.IndexOf(port), true);
        } 

        /// <summary>
        /// Selection highlights the entry currently being probed; the same precondition as
        /// CheckCommPorts applies.
        /// </summary>
        public void SelectCommPorts(string port)
        {
            CommList.SetSelected(CommList.Items.IndexOf(port), true);
        }

        public void DeselectCommPorts()
        {
            for (int ii = 0; ii < CommList.Items.Count; ii++)
            {
                CommList.SetSelected(ii, false);
            }
        }

        public void CommPortSucess(string port, bool success)
        {
            string currentListing = (string)CommList.Items[CommList.Items.IndexOf(port)];
            if (success)
            {
                currentListing = currentListing + "...loop found"; 
            }
            else
            {
                currentListing = currentListing + "...no loop found";
            }
        }

        /// <summary>
        /// Disables Start and the port list while a probe runs, so the user cannot change the
        /// ticked entries mid-run.
        /// </summary>
        public void SetDetecting(bool detecting)
        {
            StartButton.Enabled = !detecting;
            CommList.Enabled = !detecting;
        }


		#region Windows Form Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-built layout. VersionLabel's text here is overwritten in the constructor, and
		/// AutodetectCheck is created hidden, so it changes only through AutoDetect or LoadXML.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetectingLoops));
            this.DetectingLabel = new System.Windows.Forms.Label();
            this.DetectingGraphic = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.CommList = new System.Windows.Forms.CheckedListBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.AutodetectCheck = new System.Windows.Forms.CheckBox();
            this.AnimatePanel = new System.Windows.Forms.Panel();
            this.AddIPButton = new System.Windows.Forms.Button();
            this.IPAdd = new System.Windows.Forms.TextBox();
            this.RemoveIPButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DetectingGraphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.AnimatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DetectingLabel
            // 
            this.DetectingLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DetectingLabel.Location = new System.Drawing.Point(7, 7);
            this.DetectingLabel.Name = "DetectingLabel";
            this.DetectingLabel.Size = new System.Drawing.Size(232, 40);
            this.DetectingLabel.TabIndex = 0;
            this.DetectingLabel.Text = "Select Ports for Autodetect Below";
            this.DetectingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DetectingGraphic
            // 
            this.DetectingGraphic.Enabled = false;
            this.DetectingGraphic.Image = ((System.Drawing.Image)(resources.GetObject("DetectingGraphic.Image")));
            this.DetectingGraphic.Location = new System.Drawing.Point(252, 10);
            this.DetectingGraphic.Name = "DetectingGraphic";
            this.DetectingGraphic.Size = new System.Drawing.Size(32, 32);
            this.DetectingGraphic.TabIndex = 2;
            this.DetectingGraphic.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(40, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(240, 80);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(248, 447);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(72, 24);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // VersionLabel
            // 
            this.VersionLabel.Font = new System.Drawing.Font("Arial Black", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionLabel.ForeColor = System.Drawing.Color.Blue;
            this.VersionLabel.Location = new System.Drawing.Point(48, 96);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(232, 32);
            this.VersionLabel.TabIndex = 5;
            this.VersionLabel.Text = "PSI Diagnostic v1.91";
            // 
            // CommList
            // 
            this.CommList.ForeColor = System.Drawing.Color.Black;
            this.CommList.Location = new System.Drawing.Point(32, 187);
            this.CommList.Name = "CommList";
            this.CommList.Size = new System.Drawing.Size(264, 204);
            this.CommList.TabIndex = 6;
            this.CommList.ThreeDCheckBoxes = true;
            // 
            // StartButton
            // 
            this.StartButton.BackColor = System.Drawing.SystemColors.Control;
            this.StartButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartButton.Location = new System.Drawing.Point(176, 447);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(72, 24);
            this.StartButton.TabIndex = 7;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = false;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // AutodetectCheck
            // 
            this.AutodetectCheck.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutodetectCheck.Location = new System.Drawing.Point(91, 699);
            this.AutodetectCheck.Name = "AutodetectCheck";
            this.AutodetectCheck.Size = new System.Drawing.Size(136, 40);
            this.AutodetectCheck.TabIndex = 8;
            this.AutodetectCheck.Text = "Autodetect next time";
            this.AutodetectCheck.Visible = false;
            // 
            // AnimatePanel
            // 
            this.AnimatePanel.Controls.Add(this.DetectingLabel);
            this.AnimatePanel.Controls.Add(this.DetectingGraphic);
            this.AnimatePanel.Location = new System.Drawing.Point(12, 124);
            this.AnimatePanel.Name = "AnimatePanel";
            this.AnimatePanel.Size = new System.Drawing.Size(306, 54);
            this.AnimatePanel.TabIndex = 9;
            // 
            // AddIPButton
            // 
            this.AddIPButton.BackColor = System.Drawing.Color.White;
            this.AddIPButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AddIPButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddIPButton.Location = new System.Drawing.Point(32, 397);
            this.AddIPButton.Name = "AddIPButton";
            this.AddIPButton.Size = new System.Drawing.Size(85, 24);
            this.AddIPButton.TabIndex = 10;
            this.AddIPButton.Text = "Add IP";
            this.AddIPButton.UseVisualStyleBackColor = false;
            this.AddIPButton.Click += new System.EventHandler(this.AddIPButton_Click);
            // 
            // IPAdd
            // 
            this.IPAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IPAdd.Location = new System.Drawing.Point(122, 398);
            this.IPAdd.Name = "IPAdd";
            this.IPAdd.Size = new System.Drawing.Size(174, 22);
            this.IPAdd.TabIndex = 11;
            // 
            // RemoveIPButton
            // 
            this.RemoveIPButton.BackColor = System.Drawing.Color.White;
            this.RemoveIPButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RemoveIPButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RemoveIPButton.Location = new System.Drawing.Point(32, 420);
            this.RemoveIPButton.Name = "RemoveIPButton";
            this.RemoveIPButton.Size = new System.Drawing.Size(85, 24);
            this.RemoveIPButton.TabIndex = 12;
            this.RemoveIPButton.Text = "Remove IP";
            this.RemoveIPButton.UseVisualStyleBackColor = false;
            this.RemoveIPButton.Click += new System.EventHandler(this.RemoveIPButton_Click);
            // 
            // DetectingLoops
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(10, 23);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(330, 480);
            this.ControlBox = false;
            this.Controls.Add(this.RemoveIPButton);
            this.Controls.Add(this.IPAdd);
            this.Controls.Add(this.AddIPButton);
            this.Controls.Add(this.AnimatePanel);
            this.Controls.Add(this.AutodetectCheck);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.CommList);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.pictureBox2);
            this.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DetectingLoops";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.DetectingGraphic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.AnimatePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void CancelButton_Click(object sender, EventArgs e)
		{
            // Closing a dialog shown modally only hides it, so its lists and settings survive for
            // the next show (and, unlike Hide, it ends the dialog under Mono).
            Close();
            IPAdd.Text = "";
		}

		/// <summary>
		/// Replaces the system's loops with the ones found by the last DetectAllLoops, then
		/// rebuilds the tree view. activeLoops is null until DetectAllLoops has run at least once.
		/// </summary>
		public void ConfigureSystemLoops()
		{
			system.ClearLoops();
			system.NewSystem("System");
			for(int ii=0;ii<activeLoops.Count;ii++)
			{
				VALBEZALoop loop=(VALBEZALoop)this.activeLoops[ii];
				system.AddLoop(loop);
			}
			system.ConfigureTreeControl();
		}

		/// <summary>
		/// Rebuilds the list from scratch in this order: serial ports, "USB " plus each connected
		/// serial number, "IP host:port" for each stored endpoint, and finally "LAN Broadcast".
		/// Each entry is ticked again if its name is in CheckedCommPorts. CheckList records every
		/// name added in this pass, and the final loop drops any list entry not in it.
		/// </summary>
		public void PopulateList()
		{
            ClearCommPorts();

            ArrayList CheckList = new ArrayList();

			ports=RS232SerialPort.GetAvailableComPorts();
			serials=USBPort.GetConnectedSerialNumbers();
			
			for(int ii=0;ii<ports.Length;ii++)
			{                
                AddCommPorts(ports[ii]);
                CheckList.Add(ports[ii]);
                if (CheckedCommPorts.Contains(ports[ii])) CheckCommPorts(ports[ii]);
			}

			for(int ii=0;ii<serials.Length;ii++)
			{
				string usbcommstring="USB "+serials[ii];
                AddCommPorts(usbcommstring);
                CheckList.Add(usbcommstring);
                if (CheckedCommPorts.Contains(usbcommstring)) CheckCommPorts(usbcommstring);
            }

            for (int ii = 0; ii < IPAddresses.Count; ii++)
            {
                UriBuilder uri = (UriBuilder)IPAddresses[ii];
                string ipstring = "IP " + uri.Host + ":" + uri.Port.ToString();
                AddCommPorts(ipstring);
                CheckList.Add(ipstring);
                if (CheckedCommPorts.Contains(ipstring)) CheckCommPorts(ipstring);
            }

            AddCommPorts("LAN Broadcast");
            if (CheckedCommPorts.Contains("LAN Broadcast")) CheckCommPorts("LAN Broadcast");
            CheckList.Add("LAN Broadcast");

            // Only on the very first population, and only when no saved selection exists, is every
            // entry ticked.
            if (CheckAll && !Initialized)
                for (int ii = 0; ii < CommList.Items.Count; ii++)
                    CommList.SetItemChecked(ii, true);

            //Initialized never gets set to false unless program close

            for (int ii = 0; ii < CommList.Items.Count; ii++)
            {
                if (!CheckList.Contains(CommList.Items[ii])) CommList.Items.RemoveAt(ii);
            }

            if (!Initialized) Initialized = true;
		}

        /// <summary>
        /// Keeps ticked entries whose text begins with "COM", the names returned by the serial port
        /// scan.
        /// </summary>
        private ArrayList GetCheckedRS232Ports()
        {
            ArrayList potentialPorts = new ArrayList();

            for (int ii = 0; ii < CommList.CheckedItems.Count; ii++)
            {
                string portstr = (String)this.CommList.CheckedItems[ii];
                if (portstr.StartsWith("COM"))
                {
                    potentialPorts.Add(portstr);
                }
            }
            return potentialPorts;

        }

        /// <summary>
        /// Strips the "USB " prefix, so "USB A1B2" yields the bare serial "A1B2" expected by
        /// CheckUSB.
        /// </summary>
        private string[] GetCheckedUSBPorts()
        {
            ArrayList potentialPorts = new ArrayList();

            for (int ii = 0; ii < CommList.CheckedItems.Count; ii++)
            {
                string portstr=(String)this.CommList.CheckedItems[ii];
                if(portstr.StartsWith("USB"))
                {
                    potentialPorts.Add(portstr.Replace("USB ",""));
                }
            }
            string[] usbports=new string[potentialPorts.Count];
            for (int ii = 0; ii < usbports.Length; ii++) usbports[ii] = (String)potentialPorts[ii];
            return usbports;
        }

        private UriBuilder[] GetCheckedEthernetPorts()
        {
            ArrayList potentialPorts = new ArrayList();

            for (int ii = 0; ii < CommList.CheckedItems.Count; ii++)
            {
                string portstr=(String)this.CommList.CheckedItems[ii];

                if (portstr.StartsWith("IP "))
                {
                    portstr=portstr.Replace("IP ","");
                    UriBuilder Uri = new UriBuilder(portstr);
                    potentialPorts.Add(Uri);
                }
                if (portstr == "LAN Broadcast")
                {
                    UriBuilder Uri = new UriBuilder("255.255.255.255:100");
                    potentialPorts.Add(Uri);
                }
            }
            UriBuilder[] IPs = (UriBuilder[])potentialPorts.ToArray(new UriBuilder().GetType());
            
            return IPs;
        }

        //Does the detecting of active ports and active loops
        //Needs to be kept on this thread since accesses loop UI elements
        //Sets the state of the detecting loop button, updates port listing
        public bool DetectAllLoops()
        {
            // Starts a fresh result list on every run; on cancel the partial list is left here but
            // Detect does not apply it.
            activeLoops=new ArrayList();

            //Detect RS232 loops
            ArrayList RS232ports = GetCheckedRS232Ports();
            // Each COM port is tried at these rates in this order until one answers. For example,
            // a device at 57600 is found only after the 115200 and 19200 attempts both fail.
            int[] bauds = new int[] { 115200, 19200, 57600};
            for (int ii = 0; ii < RS232ports.Count; ii++)
            {
				//checks if we have been stopped by the user while checking for ports
				if(this._Cancel) 
				{
					return false;
				}
				    
                string port = (string)RS232ports[ii];
                SelectCommPorts(port);
                for (int jj = 0; jj < bauds.Length; jj++)
                {
					//checks if we have been stopped by the user while checking for ports
					if(this._Cancel) 
					{
						return false;
					}

                    VALBEZALoop loop = CheckRS232(port, bauds[jj]);
                    if (loop != null)
                    {
                        activeLoops.Add(loop);
                        // Stops trying further baud rates for this port once a loop responds.
                        break;
                    }
                }
            }

            //Detect USB loops
            string[] UsbPorts=GetCheckedUSBPorts();
            for (int ii = 0; ii < UsbPorts.Length; ii++)
            {
				//checks if we have been stopped by the user while checking for ports
				if(this._Cancel) 
				{
					return false;
				}

                VALBEZALoop loop = CheckUSB(UsbPorts[ii]);
                if (loop != null)
                {
                    activeLoops.Add(loop);
                    // loop.Name is "USB " plus the serial, which matches the list entry, so the
                    // found device is highlighted.
                    SelectCommPorts(loop.Name);
                }
            }

            //Detect Ethernet Controller boards
            UriBuilder[] EthPorts = GetCheckedEthernetPorts();
            for(int ii=0;ii<EthPorts.Length;ii++)
            {
				//checks if we have been stopped by the user while checking for ports
				if(this._Cancel) 
				{
					return false;
				}
				
				// The broadcast pair maps back to its own list entry; every other endpoint is
				// re-formatted into its "IP host:port" name.
				if(EthPorts[ii].Host=="255.255.255.255" && EthPorts[ii].Port==100)
                    SelectCommPorts("LAN Broadcast");
                else
                    SelectCommPorts("IP " + EthPorts[ii].Host + ":" + EthPorts[ii].Port.ToString());
                VALBEZALoopController[] LoopControllers = CheckEthernet(EthPorts[ii]);
                if (LoopControllers != null)
                {
                    for (int jj = 0; jj < LoopControllers.Length; jj++)
                    {
                        // Each controller searches for its own sub-loops before being added, so
                        // the system receives them already populated.
                        LoopControllers[jj].DiscoverSubLoops();
                        activeLoops.Add(LoopControllers[jj]);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Called when detecting loops, checks specified ethernet channel for 
        /// loop controllers, and returns them in an array if there are any found
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>The array of found loop controllers, or null if there are none found</returns>
        private VALBEZALoopController[] CheckEthernet(UriBuilder uri)
        {
            // Returns null when no controllers answer, which DetectAllLoops checks before looping.
            VALBEZALoopController[] loop = VALBEZALoopController.DiscoverLoopController(uri.Host, uri.Port);
            return loop;

        }

        /// <summary>
        /// Opens the USB device with this serial, asks for device IDs, and shuts everything down
        /// again. The same receive and command channel objects are given to both the loop and the
        /// transport, which links them. Startup runs transport then loop, and shutdown stops
        /// acquisition on both before shutting down hardware. The loop is returned only when
        /// GetDeviceIDsBlock reports more than zero devices.
        /// </summary>
        private VALBEZALoop CheckUSB(string serial)
        {
            VALBEZALoop8Bit loop = new VALBEZALoop8Bit();
            loop.Name = "USB " + serial;

            USBPort USB = new USBPort();
            USB.DeviceSerial = serial; //look for that specific serial
            USB.LatencyMs = 16;
            USB.BaudRate = 3000000;
            SerialReadbackChannel rcv = new SerialReadbackChannel();
            SerialCommandChannel trns = new SerialCommandChannel();
            loop.ReceiveChannel = rcv;
            loop.TransmitChannel = trns;
            USB.ReceiveChannel = rcv;
            USB.TransmitChannel = trns;
            loop.Timeout_ms = VALBEZALoop.MasterTimeout;

            loop.Comms = USB;
            loop.Comms.InitializeHardware();

            loop.Comms.assignChannels();
            loop.Comms.startAcquisition();
            loop.InitializeHardware();
            loop.assignChannels();
            loop.startAcquisition();

            int response = loop.GetDeviceIDsBlock();

            loop.stopAcquisition();
            loop.Comms.stopAcquisition();
            loop.shutdownHardware();
            loop.Comms.shutdownHardware();

            if (response > 0) return loop;
            else return null;
        }

        /// <summary>
        /// Same probe sequence as CheckUSB, but over a serial port at the given baud rate;
        /// loop.Name is the bare port name so it matches the list entry.
        /// </summary>
        private VALBEZALoop CheckRS232(string port, int baudrate)
        {
            VALBEZALoop8Bit loop = new VALBEZALoop8Bit();
            loop.Name = port;

            RS232SerialPort RS232 = new RS232SerialPort();
            RS232.ComPort = port; //port
            RS232.BaudRate = baudrate;

            SerialReadbackChannel rcv = new SerialReadbackChannel();
            SerialCommandChannel trns = new SerialCommandChannel();
            loop.ReceiveChannel = rcv;
            loop.TransmitChannel = trns;
            RS232.ReceiveChannel = rcv;
            RS232.TransmitChannel = trns;
            loop.Timeout_ms = VALBEZALoop.MasterTimeout;

            loop.Comms = RS232;
            loop.Comms.InitializeHardware();

            loop.Comms.assignChannels();
            loop.Comms.startAcquisition();
            loop.InitializeHardware();
            loop.assignChannels();
            loop.startAcquisition();

            int response = loop.GetDeviceIDsBlock();

            loop.stopAcquisition();
            loop.Comms.stopAcquisition();
            loop.shutdownHardware();
            loop.Comms.shutdownHardware();

            if (response > 0) return loop;
            else return null;
        }

		private void StartButton_Click(object sender, System.EventArgs e)
		{
			Detect();
		}

        /// <summary>
        /// Copies the current ticks into CheckedCommPorts so that a later PopulateList or SaveXML
        /// keeps them.
        /// </summary>
        private void UpdateCheckedPorts()
        {
            //Update the check ports
            CheckedCommPorts.Clear();
            for (int ii = 0; ii < CommList.CheckedItems.Count; ii++)
            {
                CheckedCommPorts.Add(CommList.CheckedItems[ii].ToString());
            }
        }

        /// <summary>
        /// Shows the animation over AnimatePanel, probes the ticked entries, and applies the
        /// results only if the run was not cancelled. The dialog closes and the controls are
        /// re-enabled either way.
        /// </summary>
        public void Detect()
        {
                UpdateCheckedPorts();

                SetDetecting(true);
                // Form position plus the panel's offset places the animation window over the panel
                // area.
                animate.Location = new Point(Location.X + AnimatePanel.Location.X, Location.Y + AnimatePanel.Location.Y);
                animate.ShowPrompt();
                if (DetectAllLoops())
                    ConfigureSystemLoops();

                // Invoke runs the hide on the thread that owns this form's handle.
                this.Invoke((MethodInvoker)delegate()
                        {
                            animate.Hide();
                        });

                Close();
                SetDetecting(false);
        }

        private void AddIPButton_Click(object sender, EventArgs e)
        {
            AddIP(IPAdd.Text,true);
        }

        /// <summary>
        /// Accepts only a numeric address: IPAddress.Parse throws on host names, and the catch
        /// reports it. With update=true the new endpoint is also ticked and the list is rebuilt.
        /// </summary>
        private void AddIP(string IP,bool update)
        {
            UriBuilder Uri;
            try
            {
                Uri = new UriBuilder(IP);
                //Only allow specification of ip addresses here.
                IPAddress ipaddress = IPAddress.Parse(Uri.Host);
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("Please enter valid ip address and port"), false);
                return;
            }
            //if first entry does not have port 80 specified, any ip 'valid' will have port 80 added
            //must check to see if we are still port 80
            if (Uri.Port == 80 && !IP.Contains(":80"))
            {
                valbezaForm.processException(new BririMexException("Please enter valid ip address and port"), false);
                return;
            }
            //Check to see if the ip address and port match any of the previously entered
            for (int ii = 0; ii < IPAddresses.Count; ii++)
            {
                UriBuilder currip = (UriBuilder)IPAddresses[ii];
                if(currip.Host==Uri.Host && currip.Port==Uri.Port)
                {
                    valbezaForm.processException(new BririMexException("IP address already exists in list"), false);
                    return;
                }
            }
            
            IPAddresses.Add(Uri);
            if (update)
            {
                // Captures the current ticks first, otherwise PopulateList would restore the older
                // selection and lose them.
                UpdateCheckedPorts();
                string ipstring = "IP " + Uri.Host + ":" + Uri.Port.ToString();
                CheckedCommPorts.Add(ipstring);
                PopulateList();
                IPAdd.Text = "";
            }
        }

        /// <summary>
        /// Removes the selected "IP host:port" entry from the list and the first stored endpoint
        /// with the same host and port, then rebuilds the list.
        /// </summary>
        private void RemoveIPButton_Click(object sender, EventArgs e)
        {
            if (CommList.SelectedItem == null)
            {
                valbezaForm.processException(new BririMexException("You must select an IP address from the list"), false);
                return;
            }
            string ipstring = (string)CommList.SelectedItem;
            if (!ipstring.StartsWith("IP "))
            {
                valbezaForm.processException(new BririMexException("You must select an IP address from the list"), false);
                return;
            }
            CommList.Items.Remove(ipstring);
            ipstring = ipstring.Replace("IP ", "");
            UriBuilder Uri = new UriBuilder(ipstring);

            //Remove the ip address and its port from the list
            for (int ii = 0; ii < IPAddresses.Count; ii++)
            {
                UriBuilder currip = (UriBuilder)IPAddresses[ii];
                if (currip.Host == Uri.Host && currip.Port == Uri.Port)
                {
                    IPAddresses.RemoveAt(ii);
                    break;
                }
            }

            PopulateList();
            
        }

        private delegate void Execute(bool Execute);
        private delegate void ExecuteMethod();
	}
}
