/*
 * Models a B10 board on a VALBEZA loop: it builds board-specific command messages and decodes the
 * fixed-length byte replies that come back. Command methods pack a small payload, get a message
 * from Loop.GetLoopOutMessage with a StandardBSMessageCodes code and hand it to
 * ExplicitBSMessageOut. The Process overrides check each reply's Error flag and exact length,
 * unpack bit fields and BitConverter values at fixed offsets into private structs, and raise the
 * matching events. Replies to explicit commands arrive in ProcessExplicitBSResponse, which maps
 * the command code back to an event, such as the temperature reply for GetTemperature. The
 * read-only properties return copies of the last decoded structs.
 */
namespace PrivoVan {

	using System;
	using System.Runtime.InteropServices;
	using System.Xml;

	[ComVisible(false)]
	public class VALBEZA_B10Board: VALBEZABoard {
		/// <summary>
		/// The IO reply holds 8 digital inputs; the output and polarity decoding also use 8 bits.
		/// </summary>
		public const int DIGIN_COUNT = 8;
		public const int DIGOUT_COUNT = 8;
		public struct DeviceDataOut {
			public VALBEZABoard.MessageHeader header;
			public uint triggerCount;
			public DeviceDigital digital;
			public bool[] digIn;
			public int encoderA;
			public int encoderB;
			public uint[] counters;
			/// <summary>
			/// Total IO reply length: a 12-byte header, a 4-byte trigger count, a status byte, a
			/// digital-input byte, two 4-byte encoders and four 4-byte counters: 12+4+1+1+8+16 =
			/// 42.
			/// </summary>
			public static int size =  42;
		}
		public enum StandardBSMessageCodes: int {
			ConfigurePolarity = 1,
			FetchTemperature = 2,
			OutputDigital = 3,
			EncoderReset = 4,
			ConfigureEncoder = 5,
			ConfigureCounters = 6,
		}
		public struct DeviceCalibration {
			public short reserved;
		}
		/// <summary>
		/// Filled only by ProcessBoardConfiguration from a 14-byte reply: 8 polarity bits, two
		/// index-enable bytes, two index-invert bytes, two 4-byte full scales and 4 counter bits.
		/// </summary>
		public struct DeviceConfiguration {
			public bool[] digitalPolarity;
			public bool[] encoderIndexEnable;
			public bool[] encoderIndexInvert;
			public int[] encoderFullScale;
			public bool[] counterChannels;
		}
		public struct DeviceDigital {
			public bool measuring;
			public bool triggering;
		}
		[ComVisible(false)]
		public delegate void DeviceIOInDelegate(DeviceDataOut io);
		public struct DeviceJumper {
			public byte boardType;
		}
		/// <summary>
		/// Filled only by ProcessBoardOutput from a 5-byte reply: one byte of output bits and a
		/// 4-byte trigger-point count.
		/// </summary>
		public struct DeviceOutput {
			public bool[] digOut;
			public uint triggerPoints;
		}
		[ComVisible(false)]
		public delegate void DeviceStatusInDelegate(uint triggerCount, DeviceDigital digital);
		public struct DeviceValue {
			public DeviceJumper jumper;
			public char model;
			public byte inputCount;
			public byte outputCount;
		}
		[ComVisible(false)]
		public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
		[ComVisible(false)]
		public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
		[ComVisible(false)]
		public delegate void GetOutputDelegate(DeviceOutput output);
		[ComVisible(false)]
		public delegate void GetValueDelegate(DeviceValue value);
		private DeviceCalibration _calibration;
		private DeviceConfiguration _configuration;
		private DeviceOutput _output;
		private DeviceValue _value;
		/// <summary>
		/// Each event stores its handlers in a private delegate field through explicit add and
		/// remove; the Process methods check the field for null before invoking it, so a reply with
		/// no subscribers is decoded and then dropped.
		/// </summary>
		private DeviceStatusInDelegate DeviceStatusInEvent;
		public event DeviceStatusInDelegate DeviceStatusIn {
			add {
				DeviceStatusInEvent += value;
			}
			remove {
				DeviceStatusInEvent -= value;
			}
		}
		private DeviceIOInDelegate DeviceIOInEvent;
		public event DeviceIOInDelegate DeviceIOIn {
			add {
				DeviceIOInEvent += value;
			}
			remove {
				DeviceIOInEvent -= value;
			}
		}
		private GetValueDelegate DeviceValueInEvent;
		public event GetValueDelegate DeviceValueIn {
			add {
				DeviceValueInEvent += value;
			}
			remove {
				DeviceValueInEvent -= value;
			}
		}
		private GetConfigurationDelegate DeviceConfigurationInEvent;
		public event GetConfigurationDelegate DeviceConfigurationIn {
			add {
				DeviceConfigurationInEvent += value;
			}
			remove {
				DeviceConfigurationInEvent -= value;
			}
		}
		private GetCalibrationDelegate DeviceCalibrationInEvent;
		public event GetCalibrationDelegate DeviceCalibrationIn {
			add {
				DeviceCalibrationInEvent += value;
			}
			remove {
				DeviceCalibrationInEvent -= value;
			}
		}
		private GetOutputDelegate DeviceOutputInEvent;
		public event GetOutputDelegate DeviceOutputIn {
			add {
				DeviceOutputInEvent += value;
			}
			remove {
				DeviceOutputInEvent -= value;
			}
		}

		private CommandReceived SetAnalogInEvent;
		public event CommandReceived SetAnalogIn {
			add {
				SetAnalogInEvent += value;
			}
			remove {
				SetAnalogInEvent -= value;
			}
		}
		private CommandReceived SetDigitalInEvent;
		public event CommandReceived SetDigitalIn {
			add {
				SetDigitalInEvent += value;
			}
			remove {
				SetDigitalInEvent -= value;
			}
		}
		private CommandReceived SetCountersInEvent;
		public event CommandReceived SetCountersIn {
			add {
				SetCountersInEvent += value;
			}
			remove {
				SetCountersInEvent -= value;
			}
		}
		private CommandReceived SetRangeInEvent;
		public event CommandReceived SetRangeIn {
			add {
				SetRangeInEvent += value;
			}
			remove {
				SetRangeInEvent -= value;
			}
		}
		private DataIn GetTemperatureInEvent;
		public event DataIn GetTemperatureIn {
			add {
				GetTemperatureInEvent += value;
			}
			remove {
				GetTemperatureInEvent -= value;
			}
		}
		/// <summary>
		/// These properties return struct copies, but array fields in the copies point to the same
		/// arrays as the stored struct. Each decode allocates new arrays, so an earlier copy keeps
		/// the previous values.
		/// </summary>
		public DeviceValue value {
			get {
				return this._value;
			}
		}
		public DeviceOutput output {
			get {
				return this._output;
			}
		}
		public DeviceConfiguration configuration {
			get {
				return this._configuration;
			}
		}
		public DeviceCalibration calibration {
			get {
				return this._calibration;
			}
		}

		/// <summary>
		/// The UI object is created only in DiagnosticMode, so UI stays unset otherwise.
		/// </summary>
		public VALBEZA_B10Board(): base(2) {
			this.DeviceType = VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_B10;
			if (DiagnosticMode) {
				UI = new VALBEZA_B10BoardUI(this);
			}
		}
		// --------------------------------------------------------------------------------
		// Command VALBEZA_B10Board-specific Input Methods 
		// --------------------------------------------------------------------------------

		public void GetTemperature(bool background, PSIMessagePriority priority) {
			// The payload is two zero bytes; the reading comes back through
			// ProcessExplicitBSResponse as a 4-byte float and raises GetTemperatureIn.
			VALBEZALoopOutMessage loopOutMessage;
			byte[] data = new byte[2];
			loopOutMessage =  Loop.GetLoopOutMessage(this, priority, (VALBEZALoopOutMessage.MessageType) VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (Byte)StandardBSMessageCodes.FetchTemperature, data, ((StandardBSMessageCodes) StandardBSMessageCodes.FetchTemperature).ToString());
			loopOutMessage.BackgroundMessage =  background;
			this.ExplicitBSMessageOut(loopOutMessage);
		}
		// --------------------------------------------------------------------------------
		// Abstract Overrides 
		// --------------------------------------------------------------------------------

		protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage) {
			// Any other length or an error reply is ignored, so no event fires. Offset 12 is where
			// the body starts after the header read by GetMessageHeader.
			if ((!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)) {
				DeviceDataOut ioAvailableData;
				ioAvailableData = new DeviceDataOut();
				ioAvailableData.header = GetMessageHeader(IOmessage.Data);
				int index = 12;
				ioAvailableData.triggerCount = BitConverter.ToUInt32(IOmessage.Data, index);
				index += 4;
				// Status byte at offset 16: bit 0 is measuring and bit 1 is triggering. For
				// example, 0x03 sets both and 0x02 sets only triggering.
				byte b = IOmessage.Data[index++];
				ioAvailableData.digital.measuring = ((b & 0x1) == 0x1);
				ioAvailableData.digital.triggering = ((b & 0x2) == 0x2);
				// The status event fires for every valid reply, even when the header says no IO
				// data is available.
				if ((this.DeviceStatusInEvent != null)) {
					this.DeviceStatusInEvent(ioAvailableData.triggerCount, ioAvailableData.digital);
				}
				// When data is available, the remaining fields are read: offset 17 holds the input
				// bits, 18 and 22 the encoders, and 26 through 41 the four counters, ending
				// exactly at byte 42. BitConverter reads them in the machine's byte order.
				if ((ioAvailableData.header.a500Time != VALBEZABoard.DATA_NOT_AVAILABLE)) {
					byte mask = 0x1;
					ioAvailableData.digIn = new bool[8];
					// Bits are read least significant first: input byte 0x05 gives digIn[0] and
					// digIn[2] true and the rest false.
					for (int i=0; (i < 8); i = (i + 1)) {
						ioAvailableData.digIn[i] = (((IOmessage.Data[index] & mask)) == mask);
						mask = (byte)(mask * 2);
					}
					index += 1;
					ioAvailableData.encoderA = BitConverter.ToInt32(IOmessage.Data, index);
					index += 4;
					ioAvailableData.encoderB = BitConverter.ToInt32(IOmessage.Data, index);
					index += 4;
					ioAvailableData.counters = new uint[4];
					for (int i = 0; i < 4; i++) {
						ioAvailableData.counters[i] = BitConverter.ToUInt32(IOmessage.Data, index);
						index += 4;
					}
					if ((this.DeviceIOInEvent != null)) {
						this.DeviceIOInEvent(ioAvailableData);
					}
				}
			}
		}
		protected override void ProcessBoardValue(VALBEZALoopInMessage value) {
			// Four bytes: only the low two bits of byte 0 form boardType, so 0x07 gives 3. Byte 1
			// is the model character, and bytes 2 and 3 are the input and output counts.
			if ((!value.Error && value.Data.Length == 4)) {
				int index = 0;
				byte b = value.Data[index++];
				this._value.jumper.boardType = (byte)(b & 3);
				this._value.model = ((Char)(value.Data[index++]));
				this._value.inputCount =  value.Data[index++];
				this._value.outputCount = value.Data[index++];
				if ((this.DeviceValueInEvent != null)) {
					this.DeviceValueInEvent(this._value);
				}
			}
		}
		protected override void ProcessBoardOutput(VALBEZALoopInMessage output) {
			// Byte 0 holds the 8 output bits, least significant first, and bytes 1 to 4 hold
			// triggerPoints, which fills the 5 bytes.
			if ((!output.Error && output.Data.Length == 5)) {
				int index = 0;
				this._output.digOut = new bool[8];
				byte mask = 1;
				for (int i=0; (i < 8); i = (i + 1)) {
					this._output.digOut[i] = (((output.Data[index] & mask)) == mask);
					mask = ((byte)((mask * 2)));
				}
				index++;
				this._output.triggerPoints = BitConverter.ToUInt32(output.Data, index);
				index += 4;
				if ((this.DeviceOutputInEvent != null)) {
					this.DeviceOutputInEvent(this._output);
				}
			}
		}
		protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration) {
			// The 2-byte reply is only length-checked, not decoded, so the event passes the stored
			// _calibration unchanged.
			if ((!calibration.Error && calibration.Data.Length == 2)) {
				if ((this.DeviceCalibrationInEvent != null)) {
					this.DeviceCalibrationInEvent(this._calibration);
				}
			}
		}
		protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration) {
			// A byte counts as enabled or inverted only if it equals exactly 1; any other value, 2
			// for example, reads as false.
			if ((!configuration.Error && configuration.Data.Length == 14)) {
				int index = 0;
				this._configuration.digitalPolarity = new bool[8];
				byte mask = 1;
				for (int i=0; (i < 8); i = (i + 1)) {
					this._configuration.digitalPolarity[i] = (((configuration.Data[index] & mask)) == mask);
					mask = ((byte)((mask * 2)));
				}
				index++;
				this._configuration.encoderIndexEnable = new bool[2];
				this._configuration.encoderIndexInvert = new bool[2];
				this._configuration.encoderFullScale = new int[2];
				_configuration.encoderIndexEnable[0] = ((configuration.Data[index++] == 1));
				_configuration.encoderIndexEnable[1] = ((configuration.Data[index++] == 1));
				_configuration.encoderIndexInvert[0] = ((configuration.Data[index++] == 1));
				_configuration.encoderIndexInvert[1] = ((configuration.Data[index++] == 1));
				// The full scales sit at offsets 5 and 9; the counter-channel byte at offset 13 is
				// the 14th and last byte.
				_configuration.encoderFullScale[0] =  BitConverter.ToInt32(configuration.Data, index);
				index = (index + 4);
				_configuration.encoderFullScale[1] =  BitConverter.ToInt32(configuration.Data, index);
				index = (index + 4);
				this._configuration.counterChannels = new bool[4];
				mask = 1;
				// Only the low 4 bits of the last byte are used: 0x1A sets channels 1 and 3.
				for (int i = 0; i < 4; i++) {
					this._configuration.counterChannels[i] = (((configuration.Data[index] & mask)) == mask);
					mask = (byte)(mask * 2);
				}
				index++;
				if ((this.DeviceConfigurationInEvent != null)) {
					this.DeviceConfigurationInEvent(this._configuration);
				}
			}
		}
		protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage) {
			try {
				// Only three codes raise events; replies to ConfigurePolarity, ConfigureEncoder
				// and EncoderReset match no case and are dropped. Any exception from the cast or a
				// handler is discarded by the empty catch.
				switch((StandardBSMessageCodes) BSmessage.Command) {
					case StandardBSMessageCodes.FetchTemperature:
						// The temperature event needs a non-error reply of exactly 4 bytes, read
						// as a float from offset 0.
						if (((!BSmessage.Error && this.GetTemperatureInEvent != null) && 
							((BSmessage.Data != null) && BSmessage.Data.Length == 4))) {
							this.GetTemperatureInEvent(((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode), BitConverter.ToSingle(BSmessage.Data, 0));
						}
						break;
					case StandardBSMessageCodes.OutputDigital:
						// The OutputDigital and ConfigureCounters acknowledgements pass the
						// reply's error code whether or not the reply's Error flag is set.
						if ((this.SetDigitalInEvent != null)) {
							this.SetDigitalInEvent(((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode));
						}
						break;
					case StandardBSMessageCodes.ConfigureCounters:
						if ((this.SetCountersInEvent != null)) {
							this.SetCountersInEvent(((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode));
						}
						break;
				}
			} catch (Exception) {
			}
		}
		// --------------------------------------------------------------------------------

		public void SetDigital(byte digital, bool data, bool background, PSIMessagePriority priority) {
			// The payload is [channel, state], with state 1 for true and 0 for false; for example,
			// channel 3 on sends {3, 1}.
			byte bData = 0;
			if ((data == true)) {
				bData = 1;
			}
			byte[] buffer = new Byte[2] { digital, bData };
			VALBEZALoopOutMessage loopOutMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (Byte)StandardBSMessageCodes.OutputDigital, buffer, ((StandardBSMessageCodes) StandardBSMessageCodes.OutputDigital).ToString());
			loopOutMessage.BackgroundMessage =  background;
			byte[] message =loopOutMessage.GetByteArray();
			this.ExplicitBSMessageOut(loopOutMessage);
		}
		// --------------------------------------------------------------------------------

		public void SetInputPolarity(byte channel, bool polarity, bool background, PSIMessagePriority priority) {
			// Convert.ToByte turns the bool into 1 or 0, so the payload is [channel, 0 or 1].
			byte[] buffer = new Byte[2] { channel, Convert.ToByte(polarity) };
			VALBEZALoopOutMessage loopOutMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (Byte)StandardBSMessageCodes.ConfigurePolarity, buffer, ((StandardBSMessageCodes) StandardBSMessageCodes.ConfigurePolarity).ToString());
			loopOutMessage.BackgroundMessage = background;
			this.ExplicitBSMessageOut(loopOutMessage);
		}
		// --------------------------------------------------------------------------------

		public void SetCounterChannel(byte channel, bool state, bool background, PSIMessagePriority priority) {
			// The payload is [channel, 0 or 1], and the acknowledgement arrives as SetCountersIn.
			byte[] buffer = new Byte[2] { channel, Convert.ToByte(state) };
			VALBEZALoopOutMessage loopOutMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (Byte)StandardBSMessageCodes.ConfigureCounters, buffer, ((StandardBSMessageCodes) StandardBSMessageCodes.ConfigureCounters).ToString());
			loopOutMessage.BackgroundMessage = background;
			this.ExplicitBSMessageOut(loopOutMessage);
		}
		// --------------------------------------------------------------------------------

		public void SetEncoderConfiguration(byte channel, bool indexEnable, bool indexInvert, int fullScale, bool background, PSIMessagePriority priority) {
			// Seven-byte payload: channel, index enable, index invert, then fullScale at bytes 3
			// to 6 in the machine's byte order. For example, 1000 on a little-endian machine
			// becomes E8 03 00 00.
			byte[] buffer = new Byte[7];
			buffer[0] = Convert.ToByte(channel);
			buffer[1] = Convert.ToByte(indexEnable);
			buffer[2] = Convert.ToByte(indexInvert);
			Array.Copy(BitConverter.GetBytes(fullScale), 0, buffer, 3, 4);
			VALBEZALoopOutMessage loopOutMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (Byte)StandardBSMessageCodes.ConfigureEncoder, buffer, ((StandardBSMessageCodes) StandardBSMessageCodes.ConfigureEncoder).ToString());
			loopOutMessage.BackgroundMessage = background;
			this.ExplicitBSMessageOut(loopOutMessage);
		}
		// --------------------------------------------------------------------------------

		public void EncoderReset(byte channel, bool background, PSIMessagePriority priority) {
			// The second byte is padding that keeps the payload at two bytes, like the other
			// commands.
			byte[] buffer = new Byte[2] { channel, 0 };
			VALBEZALoopOutMessage loopOutMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (Byte)StandardBSMessageCodes.EncoderReset, buffer, ((StandardBSMessageCodes) StandardBSMessageCodes.EncoderReset).ToString());
			loopOutMessage.BackgroundMessage = background;
			this.ExplicitBSMessageOut(loopOutMessage);
		}

		// --------------------------------------------------------------------------------

		protected override void TimeoutErrorBS() {
		}
		// --------------------------------------------------------------------------------

		protected override void EchoErrorBS() {
		} 
		// --------------------------------------------------------------------------------

		protected override void ChecksumErrorBS() {
		}
		// --------------------------------------------------------------------------------

		protected override void MessageSuccessBS() {
		}  
		// --------------------------------------------------------------------------------

		public override void LoadXML(XmlNode loopNode) {
		} // LoadXML

		/// <summary>
		/// Builds the XML by string concatenation, with the Name XML-escaped.
		/// </summary>
		public override string SaveXML() {
			// Only Name is escaped; Address is written with ToString, and type is always B10. For
			// example, the name A&B is written as A&amp;B.
			string result = "\t<board>\n";
			result += "\t<type>B10</type>\n";
			result += "\t<name>" + System.Security.SecurityElement.Escape(this.Name.ToString()) + "</name>\n";
			result += "\t<address>" + this.Address.ToString() + "</address>\n";
			result += "\t</board>\n";
			return result;
		} // SaveXML

		public override bool setValue(int wire, DataType data) {
			return true;
		}
	} //VALBEZA_B10Board
} //PrivoVan
