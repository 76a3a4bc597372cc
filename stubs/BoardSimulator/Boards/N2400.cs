// Board simulator (stand-in for the devices): the N2400 relay board driving 24 two-position
// actuators. Each channel's manual/automatic mode switch is bench state (Automatic); a relay the
// host switches on drives its actuator to the positive limit, and off to the negative one.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("N2400", 11)]
    public class N2400 : SimBoard
    {
        public uint Automatic = 0xFFFFFF;
        public uint Relays;

        public N2400()
        {
            IoInputLength = 16;
        }

        /// <summary>Mode, relay, positive and negative limit words, bit n for channel n.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            List<byte> io = new List<byte>(BitConverter.GetBytes(Automatic));
            io.AddRange(BitConverter.GetBytes(Relays));
            io.AddRange(BitConverter.GetBytes(Relays));
            io.AddRange(BitConverter.GetBytes(~Relays & 0xFFFFFF));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            if (command != 1) return Reply.Error(UndefinedHeader); // SwitchRelay: channel, on
            if (data[0] > 23) return Reply.Error(DataOutOfRange);
            if ((Automatic & (1u << data[0])) == 0) return Reply.Error(StateConflict);
            Relays = data[1] != 0 ? Relays | (1u << data[0]) : Relays & ~(1u << data[0]);
            SetupChanged = true;
            return Reply.Ok();
        }

        protected override Reply OutputData() { return Reply.Ok(BitConverter.GetBytes(Relays)); }

        /// <summary>Jumpers, channel count.</summary>
        protected override Reply ValueData() { return Reply.Ok(new byte[] { 0, 24 }); }

        protected override Reply ConfigurationData() { return Reply.Ok(); }

        protected override Reply CalibrationData(byte bank) { return Reply.Ok(); }

        protected override void Reset() { Relays = 0; }
    }
}
