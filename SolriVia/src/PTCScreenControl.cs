using System;
using System.ComponentModel;
using System.Windows.Forms;

using Interpreter;

namespace SolriVia
{ 
    /// <summary>
    /// Summary description for PTCScreenControl.
    /// </summary>
    [ToolboxItem(false)]
    public class PTCScreenControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        protected string _Channel_Command = String.Empty;
        protected string _Channel_Readback = String.Empty;
        protected long _UpdateRate = 1;

        /// <summary>
        /// Invalid means neither channel name is set; DataDirection below yields each of the four
        /// values from the two channel names.
        /// </summary>
        public enum Direction { Readback, Command, Bidirectional, Invalid };
        protected PTCScreenControl.Direction _DataDirection;

        protected long LastUpdate = 0;
        protected long LastReadbackUpdate = 0;
        protected long LastCommandUpdate = 0;

        protected bool SettingValues = false;
        protected bool CommandOutstanding = false;

        public PTCScreenControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose, not from the finalizer path;
            // base.Dispose runs last in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            //
            // PTCScreenControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion 

        // Virtual functions to be overridden by derived class if needed
        
        // Called by data dispatcher to get command value from display widget
        public virtual PTCData GetData()
        {
            // Null here means this widget supplies no command value.
            return null;
        } // PTCData GetData

        // Called by data dispatcher to get data type of display widget
        public virtual PTCData.DataType GetDataType()
        {
            return PTCData.DataType.Invalid;
        } // PTCData::DataType GetDataType()

        // Called by data dispatcher to update command value of display widget
        public virtual void UpdateCommand( PTCData data )
        {
            // By default command and readback updates redraw the same way; override either one to
            // treat them differently.
            this.UpdateScreen( data );
        } // void UpdateCommand(PTCData data)


        // Called by data dispatcher to update readback value of display widget
        public virtual void UpdateReadback( PTCData data )
        {
            this.UpdateScreen( data );
        } // void UpdateReadback(PTCData data)


        protected virtual void UpdateScreen( PTCData data )
        {
        } // virtual void UpdateScreen()

        public virtual void ShowErrorMessage( short errorCode )
        {
            // Invoke always marshals to the UI thread and blocks the caller until the box is
            // closed, so the control's handle must already exist.
            this.Invoke( (MethodInvoker)delegate() { MessageBox.Show( this, "Error: " + errorCode.ToString(), "Error" ); } );
        } // ShowErrorMessage( short errorCode )

        public virtual void CommandReply( bool success )
        {
        } // void CommandReply( bool success )

        public virtual void SetMode( bool readback )
        {
        } // void SetMode( bool readback )

        public virtual void SetChannel( Channel channel )
        {
        } // void SetChannel( Channel channel )

        // Channel Access control information
        [Category("PTC Properties")]
        public long UpdateRate
        {
            get
            {
                return this._UpdateRate;
            }
            set
            {
                // Any value is stored unchanged; the default is 1.
                this._UpdateRate = value;
            }
        } // long UpdateRate

        [Category("PTC Properties")]
        public string Channel_Readback
        {
            get
            {
                return this._Channel_Readback;
            }
            set
            {
                // Null is stored as given; DataDirection treats it like an empty name.
                this._Channel_Readback = value;
            }
        } // string Channel_Readback

        [Category("PTC Properties")]
        public string Channel_Command
        {
            get
            {
                return this._Channel_Command;
            }
            set
            {
                this._Channel_Command = value;
            }
        } // string Channel_Command

        [Browsable( false )]
        public virtual PTCScreenControl.Direction DataDirection
        {
            get
            {
                // A null channel name counts the same as an empty one. Command "A" with an empty
                // readback gives Command, and both names set gives Bidirectional. The result is
                // recomputed and stored on every read, so it follows the channel setters at once.
                if( ( ( this._Channel_Command == null ) || ( this._Channel_Command == String.Empty ) ) &&
                    ( ( this._Channel_Readback == null ) || ( this._Channel_Readback == String.Empty ) ) )
                    this._DataDirection = PTCScreenControl.Direction.Invalid;
                else if( ( this._Channel_Command != null ) && ( this._Channel_Command != String.Empty ) &&
                    ( ( this._Channel_Readback == null ) || ( this._Channel_Readback == String.Empty ) ) )
                    this._DataDirection = PTCScreenControl.Direction.Command;
                else if( ( ( this._Channel_Command == null ) || ( this._Channel_Command == String.Empty ) ) &&
                    ( ( this._Channel_Readback != null ) && ( this._Channel_Readback != String.Empty ) ) )
                    this._DataDirection = PTCScreenControl.Direction.Readback;
                else
                    this._DataDirection = PTCScreenControl.Direction.Bidirectional;

                return this._DataDirection;
            } // get
        } // DataDirection

        public static void DisplayException( Exception e )
        {
            MessageBox.Show( e.Message, "PTC Exception" );
        } // DisplayException( Exception e )
        
        public static void DisplayException( String message )
        {
            MessageBox.Show( message, "PTC Exception" );
        } // DisplayException( String message )

        public static void DisplayException(PTCScreenControl control, String message, String caption)
        {
            MethodInvoker invoke = delegate()
            {
                MessageBox.Show(control, message, caption);
            };

            // On the UI thread the box is shown directly; from any other thread Invoke waits until
            // it is dismissed. control must not be null.
            if (control.InvokeRequired)
                control.Invoke(invoke);
            else
                invoke();
        }

        public static void DisplayException(String message, String caption)
        {
            MessageBox.Show(message, caption);
        } // DisplayException( String message, String caption )

        public static bool IsTabControl( Control control )
        {
            return( control is System.Windows.Forms.TabControl );
        } // bool IsTabControl( Control control )

        public static bool IsPanel( Control control )
        {
            // Also true for Panel subclasses such as TabPage and FlowLayoutPanel. Like the other
            // type tests, this is false for null.
            return( control is System.Windows.Forms.Panel );
        } // bool IsPanel( Control control )

        public static bool IsPTCScreenControl( Control control )
        {
            // Must be equal or derived from the base class
            return( control is PTCScreenControl );
        } // bool IsPTCScreenControl( Control control )

        public static bool IsUserControl( Control control )
        {
            // Must be equal or derived from the base class
            return( control is System.Windows.Forms.UserControl );
        } // bool IsUserControl( Control control )
    } // public class PTCScreenControl : System.Windows.Forms.UserControl
} // namespace SolriVia
