// Bench stand-in (testers' jig): the I3200 tester's M10 and B10 jig. The three continuity lines
// read on M10 analog inputs 0 and 1 (5 V when driven; the M10 has no third input), and the
// external bias adds to input 0 through a 1:500 divider. The relay reads on M10 digital input 3;
// M10 digital 2 and 3 drive actuator inputs B and A, digital 1 the optical and digital 0 the BNC
// gate input, of which the I3200 takes the one its trigger connector selects. B10 digital 0 to 4
// address the test mux that routes the Keithley's current to one input, digital 5 opens it.
namespace BoardSimulator
{
    public partial class Bench
    {
        /// <summary>The mux address wired to each I3200 input.</summary>
        public static readonly byte[] I3200MuxAddress = { 20, 21, 22, 23, 19, 18, 17, 16, 28, 29, 30, 31, 27, 26, 25, 24, 4, 5, 6, 7, 3, 2, 1, 0, 12, 13, 14, 15, 11, 10, 9, 8 };

        private void WireI3200(I3200 i3200)
        {
            if (M10 != null)
            {
                for (int i = 0; i < 2; i++)
                    M10.AnalogIn[i] = (float)Wire("I3200 continuity " + (i + 1), i3200.Continuity ? 5 : 0);
                M10.AnalogIn[0] += (float)Wire("I3200 bias", i3200.ExternalBias / 500.0);
                M10.DigitalIn[3] = Wire("I3200 relay", i3200.Relay);
                i3200.ActuatorB = Wire("I3200 actuator B", M10.DigitalOut[2]);
                i3200.ActuatorA = Wire("I3200 actuator A", M10.DigitalOut[3]);
                i3200.Gate = Wire("I3200 gate", i3200.TriggerConnector == 2 ? M10.DigitalOut[1] : M10.DigitalOut[0]);
            }
            if (B10 != null)
            {
                int address = B10.DigitalOutput & 0x1F;
                bool open = (B10.DigitalOutput & 0x20) != 0;
                for (int i = 0; i < 32; i++)
                    i3200.Input[i] = (float)(!open && I3200MuxAddress[i] == address ? Wire("I3200 input " + i, SourceCurrent) : 0);
            }
        }
    }
}
