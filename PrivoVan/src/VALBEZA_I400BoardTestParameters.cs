/*
 * Holds the I400 tester's limits as public double properties and lets the operator edit them in a
 * PropertyGrid whose selected object is the form itself. The constructor builds the grid and makes
 * user closes hide the window before loading any values, so the form works even when loading
 * fails. Values come from the ini file by reflection; with no file every limit stays at zero, and
 * a read or parse failure is reported through valbezaForm.processException.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// The I400 tester's limits, read from the [I400] section of testparameters.ini beside the
    /// executable (one key per property, same name) and shown for editing by the Parameters
    /// button. Closing the window by hand only hides it.
    /// </summary>
    public class VALBEZA_I400BoardTestParameters : Form
    {
        [Category("I400")] public double CalibrationGainLow { get; set; }
        [Category("I400")] public double CalibrationGainHigh { get; set; }
        [Category("I400")] public double CurrentLow { get; set; }
        [Category("I400")] public double CurrentHigh { get; set; }
        [Category("I400")] public double CurrentOffsetLimit { get; set; }
        [Category("I400")] public double ExternalHVPSExternalDeviation { get; set; }
        [Category("I400")] public double ExternalHVPSExternalPctSetValue { get; set; }
        [Category("I400")] public double ExternalHVPSInternalDeviation { get; set; }
        [Category("I400")] public double ExternalHVPSInternalPctSetValue { get; set; }
        [Category("I400")] public double InternalHVPSExternalDeviation { get; set; }
        [Category("I400")] public double InternalHVPSExternalPctSetValue { get; set; }
        [Category("I400")] public double InternalHVPSInternalDeviation { get; set; }
        [Category("I400")] public double InternalHVPSInternalPctSetValue { get; set; }
        [Category("I400")] public double MonitorDeviation { get; set; }
        [Category("I400")] public double MonitorPctSetValue { get; set; }
        [Category("I400")] public double TemperatureOutput0Low { get; set; }
        [Category("I400")] public double TemperatureOutput0High { get; set; }
        [Category("I400")] public double TemperatureOutput1Low { get; set; }
        [Category("I400")] public double TemperatureOutput1High { get; set; }

        public VALBEZA_I400BoardTestParameters()
        {
            Text = "I400 Test Parameters";
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            // The grid lists only properties carrying Category "I400", which keeps the public
            // properties inherited from Form out of view.
            grid.BrowsableAttributes = new AttributeCollection(new CategoryAttribute("I400"));
            // Edits in the grid are written straight into these properties of the live form.
            grid.SelectedObject = this;
            Controls.Add(grid);
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // Closes started by code, application exit or Windows shutdown pass through
                // unchanged, so the form can still be closed and disposed.
                if (e.CloseReason != CloseReason.UserClosing)
                    return;
                e.Cancel = true;
                Hide();
            };
            if (!System.IO.File.Exists(Application.StartupPath + "\\testparameters.ini"))
                return;
            try
            {
                IniFile iniFile = new IniFile(Application.StartupPath + "\\testparameters.ini");
                foreach (PropertyInfo property in typeof(VALBEZA_I400BoardTestParameters).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    property.SetValue(this, Convert.ToDouble(iniFile.IniReadValue("I400", property.Name)), null);
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("testparameters.ini file error."), false);
            }
        }
    }
}
