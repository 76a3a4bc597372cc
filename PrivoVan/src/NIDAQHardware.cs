using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NationalInstruments.UI;

namespace PrivoVan
{
    /* 
     * Primary Hardware class. All Hardware Controls are instances of
     * Hardware, 
     * and any Hardware Control that doesn't override Hardware with some
     * weird functionality (e.g. ExperimentManager, camera manager)
     * should override ControlHardware (which itself extends Hardware).
     */
    [DesignTimeVisible(false), ToolboxItem(false), ComVisible(false)]
    public abstract class Hardware : IComponent
    {

        public abstract bool setValue(int wire, DataType data);
        public abstract void InitializeHardware();
        public abstract void shutdownHardware();
        public abstract void startAcquisition();
        public abstract void stopAcquisition();

        protected Channel[] wires;
        protected string _uniqueID;
        [Category("Hardware Parameters")]
        public string uniqueID
        {
            get { return _uniqueID; }
            set { _uniqueID = value; }
        }

        // These are required for IComponent interface
        // used for Disposal; maintain information on whether this object is
        // top-level component (with a site) or being listed in another control.
        protected ISite _curISBNSite = null;
        private EventHandler md; // EventHandler for Dispose action

        // Constructor, initializes the array of Channels to the numWires length
        public Hardware(int numWires)
        {
            // Slots start null; assignChannels or a subclass must fill them before setValue uses a
            // wire index, which must lie from 0 to numWires minus 1. A negative numWires throws
            // here.
            wires = new Channel[numWires];
        }

        public virtual void assignChannels() { }

        // Required implementations of the designer interface methods.
        public event EventHandler Disposed
        {
            // Synchronized locks the instance, so adding and removing handlers from different
            // threads cannot lose a subscription in the shared delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                md += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                md -= value;
            }
        }
        public virtual void Dispose()
        {
            // Dispose only raises Disposed; it releases no hardware and does not call
            // shutdownHardware, so subclasses that hold devices must override it. Handlers run on
            // every call, so a second Dispose notifies listeners again.
            if (md != null) md(this, EventArgs.Empty);
        }
        [Browsable(false)]
        public virtual ISite Site
        {
            // A null Site means the component is not hosted by a designer container.
            get { return _curISBNSite; }
            set { _curISBNSite = value; }
        }
    }

    /* 
    * All Hardware Controls that don't have weird functionality
    * should make use of this class.
    */
    [ToolboxItem(false), ComVisible(false)]
    public abstract class ControlHardware : Hardware
    {
        public ControlHardware(int numWires)
            : base(numWires)
        { }
    }

}
