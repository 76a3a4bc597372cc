using System;
using System.IO.Ports;
using System.Threading;
using System.Xml;


namespace PrivoVan
{
    /// <summary>
    /// This class represents the Serial Port of the System (RS232 protocol).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class RS232SerialPort : IOStream
    {
        /// <summary>
        /// Every property below passes straight through to this port, so settings apply to the live
        /// SerialPort object.
        /// </summary>
        private System.IO.Ports.SerialPort serial;

        /// <summary>
        /// Mono's SerialPort does not implement DiscardNull (both accessors throw), so the setting
        /// is kept here and passed on only where the runtime supports it.
        /// </summary>
        private bool discardNull;
        /// <summary>
        /// Set by setValue: a text protocol (strings sent) gets its received data as strings.
        /// </summary>
        private bool textProtocol;

        [System.ComponentModel.Category("Serial Parameters")]
        public bool DiscardNull
        {
            get { return discardNull; }
            set
            {
                discardNull = value;
                try { serial.DiscardNull = value; }
                catch (NotImplementedException) { }
            }
        }

        [System.ComponentModel.Category("Serial Parameters")]
        public Parity Parity
        {
            get { return serial.Parity; }
            set { serial.Parity = value; }
        }

        [System.ComponentModel.Category("Serial Parameters")]
        public int OutBufferSize
        {
            get { return serial.WriteBufferSize; }
            set { serial.WriteBufferSize = value; }
        }

        [System.ComponentModel.Category("Serial Parameters")]
        public int InBufferSize
        {
            get { return serial.ReadBufferSize; }
            set { serial.ReadBufferSize = value; }
        }

        [System.ComponentModel.Category("Serial Parameters")]
        public string ComPort
        {
            get { return serial.PortName; }
            set { serial.PortName = value; }
        }

        [System.ComponentModel.Category("Serial Parameters")]
        public int BaudRate
        {
            set { serial.BaudRate = value; }
            get { return serial.BaudRate; }
        }

        [System.ComponentModel.Category("Serial Parameters")]
        public int DataBits
        {
            get { return serial.DataBits; }
            set { serial.DataBits = value; }
        }

        //------------------------------------------

        public RS232SerialPort()
        {
            serial = new System.IO.Ports.SerialPort();

            // Defaults are 8 data bits, no parity and COM1 at 115200 baud with 1000-byte buffers,
            // until LoadXML or the designer changes them.
            serial.PortName = "COM1";               //default com port
            serial.BaudRate = 115200;               //default baud rate

            serial.ReadBufferSize = 1000;
            serial.WriteBufferSize = 1000;

            serial.DataBits = 8;
            serial.Parity = Parity.None;
            DiscardNull = false;				//-------by default this is false, but if changed don't knock it off.
        }

        /// <summary>
        /// Gets all the available Com ports,
        /// </summary>
        /// <returns></returns>
        public static string[] GetAvailableComPorts()
        {
            return System.IO.Ports.SerialPort.GetPortNames();
        }

        //----------------------------------------------------------
        public override void LoadXML(XmlNode iostream)
        {
            try
            {
                // Children are read by position, skipping the leading type element, and must
                // follow the order SaveXML writes: com, baudrate, databits, discardnull.
                XmlNode FirstChild = iostream.FirstChild.NextSibling;
                this.ComPort = FirstChild.FirstChild.Value.ToString();
                XmlNode SecondChild = FirstChild.NextSibling;
                this.BaudRate = Convert.ToInt32(SecondChild.FirstChild.Value);
                XmlNode ThirdChild = SecondChild.NextSibling;
                // The fifth element, flowcontrol, is reached but never applied; the sixth,
                // parity, restores Parity from its enum number.
                this.DataBits = Convert.ToInt16(ThirdChild.FirstChild.Value);
                XmlNode FourthChild = ThirdChild.NextSibling;
                this.DiscardNull = Convert.ToBoolean(FourthChild.FirstChild.Value);
                XmlNode FifthChild = FourthChild.NextSibling;
                XmlNode SixthChild = FifthChild.NextSibling;
                this.Parity = (Parity)Convert.ToInt32(SixthChild.FirstChild.Value);
            }
            catch (Exception ex)
            {
                // A malformed node stops loading at that element; earlier values stay set and the
                // error is only reported.
                valbezaForm.processException(new BririMexException("Error Loading RS232 XML \n" + ex.Message), false);
            }
        }

        public override string SaveXML()
        {
            string outText = "\t<comms>\n";
            outText += "\t<type>RS232</type>\n";
            outText += "\t<com>" + ComPort.ToString() + "</com>\n";
            outText += "\t<baudrate>" + BaudRate.ToString() + "</baudrate>\n";
            outText += "\t<databits>" + DataBits.ToString() + "</databits>\n";
            outText += "\t<discardnull>" + DiscardNull.ToString() + "</discardnull>\n";
            outText += "\t<flowcontrol>none</flowcontrol>\n";
            // Parity is written as its enum number, for example 0 for None, not as its name.
            outText += "\t<parity>" + ((int)Parity).ToString() + "</parity>\n";
            outText += "\t</comms>\n";
            return outText;
        }

        //----------------------------------------------------------

        public override bool Write(byte[] outBytes)
        {
            try
            {
                serial.Write(outBytes, 0, outBytes.Length);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        //----------------------------------------------------------

        public override bool setValue(int wire, DataType data)
        {
            // The data must hold a string (sent in the port's encoding) or a byte array, and this
            // cast is outside the try, so a wrong type throws to the caller.
            textProtocol = data.data is string;
            byte[] bytesToSend = textProtocol ? serial.Encoding.GetBytes((string)data.data) : (byte[])data.data;
            try
            {
                // Writes fail and return false while the port is closed, because
                // InitializeHardware is what opens it.
                serial.Write(bytesToSend, 0, bytesToSend.Length);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        //----------------------------------------------------------

        public override void assignChannels()
        {
            if (TransmitChannel != null)
                TransmitChannel.controlHardware = this;
        }

        //----------------------------------------------------------

        public override byte[] Read()
        {
            try
            {
                // This returns null, not an empty array, when nothing is waiting or on an error.
                if (serial.BytesToRead == 0)
                    return null;
                byte[] data = new byte[serial.BytesToRead];
                // When the port is closed, the array is returned unread and all zeros.
                if (serial.IsOpen)
                    serial.Read(data, 0, data.Length);
                return data;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This implementation of abstract function in readInBuffer, reads the input buffer of the serial port and stores it in the 
        /// bytes array.
        /// bufferPtr points to the location where the first byte should be written in the array, 
        /// and returns the number of bytes read
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="bufferPtr"></param>
        /// <returns></returns>
        public override int ReadInBuffer(ref byte[] buffer, ref uint bufferPtr)
        {
            try
            {
                // Every waiting byte is read; a buffer without room for them past bufferPtr is
                // enlarged, as USBPort does, so none are lost.
                if (serial.BytesToRead == 0)
                    return 0;

                //-----------------------
                byte[] bytes = new byte[serial.BytesToRead];
                int bytesRead = serial.Read(bytes, 0, bytes.Length);

                if (buffer.Length - (long)bufferPtr < bytesRead)
                    Array.Resize(ref buffer, (int)bufferPtr + bytesRead);

                Array.Copy(bytes, 0, buffer, bufferPtr, bytesRead);	//copy the bytes into the array
                // For example, with bufferPtr 10 and 5 bytes read, bytes land at 10..14 and
                // bufferPtr becomes 15.
                bufferPtr += (uint)bytesRead;							//uint will never be negative since bytesRead cannot be negative

                return bytesRead;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        //----------------------------------------------------------

        public override void ClearInBuffer()
        {
            uint buff = 0;
            // The 1000-byte scratch matches the default read buffer size; when more bytes are
            // waiting, it is enlarged, so every waiting byte is read and discarded.
            byte[] bytes = new byte[1000];
            ReadInBuffer(ref bytes, ref buff);
        }

        //----------------------------------------------------------

        public override void ClearOutBuffer()
        {
            serial.DiscardOutBuffer();
        }

        //----------------------------------------------------------

        /// <summary>
        /// Hands received data to the receive channel once the line has been quiet for a
        /// moment, so a reply that arrives in pieces is delivered whole (an echoed character
        /// alone is delivered alone).
        /// </summary>
        protected override void InBufferMonitor()
        {
            while (monitor)
            {
                byte[] data = null;
                try
                {
                    int waiting = serial.BytesToRead;
                    Thread.Sleep(2);
                    if (waiting > 0 && waiting == serial.BytesToRead)
                        data = Read();
                }
                catch (InvalidOperationException)
                {
                    Thread.Sleep(2);                    //the port is closed, e.g. while it is reset
                }
                if (data != null)
                    ReceiveChannel.updateChannel(textProtocol ? (DataType)new StringData(serial.Encoding.GetString(data)) : new ByteArrayData(data));
            }
        }

        /// <summary>
        /// Starts delivering received data when a client has connected to the receive channel;
        /// loops read the port themselves and leave it unconnected.
        /// </summary>
        public override void startAcquisition()
        {
            if (ReceiveChannel == null || !ReceiveChannel.connectedToControl)
                return;
            monitor = true;
            Monitor = new Thread(new ThreadStart(InBufferMonitor));
            Monitor.Start();
        }

        //----------------------------------------------------------

        public override void InitializeHardware()
        {
            ResetPort();
        }

        //----------------------------------------------------------
        public override void ResetPort()
        {
            try
            {
                // Closing first lets a port that is already open be reopened with the current
                // settings.
                if (serial.IsOpen)
                    serial.Close();

                serial.Open();
            }
            catch (Exception e)
            {
                valbezaForm.processException(new BririMexException("Could not open " + serial.PortName), true);
                // The error is reported and rethrown, so InitializeHardware fails too; throw e
                // resets the stack trace to this line.
                throw e;
            }
        }

        //----------------------------------------------------------

        public override void shutdownHardware()
        {
            if (serial.IsOpen)
                serial.Close();
        }
    }
}
