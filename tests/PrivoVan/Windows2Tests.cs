/*
 * Opens each window through Open, which waits until the board's output has been read, then drives
 * it the way Windows1Tests does: controls are set and handlers called on the window's thread, and
 * the simulated board or the window is polled for the result. Before most commands a test calls
 * Settle, because the loop holds one HIGH command at a time and refuses another, and each setting
 * is followed by a HIGH output read. Two tests first show the main window, using OpenForms to find
 * and cancel the loop detection it opens, so that the board's window is on screen.
 */
using System;
using System.Windows.Forms;
using BoardSimulator;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using PrivoVan.Screen_Controls;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The F3200, I200, I3200, I400 and I404 windows, each opened from the hardware diagnostic
    /// against its simulated board (Windows1Bench).
    /// </summary>
    [Collection("DiagnosticMode")]
    public class Windows2Tests
    {
        /// <summary>What a click on the button does (a button of a window that is not on screen
        /// takes no PerformClick).</summary>
        private static void Click(Windows1Bench bench, string button)
        {
            // Builds the handler name from the button name and passes the button as sender, so
            // InitiateButton reaches InitiateButton_Click.
            bench.Handle(button + "_Click", bench.Field<Control>(button));
        }

        /// <summary>
        /// Shows the main window as the program does at its start (the loop detection it opens
        /// is dismissed) and the board's window in it.
        /// </summary>
        private static void ShowMainWindow(Windows1Bench bench)
        {
            // Queued with BeginInvoke so that the test thread stays free to find and cancel the
            // loop detection form that Show opens.
            bench.Window.BeginInvoke((MethodInvoker)(() => bench.System.Show()));
            UiThread.Until(() => bench.Ui.Run(() => Array.Exists(OpenForms(), form => form is DetectingLoops && form.Visible)), 5000, "loop detection opened");
            // Setting DialogResult to Cancel closes each loop detection form as a dismissal would.
            bench.Ui.Run(() => Array.ForEach(OpenForms(), form => { if (form is DetectingLoops) form.DialogResult = DialogResult.Cancel; }));
            bench.Ui.Run(() => bench.Board.ShowUI(true));
            UiThread.Until(() => bench.Window.Visible, 3000, "window shown");
        }

        private static Form[] OpenForms()
        {
            // Copies Application.OpenForms by index into an array, so the searches above work on a
            // fixed list.
            Form[] forms = new Form[Application.OpenForms.Count];
            for (int i = 0; i < forms.Length; i++) forms[i] = Application.OpenForms[i];
            return forms;
        }

        /// <summary>
        /// Opens the board's window and waits until the board's settings have been read into it,
        /// so the start-up requests are through before the test sends commands.
        /// </summary>
        private static Windows1Bench Open(string type, Func<VALBEZABoard, bool> settingsRead)
        {
            Windows1Bench bench = new Windows1Bench(type);
            // Fails after 5 s, with the board type in the message, if the settings never arrive.
            UiThread.Until(() => settingsRead(bench.Board), 5000, type + " settings read");
            return bench;
        }

        /// <summary>
        /// Waits until the board's loop has had no HIGH command waiting for 100 ms: it keeps one
        /// at a time (another is refused), and a setting is followed by a HIGH output read.
        /// </summary>
        private static void Settle(Windows1Bench bench)
        {
            int quiet = 0;
            // quiet counts consecutive polls that find no HIGH message queued, and any poll that
            // finds one resets it; 5 in a row ends the wait.
            UiThread.Until(() => (quiet = bench.Board.Loop.ExplicitMessageCount(PSIMessagePriority.HIGH) == 0 ? quiet + 1 : 0) >= 5, 3000, "commands through");
        }

        private static bool Near(double value, double expected)
        {
            // Absolute tolerance of 0.001 in the units shown (nA for currents): an expected 2.5
            // passes for values strictly between 2.499 and 2.501.
            return Math.Abs(value - expected) < 1e-3;
        }

        [Fact]
        public void F3200ReadsBackChannelsOfTheBankWhileMeasuringAndLocksSetup()
        {
            // A non-zero period marks the board's output as read.
            using (Windows1Bench bench = Open("F3200", board => ((VALBEZA_F3200Board)board).output.period != 0))
            {
                F3200 simulated = (F3200)bench.Simulated;
                // Index 2 is channel 3 of bank 1, and index 18 is channel 19, the third channel of
                // bank 2. Both are shown in Current3, depending on the bank: 2.5e-9 A as 2.5 nA
                // and 4e-9 A as 4 nA.
                simulated.Inputs[2] = 2.5e-9f;
                simulated.Inputs[18] = 4e-9f;
                Settle(bench);
                Click(bench, "InitiateButton");
                NumericEdit channel3 = bench.Field<NumericEdit>("Current3");
                UiThread.Until(() => Near(channel3.Value, 2.5), 5000, "channel 3 in nA");
                // The setup group is disabled while the board measures.
                Assert.False(bench.Field<GroupBox>("groupBox30").Enabled);

                bench.Ui.Run(() => bench.Field<RadioButton>("BankSelect2").Checked = true);
                // The handler named for BankSelect1 is called with BankSelect2 as sender, as its
                // checked change would.
                bench.Handle("BankSelect1_CheckedChanged", bench.Field<RadioButton>("BankSelect2"));
                UiThread.Until(() => Near(channel3.Value, 4), 5000, "channel 19 in bank 2");

                Settle(bench);
                Click(bench, "AbortButton");
                // Abort must enable the setup group again.
                UiThread.Until(() => bench.Field<GroupBox>("groupBox30").Enabled, 5000, "setup freed after abort");
            }
        }

        [Fact]
        public void F3200SetsRangeAndBiasCalibratesAndShowsTheCalibration()
        {
            using (Windows1Bench bench = Open("F3200", board => ((VALBEZA_F3200Board)board).output.period != 0))
            {
                F3200 simulated = (F3200)bench.Simulated;
                VALBEZA_F3200Board board = (VALBEZA_F3200Board)bench.Board;
                valbezaCombo range = bench.Field<valbezaCombo>("RangeCombo");
                // This board lists 16 ranges.
                UiThread.Until(() => range.Items.Count == 16, 3000, "ranges of the board listed");
                Settle(bench);
                bench.Ui.Run(() => range.SelectedIndex = 6);
                UiThread.Until(() => simulated.RangeIndex == 6 && board.output.rangeIndex == 6, 3000, "range set and read back");
                // For range 6, the window shows a gain of 2 and a resistor of 100K.
                UiThread.Until(() => bench.Field<Label>("RangePga").Text == "2", 3000, "gain of range 6 shown");
                Assert.Equal("100K", bench.Field<Label>("RangeResistor").Text);

                Settle(bench);
                bench.Ui.Run(() => bench.Field<NumericEdit>("ExternalBias").Value = -120);
                UiThread.Until(() => simulated.ExternalBias == -120, 3000, "bias sent");
                // The bias shown in the read-back edit must come from the board, not from the edit
                // that sent it.
                UiThread.Until(() => bench.Field<NumericEdit>("ExternalBiasReadback").Value == -120, 5000, "bias read back");

                // The dialog asking to confirm is the button's; the handler's calibration call is the job.
                Settle(bench);
                // Calibrate(true, ...) must light every calibration lamp, and Calibrate(false,
                // ...) below must clear them all; both are HIGH commands, so Settle comes first.
                board.Calibrate(true, false, PSIMessagePriority.HIGH);
                Led[] calibrated = UiThread.Field<Led[]>(bench.Window, "CalibratedLEDs");
                UiThread.Until(() => Array.TrueForAll(calibrated, led => led.Value), 3000, "all channels calibrated");
                Settle(bench);
                board.Calibrate(false, false, PSIMessagePriority.HIGH);
                UiThread.Until(() => !Array.Exists(calibrated, led => led.Value), 3000, "calibration cleared");
            }
        }

        [Fact]
        public void I200ReadsBackCurrentsAndTheSettingsItSends()
        {
            // A non-null resetTime marks the board's output as read.
            using (Windows1Bench bench = Open("I200", board => ((VALBEZA_I200Board)board).output.resetTime != null))
            {
                I200 simulated = (I200)bench.Simulated;
                // The main window is shown before measuring, so the board's window is on screen
                // inside it.
                ShowMainWindow(bench);
                // Index 1 is channel 2: 3e-9 A shows as 3 nA.
                simulated.Input[1] = 3e-9f;
                Settle(bench);
                Click(bench, "InitiateButton");
                NumericEdit channel2 = bench.Field<NumericEdit>("Current2");
                UiThread.Until(() => Near(channel2.Value, 3), 5000, "channel 2 in nA");

                UiThread.Until(() => bench.Field<ComboBox>("CapacitorCombo").Items.Count == 2, 3000, "capacitors listed");
                Settle(bench);
                bench.Ui.Run(() => bench.Field<ComboBox>("CapacitorCombo").SelectedIndex = 1);
                UiThread.Until(() => simulated.Capacitor == 1, 3000, "capacitor set");
                Settle(bench);
                bench.Ui.Run(() => bench.Field<ComboBox>("TriggerSourceCombo").SelectedIndex = 4);
                // Trigger source entry 4 reaches the board as code 5, and the falling edge below
                // as polarity 1.
                UiThread.Until(() => simulated.TriggerSource == 5, 3000, "trigger source set");
                Settle(bench);
                bench.Ui.Run(() => bench.Field<RadioButton>("FallingEdgeRadioButton").Checked = true);
                UiThread.Until(() => simulated.Polarity == 1, 3000, "falling edge set");
                ((VALBEZA_I200Board)bench.Board).GetOutput(true, PSIMessagePriority.MEDIUM);
                // After the MEDIUM output read requested just above, the window must show the
                // falling edge and trigger entry 4 again, taken from the board.
                UiThread.Until(() => bench.Field<RadioButton>("FallingEdgeRadioButton").Checked && bench.Field<ComboBox>("TriggerSourceCombo").SelectedIndex == 4, 3000, "settings read back");
            }
        }

        [Fact]
        public void I200PidSetupIsSentAndReadBackAndAProfileSweepsTheOutput()
        {
            using (Windows1Bench bench = Open("I200", board => ((VALBEZA_I200Board)board).output.resetTime != null))
            {
                I200 simulated = (I200)bench.Simulated;
                VALBEZA_I200Board board = (VALBEZA_I200Board)bench.Board;
                simulated.Input[0] = 2e-9f;
                Settle(bench);
                // Sends a PID setup whose values must then appear in the window as proportional
                // gain 1.5, mode 2, 10 points and high DAC limit 4.
                board.SetPidSetup(2, 5, -1, 4, 1.5f, 0.25f, 1e-9f, 10, 0, 5, false, PSIMessagePriority.HIGH);
                UiThread.Until(() => bench.Field<NumericEdit>("PIDkProp").Value == 1.5, 3000, "PID setup shown");
                Assert.Equal(2, bench.Field<ComboBox>("PIDMode").SelectedIndex);
                Assert.Equal(10, bench.Field<NumericEdit>("PIDPoints").Value);
                Assert.Equal(4, bench.Field<NumericEdit>("PIDHighDacLimit").Value);

                Settle(bench);
                bench.Ui.Run(() => bench.Field<NumericEdit>("DacAux").Value = 1.25);
                UiThread.Until(() => simulated.DacAux == 1.25f, 3000, "output voltage set");
                int points = 0;
                double[] monitor = null;
                // The profile event hands over the point count and the monitor readings, and this
                // handler keeps them for the checks below.
                board.GetProfileIn += (count, dac, current, monitors) => { points = count; monitor = monitors; };
                Settle(bench);
                board.SetProfile(true, false, PSIMessagePriority.HIGH);
                // The profile requested with SetProfile must deliver the 10 points of the PID
                // setup sent above.
                UiThread.Until(() => points == 10, 5000, "profile read");
                Assert.Equal(4.5, monitor[9], 3);
            }
        }

        [Fact]
        public void I3200ReadsBackBothBanksAndSendsRelayAndGain()
        {
            using (Windows1Bench bench = Open("I3200", board => ((VALBEZA_I3200Board)board).output.resetTime != null))
            {
                I3200 simulated = (I3200)bench.Simulated;
                // Index 4 is channel 5 and index 20 is channel 21. Both are shown in Current5, as
                // 6 nA and then as 7 nA once bank 2 is selected.
                simulated.Input[4] = 6e-9f;
                simulated.Input[20] = 7e-9f;
                Settle(bench);
                Click(bench, "InitiateButton");
                NumericEdit channel5 = bench.Field<NumericEdit>("Current5");
                UiThread.Until(() => Near(channel5.Value, 6), 5000, "channel 5 in nA");
                bench.Ui.Run(() => bench.Field<RadioButton>("BankSelect2").Checked = true);
                UiThread.Until(() => Near(channel5.Value, 7), 5000, "channel 21 in bank 2");

                Settle(bench);
                bench.Ui.Run(() => bench.Field<Switch>("RelayActuatedSwitch").Value = true);
                UiThread.Until(() => simulated.Relay, 3000, "relay actuated");
                Settle(bench);
                bench.Ui.Run(() => bench.Field<ComboBox>("ProgGainCombo").SelectedIndex = 3);
                UiThread.Until(() => simulated.ProgGain == 3, 3000, "programmable gain set");
            }
        }

        [Fact]
        public void I3200PlotsItsFirstPacketOnTheWindowThread()
        {
            using (Windows1Bench bench = Open("I3200", board => ((VALBEZA_I3200Board)board).output.resetTime != null))
            {
                ShowMainWindow(bench);
                Settle(bench);
                // The cross-thread check is static and process-wide: turned on here, any plotting
                // that touches a control off the window's thread throws. The previous setting is
                // restored in finally.
                bool checkThreads = Control.CheckForIllegalCrossThreadCalls;
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    Click(bench, "InitiateButton");
                    NumericEdit triggers = bench.Field<NumericEdit>("TriggerCount");
                    // A trigger count above zero means at least one packet reached the window.
                    UiThread.Until(() => triggers.Value > 0, 5000, "packets plotted");
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = checkThreads;
                }
            }
        }

        [Fact]
        public void I400ReadsBackCurrentsGaugesAndDataFeed()
        {
            using (Windows1Bench bench = Open("I400", board => ((VALBEZA_I400Board)board).output.resetTime != null))
            {
                I400 simulated = (I400)bench.Simulated;
                simulated.Input[0] = 1.5e-9f;
                simulated.Temperature = 31.5f;
                Settle(bench);
                // Trigger entry 0 reaches the board as source 1, the internal trigger.
                bench.Ui.Run(() => bench.Field<ComboBox>("TriggerSourceCombo").SelectedIndex = 0);
                UiThread.Until(() => simulated.TriggerSource == 1, 3000, "internal trigger set");
                Settle(bench);
                Click(bench, "InitiateButton");
                UiThread.Until(() => Near(bench.Field<NumericEdit>("Current1").Value, 1.5), 5000, "channel 1 in nA");
                UiThread.Until(() => bench.Field<NumericEdit>("Temperature").Value == 31.5, 5000, "temperature shown");

                CheckBox feed3 = bench.Field<CheckBox>("DataFeed3Check");
                Settle(bench);
                bench.Ui.Run(() => feed3.Checked = !feed3.Checked);
                // The check box is toggled whatever its state; sent is the bit 2 (0x04) value it
                // must put on the board, 0x04 when checked and 0 when not.
                byte sent = (byte)(feed3.Checked ? 0x04 : 0);
                UiThread.Until(() => (simulated.DataFeed & 0x04) == sent, 3000, "data feed sent");
                // The simulation then flips the bit itself, so after the output read the check box
                // must show the opposite of what was sent: a sent 0x04 ends unchecked.
                simulated.DataFeed ^= 0x04;
                ((VALBEZA_I400Board)bench.Board).GetOutput(true, PSIMessagePriority.MEDIUM);
                UiThread.Until(() => feed3.Checked == (sent == 0), 3000, "data feed read back");
            }
        }

        [Fact]
        public void I404ShowsScaledZeroedCurrentsAndPositionAndItsHandlersReachTheBoard()
        {
            using (Windows1Bench bench = Open("I404", board => ((VALBEZA_I404Board)board).output.resetTime != null))
            {
                I404 simulated = (I404)bench.Simulated;
                // 1, 3, 3 and 1 nA on the four channels; channel 2 must show 3, and the X position
                // 0.5.
                float[] inputs = { 1e-9f, 3e-9f, 3e-9f, 1e-9f };
                inputs.CopyTo(simulated.Input, 0);
                Settle(bench);
                Click(bench, "InitiateButton");
                NumericEdit channel2 = bench.Field<NumericEdit>("Current2");
                UiThread.Until(() => Near(channel2.Value, 3), 5000, "channel 2 in nA");
                UiThread.Until(() => Near(bench.Field<NumericEdit>("XValEdit").Value, 0.5), 3000, "X position shown");

                Click(bench, "ZeroButton");
                // After Zero, channel 2 must read 0, and after ClearZero it must read 3 again.
                UiThread.Until(() => Near(channel2.Value, 0), 3000, "zeroed");
                Click(bench, "ClearZeroButton");
                UiThread.Until(() => Near(channel2.Value, 3), 3000, "zero cleared");

                Settle(bench);
                bench.Ui.Run(() => bench.Field<NumericEdit>("ExternalBias").Value = 75);
                UiThread.Until(() => simulated.ExternalBias == 75, 3000, "bias sent");
                Settle(bench);
                bench.Ui.Run(() => bench.Field<ComboBox>("Monitors").SelectedIndex = 2);
                // Monitor entry 2 reaches the board as monitor 3, and trigger entry 2 below as
                // source code 5.
                UiThread.Until(() => simulated.Monitor == 3, 3000, "monitor 3 selected");
                Settle(bench);
                bench.Ui.Run(() => bench.Field<ComboBox>("TriggerSourceCombo").SelectedIndex = 2);
                UiThread.Until(() => simulated.TriggerSource == 5, 3000, "trigger source code 5 sent");
                Settle(bench);
                Click(bench, "CalibrateButton");
                // The calibrate handler is called directly, and lamp 3 must light.
                UiThread.Until(() => bench.Field<Led>("Calibrated3LED").Value, 3000, "calibration shown");
                Settle(bench);
                Click(bench, "AbortButton");
                UiThread.Until(() => !simulated.Measuring, 3000, "aborted");
            }
        }

        [Fact]
        public void I404OffersTheRangesAndPeriodsTheCapacitorInUseAllows()
        {
            using (Windows1Bench bench = Open("I404", board => ((VALBEZA_I404Board)board).output.resetTime != null))
            {
                valbezaCombo ranges = bench.Field<valbezaCombo>("RangeCombo");
                valbezaCombo periods = bench.Field<valbezaCombo>("IntegrationPeriodCombo");
                // Reads a combo's items on the window's thread and returns "first..last", or an
                // empty string while the combo has no items.
                Func<ComboBox, string> span = combo => bench.Ui.Run(() => combo.Items.Count == 0 ? "" : combo.Items[0] + ".." + combo.Items[combo.Items.Count - 1]);
                // 10 pF: 1 pA to 100 nA, 10 us to 1 s; 100 pF: ten times both.
                UiThread.Until(() => span(ranges) == "1 pA..100 nA" && span(periods) == "10 us..1 s", 3000, "ranges of 10 pF");
                Settle(bench);
                // Capacitor entry 1 is 100 pF, and both lists must be rebuilt for it.
                bench.Ui.Run(() => bench.Field<ComboBox>("CapacitorCombo").SelectedIndex = 1);
                UiThread.Until(() => span(ranges) == "10 pA..1 uA" && span(periods) == "100 us..10 s", 3000, "ranges of 100 pF");
            }
        }
    }
}
