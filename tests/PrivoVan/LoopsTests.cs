using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BoardSimulator;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The A300/A500 loop controllers as the hardware diagnostic finds and runs them, against the
    /// simulated controllers of stubs/BoardSimulator.
    /// </summary>
    [Collection("DiagnosticMode")]
    public class LoopsControllerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own window thread, and
        /// with it its own simulator and system.
        /// </summary>
        private readonly UiThread ui = new UiThread();
        private UdpController simulator;
        /// <summary>
        /// Stays null until Start has created it on the window thread; Dispose only stops the
        /// system when it is set.
        /// </summary>
        private VALBEZASystem system;

        public LoopsControllerTests()
        {
            // Adds board types 2 and 3 to the process-wide table, only if no earlier test has
            // already added them.
            UiThread.VersionTable(2, 3);
        }

        /// <summary>
        /// Discovers the simulated controller at 127.0.0.1 and its sub-loops, and starts it in the
        /// main window.
        /// </summary>
        private VALBEZALoopController Start(byte type, params string[] boards)
        {
            simulator = new UdpController(new LoopController9Bit(type), 0);
            foreach (string board in boards)
            {
                // Each spec is "subloop/type:address". For example, "2/D100:3" splits on both
                // separators into {"2", "D100", "3"}: a D100 at address 3 on sub-loop 2.
                string[] parts = board.Split('/', ':');
                simulator.Controller.AddBoard(byte.Parse(parts[0]), parts[1], byte.Parse(parts[2]));
            }
            // Discovery runs on the window thread, so the windows the controller and its boards
            // create belong to the thread whose message loop the loops' threads Invoke onto.
            return ui.Run(() =>
            {
                system = new VALBEZASystem();
                VALBEZALoopController[] found = VALBEZALoopController.DiscoverLoopController("127.0.0.1", simulator.Port);
                // Exactly one controller must answer on the simulator's port.
                Assert.Single(found);
                found[0].DiscoverSubLoops();
                system.AddLoop(found[0]);
                return found[0];
            });
        }

        /// <summary>
        /// The loops are stopped and their threads joined first, while the simulator and the window
        /// thread still exist for their last pass; only then are those released.
        /// </summary>
        public void Dispose()
        {
            if (system != null)
                ui.Stop(system);
            simulator.Dispose();
            ui.Dispose();
        }

        [Fact]
        public void DiscoversControllerAndSubLoopBoardsPollsThemAndShowsTimeouts()
        {
            // loops is 0-based: sub-loop 1 is loops[0] and sub-loop 2 is loops[1]. Board names are
            // type(address), and loops[2] stays null because no board was placed there.
            VALBEZALoopController controller = Start(LoopController9Bit.TypeA500, "1/M400:1", "2/D100:3");
            Assert.Equal("M400(1)", controller.loops[0].VALBEZABoardCollection[0].Name);
            Assert.Equal("D100(3)", controller.loops[1].VALBEZABoardCollection[0].Name);
            Assert.Null(controller.loops[2]);
            VALBEZALoopUI window = (VALBEZALoopUI)controller.UI;

            UiThread.Until(() => controller.VALBEZABoardCollection.GetValues().All(board => board.Connected), 5000, "boards connected");
            // Takes a baseline of sub-loop 2's poll count, then requires more than five further
            // polls, which shows that polling continues after the boards connect.
            uint polls = simulator.Controller.LoopPollMessages[1];
            UiThread.Until(() => simulator.Controller.LoopPollMessages[1] > polls + 5, 3000, "loop 2 polled");
            // The window shows what the controller reported on its next refresh.
            UiThread.Until(() => UiThread.Field<Led>(window, "ConnectedLED").Value && UiThread.Field<NumericEdit>(window, "MessagesSentCounter").Value > 0, 3000, "connection shown");

            // Stops the simulated controller mid-run. The window must then count a timeout within
            // 8 s, turn the connected LED off and light the timeout LED.
            simulator.Dispose();
            UiThread.Until(() => UiThread.Field<NumericEdit>(window, "TimeoutErrorCounter").Value > 0, 8000, "timeout counted");
            Assert.False(UiThread.Field<Led>(window, "ConnectedLED").Value);
            Assert.True(UiThread.Field<Led>(window, "TimeoutErrorLED").Value);
        }

        /// <summary>
        /// A board's IO reply reaches it behind the 12-byte header the controller puts in front,
        /// which is where the board's decoding looks for its reading.
        /// </summary>
        [Fact]
        public void BoardOnA500LoopGetsItsReading()
        {
            // Type 11 is added besides the constructor's 2 and 3, for the N2400 board used here.
            UiThread.VersionTable(11);
            VALBEZALoopController controller = Start(LoopController9Bit.TypeA500, "1/N2400:1");
            VALBEZA_N2400Board board = (VALBEZA_N2400Board)controller.loops[0].VALBEZABoardCollection[0];
            UiThread.Until(() => board.Connected, 5000, "board connected");
            ((N2400)simulator.Controller.Board(1, 1)).Relays = 0x04;
            bool[] relays = null;
            // The handler runs on the board's thread; the test thread polls the captured array.
            board.DeviceIOIn += io => relays = io.relaySwitch;
            UiThread.Until(() => relays != null && relays[2] && !relays[1], 5000, "reading delivered");
        }

        [Fact]
        public void A300WindowShowsConfigurationSetsIpBootsAndResetsCounters()
        {
            VALBEZA_A300LoopController a300 = (VALBEZA_A300LoopController)Start(LoopController9Bit.TypeA300, "1/M400:1");
            VALBEZA_A300LoopControllerUI window = (VALBEZA_A300LoopControllerUI)a300.UI;
            // The serial number is set after discovery, so it only reaches the window through the
            // explicit GetConfiguration below.
            simulator.Controller.SerialNumber = System.Text.Encoding.ASCII.GetBytes("A300-00042");
            ui.Run(() => a300.GetConfiguration(false, PSIMessagePriority.HIGH));
            UiThread.Until(() => UiThread.Field<TextBox>(window, "SerialNumberTextBox").Text == "A300-00042", 3000, "configuration shown");
            // The first IP edit shows 127, from the controller reached at 127.0.0.1.
            Assert.Equal(127, UiThread.Field<NumericEdit>(window, "IpAddressEdit1").Value);

            // Changing the fourth edit to 9 sends the address. The simulator stores it with Ip[0]
            // == 9 and Ip[3] == 127, so its byte order is the reverse of the edits.
            ui.Run(() => UiThread.Field<NumericEdit>(window, "IpAddressEdit4").Value = 9);
            UiThread.Until(() => simulator.Controller.Ip[0] == 9 && simulator.Controller.Ip[3] == 127, 3000, "IP address set");

            // A boot state and a one-byte flash give the Boot button something to start. The test
            // then waits for idle, first in the simulator and then in the controller's own state.
            simulator.Controller.State = LoopController9Bit.BootState;
            simulator.Controller.Flash = new byte[] { 1 };
            ui.Run(() => UiThread.Click(UiThread.Field<Button>(window, "BootButton")));
            UiThread.Until(() => simulator.Controller.State == LoopController9Bit.IdleState, 3000, "booted");
            UiThread.Until(() => a300.State == VALBEZA_A300LoopController.A300States.IdleState, 3000, "state shown");

            VALBEZA_A300LoopController.ProgramCountersData counters = default(VALBEZA_A300LoopController.ProgramCountersData);
            a300.GetProgramCountersIn += (error, data) => counters = data;
            // Called from the test thread; the reply arrives through GetProgramCountersIn.
            a300.GetProgramCounters(false, PSIMessagePriority.HIGH);
            UiThread.Until(() => counters.ethernetMessages > 0 && counters.loopPollMessages[0] > 0, 3000, "program counters");
            ui.Run(() => UiThread.Click(UiThread.Field<Button>(window, "ResetErrorsButton")));
            // Read by reflection straight after the click, so the reset must already have cleared
            // the private counters.
            Assert.Equal(0u, UiThread.Field<VALBEZA_A300LoopController.ProgramCountersData>(a300, "_programCounters").ethernetMessages);
        }

        [Fact]
        public void A300FirmwareWhoseDataEndsOnAFullLineIsFlashedWhole()
        {
            VALBEZA_A300LoopController a300 = (VALBEZA_A300LoopController)Start(LoopController9Bit.TypeA300, "1/M400:1");
            VALBEZA_A300LoopControllerUI window = (VALBEZA_A300LoopControllerUI)a300.UI;
            // A header and seven full S3 lines, the first block's worth of data, and nothing after.
            string line = "S32500000000" + string.Concat(Enumerable.Repeat("A5", 32)) + "00\r\n";
            // Each S3 line's count byte 0x25 (37) covers 4 address bytes, 32 data bytes and the
            // checksum, so the seven lines carry 224 data bytes.
            string file = "S00600004844521B\r\n" + string.Concat(Enumerable.Repeat(line, 7));
            ui.Run(() => a300.UploadCode(System.Text.Encoding.ASCII.GetBytes(file)));
            // The flashed image is 0x7800 bytes. Byte 32 holds the file's data, and byte 256,
            // beyond the 224 data bytes, is 0xFF.
            UiThread.Until(() => simulator.Controller.Flash.Length == 0x7800, 15000, "image flashed");
            Assert.Equal(0xA5, simulator.Controller.Flash[32]);
            Assert.Equal(0xFF, simulator.Controller.Flash[256]);
            // The upload's thread still shows its fixed flash-writing progress; it ends at 99%.
            UiThread.Until(() => ui.Run(() => UiThread.Field<Label>(window, "FileUploadProgressLabel").Text) == "99% complete", 30000, "upload ended");
            // Lets the upload's thread run past its last progress update before Dispose closes the
            // windows.
            System.Threading.Thread.Sleep(500);
        }

        [Fact]
        public void A500WindowUploadsWaveformCapturesItAndSavesCsv()
        {
            VALBEZA_A500LoopController a500 = (VALBEZA_A500LoopController)Start(LoopController9Bit.TypeA500, "1/M400:1");
            VALBEZA_A500LoopControllerUI window = (VALBEZA_A500LoopControllerUI)a500.UI;
            // A sample count of 200 shows the scope settings were read; the waveforms made below
            // take that length.
            UiThread.Until(() => a500.scopeOutput.sampleCount == 200, 3000, "scope settings read");
            WaveformEditor editor = UiThread.Field<WaveformEditor>(window, "waveFormEdit");
            ScopeChannel[] channels = UiThread.Field<ScopeChannel[]>(window, "scopeChannels");
            ui.Run(() =>
            {
                UiThread.Field<TextBox>(editor, "NameText").Text = "sine";
                UiThread.Click(UiThread.Field<Button>(editor, "AddStandardButton"));
                UiThread.Field<RadioButton>(channels[0], "OutputRadio").Checked = true;
                UiThread.Field<ComboBox>(channels[0], "WaveformCombo").SelectedItem = "sine";
                UiThread.Click(UiThread.Field<Button>(channels[0], "AssignButton"));
            });
            float[] sine = channels[0].GetOutputWaveformData();
            Assert.Equal(200, sine.Length);
            LoopController9Bit.Slot output = simulator.Controller.Slots[0];
            // The slot object is fetched once and its fields are polled until the simulator holds
            // the same 200 samples as the channel.
            UiThread.Until(() => output.Assigned && output.Output && output.Waveform.SequenceEqual(sine), 5000, "waveform uploaded");

            // Channel 1 keeps its input setting and is assigned as the capture channel.
            ui.Run(() => UiThread.Click(UiThread.Field<Button>(channels[1], "AssignButton")));
            UiThread.Until(() => simulator.Controller.Slots[1].Assigned, 3000, "input assigned");
            Switch run = UiThread.Field<Switch>(window, "RunStopSwitch");
            ui.Run(() =>
            {
                // With Once checked, the run switch turns itself off after a single capture. The
                // captured input must equal the sine sent out.
                UiThread.Field<CheckBox>(window, "Once").Checked = true;
                run.Value = true;
            });
            UiThread.Until(() => !run.Value, 10000, "single capture");
            Assert.Equal(sine, channels[1].GetInputWaveformData());

            string csv = Path.GetTempFileName();
            try
            {
                // Calls the window's private SaveData directly, with the temporary path.
                UiThread.Call(window, "SaveData", csv);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal(",M400,M400", lines[5]);
                Assert.Equal("Time,out,in", lines[6]);
                // 8 lines precede the 200 sample rows (indices 0–7), so sample 10 is at lines[18].
                // Its output and input columns hold the same value.
                Assert.Equal(8 + 200, lines.Length);
                Assert.EndsWith("," + sine[10] + "," + sine[10], lines[18]);
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(csv);
            }
        }

        /// <summary>
        /// A second output assigned while the first one's waveform is still being sent gets its
        /// own waveform uploaded to its own slot, after the first.
        /// </summary>
        [Fact]
        public void A500WindowUploadsASecondOutputAssignedDuringAnUpload()
        {
            VALBEZA_A500LoopController a500 = (VALBEZA_A500LoopController)Start(LoopController9Bit.TypeA500, "1/M400:1");
            VALBEZA_A500LoopControllerUI window = (VALBEZA_A500LoopControllerUI)a500.UI;
            UiThread.Until(() => a500.scopeOutput.sampleCount == 200, 3000, "scope settings read");
            WaveformEditor editor = UiThread.Field<WaveformEditor>(window, "waveFormEdit");
            ScopeChannel[] channels = UiThread.Field<ScopeChannel[]>(window, "scopeChannels");
            ui.Run(() =>
            {
                UiThread.Field<TextBox>(editor, "NameText").Text = "sine";
                UiThread.Click(UiThread.Field<Button>(editor, "AddStandardButton"));
                UiThread.Field<TextBox>(editor, "NameText").Text = "square";
                // The second standard waveform is a square, so the two slots can be told apart.
                UiThread.Field<ComboBox>(editor, "TypeCombo").SelectedItem = NationalInstruments.Analysis.SignalGeneration.BasicFunctionGeneratorSignal.Square;
                UiThread.Click(UiThread.Field<Button>(editor, "AddStandardButton"));
                // Channels 0 and 2 are both assigned in one window-thread call, so the second
                // assignment comes while the first waveform is still being sent.
                foreach (int slot in new[] { 0, 2 })
                {
                    UiThread.Field<RadioButton>(channels[slot], "OutputRadio").Checked = true;
                    UiThread.Field<ComboBox>(channels[slot], "WaveformCombo").SelectedItem = slot == 0 ? "sine" : "square";
                    UiThread.Click(UiThread.Field<Button>(channels[slot], "AssignButton"));
                }
            });
            float[] sine = channels[0].GetOutputWaveformData(), square = channels[2].GetOutputWaveformData();
            LoopController9Bit.Slot first = simulator.Controller.Slots[0], second = simulator.Controller.Slots[2];
            UiThread.Until(() => second.Assigned && second.Output && second.Waveform.SequenceEqual(square), 10000, "second waveform uploaded");
            // Slot 0 must still hold the sine after slot 2's upload, not the square.
            Assert.Equal(sine, first.Waveform);
        }

        [Fact]
        public void A500GateCounterSendsConfigurationAndShowsScalerCounts()
        {
            VALBEZA_A500LoopController a500 = (VALBEZA_A500LoopController)Start(LoopController9Bit.TypeA500GC, "1/M400:1");
            VALBEZA_A500LoopControllerUI window = (VALBEZA_A500LoopControllerUI)a500.UI;
            // The gate-counter variant must also have read its gate configuration before the boxes
            // are changed.
            UiThread.Until(() => a500.scopeOutput.sampleCount == 200 && a500.gcOutput.gateConfiguration != null, 3000, "settings read");
            ui.Run(() =>
            {
                UiThread.Field<CheckBox>(window, "GCCounterRadio_1").Checked = true;
                UiThread.Field<CheckBox>(window, "GCFiber2Radio_1").Checked = true;
                UiThread.Field<CheckBox>(window, "GCFiber3Radio_1").Checked = true;
            });
            // Three boxes give three set bits: 0x0D is bits 0, 2 and 3.
            UiThread.Until(() => simulator.Controller.Gates[0] == 0x0D, 3000, "gate configuration sent");
            ui.Run(() => UiThread.Field<ComboBox>(window, "TriggerSourceCombo").SelectedIndex = 1);
            // Combo index 1 is expected to arrive as trigger source 3, so the index is not sent as
            // it stands.
            UiThread.Until(() => simulator.Controller.TriggerSource == 3, 3000, "scaler configuration sent");

            ui.Run(() => UiThread.Click(UiThread.Field<Button>(window, "GCInitiateButton")));
            NumericEdit counter1 = UiThread.Field<NumericEdit>(window, "ScalerData1Edit");
            UiThread.Until(() => UiThread.Field<NumericEdit>(window, "ScalerTriggerNumberEdit").Value >= 2, 5000, "scaler samples shown");
            // The first scaler must show 2 × 1000 × the simulator's Period, compared to three
            // decimal places; the second scaler stays at 0.
            Assert.Equal(2 * 1000 * simulator.Controller.Period, counter1.Value, 3);
            Assert.Equal(0, UiThread.Field<NumericEdit>(window, "ScalerData2Edit").Value);
        }
    }

    /// <summary>
    /// The rules of the 9-bit frames: layout and checksum of a command, and how a reply is
    /// checked (checksum, tag, sizes, error status).
    /// </summary>
    public class LoopsFrameTests
    {
        private static VALBEZALoopOutMessage9Bit Command(byte[] data)
        {
            // The frame's first bytes come from this: LoopNumber 2, then the 3, then command 0xF4.
            return new VALBEZALoopOutMessage9Bit(3, PSIMessagePriority.HIGH, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 0xF4, data, "test") { LoopNumber = 2 };
        }

        private static VALBEZALoopInMessage9Bit Reply(VALBEZALoopOutMessage9Bit command)
        {
            // The reply is bound to its command, so decoding can check the reply's tag against the
            // command's.
            return new VALBEZALoopInMessage9Bit { OutMessage = command };
        }

        [Fact]
        public void CommandFrameHasHeaderDataAndSumAndNewTag()
        {
            VALBEZALoopOutMessage9Bit first = Command(new byte[] { 7, 8 });
            VALBEZALoopOutMessage9Bit second = Command(new byte[0]);
            byte[] frame = first.GetByteArray();
            // Layout: bytes 0–3 are loop, 3, command and 0; 4–7 the tag; 8–11 the data length;
            // then the data; then a ushort sum of every earlier byte. Two data bytes give 16
            // bytes, and no data gives 14.
            Assert.Equal(new byte[] { 2, 3, 0xF4, 0 }, frame.Take(4));
            Assert.Equal(first.Tag, BitConverter.ToUInt32(frame, 4));
            Assert.Equal(2u, BitConverter.ToUInt32(frame, 8));
            Assert.Equal(new byte[] { 7, 8 }, frame.Skip(12).Take(2));
            Assert.Equal((ushort)frame.Take(14).Sum(b => b), BitConverter.ToUInt16(frame, 14));
            // Each new command takes the next tag.
            Assert.Equal(first.Tag + 1, second.Tag);
            Assert.Equal(14, second.GetByteArray().Length);
        }

        [Fact]
        public void ReplyIsCheckedForChecksumTagSizeAndError()
        {
            VALBEZALoopOutMessage9Bit command = Command(new byte[2]);
            VALBEZALoopInMessage9Bit reply = Reply(command);
            // Status 0x11 decodes as connected, setup changed, no error and the A500 idle state,
            // and the three data bytes are handed over as they stand.
            Assert.Equal(VALBEZALoop.ResponseMessageError.SUCCESS, reply.DecodeMessage(LoopController9Bit.Frame(2, 3, 0x11, 2, command.Tag, new byte[] { 5, 6, 7 })));
            Assert.Equal(new byte[] { 5, 6, 7 }, reply.Data);
            Assert.True(reply.Connected && reply.SetupChanged && !reply.Error);
            Assert.Equal(VALBEZA_A500LoopController.A500States.IdleState, reply.LoopState);

            byte[] corrupt = LoopController9Bit.Frame(2, 3, 0x01, 2, command.Tag, new byte[] { 5 });
            // Flipping the one data byte breaks the sum. A 13-byte buffer, one shorter than an
            // empty frame, is reported the same way.
            corrupt[12] ^= 0xFF;
            Assert.Equal(VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR, Reply(command).DecodeMessage(corrupt));
            Assert.Equal(VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR, Reply(command).DecodeMessage(new byte[13]));
            // A tag one past the command's is a tag error.
            Assert.Equal(VALBEZALoop.ResponseMessageError.TAG_ERROR, Reply(command).DecodeMessage(LoopController9Bit.Frame(2, 3, 0x01, 2, command.Tag + 1, new byte[0])));

            byte[] oversize = LoopController9Bit.Frame(2, 3, 0x01, 2, command.Tag, new byte[] { 5 });
            // The length field claims 4 bytes where 1 is present. The sum is recomputed over the
            // 13 bytes before it, so only the size is wrong.
            oversize[8] = 4;
            BitConverter.GetBytes((ushort)oversize.Take(13).Sum(b => b)).CopyTo(oversize, 13);
            Assert.Equal(VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR, Reply(command).DecodeMessage(oversize));

            VALBEZALoopInMessage9Bit error = Reply(command);
            // Status 0x05 marks an error whose code is the two data bytes read as a short (-224).
            // The decode still succeeds; with only one data byte the code cannot be read, which is
            // a format error.
            Assert.Equal(VALBEZALoop.ResponseMessageError.SUCCESS, error.DecodeMessage(LoopController9Bit.Frame(2, 3, 0x05, 2, command.Tag, BitConverter.GetBytes((short)-224))));
            Assert.True(error.Error);
            Assert.Equal(-224, error.ErrorCode);
            Assert.Equal(VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR, Reply(command).DecodeMessage(LoopController9Bit.Frame(2, 3, 0x05, 2, command.Tag, new byte[1])));
        }
    }
}
