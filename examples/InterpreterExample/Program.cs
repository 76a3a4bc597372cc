using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Interpreter;
using SolriVia;

namespace InterpreterExample
{
    /// <summary>
    /// Does the host's part of the Interpreter: loads the system beside the program, starts it, binds a
    /// value field and a power supply control to its channels, and shows the board window of the supply's
    /// M10. A voltage typed into the field is sent to the M10, whose readback follows in the supply control.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main()
        {
            VALBEZASystemLink system = new VALBEZASystemLink();
            if (!system.LoadSystem(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "system.xml")))
            {
                Console.Error.WriteLine("system.xml could not be loaded");
                return 1;
            }

            Form form = new Form { Text = "Interpreter example", ClientSize = new Size(200, 180) };
            form.Controls.Add(new Label { Text = "Voltage (kV)", Location = new Point(10, 14), AutoSize = true });
            PTCValueField voltage = new PTCValueField { Channel_Command = "volts_set", Location = new Point(100, 10), Name = "Voltage" };
            form.Controls.Add(voltage);
            PowerSupply_2DigIns supply = new PowerSupply_2DigIns
            {
                Location = new Point(10, 40), TitleText = "HV supply", Label1Text = "kV / mA",
                Channel_Readback1 = "volts", Channel_Readback2 = "amps", Channel_Command1 = "amps_set",
                Channel_Enable = "enable", Channel_Enabled = "enabled", Channel_Reset = "reset",
            };
            form.Controls.Add(supply);
            Engine.BindScreenControls(form);

            PTCBoardUI boardUI = new PTCBoardUI((PTCBoardLink)system.GetHardwareLink("Supply")) { IDLabelText = "Supply (M10)" };
            form.Shown += (sender, e) =>
            {
                system.StartSystem();
                boardUI.Show();
                boardUI.Initialize();
            };
            form.FormClosing += (sender, e) =>
            {
                boardUI.Shutdown();
                system.StopSystem();
            };
            Application.Run(form);
            return 0;
        }
    }
}
