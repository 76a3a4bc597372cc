using System;
using System.ComponentModel;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// The axis driven by a Motor in simulation mode, where the DAC output carries the target
    /// position: while the amplifier is enabled the simulated stage moves toward the DAC value at
    /// Speed, and its position is sent on the Position channel UpdatesPerSecond times a second.
    /// The channels are shared with the Motor's channels of the same names.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MotorSimulator : ControlHardware
    {
        private double dac;
        private bool enabled;
        private double position;
        private double _Speed = 10.0;
        private int _UpdatesPerSecond = 50;
        private bool updating;
        private Thread updateThread;

        public MotorSimulator()
            : base(3)
        {
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public CommandChannel DacOutput
        {
            get { return (CommandChannel)wires[0]; }
            set { wires[0] = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public CommandChannel Enable
        {
            get { return (CommandChannel)wires[1]; }
            set { wires[1] = value; }
        }

        [Category("VALBEZA Control Hardware Connection Channels")]
        public ReadbackChannel Position
        {
            get { return (ReadbackChannel)wires[2]; }
            set { wires[2] = value; }
        }

        /// <summary>
        /// Travel speed of the simulated stage, in position units per second.
        /// </summary>
        [Category("Simulation")]
        public double Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }

        [Category("Simulation")]
        public int UpdatesPerSecond
        {
            get { return _UpdatesPerSecond; }
            set { _UpdatesPerSecond = value; }
        }

        public override bool setValue(int wire, DataType data)
        {
            if (wire == 0)
                dac = (double)data.data;
            else if (wire == 1)
                enabled = (bool)data.data;
            return true;
        }

        public override void assignChannels()
        {
            for (int i = 0; i < wires.Length; ++i)
            {
                if (wires[i] != null)
                {
                    wires[i].controlHardware = this;
                    wires[i].wire = i;
                }
            }
        }

        public override void startAcquisition()
        {
            updating = true;
            updateThread = new Thread(new ThreadStart(updatePosition));
            updateThread.Start();
        }

        public override void stopAcquisition()
        {
            updating = false;
            if (updateThread != null)
                updateThread.Join();
        }

        private void updatePosition()
        {
            double interval = 1.0 / _UpdatesPerSecond;
            while (updating)
            {
                if (enabled)
                    position += Math.Max(-_Speed * interval, Math.Min(_Speed * interval, dac - position));
                if (Position != null)
                    Position.updateChannel(new AnalogData(position));
                Thread.Sleep((int)(interval * 1000));
            }
        }

        public override void InitializeHardware()
        {
        }

        public override void shutdownHardware()
        {
        }
    }
}
