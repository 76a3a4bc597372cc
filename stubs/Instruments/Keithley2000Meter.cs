using System;
using System.Globalization;

namespace Instruments
{
    /// <summary>
    /// Stand-in for a Keithley 2000 multimeter measuring current over RS232, in the command and
    /// reply forms that PrivoVan Keithley2000DMM uses (commands end with a carriage return, and so do
    /// replies). Its input carries a DC current and an AC current (rms), set by whoever creates it;
    /// ":read?" answers the one the configured function measures, or the overflow reading when it
    /// exceeds 120 % of a fixed range.
    /// </summary>
    public class Keithley2000Meter : PtyInstrument
    {
        private readonly double dcAmps, acAmps;
        private string line = "";
        private bool ac;
        private bool autoRange = true;
        private double range = 3.0;

        public Keithley2000Meter(double dcAmps, double acAmps)
        {
            this.dcAmps = dcAmps;
            this.acAmps = acAmps;
        }

        protected override void Received(char c)
        {
            if (c != '\r')
            {
                line += c;
                return;
            }
            string command = line.Trim().TrimStart(':').ToLowerInvariant();
            line = "";
            if (command == "conf:curr:dc" || command == "conf:curr:ac")
                ac = command.EndsWith("ac");
            else if (command.StartsWith("curr:rang:auto "))
                autoRange = command.EndsWith("1");
            else if (command.StartsWith("curr:rang "))
            {
                range = double.Parse(command.Substring(10), CultureInfo.InvariantCulture);
                autoRange = false;
            }
            else if (command == "curr:rang:auto?")
                Send((autoRange ? "1" : "0") + "\r");
            else if (command == "curr:rang?")
                Send(range.ToString("0.0000", CultureInfo.InvariantCulture) + "\r");
            else if (command == "read?")
            {
                double amps = ac ? acAmps : dcAmps;
                if (!autoRange && Math.Abs(amps) > 1.2 * range)
                    Send("+9.9E37\r");
                else
                    Send(amps.ToString("+0.00000000E+00;-0.00000000E+00", CultureInfo.InvariantCulture) + "\r");
            }
        }
    }
}
