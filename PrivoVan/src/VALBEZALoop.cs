/*
 * Base for a serial communication loop that owns a set of boards, keeps outgoing messages in four
 * priority queues, and runs an abstract messaging loop on its own thread. A loop is built either
 * in the designer or by CreateLoopFromXML, which picks the 8- or 9-bit subclass, wires the receive
 * and transmit channels into its IOStream and adds each board through AddNewBoard.
 * InitializeHardware then indexes the boards by address in Boards, which Connect relies on.
 * startAcquisition launches MessagingLoop on the Monitor thread, and stopAcquisition clears the
 * flag it runs on. Callers add messages with ExplicitMessageEnqueue while the messaging thread
 * takes them with ExplicitMessageDequeue or ExplicitMessagePeek, so the queues are shared across
 * threads.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Xml;
using System.Collections;
using System.Xml.Schema;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;

using GrayIris.Utilities;
using System.Collections.Generic;

namespace PrivoVan
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("125e4a00-ad5b-11db-abbd-0800200c9a66")]
	public abstract class VALBEZALoop : PSIElement, _VALBEZALoop
	{
        #region Delegates

        /// <summary>
        /// Signature of the BoardAdded event, which AddNewBoard raises with the board once it is in
        /// the collection.
        /// </summary>
        [ComVisible(false)]
        public delegate void BoardAddedHandler(VALBEZABoard board);
        
        #endregion

        #region Events

        private VALBEZALoop.BoardAddedHandler boardAddedHandler;
        /// <summary>
        /// Both accessors are marked Synchronized, so on this instance member they lock the loop
        /// object itself and concurrent subscribe or unsubscribe calls cannot lose a handler.
        /// </summary>
        public event VALBEZALoop.BoardAddedHandler BoardAdded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                boardAddedHandler = boardAddedHandler + value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                boardAddedHandler = boardAddedHandler - value;
            }
        }
        #endregion

        #region Properties

        #region Public
        /// <summary>
        /// Read by the constructor and by CreateLoopFromXML, so changing it affects only loops
        /// created or loaded afterwards, not existing ones.
        /// </summary>
        public static int MasterTimeout = 1500;

        /// <summary>
        /// SUCCESS and NO_ERROR share the value 0, so a result equal to one also compares equal to
        /// the other; DEVICE_BUSY is the only negative member.
        /// </summary>
        public enum ResponseMessageError : int
        {
            SUCCESS = 0,
            NO_ERROR = 0,
            TIMEOUT_ERROR = 1,
            ECHO_ERROR = 2,
            CHECKSUM_ERROR = 3,
            MESSAGE_FORMAT_ERROR = 4,
            LOOP_STOPPED_ERROR = 5,
            LOOP_BROKEN_ERROR = 6,
            TAG_ERROR = 7,
            LOOP_CONTROLLER_ERROR = 8,

            DEVICE_BUSY = -311
        }

        /// <summary>
        /// HighPriority narrows enqueue, dequeue and peek to the HIGH queue only; Normal serves
        /// every queue in index order.
        /// </summary>
        public enum OperatingMode
        {
            Normal, HighPriority
        }

        protected bool DetectingLoops = false;
        protected bool ConnectIn = false;

        protected VALBEZALoop.OperatingMode _operatingMode = VALBEZALoop.OperatingMode.Normal;

        public VALBEZALoop.OperatingMode operatingMode
        {
            get
            {
                return _operatingMode;
            }
            set
            {
                _operatingMode = value;
            }
        }


        [Category("Loop Parameters")]
        public int Sleep_ms
        {
            get
            {
                return _Sleep_ms;
            }
            set
            {
                _Sleep_ms = value;
            }
        }

        protected int _Sleep_ms = 1;

        [Browsable(false)]
        public AddNewBoard addNewBoardUI
        {
            get
            {
                return _addNewBoardUI;
            }
            set
            {
                _addNewBoardUI = value;
            }
        }
        protected AddNewBoard _addNewBoardUI;

        [Category("Communication")]
        public IOStream Comms
        {
            get
            {
                return _Comms;
            }
            set
            {
                _Comms = value;
            }
        }
        protected IOStream _Comms;

        [Browsable(false)]
        public bool Echo
        {
            get
            {
                return _Echo;
            }
            set
            {
                _Echo = value;
            }
        }
        protected bool _Echo = true;

        [Category("VALBEZABoards")]
        [Editor(typeof(VALBEZABoardCollectionEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public VALBEZABoardCollection VALBEZABoardCollection
        {
            get
            {
                return _VALBEZABoardCollection;
            }
        }
        /// <summary>
        /// Designer-edited board list; boards added through AddNewBoard never share an Address
        /// within it.
        /// </summary>
        protected VALBEZABoardCollection _VALBEZABoardCollection = new VALBEZABoardCollection();

        [Category("Connection Parameters")]
        public bool AutoConfigure
        {
            get
            {
                return _AutoConfigure;
            }
            set
            {
                _AutoConfigure = value;
            }
        }
        protected bool _AutoConfigure = false;
        
        [Category("Connection Parameters")]
        public bool AutoIOUpdate
        {
            get
            {
                return _AutoIOUpdate;
            }
            set
            {
                _AutoIOUpdate = value;
            }
        }
        protected bool _AutoIOUpdate = true;

        [Category("Connection Parameters")]
        public bool VerifyEcho
        {
            get
            {
                return _VerifyEcho;
            }
            set
            {
                _VerifyEcho = value;
            }
        }
        protected bool _VerifyEcho = true;
        
        /// <summary>
        /// The 1000 here is overwritten by the constructor with MasterTimeout, so a new loop
        /// reports 1500 unless MasterTimeout has been changed.
        /// </summary>
        protected int _Timeout_ms = 1000;
        [Category("Connection Parameters")]
        public int Timeout_ms
        {
            get
            {
                return _Timeout_ms;
            }
            set
            {
                _Timeout_ms = value;
            }
        }
        
        [Category("Channels")]
        public SerialReadbackChannel ReceiveChannel
        {
            get
            {
                return inStream;
            }
            set
            {
                inStream = value;
            }
        }
        
        [Category("Channels")]
        public SerialCommandChannel TransmitChannel
        {
            get
            {
                return outStream;
            }
            set
            {
                outStream = value;
            }
        }
        #endregion

        #region Protected
        /// <summary>
        /// Backing fields of ReceiveChannel and TransmitChannel; CreateLoopFromXML assigns the same
        /// channel objects to Comms, so both sides share them.
        /// </summary>
        protected SerialReadbackChannel inStream;
        protected SerialCommandChannel outStream;

        /// <summary>
        /// Set to true before the Monitor thread starts and cleared by stopAcquisition; IsActive
        /// reports this flag rather than the thread state.
        /// </summary>
        protected bool monitorActive = false;
        protected Thread Monitor;

        // Callers' threads enqueue while the messaging thread dequeues, and Queue<T> is not safe for
        // that (a dequeue during a grow can drop a message), so each queue call locks the array.
        Queue<VALBEZALoopOutMessage>[] ExplicitMessages;
        /// <summary>
        /// Per-queue capacity, indexed like ExplicitMessages; an enqueue succeeds only while the
        /// queue's Count is below its entry.
        /// </summary>
        uint[] QueueLimits;
	
		/// <summary>
		/// Address-to-board lookup filled by InitializeHardware and emptied by shutdownHardware;
		/// Connect finds nothing here outside that window.
		/// </summary>
		protected Hashtable Boards = new Hashtable();

        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Creates the first AddNewBoard form, whose placement AddNewBoardUI later copies.
        /// </summary>
        public VALBEZALoop() : base(0)
		{
            addNewBoardUI = new AddNewBoard(this);

            // One queue per PSIMessagePriority value cast to byte, UTMOST first.
            ExplicitMessages = new Queue<VALBEZALoopOutMessage>[4];
            QueueLimits = new uint[4];

            for (int i=0; i < ExplicitMessages.Length; i++)		
            {
                ExplicitMessages[i] = new Queue<VALBEZALoopOutMessage>();
                // uint.MaxValue leaves each queue effectively unbounded until SetQueueSizeLimit
                // lowers it.
                QueueLimits[i] = uint.MaxValue;
            }
             
            _Timeout_ms = MasterTimeout;
        }
		#endregion

		#region Slow-down Workarounds
		/// <summary>
		/// Returns a new PSIContainer wrapping the first board whose Name matches exactly
		/// (case-sensitive), or null if none does.
		/// </summary>
		public PSIContainer GetBoard(string boardName)
		{
            for(int i=0; i < this.VALBEZABoardCollection.Count; i++)
            {
                VALBEZABoard board = this.VALBEZABoardCollection[i];
                if (board.Name == boardName)
                {
					return new PSIContainer(board);
                }
            }
			return null;
		}
		#endregion

        /// <summary>
        /// Only toggles AutoIOUpdate; starting and stopping the messaging thread is done by
        /// startAcquisition and stopAcquisition.
        /// </summary>
        public void StartLoop()
        {
            this.AutoIOUpdate = true;
        }

        public void StopLoop()
        {
            this.AutoIOUpdate = false;
        }

        public virtual byte[] GetDeviceIDs()
        {
            return null;
        }


        public virtual void TriggerMessage(PSIMessagePriority priority)
        {
        }

        public virtual void EchoState(bool echo, PSIMessagePriority priority)
        {
        }
        #region PSIElement

        /// <summary>
        /// Assumes UI is a VALBEZALoopUI, since the cast throws otherwise; the window title is
        /// refreshed from Name on every show or hide.
        /// </summary>
        public override void ShowUI(bool show)
        {
            if (this.UI != null)
            {
                VALBEZALoopUI ui = (VALBEZALoopUI)this.UI;
                ui.Text = this.Name;
                if (show)
                    ui.ShowUI();
                else
                    ui.HideUI();
            }
        }

        public override bool IsActive()
        {
            return monitorActive;
        }

		protected abstract void MessagingLoop();
        protected abstract ResponseMessageError ProcessInBuffer(byte[] echo, VALBEZALoopInMessage response);

        public abstract void LoadXML(XmlNode loopNode);
        public abstract string SaveXML();

        /// <summary>
        /// Chooses the inbound message format from the runtime subclass; any subclass other than
        /// the 8- or 9-bit loop gets null.
        /// </summary>
        public VALBEZALoopInMessage GetLoopInMessage()
        {
            if (this is VALBEZALoop8Bit)
                return new VALBEZALoopInMessage8Bit();
            else if (this is VALBEZALoop9Bit)
                return new VALBEZALoopInMessage9Bit();
            return null;
        }

        /// <summary>
        /// Command 0xF2 is the same code Connect sends, so its arrival sets ConnectIn; every other
        /// command is ignored here.
        /// </summary>
        protected virtual void ProcessLoopMessage(VALBEZALoopInMessage message)
        {
            switch (message.Command)
            {
                case 0xf2: // hex 'F2'; connect acknowledge
                    ConnectIn = true;
                    break;
                default:
                    break;

            }                
        }

        /// <summary>
        /// Same subclass dispatch as GetLoopInMessage, passing all arguments through unchanged;
        /// other subclasses get null.
        /// </summary>
        public VALBEZALoopOutMessage GetLoopOutMessage(VALBEZABoard source, PSIMessagePriority priority,
            VALBEZALoopOutMessage.MessageType type, byte command, byte[] data, string commandString)
        {
            if (this is VALBEZALoop8Bit)
                return new VALBEZALoopOutMessage8Bit(source, priority, type, command, data, commandString);
            else if (this is VALBEZALoop9Bit)
                return new VALBEZALoopOutMessage9Bit(source, priority, type, command, data, commandString);
            
            return null;
        }

        /// <summary>
        /// Reads child nodes by position, not by name: loop type, name, a loop number for 9-bit
        /// loops only, the IOStream, then a node whose children are the boards.
        /// </summary>
        public static VALBEZALoop CreateLoopFromXML(XmlNode loopNode)
        {
            XmlNode LoopTypeNode = loopNode.FirstChild;

            VALBEZALoop NewLoop;

            // An unknown type text returns null before anything else is read; for example "10"
            // yields no loop.
            switch(LoopTypeNode.FirstChild.Value)
            {
                case "8":
                    NewLoop = new VALBEZALoop8Bit();
                    break;
                case "9":
                    NewLoop = new VALBEZALoop9Bit();
                    break;
                default:
                    return null;
            }

            XmlNode NameNode = LoopTypeNode.NextSibling;
            NewLoop.Name = NameNode.FirstChild.Value;
            XmlNode IOStreamNode;
            
            if (NewLoop is VALBEZALoop9Bit)
            {
                XmlNode LoopNumberNode = NameNode.NextSibling;
                ((VALBEZALoop9Bit)NewLoop).LoopNumber = System.Convert.ToByte(LoopNumberNode.FirstChild.Value);
                IOStreamNode = LoopNumberNode.NextSibling;
            }
            else
            {
                IOStreamNode = NameNode.NextSibling;
            }
            NewLoop.Comms = IOStream.CreateIOStreamFromXML(IOStreamNode);
            // Overrides whatever timeout the constructor set, so a loaded loop always starts at
            // the current MasterTimeout.
            NewLoop.Timeout_ms = VALBEZALoop.MasterTimeout;

            // The fixed uniqueIDs mean every loaded loop names its two channels identically.
            SerialReadbackChannel readChannel = new SerialReadbackChannel();
            SerialCommandChannel commandChannel = new SerialCommandChannel();
            readChannel.uniqueID = "ReadChannel";
            commandChannel.uniqueID = "CommandChannel";
            NewLoop.inStream = readChannel;
            NewLoop.outStream = commandChannel;
            NewLoop.Comms.ReceiveChannel = readChannel;
            NewLoop.Comms.TransmitChannel = commandChannel;

            XmlNodeList VALBEZABoards = IOStreamNode.NextSibling.ChildNodes;

            for (int i=0; i < VALBEZABoards.Count; i++)
            {
                // The bool from AddNewBoard is ignored, so a board whose address repeats an
                // earlier one is silently left out.
                NewLoop.AddNewBoard(VALBEZABoard.CreateVALBEZABoardFromXML(VALBEZABoards[i]));
            }
            return NewLoop;
        }

        /// <summary>
        /// Replaces the form with a fresh one that inherits the old one's parent, position and
        /// topmost settings, then shows it.
        /// </summary>
        public void AddNewBoardUI()
        {
            AddNewBoard temp = new AddNewBoard(this);
            temp.TopMost = addNewBoardUI.TopMost;
            temp.TopLevel = addNewBoardUI.TopLevel;
            temp.Parent = addNewBoardUI.Parent;
			temp.StartPosition = addNewBoardUI.StartPosition;
			temp.Location = addNewBoardUI.Location;
            addNewBoardUI = temp;
			addNewBoardUI.Show();
        }

        /// <summary>
        /// Rejects a board whose Address already exists and returns false; on success Loop is set
        /// before the board is added and before BoardAdded fires, so handlers see a board already
        /// linked to this loop.
        /// </summary>
        public bool AddNewBoard(VALBEZABoard board)
        {
            for (int i=0; i < _VALBEZABoardCollection.Count; i++)
            {
                if (_VALBEZABoardCollection[i].Address == board.Address)
                {
                    return false;
                }
            }
            board.Loop = this;
            
            _VALBEZABoardCollection.Add(board);
            
            if (boardAddedHandler != null)
            {
                boardAddedHandler(board);
            }
            return true;
        }

        
        #endregion

        #region Utility Functions
        /// <summary>
        /// Copies the struct's raw memory into a byte array of exactly sizeof(ControllerMessage),
        /// so byte order and padding follow the in-memory layout.
        /// </summary>
        public static byte[] MessageToBytes(ControllerMessage s)
        {
            unsafe
            {
                byte[] bytes = new byte[sizeof(ControllerMessage)];
                fixed (byte* fixed_buffer = bytes) { *((ControllerMessage*)(fixed_buffer)) = s; }
                return bytes;
            }
        }

        public static ControllerMessage BytesToMessage(byte[] arr)
        {
            unsafe
            {
                // Shorter input throws; longer input is accepted and bytes past the struct size
                // are ignored, so it reverses MessageToBytes.
                if (arr.Length < sizeof(ControllerMessage))
                {
                    throw new ArgumentException();
                }
                ControllerMessage result;
                fixed (byte* p = arr)
                {
                    result = *(ControllerMessage*)p;
                }
                return result;
            }
        }

        /// <summary>
        /// Each element is unboxed as Byte, so any other element type throws; count above
        /// source.Count throws as well.
        /// </summary>
        public static Byte[] GetByteArrayFromArrayList(ArrayList source, int count,
            bool clear)
        {
            Byte[] result = new Byte[count];
            for (int i = 0; i < count; i++)
                result[i] = (Byte)source[i];

            // Removing the copied prefix lets a buffer be consumed in order: from [1,2,3,4] with
            // count 2 the result is {1,2} and source becomes [3,4].
            if (clear)
                source.RemoveRange(0, count);

            return result;
        }
        #endregion

        #region Message Queue

        public void SetQueueSizeLimit(PSIMessagePriority priority, uint limit)
        {
            // The priority indexes QueueLimits directly, so a value of 4 or more throws
            // IndexOutOfRangeException.
            QueueLimits[(byte)priority] = limit;
        }

        /// <summary>
        /// Each queue is cleared under its own lock, so a message enqueued between two clears can
        /// remain, and a failure on one queue does not stop the rest.
        /// </summary>
        public virtual void ExplicitMessageQueueClear()
        {
            try
            {
                for (int i = 0; i < ExplicitMessages.Length; i++)
                {
                    try
                    {
                        lock (ExplicitMessages) ExplicitMessages[i].Clear();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        public virtual bool ExplicitMessageEnqueue(VALBEZALoopOutMessage message)
        {
            // In HighPriority mode only HIGH messages are accepted; anything else returns false
            // without being queued.
            if (_operatingMode == OperatingMode.Normal
                || (_operatingMode == OperatingMode.HighPriority
                    && message.Priority == PSIMessagePriority.HIGH))
            {
                
                // The upper bound uses <= Length, so the index check alone does not keep the
                // priority inside the queues; the queue access after it is what rejects a
                // priority equal to Length.
                if (message.Priority >= 0 && (byte)message.Priority <= ExplicitMessages.Length &&
                    ExplicitMessages[(byte)message.Priority].Count < QueueLimits[(byte)message.Priority])
                {

                    try
                    {
                        lock (ExplicitMessages) ExplicitMessages[(byte)message.Priority].Enqueue(message);
                    }
                    catch (Exception)
                    {
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the highest-priority message if it exists and removes it from the
        /// queue.
        /// </summary>
        /// <returns>Next ExplicitMessage</returns>
        public VALBEZALoopOutMessage ExplicitMessageDequeue()
        {
            // Normal mode scans from index 0 upward and takes from the first non-empty queue, so
            // lower indexes are always drained first.
            if (_operatingMode == VALBEZALoop.OperatingMode.Normal)
            {
                for (int i = 0; i < ExplicitMessages.Length; i++)
                {
                    if (ExplicitMessages[i].Count > 0)
                    {
                        lock (ExplicitMessages) return ExplicitMessages[i].Dequeue();
                    }
                }
            }
            else
            {
                // HighPriority mode looks only at the HIGH queue, leaving messages of other
                // priorities in place.
                if (ExplicitMessages[(byte)PSIMessagePriority.HIGH].Count > 0)
                {
                    lock (ExplicitMessages) return ExplicitMessages[(byte)PSIMessagePriority.HIGH].Dequeue();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the highest-priority message if it exists, but does not remove it from the
        /// queue.
        /// </summary>
        /// <returns>Next ExplicitMessage</returns>
        public VALBEZALoopOutMessage ExplicitMessagePeek()
        {
            if (_operatingMode == VALBEZALoop.OperatingMode.Normal)
            {
                for (int i = 0; i < ExplicitMessages.Length; i++)
                {
                    if (ExplicitMessages[i].Count > 0)
                    {
                        VALBEZALoopOutMessage message;
                        lock (ExplicitMessages) message = ExplicitMessages[i].Peek();

                        // A null entry is removed and null is returned, so the next peek moves on
                        // to the entry after it.
                        if (message == null)
                        {
                            //Fail-safe added to dequeue empty stream messages
                            lock (ExplicitMessages) ExplicitMessages[i].Dequeue();
                        }

                        return message;
                    }
                }
            }
            else
            {
                if (ExplicitMessages[(byte)PSIMessagePriority.HIGH].Count > 0)
                {
                    lock (ExplicitMessages) return ExplicitMessages[(byte)PSIMessagePriority.HIGH].Peek();
                }
            }
            return null;
        }

        /// <summary>
        /// Counts one priority's queue; the same index rule as SetQueueSizeLimit applies.
        /// </summary>
        public int ExplicitMessageCount(PSIMessagePriority priority)
        {
            return ExplicitMessages[(byte)priority].Count;
        }
        #endregion

        #region Send Functions

        /// <summary>
        /// Serializes and writes in one step, returning the exact bytes sent so the caller can keep
        /// them.
        /// </summary>
        protected byte[] SendExplicitMessage(VALBEZALoopOutMessage message)
        {
            byte[] b = message.GetByteArray();

            Comms.Write(b);

            return b;
        }

        /// <summary>
        /// Only builds the board's IO request; nothing is written to Comms here.
        /// </summary>
        public virtual VALBEZALoopOutMessage SendIO(VALBEZABoard board)
        {
            VALBEZALoopOutMessage Message = board.GetIORequest();

            return Message;
        }

        /// <summary>
        /// Looks up the board in Boards, so this returns null before InitializeHardware or after
        /// shutdownHardware as well as for unknown addresses.
        /// </summary>
        public virtual VALBEZALoopOutMessage Connect(byte address, PSIMessagePriority priority)
        {
            VALBEZABoard board = (VALBEZABoard)Boards[address];
            if (board == null)
                return null;

            // Command 0xF2 with two zero data bytes; ProcessLoopMessage treats the same code as
            // the connect acknowledge.
            VALBEZALoopOutMessage message = GetLoopOutMessage(board, priority,
                VALBEZALoopOutMessage.MessageType.CONTROLLER, 0xf2,
                new byte[2], VALBEZABoard.StandardBLMessageCodes.CONNECT.ToString());
            // Built and marked as a background message but not enqueued here; the caller decides
            // what to do with it.
            message.BackgroundMessage = true;
            return message;
        }

        #endregion

        #region PSIHardwareInterface Members

        public override void startAcquisition()
        {
            Monitor = new Thread(new ThreadStart(MessagingLoop));
            // The flag is set before Start so MessagingLoop sees it as true from its first check;
            // boards start after the thread does.
            monitorActive = true;
            Monitor.Start();
            for (int i = 0; i < _VALBEZABoardCollection.Count; i++)
            {
                _VALBEZABoardCollection[i].startAcquisition();
            }
        }

        public override void stopAcquisition()
        {
            monitorActive = false;
            // The flag is cleared and boards are stopped after a fixed 100 ms pause; the thread
            // itself is not joined.
            Thread.Sleep(100);
            for (int i = 0; i < this.VALBEZABoardCollection.Count; i++)
            {
                this.VALBEZABoardCollection[i].stopAcquisition();
            }
        }

        public override void InitializeHardware()
        {
            for (int i = 0; i < _VALBEZABoardCollection.Count; i++)
            {
                try 
	            {	        
                    // Hashtable.Add throws ArgumentException on a repeated key, which is caught,
                    // so for duplicate addresses the first board stays in Boards while every board
                    // is still initialized.
                    Boards.Add(_VALBEZABoardCollection[i].Address, _VALBEZABoardCollection[i]);
	            }
	            catch (ArgumentException)
	            {
	            }
                _VALBEZABoardCollection[i].Loop = this;
                _VALBEZABoardCollection[i].InitializeHardware();
            }
        }

        /// <summary>
        /// Boards is emptied before the boards shut down, so Connect returns null from this point
        /// on.
        /// </summary>
        public override void shutdownHardware()
        {
            Boards.Clear();
			for (int i = 0; i < this.VALBEZABoardCollection.Count; i++)
			{
				this.VALBEZABoardCollection[i].shutdownHardware();
			}
        }

        public override void assignChannels()
        {
            for (int i = 0; i < _VALBEZABoardCollection.Count; i++)
            {
                _VALBEZABoardCollection[i].assignChannels();
            }
        }

        /// <summary>
        /// The wire argument is ignored; every value goes to the transmit channel and the result is
        /// always true.
        /// </summary>
        public override bool setValue(int wire, DataType data)
        {
            outStream.setValue(data);
            return true;
        }
        #endregion

		#region DLL Export Functions

		public string Getit()
		{
			return "it works!";
		}

		/// <summary>
		/// Same exact-name search as the other GetBoard, reporting the match through the ref
		/// parameter and a bool instead of a null return.
		/// </summary>
		public bool GetBoard(string boardName, ref PSIContainer container)
		{
			for(int i=0; i < this.VALBEZABoardCollection.Count; i++)
			{
				VALBEZABoard board = this.VALBEZABoardCollection[i];
				if (board.Name == boardName)
				{
					container = new PSIContainer(board);
					return true;
				}
			}
			return false;
		}
		#endregion

    }
}
