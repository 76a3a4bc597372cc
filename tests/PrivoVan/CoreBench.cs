using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using BoardSimulator;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// A board simulator loop on a free port and a PSISystem loaded from a system XML that names
    /// it, the way the automation host loads one. Boards are of one type (I400 unless said) at the
    /// given addresses; the XML may name an address the simulator leaves empty.
    /// </summary>
    internal sealed class CoreBench : IDisposable
    {
        public enum Transport { Ethernet, Usb, Rs232 }

        public readonly Simulator Simulator = new Simulator();
        public readonly UdpLoop Server;
        public readonly PSISystem PsiSystem = new PSISystem();
        public readonly VALBEZALoop8Bit Loop;
        private readonly string path = Path.GetTempFileName();
        private readonly Process socat;

        /// <summary>
        /// The loop is reached by UDP, through the FTD2XX stand-in (Usb), or through a
        /// pseudo-terminal that socat joins to the simulator's port (Rs232).
        /// </summary>
        public CoreBench(byte[] simulated, byte[] named, Transport transport = Transport.Ethernet, string type = "I400")
        {
            Server = Simulator.AddLoop(0);
            foreach (byte address in simulated)
                Server.Loop.AddBoard(type, address);
            string comms = "<comms><type>ETHERNET</type><ip>127.0.0.1</ip><port>" + Server.Port + "</port></comms>";
            if (transport == Transport.Usb)
            {
                Environment.SetEnvironmentVariable("FTD2XX_SIMULATOR", "127.0.0.1:" + Server.Port);
                comms = "<comms><type>USB</type><deviceindex>SIM0</deviceindex><latencyms>2</latencyms><baudrate>115200</baudrate></comms>";
            }
            if (transport == Transport.Rs232)
            {
                string pty = path + ".pty";
                socat = Process.Start(new ProcessStartInfo("socat", "PTY,link=" + pty + ",raw,echo=0 UDP:127.0.0.1:" + Server.Port) { UseShellExecute = false });
                Assert.True(WaitFor(() => File.Exists(pty)), "socat made no pseudo-terminal");
                comms = "<comms><type>RS232</type><com>" + pty + "</com><baudrate>115200</baudrate><databits>8</databits><discardnull>false</discardnull><flowcontrol>none</flowcontrol><parity>0</parity></comms>";
            }
            string boards = "";
            foreach (byte address in named)
                boards += "<board><type>" + type + "</type><name>Board " + address + "</name><address>" + address + "</address></board>";
            File.WriteAllText(path, "<system><schema>SystemDefinition.xsd</schema><loops><loop><type>8</type><name>Loop1</name>"
                + comms + "<boards>" + boards + "</boards></loop></loops></system>");
            Assert.True(PsiSystem.LoadXMLSystem(path));
            PSIContainer container = null;
            Assert.True(PsiSystem.GetLoop("Loop1", ref container));
            Loop = container.GetLoop8Bit();
        }

        public VALBEZABoard Board(byte address)
        {
            PSIContainer container = null;
            Assert.True(Loop.GetBoard("Board " + address, ref container));
            return container.GetBoard();
        }

        public VALBEZA_I400Board I400(byte address)
        {
            PSIContainer container = null;
            Assert.True(Loop.GetBoard("Board " + address, ref container));
            return container.GetI400();
        }

        public I400 Simulated(byte address)
        {
            return (I400)Server.Loop.Board(address);
        }

        /// <summary>Starts the system and waits until the named boards have connected.</summary>
        public void Start(params byte[] connecting)
        {
            Assert.True(PsiSystem.Start());
            foreach (byte address in connecting)
                Assert.True(WaitFor(() => Board(address).Connected), "board " + address + " did not connect");
        }

        public static bool WaitFor(Func<bool> condition, int timeoutMs = 5000)
        {
            for (int waited = 0; !condition() && waited < timeoutMs; waited += 10)
                Thread.Sleep(10);
            return condition();
        }

        /// <summary>Runs a call that blocks until its reply arrives, failing instead of hanging.</summary>
        public static T Within<T>(Func<T> call, int timeoutMs = 5000)
        {
            Task<T> task = Task.Run(call);
            Assert.True(task.Wait(timeoutMs), "no reply within " + timeoutMs + " ms");
            return task.Result;
        }

        /// <summary>The first value an event hands over, within the time allowed.</summary>
        public static T Await<T>(TaskCompletionSource<T> received, int timeoutMs = 5000)
        {
            Assert.True(received.Task.Wait(timeoutMs), "no reply within " + timeoutMs + " ms");
            return received.Task.Result;
        }

        public void Dispose()
        {
            // The loop's thread ends after its pass, which may still read the port: it is
            // waited for before the port closes.
            Loop.stopAcquisition();
            UiThread.Join(Loop);
            PsiSystem.Stop();
            if (socat != null)
            {
                socat.Kill();
                socat.WaitForExit();
            }
            Simulator.Dispose();
            File.Delete(path);
        }
    }
}
