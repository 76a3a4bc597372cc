// Board simulator (stand-in for the devices): the F100 current meter (see Picoammeter), which
// also subtracts a trim offset from its reading and holds a charge monitor level, a combine relay
// and the beam detection settings.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("F100", 6)]
    public class F100 : Picoammeter
    {
        public float TrimOffset, ChargeMonitor, BeamDetectLevel;
        public uint BeamDetectTimeUp, BeamDetectTimeDown;
        public bool Combine;
        /// <summary>The gate and actuator inputs (bench state a test or the jig sets).</summary>
        public bool Gate, ActuatorA, ActuatorB;
        private uint lastCount;

        public override float Reading { get { return base.Reading - TrimOffset; } }

        /// <summary>Bit 4: the gate input; bits 5 and 6: actuator inputs A and B; bit 7: a sample
        /// newer than the last one read (the F100 status byte has no relay bit).</summary>
        protected override byte DigitalExtra
        {
            get
            {
                byte extra = (byte)((Gate ? 0x10 : 0) | (ActuatorA ? 0x20 : 0) | (ActuatorB ? 0x40 : 0) | (TriggerCount != lastCount ? 0x80 : 0));
                lastCount = TriggerCount;
                return extra;
            }
        }

        protected override byte Digital(byte extra) { return (byte)((base.Digital(0) & 0x0F) | extra); }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 14: TrimOffset = BitConverter.ToSingle(data, 0); break; // SETTRIMOFFSET
                case 15: ChargeMonitor = BitConverter.ToSingle(data, 0); break; // SETCHARGEMONITOR
                case 16: Combine = data[0] != 0; break; // COMBINERELAY
                case 17: // CONFIGUREBEAMDETECT: level, time up, time down
                    BeamDetectLevel = BitConverter.ToSingle(data, 0);
                    BeamDetectTimeUp = BitConverter.ToUInt32(data, 4);
                    BeamDetectTimeDown = BitConverter.ToUInt32(data, 8);
                    break;
                default: return base.BoardSpecific(command, data);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        protected override Reply OutputData()
        {
            List<byte> output = OutputStart();
            output.AddRange(new byte[] { (byte)(Relay ? 1 : 0), (byte)(Combine ? 1 : 0) });
            output.AddRange(BitConverter.GetBytes(TrimOffset));
            output.AddRange(BitConverter.GetBytes(ChargeMonitor));
            output.AddRange(BitConverter.GetBytes(BeamDetectLevel));
            output.AddRange(BitConverter.GetBytes(BeamDetectTimeUp));
            output.AddRange(BitConverter.GetBytes(BeamDetectTimeDown));
            return Reply.Ok(output.ToArray());
        }
    }
}
