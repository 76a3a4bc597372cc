// Bench stand-in (testers' jig): the F100 tester's M10 jig. Digital 0 connects the Keithley's
// current to the F100 input; digital 1, 2 and 3 drive its actuator B, actuator A and gate
// inputs; its relay reads back on digital input 0, and its external bias on analog input 0
// through a 1:500 divider.
namespace BoardSimulator
{
    public partial class Bench
    {
        private void WireF100(F100 f100)
        {
            if (M10 == null) return;
            f100.Input = (float)(M10.DigitalOut[0] ? Wire("F100 input", SourceCurrent) : 0);
            f100.ActuatorB = Wire("F100 actuator B", M10.DigitalOut[1]);
            f100.ActuatorA = Wire("F100 actuator A", M10.DigitalOut[2]);
            f100.Gate = Wire("F100 gate", M10.DigitalOut[3]);
            M10.DigitalIn[0] = Wire("F100 relay", f100.Relay);
            M10.AnalogIn[0] = (float)Wire("F100 bias", f100.ExternalBias / 500.0);
        }
    }
}
