/*
 * Declares, for the board tester class, an enumeration of test outcome kinds, static numeric
 * tolerance values, and static paths under the application's startup folder for data and report
 * output.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using NationalInstruments;
using NationalInstruments.NI4882;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Analysis.SignalGeneration;
using NationalInstruments.Analysis.Conversion;
using NationalInstruments.Analysis.Dsp;
using NationalInstruments.Analysis.Dsp.Filters;
using NationalInstruments.Analysis.Statistics;

namespace PrivoVan
{
    public partial class VALBEZA_I3200BoardTester : VALBEZABoardTester
    {
        // Enumeration to store error types
        public enum TestErrors { None, CommsError, TestFail, KeithleyError, Cancelled, BadArgument };

        // Constants
        private static double HV_Internal_FullScaleTolerance = .01;
        private static double HV_Internal_CommandTolerance = .01;
        private static double HV_External_FullScaleTolerance = .01;
        private static double HV_External_CommandTolerance = .01;
        /// <summary>
        /// Unlike the other paired limits, this pair is asymmetric about 1: the high limit sits 0.2
        /// above it, the low limit 0.15 below.
        /// </summary>
        private static double CalibrationCheck_HighTolerance = 1.2;
        private static double CalibrationCheck_LowTolerance = .85;
        private static double ZeroCurrentNoise_BigCap_Tolerance = 5e-12;
        private static double ZeroCurrentNoise_SmallCap_Tolerance = 5e-12;
        /// <summary>
        /// Zero-current average bounds are symmetric, from -1e-12 to 1e-12, for both BigCap and
        /// SmallCap.
        /// </summary>
        private static double ZeroCurrentAverage_BigCap_HighTolerance = 1e-12;
        private static double ZeroCurrentAverage_BigCap_LowTolerance = -1e-12;
        private static double ZeroCurrentAverage_SmallCap_HighTolerance = 1e-12;
        private static double ZeroCurrentAverage_SmallCap_LowTolerance = -1e-12;
        private static double ExternalCalibration_BigCap_Tolerance = 5e-12;
        private static double ExternalCalibration_SmallCap_Tolerance = 5e-12;


        // Variables to store filenames for saving data
        private static string dataFilePath = Application.StartupPath + @"\M10Data.csv";
        /// <summary>
        /// The trailing backslash means a file name appended to this string falls inside the
        /// Reports folder.
        /// </summary>
        private static string reportFileFolder = Application.StartupPath + @"\Reports\";
        private static bool includeDataHeaders = false;
    }
}
