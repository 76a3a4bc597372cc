/*
 * Models one board on a device loop. It builds outgoing command messages through the loop and
 * handles the replies the loop hands back. The loop's thread queues replies by kind (IO,
 * board-level explicit, board-specific explicit), and a monitor thread started in startAcquisition
 * drains them. That thread refreshes the connection and pending state from each reply, then
 * dispatches it by command code to events, flags and overridable per-board handlers. Firmware
 * uploads, FPGA uploads and the FPGA read-to-file run on their own thread, send one block at a
 * time and poll a flag that the monitor thread sets when the matching reply arrives, so they need
 * acquisition to be running. Subclasses supply IO and board-specific reply handling, XML load and
 * save, and the error-notification hooks.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

namespace PrivoVan
{
	/// <summary>
	/// Abstract base for every board type; CreateVALBEZABoardFromXML picks the concrete subclass.
	/// ClassInterfaceType.None means COM clients reach it only through the _VALBEZABoard interface.
	/// </summary>
	[
		Guid("f28128f0-ad88-11db-abbd-0800200c9a66"),
		ClassInterface(ClassInterfaceType.None),
		ToolboxItem(false)
	]
	public abstract class VALBEZABoard : PSIElement, _VALBEZABoard
	{
		#region enums
		/// <summary>
		/// Error codes carried in replies. ProcessExplicitBLResponse casts each reply's ErrorCode
		/// to this type before raising an event, and ProcessMessageQueue compares codes against
		/// CommandProtected. None and NO_ERROR share zero, so a zero code equals both.
		/// </summary>
		public enum ErrorCodes
		{
			None = 0,
			NO_ERROR = 0,
			UndefinedHeader = -113,
			UnexpectedNumberOfParameters = -115,
			NumericDataError = -120,
			InvalidCharacterInNumber = -121,
			NotConnected = -200,
			CommandProtected = -203,
			SettingConflict = -221,
			DataOutOfRange = -222,
			IllegalParameterValue = -224,
			DataCorruptOrStale = -230,
			HardwareError = -240,
			HardwareMissing = -241,
			CorruptMedia = -253,
			OutOfMemory = -291,
			DeviceBusy = -311,
			ProgramNotLoaded = -335,
			QueueOverflow = -350,
			DataNotAvailable = -401

		};

		/// <summary>
		/// FilterHexFile compares the low byte of DeviceType with the deviceType number in a
		/// firmware file, so a file for I400 must say 1. The A-board values from 0xF0 up still fit
		/// in that byte.
		/// </summary>
		public enum PSIDeviceTypes
		{
			DEVICE_TYPE_I400 = 1,
			DEVICE_TYPE_M400 = 2,
			DEVICE_TYPE_D100 = 3,
			DEVICE_TYPE_S100 = 4,
			DEVICE_TYPE_I3200 = 5,
			DEVICE_TYPE_F100 = 6,
			DEVICE_TYPE_E1223 = 7,
			DEVICE_TYPE_M10 = 8,
			DEVICE_TYPE_I200 = 9,
			DEVICE_TYPE_B10 = 10,
			DEVICE_TYPE_N2400 = 11,
			DEVICE_TYPE_F3200 = 12,
			DEVICE_TYPE_H10 = 13,
			DEVICE_TYPE_I404 = 14,
			// Following types are applicable for all A-boards
			DEVICE_TYPE_A300 = 0xF0,
			DEVICE_TYPE_A500 = 0xF1,
			DEVICE_TYPE_A500_R5T5 = 0xF2,
			DEVICE_TYPE_A500_T10 = 0xF3,
			DEVICE_TYPE_A500_GC = 0xF4
		};
		
		/// <summary>
		/// Command codes placed in each message's Command field. ProcessExplicitBLResponse switches
		/// on them, and each sender also passes the name through ToString as the command string
		/// shown in error labels. The codes fall into groups by high nibble: 0xF0, 0xE0, 0xD0 and
		/// 0xC0.
		/// </summary>
		public enum StandardBLMessageCodes
		{
			// For 8-Bit Boards, negative high bit indicates corrupted checksum, empty, incomplete message or timeout
			// For 9-bit A-boards, bit 8 is the echo bit
			SENDIO = 0xF0,		// 240 
			CONFIGURE = 0xF1,	// 241
			CONNECT = 0xF2,		// 242 also Double byte standard start message 0xA5 0xF2
			DLSTART = 0xF3,		// 243 also Double byte standard start message 0xA5 0xF3	
			DLDATA  = 0xF4,		// 244 also Double byte standard start message 0xA5 0xF4	
			DLEND	= 0xF5,		// 245 also Double byte standard start message 0xA5 0xF5	
			GETCALIBRATION = 0xF6,	// 246
			GETCONFIGURATIONSYSTEM = 0xF7,	// 247
			GETCONFIGURATION = 0xF8,		// 248
			GETOUTPUT = 0xF9,		// 249
			GETSTATUS = 0xFA,		// 250
			GETVALUE = 0xFB,		// 251
			RESETNOBOOT = 0xFC,		// 252 also Double byte standard start message 0xA5 0xFC
			TIMEDOUT = 0xFF,		// 255

			CLS = 0xE0,		// 224
			ESE = 0xE1,		// 225
			RCL = 0xE2,		// 226
			RST = 0xE3,		// 227
			SAV = 0xE4,		// 228
			FPGA_READ_REGISTER = 0xE5,		
			FPGA_WRITE_REGISTER = 0xE6,

			FPGAERASE = 0xE8,		//232
			ULFPGADATA = 0xE9,		//233
			DLFPGADATA = 0xEA,		//234

			ABORT = 0xD0,		// 208
			DATACLEAR = 0xD1,	// 209
			DATAFEED = 0xD2,	// 210
			DATAPOINTS = 0xD3,	// 211
			DATASTREAM = 0xD4,	// 212
			DATAVALUE = 0xD5,	// 213
			INITIATE = 0xD6,	// 214
			TRIGGERCOUNT = 0xD7,	// 215
			TRIGGERDELAY = 0xD8,	// 216
			TRIGGERPOINTS = 0xD9,	// 217
			TRIGGERSOURCE = 0xDA,  // 218

			SYSTEMCOMMCHECKSUM = 0xC0,	// 192
			SYSTEMCOMMECHO = 0xC1,		// 193
			SYSTEMCOMMIDENTITY = 0xC2,	// 194
			SYSTEMCOMMTERMINAL = 0xC3,	// 195
			SYSTEMCOMMTIMEOUT = 0xC4,	// 196
			SYSTEMFREQUENCY = 0xC5,		// 197
			SYSTEMPASSWORD = 0xC6,		// 198
			SYSTEMSAFESTATE = 0xC7,		// 199
			SYSTEMSERIALNUMBER = 0xC8,	// 200
			SYSTEMSTATUSQUESTIONABLEENABLE = 0xC9,	// 201
			SYSTEMSTATUSOPERATIONENABLE = 0xCA  // 202
		};

        public enum UnitTypes
        {
            UnitAmp
        };

        /// <summary>
        /// Chooses which IO request GetIORequest builds: SINGLE gives SENDIO and any other value
        /// gives DATASTREAM.
        /// </summary>
        public enum IOModes
        {
            SINGLE = 0,
            STREAMING = 1,
        };

        public enum IOStates
        {
            SINGLE = 0,
            STREAMING = 1,
        };
		#endregion
		#region structs
		/// <summary>
		/// Summary status decoded by DecodeStatus from byte 5 of a 20-byte GETSTATUS reply. The
		/// fields map to bits 0 to 7 in declaration order.
		/// </summary>
		public struct STATUS
		{
			public bool Connected;
			public bool Pending;
			public bool EAV;
			public bool QSB;
			public bool MAV;
			public bool ESB;
			public bool RQS;
			public bool OSB;
		}

        /// <summary>
        /// Standard event register, taken from byte 18 of the status reply, with bits 0 to 7 in
        /// field order.
        /// </summary>
        public struct STATUS_STANDARD
		{
			public bool OperationComplete;
			public bool RequestControl;
			public bool QueryError;
			public bool DeviceDependentError;
			public bool ExecutionError;
			public bool CommandError;
			public bool UserRequest;
			public bool PowerOn;
		}

        /// <summary>
        /// Questionable register from bytes 12 and 13. Voltage through Temperature are bits 0 to 4,
        /// and Calibration through Overrange are bits 8 to 11.
        /// </summary>
        public struct STATUS_QUESTIONABLE
		{
			public bool Voltage;
			public bool Current;
			public bool Time;
			public bool Power;
			public bool Temperature;
			public bool Calibration;
			public bool Zero;
			public bool Eeprom;
			public bool Overrange;
		}
		
		/// <summary>
		/// Operation register from bytes 6 and 7. Bit 3 is skipped, so Measuring is bit 4 and
		/// Reading is bit 7.
		/// </summary>
		public struct STATUS_OPERATION
		{
			public bool Calibrating;
			public bool Setting;
			public bool Ranging;
			public bool Measuring;
			public bool WaitingForTrigger;
			public bool Saving;
			public bool Reading;
		}

		/// <summary>
		/// Filled by ConnectIn from an 11-byte CONNECT reply, with byte i going into the i-th field
		/// in declaration order. DeviceVersion, FPGAVersion and HardwareVersion format these fields
		/// for display.
		/// </summary>
		public struct PSI_CONNECT
		{
			public byte passwordLevel;
			public byte deviceType;
			public byte versionDeviceMinor;
			public byte versionDeviceMajor;
			public byte versionDeviceDebug;
			public byte versionFpgaMinor;
			public byte versionFpgaMajor;
			public byte versionHardware;
			public byte ioInputLength;
			public byte ioOutputLength;
			public byte versionFpgaBuild;
		}

		/// <summary>
		/// Filled by ConfigurationIn from a 67-byte GETCONFIGURATIONSYSTEM reply. serialNumber
		/// holds PSI_SERIAL_NUMBER_LENGTH bytes, and the other fields take the next five bytes in
		/// order.
		/// </summary>
		public struct PSI_CONFIGURE
		{
			public byte[] serialNumber;
			public byte timeoutSec;
			public byte safeOnTimeout;
			public bool terminalMode;
			public bool checksumASCII;
			public byte frequency;
		}

		/// <summary>
		/// Twelve-byte prefix of IO data: three 32-bit values at offsets 0, 4 and 8.
		/// GetMessageHeader reads it, and ProcessMessageQueue builds one with both counts zero for
		/// 8-bit SENDIO replies.
		/// </summary>
		public struct MessageHeader
		{
			public uint a500Time;
			public uint a500SampleCount;
			public uint deviceSampleCount;
		}

		#endregion

		#region delegates

		/// <summary>
		/// These events are raised from ProcessExplicitBLResponse on the monitor thread, each
		/// carrying the reply's error code. A handler that blocks stalls every later reply for this
		/// board, since that thread handles replies one at a time.
		/// </summary>
		public event PSIElement.CommandReceived InitiateIn;  //Handles Initiate Explicit Response
		public event PSIElement.CommandReceived AbortIn;  //Handles Abort Explicit Response
		public event PSIElement.CommandReceived ResetIn;  //Handles reset explicit response
		public event PSIElement.CommandReceived SetChecksumASCIIIn;  //handles ChecksumASCII explicit response
		public event PSIElement.CommandReceived SetSafeOnTimeoutIn;  //handles SetSafeOnTimeout explicit response
		public event PSIElement.CommandReceived SetSerialNumberIn;  //Handles SetSerialNumber explicit response
		public event PSIElement.CommandReceived SetTerminalModeIn;  //Handles SetTerminalMode explicit response
		public event PSIElement.CommandReceived SetTimeoutIn;  //Handles SetTimeout explicit response
		public event PSIElement.CommandReceived SetPasswordIn;  //Handles SetPassword explicit response
		public event PSIElement.CommandReceived SetFrequencyIn;  //Handles SetSamplingFrequency explicit response
		/// <summary>
		/// Raised by ConnectIn only for an error-free CONNECT reply of exactly 11 bytes, and then
		/// with ErrorCodes.None.
		/// </summary>
		public event PSIElement.CommandReceived DeviceConnected;  //Handles ConnectIn Response
		public event PSIElement.CommandReceived TriggerSourceIn;  //  Handles explicit trigger source responses

        /// <summary>
        /// Raised from ProcessMessageQueue only for a foreground reply whose code is
        /// CommandProtected, and only while DiagnosticMode is on.
        /// </summary>
        public event PSIElement.MessageReturn CommandProtected;
        /// <summary>
        /// Raised by ConfigurationIn with the freshly decoded PSI_CONFIGURE.
        /// </summary>
        public event PSIElement.ConfigurationSystemDelegate ConfigurationSystemIn;
        [ComVisible(false)]
        public delegate void FpgsRegisterInDelegate(byte[] data);
        /// <summary>
        /// Receives the raw data of a FPGA_READ_REGISTER reply; FpgaRegisterWriteIn gets the data
        /// of a FPGA_WRITE_REGISTER reply the same way.
        /// </summary>
        public event FpgsRegisterInDelegate FpgaRegisterIn;  //  Handles the FPGA read register response
        [ComVisible(false)]
        public delegate void FpgsRegisterWriteInDelegate(byte[] data);
        public event FpgsRegisterInDelegate FpgaRegisterWriteIn;  //  Handles the FPGA write register response

		#endregion

		#region implement abstract methods

		/// <summary>
		/// Hooks called last by TimeoutErrorNotify, EchoErrorNotify, ChecksumErrorNotify and
		/// MessageSuccessNotify, after the shared channel and UI updates.
		/// </summary>
		protected abstract void TimeoutErrorBS();
		protected abstract void EchoErrorBS();
		protected abstract void ChecksumErrorBS();
		protected abstract void MessageSuccessBS();
		public abstract void LoadXML( XmlNode loopNode );
		public abstract string SaveXML();
		#endregion

		/// <summary>
		/// Static, so one switch serves every board. When true, the notify methods,
		/// ProcessMessageQueue and DecodeStatus also drive the board window, and a timeout marks
		/// the board disconnected.
		/// </summary>
		public static bool DiagnosticMode = false;

		/// <summary>
		/// Wire counts of the multi-channel boards.
		/// </summary>
		public static class ChannelCounts
		{
			public const int ChannelCount32 = 32;
		}

		public const int PSI_SERIAL_NUMBER_LENGTH = 10;
		public const uint DATA_NOT_AVAILABLE = 0xFFFFFFFF;
		/// <summary>
		/// Matches the three 4-byte fields of MessageHeader; ProcessMessageQueue uses the literal
		/// 12 for the same size.
		/// </summary>
		public const int MESSAGE_HEADER_SIZE = 12;

		private PSIDeviceTypes _DeviceType;

		protected bool _ValidVersion;
		/// <summary>
		/// Runs monitorResponseBuffers; startAcquisition creates a new one on each call.
		/// </summary>
		private System.Threading.Thread monitorThread;
		
		// VALBEZA Loop
		protected VALBEZALoop _Loop;
		/// <summary>
		/// The board's address on its loop; ShowUI puts it in the label and
		/// CreateVALBEZABoardFromXML reads it from XML.
		/// </summary>
		protected byte _Address;
		/// <summary>
		/// Runs one upload or FPGA read at a time: ULCode, ULFpga or DLFpga.
		/// </summary>
		protected System.Threading.Thread DownloadThread;
		/// <summary>
		/// Shared by the upload paths. It holds the byte[] blocks to send, but a ULFPGADATA reply
		/// replaces it with an ArrayList of read-back bytes, which VerifyFpga and DLFpga then index
		/// one byte at a time.
		/// </summary>
		protected System.Collections.ArrayList hexProgram;

		/// <summary>
		/// Copied from each reply's pending bit in ProcessMessageQueue and exposed as Pending;
		/// ULFpga watches it during the FPGA erase.
		/// </summary>
		protected bool ExplicitMessagePending;
		protected bool _TerminalMode;

		/// <summary>
		/// Step flags for the upload threads. The upload thread clears a flag before it sends a
		/// step, and ProcessExplicitBLResponse sets it on the monitor thread when that step's reply
		/// arrives without error. DLDataIn serves DLDATA, DLFPGADATA, FPGAERASE and ULFPGADATA.
		/// </summary>
		private bool ResetNoBootIn=false;
		private bool DLStartIn=false;
		private bool DLDataIn=false;
		private bool DLEndIn=false;
		/// <summary>
		/// True while an accepted GETOUTPUT request waits for its reply, which keeps
		/// ProcessMessageQueue from asking again.
		/// </summary>
		private bool OutputPending=false;
		private bool SetupThreadRunning=false;
		private bool SetupInFlag=false;

		/// <summary>
		/// Set when GETVALUE, GETCONFIGURATION and GETCONFIGURATIONSYSTEM replies are handled. The
		/// Connected setter clears all three when the link drops, so each means "received since the
		/// last connect".
		/// </summary>
		protected bool _DeviceValueInFlag=false;
		protected bool _DeviceConfigurationInFlag=false;
		protected bool _SystemConfigurationInFlag=false;
		/// <summary>
		/// Taken from the firmware file's version text ("2.3" gives major 2 and minor 3) and sent
		/// as the DLSTART arguments, minor byte first.
		/// </summary>
		private byte uploadVersionMinor=0;
		private byte uploadVersionMajor=0;

		/// <summary>
		/// Loop condition for monitorResponseBuffers; stopAcquisition clears it.
		/// </summary>
		protected bool monitor=true;
		/// <summary>
		/// Inbound replies by kind. The Queue methods add to them and the monitor thread removes
		/// from them, each locking the queue object for that one operation.
		/// </summary>
		protected Queue<VALBEZALoopInMessage> InIOQueue=new Queue<VALBEZALoopInMessage>();
		protected Queue<VALBEZALoopInMessage> InExplicitBLQueue=new Queue<VALBEZALoopInMessage>();
		protected Queue<VALBEZALoopInMessage> InExplicitBSQueue=new Queue<VALBEZALoopInMessage>();

		protected bool PassBLMessages=false;

		//these values are written by the board
		protected bool _sendIO=true;
		protected bool _sendExplicit=true;
		protected bool _Connected = false;
		protected bool _Measuring = false;
		protected bool _Triggering = false;
		protected bool _Reset = false;
		/// <summary>
		/// Optional readback channels that the notify methods set true or false; any left null is
		/// skipped.
		/// </summary>
		protected ReadbackChannel _TimeoutError;
		protected ReadbackChannel _EchoError;
		protected ReadbackChannel _ChecksumError;
		protected ReadbackChannel _MessageSuccess;
		protected bool _explicitTimeout=false;
		protected bool explicitError=false;
		
        // IO Mode determines whether we are requesting single or stream input.
        private IOModes _IOMode = IOModes.SINGLE;

        // Keep track of the IO Mode that we uploaded to the board.
        private IOModes _IOState = IOModes.SINGLE;

        // Keep a copy of the connect message data here.
        private PSI_CONNECT connectMessage;

        // Keep a copy of the configure message data here.
        private PSI_CONFIGURE configureMessage;

        // Status messages
        private STATUS status;
        private STATUS_QUESTIONABLE statusQues;
        private STATUS_STANDARD statusStand;
        private STATUS_OPERATION statusOper;

        // File handling
        private System.IO.StreamWriter FileFPGA;

		//Member variables to catch return codes
		private bool InitiateFlag=false;
		/// <summary>
		/// Flags and codes for the blocking InitiateBoard, AbortBoard and ResetBoard calls. Each
		/// call sets its flag, sends its command and spins until the matching handler stores the
		/// reply's error code and clears the flag.
		/// </summary>
		private bool AbortFlag=false;
		private bool ResetFlag=false;
		private short InitiateCode,AbortCode,ResetCode;

        /// <summary>
        /// data must hold at least 12 bytes or BitConverter throws. Each value is read in the
        /// machine's byte order, which is what BitConverter uses.
        /// </summary>
        public MessageHeader GetMessageHeader(byte[] data)
        {
            MessageHeader messageHeader;

            messageHeader.a500Time = BitConverter.ToUInt32(data, 0);
            messageHeader.a500SampleCount = BitConverter.ToUInt32(data, 4);
            messageHeader.deviceSampleCount = BitConverter.ToUInt32(data, 8);

            return messageHeader;
        }

		#region PSIElement constructor and destructor

		/// <summary>
		/// channels goes to the PSIElement base. The first three subscriptions let InitiateBoard,
		/// AbortBoard and ResetBoard learn of their replies; the other five handlers do nothing.
		/// </summary>
		public VALBEZABoard(int channels) : base(channels)
		{
		    hexProgram = new ArrayList();
			// Default to single updates.
			_IOMode = IOModes.SINGLE;

			InitiateIn += new PSIElement.CommandReceived(VALBEZABoard_InitiateIn);
			AbortIn += new PSIElement.CommandReceived(VALBEZABoard_AbortIn);
			ResetIn += new PSIElement.CommandReceived(VALBEZABoard_ResetIn);
			SetChecksumASCIIIn += new PSIElement.CommandReceived(VALBEZABoard_SetChecksumASCIIIn);
			SetSafeOnTimeoutIn += new PSIElement.CommandReceived(VALBEZABoard_SetSafeOnTimeoutIn);
			SetSerialNumberIn += new PSIElement.CommandReceived(VALBEZABoard_SetSerialNumberIn);
			SetTerminalModeIn += new PSIElement.CommandReceived(VALBEZABoard_SetTerminalModeIn);
			SetTimeoutIn += new PSIElement.CommandReceived(VALBEZABoard_SetTimeoutIn);
		}

		#endregion

		#region IO messages
		// Get the correct request for the current IO mode.
        public virtual VALBEZALoopOutMessage GetIORequest()
        {
            // IOState records the mode last requested, so it follows IOMode each time a request is
            // built.
            if (IOMode != IOState)
                IOState = IOMode;

            VALBEZALoopOutMessage message;
            if (IOMode == IOModes.SINGLE)
            {
                // Both request kinds send two zero argument bytes at HIGH priority.
                message = Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, VALBEZALoopOutMessage.MessageType.IO, (int)StandardBLMessageCodes.SENDIO, new byte[2], StandardBLMessageCodes.SENDIO.ToString());
            }
            else // (IOMode == IOModes.STREAMING)
            {
                message = Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, VALBEZALoopOutMessage.MessageType.IO, (int)StandardBLMessageCodes.DATASTREAM, new byte[2], StandardBLMessageCodes.DATASTREAM.ToString());
            }
            // Marked background, so ProcessMessageQueue only puts errors for it on the error
            // label.
            message.BackgroundMessage = true;
            return message;
        }

        protected abstract void ProcessIOResponse(VALBEZALoopInMessage IOmessage);
        #endregion

		#region hardwareInterface
		/// <summary>
		/// The label reads like "Name : Address 3 on LoopName"; for a 9-bit loop with a controller,
		/// " on " and the controller's name are added.
		/// </summary>
		public override void ShowUI(bool show)
		{
			// Handle to the VALBEZABoardUI
			if((Loop is VALBEZALoop9Bit) && (((VALBEZALoop9Bit)Loop).LoopController != null))
				((VALBEZABoardUI)UI).IDLabelText = Name + " : Address " + Address + " on " + Loop.Name + " on " + ((VALBEZALoop9Bit)Loop).LoopController.Name;
			else
				((VALBEZABoardUI)UI).IDLabelText = Name + " : Address " + Address + " on " + Loop.Name;
			// VALBEZABoardUI specific code.
			if(UI != null)
			{
				if (show)
					((VALBEZABoardUI)UI).ShowUI();
				else
					((VALBEZABoardUI)UI).HideUI();
			}
		}

		/// <summary>
		/// False whenever sendIO is clear, so the uploads, StopBoard and SetActive(false) all make
		/// the board report inactive.
		/// </summary>
		public override bool IsActive()
		{
			return ( _Loop.IsActive() && sendIO )  ;
		}

		/// <summary>
		/// Writes the same field as the sendIO property.
		/// </summary>
		public void SetActive(bool active)
		{
			_sendIO = active;
		}
		#endregion

		#region events

		/// <summary>
		/// Latches the timeout channel true; only MessageSuccessNotify sets it back to false.
		/// </summary>
		public void TimeoutErrorNotify()
		{
			if(TimeoutError != null) 
				TimeoutError.updateChannel(new DigitalData(true));
			
			if(DiagnosticMode)
			{
				((VALBEZABoardUI)UI).TimeoutError(true);
				// In diagnostic mode a timeout also drops Connected, and its setter then clears
				// the three received flags.
				Connected=false;
			}
			TimeoutErrorBS();
		}

		/// <summary>
		/// Marks the echo channel true until the next successful message clears it.
		/// </summary>
		public void EchoErrorNotify()
		{
			if(EchoError != null)
				EchoError.updateChannel(new DigitalData(true));
			
			if(DiagnosticMode)
				((VALBEZABoardUI)UI).EchoError(true);

			EchoErrorBS();
		}

		/// <summary>
		/// Marks the checksum channel true until the next successful message clears it.
		/// </summary>
		public void ChecksumErrorNotify()
		{
			if(ChecksumError != null)
				ChecksumError.updateChannel(new DigitalData(true));
			
			if(DiagnosticMode)
				((VALBEZABoardUI)UI).ChecksumError(true);
			
			ChecksumErrorBS();
		}

		/// <summary>
		/// A good reply clears all three error channels and raises the success channel, so the
		/// error indicators show only the latest failure.
		/// </summary>
		public void MessageSuccessNotify()
		{
			if (TimeoutError != null)
				TimeoutError.updateChannel(new DigitalData(false));
			if (EchoError != null)
				EchoError.updateChannel(new DigitalData(false));
			if (ChecksumError != null)
				ChecksumError.updateChannel(new DigitalData(false));
			if (MessageSuccess != null)
				MessageSuccess.updateChannel(new DigitalData(true));

			if (DiagnosticMode)
			{
				((VALBEZABoardUI)UI).EchoError(false);
				((VALBEZABoardUI)UI).ChecksumError(false);
				((VALBEZABoardUI)UI).TimeoutError(false);
				((VALBEZABoardUI)UI).MessageSuccess();
			}
			
			MessageSuccessBS();
		}
		#endregion
		
		#region Start and Stop measurements

		/// <summary>
		/// Starts the thread that drains the reply queues. The upload and FPGA routines depend on
		/// it, since only that thread sets their step flags.
		/// </summary>
		public override void startAcquisition()
		{
			monitorThread = new Thread(new ThreadStart(this.monitorResponseBuffers));
			monitor=true;
			monitorThread.Start();
			
			if(DiagnosticMode)
				((VALBEZABoardUI)UI).Initialize();
		}
		
		/// <summary>
		/// Clears the loop flag, then waits 100 ms so the monitor thread can finish its current
		/// pass. It does not join the thread.
		/// </summary>
		public override void stopAcquisition()
		{
			monitor=false;

			System.Threading.Thread.Sleep(100);
			
			if(DiagnosticMode)
				((VALBEZABoardUI)UI).Shutdown();
		}

		#endregion
		
		#region Board specific input handling

		/// <summary>
		/// Entry points for incoming replies, one per queue; each enqueues while holding that
		/// queue's lock.
		/// </summary>
		public void QueueIOMessage( VALBEZALoopInMessage message )
		{
			lock (InIOQueue) InIOQueue.Enqueue(message);
		}

		public void QueueExplicitBSMessage( VALBEZALoopInMessage message )
		{
			lock (InExplicitBSQueue) InExplicitBSQueue.Enqueue(message);
		}

		public void QueueExplicitBLMessage( VALBEZALoopInMessage message )
		{
			lock (InExplicitBLQueue) InExplicitBLQueue.Enqueue(message);
		}

		// implemented by specific boards
		protected abstract void ProcessExplicitBSResponse( VALBEZALoopInMessage BSmessage );
	
		// Implemented in 8 and 9-bit Boards
		protected virtual void ProcessBoardValue(VALBEZALoopInMessage value)
		{}

		// Implemented in VALBEZA_A500
		protected virtual void ProcessBoardOutput(VALBEZALoopInMessage output)
		{}
		
		// Implemented in 8 and 9-bit Boards
		protected virtual void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
		{}

		// Implemented in 8 and 9-bit Boards
		protected virtual void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
		{}

		// Implemented in VALBEZA_A500
		protected virtual void ProcessBoardSetup(VALBEZALoopInMessage setup)
		{}

		// Implemented in VALBEZA_B10 and VALBEZA_H10
		public virtual void GetSetup(bool background)
		{	
			// For I/O Subcommands
		}
		#endregion

		#region PSI EXPLICIT MESSAGES
		/// <summary>
		/// Asks for the CONNECT reply, which ConnectIn stores in connectMessage.
		/// </summary>
		public void DeviceConnect( bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.CONNECT, new byte[2], StandardBLMessageCodes.CONNECT.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		/// <summary>
		/// Dispatches a board-level reply by command code. GETVALUE, GETCONFIGURATION,
		/// GETCALIBRATION and GETOUTPUT reach their board handlers even for error replies, and
		/// events pass on whatever code came back. The system configuration, status, reset and
		/// download-step cases act only on error-free replies. Codes not listed are ignored, and
		/// subclasses may override the whole method.
		/// </summary>
		protected virtual void ProcessExplicitBLResponse( VALBEZALoopInMessage BLmessage )
		{
			switch((StandardBLMessageCodes)BLmessage.Command)
			{
				case StandardBLMessageCodes.TRIGGERSOURCE:
					if(TriggerSourceIn != null)
						TriggerSourceIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;

				//0xF2
				case StandardBLMessageCodes.CONNECT:
					ConnectIn(BLmessage);
					break;
				
				//0xFB
				case StandardBLMessageCodes.GETVALUE:
					ProcessBoardValue(BLmessage);
					_DeviceValueInFlag = true;
					break;
				
				// 0xF8
				case StandardBLMessageCodes.GETCONFIGURATION:
					ProcessBoardConfiguration(BLmessage);
					_DeviceConfigurationInFlag=true;
					break;

				//0xF6
				case StandardBLMessageCodes.GETCALIBRATION:
					ProcessBoardCalibration(BLmessage);
					break;

				//0xF7
				case StandardBLMessageCodes.GETCONFIGURATIONSYSTEM:
					if(!BLmessage.Error)
					{
						_SystemConfigurationInFlag=true;
						ConfigurationIn(BLmessage);
					}
					break;

				//0xF9
				case StandardBLMessageCodes.GETOUTPUT:
					// Clearing the flag here lets the next SetupChanged reply request the output
					// again.
					OutputPending = false;
					ProcessBoardOutput(BLmessage);
					break;

				//0xE3
				case StandardBLMessageCodes.RST:
					if(ResetIn != null)
						ResetIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;
				
				//0xD0
				case StandardBLMessageCodes.ABORT:
					if(AbortIn != null)
						AbortIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;
				
				//0xD6
				case StandardBLMessageCodes.INITIATE:
					if(InitiateIn != null)
						InitiateIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;

				//0xFA
				case StandardBLMessageCodes.GETSTATUS:
					if(!BLmessage.Error)
						DecodeStatus(BLmessage.Data);
					break;

				//0xC7
				case StandardBLMessageCodes.SYSTEMSAFESTATE:
					if(SetSafeOnTimeoutIn != null)
						SetSafeOnTimeoutIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;
				
				//0xC0
				case StandardBLMessageCodes.SYSTEMCOMMCHECKSUM:
					if(SetChecksumASCIIIn != null)
						SetChecksumASCIIIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;
				
				//0xC3
				case StandardBLMessageCodes.SYSTEMCOMMTERMINAL:
					if(SetTerminalModeIn != null)
						SetTerminalModeIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;
				
				//0xC8
				case StandardBLMessageCodes.SYSTEMSERIALNUMBER:
					if(SetSerialNumberIn != null)
						SetSerialNumberIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;
				
				//0xC6
				case StandardBLMessageCodes.SYSTEMPASSWORD:
					if(SetPasswordIn != null)
						SetPasswordIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;

				//0xC5
				case StandardBLMessageCodes.SYSTEMFREQUENCY:
					if(SetFrequencyIn != null)
						SetFrequencyIn.Invoke((ErrorCodes)BLmessage.ErrorCode);
					break;

				//0xFC
				case StandardBLMessageCodes.RESETNOBOOT:
					if(!BLmessage.Error)
						ResetNoBootIn = true;
					break;

				//0xF3
				case StandardBLMessageCodes.DLSTART:
					if(!BLmessage.Error)
						DLStartIn = true;
					break;
				
				//0xF5
				case StandardBLMessageCodes.DLEND:
					if(!BLmessage.Error)
						DLEndIn = true;
					break;
				
				//0xF4
				case StandardBLMessageCodes.DLDATA:
					if(!BLmessage.Error)
						DLDataIn = true;
					break;
				
				//0xE9
				case StandardBLMessageCodes.ULFPGADATA:
					if(!BLmessage.Error)
					{
						// The read-back bytes replace the block list; VerifyFpga and DLFpga read
						// them from hexProgram.
						hexProgram = new ArrayList(BLmessage.Data);
						DLDataIn = true;
					}
					break;

				//0xEA
				case StandardBLMessageCodes.DLFPGADATA:
					if(!BLmessage.Error)
						DLDataIn = true;
					break;

				//0xE8
				case StandardBLMessageCodes.FPGAERASE:
					if(!BLmessage.Error)
						DLDataIn = true;
					break;

				//0xE5
				case StandardBLMessageCodes.FPGA_READ_REGISTER:
					if (FpgaRegisterIn != null)
						FpgaRegisterIn(BLmessage.Data);
					break;

				//0xE6
				case StandardBLMessageCodes.FPGA_WRITE_REGISTER:
					if (FpgaRegisterWriteIn != null)
						FpgaRegisterWriteIn(BLmessage.Data);
					break;
			}
		}
		#endregion

		#region Monitor Response Messages

		/// <summary>
		/// Each pass takes at most one message from each queue, in the order IO, board-level,
		/// board-specific, then sleeps 1 ms. A burst in one queue therefore cannot hold back the
		/// others.
		/// </summary>
		void monitorResponseBuffers()
		{
			while(monitor)
			{
				if(InIOQueue.Count > 0)
				{
					ProcessIOResponse(ProcessMessageQueue(InIOQueue));
				}
				if(InExplicitBLQueue.Count>0)
				{
					ProcessExplicitBLResponse(ProcessMessageQueue(InExplicitBLQueue));
				}
				if(InExplicitBSQueue.Count>0)
				{
					ProcessExplicitBSResponse(ProcessMessageQueue(InExplicitBSQueue));
				}
				System.Threading.Thread.Sleep(1);
			}
		}

		/// <summary>
		/// Dequeues one message and updates the board's shared state from it before returning it
		/// for dispatch.
		/// </summary>
		VALBEZALoopInMessage ProcessMessageQueue(Queue<VALBEZALoopInMessage> queue)
		{
			// The loop's thread fills the queues while this board's thread empties them.
			VALBEZALoopInMessage message;
			lock (queue) message=queue.Dequeue();
			
			//If this is an 8-bit IO message, we need to add
			//	the 12-Byte Message Header to the message
			if(message is VALBEZALoopInMessage8Bit && message.Command == (int)StandardBLMessageCodes.SENDIO)
			{
				// Setup message header.
			    MessageHeader messageHeader;
                // The time is 1000 times the clock in milliseconds, so 2500 ms gives 2500000. The
                // 8-bit path has no sample counters, so both counts are zero.
                messageHeader.a500Time              = (uint)(1000 * HighResClock.TicksToMs(HighResClock.NowTicks)); // +- 1 ms.
			    messageHeader.a500SampleCount       = 0;
			    messageHeader.deviceSampleCount     = 0;

			    // Three data bytes give a 15-byte array: the header in bytes 0 to 11 and the data
			    // in bytes 12 to 14.
			    byte[] data = new byte[12 + message.Data.Length];
                BitConverter.GetBytes(messageHeader.a500Time).CopyTo(data, 0);
                BitConverter.GetBytes(messageHeader.a500SampleCount).CopyTo(data, 4);
                BitConverter.GetBytes(messageHeader.deviceSampleCount).CopyTo(data, 8);
                Array.Copy(message.Data, 0, data, 12, message.Data.Length);
				//Change message data to include header.
                message.Data = data;
			}
			
			// Errors are shown only when DiagnosticMode is on. A background reply updates the
			// label only. A foreground reply also raises CommandProtected for that code, or goes
			// to valbezaForm.processException for any other code.
			if(message.Error)
			{
				
				string timeString=DateTime.Now.ToLongTimeString();

				if(message.BackgroundMessage)
				{
					if(DiagnosticMode)
						((VALBEZABoardUI)UI).SetErrorLabel("Last Error (" + timeString + ") :  " + message.CommandString + " " + message.ErrorCode + " " + message.ErrorMessage);
				}
				else
				{						
					if(DiagnosticMode)
					{
						((VALBEZABoardUI)UI).SetErrorLabel("Last Error (" + timeString + ") :  " + message.CommandString + " " + message.ErrorCode + " " + message.ErrorMessage);
				
						if(message.ErrorCode == (int)ErrorCodes.CommandProtected)
						{
							if(CommandProtected != null)
								CommandProtected( message );
						}
						else
							valbezaForm.processException(UI,new BririMexException("Error:  " + message.CommandString + " " + message.ErrorCode + " " + message.ErrorMessage), false);
					}
				}
			}
			
			// Every reply carries link and pending bits, so copying them here keeps Connected and
			// Pending current for all three queues.
			Connected = message.Connected;
			ExplicitMessagePending = message.Pending;

			// A setup change reported in any reply requests the output once. OutputPending blocks
			// repeat requests until GETOUTPUT answers or the connection drops. The request goes
			// at MEDIUM: the HIGH queue holds a single message (the windows' set commands), which
			// this readback would otherwise take from the command that follows.
			if (message.SetupChanged && !OutputPending)
				GetOutput( true, PSIMessagePriority.MEDIUM );

			// After a disconnect no GETOUTPUT reply will clear the flag, so it is reset here.
			if (!_Connected)
				OutputPending = false;

			if(DiagnosticMode)
			{
				((VALBEZABoardUI)UI).MessagePending(message.Pending);
				((VALBEZABoardUI)UI).Connected(message.Connected);
				((VALBEZABoardUI)UI).UpdateSCPIStatus(message.Status);
			}

			return message;
		}
		
		/// <summary>
		/// Expects exactly 20 bytes; any other length leaves the previous status untouched. New
		/// structs are made so no bit from an earlier reply survives. Example: byte 5 = 0x13 sets
		/// Connected, Pending and MAV.
		/// </summary>
		public void DecodeStatus(byte[] statusBytes)
		{
			if(statusBytes.Length != 20)
				return;
			
			status=new STATUS();
			statusQues=new STATUS_QUESTIONABLE();
			statusStand=new STATUS_STANDARD();
			statusOper=new STATUS_OPERATION();

			//Status Register Byte order
			// (bit 0 and 1 unused by SCPI, used in our protocol)
			// bit 0, message sucess flag
			// bit 1, message pending flag
			// bit 2, EAV flag
			// bit 3, QSB flag
			// bit 4, MAV flag
			// bit 5, ESB flag
			// bit 6, RQS flag
			// bit 7, OSB flag
			status.Connected    = (statusBytes[5] & (int)(1)) == (int)(1);
			status.Pending      = (statusBytes[5] & (int)(1<<1)) == (int)(1<<1);
			status.EAV			= (statusBytes[5] & (int)(1<<2)) == (int)(1<<2);
			status.QSB			= (statusBytes[5] & (int)(1<<3)) == (int)(1<<3);
			status.MAV			= (statusBytes[5] & (int)(1<<4)) == (int)(1<<4);
			status.ESB			= (statusBytes[5] & (int)(1<<5)) == (int)(1<<5);
			status.RQS			= (statusBytes[5] & (int)(1<<6)) == (int)(1<<6);
			status.OSB			= (statusBytes[5] & (int)(1<<7)) == (int)(1<<7);
			//Operation Status Register Byte order
			// bit 0, Calibrating flag
			// bit 1, Setting flag
			// bit 2, Ranging flag
			// bit 3, unused
			// bit 4, Measuring flag
			// bit 5, Waiting for Trigger flag
			// bit 6, Saving Setup flag
			// bit 7, Reading Setup flag
			// bit 8-15, unused
			UInt16 statusRegister=BitConverter.ToUInt16(statusBytes,6);
			statusOper.Calibrating		=	(statusRegister & (int)(1)) == (int)(1);
			statusOper.Setting			=	(statusRegister & (int)(1<<1)) == (int)(1<<1);	
			statusOper.Ranging			=	(statusRegister & (int)(1<<2)) == (int)(1<<2);	
			statusOper.Measuring		=	(statusRegister & (int)(1<<4)) == (int)(1<<4);	
			statusOper.WaitingForTrigger=	(statusRegister & (int)(1<<5)) == (int)(1<<5);	
			statusOper.Saving			=	(statusRegister & (int)(1<<6)) == (int)(1<<6);
			statusOper.Reading			=	(statusRegister & (int)(1<<7)) == (int)(1<<7);
			//Questionable Status Register Byte order
			// bit 0, Voltage flag
			// bit 1, Current flag
			// bit 2, Time flag
			// bit 3, Power flag
			// bit 4, Temperature flag
			// bit 5-7, unused
			// bit 8, Calibration flag
			// bit 9, Zero flag
			// bit 10, EEprom flag
			// bit 11, Overrange flag
			// bit 12-15, unused
			statusRegister=BitConverter.ToUInt16(statusBytes,12);
			statusQues.Voltage			=	(statusRegister & (int)(1)) == (int)(1);
			statusQues.Current			=	(statusRegister & (int)(1<<1)) == (int)(1<<1);	
			statusQues.Time				=	(statusRegister & (int)(1<<2)) == (int)(1<<2);	
			statusQues.Power			=	(statusRegister & (int)(1<<3)) == (int)(1<<3);	
			statusQues.Temperature		=	(statusRegister & (int)(1<<4)) == (int)(1<<4);	
			statusQues.Calibration		=	(statusRegister & (int)(1<<8)) == (int)(1<<8);	
			statusQues.Zero				=	(statusRegister & (int)(1<<9)) == (int)(1<<9);	
			statusQues.Eeprom			=	(statusRegister & (int)(1<<10)) == (int)(1<<10);
			statusQues.Overrange		=	(statusRegister & (int)(1<<11)) == (int)(1<<11);
			// StandardEvent Status Register Byte order
			// bit 0, Operation Complete flag
			// bit 1, Request Control flag
			// bit 2, Query Error flag
			// bit 3, Device Dependent Error flag
			// bit 4, Execution Error flag
			// bit 5, Command Error flag
			// bit 6, User Request flag
			// bit 7, Power On flag
			statusRegister=(UInt16)statusBytes[18];
			statusStand.OperationComplete=	(statusRegister & (int)(1)) == (int)(1);
			statusStand.RequestControl	=	(statusRegister & (int)(1<<1)) == (int)(1<<1);
			statusStand.QueryError		=	(statusRegister & (int)(1<<2)) == (int)(1<<2);
			statusStand.DeviceDependentError=	(statusRegister & (int)(1<<3)) == (int)(1<<3);
			statusStand.ExecutionError	=	(statusRegister & (int)(1<<4)) == (int)(1<<4);
			statusStand.CommandError	=	(statusRegister & (int)(1<<5)) == (int)(1<<5);
			statusStand.UserRequest		=	(statusRegister & (int)(1<<6)) == (int)(1<<6);
			statusStand.PowerOn			=	(statusRegister & (int)(1<<7)) == (int)(1<<7);
			
			if(DiagnosticMode)
				((VALBEZABoardUI)UI).StatusIn(status,statusQues,statusStand,statusOper);
		}

		/// <summary>
		/// Connected is updated from any reply, error or not. The version fields are replaced only
		/// by an error-free 11-byte reply, so a reply of another length keeps the old values.
		/// </summary>
		public void ConnectIn(VALBEZALoopInMessage message)
		{
			Connected = message.Connected;
		
			if(!message.Error && message.Data.Length == 11)
			{
				connectMessage.passwordLevel=message.Data[0];
				connectMessage.deviceType=message.Data[1];
				connectMessage.versionDeviceMinor=message.Data[2];
				connectMessage.versionDeviceMajor=message.Data[3];
				connectMessage.versionDeviceDebug=message.Data[4];
				connectMessage.versionFpgaMinor=message.Data[5];
				connectMessage.versionFpgaMajor=message.Data[6];
				connectMessage.versionHardware=message.Data[7];
				connectMessage.ioInputLength=message.Data[8];
				connectMessage.ioOutputLength=message.Data[9];
				connectMessage.versionFpgaBuild=message.Data[10];

				if(DeviceConnected != null)
					DeviceConnected(ErrorCodes.None);
			}
		}
		#endregion

		#region Get Methods

		/// <summary>
		/// The bank goes in the first of two argument bytes; the second stays zero.
		/// </summary>
		public void GetCalibration(byte bank, bool background , PSIMessagePriority priority)
		{
			byte[] data = new byte[2];
			data[0] = bank;

			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.GETCALIBRATION, data, StandardBLMessageCodes.GETCALIBRATION.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		// This query, used on every board type,
		// defines the sytem configuration
		public void GetConfigurationSystem( bool background , PSIMessagePriority priority )
		{
			// No arguments, so two zero bytes are sent; the reply is decoded by ConfigurationIn.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.GETCONFIGURATIONSYSTEM, new byte[2], StandardBLMessageCodes.GETCONFIGURATIONSYSTEM.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		// This query returns the current configuration
		public void GetConfiguration( bool background , PSIMessagePriority priority )
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.GETCONFIGURATION, new byte[2], StandardBLMessageCodes.GETCONFIGURATION.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}
		// This request can deliver the output data
		// of the instrument
		public void GetOutput( bool background, PSIMessagePriority priority )
		{
			// Sent through Loop.ExplicitMessageEnqueue directly rather than ExplicitBLMessageOut,
			// because the enqueue result is needed.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.GETOUTPUT, new byte[2], StandardBLMessageCodes.GETOUTPUT.ToString() );
			message.BackgroundMessage = background;
			// Only a request the loop accepted is pending; a refused one may be asked again.
			OutputPending = Loop.ExplicitMessageEnqueue( message );
		}
		// This request delivers the output data
		// of the instrument i.e. the measured value
		public void GetValue( bool background, PSIMessagePriority priority )
		{
			// The reply is passed to ProcessBoardValue and then sets DeviceValueInFlag.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.GETVALUE, new byte[2], StandardBLMessageCodes.GETVALUE.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}
		#endregion

		#region Set Methods

		// False clears the data buffer
		// True starts filling the data buffer
		public void SetDataClear( bool clear, bool background , PSIMessagePriority priority)
		{
			byte[] data;
			VALBEZALoopOutMessage message;

			data = new byte[2];
			// Convert.ToByte turns true into 1 and false into 0 in the first byte.
			data[0] = Convert.ToByte( clear );

			message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.DATACLEAR, data, StandardBLMessageCodes.DATACLEAR.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		// Echo the next command if enabled == 1
		public void Echo( bool echo, bool background , PSIMessagePriority priority)
		{
			byte[] data;
			VALBEZALoopOutMessage message;

			data = new byte[2];
			data[0] = Convert.ToByte( echo );

			message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMCOMMECHO, data, StandardBLMessageCodes.SYSTEMCOMMECHO.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		// sets the number of datapoints to be measured
		// for each cycle (for further details see the 
		// appropriate '<board type>.rtf'
		public void SetDataPoints( byte points, bool background , PSIMessagePriority priority)
		{
			byte[] data;
			VALBEZALoopOutMessage message;

			data = new byte[2];
			data[0] = points;

			message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.DATAPOINTS, data, StandardBLMessageCodes.DATAPOINTS.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		//DataFeed is stored in channel name/wire
		public void SetDataFeed( bool[] feed, bool background, PSIMessagePriority priority )
		{
			byte data = 0;

			// Packs the first four entries into bits 0 to 3 of one byte, so
			// {true,false,true,false} gives 0x05. feed needs at least four entries; any beyond
			// four are ignored.
			data |= Convert.ToByte( feed[0] );
			data |= (byte)(Convert.ToByte( feed[1] ) << 1);
			data |= (byte)(Convert.ToByte( feed[2] ) << 2);
			data |= (byte)(Convert.ToByte( feed[3] ) << 3);

			byte[] argBytes = new byte[2];
			argBytes[0] = data;

			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.DATAFEED, argBytes, StandardBLMessageCodes.DATAFEED.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetPassword( UInt16 pw, bool background, PSIMessagePriority priority )
		{
			// The 16-bit value goes out as two bytes in the machine's byte order; 0x1234 becomes
			// 34 12 on a little-endian machine.
			byte[] argBytes = BitConverter.GetBytes( pw );

			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMPASSWORD, argBytes, StandardBLMessageCodes.SYSTEMPASSWORD.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void GetStatus( bool background, PSIMessagePriority priority )
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.GETSTATUS, new byte[2], StandardBLMessageCodes.GETSTATUS.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetTriggerPoints( UInt32 points, bool background, PSIMessagePriority priority )
		{
			// The 32-bit count is sent as four bytes in the machine's byte order.
			byte[] argBytes = BitConverter.GetBytes( points );

			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.TRIGGERPOINTS, argBytes, StandardBLMessageCodes.TRIGGERPOINTS.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetTriggerSource( byte arg, bool background, PSIMessagePriority priority )
		{
			// The source byte is followed by one zero pad byte.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.TRIGGERSOURCE, new byte[2]{ arg, 0 }, StandardBLMessageCodes.TRIGGERSOURCE.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void ResetDevice( bool background, PSIMessagePriority priority )
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.RST, new byte[2], StandardBLMessageCodes.RST.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void ConfigurationIn(VALBEZALoopInMessage message)
		{
			// Accepts only an error-free reply of 67 bytes. It decodes the 10-byte serial and the
			// next five bytes and ignores the remaining 52. ToBoolean treats any nonzero byte as
			// true.
			if(!message.Error && message.Data.Length == (PSI_SERIAL_NUMBER_LENGTH + 57))
			{
				configureMessage = new PSI_CONFIGURE();
				configureMessage.serialNumber=new byte[PSI_SERIAL_NUMBER_LENGTH];
				for(int i=0;i<PSI_SERIAL_NUMBER_LENGTH;i++)
				{
					configureMessage.serialNumber[i]=message.Data[i];
				}
				int index=PSI_SERIAL_NUMBER_LENGTH;
				configureMessage.timeoutSec=message.Data[index++];
				configureMessage.safeOnTimeout=message.Data[index++];
				configureMessage.terminalMode=BitConverter.ToBoolean(message.Data,index++);
				configureMessage.checksumASCII=BitConverter.ToBoolean(message.Data,index++);
				configureMessage.frequency=message.Data[index++];

				// The decoded terminal mode is also copied into the TerminalMode property.
				_TerminalMode = configureMessage.terminalMode;

				if(ConfigurationSystemIn != null)
					ConfigurationSystemIn(configureMessage);
			}
		}

		public void SetSerialNumber(byte[] serial,bool background, PSIMessagePriority priority)
		{
			// Sends the serial bytes followed by one zero byte, so a 10-byte serial goes out as 11
			// bytes.
			List<byte> writeBytes=new List<byte>();
			writeBytes.AddRange(serial);
			writeBytes.Add(0);
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMSERIALNUMBER, writeBytes.ToArray(), StandardBLMessageCodes.SYSTEMSERIALNUMBER.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetSafeOnTimeout(byte state,bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMSAFESTATE, new byte[2]{state, 0}, StandardBLMessageCodes.SYSTEMSAFESTATE.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void ReadFpgaRegister(byte address, byte type, bool background, PSIMessagePriority priority)
		{
			// Two argument bytes: the register address, then the type.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.FPGA_READ_REGISTER, new byte[]{address, type}, StandardBLMessageCodes.FPGA_READ_REGISTER.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void WriteFpgaRegister(byte address, byte type, uint data, bool background, PSIMessagePriority priority)
		{
			// Six bytes: address, type, then the 32-bit value in the machine's byte order at
			// offsets 2 to 5.
			byte[] bytes = new byte[6];
			bytes[0] = address;
			bytes[1] = type;

			BitConverter.GetBytes(data).CopyTo(bytes, 2);

			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.FPGA_WRITE_REGISTER, bytes, StandardBLMessageCodes.FPGA_WRITE_REGISTER.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void WriteFpgaRegister(byte address, float data, bool background, PSIMessagePriority priority)
		{
			byte[] bytes = new byte[6];
			bytes[0] = address;
			// Same layout as the integer overload, with the type byte fixed at 8 and the float's
			// four bytes in place of the integer.
			bytes[1] = 8;

			BitConverter.GetBytes(data).CopyTo(bytes, 2);

			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.FPGA_WRITE_REGISTER, bytes, StandardBLMessageCodes.FPGA_WRITE_REGISTER.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetTerminalMode(bool mode, bool background, PSIMessagePriority priority)
		{
			// The flag travels as 1 or 0 followed by a zero pad byte, as in ChecksumASCII,
			// SetTimeout and SetFrequency.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMCOMMTERMINAL, new byte[2]{Convert.ToByte(mode), 0}, StandardBLMessageCodes.SYSTEMCOMMTERMINAL.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void ChecksumASCII(bool checksum,bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMCOMMCHECKSUM, new byte[2]{Convert.ToByte(checksum), 0}, StandardBLMessageCodes.SYSTEMCOMMCHECKSUM.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetTimeout(byte sec,bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMCOMMTIMEOUT, new byte[2]{sec, 0}, StandardBLMessageCodes.SYSTEMCOMMTIMEOUT.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		public void SetFrequency(byte frequency,bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.SYSTEMFREQUENCY, new byte[2]{frequency, 0}, StandardBLMessageCodes.SYSTEMFREQUENCY.ToString() );
			message.BackgroundMessage = background;
			ExplicitBLMessageOut( message );
		}

		#endregion

		#region Upload and Download Code

		/// <summary>
		/// The file's first two lines must be "deviceType=&lt;number&gt;" and
		/// "version=&lt;text&gt;". A read or parse failure, a DeviceType still at 0, a type
		/// mismatch or a version refused by VersionCompatibility shows a message and returns null.
		/// On success it returns the version text and leaves sr open at the third line for the
		/// caller's record loop.
		/// </summary>
		private string FilterHexFile(string hexFilePath, ref StreamReader sr, bool isFpga)
		{
			int fileDeviceType = 0;
			string fileVersion = null;

			try
			{
				sr=new StreamReader(hexFilePath);
				string line=sr.ReadLine();
				string[] tag=line.Split('=');
				line=sr.ReadLine();
				string[] value=line.Split('=');
								
				if(tag[0] != "deviceType" || value[0] != "version")
				{
					throw new Exception();
				}

				fileDeviceType=Convert.ToInt32(tag[1]);
				fileVersion=value[1];
			}
			catch (Exception)
			{
				valbezaForm.processException(new BririMexException("Corrupted firmware file."), false);
				return null;
			}

			// Both sides are compared as bytes, so an A-board type such as 0xF1 matches a file
			// that says 241.
			if ((byte)DeviceType != (byte)fileDeviceType || DeviceType == 0)
			{
				valbezaForm.processException(new BririMexException("Program is incorrect device type."), false);
				return null;
			}
			
			// This simplified version checking method allows after-the-fact format changes
			if (!isFpga && !VersionCompatibility.ValidDeviceVersion((int)DeviceType, fileVersion)
				|| isFpga && !VersionCompatibility.ValidFPGAVersion((int)DeviceType, fileVersion))
			{
				valbezaForm.processException(new BririMexException("Program is incompatible version."), false);
				return null;
			}
			
			return fileVersion;
		}

		/// <summary>
		/// Parses the hex file into a 128 KB image, cuts it into 64-byte blocks and hands them to
		/// ULCode on a new thread. It returns true once that thread starts, not when the upload
		/// ends. A parse error shows a message, resets the upload UI and returns false.
		/// </summary>
		public bool UploadProgram(string hexFilePath)
		{	
			StreamReader sr = null;

			string fileVersion = FilterHexFile(hexFilePath, ref sr, false);

			if (fileVersion == null)
				return false;
			
			sendIO=false;
			((VALBEZABoardUI)UI).FileUploadActive(true);
			byte[] buffer = new byte[0x20000];
			for (int i=0; i < buffer.Length; i++)
				buffer[i] = 0xFF;

			try
			{
				// A version without a dot throws here and ends in the catch below.
				uploadVersionMinor = Convert.ToByte(fileVersion.Split('.')[1]);
				uploadVersionMajor = Convert.ToByte(fileVersion.Split('.')[0]);
				uint extAddr=0;
				uint maxAddr=0;

				hexProgram.Clear();

				string nextLine;
				while((nextLine=sr.ReadLine()) != null)
				{
					nextLine.Trim();
					// Each record line is a start character, then hex pairs for length, address
					// high, address low and record type, then the data. Example: ":10123400…" has
					// length 0x10, address 0x1234 and type 0.
					nextLine=nextLine.Remove(0,1);
					byte datalen=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);
					byte addrH=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);
					byte addrL=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);
					byte cmd=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);

					// Type 4 sets the upper 16 address bits: data "0001" makes extAddr 0x10000, so
					// a later type 0 record at 0x1234 lands at 0x11234. Other record types are
					// skipped.
					if(cmd == 0x04)
					{
						extAddr=(UInt32)(Convert.ToUInt32(nextLine.Substring(0,4),0x10) << 16);
					}
					else if(cmd == 0x00)
					{
						//Convert address to "flat" address
						uint addr=(UInt32)(extAddr | (UInt32)(addrH << 8) | (UInt32)(addrL));

						//Device Firmware is only allowed in range 4K to 128K
						if(addr < (0x1000) || addr>=0x20000)
							continue;
						
						//Fill in buffer with bytes from hex file
						for(uint i=0;i<datalen;i++)
						{
							byte nextByte=Convert.ToByte(nextLine.Substring(0,2),0x10);
							nextLine=nextLine.Remove(0,2);
							// maxAddr tracks the highest byte that is not 0xFF, so trailing 0xFF
							// bytes are not sent. A record running past the end of buffer throws
							// and ends in the catch.
							buffer[addr+i] = nextByte;
							if(nextByte != 0xFF && (addr+i) > maxAddr)
								maxAddr=addr+i;
						}
					}
					else
					{
						continue;
					}
				}
				sr.Close();

				//Split buffer into 64 byte blocks
				for(uint addr=0x1000;addr<=maxAddr;addr+=64)
				{
					// Each block is 68 bytes: the start address as four little-endian bytes, then
					// 64 image bytes. With maxAddr at 0x1085, blocks start at 0x1000, 0x1040 and
					// 0x1080, and the last one carries 0xFF past the data.
					byte[] writeBuffer=new byte[4+64];
					//Address
					writeBuffer[0] = (byte)((addr & 0xFF));
					writeBuffer[1] = (byte)((addr >> 8) & 0xFF);
					writeBuffer[2] = (byte)((addr >> 16) & 0xFF);
					writeBuffer[3] = (byte)((addr >> 24) & 0xFF);
					//Data
					for(uint i=0;i<64;i++)
						writeBuffer[i+4] = buffer[addr+i];

					hexProgram.Add(writeBuffer);
				}

				// ULCode waits on step flags that only the monitor thread sets, so acquisition
				// must be running for the upload to progress.
				DownloadThread=new Thread(new ThreadStart(ULCode));
				DownloadThread.Start();
			}
			catch (Exception)
			{
				valbezaForm.processException(new BririMexException("File corrupted.  Please contact Contoso."), false);
				((VALBEZABoardUI)UI).FileUploadActive(false);
				((VALBEZABoardUI)UI).SetFileUploadProgress(0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Tells the user from an upload thread. The box is shown on the board window's thread: Mono
		/// runs a window only on the thread that made it.
		/// </summary>
		void Tell(string text, string caption)
		{
			// Invoke waits for the modal box, so the upload thread pauses until the user closes
			// it.
			UI.Invoke((MethodInvoker)(() => MessageBox.Show(text, caption)));
		}

		/// <summary>
		/// Runs the boot sequence RESETNOBOOT, DLSTART, one DLDATA per block, then DLEND. Each step
		/// before DLEND clears its flag, sends a Critical message at HIGH priority and polls for up
		/// to 3 × MasterTimeout ms; with MasterTimeout at 200 that is 600 ms. On a timeout it tells
		/// the user, resets the UI, turns IO back on and stops.
		/// </summary>
		void ULCode()
		{
			explicitError=false;
			explicitTimeout=false;
			sendIO=false;

			//RESETNOBOOT
			VALBEZALoopOutMessage message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
				VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.RESETNOBOOT, 
				new byte[2], StandardBLMessageCodes.RESETNOBOOT.ToString());
			message.Critical=true;
			ResetNoBootIn=false;
			ExplicitBLMessageOut(message);

			long tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
			while(!ResetNoBootIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
				System.Threading.Thread.Sleep(1);
			if(!ResetNoBootIn)
			{
				((VALBEZABoardUI)UI).FileUploadActive(false);
				((VALBEZABoardUI)UI).SetFileUploadProgress(0);
				Tell("Code Upload Error - Timeout on ResetNoBoot","Error");
				sendIO = true;
				return;
			}

			System.Threading.Thread.Sleep(1000);
			//DLSTART
			byte[] args=new byte[2]{uploadVersionMinor,uploadVersionMajor};
			message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
				VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.DLSTART, 
				args, StandardBLMessageCodes.DLSTART.ToString());
			message.Critical=true;
			DLStartIn=false;
			ExplicitBLMessageOut(message);

			tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
			while(!DLStartIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
				System.Threading.Thread.Sleep(1);
			if(!DLStartIn)
			{
				((VALBEZABoardUI)UI).FileUploadActive(false);
				((VALBEZABoardUI)UI).SetFileUploadProgress(0);
				Tell("Code Upload Error - Timeout on DLStart","Error");
				sendIO = true;
				return;
			}

			//DLData
			for (int i=0; i < hexProgram.Count; i++)
			{
				message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
					VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.DLDATA, 
					(byte[])hexProgram[i], StandardBLMessageCodes.DLDATA.ToString());
				message.Critical=true;
				DLDataIn=false;
				ExplicitBLMessageOut(message);

				tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
				while(!DLDataIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
					System.Threading.Thread.Sleep(1);
				if(!DLDataIn)
				{
					((VALBEZABoardUI)UI).FileUploadActive(false);
					((VALBEZABoardUI)UI).SetFileUploadProgress(0);
					Tell("Code Upload Error - Timeout on DLData","Error");
					sendIO = true;
					return;
				}
				// Progress is computed before counting the current block, so with 50 blocks it
				// goes 0, 2, … 98, and it is reset to 0 after DLEND rather than reaching 100.
				double progress=((double)i/(double)hexProgram.Count)*100.0;
				((VALBEZABoardUI)UI).SetFileUploadProgress((int)progress);
			}

			//DLEnd
			message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
				VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.DLEND, 
				new byte[2], StandardBLMessageCodes.DLEND.ToString());
			message.Critical=true;
			// NoReply is set and nothing waits on DLEndIn, so the upload finishes as soon as DLEND
			// is queued.
			message.NoReply=true;
			DLEndIn=false;
			ExplicitBLMessageOut(message);

			((VALBEZABoardUI)UI).FileUploadActive(false);
			((VALBEZABoardUI)UI).SetFileUploadProgress(0);
			sendIO=true;
		}

		/// <summary>
		/// Same parsing as UploadProgram, but with a 384 KB image, no address window and 128-byte
		/// blocks from address 0, sent by ULFpga.
		/// </summary>
		public bool UploadFpga(string hexFilePath)
		{
			StreamReader sr = null;

			string fileVersion = FilterHexFile(hexFilePath, ref sr, true);

			if (fileVersion == null)
				return false;

			sendIO=false;
			((VALBEZABoardUI)UI).FpgaUploadActive(true);
			byte[] buffer = new byte[0x60000];
			for (int i=0; i < buffer.Length; i++)
				buffer[i] = 0xFF;

			try
			{
				uploadVersionMinor = Convert.ToByte(fileVersion.Split('.')[1]);
				uploadVersionMajor = Convert.ToByte(fileVersion.Split('.')[0]);
				uint extAddr=0;
				uint maxAddr=0;

				hexProgram.Clear();

				string nextLine;
				while((nextLine=sr.ReadLine()) != null)
				{
					nextLine.Trim();
					nextLine=nextLine.Remove(0,1);
					byte datalen=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);
					byte addrH=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);
					byte addrL=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);
					byte cmd=Convert.ToByte(nextLine.Substring(0,2),0x10);
					nextLine=nextLine.Remove(0,2);

					if(cmd == 0x04)
					{
						extAddr=(UInt32)(Convert.ToUInt32(nextLine.Substring(0,4),0x10) << 16);
					}
					else if(cmd == 0x00)
					{
						//Convert address to "flat" address
						uint addr=extAddr | (uint)(addrH << 8) | addrL;
						
						//Fill in buffer with bytes from hex file
						for(uint i=0;i<datalen;i++)
						{
							byte nextByte=Convert.ToByte(nextLine.Substring(0,2),0x10);
							nextLine=nextLine.Remove(0,2);
							buffer[addr+i] = nextByte;
							if(nextByte != 0xFF && (addr+i) > maxAddr)
								maxAddr=addr+i;
						}
					}
					else
					{
						continue;
					}
				}
				sr.Close();

				// Blocks start at address 0 and step by 128. Each one carries 4 address bytes, a
				// length byte of 128 and 128 data bytes. The last block is the one holding maxAddr.
				for(uint addr=0;addr<=maxAddr;addr+=128)
				{
					// With maxAddr at 0x1FF, blocks start at 0, 0x80, 0x100 and 0x180.
					byte[] writeBuffer=new byte[5+128];
					//Address
					writeBuffer[0] = (byte)((addr & 0xFF));
					writeBuffer[1] = (byte)((addr >> 8) & 0xFF);
					writeBuffer[2] = (byte)((addr >> 16) & 0xFF);
					writeBuffer[3] = (byte)((addr >> 24) & 0xFF);
					//Length
					writeBuffer[4] = 128;
					//Data
					for(uint i=0;i<128;i++)
						writeBuffer[i+5] = buffer[addr+i];

					hexProgram.Add(writeBuffer);
				}

				DownloadThread=new Thread(new ThreadStart(ULFpga));
				DownloadThread.Start();
			}
			catch (Exception)
			{
				valbezaForm.processException(new BririMexException("File corrupted.  Please contact Contoso."), false);
				((VALBEZABoardUI)UI).FpgaUploadActive(false);
				((VALBEZABoardUI)UI).SetFpgaUploadProgress(0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Erases, waits for the board to go pending and come back, writes every block, then reads
		/// each one back. Progress runs 0 to 30 for the erase, 30 to 70 for writing and 70 to 100
		/// for the verify.
		/// </summary>
		void ULFpga()
		{
			explicitError=false;
			explicitTimeout=false;
			sendIO=false;

			//Fpga Erase
			VALBEZALoopOutMessage message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
				VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.FPGAERASE, 
				new byte[2], StandardBLMessageCodes.FPGAERASE.ToString());
			message.Critical=true;
			DLDataIn=false;
			ExplicitBLMessageOut(message);

			long tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
			while(!DLDataIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
				System.Threading.Thread.Sleep(1);
			if(!DLDataIn)
			{
				((VALBEZABoardUI)UI).FileUploadActive(false);
				((VALBEZABoardUI)UI).SetFileUploadProgress(0);
				Tell("FPGA Upload Error - Timeout on Erase","Error");
				sendIO = true;
				hexProgram.Clear();
				return;
			}

			// IO is turned back on during the erase. Pending is copied from the pending bit of
			// each reply ProcessMessageQueue handles, and the next two waits read it.
			sendIO=true;
			//Timeout for ensuring we got a pending flag
			tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
			while(!Pending && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<100)
				System.Threading.Thread.Sleep(1);
			if(!Pending)
			{
				((VALBEZABoardUI)UI).FpgaUploadActive(false);
				((VALBEZABoardUI)UI).SetFpgaUploadProgress(0);
				Tell("Code Upload Error - Never got Pending flag on FPGA Erase","Error");
				sendIO = true;
				hexProgram.Clear();
				return;
			}

			// tickTime is not reset, so the 11000 ms budget includes the 100 ms pending window.
			// Erase progress is elapsed/11100 × 30, so 5550 ms gives 15.
			while(Pending && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<11000)
			{
				double progress=((double)(HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime)/11100.0)*30.0;
				((VALBEZABoardUI)UI).SetFpgaUploadProgress((int)progress);
				System.Threading.Thread.Sleep(60);
			}
			if(Pending)
			{
				((VALBEZABoardUI)UI).FpgaUploadActive(false);
				((VALBEZABoardUI)UI).SetFpgaUploadProgress(0);
				Tell("Code Upload Error - Device stuck in Pending during Erase","Error");
				sendIO = true;
				hexProgram.Clear();
				return;
			}

			// IO is turned off again for the block writes.
			sendIO=false;

			for (int i=0; i < hexProgram.Count; i++)
			{
				message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
					VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, 
					(int)StandardBLMessageCodes.DLFPGADATA, (byte[])hexProgram[i], 
					StandardBLMessageCodes.DLFPGADATA.ToString());
				message.Critical=true;
				DLDataIn=false;
				ExplicitBLMessageOut(message);

				tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
				while(!DLDataIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
					System.Threading.Thread.Sleep(1);
				if(!DLDataIn)
				{
					((VALBEZABoardUI)UI).FpgaUploadActive(false);
					((VALBEZABoardUI)UI).SetFpgaUploadProgress(0);
					Tell("FPGA Upload Error - Timeout on FPGA Upload","Error");
					sendIO = true;
					hexProgram.Clear();
					return;
				}
				double progress=((double)i/(double)hexProgram.Count)*40.0+30.0;
				((VALBEZABoardUI)UI).SetFpgaUploadProgress((int)progress);	
			}
			// The list is copied before it is cleared, because each ULFPGADATA reply in VerifyFpga
			// overwrites hexProgram with read-back data.
			ArrayList writeBuffer=new ArrayList(hexProgram);
			hexProgram.Clear();
			//Verify FPGA
			for(int i=0;i<writeBuffer.Count;i++)
			{
				if(!VerifyFpga((byte[])writeBuffer[i]))
				{
					((VALBEZABoardUI)UI).FpgaUploadActive(false);
					((VALBEZABoardUI)UI).SetFpgaUploadProgress(0);
					sendIO = true;
					hexProgram.Clear();
					return;
				}
				double progress=((double)i/(double)writeBuffer.Count)*30.0+70.0;
				((VALBEZABoardUI)UI).SetFpgaUploadProgress((int)progress);	
			}
			
			Tell("FPGA Upload Successful - Please repower board to start new FPGA","Info");
			((VALBEZABoardUI)UI).FpgaUploadActive(false);
			((VALBEZABoardUI)UI).SetFpgaUploadProgress(0);
			sendIO=true;
			hexProgram.Clear();
		}

		/// <summary>
		/// Sends the block's first five bytes (address and length) as a ULFPGADATA read and waits
		/// for the reply. It then compares Message[4] bytes of read-back data in hexProgram with
		/// the block's data from offset 5. A timeout or any mismatch tells the user and returns
		/// false.
		/// </summary>
		public bool VerifyFpga(byte[] Message)
		{
			byte[] sendMessage=new byte[5];
			for(int i=0;i<5;i++)
				sendMessage[i]=Message[i];

			VALBEZALoopOutMessage message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
				VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.ULFPGADATA, 
				sendMessage, StandardBLMessageCodes.ULFPGADATA.ToString());
			message.Critical=true;
			DLDataIn=false;
			ExplicitBLMessageOut(message);

			long tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
			while(!DLDataIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
				System.Threading.Thread.Sleep(1);
			if(!DLDataIn)
			{
				Tell("FPGA Verify Error - No reply to Read Data command","Error");
				return false;
			}

			for(int i=0;i<Message[4];i++)
			{
				byte hexByte=(byte)hexProgram[i];
				byte readByte=Message[5+i];
				if(hexByte != readByte)
				{
					Tell("FPGA Verify Error - Got bad data","Error");
					return false;
				}
			}		

			hexProgram.Clear();
			return true;
		}

		public bool ReadFpga(string hexFilePath)
		{
			sendIO=false;
			((VALBEZABoardUI)UI).FpgaDownloadActive(true);

			try
			{	
				// Opens the output file, replacing any existing content, and starts DLFpga; it
				// returns true once the thread starts.
				FileFPGA=new StreamWriter(hexFilePath,false);
				DownloadThread=new Thread(new ThreadStart(DLFpga));
				DownloadThread.Start();
			}
			catch (Exception)
			{
				valbezaForm.processException(new BririMexException("Cannot open file to write FPGA firmware to."), false);
				((VALBEZABoardUI)UI).FpgaDownloadActive(false);
				((VALBEZABoardUI)UI).SetFpgaDownloadProgress(0);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Reads 128 blocks of 128 bytes (16 KB) from address 0 with ULFPGADATA and writes each as
		/// one hex record after the fixed first line.
		/// </summary>
		void DLFpga()
		{
			explicitError=false;
			explicitTimeout=false;
			sendIO=false;

			//Write start of file
			FileFPGA.Write(":020000040000FA\r\n");

			//128 blocks of 128 bytes
			for(int i=0;i<128;i++)
			{
				byte[] sendMessage=new byte[5];
				// Request bytes: the block address i*128 as four bytes, then the length 128.
				BitConverter.GetBytes(i*128).CopyTo(sendMessage,0);
				sendMessage[4]=128;

				VALBEZALoopOutMessage message=_Loop.GetLoopOutMessage(this, PSIMessagePriority.HIGH, 
					VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL, (int)StandardBLMessageCodes.ULFPGADATA, 
					sendMessage, StandardBLMessageCodes.ULFPGADATA.ToString());
				message.Critical=true;
				DLDataIn=false;
				ExplicitBLMessageOut(message);

				long tickTime=HighResClock.TicksToMs(HighResClock.NowTicks);
				while(!DLDataIn && HighResClock.TicksToMs(HighResClock.NowTicks)-tickTime<3*VALBEZALoop.MasterTimeout)
					System.Threading.Thread.Sleep(1);
				if(!DLDataIn)
				{
					((VALBEZABoardUI)UI).FpgaDownloadActive(false);
					((VALBEZABoardUI)UI).SetFpgaDownloadProgress(0);
					Tell("FPGA read Error - Timeout on FPGA read","Error");
					FileFPGA.Close();
					sendIO = true;
					return;
				}
			
				string writeString;
				try
				{
					// Record header: ":8", the address as five hex digits, then "00". For i = 1
					// this gives ":80008000", meaning length 0x80, address 0x0080 and type 00.
					writeString=":8"+String.Format("{0:X5}",i*128)+"00";
					for(int j=0;j<128;j++)
					{
						writeString+=String.Format("{0:X2}",(byte)hexProgram[j]);
					}
					// The checksum is the two's complement of the sum of all byte pairs after the
					// colon, so the record's bytes, checksum included, add up to zero modulo 256.
					byte checksum=0;
					for(int j=1;j<writeString.Length;j+=2)
					{
						checksum+=HexToBin((byte)writeString[j],(byte)writeString[j+1]);
					}
					checksum=(byte)(0x100-(int)checksum);
					writeString+=String.Format("{0:X2}",checksum);

					FileFPGA.Write(writeString+"\r\n");
				}
				catch
				{
					Tell("Error writing FPGA file","Error");
					FileFPGA.Close();
				}

				double progress=((double)i/128.0)*100.0;
				((VALBEZABoardUI)UI).SetFpgaDownloadProgress((int)progress);
			}

			//Closing
			FileFPGA.Close();
			((VALBEZABoardUI)UI).FpgaDownloadActive(false);
			((VALBEZABoardUI)UI).SetFpgaDownloadProgress(0);
			sendIO=true;
		}

		/// <summary>
		/// Turns two ASCII hex digits into one byte; '3' and 'F' give 0x3F. Only '0' to '9' and
		/// uppercase 'A' to 'F' are handled, which is what the X2 and X5 formats produce.
		/// </summary>
		private byte HexToBin(byte h1, byte h0)
		{
			byte value1=(byte)((h1 >= (int)'0' && h1 <= '9')?(h1-(int)'0'):10+h1-(int)'A');
			byte value0=(byte)((h0 >= (int)'0' && h0 <= '9')?(h0-(int)'0'):10+h0-(int)'A');
			return (byte)(value0+(value1*16));
		}

		#endregion

		#region Messaging return codes

		public void Abort( PSIMessagePriority priority )
		{
			// The reply comes back through AbortIn and the error code ends up in AbortCode.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL,
				(int)StandardBLMessageCodes.ABORT, new byte[2], StandardBLMessageCodes.ABORT.ToString()  );
			ExplicitBLMessageOut( message );
		}

		public void Initiate( PSIMessagePriority priority)
		{
			// The reply comes back through InitiateIn and the error code ends up in InitiateCode.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage( this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDLEVEL,
				(int)StandardBLMessageCodes.INITIATE, new byte[2], StandardBLMessageCodes.INITIATE.ToString()  );
			ExplicitBLMessageOut( message );
		}
		#endregion

		#region Explicit message sending

		// One of these is called by specific boards
		// to send explicit messages with timeouts
		protected void ExplicitBLMessageOut( VALBEZALoopOutMessage outMess)
		{
			// Board-level and board-specific messages go through the same loop call; they differ
			// only in the MessageType given to GetLoopOutMessage.
			Loop.ExplicitMessageEnqueue(outMess);
		}
		protected void ExplicitBSMessageOut( VALBEZALoopOutMessage outMess)
		{
			Loop.ExplicitMessageEnqueue(outMess);
		}

		protected void SendExplicitMessageBS( byte command, byte[] args, bool background, string commandString, PSIMessagePriority priority)
		{
			// Builds a board-specific message from the caller's command byte and arguments.
			VALBEZALoopOutMessage message = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, command, args, commandString);
			message.BackgroundMessage = background;
			ExplicitBSMessageOut(message);
		}
		#endregion

		/// <summary>
		/// Display, Value and ToString all return the board name.
		/// </summary>
		public string Display
		{
			get {return _Name;}
		}

		public string Value
		{
			get {return _Name;}
		}

		public override string ToString()
		{
			return _Name;
		}

		public override void assignChannels()
		{
			// Points each assigned wire back at this board and records its index; empty slots are
			// skipped.
			for(int j = 0; j < wires.Length; j++)
			{
				if(wires[j] != null)
				{
					wires[j].controlHardware = this;
					wires[j].wire = j;
				}
			}
		}

		#region hardware triggered methods and attributes
		
		public bool StartBoard()
		{
			// Sets sendIO and always returns true, as StopBoard does when clearing it.
			sendIO=true;
			return true;
		}

		public bool StopBoard()
		{
			sendIO=false;
			return true;
		}

		/// <summary>
		/// Blocks the caller until the INITIATE reply arrives, then returns its error code. There
		/// is no time limit, and it must not be called on the monitor thread, since that thread is
		/// the one that clears the flag.
		/// </summary>
		public short InitiateBoard()
		{
			InitiateFlag=true;
			Initiate(PSIMessagePriority.MEDIUM);
			while(InitiateFlag)
				Thread.Sleep(1);
			return InitiateCode;
		}

		/// <summary>
		/// Subscribed in the constructor and run on the monitor thread.
		/// </summary>
		void VALBEZABoard_InitiateIn( VALBEZABoard.ErrorCodes errorCode )
		{
			InitiateCode=(short)errorCode;
			InitiateFlag=false;
		}

		/// <summary>
		/// Same blocking pattern as InitiateBoard, for ABORT.
		/// </summary>
		public short AbortBoard()
		{
			AbortFlag=true;
			Abort(PSIMessagePriority.MEDIUM);
			while(AbortFlag)
				Thread.Sleep(1);
			return AbortCode;
		}

		void VALBEZABoard_AbortIn( VALBEZABoard.ErrorCodes errorCode )
		{
			AbortCode=(short)errorCode;
			AbortFlag=false;
		}

		/// <summary>
		/// Same blocking pattern as InitiateBoard, for RST sent as a background message.
		/// </summary>
		public short ResetBoard()
		{
			ResetFlag=true;
			ResetDevice(true,PSIMessagePriority.MEDIUM);
			while(ResetFlag)
				Thread.Sleep(1);
			return ResetCode;
		}

		void VALBEZABoard_ResetIn( VALBEZABoard.ErrorCodes errorCode )
		{
			ResetCode=(short)errorCode;
			ResetFlag=false;
		}
		#endregion

		#region unused hardware methods
		void VALBEZABoard_SetChecksumASCIIIn( VALBEZABoard.ErrorCodes errorCode )
		{
		}

		void VALBEZABoard_SetSafeOnTimeoutIn( VALBEZABoard.ErrorCodes errorCode )
		{
		}

		void VALBEZABoard_SetSerialNumberIn( VALBEZABoard.ErrorCodes errorCode )
		{
		}

		void VALBEZABoard_SetTerminalModeIn( VALBEZABoard.ErrorCodes errorCode )
		{
		}

		void VALBEZABoard_SetTimeoutIn( VALBEZABoard.ErrorCodes errorCode )
		{

		}

		public override void InitializeHardware()
		{
		}

		public override void shutdownHardware()
		{
		}


		#endregion

        #region Board related properties

        [CategoryAttribute ( "Error Handling Channels" )]
		public ReadbackChannel TimeoutError
		{
			get { return _TimeoutError; }
			set { _TimeoutError = value; }
		}

		[CategoryAttribute ( "Error Handling Channels" )]
		public ReadbackChannel EchoError
		{
			get { return _EchoError; }
			set { _EchoError = value; }
		}

		[CategoryAttribute ( "Error Handling Channels" )]
		public ReadbackChannel ChecksumError
		{
			get { return _ChecksumError; }
			set { _ChecksumError = value; }
		}

		[CategoryAttribute ( "Error Handling Channels" )]
		public ReadbackChannel MessageSuccess
		{
			get { return _MessageSuccess; }
			set { _MessageSuccess = value; }
		}

		[CategoryAttribute("VALBEZA Loop")]
		public byte Address
		{
			get {return _Address;}
			set {_Address = value;}
		}

		[Browsable(false)]
		public PSI_CONNECT Connect
		{
			get {return connectMessage;}
		}

		[Browsable(false)]
		public PSI_CONFIGURE SystemConfiguration
		{
			get {return configureMessage;}
		}

		[Browsable(false)]
		public bool explicitTimeout
		{
			get {return _explicitTimeout;}
			set {_explicitTimeout=value;}
		}

        [Browsable(false)]
        public IOModes IOMode
        {
            get { return _IOMode; }
            set { _IOMode = value; }
        }

        [Browsable(false)]
        public IOModes IOState
        {
            get { return _IOState; }
            set { _IOState = value; }
        }

        [Browsable(false)]
		public bool sendIO
		{
			// Read by IsActive; cleared during uploads and by StopBoard.
			get {return _sendIO;}
			set
			{
				if(DiagnosticMode)
				{
					_sendIO=value;
				}
				else
				{
					_sendIO=value;
				}
			}

		}

		[Browsable(false)]
		public bool ValidVersion
		{
			get {return _ValidVersion;}
			set {_ValidVersion = value;}
		}

		[Browsable(false)]
		public bool Connected
		{
			// Dropping the connection clears the three received flags, so callers polling them
			// wait for fresh replies.
			get {return _Connected;}
			set
			{
				_Connected=value;
				if(!value)
				{
					_DeviceValueInFlag=false;
					_DeviceConfigurationInFlag=false;
					_SystemConfigurationInFlag=false;
				}
			}
		}

		[Browsable(false)]
		public bool DeviceValueInFlag
		{
			get {return _DeviceValueInFlag;}
		}

		[Browsable(false)]
		public bool DeviceConfigurationInFlag
		{
			get {return _DeviceConfigurationInFlag;}
		}

		[Browsable(false)]
		public bool SystemConfigurationInFlag
		{
			get {return _SystemConfigurationInFlag;}
		}

		[Browsable(false)]
		public PSIDeviceTypes DeviceType
		{
			get {return _DeviceType;}
			set {_DeviceType = value;}
		}

		[Browsable(false)]
		public string DeviceVersion
		{
			// Major and minor as numbers, then the debug byte as a character: 2, 5 and 0x61 give
			// "2.5.a".
			get {return connectMessage.versionDeviceMajor + "." + connectMessage.versionDeviceMinor + "." + (char)(connectMessage.versionDeviceDebug);}
		}

		[Browsable(false)]
		public string FPGAVersion
		{
			// All three parts are numbers, such as "1.4.7".
			get {return connectMessage.versionFpgaMajor + "." + connectMessage.versionFpgaMinor + "." + connectMessage.versionFpgaBuild;}
		}

		[Browsable(false)]
		public string HardwareVersion
		{
			get {return connectMessage.versionHardware.ToString();}
		}

		[Browsable(false)]
		public bool Reset
		{
			get {return _Reset;}
			set {_Reset = value;}
		}

		[Browsable(false)]
		public bool Measuring
		{
			get {return _Measuring;}
		}

		[Browsable(false)]
		public bool Pending
		{
			// Reflects the pending bit of the last reply handled.
			get {return ExplicitMessagePending;}
		}

		[Browsable(false)]
		public bool Triggering
		{
			get {return _Triggering;}
		}

		[Browsable(false)]
		public bool sendExplicit
		{
			get {return _sendExplicit;}
			set {_sendExplicit = value;}
		}

		[Browsable(false)]
		public VALBEZALoop Loop
		{
			get {return _Loop;}
			set {_Loop = value;}
		}
		#endregion

        [Browsable(false)]
        public bool TerminalMode
        {
            get { return _TerminalMode; }
            set { _TerminalMode = value; }
        }
        /// <summary>
        /// The node's first child holds the type name, the next sibling the board name and the one
        /// after that the address in decimal. Only eight type names are recognised, and any other
        /// returns null. A missing node throws NullReferenceException, and an address over 255
        /// throws OverflowException.
        /// </summary>
        public static VALBEZABoard CreateVALBEZABoardFromXML(XmlNode boardNode)
        {
            XmlNode currentNode = boardNode.FirstChild;
            VALBEZABoard module;

            switch ((string)currentNode.FirstChild.Value)
            {
                case "I400":
                    {
                        module = new VALBEZA_I400Board();
                        break;
                    }
                case "M400":
                    {
                        module = new VALBEZA_M400Board();
                        break;
                    }
                case "S100":
                    {
                        module = new VALBEZA_S100Board();
                        break;
                    }
                case "I3200":
                    {
                        module = new VALBEZA_I3200Board();
                        break;
                    }
                case "F100":
                    {
                        module = new VALBEZA_F100Board();
                        break;
                    }
                case "F3200":
                    {
                        module = new VALBEZA_F3200Board();
                        break;
                    }
                case "E1223":
                    {
                        module = new VALBEZA_E1223Board();
                        break;
                    }
                case "M10":
                    {
                        module = new VALBEZA_M10Board();
                        break;
                    }
                default:
                    return null;
            }

            XmlNode nextNode = currentNode.NextSibling;
            module.Name = (string)nextNode.FirstChild.Value;

            XmlNode addressNode = nextNode.NextSibling;
            module.Address = Convert.ToByte((string)addressNode.FirstChild.Value);
            return module;
        }
    }
}
