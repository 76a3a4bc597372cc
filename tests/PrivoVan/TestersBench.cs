using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BoardSimulator;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// A tester's bench as the hardware diagnostic runs it in factory mode: a simulated 8-bit loop
    /// holding the board under test and its jig boards, wired together with the Keithley on a GPIB
    /// bus (Bench), the loop added to the main window, and the board's window with its tester.
    /// Reports and CSV files go to a temporary working directory. The testers read
    /// testparameters.ini and ReportTemplates beside the executable, which for a test is the test
    /// host's: the bench puts the shipped ones there while it runs if they are missing.
    /// </summary>
    internal sealed class TesterBench : IDisposable
    {
        public readonly UiThread Ui = new UiThread();
        public readonly Simulator Simulator = new Simulator();
        public readonly UdpLoop Server;
        public readonly Bench Bench;
        public readonly VALBEZALoop Loop;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "testers" + Guid.NewGuid().ToString("N"));
        private readonly string directory = Environment.CurrentDirectory;
        private VALBEZASystem system;
        private readonly string shipped;

        /// <summary>boards: "TYPE:ADDRESS", the board under test first.</summary>
        public TesterBench(params string[] boards)
        {
            PSILib.FactoryMode = true;
            if (!System.IO.File.Exists(Path.Combine(Application.StartupPath, "testparameters.ini")))
            {
                shipped = Application.StartupPath;
                System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testparameters.ini"), Path.Combine(shipped, "testparameters.ini"));
                Directory.CreateDirectory(Path.Combine(shipped, "ReportTemplates"));
                foreach (string template in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplates")))
                    System.IO.File.Copy(template, Path.Combine(shipped, "ReportTemplates", Path.GetFileName(template)), true);
            }
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            Server = Simulator.AddLoop(0);
            foreach (string board in boards)
                Server.Loop.AddBoard(board.Split(':')[0], byte.Parse(board.Split(':')[1]));
            // The boards run a firmware the (process-wide) version table lists; types no test
            // has listed yet are added, as version.xml lists them for the program.
            UiThread.VersionTable(Server.Loop.Boards.Select(board => (int)board.DeviceType).ToArray());
            foreach (SimBoard board in Server.Loop.Boards)
            {
                VersionCompatibility.Compatible valid = VersionCompatibility.GetValidVersions(board.DeviceType)[0];
                board.VersionMajor = byte.Parse(valid.device.Split('.')[0]);
                board.VersionMinor = byte.Parse(valid.device.Split('.')[1]);
                board.FpgaMajor = byte.Parse(valid.fpga.Split('.')[0]);
                board.FpgaMinor = byte.Parse(valid.fpga.Split('.')[1]);
            }
            Bench = new Bench(Server.Loop.Boards, 0);
            Environment.SetEnvironmentVariable("GPIB0_PORT", Bench.Gpib.Port.ToString());
            XmlDocument document = new XmlDocument();
            document.LoadXml("<loop><type>8</type><name>Loop1</name><comms><type>ETHERNET</type><ip>127.0.0.1</ip><port>" + Server.Port
                + "</port></comms><boards></boards></loop>");
            // The loop's boards are found from their device IDs, as loop detection finds them.
            Loop = Ui.Run(() =>
            {
                system = new VALBEZASystem();
                VALBEZALoop8Bit loop = (VALBEZALoop8Bit)VALBEZALoop.CreateLoopFromXML(document.DocumentElement);
                loop.Comms.InitializeHardware();
                loop.Comms.assignChannels();
                loop.Comms.startAcquisition();
                loop.InitializeHardware();
                loop.assignChannels();
                loop.startAcquisition();
                Assert.Equal(boards.Length, loop.GetDeviceIDsBlock());
                loop.stopAcquisition();
                loop.Comms.stopAcquisition();
                loop.shutdownHardware();
                loop.Comms.shutdownHardware();
                system.AddLoop(loop);
                return loop;
            });
            UiThread.Until(() => boards.All(board => Board(board.Split(':')[0]).Connected), 5000, "boards connected");
            // The windows ask for their boards' settings as they connect; the operator starts a
            // test once those requests are through.
            int quiet = 0;
            UiThread.Until(() => (quiet = Loop.ExplicitMessageCount(PSIMessagePriority.MEDIUM) == 0 ? quiet + 1 : 0) >= 5, 5000, "start-up requests through");
        }

        /// <summary>The board of this type, named as detection names it ("F100(1)").</summary>
        public VALBEZABoard Board(string type)
        {
            for (int i = 0; i < Loop.VALBEZABoardCollection.Count; i++)
                if (Loop.VALBEZABoardCollection[i].Name.StartsWith(type + "("))
                    return Loop.VALBEZABoardCollection[i];
            throw new ArgumentException(type);
        }

        /// <summary>The tester on a board's window, with its setup fields filled in.</summary>
        public T Tester<T>(string board, string field) where T : VALBEZABoardTester
        {
            T tester = UiThread.Field<T>(Board(board).UI, field);
            Ui.Run(() =>
            {
                UiThread.Field<TextBox>(tester, "TesterInput").Text = "Tester";
                UiThread.Field<TextBox>(tester, "SerialNumberInput").Text = "SN42";
                UiThread.Field<TextBox>(tester, "TimeInput").Text = "12:00";
            });
            return tester;
        }

        /// <summary>Selects an entry of a window's jig board list, as the operator does.</summary>
        public void Select(string board, string combo, int index)
        {
            Ui.Run(() => UiThread.Field<ComboBox>(Board(board).UI, combo).SelectedIndex = index);
        }

        /// <summary>
        /// Runs one test of a tester as its tab's Run button does (the method and arguments it
        /// calls) and waits for the colour its tab ends with (Lime passed, Red failed) and for the
        /// control buttons to come back.
        /// </summary>
        public Color Run(VALBEZABoardTester tester, int tab, int timeoutMs, string method, params object[] args)
        {
            Func<Color> color = () => UiThread.Field<Color[]>(tester, "TabColors")[tab];
            UiThread.Field<Color[]>(tester, "TabColors")[tab] = SystemColors.Control;
            Ui.Run(() => UiThread.Call(tester, method, args));
            UiThread.Until(() => color() == Color.Lime || color() == Color.Red, timeoutMs, "test " + tab);
            UiThread.Until(() => !UiThread.Field<Button>(tester, "CancelButton").Enabled, 2000, "test thread done");
            return color();
        }

        /// <summary>
        /// Calls the tester's File button; the message boxes it shows are answered as the operator
        /// would.
        /// </summary>
        public bool File(VALBEZABoardTester tester)
        {
            return Ui.Run(() =>
            {
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += delegate
                {
                    Form[] forms = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                    foreach (Form form in forms)
                        if (form.Modal) form.Close();
                };
                answer.Start();
                bool written = (bool)UiThread.Call(tester, "File");
                answer.Dispose();
                return written;
            });
        }

        /// <summary>A CSV file's header line and one data line, column by column.</summary>
        public static System.Collections.Generic.Dictionary<string, string> Row(string header, string data)
        {
            string[] names = header.Split(','), values = data.Split(',');
            Assert.Equal(names.Length, values.Length);
            System.Collections.Generic.Dictionary<string, string> row = new System.Collections.Generic.Dictionary<string, string>();
            for (int i = 0; i < names.Length; i++)
                row[names[i]] = values[i];
            return row;
        }

        /// <summary>The name the testers give a report: board, serial number and date without separators.</summary>
        public string ReportName(VALBEZABoardTester tester, string board)
        {
            return board + "_SN42_" + UiThread.Field<TextBox>(tester, "DateInput").Text.Replace(" ", "").Replace("/", "");
        }

        public void Dispose()
        {
            if (system != null)
                Ui.Run(() => system.ClearLoops());
            Bench.Dispose();
            Simulator.Dispose();
            Ui.Dispose();
            PSILib.FactoryMode = false;
            Environment.CurrentDirectory = directory;
            Directory.Delete(Folder, true);
            if (shipped != null)
            {
                System.IO.File.Delete(Path.Combine(shipped, "testparameters.ini"));
                Directory.Delete(Path.Combine(shipped, "ReportTemplates"), true);
            }
        }
    }
}
