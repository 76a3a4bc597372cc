using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// The I400 tester's result grids as its tests fill them, its text report and its CSV row.
    /// </summary>
    public partial class VALBEZA_I400BoardTester : VALBEZABoardTester
    {
        /// <summary>
        /// Gives each result grid the columns its test writes (the tests address more columns
        /// than the designer's grids hold).
        /// </summary>
        private void InitializeResultColumns()
        {
            SetColumns(CalibrationDataGrid, "Capacitor", "Channel", "Gain");
            SetColumns(ZeroCurrentDataGrid, "Capacitor", "Mean Current (pA)", "Result", "RMS Current");
            SetColumns(HVZeroCurrentDataGrid, "Capacitor", "Mean Current (pA)", "Result", "RMS Current");
            SetColumns(CurrentDataGrid, "Capacitor", "Result", "Mean Current (pA)", "Message", "");
            SetColumns(ExternalHVPSDataGrid, "Output Voltage", "", "External Result", "External Readback", "Internal Readback", "Internal Result");
            SetColumns(InternalHVPSDataGrid, "Output Voltage", "", "External Result", "External Readback", "Internal Readback", "Internal Result", "");
            SetColumns(MonitorDataGrid, "Output", "Output Voltage", "Result", "Readback", "", "");
            SetColumns(TemperatureDataGrid, "Expected Temperature", "Readback", "Result");
        }

        private static void SetColumns(DataGridView grid, params string[] headers)
        {
            while (grid.Columns.Count < headers.Length)
                grid.Columns.Add(new DataGridViewTextBoxColumn());
            for (int i = 0; i < headers.Length; i++)
            {
                grid.Columns[i].HeaderText = headers[i];
                grid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void RefreshExternalHVPSData()
        {
            ExternalHVPSDataGrid.Refresh();
        }

        private void RefreshSignalHVPSData()
        {
            InternalHVPSDataGrid.Refresh();
        }

        private void RefreshMonitorData()
        {
            MonitorDataGrid.Refresh();
        }

        /// <summary>
        /// The tabs after Setup in test order, with their result grids; Test colours a tab Lime
        /// when its test passed.
        /// </summary>
        private DataGridView[] ResultGrids()
        {
            return new DataGridView[] { CalibrationDataGrid, ZeroCurrentDataGrid, CurrentDataGrid, ExternalHVPSDataGrid, InternalHVPSDataGrid,
                MonitorDataGrid, TemperatureDataGrid, HVZeroCurrentDataGrid };
        }

        private string CellText(DataGridViewCell cell)
        {
            return cell.Value == null ? "" : cell.Value.ToString().Replace(",", ";").Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>
        /// Writes the text report: the setup fields and versions, then each test's result and
        /// its grid, one comma-separated line per row under the column headers.
        /// </summary>
        private void GenerateReport(string file)
        {
            string report = "";
            this.Invoke(new MethodInvoker(delegate()
            {
                report = "I400 Test Report\r\n--------------------\r\n";
                report += "Tester:             " + TesterInput.Text + "\r\n";
                report += "Serial Number:      " + SerialNumberInput.Text + "\r\n";
                report += "Date:               " + DateInput.Text + " " + TimeInput.Text + "\r\n";
                report += "Hardware version:   " + I400.HardwareVersion + "\r\n";
                report += "FPGA version:       " + I400.FPGAVersion + "\r\n";
                report += "Device version:     " + I400.DeviceVersion + "\r\n";
                report += "Diagnostic version: " + PSILib.DiagnosticVersion + "\r\n";
                for (int i = 0; i < SetupDataGrid.Rows.Count; i++)
                    report += CellText(SetupDataGrid.Rows[i].Cells[0]) + ": " + CellText(SetupDataGrid.Rows[i].Cells[1]) + "\r\n";
                DataGridView[] grids = ResultGrids();
                for (int t = 0; t < grids.Length; t++)
                {
                    report += "\r\n---" + TesterTabControl.TabPages[t + 1].Text + "--- " + (TabColors[t + 1] == Color.Lime ? "PASSED" : "FAILED") + "\r\n";
                    string[] line = new string[grids[t].Columns.Count];
                    for (int c = 0; c < line.Length; c++)
                        line[c] = grids[t].Columns[c].HeaderText;
                    report += string.Join(",", line) + "\r\n";
                    foreach (DataGridViewRow row in grids[t].Rows)
                    {
                        for (int c = 0; c < line.Length; c++)
                            line[c] = CellText(row.Cells[c]);
                        report += string.Join(",", line) + "\r\n";
                    }
                }
            }));
            StreamWriter reportFile = new StreamWriter(file);
            reportFile.Write(report);
            reportFile.Close();
        }

        /// <summary>
        /// Appends one row to the CSV file named on the setup tab: the setup fields, every result
        /// cell and each test's result; with Headers checked a header line goes first.
        /// </summary>
        protected override bool File()
        {
            if (!ValidateSetup())
            {
                valbezaForm.processException(new BririMexException("Please fill in all fields in Setup"), false);
                return false;
            }
            if (FileInput.Text == string.Empty)
            {
                valbezaForm.processException(new BririMexException("Please select a valid CSV file."), false);
                return false;
            }
            ArrayList headers = new ArrayList();
            ArrayList data = new ArrayList();
            bool addHeaders = false;
            this.Invoke(new MethodInvoker(delegate()
            {
                headers.AddRange(new string[] { "tester", "device_type", "serial_number", "date", "time" });
                data.AddRange(new string[] { TesterInput.Text, DeviceTypeInput.Text, SerialNumberInput.Text, DateInput.Text, TimeInput.Text });
                DataGridView[] grids = ResultGrids();
                for (int t = 0; t < grids.Length; t++)
                {
                    string test = TesterTabControl.TabPages[t + 1].Text;
                    for (int r = 0; r < grids[t].Rows.Count; r++)
                    {
                        for (int c = 0; c < grids[t].Columns.Count; c++)
                        {
                            headers.Add(test + " " + r + " " + grids[t].Columns[c].HeaderText);
                            data.Add(CellText(grids[t].Rows[r].Cells[c]));
                        }
                    }
                    headers.Add(test + " Result");
                    data.Add(TabColors[t + 1] == Color.Lime ? "PASS" : "FAIL");
                }
                addHeaders = HeadersCheck.Checked;
            }));
            try
            {
                StreamWriter csvFile = new StreamWriter(FileInput.Text, true);
                if (addHeaders)
                    csvFile.Write(string.Join(",", (string[])headers.ToArray(typeof(string))) + "\r\n");
                csvFile.Write(string.Join(",", (string[])data.ToArray(typeof(string))) + "\r\n");
                csvFile.Close();
                MessageBox.Show("Data filed successfully!", "Success");
            }
            catch (Exception)
            {
                valbezaForm.processException(new BririMexException("Error writing data!"), false);
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// The current test's zone map check, which the sources call but do not hold: the channel's
    /// buffered readings are split into four zones in time order, and the map is filled when
    /// each zone's mean lies within 20 % of the whole buffer's mean (a steady reading).
    /// </summary>
    internal static class VALBEZA_I400ZoneMap
    {
        public static bool FillZoneMap(this VALBEZA_I400BoardUI ui, byte channel)
        {
            double[] readings = (double[])ui.BufferedData[channel].ToArray(typeof(double));
            if (readings.Length < 4)
                return false;
            double mean = new statistics(readings).mean();
            int zone = readings.Length / 4;
            for (int z = 0; z < 4; z++)
            {
                double[] part = new double[zone];
                Array.Copy(readings, z * zone, part, 0, zone);
                if (Math.Abs(new statistics(part).mean() - mean) > 0.2 * Math.Abs(mean))
                    return false;
            }
            return true;
        }
    }
}
