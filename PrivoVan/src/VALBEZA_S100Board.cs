/*
 * Drives an S100 board whose settings look like a serial port's: baud rate, parity, receive and
 * transmit terminators and an XON flag. Setter methods and Read/Write pack small byte payloads and
 * send them as explicit BS messages tagged with a StandardBSMessageCodes value. The loop's replies
 * come back through the override hooks. Configuration (8 bytes) and output (38 bytes) replies are
 * decoded into the private structs, and the matching event is then raised. In diagnostic mode the
 * constructor attaches a VALBEZA_S100BoardUI, and raw IO readback is forwarded to it.
 */
using System;
using System.Xml;
using GrayIris.Utilities;
using System.Runtime.InteropServices;
using NationalInstruments.UI.WindowsForms;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for VALBEZA_S100Board.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class VALBEZA_S100Board : VALBEZABoard
	{
		#region Structures & Enumerations
		public struct DeviceValue 
		{
			public byte reserved1;
		}

		/// <summary>
		/// The field order matches the 8-byte configuration reply: a 4-byte baud rate, then one
		/// byte each for terminatorRx, terminatorTx, parity and xon.
		/// </summary>
		public struct DeviceConfiguration
		{
			public uint baudRate;
			public byte terminatorRx;
			public byte terminatorTx;
			public byte parity;
			public byte xon;
		}

		public struct DeviceCalibration
		{
			public byte	reserved1;
		}

		/// <summary>
		/// Filled from the first 8 bytes of an output reply: a 4-byte unsigned baud rate, then a
		/// 4-byte float error.
		/// </summary>
		public struct DeviceOutput
		{
			public uint baudRate;
			public float baudRateError;
		}

		/// <summary>
		/// These values are sent as the command byte of each explicit message, and each name's
		/// ToString() text is sent with it as the message label.
		/// </summary>
		public enum StandardBSMessageCodes
		{
			CONFIGUREBAUDRATE = 1,
			CONFIGURETERMINATOR = 2,
			READ = 3,
			WRITE = 4,
			CONFIGUREPARITY = 5,
			CONFIGUREXON = 6
		}

		/// <summary>
		/// The setters take a raw byte rather than this enum, so callers cast it themselves; None
		/// is 0 and Space is 4.
		/// </summary>
		public enum Parity
		{
			None,
			Odd,
			Even,
			Mark,
			Space,
		}
		#endregion

		#region Event Delegates
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetValueDelegate(DeviceValue value);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate void GetOutputDelegate(DeviceOutput output);
		#endregion

		#region Events
		public event GetValueDelegate DeviceValueIn;
		public event GetConfigurationDelegate DeviceConfigurationIn;
		public event GetCalibrationDelegate DeviceCalibrationIn;
		public event GetOutputDelegate DeviceOutputIn;
		#endregion

		private DeviceCalibration _calibration;
		private DeviceConfiguration _configuration;
		private DeviceOutput _output;
		private DeviceValue _value;

		#region Public variable access properties

		/// <summary>
		/// Every getter here returns a struct, so the caller gets a copy; changing it does not
		/// change the board's stored state.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DeviceCalibration calibration
		{
			get 
			{
				return _calibration;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DeviceConfiguration configuration
		{
			get
			{
				return _configuration;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DeviceOutput output
		{
			get
			{
				return _output;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DeviceValue value
		{
			get
			{
				return _value;
			}
		}

		#endregion

		#region Class Management (Constructor/Destructor)
        public VALBEZA_S100Board() : base(8)
		{
            // Give the board a kind of device that it is controlling - a UUT
            DeviceType = VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_S100;

			// If this is running in diag mode, then add the UI to it
			if (DiagnosticMode) 
			{
				UI = new VALBEZA_S100BoardUI(this);
			}
		}
        #endregion

		#region Class Specific Functions and subs

		/// <summary>
		/// Builds the recurring low-priority READ request with a zeroed 2-byte payload, and marks
		/// it as background traffic.
		/// </summary>
		public override VALBEZALoopOutMessage GetIORequest()
		{
            VALBEZALoopOutMessage loopMessageOut = Loop.GetLoopOutMessage(this, PSIMessagePriority.LOW, VALBEZALoopOutMessage.MessageType.IO,
															(byte)StandardBSMessageCodes.READ, new byte[2], StandardBSMessageCodes.READ.ToString());

            loopMessageOut.BackgroundMessage = true;

			// set background flag to controll whether we are write to device flags
			return loopMessageOut;
		}

		/// <summary>
		/// Only a reply with no error and exactly 38 data bytes is accepted; any other length is
		/// silently ignored. Only the first 8 bytes are decoded here.
		/// </summary>
		protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
		{

			//Get message data
			if ((output.Error == false) && ( output.Data.Length == 38))
			{

				int i = 0;

				// Process Values
				_output.baudRate = BitConverter.ToUInt32(output.Data, i);
				i += 4;
				// The float is read in host byte order from bytes 4 to 7.
				_output.baudRateError = BitConverter.ToSingle(output.Data,i);
				i += 4;

				//Now give the message to any registered output listeners
				if (DeviceOutputIn != null)
					DeviceOutputIn(_output);
			}
		}

		/// <summary>
		/// Example: data 80 25 00 00 0D 0A 00 01 gives baudRate 0x2580 = 9600 (little-endian host),
		/// terminatorRx 0x0D, terminatorTx 0x0A, parity 0, xon 1. A reply of any length other than
		/// 8 is dropped.
		/// </summary>
		protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
		{
			// Get message data
			if ((configuration.Error == false) && (configuration.Data.Length == 8))
			{
				int i = 0;

				// Process Values
				_configuration.baudRate=BitConverter.ToUInt32(configuration.Data,i);
				i += 4;
				_configuration.terminatorRx=configuration.Data[i++];
				_configuration.terminatorTx = configuration.Data[i++];
				_configuration.parity=configuration.Data[i++];
				_configuration.xon = configuration.Data[i++];

				//Now give the message to any registered configuration listeners
				if (DeviceConfigurationIn != null)
					DeviceConfigurationIn(_configuration);
			}
		}

		/// <summary>
		/// The command byte is the literal 1, which equals CONFIGUREBAUDRATE. The payload is the
		/// 4-byte baud rate in host byte order.
		/// </summary>
		public void SetBaudRate(uint baudRate, bool background, PSIMessagePriority priority)
		{
			byte[] baudRateBytes = BitConverter.GetBytes(baudRate);
			SendExplicitMessageBS(1, baudRateBytes, background, StandardBSMessageCodes.CONFIGUREBAUDRATE.ToString(), priority);
		}
		
		public void SetParity(byte parity, bool background, PSIMessagePriority priority)
		{
			// The parity byte is padded with a zero so the payload is two bytes long, like the
			// other single-setting commands.
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREPARITY,new byte[]{parity, 0}, background, StandardBSMessageCodes.CONFIGUREPARITY.ToString(), priority);
		}

		public void SetTerminators(byte toDevice, byte fromDevice, bool background, PSIMessagePriority priority)
		{
			// The payload is ordered toDevice first, then fromDevice.
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGURETERMINATOR, new byte[]{toDevice,fromDevice}, background, StandardBSMessageCodes.CONFIGURETERMINATOR.ToString(), priority);
		}

		public void SetXon(bool xon, bool background, PSIMessagePriority priority)
		{
			// true is sent as 1 and false as 0, each followed by a zero pad byte.
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREXON,new byte[]{(byte)(xon?1:0), 0}, background, StandardBSMessageCodes.CONFIGUREXON.ToString(), priority);
		}

		/// <summary>
		/// The port settings are the board's configuration, so a setup read asks for it.
		/// </summary>
		public override void GetSetup(bool background)
		{
			GetConfiguration(background, PSIMessagePriority.MEDIUM);
		}

		public void Read(bool background, PSIMessagePriority priority)
		{
			SendExplicitMessageBS((byte)StandardBSMessageCodes.READ,new byte[2], background, StandardBSMessageCodes.READ.ToString(), priority);
		}

		/// <summary>
		/// Each write is length-prefixed. For data {0x41, 0x42} the payload is {2, 0x41, 0x42}. The
		/// byte cast keeps only the low 8 bits, so 300 bytes gives a prefix of 44. A null array
		/// throws at data.Length.
		/// </summary>
		public void Write(byte[] data, bool background, PSIMessagePriority priority)
		{
			byte[] writeData = new byte[data.Length+1];
            writeData[0] = (byte)data.Length;
			data.CopyTo(writeData,1);

			SendExplicitMessageBS((byte)StandardBSMessageCodes.WRITE,writeData, background, StandardBSMessageCodes.WRITE.ToString(), priority);
		}

		#region error processing
		//
		// Function: TimeoutErrorBS
		//
		// Description: called to handle a timeout error
		//
		//

		protected override void TimeoutErrorBS()
		{

		}

		//
		// Function: EchoErrorBS
		//
		// Description: called to handle an echo error
		//
		//

		protected override void EchoErrorBS()
		{

		}

		//
		// Function: ChecksumErrorBS
		//
		// Description: called to handle a checksum error
		//
		//

		protected override void ChecksumErrorBS()
		{

		}

		//
		// Function: MessageSuccessBS
		//
		// Description: called to handle a successful bit set message
		//
		//

		protected override void MessageSuccessBS()
		{


		}
		#endregion

		/// <summary>
		/// Nothing is read back from XML, so a loaded board keeps its constructor defaults.
		/// </summary>
		public override void LoadXML(XmlNode loopNode)
		{
		}
	
		/// <summary>
		/// The name is escaped for XML, and the address is written as its ToString() text.
		/// </summary>
		public override string SaveXML()
		{
			string xmlString = "\t<board>\n";

			xmlString += "\t<type>S100</type>\n";
			xmlString += "\t<name>"+System.Security.SecurityElement.Escape(Name.ToString())+"</name>\n";
			xmlString += "\t<address>"+Address.ToString()+"</address>\n";

			xmlString += "\t</board>\n";
			return xmlString;
		}

		#region Server interaction
		/// <summary>
		/// Only a reply with no error and at least one byte goes on to the UI. The constructor
		/// creates a VALBEZA_S100BoardUI only in diagnostic mode, and the cast here relies on that.
		/// </summary>
		protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
		{
			// Check for errors
			if ((IOmessage.Error == false) && (IOmessage.Data.Length > 0) )
			{
				if (DiagnosticMode) 
				{
					((VALBEZA_S100BoardUI)UI).ChannelReadback(IOmessage.Data);
				}
			}
		}

		protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
		{
			// Note that some types of messages do not require responses, but will get them anyway. 

			StandardBSMessageCodes code = (StandardBSMessageCodes)BSmessage.Command;

			switch (code)
			{
				case StandardBSMessageCodes.WRITE:
					// No writes require a response
					break;
			}
	
		}


		#endregion

		/// <summary>
		/// This ignores both arguments and always reports success.
		/// </summary>
		public override bool setValue(int wire, DataType data)
		{
			return true;
		}
		#endregion
	}
}
