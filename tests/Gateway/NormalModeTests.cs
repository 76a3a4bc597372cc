/*
 * Drives the normal-mode work of the gateway window shared by the "Gateway" collection. Its
 * handlers are called by name through Click, its controls are read by name through Get and Text,
 * and Ui runs reads and writes on the window's thread. Maps are built with Maps and loaded or run
 * through Prepare and RunLayer. The fourth value of a Maps.Spots spot is its length in
 * milliseconds at 250 µs per timeslice, so 5 gives 20 entries and 0.5 gives 2. Message boxes and
 * file dialogs are answered by Modal.Answer, which is started before the click that opens them.
 * Because the window is shared, tests cancel what they prepare, reset the beamline and check
 * boxes, and wait for IDLE.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GatewayClient;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace Tests.Gateway
{
    /// <summary>The normal-mode jobs of the gateway diagnostic window, through its handlers, against the stand-ins.</summary>
    [Collection("Gateway")]
    public class NormalModeTests
    {
        private readonly GatewayWindow w;

        public NormalModeTests(GatewayWindow window)
        {
            // xUnit makes this class for each test; every test starts from the window's Idle.
            w = window;
            w.Idle();
        }

        /// <summary>
        /// Reads a NumericEdit's Value by control name on the window's thread.
        /// </summary>
        private double Value(string edit) => w.Ui(() => w.Get<NumericEdit>(edit).Value);

        /// <summary>
        /// Modal.Answer is started before the click, so the box the handler opens is answered;
        /// Result blocks until the box's text comes back.
        /// </summary>
        private string Message(string handler, object sender = null)
        {
            Task<string> box = Modal.Answer();
            w.Click(handler, sender);
            return box.Result;
        }

        [Fact]
        public void ConnectionShowsTheControllerAndUnitStates()
        {
            // Right after connecting, both units show _Idle, and Prepare is enabled while Start
            // waits for a map.
            Assert.Equal("_Idle", w.Text("SGCUStatusLabel"));
            Assert.Equal("_Idle", w.Text("NECUStatusLabel"));
            Assert.Equal("_IDLE", w.Text("FunctionalStateLabel"));
            Assert.Equal("_OPERATIONAL", w.Text("OPStateLabel"));
            Assert.True(w.Ui(() => w.Get<Led>("ClientStartedLED").Value && !w.Get<Led>("ErrorLED").Value));
            Assert.True(w.Ui(() => w.Get<Button>("PrepareButton").Enabled && !w.Get<Button>("StartButton").Enabled));
        }

        [Fact]
        public void PreparedMapIsPlottedAndCanBeStarted()
        {
            // The XY plot takes each spot's second and third values as X and Y, in map order.
            string map = Maps.Spots((1, -3, -2, 5), (1, 0, 4, 5), (2, 6, 1, 5));
            w.Prepare(map);
            Assert.Equal(new double[] { -3, 0, 6 }, w.Ui(() => w.Get<ScatterPlot>("XYCommandPlot").GetXData()));
            Assert.Equal(new double[] { -2, 4, 1 }, w.Ui(() => w.Get<ScatterPlot>("XYCommandPlot").GetYData()));
            Assert.Equal(map + " --- Timeslice: 250", w.Text("MapLoadedLabel"));
            // Start becomes enabled only after the prepare completes, so the test waits for it
            // rather than reading it once.
            Assert.True(GatewayWindow.WaitFor(() => w.Ui(() => w.Get<Button>("StartButton").Enabled)));
            w.Click("CancelButton_Click");
            // Cancel returns the window to IDLE for the next test.
            Assert.True(w.WaitState("IDLE"));
        }

        [Fact]
        public void StartAndCancelFollowTheLayer()
        {
            w.Prepare(Maps.Spots((1, 2, 2, 3000)));
            // Clearing dataEntries makes the record read after the cancel come from this layer
            // alone.
            w.Set("dataEntries", null);
            w.Click("StartButton_Click");
            Assert.True(w.WaitState("PERFORMING_LAYER"));
            w.Click("CancelButton_Click");
            Assert.True(w.WaitState("IDLE"));
            DatabaseEntry[] record = w.Get<DatabaseEntry[]>("dataEntries");
            // 3000 ms at 250 µs per entry is 12000 entries, and all of them are present even
            // though the layer was cancelled.
            Assert.Equal(12000, record.Length);
            // The first entry with X current -10000 marks where the cancel took effect. Every
            // entry from there on is -10000, and the entry before it still shows the commanded X
            // of 2.
            int stop = Array.FindIndex(record, e => e.xSmpsCurrentPrim == -10000);
            Assert.True(stop > 0 && record.Skip(stop).All(e => e.xSmpsCurrentSec == -10000 && e.doseRateTerx == -10000), "cancelled at " + stop);
            Assert.Equal(2, record[stop - 1].xSmpsCurrentPrim);
        }

        [Fact]
        public void FaultShowsItsCauseUntilErrorsAreCleared()
        {
            // The second row is altered through Maps.With so that the layer faults; the cause
            // shown names X_CURRENT_MAX_PRIM_FB.
            w.Prepare(Maps.Write(Maps.Row(0, 1, 1, 1, 1, 5), Maps.With(Maps.Row(1, 1, 1, 4, 1, 5), 28, 3)));
            w.Click("StartButton_Click");
            Assert.True(w.WaitState("SC_ERROR"));
            Assert.True(GatewayWindow.WaitFor(() => w.Ui(() => w.Get<RichTextBox>("ErrorCauseLabel").Visible)));
            Assert.Contains("SGCU terminated: X_CURRENT_MAX_PRIM_FB exceeded", w.Text("ErrorCauseLabel"));
            Assert.Equal("_Error", w.Text("SGCUStatusLabel"));
            Assert.Equal("_FAILURE", w.Text("OPStateLabel"));
            Assert.True(w.Ui(() => w.Get<Led>("ErrorLED").Value && w.Get<Button>("ClearErrorsButton").Visible));
            w.Click("ClearErrorsButton_Click_1");
            Assert.True(w.WaitState("IDLE"));
            Assert.True(GatewayWindow.WaitFor(() => w.Ui(() => !w.Get<RichTextBox>("ErrorCauseLabel").Visible && !w.Get<Led>("ErrorLED").Value)));
        }

        [Fact]
        public void ReadbacksArePlottedAndLiveUpdatesFillTheReadbackEdits()
        {
            // The counters are read before the layer, so an increase shows that live updates
            // arrived during it.
            double updates = Value("UpdateEdit"), beamSets = Value("BDSUpdateEdit");
            DatabaseEntry[] record = w.RunLayer(Maps.Spots((1, -4, 1, 5), (3, 5, -2, 5)));
            // Two spots of 5 ms give 20 entries each.
            Assert.Equal(40, record.Length);
            double[] x = w.Ui(() => w.Get<ScatterPlot>("XYReadbackPlot").GetXData());
            Assert.Equal(Enumerable.Repeat(-4.0, 20).Concat(Enumerable.Repeat(5.0, 20)), x);
            // Element ids follow spot order, starting at 0.
            Assert.Equal(new uint[] { 0, 1 }, record.Select(e => e.elementId).Distinct());
            // The last live update is the last timeslice's: the second spot.
            Assert.Equal(5, Value("sgcu_xsmps_current_readback_edit"));
            // The Y voltage is Y times 0.8: -2 gives -1.6.
            Assert.Equal(-2 * 0.8, Value("sgcu_ysmps_voltage_readback_edit"), 5);
            // The beam current readback is the spot's first value, 3.
            Assert.Equal(3, Value("sgcu_beam_current_readback_edit"), 5);
            // Positions are 15.5 + 1.5 × coordinate: X 5 gives 23 and Y -2 gives 12.5.
            Assert.Equal(15.5 + 1.5 * 5, Value("fcu_xposition_readback_edit"), 5);
            Assert.Equal(15.5 + 1.5 * -2, Value("necu_yposition_readback_edit"), 5);
            Assert.True(Value("UpdateEdit") > updates && Value("BDSUpdateEdit") > beamSets);
        }

        [Fact]
        public void SaveDataWritesTheLastLayerAsCsv()
        {
            // Spots of 2 ms and 1 ms give 8 + 4 = 12 entries, so the file has a header and 12
            // rows.
            w.RunLayer(Maps.Spots((1, -1, 0, 2), (1, 7, 0, 1)));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // The save dialog gets this temporary path; Wait returns once the dialog has been
            // answered.
            Task<string> dialog = Modal.Answer(file);
            w.Click("SaveDataButton_Click");
            dialog.Wait();
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.StartsWith("SUBMAP_NUMBER,X_CURRENT_PRIM(V)", lines[0]);
            Assert.Equal(13, lines.Length);
            // The first row is spot one at X -1, and the last row is spot two at X 7.
            Assert.StartsWith("0,-1,0,", lines[1]);
            Assert.StartsWith("1,7,0,", lines[12]);
            Assert.Contains("SGCU terminated at timeslice: 12", w.Text("ErrorTestLiveLog"));
        }

        [Fact]
        public void OffsetsAreWrittenFromTheLastLayerAndReadBack()
        {
            w.RunLayer(Maps.Spots((1, 2, -3, 5)));
            // Write option 3 writes every offset from the last layer, whose spot had X 2 and Y -3.
            w.Ui(() => w.Get<ComboBox>("WriteOffsetsCombo").SelectedIndex = 3);
            Assert.Equal("All offsets written from the last layer", Message("WriteOffsetsButton_Click"));
            w.Ui(() => w.Get<ComboBox>("ReadOffsetsCombo").SelectedIndex = 2);
            // Read option 2 gives the SGCU and RCU offsets, which are the spot's X 2 and Y -3.
            Assert.Equal("SGCU Offset: 2\nRCU Offset: -3", Message("ReadOffsetsButton_Click"));
            w.Ui(() => w.Get<ComboBox>("ReadOffsetsCombo").SelectedIndex = 0);
            string fcu = Message("ReadOffsetsButton_Click");
            Assert.StartsWith("FCU Offsets", fcu);
            // After writing, FCU offset X[18] is no longer 0; after clearing with write option 7,
            // read option 1 shows it as 0 again.
            Assert.DoesNotContain("X[18]=0\t", fcu);
            w.Ui(() => w.Get<ComboBox>("WriteOffsetsCombo").SelectedIndex = 7);
            Assert.Equal("All offsets cleared", Message("WriteOffsetsButton_Click"));
            w.Ui(() => w.Get<ComboBox>("ReadOffsetsCombo").SelectedIndex = 1);
            Assert.Contains("X[18]=0\tY[18]=0", Message("ReadOffsetsButton_Click"));
        }

        [Fact]
        public void WriteCalibrationFileWritesTheOffsets()
        {
            string message = Message("WriteCalButton_Click");
            Assert.StartsWith("Calibration file written: ", message);
            // The path follows the message prefix, and the written file has 35 lines.
            Assert.Equal(35, File.ReadAllLines(message.Substring("Calibration file written: ".Length)).Length);
        }

        [Fact]
        public void VersionIsShown()
        {
            Assert.Equal("Scanning controller stand-in 1.0, timeslice 250 us", Message("GetVersionButton_Click"));
        }

        [Fact]
        public void LastSpotDataIsSavedForTheLastTwoSpots()
        {
            // Three spots; the last-spot file holds the FCU data of the last two spots, newest
            // first.
            w.RunLayer(Maps.Spots((1, 0, 0, 2), (1, 2, 0, 2), (2, -2, 4, 2)));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Task<string> dialog = Modal.Answer(file);
            w.Click("GetLastSpotButton_Click");
            dialog.Wait();
            string text = File.ReadAllText(file);
            File.Delete(file);
            // Splitting on the FCU header puts the text before the first header in [0], so [1] is
            // element 2 and [2] is element 1.
            string[] fcu = text.Split(new[] { "FCU Last Spot Data: " }, StringSplitOptions.None);
            Assert.Contains("elementId, 2\n", fcu[1]);
            // Element 2's X of -2 gives 15.5 + 1.5 × -2 = 12.5, formatted here with F4 in the
            // current culture to match the file.
            Assert.Contains("xPosition, " + 12.5.ToString("F4") + "\n", fcu[1]);
            Assert.Contains("elementId, 1\n", fcu[2]);
            Assert.Contains("NECU Last Spot Data", text);
        }

        [Fact]
        public void BeamlineButtonsSelectTheBeamlineOfTheNextLayer()
        {
            // One handler serves every beamline button and takes the beamline from the sender, so
            // Beamline4Button selects 4.
            w.Click("Beamline1Button_Click", w.Get<Button>("Beamline4Button"));
            DatabaseEntry[] record = w.RunLayer(Maps.Spots((1, 0, 0, 1)));
            Assert.Equal(4, record[0].beamlineId);
            Assert.True(GatewayWindow.WaitFor(() => w.Text("CurrentRoomSelectedLabel") == "4"));
            // Selects beamline 1 again for later tests.
            w.Click("Beamline1Button_Click", w.Get<Button>("Beamline1Button"));
        }

        [Fact]
        public void ResetFiltersRestartsTheDoseAccumulation()
        {
            string map = Maps.Spots((2, 1, 1, 5));
            // Resets first so the dose starts from zero.
            w.Click("ResetFiltersButton_Click");
            w.RunLayer(map);
            double dose = Value("sgcu_dose_readback_edit");
            // One layer gives 2e-9 × 5e-3 = 1e-11: the spot's first value 2 counts as 2e-9 over
            // its 5 ms.
            Assert.Equal(2e-9 * 5e-3, dose, 14);
            w.RunLayer(map);
            // Without a reset, the second layer adds the same amount, so the dose doubles.
            Assert.Equal(2 * dose, Value("sgcu_dose_readback_edit"), 14);
            w.Click("ResetFiltersButton_Click");
            w.RunLayer(map);
            // After a reset, the RCU dose is again one layer's worth.
            Assert.Equal(dose, Value("rcu_dose_readback_edit"), 14);
        }

        [Fact]
        public void TuningIntegrationTimeSetsTheMonitorsIntegration()
        {
            w.Click("UpdateTuningIntegrationTimeButton_Click");
            w.RunLayer(Maps.Spots((4, 1, 1, 2)));
            // globals.ini's tuningIntegrationTime is 1 ms: the FCU dose is the dose rate over 1 ms.
            Assert.Equal(4e-9 * 1e-3, Value("fcu_xdose_readback_edit"), 15);
        }

        [Fact]
        public void ShutdownTakesTheServerDownUntilItIsRestarted()
        {
            w.Click("ShutdownButton_Click");
            // The state goes to Not Connected first and then back to IDLE once the server is up
            // again.
            Assert.True(w.WaitState("Not Connected"));
            Assert.True(w.WaitState("IDLE"));
        }

        [Fact]
        public void GraphMenuSwitchesBetweenTimeAndXYPlots()
        {
            w.Prepare(Maps.Spots((1, 3, 0, 1), (1, -2, 0, 0.5f)));
            // One handler serves the graph menu, and the sender item chooses the plot; here it is
            // X current command over time.
            w.Click("DataGraphMenuItem_Click", w.Get<ToolStripMenuItem>("xSMPSCurrentCMDToolStripItem"));
            ScatterPlot xCommand = w.Get<ScatterPlot>("XCurrentCommandPlot");
            Assert.True(w.Ui(() => xCommand.Visible && !w.Get<ScatterPlot>("XYCommandPlot").Visible && !w.Get<ScatterPlot>("YCurrentCommandPlot").Visible));
            // Spots of 1 ms and 0.5 ms give 4 and 2 samples, X 3 and then -2, at times 0 to 1250
            // in steps of 250.
            Assert.Equal(new double[] { 3, 3, 3, 3, -2, -2 }, w.Ui(() => xCommand.GetYData()));
            Assert.Equal(new double[] { 0, 250, 500, 750, 1000, 1250 }, w.Ui(() => xCommand.GetXData()));
            w.Click("DataGraphMenuItem_Click", w.Get<ToolStripMenuItem>("xSMPSCurrentVsYSMPSCurrentToolStripMenuItem"));
            // The X-vs-Y item hides the time plot and shows one point per spot.
            Assert.True(w.Ui(() => !xCommand.Visible && w.Get<ScatterPlot>("XYCommandPlot").Visible));
            Assert.Equal(new double[] { 3, -2 }, w.Ui(() => w.Get<ScatterPlot>("XYCommandPlot").GetXData()));
            w.Click("CancelButton_Click");
        }

        [Fact]
        public void MapIsPreparedByFileNameOrFromAnXdrFile()
        {
            string row0 = Maps.Row(0, 1, 1, 6, -6, 1), row1 = Maps.Row(1, 2, 0, 0, 0, 0);
            // With this box unchecked, Prepare passes the map by file name; the finally block
            // checks it again.
            w.Ui(() => w.Get<CheckBox>("XDRPrepareCheck").Checked = false);
            try
            {
                w.Prepare(Maps.Write(row0, row1));
            }
            finally
            {
                w.Ui(() => w.Get<CheckBox>("XDRPrepareCheck").Checked = true);
            }
            Assert.Equal(new double[] { 6, 0 }, w.Ui(() => w.Get<ScatterPlot>("XYCommandPlot").GetXData()));
            w.Click("CancelButton_Click");
            Assert.True(w.WaitState("IDLE"));

            // An XDR layer: the element count, then each element's type and its 77 values, big-endian.
            var bytes = new List<byte>();
            void Put(byte[] b)
            {
                // BitConverter gives host byte order, so reversing yields big-endian only on a
                // little-endian host.
                Array.Reverse(b);
                bytes.AddRange(b);
            }
            // The element count, 2, as an unsigned 4-byte value.
            Put(BitConverter.GetBytes(2u));
            foreach (string row in new[] { row0, row1 })
            {
                // In each CSV row, v[0] is not written, v[1] is the type written as an int, and
                // v[2] to v[78] are the 77 floats.
                float[] v = row.Split(',').Select(f => float.Parse(f, CultureInfo.InvariantCulture)).ToArray();
                Put(BitConverter.GetBytes((int)v[1]));
                for (int k = 2; k < 79; k++)
                    Put(BitConverter.GetBytes(v[k]));
            }
            string xdr = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xdr");
            File.WriteAllBytes(xdr, bytes.ToArray());
            // With this box checked, Prepare reads the path as an XDR file; the finally block
            // unchecks it.
            w.Ui(() => w.Get<CheckBox>("XDRFileCheck").Checked = true);
            try
            {
                w.Prepare(xdr);
            }
            finally
            {
                w.Ui(() => w.Get<CheckBox>("XDRFileCheck").Checked = false);
            }
            // Both ways give the same X data, 6 then 0.
            Assert.Equal(new double[] { 6, 0 }, w.Ui(() => w.Get<ScatterPlot>("XYCommandPlot").GetXData()));
            w.Click("CancelButton_Click");
        }
    }
}
