// Board simulator (stand-in for the devices): the I404, a four-channel current integrator that
// also reports the beam position from its four (quadrant) currents. Input holds the currents on
// its inputs (bench state a test sets); the calibration source adds its current to the channel it
// names, and the readings are scaled by the gains of the capacitor in use. The position is the
// normalised difference of the right and left (2+3, 1+4) and top and bottom (1+2, 3+4) pairs,
// inverted by the position polarity and zero while the sum is below the position minimum.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("I404", 14)]
    public class I404 : SimBoard
    {
        public readonly float[] Input = new float[4];
        public float CalibrationCurrent = 1e-9f;
        public short MaxExternalHV = 1000;

        public byte Capacitor, CalibrationSource, Polarity, Averaging = 1, Resolution = 16, Monitor = 1, PositionPolarity;
        public float Period = 0.01f, Range = 1e-6f, TriggerDelay;
        public short ExternalBias, ExternalBiasMax = 500;
        public ushort[] ResetTime = { 100, 100 }, SettleTime = { 50, 50 };
        public ushort SetupTime = 20, PositionMinimum;
        public byte[] Sw1Time = { 25, 35 };
        public readonly float[,] Gain = { { 1, 1, 1, 1 }, { 1, 1, 1, 1 } }, SavedGain = { { 1, 1, 1, 1 }, { 1, 1, 1, 1 } };
        public byte Valid, SavedValid;
        /// <summary>The gate input (bench state a test or the jig sets).</summary>
        public bool Gate;

        public I404()
        {
            IoInputLength = 30;
            TriggerSource = 1;
        }

        public float Reading(int channel)
        {
            return (Input[channel] + (CalibrationSource == channel + 1 ? CalibrationCurrent : 0)) * Gain[Capacitor, channel];
        }

        public float[] Position()
        {
            float sum = 0;
            for (int i = 0; i < 4; i++) sum += Reading(i);
            if (sum == 0 || Math.Abs(sum) < PositionMinimum * 1e-12f) return new float[2];
            float sign = PositionPolarity != 0 ? -1 : 1;
            return new[] { sign * (Reading(1) + Reading(2) - Reading(0) - Reading(3)) / sum,
                           sign * (Reading(0) + Reading(1) - Reading(2) - Reading(3)) / sum };
        }

        private byte Digital()
        {
            return (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0) | (Valid == 0x0F ? 0x04 : 0)
                | (ExternalBias != 0 ? 0x08 : 0) | (Gate ? 0x10 : 0));
        }

        /// <summary>Trigger count, status, overrange mask, four currents, X and Y position.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Measuring && TriggerSource == 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            byte overrange = 0;
            for (int i = 0; i < 4; i++)
                if (Math.Abs(Reading(i)) > Range) overrange |= (byte)(1 << i);
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount)) { Digital(), overrange };
            for (int i = 0; i < 4; i++)
                io.AddRange(BitConverter.GetBytes(Reading(i)));
            foreach (float p in Position())
                io.AddRange(BitConverter.GetBytes(p));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // CALIBRATIONCHARGEGAIN: 0 runs the routine (gains back to 1, all valid), 1 clears
                    for (int c = 0; c < 2; c++) for (int i = 0; i < 4; i++) Gain[c, i] = 1;
                    Valid = (byte)(data[0] == 0 ? 0x0F : 0);
                    break;
                case 2: CalibrationSource = data[0]; break;
                case 3: Array.Copy(SavedGain, Gain, 8); Valid = SavedValid; break; // CALIBRATIONRCL
                case 4: Array.Copy(Gain, SavedGain, 8); SavedValid = Valid; return Reply.Ok();
                case 5: Averaging = data[0]; Resolution = data[1]; break;
                case 6:
                    if (data[0] > 1) return Reply.Error(DataOutOfRange);
                    Capacitor = data[0];
                    break;
                case 7: Polarity = data[0]; break;
                case 8: Period = BitConverter.ToSingle(data, 0); break;
                case 9: Range = BitConverter.ToSingle(data, 0); break;
                case 10: // CONFIGUREGATEINTERNALRESET: reset, settle (for the capacitor in use), sw1 front and back
                    ResetTime[Capacitor] = BitConverter.ToUInt16(data, 0);
                    SettleTime[Capacitor] = BitConverter.ToUInt16(data, 2);
                    Sw1Time = new byte[] { data[4], data[5] };
                    break;
                case 11:
                    if (Math.Abs((int)BitConverter.ToInt16(data, 0)) > MaxExternalHV) return Reply.Error(DataOutOfRange);
                    ExternalBiasMax = BitConverter.ToInt16(data, 0);
                    break;
                case 12:
                    if (Math.Abs((int)BitConverter.ToInt16(data, 0)) > Math.Abs((int)ExternalBiasMax)) return Reply.Error(DataOutOfRange);
                    ExternalBias = BitConverter.ToInt16(data, 0);
                    break;
                case 13:
                    if (data[0] < 1 || data[0] > 4) return Reply.Error(DataOutOfRange);
                    Monitor = data[0];
                    break;
                case 15: return Reply.Ok(BitConverter.GetBytes((float)ExternalBias)); // FETCHEXTERNAL
                case 16: return Reply.Ok(new byte[] { Digital(), 0 }); // FETCHDIGITAL
                case 17: PositionMinimum = BitConverter.ToUInt16(data, 0); PositionPolarity = data[2]; break;
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        /// <summary>The 44-byte output; the reset time read back is the one set.</summary>
        protected override Reply OutputData()
        {
            List<byte> output = new List<byte> { Capacitor, CalibrationSource };
            foreach (float f in new[] { Period, Range, TriggerDelay }) output.AddRange(BitConverter.GetBytes(f));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            output.AddRange(new byte[] { Polarity, TriggerSource });
            output.AddRange(BitConverter.GetBytes(ExternalBias));
            foreach (ushort t in ResetTime) output.AddRange(BitConverter.GetBytes(t));
            foreach (ushort t in ResetTime) output.AddRange(BitConverter.GetBytes(t));
            foreach (ushort t in SettleTime) output.AddRange(BitConverter.GetBytes(t));
            output.AddRange(BitConverter.GetBytes(SetupTime));
            output.AddRange(Sw1Time);
            output.AddRange(new byte[] { Averaging, Resolution, Monitor });
            output.AddRange(BitConverter.GetBytes(PositionMinimum));
            output.Add(PositionPolarity);
            return Reply.Ok(output.ToArray());
        }

        /// <summary>Jumpers (both capacitors fitted), capacitor values in pF, the maximum external HV.</summary>
        protected override Reply ValueData()
        {
            List<byte> value = new List<byte>(BitConverter.GetBytes((ushort)0x30));
            value.AddRange(BitConverter.GetBytes((ushort)10));
            value.AddRange(BitConverter.GetBytes((ushort)100));
            value.AddRange(BitConverter.GetBytes(MaxExternalHV));
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData() { return Reply.Ok(BitConverter.GetBytes(ExternalBiasMax)); }

        /// <summary>Validity, then gains, offsets, analog gains and analog offsets per capacitor and channel.</summary>
        protected override Reply CalibrationData(byte bank)
        {
            List<byte> calibration = new List<byte> { Valid };
            foreach (float g in Gain) calibration.AddRange(BitConverter.GetBytes(g));
            calibration.AddRange(new byte[16]);
            foreach (float g in Gain) calibration.AddRange(BitConverter.GetBytes(g));
            calibration.AddRange(new byte[16]);
            return Reply.Ok(calibration.ToArray());
        }

        protected override void Reset()
        {
            CalibrationSource = 0;
            ExternalBias = 0;
        }
    }
}
