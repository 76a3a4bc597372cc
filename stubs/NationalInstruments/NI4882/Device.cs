// Stand-in for NI-488.2's NationalInstruments.NI4882.Device (GPIB): not served by any registry.
// A GPIB board is reached as a TCP server on this machine (port 48820 + board number, or the
// port in the GPIB<board>_PORT environment variable), as a GPIB-over-Ethernet controller would
// be. Each Write sends one line "<primary address> <command>" and waits for the bus's answer:
// "OK", or the error it names (no listener at that address), which Write throws.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace NationalInstruments.NI4882
{
    public class Device
    {
        private readonly int boardNumber;
        private readonly byte primaryAddress;
        private TcpClient client;
        private StreamReader reader;

        public Device(int boardNumber, byte primaryAddress)
        {
            this.boardNumber = boardNumber;
            this.primaryAddress = primaryAddress;
        }

        private static int BoardPort(int boardNumber)
        {
            string port = Environment.GetEnvironmentVariable("GPIB" + boardNumber + "_PORT");
            return string.IsNullOrEmpty(port) ? 48820 + boardNumber : int.Parse(port);
        }

        public void Write(string data)
        {
            try
            {
                if (client == null)
                {
                    client = new TcpClient("127.0.0.1", BoardPort(boardNumber));
                    reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                }
                byte[] line = Encoding.ASCII.GetBytes(primaryAddress + " " + data + "\n");
                client.GetStream().Write(line, 0, line.Length);
                string answer = reader.ReadLine();
                if (answer != "OK")
                    throw new IOException(answer ?? "GPIB board " + boardNumber + " closed the connection");
            }
            catch (Exception)
            {
                if (client != null)
                    client.Close();
                client = null;
                throw;
            }
        }
    }
}
