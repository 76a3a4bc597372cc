using System.Windows.Forms;
using GrayIris.Utilities;
using NationalInstruments;
using NationalInstruments.Common;
using NationalInstruments.UI;

namespace PrivoVan
{
    /// <summary>
    /// This class is the base for all PSI "Element" type objects in the PSI framework.
    /// An element in PSI is any object in the flow that has control.
    /// </summary>
    public abstract class PSIElement : ControlHardware
    {
        //for the UI
        protected string _Name;
  
        //the reference to the UI, needed for the DockableUserControl, etc.
        protected Form _UI;

        /// <summary>
        /// A delegate for start and stop events. Methods registered with these events
        /// are called when the event is raised.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void StartStopEvent();
        /// <summary>
        /// Start and Stop handlers take no arguments.
        /// </summary>
        public event StartStopEvent Start;
        public event StartStopEvent Stop;
         
        /// <summary>
        /// These callback types, like StartStopEvent, are kept out of COM type exports.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void CommandReceived(VALBEZABoard.ErrorCodes errorCode);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void DataIn(VALBEZABoard.ErrorCodes errorCode, float data);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void MessageIn(VALBEZABoard.ErrorCodes errorCode, byte[] message);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void MessageReturn(VALBEZALoopInMessage message);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void ConfigurationSystemDelegate(VALBEZABoard.PSI_CONFIGURE configuration);
        
         
        //some properties - all are self explanitory
        public Form UI
        {
            get { return _UI; }
            // No check is made here; assigning null makes GetFocus and ShowUI do nothing.
            set { _UI = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name= value; }
        }

        //////////////////////////public methods//////////////////////////////////////
 
        public PSIElement(int channels)
            : base(channels)
        {
        }

        /// <summary>
        /// This puts up the UI in a position for user to interact with the hardware.
        /// </summary>
        public virtual void GetFocus()
        {
            // UI is optional, so with no window attached this method does nothing.
            if (UI != null)
            {
                // Restoring to Normal first brings back a minimized window before focusing it; a
                // maximized window is also reduced to normal size.
                UI.WindowState = FormWindowState.Normal;
                UI.Focus();
            }

        }

        /// <summary>
        /// This shows or hides the UI of the hardware
        /// </summary>
        /// <param name="show">A bool indicating whether to show or hide the UI.</param>
        public virtual void ShowUI(bool show)
        {
            // With no window attached, showing or hiding does nothing and raises no error.
            if (UI != null)
            {
                // Hide only makes the form invisible without closing it, so a later ShowUI(true)
                // can show the same form again.
                if (show)
                    UI.Show();
                else
                    UI.Hide();
            }
        }

        /// <summary>
        /// Tests if the hardware is active or not. This is used by PSI as a "double-check"
        /// to see that the hardware is up and running properly.
        /// </summary>
        /// <remarks><para>
        /// This method needs to be overridden by the specific instance
        /// of the element, as each element must be capable of determining
        /// "active or not".
        /// </para></remarks>
        public abstract bool IsActive();
    }
}
