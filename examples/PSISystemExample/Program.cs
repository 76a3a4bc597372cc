// Example: the part of the outside automation host that drives PSISystem. It loads the system
// XML shipped beside it, starts the system, gets the loop and its boards through PSIContainer,
// reads board values (one after a command that sets it), streams a few readings and stops.
// The board simulator (stubs/BoardSimulator) answers for the boards the XML names, on the
// loop's port of 127.0.0.1. Run it under a display: xvfb-run -a mono PSISystemExample.exe
using System;
using System.IO;
using System.Threading;
using BoardSimulator;
using PrivoVan;

namespace PSISystemExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system.xml");
            using (Simulator simulator = new Simulator())
            {
                simulator.LoadSystem(xml);

                PSISystem system = new PSISystem();
                if (!system.LoadXMLSystem(xml) || !system.Start())
                {
                    Console.WriteLine("The system did not load or start.");
                    return 1;
                }
                PSIContainer container = null;
                if (!system.GetLoop("Loop1", ref container))
                {
                    Console.WriteLine("No loop Loop1.");
                    system.Stop();
                    return 1;
                }
                VALBEZALoop8Bit loop = container.GetLoop8Bit();

                bool ok = true;
                foreach (string name in new[] { "Detector A", "Detector B" })
                {
                    PSIContainer boardContainer = null;
                    if (!loop.GetBoard(name, ref boardContainer))
                    {
                        Console.WriteLine("No board " + name + ".");
                        ok = false;
                        continue;
                    }
                    VALBEZA_I400Board board = boardContainer.GetI400();
                    if (!WaitFor(() => board.Connected))
                    {
                        Console.WriteLine(name + " did not connect.");
                        ok = false;
                        continue;
                    }
                    Console.WriteLine(name + " connected: device version " + board.DeviceVersion + ", FPGA " + board.FPGAVersion);

                    float temperature = 0, bias = 0;
                    board.GetTemperatureI400(ref temperature);
                    Console.WriteLine("  temperature " + temperature + " C");

                    short volts = (short)(100 * board.Address);
                    board.SetBias(VALBEZA_I400Board.StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALVOLTS, volts, false, PSIMessagePriority.MEDIUM);
                    board.GetSignalBiasI400(ref bias);
                    Console.WriteLine("  signal bias set to " + volts + " V, read back " + bias + " V");
                    ok &= bias == volts;

                    board.SetTriggerSource(1, false, PSIMessagePriority.MEDIUM);
                    short code = board.InitiateBoard();
                    DataStream stream = board.GetDataStream();
                    WaitFor(() => stream.AvailableData() >= 3);
                    board.AbortBoard();
                    Console.WriteLine("  measuring started (code " + code + "), " + stream.AvailableData() + " readings streamed");
                    ok &= code == 0 && stream.AvailableData() > 0;
                }

                system.Stop();
                Console.WriteLine(ok ? "Done." : "Failed.");
                return ok ? 0 : 1;
            }
        }

        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(10);
            return condition();
        }
    }
}
