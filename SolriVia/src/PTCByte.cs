/*
 * Holds one byte value that can be written over a command channel. Invoke snapshots the value,
 * marks a command as outstanding and sends it; CommandReply commits the snapshot or replays the
 * current value to the screen. Incoming updates are rate limited and passed to DataUpdate
 * subscribers without changing the stored value. GetData therefore reports only what was set
 * locally or confirmed by a reply.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Interpreter;
using HighResClock = PrivoVan.HighResClock;

namespace SolriVia
{
    public class PTCByte : PTCDataVariable
    {
        #region Component Designer generated code
        
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PTCByte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PTCByte";
            this.Size = new System.Drawing.Size(10, 10);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        protected Interpreter.CommandChannel commandChannel = null;

        PTCDataVariableUpdateHandler al;

        public override event PTCDataVariableUpdateHandler DataUpdate
        {
            // Synchronized accessors lock on the instance, so concurrent subscribe and unsubscribe
            // calls cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { al += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { al -= value; }
        }

        protected byte LatestValue = 0, LatestSetValue = 0;

        public byte Value
        {
            get { return this.LatestValue; }
            set { this.LatestValue = value; }
        }

        public override bool Invoke()
        {
            if (commandChannel != null && !CommandOutstanding)
            {
                CommandOutstanding = true;
                // The snapshot lets CommandReply commit exactly the byte that was sent, even if
                // Value changes before the reply arrives.
                LatestSetValue = LatestValue;
                commandChannel.SetValue(new PTCData(LatestValue));
                return true;
            }
            else
                return false;
        }

        public override PTCData GetData()
        {
            return new PTCData(LatestValue);
        }

        public PTCByte()
            : base()
        {
        }

        public override PTCData.DataType GetDataType()
        {
            return PTCData.DataType.Byte;
        }

        public override void CommandReply(bool success)
        {
            if (success)
            {
                // Success overwrites any local change made to Value while the command was pending.
                LatestValue = LatestSetValue;
            }
            else
            {
                PTCData message = new PTCData(LatestValue);
                this.UpdateScreen(message);
            }
            CommandOutstanding = false;
        }

        protected override void UpdateScreen(PTCData data)
        {
            // LastUpdate is reset only when data is accepted. After a non-critical update is
            // accepted, further non-critical data is dropped until more than _UpdateRate ms have
            // passed.
            if (data.Critical || HighResClock.TicksToMs(HighResClock.NowTicks) - LastUpdate > _UpdateRate)
            {
                if (al != null)
                {
                    // Error and non-error data alike reach subscribers here; LatestValue is not
                    // touched.
                    al.Invoke(this, data);
                }
                LastUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
            }
        }

        public override void SetChannel(Channel channel)
        {
            // A command channel enables writes through Invoke and gets SetMode(false); any other
            // channel type does not set commandChannel and gets SetMode(true).
            if (channel is CommandChannel)
            {
                this.commandChannel = (CommandChannel)channel;
                SetMode(false);
            }
            else
                SetMode(true);
        }
    }
}
