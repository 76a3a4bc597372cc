// Kept out of the build: the newest generation of VALBEZA_I400BoardTester's setup check, text
// report and CSV filing, moved here unchanged from VALBEZA_I400BoardTester.Sequence.cs. They read
// members that exist nowhere in the sources (the board's manufacture dates, lot number, board
// revision, technician and test window inputs, tolerance data, the board's output factors and
// offsets) and result grids of seven or eight columns holding LEDs, which no test fills.
// VALBEZA_I400BoardTester.Report.cs files the report and CSV from the grids the tests fill.
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Collections;

namespace PrivoVan {
    public partial class VALBEZA_I400BoardTester : VALBEZABoardTester {
        /// <summary>
        /// Runs the base class checks first and returns false at once if they fail, so the date
        /// checks and the red marking below run only for a setup the base class already accepts.
        /// Called by File before anything is filed.
        /// </summary>
        protected override bool ValidateSetup() {
            if (!base.ValidateSetup()) {
                return false;
            }
            // Starts true and is overwritten inside the delegate. Control.Invoke waits for the
            // delegate to finish, so the value returned below is the one the UI thread set.
            bool success = true;
            // The date checks run on the UI thread because a failure writes to SetupDataGrid and
            // SetupLED, which are controls.
            this.Invoke(new MethodInvoker(delegate() {
                // Setup passes only when the board was made less than 60 days ago, and the HV date
                // is not over 60 days old on a board that has a signal HV supply. Days are elapsed
                // seconds divided by 86400, for example 5,184,000 s gives 60 days, which fails the
                // first check.
                success = ((float)(DateTime.Now - I400.dateOfManufature).TotalSeconds / 86400) < 60 && !((float)(DateTime.Now - I400.HVDateOfManufacture).TotalSeconds / 86400 > 60 && I400.value.maxSignalHV > 0);
                // Only a failure changes the grid cell and the LED. A pass leaves both as they
                // were.
                if (!success) { 
                    // Row 0, column 2 is the same cell GenerateReport reads to write Pass or Fail
                    // for the Setup row.
                    SetupDataGrid.Rows[0].Cells[2].Style.BackColor = Color.Red;
                    SetupLED.OnColor = Color.Red;
                    SetupLED.Value = true;
                }
            }));
            return success;
        }
        /// <summary>
        /// The report text is built on the UI thread because it reads the grid cells. The file is
        /// written afterwards, outside Invoke.
        /// </summary>
        private void GenerateReport(string file) {
            StreamWriter reportFile;
            // The whole report is built as one string inside the delegate and handed out through
            // this local, so nothing touches the file while the UI thread is busy.
            string report = "";
            this.Invoke(new MethodInvoker(delegate() {
                // Assigning rather than appending means each call starts a fresh report.
                report = "IGENTNER Board\n";
                #region Headers
                report += "--------------------\n";
                report += "Lot Number:     " + LotNumberInput.Text + "\n";
                report += "Serial Number:  " + SerialNumberInput.Text + "\n";
                report += "Board Revision: " + BoardRevisionInput.Text + "\n";
                report += "VALBEZA Technician: " + VALBEZATechSelect.Text + "\n";
                report += "Test Window:    " + TestWindowSelect.Text + "\n";
                // The timestamp uses a 24-hour clock with month first, taken when the text is
                // built, not when the file is written.
                report += "Date:           " + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "\n";
                // When includeTolerance is set, every row needs two extra columns so the CSV-style
                // table stays aligned. Rows with no tolerance data pad them with empty fields.
                report += "\n#,Test,Low,Actual,High," + (includeTolerance ? "Tolerance,Actual Out," : "") + "P/F\n\n";
                #endregion
                #region Setup
                // The Setup row always carries number 1, whatever the grids hold.
                report += "1,";
                // The result comes from the text of cell 2: exactly "Yes" gives Pass, and a null
                // cell or any other text gives Fail. The three commas leave the Low, Actual and
                // High fields empty for this row.
                report += "Setup," +
                    SetupDataGrid.Rows[0].Cells[0].Value + "," +
                    (SetupDataGrid.Rows[0].Cells[2].Value == null ? "Fail" : (SetupDataGrid.Rows[0].Cells[2].Value.ToString() == "Yes" ? "Pass" : "Fail")) + ",,," + ((includeTolerance) ? ",,\n" : "\n");
                #endregion
                #region Calibration
                // For calibration rows, cell 0 is the row number and cell 1 the constant's name.
                // Low is cell 2, Actual is cell 4 and High is cell 3, so the cells are not read in
                // index order, and the LED is in cell 5.
                for (int i = 0; i < CalibrationDataGrid.Rows.Count; i++) {
                    report += CalibrationDataGrid.Rows[i].Cells[0].Value + ",";
                    // Only this section calls ToString on the name cell. Other sections
                    // concatenate cell values directly, which writes an empty field for a null
                    // cell.
                    report += "Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value.ToString() + "," +
                        CalibrationDataGrid.Rows[i].Cells[2].Value + "," +
                        CalibrationDataGrid.Rows[i].Cells[4].Value + "," +
                        CalibrationDataGrid.Rows[i].Cells[3].Value + "," +
                        GetPassed(((valbezaLED)CalibrationDataGrid.Rows[i].Cells[5].Value)) + "," + ((includeTolerance) ? ",,\n" : "\n");
                }
                #endregion
                #region Zero Current
                // Zero Current grids hold the row number in cell 1 and the label in cell 0, the
                // reverse of most other sections. Low, Actual and High come from cells 3, 4 and 5,
                // and the LED from cell 6.
                for (int i = 0; i < ZeroCurrentDataGrid.Rows.Count; i++) {
                    report += ZeroCurrentDataGrid.Rows[i].Cells[1].Value + ",";
                    report += "Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[0].Value + "," +
                        ZeroCurrentDataGrid.Rows[i].Cells[3].Value + "," +
                        ZeroCurrentDataGrid.Rows[i].Cells[4].Value + "," +
                        ZeroCurrentDataGrid.Rows[i].Cells[5].Value + "," +
                        GetPassed(((valbezaLED)ZeroCurrentDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ",,\n" : "\n");
                }
                #endregion
                #region Current
                // In Current rows, cell 0 is the row number and cell 1 the label. With tolerance
                // on, ParameterData is looked up by the text of cell 0, so the row-number text is
                // the key for the two extra fields.
                for (int i = 0; i < CurrentDataGrid.Rows.Count; i++) {
                    report += CurrentDataGrid.Rows[i].Cells[0].Value + ",";
                    report += "Current " + CurrentDataGrid.Rows[i].Cells[1].Value + "," +
                        CurrentDataGrid.Rows[i].Cells[3].Value + "," +
                        CurrentDataGrid.Rows[i].Cells[4].Value + "," +
                        CurrentDataGrid.Rows[i].Cells[5].Value + "," +
                        GetPassed(((valbezaLED)CurrentDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ParameterData(CurrentDataGrid.Rows[i].Cells[0].Value.ToString()) + "\n" : "\n");
                }
                #endregion
                #region External HVPS
                // The External HVPS rows are reported only for boards that have that supply, the
                // same condition RunTest uses to skip tab 4.
                if (I400.value.maxExternalHV > 0) {
                    // The External HVPS rows use the same cell layout as Current, including the
                    // ParameterData lookup by cell 0.
                    for (int i = 0; i < ExternalHVPSDataGrid.Rows.Count; i++) {
                        report += ExternalHVPSDataGrid.Rows[i].Cells[0].Value + ",";
                        report += "External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + "," +
                            ExternalHVPSDataGrid.Rows[i].Cells[3].Value + "," +
                            ExternalHVPSDataGrid.Rows[i].Cells[4].Value + "," +
                            ExternalHVPSDataGrid.Rows[i].Cells[5].Value + "," +
                            GetPassed(((valbezaLED)ExternalHVPSDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ParameterData(ExternalHVPSDataGrid.Rows[i].Cells[0].Value.ToString()) + "\n" : "\n");
                    }
                }
                #endregion
                #region Internal HVPS
                // Rows are reported only when the board has a signal HV supply. This is the same
                // maxSignalHV test ValidateSetup uses to decide whether the HV date counts.
                if (I400.value.maxSignalHV > 0) {
                    // The cell layout matches Current. The tolerance fields again come from
                    // ParameterData keyed by cell 0.
                    for (int i = 0; i < InternalHVPSDataGrid.Rows.Count; i++) {
                        report += InternalHVPSDataGrid.Rows[i].Cells[0].Value + ",";
                        report += "Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + "," +
                            InternalHVPSDataGrid.Rows[i].Cells[3].Value + "," +
                            InternalHVPSDataGrid.Rows[i].Cells[4].Value + "," +
                            InternalHVPSDataGrid.Rows[i].Cells[5].Value + "," +
                            GetPassed(((valbezaLED)InternalHVPSDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ParameterData(InternalHVPSDataGrid.Rows[i].Cells[0].Value.ToString()) + "\n" : "\n");
                    }
                }
                #endregion
                #region HV Zero Current
                // HV Zero Current is tied to the signal HV supply, like the Internal HVPS section.
                if (I400.value.maxSignalHV > 0) {
                    // The cell layout matches Zero Current: number in cell 1, label in cell 0. No
                    // tolerance data is looked up, so the extra fields are padded empty.
                    for (int i = 0; i < HVZeroCurrentDataGrid.Rows.Count; i++) {
                        report += HVZeroCurrentDataGrid.Rows[i].Cells[1].Value + ",";
                        report += "HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[0].Value + "," +
                            HVZeroCurrentDataGrid.Rows[i].Cells[3].Value + "," +
                            HVZeroCurrentDataGrid.Rows[i].Cells[4].Value + "," +
                            HVZeroCurrentDataGrid.Rows[i].Cells[5].Value + "," +
                            GetPassed(((valbezaLED)HVZeroCurrentDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ",,\n" : "\n");
                    }
                }
                #endregion
                #region Volt Out
                // The Monitor rows use the Current cell layout, but with tolerance on they get
                // empty padding rather than ParameterData.
                for (int i = 0; i < MonitorDataGrid.Rows.Count; i++) {
                    report += MonitorDataGrid.Rows[i].Cells[0].Value + ",";
                    report += "Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + "," +
                        MonitorDataGrid.Rows[i].Cells[3].Value + "," +
                        MonitorDataGrid.Rows[i].Cells[4].Value + "," +
                        MonitorDataGrid.Rows[i].Cells[5].Value + "," +
                        GetPassed(((valbezaLED)MonitorDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ",,\n" : "\n");
                }
                #endregion
                #region Temperature
                // Starts at Count - 2, which leaves out the last grid row, and walks backward. Row
                // 1 (digital low) is reported before row 0.
                for (int i = TemperatureDataGrid.Rows.Count - 2; i >= 0; i--) {
                    // The cell layout matches Monitor: number in cell 0, label in cell 1, values
                    // in cells 3 to 5 and the LED in cell 6.
                    report += TemperatureDataGrid.Rows[i].Cells[0].Value + ",";
                    report += "Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + "," +
                        TemperatureDataGrid.Rows[i].Cells[3].Value + "," +
                        TemperatureDataGrid.Rows[i].Cells[4].Value + "," +
                        TemperatureDataGrid.Rows[i].Cells[5].Value + "," +
                        GetPassed(((valbezaLED)TemperatureDataGrid.Rows[i].Cells[6].Value)) + "," + ((includeTolerance) ? ",,\n" : "\n");
                }
                #endregion
            }));

            // StreamWriter(file) overwrites any existing report with the same name.
            reportFile = new StreamWriter(file);
            // The report is written in one call. Close flushes it to disk and releases the file.
            reportFile.Write(report);
            reportFile.Close();
        }
        /// <summary>
        /// Only a lime LED counts as passed. A red LED, and an LED a test never set, both report
        /// FAILED.
        /// </summary>
        private string GetPassed(valbezaLED led) {
            // Only OnColor is compared. The LED's Value is not read, so an LED whose on color is
            // lime counts as passed whether or not it is lit.
            if (led.OnColor == Color.Lime) {
                return "PASSED";
            }
            return "FAILED";
        }
        /// <summary>
        /// Appends one row to the CSV log. The headers and data lists are filled in the same
        /// section order and must stay the same length, or the columns shift.
        /// </summary>
        protected override bool File() {
            // Filing checks the setup again first, so an out-of-date board cannot be filed. A
            // failed check also turns the setup cell and LED red.
            if (!ValidateSetup()) {
                valbezaForm.processException(new BririMexException("Please fill in all fields in Setup"), false);
                return false;
            }
            // Only an empty path is rejected here. A path that cannot be opened is caught when
            // writing.
            if (FileInput.Text == string.Empty) {
                // Returns before any grid is read or any file is opened.
                valbezaForm.processException(new BririMexException("Please select a valid CSV file."), false);
                return false;
            }
            // Each header added below must be matched by exactly one entry in data, at the same
            // position. The two lists are written as separate lines of the CSV and line up only by
            // index.
            ArrayList headers = new ArrayList();
            // Holds a mix of strings, raw cell values and short factors and offsets. Every entry
            // is later written with ToString, so each must be non-null when the file is written.
            ArrayList data = new ArrayList();
            // Filled from the UI thread inside the delegate and read after Invoke returns, which
            // is why it lives outside the delegate.
            bool addHeaders = false;
            this.Invoke(new MethodInvoker(delegate() {
                // The first column is a fixed board type tag, the same text in header and data.
                headers.Add("I400"); data.Add("I400");
                headers.Add("Lot Number"); data.Add(LotNumberInput.Text);
                headers.Add("Serial Number"); data.Add(SerialNumberInput.Text);
                headers.Add("Part Revision"); data.Add(BoardRevisionInput.Text);
                headers.Add("VALBEZA Technician"); data.Add(VALBEZATechSelect.Text);
                headers.Add("Test Window"); data.Add(TestWindowSelect.Text);
                // The date and the time come from two separate DateTime.Now reads, each formatted
                // on its own, into two columns.
                headers.Add("Test Date"); data.Add(DateTime.Now.ToString("MM/dd/yyyy"));
                headers.Add("Test Time"); data.Add(DateTime.Now.ToString("HH:mm:ss"));

                #region Headers            
                // Six blank columns over the six blank fields that follow the identity fields.
                for (int i = 0; i < 6; i++) {
                    // Together with the eight identity columns above, this puts the first
                    // calibration column at position 15, the same spot the six blank data fields
                    // give it.
                    headers.Add("");
                }
                // Six columns per calibration row, all named after cell 1. They match the six
                // values the data loop adds for each row.
                for (int i = 0; i < CalibrationDataGrid.Rows.Count; i++) {
                    headers.Add("Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value + " Low Limit");
                    headers.Add("Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value + " Actual");
                    headers.Add("Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value + " High Limit");
                    headers.Add("Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value + " Accuracy");
                    headers.Add("Calibration Constant " + CalibrationDataGrid.Rows[i].Cells[1].Value + " Status");
                }
                // The first column's name comes from cell 1 and the other five from cell 0. Each
                // row adds six columns, matching the six data values.
                for (int i = 0; i < ZeroCurrentDataGrid.Rows.Count; i++) {
                    headers.Add("Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Low Limit");
                    headers.Add("Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Actual");
                    headers.Add("Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[0].Value + " High Limit");
                    headers.Add("Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Tolerance");
                    headers.Add("Zero Current " + ZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Tolerance Status");
                }
                String prevheader = "";
                // Factor and Offset columns are added only when the row label changes from the
                // previous row. The data loop below has to follow the same grouping.
                for (int i = 0; i < CurrentDataGrid.Rows.Count; i++) {
                    // Example: labels X, X, Y give Factor and Offset before the first X row and
                    // before the Y row, so 2 + 6 + 6 + 2 + 6 = 22 columns. Because prevheader
                    // starts empty, the first row always gets the pair unless its label is itself
                    // empty.
                    if (prevheader != CurrentDataGrid.Rows[i].Cells[1].Value.ToString()) {
                        headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Factor");
                        headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Offset");
                        prevheader = CurrentDataGrid.Rows[i].Cells[1].Value.ToString();
                    }
                    // These six columns appear for every row. The sixth data value filled under
                    // the "Tolerance" header is the ParameterData text.
                    headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Low Limit");
                    headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Actual");
                    headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " High Limit");
                    headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Tolerance");
                    headers.Add("Current " + CurrentDataGrid.Rows[i].Cells[1].Value + " Tolerance Status");
                }
                prevheader = "";
                // Uses the same grouping as Current, so a run of rows with one label shares a
                // single Factor and Offset pair.
                for (int i = 0; i < ExternalHVPSDataGrid.Rows.Count; i++) {
                    if (prevheader != ExternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString()) {
                        headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Factor");
                        headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Offset");
                        prevheader = ExternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString();
                    }
                    headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Low Limit");
                    headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Actual");
                    headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " High Limit");
                    headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Tolerance");
                    headers.Add("External HVPS " + ExternalHVPSDataGrid.Rows[i].Cells[1].Value + " Tolerance Status");
                }
                prevheader = "";
                // Grouped the same way, which the Internal HVPS data loop has to follow.
                for (int i = 0; i < InternalHVPSDataGrid.Rows.Count; i++) {
                    if (prevheader != InternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString()) {
                        headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Factor");
                        headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Offset");
                        prevheader = InternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString();
                    }
                    headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Low Limit");
                    headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Actual");
                    headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " High Limit");
                    headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Tolerance");
                    headers.Add("Internal HVPS " + InternalHVPSDataGrid.Rows[i].Cells[1].Value + " Tolerance Status");
                }
                prevheader = "";
                // No grouping here. Each row adds six columns, with the first named from cell 1
                // and the rest from cell 0.
                for (int i = 0; i < HVZeroCurrentDataGrid.Rows.Count; i++) {
                    headers.Add("HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Low Limit");
                    headers.Add("HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Actual");
                    headers.Add("HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[0].Value + " High Limit");
                    headers.Add("HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Tolerance");
                    headers.Add("HV Zero Current " + HVZeroCurrentDataGrid.Rows[i].Cells[0].Value + " Tolerance Status");
                }
                prevheader = "";
                // Six columns per Monitor row, all named from cell 1.
                for (int i = 0; i < MonitorDataGrid.Rows.Count; i++) {
                    headers.Add("Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + " Low Limit");
                    headers.Add("Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + " Actual");
                    headers.Add("Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + " High Limit");
                    headers.Add("Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + " Tolerance");
                    headers.Add("Monitor " + MonitorDataGrid.Rows[i].Cells[1].Value + " Tolerance Status");
                }
                // Walks backward from Count - 2, the same order and range as the report and the
                // Temperature data loop, so the names line up with the values.
                for (int i = TemperatureDataGrid.Rows.Count-2; i >=0; i--) {
                    headers.Add("Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + " Primary Unit Of Measure");
                    headers.Add("Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + " Low Limit");
                    headers.Add("Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + " Actual");
                    headers.Add("Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + " High Limit");
                    headers.Add("Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + " Tolerance");
                    headers.Add("Temperature " + TemperatureDataGrid.Rows[i].Cells[1].Value + " Tolerance Status");
                }
                #endregion


                #region Data
                // Six blank fields sit between the identity columns and the test data.
                data.Add("");
                data.Add("");
                data.Add("");
                data.Add("");
                data.Add("");
                data.Add("");


                // Resets the grouping marker that the Current loop compares against.
                prevheader = "";
                // Calibration data reads cells 1 to 5 in order and then the LED in cell 6, giving
                // six values per row to match its six headers.
                for (int i = 0; i < CalibrationDataGrid.Rows.Count; i++) {
                    data.Add(CalibrationDataGrid.Rows[i].Cells[1].Value);
                    data.Add(CalibrationDataGrid.Rows[i].Cells[2].Value);
                    data.Add(CalibrationDataGrid.Rows[i].Cells[3].Value);
                    data.Add(CalibrationDataGrid.Rows[i].Cells[4].Value);
                    data.Add(CalibrationDataGrid.Rows[i].Cells[5].Value);
                    data.Add(GetPassed(((valbezaLED)CalibrationDataGrid.Rows[i].Cells[6].Value)));
                }
                // The Zero Current layout here has the LED in cell 7, after five value cells: 1,
                // 3, 4, 5 and 6.
                for (int i = 0; i < ZeroCurrentDataGrid.Rows.Count; i++) {
                    data.Add(ZeroCurrentDataGrid.Rows[i].Cells[1].Value);
                    data.Add(ZeroCurrentDataGrid.Rows[i].Cells[3].Value);
                    data.Add(ZeroCurrentDataGrid.Rows[i].Cells[4].Value);
                    data.Add(ZeroCurrentDataGrid.Rows[i].Cells[5].Value);
                    data.Add(ZeroCurrentDataGrid.Rows[i].Cells[6].Value);
                    data.Add(GetPassed(((valbezaLED)ZeroCurrentDataGrid.Rows[i].Cells[7].Value)));
                }
                // Has to make the same label comparisons as the Current header loop, or the Factor
                // and Offset values drift under the wrong columns. Both loops start from an empty
                // prevheader and compare cell 1.
                for (int i = 0; i < CurrentDataGrid.Rows.Count; i++) {
                    if (prevheader != CurrentDataGrid.Rows[i].Cells[1].Value.ToString()) {
                        String current = CurrentDataGrid.Rows[i].Cells[1].Value.ToString();
                        // Drops the last two characters of the row label to get the output name
                        // passed to GetOutput. A label shorter than two characters throws here.
                        current = current.Substring(0, current.Length-2);
                        // GetOutput is called once for the factor and once for the offset. Both
                        // are shorts, boxed into the list and written later in decimal form by
                        // ToString.
                        short factor = I400.value.GetOutput(current).currentFactor;
                        short offset = I400.value.GetOutput(current).currentOffset;

                        data.Add(factor);
                        data.Add(offset);
                        // The full label, not the shortened name, is stored, so the next row's
                        // comparison matches the header loop, which also compares full labels.
                        prevheader = CurrentDataGrid.Rows[i].Cells[1].Value.ToString();
                    }
                    // Cells 2 to 5, then the ParameterData text keyed by cell 0, then the LED in
                    // cell 6. That makes six values, matching the six per-row headers.
                    data.Add(CurrentDataGrid.Rows[i].Cells[2].Value);
                    data.Add(CurrentDataGrid.Rows[i].Cells[3].Value);
                    data.Add(CurrentDataGrid.Rows[i].Cells[4].Value);
                    data.Add(CurrentDataGrid.Rows[i].Cells[5].Value);
                    data.Add(ParameterData(CurrentDataGrid.Rows[i].Cells[0].Value.ToString()));
                    data.Add(GetPassed(((valbezaLED)CurrentDataGrid.Rows[i].Cells[6].Value)));
                }
                prevheader = "";
                // Same grouping as Current, but the pair read from GetOutput is the voltage factor
                // and offset rather than the current ones.
                for (int i = 0; i < ExternalHVPSDataGrid.Rows.Count; i++) {
                    if (prevheader != ExternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString()) {
                        String voltage = ExternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString();
                        // A label shorter than two characters throws here too, before anything is
                        // added for this row.
                        voltage = voltage.Substring(0, voltage.Length-2);
                        short factor = I400.value.GetOutput(voltage).voltageFactor;
                        short offset = I400.value.GetOutput(voltage).voltageOffset;

                        data.Add(factor);
                        data.Add(offset);
                        prevheader = ExternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString();
                    }
                    data.Add(ExternalHVPSDataGrid.Rows[i].Cells[2].Value);
                    data.Add(ExternalHVPSDataGrid.Rows[i].Cells[3].Value);
                    data.Add(ExternalHVPSDataGrid.Rows[i].Cells[4].Value);
                    data.Add(ExternalHVPSDataGrid.Rows[i].Cells[5].Value);
                    data.Add(ParameterData(ExternalHVPSDataGrid.Rows[i].Cells[0].Value.ToString()));
                    data.Add(GetPassed(((valbezaLED)ExternalHVPSDataGrid.Rows[i].Cells[6].Value)));
                }
                prevheader = "";
                // Mirrors the External HVPS loop: voltage factor and offset taken once per run of
                // equal labels.
                for (int i = 0; i < InternalHVPSDataGrid.Rows.Count; i++) {
                    if (prevheader != InternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString()) {
                        String voltage = InternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString();
                        voltage = voltage.Substring(0, voltage.Length - 2);
                        short factor = I400.value.GetOutput(voltage).voltageFactor;
                        short offset = I400.value.GetOutput(voltage).voltageOffset;

                        data.Add(factor);
                        data.Add(offset);
                        prevheader = InternalHVPSDataGrid.Rows[i].Cells[1].Value.ToString();
                    }
                    data.Add(InternalHVPSDataGrid.Rows[i].Cells[2].Value);
                    data.Add(InternalHVPSDataGrid.Rows[i].Cells[3].Value);
                    data.Add(InternalHVPSDataGrid.Rows[i].Cells[4].Value);
                    data.Add(InternalHVPSDataGrid.Rows[i].Cells[5].Value);
                    data.Add(ParameterData(InternalHVPSDataGrid.Rows[i].Cells[0].Value.ToString()));
                    data.Add(GetPassed(((valbezaLED)InternalHVPSDataGrid.Rows[i].Cells[6].Value)));
                }
                // Cells 1, 3, 4, 5 and 6, then the LED in cell 7, for six values per row.
                for (int i = 0; i < HVZeroCurrentDataGrid.Rows.Count; i++) {
                    data.Add(HVZeroCurrentDataGrid.Rows[i].Cells[1].Value);
                    data.Add(HVZeroCurrentDataGrid.Rows[i].Cells[3].Value);
                    data.Add(HVZeroCurrentDataGrid.Rows[i].Cells[4].Value);
                    data.Add(HVZeroCurrentDataGrid.Rows[i].Cells[5].Value);
                    data.Add(HVZeroCurrentDataGrid.Rows[i].Cells[6].Value);
                    data.Add(GetPassed(((valbezaLED)HVZeroCurrentDataGrid.Rows[i].Cells[7].Value)));
                }
                // The Monitor data uses the same seven-value-cell and LED-in-cell-7 layout as HV
                // Zero Current.
                for (int i = 0; i < MonitorDataGrid.Rows.Count; i++) {
                    data.Add(MonitorDataGrid.Rows[i].Cells[1].Value);
                    data.Add(MonitorDataGrid.Rows[i].Cells[3].Value);
                    data.Add(MonitorDataGrid.Rows[i].Cells[4].Value);
                    data.Add(MonitorDataGrid.Rows[i].Cells[5].Value);
                    data.Add(MonitorDataGrid.Rows[i].Cells[6].Value);
                    data.Add(GetPassed(((valbezaLED)MonitorDataGrid.Rows[i].Cells[7].Value)));
                }
                // Same backward range as the header loop, so the last grid row is left out here as
                // well.
                for (int i = TemperatureDataGrid.Rows.Count-2; i >= 0; i--) {
                    data.Add(TemperatureDataGrid.Rows[i].Cells[1].Value);
                    data.Add(TemperatureDataGrid.Rows[i].Cells[3].Value);
                    data.Add(TemperatureDataGrid.Rows[i].Cells[4].Value);
                    data.Add(TemperatureDataGrid.Rows[i].Cells[5].Value);
                    data.Add(TemperatureDataGrid.Rows[i].Cells[6].Value);
                    data.Add(GetPassed(((valbezaLED)TemperatureDataGrid.Rows[i].Cells[7].Value)));
                }
                #endregion

                // Read inside Invoke because the checkbox belongs to the UI thread. The file is
                // written after the Invoke returns.
                addHeaders = HeadersCheck.Checked;
            }));

            // Opening, writing and closing the file are all inside the try. Any failure among them
            // shows one error and makes File return false.
            try {
                // Opens in append mode, so each filing adds one line. Headers are written again
                // whenever the box is checked, even if the file already has them.
                StreamWriter csvFile = new StreamWriter(FileInput.Text, true);
                // The header line is joined with commas, with none after the last field, and ends
                // in CRLF like the data line.
                if (addHeaders) {
                    for (int i = 0; i < headers.Count; i++) {
                        csvFile.Write(headers[i].ToString());
                        if (i != (headers.Count - 1)) {
                            csvFile.Write(",");
                        }
                    }
                    csvFile.Write("\r\n");
                }

                // The data line is written the same way: commas only between fields and one CRLF
                // at the end.
                for (int i = 0; i < data.Count; i++) {
                    csvFile.Write(data[i].ToString());
                    if (i != (data.Count - 1)) {
                        csvFile.Write(",");
                    }
                }
                csvFile.Write("\r\n");
                csvFile.Close();
                // The success message appears only after Close has returned without an exception.
                MessageBox.Show("Data filed successfully!", "Success");
            }
            catch (Exception) {
               valbezaForm.processException(new BririMexException("Error writing data!"), false);
               return false;
            }
            // True means the setup was valid, the path was non-empty and the line was written.
            return true;
        }
    }
}
