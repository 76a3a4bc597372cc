/*
 * Drives each board window of the hardware diagnostic through Windows1Bench against its simulated
 * board. A test sets values on the simulation, changes controls or calls handlers on the window's
 * thread through bench.Ui, then polls with UiThread.Until until the simulation or the window shows
 * the expected effect. Handlers a button would call are reached by name through bench.Handle, and
 * private controls through bench.Field, because buttons on pages that are not shown take no click.
 * Tests that write files use a random temporary name and delete it in a finally block, and the
 * password test puts back the testparameters.ini it found.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BoardSimulator;
using GrayIris.Utilities.UI.Controls;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using PrivoVan.Screen_Controls;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The base board window and the B10, D100, E1223, F100, M10, M400, N2400 and S100 windows,
    /// each opened from the hardware diagnostic against its simulated board.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class Windows1Tests
    {
        /// <summary>What a click on the button does (a button on a page that is not shown takes no
        /// PerformClick).</summary>
        private static void Click(Windows1Bench bench, string button)
        {
            // Builds the handler name from the control name and passes that control as sender, so
            // InitiateButton reaches InitiateButton_Click without the button being on screen.
            bench.Handle(button + "_Click", bench.Field<Control>(button));
        }

        /// <summary>
        /// Relative tolerance of 0.1 % of the expected value: for an expected 40 nA, readings from
        /// 39.96 to 40.04 pass. An expected value of 0 passes only an exact match, so checks
        /// against zero use their own bound instead.
        /// </summary>
        private static bool Near(double value, double expected)
        {
            return Math.Abs(value - expected) <= Math.Abs(expected) * 1e-3;
        }

        /// <summary>
        /// Selects the Status page and then calls the tab's click handler, as a user's click would,
        /// so the window polls the status shown on that page; once the simulation measures, the
        /// measuring lamp must light.
        /// </summary>
        [Fact]
        public void BoardWindowPollsStatusOnItsPageAndResendsAProtectedSettingAfterThePassword()
        {
            using (Windows1Bench bench = new Windows1Bench("M400"))
            {
                YaTabControl pages = bench.Field<YaTabControl>("PagesTabControl");
                bench.Ui.Run(() => pages.SelectedTab = pages.Controls.Cast<YaTabPage>().Single(page => page.Text == "Status"));
                bench.Handle("PagesTabControl_Click", pages);
                bench.Simulated.Measuring = true;
                UiThread.Until(() => bench.Field<Led>("StatusOperMeasLED").Value, 10000, "measuring lamp polled");

                LengthCheckInput serial = bench.Field<LengthCheckInput>("SerialNumberTextBox");
                bench.Ui.Run(() => serial.Text = "SN00004711");
                // After the text is set, the private user-change handler is invoked by reflection
                // with true, the way an edit made by hand reaches it.
                bench.Ui.Run(() => typeof(VALBEZABoardUI).GetMethod("SerialNumberTextBox_UserChangeEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(bench.Window, new object[] { true }));
                // The serial number is a protected setting: it reaches the simulation only after
                // the window has sent the password, and the next line checks that the password
                // left the board at level 1.
                UiThread.Until(() => new System.Text.ASCIIEncoding().GetString(bench.Simulated.SerialNumber) == "SN00004711", 10000, "serial number written after the password");
                Assert.Equal(1, bench.Simulated.PasswordLevel);
                // The text box must show the number again once the board's value has been read
                // back into it.
                UiThread.Until(() => bench.Ui.Run(() => serial.Text) == "SN00004711", 10000, "serial number read back");
            }
        }

        /// <summary>
        /// While the loop is stopped, as the main window stops it to detect again or to close, the
        /// window asks nothing more of its board (the status on its page, and what the board's own
        /// window polls); started again, it polls again.
        /// </summary>
        [Theory]
        [InlineData("N2400")]
        [InlineData("B10")]
        [InlineData("D100")]
        [InlineData("E1223")]
        [InlineData("F100")]
        [InlineData("F3200")]
        [InlineData("I400")]
        [InlineData("I404")]
        [InlineData("M10")]
        [InlineData("M400")]
        public void BoardWindowAsksNothingWhileItsLoopIsStoppedAndPollsAgainAfter(string type)
        {
            using (Windows1Bench bench = new Windows1Bench(type))
            {
                YaTabControl pages = bench.Field<YaTabControl>("PagesTabControl");
                bench.Ui.Run(() => pages.SelectedTab = pages.Controls.OfType<YaTabPage>().Single(page => page.Text == "Status"));
                bench.Handle("PagesTabControl_Click", pages);
                VALBEZALoop loop = bench.System.Loops.Single();
                // Sums the explicit messages queued on the loop over every PSIMessagePriority
                // value, so a pending request of any priority counts.
                Func<int> asked = () => Enum.GetValues(typeof(PSIMessagePriority)).Cast<PSIMessagePriority>().Sum(priority => loop.ExplicitMessageCount(priority));
                int quiet = 0;
                // quiet counts consecutive polls that find nothing queued and drops to 0 on the
                // first poll that finds something. 25 in a row means the start-up requests have
                // drained, not merely that there is a short gap between two of them.
                UiThread.Until(() => (quiet = asked() == 0 ? quiet + 1 : 0) >= 25, 30000, "start-up requests through");
                bench.Ui.Run(() => loop.stopAcquisition());
                // The first pause lets a request already under way finish. The count taken after
                // it must not change during the next 2.5 s while the loop is stopped.
                System.Threading.Thread.Sleep(1500);
                int stopped = asked();
                System.Threading.Thread.Sleep(2500);
                Assert.Equal(stopped, asked());

                // Measuring is set before the restart, so the lamp can only light if a new status
                // poll reaches the board.
                bench.Simulated.Measuring = true;
                bench.Ui.Run(() => loop.startAcquisition());
                UiThread.Until(() => bench.Field<Led>("StatusOperMeasLED").Value, 10000, "status polled again");
            }
        }

        /// <summary>
        /// The password sent for a protected setting is the one testparameters.ini beside the program
        /// names.
        /// </summary>
        [Fact]
        public void BoardWindowSendsThePasswordItsSettingNames()
        {
            string ini = Path.Combine(Application.StartupPath, "testparameters.ini");
            // Keeps the previous content, or null when the file is absent, so that the finally
            // block can put the folder back as it was.
            string kept = File.Exists(ini) ? File.ReadAllText(ini) : null;
            File.WriteAllText(ini, "[Board]\npassword=4711\n");
            try
            {
                using (Windows1Bench bench = new Windows1Bench("M400"))
                {
                    // The simulated board takes only this password, so the serial number arrives
                    // only if the window sent the 4711 named in the ini file.
                    bench.Simulated.Password = 4711;
                    LengthCheckInput serial = bench.Field<LengthCheckInput>("SerialNumberTextBox");
                    bench.Ui.Run(() => serial.Text = "SN00000042");
                    bench.Ui.Run(() => typeof(VALBEZABoardUI).GetMethod("SerialNumberTextBox_UserChangeEvent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(bench.Window, new object[] { true }));
                    UiThread.Until(() => new System.Text.ASCIIEncoding().GetString(bench.Simulated.SerialNumber) == "SN00000042", 10000, "serial number written after the password");
                }
            }
            finally
            {
                // No earlier file means the test's own file is deleted; otherwise the kept text is
                // written back.
                if (kept == null)
                    File.Delete(ini);
                else
                    File.WriteAllText(ini, kept);
            }
        }

        [Fact]
        public void B10DrivesAnOutputAndShowsInputsEncodersAndCounters()
        {
            using (Windows1Bench bench = new Windows1Bench("B10"))
            {
                B10 simulated = (B10)bench.Simulated;
                // Input bit 2 (0x04) is set, so the Input2 lamp must light.
                simulated.DigitalInput = 0x04;
                // The second encoder, index 1, is shown in EncoderB; the test expects the position
                // 4100 to appear there as 4.
                simulated.EncoderPosition[1] = 4100;
                Click(bench, "InitiateButton");
                UiThread.Until(() => simulated.Measuring, 10000, "measuring");
                // Counter 3 is enabled before its value is expected to rise above zero.
                bench.Ui.Run(() => bench.Field<CheckBox>("Counter3").Checked = true);
                UiThread.Until(() => bench.Field<Led>("Input2").Value && bench.Field<NumericEdit>("EncoderB").Value == 4, 10000, "input and encoder shown");
                UiThread.Until(() => bench.Field<NumericEdit>("CounterVallue3").Value > 0, 10000, "enabled counter counts");

                // Output 5 is bit 5 of the output word: 1 << 5 = 0x20, with every other output
                // off.
                bench.Ui.Run(() => bench.Field<Switch>("Output5").Value = true);
                UiThread.Until(() => simulated.DigitalOutput == 0x20, 10000, "output 5 driven");
                // With polarity 2 inverted, input bit 2, which is still on, must now show as off.
                bench.Ui.Run(() => bench.Field<CheckBox>("Polarity2").Checked = true);
                UiThread.Until(() => !bench.Field<Led>("Input2").Value, 10000, "inverted input shown off");
            }
        }

        [Fact]
        public void D100AcquiresTheSpectrumWhereTheGainPutsTheLine()
        {
            using (Windows1Bench bench = new Windows1Bench("D100"))
            {
                D100 simulated = (D100)bench.Simulated;
                VALBEZA_D100Board board = (VALBEZA_D100Board)bench.Board;
                // The gain goes through the edit and must come back in the board's read-back
                // output before acquisition starts, so the spectrum is taken at gain 250.
                bench.Ui.Run(() => bench.Field<NumericEdit>("GainEdit").Value = 250);
                UiThread.Until(() => board.output.gain == 250, 10000, "gain sent and read back");
                Click(bench, "InitiateButton");
                // A total of more than 200 counts is the amount taken as enough to locate the
                // peak.
                UiThread.Until(() => board.Histogram.Sum() > 200, 15000, "spectrum acquired");
                double[] spectrum = board.Histogram;
                // At gain 250, the largest bin must lie within two bins of bin 100.
                Assert.InRange(Array.IndexOf(spectrum, spectrum.Max()), 98, 102);

                // Clearing the acquisition must bring the total back under the same 200 mark.
                Click(bench, "ClearAcquisitionButton");
                Assert.True(board.Histogram.Sum() < 200);
            }
        }

        /// <summary>
        /// The width and histogrammed raw views can be chosen before any spectrum has arrived: the
        /// mode goes to the board and the view waits for data.
        /// </summary>
        [Fact]
        public void D100WidthViewChosenBeforeAnySpectrumGoesToTheBoard()
        {
            using (Windows1Bench bench = new Windows1Bench("D100"))
            {
                D100 simulated = (D100)bench.Simulated;
                bench.Ui.Run(() => bench.Field<CheckBox>("OptionAllowWidthRaw").Checked = true);
                bench.Ui.Run(() => bench.Field<RadioButton>("WidthModeRadio").Checked = true);
                // Each view is sent to the board as an acquire mode number, width as 3 and
                // histogrammed raw as 5, without any spectrum having arrived.
                UiThread.Until(() => simulated.AcquireMode == 3, 10000, "width mode sent");
                bench.Ui.Run(() => bench.Field<RadioButton>("RawModeHRadio").Checked = true);
                UiThread.Until(() => simulated.AcquireMode == 5, 10000, "histogrammed raw mode sent");
            }
        }

        /// <summary>
        /// The saved file's sections come back: the spectrum and ROI counts replace the board's
        /// histograms, and with "read setup" the setups are sent to the board under their names.
        /// </summary>
        [Fact]
        public void D100SavedFileReadsBackItsSpectrumAndSetups()
        {
            // A random eight-character name in the temp folder keeps runs from reusing a file; the
            // finally block deletes it whether the test passes or fails.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
            try
            {
                using (Windows1Bench bench = new Windows1Bench("D100"))
                {
                    D100 simulated = (D100)bench.Simulated;
                    VALBEZA_D100Board board = (VALBEZA_D100Board)bench.Board;
                    bench.Ui.Run(() => bench.Field<CheckBox>("OptionSetupsInBinary").Checked = true);
                    // Peak threshold 33 is the setup whose line the saved file must carry, and the
                    // setup the read must later restore.
                    bench.Ui.Run(() => bench.Field<NumericEdit>("KPTEdit").Value = 33);
                    UiThread.Until(() => board.output.peakThreshold == 33, 10000, "peak threshold sent and read back");
                    Click(bench, "InitiateButton");
                    UiThread.Until(() => board.Histogram.Sum() > 200, 15000, "spectrum acquired");
                    // The file has a ROI section, so the test also waits for the region counts,
                    // not only for the spectrum.
                    UiThread.Until(() => bench.Field<double[]>("ROIData") != null, 15000, "regions acquired");
                    // Acquisition is stopped so that the histogram kept in saved cannot change
                    // before the file is written.
                    Click(bench, "AbortButton");
                    UiThread.Until(() => !simulated.Measuring, 10000, "stopped");
                    double[] saved = board.Histogram;

                    // The dialog's answer is set in advance, so the save handler gets this path
                    // without the dialog being shown.
                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), path);
                    Click(bench, "SavePlotButton");
                    string[] lines = File.ReadAllLines(path);
                    Assert.Contains("PeakThreshold,33", lines);
                    // The 1024 lines after the [Spectrum] header must be "bin,count" in bin order;
                    // for example, a count of 12 in bin 0 is the line "0,12".
                    Assert.Equal(saved.Select((count, bin) => bin + "," + count), lines.SkipWhile(line => line != "[Spectrum]").Skip(1).Take(1024));

                    // The threshold is changed to 7 and the histogram is cleared, so both the
                    // spectrum and the setup can only come back from the file.
                    bench.Ui.Run(() => bench.Field<NumericEdit>("KPTEdit").Value = 7);
                    UiThread.Until(() => board.output.peakThreshold == 7, 10000, "peak threshold changed");
                    Click(bench, "ClearAcquisitionButton");
                    bench.Ui.Run(() => bench.Field<CheckBox>("OptionReadSetup").Checked = true);
                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), path);
                    // The read handler is reached through ReadPlotData, and the same save dialog
                    // is answered with the saved path.
                    bench.Handle("ReadPlotButton_Click", bench.Field<Control>("ReadPlotData"));
                    Assert.Equal(saved, board.Histogram);
                    // With read setup checked, the file's threshold of 33 is sent back to the
                    // board and replaces the 7.
                    UiThread.Until(() => simulated.PeakThreshold == 33, 10000, "peak threshold read back to the board");
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Setups saved as the edits show them, in microseconds and percent, go back to the board
        /// in its binary form; the gain and maximum width read first stay when the offset and
        /// minimum width that share their commands follow.
        /// </summary>
        [Fact]
        public void D100FileSavedInMicrosecondsRestoresItsSetups()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
            try
            {
                using (Windows1Bench bench = new Windows1Bench("D100"))
                {
                    D100 simulated = (D100)bench.Simulated;
                    // The edits show times in microseconds; 0.5 is what the window shows after
                    // reading the board at start-up.
                    UiThread.Until(() => bench.Field<NumericEdit>("KPWMaxEdit").Value == 0.5, 10000, "setups shown in microseconds");
                    UiThread.Until(() => bench.Field<double[]>("ROIData") != null, 15000, "regions read");
                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), path);
                    // The file is saved before any change, so it holds the values read at
                    // start-up.
                    Click(bench, "SavePlotButton");
                    Assert.Contains("PeakWidthMaximum,0.5", File.ReadAllLines(path));

                    // Each change below differs from the saved file so that the read can be seen
                    // to restore it. 1 µs arrives on the board as 80 and 0.2 µs as 16, that is 80
                    // board units per microsecond.
                    bench.Ui.Run(() => bench.Field<NumericEdit>("GainEdit").Value = 250);
                    UiThread.Until(() => simulated.Gain == 250, 10000, "gain changed");
                    bench.Ui.Run(() => bench.Field<NumericEdit>("KPWMaxEdit").Value = 1);
                    UiThread.Until(() => simulated.PeakWidthMaximum == 80, 10000, "maximum width changed");
                    bench.Ui.Run(() => bench.Field<NumericEdit>("KSTEdit").Value = 0.2);
                    UiThread.Until(() => simulated.ShapingTime == 16, 10000, "shaping time changed");
                    bench.Ui.Run(() => bench.Field<CheckBox>("OptionReadSetup").Checked = true);
                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), path);
                    bench.Handle("ReadPlotButton_Click", bench.Field<Control>("ReadPlotData"));
                    // Shaping time is read last, so once it is back at 8 (0.1 µs at 80 per µs) the
                    // setups read before it have been sent too.
                    UiThread.Until(() => simulated.ShapingTime == 8, 10000, "shaping time, the last setup, read back");
                    // The maximum width of 40 is the saved 0.5 µs × 80, and the gain of 250 set
                    // above is replaced by the file's 200.
                    Assert.Equal(new int[] { 4000, 20, 2, 40, 200 }, new int[] { simulated.DecayTime, simulated.PileUpTime, simulated.PeakWidthMinimum, simulated.PeakWidthMaximum, simulated.Gain });
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// With fewer region boundaries loaded than the board's 50 regions, the saved file holds
        /// one ROI line per boundary, and it reads back whole.
        /// </summary>
        [Fact]
        public void D100FileSavedWithFewerRegionsReadsBackItsRegionCounts()
        {
            // One random base name serves both the boundary file (.txt) and the saved plot (.csv),
            // and the finally block deletes both.
            string name = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N").Substring(0, 8));
            try
            {
                // Three region boundaries, one per line, which is fewer than the board's 50
                // regions.
                File.WriteAllLines(name + ".txt", new[] { "10", "20", "35" });
                using (Windows1Bench bench = new Windows1Bench("D100"))
                {
                    D100 simulated = (D100)bench.Simulated;
                    VALBEZA_D100Board board = (VALBEZA_D100Board)bench.Board;
                    bench.AnswerFileDialog(bench.Field<OpenFileDialog>("OpenROIFileDialog"), name + ".txt");
                    Click(bench, "UploadROIButton");
                    UiThread.Until(() => simulated.Roi.Length == 3, 10000, "boundaries uploaded");
                    Form uploaded = null;
                    // The upload opens a confirmation form titled "ROI Uploaded". It is found
                    // among the open forms and closed on the UI thread before acquisition starts.
                    UiThread.Until(() => (uploaded = bench.Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "ROI Uploaded"))) != null, 10000, "upload confirmed");
                    bench.Ui.Run(() => uploaded.Close());
                    Click(bench, "InitiateButton");
                    // The board still reports 50 region counts, and the third must pass 100 before
                    // counting is stopped.
                    UiThread.Until(() => board.HistogramRoi.Length == 50 && board.HistogramRoi[2] > 100, 15000, "regions counted");
                    Click(bench, "AbortButton");
                    UiThread.Until(() => !simulated.Measuring, 10000, "stopped");

                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), name + ".csv");
                    Click(bench, "SavePlotButton");
                    // Every line after the [ROI] header is a region line of the form
                    // "boundary,count".
                    string[] regions = File.ReadAllLines(name + ".csv").SkipWhile(line => line != "[ROI]").Skip(1).ToArray();
                    // There is one line per loaded boundary: exactly 10, 20 and 35 in order, and
                    // no lines for the other 47 regions.
                    Assert.Equal(new[] { "10", "20", "35" }, regions.Select(line => line.Split(',')[0]));

                    Click(bench, "ClearAcquisitionButton");
                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), name + ".csv");
                    // Posted rather than run, so the test thread keeps polling while the handler
                    // works and can find an ExceptionForm that the handler opens.
                    bench.Ui.Post(() => bench.Handle("ReadPlotButton_Click", bench.Field<Control>("ReadPlotData")));
                    // Compares the first three region counts, as text, with the count column of
                    // the saved lines.
                    Func<bool> readBack = () => board.HistogramRoi.Take(3).Select(count => count.ToString()).SequenceEqual(regions.Select(line => line.Split(',')[1]));
                    Form error = null;
                    // Stops waiting on either the counts or an error form, so a failed read fails
                    // the assertion below instead of only timing out.
                    UiThread.Until(() => readBack() || (error = bench.Ui.Run(() => Application.OpenForms.OfType<GrayIris.Utilities.General.ExceptionForm>().FirstOrDefault())) != null, 10000, "file read");
                    // The error form is closed before asserting, so it does not stay open after
                    // the test.
                    bench.Ui.Run(() => error?.Close());
                    Assert.True(error == null, "the file could not be read");
                    Assert.True(readBack(), "region counts read back");
                }
            }
            finally
            {
                File.Delete(name + ".txt");
                File.Delete(name + ".csv");
            }
        }

        [Fact]
        public void E1223ShowsTheCurrentInTheRangeSetAndSavesThePlottedReadings()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N").Substring(0, 8) + ".csv");
            try
            {
                using (Windows1Bench bench = new Windows1Bench("E1223"))
                {
                    E1223 simulated = (E1223)bench.Simulated;
                    // 4e-8 A, that is 40 nA, at the input.
                    simulated.Input = 4e-8f;
                    valbezaCombo range = bench.Field<valbezaCombo>("RangeCombo");
                    // The combo lists 17 ranges once the board's ranges have been read into it.
                    UiThread.Until(() => range.Items.Count == 17, 10000, "ranges listed");
                    Click(bench, "InitiateButton");
                    UiThread.Until(() => simulated.Measuring, 10000, "measuring");
                    // Combo entry 2 is expected to reach the board as range index 1.
                    bench.Ui.Run(() => range.SelectedIndex = 2);
                    UiThread.Until(() => simulated.RangeIndex == 1, 10000, "range sent");
                    // Expected display in nA: the input plus the simulation's raw offset for range
                    // 1, scaled by 1e9.
                    double reading = (4e-8 + Picoammeter.RawOffset(1)) * 1e9;
                    UiThread.Until(() => Near(bench.Field<NumericEdit>("Current1").Value, reading), 10000, "current in nA");
                    Click(bench, "PlottingButton");
                    System.Threading.Thread.Sleep(500);
                    // After half a second of plotting, the read-back range must match range 1 of
                    // the simulated picoammeter.
                    Assert.True(Near(bench.Field<NumericEdit>("RangeReadback").Value, Picoammeter.Range(1)));

                    Click(bench, "StopPlottingButton");
                    bench.AnswerFileDialog(bench.Field<SaveFileDialog>("saveFileDialog1"), path);
                    Click(bench, "SavePlotButton");
                    // The saved file holds one plotted reading per line in amperes, so each line
                    // must be near reading × 1e-9.
                    Assert.All(File.ReadAllLines(path), line => Assert.True(Near(double.Parse(line), reading * 1e-9)));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void F100ZeroTrimsTheReadingAndTheStripChartFollows()
        {
            using (Windows1Bench bench = new Windows1Bench("F100"))
            {
                F100 simulated = (F100)bench.Simulated;
                simulated.Input = 2e-9f;
                Click(bench, "InitiateButton");
                // With 2e-9 A in range 0, the shown current is 2 nA plus that range's raw offset,
                // in nA.
                double reading = (2e-9 + Picoammeter.RawOffset(0)) * 1e9;
                NumericEdit current = bench.Field<NumericEdit>("Current1");
                UiThread.Until(() => Near(current.Value, reading), 10000, "current in nA");
                valbezaScope scope = bench.Field<valbezaScope>("Scope");
                // Waits for more than two strip-chart points; the latest point of trace 0 must
                // equal the shown reading.
                UiThread.Until(() => scope.ChartGraphics.PlotCount > 2, 10000, "strip chart points");
                Assert.True(Near(scope.Data[0].Last(), reading));

                Click(bench, "ZeroButton");
                // Zeroing stores the present reading, in amperes, as the trim offset. The shown
                // current must then fall below 0.001 nA, an absolute bound, because Near against 0
                // would need an exact match.
                UiThread.Until(() => Near(simulated.TrimOffset, reading * 1e-9), 10000, "trim offset set to the reading");
                UiThread.Until(() => Math.Abs(current.Value) < 1e-3, 10000, "zeroed reading");
            }
        }

        [Fact]
        public void M10DrivesItsOutputsAndPlotsItsInputs()
        {
            using (Windows1Bench bench = new Windows1Bench("M10"))
            {
                M10 simulated = (M10)bench.Simulated;
                // Analog input 1 must appear in display 1 and in trace 1 of the scope.
                simulated.AnalogIn[1] = 3.5f;
                Click(bench, "InitiateButton");
                UiThread.Until(() => bench.Field<NumericEdit>("AnalogInDisplay1").Value == 3.5, 10000, "input shown");
                valbezaScope scope = bench.Field<valbezaScope>("Scope");
                UiThread.Until(() => scope.ChartGraphics.PlotCount > 2 && scope.Data[1].Last() == 3.5, 10000, "input plotted");

                bench.Ui.Run(() => bench.Field<NumericEdit>("AnalogOut0Edit").Value = 1.25);
                // The output goes from the edit to the simulation's analog output array at the
                // same index, as a float.
                UiThread.Until(() => simulated.AnalogOut[0] == 1.25f, 10000, "analog output driven");
                bench.Ui.Run(() => bench.Field<CheckBox>("DigOut1Check").Checked = true);
                UiThread.Until(() => simulated.DigitalOut[1], 10000, "digital output driven");
            }
        }

        [Fact]
        public void M400AnalogOutputSetFromWindowIsReadBack()
        {
            using (Windows1Bench bench = new Windows1Bench("M400"))
            {
                M400 simulated = (M400)bench.Simulated;
                VALBEZA_M400Board board = (VALBEZA_M400Board)bench.Board;
                // The window ignores its controls while it lists the ranges of a value reply (its
                // start-up requests ask twice), so the output is set once those requests are through.
                UiThread.Until(() => bench.Field<ComboBox>("AnaIn1RangeCombo").Items.Count == 4, 10000, "ranges listed");
                // Five polls in a row with no MEDIUM message queued mark the start-up requests as
                // through; any queued message resets the count.
                int quiet = 0;
                UiThread.Until(() => (quiet = board.Loop.ExplicitMessageCount(PSIMessagePriority.MEDIUM) == 0 ? quiet + 1 : 0) >= 5, 3000, "start-up requests through");
                bench.Ui.Run(() => bench.Field<NumericEdit>("AnalogOut1Edit").Value = 2.5);
                UiThread.Until(() => simulated.AnalogOut[1] == 2.5f, 10000, "analog output sent");
                // The value must also come back in the board's read output, with dac[1] equal to
                // what was sent.
                UiThread.Until(() => board.output.dac != null && board.output.dac[1] == 2.5f, 10000, "analog output read back");

                // Analog input 6 and digital input 11 are set after the output check and must
                // reach their display and lamp through the board's polling.
                simulated.AnalogIn[6] = 3.25f;
                simulated.DigitalIn[11] = true;
                UiThread.Until(() => bench.Field<NumericEdit>("AnalogInDisplay6").Value == 3.25 && bench.Field<Led>("DigInLed11").Value, 10000, "inputs shown");
            }
        }

        [Fact]
        public void N2400RelaySwitchedFromItsActuatorMovesItToTheOtherLimit()
        {
            using (Windows1Bench bench = new Windows1Bench("N2400"))
            {
                N2400 simulated = (N2400)bench.Simulated;
                valbezaActuator actuator = bench.Field<valbezaActuator>("valbezaActuator7");
                // Actuator 7 must first show automatic mode and the negative limit.
                UiThread.Until(() => actuator.Mode == valbezaActuator.ActuatorModes.Automatic && actuator.LimitNeg, 10000, "mode and limit shown");
                // The relay switch is a private control inside the actuator, so it is fetched from
                // the actuator and not from the window.
                bench.Ui.Run(() => UiThread.Field<Switch>(actuator, "RelaySwitch").Value = true);
                // Relay 7 is bit 6 of the relay word: 1u << 6 = 0x40, with all other relays off.
                UiThread.Until(() => simulated.Relays == 1u << 6, 10000, "relay 7 switched");
                // The simulation moves the actuator after the relay switches, so the window must
                // show the positive limit and no longer the negative one.
                UiThread.Until(() => actuator.LimitPos && !actuator.LimitNeg, 10000, "positive limit reached");
            }
        }

        /// <summary>
        /// The port has a loopback plug: what the window sends comes back and is shown as text, or
        /// as hex bytes, where numbers go out as 1, 4 or 8 little-endian bytes by size.
        /// </summary>
        [Fact]
        public void S100ShowsWhatItSendsAsTextOrAsHexBytes()
        {
            using (Windows1Bench bench = new Windows1Bench("S100"))
            {
                RichTextBox display = bench.Field<RichTextBox>("DisplayBox");
                bench.Ui.Run(() => bench.Field<ComboBox>("SendCombo1").Text = "Hi there");
                // Adds a carriage return after the text, so the looped-back display must read "Hi
                // there\r".
                bench.Ui.Run(() => bench.Field<CheckBox>("AddCR1").Checked = true);
                bench.Handle("SendASCIIButton_Click", bench.Field<Control>("SendASCIIButton1"));
                UiThread.Until(() => bench.Ui.Run(() => display.Text) == "Hi there\r", 10000, "text looped back");

                bench.Ui.Run(() => bench.Field<RadioButton>("DisplayHex").Checked = true);
                // The numbers are split on comma, space and semicolon, and each goes out in 1, 4
                // or 8 little-endian bytes by size. 5 → 05; 300 → 2c 01 00 00 (0x012C); -1 → ff;
                // 4294967296 = 2^32 → 00 00 00 00 01 00 00 00.
                bench.Ui.Run(() => bench.Field<ComboBox>("SendCombo1").Text = "5,300 -1;4294967296");
                bench.Handle("SendNumbersButton_Click", bench.Field<Control>("SendNumbersButton1"));
                // Each byte is shown as two lowercase hex digits followed by a space, including a
                // space after the last byte.
                UiThread.Until(() => bench.Ui.Run(() => display.Text) == "05 2c 01 00 00 ff 00 00 00 00 01 00 00 00 ", 10000, "numbers shown in hex");
            }
        }

        [Fact]
        public void S100PortSettingsAreSentAndShown()
        {
            using (Windows1Bench bench = new Windows1Bench("S100"))
            {
                S100 simulated = (S100)bench.Simulated;
                bench.Ui.Run(() => bench.Field<ComboBox>("BaudRateCombo").SelectedItem = "19200");
                VALBEZA_S100Board board = (VALBEZA_S100Board)bench.Board;
                // The baud rate counts as sent once the board's read-back configuration holds
                // 19200.
                UiThread.Until(() => board.configuration.baudRate == 19200, 10000, "baud rate sent and read back");
                bench.Ui.Run(() => bench.Field<ComboBox>("ParitySelect").SelectedItem = "Odd");
                // Odd parity reaches the board as 1.
                UiThread.Until(() => simulated.Parity == 1, 10000, "parity sent");
                // The protocol label must show both changes together with the other port settings.
                UiThread.Until(() => bench.Field<Label>("Protocol").Text == "PROTOCOL: baud=19200 Data=7 Parity=Odd Stop=1 XON=Off", 10000, "protocol shown");
            }
        }
    }
}
