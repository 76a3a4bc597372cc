/*
 * Wraps a DetectingLoops dialog for one system. The constructor loads its saved settings and, with
 * autodetect on, starts a detection pass each time the dialog is shown; DetectAllAddAll refreshes
 * the list and shows it modally, and Close saves the settings.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    [ComVisible(false)]
    public class Discover
    {
        private DetectingLoops detect;
        private VALBEZASystem system = null;
        public bool AutoDetect
        {
            get
            {
                return detect.AutoDetect;
            }
            set
            {
                detect.AutoDetect = value;
            }
        }

        public Discover(VALBEZASystem system)
        {
            this.system = system;
            detect = new DetectingLoops(system, this);
            
            detect.LoadXML();
            // With autodetect on, the dialog searches the checked ports as soon as it is shown.
            detect.Shown += (sender, e) => { if (AutoDetect) detect.BeginInvoke(new MethodInvoker(DetectInternal)); };
        }
        /// <summary>
        /// Runs on the dialog's thread and waits until it is done.
        /// </summary>
        public void SetMdiParent(Form form)
        {
            detect.Invoke(new MethodInvoker(()=> { detect.SetMdiParent(form); }));
        }
        /// <summary>
        /// The list is filled on the calling thread; the modal dialog is then shown through Invoke
        /// when the caller is not on the dialog's thread.
        /// </summary>
        public void DetectAllAddAll()
        {
            detect.PopulateList();

            MethodInvoker setThings = new MethodInvoker(() =>
            {
                detect.ShowDialog();
            });
            if (detect.InvokeRequired)
                detect.Invoke(setThings);
            else
                setThings.Invoke();
        }

        /// <summary>
        /// Loops are configured only when DetectAllLoops returns true.
        /// </summary>
        private void DetectInternal()
        {
            if (detect.DetectAllLoops())
                detect.ConfigureSystemLoops(); 
            // Closing the dialog only hides it, so it can be shown again.
            detect.Invoke(new MethodInvoker(() => { detect.Close(); }));
        }
        /// <summary>
        /// Saves settings only; the dialog itself is not closed here.
        /// </summary>
        public void Close()
        {
            detect.SaveXML();
        }
    }
}
