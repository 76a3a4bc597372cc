// Stand-in for the Measurement Studio analysis and data types the project uses: AnalogWaveform<T> and the
// BasicFunctionGenerator of Analysis.SignalGeneration, and the namespaces that files import.
using System;

namespace NationalInstruments
{
    /// <summary>A series of equally spaced samples.</summary>
    public class AnalogWaveform<T>
    {
        private readonly T[] samples;

        private AnalogWaveform(T[] samples)
        {
            this.samples = samples;
        }

        public static AnalogWaveform<T> FromArray1D(T[] data) => new AnalogWaveform<T>((T[])data.Clone());

        public T[] GetRawData() => (T[])samples.Clone();
    }
}

namespace NationalInstruments.Analysis.SignalGeneration
{
    public enum BasicFunctionGeneratorSignal { Sine, Square, Triangle, Sawtooth }

    /// <summary>Samples one of the basic periodic waves: amplitude * wave(phase) + offset, phase in degrees.</summary>
    public class BasicFunctionGenerator
    {
        public const double DefaultPhase = 0;

        public BasicFunctionGenerator(BasicFunctionGeneratorSignal signalType, double frequency, double amplitude, double phase, double offset, double samplingRate, int numberOfSamples)
        {
            SignalType = signalType;
            Frequency = frequency;
            Amplitude = amplitude;
            Phase = phase;
            Offset = offset;
            SamplingRate = samplingRate;
            NumberOfSamples = numberOfSamples;
        }

        public BasicFunctionGeneratorSignal SignalType { get; set; }
        public double Frequency { get; set; }
        public double Amplitude { get; set; }
        public double Phase { get; set; }
        public double Offset { get; set; }
        public double SamplingRate { get; set; }
        public int NumberOfSamples { get; set; }

        /// <summary>NumberOfSamples samples taken SamplingRate times a second, starting at Phase.</summary>
        public double[] Generate()
        {
            var samples = new double[NumberOfSamples];
            for (int i = 0; i < samples.Length; i++)
            {
                double cycle = Frequency * i / SamplingRate + Phase / 360.0;
                cycle -= System.Math.Floor(cycle);
                samples[i] = Amplitude * Wave(cycle) + Offset;
            }
            return samples;
        }

        /// <summary>The wave at a point 0..1 of its cycle; every wave starts at 0 (square: +1) and rises.</summary>
        private double Wave(double cycle)
        {
            switch (SignalType)
            {
                case BasicFunctionGeneratorSignal.Square:
                    return cycle < 0.5 ? 1 : -1;
                case BasicFunctionGeneratorSignal.Triangle:
                    return cycle < 0.25 ? 4 * cycle : cycle < 0.75 ? 2 - 4 * cycle : 4 * cycle - 4;
                case BasicFunctionGeneratorSignal.Sawtooth:
                    return cycle < 0.5 ? 2 * cycle : 2 * cycle - 2;
                default:
                    return System.Math.Sin(2 * System.Math.PI * cycle);
            }
        }
    }
}

// Namespaces the project's files import but take nothing from: an internal marker makes each one exist.
namespace NationalInstruments.Common { internal static class NamespaceMarker { } }
namespace NationalInstruments.DAQmx { internal static class NamespaceMarker { } }
namespace NationalInstruments.Restricted { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.Conversion { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.Dsp { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.Dsp.Filters { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.Math { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.Monitoring { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.SpectralMeasurements { internal static class NamespaceMarker { } }
namespace NationalInstruments.Analysis.Statistics { internal static class NamespaceMarker { } }
