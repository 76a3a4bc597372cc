using System;
using System.IO;
using System.Windows.Forms;
using PrivoVan;

namespace HardwareDiagnostic
{
    static class Program
    {
        /// <summary>
        /// Starts the hardware diagnostic: the board windows exist only in diagnostic mode, the
        /// word FACTORY turns on factory mode and TC the TC profile page of the A500 window.
        /// version.xml, discover.xml and tc_profile.ini are read beside the program.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Directory.SetCurrentDirectory(Application.StartupPath);
            VALBEZABoard.DiagnosticMode = true;
            PSILib.DiagnosticVersion = "1.0";
            PSILib.FactoryMode = Array.IndexOf(args, "FACTORY") >= 0;
            PSILib.TCMode = Array.IndexOf(args, "TC") >= 0;
            new VersionCompatibility();
            Application.EnableVisualStyles();
            Application.Run(new VALBEZASystem());
        }
    }
}
