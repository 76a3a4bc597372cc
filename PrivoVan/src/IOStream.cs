using System;
using System.Xml;
using System.Collections;
using System.Threading;
using NationalInstruments.UI.WindowsForms;
using System.ComponentModel;


namespace PrivoVan
{
    /// <summary>
    /// This class represents the abstract IOSteam Hardware for this system.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract class IOStream : ControlHardware
    {
        //fields
        protected bool monitor;				//this boolean indicates whether one wants to monitor input buffer
        /// <summary>
        /// Named like the monitor flag but a separate member: this holds the thread, and the
        /// lowercase field only tells it to keep running.
        /// </summary>
        protected Thread Monitor;			//this thread will continuously monitor the inputbuffer
        protected int _EchoBytes;			//the number of bytes the instrument will echo to the input buffer

        //abstract class definitions
        public abstract void LoadXML(XmlNode iostream);
        public abstract string SaveXML();
        public abstract void ResetPort();

        /// <summary>
        /// Creates the proper iostream from the parent xml node tree.
        /// </summary>
        /// <param name="iostream"></param>
        /// <returns></returns>
        public static IOStream CreateIOStreamFromXML(XmlNode iostream)
        {
            // The first child element names the stream type, and its text node gives the value
            // switched on below.
            XmlNode First = iostream.FirstChild;	//look at the first child (which identifies the calling class)
            IOStream io;

            // A missing first child or text node throws NullReferenceException here; an unknown
            // type returns null.
            switch (First.FirstChild.Value)			//check the serial type
            {
                case "RS232":						//RS232
                    io = new RS232SerialPort();
                    break;
                case "USB":							//USB 
                    io = new USBPort();
                    break;
                case "ETHERNET":					//ETHERNET
                    io = new EthernetSocket();
                    ((EthernetSocket)io).Protocol = EthernetSocket.NetworkProtocol.UDP;
                    break;
                default:
                    return null;
            }

            // Each subclass reads the rest of the child elements in its own order.
            io.LoadXML(iostream);					//load the iostream xml
            return io;								//return the interface
        }

        /// <summary>
        /// The echo bytes of the instrument (applicable in USB only)
        /// </summary>
        [Browsable(false)]
        public virtual int EchoBytes
        {
            get { return _EchoBytes; }
            set { _EchoBytes = value; }
        }

        /// <summary>
        /// The channel that receives feedback from this IOStream
        /// </summary>
        [Category("Channels")]
        public SerialReadbackChannel ReceiveChannel
        {
            // Wire 0 is always the receive channel and wire 1 the transmit channel, matching the
            // two wires made by the constructor.
            get { return (SerialReadbackChannel)wires[0]; }
            set { wires[0] = value; }
        }

        /// <summary>
        /// The channel that transmits info to this IOStream
        /// </summary>
        [Category("Channels")]
        public SerialCommandChannel TransmitChannel
        {
            get { return (SerialCommandChannel)wires[1]; }
            set { wires[1] = value; }
        }

        //-------------------------------------------------

        public IOStream()
            : base(2)
        { }

        //-------------------------------------------------
        public virtual byte[] Read()
        { return null; }

        public virtual bool Write(byte[] outBytes)
        { return false; }

        public virtual void ClearInBuffer() { }
        public virtual void ClearOutBuffer() { }
        protected virtual void InBufferMonitor() { }
        
        public virtual int ReadInBuffer(ref byte[] buffer, ref uint bufferPtr)
        { return 0; }


        /// <summary>
        /// Startup any hardware that needs to be stared before data acquisition.
        /// </summary>
        public override void startAcquisition()
        { }

        /// <summary>
        /// Call this function to change the thread priority of the input Buffer monitoring routining.
        /// </summary>
        /// <param name="priority"></param>
        public void AcquisitionPriority(ThreadPriority priority)
        {
            // Before a monitor thread exists, a priority change is ignored and is not stored for
            // later.
            if (Monitor != null) { //changes the thread priority of the monitoring thread
                Monitor.Priority = priority;
            }
        }

        /// <summary>
        /// Shuts down any hardware that needs to shut down.
        /// </summary>
        public override void stopAcquisition()
        {
            // Clearing the flag only asks the monitor loop to stop; this does not wait for it to
            // exit.
            monitor = false; //turn off the input monitor (if it is on)
        }

        /// <summary>
        /// This is a helper function takes an array list and returns the array of bytes
        /// </summary>
        /// <param name="source"></param>
        /// <param name="count"></param>
        /// <param name="clear"></param>
        /// <returns></returns>
        protected byte[] GetByteArrayFromArrayList(ArrayList source, int count, bool clear)
        {
            //---just transfers data
            byte[] bytes = new byte[count];

            // count must not exceed source.Count; each element is unboxed as a byte, so elements
            // of another type throw InvalidCastException.
            for (int i = 0; i < count; ++i)
                bytes[i] = (byte)source[i];

            // Removing the copied items leaves any later bytes at the head of the list for the
            // next call.
            if (clear)
                source.RemoveRange(0, count);

            return bytes;
        }
    }
}
