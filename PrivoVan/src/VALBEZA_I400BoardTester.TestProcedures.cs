/*
 * Runs the board-test procedures that drive an I400 and an M400 through hardware settings, collect
 * readings and grade them against limits from `parameters`. Each procedure runs off the UI thread.
 * It blocks on `Thread.Sleep` and polling loops, and does every control update through synchronous
 * `this.Invoke`. It reports through a grid, a progress bar or text box, and an LED: yellow while
 * running, then green or red. All of them share `_Cancel` and the plotting and buffer state of
 * `_I400UI` and `_M400UI`. A cancel returns false at once, leaving the LED and grid as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using GrayIris.Utilities;

namespace PrivoVan
{
    public partial class VALBEZA_I400BoardTester : VALBEZABoardTester
    {
        /// <summary>
        /// Applies the current and channel selects, calls `InitializeVoltages`, then runs
        /// `I400Calibrate` with a 10000 timeout. It then checks each of the 2×4 gains in
        /// `I400.calibration.gain` against [CalibrationGainLow, CalibrationGainHigh]. Any failing
        /// setup step turns the LED red and returns false before any gain is judged.
        /// </summary>
        private bool InitialState()
        {
            // Current select 3 and channel select 4 must both succeed before calibrating.
            if (!CurrentSelect(3))
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        CalibrationLED.OnColor = Color.Red;
                        CalibrationLED.Value = true;
                    }));
                return false;
            }

            if (!ChannelSelect(4))
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        CalibrationLED.OnColor = Color.Red;
                        CalibrationLED.Value = true;
                    }));
                return false;
            }

            // Every gain cell (column 2) turns yellow up front, so rows that are never reached
            // after a later failure stay yellow rather than keeping an old result.
            this.Invoke(new MethodInvoker(() =>
                {
                    CalibrationLED.OnColor = Color.Yellow;
                    CalibrationLED.Value = true;
                    for (int i = 0; i < CalibrationDataGrid.Rows.Count; i++)
                    {
                        CalibrationDataGrid.Rows[i].Cells[2].Style.BackColor = Color.Yellow;
                    }
                }));

            // A false return from `InitializeVoltages` aborts here, unlike in the HVPS procedures,
            // which ignore its result.
            if (!InitializeVoltages())
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        CalibrationLED.OnColor = Color.Red;
                        CalibrationLED.Value = true;
                    }));
                return false;
            }

            if (!I400Calibrate(false, PSIMessagePriority.HIGH, 10000))
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        CalibrationLED.OnColor = Color.Red;
                        CalibrationLED.Value = true;
                    }));
                return false;
            }

            // This flag is captured by the delegate below. Because `Invoke` runs the delegate
            // synchronously, the `success = false` inside it is seen by the code that follows.
            bool success = true;
            for (int capacitor = 0; capacitor < 2; capacitor++)
            {
                // Grid rows are laid out capacitor-major: row = capacitor*4 + channel, so
                // capacitor 1, channel 2 is row 6.
                int start = capacitor * 4;
                MethodInvoker pInittext = null, paddr = null, paddg = null;
                for (int channel = 0; channel < 4; channel++)
                {
                    // Each delegate is built once per capacitor and reused. It captures the single
                    // `channel` variable of the for loop, and `Invoke` is synchronous, so each
                    // call reads the current channel. With an asynchronous call the values could
                    // already have moved on.
                    if (pInittext == null) pInittext = delegate { CalibrationDataGrid.Rows[start + channel].Cells[2].Style.BackColor = Color.LightGoldenrodYellow; };
                    this.Invoke(pInittext);

                    // A gain exactly on either limit passes; only values strictly outside the
                    // range fail.
                    if (I400.calibration.gain[capacitor, channel] < parameters.CalibrationGainLow || I400.calibration.gain[capacitor, channel] > parameters.CalibrationGainHigh)
                    {
                        if (paddr == null) paddr = delegate
                        {
                            CalibrationDataGrid.Rows[start + channel].Cells[2].Style.BackColor = Color.Red;
                            success = false;
                        };
                        this.Invoke(paddr);
                    }
                    else
                    {
                        if (paddg == null) paddg = delegate { CalibrationDataGrid.Rows[start + channel].Cells[2].Style.BackColor = Color.Green; };
                        this.Invoke(paddg);
                    }
                }
            }

            // Calibration is saved only when all eight gains passed. After any failure nothing is
            // written.
            if (success) SaveI400Calibration();

            this.Invoke(new MethodInvoker(() =>
                {
                    CalibrationLED.OnColor = (success ? Color.Green : Color.Red);
                    CalibrationLED.Value = true;
                }));
            return success;
        }

        /// <summary>
        /// Measures the zero-input current on all four channels for each of the two capacitor
        /// settings, through the caller's LED, progress bar, text box and grid. It fails a row when
        /// its mean falls outside [CurrentLow, CurrentHigh]. Only `progress.Value` is reset; the
        /// bar is not advanced afterwards.
        /// </summary>
        private bool ZeroCurrent(valbezaLED led, ProgressBar progress, RichTextBox text, DataGridView data)
        {
            this.Invoke(new MethodInvoker(() =>
                {
                    led.OnColor = Color.Yellow;
                    led.Value = true;
                    progress.Value = 0;
                    text.Text = "";
                    for (int i = 0; i < data.Rows.Count; i++)
                    {
                        data.Rows[i].DefaultCellStyle.BackColor = Color.Empty;
                    }
                }));
            bool success = true;
            statistics stats = null;

            // A select failure paints rows 0 to 7 red, so the grid must hold at least eight rows.
            if (!ChannelSelect(4))
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        text.Text = "Failed setting channel select!";
                        led.OnColor = Color.Red;
                        led.Value = true;
                        for (int i = 0; i < 8; i++)
                        {
                            data.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                    }));
                return false;
            }

            if (!CurrentSelect(3))
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        text.Text = "Failed setting current select!";
                        led.OnColor = Color.Red;
                        led.Value = true;
                        for (int i = 0; i < 8; i++)
                        {
                            data.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                    }));
                return false;
            }

            // Declared outside the capacitor loop but still built only once. The `capacitor`
            // variable they capture is shared, so the message and rows follow the current
            // capacitor.
            MethodInvoker pfails = null, prangef = null;
            for (int capacitor = 0; capacitor < 2; capacitor++)
            {
                int start = capacitor * 4;
                this.Invoke(new MethodInvoker(() =>
                    {
                        text.Text += "\nSetting capacitor value...\n";
                    }));
                if (!I400SetCapacitor((byte)capacitor, PSIMessagePriority.HIGH, 1000))
                {
                    if (pfails == null) pfails = delegate
                    {
                        text.Text = "Failed setting I400 capacitor value! No communication with device?\nCapacitor value: " + (capacitor == 0 ? "30 pF" : "100 pF");
                        led.OnColor = Color.Red;
                        led.Value = true;
                        // Failure rows use the index i*2 + capacitor, e.g. rows 1, 3, 5, 7 for
                        // capacitor 1.
                        for (int i = 0; i < 4; i++)
                        {
                            data.Rows[i * 2 + capacitor].DefaultCellStyle.BackColor = Color.Red;
                        }
                    };
                    this.Invoke(pfails);
                    return false;
                }

                // The sample period goes to 0.5 before collecting, which sets the length of the
                // wait computed below.
                if (!I400SetPeriod(0.5f, PSIMessagePriority.HIGH, 1000))
                {
                    if (prangef == null) prangef = delegate
                    {
                        text.Text = "Failed setting I400 range! No communication with device?\nPeriod: 500 ms";
                        led.OnColor = Color.Red;
                        led.Value = true;
                        for (int i = 0; i < 4; i++)
                        {
                            data.Rows[i * 2 + capacitor].DefaultCellStyle.BackColor = Color.Red;
                        }
                    };
                    this.Invoke(prangef);
                    return false;
                }
                // Gives the device a second after the capacitor and period changes before data
                // collection restarts.
                System.Threading.Thread.Sleep(1000);

                if (_Cancel) return false;

                // Turning plotting off while `InitializeChannelData` runs and back on afterwards
                // restarts collection from empty buffers for this capacitor setting.
                _I400UI.Plotting = false;
                _I400UI.InitializeChannelData();
                _I400UI.Plotting = true;

                this.Invoke(new MethodInvoker(() =>
                    {
                        text.Text = "Collecting data...\n";
                    }));
                // The expected collection time is 25 sample periods: with period 0.5 that is 12.5
                // s. `etime` is an estimate that grows by 0.2 per 200 ms sleep, not a clock
                // reading.
                double ttime = I400.output.period * 25, etime = 0;

                // Only channel 0's buffer is counted. The other three channels are read with
                // whatever number of samples they hold once channel 0 reaches 25.
                while (_I400UI.BufferedData[0].Count < 25)
                {
                    MethodInvoker pcounter = delegate
                    {
                        // The percentage comes from elapsed over expected time, capped at 100:
                        // after 25 loops etime is 5.0, and 5.0/12.5 gives 40.
                        double percent = etime / ttime * 100;
                        percent = Math.Min(100, percent);
                        for (int i = start; i < start + 4; i++)
                        {
                            data.Rows[i].Cells[1].Value = String.Format("{0:F0}", percent);
                            data.Rows[i].DefaultCellStyle.BackColor = Color.Yellow;
                        }
                    };
                    this.Invoke(pcounter);
                    System.Threading.Thread.Sleep(200);
                    etime += 0.2;

                    if (_Cancel) return false;
                }

                MethodInvoker pdata = null;
                for (int channel = 0; channel < 4; channel++)
                {
                    // `stats` is reassigned for each channel before the delegate runs, so the
                    // reused delegate always grades the channel just read.
                    stats = new statistics((double[])_I400UI.BufferedData[channel].ToArray(0.0.GetType()));
                    if (pdata == null) pdata = delegate
                    {
                        // The mean is shown multiplied by 1e12 with two decimals: a mean of
                        // 2.5e-12 shows as "2.50".
                        data.Rows[start + channel].Cells[1].Value = String.Format("{0:F2}", stats.mean() * 1e12);
                        // Fails when the mean is outside [CurrentLow, CurrentHigh], or when the
                        // maximum exceeds CurrentHigh while the buffer holds exactly 100 samples.
                        // A failure only clears `success`; the other channels are still measured.
                        if ((stats.mean() < parameters.CurrentLow || stats.mean() > parameters.CurrentHigh) || (stats.max() > parameters.CurrentHigh && _I400UI.BufferedData[channel].Count == 100))
                        {
                            data.Rows[start + channel].Cells[2].Value = "FAIL";
                            data.Rows[start + channel].DefaultCellStyle.BackColor = Color.Red;
                            success = false;
                        }
                        else
                        {
                            data.Rows[start + channel].Cells[2].Value = "PASS";
                            data.Rows[start + channel].DefaultCellStyle.BackColor = Color.Green;
                        }
                    };
                    this.Invoke(pdata);
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        text.Text = "Done.\n";
                    }));
            }
            // Plotting stops and buffers are cleared after both capacitors, leaving `_I400UI` idle
            // for the next procedure.
            _I400UI.Plotting = false;
            _I400UI.InitializeChannelData();

            this.Invoke(new MethodInvoker(() =>
                {
                    led.OnColor = (success ? Color.Green : Color.Red);
                    led.Value = true;
                }));
            return success;
        }

        /// <summary>
        /// Measures the current on each of four channels for two capacitors and two current ranges
        /// per capacitor. Each measurement waits for 100 buffered samples. It is graded on offset,
        /// mean limits and `_I400UI.FillZoneMap` into `CurrentDataGrid`. A failed device command
        /// stops the whole test.
        /// </summary>
        private bool CurrentTest()
        {
            // Collection is stopped and cleared up front, so no stale samples count toward the
            // first channel's 100.
            _I400UI.Plotting = false;
            _I400UI.InitializeChannelData();

            bool success = true;
            statistics stats = null;
            this.Invoke(new MethodInvoker(() =>
                {
                    CurrentProgressText.Text = "";
                    CurrentProgress.Value = 0;
                    CurrentProgress.ForeColor = Color.Yellow;
                }));

            // The starting range drops by one after each capacitor: capacitor 0 tests ranges 1 and
            // 2, and capacitor 1 tests ranges 0 and 1.
            byte initrange = 1;
            MethodInvoker pfails = null;

            for (int capacitor = 0; capacitor < 2; capacitor++)
            {
                int start = capacitor * 4;
                if (!I400SetCapacitor((byte)capacitor, PSIMessagePriority.HIGH, 1000))
                {
                    if (pfails == null) pfails = delegate
                    {
                        CurrentProgressText.Text += "Failed setting I400 capacitor value! No communication with device?\n";
                        CurrentProgressText.Text += "Capacitor value: " + (capacitor == 0 ? "30 pF" : "100 pF");
                        CurrentLED.OnColor = Color.Red;
                        CurrentLED.Value = true;
                        for (int i = 0; i < 4; i++)
                        {
                            CurrentDataGrid.Rows[i * 2 + capacitor].DefaultCellStyle.BackColor = Color.Red;
                        }
                    };
                    this.Invoke(pfails);
                    return false;
                }

                // `range` both selects the current source and indexes `TestCurrents`, so
                // `TestCurrents` needs entries for every range the two capacitors use.
                for (byte range = initrange; range < initrange + 2; range++)
                {
                    if (!CurrentSelect(range))
                    {
                        this.Invoke(new MethodInvoker(() =>
                            {
                                CurrentProgressText.Text = "Failed setting current select!";
                                CurrentLED.OnColor = Color.Red;
                                CurrentLED.Value = true;
                                for (int i = 0; i < 8; i++)
                                {
                                    CurrentDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                                }
                            }));
                        return false;
                    }

                    System.Threading.Thread.Sleep(500);

                    if (_Cancel) return false;

                    // The measurement range is set to 1.6 times the selected test current: a test
                    // current of 100 gives 160.
                    float range_set = (float)(TestCurrents[range] * 1.6);
                    if (!I400SetRange(range_set, PSIMessagePriority.HIGH, 1000))
                    {
                        this.Invoke(new MethodInvoker(() =>
                            {
                                CurrentProgressText.Text = "Failed setting range!";
                                CurrentLED.OnColor = Color.Red;
                                CurrentLED.Value = true;
                                for (int i = 0; i < 8; i++)
                                {
                                    CurrentDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                                }
                            }));
                        return false;
                    }

                    MethodInvoker pinit = null, ppass = null;

                    // Both ranges of one capacitor write to the same rows, start + channel, so the
                    // second range's results replace the first's in the grid.
                    for (byte channel = 0; channel < 4; channel++)
                    {
                        if (!ChannelSelect(channel))
                        {
                            this.Invoke(new MethodInvoker(() =>
                                {
                                    CurrentProgressText.Text = "Failed setting channel select!";
                                    CurrentLED.OnColor = Color.Red;
                                    CurrentLED.Value = true;
                                    for (int i = 0; i < 8; i++)
                                    {
                                        CurrentDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                                    }
                                }));
                            return false;
                        }

                        if (pinit == null) pinit = delegate
                        {
                            // The label prints "150 pA" only for range 1; ranges 0 and 2 both
                            // print "1500 pA".
                            CurrentProgressText.Text = "\nCollecting data for capacitor = " + (capacitor == 0 ? "30 pF" : "100 pF") + "; range = " + (range == 1 ? "150 pA" : "1500 pA") + "; channel = " + channel;
                            CurrentDataGrid.Rows[start + channel].Cells[1].Value = "IN PROGRESS";
                            CurrentDataGrid.Rows[start + channel].Cells[2].Value = String.Format("{0:F0}%", 0);
                            CurrentDataGrid.Rows[start + channel].Cells[3].Value = "";
                            CurrentDataGrid.Rows[start + channel].DefaultCellStyle.BackColor = Color.Yellow;
                        };
                        this.Invoke(pinit);
                        System.Threading.Thread.Sleep(200);

                        if (_Cancel) return false;


                        // Buffers restart for every channel, so `BufferedData[channel]` counts
                        // only samples taken after this channel was selected.
                        _I400UI.Plotting = false;
                        _I400UI.InitializeChannelData();
                        _I400UI.Plotting = true;

                        // The expected time is 100 sample periods, counted down by 0.2 per loop:
                        // with period 0.5 it starts at 50 s.
                        double ttime = I400.output.period * 100, etime = 0;

                        while (_I400UI.BufferedData[channel].Count < 100)
                        {
                            // The cast to uint drops the fraction: 49.8 s remaining prints as 49.
                            double _timeRemaining = (uint)(ttime - etime);
                            this.Invoke(new MethodInvoker(() =>
                                {
                                    CurrentProgressText.Text = "\nCollecting data for capacitor = " + (capacitor == 0 ? "30 pF" : "100 pF") + "; range = " + (range == 1 ? "150 pA" : "1500 pA") + "; channel = " + channel;
                                    CurrentProgressText.Text += "\nCollecting data... " + _timeRemaining.ToString() + " seconds remaining.";
                                    CurrentDataGrid.Rows[start + channel].Cells[1].Value = "IN PROGRESS";
                                    CurrentDataGrid.Rows[start + channel].Cells[2].Value = String.Format("{0:F0}%", (_timeRemaining == 0 ? 100 : 100 * (_I400UI.BufferedData[channel].Count / 100)));
                                    CurrentDataGrid.Rows[start + channel].Cells[3].Value = "";
                                    CurrentDataGrid.Rows[start + channel].DefaultCellStyle.BackColor = Color.Yellow;
                                }));
                            System.Threading.Thread.Sleep(200);
                            etime += 0.2;

                            if (_Cancel) return false;
                        }

                        // Statistics cover the full 100-sample buffer of the current channel.
                        stats = new statistics((double[])_I400UI.BufferedData[channel].ToArray(0.0.GetType()));
                        if (ppass == null) ppass = delegate
                        {
                            bool flag;
                            int _range;
                            string[] message = new string[3];
                            // Cells 1 and 2 are written as PASS in green first. The checks below
                            // then recolour cells and add text, but leave "PASS" in cell 1.
                            CurrentDataGrid.Rows[start + channel].Cells[1].Value = "PASS";
                            CurrentDataGrid.Rows[start + channel].Cells[2].Value = String.Format("{0:F2}", stats.mean() * 1e12);
                            CurrentDataGrid.Rows[start + channel].Cells[3].Value = "";
                            CurrentDataGrid.Rows[start + channel].Cells[1].Style.BackColor = Color.Green;
                            CurrentDataGrid.Rows[start + channel].Cells[2].Style.BackColor = Color.Green;
                            CurrentDataGrid.Rows[start + channel].Cells[3].Style.BackColor = Color.DarkGray;

                            // Check for failures
                            // Check zero
                            if (Math.Abs(Math.Min(stats.min(), stats.max())) > parameters.CurrentOffsetLimit)
                            {
                                // This offset check compares the absolute value of the smaller of
                                // min and max with CurrentOffsetLimit. It then decides whether the
                                // excursion can be tolerated, in which case `flag` ends up true.
                                message[0] = message[0] + "Failed zero min/max check.";
                                flag = false;
                                // `_range` starts at 1. After the first miss it jumps to
                                // floor(0.8*Count) and then climbs by one each pass. With 100
                                // samples the loop runs about 20 times, unless `FillZoneMap`
                                // returns true and ends it with `flag` set.
                                _range = 1;
                                while (_range < stats.Count)
                                {
                                    // A true result from `FillZoneMap` tolerates the offset at
                                    // once. Otherwise the branch below depends on the current
                                    // range, and range 0 matches no case.
                                    if (!_I400UI.FillZoneMap(channel))
                                    {
                                        switch (range)
                                        {
                                            case 1:
                                                {
                                                    // The `break` statements here leave the switch, not
                                                    // the while loop. `flag` turns true when the value
                                                    // is at most 3.0000000000000002E-11 for range 1, or
                                                    // at least 3E-10 for range 2.
                                                    _range = Math.Max(_range, (int)Math.Floor((double)(stats.Count * 0.8)));
                                                    if (Math.Abs(Math.Min(stats.min(), stats.max())) > 3.0000000000000002E-11)
                                                        break;
                                                    flag = true;
                                                    break;
                                                }
                                            case 2:
                                                {
                                                    _range = Math.Max(_range, (int)Math.Floor((double)(stats.Count * 0.8)));
                                                    if (Math.Abs(Math.Min(stats.min(), stats.max())) < 3E-10)
                                                        break;
                                                    flag = true;
                                                    break;
                                                }
                                        }
                                    }
                                    else
                                    {
                                        flag = true;
                                        break;
                                    }
                                    _range++;
                                }
                                // A tolerated offset only reddens cell 1. An untolerated one
                                // clears `success` and adds "Offset oscillating!" to the message.
                                if (flag)
                                {
                                    CurrentDataGrid.Rows[start + channel].Cells[1].Style.BackColor = Color.Red;
                                }
                                else
                                {
                                    success = false;
                                    message[0] = message[0] + "  Offset oscillating!";
                                }
                            }
                            // The mean must lie within [CurrentLow, CurrentHigh]; a value outside
                            // marks cell 2 red and fails the test.
                            if (stats.mean() > parameters.CurrentHigh || stats.mean() < parameters.CurrentLow)
                            {
                                message[1] = message[1] + "  Failed max='min or min/max check.";
                                CurrentDataGrid.Rows[start + channel].Cells[2].Style.BackColor = Color.Red;
                                success = false;
                            }
                            // `FillZoneMap` is called again here as its own pass/fail check,
                            // marking cell 3 red on failure.
                            if (!_I400UI.FillZoneMap(channel))
                            {
                                success = false;
                                message[2] = message[2] + "  Failed Zone Map check.";
                                CurrentDataGrid.Rows[start + channel].Cells[3].Style.BackColor = Color.Red;
                            }
                            // `success` is cumulative over the whole test, so after the first
                            // failure every later channel writes its message cell too, even an
                            // empty one of "\r\r".
                            if (!success)
                            {
                                CurrentDataGrid.Rows[start + channel].Cells[3].Value = message[0] + "\r" + message[1] + "\r" + message[2];
                            }
                            // The row background is reset so the per-cell colours set above show.
                            CurrentDataGrid.Rows[start + channel].DefaultCellStyle.BackColor = Color.Empty;
                        };
                        this.Invoke(ppass);
                    }
                }
                // Lowering the start range here shifts the next capacitor's pair of ranges down by
                // one.
                initrange--;
            }
            // Clears the `_I400UI` collection state before the final LED and progress colours are
            // set from `success`.
            _I400UI.Plotting = false;
            _I400UI.InitializeChannelData();
            this.Invoke(new MethodInvoker(() =>
                {
                    CurrentProgress.ForeColor = (success ? Color.Green : Color.Red);
                    CurrentLED.OnColor = (success ? Color.Green : Color.Red);
                    CurrentLED.Value = true;
                }));
            return success;
        }

        /// <summary>
        /// Steps the external high voltage from 0 to `I400.value.maxExternalHV` in tenths and
        /// grades each step. It checks the M400's reading of buffer 2, scaled by 100, and the
        /// I400's own bias samples. Each set-point gets one grid row, and `InitializeVoltages` is
        /// called before and after the sweep with its result ignored.
        /// </summary>
        private bool ExternalHVPS()
        {
            InitializeVoltages();
            bool success = true;
            this.Invoke(new MethodInvoker(() =>
                {
                    ExternalHVPSProgressText.Text = "";
                    ExternalHVPSProgress.Value = 0;
                    ExternalHVPSProgress.ForeColor = Color.Yellow;
                }));

            // The step is a tenth of the maximum's magnitude: for -500 it is 50, giving set-points
            // 0, 50, …, 500 and 11 rows.
            short M400Chng = (short)(Math.Abs((short)(I400.value.maxExternalHV / 10)));
            ArrayList[] M400buffer = _M400UI.Buffer;
            short range = 1;
            // The sign of the maximum is kept in `range` and applied to each step, so -500 sends
            // 0, -50, …, -500.
            if (I400.value.maxExternalHV < 0)
            {
                range = -1;
            }
            MethodInvoker pfailsm = null;
            for (short M400Test = 0, x = 0; M400Test <= Math.Abs(I400.value.maxExternalHV); x++, M400Test += M400Chng)
            {
                MethodInvoker pinitState = delegate
                {
                    // Rows are added only when the grid has fewer rows than the step index, so a
                    // grid that is already long enough is reused.
                    if (x >= ExternalHVPSDataGrid.Rows.Count)
                    {
                        ExternalHVPSDataGrid.Rows.Add();
                    }
                    ExternalHVPSDataGrid.Rows[x].Cells[2].Value = "IN PROGRESS";
                    ExternalHVPSDataGrid.Rows[x].Cells[3].Value = "";
                    ExternalHVPSDataGrid.Rows[x].Cells[4].Value = "";
                    ExternalHVPSDataGrid.Rows[x].Cells[5].Value = "";
                    ExternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    this.RefreshExternalHVPSData();
                };
                this.Invoke(pinitState);

                // A failed set aborts the whole sweep and paints every row red, including rows
                // that already passed.
                if (!I400SetHighVoltageExternal((short)(range * M400Test), PSIMessagePriority.MEDIUM, 20000))
                {
                    if (pfailsm == null) pfailsm = delegate
                    {
                        ExternalHVPSProgressText.Text = "Failed setting ext. HVPS!";
                        ExternalHVPSLED.OnColor = Color.Red;
                        ExternalHVPSLED.Value = true;
                        for (int i = 0; i < ExternalHVPSDataGrid.Rows.Count; i++)
                        {
                            ExternalHVPSDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                    };
                    this.Invoke(pfailsm);
                    return false;
                }

                // Waits until the I400 reports no pending command, polling every 250 ms, before
                // the settling delay.
                while (I400.Pending)
                {
                    System.Threading.Thread.Sleep(250);
                    if (_Cancel) return false;
                }
                // Two seconds of settling before the M400 buffers are cleared and another two
                // seconds of progress run.
                System.Threading.Thread.Sleep(2000);
                _M400UI.Plotting = false;
                _M400UI.ClearBuffers();
                this.Invoke(new MethodInvoker(() =>
                    {
                        ExternalHVPSProgress.Value = 0;
                        ExternalHVPSProgressText.Text = "Collecting data...\n";
                    }));
                //data collection for voltage external bias
                long starttimeM = GetTimeInMs();

                // 2 additional whole seconds
                while (GetTimeInMs() - starttimeM < 2000)
                {
                    System.Threading.Thread.Sleep(100);
                    if (_Cancel) return false;

                    // With 100 ms ticks over 2000 ms, about 20 ticks of 5 bring the bar near 100.
                    MethodInvoker pcounter = delegate
                    {
                        ExternalHVPSProgress.Value = (ExternalHVPSProgress.Value + 5);
                    };
                    this.Invoke(pcounter);
                }

                // Read external HV and internal external HV bias
                _M400UI.Plotting = true;
                // Measurement is switched off while `I400ExternalBias` is cleared and back on
                // afterwards, so samples from the last step are dropped.
                ExternalBiasMeasure = false;
                I400ExternalBias.Clear();
                ExternalBiasMeasure = true;

                // Wait for 10 external HV bias measures
                starttimeM = GetTimeInMs();
                // Waits for 10 M400 samples in buffer 0 or 20 s, whichever comes first. On timeout
                // the statistics use whatever arrived.
                while (M400buffer[0].Count < 10 && GetTimeInMs() - starttimeM < 20000)
                {
                    System.Threading.Thread.Sleep(100);
                    if (_Cancel) return false;
                }

                // Wait for 5 internal phi bias measures
                starttimeM = GetTimeInMs();
                // Then waits up to 20 s more for five I400 bias samples.
                while (I400ExternalBias.Count < 5 && GetTimeInMs() - starttimeM < 20000)
                {
                    System.Threading.Thread.Sleep(100);
                    if (_Cancel) return false;
                }

                ExternalBiasMeasure = false;

                // Calculate measure
                statistics stats = new statistics((double[])M400buffer[2].ToArray(0.0.GetType()));
                // M400 readings are multiplied by 100 to compare with the set-point: a reading of
                // 2.0 becomes 200 for the 200 step.
                double m400Mean = stats.mean() * 100;
                double m400Max = stats.max() * 100;
                double m400Min = stats.min() * 100;
                // The tolerance is a fixed deviation plus a fraction of the set-point: a deviation
                // of 5 and a fraction of 0.02 at step 200 give 9, so the window is [191, 209].
                double maxOffset = parameters.ExternalHVPSExternalDeviation + parameters.ExternalHVPSExternalPctSetValue * M400Test;

                MethodInvoker prunData = delegate
                {
                    ExternalHVPSDataGrid.Rows[x].Cells[2].Value = "RUN";
                    // Dividing by 100 shows the unscaled mean in the grid.
                    ExternalHVPSDataGrid.Rows[x].Cells[3].Value = String.Format("{0:f2}", m400Mean / 100);
                    ExternalHVPSDataGrid.Rows[x].Cells[4].Value = "";
                    ExternalHVPSDataGrid.Rows[x].Cells[5].Value = "";
                    ExternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshExternalHVPSData();
                };
                this.Invoke(prunData);

                // Both the maximum and the minimum must lie in the window. A failure marks the row
                // but continues to the next step.
                if (m400Max > (range * M400Test + maxOffset) || m400Min < (range * M400Test - maxOffset))
                {
                    MethodInvoker pfail = delegate
                    {
                        ExternalHVPSDataGrid.Rows[x].Cells[2].Value = "FAIL";
                        ExternalHVPSDataGrid.Rows[x].Cells[3].Style.BackColor = Color.Red;
                        ExternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Empty;
                        RefreshExternalHVPSData();
                    };
                    this.Invoke(pfail);
                    success = false;
                }

                // Calculate measure
                stats = new statistics((double[])I400ExternalBias.ToArray(0.0.GetType()));
                // I400 bias samples are compared unscaled, with their own deviation and fraction
                // parameters.
                double I400Mean = stats.mean(); ;
                double I400Max = stats.max();
                double I400Min = stats.min();
                maxOffset = parameters.ExternalHVPSInternalDeviation + parameters.ExternalHVPSInternalPctSetValue * M400Test;

                MethodInvoker pdata = delegate
                {
                    ExternalHVPSDataGrid.Rows[x].Cells[4].Value = String.Format("{0:f2}", I400Mean);
                    ExternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshExternalHVPSData();
                };
                this.Invoke(pdata);

                // A failure here marks column 4 red and column 5 FAIL, separate from the M400
                // result in column 3.
                if (I400Max > (range * M400Test + maxOffset) || I400Min < (range * M400Test - maxOffset))
                {
                    MethodInvoker pfail = delegate
                    {
                        ExternalHVPSDataGrid.Rows[x].Cells[5].Value = "FAIL";
                        ExternalHVPSDataGrid.Rows[x].Cells[4].Style.BackColor = Color.Red;
                        ExternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Empty;
                        RefreshExternalHVPSData();
                    };
                    this.Invoke(pfail);
                    success = false;
                }
                MethodInvoker pdone = delegate
                {
                    ExternalHVPSProgressText.Text += "Done.";
                };
                this.Invoke(pdone);
            }
            // Stops M400 plotting and clears both sample stores after the last step; a cancel or
            // early return skips this cleanup.
            _M400UI.Plotting = false;
            _M400UI.ClearBuffers();
            I400ExternalBias.Clear();

            this.Invoke(new MethodInvoker(() =>
                {
                    ExternalHVPSProgress.ForeColor = (success ? Color.Green : Color.Red);
                    ExternalHVPSLED.OnColor = (success ? Color.Green : Color.Red);
                    ExternalHVPSLED.Value = true;
                }));
            InitializeVoltages();
            return success;
        }

        /// <summary>
        /// Sweeps the signal high voltage in the same way as the external sweep. It waits for 5
        /// M400 samples rather than 10, uses M400 buffer 3, clears one more grid column, and has no
        /// 2 s settling sleep after the pending wait.
        /// </summary>
        private bool SignalHVPS()
        {
            InitializeVoltages();

            bool success = true;
            this.Invoke(new MethodInvoker(() =>
                {
                    InternalHVPSProgressText.Text = "";
                    InternalHVPSProgress.Value = 0;
                    InternalHVPSProgress.ForeColor = Color.Yellow;
                }));
            // The step is a tenth of |maxSignalHV| and the sign goes into `range`, as in the
            // external sweep.
            short M400Chng = (short)(Math.Abs((short)(I400.value.maxSignalHV / 10)));
            ArrayList[] M400buffer = _M400UI.Buffer;
            short range = 1;
            if (I400.value.maxSignalHV < 0)
            {
                range = -1;
            }
            MethodInvoker pfailm = null;
            for (short M400Test = 0, x = 0; M400Test <= Math.Abs(I400.value.maxSignalHV); x++, M400Test += M400Chng)
            {
                MethodInvoker pinitState = delegate
                {
                    if (x >= InternalHVPSDataGrid.Rows.Count)
                    {
                        InternalHVPSDataGrid.Rows.Add();
                    }
                    InternalHVPSDataGrid.Rows[x].Cells[2].Value = "IN PROGRESS";
                    InternalHVPSDataGrid.Rows[x].Cells[3].Value = "";
                    InternalHVPSDataGrid.Rows[x].Cells[4].Value = "";
                    InternalHVPSDataGrid.Rows[x].Cells[5].Value = "";
                    InternalHVPSDataGrid.Rows[x].Cells[6].Value = "";
                    InternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshSignalHVPSData();
                };
                this.Invoke(pinitState);

                if (!I400SetHighVoltageSignal((short)(range * M400Test), PSIMessagePriority.MEDIUM, 20000))
                {
                    if (pfailm == null) pfailm = delegate
                    {
                        InternalHVPSProgressText.Text = "Failed setting int. HVPS!";
                        InternalHVPSLED.OnColor = Color.Red;
                        InternalHVPSLED.Value = true;
                        for (int i = 0; i < InternalHVPSDataGrid.Rows.Count; i++)
                        {
                            InternalHVPSDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                    };
                    this.Invoke(pfailm);
                    return false;
                }

                // Polls until the I400 reports no pending command; the buffer clear and the
                // two-second count follow directly.
                while (I400.Pending)
                {
                    System.Threading.Thread.Sleep(250);
                    if (_Cancel) return false;
                }
                _M400UI.Plotting = false;
                _M400UI.ClearBuffers();
                this.Invoke(new MethodInvoker(() =>
                    {
                        InternalHVPSProgress.Value = 0;
                        InternalHVPSProgressText.Text = "Collecting data...\n";
                    }));
                //data collection for voltage external bias
                long starttimeM = GetTimeInMs();

                // 2 additional whole seconds
                while (GetTimeInMs() - starttimeM < 2000)
                {
                    System.Threading.Thread.Sleep(100);
                    if (_Cancel) return false;

                    MethodInvoker pcounter = delegate
                    {
                        InternalHVPSProgress.Value = (InternalHVPSProgress.Value + 5);
                    };
                    this.Invoke(pcounter);
                }

                // Read external HV and internal signal HV bias
                _M400UI.Plotting = true;
                // Turning `SignalBiasMeasure` off around the clear keeps samples from the previous
                // step out of this step's list.
                SignalBiasMeasure = false;
                I400SignalBias.Clear();
                SignalBiasMeasure = true;

                // Wait for 5 external HV bias measures
                starttimeM = GetTimeInMs();
                // Each wait ends after 20 s even if fewer than five samples came in.
                while (M400buffer[0].Count < 5 && GetTimeInMs() - starttimeM < 20000)
                {
                    System.Threading.Thread.Sleep(100);
                    if (_Cancel) return false;
                }

                // Wait for 5 internal phi bias measures
                starttimeM = GetTimeInMs();
                while (I400SignalBias.Count < 5 && GetTimeInMs() - starttimeM < 20000)
                {
                    System.Threading.Thread.Sleep(100);
                    if (_Cancel) return false;
                }

                SignalBiasMeasure = false;

                // Calculate measure
                statistics stats = new statistics((double[])M400buffer[3].ToArray(0.0.GetType()));
                // The ×100 scaling puts the M400 reading on the set-point scale, as in the
                // external sweep.
                double m400Mean = stats.mean() * 100;
                double m400Max = stats.max() * 100;
                double m400Min = stats.min() * 100;
                // Tolerance is InternalHVPSExternalDeviation plus InternalHVPSExternalPctSetValue
                // times the step magnitude.
                double maxOffset = parameters.InternalHVPSExternalDeviation + parameters.InternalHVPSExternalPctSetValue * M400Test;

                MethodInvoker prunData = delegate
                {
                    InternalHVPSDataGrid.Rows[x].Cells[2].Value = "RUN";
                    InternalHVPSDataGrid.Rows[x].Cells[3].Value = String.Format("{0:f2}", m400Mean / 100);
                    InternalHVPSDataGrid.Rows[x].Cells[4].Value = "";
                    InternalHVPSDataGrid.Rows[x].Cells[5].Value = "";
                    InternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshSignalHVPSData();
                };
                this.Invoke(prunData);

                // A failure marks the row and clears `success`, but the sweep goes on to higher
                // set-points.
                if (m400Max > (range * M400Test + maxOffset) || m400Min < (range * M400Test - maxOffset))
                {
                    MethodInvoker pfail = delegate
                    {
                        InternalHVPSDataGrid.Rows[x].Cells[2].Value = "FAIL";
                        InternalHVPSDataGrid.Rows[x].Cells[3].Style.BackColor = Color.Red;
                        InternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Empty;
                        RefreshSignalHVPSData();
                    };
                    this.Invoke(pfail);
                    success = false;
                }

                // Calculate measure
                stats = new statistics((double[])I400SignalBias.ToArray(0.0.GetType()));
                double I400Mean = stats.mean(); ;
                double I400Max = stats.max();
                double I400Min = stats.min();
                // The I400's own signal-bias samples use the internal deviation and fraction pair.
                maxOffset = parameters.InternalHVPSInternalDeviation + parameters.InternalHVPSInternalPctSetValue * M400Test;

                MethodInvoker pdata = delegate
                {
                    InternalHVPSDataGrid.Rows[x].Cells[4].Value = String.Format("{0:f2}", I400Mean);
                    InternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshSignalHVPSData();
                };
                this.Invoke(pdata);

                // The same window test on the I400 data, reported in columns 4 and 5.
                if (I400Max > (range * M400Test + maxOffset) || I400Min < (range * M400Test - maxOffset))
                {
                    MethodInvoker pfail = delegate
                    {
                        InternalHVPSDataGrid.Rows[x].Cells[5].Value = "FAIL";
                        InternalHVPSDataGrid.Rows[x].Cells[4].Style.BackColor = Color.Red;
                        InternalHVPSDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Empty;
                        RefreshSignalHVPSData();
                    };
                    this.Invoke(pfail);
                    success = false;
                }
                this.Invoke(new MethodInvoker(() =>
                    {
                        InternalHVPSProgressText.Text += "Done.";
                    }));
            }
            // Resets the M400 and signal-bias collection after the sweep, then restores voltages
            // through `InitializeVoltages`.
            _M400UI.Plotting = false;
            _M400UI.ClearBuffers();
            I400SignalBias.Clear();

            this.Invoke(new MethodInvoker(() =>
                {
                    InternalHVPSProgress.ForeColor = (success ? Color.Green : Color.Red);
                    InternalHVPSLED.OnColor = (success ? Color.Green : Color.Red);
                    InternalHVPSLED.Value = true;
                }));
            InitializeVoltages();
            return success;
        }

        /// <summary>
        /// Steps M400 analog output 1 from 0.0 to 5.0 V in 0.5 V steps, one grid row each. For each
        /// step it collects up to five `I400Monitor` samples and checks that their min and max lie
        /// within a tolerance of the set-point. The output goes back to 0 only when the sweep
        /// finishes; a cancel or failed set returns before that.
        /// </summary>
        private bool Monitor()
        {
            bool success = true;
            this.Invoke(new MethodInvoker(() =>
                {
                    MonitorProgressText.Text = "";
                    MonitorProgress.Value = 0;
                    MonitorProgress.ForeColor = Color.Yellow;
                }));

            MethodInvoker pfail = null;
            // x runs 0 to 10 inclusive, so there are 11 steps with a set-point of x/2.0.
            for (int x = 0; x <= 10; x++)
            {
                MethodInvoker pinitState = delegate
                {
                    // The set-point is shown with one decimal: x = 7 gives "3.5".
                    MonitorProgressText.Text += "\nSetting analog output value to " + String.Format("{0:f1}", x / 2.0).ToString() + " V...\n";
                    if (x >= MonitorDataGrid.Rows.Count)
                    {
                        MonitorDataGrid.Rows.Add();
                    }
                    MonitorDataGrid.Rows[x].Cells[1].Value = String.Format("{0:f1}", x / 2.0).ToString();
                    MonitorDataGrid.Rows[x].Cells[2].Value = "IN PROGRESS";
                    MonitorDataGrid.Rows[x].Cells[3].Value = "";
                    MonitorDataGrid.Rows[x].Cells[4].Value = "";
                    MonitorDataGrid.Rows[x].Cells[5].Value = "";
                    MonitorDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshMonitorData();
                };
                this.Invoke(pinitState);

                // A failed analog set aborts at once and paints all rows red.
                if (!this.M400SetAnalog(1, (float)(x / 2.0), PSIMessagePriority.HIGH, 1000))
                {
                    if (pfail == null) pfail = delegate
                    {
                        MonitorProgressText.Text = "Failed setting M400 analog!";
                        MonitorLED.OnColor = Color.Red;
                        MonitorLED.Value = true;
                        for (int i = 0; i < MonitorDataGrid.Rows.Count; i++)
                        {
                            MonitorDataGrid.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        }
                    };
                    this.Invoke(pfail);
                    return false;
                }

                // A 250 ms settling pause follows each set before measurement.
                System.Threading.Thread.Sleep(250);
                if (_Cancel) return false;

                // Disabling measurement around the clear drops samples from the previous
                // set-point.
                MonitorMeasure = false;
                I400Monitor.Clear();
                MonitorMeasure = true;
                this.Invoke(new MethodInvoker(() =>
                    {
                        MonitorProgress.Value = 0;
                        MonitorProgressText.Text = "Collecting data...\n";
                    }));
                long starttime = GetTimeInMs();

                // Waits for five samples or 20 s.
                while (I400Monitor.Count < 5 && GetTimeInMs() - starttime < 20000)
                {
                    // The bar counts toward four samples and is capped at 100: three samples give
                    // 75.
                    double progress = I400Monitor.Count / 4.0 * 100;
                    progress = Math.Min(100, progress);
                    MethodInvoker pcounter = delegate
                    {
                        MonitorProgress.Value = (int)progress;
                    };
                    this.Invoke(pcounter);
                    System.Threading.Thread.Sleep(250);
                    if (_Cancel) return false;
                }

                MonitorMeasure = false;

                statistics stats = new statistics((double[])I400Monitor.ToArray(0.0.GetType()));
                double mean = stats.mean();
                double max = stats.max();
                double min = stats.min();
                // `MonitorPctSetValue * x / 2.0` equals the fraction times the set-point: a
                // deviation of 0.05 and fraction of 0.01 at 3.0 V give 0.08, a window of [2.92,
                // 3.08].
                double maxOffset = parameters.MonitorDeviation + parameters.MonitorPctSetValue * x / 2.0;
                MethodInvoker pdat = delegate
                {
                    MonitorDataGrid.Rows[x].Cells[2].Value = "RUN";
                    MonitorDataGrid.Rows[x].Cells[3].Value = String.Format("{0:f2}", mean);
                    MonitorDataGrid.Rows[x].Cells[4].Value = "";
                    MonitorDataGrid.Rows[x].Cells[5].Value = "";
                    MonitorDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Yellow;
                    RefreshMonitorData();
                };
                this.Invoke(pdat);

                // Both extremes must lie in the window; a failure marks the row and the sweep
                // continues.
                if (max > (x / 2.0 + maxOffset) || min < (x / 2.0 - maxOffset))
                {
                    MethodInvoker pfail1 = delegate
                    {
                        MonitorDataGrid.Rows[x].Cells[2].Value = "FAIL";
                        MonitorDataGrid.Rows[x].Cells[3].Style.BackColor = Color.Red;
                        MonitorDataGrid.Rows[x].DefaultCellStyle.BackColor = Color.Empty;
                    };
                    this.Invoke(pfail1);
                    success = false;
                }
                MethodInvoker pdone = delegate
                {
                    MonitorProgressText.Text += "Done.";
                };
                this.Invoke(pdone);
            }

            // The LED and bar turn green only if all 11 steps passed.
            this.Invoke(new MethodInvoker(() =>
                {
                    MonitorProgress.ForeColor = (success ? Color.Green : Color.Red);
                    MonitorLED.OnColor = (success ? Color.Green : Color.Red);
                    MonitorLED.Value = true;
                }));
            // The sample list is emptied so later readers start clean.
            I400Monitor.Clear();
            // Analog output 1 returns to 0 V; the result of this call is not checked.
            this.M400SetAnalog(1, 0, PSIMessagePriority.HIGH, 1000);
            return success;
        }
    }
}
