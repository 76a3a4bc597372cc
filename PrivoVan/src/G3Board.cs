using System;
using NationalInstruments.UI.WindowsForms;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Design;

namespace PrivoVan
{
    /// <summary>
    /// This class belongs to the G3 Digital Board
    /// </summary>
    [DesignTimeVisible(false), System.Runtime.InteropServices.ComVisible(false), ToolboxItem(false)]
    public abstract class G3Board : ControlHardware
    {
        protected G3Loop _g3_loop;			//stores the G3 object
        protected byte _pci_lc_no;			//the PCI link controller number

        protected byte _di_addr;			//the digital interface address
        protected byte _board_no;			//identifies the board

        protected G3_Boards board_type;		//the type of board (view G3 enumerations for further details)

        protected bool threadsAlive = true;	//indicates whether the getting digital outs is alive or not
        protected Thread readValues;		//this thread reads back digital outs			  
        protected bool canAcquire;			//flag indicates whether this board can acquire

        //----------------------------------------------------------
        public G3Board(int numWires) : base(numWires) { } //constructor calling for its base class object

        /// <summary>
        /// A reference to the G3 hardware loop.
        /// </summary>
        [Browsable(false)]
        public G3Loop g3_loop
        {
            get { return _g3_loop; }
            set { _g3_loop = value; }
        }

        /// <summary>
        /// The port number of the hardware loop.
        /// </summary>
        [Browsable(false)]
        public byte pci_lc_no {
            get { return _pci_lc_no; }
        }

        [Browsable(false)]
        public G3_Boards boardType { get { return board_type; } }

        /// <summary>
        /// The digital interface address of the board.
        /// </summary>
        public byte di_addr
        {
            get { return _di_addr; }
            set { _di_addr = value; }
        }

        /// <summary>
        /// A unique board number for identification of boards on the same digital interface.
        /// </summary>
        public byte board_no {
            get { return _board_no; }
            set { _board_no = value; }
        }

        /// <summary>
        /// Start up hardware that needs to be started before acquisition can be started.
        /// </summary>
        public override void startAcquisition()
        {
            // Only boards with canAcquire set get a readback thread; for the others,
            // startAcquisition and stopAcquisition do nothing.
            if (canAcquire)                                 //if the board can acquire,
            {
                // Reset the flag before starting, because a previous stopAcquisition left it false
                // and the new loop would exit at once.
                threadsAlive = true;                        //then start out with a clear set of flags
                readValues = new Thread(updateReadBacks);   //create a new thread to monitor readbacks
                readValues.Start();							//read back values from the hardware assign those values to the readback channels
            }
            
        }

        /// <summary>
        /// Shut down hardware that needs to be shut down.
        /// </summary>
        public override void stopAcquisition()
        {
            // The null check covers a stop that comes before any start; readValues keeps the last
            // thread after a stop, so a second stop aborts and joins a thread that has already
            // ended.
            if (canAcquire && readValues != null)					//if the board can acquire and the board is started
            {
                threadsAlive = false;								//let the thread (readValues) know to die.
                // Abort ends the thread even while it sits in Thread.Sleep or a hardware call, so
                // the flag alone is not relied on.
                readValues.Abort();									//say it explicitly, may not be need but is done for safety
                // Join blocks until the loop has left, so no readback writes to a channel after
                // stopAcquisition returns.
                readValues.Join();									//wait until the thread dies
            }
        }

        /// <summary>
        /// An infinite loop that reads back values from the boards and assigns it to their corresponding channels.
        /// </summary>
        private void updateReadBacks()
        {
            while (threadsAlive)									//while this thread is alive
            {
                //updated readback channels
                for (int i = 0; i < wires.Length; ++i)				//for each wire in this controlHardware
                {
                    // Only readback channels connected to a control are polled; the loop runs over
                    // every wire index, including null ones that fail the type test.
                    if (wires[i] is ReadbackChannel && wires[i].connectedToControl)					//if the wire is a channel and is connected
                    {
                        DataType ch = null;							//declare a message object
                        try
                        {
                            // A digital board reads channel 0 and always updates wires[0],
                            // whichever wire index matched the test above.
                            if (this is G3_BBoard) {                //for a digital interface (bbboard)
                                ch = _g3_loop.getDigital(_board_no, _di_addr, 0);
                                wires[0].updateChannel(ch);
                            }

                            // An analog board reads the channel with the same index as the wire
                            // and updates that wire.
                            if (this is G3_CBoard) {                //for an analog interface  (cbboard)
                                ch = _g3_loop.getAnalog(_board_no, _di_addr, i);
                                wires[i].updateChannel(ch);
                            }

                            if (this is G3_FBoard) {                //for an sport interface  (fbboard)
                                // The serial port number comes from the G3_FBoard subclass, so
                                // this branch runs only when the board is one.
                                int port = ((G3_FBoard)this).port;
                                ch = _g3_loop.getSerial(_board_no, _di_addr, port);

                                // getSerial may return null, and the channel is then left
                                // unchanged.
                                if(ch != null)
                                    wires[0].updateChannel(ch);     //get the serial values and update the channel
                            }
                        }
                        catch (BririMexException ex)           //catch the G3 error if any
                        {
                            // A hardware error is reported and polling goes on; one failed read
                            // does not end the thread.
                            valbezaForm.processException(ex, false);

                        }
                    }
                }
                // Each full pass over the wires is followed by a 10 ms pause, so the loop does not
                // hold a core busy.
                Thread.Sleep(10);									//do not context switch too quickly
            }
        }

        /// <summary>
        /// Version of shutdownHardware that does nothing.
        /// </summary>
        public override void shutdownHardware()
        { }

        /// <summary>
        /// Version of initializedHardware that does nothing.
        /// </summary>
        public override void InitializeHardware()
        { }

        /// <summary>
        /// This is used to define the parameters to write to the boards
        /// </summary>
        /// <param name="wire"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool setValue(int wire, DataType data)
        {
            try
            {
                // The value type decides which loop call is used; any other type returns false
                // without touching the hardware.
                if (data is AnalogData)                             //if it is analog data,
                {
                    Int16 analogValue;
                    try
                    {
                        // Convert.ToInt16 rounds to the nearest value and throws OverflowException
                        // outside -32768..32767.
                        analogValue = Convert.ToInt16((double)data.data);
                    }
                    catch (OverflowException)
                    {
                        // On overflow the value is clamped to the nearest end of the 16-bit range.
                        analogValue = ((double)data.data > 0) ? Int16.MaxValue : Int16.MinValue;
                    }

                    this._g3_loop.setAnalog(this.board_type, this._di_addr, this._board_no, wire, analogValue);
                }
                else if (data is DigitalData)                      //it is a digial data
                {
                    bool digitalValue = (bool)data.data;
                    this._g3_loop.setDigital(this.board_type ,this._di_addr, this._board_no, wire, digitalValue);
                }
                else if (data is StringData)                          //it is a text data
                {
                    // Text data is cast to G3_FBoard, so a board of any other type receiving
                    // StringData throws InvalidCastException.
                    int port = ((G3_FBoard)this).port;
                    string str = (string)data.data;

                    this._g3_loop.setSerial(new G3_FBoardMessage(this._di_addr, this._board_no, port, str));
                }
                else 
                    return false;
            }
            catch (BririMexException ex)
            {
                // A hardware error is reported, and the method still returns true, the same as on
                // success.
                valbezaForm.processException(ex, false);
            }
            return true;
        }

        /// <summary>
        /// This is used to assigned the command channels to respective ControlHardware
        /// </summary>
        public override void assignChannels()
        {
            for (int i = 0; i < wires.Length; ++i)
            {
                if (wires[i] != null)
                {
                    // Each non-null wire is bound back to this board with its array index, which
                    // is the wire number passed to setValue.
                    wires[i].controlHardware = this;
                    wires[i].wire = i;
                }
            }
        }
    }
}
