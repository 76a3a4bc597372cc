using System;
using System.Diagnostics;
using System.Globalization;

namespace Instruments
{
    /// <summary>
    /// Stand-in for a CNMC two-channel electrometer over RS232, in the protocol that 004
    /// CNMC_PWS and its states use: every character of a command is echoed, a backslash cancels
    /// the last one, and the carriage return makes the electrometer answer one character at a
    /// time, each sent after the program has echoed the one before. Commands ("{n}" + name):
    /// ERaa reads 16 characters of the EEPROM text at hex address aa; HNvv sets the high voltage
    /// to vv x 10 V; R6 reads it raw (volts x 100 / HV calibration); M starts a measurement; B1
    /// and B2 read channel A and B: the counts accumulated since M (24-bit), the 50 ms
    /// integrations since the last read of that channel and the shorts (none). The counts grow
    /// with the input currents, set by whoever creates it, through the EEPROM calibration.
    /// </summary>
    public class CnmcElectrometer : PtyInstrument
    {
        public const double FactoryCal = 1e-11, AdclCalA = 1.0, AdclCalB = 2.0, HVCal = 100.0;
        public const double IntegrationMs = 50.0;

        public readonly string Eeprom = ("{0}:CNMC-PWS:Surface monitor stand-in:SN00000042:240101:240102:20240103:"
            + FactoryCal.ToString("R", CultureInfo.InvariantCulture) + ":" + FactoryCal.ToString("R", CultureInfo.InvariantCulture)
            + ":240104:" + AdclCalA + ":" + AdclCalB + ":" + HVCal + ":1200:512:0:0").PadRight(256);

        private readonly double[] countsPerIntegration = new double[2];
        private readonly double[] counts = new double[2];
        private readonly double[] lastReadMs = new double[2];
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private double highVolts;
        private string command = "", reply;
        private int replied;

        public CnmcElectrometer(double ampsA, double ampsB)
        {
            countsPerIntegration[0] = ampsA * IntegrationMs / (FactoryCal * AdclCalA);
            countsPerIntegration[1] = ampsB * IntegrationMs / (FactoryCal * AdclCalB);
        }

        protected override void Received(char c)
        {
            if (reply != null)
            {
                // The program's echo of the last character sent releases the next one.
                if (c == reply[replied] && ++replied < reply.Length)
                    Send(reply[replied].ToString());
                if (replied == reply.Length)
                    reply = null;
            }
            else if (c == '\r')
            {
                reply = Answer(command) + "\r";
                command = "";
                replied = 0;
                Send(reply.Substring(0, 1));
            }
            else
            {
                command = c == '\\' ? command.Substring(0, Math.Max(0, command.Length - 1)) : command + c;
                Send(c.ToString());
            }
        }

        private string Answer(string line)
        {
            string address = line.Substring(0, 3), name = line.Substring(3);
            if (name.StartsWith("ER"))
                return address + "ER" + Eeprom.Substring(Convert.ToInt32(name.Substring(2), 16), 16);
            if (name.StartsWith("HN"))
                highVolts = int.Parse(name.Substring(2)) * 10.0;
            else if (name == "R6")
                return address + name + ((int)Math.Round(highVolts * 100.0 / HVCal)).ToString("X4");
            else if (name == "M")
            {
                counts[0] = counts[1] = 0;
                lastReadMs[0] = lastReadMs[1] = clock.Elapsed.TotalMilliseconds;
            }
            else if (name == "B1" || name == "B2")
            {
                int channel = name[1] - '1';
                int integrations = (int)Math.Min(255, (clock.Elapsed.TotalMilliseconds - lastReadMs[channel]) / IntegrationMs);
                lastReadMs[channel] += integrations * IntegrationMs;
                counts[channel] += integrations * countsPerIntegration[channel];
                return address + "B" + ((int)Math.Round(counts[channel]) & 0xFFFFFF).ToString("X6") + integrations.ToString("X2") + "00";
            }
            return line;
        }
    }
}
