using System;
using System.Linq;
using System.Windows.Forms;
using BoardSimulator;
using PrivoVan;

namespace Tests.PrivoVan
{
    /// <summary>
    /// One simulated board on an 8-bit loop reached over USB (the FTD2XX stand-in), found by the
    /// hardware diagnostic's loop detection and opened from its tree, as a user does.
    /// </summary>
    internal sealed class Windows1Bench : IDisposable
    {
        public readonly UiThread Ui = new UiThread();
        public readonly Simulator Simulator = new Simulator();
        public readonly SimBoard Simulated;
        public readonly VALBEZASystem System;
        public readonly VALBEZABoard Board;
        public readonly Form Window;

        public Windows1Bench(string type, byte address = 3)
        {
            UdpLoop server = Simulator.AddLoop(0);
            Simulated = server.Loop.AddBoard(type, address);
            Environment.SetEnvironmentVariable("FTD2XX_SIMULATOR", "127.0.0.1:" + server.Port);
            System = Ui.Run(() => new VALBEZASystem());
            Ui.Run(() =>
            {
                DetectingLoops detect = new DetectingLoops(System, null);
                detect.AddCommPorts("USB SIM0");
                detect.CheckCommPorts("USB SIM0");
                detect.DetectAllLoops();
                detect.ConfigureSystemLoops();
            });
            Board = System.Loops.Single().VALBEZABoardCollection[0];
            Ui.Run(() => Board.ShowUI(true));
            Window = Board.UI;
            UiThread.Until(() => Board.Connected && Board.ValidVersion, 5000, type + " connected");
        }

        public T Field<T>(string name)
        {
            return UiThread.Field<T>(Window, name);
        }

        /// <summary>Calls the window's handler for a control's event on the window thread.</summary>
        public void Handle(string handler, object sender, EventArgs e = null)
        {
            Ui.Run(() => UiThread.Call(Window, handler, sender, e ?? EventArgs.Empty));
        }

        public void Dispose()
        {
            Ui.Run(() => System.ClearLoops());
            Simulator.Dispose();
            Ui.Dispose();
        }
    }
}
