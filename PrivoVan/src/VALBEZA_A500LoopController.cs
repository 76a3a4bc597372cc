/*
 * A500-family loop controller that turns method calls into command messages for loop 0 and parses
 * the replies into cached fields and events. Command methods build a VALBEZALoopOutMessage9Bit
 * with a code from StandardMessageCodes and pass it to ExplicitMessageEnqueue. Replies arrive
 * through ProcessLoopMessage, which hands each command code to a parser or raises an event
 * carrying only the reply's error code. FilterLoopControllerErrors maps each reply status to UI
 * updates and tracks the device state. Firmware upload runs on its own thread, writes straight to
 * Comms while LockedOut is set, and clears LockedOut on every exit path.
 */
global using valbezaForm = GrayIris.Utilities.General.ExceptionForm;
global using ptcForm = GrayIris.Utilities.General.ExceptionForm;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;


namespace PrivoVan
{
	/// <summary>
	/// Both constructors throw unless they get a non-null IOStream, so every instance has Comms and
	/// UI set before any command method is called.
	/// </summary>
	public class VALBEZA_A500LoopController : VALBEZALoopController
		////////////////////////////////////////////////////////////////////////////
		// S500 LOOP CONTROLLER CLASS - This class contains the functions and  	  //
		//								structures needed to control the A500 	  //
		//								and A300 PSI devices. It inherits all 	  //
		//								members of the VALBEZALoopController class.	  //
		////////////////////////////////////////////////////////////////////////////
		
	{
		#region Event Definitions
		#region New A500 Loop Controller Delegates
		/// <summary>
		/// These events carry parsed reply data, either a struct filled by this class or a struct
		/// plus the reply's error code.
		/// </summary>
		public event ScopeReadDelegate			ScopeReadIn;
		public event DeviceScopeOutputInDelegate    DeviceScopeOutputIn;
		public event GetProgramCountersDelegate		GetProgramCountersIn;
		public event GetLoopErrorDelegate		GetLoopErrorIn;
		public event DeviceGCOutputInDelegate   DeviceGCOutputIn;
		public event ScalerDataInDelegate       ScalerDataIn;
		#endregion
		#region Old A500 Loop Controller Events
		/// <summary>
		/// These events carry only the reply's error code, cast to VALBEZABoard.ErrorCodes, and are
		/// raised from the switch in ProcessLoopMessage.
		/// </summary>
		public event PSIElement.CommandReceived		ScopeAssignIn;
		public event PSIElement.CommandReceived		ScopeTriggerIn;
		public event PSIElement.CommandReceived		ScopeUploadWaveformIn;
		public event PSIElement.CommandReceived		ScopeTimeBaseIn;
		public event PSIElement.CommandReceived		ScopeSetWaveformSizeIn;
		public event PSIElement.CommandReceived       SetGCConfigurationIn;
		public event PSIElement.CommandReceived       ScalerInitiateIn;
		public event PSIElement.CommandReceived       ScalerAbortIn;
		#endregion
		#endregion
		#region Enumerations, Constants, and Structures
		/// <summary>
		/// Scaler and gate codes sit in 192-198, scope codes in 208-216 and the general device
		/// codes in 224-234. Each value is sent as the command byte, and ProcessLoopMessage matches
		/// replies against the same byte.
		/// </summary>
		public enum StandardMessageCodes
		{
			CreateDevice     = 224,
			Boot             = 225,
			DownloadStart    = 226,
			DownloadData     = 227,
			DownloadStop     = 228,
			SetPoll          = 229,
			GetOutput        = 230,
			GetStatus        = 231,
			GetLoopBreaks    = 232,
			GetProgramCounters = 233,
			GetLoopError     = 234,
			ScopeAssign      = 208,
			ScopeClear       = 209,
			ScopeRead        = 210,
			ScopeTimeBase    = 211,
			ScopeTrigger     = 212,
			ScopeWaveform    = 213,
			ScopeOutput      = 214,
			ScopeTriggerDeviceDigital = 215,
			ScopeWaveformSize = 216,
			ScalerConfiguration = 192,
			ScalerInitiate      = 193,
			ScalerAbort         = 194,
			ScalerRead          = 195,
			GetScalerOutput     = 196,
			SetGateConfiguration = 197,
			GetGCOutput			= 198
		}

		public enum StandardWaveformTypes
		{
			Square		= 0,
			Triangle	= 1,
			Sine		= 2
		}

		public enum A500States
		{
			ResetState		= 0,
			BootState		= 1,
			IdleState		= 2,
			RunState		= 3,
			ErrorState		= 4,
			FatalState		= 5,
		}

		public enum TriggerSources
		{
			TRIGGER_SOURCE_INTERNAL			    = 1,
			TRIGGER_SOURCE_EXTERNAL_START	    = 2,
			TRIGGER_SOURCE_EXTERNAL_GATED	    = 3,
			TRIGGER_SOURCE_MESSAGE				= 4,
			TRIGGER_SOURCE_EXTERNAL_START_STOP	= 5		
		}
		/// <summary>
		/// Matches the five waveform slots that ProcessA500ScopeOutput reads into each of its
		/// arrays.
		/// </summary>
		public const byte MaxWaveforms = 5;

		/// <summary>
		/// Bit masks for the first byte of a scaler read reply, one per field of ScalerDigitals.
		/// For example, a flags byte of 0x05 sets measuring and gate1Triggering.
		/// </summary>
		public const byte SCALER_DIGITAL_MEASURING = 0x01;
		public const byte SCALER_DIGITAL_TRIGGERING = 0x02;
		public const byte SCALER_DIGITAL_GATE1TRIGGERING = 0x04;
		public const byte SCALER_DIGITAL_GATE2TRIGGERING = 0x08;
		public const byte SCALER_DIGITAL_GATE3TRIGGERING = 0x10;
		public const byte SCALER_DIGITAL_GATE4TRIGGERING = 0x20;

		#endregion
		/// <summary>
		/// Filled from a ScopeRead reply: a 12-byte header of three 4-byte integers, then
		/// numSamples 4-byte floats. The padding fields are never read from the reply.
		/// </summary>
		public struct ScopeReadData
		{
			public byte		waveformNumber;
			public Int32	startIndex;
			public Int32	numSamples;
			public byte   padding1;
			public byte   padding2;
			public byte   padding3;
			public float[]	data;
		}

		[ComVisible(false)]
		public delegate void ScopeReadDelegate(VALBEZABoard.ErrorCodes error, ScopeReadData data);

		/// <summary>
		/// Each array holds five entries, one per scope waveform, and is read from a 24-byte
		/// GetOutput-style scope reply.
		/// </summary>
		public struct DeviceScopeOutput
		{
			public short	sampleCount;
			public short	sampleTime;
			public byte[]	loop;
			public byte[]	address;
			public byte[]	channel;
			public byte[]	output;
		}
		[ComVisible(false)]
		public delegate void DeviceScopeOutputInDelegate(DeviceScopeOutput output);

		/// <summary>
		/// Running totals, not a snapshot: each GetProgramCounters reply adds its values to these
		/// fields until ResetProgramErrors zeroes them. The arrays hold ten entries, one per loop
		/// index.
		/// </summary>
		public struct ProgramCountersData
		{
			public UInt32		ethernetMessages;
			public UInt32		ethernetSyncErrors;
			public UInt32		ethernetTagErrors;

			public UInt32[]	loopPollMessages;
			public UInt32[]	loopPollErrors;
			public byte[]	lastError;
		}
		[ComVisible(false)]
		public delegate void GetProgramCountersDelegate(VALBEZABoard.ErrorCodes error, ProgramCountersData data);
		
		public struct LoopErrorData
		{
			public byte		errorType;
			public byte		loop;
			public byte		loopConsecutiveFast;
			public byte		lastCommand;
			public byte		status;
			public byte		count;
			public byte[]	data;
		}
		[ComVisible(false)]
		public delegate void GetLoopErrorDelegate(VALBEZABoard.ErrorCodes error, LoopErrorData data);

		/// <summary>
		/// Set once by a constructor. The second constructor accepts only the five A500/A300
		/// variants it lists.
		/// </summary>
		VALBEZABoard.PSIDeviceTypes
						type;

		/// <summary>
		/// Handoff from UploadCode to the upload thread. ULCode reads it only after UploadCode has
		/// stored it and started the thread.
		/// </summary>
		private byte[] programBytes;

		/// <summary>
		/// Starts at ErrorState and changes only when FilterLoopControllerErrors sees a successful
		/// reply reporting a different LoopState.
		/// </summary>
		private A500States _LoopState = A500States.ErrorState;
		
		private ProgramCountersData _programCounters;
		private LoopErrorData _loopErrorData;



		/// <summary>
		/// Packed into one byte per gate: bit 0 is counter and bits 1 to 5 are fiber[0] to
		/// fiber[4]. SetGateConfiguration and ProcessA500GCOutput use this same layout.
		/// </summary>
		public struct GateConfiguration
		{
			public bool counter;
			public bool[] fiber;

		}
		/// <summary>
		/// Parsed from a 14-byte GetGCOutput reply: four gate bytes, 4-byte points, 4-byte float
		/// period, one trigger source byte and one polarity byte.
		/// </summary>
		public struct DeviceGCOutput
		{
			public GateConfiguration[] gateConfiguration;
			public UInt32 points;
			public float period;
			public TriggerSources triggerSource;
			public bool triggerPolarity;
		}
		[ComVisible(false)]
		public delegate void DeviceGCOutputInDelegate(DeviceGCOutput output);

		public struct ScalerDigitals
		{
			public bool measuring;
			public bool triggering;
			public bool gate1Triggering;
			public bool gate2Triggering;
			public bool gate3Triggering;
			public bool gate4Triggering;
		}
		public struct ScalerData
		{
			public float timeSinceStart;
			public UInt32 integrationNumber;
			public UInt32[] data;
		}
		/// <summary>
		/// Header of a scaler read reply followed by dataCount samples. Each sample is 48 bytes: a
		/// 4-byte time, a 4-byte integration number and ten 4-byte counters.
		/// </summary>
		public struct ScalerDataArray
		{

			public ScalerDigitals digitals;
			public UInt32 samplesRemaining;
			public UInt32 cycleNumber;
			public UInt32 dataCount;
			public ScalerData[] scalers;
		}
		[ComVisible(false)]
		public delegate void ScalerDataInDelegate(ScalerDataArray scalers);

		/// <summary>
		/// Reused for every scaler reply. Its header fields are overwritten in place, while a new
		/// scalers array is allocated only when the length check passes.
		/// </summary>
		private ScalerDataArray _scalerDataArray;

		#region Properties
		public VALBEZABoard.PSIDeviceTypes	Type	{	get	{ return type; }	}
			
		/// <summary>
		/// Returns the result of the last accepted GetGCOutput reply. It stays default until one
		/// arrives.
		/// </summary>
		public DeviceGCOutput gcOutput {get {return _gcOutput;}}

		private DeviceGCOutput _gcOutput;

		/// <summary>
		/// Last accepted scope output reply. Its arrays are null until ProcessA500ScopeOutput has
		/// parsed a 24-byte reply.
		/// </summary>
		public DeviceScopeOutput scopeOutput
		{
			get {return _scopeOutput;}
		}
		private DeviceScopeOutput _scopeOutput;
		
		public A500States State
		{
			get {return _LoopState;}
		}
		#endregion

		/// <summary>
		/// Fixes the device type to DEVICE_TYPE_A500. ResetProgramErrors runs first so the counter
		/// arrays exist before any GetProgramCounters reply is accumulated into them.
		/// </summary>
		public VALBEZA_A500LoopController(IOStream Comms)
			// Default constructor
		{
			ResetProgramErrors();
			
			type = VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500;

			if (Comms != null)	{	this.Comms = Comms;	}
			else				{	throw new System.Exception("IOStream object is null"); }

			UI = new VALBEZA_A500LoopControllerUI(this);
		}
		/// <summary>
		/// Any type other than the five listed throws before Comms or UI is set. The UI shows gate
		/// configuration controls only for DEVICE_TYPE_A500_GC.
		/// </summary>
		public VALBEZA_A500LoopController(IOStream Comms, VALBEZABoard.PSIDeviceTypes type)
		{
			ResetProgramErrors();

			if(type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500 ||
				type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A300 ||
				type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_T10 ||
				type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC ||
				type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_R5T5)
			{
				this.type = type;
				if (Comms != null)	{	this.Comms = Comms;	}
				else				{	throw new System.Exception("IOStream object is null"); }

				VALBEZA_A500LoopControllerUI loopUI = new VALBEZA_A500LoopControllerUI(this);
				loopUI.EnableGC(type == VALBEZABoard.PSIDeviceTypes.DEVICE_TYPE_A500_GC);
				UI = loopUI;
			}
			else
			{
				throw new Exception("Incompatible device type!");
			}
		}    	

		/// <summary>
		/// Commands that take no argument send a two-byte zero payload. Every command here is
		/// addressed to loop 0, the loop number that FilterLoopControllerErrors treats as the
		/// controller's own errors.
		/// </summary>
		public void GetOutput(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit getOutputMessage = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 
																			(byte) StandardMessageCodes.GetOutput,
																			new byte[2], StandardMessageCodes.GetOutput.ToString());	
			getOutputMessage.LoopNumber = 0;
			getOutputMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(getOutputMessage);
		}
		public void GetProgramCounters(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit getProgramCountersMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 
																			(byte) StandardMessageCodes.GetProgramCounters,
																			new byte[2], StandardMessageCodes.GetProgramCounters.ToString());	
			getProgramCountersMessage.LoopNumber = 0;
			getProgramCountersMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(getProgramCountersMessage);
		}
		public void GetLoopError(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit getLoopErrorMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 
																			(byte) StandardMessageCodes.GetLoopError,
																			new byte[2], StandardMessageCodes.GetLoopError.ToString());	
			getLoopErrorMessage.LoopNumber = 0;
			getLoopErrorMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(getLoopErrorMessage);
		}
		/// <summary>
		/// The size goes out as the four bytes of a uint from BitConverter, in the machine's byte
		/// order. The reply raises ScopeSetWaveformSizeIn.
		/// </summary>
		public void ScopeSetWaveformSize(uint size, bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
																(byte) StandardMessageCodes.ScopeWaveformSize,
																BitConverter.GetBytes(size), StandardMessageCodes.ScopeWaveformSize.ToString());
			message.LoopNumber = 0;
			message.BackgroundMessage = background;
			ExplicitMessageEnqueue(message);
		}
		/// <summary>
		/// The sample rate of the scope with its time base at maximum (0). The time base carries the
		/// rate as a short, so the maximum is the largest rate it can hold.
		/// </summary>
		public double GetMaxScopeSampleRateSps(bool background, PrivoVan.PSIMessagePriority priority)
		{
			return short.MaxValue;
		}
		/// <summary>
		/// Its reply is parsed by ProcessA500ScopeOutput, which fills scopeOutput and raises
		/// DeviceScopeOutputIn.
		/// </summary>
		public void ScopeOutput(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit scopeOutputMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 
																			(byte) StandardMessageCodes.ScopeOutput,
																			new byte[2], StandardMessageCodes.ScopeOutput.ToString());	
			scopeOutputMessage.LoopNumber = 0;
			scopeOutputMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scopeOutputMessage);
		}
		public void ProcessA500ScopeOutput(VALBEZALoopInMessage output)
			// Parses the scope output received from the DSP: the sample count and sample
			// time, followed by the loop, address, channel and output bytes of each of
			// the five scope waveforms.
		{
			// The 24 bytes break down as 2 for sampleCount, 2 for sampleTime and 4 arrays of 5
			// bytes. A reply with an error or any other length is dropped without raising an
			// event.
			if(!output.Error && output.Data.Length == 24)
			{
				int index = 0;
				_scopeOutput.sampleCount = BitConverter.ToInt16(output.Data, index);
				index += 2;
				_scopeOutput.sampleTime = BitConverter.ToInt16(output.Data, index);
				index += 2;
				
				_scopeOutput.loop = new byte[5];
				for(int i= 0; i < 5; i++)
				{
					_scopeOutput.loop[i] = output.Data[index++];
				}
				_scopeOutput.address = new byte[5];
				for(int i= 0; i < 5; i++)
				{
					_scopeOutput.address[i] = output.Data[index++];
				}
				_scopeOutput.channel = new byte[5];
				for(int i= 0; i < 5; i++)
				{
					_scopeOutput.channel[i] = output.Data[index++];
				}
				_scopeOutput.output = new byte[5];
				for(int i= 0; i < 5; i++)
				{
					_scopeOutput.output[i] = output.Data[index++];
				}

				if(DeviceScopeOutputIn != null)	
				{
					DeviceScopeOutputIn(_scopeOutput);
				}
			}
		}
		/// <summary>
		/// The cycle number goes out as 4 bytes; scaler read replies report a cycleNumber field of
		/// their own. The reply raises ScalerInitiateIn.
		/// </summary>
		public void InitiateScaler(UInt32 cycleNumber, bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.ScalerInitiate,
				BitConverter.GetBytes(cycleNumber), StandardMessageCodes.ScalerInitiate.ToString());
			message.LoopNumber = 0;
			message.BackgroundMessage = background;
			ExplicitMessageEnqueue(message);
		}
		public void AbortScaler(bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.ScalerAbort,
				new byte[2], StandardMessageCodes.ScalerAbort.ToString());
			message.LoopNumber = 0;
			message.BackgroundMessage = background;
			ExplicitMessageEnqueue(message);
		}
		/// <summary>
		/// The reply comes back under ScalerRead and is parsed by ProcessScalerData into
		/// ScalerDataIn.
		/// </summary>
		public void ReadScaler(UInt32 counter, bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit readScalerMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.ScalerRead, 
				BitConverter.GetBytes(counter), StandardMessageCodes.ScalerRead.ToString());	
			readScalerMessage.LoopNumber = 0;
			readScalerMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(readScalerMessage);
		}
		public void ProcessScalerData(VALBEZALoopInMessage scalerData)
			// Parses the scaler data received from the A500. The message starts with the
			// digital flags, the samples remaining, the cycle number and the data count,
			// followed by the time, integration number and ten counter values of each sample.
		{
			// 16 bytes is the fixed header: a flags byte padded to 4, then samplesRemaining,
			// cycleNumber and dataCount, each 4 bytes.
			if(!scalerData.Error && scalerData.Data.Length >= 16)
			{
				int index = 0;
				byte digitals = scalerData.Data[index++];
				// Skips the three bytes that pad the flags byte to a 4-byte field, so
				// samplesRemaining starts at offset 4.
				index+=3;
				_scalerDataArray.digitals.measuring = (digitals & SCALER_DIGITAL_MEASURING) == SCALER_DIGITAL_MEASURING;
				_scalerDataArray.digitals.triggering = (digitals & SCALER_DIGITAL_TRIGGERING) == SCALER_DIGITAL_TRIGGERING;
				_scalerDataArray.digitals.gate1Triggering = (digitals & SCALER_DIGITAL_GATE1TRIGGERING) == SCALER_DIGITAL_GATE1TRIGGERING;
				_scalerDataArray.digitals.gate2Triggering = (digitals & SCALER_DIGITAL_GATE2TRIGGERING) == SCALER_DIGITAL_GATE2TRIGGERING;
				_scalerDataArray.digitals.gate3Triggering = (digitals & SCALER_DIGITAL_GATE3TRIGGERING) == SCALER_DIGITAL_GATE3TRIGGERING;
				_scalerDataArray.digitals.gate4Triggering = (digitals & SCALER_DIGITAL_GATE4TRIGGERING) == SCALER_DIGITAL_GATE4TRIGGERING;

				_scalerDataArray.samplesRemaining = BitConverter.ToUInt32(scalerData.Data, index);
				index += 4;
				_scalerDataArray.cycleNumber = BitConverter.ToUInt32(scalerData.Data, index);
				index += 4;
				_scalerDataArray.dataCount = BitConverter.ToUInt32(scalerData.Data, index);
				index += 4;

                // The body must hold exactly 48 bytes per sample. For dataCount 2 the reply must
                // be 16 + 96 = 112 bytes. The event at the end of the method is raised whether or
                // not this check passes.
                if(_scalerDataArray.dataCount > 0 && scalerData.Data.Length-(4*4) == 4*12*_scalerDataArray.dataCount)
				{
					_scalerDataArray.scalers = new ScalerData[_scalerDataArray.dataCount];
					for(int i=0; i<_scalerDataArray.dataCount; i++)
					{
						_scalerDataArray.scalers[i].timeSinceStart = BitConverter.ToSingle(scalerData.Data, index);
						index += 4;
						_scalerDataArray.scalers[i].integrationNumber = BitConverter.ToUInt32(scalerData.Data, index);
						index += 4;

						_scalerDataArray.scalers[i].data = new UInt32[10];

						for(int j=0; j<10; j++)
						{
							_scalerDataArray.scalers[i].data[j] = 
								BitConverter.ToUInt32(scalerData.Data, index);
							index += 4;
						}
					}
				}	

				if(ScalerDataIn!=null) { ScalerDataIn(_scalerDataArray); }
			}
		}
		/// <summary>
		/// Builds a 10-byte payload: triggerPoints at 0-3, period as a float at 4-7, the trigger
		/// source at 8 and polarity as 0 or 1 at 9. Its reply raises SetGCConfigurationIn.
		/// </summary>
		public void SetScalerConfiguration(UInt32 triggerPoints, float period, byte source, bool polarity, bool background, PSIMessagePriority priority)
		{
			byte[] message = new byte[4*2+1+1];
			Array.Copy(BitConverter.GetBytes(triggerPoints), 0, message, 0, 4);
			Array.Copy(BitConverter.GetBytes(period), 0, message, 4, 4);			
			message[8] = source;
			message[9] = Convert.ToByte(polarity);

			VALBEZALoopOutMessage9Bit scalerConfigurationMessage = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.ScalerConfiguration, message, StandardMessageCodes.ScalerConfiguration.ToString());
			scalerConfigurationMessage.LoopNumber = 0;
			scalerConfigurationMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scalerConfigurationMessage);
		}
		/// <summary>
		/// Needs exactly four gates with five fibers each, otherwise it throws before anything is
		/// queued. For example, counter true with fiber[0] and fiber[2] true packs to 0x01 | 0x02 |
		/// 0x08 = 0x0B.
		/// </summary>
		public void SetGateConfiguration(GateConfiguration[] config, bool background, PSIMessagePriority priority)
		{
			if(config.Length != 4)
			{
				throw(new Exception("Configuration array is not correct length"));
			}

			byte[] bytes = new byte[4];
			for(int i = 0; i < 4; i++)
			{
				if(config[i].fiber.Length != 5)
				{
					throw(new Exception("Configuration array is not correct length"));
				}

				bytes[i] |= (byte) (config[i].counter?0x01:0x00);
				byte bit = 0x02;

				for(int j = 0; j < 5; j++)
				{
					bytes[i] |= (byte) ( config[i].fiber[j] ? bit : 0x00);
					// Shifts the mask left one bit per fiber: 0x02, 0x04, 0x08, 0x10, 0x20.
					bit *= 0x02;
				}
			}

			VALBEZALoopOutMessage9Bit scalerConfigurationMessage = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.SetGateConfiguration, bytes, StandardMessageCodes.SetGateConfiguration.ToString());
			scalerConfigurationMessage.LoopNumber = 0;
			scalerConfigurationMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scalerConfigurationMessage);
		}
		public void GetGCOutput(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit getGCOutputMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 
				(byte) StandardMessageCodes.GetGCOutput,
				new byte[2], StandardMessageCodes.GetGCOutput.ToString());	
			getGCOutputMessage.LoopNumber = 0;
			getGCOutputMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(getGCOutputMessage);
		}
		/// <summary>
		/// The 14 bytes break down as 4 gate bytes, 4 for points, 4 for period, 1 for source and 1
		/// for polarity. Any other length or an error reply leaves gcOutput unchanged and raises no
		/// event.
		/// </summary>
		public void ProcessA500GCOutput(VALBEZALoopInMessage output)
		{
			if(!output.Error && output.Data.Length == 14)
			{
				int index = 0;
				_gcOutput.gateConfiguration = new GateConfiguration[4];
				for(int i = 0; i < 4; i++)
				{
					byte val = output.Data[index++];
					_gcOutput.gateConfiguration[i].counter = (val & 0x01) == 0x01;
					_gcOutput.gateConfiguration[i].fiber = new bool[5];
					byte bit = 0x02;
					for(int j = 0; j < 5; j++)
					{
						_gcOutput.gateConfiguration[i].fiber[j] = (val & bit) == bit;
						bit *= 0x02;
					}
				}

				_gcOutput.points = BitConverter.ToUInt32(output.Data, index); index += 4;
				_gcOutput.period = BitConverter.ToSingle(output.Data, index); index += 4;
				// The byte is cast to the enum unchecked, so a value outside 1-5 is stored as is.
				_gcOutput.triggerSource = (TriggerSources) output.Data[index++];
				_gcOutput.triggerPolarity = Convert.ToBoolean(output.Data[index++]);

				if(DeviceGCOutputIn != null)	
				{
					DeviceGCOutputIn(_gcOutput);
				}
			}
		}
		/// <summary>
		/// Zeroes the running totals kept in _programCounters and gives it new ten-entry arrays.
		/// Replies received afterwards start summing from zero.
		/// </summary>
		public void ResetProgramErrors()
		{
			_programCounters.loopPollMessages = new uint[10];
			_programCounters.loopPollErrors = new uint[10];
			_programCounters.lastError = new byte[10];
			_programCounters.ethernetMessages = 0;
			_programCounters.ethernetSyncErrors = 0;
			_programCounters.ethernetTagErrors = 0;
			for(int i = 0; i < 10; i++)
			{
				_programCounters.loopPollMessages[i] = 0;
				_programCounters.loopPollErrors[i] = 0;
				_programCounters.lastError[i] = 0;
			}
		}
		/// <summary>
		/// Commands not listed in the switch, including GetOutput and GetLoopError, are handled
		/// only by the base class.
		/// </summary>
		protected override void ProcessLoopMessage(VALBEZALoopInMessage message)
			// Passes the responses of the A500 specific commands on to the parsing
			// methods and raises the matching events.
		{
			// The base class processes the message first, then the A500-specific handling below
			// runs for the same message.
			base.ProcessLoopMessage(message);
			switch(message.Command)
			{
				case (byte) StandardMessageCodes.ScalerRead:
					ProcessScalerData(message);
					break;
				case (byte) StandardMessageCodes.ScalerInitiate:
					if(ScalerInitiateIn != null) ScalerInitiateIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.ScalerAbort:
					if(ScalerAbortIn != null) ScalerAbortIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.SetGateConfiguration:
					if(SetGCConfigurationIn != null) SetGCConfigurationIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				// Both configuration commands report completion through SetGCConfigurationIn, so a
				// handler cannot tell them apart by event alone.
				case (byte) StandardMessageCodes.ScalerConfiguration:
					if(SetGCConfigurationIn != null) SetGCConfigurationIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.GetGCOutput:
					ProcessA500GCOutput(message);
					break;
				case (byte) StandardMessageCodes.ScopeOutput:
					ProcessA500ScopeOutput(message);
					break;
				case (byte) StandardMessageCodes.ScopeWaveformSize:
					if(ScopeSetWaveformSizeIn != null) ScopeSetWaveformSizeIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.ScopeTimeBase:
					if(ScopeTimeBaseIn != null) ScopeTimeBaseIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.ScopeAssign:
					if(ScopeAssignIn != null) ScopeAssignIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.ScopeWaveform:
					if(ScopeUploadWaveformIn != null) ScopeUploadWaveformIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.ScopeTrigger:
					if(ScopeTriggerIn != null) ScopeTriggerIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				// The device-digital trigger reply is reported through the same ScopeTriggerIn
				// event as the plain trigger.
				case (byte) StandardMessageCodes.ScopeTriggerDeviceDigital:
					if(ScopeTriggerIn != null) ScopeTriggerIn((VALBEZABoard.ErrorCodes) message.ErrorCode);
					break;
				case (byte) StandardMessageCodes.ScopeRead:
					// Parsing happens only when a handler is attached. With no handler, the reply
					// is ignored.
					if(ScopeReadIn != null)
					{
						ScopeReadData readData = new ScopeReadData();
						// An error reply or one shorter than the 12-byte header skips parsing, and
						// the event is raised with an empty readData and the reply's own error
						// code.
						if(message.ErrorCode == 0 && message.Data.Length >= 12)
						{
							int index = 0;
							// The waveform number arrives as a 4-byte integer, matching
							// ScopeRead's request layout, and is truncated to its low byte.
							readData.waveformNumber = (byte) BitConverter.ToInt32(message.Data, index);
							index += 4;
							readData.startIndex = BitConverter.ToInt32(message.Data, index);
							index += 4;
							readData.numSamples = BitConverter.ToInt32(message.Data, index);
							index += 4;
							// Every sample is a 4-byte float, so numSamples 3 needs 12 + 12 = 24
							// bytes. On a mismatch the event fires once with
							// IllegalParameterValue, and the break skips the second call.
							if(message.Data.Length - 12 == readData.numSamples * 4)
							{
								readData.data = new float[readData.numSamples];
								for(int i = 0; i < readData.numSamples; i++)
								{
									readData.data[i] = BitConverter.ToSingle(message.Data, index);
									index += 4;
								}
							}
							else
							{
								ScopeReadIn(VALBEZABoard.ErrorCodes.IllegalParameterValue, readData);
								break;
							}
						}
						ScopeReadIn((VALBEZABoard.ErrorCodes) message.ErrorCode, readData);
					}
					break;
				case (byte) StandardMessageCodes.GetProgramCounters:
					// The counters are summed only when a handler is attached, so replies with no
					// listener do not change the running totals.
					if(GetProgramCountersIn != null)
					{
						// 92 bytes covers three 4-byte Ethernet counters (12) plus ten
						// poll-message and ten poll-error counters (40 each).
						if(message.ErrorCode == 0 && message.Data.Length >= 92)
						{
							int index = 0;
							_programCounters.ethernetMessages += BitConverter.ToUInt32(message.Data, index);
							index += 4;
							_programCounters.ethernetSyncErrors += BitConverter.ToUInt32(message.Data, index);
							index += 4;
							_programCounters.ethernetTagErrors += BitConverter.ToUInt32(message.Data, index);
							index += 4;
							for(int i = 0; i < 10; i++)
							{
								_programCounters.loopPollMessages[i] += BitConverter.ToUInt32(message.Data, index);
								index += 4;
							}
							for(int i = 0; i < 10; i++)
							{
								_programCounters.loopPollErrors[i] += BitConverter.ToUInt32(message.Data, index);
								index += 4;
							}
							// A 102-byte reply adds one last-error byte for each of the ten loops
							// after the 92 counter bytes.
							if(message.Data.Length == 102)
							{
								for(int i = 0; i < 10; i++)
								{
									byte lastError = message.Data[index++];
									// A zero byte leaves the previously stored error in place, so
									// lastError keeps the most recent nonzero code per loop.
									if(lastError > 0)
									{
										_programCounters.lastError[i] = lastError;
									}
								}
							}
							GetProgramCountersIn((VALBEZABoard.ErrorCodes) message.ErrorCode, _programCounters);
						}
					}
					break;
			}
		}

		#region New A500 PSI Functions

		public struct UpdateInfo
		{
			public byte programNumber;
			public byte[] program;
		}

		/// <summary>
		/// Five-byte payload: waveform number, loop, address, channel and output as 0 or 1. Its
		/// reply raises ScopeAssignIn.
		/// </summary>
		public void ScopeAssignWaveform(byte waveformNumber, byte loop, byte address, byte channel, bool output, bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.ScopeAssign, 
				new byte[]{waveformNumber, loop, address, channel, Convert.ToByte(output)}, StandardMessageCodes.ScopeAssign.ToString());	
			message.LoopNumber = 0;
			message.BackgroundMessage = background;
			ExplicitMessageEnqueue(message);

		}
		/// <summary>
		/// Sends an ScopeAssign command whose loop, address, channel and output bytes are all zero,
		/// with only the waveform number set.
		/// </summary>
		public void ScopeUnassignWaveform(byte waveformNumber, bool background, PSIMessagePriority priority)
		{
			byte[] message = new byte[5];
			message[0] = waveformNumber;
			VALBEZALoopOutMessage9Bit scopeAssignMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte) StandardMessageCodes.ScopeAssign, 
				message, StandardMessageCodes.ScopeAssign.ToString());	
			scopeAssignMessage.LoopNumber = 0;
			scopeAssignMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scopeAssignMessage);
		}
		public void ScopeClearWaveforms(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit scopeClearMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
																			(byte) StandardMessageCodes.ScopeClear,
																			new byte[2], StandardMessageCodes.ScopeClear.ToString());	
			scopeClearMessage.LoopNumber = 0;
			scopeClearMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scopeClearMessage);
		}
		/// <summary>
		/// Twelve-byte payload: the waveform number widened to 4 bytes, then startIndex and
		/// numSamples. The reply is parsed in the ScopeRead case of ProcessLoopMessage.
		/// </summary>
		public void ScopeRead(byte waveformNumber, Int32 startIndex, Int32 numSamples, bool background, PrivoVan.PSIMessagePriority priority)
		{
			List<byte> bytes = new List<byte>();
			bytes.AddRange(BitConverter.GetBytes((UInt32)waveformNumber));
			bytes.AddRange(BitConverter.GetBytes((Int32)startIndex));
			bytes.AddRange(BitConverter.GetBytes((Int32)numSamples));

			VALBEZALoopOutMessage9Bit scopeReadMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
																			(byte) StandardMessageCodes.ScopeRead, 
																			bytes.ToArray(), StandardMessageCodes.ScopeRead.ToString());	
			scopeReadMessage.LoopNumber = 0;
			scopeReadMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scopeReadMessage);
		}
		/// <summary>
		/// The sample time goes out as a 2-byte short, the same width as sampleTime in
		/// DeviceScopeOutput.
		/// </summary>
		public void SetScopeTimeBase(short sampleTime, bool background, PrivoVan.PSIMessagePriority priority)
		{
			List<byte> bytes = new List<byte>();
			bytes.AddRange(BitConverter.GetBytes(sampleTime));

			VALBEZALoopOutMessage9Bit scopeTimeBaseMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
																			(byte) StandardMessageCodes.ScopeTimeBase,
																			bytes.ToArray(), StandardMessageCodes.ScopeTimeBase.ToString());	
			scopeTimeBaseMessage.BackgroundMessage = background;
			scopeTimeBaseMessage.LoopNumber = 0;
			ExplicitMessageEnqueue(scopeTimeBaseMessage);
		}
		public void ScopeTrigger(bool background, PrivoVan.PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit scopeTriggerMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority, VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, 
																			(byte) StandardMessageCodes.ScopeTrigger,
																			new byte[2], StandardMessageCodes.ScopeTrigger.ToString());	
			scopeTriggerMessage.LoopNumber = 0;
			scopeTriggerMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scopeTriggerMessage);
		}
		/// <summary>
		/// Six-byte payload: loop, address and channel, then output, polarity and persist each as 0
		/// or 1.
		/// </summary>
		public void ScopeTriggerDeviceDigital(byte loop, byte address, byte channel, bool output, bool polarity, bool persist, bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(	(byte) 0, priority,VALBEZALoopOutMessage.MessageType.LOOPSTANDARD,
				(byte)StandardMessageCodes.ScopeTriggerDeviceDigital, 
				new byte[]{loop, address, channel, Convert.ToByte(output), Convert.ToByte(polarity), Convert.ToByte(persist)}, 
				StandardMessageCodes.ScopeTriggerDeviceDigital.ToString());	
			message.LoopNumber = 0;
			message.BackgroundMessage = background;
			ExplicitMessageEnqueue(message);
		}
		public void ScopeUploadWaveformSegment(byte waveformNumber, short startIndex, short numSamples, float[] data, bool background, PrivoVan.PSIMessagePriority priority)
		{
			// At most 50 points go in one message. For numSamples 80 the payload is 1 + 2 + 2 + 50
			// * 4 = 205 bytes, and the remaining points need another call with a later startIndex.
			// data must hold at least that many elements.
			short numDataPoints = Math.Min(numSamples, (short)50);
			List<byte> bytes = new List<byte>();
			bytes.Add(waveformNumber);
			bytes.AddRange(BitConverter.GetBytes(startIndex));
			bytes.AddRange(BitConverter.GetBytes(numDataPoints));
			for(int i = 0; i < numDataPoints; i++)
			{
				// Instead of processing all the data, we arbitrarily cut it off at 50
				// data points because the scope FIFO buffer holds only 50 data points.
				bytes.AddRange(BitConverter.GetBytes(data[i]));
			}
			VALBEZALoopOutMessage9Bit scopeUploadMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority,
				VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte) StandardMessageCodes.ScopeWaveform, 
				bytes.ToArray(), StandardMessageCodes.ScopeWaveform.ToString());	
			scopeUploadMessage.LoopNumber = 0;
			scopeUploadMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(scopeUploadMessage);
		}

		/// <summary>
		/// The payload is the single program number byte. Its reply is handled by the base class.
		/// </summary>
		public void BootApplication(byte number, bool background, PSIMessagePriority priority)
		{
			VALBEZALoopOutMessage9Bit bootMessage = new VALBEZALoopOutMessage9Bit((byte) 0, priority,
				VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte) StandardMessageCodes.Boot, 
				new byte[]{number}, StandardMessageCodes.Boot.ToString());	
			bootMessage.LoopNumber = 0;
			bootMessage.BackgroundMessage = background;
			ExplicitMessageEnqueue(bootMessage);
		}
		/// <summary>
		/// Prefixes the program bytes with the program number. For an empty program, as used for
		/// DownloadStart, this is a one-byte payload.
		/// </summary>
		private byte[] GetUpdateBytes(UpdateInfo update)
		{
			byte[] bytes = new byte[1+update.program.Length];
			bytes[0] = update.programNumber;
			Array.Copy(update.program, 0, bytes, 1, update.program.Length);

			return bytes;
		}
		/// <summary>
		/// Returns at once. The transfer runs on a new thread, and its result appears only through
		/// the UI in diagnostic mode and through LockedOut returning to false.
		/// </summary>
		public void UploadCode(byte[] codeBytes)
		{
			programBytes = codeBytes;
			Thread thread = new Thread(new ThreadStart(ULCode));
			thread.Start();
		}
		/// <summary>
		/// Runs DownloadStart, then one DownloadData per 128-byte chunk, then DownloadStop, writing
		/// directly to Comms and reading each reply itself. Any missing or failed reply clears the
		/// explicit queue, clears LockedOut and ends the upload.
		/// </summary>
		private void ULCode()
		{
			if(VALBEZABoard.DiagnosticMode)
			{
				((VALBEZA_A500LoopControllerUI)UI).SetFileUploadText("Erasing flash...");
				((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(true);
			}
			// Setting LockedOut first, then waiting two timeouts and clearing the input buffer,
			// keeps replies to earlier queued messages from being read as download replies.
			LockedOut = true;
			Thread.Sleep(Timeout_ms*2);
			Comms.ClearInBuffer();
			UpdateInfo info;
			info.programNumber = 0;
			info.program = new byte[0];
			VALBEZALoopOutMessage9Bit message = new VALBEZALoopOutMessage9Bit(		(byte) 0, PSIMessagePriority.HIGH,
				VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte) StandardMessageCodes.DownloadStart, 
				GetUpdateBytes(info), StandardMessageCodes.DownloadStart.ToString());
			message.LoopNumber = 0;
			Comms.Write(message.GetByteArray());
			// A fixed 20-second wait before a single read. A null read is treated as a
			// DownloadStart timeout.
			Thread.Sleep(20000);
			byte[] responseBytes = Comms.Read();
			VALBEZALoopInMessage9Bit response = new VALBEZALoopInMessage9Bit();
			response.OutMessage = message;
			
			VALBEZALoop.ResponseMessageError status;
			if(responseBytes != null)
			{
				status = response.DecodeMessage(responseBytes);
				FilterLoopControllerErrors(status, response);
			}
			else
			{
				ExplicitMessageQueueClear();
				LockedOut = false;
				if(VALBEZABoard.DiagnosticMode)
				{
					((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
					((VALBEZA_A500LoopControllerUI)UI).ErrorDialog("Timeout Error on DownloadStart");
				}
				return;
			}
			if((status != VALBEZALoop.ResponseMessageError.NO_ERROR) || response.Error)
			{
				ExplicitMessageQueueClear();
				LockedOut = false;
				if(VALBEZABoard.DiagnosticMode)
				{
					((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
				}
			}
			else
			{
				// 128-byte chunks give ceil(length / 128) packets. For example, 300 bytes gives
				// (300 + 127) / 128 = 3 packets carrying 128, 128 and 44 bytes.
				uint chunkSize = 128;
				info.programNumber = 0;
				info.program = new byte[chunkSize];
				int packets = (int) ((programBytes.Length + chunkSize - 1)/chunkSize);
				uint i = 0;
				for(int packetCounter = 0; packetCounter < packets; packetCounter++)
				{
					// For the last chunk this is the remainder. In the 300-byte example it is 300
					// - 256 = 44.
					uint length = Math.Min(chunkSize, (uint)programBytes.Length - i);
					// Zeroing the buffer first means a short last chunk is sent padded to 128
					// bytes with zeros. DownloadData sends the chunk bytes directly, without the
					// program-number prefix.
					Array.Clear(info.program, 0, info.program.Length);
					Array.Copy(programBytes, i, info.program, 0, length);
					message = new VALBEZALoopOutMessage9Bit( (byte) 0, PSIMessagePriority.HIGH,
						VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte) StandardMessageCodes.DownloadData, 
						info.program, StandardMessageCodes.DownloadData.ToString());
					message.LoopNumber = 0;
					response.OutMessage = message;
					Comms.Write(message.GetByteArray());
					int counter = 0;
					// Polls about once per millisecond and gives up after just over a thousand
					// empty reads.
					while((responseBytes = Comms.Read())==null)
					{
						if(counter++ > 1000)
						{
							ExplicitMessageQueueClear();
							LockedOut = false;
							if(VALBEZABoard.DiagnosticMode)
							{
								((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
								((VALBEZA_A500LoopControllerUI)UI).ErrorDialog("Timeout Error on DownloadData");
							}
							return;
						}
						Thread.Sleep(1);
					}
					if(responseBytes != null)
					{
						status = response.DecodeMessage(responseBytes);
						FilterLoopControllerErrors(status, response);
					}
					else
					{
						ExplicitMessageQueueClear();
						LockedOut = false;
						if(VALBEZABoard.DiagnosticMode)
						{
							((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
						}
						return;
					}
					if((status != VALBEZALoop.ResponseMessageError.NO_ERROR) || response.Error)
					{
						ExplicitMessageQueueClear();
						LockedOut = false;
						if(VALBEZABoard.DiagnosticMode)
						{
							((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
						}
						return;
					}
					if(VALBEZABoard.DiagnosticMode)
					{
						// Computed from the offset before this chunk is added, so the first packet
						// reports 0 percent.
						double percentComplete = ((double)i/(double)programBytes.Length)*100.0;
						((VALBEZA_A500LoopControllerUI)UI).SetFileUploadProgress((int) percentComplete);
					}
					i+=chunkSize;
				}
				info.programNumber = 0;
				info.program = new byte[0];
				// DownloadStop carries an empty payload and gets a one-second wait followed by a
				// single read.
				message = new VALBEZALoopOutMessage9Bit((byte) 0, PSIMessagePriority.HIGH,
					VALBEZALoopOutMessage.MessageType.LOOPSTANDARD, (byte) StandardMessageCodes.DownloadStop, 
					new byte[]{}, StandardMessageCodes.DownloadStop.ToString());
				message.LoopNumber = 0;
				Comms.Write(message.GetByteArray());
				Thread.Sleep(1000);
				responseBytes = Comms.Read();
				response = new VALBEZALoopInMessage9Bit();
				response.OutMessage = message;
				if(responseBytes != null)
				{
					status = response.DecodeMessage(responseBytes);
					FilterLoopControllerErrors(status, response);
				}
				else
				{
					ExplicitMessageQueueClear();
					LockedOut = false;
					if(VALBEZABoard.DiagnosticMode)
					{
						((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
						((VALBEZA_A500LoopControllerUI)UI).ErrorDialog("Timeout Error on DownloadStop");
					}
					return;
				}
				if((status != VALBEZALoop.ResponseMessageError.NO_ERROR) || response.Error)
				{
					ExplicitMessageQueueClear();
					LockedOut = false;
					if(VALBEZABoard.DiagnosticMode)
					{
						((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
					}
				}
				else
				{
					// On success the input buffer is cleared before normal queued traffic resumes.
					Comms.ClearInBuffer();
					ExplicitMessageQueueClear();
					LockedOut = false;
					if(VALBEZABoard.DiagnosticMode)
					{
						((VALBEZA_A500LoopControllerUI)UI).FileUploadActive(false);
					}
				}
			}
		}
		/// <summary>
		/// The message must be a VALBEZALoopInMessage9Bit when the final branch is reached, since
		/// it is cast without a check. The returned status, not the one passed in, is what callers
		/// should act on.
		/// </summary>
		public override VALBEZALoop.ResponseMessageError FilterLoopControllerErrors(VALBEZALoop.ResponseMessageError status, VALBEZALoopInMessage message)
			// Determines what to do with the returned message. This method contains a 
			// switch statement that determines the error and then refreshes the UI and
			// calls the delegates
		{
			if(status == VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR || status == VALBEZALoop.ResponseMessageError.MESSAGE_FORMAT_ERROR)
			{
				if(VALBEZABoard.DiagnosticMode)
				{
					((VALBEZALoopUI)UI).Connected(false);
					((VALBEZALoopUI)UI).TimeoutError(true);
				}
			}
			else if(status == VALBEZALoop.ResponseMessageError.CHECKSUM_ERROR)
			{
				if(VALBEZABoard.DiagnosticMode) ((VALBEZALoopUI)UI).ChecksumError(true);
			}
			else if(status == VALBEZALoop.ResponseMessageError.TAG_ERROR)
			{
				if(VALBEZABoard.DiagnosticMode) ((VALBEZALoopUI)UI).TagError(true);
			}
			else if(status == VALBEZALoop.ResponseMessageError.NO_ERROR && message.Error && message.ErrorCode == -902)
			{
				if(VALBEZABoard.DiagnosticMode)
				{
					((VALBEZALoopUI)UI).Connected(true);
					((VALBEZALoopUI)UI).MessageSuccess();
					((VALBEZALoopUI)UI).TimeoutError(false);
				}
				// A reply that arrived with error code -902 is shown as a successful exchange in
				// the UI but reported to the caller as TIMEOUT_ERROR.
				status = VALBEZALoop.ResponseMessageError.TIMEOUT_ERROR;
			}
			else
			{
				// The device reports its state in each successful reply. The UI is updated only
				// when that state differs from the cached one.
				if(((VALBEZALoopInMessage9Bit)message).LoopState != this._LoopState)
				{
					_LoopState = ((VALBEZALoopInMessage9Bit)message).LoopState;
					if(VALBEZABoard.DiagnosticMode) ((VALBEZALoopUI)UI).UpdateState((byte) _LoopState);
				}
				if(VALBEZABoard.DiagnosticMode)
				{
					((VALBEZALoopUI)UI).Connected(message.Connected);
					((VALBEZALoopUI)UI).MessageSuccess();
					((VALBEZALoopUI)UI).TimeoutError(false);
				}
				// Only loop-0 errors turn the result into LOOP_CONTROLLER_ERROR. Errors on other
				// loops keep the status that was passed in.
				if(message.Error && ((VALBEZALoopInMessage9Bit)message).LoopNumber == 0)
				{
					if(VALBEZABoard.DiagnosticMode)
					{
						string time = DateTime.Now.ToLongTimeString();
						((VALBEZALoopUI)UI).SetErrorLabel("Last Error (" + time + ") :  " + message.CommandString + " " + message.ErrorCode.ToString() + " " + message.ErrorMessage);
						// Background messages update only the error label. Foreground messages
						// also show the exception form.
						if(!message.BackgroundMessage) valbezaForm.processException(UI, new BririMexException("Error:  " + message.CommandString + " " + message.ErrorCode.ToString() + " " + message.ErrorMessage), false);
					}
					return VALBEZALoop.ResponseMessageError.LOOP_CONTROLLER_ERROR;
				}
			}
			return status;
		}
		#endregion
		/// <summary>
		/// Adds nothing to the base acquisition start.
		/// </summary>
		public override void startAcquisition()
		{
			base.startAcquisition ();
		}

		// We have decided not to have saving and loading defined in the loop controller classes
		public override String SaveXML()
		{
			// The loop controller writes no XML of its own, and LoadXML below ignores the node it
			// is given.
			return null;
		}
		public override void LoadXML(XmlNode loopNode)
		{
			
		}	
	}
}
