// Bench stand-in (testers' jig): the I404 tester's M10 and B10 jig. M10 digital 0 to 2 route the
// Keithley's current to one I404 input (110, 010, 100 and 000 for inputs 1 to 4; digital 2 high
// opens the route) and digital 3 drives the gate input; the external bias reads on M10 analog
// input 0 through a 1:100 divider. Each input's pulse output goes to a B10 counter: 100 Hz at no
// current, plus one pulse per 1 fC (33 fC on the large capacitor) integrated in each period,
// as the tester's expected rates give.
using System;

namespace BoardSimulator
{
    public partial class Bench
    {
        private static readonly bool[][] I404Route = { new[] { true, true, false }, new[] { false, true, false }, new[] { true, false, false }, new[] { false, false, false } };
        private readonly double[] i404Counts = new double[4];
        private DateTime i404Counted = DateTime.Now;

        private void WireI404(I404 i404)
        {
            if (M10 != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    bool routed = !M10.DigitalOut[2] && M10.DigitalOut[0] == I404Route[i][0] && M10.DigitalOut[1] == I404Route[i][1];
                    i404.Input[i] = (float)(routed ? Wire("I404 input " + i, SourceCurrent) : 0);
                }
                i404.Gate = Wire("I404 gate", M10.DigitalOut[3]);
                M10.AnalogIn[0] = (float)Wire("I404 bias", i404.ExternalBias / 100.0);
            }
            if (B10 != null)
            {
                DateTime now = DateTime.Now;
                double charge = i404.Capacitor == 0 ? 1e-15 : 33e-15;
                for (int i = 0; i < 4; i++)
                {
                    double rate = 100 + Math.Abs(i404.Input[i]) * i404.Period / charge;
                    i404Counts[i] += Wire("I404 pulses " + i, rate * (now - i404Counted).TotalSeconds);
                    B10.Counters[i] = (uint)i404Counts[i];
                }
                i404Counted = now;
            }
        }
    }
}
