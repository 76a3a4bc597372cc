/*
 * Drives a USB serial adapter through the native FTD2XX library as an IOStream. The public
 * properties hold the link settings, and InitializeHardware opens the device by DeviceSerial and
 * applies them. The ftHandle it fills is shared by every later read, write, purge, reset and close
 * call. Write, Read and ReadInBuffer call InitializeHardware again when a driver call fails, so
 * settings changed in between take effect on that reopen. SaveXML and LoadXML persist the serial,
 * latency and baud rate in a fixed element order.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;

namespace PrivoVan {
	[System.Runtime.InteropServices.ComVisible(false)]
	public class USBPort : IOStream 
	{
		private int _BaudRate = 115200;
		private string _DeviceSerial = "";
		private byte _LatencyMs = 2;
		private USBParity _Parity = USBParity.NONE; 
		private USBFlowControl _FlowControl = PrivoVan.USBFlowControl.NONE;
		private USBDataBits _DataBits = PrivoVan.USBDataBits.FT_BITS_8;
		private USBStopBits _StopBits = PrivoVan.USBStopBits.STOP_BITS_1;
		private bool _Connected = false;
		private bool _AutoReconnect = true;
		/// <summary>
		/// Driver handle written by FT_OpenEx in InitializeHardware and used by all later driver
		/// calls on this port.
		/// </summary>
		private UIntPtr ftHandle;
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void ConnectionStatusEventHandler();
		public event ConnectionStatusEventHandler DisconnectEvent;
		public event ConnectionStatusEventHandler ConnectEvent;
		[DllImport("FTD2XX")]
		private static extern unsafe FT_STATUS FT_ListDevices(ref void* pvArg1,ref void* pvArg2,UInt32 dwFlags);
		[DllImport("FTD2XX")]
		private static extern  FT_STATUS FT_ListDevices(System.IntPtr pvArg1,StringBuilder pvArg2,UInt32 dwFlags);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_Open(int iDevice,out UIntPtr ftHandle);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_OpenEx(string pvArg1,UInt32 dwFlags,out UIntPtr ftHandle);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_Close(UIntPtr ftHandle);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_Read(UIntPtr ftHandle,[MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]byte[] lpBuffer,int dwBytesToRead,out System.IntPtr lpdwBytesReturned);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_Write(UIntPtr ftHandle,[MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]byte[] lpBuffer,int dwBytesToWrite,out System.IntPtr lpdwBytesWritten);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_SetBaudRate(UIntPtr ftHandle,int dwBaudRate);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_GetQueueStatus(UIntPtr ftHandle,out System.IntPtr lpdwAmountInRxQueue);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_SetEventNotification(UIntPtr ftHandle,int dwEventMask,System.IntPtr pvArg);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_SetChars(UIntPtr ftHandle,byte uEventCh,byte uEventChEn,byte uErrorCh,byte uErrorChEn);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_Purge(UIntPtr ftHandle,int dwMask);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_ResetDevice(UIntPtr ftHandle);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_SetLatencyTimer(UIntPtr ftHandle,byte ucTimer);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_SetDataCharacteristics(UIntPtr ftHandle,byte uWordLength,byte uStopBits,byte uParity);
		[DllImport("FTD2XX")]
		private static extern FT_STATUS FT_SetFlowControl(UIntPtr ftHandle,UInt16 usFlowControl,byte uXon,byte uXoff);
		[Browsable(false)]
		public bool Connected
		{
			get { return _Connected; }
		}
		[Category("USB Parameters")]
		public bool AutoReconnect
		{
			get { return _AutoReconnect; }
			set { _AutoReconnect = value; }
		}
		[Category("USB Parameters")]
		public string DeviceSerial
		{
			get { return _DeviceSerial; }
			set { _DeviceSerial = value; }
		}
		[Category("USB Parameters")]
		public byte LatencyMs
		{
			get { return _LatencyMs; }
			set { _LatencyMs = value; }
		}
		[Category("USB Parameters")]
		public USBFlowControl FlowControl
		{
			get { return _FlowControl; }
			set { _FlowControl = value; }
		}
		[Category("USB Parameters")]
		public USBParity Parity
		{
			get { return _Parity; }
			set { _Parity = value; }
		}
		[Category("USB Parameters")]
		public USBDataBits DataBits
		{
			get { return _DataBits; }
			set { _DataBits = value; }
		}
		[Category("USB Parameters")]
		public USBStopBits StopBits
		{
			get { return _StopBits; }
			set { _StopBits = value; }
		}
		[Category("USB Parameters")]
		public int BaudRate
		{
			get { return _BaudRate; }
			set { _BaudRate = value; }
		}

		public USBPort()
		{
		}
		public override void ClearInBuffer()
		{
			// Discards received bytes still queued in the driver; ClearOutBuffer does the same for
			// queued transmit bytes using the other purge mask.
			FT_Purge(ftHandle,1);
		}
		public override void ClearOutBuffer()
		{
			FT_Purge(ftHandle,2);
		}
		/// <summary>
		/// Asks the driver only for the device count, which comes back in the first pointer
		/// argument itself and is reinterpreted as an int.
		/// </summary>
		public static unsafe int GetNumberDevicesConnected()
		{
			void* temp=null;
			void* temp2=null;
			FT_ListDevices(ref temp,ref temp2,0x80000000u);
			return new System.IntPtr(temp).ToInt32();
		}
		/// <summary>
		/// Queries each index from zero up to the count just read, so the array has exactly one
		/// serial string per counted device.
		/// </summary>
		public static string[] GetConnectedSerialNumbers()
		{

			int num_dev = GetNumberDevicesConnected();
			string[] ser_num = new string[num_dev];
			for(int i=0;i<num_dev;i++)
			{
				StringBuilder serialnum = new StringBuilder();
				FT_ListDevices(new IntPtr(i),serialnum,0x40000001u);
				ser_num[i]=serialnum.ToString();
			}
			return ser_num;
			
		}
		/// <summary>
		/// Reads fields by sibling position, not by element name. The first child is skipped, then
		/// serial, latency and baud rate follow in the order SaveXML writes them. An empty serial
		/// element has no text child and yields an empty string. A missing or malformed later field
		/// is reported through valbezaForm.processException without rethrowing, and fields read
		/// before it stay set.
		/// </summary>
		public override void LoadXML(XmlNode iostream)
		{
			try
			{
				XmlNode node = iostream.FirstChild.NextSibling;
				if(node.FirstChild != null)
				{
					DeviceSerial = System.Convert.ToString(node.FirstChild.Value);
				}
				else
					DeviceSerial = "";
				XmlNode node2 = node.NextSibling;
				LatencyMs = System.Convert.ToByte(node2.FirstChild.Value);
				XmlNode node3 = node2.NextSibling;
				BaudRate = System.Convert.ToInt32(node3.FirstChild.Value);

			}
			catch(Exception E)
			{
				valbezaForm.processException(new BririMexException("Error Loading USB XML \n"+E.Message),false);
			}
		}
		public override string SaveXML()
		{
			string ToXML = "\t<comms>\n";
			ToXML+="\t<type>USB</type>\n";
			// The serial is stored under the deviceindex element; LoadXML locates it by position
			// only, so the element order here must match what LoadXML expects.
			ToXML+="\t<deviceindex>"+DeviceSerial.ToString()+"</deviceindex>\n";
			ToXML+="\t<latencyms>"+LatencyMs.ToString()+"</latencyms>\n";
			ToXML+="\t<baudrate>"+BaudRate.ToString()+"</baudrate>\n";
			ToXML+="\t</comms>\n";
			return ToXML;
		}

		public override void ResetPort()
		{
			FT_ResetDevice(ftHandle);
		}
		/// <summary>
		/// The wire index is not consulted; data.data must hold a byte[], or the cast throws.
		/// </summary>
		public override bool setValue(int wire,DataType data)
		{
			Write((byte[])data.data);
			return true;
		}
		/// <summary>
		/// Links the transmit channel back to this port as its controlling hardware; nothing
		/// happens when no transmit channel is assigned.
		/// </summary>
		public override void assignChannels()
		{
			if(this.TransmitChannel != null)
				this.TransmitChannel.controlHardware=this;
		}
		
		/// <summary>
		/// The lock on this port serializes concurrent writers. On a driver error the device is
		/// reopened with the current settings and false is returned; the bytes are not resent, so
		/// retrying is up to the caller.
		/// </summary>
		public override bool Write(byte[] outbytes)
		{
			System.IntPtr temp;
			lock(this)
			{
				temp = new System.IntPtr(0);
				if((FT_Write(ftHandle,outbytes,outbytes.Length,out temp))!=FT_STATUS.FT_OK)
				{
					this.InitializeHardware();
					return false;
				}
				return true;
			}
		}
		public override byte[] Read()
		{
			System.IntPtr buf_size = new System.IntPtr(0);
			System.IntPtr BytesWrote = new System.IntPtr(0);
			// The pending byte count from the driver decides the read size; a failed query reopens
			// the device before the size check.
			if(FT_GetQueueStatus(ftHandle,out buf_size)!=FT_STATUS.FT_OK)
			{
				this.InitializeHardware();
			}
			// Null is returned both when nothing is waiting and when the read fails.
			if(buf_size.ToInt32()>0)
			{
				byte[] buffer = new byte[buf_size.ToInt32()];
				if(FT_Read(ftHandle,buffer,buf_size.ToInt32(),out BytesWrote)!=FT_STATUS.FT_OK)
				{
					return null;
				}
				return buffer;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Appends whatever is queued to buffer starting at bufferPtr, grows buffer when needed,
		/// and advances bufferPtr. Returns the byte count, 0 when the queue is empty, or -1 after a
		/// failed status query that triggered a reopen.
		/// </summary>
		public override int ReadInBuffer(ref byte[] buffer,ref uint bufferPtr)
		{
			System.IntPtr buf_size = new System.IntPtr(0);
			System.IntPtr BytesWrote = new System.IntPtr(0);
			if(FT_GetQueueStatus(ftHandle,out buf_size)!=FT_STATUS.FT_OK)
			{
				this.InitializeHardware();
				return -1;
			}
			if(buf_size.ToInt32()>0)
			{
				byte[] recdata = new byte[buf_size.ToInt32()];
				FT_Read(ftHandle,recdata,buf_size.ToInt32(),out BytesWrote);
				if(buffer.Length-bufferPtr>=BytesWrote.ToInt32())
				{
					Array.Copy(recdata,0,buffer,(int)bufferPtr,BytesWrote.ToInt32());
				}
				else
				{
					// Grows to exactly the needed size. For example, with buffer length 10,
					// bufferPtr 8 and 5 bytes read, only 2 slots remain, so a 13-byte array
					// receives the first 8 old bytes plus the 5 new ones, and bufferPtr becomes
					// 13.
					byte[] tempbuffer = new byte[bufferPtr+BytesWrote.ToInt32()];
					Array.Copy(buffer,0,tempbuffer,0,(int)bufferPtr);
					Array.Copy(recdata,0,tempbuffer,(int)bufferPtr,BytesWrote.ToInt32());
					buffer = tempbuffer;
				} 
				bufferPtr+=(uint)BytesWrote.ToInt32(); 
				return BytesWrote.ToInt32();
			}
			else
				return 0;
		}
		protected override void InBufferMonitor()
		{
		}
		public override void InitializeHardware()
		{
			// Opens the device by the serial string in DeviceSerial. On success it applies baud
			// rate, latency, data bits, stop bits, parity and flow control, with enum values cast
			// straight to the driver's numeric codes, and then raises ConnectEvent. On failure it
			// throws only when AutoReconnect is false; otherwise it returns quietly, and later
			// reads and writes call it again.
			FT_STATUS test = FT_OpenEx(this.DeviceSerial,1u,out ftHandle);
			if(test==FT_STATUS.FT_OK)
			{	
				FT_SetBaudRate(this.ftHandle,this.BaudRate);
				FT_SetLatencyTimer(this.ftHandle,this.LatencyMs);
				FT_SetDataCharacteristics(this.ftHandle,(byte)this.DataBits,(byte)this.StopBits,(byte)this.Parity);
				FT_SetFlowControl(this.ftHandle,(ushort)this.FlowControl,0,0);
				if(ConnectEvent !=null)
					this.ConnectEvent();
			}
			else if(this.AutoReconnect==false)
				throw new BririMexException("Could not open USB Adapter "+this.DeviceSerial);
		}
		public override void shutdownHardware()
		{
			// Releases the handle opened by InitializeHardware; InitializeHardware must run again
			// before further I/O on this port.
			FT_Close(this.ftHandle);
			FT_ResetDevice(this.ftHandle);
		}

	}
}
