// Board simulator (stand-in for the devices): hosts 8-bit loops on UDP ports of 127.0.0.1, the
// way an ETHERNET loop reaches its boards. The FTD2XX stand-in (stubs/native/ftd2xx.c) and a pty
// bridged with socat reach the same ports. Start it in-process (tests, examples) or as a program:
//   mono BoardSimulator.exe system.xml        the loops and boards a system XML names
//   mono BoardSimulator.exe PORT TYPE:ADDRESS...
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace BoardSimulator
{
    public class Simulator : IDisposable
    {
        private readonly List<UdpLoop> servers = new List<UdpLoop>();

        /// <summary>Creates the simulated board registered under this type name.</summary>
        public static SimBoard CreateBoard(string typeName, byte address)
        {
            foreach (Type type in typeof(SimBoard).Assembly.GetTypes())
            {
                SimulatedBoardAttribute attribute = (SimulatedBoardAttribute)Attribute.GetCustomAttribute(type, typeof(SimulatedBoardAttribute));
                if (attribute != null && attribute.TypeName == typeName)
                {
                    SimBoard board = (SimBoard)Activator.CreateInstance(type);
                    board.TypeName = typeName;
                    board.DeviceType = attribute.DeviceType;
                    board.Address = address;
                    return board;
                }
            }
            throw new ArgumentException("No simulated board of type " + typeName);
        }

        /// <summary>Serves a new loop on this UDP port of 127.0.0.1 (0: a free one, see Port).</summary>
        public UdpLoop AddLoop(int port)
        {
            UdpLoop server = new UdpLoop(new Loop8Bit(), port);
            servers.Add(server);
            return server;
        }

        /// <summary>
        /// Serves the 8-bit ETHERNET loops of a system XML (loops/loop: type, name, comms: type, ip,
        /// port; boards/board: type, name, address) on their ports.
        /// </summary>
        public void LoadSystem(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            foreach (XmlElement loop in document.SelectNodes("//loop"))
            {
                if (loop["type"].InnerText != "8" || loop["comms"]["type"].InnerText != "ETHERNET")
                    continue;
                UdpLoop server = AddLoop(int.Parse(loop["comms"]["port"].InnerText));
                foreach (XmlElement board in loop["boards"].ChildNodes)
                    server.Loop.AddBoard(board["type"].InnerText, byte.Parse(board["address"].InnerText));
            }
        }

        public void Dispose()
        {
            foreach (UdpLoop server in servers)
                server.Dispose();
        }

        public static void Main(string[] args)
        {
            using (Simulator simulator = new Simulator())
            {
                List<UdpController> controllers = new List<UdpController>();
                if (args.Length == 1)
                    simulator.LoadSystem(args[0]);
                else if (LoopController9Bit.TypeOf(args[0].Split(':')[0]) != 0) // A300/A500 loop controllers
                    controllers = UdpController.FromArguments(args);
                else
                {
                    UdpLoop server = simulator.AddLoop(int.Parse(args[0]));
                    for (int i = 1; i < args.Length; i++)
                        server.Loop.AddBoard(args[i].Split(':')[0], byte.Parse(args[i].Split(':')[1]));
                }
                // Jig boards are wired to the board under test, with the Keithley on GPIB board 0.
                List<SimBoard> boards = new List<SimBoard>();
                simulator.servers.ForEach(server => boards.AddRange(server.Loop.Boards));
                controllers.ForEach(controller => Array.ForEach(controller.Controller.Loops, boards.AddRange));
                Bench bench = boards.Exists(b => b is M10 || b is B10 || b is M400) ? new Bench(boards, Gpib.BoardPort(0)) : null;
                Console.WriteLine("Board simulator running; press Enter to stop.");
                Console.ReadLine();
                if (bench != null) bench.Dispose();
                controllers.ForEach(controller => controller.Dispose());
            }
        }
    }

    /// <summary>One loop on one UDP port: each datagram is handed to the loop and its answer sent back.</summary>
    public class UdpLoop : IDisposable
    {
        public readonly Loop8Bit Loop;
        private readonly UdpClient udp;
        private readonly Thread thread;
        private volatile bool stopped;
        private readonly Dictionary<IPEndPoint, Loop8Bit.Connection> connections = new Dictionary<IPEndPoint, Loop8Bit.Connection>();

        public int Port { get { return ((IPEndPoint)udp.Client.LocalEndPoint).Port; } }

        public UdpLoop(Loop8Bit loop, int port)
        {
            Loop = loop;
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            thread = new Thread(Serve) { IsBackground = true, Name = "BoardSimulator " + port };
            thread.Start();
        }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint host = new IPEndPoint(IPAddress.Any, 0);
                byte[] input;
                try
                {
                    input = udp.Receive(ref host);
                }
                catch (Exception)
                {
                    if (stopped) return;
                    continue; // a host that went away
                }
                Loop8Bit.Connection connection;
                if (!connections.TryGetValue(host, out connection))
                    connections[host] = connection = new Loop8Bit.Connection();
                byte[] output = Loop.Receive(connection, input);
                try
                {
                    if (output.Length > 0)
                        udp.Send(output, output.Length, host);
                }
                catch (Exception)
                {
                    if (stopped) return;
                }
            }
        }

        public void Dispose()
        {
            stopped = true;
            udp.Close();
            thread.Join(1000);
        }
    }
}
