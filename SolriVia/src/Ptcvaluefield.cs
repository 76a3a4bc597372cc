/*
 * Shows and edits one double value in a numeric edit box, sends edits as commands over a command
 * channel, and displays command or readback data. Edits, IncreaseValue and DecreaseValue all go
 * through SendCommand, which marks a command as outstanding, records the sent value and moves
 * focus off the field. CommandReply later commits or restores that value. UpdateScreen rate-limits
 * incoming data, paints error codes in red with no decimals, and otherwise restores the configured
 * colors and format. Work that touches the edit box is marshalled to the UI thread, and the
 * SettingValues flag keeps display updates from being sent back out as commands.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using Interpreter;
using HighResClock = PrivoVan.HighResClock;

namespace SolriVia
{
    [ToolboxItem(true)]
    public class PTCValueField : PTCScreenControl
    {
        private NationalInstruments.UI.WindowsForms.NumericEdit numericEdit1;

        private System.ComponentModel.IContainer components = null;

        public PTCValueField()
        {
            InitializeComponent();
            // Seeds LatestValue from the edit box's initial value so that GetData has a value
            // before any data arrives.
            LatestValue = numericEdit1.Value;
        }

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numericEdit1 = new NationalInstruments.UI.WindowsForms.NumericEdit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // numericEdit1
            // 
            this.numericEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericEdit1.BackColor = System.Drawing.Color.White;
            this.numericEdit1.ForeColor = System.Drawing.Color.Black;
            this.numericEdit1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);
            this.numericEdit1.InteractionMode = NationalInstruments.UI.NumericEditInteractionModes.TextInput;
            this.numericEdit1.Location = new System.Drawing.Point(0, 0);
            this.numericEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.numericEdit1.Name = "numericEdit1";
            this.numericEdit1.OutOfRangeMode = NationalInstruments.UI.NumericOutOfRangeMode.CoerceToRange;
            this.numericEdit1.Size = new System.Drawing.Size(60, 20);
            this.numericEdit1.TabIndex = 0;
            this.numericEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericEdit1.Enter += new System.EventHandler(this.numericEdit1_Enter);
            this.numericEdit1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.numericEdit1_MouseClick);
            this.numericEdit1.Leave += new System.EventHandler(this.numericEdit1_Leave);
            // 
            // PTCValueField
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.numericEdit1);
            this.Name = "PTCValueField";
            this.Size = new System.Drawing.Size(60, 20);
            ((System.ComponentModel.ISupportInitialize)(this.numericEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The configured appearance is kept apart from the edit box so that UpdateScreen can
        /// switch to the red error style and back again.
        /// </summary>
        protected Color BaseBackColor = Color.White;
        protected Color BaseForeColor = Color.Black;
        protected NationalInstruments.UI.NumericFormatMode BaseFormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(3);

        [Category("PTC Properties")]
        public NationalInstruments.UI.NumericFormatMode FormatMode
        {
            get
            {
                return BaseFormatMode;
            }
            set
            {
                BaseFormatMode = value;

                // Applied at once, so a change of format shows even before the next data update.
                numericEdit1.FormatMode = value;
            }
        }

        /// <summary>
        /// Hides the control's own ForeColor so that the setting reaches the inner edit box and
        /// BaseForeColor; BackColor below works the same way.
        /// </summary>
        [Category("PTC Properties")]
        public new Color ForeColor
        {
            get
            {
                return BaseForeColor;
            }
            set
            {
                BaseForeColor = value;
                numericEdit1.ForeColor = value;
            }
        }

        [Category("PTC Properties")]
        public new Color BackColor
        {
            get
            {
                return BaseBackColor;
            }
            set
            {
                BaseBackColor = value;
                numericEdit1.BackColor = value;
            }
        }

        public override Interpreter.PTCData.DataType GetDataType()
        {
            return Interpreter.PTCData.DataType.Double;
        }

        public override PTCData GetData()
        {
            return new PTCData(LatestValue);
        }

        /// <summary>
        /// Attempts to select the next control in the screen
        /// </summary>
        private void SelectNextPTCControl()
        {
            // Focus moves to the parent control on the UI thread. When BeginInvoke is used, this
            // method returns before focus has moved.
            MethodInvoker action = delegate
            {
                this.Parent.Focus();
            };
            if (InvokeRequired)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        public override void CommandReply(bool success)
        {
            if (success)
            {
                // Commits the value recorded by SendCommand. The box is redrawn only when
                // UpdateOnSuccess is set, which defaults to false.
                LatestValue = LatestSetValue;
                if (UpdateOnSuccess)
                {
                    UpdateScreen(new PTCData(LatestValue));
                }
            }
            else
            {
                // On failure the last accepted value is pushed back into the box, replacing the
                // rejected entry if it passes the rate limit.
                PTCData message = new PTCData(LatestValue);
                UpdateScreen(message);
            }
            // Focus leaves the field after every reply, and only then is the outstanding flag
            // cleared.
            SelectNextPTCControl();
            CommandOutstanding = false;
        }

        public override void UpdateCommand(PTCData data)
        {
            if (!ControlFocus || data.Error)
            {
                // Only Update the screen if the control isn't focused.
                UpdateScreen(data);
            }
        }

        public override void UpdateReadback(PTCData data)
        {
            // Readback data is shown whether or not the box has focus.
            UpdateScreen(data);
        }

        /// <summary>
        /// Set and cleared by the edit box's Enter and Leave handlers.
        /// </summary>
        protected bool ControlFocus = false;

        /// <summary>
        /// Used to ignore readback values.
        /// </summary>
        protected byte IgnoreReadback = 0;

        protected override void UpdateScreen(PTCData data)
        {
            // Throttled on LastReadbackUpdate: critical data always passes, and other data passes
            // only once more than _UpdateRate ms have elapsed.
            if (data.Critical || HighResClock.TicksToMs(HighResClock.NowTicks) - LastReadbackUpdate > _UpdateRate)
            {
                if (!data.Error)
                {
                    // While IgnoreReadback is above zero, each accepted non-error update is
                    // dropped and counts it down; with a count of 2, the next two good values are
                    // skipped and the third is shown. Error data is never skipped this way.
                    if (IgnoreReadback > 0)
                    {
                        IgnoreReadback--;
                        LastReadbackUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
                        return;
                    }
                    // LatestValue changes here, on the calling thread, before the box is redrawn,
                    // which may happen later on the UI thread.
                    LatestValue = data.DoubleUserUnits;
                }
                MethodInvoker action = delegate
                {
                    // SendCommand refuses to send while this flag is true, so a value change
                    // caused by writing to the box here is not sent back as a command.
                    SettingValues = true;
                    if (data.Error)
                    {
                        // Each property is written only when it differs, which avoids redundant
                        // writes to the box on every update.
                        if (numericEdit1.BackColor != Color.Red || numericEdit1.ForeColor != Color.Black)
                        {
                            numericEdit1.BackColor = Color.Red;
                            numericEdit1.ForeColor = Color.Black;
                        }
                        if (numericEdit1.FormatMode != NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0))
                        {
                            // Error codes are shown as whole numbers in place of the value.
                            numericEdit1.FormatMode = NationalInstruments.UI.NumericFormatMode.CreateSimpleDoubleMode(0);
                        }
                        if (numericEdit1.Value != data.ErrorCode)
                        {
                            numericEdit1.Value = data.ErrorCode;
                        }
                    }
                    else
                    {
                        // Restores the configured style once data is no longer in error.
                        if (numericEdit1.BackColor != BaseBackColor || numericEdit1.ForeColor != BaseForeColor)
                        {
                            numericEdit1.BackColor = BaseBackColor;
                            numericEdit1.ForeColor = BaseForeColor;
                        }
                        if (numericEdit1.FormatMode != BaseFormatMode)
                        {
                            numericEdit1.FormatMode = BaseFormatMode;
                        }
                        if (numericEdit1.Value != data.DoubleUserUnits)
                        {
                            numericEdit1.Value = data.DoubleUserUnits;
                        }
                    }
                    SettingValues = false;
                };
                if (InvokeRequired)
                {
                    BeginInvoke(action);
                }
                else
                {
                    action();
                }
                // Stamped as soon as the update is queued, not when the UI thread draws it.
                LastReadbackUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
            }
        }

        public override void SetChannel(Channel channel)
        {
            if (channel is CommandChannel)
            {
                commandChannel = (CommandChannel)channel;
                // Only a command channel connects user edits to SendCommand; for other channels,
                // edits in the box are not forwarded.
                numericEdit1.AfterChangeValue += numericEdit1_AfterChangeValue;

                SetMode(false);
            }
            else
            {
                SetMode(true);
            }
        }

        protected CommandChannel commandChannel;

        public void IncreaseValue(double amount)
        {
            // Calls that come no more than IncrementUpdateLimit ms after the last accepted one are
            // ignored. LastIncrementUpdate is shared with DecreaseValue, so alternating calls
            // throttle each other. With the box at 5.0 and an amount of 0.5, SendCommand receives
            // 5.5.
            if (HighResClock.TicksToMs(HighResClock.NowTicks) - LastIncrementUpdate > IncrementUpdateLimit)
            {
                MethodInvoker action = delegate
                {
                    SendCommand(numericEdit1.Value + amount);
                };
                if (InvokeRequired)
                {
                    BeginInvoke(action);
                }
                else
                {
                    action();
                }
                LastIncrementUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
            }
        }

        public void DecreaseValue(double amount)
        {
            if (HighResClock.TicksToMs(HighResClock.NowTicks) - LastIncrementUpdate > IncrementUpdateLimit)
            {
                MethodInvoker action = delegate
                {
                    // Mirrors IncreaseValue: with the box at 5.0 and an amount of 0.5, 4.5 is
                    // sent.
                    SendCommand(numericEdit1.Value - amount);
                };
                if (InvokeRequired)
                {
                    BeginInvoke(action);
                }
                else
                {
                    action();
                }
                LastIncrementUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
            }
        }

        /// <summary>
        /// Minimum gap, in ms, between accepted IncreaseValue or DecreaseValue calls.
        /// </summary>
        protected long IncrementUpdateLimit = 100;
        protected long LastIncrementUpdate = 0;

        private void numericEdit1_AfterChangeValue(object sender, NationalInstruments.UI.AfterChangeNumericValueEventArgs e)
        {
            // Committed changes in the box reach the channel here; SendCommand decides whether
            // they are actually sent.
            SendCommand(numericEdit1.Value);
        }

        public double GetCommand()
        {
            double command = 0;
            MethodInvoker action = delegate
            {
                command = numericEdit1.Value;
            };
            if (InvokeRequired)
            {
                // Invoke waits for the UI thread, unlike the BeginInvoke calls elsewhere, because
                // the value must be read before it is returned.
                Invoke(action);
            }
            else
            {
                action();
            }
            return command;
        }

        public void SendCommand(double value)
        {
            // Focus allows a send while a command is outstanding, but never while values are
            // being set.
            if (!SettingValues && (!CommandOutstanding || ContainsFocus))
            {
                // Without a command channel, the value is dropped and no command is marked as
                // outstanding.
                if (commandChannel != null)
                {
                    PTCData message = null;
                    message = new PTCData(value);
                    CommandOutstanding = true;
                    commandChannel.SetValue(message);
                    // Records the value as the PTCData holds it; on success, CommandReply copies
                    // it into LatestValue.
                    LatestSetValue = message.Double;
                    SelectNextPTCControl();
                }
            }
        }

        public override void SetMode(bool readback)
        {
            // Readback fields become display-only indicators, while command fields accept typed
            // input.
            numericEdit1.InteractionMode = readback ? NationalInstruments.UI.NumericEditInteractionModes.Indicator : NationalInstruments.UI.NumericEditInteractionModes.TextInput;
        }

        private void numericEdit1_MouseClick(object sender, MouseEventArgs e)
        {
            if (_DataDirection != Direction.Readback) // Don't emphasize text on readback only variables, it's annoying.
            {
                this.numericEdit1.Select(0, 100); // Foolishly high values are used to make sure all of the text is selected.
            }
        }

        private void numericEdit1_Enter(object sender, EventArgs e)
        {
            // Lets UpdateCommand hold back incoming command values while the box has focus;
            // SendCommand checks ContainsFocus instead.
            ControlFocus = true;
        }

        private void numericEdit1_Leave(object sender, EventArgs e)
        {
            ControlFocus = false;
        }

        /// <summary>
        /// LatestValue is the last accepted or confirmed value reported by GetData; LatestSetValue
        /// is the value of the command awaiting a reply.
        /// </summary>
        protected double LatestValue;
        protected double LatestSetValue;

        /// <summary>
        /// When true, a successful reply also redraws the box with the confirmed value; nothing in
        /// this class sets it.
        /// </summary>
        protected bool UpdateOnSuccess = false;
    }
}
