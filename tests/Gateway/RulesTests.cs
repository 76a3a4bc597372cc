/*
 * Checks the rules for reading map files, globals and error-test definition files, and the error
 * paths that follow from breaking them, against the one window that every test in the Gateway
 * collection shares. Each test begins with the controller brought back to IDLE. WithFile swaps a
 * file that was copied beside the executable and always restores it. Read sends a preparation
 * straight through the client and returns its outcome as one set, with any failure cause placed in
 * its file name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GatewayClient;
using Xunit;

namespace Tests.Gateway
{
    /// <summary>The map rules, the definition-file rules and the error paths the jobs rest on.</summary>
    [Collection("Gateway")]
    public class RulesTests
    {
        private readonly GatewayWindow w;

        public RulesTests(GatewayWindow window)
        {
            w = window;
            // An earlier test may have left the controller in error or prepared, so the
            // constructor waits for IDLE first.
            w.Idle();
        }

        /// <summary>Runs the action with a file beside the executable replaced, then puts the shipped one back.</summary>
        internal static void WithFile(string name, string content, Action action)
        {
            string path = Path.Combine(Application.StartupPath, name);
            string shipped = File.ReadAllText(path);
            File.WriteAllText(path, content);
            // The shipped text is written back in finally, so a failing assertion never leaves the
            // altered file for the tests that follow.
            try
            {
                action();
            }
            finally
            {
                File.WriteAllText(path, shipped);
            }
        }

        [Fact]
        public void UnreadableGlobalsGiveTheUnreadMarker()
        {
            WithFile("globals.ini", "[ScanningController]\nIP=127.0.0.1\n", () =>
                Assert.Equal(-1, new RpcClient("test").ReadGlobals().timesliceDuration));
        }

        [Fact]
        public void UnknownControllerAddressIsReportedAndNotConnected()
        {
            // The reserved .invalid domain never resolves, so the client names the address it
            // could not find and does not start.
            WithFile("globals.ini", "[ScanningController]\nIP=sc.invalid\nOS=windows\ntuningIntegrationTime=0.001\n", () =>
            {
                var client = new RpcClient("test");
                Assert.Equal("sc.invalid", client.CheckIfSCExists());
                Assert.False(client.StartClient());
            });
        }

        [Fact]
        public void MapValueOutsideTheControllersRangeFaultsThePreparation()
        {
            // The second row sets x to 50, beyond the controller's range, and the expected cause
            // names that row's submap id, 1.
            string map = Maps.Write(Maps.Row(0, 1, 1, 0, 0, 1), Maps.Row(1, 1, 1, 50, 0, 1));
            Task<string> dialog = Modal.Answer(map);
            w.Click("PrepareButton_Click");
            dialog.Wait();
            Assert.True(w.WaitState("SC_ERROR"));
            Assert.True(GatewayWindow.WaitFor(() => w.Text("ErrorCauseLabel").Contains("Map value X_CURRENT_TARGET_SP = 50 of submap 1")));
            Assert.Equal("", w.Text("MapLoadedLabel"));
            // Clearing the error through the window's handler returns the controller to IDLE for
            // the next test.
            w.Click("ClearErrorsButton_Click_1");
            Assert.True(w.WaitState("IDLE"));
        }

        /// <summary>
        /// Both handlers are attached before Prepare so that no event is missed, and they are
        /// detached afterwards so later tests receive nothing from them.
        /// </summary>
        private RpcClient.OutputSet Read(string map)
        {
            RpcClient.OutputSet read = null;
            string cause = null;
            RpcClient.DataHandler data = set => read = set;
            RpcClient.FailureCauseHandler failure = c => cause = c.description;
            w.Client.DataEvent += data;
            w.Client.FailureCauseEvent += failure;
            w.Client.Prepare(map);
            // A data set can arrive before the failure cause, so the wait also requires success or
            // a cause.
            Assert.True(GatewayWindow.WaitFor(() => read != null && (read.success || cause != null)));
            w.Client.DataEvent -= data;
            w.Client.FailureCauseEvent -= failure;
            if (read.success)
            {
                Assert.True(w.WaitState("LAYER_PREPARED"));
                // A successful read leaves the layer prepared, and Cancel brings the controller
                // back to IDLE.
                w.Client.Cancel();
            }
            else
                read.fileName = cause;
            return read;
        }

        [Fact]
        public void MapRowsAreReadAfterTheHeaderAndLastTheirDuration()
        {
            // The comment line and the blank line are skipped and the extra trailing field is
            // accepted. The counts expected below mean 2 ms gives 8 timeslices and 1 ms gives 4,
            // while the type-2 row takes just one slice despite its 9 ms, so the submaps start at
            // slices 0, 8 and 12.
            string map = Maps.Write(Maps.Row(0, 1, 1, 1, 1, 2), "# a comment", "", Maps.Row(1, 2, 0, 0, 0, 9), Maps.Row(2, 0, 0, 3, 3, 1) + ",extra");
            RpcClient.OutputSet set = Read(map);
            Assert.Equal(new byte[] { 1, 2, 0 }, set.dataEntries.Select(e => e.type));
            Assert.Equal(8 + 1 + 4, (int)set.totalNumEntries);
            Assert.Equal(new[] { 0, 1, 2 }, new[] { 0, 8, 12 }.Select(slice => set.timesliceToSubmap[slice]));

            string row = Maps.Row(0, 1, 1, 1, 1, 2);
            // A row has 9+8+8+2+32+20 = 79 fields, so dropping the last one leaves 78.
            Assert.Contains("has 78 of the 79 columns", Read(Maps.Write(row.Substring(0, row.LastIndexOf(',')))).fileName);
            // This turns the x field "1" into the non-numeric "one".
            Assert.Contains("could not be read", Read(Maps.Write(row.Replace(",1,1,2,", ",one,1,2,"))).fileName);
            Assert.True(w.WaitState("IDLE"));
        }

        [Fact]
        public void TwoPreparesInQuickSuccessionEachReadTheirOwnMap()
        {
            string first = Maps.Write(Maps.Row(0, 1, 1, 1, 1, 2)), second = Maps.Write(Maps.Row(0, 1, 1, 1, 1, 2), Maps.Row(1, 1, 1, 2, 2, 2));
            var read = new System.Collections.Concurrent.ConcurrentQueue<RpcClient.OutputSet>();
            RpcClient.DataHandler data = set => read.Enqueue(set);
            w.Client.DataEvent += data;
            // As the repeat-prepare debug loop sends them: the second before the first map is read.
            w.Client.Prepare(first);
            w.Client.Prepare(second);
            // The two sets can arrive in either order, so they are sorted by entry count before
            // each file name is matched with its own row count.
            Assert.True(GatewayWindow.WaitFor(() => read.Count == 2));
            w.Client.DataEvent -= data;
            Assert.Equal(new[] { (first, 1), (second, 2) }, read.Select(set => (set.fileName, set.dataEntries.Length)).OrderBy(r => r.Item2));
            Assert.True(w.WaitState("LAYER_PREPARED"));
            w.Client.Cancel();
        }

        [Fact]
        public void ModifiedMapChangesOneFieldOfOneSubmapAtItsFirstTimeslice()
        {
            // Row 0 lasts 5 ms, which gives 20 slices, and the type-2 row adds one, so submap 2
            // begins at slice 21.
            string map = Maps.Write(Maps.Row(0, 1, 1, 1, 1, 5), Maps.Row(1, 2, 0, 0, 0, 0), Maps.Row(2, 1, 1, 2, 2, 2), Maps.Row(3, 1, 1, 2, 2, 1));
            var manager = new MapManager();
            float value = 0;
            string error = "";
            Assert.Equal(20 + 1, manager.GetTimeSliceNumberAndValue(map, "X_CURRENT_TARGET_SP", 2, ref value, ref error));
            Assert.Equal(2, value);
            Assert.Equal(-1, manager.GetTimeSliceNumberAndValue(map, "X_CURRENT", 2, ref value, ref error));
            Assert.Equal("Unknown map field X_CURRENT", error);
            Assert.Equal(-1, manager.GetTimeSliceNumberAndValue(map, "X_CURRENT_TARGET_SP", 7, ref value, ref error));
            Assert.StartsWith("Submap 7 is not in map", error);

            string modified = manager.GenerateModifiedMap(map, 2, "X_CURRENT_MAX_PRIM_FB", -1);
            Assert.Equal(map.Insert(map.LastIndexOf('.'), "_"), modified);
            string[] original = File.ReadAllLines(map), changed = File.ReadAllLines(modified);
            Assert.Equal(original.Where((line, i) => i != 4), changed.Where((line, i) => i != 4));
            Assert.Equal("-1", changed[4].Split(',')[28]);
            Assert.Equal(original[4].Split(',').Where((f, i) => i != 28), changed[4].Split(',').Where((f, i) => i != 28));
            manager.DeleteModifiedMap();
            Assert.False(File.Exists(modified));
            // An unknown field name gives no modified map.
            Assert.Null(manager.GenerateModifiedMap(map, 2, "NO_SUCH_FIELD", -1));

            // A culture with a decimal comma still writes the value as one field.
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German formatting uses a decimal comma, so the value is only one field with a "." if
            // it is written culture-independently. The culture is restored and the copy deleted in
            // finally.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                changed = File.ReadAllLines(manager.GenerateModifiedMap(map, 2, "X_CURRENT_MAX_PRIM_FB", -1.5f));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                manager.DeleteModifiedMap();
            }
            Assert.Equal(original[4].Split(',').Length, changed[4].Split(',').Length);
            Assert.Equal("-1.5", changed[4].Split(',')[28]);
        }

        [Fact]
        public void DefinitionFileQueuesEachTestItsIterationsAndRejectsBadLines()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "tests.csv");
            ErrorResponseTestManager.ErrorResponseTestErrors Load(params string[] lines)
            {
                File.WriteAllLines(file, lines);
                return new ErrorResponseTestManager().LoadTestDefinitionFile(file);
            }

            // A missing file, a file holding only comments and blanks, a line with seven fields,
            // and an unknown test type "Bending" each give their own error code.
            Assert.Equal(ErrorResponseTestManager.ErrorResponseTestErrors._ErrorResponseTestErrorsCantOpenFile,
                new ErrorResponseTestManager().LoadTestDefinitionFile(Path.Combine(folder, "missing.csv")));
            Assert.Equal(ErrorResponseTestManager.ErrorResponseTestErrors._ErrorResponseTestErrorsEmptyFile, Load("# nothing", ""));
            Assert.Equal(ErrorResponseTestManager.ErrorResponseTestErrors._ErrorResponseTestErrorsFieldConversionError,
                Load("a,MapModification,1,map.csv,X_MIN_FIELD,1,2"));
            Assert.Equal(ErrorResponseTestManager.ErrorResponseTestErrors._ErrorResponseTestErrorsFieldConversionError,
                Load("a,Bending,1,map.csv,X_MIN_FIELD,1,2,cause"));

            // The header comment line is skipped. Test a has 2 iterations, so it is queued twice.
            // Its relative "map.csv" is resolved against the definition file's folder, while the
            // absolute path of b is kept as given.
            File.WriteAllLines(file, new[] { "# name,type,iterations,map,field,data,submap,cause", "a,SignalModification,2,map.csv,X_MIN_FIELD,1.5,2,cause a",
                "b,MapModification,1," + Path.Combine(folder, "other.csv") + ",Y_MAX_FIELD,-3,4,cause b" });
            var manager = new ErrorResponseTestManager();
            Assert.Equal(ErrorResponseTestManager.ErrorResponseTestErrors._ErrorResponseTestErrorsNone, manager.LoadTestDefinitionFile(file));
            var tests = new List<ErrorResponseTestManager.ErrorTest>();
            // GetNextErrorTest returns null once the queue is empty.
            for (var test = manager.GetNextErrorTest(); test != null; test = manager.GetNextErrorTest())
                tests.Add(test);
            // The folder can be deleted here because the assertions below compare only paths and
            // never open the files.
            Directory.Delete(folder, true);
            Assert.Equal(new[] { "a", "a", "b" }, tests.Select(t => t.name));
            Assert.Equal(ErrorResponseTestManager.ErrorTestTypes._SignalModification, tests[0].testType);
            Assert.Equal(Path.Combine(folder, "map.csv"), tests[1].mapPath);
            Assert.Equal(Path.Combine(folder, "other.csv"), tests[2].mapPath);
            Assert.Equal((1.5f, 2u, "cause a"), (tests[0].data, tests[0].submap, tests[0].terminationCause));
        }
    }
}
