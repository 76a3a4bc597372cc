using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Interpreter;
using HighResClock = PrivoVan.HighResClock;

namespace SolriVia
{
    /// <summary>
    /// Switch bound to a boolean channel. A readback channel sets its state; on a command channel a flip
    /// sends the new state, which the reply keeps or turns back.
    /// </summary>
    [ToolboxItem(true)]
    public class VALBEZASwitch : PTCScreenControl
    {
        private NationalInstruments.UI.WindowsForms.Switch switch1;
        protected CommandChannel commandChannel;
        protected bool LatestValue, LatestSetValue;

        public VALBEZASwitch()
        {
            switch1 = new NationalInstruments.UI.WindowsForms.Switch();
            switch1.Dock = DockStyle.Fill;
            switch1.StateChanged += switch1_StateChanged;
            Controls.Add(switch1);
        }

        [Category("PTC Properties")]
        public Color OnColor
        {
            get { return switch1.OnColor; }
            set { switch1.OnColor = value; }
        }

        [Category("PTC Properties")]
        public Color OffColor
        {
            get { return switch1.OffColor; }
            set { switch1.OffColor = value; }
        }

        public override PTCData.DataType GetDataType()
        {
            return PTCData.DataType.Boolean;
        }

        public override PTCData GetData()
        {
            return new PTCData(LatestValue);
        }

        public override void SetChannel(Channel channel)
        {
            if (channel is CommandChannel)
            {
                commandChannel = (CommandChannel)channel;
            }
        }

        public override void CommandReply(bool success)
        {
            if (success)
            {
                LatestValue = LatestSetValue;
            }
            else
            {
                // The switch goes back to the last accepted state whatever the rate limit.
                PTCData message = new PTCData(LatestValue);
                message.Critical = true;
                UpdateScreen(message);
            }
            CommandOutstanding = false;
        }

        /// <summary>
        /// Rate-limited to one redraw per _UpdateRate ms unless critical. An error keeps the last state.
        /// </summary>
        protected override void UpdateScreen(PTCData data)
        {
            if (data.Critical || HighResClock.TicksToMs(HighResClock.NowTicks) - LastUpdate > _UpdateRate)
            {
                if (!data.Error)
                {
                    LatestValue = data.Bool;
                }
                bool state = LatestValue;
                MethodInvoker action = delegate
                {
                    // SettingValues keeps this change from being sent back as a command.
                    SettingValues = true;
                    switch1.Value = state;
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
                LastUpdate = HighResClock.TicksToMs(HighResClock.NowTicks);
            }
        }

        private void switch1_StateChanged(object sender, NationalInstruments.UI.ActionEventArgs e)
        {
            if (!SettingValues && !CommandOutstanding && commandChannel != null)
            {
                CommandOutstanding = true;
                LatestSetValue = switch1.Value;
                commandChannel.SetValue(new PTCData(LatestSetValue));
            }
        }
    }
}
