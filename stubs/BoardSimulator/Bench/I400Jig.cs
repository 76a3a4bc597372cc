// Bench stand-in (testers' jig): the I400 tester's M400 jig. Digital 12 and 13 select one of the
// test currents (0.1 mA, 100 nA, 6.682 nA, none), digital 4 and 5 the I400 input it goes to and
// digital 6 connects it; digital 12 also switches the temperature sensor stand-in (25 C high,
// 50 C low). Analog output 1 drives the I400's monitor input; analog inputs 2 and 3 read the
// external and signal biases through 1:100 dividers.
using System;

namespace BoardSimulator
{
    public partial class Bench
    {
        public static readonly double[] I400TestCurrents = { 1e-4, 1e-7, 6.682e-9, 0 };

        private void WireI400(I400 i400)
        {
            if (M400 == null) return;
            int select = (M400.DigitalOut[12] ? 1 : 0) | (M400.DigitalOut[13] ? 2 : 0);
            int channel = (M400.DigitalOut[4] ? 1 : 0) | (M400.DigitalOut[5] ? 2 : 0);
            for (int i = 0; i < 4; i++)
                i400.Input[i] = (float)(M400.DigitalOut[6] && i == channel ? Wire("I400 input " + i, I400TestCurrents[select]) : 0);
            i400.Temperature = (float)Wire("I400 temperature", M400.DigitalOut[12] ? 25 : 50);
            i400.Monitor = (float)Wire("I400 monitor", M400.AnalogOut[1]);
            M400.AnalogIn[2] = (float)Wire("M400 analog 2", i400.ExternalBias / 100.0);
            M400.AnalogIn[3] = (float)Wire("M400 analog 3", i400.SignalBias / 100.0);
        }
    }
}
