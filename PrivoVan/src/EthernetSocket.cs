/*
 * Wraps one IPv4 TCP or UDP socket as an IOStream. Connect resolves IP by DNS and connects to
 * Port. Write sends asynchronously, reconnecting first when the socket is missing or not
 * connected, while Read does one blocking receive that gives up after the 100 ms timeout and
 * ReadInBuffer appends that result to a caller's array. A second receive path, ReadCallback,
 * re-arms itself and feeds each filled StateObject buffer to ReceiveChannel and, through
 * WriteBuffer and the readingBuffer/writingBuffer flags, to InBuffer. InitializeHardware creates
 * the socket; until then Read returns null and Write connects on demand, and the IP and Port
 * settings travel through LoadXML and SaveXML.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GrayIris.Utilities;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace PrivoVan
{
    /// <summary>
    /// Per-receive state for the asynchronous path: ReadCallback gets it back through
    /// IAsyncResult.AsyncState, reads its buffer and gives it a fresh array after each completion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class StateObject
    {
        // Client  socket.
        public DateTime TimeStamp;
        public bool connected = false;
        public Socket workSocket = null;
        public Socket partnerSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 1024;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        /// <summary>
        /// This object is to accumulate messages into packets
        /// because there is not necessarily a one-to-one correspondence
        /// between messages and packets.
        /// </summary>
        public StringBuilder sb = new StringBuilder();
        // client id #
        public String id = String.Empty;
    }
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EthernetSocket : IOStream
    {
        protected Thread readValues;

        /// <summary>
        /// Picks the socket type in Connect: TCP gives a stream socket and UDP a datagram socket,
        /// both IPv4.
        /// </summary>
        public enum NetworkProtocol {TCP, UDP};

        #region user_props
        /// <summary>
        /// Text passed to Dns.GetHostAddresses in Connect, so it may be a host name or a literal
        /// address; changing it affects only the next Connect.
        /// </summary>
        [System.ComponentModel.Category("Connection Parameters")]
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        /// <summary>
        /// Only sizes ReceiveBuffer in InitializeHardware, so it must be set before that call; Read
        /// and ReadCallback use their own fixed 5000 and 1024 byte buffers.
        /// </summary>
        [System.ComponentModel.Category("Connection Parameters")]
        public int ReceiveBufferSize
        {
            get { return _ReceiveBufferSize; }
            set { _ReceiveBufferSize = value; }
        }

        [System.ComponentModel.Category("Connection Parameters")]
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// Read only by Connect, so a change applies from the next connection.
        /// </summary>
        [System.ComponentModel.Category("Connection Parameters")]
        public NetworkProtocol Protocol
        {
            get { return _Protocol; }
            set { _Protocol = value; }
        }
        #endregion
        #region internal_props
        protected bool threadsAlive = true;
        protected int _ReceiveBufferSize = 1024;
        protected NetworkProtocol _Protocol = NetworkProtocol.TCP;
        protected Socket sock;
        protected string _IP;
        protected int _Port;
        protected byte[] ReceiveBuffer;

        /// <summary>
        /// This is the buffer where packets are accumulated into.
        /// </summary>
        protected List<byte> InBuffer = new List<byte>();

        /// <summary>
        /// Handshake around InBuffer: WriteBuffer waits while readingBuffer is true and raises
        /// writingBuffer while it appends.
        /// </summary>
        protected bool readingBuffer = false;
        protected bool writingBuffer = false;
        protected bool canAcquire;
        protected bool connected = false;
        #endregion

        public EthernetSocket()
        {
        }

        /* ------------------------- Inheritance ------------------------ */
        public override void startAcquisition()
        {
        }

        /* -------------------------- .XML methods---------------------- */
        public override void LoadXML(System.Xml.XmlNode iostream )
        {
            try
            {
                // Expects the layout SaveXML writes: the first child (type) is skipped, the second
                // child's text becomes IP and the third child's text becomes Port.
                System.Xml.XmlNode gpib_xml_atrib = iostream.FirstChild.NextSibling;
                IP = System.Convert.ToString(gpib_xml_atrib.FirstChild.Value);
                System.Xml.XmlNode gpib_xml_board = gpib_xml_atrib.NextSibling;
                // A missing node throws NullReferenceException and non-numeric text makes
                // Convert.ToInt32 throw; IP has already been assigned by then, so a failure here
                // leaves a partly loaded object.
                Port = System.Convert.ToInt32(gpib_xml_board.FirstChild.Value);
            }
            catch(Exception e)
            {
                // Reported with false as the second argument, whereas a connection failure passes
                // true.
                valbezaForm.processException(new BririMexException("Error Loading Ethernet XML \n" + e.Message), false);
            }
        }
        public override String SaveXML()
        {
            // Writes the same child order LoadXML reads back, type, ip, port, with values inserted
            // as they are, e.g. Port 502 gives "\t<port>502</port>\n".
            String str =  "\t<comms>\n";
            str +=        "\t<type>ETHERNET</type>\n";
            str +=        "\t<ip>" + IP + "</ip>\n";
            str +=        "\t<port>" + Port.ToString() + "</port>\n";
            str +=        "\t</comms>\n";
            return str;
        }

        /*--------------------- Connect / Disconnect ------------------*/
        public virtual bool Connect()
        {
            StateObject state = new StateObject();
            try
            {
                // A resolution failure throws here and ends in the catch below.
                IPAddress[] ipAdd = Dns.GetHostAddresses(IP); //This function requires domain name system running

                // An empty result is turned into an exception in the else branch so it reports
                // through the same catch.
                if (ipAdd.Length > 0)
                {
                    if (Protocol == NetworkProtocol.TCP)
                    {
                        sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    }
                    else
                    {
                        sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    }
                    // Every blocking Receive on this socket then throws SocketException after 100
                    // ms with no data, which Read treats as nothing received.
                    sock.ReceiveTimeout = 100;

                    // The socket is created as IPv4 only, so the first resolved IPv4 address is
                    // used below.
                    sock.DontFragment = true;
                    // For UDP this only fixes the default remote endpoint; no datagram is
                    // exchanged.
                    sock.Connect(new IPEndPoint(Array.Find(ipAdd, a => a.AddressFamily == AddressFamily.InterNetwork) ?? ipAdd[0], Port));
                    sock.ReceiveTimeout = 100;
                    connected = true;
                }
                else
                {
                    throw new Exception();
                }
             }
            catch (Exception e)
            {
                // Failure is reported and false returned; the exception does not leave this
                // method.
                valbezaForm.processException(new BririMexException("Could not establish connection to " + IP + ":" + Port.ToString() + "\n"
                    + e.Message), true);
                return false;
            }
            return true;
        }

        /************************************************
         *                    Write Methods
         * ********************************************/
        private void WriteBuffer(byte[] bytes)
        {
            //Wait for reading buffer to finish
            while (readingBuffer) //Thread stuff
            {
                // Polls every 10 ms until readingBuffer is cleared; the loop has no timeout.
                Thread.Sleep(10);
            }
            // writingBuffer stays raised only for the duration of the AddRange.
            writingBuffer = true;
            InBuffer.AddRange(bytes); //Thread stuff
            writingBuffer = false;    //Thread stuff
        }

        public override bool Write(byte[] outBytes)
        {
            // Socket.Connected reflects the last completed operation, so a silently dropped peer
            // is noticed only after a send or receive fails; the result of Connect is not checked,
            // and if it fails and sock stays null, the exception from BeginSend is caught below.
            if (sock == null || !sock.Connected) //Simple check to verify connection is still active
            {
                if (sock != null) sock.Close();
                Connect();
            }

            try
            {
                // Returns once the send is queued; completion goes to WriteCallback, which does
                // nothing, so true here means only that the send started.
                sock.BeginSend(outBytes, 0, outBytes.Length, 0, new AsyncCallback(WriteCallback), new StateObject());
            }
            catch (System.Exception e)
            {
                // Reached only when queuing the send fails synchronously.
                return false;
            }
            return true;
        }

        /************************************************
         *                     Read Methods
         * ********************************************/

        //Reads the entire buffer and empties it
        public override byte[] Read()
        {
            // At most 5000 bytes per call; on TCP the rest stays queued for the next Read.
            byte[] readBuffer = new byte[5000];

            // Null until Connect has created a socket, e.g. before InitializeHardware or after a
            // failed DNS lookup.
            if (sock == null)
                return null;
            try
            {
                // Blocks for up to the 100 ms ReceiveTimeout; a TCP peer that has closed makes
                // this return 0, so the result is an empty array rather than null.
                int numBytesRx = sock.Receive(readBuffer);
                byte[] ret = new byte[numBytesRx];
                // Trims to the received count, e.g. 12 bytes received gives a 12-element array.
                Array.Copy(readBuffer, ret, numBytesRx);
                return ret;
            }
            catch (SocketException)
            {
                //Timeout expired
                return null;
            }

        }
        
        /// <summary>
        /// Appends one Read to the caller's buffer at bufferPtr and advances the pointer: with
        /// bufferPtr 40 and 8 bytes read, indexes 40 to 47 are filled, bufferPtr becomes 48 and 8
        /// is returned. A null or empty read returns 0 and leaves bufferPtr alone, and Array.Copy
        /// throws if buffer has too little room.
        /// </summary>
        public override int ReadInBuffer(ref byte[] buffer, ref uint bufferPtr)
        {
            byte[] bytes = Read();
            if (bytes != null)
            {
                if(bytes.Length > 0) { 
                Array.Copy(bytes, 0, buffer, bufferPtr, bytes.Length);
                bufferPtr += (uint)bytes.Length;
                return bytes.Length;
                }
            }
            return 0;
        }

        /************************************************
         *          Ethernet recieve callback
         *      Required of UDP.  If data is RX outside the
         *      scope of Ethernet.Read, it will be handled
         *      in this callback.
         * **********************************************/
        protected void WriteCallback(IAsyncResult ar)
        {
        }

        /// <summary>
        /// BeginReceive completion: ends the receive on sock, forwards the buffer when bytes
        /// arrived, then issues the next BeginReceive with the same state, so reception keeps
        /// running as long as each call succeeds.
        /// </summary>
        private void ReadCallback(IAsyncResult ar)
        {
            // Retrieve the state object from the asynchronous state object.
            StateObject state = (StateObject)ar.AsyncState;
            Socket handler = sock;
            // Read data from the socket. 
            int bytesRead = handler.EndReceive(ar);
            if (bytesRead > 0)
            {
                if (ReceiveChannel != null)
                    ReceiveChannel.updateChannel(new ByteArrayData(state.buffer));
                WriteBuffer(state.buffer);
            }
            // A new array is used for the next receive so the one just passed to ByteArrayData is
            // not written again.
            state.buffer = new byte[StateObject.BufferSize];
            // Re-armed even when bytesRead is 0.
            sock.BeginReceive(state.buffer, 0, StateObject.BufferSize, 0, new AsyncCallback(ReadCallback), state);
        }

        private bool HasConnectionDropped()
        {
            byte[] buf = new byte[1000];
            
            try
            {
                int numBytesRx = sock.Receive(buf, SocketFlags.Peek);
            }
            catch (SocketException)
            {
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the connection only when Socket.Connected is false; a connected socket is left
        /// as it is.
        /// </summary>
        public override void ResetPort()
        {
            if (!sock.Connected)
            {
                // Connect always creates a new socket, so the old one is closed first.
                sock.Close();
                Connect();
            }
        }

        public override void shutdownHardware()
        {
            // Closes the socket but keeps the reference.
            if (sock != null)
            {
                sock.Close();
            }
        }
        public override void ClearInBuffer()
        {
            // Discards one receive of up to 1000 bytes, waiting at most the 100 ms timeout when
            // nothing is pending; any exception, including one from a null sock, is swallowed.
            byte [] buffer = new byte[1000];
            try
            {
                sock.Receive(buffer);
            }
            catch (Exception e)
            {
            }
        }
        public override void InitializeHardware()
        {
            // Sized from ReceiveBufferSize at this moment, then Connect creates the socket.
            ReceiveBuffer = new byte[this._ReceiveBufferSize];
            Connect();
        }

        /*------------------ Inoviation ---------------------*/
        public override bool setValue(int wire, DataType data)
        {
            // wire is ignored and data.data must be a byte[] or the cast throws; true is returned
            // whatever Write reports.
            Write((byte[])data.data);
            return true;
        }

        public override void assignChannels()
        {
            // Points the transmit channel's controlHardware at this stream; skipped when no
            // TransmitChannel is set.
            if (TransmitChannel != null)
                TransmitChannel.controlHardware = this;
        }
    }
}
