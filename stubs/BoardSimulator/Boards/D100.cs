// Board simulator (stand-in for the devices): the D100 pulse-height spectrometer looking at a
// source with one gamma line. While it measures with its gate open, pulses arrive at Rate per
// second; the line lands at bin Offset + LineBin * Gain / 1000 with a width that follows the
// shaping time, over a flat background. The host reads the histogram gathered since its last
// read in 22 blocks of 48 bins (READDATA, its IO request), the counts of its 50 regions of
// interest (GETROI; region r starts at the r-th uploaded boundary and ends at the next, unused
// regions count nothing) and the pulse counters (READCOUNTERS).
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("D100", 3)]
    public class D100 : SimBoard
    {
        public const int Bins = 1024, Blocks = 22, BlockSize = 48;

        public double Rate = 2000, LineBin = 400, BackgroundShare = 0.1;
        public float BoardTemperature = 30f, PmtTemperature = 28f;

        public byte AcquireMode = 1, DerivativeDiscriminator = 10, PeakWidthMinimum = 2, PeakWidthMaximum = 40,
            PileUpTime = 20, PulseDiscriminator = 15, PeakThreshold = 5, ShapingTime = 8;
        public float Bias, BiasMax = 1200, BiasScale = 1, CurrentScale = 1;
        public bool PulseLed, Gate = true;
        public int DecayTime = 4000;
        public ushort Gain = 200, Offset, OffsetAverage = 16, CurrentDenominator = 1, CurrentTime = 100;
        public ushort[] Roi = new ushort[0];

        private readonly double[] pending = new double[Bins];
        private readonly uint[] frame = new uint[Bins];
        private readonly double[] roiPending = new double[50];
        private double pulsesPending;
        private DateTime lastPulse = DateTime.Now, lastCounters = DateTime.Now;

        /// <summary>Adds the pulses since the last call, spread over the line and the background.</summary>
        private void Accumulate()
        {
            DateTime now = DateTime.Now;
            double pulses = Measuring && Gate ? Rate * (now - lastPulse).TotalSeconds : 0;
            lastPulse = now;
            if (pulses <= 0) return;
            pulsesPending += pulses;
            double centre = Offset + LineBin * Gain / 1000.0, sigma = 2 + ShapingTime / 2.0;
            double[] share = new double[Bins];
            double sum = 0;
            for (int i = 0; i < Bins; i++)
            {
                double x = AcquireMode == 3 ? (i - (PeakWidthMinimum + PeakWidthMaximum) / 2.0) * 20 : i - centre;
                share[i] = Math.Exp(-x * x / (2 * sigma * sigma)) + (AcquireMode == 3 ? 0 : BackgroundShare / Bins * sigma * 2.5);
                sum += share[i];
            }
            for (int i = 0; i < Bins; i++)
            {
                double counts = pulses * share[i] / sum;
                pending[i] += counts;
                for (int r = 0; r < Roi.Length; r++)
                    if (i >= Roi[r] && (r + 1 == Roi.Length || i < Roi[r + 1])) roiPending[r] += counts;
            }
        }

        /// <summary>The raw pulse: a step of the line's height decaying with the decay time.</summary>
        private short RawSample(int i, bool derivative)
        {
            if (i < 100) return 0;
            double height = (Offset + LineBin * Gain / 1000.0) / 2, tau = Math.Max(1, DecayTime / 40.0);
            double value = height * Math.Exp(-(i - 100) / tau);
            return (short)(derivative ? (i < 100 + ShapingTime ? height : 0) : value);
        }

        private float AverageCurrent { get { return (float)(Measuring && Gate ? Rate * 1e-9 * CurrentScale : 0); } }

        private byte StatusByte { get { return (byte)((Measuring ? 0x01 : 0) | (Measuring && TriggerSource != 1 ? 0x02 : 0)); } }

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // ACQUIRE: mode
                    if (data[0] < 1 || data[0] > 5) return Reply.Error(DataOutOfRange);
                    AcquireMode = data[0];
                    break;
                case 3: // CLEARSPECTRUM
                    lock (pending) { Array.Clear(pending, 0, Bins); Array.Clear(roiPending, 0, roiPending.Length); pulsesPending = 0; }
                    return Reply.Ok();
                case 4: // CONFIGUREBIAS
                    {
                        float bias = BitConverter.ToSingle(data, 0);
                        if (Math.Abs(bias) > BiasMax) return Reply.Error(DataOutOfRange);
                        Bias = bias;
                        break;
                    }
                case 5: BiasMax = BitConverter.ToSingle(data, 0); break;
                case 6: BiasScale = BitConverter.ToSingle(data, 0); break;
                case 7: DerivativeDiscriminator = data[0]; break; // KDD
                case 8: DecayTime = BitConverter.ToInt32(data, 0); break; // KDT
                case 9: OffsetAverage = BitConverter.ToUInt16(data, 0); break; // KOA
                case 10: Offset = BitConverter.ToUInt16(data, 0); Gain = BitConverter.ToUInt16(data, 2); break; // KOG
                case 11: PulseDiscriminator = data[0]; break; // KPD
                case 12: PileUpTime = data[0]; break; // KPU
                case 13: // KPW: minimum, maximum
                    if (data[0] > data[1]) return Reply.Error(IllegalParameterValue);
                    PeakWidthMinimum = data[0];
                    PeakWidthMaximum = data[1];
                    break;
                case 14: PeakThreshold = data[0]; break; // KPT
                case 15: ShapingTime = data[0]; break; // KST
                case 16: // FETCHTEMPERATURE: board, PMT
                    {
                        List<byte> temperatures = new List<byte>(BitConverter.GetBytes(BoardTemperature));
                        temperatures.AddRange(BitConverter.GetBytes(PmtTemperature));
                        return Reply.Ok(temperatures.ToArray());
                    }
                case 17: Gate = data[0] != 0; break;
                case 18: // GETROI: count, average current, the counts of its 50 regions since the last read
                    lock (pending)
                    {
                        Accumulate();
                        List<byte> roi = new List<byte> { (byte)roiPending.Length };
                        roi.AddRange(BitConverter.GetBytes(AverageCurrent));
                        for (int r = 0; r < roiPending.Length; r++)
                        {
                            uint counts = (uint)roiPending[r];
                            roiPending[r] -= counts;
                            roi.AddRange(BitConverter.GetBytes(counts));
                        }
                        return Reply.Ok(roi.ToArray());
                    }
                case 19: PulseLed = data[0] != 0; break;
                case 20: // READCOUNTERS: valid, close, narrow, wide, timer (0.1 ms), saturated
                    lock (pending)
                    {
                        Accumulate();
                        DateTime now = DateTime.Now;
                        uint timer = (uint)((now - lastCounters).TotalMilliseconds * 10);
                        lastCounters = now;
                        uint pulses = (uint)pulsesPending;
                        pulsesPending -= pulses;
                        List<byte> counters = new List<byte>();
                        foreach (uint count in new uint[] { pulses - pulses / 20, pulses / 50, pulses / 100, pulses / 100, timer, 0 })
                            counters.AddRange(BitConverter.GetBytes(count));
                        return Reply.Ok(counters.ToArray());
                    }
                case 21: // READDATA: block; block 0 takes the histogram gathered since the last frame
                    lock (pending)
                    {
                        byte block = data[0];
                        if (block >= Blocks) return Reply.Error(DataOutOfRange);
                        if (block == 0)
                        {
                            Accumulate();
                            for (int i = 0; i < Bins; i++)
                            {
                                frame[i] = (uint)pending[i];
                                pending[i] -= frame[i];
                            }
                        }
                        List<byte> io = new List<byte> { StatusByte, block };
                        io.AddRange(BitConverter.GetBytes(AverageCurrent));
                        for (int k = block * BlockSize; k < (block + 1) * BlockSize; k++)
                        {
                            if (AcquireMode == 4) // RAW: the pulse and its derivative
                            {
                                io.AddRange(BitConverter.GetBytes(RawSample(k, false)));
                                io.AddRange(BitConverter.GetBytes(RawSample(k, true)));
                            }
                            else
                                io.AddRange(BitConverter.GetBytes(k < Bins ? frame[k] : 0u));
                        }
                        return Reply.Ok(io.ToArray());
                    }
                case 22: // SETROI: count, ascending 16-bit boundaries
                    {
                        if (data[0] > 50 || data.Length != 1 + 2 * data[0]) return Reply.Error(UnexpectedNumberOfParameters);
                        ushort[] roi = new ushort[data[0]];
                        for (int r = 0; r < roi.Length; r++) roi[r] = BitConverter.ToUInt16(data, 1 + 2 * r);
                        lock (pending) { Roi = roi; Array.Clear(roiPending, 0, roiPending.Length); }
                        return Reply.Ok();
                    }
                case 23: CurrentDenominator = BitConverter.ToUInt16(data, 0); break; // KCD
                case 24: CurrentTime = BitConverter.ToUInt16(data, 0); break; // KCT
                case 25: CurrentScale = BitConverter.ToSingle(data, 0); break;
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        protected override Reply OutputData()
        {
            List<byte> output = new List<byte> { AcquireMode };
            output.AddRange(BitConverter.GetBytes(Bias));
            output.Add((byte)(PulseLed ? 1 : 0));
            output.Add((byte)(Gate ? 1 : 0));
            output.AddRange(BitConverter.GetBytes(DecayTime));
            output.Add(DerivativeDiscriminator);
            output.AddRange(BitConverter.GetBytes(Gain));
            output.AddRange(BitConverter.GetBytes(Offset));
            output.AddRange(BitConverter.GetBytes(OffsetAverage));
            output.AddRange(new byte[] { PeakWidthMinimum, PeakWidthMaximum, PileUpTime, PulseDiscriminator, PeakThreshold, ShapingTime });
            output.AddRange(BitConverter.GetBytes(CurrentDenominator));
            output.AddRange(BitConverter.GetBytes(CurrentTime));
            return Reply.Ok(output.ToArray());
        }

        protected override Reply ValueData() { return Reply.Ok(new byte[2]); }

        protected override Reply ConfigurationData()
        {
            List<byte> configuration = new List<byte>(BitConverter.GetBytes(BiasMax));
            configuration.AddRange(BitConverter.GetBytes(BiasScale));
            configuration.AddRange(BitConverter.GetBytes(CurrentScale));
            return Reply.Ok(configuration.ToArray());
        }

        /// <summary>No energy calibration stored: flags, then zero terms and points (100 bytes).</summary>
        protected override Reply CalibrationData(byte bank) { return Reply.Ok(new byte[100]); }

        protected override void Reset()
        {
            Bias = 0;
            PulseLed = false;
        }
    }
}
