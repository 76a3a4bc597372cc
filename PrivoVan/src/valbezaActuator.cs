/*
 * A user control that shows one actuator's state: two limit LEDs, a Manual/Automatic LED pair, a
 * text label and a relay switch. Each property that touches a child control wraps the change in a
 * MethodInvoker. That delegate runs directly on the UI thread, or through Invoke from any other
 * thread, so the properties can be set from background code. The switch is enabled only in
 * Automatic mode, and only then does flipping it store the new relay state and raise
 * RelaySwitched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
namespace PrivoVan
{
    [ToolboxItem(true)]
    public class valbezaActuator : UserControl
    {

        /// <summary>
        /// -1 until a caller assigns an index; the control only stores it.
        /// </summary>
        private int _Index = -1;
        private bool _LimitPos = false;
        private bool _LimitNeg = false;
        private bool _Relay = false;
        private ActuatorModes _Mode = ActuatorModes.Manual;
        private string _Label = "";

        private System.ComponentModel.IContainer components = null;
        private NationalInstruments.UI.WindowsForms.Led InLED;
        private NationalInstruments.UI.WindowsForms.Led OutLED;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private NationalInstruments.UI.WindowsForms.Led ManualLED;
        private NationalInstruments.UI.WindowsForms.Led AutoLED;
        private System.Windows.Forms.Label AcutatorLabel;
        private NationalInstruments.UI.WindowsForms.Switch RelaySwitch;


        public valbezaActuator()
        {
            InitializeComponent();
        }


        public int Index
        {
            get
            {
                return _Index;
            }
            set
            {
                _Index = value;
            }
        }

        /// <summary>
        /// Mirrored on InLED, which lights yellow when true.
        /// </summary>
        public bool LimitPos
        {
            get
            {
                return _LimitPos;
            }
            set
            {
                _LimitPos = value;
                SetInLED(value);
            }
        }

        /// <summary>
        /// Mirrored on OutLED.
        /// </summary>
        public bool LimitNeg
        {
            get
            {
                return _LimitNeg;
            }
            set
            {
                _LimitNeg = value;
                SetOutLED(value);
            }
        }


        /// <summary>
        /// Setting this only stores the value; the switch position is not changed.
        /// </summary>
        public bool Relay
        {
            get
            {
                return _Relay;
            }
            set
            {
                _Relay = value;
            }
        }

        public ActuatorModes Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                // Any value other than Manual lights the Automatic LED.
                _Mode = value;
                if(_Mode == ActuatorModes.Manual)
                {
                    SetManualLED(true);
                    SetAutomaticLED (false);
                }
                else
                {
                    SetManualLED(false);
                    SetAutomaticLED(true);
                }
                MethodInvoker x = delegate
                {
                    // The switch accepts user input only when the mode is exactly Automatic.
                    RelaySwitch.Enabled = _Mode == ActuatorModes.Automatic;
                };

                // Invoke blocks the calling thread until the UI thread has run the delegate.
                if (this.InvokeRequired)
                    this.Invoke(x);
                else
                    x();
            }
        }

        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
                SetLabel(value);
            }
        }
        

        /// <summary>
        /// Each Set helper here follows the same pattern: capture the value in a closure and run it
        /// on the UI thread.
        /// </summary>
        private void SetLabel(string label)
        {
            MethodInvoker x = delegate
            {
                AcutatorLabel.Text = label;
            };
            if (this.InvokeRequired)
                this.Invoke(x);
            else
                x();
        }

        private void SetInLED(bool state)
        {
            MethodInvoker x = delegate 
            {
                InLED.Value = state;
            };
            if (this.InvokeRequired)
                this.Invoke(x);
            else
                x();

        }


        private void SetOutLED(bool state)
        {
            MethodInvoker x = delegate
            {
                OutLED.Value = state;
            };
            if (this.InvokeRequired)
                this.Invoke(x);
            else
                x();

        }


        private void SetManualLED(bool state)
        {
            MethodInvoker x = delegate
            {
                ManualLED.Value = state;
            };
            if (this.InvokeRequired)
                this.Invoke(x);
            else
                x();
        }

        private void SetAutomaticLED(bool state)
        {
            MethodInvoker x = delegate
            {
                AutoLED.Value = state;
            };
            if (this.InvokeRequired)
                this.Invoke(x);
            else
                x();
        }

        #region Events

        /// <summary>
        /// Handlers receive the control itself, so one handler can serve several actuators and read
        /// Index, Label or Relay from the sender.
        /// </summary>
        public delegate void RelaySwitchedDelegate(valbezaActuator actuator);
        private RelaySwitchedDelegate rw;

        public event RelaySwitchedDelegate RelaySwitched
        {
            add { rw += value; }
            remove { rw -= value; }
        }

        #endregion

        #region User Interface

        /// <summary>
        /// Reads Mode rather than the switch's enabled state, so a switch change in Manual mode is
        /// ignored and Relay keeps its old value.
        /// </summary>
        private void switch1_StateChanged(object sender, ActionEventArgs e)
        {
            if(Mode == ActuatorModes.Automatic)
            {
                _Relay = RelaySwitch.Value;
                if (rw != null)
                    rw(this);
            }
        }
        #endregion

        /// <summary>
        /// Stored values are 0 and 1. An out-of-range value such as 2 would light the Automatic LED
        /// yet leave the switch disabled, since that needs exactly Automatic.
        /// </summary>
        public enum ActuatorModes { Manual = 0, Automatic = 1 }

        private void AcutatorLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes designer-held components before the base class releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The instrument controls are wrapped in BeginInit/EndInit so their properties are applied
        /// as one batch, and layout stays suspended until all children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.InLED = new NationalInstruments.UI.WindowsForms.Led();
            this.OutLED = new NationalInstruments.UI.WindowsForms.Led();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ManualLED = new NationalInstruments.UI.WindowsForms.Led();
            this.AutoLED = new NationalInstruments.UI.WindowsForms.Led();
            this.AcutatorLabel = new System.Windows.Forms.Label();
            this.RelaySwitch = new NationalInstruments.UI.WindowsForms.Switch();
            ((System.ComponentModel.ISupportInitialize)(this.InLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManualLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelaySwitch)).BeginInit();
            this.SuspendLayout();
            // 
            // InLED
            // 
            this.InLED.Border = NationalInstruments.UI.Border.Etched;
            this.InLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.InLED.Location = new System.Drawing.Point(3, 42);
            this.InLED.MaximumSize = new System.Drawing.Size(32, 32);
            this.InLED.MinimumSize = new System.Drawing.Size(10, 10);
            this.InLED.Name = "InLED";
            this.InLED.OffColor = System.Drawing.Color.Gray;
            this.InLED.OnColor = System.Drawing.Color.Yellow;
            this.InLED.Size = new System.Drawing.Size(30, 30);
            this.InLED.TabIndex = 0;
            // 
            // OutLED
            // 
            this.OutLED.Border = NationalInstruments.UI.Border.Etched;
            this.OutLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.OutLED.Location = new System.Drawing.Point(3, 92);
            this.OutLED.MaximumSize = new System.Drawing.Size(32, 32);
            this.OutLED.MinimumSize = new System.Drawing.Size(10, 10);
            this.OutLED.Name = "OutLED";
            this.OutLED.OffColor = System.Drawing.Color.Gray;
            this.OutLED.OnColor = System.Drawing.Color.Yellow;
            this.OutLED.Size = new System.Drawing.Size(30, 30);
            this.OutLED.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "In";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(5, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Out";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(76, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 14);
            this.label3.TabIndex = 9;
            this.label3.Text = "Man";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(75, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = "Auto";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ManualLED
            // 
            this.ManualLED.Border = NationalInstruments.UI.Border.Etched;
            this.ManualLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.ManualLED.Location = new System.Drawing.Point(75, 92);
            this.ManualLED.MaximumSize = new System.Drawing.Size(32, 32);
            this.ManualLED.MinimumSize = new System.Drawing.Size(30, 30);
            this.ManualLED.Name = "ManualLED";
            this.ManualLED.OffColor = System.Drawing.Color.Gray;
            this.ManualLED.OnColor = System.Drawing.Color.Red;
            this.ManualLED.Size = new System.Drawing.Size(30, 30);
            this.ManualLED.TabIndex = 6;
            // 
            // AutoLED
            // 
            this.AutoLED.Border = NationalInstruments.UI.Border.Etched;
            this.AutoLED.LedStyle = NationalInstruments.UI.LedStyle.Round3D;
            this.AutoLED.Location = new System.Drawing.Point(75, 42);
            this.AutoLED.MaximumSize = new System.Drawing.Size(32, 32);
            this.AutoLED.MinimumSize = new System.Drawing.Size(30, 30);
            this.AutoLED.Name = "AutoLED";
            this.AutoLED.OffColor = System.Drawing.Color.Gray;
            this.AutoLED.Size = new System.Drawing.Size(30, 30);
            this.AutoLED.TabIndex = 5;
            // 
            // AcutatorLabel
            // 
            this.AcutatorLabel.BackColor = System.Drawing.Color.White;
            this.AcutatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.AcutatorLabel.Location = new System.Drawing.Point(4, 3);
            this.AcutatorLabel.Name = "AcutatorLabel";
            this.AcutatorLabel.Size = new System.Drawing.Size(106, 23);
            this.AcutatorLabel.TabIndex = 10;
            this.AcutatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AcutatorLabel.Click += new System.EventHandler(this.AcutatorLabel_Click);
            // 
            // RelaySwitch
            // 
            this.RelaySwitch.Location = new System.Drawing.Point(37, 47);
            this.RelaySwitch.MaximumSize = new System.Drawing.Size(33, 70);
            this.RelaySwitch.MinimumSize = new System.Drawing.Size(10, 10);
            this.RelaySwitch.Name = "RelaySwitch";
            this.RelaySwitch.Size = new System.Drawing.Size(30, 70);
            this.RelaySwitch.TabIndex = 2;
            this.RelaySwitch.StateChanged += new NationalInstruments.UI.ActionEventHandler(this.switch1_StateChanged);
            // 
            // valbezaActuator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.AcutatorLabel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ManualLED);
            this.Controls.Add(this.AutoLED);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RelaySwitch);
            this.Controls.Add(this.OutLED);
            this.Controls.Add(this.InLED);
            this.MaximumSize = new System.Drawing.Size(410, 225);
            this.MinimumSize = new System.Drawing.Size(110, 25);
            this.Name = "valbezaActuator";
            this.Size = new System.Drawing.Size(113, 126);
            ((System.ComponentModel.ISupportInitialize)(this.InLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OutLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ManualLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RelaySwitch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}
