// Board simulator (stand-in for the devices): the I200, a two-channel current integrator with an
// external high-voltage bias, an auxiliary output voltage (DAC) and a PID servo that can sweep a
// profile. Input holds the currents on its two inputs (bench state a test sets); the calibration
// source adds its current to the channel it names, and a reading is the charge the current
// integrates over the period. The servo reads back its setup and the output
// voltage it drives, and a profile sweeps that voltage from the profile's low to high limit,
// reading the current and the monitor (the output voltage) at each step.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("I200", 9)]
    public class I200 : SimBoard
    {
        public readonly float[] Input = new float[2];
        public float CalibrationCurrent = 1e-9f;
        public short MaxExternalHV = 1000;
        public float OutputRange = 10f;

        public byte Capacitor, Accumulation, CalibrationSource, SubSamples = 1, TriggerConnector = 1, Polarity;
        public float Period = 0.01f, Range = 1e-6f, TriggerDelay, DacAux;
        public short ExternalBias, ExternalBiasMax = 500;
        public ushort[] ResetTime = { 100, 100 }, SettleTime = { 50, 50 };
        public ushort SetupTime = 20;
        public byte[] Sw1Time = { 25, 35 };
        public byte PidEnable, ProfileEnable;
        /// <summary>The PID setup as the host sent it: mode, rate, DAC limits, kP, kI, I1/I2 low limit,
        /// profile points, profile DAC limits.</summary>
        public byte[] PidSetup = new byte[32];
        public readonly float[] Gain = { 1, 1, 1, 1 }, SavedGain = { 1, 1, 1, 1 };
        public byte Valid, SavedValid;
        private int profileRead;

        public I200()
        {
            IoInputLength = 20;
            TriggerSource = 1;
        }

        public float Reading(int channel)
        {
            return (Input[channel] + (CalibrationSource == channel + 1 ? CalibrationCurrent : 0)) * Gain[Capacitor * 2 + channel];
        }

        private byte Digital()
        {
            return (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0) | (Valid == 0x03 ? 0x04 : 0)
                | (ExternalBias != 0 ? 0x08 : 0));
        }

        /// <summary>Trigger count, status, overrange mask, two spare bytes, integration time, two currents.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Measuring && TriggerSource == 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            byte overrange = 0;
            for (int i = 0; i < 2; i++)
                if (Math.Abs(Reading(i)) > Range) overrange |= (byte)(1 << i);
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount)) { Digital(), overrange, 0, 0 };
            io.AddRange(BitConverter.GetBytes(Period));
            for (int i = 0; i < 2; i++)
                io.AddRange(BitConverter.GetBytes(Reading(i) * Period));
            return io.ToArray();
        }

        private float Setup(int offset) { return BitConverter.ToSingle(PidSetup, offset); }

        public ushort ProfilePoints { get { return BitConverter.ToUInt16(PidSetup, 22); } }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // CALIBRATIONCHARGEGAIN: 0 runs the routine (gains back to 1, both valid), 1 clears
                    for (int i = 0; i < 4; i++) Gain[i] = 1;
                    Valid = (byte)(data[0] == 0 ? 0x03 : 0);
                    break;
                case 2: CalibrationSource = data[0]; break;
                case 3: Array.Copy(SavedGain, Gain, 4); Valid = SavedValid; break; // CALIBRATIONRCL
                case 4: Array.Copy(Gain, SavedGain, 4); SavedValid = Valid; return Reply.Ok();
                case 5: Accumulation = data[0]; break;
                case 6:
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    Capacitor = data[0];
                    break;
                case 7: Polarity = data[0]; break;
                case 8: Period = BitConverter.ToSingle(data, 0); SubSamples = data[4]; break;
                case 9: Range = BitConverter.ToSingle(data, 0); SubSamples = data[4]; break;
                case 10: // CONFIGUREGATEINTERNALRESET: reset, settle (for the capacitor in use), setup, sw1 front and back
                    ResetTime[Capacitor] = BitConverter.ToUInt16(data, 0);
                    SettleTime[Capacitor] = BitConverter.ToUInt16(data, 2);
                    SetupTime = BitConverter.ToUInt16(data, 4);
                    Sw1Time = new byte[] { data[6], data[7] };
                    break;
                case 11:
                    if (Math.Abs((int)BitConverter.ToInt16(data, 0)) > MaxExternalHV) return Reply.Error(DataOutOfRange);
                    ExternalBiasMax = BitConverter.ToInt16(data, 0);
                    break;
                case 12:
                    if (Math.Abs((int)BitConverter.ToInt16(data, 0)) > Math.Abs((int)ExternalBiasMax)) return Reply.Error(DataOutOfRange);
                    ExternalBias = BitConverter.ToInt16(data, 0);
                    break;
                case 14: return Reply.Ok(BitConverter.GetBytes(DacAux)); // FETCHMONITOR: the output voltage
                case 15: return Reply.Ok(BitConverter.GetBytes((float)ExternalBias)); // FETCHEXTERNAL
                case 16: return Reply.Ok(new byte[] { Digital(), 0 }); // FETCHDIGITAL
                case 17: // OUTPUTVOLTAGE
                    {
                        float volts = BitConverter.ToSingle(data, 0);
                        if (Math.Abs(volts) > OutputRange) return Reply.Error(DataOutOfRange);
                        DacAux = volts;
                        break;
                    }
                case 19: TriggerConnector = data[0]; break;
                case 20: PidSetup = (byte[])data.Clone(); return Reply.Ok(); // PIDSETUP
                case 21: return Reply.Ok(PidSetup); // PIDSETUPREAD
                case 22: PidEnable = data[0]; break; // PID
                case 23: // PIDREAD: DAC start, DAC actual, DAC monitor, current actual, target, error sum, following error, limits
                    {
                        float target = Setup(18), current = Reading(0);
                        List<byte> pid = new List<byte>();
                        foreach (float v in new[] { Setup(24), DacAux, DacAux, current, target, 0f, target - current })
                            pid.AddRange(BitConverter.GetBytes(v));
                        pid.Add((byte)((current < target ? 0x01 : 0) | (DacAux <= Setup(2) || DacAux >= Setup(6) ? 0x02 : 0)));
                        return Reply.Ok(pid.ToArray());
                    }
                case 24: // PROFILE
                    ProfileEnable = data[0];
                    profileRead = 0;
                    break;
                case 25: // PROFILEREAD: the next points of the sweep, each the current and the monitor voltage
                    {
                        int points = Math.Min(8, ProfilePoints - profileRead);
                        if (ProfileEnable == 0 || points <= 0) return Reply.Ok(new byte[] { 0 });
                        List<byte> profile = new List<byte> { (byte)points };
                        profile.AddRange(BitConverter.GetBytes((ushort)profileRead));
                        float step = (Setup(28) - Setup(24)) / ProfilePoints;
                        for (int j = profileRead; j < profileRead + points; j++)
                        {
                            profile.AddRange(BitConverter.GetBytes(Reading(0)));
                            profile.AddRange(BitConverter.GetBytes(Setup(24) + j * step));
                        }
                        profileRead += points;
                        if (profileRead >= ProfilePoints) ProfileEnable = 0;
                        return Reply.Ok(profile.ToArray());
                    }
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
            output.AddRange(new byte[] { SubSamples, TriggerConnector });
            output.AddRange(BitConverter.GetBytes(TriggerDelay));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            output.AddRange(new byte[] { Polarity, TriggerSource, DataFeed, DataPoints });
            output.AddRange(BitConverter.GetBytes(ExternalBias));
            output.AddRange(BitConverter.GetBytes(DacAux));
            foreach (ushort t in ResetTime) output.AddRange(BitConverter.GetBytes(t));
            foreach (ushort t in SettleTime) output.AddRange(BitConverter.GetBytes(t));
            output.AddRange(BitConverter.GetBytes(SetupTime));
            output.AddRange(Sw1Time);
            output.AddRange(new byte[] { PidEnable, ProfileEnable });
            return Reply.Ok(output.ToArray());
        }

        /// <summary>Jumpers (both capacitors fitted), capacitor values in pF, the maximum external HV,
        /// the output voltage range, bipolar output.</summary>
        protected override Reply ValueData()
        {
            List<byte> value = new List<byte> { 0x30 };
            value.AddRange(BitConverter.GetBytes((ushort)10));
            value.AddRange(BitConverter.GetBytes((ushort)100));
            value.AddRange(BitConverter.GetBytes(MaxExternalHV));
            value.AddRange(BitConverter.GetBytes(OutputRange));
            value.Add(1);
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData() { return Reply.Ok(BitConverter.GetBytes(ExternalBiasMax)); }

        /// <summary>Gains per capacitor and channel, then the validity bits.</summary>
        protected override Reply CalibrationData(byte bank)
        {
            List<byte> calibration = new List<byte>();
            foreach (float g in Gain) calibration.AddRange(BitConverter.GetBytes(g));
            calibration.Add(Valid);
            return Reply.Ok(calibration.ToArray());
        }

        protected override void Reset()
        {
            CalibrationSource = 0;
            ExternalBias = 0;
            PidEnable = ProfileEnable = 0;
        }
    }
}
