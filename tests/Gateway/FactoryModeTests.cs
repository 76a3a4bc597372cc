/*
 * Runs the tester (SCT) and TestManager jobs against the window shared by the "Gateway"
 * collection, using the window's own client. Each test gets a new SCT whose status messages and
 * asynchronous answers are caught by handlers set in the constructor, so the checks wait on what
 * arrives rather than only on what the calls return. Status waits for a fresh status that meets a
 * condition, and Dacs builds the status write that loads DAC values. Tests that start a
 * TestManager shut it down and detach their data handlers in finally blocks, and some put the
 * beamline or calibration source back, because later tests reuse the same window.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GatewayClient;
using Xunit;

namespace Tests.Gateway
{
    /// <summary>
    /// The factory-mode jobs through the classes the window creates in factory mode (SCT, TestManager), with the
    /// window's own client, against the stand-ins.
    /// </summary>
    [Collection("Gateway")]
    public class FactoryModeTests : IDisposable
    {
        private readonly GatewayWindow w;
        private readonly SCT sct = new SCT();
        /// <summary>
        /// Holds the last status from StatusEvent; each message overwrites it, and Status clears it
        /// so that only a later message can meet a wait.
        /// </summary>
        private SCT.SCTStatusRead_m status;
        /// <summary>
        /// Keeps every asynchronous answer in the order it came; nothing is removed, so a check
        /// searches the whole history with Any.
        /// </summary>
        private readonly ConcurrentQueue<SCT.SCTErrorCode> answers = new ConcurrentQueue<SCT.SCTErrorCode>();

        /// <summary>
        /// xUnit builds this class for each test and passes in the collection's shared window; the
        /// handlers are attached before Start, so the first messages are caught too.
        /// </summary>
        public FactoryModeTests(GatewayWindow window)
        {
            w = window;
            w.Idle();
            sct.StatusEvent += (error, code, read) => status = read;
            sct.AsynchResponseEvent += answers.Enqueue;
            sct.Start();
        }

        /// <summary>
        /// Runs after each test and switches status messages off on this test's SCT.
        /// </summary>
        public void Dispose() => sct.EnableStatusMessages(false);

        /// <summary>
        /// Clearing status first means a status already held cannot pass. The wait succeeds only on
        /// a status that arrives after the call and meets the condition within the 3000 given to
        /// WaitFor; otherwise the test fails with "no such status".
        /// </summary>
        private SCT.SCTStatusRead_m Status(Func<SCT.SCTStatusRead_m, bool> condition)
        {
            status = null;
            Assert.True(GatewayWindow.WaitFor(() => status != null && condition(status), 3000), "no such status");
            return status;
        }

        /// <summary>
        /// Dacs(100, 200) gives dacValues 100, 200 and then fourteen zeros, with both strip arrays
        /// all zero; more than 16 values make CopyTo throw, and m10CThreshold is always 9.
        /// </summary>
        private static SCT.SCTStatusWrite_m Dacs(params short[] dacs)
        {
            var write = new SCT.SCTStatusWrite_m { dacValues = new short[16], dacValueStripX = new short[32], dacValueStripY = new short[32], m10CThreshold = 9 };
            dacs.CopyTo(write.dacValues, 0);
            return write;
        }

        [Fact]
        public void TesterStatusFollowsTheSettings()
        {
            Assert.False(sct.SetCalibrationSource((uint)SCT.SCTCalibrationSource.External, true).error);
            Assert.False(sct.SetStatus(Dacs(100, -200, 300, 400, 555), true).error);
            Assert.False(sct.SetLoopback(new SCT.SCTLoopback_m { adcToDacPrimary = 1, adcToStrip = 1, beamWidth = 4, centroidShiftGain = 0 }, true).error);
            Assert.False(sct.SetPower(new SCT.SCTPower_m { sgcu = 1, rcu = 0, fcu = 1 }, false).error);
            Assert.False(sct.SetFiberPassThru(new SCT.SCTFiberPassThru_m { rcu = 1, sgcuSyncToRcuFcu = 1 }, true).error);
            var condition = new SCT.SCTErrorCondition_m { timeSlice = 12, dacChannel = 3, gain = 2, power = new SCT.SCTPower_m(), fiberPassThru = new SCT.SCTFiberPassThru_m() };
            Assert.False(sct.SetErrorCondition(condition, true).error);
            // Waits for a status whose FCU power reads 1, as SetPower asked, and checks every
            // setting against that one status.
            SCT.SCTStatusRead_m read = Status(s => s.power.fcu == 1);
            // With the external source and ADC-to-DAC loopback, the four ADCs read DACs 0 to 3, so
            // 555 in slot 4 shows up only in writeValues.
            Assert.Equal(new short[] { 100, -200, 300, 400 }, read.adcValues);
            Assert.Equal((1u, 0u, 1u), (read.power.sgcu, read.power.rcu, read.power.fcu));
            // fcu was left at its default in the pass-through message, so it reads back as 0.
            Assert.Equal((1u, 1u, 0u), (read.fiberPassThru.rcu, read.fiberPassThru.sgcuSyncToRcuFcu, read.fiberPassThru.fcu));
            Assert.Equal((12u, 3u, 2f), (read.errorCondition.timeSlice, read.errorCondition.dacChannel, read.errorCondition.gain));
            Assert.Equal((555, (ushort)9), (read.writeValues.dacValues[4], read.writeValues.m10CThreshold));
            // The strip loopback centres the beam profile between the middle strips.
            short[] strips = read.writeValues.dacValueStripX;
            // Strips 15 and 16 are the middle pair of the 32. They must be equal and the peak, and
            // strip 0 must be under a tenth of them.
            Assert.True(strips[15] == strips[16] && strips[15] == strips.Max() && strips[0] < strips[15] / 10);

            // The calibration source routes the chosen DAC to every ADC; an unknown DAC is refused.
            Assert.False(sct.SetDacForCalibration(2, true).error);
            Assert.False(sct.SetCalibrationSource((uint)SCT.SCTCalibrationSource.Internal, true).error);
            // DAC 2 holds 300 from Dacs, so all four ADCs read 300; the wait is for a status whose
            // calibrationSource reads 0 after Internal was chosen.
            Assert.Equal(new short[] { 300, 300, 300, 300 }, Status(s => s.calibrationSource == 0).adcValues);
            // The call itself reports no error even for DAC 40. The refusal arrives later as an
            // asynchronous answer with code 1, which is looked for in answers.
            Assert.False(sct.SetDacForCalibration(40, false).error);
            Assert.True(GatewayWindow.WaitFor(() => answers.Any(a => a.error && a.errorCode == 1 && a.description == "DAC channel out of range")));
            // Puts back the External source that this test began with.
            sct.SetCalibrationSource((uint)SCT.SCTCalibrationSource.External, true);
        }

        [Fact]
        public void CalibrationIsReadFromItsFileAndApplied()
        {
            // Read before any edit, so it holds the shipped text that the edit below starts from.
            string shipped = File.ReadAllText(Path.Combine(Application.StartupPath, "SCTCalibration.csv"));
            sct.SetStatus(Dacs(100, 200, 300, 400), true);
            sct.SetLoopback(new SCT.SCTLoopback_m { adcToDacPrimary = 1 }, true);
            sct.SetCalibrationSource((uint)SCT.SCTCalibrationSource.External, true);
            // The edit swaps the first gain row 1,1,1,1 for 2,1,1,0.5, so DACs 100, 200, 300, 400
            // read 100×2, 200, 300, 400×0.5 = 200, 200, 300, 200. Replace needs the shipped line
            // with \n endings; if the line is not found, the text stays unchanged and the wait
            // below fails.
            RulesTests.WithFile("SCTCalibration.csv", shipped.Replace("# AIN gains\n1,1,1,1,", "# AIN gains\n2,1,1,0.5,"), () =>
            {
                Assert.False(sct.SetCalibration(true).error);
                // Waits for both the flag tested by status & 2 and ADC 0 at 200, so a status from
                // before the calibration took effect is not used.
                Assert.Equal(new short[] { 200, 200, 300, 200 }, Status(s => (s.status & 2) != 0 && s.adcValues[0] == 200).adcValues);
            });
            RulesTests.WithFile("SCTCalibration.csv", "# too short\n1,2,3,", () =>
            {
                // A file with only three values is refused through the call's own result, and its
                // description starts with "Calibration file ".
                SCT.SCTErrorCode error = sct.SetCalibration(true);
                Assert.True(error.error);
                Assert.StartsWith("Calibration file ", error.description);
            });
            // Outside WithFile the shipped file is in place again, and calibration succeeds.
            Assert.False(sct.SetCalibration(true).error);
        }

        [Fact]
        public void MapRepeatRunsTheMapCyclingTheBeamlines()
        {
            var manager = new TestManager(w.Client, sct);
            var states = new ConcurrentQueue<TestManager.MapRepeatState>();
            var beamlines = new ConcurrentQueue<int>();
            manager.MapRepeatStateEvent += (state, text) => states.Enqueue(state);
            // Records the beamline of the first entry in each data batch, one entry per map run.
            RpcPBSDRServer.DataHandler record = entries => beamlines.Enqueue(entries[0].beamlineId);
            RpcPBSDRServer.DataEvent += record;
            try
            {
                Assert.True(manager.StartupTestManager());
                // WaitFor calls the start again until one call returns true; the list 2, 5 gives
                // the beamlines, and the check at the end expects them in that order.
                Assert.True(GatewayWindow.WaitFor(() => manager.StartMapRepeat(Maps.Spots((1, 1, 1, 2), (1, -1, 1, 2)), true, new List<int> { 2, 5 }, true)));
                // Waits up to 20000 for three successful maps, which is enough runs to see the
                // beamline list wrap.
                Assert.True(GatewayWindow.WaitFor(() => states.Count(s => s == TestManager.MapRepeatState._MapSuccess) >= 3, 20000));
                Assert.True(manager.StopMapRepeat());
                // The stop is confirmed by a _NotActive state, not by the return value alone.
                Assert.True(GatewayWindow.WaitFor(() => states.Contains(TestManager.MapRepeatState._NotActive)));
            }
            finally
            {
                manager.ShutdownTestManager();
                RpcPBSDRServer.DataEvent -= record;
            }
            Assert.Equal(TestManager.MapRepeatState._Active, states.First());
            Assert.DoesNotContain(TestManager.MapRepeatState._MapError, states);
            // The runs go 2, 5, then 2 again: the list is used in turn and starts over after its
            // end.
            Assert.Equal(new[] { 2, 5, 2 }, beamlines.Take(3));
            w.Idle();
            // The beamline 1 handler, with Beamline1Button as sender, selects beamline 1 again, so
            // later tests do not run on whichever beamline the cycle left.
            w.Click("Beamline1Button_Click", w.Get<Button>("Beamline1Button"));
        }

        [Fact]
        public void MapListPreparesItsMapsInTurn()
        {
            // Two different maps, so the prepared file names tell them apart.
            string first = Maps.Spots((1, 2, 2, 1)), second = Maps.Spots((1, -2, -2, 1));
            var manager = new TestManager(w.Client, sct);
            var prepared = new ConcurrentQueue<string>();
            // Records the file name of every data set the client receives, one for each prepared
            // map.
            RpcClient.DataHandler data = set => prepared.Enqueue(set.fileName);
            w.Client.DataEvent += data;
            try
            {
                Assert.True(manager.StartupTestManager());
                // Once a list would be taken, an empty one is refused.
                Assert.True(GatewayWindow.WaitFor(() => Tests.PrivoVan.UiThread.Field<object>(manager, "testManagerState").ToString() == "_Idle"));
                Assert.False(manager.StartMapList(new List<string>(), false));
                Assert.True(GatewayWindow.WaitFor(() => manager.StartMapList(new List<string> { first, second }, false)));
                Assert.True(GatewayWindow.WaitFor(() => prepared.Count >= 3, 20000));
                Assert.True(manager.StopMapRepeat());
            }
            finally
            {
                manager.ShutdownTestManager();
                w.Client.DataEvent -= data;
            }
            // The order first, second, first shows that the list starts over after its last map.
            Assert.Equal(new[] { first, second, first }, prepared.Take(3));
            w.Idle();
        }

        [Fact]
        public void ErrorResponseTestChecksEachTestAndWritesTheReport()
        {
            // A new folder under the temp path, so that Single below finds only this run's report;
            // it is deleted after reading.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string map = Maps.Spots((1, 1, 1, 2), (1, 3, 1, 2), (2, 3, -1, 2));
            string definition = Path.Combine(folder, "tests.csv");
            // The first row expects the termination cause to be the field it modifies. The second
            // row modifies MAX_BEAM_CURRENT_FB but expects MIN_DOSE_RATE_PRIM, and the checks
            // below require test #2 to fail.
            File.WriteAllLines(definition, new[] {
                "# name,testType,iterations,mapPath,mapField,data,submap,terminationCause",
                "X limit,MapModification,1," + map + ",X_CURRENT_MAX_PRIM_FB,2,1,X_CURRENT_MAX_PRIM_FB",
                "Beam limit,MapModification,1," + map + ",MAX_BEAM_CURRENT_FB,1,2,MIN_DOSE_RATE_PRIM" });
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReportTemplate.html");
            var manager = new TestManager(w.Client, sct);
            var log = new ConcurrentQueue<string>();
            manager.ErrorTestStateEvent += (state, text) => log.Enqueue(state + " " + text);
            // The ini gives the report folder, with a trailing slash, and the HTML template from
            // the output directory, only while the test runs.
            RulesTests.WithFile("sct.ini", "[report]\nreportPath=" + folder + "/\ntemplatePath=" + template + "\n", () =>
            {
                try
                {
                    Assert.True(manager.StartupTestManager());
                    // Tester, site and title; the report shows the site as both System and
                    // Destination.
                    manager.SetReportParameters("Tester", "Site A", "Two limits");
                    Assert.True(GatewayWindow.WaitFor(() => manager.StartErrorTest(definition)));
                    // If the wait times out, the whole log becomes the failure message.
                    Assert.True(GatewayWindow.WaitFor(() => log.Contains("_NotActive Done..."), 30000), string.Join("\n", log));
                }
                finally
                {
                    manager.ShutdownTestManager();
                }
            });
            // Single requires exactly one report, whose name starts with the site and has its
            // space turned into an underscore.
            string report = File.ReadAllText(Directory.GetFiles(folder, "Site_A_*.html").Single());
            Directory.Delete(folder, true);
            // The lines for #1 are narrowed to those that contain "ED", which both PASSED and
            // FAILED contain, to find the outcome line.
            Assert.Contains("Error test #1 PASSED", log.First(l => l.Contains("#1 ")  && l.Contains("ED")));
            Assert.Contains("Error test #2 FAILED", string.Join("\n", log));
            Assert.Contains("Scan terminated at timeslice: 8...", string.Join("\n", log));
            Assert.Contains("<tr><td>X limit</td><td>_MapModification</td><td>" + Path.GetFileName(map) + "</td><td>X_CURRENT_MAX_PRIM_FB</td><td>Passed</td></tr>", report);
            Assert.Contains("<td>Beam limit</td><td>_MapModification</td><td>" + Path.GetFileName(map) + "</td><td>MAX_BEAM_CURRENT_FB</td><td>Failed</td>", report);
            Assert.Contains("<p>Date: " + DateTime.Now.ToShortDateString() + "<br>System: Site A<br>Destination: Site A<br>Tester: Tester</p>", report);
            w.Idle();
        }
    }
}
