/*
 * Drives PSISystem, VALBEZALoop8Bit and the board classes end to end against the BoardSimulator
 * through CoreBench. It covers the Ethernet case, where no transport is given, as well as USB and
 * RS-232. A test starts the bench with the addresses to connect and sends commands that return at
 * once. It then waits either for the board's reply event through a TaskCompletionSource and
 * CoreBench.Await, or for a blocking call inside CoreBench.Within, where 0 means success. Values
 * go to a board through the loop and are read back, or are set on the simulated board through
 * Simulated and read through the loop. Two tests use DataStream alone, without a bench.
 */
using System;
using System.Threading.Tasks;
using BoardSimulator;
using PrivoVan;
using Xunit;
using I400Codes = PrivoVan.VALBEZA_I400Board.StandardBSMessageCodes;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The core jobs through PSISystem and VALBEZALoop8Bit, as the automation host joins them,
    /// against the board simulator.
    /// </summary>
    public class CoreTests
    {
        [Fact]
        public void SystemLoadsStartsAndReadsBackWhatItSetOnEachBoardOverEthernet()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1, 2 }, new byte[] { 1, 2 }))
            {
                bench.Start(1, 2);
                foreach (byte address in new byte[] { 1, 2 })
                {
                    VALBEZA_I400Board board = bench.I400(address);
                    // A bias of 100 times the address gives the boards distinct values, 100 and
                    // 200, so a reply from the wrong board would fail.
                    board.SetBias(I400Codes.CONFIGUREHIVOLTAGESIGNALVOLTS, (short)(100 * address), false, PSIMessagePriority.MEDIUM);
                    float bias = 0;
                    Assert.Equal(0, CoreBench.Within(() => board.GetSignalBiasI400(ref bias)));
                    Assert.Equal(100f * address, bias);
                }
                VALBEZA_I400Board first = bench.I400(1);
                // ResetBoard returns 0 and the bias then reads 0; reset starts at -1 so a read
                // that never wrote it fails.
                Assert.Equal(0, CoreBench.Within(() => first.ResetBoard()));
                float reset = -1;
                CoreBench.Within(() => first.GetSignalBiasI400(ref reset));
                Assert.Equal(0f, reset);
                // Stop returns true and leaves the loop inactive.
                Assert.True(bench.PsiSystem.Stop());
                Assert.False(bench.Loop.IsActive());
            }
        }

        [Fact]
        public void UsbLoopReachesTheBoardsThroughTheFtd2xxStandIn()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 4 }, new byte[] { 4 }, CoreBench.Transport.Usb))
            {
                bench.Start(4);
                // The temperature is set on the simulated board and must arrive through the USB
                // loop unchanged.
                bench.Simulated(4).Temperature = 31.5f;
                float temperature = 0;
                Assert.Equal(0, CoreBench.Within(() => bench.I400(4).GetTemperatureI400(ref temperature)));
                Assert.Equal(31.5f, temperature);
            }
        }

        [Fact]
        public void Rs232LoopReachesTheBoardsThroughASerialPort()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 6 }, new byte[] { 6 }, CoreBench.Transport.Rs232))
            {
                bench.Start(6);
                VALBEZA_I400Board board = bench.I400(6);
                // A negative external bias, -300, goes out and comes back with its sign.
                board.SetBias(I400Codes.CONFIGUREHIVOLTAGEEXTERNALVOLTS, -300, false, PSIMessagePriority.MEDIUM);
                float bias = 0;
                Assert.Equal(0, CoreBench.Within(() => board.GetExternalBiasI400(ref bias)));
                Assert.Equal(-300f, bias);
            }
        }

        [Fact]
        public void LoadXMLSystemReportsAFileItCannotRead()
        {
            // An unreadable path makes LoadXMLSystem return false.
            Assert.False(new PSISystem().LoadXMLSystem("/nonexistent/system.xml"));
        }

        [Fact]
        public void BoardLevelSettingsComeBackInTheSystemConfiguration()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 1 }))
            {
                bench.Start(1);
                VALBEZA_I400Board board = bench.I400(1);
                TaskCompletionSource<VALBEZABoard.PSI_CONFIGURE> configuration = new TaskCompletionSource<VALBEZABoard.PSI_CONFIGURE>();
                board.ConfigurationSystemIn += c => configuration.TrySetResult(c);

                // The password goes first because the serial number setter is protected.
                board.SetPassword(12345, false, PSIMessagePriority.MEDIUM);
                board.SetSerialNumber(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }, false, PSIMessagePriority.MEDIUM);
                board.SetTimeout(7, false, PSIMessagePriority.MEDIUM);
                board.SetSafeOnTimeout(3, false, PSIMessagePriority.MEDIUM);
                board.SetTerminalMode(true, false, PSIMessagePriority.MEDIUM);
                board.SetFrequency(50, false, PSIMessagePriority.MEDIUM);
                // The configuration request is sent last, after the settings, so its reply carries
                // all of them.
                board.GetConfigurationSystem(false, PSIMessagePriority.MEDIUM);

                VALBEZABoard.PSI_CONFIGURE read = CoreBench.Await(configuration);
                // The nine serial bytes come back padded to ten with a zero.
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 0 }, read.serialNumber);
                Assert.Equal(7, read.timeoutSec);
                Assert.Equal(3, read.safeOnTimeout);
                Assert.True(read.terminalMode);
                Assert.Equal(50, read.frequency);
                // The board object's own TerminalMode follows the reply as well.
                Assert.True(board.TerminalMode);
            }
        }

        [Fact]
        public void FpgaRegisterReadsBackTheWrittenValueCutToItsSize()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 1 }))
            {
                bench.Start(1);
                VALBEZA_I400Board board = bench.I400(1);
                TaskCompletionSource<byte[]> written = new TaskCompletionSource<byte[]>(), read = new TaskCompletionSource<byte[]>();
                board.FpgaRegisterWriteIn += data => written.TrySetResult(data);
                board.FpgaRegisterIn += data => read.TrySetResult(data);

                // 0x12345678 is written with size 2; both replies start with the size and hold
                // only the two low bytes, 0x78 then 0x56, with the rest zero.
                board.WriteFpgaRegister(0x21, 2, 0x12345678, false, PSIMessagePriority.MEDIUM);
                board.ReadFpgaRegister(0x21, 2, false, PSIMessagePriority.MEDIUM);

                Assert.Equal(new byte[] { 2, 0x78, 0x56, 0, 0 }, CoreBench.Await(written));
                Assert.Equal(new byte[] { 2, 0x78, 0x56, 0, 0 }, CoreBench.Await(read));
            }
        }

        [Fact]
        public void BoardOutputConfigurationValueAndCalibrationFollowTheCommandsSent()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 1 }))
            {
                bench.Start(1);
                VALBEZA_I400Board board = bench.I400(1);
                TaskCompletionSource<VALBEZA_I400Board.DeviceOutput> output = new TaskCompletionSource<VALBEZA_I400Board.DeviceOutput>();
                TaskCompletionSource<VALBEZA_I400Board.DeviceConfiguration> configuration = new TaskCompletionSource<VALBEZA_I400Board.DeviceConfiguration>();
                TaskCompletionSource<VALBEZA_I400Board.DeviceCalibration> calibration = new TaskCompletionSource<VALBEZA_I400Board.DeviceCalibration>();
                TaskCompletionSource<VALBEZA_I400Board.DeviceValue> value = new TaskCompletionSource<VALBEZA_I400Board.DeviceValue>();
                board.DeviceValueIn += v => value.TrySetResult(v);
                board.DeviceOutputIn += o => output.TrySetResult(o);
                board.DeviceConfigurationIn += c => configuration.TrySetResult(c);
                board.DeviceCalibrationIn += c => calibration.TrySetResult(c);

                // A changed setup is flagged in the next reply, and the board then asks for its output.
                board.SetRange(2e-6f, 4, false, PSIMessagePriority.MEDIUM);
                Assert.Equal(2e-6f, CoreBench.Await(output).range);
                // The output event's source has already completed, so Result does not block.
                Assert.Equal(4, output.Task.Result.subSamples);

                board.SetBias(I400Codes.CONFIGUREHIVOLTAGESIGNALMAXVALUE, 1500, false, PSIMessagePriority.MEDIUM);
                board.GetConfiguration(false, PSIMessagePriority.MEDIUM);
                Assert.Equal(1500, CoreBench.Await(configuration).signalBiasMax);
                board.GetValue(false, PSIMessagePriority.MEDIUM);
                // The maximum of 1500 set through SetBias shows both in the configuration and in
                // the value record.
                Assert.Equal(1500, CoreBench.Await(value).maxSignalHV);

                Assert.Equal(0, CoreBench.Within(() => board.CalibrateI400()));
                board.GetCalibration(0, false, PSIMessagePriority.MEDIUM);
                // After CalibrateI400 returns 0, all four calibration entries read valid.
                Assert.Equal(new[] { true, true, true, true }, CoreBench.Await(calibration).valid);
            }
        }

        [Fact]
        public void InitiatedBoardStreamsItsReadingsUntilAborted()
        {
            using (CoreBench bench = new CoreBench(new byte[] { 1 }, new byte[] { 1 }))
            {
                bench.Start(1);
                VALBEZA_I400Board board = bench.I400(1);
                // Input 2 of the simulated board is set before the board is initiated, so every
                // packet carries it.
                bench.Simulated(1).Input[2] = 3e-7f;
                board.SetTriggerSource(1, false, PSIMessagePriority.MEDIUM);

                Assert.Equal(0, CoreBench.Within(() => board.InitiateBoard()));
                DataStream stream = board.GetDataStream();
                // Waits until at least three packets are in the stream before reading them.
                Assert.True(CoreBench.WaitFor(() => stream.AvailableData() >= 3));
                DataStreamPacket[] packets = stream.ReadRange(3, 3);
                Assert.Equal(3e-7f, packets[0].data[2]);
                // The trigger count rises from the first packet to the third.
                Assert.True(packets[2].triggerCount > packets[0].triggerCount);
                Assert.True(board.Measuring);

                Assert.Equal(0, CoreBench.Within(() => board.AbortBoard()));
                // Measuring clears some time after the abort, so it is polled.
                Assert.True(CoreBench.WaitFor(() => !board.Measuring));
            }
        }

        [Fact]
        public void DataStreamKeepsItsNewestPacketsWhenItWraps()
        {
            // With capacity 4, at most three packets are readable: after five writes 1 and 2 are
            // gone and 4 is the oldest still held, behind 3.
            DataStream stream = new DataStream(4);
            for (int i = 1; i <= 5; i++)
                stream.DataIn(i);
            Assert.Equal(3, stream.AvailableData());
            Assert.Equal(4.0, stream.GetData()[0], 6);

            // The writer catching a reader at the last slot moves the reader round to the first.
            stream = new DataStream(4);
            for (int i = 1; i <= 3; i++)
                stream.DataIn(i);
            // Reads the three packets 1 to 3, leaving the reader at the last slot when 4 to 6 are
            // written.
            stream.ReadRange(3, 3);
            for (int i = 4; i <= 6; i++)
                stream.DataIn(i);
            Assert.Equal(5f, stream.GetFirst().data[0]);
        }

        [Fact]
        public void DeviceIdsOfTheLoopBecomeItsBoards()
        {
            // No boards are configured; the two simulated addresses, 3 and 5, are found by
            // GetDeviceIDsBlock and become I400 boards named after their type and address.
            using (CoreBench bench = new CoreBench(new byte[] { 3, 5 }, new byte[0]))
            {
                bench.Start();
                Assert.Equal(2, bench.Loop.GetDeviceIDsBlock());
                Assert.Equal(2, bench.Loop.VALBEZABoardCollection.Count);
                VALBEZABoard second = bench.Loop.VALBEZABoardCollection[1];
                Assert.IsType<VALBEZA_I400Board>(second);
                Assert.Equal(5, second.Address);
                Assert.Equal("I400(5)", second.Name);
            }
        }
    }
}
