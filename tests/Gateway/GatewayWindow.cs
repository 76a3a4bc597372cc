using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GatewayClient;
using GatewayDiagnostic;
using Xunit;

namespace Tests.Gateway
{
    [CollectionDefinition("Gateway")]
    public class GatewayCollection : ICollectionFixture<GatewayWindow> { }

    /// <summary>
    /// The gateway diagnostic window (normal mode) running its own message loop, as the program starts it, against
    /// the scanning-controller and gateway-service stand-ins. Tests reach its controls and handlers by name.
    /// </summary>
    public sealed class GatewayWindow : IDisposable
    {
        public readonly GatewayDiagnosticGUI Window;
        public readonly RpcClient Client;
        private readonly Thread thread;

        /// <summary>The files the program reads beside its executable, which for a test is the test host.</summary>
        public static readonly string[] Shipped = { "globals.ini", "sc_setup.ini", "sct.ini", "SCTCalibration.csv", "ReportTemplate.html" };

        public GatewayWindow()
        {
            foreach (string file in Shipped)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
            GatewayDiagnosticGUI window = null;
            var created = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                window = new GatewayDiagnosticGUI();
                window.HandleCreated += (s, e) => created.Set();
                Application.Run(window);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(created.Wait(30000), "the window did not open");
            Window = window;
            Client = Get<RpcClient>("client");
            Assert.True(WaitState("IDLE"), "the window did not connect to the scanning controller");
        }

        public T Get<T>(string field) =>
            (T)typeof(GatewayDiagnosticGUI).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);

        public void Set(string field, object value) =>
            typeof(GatewayDiagnosticGUI).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Window, value);

        public T Ui<T>(Func<T> f) => (T)Window.Invoke(f);

        public void Ui(Action a) => Window.Invoke(a);

        /// <summary>Runs one of the window's handlers on its thread, as a click would.</summary>
        public void Click(string handler, object sender = null) => Ui(() =>
        {
            typeof(GatewayDiagnosticGUI).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Window, new[] { sender, EventArgs.Empty });
        });

        public string Text(string control) => Ui(() => Get<Control>(control).Text);

        public static bool WaitFor(Func<bool> condition, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }

        public bool WaitState(string state, int ms = 15000) => WaitFor(() => Text("ScanControllerStatusLabel") == state, ms);

        /// <summary>Prepares a map with the Prepare button (answering its file dialog) and waits until it is prepared.</summary>
        public void Prepare(string map)
        {
            Task<string> dialog = Modal.Answer(map);
            Click("PrepareButton_Click");
            dialog.Wait();
            Assert.True(WaitState("LAYER_PREPARED"), "the map was not prepared: " + Text("ErrorCauseLabel"));
        }

        /// <summary>Prepares and starts a map and waits until its layer record is in and the controller is idle.</summary>
        public DatabaseEntry[] RunLayer(string map)
        {
            Prepare(map);
            Set("dataEntries", null);
            Click("StartButton_Click");
            Assert.True(WaitFor(() => Get<DatabaseEntry[]>("dataEntries") != null) && WaitState("IDLE"), "the layer did not complete");
            return Get<DatabaseEntry[]>("dataEntries");
        }

        /// <summary>Brings the controller back to IDLE, whatever the last test left (a preparation still on its way too).</summary>
        public void Idle()
        {
            Assert.True(WaitFor(() =>
            {
                string state = Text("ScanControllerStatusLabel");
                if (state == "SC_ERROR")
                    Client.ClearErrors();
                else if (state == "LAYER_PREPARED")
                    Client.Cancel();
                if (state != "IDLE")
                    return false;
                Thread.Sleep(300);
                return Text("ScanControllerStatusLabel") == "IDLE";
            }));
        }

        public void Dispose()
        {
            Ui(() => Get<System.Windows.Forms.Timer>("StatusUpdateTimer").Enabled = false);
            Client.StopClient();
            RpcBDSServer.StopServer();
            RpcPBSDRServer.StopServer();
            // Closing the window would end the program: it is disposed, which ends its thread.
            Ui(() => Window.Dispose());
            Assert.True(thread.Join(10000), "the window thread did not end");
        }
    }

    /// <summary>Answers the next modal dialog from another thread.</summary>
    public static class Modal
    {
        /// <summary>
        /// A message box is closed and its text returned; a file dialog gets the path typed in and its Open or
        /// Save button pressed.
        /// </summary>
        public static Task<string> Answer(string path = null) => Task.Run(() =>
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 15000)
            {
                Form form = null;
                try
                {
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible &&
                        (f.GetType().Name == "MessageBoxForm" || f.GetType().Name == "DialogForm"));
                }
                catch (InvalidOperationException)
                {
                }
                if (form != null)
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        form.BeginInvoke((MethodInvoker)form.Close);
                        return text;
                    }
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        Controls(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        Controls(form).OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
                    });
                    return path;
                }
                Thread.Sleep(20);
            }
            return null;
        });

        private static IEnumerable<Control> Controls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
    }

    /// <summary>Map files in MapManager's columns, with every limit set around the readbacks the setpoints give.</summary>
    public static class Maps
    {
        public static string Row(int id, int type, float beam, float x, float y, float ms)
        {
            float rate = beam * 1e-9f, qx = 2, qy = 2;
            var v = new List<float> { id, type, rate * ms / 1000, beam, x, y, qx, qy, ms };
            for (int i = 0; i < 4; i++)
                v.AddRange(new[] { 0, 2 * rate * ms / 1000 });
            for (int i = 0; i < 4; i++)
                v.AddRange(new[] { rate / 2, rate * 1.5f });
            v.AddRange(new[] { beam / 2, beam * 1.5f });
            foreach (float c in new[] { x, y, x * .8f, y * .8f, x, y, x * .8f, y * .8f, qx, qy, qx * .5f, qy * .5f, qx, qy, qx * .5f, qy * .5f })
                v.AddRange(new[] { c - .5f, c + .5f });
            v.AddRange(new[] { x * 150 - 50, x * 150 + 50, y * 150 - 50, y * 150 + 50, 1, 10, 1, 10, 0, 31, 0, 31, 1, 10, 1, 10, 0, 31, 0, 31 });
            return string.Join(",", v.Select(f => f.ToString("R", CultureInfo.InvariantCulture)));
        }

        /// <summary>A spot map: each spot is (beam current V, x A, y A, duration ms), the submaps numbered in order.</summary>
        public static string Spots(params (float beam, float x, float y, float ms)[] spots) =>
            Write(spots.Select((s, i) => Row(i, 1, s.beam, s.x, s.y, s.ms)).ToArray());

        public static string Write(params string[] rows)
        {
            Type columns = typeof(MapManager).GetNestedType("SubmapElements", BindingFlags.NonPublic);
            string header = string.Join(",", Enum.GetValues(columns).Cast<object>().OrderBy(c => (int)c));
            string path = Path.Combine(Path.GetTempPath(), "gateway_" + Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllLines(path, new[] { "# test map", header }.Concat(rows));
            return path;
        }

        /// <summary>Sets one column of one row of a map row string.</summary>
        public static string With(string row, int column, float value)
        {
            string[] fields = row.Split(',');
            fields[column] = value.ToString("R", CultureInfo.InvariantCulture);
            return string.Join(",", fields);
        }
    }
}
