/*
 * Tests run the Interpreter against a five-board system written into a temporary directory. Each
 * test builds its controls on the shared window thread, loads the XML through VALBEZASystemLink,
 * puts the controls on a form, binds them with Engine.BindScreenControls and then starts the
 * system. After that, each test waits for values to reach the controls or the links. Every control
 * is created, read or changed inside UiThread.Run because the controls belong to that one thread.
 * Conditions that settle later are polled with UiThread.Until under a timeout. Dispose stops the
 * system, disposes the form on the window thread and deletes the directory, so the window thread
 * is the only thing the tests share.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interpreter;
using NationalInstruments.UI.WindowsForms;
using SolriVia;
using Tests.PrivoVan;
using Xunit;

namespace Tests.Interpreter
{
    /// <summary>
    /// The Interpreter as its host joins it (examples/InterpreterExample): a system loaded through
    /// VALBEZASystemLink, screen controls on a form bound to its channels, the devices of the PrivoVan32
    /// stand-in answering. Each test loads the system afresh and stops it at the end.
    /// </summary>
    /// <summary>One window thread for all the tests.</summary>
    public sealed class InterpreterWindowThread : IDisposable
    {
        /// <summary>
        /// One UiThread for the whole class: xUnit creates this fixture once for the class, hands
        /// it to every test's constructor and disposes it after the last test.
        /// </summary>
        internal readonly UiThread Ui = new UiThread();

        public void Dispose()
        {
            // Ends the window thread; this runs after every test's own Dispose has disposed its
            // form on it.
            Ui.Dispose();
        }
    }

    /// <summary>
    /// Tests in the "DiagnosticMode" collection do not run in parallel with one another.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class InterpreterTests : IDisposable, IClassFixture<InterpreterWindowThread>
    {
        /// <summary>
        /// The Supply channels volts_set and volts carry scaleB='2', so 7.5 typed becomes a ramp
        /// target of 3.75, and volts_set's limit='20' makes 30 a refused command. On Scaled,
        /// exponent and pressure read the same wire, but only pressure has log: writing 1000 puts 3
        /// on the device, and pressure shows 1000 again. In the same way, difference and magnitude
        /// share a wire, with abs only on magnitude. The failure test edits this text by string
        /// replacement, so the fragments it replaces must stay exactly as written.
        /// </summary>
        private const string SystemXml = @"<system><loops><loop><type>A500</type><name>Loop1</name><boards>
  <board><type>M10</type><name>Supply</name><address>1</address><channels>
    <channel name='volts_set' wire='analog_out_1' scaleB='2' limit='20' />
    <channel name='volts' wire='analog_in_1' scaleB='2' />
    <channel name='amps_set' wire='analog_out_2' />
    <channel name='amps' wire='analog_in_2' />
    <channel name='enable' wire='digital_out_1' />
    <channel name='enabled' wire='digital_in_1' />
    <channel name='reset' wire='digital_out_2' />
    <channel name='reconnect' wire='connect' />
  </channels></board>
  <board><type>M10</type><name>Scaled</name><address>2</address><channels>
    <channel name='pressure_set' wire='analog_out_1' log='' />
    <channel name='exponent' wire='analog_in_1' />
    <channel name='pressure' wire='analog_in_1' log='' />
    <channel name='difference_set' wire='analog_out_2' />
    <channel name='difference' wire='analog_in_2' />
    <channel name='magnitude' wire='analog_in_2' abs='' />
  </channels></board>
  <board><type>F100</type><name>Meter</name><address>3</address><channels>
    <channel name='current' wire='analog_in_1' />
  </channels></board>
  <board><type>I200</type><name>Integrator</name><address>4</address></board>
  <board><type>I3200</type><name>Array</name><address>5</address></board>
</boards></loop></loops></system>";

        /// <summary>
        /// Taken from the fixture so every test of the class drives the same window thread.
        /// </summary>
        private readonly UiThread ui;
        /// <summary>
        /// Unique per test instance through a new Guid, so runs never meet each other's files;
        /// created in the constructor and removed in Dispose.
        /// </summary>
        private readonly string directory = Path.Combine(Path.GetTempPath(), "interpreter-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A fresh link for every test, since xUnit builds a new class instance for each test.
        /// </summary>
        private readonly VALBEZASystemLink system = new VALBEZASystemLink();
        /// <summary>
        /// Stays null in tests that never call Load; Dispose checks for that.
        /// </summary>
        private Form form;

        public InterpreterTests(InterpreterWindowThread windowThread)
        {
            ui = windowThread.Ui;
            Directory.CreateDirectory(directory);
        }

        public void Dispose()
        {
            // Stops the system before its bound form goes away; this is called even in tests that
            // never loaded or started it.
            system.StopSystem();
            if (form != null)
                ui.Run(() => form.Dispose());
            // The recursive delete removes every file the test wrote through File.
            Directory.Delete(directory, true);
        }

        /// <summary>
        /// Writes the text into the test's directory, replacing a file of the same name, and
        /// returns the full path the load calls take.
        /// </summary>
        private string File(string name, string text)
        {
            string path = Path.Combine(directory, name);
            // Fully qualified because this method, named File, hides System.IO.File inside the
            // class.
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>Loads the system and binds the controls on a shown form, as the host does.</summary>
        private void Load(params Control[] controls)
        {
            // The load must succeed before binding; a system that cannot be built fails the test
            // here.
            Assert.True(system.LoadSystem(File("system.xml", SystemXml)));
            // The form is built, bound and shown in one call on the window thread, with the
            // controls already on it when BindScreenControls runs.
            ui.Run(() =>
            {
                form = new Form();
                form.Controls.AddRange(controls);
                Engine.BindScreenControls(form);
                form.Show();
            });
        }

        /// <summary>
        /// Builds a control on the window thread and returns it, so it exists there before Load
        /// adds it to the form.
        /// </summary>
        private T Make<T>(Func<T> make)
        {
            return ui.Run(make);
        }

        /// <summary>
        /// Reads the value shown by the field's private NumericEdit named numericEdit1, on the
        /// window thread.
        /// </summary>
        private double Shown(PTCValueField field)
        {
            return ui.Run(() => UiThread.Field<NumericEdit>(field, "numericEdit1").Value);
        }

        [Fact]
        public void LoadsTheSystemStartsAndStopsIt()
        {
            // Before any load, StartSystem and LoadVersionTable return false, even for a valid
            // empty table, and no link is found.
            Assert.False(system.StartSystem());
            Assert.False(system.LoadVersionTable(File("versions.xml", "<versions />")));
            Assert.Null(system.GetHardwareLink("Supply"));

            Load();
            // Each name in the XML, the loop's included, resolves to a link of its type.
            Assert.IsType<A500Link>(system.GetHardwareLink("Loop1"));
            Assert.IsType<M10Link>(system.GetHardwareLink("Supply"));
            Assert.IsType<F100Link>(system.GetHardwareLink("Meter"));
            Assert.IsType<I200Link>(system.GetHardwareLink("Integrator"));
            Assert.IsType<I3200Link>(system.GetHardwareLink("Array"));
            // Lookup is case-sensitive: "supply" finds nothing although "Supply" does.
            Assert.Null(system.GetHardwareLink("supply"));

            // The links are fetched before start and the same objects report connection after
            // start and after stop.
            PTCHardwareLink supply = system.GetHardwareLink("Supply"), loop = system.GetHardwareLink("Loop1");
            Assert.True(system.StartSystem());
            Assert.True(system.GetStarted());
            Assert.True(supply.GetConnectedState() && loop.GetConnectedState());
            Assert.True(system.StopSystem());
            Assert.False(system.GetStarted());
            Assert.False(supply.GetConnectedState());
        }

        [Fact]
        public void ASystemThatCannotBeBuiltLeavesTheLoadedOne()
        {
            Load();
            PTCHardwareLink supply = system.GetHardwareLink("Supply");
            // The board type is changed to F200, then a wire is changed to analog_in_3, then the
            // file is missing. Each load returns false, and the Supply link stays the very same
            // object, so the loaded system is kept.
            Assert.False(system.LoadSystem(File("missing.xml", SystemXml.Replace("<type>F100</type>", "<type>F200</type>"))));
            Assert.False(system.LoadSystem(File("wire.xml", SystemXml.Replace("wire='analog_in_2'", "wire='analog_in_3'"))));
            Assert.False(system.LoadSystem(Path.Combine(directory, "none.xml")));
            Assert.Same(supply, system.GetHardwareLink("Supply"));
        }

        /// <summary>
        /// A board the version table leaves out does not connect: its IO replies fail and its readbacks show
        /// the error code; a connect command to it is refused, so the variable sends back its last value.
        /// </summary>
        [Fact]
        public void ABoardTheVersionTableLeavesOutShowsItsError()
        {
            // Only the Meter's readback is expected to succeed once the table is in; the Supply
            // board's volts readback shows the error, and reconnect is the Supply connect command.
            PTCValueField volts = Make(() => new PTCValueField { Channel_Readback = "volts" });
            PTCByte reconnect = Make(() => new PTCByte { Channel_Command = "reconnect" });
            PTCDouble current = Make(() => new PTCDouble { Channel_Readback = "current" });
            Load(volts, reconnect, current);
            // A table file that does not exist makes LoadVersionTable return false.
            Assert.False(system.LoadVersionTable(Path.Combine(directory, "none.xml")));
            Assert.True(system.LoadVersionTable(File("versions.xml",
                "<versions><diagnostic host='1.0'><board boardType='241'><version><device>1.0</device><fpga>1.0</fpga></version></board>"
                + "<board boardType='6'><version><device>1.0</device><fpga>1.0</fpga></version></board></diagnostic></versions>")));
            // currentIn follows the latest Meter update; refused latches on the first error-free
            // reconnect update, which is the variable sending back its last value.
            bool currentIn = false, refused = false;
            current.DataUpdate += (sender, data) => currentIn = !data.Error;
            reconnect.DataUpdate += (sender, data) => refused |= !data.Error;

            // StartSystem's result is ignored here; what matters is that Supply stays
            // disconnected.
            system.StartSystem();
            Assert.False(system.GetHardwareLink("Supply").GetConnectedState());
            // Both the value -200 and a red background are required on the volts field.
            UiThread.Until(() => Shown(volts) == -200 && ui.Run(() => UiThread.Field<NumericEdit>(volts, "numericEdit1").BackColor) == System.Drawing.Color.Red, 3000, "error -200 shown");
            UiThread.Until(() => currentIn, 3000, "listed F100 read");
            // The first Invoke must be accepted for sending even though the board will refuse it.
            Assert.True(reconnect.Invoke());
            // A reply in the same millisecond as the error of an IO reply is dropped by the
            // variable's update rate: the command goes again (once answered) until one is seen.
            UiThread.Until(() =>
            {
                reconnect.Invoke();
                return refused;
            }, 3000, "connect refused");
        }

        [Fact]
        public void ReadbacksFollowACommandTypedIntoAValueField()
        {
            PTCValueField command = Make(() => new PTCValueField { Channel_Command = "volts_set" });
            PTCValueField readback = Make(() => new PTCValueField { Channel_Readback = "volts" });
            Load(command, readback);
            system.StartSystem();

            // Setting the text of the inner NumericEdit is what sends the command, as typing
            // would.
            ui.Run(() => UiThread.Field<NumericEdit>(command, "numericEdit1").Text = "7.5");
            UiThread.Until(() => Shown(readback) == 7.5, 3000, "readback 7.5 kV");
            M10Link supply = (M10Link)system.GetHardwareLink("Supply");
            // 7.5 divided by scaleB 2 gives 3.75 on the device.
            Assert.Equal(3.75f, supply.GetRampTarget(0));
            // The command field keeps the typed 7.5 after the reply.
            Assert.Equal(7.5, Shown(command));
        }

        /// <summary>
        /// The reply commits a command; a value beyond the channel's limit is refused and the field goes back
        /// to the last value the device took.
        /// </summary>
        [Fact]
        public void ACommandBeyondTheLimitIsRevertedAndTheDeviceKeepsTheLastOne()
        {
            PTCValueField command = Make(() => new PTCValueField { Channel_Command = "volts_set" });
            Load(command);
            system.StartSystem();
            M10Link supply = (M10Link)system.GetHardwareLink("Supply");
            NumericEdit edit = UiThread.Field<NumericEdit>(command, "numericEdit1");

            ui.Run(() => edit.Text = "10");
            // Waits for both the device target 5 (10 over scaleB 2) and no outstanding command, so
            // the 10 is committed before 30 is typed.
            UiThread.Until(() => supply.GetRampTarget(0) == 5 && !UiThread.Field<bool>(command, "CommandOutstanding"), 3000, "10 kV committed");
            // 30 is above the channel's limit of 20.
            ui.Run(() => edit.Text = "30");
            UiThread.Until(() => Shown(command) == 10, 3000, "field back at 10 kV");
            // The device target stays at 5, the last committed value.
            Assert.Equal(5f, supply.GetRampTarget(0));
        }

        [Fact]
        public void DataVariablesSendTheirValues()
        {
            PTCDouble amps = Make(() => new PTCDouble { Channel_Command = "amps_set" });
            PTCBool enable = Make(() => new PTCBool { Channel_Command = "enable" });
            PTCBool enabled = Make(() => new PTCBool { Channel_Readback = "enabled" });
            Load(amps, enable, enabled);
            system.StartSystem();
            M10Link supply = (M10Link)system.GetHardwareLink("Supply");

            bool ampsReplied = false;
            // Reassigned on every output event, so ampsReplied is true only while the amps target
            // (index 1) reads 4.
            supply.OutputEvent += output => ampsReplied = supply.GetRampTarget(1) == 4;

            // Setting Value stores it; Invoke sends it and returns whether it was accepted.
            amps.Value = 4;
            Assert.True(amps.Invoke());
            // The reply's output record puts the board's command variables back to its outputs, enable
            // among them, so enable is set once that reply is in.
            UiThread.Until(() => ampsReplied, 10000, "amps reply");
            enable.Value = true;
            Assert.True(enable.Invoke());
            // The enable command is checked through the enabled readback, not through the output.
            UiThread.Until(() => supply.GetRampTarget(1) == 4 && enabled.Value, 10000, "4 A and enabled");
            // amps still holds 4 after the output records have reset the board's command
            // variables.
            Assert.Equal(4, amps.Value);
        }

        [Fact]
        public void ChannelsScaleLogAndAbs()
        {
            PTCDouble pressureSet = Make(() => new PTCDouble { Channel_Command = "pressure_set" });
            PTCDouble exponent = Make(() => new PTCDouble { Channel_Readback = "exponent" });
            PTCDouble pressure = Make(() => new PTCDouble { Channel_Readback = "pressure" });
            PTCDouble differenceSet = Make(() => new PTCDouble { Channel_Command = "difference_set" });
            PTCDouble difference = Make(() => new PTCDouble { Channel_Readback = "difference" });
            PTCDouble magnitude = Make(() => new PTCDouble { Channel_Readback = "magnitude" });
            Load(pressureSet, exponent, pressure, differenceSet, difference, magnitude);
            system.StartSystem();

            pressureSet.Value = 1000;
            Assert.True(pressureSet.Invoke());
            differenceSet.Value = -3;
            Assert.True(differenceSet.Invoke());
            // The device holds 3 for the logged 1000 and -3 raw for the difference.
            UiThread.Until(() => exponent.Value == 3 && difference.Value == -3, 3000, "device values 3 and -3");
            // pressure must convert back to 1000 within 1e-9, and magnitude shows 3, the absolute
            // value of -3.
            UiThread.Until(() => Math.Abs(pressure.Value - 1000) < 1e-9 && magnitude.Value == 3, 1000, "1000 and 3 in user units");
            // The command variable itself still holds 1000, compared to nine decimal places.
            Assert.Equal(1000, pressureSet.Value, 9);
        }

        [Fact]
        public void PowerSupplyEnablesAndStepsItsCommand()
        {
            // One composite control bound to six Supply channels, with one increment click adding
            // 0.5 to the command.
            PowerSupply_2DigIns supply = Make(() => new PowerSupply_2DigIns
            {
                Channel_Readback1 = "volts", Channel_Readback2 = "amps", Channel_Command1 = "amps_set",
                Channel_Enable = "enable", Channel_Enabled = "enabled", Channel_Reset = "reset", IncrementValue = 0.5,
            });
            Load(supply);
            system.StartSystem();
            M10Link m10 = (M10Link)system.GetHardwareLink("Supply");
            // The inner Switch is reached through two private fields: the VALBEZASwitch, then its
            // switch1.
            Switch enable = UiThread.Field<Switch>(UiThread.Field<VALBEZASwitch>(supply, "EnableSwitch"), "switch1");
            Switch reset = UiThread.Field<Switch>(UiThread.Field<VALBEZASwitch>(supply, "ResetSwitch"), "switch1");

            ui.Run(() => enable.Value = true);
            ui.Run(() => reset.Value = true);
            ui.Run(() => UiThread.Field<Button>(supply, "CommandIncrementButton").PerformClick());
            // Starting from 0, one click sends 0.5, and the readback field VALBEZAValueField2 must
            // show it.
            UiThread.Until(() => Shown(UiThread.Field<PTCValueField>(supply, "VALBEZAValueField2")) == 0.5, 3000, "0.5 mA read back");
            // Digital outputs 0 and 1 are the enable and reset wires, both switched on above.
            bool[] outputs = ((M10Link.M10OutputLink)m10.GetOutput()).GetDigitals();
            Assert.True(outputs[0] && outputs[1]);
            // The enable switch stays on after the output records are in.
            Assert.True(ui.Run(() => enable.Value));
        }

        /// <summary>
        /// The board window follows its link's connection; it shows the SCPI status bits, a timeout and the
        /// configuration it is given (bit 0 of safeOnTimeout is the safe state).
        /// </summary>
        [Fact]
        public void BoardWindowShowsTheLinksConnectionAndItsStatus()
        {
            Load();
            PTCBoardUI window = Make(() => new PTCBoardUI((PTCBoardLink)system.GetHardwareLink("Supply")));
            // Show and Initialize run together on the window thread before the system starts.
            ui.Run(() => { window.Show(); window.Initialize(); });
            // Reads a named private Led of the window on the window thread.
            Func<string, bool> lit = name => ui.Run(() => UiThread.Field<Led>(window, name).Value);

            system.StartSystem();
            UiThread.Until(() => lit("ConnectedLED"), 3000, "connected shown");
            // In 0x05, bits 0 and 2 are set and bit 1 is clear; two lamps must light and pending
            // must stay dark.
            window.UpdateSCPIStatus(0x05);
            Assert.True(lit("StatusConnectedLED") && lit("StatusEAVLED") && !lit("StatusPendingLED"));
            // safeOnTimeout 2 has bit 0 clear, so the safe lamp stays off; the serial bytes show
            // as the text "SN7".
            window.ConfigurationIn(new global::PrivoVan.VALBEZABoard.PSI_CONFIGURE { serialNumber = System.Text.Encoding.ASCII.GetBytes("SN7"), safeOnTimeout = 2, frequency = 50 });
            Assert.False(lit("SafeOnTimeoutLED"));
            Assert.Equal("SN7", ui.Run(() => UiThread.Field<Control>(window, "SerialNumberTextBox").Text));
            system.StopSystem();
            UiThread.Until(() => !lit("ConnectedLED"), 3000, "disconnected shown");
            window.TimeoutError(true);
            Assert.True(lit("TimeoutErrorLED"));
            window.Shutdown();
            // Shutdown is followed by a join of up to two seconds on the window's update thread
            // before the window is disposed.
            UiThread.Field<System.Threading.Thread>(window, "UpdateThread").Join(2000);
            ui.Run(() => window.Dispose());
        }

        [Fact]
        public void F100WindowLaysOutItsPage()
        {
            // The F100 window is built with no link at all; its layout alone is checked.
            F100LinkUI window = Make(() => new F100LinkUI());
            // Show, the checks and Dispose all run inside one call on the window thread.
            ui.Run(() =>
            {
                window.Show();
                Control page = UiThread.Field<Control>(window, "MainTabPage");
                Assert.Equal("F100", window.Text);
                // The Scope must sit on MainTabPage, and that page must be one of
                // PagesTabControl's pages.
                Assert.Same(page, UiThread.Field<Control>(window, "Scope").Parent);
                Assert.Contains(page, UiThread.Field<Control>(window, "PagesTabControl").Controls.Cast<Control>());
                window.Dispose();
            });
        }
    }
}
