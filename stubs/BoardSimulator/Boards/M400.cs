// Board simulator (stand-in for the devices): the M400 analog and digital I/O board. Its eight
// analog and sixteen digital inputs read the bench state a test or a jig sets (Input,
// DigitalInput), limited to the configured full scale and inverted by the configured polarity;
// its four DACs and sixteen digital outputs hold what the host last commanded.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("M400", 2)]
    public class M400 : SimBoard
    {
        public static readonly float[] Ranges = { 1.25f, 2.5f, 5f, 10f };

        public readonly float[] Input = new float[8];
        public ushort DigitalInput;

        public readonly float[] Dac = new float[4];
        public ushort DigitalOutput, Polarity;
        public readonly float[] FullScale = { 10f, 10f, 10f, 10f, 10f, 10f, 10f, 10f };

        public M400()
        {
            IoInputLength = 34;
        }

        /// <summary>Digital input word, then the eight analog inputs.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            List<byte> io = new List<byte>(BitConverter.GetBytes((ushort)(DigitalInput ^ Polarity)));
            for (int i = 0; i < 8; i++)
                io.AddRange(BitConverter.GetBytes(Math.Max(-FullScale[i], Math.Min(FullScale[i], Input[i]))));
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
                    Polarity = Bit(Polarity, data[0], data[1] != 0);
                    break;
                case 3: // OUTPUTDIGITAL: output, on
                    if (data[0] > 15) return Reply.Error(DataOutOfRange);
                    DigitalOutput = Bit(DigitalOutput, data[0], data[1] != 0);
                    break;
                case 4: // OUTPUTVOLTAGE: channel, float volts
                    {
                        float volts = BitConverter.ToSingle(data, 1);
                        if (data[0] > 3 || Math.Abs(volts) > 10f) return Reply.Error(DataOutOfRange);
                        Dac[data[0]] = volts;
                        break;
                    }
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        private static ushort Bit(ushort word, int bit, bool on)
        {
            return (ushort)(on ? word | (1 << bit) : word & ~(1 << bit));
        }

        protected override Reply OutputData()
        {
            List<byte> output = new List<byte>(BitConverter.GetBytes(DigitalOutput));
            foreach (float volts in Dac) output.AddRange(BitConverter.GetBytes(volts));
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
            configuration.AddRange(BitConverter.GetBytes(Polarity));
            return Reply.Ok(configuration.ToArray());
        }

        protected override Reply CalibrationData(byte bank) { return Reply.Ok(new byte[1]); }

        protected override void Reset()
        {
            Array.Clear(Dac, 0, Dac.Length);
            DigitalOutput = 0;
        }
    }
}
