// Board simulator (stand-in for the devices): the M10, a jig board of the testers with four
// digital outputs and inputs, two analog outputs and two analog inputs. Its outputs are what
// the commands set; its inputs are what the bench it is wired to (Bench) reads from the board
// under test, so the testers read back what the jig and the source did.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("M10", 8)]
    public class M10 : SimBoard
    {
        public readonly bool[] DigitalOut = new bool[4], DigitalIn = new bool[4];
        public readonly float[] AnalogOut = new float[2], AnalogIn = new float[2];
        public readonly byte[] Range = new byte[2];
        public byte Polarity, PulseTrainPolarity, PulseTrains;
        public ushort PulseTrainPeriod, PulseTrainHighTime;
        public readonly ushort[] PulseTrainPoints = new ushort[4];
        public float Period = 0.01f, Temperature = 25f;
        public readonly byte[] Calibration = new byte[80];
        public Bench Bench;

        public M10()
        {
            IoInputLength = 16;
            CalibrateClear();
        }

        /// <summary>Unit gains and zero offsets.</summary>
        private void CalibrateClear()
        {
            Array.Clear(Calibration, 0, Calibration.Length);
            for (int i = 0; i < 2; i++)
                BitConverter.GetBytes(1f).CopyTo(Calibration, 4 * i);
            for (int i = 0; i < 8; i++)
                BitConverter.GetBytes(1f).CopyTo(Calibration, 16 + 4 * i);
        }

        /// <summary>Trigger count, status, digital inputs, pulsing, overrange, two input voltages.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Bench != null) Bench.Update();
            // Unless it waits for external triggers, the board samples once a period while measuring.
            if (Measuring && TriggerSource <= 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount));
            io.Add((byte)(Measuring ? 0x01 : 0));
            io.Add(Bits(DigitalIn));
            io.Add(PulseTrains);
            io.Add(0);
            foreach (float volts in AnalogIn) io.AddRange(BitConverter.GetBytes(volts));
            return io.ToArray();
        }

        private static byte Bits(bool[] bits)
        {
            byte mask = 0;
            for (int i = 0; i < bits.Length; i++)
                if (bits[i]) mask |= (byte)(1 << i);
            return mask;
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // Calibrate: the 80-byte table
                    if (data.Length != Calibration.Length) return Reply.Error(UnexpectedNumberOfParameters);
                    data.CopyTo(Calibration, 0);
                    return Reply.Ok();
                case 2: CalibrateClear(); return Reply.Ok();
                case 3: // ConfigureDigitalPolarity: channel, polarity
                    Polarity = (byte)(data[1] != 0 ? Polarity | (1 << data[0]) : Polarity & ~(1 << data[0]));
                    break;
                case 4: Period = BitConverter.ToSingle(data, 0); break;
                case 5: // ConfigurePulseTrain: polarity, period, high time, four point counts
                    PulseTrainPolarity = data[0];
                    PulseTrainPeriod = BitConverter.ToUInt16(data, 1);
                    PulseTrainHighTime = BitConverter.ToUInt16(data, 3);
                    for (int i = 0; i < 4; i++) PulseTrainPoints[i] = BitConverter.ToUInt16(data, 5 + 2 * i);
                    break;
                case 6: // ConfigureRange: channel, range
                    if (data[0] > 1 || data[1] > 3) return Reply.Error(DataOutOfRange);
                    Range[data[0]] = data[1];
                    break;
                case 7: return Reply.Ok(BitConverter.GetBytes(Temperature));
                case 8: // OutputDigital: channel, value
                    if (data[0] > 3) return Reply.Error(DataOutOfRange);
                    DigitalOut[data[0]] = data[1] != 0;
                    break;
                case 9: PulseTrains = data[0]; break;
                case 10: // OutputVoltage: channel, volts
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    AnalogOut[data[0]] = BitConverter.ToSingle(data, 1);
                    break;
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            if (Bench != null) Bench.Update();
            return Reply.Ok();
        }

        protected override Reply OutputData()
        {
            List<byte> output = new List<byte> { Bits(DigitalOut) };
            foreach (float volts in AnalogOut) output.AddRange(BitConverter.GetBytes(volts));
            output.AddRange(BitConverter.GetBytes(Period));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            return Reply.Ok(output.ToArray());
        }

        /// <summary>Jumper, model, four input ranges, input bipolar bits, output range and bipolar bit.</summary>
        protected override Reply ValueData()
        {
            List<byte> value = new List<byte> { 0, (byte)'A' };
            for (int i = 0; i < 4; i++) value.AddRange(BitConverter.GetBytes(10f));
            value.Add(0x0F);
            value.AddRange(BitConverter.GetBytes(10f));
            value.Add(1);
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData()
        {
            List<byte> configuration = new List<byte>(Range) { Polarity, PulseTrainPolarity };
            configuration.AddRange(BitConverter.GetBytes(PulseTrainPeriod));
            configuration.AddRange(BitConverter.GetBytes(PulseTrainHighTime));
            foreach (ushort points in PulseTrainPoints) configuration.AddRange(BitConverter.GetBytes(points));
            return Reply.Ok(configuration.ToArray());
        }

        protected override Reply CalibrationData(byte bank) { return Reply.Ok((byte[])Calibration.Clone()); }

        protected override void Reset()
        {
            Array.Clear(DigitalOut, 0, 4);
            Array.Clear(AnalogOut, 0, 2);
            if (Bench != null) Bench.Update();
        }
    }
}
