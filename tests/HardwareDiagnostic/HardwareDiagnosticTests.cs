/*
 * Drives the hardware diagnostic's forms on a separate UI thread against a board simulator. The
 * constructor starts a simulated loop with an M400 at address 1, points FTD2XX_SIMULATOR at that
 * loop's port, creates and shows VALBEZASystem, and waits up to 5000 ms for the detection dialog.
 * Each test answers that dialog through Detect, then works the tree, board windows and dialogs by
 * reaching their private fields and handlers through UiThread. It polls simulator state with
 * UiThread.Until. Dispose closes the dialog, stops the system unless it is already disposed, then
 * disposes the simulator and the UI thread, in that order.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BoardSimulator;
using GrayIris.Utilities.UI.Controls;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using Tests.PrivoVan;
using Xunit;

namespace Tests.HardwareDiagnostic
{
    /// <summary>
    /// The hardware diagnostic's main window and dialogs, as its start creates them, against the
    /// board simulator: an 8-bit loop reached over USB (the FTD2XX stand-in) and an A500 loop
    /// controller over UDP.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class HardwareDiagnosticTests : IDisposable
    {
        /// <summary>
        /// Every form and control is created and touched only through ui.Run or ui.Post, because
        /// WinForms controls belong to the thread that created them.
        /// </summary>
        private readonly UiThread ui = new UiThread();
        private readonly Simulator simulator = new Simulator();
        private readonly UdpLoop usbLoop;
        private VALBEZASystem system;

        public HardwareDiagnosticTests()
        {
            UiThread.VersionTable(2, 3);
            usbLoop = simulator.AddLoop(0);
            usbLoop.Loop.AddBoard("M400", 1);
            // Set before the system is constructed, so the variable is already present when
            // detection starts.
            Environment.SetEnvironmentVariable("FTD2XX_SIMULATOR", "127.0.0.1:" + usbLoop.Port);
            system = ui.Run(() => new VALBEZASystem());
            // Show is posted without waiting for it to return. The test then polls for the
            // detection dialog instead.
            ui.Post(() => system.Show());
            // The poll both waits for and stores the first visible DetectingLoops form in
            // detection.
            UiThread.Until(() => (detection = ui.Run(() => Application.OpenForms.OfType<DetectingLoops>().FirstOrDefault(form => form.Visible))) != null,
                5000, "detection dialog shown");
        }

        /// <summary>
        /// Assigned inside the constructor's polling lambda, and used by Detect and Dispose.
        /// </summary>
        private DetectingLoops detection;

        /// <summary>
        /// In the program's detection dialog: checks only the given entries (an IP entry is added
        /// through the dialog's IP field first) and presses Start, or Cancel with no entries.
        /// </summary>
        private void Detect(params string[] entries)
        {
            ui.Run(() =>
            {
                foreach (string entry in entries.Where(entry => entry.StartsWith("IP ")))
                {
                    UiThread.Field<TextBox>(detection, "IPAdd").Text = entry.Substring(3);
                    UiThread.Click(UiThread.Field<Button>(detection, "AddIPButton"));
                }
                CheckedListBox list = UiThread.Field<CheckedListBox>(detection, "CommList");
                for (int i = 0; i < list.Items.Count; i++)
                    list.SetItemChecked(i, entries.Contains((string)list.Items[i]));
                // With no entries, Cancel is pressed, which leaves the system with no loops.
                UiThread.Click(UiThread.Field<Button>(detection, entries.Length > 0 ? "StartButton" : "CancelButton"));
            });
        }

        public void Dispose()
        {
            ui.Run(() => detection.Close());
            // ClosingStopsTheLoops closes the system itself, so Stop is skipped once it is
            // disposed.
            if (!ui.Run(() => system.IsDisposed))
                ui.Stop(system);
            // The simulator is disposed only after the system has stopped.
            simulator.Dispose();
            ui.Dispose();
        }

        private TreeNode[] Nodes()
        {
            TreeView tree = UiThread.Field<TreeView>(system, "SystemTree");
            // Flatten yields depth-first, parents before children, which is the order the expected
            // arrays are written in.
            return ui.Run(() => Flatten(tree.Nodes).ToArray());
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Flatten(node.Nodes))
                    yield return child;
            }
        }

        private VALBEZABoard OpenFromTree(string name)
        {
            // Single throws unless exactly one node has this text.
            TreeNode node = Nodes().Single(n => n.Text == name);
            // Calls the private double-click handler with a left button and a click count of 2,
            // the path a real double-click takes.
            ui.Run(() => UiThread.Call(system, "SystemTree_NodeMouseDoubleClick", system, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0)));
            return (VALBEZABoard)node.Tag;
        }

        [Fact]
        public void DetectionFindsUsbLoopAndControllerAndFillsTree()
        {
            // The using block closes the controller even when an assertion fails. The D100 is
            // placed at address 4 on its loop 2.
            using (UdpController controller = new UdpController(new LoopController9Bit(LoopController9Bit.TypeA500), 0))
            {
                controller.Controller.AddBoard(2, "D100", 4);
                Detect("USB SIM0", "IP 127.0.0.1:" + controller.Port);
                Assert.False(ui.Run(() => detection.Visible));
                // The expected tree is the system, the USB loop with its M400 at address 1, then
                // the A500 with loop 2 and its D100.
                Assert.Equal(new[] { "System", "USB SIM0", "M400(1)", "A500 127.0.0.1:" + controller.Port, "[Loop 2]", "D100(4)" },
                    Nodes().Select(node => node.Text));
                // Waits up to 5000 ms until the first board of every loop reports connected.
                UiThread.Until(() => system.Loops.All(loop => loop.VALBEZABoardCollection[0].Connected), 5000, "boards connected");
                ui.Stop(system);
            }
        }

        [Fact]
        public void AddsUsbLoopAndBoardByHand()
        {
            // A second M400 at address 2 matches the board added by hand below.
            usbLoop.Loop.AddBoard("M400", 2);
            Detect();
            ui.Run(() =>
            {
                AddNewLoop dialog = UiThread.Field<AddNewLoop>(system, "addNewLoop");
                // Index 1 is the comms choice the test expects to produce a USBPort.
                UiThread.Field<ComboBox>(dialog, "CommsCombo").SelectedIndex = 1;
                UiThread.Field<TextBox>(dialog, "LoopName").Text = "Bench";
                UiThread.Click(UiThread.Field<Button>(dialog, "OKButton"));
            });
            VALBEZALoop loop = system.Loops.Single();
            Assert.Equal("Bench", loop.Name);
            Assert.IsType<USBPort>(loop.Comms);

            ui.Run(() =>
            {
                loop.AddNewBoardUI();
                AddNewBoard dialog = loop.addNewBoardUI;
                UiThread.Field<ComboBox>(dialog, "BoardTypeCombo").SelectedItem = BoardTypes.M400;
                UiThread.Field<TextBox>(dialog, "BoardName").Text = "Motor";
                UiThread.Field<NumericUpDown>(dialog, "BoardAddress").Value = 2;
                UiThread.Click(UiThread.Field<Button>(dialog, "OKButton"));
            });
            Assert.Equal(new[] { "System", "Bench", "Motor" }, Nodes().Select(node => node.Text));
            // The board only connects because the simulator has a board at this address.
            UiThread.Until(() => loop.VALBEZABoardCollection[0].Connected, 5000, "board connected");
        }

        /// <summary>
        /// Checks only the USB loop, opens M400(1) from the tree, and waits until it is connected
        /// and reports a valid version.
        /// </summary>
        private VALBEZABoard DetectUsbBoard()
        {
            Detect("USB SIM0");
            VALBEZABoard board = OpenFromTree("M400(1)");
            UiThread.Until(() => board.Connected && board.ValidVersion, 5000, "board connected");
            return board;
        }

        [Fact]
        public void BoardWindowOpensFromTreeAndFollowsItsCommands()
        {
            VALBEZABoard board = DetectUsbBoard();
            Form window = board.UI;
            Assert.True(ui.Run(() => window.Visible && window.MdiParent == system));
            // A nonzero sent-message count shows the window is already talking to the board.
            UiThread.Until(() => UiThread.Field<NumericEdit>(window, "MessagesSentCounter").Value > 0, 3000, "messages counted");
            Assert.True(UiThread.Field<Led>(window, "ConnectedLED").Value);
            Assert.Equal("1.0a", UiThread.Field<Label>(window, "DeviceVersionLabel").Text);

            SimBoard simulated = usbLoop.Loop.Board(1);
            // Changing the input alone is expected to send the new timeout to the simulated board.
            ui.Run(() => UiThread.Field<NumericEdit>(window, "TimeoutSecInput").Value = 7);
            UiThread.Until(() => simulated.TimeoutSec == 7, 3000, "timeout sent");
            ui.Run(() => UiThread.Click(UiThread.Field<Button>(window, "SafeOnTimeoutButton")));
            // The wait needs both the simulator's flag and the LED read back from the board.
            UiThread.Until(() => simulated.SafeOnTimeout != 0 && UiThread.Field<Led>(window, "SafeOnTimeoutLED").Value, 3000, "safe-on-timeout read back");
        }

        [Fact]
        public void SetupTabOpensOnceTheBoardHasConnected()
        {
            YaTabControl pages = UiThread.Field<YaTabControl>(DetectUsbBoard().UI, "PagesTabControl");
            ui.Run(() =>
            {
                // The Setup page is found by its text, so its position among the tabs does not
                // matter.
                int setup = pages.Controls.OfType<YaTabPage>().ToList().FindIndex(page => page.Text == "Setup");
                System.Drawing.Rectangle tab = ((System.Collections.Generic.List<System.Drawing.Rectangle>)UiThread.Call(pages, "TabBounds"))[setup];
                // A mouse-down 4 px inside the tab's corner, taken from the private TabBounds,
                // goes through the control's own hit test.
                UiThread.Call(pages, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tab.X + 4, tab.Y + 4, 0));
            });
            Assert.Equal("Setup", ui.Run(() => pages.SelectedTab.Text));
        }

        [Fact]
        public void UploadsProgramAndWritesAndReadsFpgaRegister()
        {
            VALBEZABoard board = DetectUsbBoard();
            SimBoard simulated = usbLoop.Loop.Board(1);
            Form window = board.UI;
            ui.Run(() =>
            {
                UiThread.Field<NumericEdit>(window, "FpgaAddressWrite").Value = 5;
                UiThread.Field<RadioButton>(window, "Register32").Checked = true;
                UiThread.Field<TextBox>(window, "WriteRegisterValue").Text = "12345678";
                UiThread.Click(UiThread.Field<Button>(window, "WriteRegister"));
            });
            // The write is confirmed on the simulator before the read, so the read cannot race it.
            UiThread.Until(() => simulated.FpgaRegisters.ContainsKey(5), 3000, "register written");
            ui.Run(() =>
            {
                UiThread.Field<NumericEdit>(window, "FpgaAddressRead").Value = 5;
                UiThread.Field<RadioButton>(window, "Register32Read").Checked = true;
                UiThread.Click(UiThread.Field<Button>(window, "ReadRegister"));
            });
            UiThread.Until(() => UiThread.Field<TextBox>(window, "ReadRegisterValue").Text == "12345678", 3000, "register read");

            string hex = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(hex, new[] { "deviceType=2", "version=1.1", ":0410000001020304E2", ":00000001FF" });
                Assert.True(ui.Run(() => board.UploadProgram(hex)));
                // An upload restarts the board. Up to 20 s is allowed for the new minor version,
                // 1, and reconnection on both sides.
                UiThread.Until(() => simulated.VersionMinor == 1 && simulated.Connected && board.Connected, 20000, "program uploaded and board reconnected");
                // The test expects the file's four data bytes at offset 0x1000 of the simulated
                // program.
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, simulated.Program.Skip(0x1000).Take(4));
            }
            finally
            {
                // The temporary file is removed even when the upload fails.
                File.Delete(hex);
            }
        }

        [Fact]
        public void ClosingStopsTheLoops()
        {
            VALBEZABoard board = DetectUsbBoard();
            VALBEZALoop loop = system.Loops.Single();
            Assert.True(loop.IsActive());
            ui.Run(() =>
            {
                system.Close();
            });
            // Closing saves the detection settings beside the program (here the test host).
            File.Delete(Path.Combine(Application.StartupPath, "discover.xml"));
            // Closing is expected to set the static Shutdown flag and leave the loop inactive.
            Assert.True(VALBEZASystem.Shutdown);
            Assert.False(loop.IsActive());
            UiThread.Join(loop);
            // Once the loop is joined, the system is expected to hold no loops.
            Assert.Empty(system.Loops);
            // The board window may be disposed or only hidden; either counts as closed.
            Assert.True(board.UI.IsDisposed || !board.UI.Visible);
        }
    }
}
