using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// Base of the user controls that show or send the values of a channel.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class valbezaControlElement : UserControl
    {
        /// <summary>
        /// Set by linkChannelEvents when a command channel is linked.
        /// </summary>
        protected bool canSendToChannel = false;

        public abstract void valbezaInitializeControl();
        public abstract bool Readback { get; }
        public abstract Channel channel { get; }
        public abstract void updateField(DataType data);
        public abstract void linkChannelEvents();
    }
}
