using System;
using System.IO;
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
        private readonly string shipped;

        public Windows1Bench(string type, byte address = 3)
        {
            // A board window reads the password from testparameters.ini beside the executable,
            // which for a test is the test host's: the shipped one is put there while the bench
            // runs if it is missing.
            if (!File.Exists(Path.Combine(Application.StartupPath, "testparameters.ini")))
            {
                shipped = Path.Combine(Application.StartupPath, "testparameters.ini");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testparameters.ini"), shipped);
            }
            UdpLoop server = Simulator.AddLoop(0);
            Simulated = server.Loop.AddBoard(type, address);
            RunValidFirmware(Simulated);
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

        /// <summary>
        /// Gives the simulated board a firmware the version table lists, adding its type to the
        /// (process-wide) table when no test has yet, as version.xml does for the program.
        /// </summary>
        private static void RunValidFirmware(SimBoard board)
        {
            UiThread.VersionTable(board.DeviceType);
            VersionCompatibility.Compatible valid = VersionCompatibility.GetValidVersions(board.DeviceType)[0];
            board.VersionMajor = byte.Parse(valid.device.Split('.')[0]);
            board.VersionMinor = byte.Parse(valid.device.Split('.')[1]);
            board.FpgaMajor = byte.Parse(valid.fpga.Split('.')[0]);
            board.FpgaMinor = byte.Parse(valid.fpga.Split('.')[1]);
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

        /// <summary>
        /// Answers the window's file dialog when it next opens with this file, as a user picks
        /// its folder, types its name and presses Save or Open (a window timer runs inside the
        /// dialog's modal loop; a short name keeps Mono's text box from scrolling).
        /// </summary>
        public void AnswerFileDialog(FileDialog fileDialog, string path)
        {
            Ui.Run(() =>
            {
                fileDialog.InitialDirectory = Path.GetDirectoryName(path);
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible && form.GetType().Name == "DialogForm");
                    ComboBox name = dialog == null ? null : Controls(dialog).OfType<ComboBox>().FirstOrDefault(box => !box.Text.Contains("(*.") && box.GetType().Name != "DirComboBox");
                    Button accept = dialog == null ? null : Controls(dialog).OfType<Button>().FirstOrDefault(button => button.Text == "Save" || button.Text == "Open");
                    if (name == null || accept == null)
                        return;
                    timer.Dispose();
                    name.Text = Path.GetFileName(path);
                    accept.PerformClick();
                };
                timer.Start();
            });
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Controls(child))
                    yield return grandchild;
            }
        }

        public void Dispose()
        {
            Ui.Stop(System);
            Simulator.Dispose();
            Ui.Dispose();
            if (shipped != null)
                File.Delete(shipped);
        }
    }
}
