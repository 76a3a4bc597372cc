// Board simulator (stand-in for the devices): the M400 analog and digital I/O board. Its eight
// analog and sixteen digital inputs read the bench state a test or the jig it is wired to (Bench)
// sets (AnalogIn, DigitalIn), limited to the configured full scale and inverted by the configured
// polarity; its four analog and sixteen digital outputs hold what the host last commanded.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("M400", 2)]
    public class M400 : SimBoard
    {
        public static readonly float[] Ranges = { 1.25f, 2.5f, 5f, 10f };

        public readonly float[] AnalogIn = new float[8], AnalogOut = new float[4];
        public readonly bool[] DigitalIn = new bool[16], DigitalOut = new bool[16], Polarity = new bool[16];
        public readonly float[] FullScale = { 10f, 10f, 10f, 10f, 10f, 10f, 10f, 10f };
        public Bench Bench;

        public M400()
        {
            IoInputLength = 34;
        }

        private static ushort Bits(bool[] bits)
        {
            ushort word = 0;
            for (int i = 0; i < bits.Length; i++)
                if (bits[i]) word |= (ushort)(1 << i);
            return word;
        }

        /// <summary>Digital input word, then the eight analog inputs.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Bench != null) Bench.Update();
            List<byte> io = new List<byte>(BitConverter.GetBytes((ushort)(Bits(DigitalIn) ^ Bits(Polarity))));
            for (int i = 0; i < 8; i++)
                io.AddRange(BitConverter.GetBytes(Math.Max(-FullScale[i], Math.Min(FullScale[i], AnalogIn[i]))));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // CONFANALOGFULLSCALE: channel, float volts from the range table
                    {
                        float range = BitConverter.ToSingle(data, 1);
                        if (data[0] > 7 || Array.IndexOf(Ranges, range) < 0) return Reply.Error(DataOutOfRange);
                        FullScale[data[0]] = range;
                        break;
                    }
                case 2: // CONFDIGITALPOLARITY: channel, inverted
                    if (data[0] > 15) return Reply.Error(DataOutOfRange);
                    Polarity[data[0]] = data[1] != 0;
                    break;
                case 3: // OUTPUTDIGITAL: output, on
                    if (data[0] > 15) return Reply.Error(DataOutOfRange);
                    DigitalOut[data[0]] = data[1] != 0;
                    break;
                case 4: // OUTPUTVOLTAGE: channel, float volts
                    {
                        float volts = BitConverter.ToSingle(data, 1);
                        if (data[0] > 3 || Math.Abs(volts) > 10f) return Reply.Error(DataOutOfRange);
                        AnalogOut[data[0]] = volts;
                        break;
                    }
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            if (Bench != null) Bench.Update();
            return Reply.Ok();
        }

        protected override Reply OutputData()
        {
            List<byte> output = new List<byte>(BitConverter.GetBytes(Bits(DigitalOut)));
            foreach (float volts in AnalogOut) output.AddRange(BitConverter.GetBytes(volts));
            return Reply.Ok(output.ToArray());
        }

        protected override Reply ValueData()
        {
            List<byte> value = new List<byte>();
            foreach (float range in Ranges) value.AddRange(BitConverter.GetBytes(range));
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData()
        {
            List<byte> configuration = new List<byte>();
            foreach (float range in FullScale) configuration.AddRange(BitConverter.GetBytes(range));
            configuration.AddRange(BitConverter.GetBytes(Bits(Polarity)));
            return Reply.Ok(configuration.ToArray());
        }

        protected override Reply CalibrationData(byte bank) { return Reply.Ok(new byte[1]); }

        protected override void Reset()
        {
            Array.Clear(AnalogOut, 0, AnalogOut.Length);
            Array.Clear(DigitalOut, 0, DigitalOut.Length);
            if (Bench != null) Bench.Update();
        }
    }
}
