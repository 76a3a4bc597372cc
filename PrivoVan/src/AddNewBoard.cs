/*
 * Dialog that gathers a board type, a name and an address, builds the matching board object and
 * hands it to the loop given to the constructor. The type list is filled from the BoardTypes enum
 * values, and the address spinner runs from 0 to 15. Create with an empty name only shows an
 * error. Otherwise the board is added, the address steps up by one for the next board, and the
 * form hides rather than closes, keeping its state.
 */
namespace PrivoVan
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	
	[ComVisible(false)]
	public class AddNewBoard : System.Windows.Forms.Form
	{
		private Label ErrorLabel;
		private Button CancelButton;
		private Button OKButton;
		private Label label1;
		private Label CommsLabel;
		private ComboBox BoardTypeCombo;
		private TextBox BoardName;
		private Label NameLabel;
		private Label BoardAddressLabel;
		private NumericUpDown BoardAddress;
		private Panel panel1;
		private VALBEZALoop loop;
		private System.ComponentModel.Container components = null;
		private BoardTypes boardTypes = BoardTypes.I400;

		public AddNewBoard(VALBEZALoop loop)
		{
			this.InitializeComponent();
			// Binding to the enum values makes SelectedItem a boxed BoardTypes, which
			// OKButton_Click casts back in its switch.
			this.BoardTypeCombo.DataSource = Enum.GetValues(this.boardTypes.GetType());
			this.BoardTypeCombo.SelectedIndex = 0;
			this.loop = loop;
			InitLabels();
		}

		private void InitLabels() {
			ErrorLabel.Text = "";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ErrorLabel = new System.Windows.Forms.Label();
			this.CancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.CommsLabel = new System.Windows.Forms.Label();
			this.BoardTypeCombo = new System.Windows.Forms.ComboBox();
			this.BoardName = new System.Windows.Forms.TextBox();
			this.NameLabel = new System.Windows.Forms.Label();
			this.BoardAddressLabel = new System.Windows.Forms.Label();
			this.BoardAddress = new System.Windows.Forms.NumericUpDown();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.BoardAddress)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ErrorLabel
			// 
			this.ErrorLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErrorLabel.ForeColor = System.Drawing.Color.Red;
			this.ErrorLabel.Location = new System.Drawing.Point(72, 168);
			this.ErrorLabel.Name = "ErrorLabel";
			this.ErrorLabel.Size = new System.Drawing.Size(240, 23);
			this.ErrorLabel.TabIndex = 20;
			this.ErrorLabel.Text = "ErrorLabel";
			// 
			// CancelButton
			// 
			this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelButton.Location = new System.Drawing.Point(352, 40);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.TabIndex = 17;
			this.CancelButton.Text = "Cancel";
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.BackColor = System.Drawing.SystemColors.Control;
			this.OKButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(352, 16);
			this.OKButton.Name = "OKButton";
			this.OKButton.TabIndex = 16;
			this.OKButton.Text = "Create";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(176, 23);
			this.label1.TabIndex = 14;
			this.label1.Text = "Add New Board";
			// 
			// CommsLabel
			// 
			this.CommsLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CommsLabel.Location = new System.Drawing.Point(56, 64);
			this.CommsLabel.Name = "CommsLabel";
			this.CommsLabel.Size = new System.Drawing.Size(120, 23);
			this.CommsLabel.TabIndex = 13;
			this.CommsLabel.Text = "Board Type";
			this.CommsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BoardTypeCombo
			// 
			this.BoardTypeCombo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BoardTypeCombo.Items.AddRange(new object[] {
            ""});
			this.BoardTypeCombo.Location = new System.Drawing.Point(184, 64);
			this.BoardTypeCombo.Name = "BoardTypeCombo";
			this.BoardTypeCombo.Size = new System.Drawing.Size(144, 27);
			this.BoardTypeCombo.TabIndex = 12;
			// 
			// BoardName
			// 
			this.BoardName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.BoardName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BoardName.Location = new System.Drawing.Point(184, 96);
			this.BoardName.Name = "BoardName";
			this.BoardName.Size = new System.Drawing.Size(144, 26);
			this.BoardName.TabIndex = 19;
			this.BoardName.Text = "";
			// 
			// NameLabel
			// 
			this.NameLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NameLabel.Location = new System.Drawing.Point(88, 96);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(88, 23);
			this.NameLabel.TabIndex = 18;
			this.NameLabel.Text = "Name";
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BoardAddressLabel
			// 
			this.BoardAddressLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BoardAddressLabel.Location = new System.Drawing.Point(88, 128);
			this.BoardAddressLabel.Name = "BoardAddressLabel";
			this.BoardAddressLabel.Size = new System.Drawing.Size(88, 23);
			this.BoardAddressLabel.TabIndex = 21;
			this.BoardAddressLabel.Text = "Address";
			this.BoardAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BoardAddress
			// 
			this.BoardAddress.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BoardAddress.Location = new System.Drawing.Point(184, 128);
			this.BoardAddress.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.BoardAddress.Name = "BoardAddress";
			this.BoardAddress.Size = new System.Drawing.Size(64, 26);
			this.BoardAddress.TabIndex = 22;
			this.BoardAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.OKButton);
			this.panel1.Controls.Add(this.BoardName);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.CancelButton);
			this.panel1.Controls.Add(this.CommsLabel);
			this.panel1.Controls.Add(this.BoardTypeCombo);
			this.panel1.Controls.Add(this.ErrorLabel);
			this.panel1.Controls.Add(this.NameLabel);
			this.panel1.Controls.Add(this.BoardAddressLabel);
			this.panel1.Controls.Add(this.BoardAddress);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 200);
			this.panel1.TabIndex = 23;
			// 
			// AddNewBoard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(462, 218);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "AddNewBoard";
			((System.ComponentModel.ISupportInitialize)(this.BoardAddress)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.InitLabels();
			this.Hide();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if (this.BoardName.Text == "") {
				this.ErrorLabel.Text = "Please enter a board name.";
				return;
			}
			else {
				VALBEZABoard board = null;
				switch ((BoardTypes)this.BoardTypeCombo.SelectedItem) {
					case BoardTypes.I400:
						board = new VALBEZA_I400Board();
						board.Address = (byte)this.BoardAddress.Value;
						board.Name = this.BoardName.Text;
						break;
					case BoardTypes.M400:
						board = new VALBEZA_M400Board();
						board.Address = (byte)this.BoardAddress.Value;
						board.Name = this.BoardName.Text;
						break;
				}
				loop.AddNewBoard(board);

				// Stops at the spinner's maximum of 15, because setting a NumericUpDown value
				// above its Maximum throws.
				if (this.BoardAddress.Value < this.BoardAddress.Maximum) {
					this.BoardAddress.Value++;
				}
				this.InitLabels();
				this.Hide();
			}
		}
	}
}
