// Board simulator (stand-in for the devices): the I3200, a 32-channel current integrator with two
// integration capacitors, an external high-voltage bias, a relay and a continuity test. Input
// holds the currents on its 32 inputs (bench state a test sets); the calibration source adds its
// current to the channel it names, and each reading is scaled by the channel's gain.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("I3200", 5)]
    public class I3200 : SimBoard
    {
        public readonly float[] Input = new float[32];
        public float CalibrationCurrent = 1e-9f;
        public short MaxExternalHV = 1000;

        public byte Capacitor, Accumulation, CalibrationSource, SubSamples = 1, HoldDuringMux, TriggerConnector = 1, Polarity, ProgGain;
        public float Period = 0.01f, Range = 1e-6f, TriggerDelay;
        public short ExternalBias, ExternalBiasMax = 500;
        public bool Relay, Continuity;
        /// <summary>The gate and actuator inputs (bench state a test or the jig sets).</summary>
        public bool Gate, ActuatorA, ActuatorB;
        public ushort[] ResetTime = { 100, 100 }, SettleTime = { 50, 50 };
        public ushort SetupTime = 20;
        public byte[] Sw1Time = { 25, 35 };
        public readonly float[] Gain = new float[32], SavedGain = new float[32];
        public uint Valid, SavedValid;

        public I3200()
        {
            IoInputLength = 141;
            TriggerSource = 1;
            for (int i = 0; i < 32; i++) Gain[i] = SavedGain[i] = 1;
        }

        public float Reading(int channel)
        {
            return (Input[channel] + (CalibrationSource == channel + 1 ? CalibrationCurrent : 0)) * Gain[channel];
        }

        private byte Digital()
        {
            return (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0) | (Valid == uint.MaxValue ? 0x04 : 0)
                | (ExternalBias != 0 ? 0x08 : 0) | (Gate ? 0x10 : 0) | (ActuatorA ? 0x20 : 0) | (ActuatorB ? 0x40 : 0));
        }

        /// <summary>Trigger count, status, overrange mask, integration time, the 32 charges
        /// integrated over it (the host divides them by the time).</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Measuring && TriggerSource == 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            uint overrange = 0;
            for (int i = 0; i < 32; i++)
                if (Math.Abs(Reading(i)) > Range) overrange |= 1u << i;
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount)) { Digital() };
            io.AddRange(BitConverter.GetBytes(overrange));
            io.AddRange(BitConverter.GetBytes(Period));
            for (int i = 0; i < 32; i++)
                io.AddRange(BitConverter.GetBytes(Reading(i) * Period));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: Relay = data[0] != 0; break; // ACTUATERELAY
                case 2: // CALIBRATIONGAIN: 0 runs the routine (gains back to 1, all valid), 1 clears
                    for (int i = 0; i < 32; i++) Gain[i] = 1;
                    Valid = data[0] == 0 ? uint.MaxValue : 0;
                    break;
                case 3: CalibrationSource = data[0]; break;
                case 4: Array.Copy(SavedGain, Gain, 32); Valid = SavedValid; break; // CALIBRATIONRCL
                case 5: Array.Copy(Gain, SavedGain, 32); SavedValid = Valid; return Reply.Ok();
                case 6: Accumulation = data[0]; break;
                case 7:
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    Capacitor = data[0];
                    break;
                case 8: Polarity = data[0]; break;
                case 9: HoldDuringMux = data[0]; break;
                case 10: Period = BitConverter.ToSingle(data, 0); SubSamples = data[4]; break;
                case 11: Range = BitConverter.ToSingle(data, 0); SubSamples = data[4]; break;
                case 12: // CONFIGUREGATEINTERNALRESET: reset, settle (for the capacitor in use), setup, sw1 front and back
                    ResetTime[Capacitor] = BitConverter.ToUInt16(data, 0);
                    SettleTime[Capacitor] = BitConverter.ToUInt16(data, 2);
                    SetupTime = BitConverter.ToUInt16(data, 4);
                    Sw1Time = new byte[] { data[6], data[7] };
                    break;
                case 13:
                    if (Math.Abs((int)BitConverter.ToInt16(data, 0)) > MaxExternalHV) return Reply.Error(DataOutOfRange);
                    ExternalBiasMax = BitConverter.ToInt16(data, 0);
                    break;
                case 14:
                    if (Math.Abs((int)BitConverter.ToInt16(data, 0)) > Math.Abs((int)ExternalBiasMax)) return Reply.Error(DataOutOfRange);
                    ExternalBias = BitConverter.ToInt16(data, 0);
                    break;
                case 15: Continuity = data[0] != 0; break;
                case 17: return Reply.Ok(BitConverter.GetBytes((float)ExternalBias)); // FETCHEXTERNAL
                case 18: return Reply.Ok(new byte[] { Digital(), 0 }); // FETCHDIGITAL
                case 19:
                    if (data[0] > 7) return Reply.Error(DataOutOfRange);
                    ProgGain = data[0];
                    break;
                case 22: TriggerConnector = data[0]; break;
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
            output.AddRange(new byte[] { SubSamples, HoldDuringMux, TriggerConnector });
            output.AddRange(BitConverter.GetBytes(TriggerDelay));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            output.AddRange(new byte[] { Polarity, TriggerSource });
            output.AddRange(BitConverter.GetBytes(ExternalBias));
            output.AddRange(new byte[] { (byte)(Relay ? 1 : 0), (byte)(Continuity ? 1 : 0) });
            foreach (ushort t in ResetTime) output.AddRange(BitConverter.GetBytes(t));
            foreach (ushort t in SettleTime) output.AddRange(BitConverter.GetBytes(t));
            output.AddRange(BitConverter.GetBytes(SetupTime));
            output.AddRange(Sw1Time);
            output.Add(ProgGain);
            return Reply.Ok(output.ToArray());
        }

        /// <summary>Jumpers (both capacitors fitted), capacitor values in pF, the maximum external HV.</summary>
        protected override Reply ValueData()
        {
            List<byte> value = new List<byte>(BitConverter.GetBytes((ushort)0xF0));
            value.AddRange(BitConverter.GetBytes((ushort)10));
            value.AddRange(BitConverter.GetBytes((ushort)100));
            value.AddRange(BitConverter.GetBytes(MaxExternalHV));
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData() { return Reply.Ok(BitConverter.GetBytes(ExternalBiasMax)); }

        /// <summary>32 gains, then the validity mask.</summary>
        protected override Reply CalibrationData(byte bank)
        {
            List<byte> calibration = new List<byte>();
            foreach (float g in Gain) calibration.AddRange(BitConverter.GetBytes(g));
            calibration.AddRange(BitConverter.GetBytes(Valid));
            return Reply.Ok(calibration.ToArray());
        }

        protected override void Reset()
        {
            CalibrationSource = 0;
            ExternalBias = 0;
            Relay = Continuity = false;
        }
    }
}
