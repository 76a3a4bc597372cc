// Board simulator (stand-in for the devices): the S100 serial port board with a loopback plug on
// its port, so what the host writes comes back as received data. Line holds the received bytes
// until the host reads them; a test may add bytes to it as if a device had sent them.
using System;
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("S100", 4)]
    public class S100 : SimBoard
    {
        public const double ClockHz = 7372800;
        public const int ReadMax = 64;

        public readonly List<byte> Line = new List<byte>();
        public uint BaudRate = 9600;
        public byte TerminatorRx = 13, TerminatorTx = 13, Parity, Xon;

        protected override Reply BoardSpecific(byte command, byte[] data)
        {
            switch (command)
            {
                case 1: // CONFIGUREBAUDRATE
                    {
                        uint baud = BitConverter.ToUInt32(data, 0);
                        if (baud < 300 || baud > 115200) return Reply.Error(DataOutOfRange);
                        BaudRate = baud;
                        break;
                    }
                case 2: TerminatorRx = data[0]; TerminatorTx = data[1]; break; // CONFIGURETERMINATOR
                case 3: // READ: the bytes received since the last read
                    lock (Line)
                    {
                        byte[] received = Line.GetRange(0, Math.Min(ReadMax, Line.Count)).ToArray();
                        Line.RemoveRange(0, received.Length);
                        return Reply.Ok(received);
                    }
                case 4: // WRITE: length, bytes
                    if (data.Length < 1 || data[0] != data.Length - 1) return Reply.Error(UnexpectedNumberOfParameters);
                    lock (Line) for (int i = 1; i < data.Length; i++) Line.Add(data[i]);
                    return Reply.Ok();
                case 5: // CONFIGUREPARITY: 0 none, 1 odd, 2 even, 3 mark, 4 space
                    if (data[0] > 4) return Reply.Error(DataOutOfRange);
                    Parity = data[0];
                    break;
                case 6: Xon = data[0]; break; // CONFIGUREXON
                default: return Reply.Error(UndefinedHeader);
            }
            SetupChanged = true;
            return Reply.Ok();
        }

        /// <summary>The baud rate set and the error of the rate the clock divider gives, in percent.</summary>
        protected override Reply OutputData()
        {
            double actual = ClockHz / (16 * Math.Max(1, Math.Round(ClockHz / (16.0 * BaudRate))));
            byte[] output = new byte[38];
            BitConverter.GetBytes(BaudRate).CopyTo(output, 0);
            BitConverter.GetBytes((float)((actual - BaudRate) * 100 / BaudRate)).CopyTo(output, 4);
            return Reply.Ok(output);
        }

        protected override Reply ValueData() { return Reply.Ok(new byte[2]); }

        protected override Reply ConfigurationData()
        {
            List<byte> configuration = new List<byte>(BitConverter.GetBytes(BaudRate));
            configuration.AddRange(new byte[] { TerminatorRx, TerminatorTx, Parity, Xon });
            return Reply.Ok(configuration.ToArray());
        }

        protected override Reply CalibrationData(byte bank) { return Reply.Ok(new byte[2]); }

        protected override void Reset()
        {
            lock (Line) Line.Clear();
        }
    }
}
