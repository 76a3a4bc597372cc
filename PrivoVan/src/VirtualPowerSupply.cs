/*
 * Simulates a power supply in software. Commands arrive through setValue on wires 0 to 2, and each
 * one leads to updateReadbacks, which recomputes the output and pushes it to readback wires 3 to
 * 6. setpoint, enabled and fault are shared between those two methods: setValue only writes them,
 * and updateReadbacks is the one place that can set fault. startAcquisition sends a first set of
 * readbacks before any command arrives, and assignChannels binds the connected channels to their
 * slot numbers.
 */
using System;
using System.ComponentModel;

namespace PrivoVan
{
    /// <summary>
    /// A power supply without hardware, for the PowerSupply control's channels (same names): while
    /// enabled the output follows the voltage command, the current is that voltage over
    /// LoadResistance, and a current above CurrentLimit trips a fault that holds the output off
    /// until Reset. The readbacks are sent after every command.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VirtualPowerSupply : ControlHardware
    {
        /// <summary>
        /// Keeps the last voltage command even while the output is disabled or faulted, so the
        /// output returns to it once enabled or reset.
        /// </summary>
        private double setpoint;
        private bool enabled;
        /// <summary>
        /// Latched: only updateReadbacks sets it, and only a true on wire 2 clears it.
        /// </summary>
        private bool fault;
        private double _LoadResistance = 100.0;
        private double _CurrentLimit = 1.0;

        /// <summary>
        /// The 7 matches the wire slots 0 to 6 used by the channel properties below.
        /// </summary>
        public VirtualPowerSupply()
            : base(7)
        {
        }

        [Category("VALBEZA Channels")]
        public CommandChannel VoltageOutChannel
        {
            get { return (CommandChannel)wires[0]; }
            set { wires[0] = value; }
        }

        [Category("VALBEZA Channels")]
        public CommandChannel EnableChannel
        {
            get { return (CommandChannel)wires[1]; }
            set { wires[1] = value; }
        }

        [Category("VALBEZA Channels")]
        public CommandChannel ResetChannel
        {
            get { return (CommandChannel)wires[2]; }
            set { wires[2] = value; }
        }

        [Category("VALBEZA Channels")]
        public ReadbackChannel VoltageInChannel
        {
            get { return (ReadbackChannel)wires[3]; }
            set { wires[3] = value; }
        }

        [Category("VALBEZA Channels")]
        public ReadbackChannel CurrentInChannel
        {
            get { return (ReadbackChannel)wires[4]; }
            set { wires[4] = value; }
        }

        [Category("VALBEZA Channels")]
        public ReadbackChannel EnabledChannel
        {
            get { return (ReadbackChannel)wires[5]; }
            set { wires[5] = value; }
        }

        [Category("VALBEZA Channels")]
        public ReadbackChannel FaultChannel
        {
            get { return (ReadbackChannel)wires[6]; }
            set { wires[6] = value; }
        }

        [Category("Simulation")]
        public double LoadResistance
        {
            get { return _LoadResistance; }
            set { _LoadResistance = value; }
        }

        [Category("Simulation")]
        public double CurrentLimit
        {
            get { return _CurrentLimit; }
            set { _CurrentLimit = value; }
        }

        /// <summary>
        /// Wire 0 reads data.data as a double and wire 1 as a bool. Any other wire changes nothing,
        /// but the readbacks are still re-sent and true is returned.
        /// </summary>
        public override bool setValue(int wire, DataType data)
        {
            if (wire == 0)
                setpoint = (double)data.data;
            else if (wire == 1)
                enabled = (bool)data.data;
            else if (wire == 2 && (bool)data.data)
                fault = false;
            updateReadbacks();
            return true;
        }

        private void updateReadbacks()
        {
            // Example: enabled, 50 V over 100 ohms gives 0.5 A, under the 1 A limit, so 50 V and
            // 0.5 A are sent.
            double voltage = (enabled && !fault) ? setpoint : 0.0;
            // Abs makes negative setpoints trip as well. A zero LoadResistance with a nonzero
            // voltage gives an infinite current, which trips.
            if (Math.Abs(voltage / _LoadResistance) > _CurrentLimit)
            {
                fault = true;
                voltage = 0.0;
            }
            // Readback slots with no channel are skipped.
            if (VoltageInChannel != null)
                VoltageInChannel.updateChannel(new AnalogData(voltage));
            if (CurrentInChannel != null)
                CurrentInChannel.updateChannel(new AnalogData(voltage / _LoadResistance));
            if (EnabledChannel != null)
                EnabledChannel.updateChannel(new DigitalData(enabled));
            if (FaultChannel != null)
                FaultChannel.updateChannel(new DigitalData(fault));
        }

        /// <summary>
        /// Gives each connected channel this object and its slot index; empty slots are skipped.
        /// </summary>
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
            // With the defaults this publishes 0 V, 0 A, disabled and no fault.
            updateReadbacks();
        }

        public override void stopAcquisition()
        {
        }

        public override void InitializeHardware()
        {
        }

        public override void shutdownHardware()
        {
        }
    }
}
