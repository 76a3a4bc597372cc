// Board simulator (stand-in for the devices): the B10 digital I/O board (model A: eight TTL
// inputs and outputs, two quadrature encoders, four counters). Inputs and encoder positions are
// bench state a test or the jig it is wired to (Bench) sets (DigitalInput, EncoderPosition); the
// inputs are inverted by the configured polarity, an encoder reads its position since the last
// reset wrapped at its full scale. Unless it waits for external triggers, the board takes a sample
// each SamplePeriod while measuring, and an enabled counter counts the samples.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("B10", 10)]
    public class B10 : SimBoard
    {
        public byte DigitalInput;
        public readonly int[] EncoderPosition = new int[2];
        public float Temperature = 25f;
        public double SamplePeriod = 0.01;

        public byte DigitalOutput, Polarity, CounterChannels;
        public readonly bool[] IndexEnable = new bool[2], IndexInvert = new bool[2];
        public readonly int[] FullScale = { 4096, 4096 };
        public readonly uint[] Counters = new uint[4];
        private readonly int[] encoderZero = new int[2];
        public Bench Bench;

        public B10()
        {
            IoInputLength = 30;
        }

        /// <summary>Trigger count, status, inputs, two encoders, four counters.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Bench != null) Bench.Update();
            if (Measuring && TriggerSource <= 1)
            {
                uint samples = (uint)((DateTime.Now - measureStart).TotalSeconds / SamplePeriod) - TriggerCount;
                TriggerCount += samples;
                for (int i = 0; i < 4; i++)
                    if ((CounterChannels & (1 << i)) != 0) Counters[i] += samples;
            }
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount));
            io.Add((byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource > 1 ? 0x02 : 0)));
            io.Add((byte)(DigitalInput ^ Polarity));
            for (int i = 0; i < 2; i++)
            {
                int position = EncoderPosition[i] - encoderZero[i];
                io.AddRange(BitConverter.GetBytes(FullScale[i] > 0 ? position % FullScale[i] : position));
            }
            foreach (uint count in Counters) io.AddRange(BitConverter.GetBytes(count));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // ConfigurePolarity: channel, inverted
                    if (data[0] > 7) return Reply.Error(DataOutOfRange);
                    Polarity = Bit(Polarity, data[0], data[1] != 0);
                    break;
                case 2: return Reply.Ok(BitConverter.GetBytes(Temperature)); // FetchTemperature
                case 3: // OutputDigital: output, on
                    if (data[0] > 7) return Reply.Error(DataOutOfRange);
                    DigitalOutput = Bit(DigitalOutput, data[0], data[1] != 0);
                    break;
                case 4: // EncoderReset: channel
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    encoderZero[data[0]] = EncoderPosition[data[0]];
                    return Reply.Ok();
                case 5: // ConfigureEncoder: channel, index enable, index invert, full scale
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    IndexEnable[data[0]] = data[1] != 0;
                    IndexInvert[data[0]] = data[2] != 0;
                    FullScale[data[0]] = BitConverter.ToInt32(data, 3);
                    break;
                case 6: // ConfigureCounters: channel, enabled
                    if (data[0] > 3) return Reply.Error(DataOutOfRange);
                    CounterChannels = Bit(CounterChannels, data[0], data[1] != 0);
                    if (data[1] != 0) Counters[data[0]] = 0;
                    break;
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            if (Bench != null) Bench.Update();
            return Reply.Ok();
        }

        private static byte Bit(byte word, int bit, bool on)
        {
            return (byte)(on ? word | (1 << bit) : word & ~(1 << bit));
        }

        protected override Reply OutputData()
        {
            List<byte> output = new List<byte> { DigitalOutput };
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            return Reply.Ok(output.ToArray());
        }

        /// <summary>Jumpers, model letter, input and output counts.</summary>
        protected override Reply ValueData() { return Reply.Ok(new byte[] { 0, (byte)'A', 8, 8 }); }

        protected override Reply ConfigurationData()
        {
            List<byte> configuration = new List<byte> { Polarity };
            foreach (bool enable in IndexEnable) configuration.Add((byte)(enable ? 1 : 0));
            foreach (bool invert in IndexInvert) configuration.Add((byte)(invert ? 1 : 0));
            foreach (int fullScale in FullScale) configuration.AddRange(BitConverter.GetBytes(fullScale));
            configuration.Add(CounterChannels);
            return Reply.Ok(configuration.ToArray());
        }

        protected override Reply CalibrationData(byte bank) { return Reply.Ok(new byte[2]); }

        protected override void Reset()
        {
            DigitalOutput = 0;
        }
    }
}
