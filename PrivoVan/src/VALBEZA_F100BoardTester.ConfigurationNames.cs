// Kept out of the build: VALBEZA_F100BoardTester's configuration handler and its hook line (from
// HookF100Events), moved here unchanged from VALBEZA_F100BoardTester.cs. It names the board's
// configurations after PSI_CONFIGURE.Name, EngineerConfigurationName and ServiceConfigurationName,
// which exist nowhere in the sources (the configuration reply's later bytes are not decoded).
namespace PrivoVan
{
    using System.Text;
    using System.Windows.Forms;

    public partial class VALBEZA_F100BoardTester
    {
        private void HookF100Events()
        {
            F100.ConfigurationSystemIn += new PSIElement.ConfigurationSystemDelegate(F100_ConfigurationSystemIn);
        }

        private void F100_ConfigurationSystemIn(VALBEZABoard.PSI_CONFIGURE configuration)
        {
            Invoke((MethodInvoker)delegate
            {
                // Invoke blocks until the UI thread has written both names, so the configuration
                // is filled in by the time this handler returns to the caller.
                configuration.EngineerConfigurationName = new StringBuilder(configuration.Name.ToString() + "_E");
                configuration.ServiceConfigurationName = new StringBuilder(configuration.Name.ToString() + "_S");
            });
        }
    }
}
