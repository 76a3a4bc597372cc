// Bench stand-in (testers' jig): a Keithley 238 source-measure unit on the GPIB bus. It keeps
// the command strings the testers' driver sends: F<mode>,... configures the source (mode 0
// voltage, 1 current) with B<level>,... and L<compliance>,...; H0X triggers, so the configured
// level becomes the output; N1X / N0X switch the output on and off; J0X resets. The bench reads
// Output as the current (or voltage) it drives into the jig.
using System;
using System.Globalization;

namespace BoardSimulator
{
    public class Keithley238
    {
        public const int SourceVoltage = 0, SourceCurrent = 1;

        public int Mode;
        public double Level, Compliance;
        public double Applied;
        public int AppliedMode;
        public bool Operate;

        /// <summary>What the source drives while operating: the triggered level, else 0.</summary>
        public double Output { get { return Operate ? Applied : 0; } }

        public void Write(string command)
        {
            foreach (string part in command.Split('X'))
            {
                if (part.StartsWith("J"))
                {
                    Operate = false;
                    Mode = SourceVoltage;
                    Level = Applied = Compliance = 0;
                }
                else if (part.StartsWith("H"))
                {
                    Applied = Level;
                    AppliedMode = Mode;
                }
                else if (part.StartsWith("N"))
                    Operate = part == "N1";
                else if (part.StartsWith("F"))
                {
                    Mode = int.Parse(part.Substring(1, part.IndexOf(',') - 1));
                    Level = Field(part, 'B');
                    Compliance = Field(part, 'L');
                }
            }
        }

        private static double Field(string part, char name)
        {
            int start = part.IndexOf(name) + 1;
            int end = part.IndexOf(',', start);
            return double.Parse(part.Substring(start, (end < 0 ? part.Length : end) - start), CultureInfo.InvariantCulture);
        }
    }
}
