using System.Windows.Forms;

namespace GatewayDiagnostic
{
    static class Program
    {
        // The command-line word FACTORY (read by the window) turns on factory mode.
        static void Main()
        {
            Application.Run(new GatewayDiagnosticGUI());
        }
    }
}
