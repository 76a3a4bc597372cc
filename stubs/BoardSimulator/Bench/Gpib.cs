// Bench stand-in (testers' jig): the GPIB bus the NI-488.2 Device stand-in reaches, a TCP server
// on 127.0.0.1 (port 48820 + board number, or GPIB<board>_PORT). Each line "<address> <command>"
// goes to the instrument at that address; the answer is "OK", or "ENOL" when none listens there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BoardSimulator
{
    public class Gpib : IDisposable
    {
        public readonly Dictionary<byte, Action<string>> Instruments = new Dictionary<byte, Action<string>>();
        private readonly TcpListener listener;
        private readonly List<TcpClient> clients = new List<TcpClient>();

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public static int BoardPort(int board)
        {
            string port = Environment.GetEnvironmentVariable("GPIB" + board + "_PORT");
            return string.IsNullOrEmpty(port) ? 48820 + board : int.Parse(port);
        }

        public Gpib(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "GPIB " + port }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // closed by Dispose
                }
                lock (clients) clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                StreamReader reader = new StreamReader(client.GetStream());
                StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\n" };
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int space = line.IndexOf(' ');
                    Action<string> instrument;
                    lock (Instruments)
                        Instruments.TryGetValue(byte.Parse(line.Substring(0, space)), out instrument);
                    if (instrument == null)
                        writer.WriteLine("ENOL no listener at address " + line.Substring(0, space));
                    else
                    {
                        instrument(line.Substring(space + 1));
                        writer.WriteLine("OK");
                    }
                }
            }
            catch (Exception)
            {
                // the host closed the connection
            }
            client.Close();
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients) clients.ForEach(c => c.Close());
        }
    }
}
