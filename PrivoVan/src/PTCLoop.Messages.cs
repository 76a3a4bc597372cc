/*
 * Builds and parses the messages of a loop protocol in which every 8-bit value travels as two
 * elements, low nibble first, after a header byte that carries the address. A shared abstract base
 * holds address, command, data, priority and delivery flags. Outgoing messages turn themselves
 * into a frame through GetByteArray, and incoming ones fill their fields from a received frame
 * through DecodeMessage. Both directions guard the frame with a 16-bit checksum, the negated sum
 * of the rebuilt bytes, written as four nibbles before the trailer. An incoming frame that flags
 * an error has its code turned into a name by SystemError.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using GrayIris.Utilities;

namespace PrivoVan
{
    /// <summary>
    /// Translates the 16 bit error codes from SCPI
    /// to a readable ASCII message
    /// </summary>
	public class SystemError
	{
		/// <summary>
		/// Member names serve as the readable messages returned by GetString; all listed codes are
		/// negative, with 0 meaning no error.
		/// </summary>
		public enum Error: int
			{
				None=0,
				UndefinedHeader=-113,
				UnexpectedNumberOfParameters=-115,
				NumericDataError=-120,
				InvalidCharacterInNumber=-121,
				StringDataError=-150,
				NotConnected=-200,
				CommandProtected=-203,
				SettingConflict=-221,
				DataOutOfRange=-222,
				IllegalParameterValue=-224,
				DataCorruptOrStale=-230,
				HardwareError=-240,
				HardwareMissing=-241,
				TxRamFailure=-242,
				RxRamFailure=-243,
				FmRamFailure=-244,
				CrcFailure=-245,
				CorruptMedia=-253,
				OutOfMemory=-291,
				DeviceBusy=-311,
				ProgramNotLoaded=-335,
				QueueOverflow=-350,
				TimeOutError=-365,
				DataNotAvailable=-401,
				Overflow=-901,
				Timeout=-902,
				Address=-903,
				MsgLength=-904,
				DeviceTypeConflict=-905,
				Checksum=-906,
				ProgramNotFound=-907,
				FlashError=-908,
				StateConflict=-909,
				InvalidLoop=-910,
				LocalMode=-911,
				InvalidDevice=-912,
				NotYetSupported=-913,
				EchoError=-914,
				TagError=-915,
				LoopBreakError=-916,
				MessageFormatError=-917
			}

		/// <summary>
		/// Converts an error code to its name.
		/// </summary>
		public static string GetString(int error)
		{
			// Casting an int to an enum does not check that the value is defined, so a listed code
			// such as -222 yields "DataOutOfRange", while an unlisted one such as -999 yields its
			// digits "-999" from Enum.ToString.
			try
			{
				Error err = (Error) error;
				return err.ToString();
			}
			catch
			{
				return("Unknown error");
			}
		}
	}

	[ComVisible(false)]
	public abstract class VALBEZALoopMessage
	{
		/// <summary>
		/// Incoming decoding keeps only the low five bits of the address, and outgoing frames OR it
		/// into the header and trailer bytes.
		/// </summary>
		protected byte _Address;
		protected byte[] _Data;
		protected byte _Command;
        protected string _CommandString;
        protected PSIMessagePriority _Priority;

        public PSIMessagePriority Priority
        {
            get { return _Priority; }
            set { _Priority = value; }
        }

		public bool BackgroundMessage
		{
			get {return _BackgroundMessage;}
            set { _BackgroundMessage = value; }
		}

		public bool MasterMode
		{
			get {return _MasterMode;}
            set { _MasterMode = value; }
		}

		public bool NoReply
		{
			get {return _NoReply;}
            set { _NoReply = value; }
		}

        public bool Critical
        {
            get { return _Critical; }
            set { _Critical = value; }
        }

		/// <summary>
		/// Defaults describe a foreground, non-critical message in master mode that expects a
		/// reply.
		/// </summary>
		protected bool _BackgroundMessage=false;
        protected bool _Critical = false;
        protected bool _MasterMode = true;
        protected bool _NoReply = false;

		public byte Address
		{
			get {return _Address;}
		}
		/// <summary>
		/// Only 9-bit messages carry a loop number; they override this.
		/// </summary>
		public virtual byte LoopNumber { get; set; }
		public byte[] Data
		{
			get{return _Data;}
			set{_Data=value;}
		}
		public byte Command
		{
			get{return _Command;}
			set{_Command=value;}
		}
		public VALBEZALoopMessage()
		{
		}
	}
	[ComVisible(false)]
	public abstract class VALBEZALoopOutMessage : VALBEZALoopMessage
	{
		public enum MessageType {LOOPSTANDARD, EXPLICITBOARDLEVEL, EXPLICITBOARDSPECIFIC, IO, CONTROLLER, SYSTEMBROADCASTLEVEL};
		protected MessageType _messageType;
		public MessageType messageType
		{
			get{return _messageType;}
		}
		protected VALBEZABoard _SourceBoard;
		public VALBEZABoard SourceBoard
		{
			get{return _SourceBoard;}
		}
		public string CommandString
		{
			get{return(_CommandString);}
		}


		/// <summary>
		/// Builds a message for a bare address with no source board, so SourceBoard stays null.
		/// </summary>
		public VALBEZALoopOutMessage(byte address,MessageType type, PSIMessagePriority priority , byte command, byte[] data, string commandString)
		{
			_SourceBoard=null;
			_messageType=type;
			_Address=address;
			_Command=command;
			_Data=data;
			_CommandString=commandString;
            _Priority = priority;
		}
		/// <summary>
		/// The address comes from the source board, so a null source throws NullReferenceException
		/// here.
		/// </summary>
		public VALBEZALoopOutMessage(VALBEZABoard source, MessageType type, PSIMessagePriority priority, byte command, byte[] data, string commandString)
		{
			_SourceBoard=source;
			_messageType=type;
			_Address=source.Address;
			_Command=command;
			_Data=data;
			_CommandString=commandString;
            _Priority = priority;
		}
		public abstract byte[] GetByteArray();
	}
	[ComVisible(false)]
	public abstract class VALBEZALoopInMessage : VALBEZALoopMessage
	{
		protected bool _Pending;
		protected bool _Connected;
		protected bool _Error;
		protected bool _SetupChanged;
		protected byte[] _RawMessage;
		protected byte _Status;
		protected short _ErrorCode;
		protected string _ErrorMessage;
        /// <summary>
        /// The outgoing message this response belongs to; it is set from outside, not by
        /// DecodeMessage.
        /// </summary>
        protected VALBEZALoopOutMessage _OutMessage;

		public VALBEZALoopOutMessage OutMessage
		{
			get{return _OutMessage;}
            set { _OutMessage = value; }
		}

		public byte[] RawMessage
		{
			get{return _RawMessage;}
		}
		public byte Status
		{
			get{ return _Status;}
            set { _Status = value; }
		}
		public string CommandString
		{
			get{return _CommandString;}
            set { _CommandString = value; }
		}
		public bool Connected
		{
			get{return _Connected;}
		}
		public bool SetupChanged
		{
			get{return _SetupChanged;}
		}
		public bool Error
		{
			get{return _Error;}
            set { _Error = value; }
		}
		public string ErrorMessage
		{
			get{return _ErrorMessage;}
            set { _ErrorMessage = value; }
		}
		public short ErrorCode
		{
			get{return _ErrorCode;}
            set { _ErrorCode = value; }
		}
		public bool Pending
		{
			get{return _Pending;}
		}
		public abstract VALBEZALoop.ResponseMessageError DecodeMessage(byte[] message);

		public VALBEZALoopInMessage()
		{
		}
	}
	[ComVisible(false)]
	public class VALBEZALoopInMessage8Bit : VALBEZALoopInMessage
	{
		/// <summary>
		/// Incoming frames use header 0xE0 and trailer 0xA0, unlike 0xC0 and 0x80 for outgoing
		/// frames.
		/// </summary>
		private const byte _BOM = 0xE0;
		private const byte _EOM = 0xA0;
		public static byte BOM
		{
			get{return(_BOM);}
		}
		public static byte EOM
		{
			get{return(_EOM);}
		}
		public VALBEZALoopInMessage8Bit()
		{
		}

        public override VALBEZALoop.ResponseMessageError DecodeMessage(byte[] message)
        {
            // The checksum is checked before any field is touched, so a corrupt frame leaves
            // earlier decoded values in place.
            if (!VerifyChecksum(message))
                return (VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR);
            try
            {
                _RawMessage = message;
                _Address = (byte)(message[0] & 0x1F);
                // Elements 1 and 2 rebuild the status byte, whose bit 0 marks connected, bit 1
                // pending, bit 2 error and bit 4 setup changed.
                Status = (byte)(message[1] | (message[2] << 4));
                _Connected = (byte)(Status & 0x01) == 0x01;
                _Pending = (byte)(Status & 0x02) == 0x02;
                _SetupChanged = (byte)(Status & 0x10) == 0x10;

                // Elements 3 and 4 give the data byte count n, and data byte i is rebuilt from
                // elements 5+2i and 6+2i; a count larger than the frame holds raises
                // IndexOutOfRangeException, which becomes MESSAGE_FORMAT_ERROR after the fields
                // above have already changed.
                _Data = new byte[message[3] | (message[4] << 4)];
                for (int i = 0; i < _Data.Length; i++)
                {
                    _Data[i] = (byte)(message[5 + (i * 2)] | (message[(5 + (i * 2)) + 1] << 4));
                }
                if ((byte)(Status & 0x04) == 0x04)
                {
                    _Error = true;
                    // With the error bit set, the first two data bytes form the code through
                    // BitConverter.ToInt16 in the machine's byte order; fewer than two data bytes
                    // throw and end as MESSAGE_FORMAT_ERROR.
                    _ErrorCode = BitConverter.ToInt16(_Data, 0);
                    _ErrorMessage = SystemError.GetString(_ErrorCode);
                }
            }
            catch (Exception)
            {
                return (VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR);

            }
            return VALBEZALoop.ResponseMessageError.SUCCESS;     // No Error
        }

        /// <summary>
        /// Ten elements is the shortest accepted frame: header, two status nibbles, two count
        /// nibbles, four checksum nibbles and the trailer.
        /// </summary>
        private bool VerifyChecksum(byte[] message)
        {
            if (message.Length >= 10)
            {
                short computedChecksum = 0;
                // Sums each rebuilt byte from element 1 up to the checksum (status, count and
                // data) in a short that wraps on overflow, then negates the sum.
                for (int i = 1; i < message.Length - 5; i += 2)
                {
                    computedChecksum += (byte)(message[i] | (byte)(message[i + 1] << 4));
                }
                computedChecksum = (short)(-computedChecksum);

                byte b0 = (byte)(message[message.Length - 5] | (byte)(message[message.Length - 4] << 4));
                byte b1 = (byte)(message[message.Length - 3] | (byte)(message[message.Length - 2] << 4));
                // For example, a frame with status 0x01 and no data sums to 1 and computes -1; its
                // nibbles F, F, F, F give b0 = 0xFF and b1 = 0xFF, so 0xFFFF casts to the short -1
                // and matches.
                short readChecksum = (short)( b0 | (b1 << 8));
                if (readChecksum == computedChecksum)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
	}

    [ComVisible(false)]
    public class VALBEZALoopOutMessage8Bit : VALBEZALoopOutMessage
    {
        private const byte _BOM = 0xC0;
        private const byte _EOM = 0x80;
        public static byte BOM
        {
            get { return (_BOM); }
        }
        public static byte EOM
        {
            get { return (_EOM); }
        }

        /// <summary>
        /// A trigger message is sent as the header byte alone, with no command, data or checksum.
        /// </summary>
        private bool _TriggerMessage = false;
        public bool TriggerMessage
        {
            get{return _TriggerMessage;}
            set{_TriggerMessage=value;}
        }

        public VALBEZALoopOutMessage8Bit(VALBEZABoard source, PSIMessagePriority priority, MessageType type,
            byte command, byte[] data, string commandString)
            : base(source, type, priority, command, data, commandString)
        { }
        public VALBEZALoopOutMessage8Bit(byte address, PSIMessagePriority priority, MessageType type,
            byte command, byte[] data, string commandString)
            : base(address, type, priority, command, data, commandString)
        { }

        public override byte[] GetByteArray()
        {
            if (_TriggerMessage)
            {
                return new byte[] { (byte)(BOM | Address) };
            }
            else
            {
                // Frame size is 10 + 2n elements for n data bytes: header, two command nibbles,
                // two count nibbles, two nibbles per data byte, four checksum nibbles and the
                // trailer.
                byte[] message = new byte[1 + 4 + (Data.Length * 2) + 4 + 1];

                // BOM and address
                message[0] = (byte)(BOM | Address);

                // Write the 8 bit command, low nibble first
                message[1] = (byte)(Command & 0x0F);
                message[2] = (byte)(Command >> 4);

                // Write the 8 bit count of the following bytes, low nibble first
                message[3] = (byte)((byte)Data.Length & 0x0F);
                // The count field carries Data.Length modulo 256, while the checksum below adds
                // the full length.
                message[4] = (byte)((byte)Data.Length >> 4);

                // Write the following bytes each as 8 bits, low nibble first
                short computedChecksum = (short)(Command + Data.Length);
                for (int i = 0; i < Data.Length; i++)
                {
                    computedChecksum += Data[i];
                    message[5 + (i * 2)] = (byte)(Data[i] & 0x0F);
                    message[5 + (i * 2) + 1] = (byte)(Data[i] >> 4);
                }

                // caclulate Checksum
                // CHKSUM
                computedChecksum =(short)(-1 * computedChecksum);
                // The checksum is the negated sum of command, length and data bytes, written low
                // nibble first; for command 0x12 with no data it is -18, or 0xFFEE, giving nibbles
                // E, E, F, F.
                message[message.Length - 5] = (byte)(computedChecksum & 0x0F);
                message[message.Length - 4] = (byte)((computedChecksum & 0x00F0) >> 4);
                message[message.Length - 3] = (byte)((computedChecksum & 0x0F00) >> 8);
                message[message.Length - 2] = (byte)((computedChecksum & 0xF000) >> 12);
                message[message.Length - 1] = (byte)(_EOM | Address);
                return message;
            }
        }
    }
}
