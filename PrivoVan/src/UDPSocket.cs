using System;
using System.Net;
using System.Net.Sockets;
using System.Xml;

namespace PrivoVan
{
    /// <summary>
    /// 
    /// A UDP socket class derived from IOStream
    /// 
    /// </summary>


    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class UDPSocket : IOStream
    {
        private IPAddress ipAddress;
        private IPEndPoint outEndPoint;
        private IPEndPoint inEndPoint;
        /// <summary>
        /// Parsed whenever IP is set. WriteTo uses it, so IP must be set before WriteTo is called.
        /// </summary>
        private string _IP;
        private int _Port;
        private UdpClient udp;

        /// <summary>
        /// 
        /// Retreives the IP endpoint of the device that send data over the client
        /// 
        /// </summary>
        /// 

        public IPEndPoint SenderIP
        {
            get => inEndPoint;
        }

        /// <summary>
        /// 
        /// IP address of the device to connect to
        /// 
        /// </summary>
        /// 

        [System.ComponentModel.Category("Connection Parameters")]
        public string IP
        {
            get => _IP;
            set
            {
                // Parsed before _IP is stored, so an invalid string throws FormatException and the
                // previous IP is kept.
                ipAddress = IPAddress.Parse(value);
                _IP = value;
            }
        }

        public int Timeout
        {
            // In milliseconds. Zero or -1 makes Receive wait indefinitely, and then ClearInBuffer
            // cannot return on an idle line.
            get => udp.Client.ReceiveTimeout;
            set => udp.Client.ReceiveTimeout = value;
            //Timeout for time allowed to elapse for no reading
        }

        /// <summary>
        /// 
        /// The default port to connect to
        /// 
        /// </summary>

        [System.ComponentModel.Category("Connection Parameters")]
        public int Port
        {
            get => _Port;
            set => _Port = value;
        }

        /// <summary>
        ///
        /// Constructor
        /// 
        /// </summary>
        /// 
        public UDPSocket()
        {
            // Receive overwrites this with each datagram's sender, so its initial address and port
            // matter only before the first read.
            inEndPoint = new IPEndPoint(IPAddress.Any, 100);
            udp = new UdpClient();
            // Datagrams larger than the path MTU fail to send instead of being fragmented.
            udp.DontFragment = true;
            udp.EnableBroadcast = true;
            udp.MulticastLoopback = false;
            // A receive that times out returns null from Read, and ClearInBuffer relies on that to
            // finish.
            udp.Client.ReceiveTimeout = 100;//Timeout in 100ms
        }

        /// <summary>
        /// 
        /// Clears out the inbuffer of any data on the connection
        /// 
        /// </summary>
        /// 
        public override void ClearInBuffer()
        {
            // Returns only after a full receive timeout passes with no datagram arriving.
            while (Read() != null) { }//Call read until the buffer is empty
        }

        public void UpdateIP()
        {
            // Targets whoever sent the last datagram, so call this only after a successful Read.
            IP = inEndPoint.Address.ToString();
            // Once connected, send with Write. UdpClient rejects an explicit endpoint on a
            // connected client, so WriteTo then returns false.
            udp.Connect(inEndPoint);//Allows for sending to the inEndPoint
        }

        /// <summary>
        /// 
        /// Connects to the IP Endpoint at the set port
        /// 
        /// </summary>
        /// 
        public void Connect()
        {
            // Needs IP and Port set beforehand.
            udp.Connect(IP, Port);
        }

        /// <summary>
        /// Not needed
        /// </summary>
        public override void shutdownHardware()
        {

        }

        public override void InitializeHardware()
        {

        }

        public override bool setValue(int wire, DataType data)
        {
            return false;
        }

        public override void ResetPort()
        {

        }

        /// <summary>
        /// 
        /// Writes to hardware with bytes of data to be specified.
        /// 
        /// </summary>
        /// <param name="outBytes"></param>
        /// <returns></returns>
        public bool WriteTo(byte[] outBytes)
        {
            try
            {

                // The endpoint is rebuilt on every call, so changes to IP or Port take effect on
                // the next write.
                outEndPoint = new IPEndPoint(ipAddress, _Port);
                int size = udp.Send(outBytes, outBytes.Length, outEndPoint);
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 
        /// Writes to a connect endpoint
        /// </summary>
        /// <param name="outBytes"></param>
        /// <returns></returns>

        public override bool Write(byte[] outBytes)
        {
            try
            {
                // Requires a prior Connect or UpdateIP.
                int size = udp.Send(outBytes, outBytes.Length);

                return true;

            }
            catch (SocketException)
            {
                return false;
            }
        }

        public override byte[] Read()
        {
            try
            {
                // Blocks for up to Timeout milliseconds. A timeout arrives as a SocketException
                // and is returned as null.
                Byte[] receiveBytes = udp.Receive(ref inEndPoint);
                return receiveBytes;
            }
            catch (SocketException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                //Can be caused if you call close and are sitting in the blocking process of receive
                return null;
            }
        }

        /// <summary>
        /// 
        /// Reads one incoming datagram from UDP into the buffer at bufferPtr
        /// and advances the pointer by the number of bytes read.
        /// 
        /// </summary>
        /// <param name="buffer">
        /// byte buffer to put incoming data into
        /// </param>
        /// <returns></returns>
        public override int ReadInBuffer(ref byte[] buffer, ref uint bufferPtr)
        {
            Byte[] receiveBytes = Read();

            // The datagram is copied only if it fits in the space after bufferPtr. Otherwise it is
            // dropped and 0 is returned. Example: buffer 1024, pointer 1000 and 30 bytes give 0.
            if (receiveBytes != null && receiveBytes.Length > 0
                && bufferPtr <= buffer.Length
                && receiveBytes.Length <= buffer.Length - (long)bufferPtr)
            {
                Array.Copy(receiveBytes, 0, buffer, bufferPtr, receiveBytes.Length);
                bufferPtr += (uint)receiveBytes.Length;
                return receiveBytes.Length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 
        /// Not Needed
        /// </summary>
        /// <param name="iostream"></param>
        /// 
        public override void LoadXML(XmlNode iostream)
        {

        }

        /// <summary>
        /// 
        /// Not Needed
        /// 
        /// </summary>
        /// <returns></returns>
        /// 
        public override string SaveXML()
        {
            return null;
        }
    }
}
