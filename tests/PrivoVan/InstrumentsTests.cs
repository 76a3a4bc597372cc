/*
 * Drives the instrument classes against simulated devices and checks what they report. The RS232
 * tests wire an instrument's receive and transmit channels to an RS232SerialPort, open it, start
 * acquisition and read values as they arrive on the instrument's readback channels. The offline
 * Keithley tests open no port and push reply strings straight into the receive channel, so parsing
 * is checked without timing. The device tests cover a simulated motor servo, a G3 loop with a C
 * board and an F board, and a power supply control linked to a virtual supply. Results come
 * through updateControls handlers, so tests poll with short sleeps under time limits.
 */
using System;
using System.Threading;
using System.Xml;
using Instruments;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;
using Xunit;

namespace Tests.PrivoVan
{
    /// <summary>
    /// The RS232 instruments through RS232SerialPort, against the stand-ins of stubs/Instruments on
    /// pseudo-terminals (the process needs stubs/native libptymodem.so preloaded), then the reply
    /// rules they rest on.
    /// </summary>
    public class InstrumentsRS232Tests
    {
        /// <summary>
        /// Collects what a channel sends; Wait returns the value of the count-th update.
        /// </summary>
        private class Reading
        {
            /// <summary>
            /// Every value a channel raises is appended in arrival order; the lock is there because
            /// the channel's handler and Wait may run on different threads.
            /// </summary>
            private readonly System.Collections.Generic.List<object> values = new System.Collections.Generic.List<object>();

            public Reading(Channel channel)
            {
                // data.data is stored as raised, unconverted; callers cast it to the type they
                // expect.
                channel.updateControls += data => { lock (values) values.Add(data.data); };
            }

            public int Count { get { lock (values) return values.Count; } }

            /// <summary>
            /// Polls Count every 10 ms until at least count updates have arrived or timeoutMs has
            /// passed, then fails the test if too few came. count is 1-based, so Wait(2, ...)
            /// returns the second update. A timeout of 0 checks once without sleeping, which the
            /// offline tests rely on: there the update must already have arrived when updateChannel
            /// returns.
            /// </summary>
            public object Wait(int count, int timeoutMs)
            {
                for (int waited = 0; Count < count && waited < timeoutMs; waited += 10)
                    Thread.Sleep(10);
                lock (values)
                {
                    Assert.True(values.Count >= count, "no update " + count + " within " + timeoutMs + " ms");
                    return values[count - 1];
                }
            }
        }

        /// <summary>
        /// Builds and opens a port bound to the given channels, calling assignChannels before
        /// InitializeHardware as every setup here does. The caller still has to call
        /// startAcquisition before anything is read.
        /// </summary>
        private static RS232SerialPort Port(string name, int baud, SerialReadbackChannel receive, SerialCommandChannel transmit)
        {
            RS232SerialPort port = new RS232SerialPort { ComPort = name, BaudRate = baud, ReceiveChannel = receive, TransmitChannel = transmit };
            port.assignChannels();
            port.InitializeHardware();
            return port;
        }

        [Fact]
        public void CnmcMeasuresCurrentsAAndBThroughItsStates()
        {
            // CNMC_PWS's exchange state is static, so this is the only CNMC_PWS of the process.
            using (CnmcElectrometer electrometer = new CnmcElectrometer(2e-9, -5e-9))
            {
                // Both current channels exist before the Reading objects subscribe to them below.
                CNMC_PWS cnmc = new CNMC_PWS { ReceiveChannel = new SerialReadbackChannel(), TransmitChannel = new SerialCommandChannel(), CurrentA = new ReadbackChannel(), CurrentB = new ReadbackChannel() };
                // The port opens at 1200 baud; the later check for 9600 shows that the
                // electrometer's initialization changes it.
                RS232SerialPort port = Port(electrometer.PortName, 1200, cnmc.ReceiveChannel, cnmc.TransmitChannel);
                Reading currentA = new Reading(cnmc.CurrentA), currentB = new Reading(cnmc.CurrentB);
                cnmc.InitializeHardware();
                port.startAcquisition();
                // The CNMC exchange is started only after the port is acquiring, so the
                // electrometer's replies have a reader.
                cnmc.initalizeCNMC();

                // The first dose only sets the baseline; the second pair is measured.
                Assert.Equal(2e-9, (double)currentA.Wait(2, 60000), 12);
                // B's second value follows A's closely, so one second is enough once A's has
                // arrived.
                Assert.Equal(-5e-9, (double)currentB.Wait(2, 1000), 12);
                Assert.Equal(9600, port.BaudRate);
                // The EEPROM fields are filled from the electrometer's replies during
                // initialization and must match the simulator's constants.
                Assert.Equal("CNMC-PWS", cnmc.electrometerEEPROM.model);
                Assert.Equal(CnmcElectrometer.AdclCalB, cnmc.electrometerEEPROM.CH2ADCLCal);
                Assert.Equal(CnmcElectrometer.HVCal, cnmc.electrometerEEPROM.HVCal);
                // The port is closed before the direct receiveDose calls below, so only the doses
                // passed there reach the channels.
                port.stopAcquisition();
                port.shutdownHardware();

                // Offsets go once per short, the dead time adds with the rate, then the calibrations apply.
                cnmc.electrometerEEPROM = new CNMC_PWS.ElectrometerEEPROM { CH1FactoryCal = 2, CH1ADCLCal = 0.5, CH1DTCorrection = 0.1, CH2FactoryCal = 1, CH2ADCLCal = 1 };
                cnmc.offsetA = 10;
                // Counts from the values already seen, so the two doses below must add exactly two
                // values to each channel.
                int seen = currentA.Count;
                cnmc.receiveDose(1000, 500, 4, 4, 0, 0);
                cnmc.receiveDose(3000, 500, 4, 4, 2, 0);
                // The expected value works out as (2000 − 20 + 2) × 2 × 0.5 / 200 = 9.91, where
                // 2000 is the rise of the first argument from 1000 to 3000 between the doses.
                Assert.Equal((2000 - 2 * 10 + 0.1 * 10 * 2) * 2 * 0.5 / 200, (double)currentA.Wait(seen + 2, 0), 9);
                // The second argument is 500 in both doses, and B's expected value is exactly
                // zero.
                Assert.Equal(0.0, (double)currentB.Wait(seen + 2, 0));
            }
        }

        [Fact]
        public void Keithley2000ReadsDcThenAcCurrentInTheRangeSet()
        {
            // The meter answers 0.0125 for the DC reading and 0.002 for the AC one; the driver
            // reports them multiplied by a million, hence 12500 and 2000.
            using (Keithley2000Meter meter = new Keithley2000Meter(0.0125, 0.002))
            {
                Keithley2000DMM dmm = new Keithley2000DMM { ReceiveChannel = new SerialReadbackChannel(), TransmitChannel = new SerialCommandChannel(), ReadValue = new ReadbackChannel(), UpdatesPerSecond = 10 };
                RS232SerialPort port = Port(meter.PortName, 9600, dmm.ReceiveChannel, dmm.TransmitChannel);
                Keithley2000DMM.Keithley_Ranges range = Keithley2000DMM.Keithley_Ranges.clear;
                // Range replies come through updateRange; the local keeps the latest and starts at
                // clear, so a missing reply shows up as clear.
                dmm.updateRange += value => range = value;
                Reading reading = new Reading(dmm.ReadValue);
                dmm.InitializeHardware();
                port.startAcquisition();
                dmm.startAcquisition();
                Assert.Equal(12500.0, (double)reading.Wait(1, 5000), 6);
                Assert.Equal(Keithley2000DMM.Keithley_Ranges.rangeAuto, range);

                dmm.DC_Current = false;
                dmm.resetAcquisition();
                // Turns DC mode off, restarts the read cycle and asks for range 1, which the meter
                // reports back as range10mA.
                dmm.currentRange(1);
                // A reading asked for before the change may still arrive first; the range reply
                // comes before the readings asked for after it.
                Assert.Equal(2000.0, (double)reading.Wait(reading.Count + 2, 5000), 6);
                Assert.Equal(Keithley2000DMM.Keithley_Ranges.range10mA, range);
                dmm.stopAcquisition();
                port.stopAcquisition();
                port.shutdownHardware();
            }
        }

        /// <summary>
        /// A Keithley 2000 with its serial channels on a port that is not open: commands go nowhere
        /// and replies are handed to its receive channel by the test.
        /// </summary>
        private static Keithley2000DMM OfflineDmm(out Reading reading)
        {
            Keithley2000DMM dmm = new Keithley2000DMM { ReceiveChannel = new SerialReadbackChannel(), TransmitChannel = new SerialCommandChannel(), ReadValue = new ReadbackChannel() };
            new RS232SerialPort { TransmitChannel = dmm.TransmitChannel }.assignChannels();
            reading = new Reading(dmm.ReadValue);
            dmm.InitializeHardware();
            return dmm;
        }

        [Fact]
        public void Keithley2000ReplyKindFollowsItsLength()
        {
            Keithley2000DMM dmm = OfflineDmm(out Reading reading);
            Keithley2000DMM.Keithley_Ranges range = Keithley2000DMM.Keithley_Ranges.clear;
            dmm.updateRange += value => range = value;

            // One reading is requested, so exactly one numeric reply is accepted; the range
            // replies before it do not use the request up.
            dmm.readValue();
            // A one-character reply is taken as a range reply meaning auto, six-character ones as
            // fixed ranges, and the long exponent form as a reading.
            dmm.ReceiveChannel.updateChannel(new StringData("1\r"));
            Assert.Equal(Keithley2000DMM.Keithley_Ranges.rangeAuto, range);
            dmm.ReceiveChannel.updateChannel(new StringData("0.1000\r"));
            Assert.Equal(Keithley2000DMM.Keithley_Ranges.range100mA, range);
            dmm.ReceiveChannel.updateChannel(new StringData("2.0000\r"));
            Assert.Equal(Keithley2000DMM.Keithley_Ranges.range3A, range);
            // The NUL after the carriage return is tolerated, and −0.0125 comes out as −12500.
            dmm.ReceiveChannel.updateChannel(new StringData("-1.25000000E-02\r\0"));
            Assert.Equal(-12500.0, (double)reading.Wait(1, 0), 6);

            // A reading that nobody asked for is dropped.
            dmm.ReceiveChannel.updateChannel(new StringData("+1.00000000E-02\r"));
            Assert.Equal(1, reading.Count);
        }

        [Fact]
        public void Keithley2000SoftZeroIsTheMeanOfFiveReadingsAndDropsTheSixth()
        {
            Keithley2000DMM dmm = OfflineDmm(out Reading reading);
            // After SoftZero the next readings go into the zero instead of being reported, as the
            // zero count of values before the last reply shows.
            dmm.SoftZero();
            dmm.readValue();
            foreach (string zero in new[] { "+1.00000000E-03", "+2.00000000E-03", "+3.00000000E-03", "+4.00000000E-03", "+5.00000000E-03", "+9.00000000E-03" })
                dmm.ReceiveChannel.updateChannel(new StringData(zero));
            Assert.Equal(0, reading.Count);
            // The five readings 0.001 to 0.005 average 0.003 and the sixth, 0.009, is dropped;
            // this 0.010 is reported less the zero, 0.007 × 1e6 = 7000.
            dmm.ReceiveChannel.updateChannel(new StringData("+1.00000000E-02"));
            Assert.Equal(7000.0, (double)reading.Wait(1, 0), 6);
        }

        [Fact]
        public void RS232SettingsSurviveSavingAndLoading()
        {
            // Non-default settings on a port that is never opened, so only saving and loading are
            // exercised.
            RS232SerialPort port = new RS232SerialPort { ComPort = "/dev/ttyS3", BaudRate = 9600, DataBits = 7, DiscardNull = true };
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(port.SaveXML());
            // The cast fails unless loading from the saved element gives back an RS232SerialPort.
            RS232SerialPort loaded = (RS232SerialPort)IOStream.CreateIOStreamFromXML(xml.DocumentElement);
            // Comparing the two saved strings covers every saved setting at once; DiscardNull is
            // also checked on its own.
            Assert.Equal(port.SaveXML(), loaded.SaveXML());
            Assert.True(loaded.DiscardNull);
        }
    }

    /// <summary>
    /// The components that need no RS232 instrument: the motor with its simulator, a G3 board
    /// through the G3_DLL stand-in, and the power supply control with a virtual supply.
    /// </summary>
    public class InstrumentsDeviceTests
    {
        /// <summary>
        /// Subscribes to the channel, waits up to two seconds in 10 ms steps for the given number
        /// of updates, and returns the last value converted to double, or NaN if none came.
        /// </summary>
        private static double Last(ReadbackChannel channel, int updates)
        {
            int count = 0;
            double last = double.NaN;
            channel.updateControls += data => { last = Convert.ToDouble(data.data); count++; };
            for (int waited = 0; count < updates && waited < 2000; waited += 10)
                Thread.Sleep(10);
            return last;
        }

        [Fact]
        public void MotorReachesCommandedPositionInSimulation()
        {
            MotorSimulator simulator = new MotorSimulator { DacOutput = new CommandChannel(), Enable = new CommandChannel(), Position = new ReadbackChannel() };
            // The motor shares the simulator's DAC, enable and position channels, so the simulator
            // answers the motor's output with the positions the motor reads.
            Motor motor = new Motor { DacOutput = simulator.DacOutput, Enable = simulator.Enable, Position = simulator.Position, InPosition = new ReadbackChannel(), UpdatesPerSecond = 50 };
            bool inPosition = false;
            motor.InPosition.updateControls += data => inPosition = (bool)data.data;
            simulator.assignChannels();
            motor.SimulationMode();
            motor.SetLimits(-100, 100);
            motor.positionTolerance = 0.01;
            motor.InitializeHardware();
            // Enabled before the position updates start: an update that comes while the servo is
            // still off switches the amplifier off again.
            motor.EnableAll(true);
            simulator.startAcquisition();
            motor.startAcquisition();
            // 5 lies inside the −100 to 100 limits set above, and the call must accept it.
            Assert.True(motor.SetPosition(5));

            // The move's history starts at SetPosition and records the measured positions.
            Func<bool> reached = () => motor.HistoryData.count > 1 && Math.Abs(motor.HistoryData.positionActual[motor.HistoryData.count - 1] - 5) <= 0.01;
            // Waits up to three seconds for the last recorded actual position to come within the
            // 0.01 tolerance of 5.
            for (int waited = 0; !reached() && waited < 3000; waited += 10)
                Thread.Sleep(10);
            // A short pause leaves time for further updates, such as the in-position flag, before
            // the simulator stops.
            Thread.Sleep(100);
            simulator.stopAcquisition();
            Assert.True(reached());
            Assert.True(inPosition);
        }

        [Fact]
        public void G3BoardReadsBackTheValueWrittenThroughG3Dll()
        {
            G3Loop loop = new G3Loop { pci_lc_no = 1 };
            G3_CBoard board = new G3_CBoard { di_addr = 3, board_no = 2, Wire2 = new ReadbackChannel() };
            loop.G3BoardCollection.Add(board);
            board.Wire2.connectedToControl = true;
            loop.InitializeHardware();
            loop.assignChannels();
            loop.startAcquisition();
            board.Wire2.setValue(new AnalogData(-1234.4));
            // Last subscribes after the write, and the value it returns is the second update it
            // sees.
            double value = Last(board.Wire2, 2);
            loop.stopAcquisition();
            loop.shutdownHardware();
            // The written −1234.4 reads back as −1234.0, so the fraction is not kept.
            Assert.Equal(-1234.0, value);
        }

        [Fact]
        public void G3FBoardSendsQueuedTextAfterARestart()
        {
            // One F board at di_addr 4, board 1, port 1; getSerial below asks with the same three
            // numbers.
            G3Loop loop = new G3Loop { pci_lc_no = 2 };
            loop.G3BoardCollection.Add(new G3_FBoard { di_addr = 4, board_no = 1, port = 1 });
            loop.InitializeHardware();
            loop.assignChannels();
            loop.startAcquisition();
            loop.stopAcquisition();
            // Stopping and starting again before any text is queued checks that sending still
            // works after a restart.
            loop.startAcquisition();
            loop.setSerial(new G3_FBoardMessage(4, 1, 1, "RANGE 2"));
            DataType reply = null;
            // Polls getSerial every 10 ms for up to two seconds; it gives null until the text has
            // come back.
            for (int waited = 0; reply == null && waited < 2000; waited += 10)
            {
                Thread.Sleep(10);
                reply = loop.getSerial(1, 4, 1);
            }
            loop.stopAcquisition();
            loop.shutdownHardware();
            // The F board's port is looped back, so the text comes back as it was sent.
            Assert.Equal("RANGE 2", (string)reply?.data);
        }

        [Fact]
        public void PowerSupplyShowsTheReadbackOfWhatItSet()
        {
            VirtualPowerSupply supply = new VirtualPowerSupply { VoltageOutChannel = new CommandChannel(), EnableChannel = new CommandChannel(), ResetChannel = new CommandChannel(),
                VoltageInChannel = new ReadbackChannel(), CurrentInChannel = new ReadbackChannel(), EnabledChannel = new ReadbackChannel(), FaultChannel = new ReadbackChannel(), LoadResistance = 50 };
            PowerSupply control = new PowerSupply { VoltageOutChannel = supply.VoltageOutChannel, EnableChannel = supply.EnableChannel, ResetChannel = supply.ResetChannel,
                VoltageInChannel = supply.VoltageInChannel, CurrentInChannel = supply.CurrentInChannel, EnabledChannel = supply.EnabledChannel, FaultChannel = supply.FaultChannel };
            supply.assignChannels();
            // The supply assigns the channels and the control links to the same channel objects,
            // so what the control sets reaches the supply and the supply's readbacks reach the
            // control's displays.
            control.LinkChannels();
            supply.startAcquisition();

            ((Switch)control.Controls.Find("EnableSwitch", true)[0]).Value = true;
            ((NumericEdit)control.Controls.Find("VoltageOut", true)[0]).Value = 12;
            // The readbacks are checked right after the controls are set, with no wait between, so
            // the displays must already have updated.
            Assert.Equal(12.0, ((NumericEdit)control.Controls.Find("VoltageIn", true)[0]).Value);
            // With LoadResistance 50, 12 V gives 12 / 50 = 0.24 A.
            Assert.Equal(0.24, ((NumericEdit)control.Controls.Find("CurrentIn", true)[0]).Value, 9);
            Assert.True(((Led)control.Controls.Find("EnabledLED", true)[0]).Value);
        }
    }
}
