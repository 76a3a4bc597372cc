/*
 * Runs five hardware components one after another, each wired to its own channels, started, read,
 * and printed to the console. Readings come back through the shared Read helper, which subscribes
 * to a channel's updateControls event, polls until enough updates have arrived or a timeout
 * passes, and then unsubscribes. Serial instruments go through Port, which builds and opens an
 * RS232SerialPort bound to the component's receive and transmit channels. Main calls the five
 * steps in a fixed order on the same form.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Instruments;
using NationalInstruments.UI.WindowsForms;
using PrivoVan;

namespace ComponentsExample
{
    /// <summary>
    /// Does the host's part for the hardware components of 004: a host form creates the components
    /// and their channels (as its designer would), starts them, and shows what they read. Here each
    /// reading is printed. The instruments are stand-ins: the RS232 electrometer and multimeter of
    /// stubs/Instruments on pseudo-terminals (run with stubs/native libptymodem.so preloaded), the
    /// G3 link controller of stubs/native g3dll.c, and the library's own MotorSimulator and
    /// VirtualPowerSupply.
    /// </summary>
    internal class ComponentsForm : Form
    {
        /// <summary>
        /// Each step blocks on its own reads, so the worst case is roughly 60 s for the
        /// electrometer, 5 + 5 s for the meter, 1.5 + 1 s for the motor and 1 s for the G3 board.
        /// </summary>
        private static void Main()
        {
            ComponentsForm form = new ComponentsForm();
            form.Electrometer();
            form.Multimeter();
            form.Stage();
            form.G3();
            form.Supply();
            // The electrometer's state machine and the motor's screen loop keep their threads.
            Environment.Exit(0);
        }

        /// <summary>
        /// Waits until the channel has sent count more values, or a few seconds, and returns the last.
        /// </summary>
        private static double Read(ReadbackChannel channel, int count, int timeoutMs)
        {
            // Stays NaN when no update arrives before the timeout, so a silent channel prints NaN
            // rather than a stale value.
            double last = double.NaN;
            int updates = 0;
            // The handler runs on whichever thread raises updateControls and only records the
            // latest value and a count.
            controlUpdate read = data => { last = Convert.ToDouble(data.data); updates++; };
            channel.updateControls += read;
            // The timeout counts sleeps rather than wall time: with 10 ms steps, 5000 ms allows at
            // most 500 polls.
            for (int waited = 0; updates < count && waited < timeoutMs; waited += 10)
                Thread.Sleep(10);
            // Unsubscribing stops later updates from changing last or updates after the value has
            // been returned.
            channel.updateControls -= read;
            return last;
        }

        private static RS232SerialPort Port(string name, SerialReadbackChannel receive, SerialCommandChannel transmit)
        {
            // The port gets the component's own channel objects, so bytes it receives reach the
            // component and the component's commands go out through it.
            RS232SerialPort port = new RS232SerialPort { ComPort = name, BaudRate = 9600, ReceiveChannel = receive, TransmitChannel = transmit };
            // Channels are assigned before the hardware is opened.
            port.assignChannels();
            port.InitializeHardware();
            return port;
        }

        private void Electrometer()
        {
            using (CnmcElectrometer instrument = new CnmcElectrometer(2e-9, -5e-9))
            {
                CNMC_PWS cnmc = new CNMC_PWS { ReceiveChannel = new SerialReadbackChannel(), TransmitChannel = new SerialCommandChannel(), CurrentA = new ReadbackChannel(), CurrentB = new ReadbackChannel() };
                RS232SerialPort port = Port(instrument.PortName, cnmc.ReceiveChannel, cnmc.TransmitChannel);
                // Holds the latest CurrentB value the handler delivered, or 0 if none arrived
                // before printing.
                double currentB = 0;
                cnmc.CurrentB.updateControls += data => currentB = (double)data.data;
                // The hardware and the port start before initalizeCNMC, which talks over the port.
                cnmc.InitializeHardware();
                port.startAcquisition();
                cnmc.initalizeCNMC();
                // The first dose only sets the baseline, so the second pair is the first measured one.
                double currentA = Read(cnmc.CurrentA, 2, 60000);
                Console.WriteLine("CNMC_PWS: model {0}, current A {1:G3} A, current B {2:G3} A", cnmc.electrometerEEPROM.model, currentA, currentB);
                port.stopAcquisition();
                port.shutdownHardware();
            }
        }

        private void Multimeter()
        {
            // The two arguments are passed to the meter's constructor as given.
            using (Keithley2000Meter instrument = new Keithley2000Meter(0.0125, 0.002))
            {
                Keithley2000DMM dmm = new Keithley2000DMM { ReceiveChannel = new SerialReadbackChannel(), TransmitChannel = new SerialCommandChannel(), ReadValue = new ReadbackChannel(), UpdatesPerSecond = 10 };
                RS232SerialPort port = Port(instrument.PortName, dmm.ReceiveChannel, dmm.TransmitChannel);
                // Stays clear unless the meter raises updateRange.
                Keithley2000DMM.Keithley_Ranges range = Keithley2000DMM.Keithley_Ranges.clear;
                dmm.updateRange += value => range = value;
                dmm.InitializeHardware();
                port.startAcquisition();
                dmm.startAcquisition();
                double dc = Read(dmm.ReadValue, 1, 5000);
                // The DC range is copied here because the AC reading below overwrites range.
                Keithley2000DMM.Keithley_Ranges dcRange = range;
                // Switching to AC, restarting acquisition and setting a new range all happen
                // before the next read, so its values come from the new setup.
                dmm.DC_Current = false;
                dmm.resetAcquisition();
                dmm.currentRange(1);
                double ac = Read(dmm.ReadValue, 2, 5000);
                Console.WriteLine("Keithley2000DMM: DC {0} uA ({1}), AC {2} uA ({3})", dc, dcRange, ac, range);
                dmm.stopAcquisition();
                port.stopAcquisition();
                port.shutdownHardware();
            }
        }

        private void Stage()
        {
            MotorSimulator simulator = new MotorSimulator { DacOutput = new CommandChannel(), Enable = new CommandChannel(), Position = new ReadbackChannel() };
            // The motor reuses the simulator's channels, so its DAC and enable commands reach the
            // simulator and the simulator's position comes back to it.
            Motor motor = new Motor { DacOutput = simulator.DacOutput, Enable = simulator.Enable, Position = simulator.Position, ActualPosition = new ReadbackChannel(), UpdatesPerSecond = 20 };
            simulator.assignChannels();
            // Simulation mode is set before InitializeHardware.
            motor.SimulationMode();
            motor.SetLimits(-100, 100);
            motor.positionTolerance = 0.01;
            motor.InitializeHardware();
            motor.EnableAll(true);
            simulator.startAcquisition();
            motor.startAcquisition();
            // The target 5 lies within the limits of -100 to 100 set above.
            motor.SetPosition(5);
            // Gives the motor time to move before its position is read.
            Thread.Sleep(1500);
            Console.WriteLine("Motor: commanded {0}, position {1}", motor.PositionTarget, Read(motor.ActualPosition, 1, 1000));
            simulator.stopAcquisition();
        }

        private void G3()
        {
            G3Loop loop = new G3Loop { pci_lc_no = 0 };
            G3_CBoard board = new G3_CBoard { di_addr = 1, board_no = 2, Wire1 = new ReadbackChannel() };
            loop.G3BoardCollection.Add(board);
            // Marks the channel as watched so the loop delivers its updates to Read.
            board.Wire1.connectedToControl = true;          // as a screen control bound to it does
            loop.InitializeHardware();
            loop.assignChannels();
            loop.startAcquisition();
            // The written value should come back on the same wire, and two updates are awaited
            // before reading it.
            board.Wire1.setValue(new AnalogData(1234));
            Console.WriteLine("G3_CBoard: wrote 1234, channel 1 reads {0}", Read(board.Wire1, 2, 1000));
            loop.stopAcquisition();
            loop.shutdownHardware();
        }

        private void Supply()
        {
            VirtualPowerSupply supply = new VirtualPowerSupply { VoltageOutChannel = new CommandChannel(), EnableChannel = new CommandChannel(), ResetChannel = new CommandChannel(),
                VoltageInChannel = new ReadbackChannel(), CurrentInChannel = new ReadbackChannel(), EnabledChannel = new ReadbackChannel(), FaultChannel = new ReadbackChannel() };
            // The control and the supply share every channel object, so edits on the control act
            // on the supply and its readings show on the control.
            PowerSupply control = new PowerSupply { PSName = "Supply", VoltageOutChannel = supply.VoltageOutChannel, EnableChannel = supply.EnableChannel, ResetChannel = supply.ResetChannel,
                VoltageInChannel = supply.VoltageInChannel, CurrentInChannel = supply.CurrentInChannel, EnabledChannel = supply.EnabledChannel, FaultChannel = supply.FaultChannel };
            Controls.Add(control);
            supply.assignChannels();
            control.LinkChannels();
            supply.startAcquisition();
            // What a user does on the control: switch it on and type a voltage.
            ((Switch)control.Controls.Find("EnableSwitch", true)[0]).Value = true;
            ((NumericEdit)control.Controls.Find("VoltageOut", true)[0]).Value = 12;
            // These values are printed immediately, with no wait for the supply to answer.
            Console.WriteLine("PowerSupply: set 12 V, reads {0} V, {1} A", ((NumericEdit)control.Controls.Find("VoltageIn", true)[0]).Value,
                ((NumericEdit)control.Controls.Find("CurrentIn", true)[0]).Value);
        }
    }
}
