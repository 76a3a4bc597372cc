using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace PrivoVan
{
	/// <summary> Main control script
	///	</summary>
	[ToolboxItem(false),
	DesignTimeVisible(false),
	ComVisible(false)] 
    public class Channel : System.ComponentModel.IComponent, IDisposable
    {
        protected ControlHardware _controlHardware;
        protected int _wire;
        protected String _uniqueID;
        private controlUpdate updateControlsHandler;    // AsynchronousDataSource event

		/// <summary>
		/// Event handler for the AsynchronousDataSource to allow it to update all the
		/// controls.
		/// </summary>
        public event controlUpdate updateControls
        {
            add
            {
                updateControlsHandler += new controlUpdate(value);
            }
            remove
            {
                updateControlsHandler -= new controlUpdate(value);
            }
        }

		/// <summary>
		/// Disposed event handler
		/// </summary>
        private EventHandler disposedHandler;
		/// <summary>
		/// Event handler for the on object dispose.
		/// </summary>
        public event EventHandler Disposed
        {
            add
            {
                disposedHandler += new EventHandler(value);
            }
            remove
            {
                disposedHandler -= new EventHandler(value);
            }
        }

		/// <summary>
		/// Property holding the internal reference to the hardware interface layer.
		/// </summary>
		[Browsable(false)]
        public ControlHardware controlHardware
        {
            get
            {
                return _controlHardware;
            }
            set
            {
                _controlHardware = value;
            }
        }

		/// <summary>
		/// Property that returns true is the hardware interface has a connection to a physical device.
		/// Set by the hardware interface layer.
		/// </summary>
		[Browsable(false)]
        public bool connectedToControl
        {
            get
            {
                return _connectedToControl;
            }
            set
            {
                _connectedToControl = value;
            }
        }

		/// <summary>
		/// Property holding the index of the channels.  This is set by the hardware interface
		/// layer.  The user should never have to set this value, as it is used as an internal
		/// translation parameter.
		/// </summary>
		[Browsable(false)]
        public int wire
        {
            get
            {
                return _wire;
            }
            set
            {
                _wire = value;
            }
        }

        /// <summary>
        /// User defined channel name.
        /// </summary>
        [Category("Channel Parameters")]
        public String uniqueID
        {
            get
            {
                return _uniqueID;
            }
            set
            {
                _uniqueID = value;
            }
        }

        /// <summary>
        /// Stays false until the hardware interface layer sets it.
        /// </summary>
        protected bool _connectedToControl = false;

		/// <summary>
		/// Constructor for a Channel Object
		/// </summary>
        public Channel()
        {
        }

		/// <summary>
		/// User definable event handler.  For example, subroutine will be called when master
		/// time updates and receives a new channel update.  The subroutine needs to be
		/// placed inside the .cs file.
		/// </summary>
		/// <param name="data">Value to update control</param>
        public virtual void updateChannel(DataType data)
        {
            if (updateControlsHandler != null)
            {
                if (updateControlsHandler.GetInvocationList().Length > 0)
                {
                    // Handlers run on the caller's thread in subscription order. An exception in
                    // one stops the rest and reaches the caller.
                    updateControlsHandler(data);
                }
            }
        }

		/// <summary>
		/// Sets the value to the channel.
		/// </summary>
		/// <param name="data">DataType, set by way of implicit cast</param>
        public virtual void setValue(DataType data)
        {
            // Failures are shown in a message box on the calling thread and swallowed, so the
            // caller never sees an exception.
            try
            {
                if (_controlHardware != null)
                {
                    // The wire is the index the hardware layer uses to find this channel.
                    _controlHardware.setValue(_wire, data);
                }
                else throw new BririMexException("Cannot send: " + uniqueID + " is not linked to any control hardware");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

		/// <summary>
		/// Forces the Dispose event to fire.
		/// </summary>
        public virtual void Dispose()
        {
            if (disposedHandler != null)
            {
                // Each call raises Disposed again; no hardware link or handler is released here.
                disposedHandler(this, EventArgs.Empty);
            }
        }

        private ISite _curISBNSite;

		/// <summary>
		/// The design time state.  If the channel indicates nothing, then it is indicating
		/// nothing or open loop operation. 
		/// </summary>
        [Browsable(false)]
        public virtual ISite Site
        {
            get
            {
                // The designer stores its site here; IComponent requires the property.
                return _curISBNSite;
            }
            set
            {
                _curISBNSite = value;
            }
        }

    }
    #region Command Channels

	/// <summary> Generic Command Source
	///	</summary>
    [ComVisible(false)]
    public class CommandChannel : Channel
    {
		/// <summary>
		/// Constructor for a Command Source.  This control only provides an output.
		/// </summary>
        public CommandChannel()
        {
        }
    }

	/// <summary> Serial Command Source
	///	</summary>
    [ComVisible(false)]
    public class SerialCommandChannel : CommandChannel
    {
		/// <summary>
		/// Constructor for a Command Source.  This control only provides an output.
		/// </summary>
        public SerialCommandChannel()
        {
        }
    }
    #endregion
    #region Readback Channels
	/// <summary> Generic Readback Channel
	///	</summary>
    [ComVisible(false)]
    public class ReadbackChannel : Channel
    {
		/// <summary>
		/// Constructor for a Readback Channel.  This control only provides an input.
		/// </summary>
        public ReadbackChannel()
        {
        }
    }

	/// <summary> Serial Readback Channel
	/// </summary>
    [ComVisible(false)]
    public class SerialReadbackChannel : ReadbackChannel
    {
		/// <summary>
		/// Constructor for a Readback Channel.  This control only provides an input.
		/// </summary>
        public SerialReadbackChannel()
        {
        }
    }

    #endregion

	/// <summary> CollectionEditor
	///	</summary>
    [ComVisible(false)]
    public class ChannelCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
		/// <summary>
		/// Constructor for a channel.  This is used by Visual Studio to create a new channel of the correct type. 
		/// </summary>
		/// <param name="type">Type to instantiate</param>
        public ChannelCollectionEditor(Type type)
            : base(type)
        {
            // These are the types the designer offers when a new item is added to the collection.
            types = new Type[] { typeof(Channel), typeof(CommandChannel), typeof(SerialCommandChannel), typeof(ReadbackChannel), typeof(SerialReadbackChannel) };
        }

		/// <summary>
		/// Types that can be instantiated by the editor.
		/// </summary>
		/// <returns></returns>
        protected override Type[] CreateNewItemTypes()
        {
            return types;
        }

        private System.ComponentModel.Design.CollectionEditor.CollectionForm collectionForm;
        private Type[] types;

		/// <summary>
		/// EditValue Function. 
		/// </summary>
		/// <param name="context"></param>
		/// <param name="provider"></param>
		/// <param name="value"></param>
		/// <returns>object if no form, otherwise the nested channel.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // When this editor's form is already open, a nested edit gets a separate editor, so
            // the open form is not reused.
            if (collectionForm != null && collectionForm.Visible)
            {
                ChannelCollectionEditor nestedChannelEditor = new ChannelCollectionEditor(CollectionType);
                return nestedChannelEditor.EditValue(context, provider, value);
            }
            else return base.EditValue(context, provider, value);
        }


		/// <summary>
		/// Create a new collection form
		/// </summary>
		/// <returns></returns>
        protected override System.ComponentModel.Design.CollectionEditor.CollectionForm CreateCollectionForm()
        {
            // Obtain default CollectionForm.
            collectionForm = base.CreateCollectionForm();

            return collectionForm;
        }


        /// <summary>
        /// The counter belongs to this editor instance; a nested editor starts its own from zero.
        /// </summary>
        int count = 0;

		/// <summary>
		/// Instantiate a notif using suggested parameter count
		/// </summary>
		/// <param name="ItemType"></param>
		/// <returns></returns>
        protected override object CreateInstance(Type ItemType)
        {
            int tempCount = count + 1;

            Channel c = (Channel)base.CreateInstance(ItemType);
            // Without a context instance the channel keeps a null uniqueID and wire 0, and the
            // counter does not advance.
            if (this.Context.Instance != null)
            {
                c.uniqueID = c.GetType().Name + tempCount;
                // The wire is the counter before increment, while the name suffix is one past it.
                // The first channel becomes "CommandChannel1" on wire 0, and the next, of any
                // type, "SerialReadbackChannel2" on wire 1.
                c.wire = count;
                count = count + 1;
            }

            return c;
        }

		/// <summary>
		/// Dispose a notif instance
		/// </summary>
		/// <param name="instance"></param>
        protected override void DestroyInstance(Object instance)
        {
            // Only removing the channel on the highest wire lowers the counter, so a wire that a
            // remaining channel holds is never given to a new one.
            if (((Channel)instance).wire == count - 1)
                count--;
            base.DestroyInstance(instance);
        }

    }
}
