// Board simulator (stand-in for the devices): the I400, a four-channel current integrator with
// signal and external high-voltage biases. Input holds the currents on its four inputs (bench
// state a test or a jig sets); the readings follow the range, gains and calibration source.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("I400", 1)]
    public class I400 : SimBoard
    {
        public readonly float[] Input = new float[4];
        public float Temperature = 25f, Pressure = 1013f, CalibrationCurrent = 1e-9f;
        /// <summary>The voltage on the monitor input (a jig drives it).</summary>
        public float Monitor;

        public byte Capacitor, Accumulation, CalibrationSource, SubSamples = 1, Polarity;
        public float Period = 0.01f, Range = 1e-6f, TriggerDelay;
        public short SignalBias, ExternalBias, SignalBiasMax = 2000, ExternalBiasMax = 2000;
        public ushort[] ResetTime = { 100, 100 }, SettleTime = { 50, 50 };
        public ushort SetupTime = 20;
        public readonly float[] Gain = { 1, 1, 1, 1 }, FactoryGain = { 1, 1, 1, 1 }, SavedGain = { 1, 1, 1, 1 };
        public byte GainValid, FactoryValid = 0x0F;

        public I400()
        {
            IoInputLength = 26;
        }

        public float Reading(int channel)
        {
            float current = Input[channel];
            if (CalibrationSource != 0 && CalibrationSource - 1 == channel)
                current += CalibrationCurrent;
            return current * Gain[channel];
        }

        /// <summary>Trigger count, status, overrange mask, time, four currents.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Measuring && TriggerSource == 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount));
            io.Add((byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0) | (GainValid == 0x0F ? 0x04 : 0)
                | (SignalBias != 0 || ExternalBias != 0 ? 0x08 : 0)));
            byte overrange = 0;
            for (int i = 0; i < 4; i++)
                if (Math.Abs(Reading(i)) > Range) overrange |= (byte)(1 << i);
            io.Add(overrange);
            io.AddRange(BitConverter.GetBytes(TriggerCount * Period));
            for (int i = 0; i < 4; i++)
                io.AddRange(BitConverter.GetBytes(Reading(i)));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // CALIBRATIONCHARGEGAIN: 0 runs the routine, which finds the gains valid
                    if (data[0] == 0) { Array.Copy(FactoryGain, Gain, 4); GainValid = 0x0F; }
                    return Reply.Ok();
                case 2: CalibrationSource = data[0]; break;
                case 3: Array.Copy(SavedGain, Gain, 4); return Reply.Ok();
                case 4: Array.Copy(Gain, SavedGain, 4); return Reply.Ok();
                case 5: Accumulation = data[0]; break;
                case 6:
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    Capacitor = data[0];
                    break;
                case 7: Polarity = data[0]; break;
                case 8: Period = BitConverter.ToSingle(data, 0); SubSamples = data[4]; break;
                case 9: Range = BitConverter.ToSingle(data, 0); SubSamples = data[4]; break;
                case 10:
                    ResetTime[Capacitor] = BitConverter.ToUInt16(data, 0);
                    SettleTime[Capacitor] = BitConverter.ToUInt16(data, 2);
                    SetupTime = BitConverter.ToUInt16(data, 4);
                    break;
                case 11: ExternalBiasMax = BitConverter.ToInt16(data, 0); break;
                case 12:
                    if (Math.Abs(BitConverter.ToInt16(data, 0)) > ExternalBiasMax) return Reply.Error(DataOutOfRange);
                    ExternalBias = BitConverter.ToInt16(data, 0);
                    break;
                case 13: SignalBiasMax = BitConverter.ToInt16(data, 0); break;
                case 14:
                    if (Math.Abs(BitConverter.ToInt16(data, 0)) > SignalBiasMax) return Reply.Error(DataOutOfRange);
                    SignalBias = BitConverter.ToInt16(data, 0);
                    break;
                case 16: return Reply.Ok(BitConverter.GetBytes(Monitor)); // FETCHMONITOR
                case 17: return Reply.Ok(BitConverter.GetBytes(Pressure));
                case 18: return Reply.Ok(BitConverter.GetBytes(Temperature));
                case 19: return Reply.Ok(BitConverter.GetBytes((float)ExternalBias));
                case 20: return Reply.Ok(BitConverter.GetBytes((float)SignalBias));
                case 22: // CALIBRATIONCHARGEGAINEXTERNAL: channel, the current applied to it
                    {
                        byte channel = data[0];
                        float applied = BitConverter.ToSingle(data, 1);
                        if (channel > 3 || Input[channel] == 0) return Reply.Error(DataOutOfRange);
                        Gain[channel] = applied / Input[channel];
                        GainValid |= (byte)(1 << channel);
                        return Reply.Ok();
                    }
                case 23: Array.Copy(FactoryGain, Gain, 4); GainValid = FactoryValid; return Reply.Ok();
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        protected override Reply OutputData()
        {
            List<byte> output = new List<byte> { Capacitor, Accumulation, CalibrationSource };
            output.AddRange(BitConverter.GetBytes(Period));
            output.AddRange(BitConverter.GetBytes(Range));
            output.Add(SubSamples);
            output.AddRange(BitConverter.GetBytes(TriggerDelay));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            output.AddRange(new byte[] { Polarity, TriggerSource, DataFeed, DataPoints });
            output.AddRange(BitConverter.GetBytes(ExternalBias));
            output.AddRange(BitConverter.GetBytes(SignalBias));
            foreach (ushort t in ResetTime) output.AddRange(BitConverter.GetBytes(t));
            foreach (ushort t in SettleTime) output.AddRange(BitConverter.GetBytes(t));
            output.AddRange(BitConverter.GetBytes(SetupTime));
            return Reply.Ok(output.ToArray());
        }

        /// <summary>Jumpers (both capacitors fitted), capacitor values, the HV maximums.</summary>
        protected override Reply ValueData()
        {
            List<byte> value = new List<byte>(BitConverter.GetBytes((ushort)0x30));
            value.AddRange(BitConverter.GetBytes((ushort)10));
            value.AddRange(BitConverter.GetBytes((ushort)100));
            value.AddRange(BitConverter.GetBytes(SignalBiasMax));
            value.AddRange(BitConverter.GetBytes(ExternalBiasMax));
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData()
        {
            List<byte> configuration = new List<byte>(BitConverter.GetBytes(ExternalBiasMax));
            configuration.AddRange(BitConverter.GetBytes(SignalBiasMax));
            return Reply.Ok(configuration.ToArray());
        }

        /// <summary>Factory flags, factory gains, user flags, user gains (per capacitor, per channel).</summary>
        protected override Reply CalibrationData(byte bank)
        {
            List<byte> calibration = new List<byte> { FactoryValid };
            for (int c = 0; c < 2; c++)
                foreach (float g in FactoryGain) calibration.AddRange(BitConverter.GetBytes(g));
            calibration.Add(GainValid);
            for (int c = 0; c < 2; c++)
                foreach (float g in Gain) calibration.AddRange(BitConverter.GetBytes(g));
            return Reply.Ok(calibration.ToArray());
        }

        protected override void Reset()
        {
            CalibrationSource = 0;
            SignalBias = ExternalBias = 0;
        }
    }
}
