/*
 * Each test builds its own TesterBench with the board under test first and its jig boards after
 * it, and fills in the tester's setup fields through Tester. It then drives the tester's handlers
 * on the UI thread and reads the result from the tab colour. Names added to bench.Bench.Open leave
 * a jig line open, so the same test can be expected to pass and then fail. Cancel tests start the
 * tester without bench.Run, so they can watch simulated outputs while the test runs. Report tests
 * call File and read the HTML or text report and the CSV from bench.Folder, which is the working
 * directory while the bench exists. Putting the class in the DiagnosticMode xUnit collection keeps
 * its tests from running in parallel with each other, because the bench changes process-wide
 * state: factory mode, the current directory and environment variables.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The board testers as the hardware diagnostic runs them in factory mode, each on its board's
    /// window against the simulated board, jig boards and Keithley of a Bench.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class TestersTests
    {
        [Fact]
        public void F100IoTestReadsTheLinesTheJigDrivesAndFailsOnAnOpenLine()
        {
            using (TesterBench bench = new TesterBench("F100:1", "M10:2"))
            {
                // Chooses the jig M10 in the F100 window's list, as the operator does before a
                // test; this test uses entry 1 of that list.
                bench.Select("F100", "AvailableM10Combo", 1);
                VALBEZA_F100BoardTester tester = bench.Tester<VALBEZA_F100BoardTester>("F100", "valbeZa_F100BoardTester1");
                // Here both the tab index and the test number passed to RunIndividualTest are 1.
                // Run first resets that tab to SystemColors.Control, so a colour left from an
                // earlier run cannot end the wait.
                Assert.Equal(Color.Lime, bench.Run(tester, 1, 20000, "RunIndividualTest", 1));

                // Open entries stay in place for the rest of the bench, so every later run in this
                // test sees the actuator A line open.
                bench.Bench.Open.Add("F100 actuator A");
                Assert.Equal(Color.Red, bench.Run(tester, 1, 20000, "RunIndividualTest", 1));
            }
        }

        [Fact]
        public void I3200ActuatorTestReadsTheRelayAndSwitchesAndFailsOnAnOpenLine()
        {
            using (TesterBench bench = new TesterBench("I3200:1", "M10:2", "B10:3"))
            {
                VALBEZA_I3200BoardTester tester = bench.Tester<VALBEZA_I3200BoardTester>("I3200", "valbeZa_I3200BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 2, 20000, "RunIndividualTest", 2));

                // This is the same single test (tab 2, test 2) with the relay line open, and it
                // must now end Red.
                bench.Bench.Open.Add("I3200 relay");
                Assert.Equal(Color.Red, bench.Run(tester, 2, 20000, "RunIndividualTest", 2));

                // A Cancel pressed in an earlier run does not stop a later single test.
                bench.Bench.Open.Clear();
                // Run already waited for the Cancel button to become disabled, so this click lands
                // between two runs rather than during one.
                bench.Ui.Run(() => UiThread.Click(UiThread.Field<Button>(tester, "CancelButton")));
                Assert.Equal(Color.Lime, bench.Run(tester, 2, 20000, "RunIndividualTest", 2));
            }
        }

        [Fact]
        public void I3200HighVoltageTestCommandsZeroVoltsWhenCancelledMidSweep()
        {
            using (TesterBench bench = new TesterBench("I3200:1", "M10:2", "B10:3"))
            {
                VALBEZA_I3200BoardTester tester = bench.Tester<VALBEZA_I3200BoardTester>("I3200", "valbeZa_I3200BoardTester1");
                // The simulator's I3200 exposes the external bias the board puts out, so the test
                // can read the output directly instead of through the window.
                BoardSimulator.I3200 i3200 = (BoardSimulator.I3200)bench.Bench.Board;
                bench.Ui.Run(() => UiThread.Field<CheckBox>(tester, "EnableHVCheck").Checked = true);
                // RunIndividualTest is called directly instead of through bench.Run. Run would
                // block until the tab turned Lime or Red, and this thread must stay free to watch
                // the bias during the sweep.
                bench.Ui.Run(() => UiThread.Call(tester, "RunIndividualTest", 3));
                // The operator cancels once the sweep has put out its first step.
                UiThread.Until(() => i3200.ExternalBias != 0, 20000, "first step");
                bench.Ui.Run(() => UiThread.Click(UiThread.Field<Button>(tester, "CancelButton")));
                // The tester is finished once its Cancel button is disabled, so the bias is read
                // only after the tester has done its own clean-up.
                UiThread.Until(() => !UiThread.Field<Button>(tester, "CancelButton").Enabled, 20000, "test thread done");
                // After a cancel, the board must be left at zero volts and not at the last sweep
                // step.
                Assert.Equal(0, i3200.ExternalBias);
            }
        }

        [Fact]
        public void I404HighVoltageTestReadsTheBiasOnTheJigAndFailsWhenItIsOpen()
        {
            using (TesterBench bench = new TesterBench("I404:1", "M10:2", "B10:3"))
            {
                VALBEZA_I404BoardTester tester = bench.Tester<VALBEZA_I404BoardTester>("I404", "valbeZa_I404BoardTester1");
                bench.Ui.Run(() => UiThread.Field<CheckBox>(tester, "EnableHVCheck").Checked = true);
                // The high-voltage sweep is given 60 s, three times the 20 s used for the shorter
                // tests.
                Assert.Equal(Color.Lime, bench.Run(tester, 6, 60000, "RunIndividualTest", 6));

                bench.Bench.Open.Add("I404 bias");
                Assert.Equal(Color.Red, bench.Run(tester, 6, 60000, "RunIndividualTest", 6));
            }
        }

        [Fact]
        public void I404HighVoltageTestCommandsZeroVoltsWhenCancelledMidSweep()
        {
            using (TesterBench bench = new TesterBench("I404:1", "M10:2", "B10:3"))
            {
                VALBEZA_I404BoardTester tester = bench.Tester<VALBEZA_I404BoardTester>("I404", "valbeZa_I404BoardTester1");
                // This is the same check as the I3200 cancel test above, run on the I404. Here
                // test 6 drives the bias.
                BoardSimulator.I404 i404 = (BoardSimulator.I404)bench.Bench.Board;
                bench.Ui.Run(() => UiThread.Field<CheckBox>(tester, "EnableHVCheck").Checked = true);
                // Started directly for the same reason as in the I3200 cancel test: the thread
                // must stay free to watch the bias during the sweep.
                bench.Ui.Run(() => UiThread.Call(tester, "RunIndividualTest", 6));
                // The operator cancels once the sweep has put out its first step.
                UiThread.Until(() => i404.ExternalBias != 0, 20000, "first step");
                bench.Ui.Run(() => UiThread.Click(UiThread.Field<Button>(tester, "CancelButton")));
                UiThread.Until(() => !UiThread.Field<Button>(tester, "CancelButton").Enabled, 20000, "test thread done");
                Assert.Equal(0, i404.ExternalBias);
            }
        }
    

        [Fact]
        public void I400TemperatureTestReadsTheJigsSensorAndFailsWhenItIsOpen()
        {
            using (TesterBench bench = new TesterBench("I400:1", "M400:2"))
            {
                // The I400 is tested with the jig M400, which is entry 0 of its window's list.
                bench.Select("I400", "AvailableM400Combo", 0);
                VALBEZA_I400BoardTester tester = bench.Tester<VALBEZA_I400BoardTester>("I400", "valbeZa_I400BoardTester1");
                // The temperature test is started through its button's click handler and not
                // through RunIndividualTest. It gets a null sender and EventArgs.Empty, and its
                // result lands on tab 7.
                Assert.Equal(Color.Lime, bench.Run(tester, 7, 60000, "RunTemperatureButton_Click", null, System.EventArgs.Empty));

                bench.Bench.Open.Add("I400 temperature");
                Assert.Equal(Color.Red, bench.Run(tester, 7, 60000, "RunTemperatureButton_Click", null, System.EventArgs.Empty));
            }
        }
    

        [Fact]
        public void F100ReportAndCsvRowCarryTheSetupAndEachTestsResult()
        {
            using (TesterBench bench = new TesterBench("F100:1", "M10:2"))
            {
                bench.Select("F100", "AvailableM10Combo", 1);
                VALBEZA_F100BoardTester tester = bench.Tester<VALBEZA_F100BoardTester>("F100", "valbeZa_F100BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 1, 20000, "RunIndividualTest", 1));
                // File returns whether the results were written. The bench's timer closes any
                // modal message box File shows, so the call cannot hang waiting for an answer.
                Assert.True(bench.File(tester));

                // The name is the board, then SN42, then the window's date text with its spaces
                // and slashes removed. The HTML report and its image folder are both named from
                // it.
                string name = bench.ReportName(tester, "F100");
                string report = File.ReadAllText(Path.Combine(bench.Folder, "Reports", name + ".html"));
                Assert.Contains("<title>F100 Test Report - serial number: SN42</title>", report);
                Assert.Contains("IO: PASS", report);
                // Only the IO test ran in this bench, and Zero Noise, which was not run, appears
                // as FAIL.
                Assert.Contains("Zero Noise: FAIL", report);
                Assert.DoesNotContain("PUT_", report);
                Assert.DoesNotContain("High Voltage", report);
                // The grid image is referenced relative to the report, from a folder named after
                // the report. The next line checks that the file is really there.
                Assert.Contains("src=\"" + name + "_images/IODataGrid.gif\"", report);
                Assert.True(File.Exists(Path.Combine(bench.Folder, "Reports", name + "_images", "IODataGrid.gif")));

                string[] csv = File.ReadAllLines(Path.Combine(bench.Folder, "F100Data.csv"));
                // One File call after a single run gives the header line plus exactly one data
                // line.
                Assert.Equal(2, csv.Length);
                Dictionary<string, string> row = TesterBench.Row(csv[0], csv[1]);
                Assert.Equal("SN42", row["serial_number"]);
                Assert.Equal("1000", row["max_high_voltage"]);
                Assert.Equal("PASS", row["IO_Gate"]);
                Assert.Equal("PASS", row["IO_Result"]);
            }
        }

        [Fact]
        public void I3200ExternalCalibrationReadsTheKeithleyThroughTheMuxIntoReportAndCsv()
        {
            using (TesterBench bench = new TesterBench("I3200:1", "M10:2", "B10:3"))
            {
                VALBEZA_I3200BoardTester tester = bench.Tester<VALBEZA_I3200BoardTester>("I3200", "valbeZa_I3200BoardTester1");
                // The window reads the external bias once a second, and its replies may come while
                // the tester waits for a mux write: here they come every 20 ms.
                VALBEZA_I3200Board i3200 = (VALBEZA_I3200Board)bench.Board("I3200");
                // The flag is cleared in the finally below, so the polling thread stops even when
                // the calibration assertion fails. Being a background thread, it cannot keep the
                // test process alive either.
                bool polling = true;
                new System.Threading.Thread(() => { while (polling) { i3200.ReadExternalBias(true, PSIMessagePriority.LOW); System.Threading.Thread.Sleep(20); } }) { IsBackground = true }.Start();
                // 64 mux settings of several B10 writes and ten IO samples each: 30 to 50 s here.
                try { Assert.Equal(Color.Lime, bench.Run(tester, 7, 150000, "RunIndividualTest", 7)); }
                finally { polling = false; }
                // Test 4 runs after the calibration, and the report and CSV written afterwards
                // carry both results.
                Assert.Equal(Color.Lime, bench.Run(tester, 4, 20000, "RunIndividualTest", 4));
                Assert.True(bench.File(tester));

                string report = File.ReadAllText(Path.Combine(bench.Folder, "Reports", bench.ReportName(tester, "I3200") + ".html"));
                Assert.Contains("External Calibration: PASS", report);
                // Continuity was not run in this bench, and the report shows it as FAIL.
                Assert.Contains("Continuity: FAIL", report);
                Assert.DoesNotContain("PUT_", report);

                string[] csv = File.ReadAllLines(Path.Combine(bench.Folder, "I3200Data.csv"));
                Dictionary<string, string> row = TesterBench.Row(csv[0], csv[1]);
                Assert.Equal("PASS", row["Gates_BNC_Result"]);
                Assert.Equal("PASS", row["ExternalCalibration_BigCap_Result"]);
                // The value is compared after rounding to 12 decimal places. For example, 83.3e-9
                // is 0.000000083300 at that precision, so a reading that is off by 1e-12 or more
                // fails the check.
                Assert.Equal(83.3e-9, double.Parse(row["ExternalCalibration_SmallCap_Channel32"]), 12);
            }
        }

        [Fact]
        public void I3200ExternalCalibrationTurnsTheKeithleyOffWhenCancelled()
        {
            using (TesterBench bench = new TesterBench("I3200:1", "M10:2", "B10:3"))
            {
                VALBEZA_I3200BoardTester tester = bench.Tester<VALBEZA_I3200BoardTester>("I3200", "valbeZa_I3200BoardTester1");
                bench.Ui.Run(() => UiThread.Call(tester, "RunIndividualTest", 7));
                // A non-zero Keithley output shows the calibration has started sourcing, so the
                // Cancel click that follows lands in the middle of the test.
                UiThread.Until(() => bench.Bench.Keithley.Output != 0, 20000, "Keithley sourcing");
                bench.Ui.Run(() => UiThread.Click(UiThread.Field<Button>(tester, "CancelButton")));
                UiThread.Until(() => !UiThread.Field<Button>(tester, "CancelButton").Enabled, 20000, "test thread done");
                // After the cancel, the Keithley's output must be back at zero.
                Assert.Equal(0, bench.Bench.Keithley.Output);
            }
        }

        [Fact]
        public void I404ReportAndCsvRowCarryEachTestsResult()
        {
            using (TesterBench bench = new TesterBench("I404:1", "M10:2", "B10:3"))
            {
                VALBEZA_I404BoardTester tester = bench.Tester<VALBEZA_I404BoardTester>("I404", "valbeZa_I404BoardTester1");
                // Only the Gates test (tab 1) runs. The report and the CSV must still list the
                // tests that were not run, such as Pulse Rate, with a FAIL.
                Assert.Equal(Color.Lime, bench.Run(tester, 1, 20000, "RunIndividualTest", 1));
                Assert.True(bench.File(tester));

                string name = bench.ReportName(tester, "I404");
                string report = File.ReadAllText(Path.Combine(bench.Folder, "Reports", name + ".html"));
                Assert.Contains("Gates: PASS", report);
                Assert.Contains("Pulse Rate: FAIL", report);
                Assert.DoesNotContain("PUT_", report);
                // The image is saved under the report-named _images folder, as for the F100
                // report.
                Assert.True(File.Exists(Path.Combine(bench.Folder, "Reports", name + "_images", "image001.gif")));

                string[] csv = File.ReadAllLines(Path.Combine(bench.Folder, "I404Data.csv"));
                Dictionary<string, string> row = TesterBench.Row(csv[0], csv[1]);
                Assert.Equal("I404", row["device_type"]);
                Assert.Equal("PASS", row["gates_result"]);
                Assert.Equal("FAIL", row["pulserate_result"]);
                // This test never checks the high-voltage box, and the row has no
                // highvoltage_result column at all.
                Assert.False(row.ContainsKey("highvoltage_result"));
            }
        }

        [Fact]
        public void I400TextReportAndCsvRowCarryTheGridsAndResults()
        {
            using (TesterBench bench = new TesterBench("I400:1", "M400:2"))
            {
                bench.Select("I400", "AvailableM400Combo", 0);
                // The board's value reply fills the setup tab (board type, date, features).
                bench.Board("I400").GetValue(true, PSIMessagePriority.MEDIUM);
                // Waits until the board's value reply has filled DeviceTypeInput with "I400", so
                // the setup tab is complete before the tester's fields are set.
                UiThread.Until(() => UiThread.Field<TextBox>(UiThread.Field<VALBEZA_I400BoardTester>(bench.Board("I400").UI, "valbeZa_I400BoardTester1"),
                    "DeviceTypeInput").Text == "I400", 5000, "setup filled");
                VALBEZA_I400BoardTester tester = bench.Tester<VALBEZA_I400BoardTester>("I400", "valbeZa_I400BoardTester1");
                Assert.Equal(Color.Lime, bench.Run(tester, 7, 60000, "RunTemperatureButton_Click", null, System.EventArgs.Empty));
                // The board's value replies refill the setup tab, so it is filled in again.
                tester = bench.Tester<VALBEZA_I400BoardTester>("I400", "valbeZa_I400BoardTester1");
                // The text report goes to path, and data is the CSV file named in the tester's
                // FileInput box. Both files are placed in the bench folder so they are deleted
                // with it.
                string path = Path.Combine(bench.Folder, "I400.txt"), data = Path.Combine(bench.Folder, "I400.csv");
                bench.Ui.Run(() =>
                {
                    UiThread.Field<TextBox>(tester, "FileInput").Text = data;
                    // With headers turned on, the CSV's first line names the columns, which Row
                    // pairs with the data line below it.
                    UiThread.Field<CheckBox>(tester, "HeadersCheck").Checked = true;
                });
                // GenerateReport is given the text report's path. After File, the report at that
                // path and the CSV named in FileInput are both read back.
                UiThread.Call(tester, "GenerateReport", path);
                Assert.True(bench.File(tester));

                string report = File.ReadAllText(path);
                Assert.Contains("Serial Number:      SN42", report);
                // The Temperature section lists the expected range 20 - 30 and a readback of 25
                // under its header line. The lines are separated by CRLF.
                Assert.Contains("---Temperature--- PASSED\r\nExpected Temperature,Readback,Result\r\n20 - 30,25,", report);
                Assert.Contains("---Monitor--- FAILED", report);

                string[] csv = File.ReadAllLines(data);
                Dictionary<string, string> row = TesterBench.Row(csv[0], csv[1]);
                Assert.Equal("SN42", row["serial_number"]);
                // The CSV's readback column for sensor 1 holds 50.
                Assert.Equal("50", row["Temperature 1 Readback"]);
                Assert.Equal("PASS", row["Temperature Result"]);
                Assert.Equal("FAIL", row["Monitor Result"]);
            }
        }
    }
}
