using System;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.NI4882;
using NationalInstruments.UI;
using PrivoVan;

namespace PrivoVan
{
    // Driver for model 238 High Voltage SMU
    public class Keithley238
    {
        // Use GPIB to talk to hardware
        private Device keithley;

        /// <summary>
        /// Supported source modes for SMU
        /// </summary>
        public enum SourceModes
        {
            SourceVoltage_MeasureCurrent = 0,
            SourceCurrent_MeasureVoltage = 1
        }
        /// <summary>
        /// Source mode for current operation
        /// </summary>
        public SourceModes Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }
        /// <summary>
        /// Source levle for current operation
        /// </summary>
        public double SourceLevel
        {
            get
            {
                return _SourceLevel;
            }
            set
            {
                _SourceLevel = value;
            }
        }

        private SourceModes _Mode = SourceModes.SourceVoltage_MeasureCurrent;
        private double _SourceLevel = 0;

        /// <summary>
        /// Create SMU object
        /// </summary>
        /// <param name="boardNumber">GPIB controller board number (0, etc)</param>
        /// <param name="address">GPIB hardware address of this hardware</param>
        public Keithley238(int boardNumber, byte address)
        {
            keithley = new NationalInstruments.NI4882.Device(boardNumber, address);
        }
        /// <summary>
        /// Run the hardware 
        /// </summary>
        /// <returns>True if the hardware is communicating properly</returns>
        public bool Run()
        {
            // Steps run in order and stop at the first failed write, so a reset failure skips
            // configuration, output enable and trigger.
            return Reset() && Configure() && Operate(true) && SendTrigger();
        }
        /// <summary>
        /// Update the hardware according to new mode or source level 
        /// </summary>
        /// <returns>True if the hardware is communicating properly</returns>
        public bool Update()
        {
            // Re-sends the whole configuration string, so a change to Mode or SourceLevel takes
            // effect only after this call.
            return Configure() && SendTrigger();
        }
        /// <summary>
        /// Turn off the hardware output
        /// </summary>
        /// <returns>True if the hardware is communicating properly</returns>
        public bool Stop()
        {
            return Operate(false);
        }
        private bool Reset()
        {
            return WriteString("J0X");
        }
        private bool SendTrigger()
        {
            return WriteString("H0X");
        }
        private bool Operate(bool operate)
        {
            // Convert.ToByte maps true to 1 and false to 0, giving "N1X" or "N0X".
            return WriteString("N" + Convert.ToByte(operate) + "X");
        }
        private bool Configure()
        {
            // The enum's numeric value goes into the command, so the values 0 and 1 must stay as
            // they are.
            string cmd = "F" + Convert.ToString((byte)Mode);
            cmd += ",0O0P0Z0S1W1B";
            // Formatted with the invariant culture, so the level field always uses a period as
            // decimal separator.
            cmd += Convert.ToString(_SourceLevel, System.Globalization.CultureInfo.InvariantCulture);
            cmd += ",0,0L";
            // The compliance value depends on mode: "15" when sourcing current, "0.010" when
            // sourcing voltage.
            if (Mode == SourceModes.SourceCurrent_MeasureVoltage)
                cmd += "15";
            else
                cmd += "0.010";
            cmd += ",0XM0,XM8,X";
            return WriteString(cmd);
        }
        /// <summary>
        /// Any exception from the GPIB write becomes false; the cause is not kept.
        /// </summary>
        private bool WriteString(string command)
        {
            try
            {
                keithley.Write(command);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }

}
