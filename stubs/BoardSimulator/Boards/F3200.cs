// Board simulator (stand-in for the devices): the F3200, a 32-channel current meter with the
// F100's ranges, period, bias and relay commands (see Picoammeter). Inputs holds the currents on
// its 32 inputs (bench state a test sets); the calibration source adds its current to the channel
// it names, and each channel's reading is scaled by its calibration gain.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("F3200", 12)]
    public class F3200 : Picoammeter
    {
        public readonly float[] Inputs = new float[32];
        public byte TriggerConnector = 1;
        public bool V5;
        public readonly float[] Gains = new float[32], SavedGains = new float[32];
        public readonly short[] Zeros = new short[32], SavedZeros = new short[32];

        public F3200()
        {
            IoInputLength = 138;
            RangeIndex = 0;
            TriggerSource = 1;
            for (int i = 0; i < 32; i++) Gains[i] = SavedGains[i] = 1;
        }

        public float ChannelReading(int channel)
        {
            return (Inputs[channel] + (CalibrationSource == channel + 1 ? CalibrationCurrent : 0)) * Gains[channel];
        }

        /// <summary>Bit 2: every channel calibrated; bit 6: the relay.</summary>
        protected override byte Digital(byte extra)
        {
            return (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0) | (Valid == uint.MaxValue ? 0x04 : 0)
                | (ExternalBias != 0 ? 0x08 : 0) | extra);
        }

        protected override byte DigitalExtra { get { return (byte)(Relay ? 0x40 : 0); } }

        /// <summary>Trigger count, status, range, overrange mask, the 32 currents.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Measuring && TriggerSource == 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            int range = RangeInUse;
            uint overrange = 0;
            for (int i = 0; i < 32; i++)
                if (Math.Abs(ChannelReading(i)) > Range(range)) overrange |= 1u << i;
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount)) { Digital(DigitalExtra), (byte)range };
            io.AddRange(BitConverter.GetBytes(overrange));
            for (int i = 0; i < 32; i++)
                io.AddRange(BitConverter.GetBytes(ChannelReading(i)));
            return io.ToArray();
        }

        /// <summary>An abort ends the run and resets the trigger count, which the host takes for idle.</summary>
        public override Reply Handle(byte command, byte[] data)
        {
            Reply reply = base.Handle(command, data);
            if (command == 0xD0 && Connected) TriggerCount = 0;
            return reply;
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 2: // CALIBRATIONINTERNAL: 0 runs the routine (gains back to 1, all valid), 1 clears
                    for (int i = 0; i < 32; i++) { Gains[i] = 1; Zeros[i] = 0; }
                    Valid = data[0] == 0 ? uint.MaxValue : 0;
                    break;
                case 4: Array.Copy(SavedGains, Gains, 32); Array.Copy(SavedZeros, Zeros, 32); Valid = SavedValid; break; // CALIBRATIONRCL
                case 5: Array.Copy(Gains, SavedGains, 32); Array.Copy(Zeros, SavedZeros, 32); SavedValid = Valid; return Reply.Ok();
                case 14: TriggerConnector = data[0]; break; // TRIGGERCONNECTOR
                case 15: V5 = data[0] != 0; break; // V5Relay
                default: return base.BoardSpecific(command, data);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        /// <summary>Period, range, range index, connector, delay, points, polarity (0 rising), source,
        /// data points, calibration source and current, external bias, relay: 29 bytes.</summary>
        protected override Reply OutputData()
        {
            List<byte> output = new List<byte>(BitConverter.GetBytes(Period));
            output.AddRange(BitConverter.GetBytes(Range(RangeInUse)));
            output.AddRange(new byte[] { (byte)RangeInUse, TriggerConnector });
            output.AddRange(BitConverter.GetBytes(TriggerDelay));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            output.AddRange(new byte[] { (byte)(RisingEdge ? 0 : 1), TriggerSource, DataPoints, CalibrationSource });
            output.AddRange(BitConverter.GetBytes(CalibrationCurrent));
            output.AddRange(BitConverter.GetBytes(ExternalBias));
            output.Add((byte)(Relay ? 1 : 0));
            return Reply.Ok(output.ToArray());
        }

        /// <summary>The range asked for, validity, 32 gains, 32 zeros (tenths), a 16-bit sum.</summary>
        protected override Reply CalibrationData(byte bank)
        {
            List<byte> calibration = new List<byte> { bank };
            calibration.AddRange(BitConverter.GetBytes(Valid));
            foreach (float gain in Gains) calibration.AddRange(BitConverter.GetBytes(gain));
            foreach (short zero in Zeros) calibration.AddRange(BitConverter.GetBytes(zero));
            ushort sum = 0;
            foreach (byte b in calibration) sum += b;
            calibration.AddRange(BitConverter.GetBytes(sum));
            return Reply.Ok(calibration.ToArray());
        }
    }
}
