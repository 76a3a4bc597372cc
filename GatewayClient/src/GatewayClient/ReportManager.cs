/*
 * Builds an HTML test report from a template whose test-row section sits between two comment
 * markers. InitializeReport must run first: it reads the report and template paths from sct.ini,
 * fills the header placeholders and cuts the row section out into testRowTemplate, leaving only
 * the end marker in reportString. Each AddToReport call swaps that marker for a filled-in row that
 * still ends with the marker, so rows follow one another in call order. CloseReport writes the
 * finished text under reportPath.
 */
namespace GatewayClient
{
    using PrivoVan;
    using System;
    using System.IO;
    using System.Windows.Forms;

    public class ReportManager
    {
        /// <summary>
        /// Markers around the row section in the template. The end marker also serves as the
        /// insertion point for the next row.
        /// </summary>
        private readonly string beginKey;
        private readonly string endKey;
        private string reportString;
        /// <summary>
        /// Template text from the begin marker through the end of the end marker, including both
        /// markers.
        /// </summary>
        private string testRowTemplate;
        private string templatePath;
        private string reportPath;
        private string tester;
        private string site;
        private string description;
        /// <summary>
        /// testCounter counts the added tests, and allTestPass stays true only while every added
        /// test has passed. InitializeReport resets both.
        /// </summary>
        private int testCounter;
        private bool allTestPass;

        /// <summary>
        /// Reads reportPath and templatePath from the report section of sct.ini next to the
        /// executable. On an exception the fields keep their previous values and false is returned.
        /// </summary>
        private bool LoadIni()
        {
            IniFile reportInfo;
            bool loadSucceeded;

            reportInfo = null;
            try
            {
                reportInfo = new IniFile(Path.GetDirectoryName(Application.ExecutablePath) + "\\sct.ini");
                this.reportPath = reportInfo.IniReadValue("report", "reportPath");
                this.templatePath = reportInfo.IniReadValue("report", "templatePath");
                loadSucceeded = true;
            }
            catch (Exception ex)
            {
                loadSucceeded = false;
            }
            return loadSucceeded;
        }

        public ReportManager()
        {
            this.beginKey = @"<!-- Test Entry Begin -->";
            this.endKey = @"<!-- Test Entry End -->";
        }

        private void ReleaseResources()
        {
        }

        public bool InitializeReport(string tester, string site, string description)
        {
            StreamReader reader = null;
            string beginString = null;
            string tempString;
            int begin;
            int end;
            bool returnValue;
            tempString = null;
            // The result is not checked. If templatePath is still null, the StreamReader below
            // throws and the method returns false.
            this.LoadIni();
            this.tester = tester;
            this.site = site;
            this.description = description;
            this.testCounter = 0;
            this.allTestPass = true;
            try
            {
                using (reader = new StreamReader(this.templatePath))
                {
                    this.reportString = reader.ReadToEnd();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            // _system_ and _destination_ both receive the site, and the date uses the current
            // culture's short format.
            reportString = reportString.Replace("_title_", site + " System Test Report");
            reportString = reportString.Replace("_date_", DateTime.Now.ToShortDateString());
            reportString = reportString.Replace("_system_", site);
            reportString = reportString.Replace("_destination_", site);
            reportString = reportString.Replace("_tester_", tester);
            reportString = reportString.Replace("_description_", description);
            beginString = this.beginKey;
            tempString = this.endKey;
            // The template must contain the begin marker before the end marker; otherwise
            // Substring gets a bad range and the exception reaches the caller.
            begin = this.reportString.IndexOf(beginString);
            end = this.reportString.IndexOf(tempString) + tempString.Length;
            this.testRowTemplate = this.reportString.Substring(begin, end - begin);
            // Removes the row section and leaves the end marker alone in its place, ready for
            // AddToReport.
            this.reportString = this.reportString.Replace(this.testRowTemplate, tempString);
            returnValue = true;
            return returnValue;
        }

        public bool CloseReport()
        {
            StreamWriter writer;
            bool returnValue;
            string filename;
            string value = null;
            filename = null;
            writer = null;
            // Day and month are not zero-padded. For example, site "Gantry 1" on day 5 of month 3
            // gives Gantry_1_5_3_ followed by the year and .html, and a second report for the same
            // site that day overwrites the first.
            value = DateTime.Now.Day.ToString() + "_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Year.ToString();
            // site is read before the try, so calling this before InitializeReport throws instead
            // of returning false.
            filename = site.Replace(" ", "_") + "_" + value + ".html";
            try
            {
                // reportPath is joined by plain concatenation, so it must end with a directory
                // separator.
                using (writer = new StreamWriter(this.reportPath + filename))
                {
                    writer.Write(this.reportString);
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                return false;
            }
            returnValue = true;
            return returnValue;
        }

        public bool AddToReport(ErrorResponseTestManager.ErrorTest errorTest)
        {
            string tempString;
            bool returnValue;
            tempString = null;
            try
            {
                testCounter++;
                // The non-short-circuit & on two bools simply ANDs them, so one failed test keeps
                // allTestPass false.
                allTestPass = allTestPass & (errorTest.passed);
                tempString = this.testRowTemplate;
                tempString = tempString.Replace("_test_name_", errorTest.name);
                tempString = tempString.Replace("_test_type_", errorTest.testType.ToString());
                tempString = tempString.Replace("_map_name_", Path.GetFileName(errorTest.mapPath));
                tempString = tempString.Replace("_field_modified_", errorTest.mapField);
                if (errorTest.passed)
                {
                    tempString = tempString.Replace("_results_", "Passed");
                }
                else
                {
                    tempString = tempString.Replace("_results_", "Failed");
                }
                // The filled row ends with the end marker, so one marker remains after the
                // replace, at the end of the new row, and the next call appends after it. Without
                // InitializeReport the templates are null, and the resulting exception makes this
                // return false.
                reportString = this.reportString.Replace(this.endKey, tempString);
            }
            catch (Exception ex)
            {
                return false;
            }
            returnValue = true;
            return returnValue;
        }

        /// <summary>
        /// ReleaseResources is empty, so this call has no effect.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                this.ReleaseResources();
            }
        }
    }
}
