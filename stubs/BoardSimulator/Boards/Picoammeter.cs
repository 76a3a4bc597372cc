// Board simulator (stand-in for the devices): what the E1223 and F100 single-channel current
// meters share. Input is the current on the input (bench state a test or a jig sets); the reading
// adds the calibration source, applies the gain and subtracts the zero of the range in use, and
// the board's own offset (RawOffset) stays in the reading until a calibration measures it.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    public abstract class Picoammeter : SimBoard
    {
        private static readonly float[] Resistors = { 1e6f, 1e5f, 1e4f, 1e3f };
        private static readonly float[] Gains = { 10, 5, 2, 1 };
        public const byte Auto = 255;

        public float Input, CalibrationCurrent = 1e-7f;
        public short MaxExternalHV = 1000;

        public float Period = 0.01667f, TriggerDelay;
        public byte RangeIndex = Auto, CalibrationSource;
        public bool RisingEdge = true, Relay;
        public short ExternalBias, ExternalBiasMax = 500;
        public float Gain = 1, SavedGain = 1;
        public readonly float[] Zero = new float[16], SavedZero = new float[16];
        public uint Valid, SavedValid;

        protected Picoammeter()
        {
            IoInputLength = 11;
            TriggerSource = 1; // internal: a sample each period
        }

        /// <summary>Range i: 10 V across feedback resistor i / 4 at amplifier gain i % 4.</summary>
        public static float Range(int index) { return 10f / (Resistors[index / 4] * Gains[index % 4]); }

        public static float RawOffset(int index) { return Range(index) / 1000f; }

        public int RangeInUse
        {
            get
            {
                if (RangeIndex != Auto) return RangeIndex;
                float input = Math.Abs(Measured(0));
                for (int i = 0; i < 16; i++)
                    if (Range(i) >= input) return i;
                return 15;
            }
        }

        private float Measured(int range)
        {
            return (Input + (CalibrationSource == 1 ? CalibrationCurrent : 0)) * Gain + RawOffset(range);
        }

        public virtual float Reading { get { int range = RangeInUse; return Measured(range) - Zero[range]; } }

        protected virtual byte Digital(byte extra)
        {
            return (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0) | ((Valid & 0x10000) != 0 ? 0x04 : 0)
                | (ExternalBias != 0 ? 0x08 : 0) | (Relay ? 0x20 : 0) | extra);
        }

        protected abstract byte DigitalExtra { get; }

        /// <summary>Trigger count, status, range, overrange mask, the current.</summary>
        protected override byte[] IoInput(byte[] output)
        {
            if (Measuring && TriggerSource == 1 && Period > 0)
                TriggerCount = (uint)((DateTime.Now - measureStart).TotalSeconds / Period);
            int range = RangeInUse;
            float reading = Reading;
            List<byte> io = new List<byte>(BitConverter.GetBytes(TriggerCount));
            io.Add(Digital(DigitalExtra));
            io.Add((byte)range);
            io.Add((byte)(Math.Abs(reading) > Range(range) ? 1 : 0));
            io.AddRange(BitConverter.GetBytes(reading));
            return io.ToArray();
        }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: Relay = data[0] != 0; break; // ACTUATERELAY
                case 2: // CALIBRATIONINTERNAL: 0 runs the routine, 1 clears the calibration
                    Gain = 1;
                    for (int i = 0; i < 16; i++) Zero[i] = data[0] == 0 ? RawOffset(i) : 0;
                    Valid = data[0] == 0 ? 0x1FFFFu : 0;
                    break;
                case 3: CalibrationSource = data[0]; break;
                case 4: Gain = SavedGain; Array.Copy(SavedZero, Zero, 16); Valid = SavedValid; break; // CALIBRATIONRCL
                case 5: SavedGain = Gain; Array.Copy(Zero, SavedZero, 16); SavedValid = Valid; return Reply.Ok();
                case 6: RisingEdge = data[0] == 0; break;
                case 7: // CONFIGUREGATEINTERNALPERIOD: float seconds (and sub-samples)
                    {
                        float period = BitConverter.ToSingle(data, 0);
                        if (period < 1e-5f || period > 1f) return Reply.Error(DataOutOfRange);
                        Period = period;
                        break;
                    }
                case 8: // CONFIGUREGATEINTERNALRANGE: index (255 auto), or a float current
                    if (data.Length >= 5)
                    {
                        float amps = Math.Abs(BitConverter.ToSingle(data, 0));
                        int i = 0;
                        while (i < 15 && Range(i) < amps) i++;
                        RangeIndex = (byte)i;
                    }
                    else if (data[0] == Auto || data[0] < 16)
                        RangeIndex = data[0];
                    else
                        return Reply.Error(DataOutOfRange);
                    break;
                case 9: // CONFIGUREHIVOLTAGEEXTERNALMAXVALUE
                    {
                        short max = BitConverter.ToInt16(data, 0);
                        if (Math.Abs((int)max) > MaxExternalHV) return Reply.Error(DataOutOfRange);
                        ExternalBiasMax = max;
                        break;
                    }
                case 10: // CONFIGUREHIVOLTAGEEXTERNALVOLTS
                    {
                        short volts = BitConverter.ToInt16(data, 0);
                        if (Math.Abs((int)volts) > Math.Abs((int)ExternalBiasMax)) return Reply.Error(DataOutOfRange);
                        ExternalBias = volts;
                        break;
                    }
                case 11: return Reply.Ok(BitConverter.GetBytes(Reading)); // FETCHCURRENT
                case 12: return Reply.Ok(new byte[] { Digital(DigitalExtra), 0 }); // FETCHDIGITAL
                case 13: return Reply.Ok(BitConverter.GetBytes((float)ExternalBias)); // FETCHEXTERNAL
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        /// <summary>Period, range, range index, auto, trigger delay, points, polarity, source,
        /// data points, calibration source, external bias: the start of both boards' output.</summary>
        protected List<byte> OutputStart()
        {
            List<byte> output = new List<byte>(BitConverter.GetBytes(Period));
            output.AddRange(BitConverter.GetBytes(Range(RangeInUse)));
            output.Add((byte)RangeInUse);
            output.Add((byte)(RangeIndex == Auto ? 1 : 0));
            output.AddRange(BitConverter.GetBytes(TriggerDelay));
            output.AddRange(BitConverter.GetBytes(TriggerPoints));
            output.AddRange(new byte[] { (byte)(RisingEdge ? 1 : 0), TriggerSource, DataPoints, CalibrationSource });
            output.AddRange(BitConverter.GetBytes(ExternalBias));
            return output;
        }

        /// <summary>Jumpers (external HV fitted), the maximum external HV, the range table.</summary>
        protected override Reply ValueData()
        {
            List<byte> value = new List<byte>(BitConverter.GetBytes((ushort)0x0001));
            value.AddRange(BitConverter.GetBytes(MaxExternalHV));
            for (int i = 0; i < 16; i++) value.AddRange(BitConverter.GetBytes(Range(i)));
            return Reply.Ok(value.ToArray());
        }

        protected override Reply ConfigurationData() { return Reply.Ok(BitConverter.GetBytes(ExternalBiasMax)); }

        /// <summary>Validity (bits 0-15 the zeros, bit 16 the gain), the gain, the zero of each range.</summary>
        protected override Reply CalibrationData(byte bank)
        {
            List<byte> calibration = new List<byte>(BitConverter.GetBytes(Valid));
            calibration.AddRange(BitConverter.GetBytes(Gain));
            foreach (float zero in Zero) calibration.AddRange(BitConverter.GetBytes(zero));
            return Reply.Ok(calibration.ToArray());
        }

        protected override void Reset()
        {
            CalibrationSource = 0;
            ExternalBias = 0;
            Relay = false;
        }
    }
}
