using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GrayIris.Utilities;
using PrivoVan.Screen_Controls;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// A custom dialog that pops open an asks for a password for board communication
    /// located in the dll, since
    /// it needs to link against the valbeza_dll
    /// 
    /// </summary>

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class CheckPassword : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox PasswordInput;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;
        /// <summary>
        /// The password is passed to this UI. Its second argument is false.
        /// </summary>
        VALBEZABoardUI UI;

        /// <summary>
        /// 
        /// Designer specific thing
        /// 
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// 
        /// Constructor given the designer's form and the UI they want to operate on what
        /// we want to do.
        /// 
        /// </summary>
        /// <param name="UI"></param>
        public CheckPassword(VALBEZABoardUI UI)
        {

            this.UI = UI;//The UI we want to change
            InitializeComponent();

        }



        /// <summary>
        /// 
        /// Default Form destructor
        /// 
        /// </summary>
        /// <param name="disposing"></param>

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 
        /// Shows the password prompt
        /// 
        /// </summary>
        /// <param name="owner"></param>
        public void ShowPrompt(IWin32Window owner)
        {
            // Modal: returns once Accept or Cancel hides the form.
            ShowDialog();//Make sure it owns the focus
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.PasswordInput = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // PasswordInput
            // 
            this.PasswordInput.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.PasswordInput.Location = new System.Drawing.Point(16, 24);
            this.PasswordInput.Name = "PasswordInput";
            this.PasswordInput.Size = new System.Drawing.Size(160, 29);
            this.PasswordInput.TabIndex = 0;
            this.PasswordInput.Text = "";
            this.PasswordInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordInput_KeyDown);
            // 
            // OKButton
            // 
            this.OKButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(192, 16);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(72, 24);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CancelButton.Location = new System.Drawing.Point(192, 40);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(72, 24);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CheckPassword
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(282, 88);
            this.ControlBox = false;
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.PasswordInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "CheckPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Command protected, please enter password";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 
        /// Process for checking and sending to hardware when OK is clicked
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, System.EventArgs e)
        {
            Accept();
        }

        /// <summary>
        /// 
        /// Sends the password to hardware
        /// 
        /// </summary>
        private void Accept()
        {
            ushort password;
            try
            {
                // Accepts 0 to 65535. Empty or non-numeric text throws FormatException and values
                // like "70000" throw OverflowException. Both are reported and the dialog stays
                // open.
                password = Convert.ToUInt16(PasswordInput.Text);
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("Password must be a unsigned 16 bit integer"), false);
                return;
            }

            UI.SetBoardPassword(password, false);//Affect the UI that it came from and do not dump this message in the detectorScreen

            // Hidden rather than closed, so the same instance can be shown again.
            this.Hide();

        }

        /// <summary>
        /// 
        /// Cancel button clicked.
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            // Hides without sending anything to the board.
            this.Hide();
        }

        /// <summary>
        /// 
        /// This is called when a key is pressed in the down state
        /// while in focus over a test element
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PasswordInput_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            // Return submits in the same way as OK.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                Accept();
            }

        }
    }
}
