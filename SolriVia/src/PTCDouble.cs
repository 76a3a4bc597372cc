/*
 * Holds one double value in user units that can be written over a command channel and refreshed
 * from incoming data. Invoke snapshots the value, flags a command as outstanding and sends it.
 * CommandReply commits that snapshot on success or re-runs UpdateScreen with the current value on
 * failure, then clears the flag. UpdateScreen accepts critical data at once and other data only
 * after more than _UpdateRate ms, stores DoubleUserUnits unless the data is in error, and notifies
 * DataUpdate subscribers.
 */
using System;
using System.ComponentModel;
using Interpreter;
using System.Windows.Forms;
using HighResClock = PrivoVan.HighResClock;

namespace SolriVia
{
    public class PTCDouble : PTCDataVariable
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PTCDouble
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PTCDouble";
            this.Size = new System.Drawing.Size(0, 0);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        PTCDataVariableUpdateHandler am;

        public override event PTCDataVariableUpdateHandler DataUpdate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { am += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { am -= value; }
        }

        protected Interpreter.CommandChannel commandChannel = null;
        protected double LatestValue = 0, LatestSetValue = 0;

        public double Value
        {
            get { return LatestValue; }
            set { this.LatestValue = value; }
        }

        public override bool Invoke()
        {
            if (commandChannel != null && !CommandOutstanding)
            {
                // Set before sending so that a second Invoke made while this one is pending
                // returns false.
                CommandOutstanding = true;
                // LatestSetValue keeps the sent value apart from LatestValue, which Value and
                // UpdateScreen may change before the reply arrives.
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

        public PTCDouble()
            : base()
        {
        }

        public override PTCData.DataType GetDataType()
        {
            return PTCData.DataType.Double;
        }

        public override void CommandReply(bool success)
        {
            if (success)
            {
                LatestValue = LatestSetValue;
            }
            else
            {
                PTCData message = new PTCData(LatestValue);
                // Because the data carries no error, UpdateScreen stores the value back and
                // notifies subscribers if it passes the rate limit.
                this.UpdateScreen(message);
            }
            CommandOutstanding = false;
        }

        protected override void UpdateScreen(PTCData data)
        {
            if (data.Critical || HighResClock.TicksToMs(HighResClock.NowTicks) - LastUpdate > _UpdateRate)
            {
                if (!data.Error)
                {
                    // Error data still reaches subscribers but leaves the stored value untouched,
                    // so GetData keeps returning the last good reading.
                    LatestValue = data.DoubleUserUnits;
                }
                if (am != null)
                {
                    am.Invoke(this, data);
                }
                LastUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
            }
        }

        public override void SetChannel(Channel channel)
        {
            if (channel is CommandChannel)
            {
                // Keeping the channel lets Invoke send; SetMode gets false here and true for every
                // other channel type.
                this.commandChannel = (CommandChannel)channel;
                SetMode(false);
            }
            else
                SetMode(true);
        }
    }
}
