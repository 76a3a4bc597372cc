/*
 * Drives a 32-channel, two-capacitor board over a message loop. The Set and Read methods each pack
 * a small payload and pass it to SendExplicitMessageBS, with a StandardBSMessageCodes value as the
 * command byte. The base class delivers incoming loop messages to the Process overrides, which
 * check each message's length, decode it field by field and raise the matching event. Output,
 * value, calibration and configuration replies are kept in private fields that the read-only
 * properties expose. GetTime depends on the cached output, so it returns 0 until a valid output
 * message has been parsed. Command acknowledgements are routed by command code to per-command
 * events that carry the board's error code.
 */
using System;
using System.Xml;

namespace PrivoVan
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class VALBEZA_I3200Board:VALBEZABoard
	{
		/// <summary>
		/// Decoded IO reply. size is the only length ProcessIOResponse accepts: 12 header bytes,
		/// then 4 for trigger count, 1 status, 4 overrange mask, 4 time and 32 channels of 4 bytes,
		/// 153 in all.
		/// </summary>
		public struct DeviceDataOut
		{
			public VALBEZABoard.MessageHeader		header;
			public uint							triggerCount;
			public DeviceDigital				digital;
			/// <summary>
			/// Flag i is bit i of overrangeMask. Both arrays are filled only when the header
			/// reports band data.
			/// </summary>
			public bool[]						overrange;
			public uint							overrangeMask;
			public float						time;
			public float[]						data;
			public static int size = 153;
		}

		public struct DeviceDataIn
		{
			public byte reserved1;
			public byte reserved2;
		}

		/// <summary>
		/// Filled by ProcessBoardValue from its 8-byte reply.
		/// </summary>
		public struct DeviceValue
		{
			public DeviceJumper					jumper;
			public ushort[]						capacitor;
			public short						maxExternalHV;
		}

		/// <summary>
		/// gain holds one float per channel, and valid[i] is bit i of a 32-bit mask from the same
		/// reply.
		/// </summary>
		public struct DeviceCalibrationPacked
		{
			public float[]						gain;
			public bool[]						valid;
		}

		/// <summary>
		/// Mirrors the 41-byte output reply field for field, in wire order. GetTime reads
		/// capacitor, accumulation, period, subSamples and the three timing fields.
		/// </summary>
		public struct DeviceOutput
		{
			/// <summary>
			/// Also used by GetTime as the index into resetTime and settleTime, so it must stay
			/// below CAPACITOR_COUNT.
			/// </summary>
			public byte							capacitor;
			public byte							accumulation;
			public byte							calibrationSource;
			public float						period;
			public float						range;
			public byte							subSamples;
			public byte							holdDuringMux;
			public byte							triggerConnector;
			public float						triggerDelay;
			public uint							triggerPoints;
			public bool							triggerPolarity;
			public byte							triggerSource;
			public short						externalBias;
			public bool							relayActuated;
			public bool							continuity;	
			/// <summary>
			/// One entry per capacitor, in microseconds as GetTime converts them.
			/// </summary>
			public ushort[]						resetTime;
			public ushort[]						settleTime;
			public ushort						setupTime;
			public byte[]						sw1Time;
			public byte							progGain;
		}

		public struct DeviceConfiguration
		{
			public short						externalBiasMax;
		}

		/// <summary>
		/// Decoded from the 16-bit jumper word. capacitor1 and capacitor2 keep their masked bits
		/// unshifted, so capacitor1 is 0, 0x10, 0x20 or 0x30 and capacitor2 is 0, 0x40, 0x80 or
		/// 0xC0.
		/// </summary>
		public struct DeviceJumper
		{
			public byte							hvExternal;
			public bool							hvExternalNeg;
			public byte							capacitor1;
			public byte							capacitor2;
			public bool							sw1;
			public bool							sw2;
		}

		/// <summary>
		/// One flag per bit of the IO status byte, from bit 0 (measuring) to bit 7 (fastmode).
		/// </summary>
		public struct DeviceDigital
		{
			public bool							measuring;
			public bool							triggering;
			public bool							calibrated;
			public bool							hvEnable;
			public bool							gate;
			public bool							actuatorA;
			public bool							actuatorB;
			public bool							fastmode;
		}

		public struct DeviceMuxMaster
		{
			public byte							calMuxAddr;
			public byte							reserved1;
			public byte							adcMuxAddr;
			public byte							auxCap;
			public byte							reserved2;
		}

		public struct DeviceMuxSlave
		{
			public byte							calMuxAddr;
			public bool							readHighAdc;
			public byte							calMuxEnable;
		}

		/// <summary>
		/// CAPACITOR_COUNT sizes the per-capacitor arrays and CHANNEL_COUNT the per-channel arrays.
		/// The mask loops read one uint each, so they cover at most 32 channels.
		/// </summary>
		public static readonly byte CAPACITOR_COUNT = 2;
		public static readonly byte CHANNEL_COUNT	= 32;

		public enum TriggerSources
		{
			TRIGGER_SOURCE_INTERNAL				= 1,
			TRIGGER_SOURCE_EXTERNAL_START		= 2,
			TRIGGER_SOURCE_EXTERNAL_GATED		= 3,
			TRIGGER_SOURCE_MESSAGE				= 4,
			TRIGGER_SOURCE_EXTERNAL_START_STOP	= 5,
			TRIGGER_SOURCE_EXTERNAL_START_HOLD	= 6
		}

		public enum TriggerConnector
		{
			BNC									= 1,
			Optical								= 2
		}

		/// <summary>
		/// Each value is the command byte passed as the first argument of SendExplicitMessageBS and
		/// compared with BSmessage.Command in ProcessExplicitBSResponse. Its name is passed along
		/// as the message description.
		/// </summary>
		public enum StandardBSMessageCodes
		{
			ACTUATERELAY							= 1,
			CALIBRATIONGAIN	        				= 2,
			CALIBRATIONSOURCE						= 3,
			CALIBRATIONRCL      					= 4,
			CALIBRATIONSAVE	                        = 5,
			CONFIGUREACCUMULATION	        		= 6,
			CONFIGURECAPACITOR	                    = 7,
			CONFIGUREGATEEXTERNALPOLARITY	        = 8, 
			CONFIGUREGATEINTERNALHOLD	            = 9,
			CONFIGUREGATEINTERNALPERIOD	            = 10,
			CONFIGUREGATEINTERNALRANGE	            = 11,	
			CONFIGUREGATEINTERNALRESET				= 12,
			CONFIGUREHIVOLTAGEEXTERNALMAXVALUE		= 13, 
			CONFIGUREHIVOLTAGEEXTERNALVOLTS			= 14,
			CONTINUITY								= 15,
			FETCHCHARGE								= 16,
			FETCHEXTERNAL							= 17,
			FETCHDIGITAL							= 18,
			SETPROGGAIN								= 19,
			SENDFASTIO								= 20,
			SETCONFIGURATION						= 21,
			TRIGGERCONNECTOR						= 22
		}

		// Event delegates
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate		void			DeviceStatusInDelegate(uint triggerCount, VALBEZA_I3200Board.DeviceDigital digital);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate		void			DeviceIOInDelegate(VALBEZA_I3200Board.DeviceDataOut io);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate		void			GetValueDelegate(VALBEZA_I3200Board.DeviceValue value);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate		void			GetConfigurationDelegate(VALBEZA_I3200Board.DeviceConfiguration configuration);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate		void			GetCalibrationDelegate(VALBEZA_I3200Board.DeviceCalibrationPacked calibration);
		[System.Runtime.InteropServices.ComVisible(false)]
		public delegate		void			GetOutputDelegate(VALBEZA_I3200Board.DeviceOutput output);

		// Events
		public event DeviceStatusInDelegate				DeviceStatusIn					= delegate{};
		public event DeviceIOInDelegate					DeviceIOIn						= delegate{};
		public event GetValueDelegate					DeviceValueIn					= delegate{};
		public event GetConfigurationDelegate			DeviceConfigurationIn			= delegate{};
		public event GetCalibrationDelegate				DeviceCalibrationIn				= delegate{};
		public event GetOutputDelegate					DeviceOutputIn					= delegate{};
		/// <summary>
		/// Each of these receives the error code from one command's acknowledgement. RangePeriodIn
		/// is shared by the period and range commands.
		/// </summary>
		public event		PSIElement.CommandReceived	SetExternalBiasIn				= delegate{};
		public event		PSIElement.CommandReceived	SetExternalBiasMaxIn			= delegate{};
		public event		PSIElement.CommandReceived	CalibrateIn						= delegate{};
		public event		PSIElement.CommandReceived	RangePeriodIn					= delegate{};
		public event		PSIElement.CommandReceived	SetContinuityIn					= delegate{};
		public event		PSIElement.CommandReceived	SetResetTimeIn					= delegate{};
		public event		PSIElement.CommandReceived	ActuateRelayIn					= delegate{};
		public event		PSIElement.CommandReceived	SetCapacitorIn					= delegate{};
		public event		PSIElement.CommandReceived	SetTriggerConnectorIn			= delegate{};
		public event		PSIElement.CommandReceived	CalibrateRclIn					= delegate{};
		public event		PSIElement.MessageIn		CalibrationReadIn				= delegate{};
		public event		PSIElement.DataIn			ExternalBiasIn					= delegate{};

		// Reference properties
		public DeviceValue			value			{ get { return _value; } }
		public DeviceOutput			output			{ get { return _output; } }
		public DeviceConfiguration	configuration	{ get { return _configuration; } }
		public DeviceCalibrationPacked	calibration		{ get { return _calibration; } }

		/// <summary>
		/// Each field holds the last successfully parsed reply of its kind. Until then it keeps
		/// default values and its arrays are null.
		/// </summary>
		VALBEZA_I3200Board.DeviceCalibrationPacked		_calibration;				// reference variable
		VALBEZA_I3200Board.DeviceConfiguration			_configuration;				
		VALBEZA_I3200Board.DeviceOutput					_output;
		VALBEZA_I3200Board.DeviceValue					_value;

		/// <summary>
		/// Passes the 32-channel count to the base. The diagnostic UI is only created in
		/// DiagnosticMode.
		/// </summary>
		public VALBEZA_I3200Board():base(VALBEZABoard.ChannelCounts.ChannelCount32)
		{
			DeviceType = PSIDeviceTypes.DEVICE_TYPE_I3200;
			if(DiagnosticMode)
			{
				UI = new VALBEZA_I3200BoardUI(this);
			}
		}
 
		/// <summary>
		/// Turns a trigger count into seconds from the cached output timing. Example: reset 100 µs,
		/// settle 50 µs, setup 10 µs, period 0.01 s, 4 subSamples, triggerCount 5 gives 0.00005 +
		/// 5*0.0025 + (4/4)*0.00016 = 0.01271 s.
		/// </summary>
		public float GetTime(uint triggerCount, float time)
		{
			float iTime;

			// Returns 0 in any accumulation mode other than 0, and before an output reply has
			// filled the timing arrays.
			if (this.output.accumulation == 0 && this.output.resetTime != null && this.output.settleTime != null)
			{
				// convert microsec to sec
				float resetTime	= this.output.resetTime[this.output.capacitor] * (float) .000001;
				float settleTime	= this.output.settleTime[this.output.capacitor] * (float) .000001;
				float setupTime	= this.output.setupTime * (float) .000001;
				// A subSamples of 0 is treated as 1, so the division below never divides by zero.
				int subSamples	= this.output.subSamples <= 0 ? 1 : this.output.subSamples;
				float sampleInt	= this.output.period / ((float) subSamples);
				// The integer division counts completed groups of subSamples samples, and each
				// group adds one reset, settle and setup cycle to the elapsed time.
				iTime	= settleTime + ((float) triggerCount) * sampleInt +
					(int)(((long)(triggerCount-1)) / ((long)subSamples)) * (resetTime + settleTime + setupTime);
			}
			else
			{
				iTime			= 0;
			}

			return iTime;
		}

		/// <summary>
		/// The payload is two bytes, with the mode in the first byte and the second byte left zero.
		/// The first argument, held in msgLen, is the command code, as in the methods below.
		/// </summary>
		public void SetDeviceMode(byte accumulateMode, bool background, PSIMessagePriority priority)
		{
			int msgLen					= (int)StandardBSMessageCodes.CONFIGUREACCUMULATION;
			byte[] msgData				= new byte[2];
			msgData[0]					= accumulateMode; 
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CONFIGUREACCUMULATION.ToString(), priority);
		}

		/// <summary>
		/// Sends only the command, with a two-byte zero payload. No response case raises an event
		/// for it.
		/// </summary>
		public void SaveCalibration(bool background, PSIMessagePriority priority)
		{
			int msgLen					= (int)StandardBSMessageCodes.CALIBRATIONSAVE;
			byte[] msgData				= new byte[2];
			// no data
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CALIBRATIONSAVE.ToString(), priority);
		}

		public void RecallCalibration(bool background, PSIMessagePriority priority)
		{
			int msgLen					= (int)StandardBSMessageCodes.CALIBRATIONRCL;
			byte[] msgData				= new byte[2];
			// no data
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CALIBRATIONRCL.ToString(), priority);
		}

		/// <summary>
		/// Rising edge is sent as 0 and falling as 1.
		/// </summary>
		public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
		{
			byte polarity				= 0;
			if (!rising)
				polarity				= 1;
			int msgLen					= (int)StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY;
			byte[] msgData				= new byte[2];
			msgData[0]					= polarity; 
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY.ToString(), priority);
		}

		public void SetCapacitor(byte capacitor, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.CONFIGURECAPACITOR;
			byte[] msgData			= new byte[2];
			msgData[0]				= capacitor;
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CONFIGURECAPACITOR.ToString(), priority);
		}

		/// <summary>
		/// The caller's code is sent as the command byte, followed by the two bytes of volts in
		/// BitConverter's platform byte order. Acknowledgements of the volts and max-value codes
		/// raise SetExternalBiasIn and SetExternalBiasMaxIn.
		/// </summary>
		public void SetBias(StandardBSMessageCodes biasType, short volts, bool background, PSIMessagePriority priority)
		{
			byte[] msgData		= BitConverter.GetBytes(volts);
			SendExplicitMessageBS((byte)biasType, msgData, background, biasType.ToString(), priority);
		}

		/// <summary>
		/// The payload is five bytes: the float in bytes 0–3, then subSamples. SetRange uses the
		/// same layout, and both are acknowledged through RangePeriodIn.
		/// </summary>
		public void SetIntegrationPeriod(float integrationTime, byte subSamples, bool background, PSIMessagePriority priority)
		{
			byte[] msgData		= new byte[5];
			BitConverter.GetBytes(integrationTime).CopyTo(msgData, 0);
			msgData[4] = subSamples;
			SendExplicitMessageBS((byte) StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD, msgData, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD.ToString(), priority);
		}

		public void SetRange(float amps, byte subSamples, bool background, PSIMessagePriority priority)
		{
			byte[] msgData		= new byte[5];
			BitConverter.GetBytes(amps).CopyTo(msgData, 0);
			msgData[4] = subSamples;
			SendExplicitMessageBS((byte) StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE, msgData, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE.ToString(), priority);
		}

		/// <summary>
		/// clear is sent as 0 or 1. The acknowledgement raises CalibrateIn.
		/// </summary>
		public void Calibrate(bool clear, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.CALIBRATIONGAIN;
			byte[] msgData			= new byte[2];
			msgData[0]				= Convert.ToByte(clear);
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CALIBRATIONGAIN.ToString(), priority);
		}

		/// <summary>
		/// The channel byte is sent with CALIBRATIONSOURCE. No response case handles this command.
		/// </summary>
		public void SetCalibrationCurrent(byte channel, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.CALIBRATIONSOURCE;
			byte[] msgData			= new byte[2];
			msgData[0]				= channel;
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CALIBRATIONSOURCE.ToString(), priority);
		}

		public void ActuateRelay(bool actuate, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.ACTUATERELAY;
			byte[] msgData			= new byte[2];
			msgData[0]				= Convert.ToByte(actuate);
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.ACTUATERELAY.ToString(), priority);
		}

		public void SetContinuity(bool continuity, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.CONTINUITY;
			byte[] msgData			= new byte[2];
			msgData[0]				= Convert.ToByte(continuity);
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.CONTINUITY.ToString(), priority);
		}

		/// <summary>
		/// The connector byte matches TriggerConnector: BNC is 1 and Optical is 2. The
		/// acknowledgement raises SetTriggerConnectorIn.
		/// </summary>
		public void SetTriggerConnector(byte type, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.TRIGGERCONNECTOR;
			byte[] msgData			= new byte[2];
			msgData[0]				= (byte) type;
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.TRIGGERCONNECTOR.ToString(), priority);
		}

		/// <summary>
		/// Messages that carry an error flag or are not exactly 153 bytes are dropped without any
		/// event. The status event fires before the band-data check, so subscribers get status even
		/// when no channel data is present.
		/// </summary>
		protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
		{
			if(!IOmessage.Error && IOmessage.Data.Length==DeviceDataOut.size)	// error free and correct size
			{
				int size				= 12;
				DeviceDataOut data; 
								
				data.header				= GetMessageHeader(IOmessage.Data);
				data.triggerCount		= BitConverter.ToUInt32(IOmessage.Data, size             );
				// The single status byte at offset 16 is split bit by bit into the eight digital
				// flags.
				data.digital.measuring	= ((IOmessage.Data[size + 4]	& 0x01)==0x01);
				data.digital.triggering	= ((IOmessage.Data[size + 4]	& 0x02)==0x02);
				data.digital.calibrated	= ((IOmessage.Data[size + 4]	& 0x04)==0x04);
				data.digital.hvEnable	= ((IOmessage.Data[size + 4]	& 0x08)==0x08);
				data.digital.gate		= ((IOmessage.Data[size + 4]	& 0x10)==0x10);
				data.digital.actuatorA	= ((IOmessage.Data[size + 4]	& 0x20)==0x20);
				data.digital.actuatorB	= ((IOmessage.Data[size + 4]	& 0x40)==0x40);
				data.digital.fastmode	= ((IOmessage.Data[size + 4]	& 0x80)==0x80);
				size += 5;

				DeviceStatusIn(data.triggerCount, data.digital);	// invoke status event

				// The header's a500Time equals DATA_NOT_AVAILABLE when no band data is present. In
				// that case DeviceIOIn is not raised.
				if(data.header.a500Time!=DATA_NOT_AVAILABLE)	// Any band data available?
				{
					data.overrange				= new bool[CHANNEL_COUNT];
					data.overrangeMask			= BitConverter.ToUInt32(IOmessage.Data, size);
					size += 4;
					// The mask doubles on each pass, so channel i tests bit i of overrangeMask.
					uint mask					= 0x00000001;
					for(int i=0;i<CHANNEL_COUNT;i++)
					{
						data.overrange[i]		= ((data.overrangeMask & mask)==mask);
						mask					*= 2;
					}
					data.time						= BitConverter.ToSingle(IOmessage.Data, size);
					size += 4;
					data.data					= new float[CHANNEL_COUNT];
					for(int i=0;i<CHANNEL_COUNT;i++)
					{
						data.data[i]				= BitConverter.ToSingle(IOmessage.Data, size);
						size += 4;
						// Only NaN is replaced with 0. Infinities pass through unchanged.
						if(float.IsNaN(data.data[i]))
						{
							data.data[i] = 0;
						}
					}

					DeviceIOIn(data);				// invoke event
				}
			}
			return;
		}

		/// <summary>
		/// The payload is eight bytes: reset, settle and setup times as two bytes each, then the
		/// front and back sw1 bytes. The acknowledgement raises SetResetTimeIn.
		/// </summary>
		public void SetResetTime(ushort resetTime, ushort settleTime, ushort setupTime, byte sw1TimeFront, byte sw1TimeBack, bool background, PSIMessagePriority priority)
		{
			byte[] resetData		= BitConverter.GetBytes(resetTime);
			byte[] settleData		= BitConverter.GetBytes(settleTime);
			byte[] setupData		= BitConverter.GetBytes(setupTime);
			byte[] msgData			= new byte[resetData.Length + settleData.Length + setupData.Length + 2];

			int i					= 0;
			resetData.CopyTo(msgData, i);
			i						+= 2;
			settleData.CopyTo(msgData,i);
			i						+= 2;
			setupData.CopyTo(msgData, i);
			i						+= 2;
			msgData[i++]			= sw1TimeFront;
			msgData[i++]			= sw1TimeBack;

			SendExplicitMessageBS((byte) StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET, msgData, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET.ToString(), priority);
		}

		/// <summary>
		/// Sends a two-byte zero payload. The reply is handled in the FETCHEXTERNAL case, which
		/// reads a float from its first four bytes.
		/// </summary>
		public void ReadExternalBias(bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.FETCHEXTERNAL;
			byte[] msgData			= new byte[2];
			SendExplicitMessageBS((byte)msgLen, msgData, background, StandardBSMessageCodes.FETCHEXTERNAL.ToString(), priority);
		}

		public void SetProgrammableGain(byte gain, bool background, PSIMessagePriority priority)
		{
			int msgLen				= (int)StandardBSMessageCodes.SETPROGGAIN;
			byte[] msgData			= new byte[2];
			msgData[0]				= gain;
			SendExplicitMessageBS((byte) msgLen, msgData, background, StandardBSMessageCodes.SETPROGGAIN.ToString(), priority);
		}

		/// <summary>
		/// Accepts only error-free 8-byte replies: the jumper word, two capacitor ushorts and one
		/// short for maxExternalHV.
		/// </summary>
		protected override void ProcessBoardValue(VALBEZALoopInMessage value)
		{
			if(!value.Error && value.Data.Length==8)
			{
				int size					= 0;
				ushort jumper				= BitConverter.ToUInt16(value.Data, size);
				size						+= 2;

				// The low three bits give a value from 0 to 7. Bit 3 gives the negative flag.
				_value.jumper.hvExternal		= (byte) (jumper & (ushort) 0x0007);
				_value.jumper.hvExternalNeg	= Convert.ToBoolean((jumper	& (ushort) 0x0008));
				_value.jumper.capacitor1		= (byte) (jumper & (ushort) 0x0030);
				_value.jumper.capacitor2		= (byte) (jumper & (ushort) 0x00C0);
				_value.jumper.sw1			= Convert.ToBoolean((jumper & (ushort) 0x0400));
				_value.jumper.sw2			= Convert.ToBoolean((jumper & (ushort) 0x0800));

				_value.capacitor				= new ushort[CAPACITOR_COUNT];
				for(int i=0; i<CAPACITOR_COUNT; i++)
				{
					_value.capacitor[i]		= BitConverter.ToUInt16(value.Data, size);
					size					+= 2;
				}
				_value.maxExternalHV			= BitConverter.ToInt16(value.Data, size);

				// Subscribers get a copy through the property, but its capacitor array is the same
				// one held in _value.
				DeviceValueIn(this.value);		// invoke event
			}
			return;
		}

		/// <summary>
		/// Accepts only error-free 41-byte replies. Offsets: 3 single bytes, two floats (11), three
		/// bytes (14), delay and points (22), two bytes (24), bias (26), two bools (28), two reset
		/// and two settle ushorts (36), setup (38), two sw1 bytes (40), progGain (41).
		/// </summary>
		protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
		{
			if(!output.Error && output.Data.Length==41)
			{
				int size					= 0;

				_output.capacitor			= output.Data[size++];
				_output.accumulation		= output.Data[size++];
				_output.calibrationSource	= output.Data[size++];
				_output.period				= BitConverter.ToSingle(output.Data, size);			size += 4;
				_output.range				= BitConverter.ToSingle(output.Data, size);  		size += 4;
				_output.subSamples			= output.Data[size++];
				_output.holdDuringMux		= output.Data[size++];
				_output.triggerConnector	= output.Data[size++];
				_output.triggerDelay		= BitConverter.ToSingle(output.Data, size);	size += 4;
				_output.triggerPoints		= BitConverter.ToUInt32(output.Data, size);	size += 4;
				// BitConverter.ToBoolean returns true for any nonzero byte.
				_output.triggerPolarity		= BitConverter.ToBoolean(output.Data,size++);
				_output.triggerSource		= output.Data[size++];
				_output.externalBias		= BitConverter.ToInt16(output.Data, size);	size += 2;
				_output.relayActuated		= BitConverter.ToBoolean(output.Data, size++); 
				_output.continuity			= BitConverter.ToBoolean(output.Data, size++);
				_output.resetTime			= new ushort[CAPACITOR_COUNT];
				for(int i=0; i<CAPACITOR_COUNT; i++)
				{
					_output.resetTime[i]		= BitConverter.ToUInt16(output.Data, size);
					size					+= 2;
				}
				_output.settleTime			= new ushort[CAPACITOR_COUNT];
				for(int i=0; i<CAPACITOR_COUNT; i++)
				{
					_output.settleTime[i]	= BitConverter.ToUInt16(output.Data, size);
					size					+= 2;
				}
				_output.setupTime			= BitConverter.ToUInt16(output.Data, size);	size += 2;
				_output.sw1Time				= new byte[2];
				_output.sw1Time[0]			= output.Data[size++];
				_output.sw1Time[1]			= output.Data[size++];
				_output.progGain			= output.Data[size++];
				// From here on, GetTime uses the newly parsed timing and capacitor values.
				DeviceOutputIn(this.output);	// invoke event
			}
			return;
		}

		/// <summary>
		/// Accepts only error-free 132-byte replies: 32 gain floats (128 bytes) followed by a
		/// 4-byte validity mask.
		/// </summary>
		protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
		{
			if(!calibration.Error && calibration.Data.Length==132)
			{
				int size = 0;
				_calibration.gain = new float[CHANNEL_COUNT];
				for(int i=0;i<CHANNEL_COUNT;i++)
				{
					_calibration.gain[i] = BitConverter.ToSingle(calibration.Data, size);
					size += 4;
				}
				uint mask = BitConverter.ToUInt32(calibration.Data, size);
				size += 4;
				_calibration.valid = new bool[CHANNEL_COUNT];
				uint bit = 1;
				for(int i=0;i<CHANNEL_COUNT;i++)
				{
					// bit doubles each pass, so valid[i] reflects bit i of the mask.
					_calibration.valid[i] = ((mask & bit) == bit);
					bit *= 2;
				}
				DeviceCalibrationIn(this.calibration);	// invoke event
			}
			return;
		}

		protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
		{
			// Accepts only error-free 2-byte replies, read as a single signed short.
			if(!configuration.Error && configuration.Data.Length==2)
			{
				int size							= 0;
				_configuration.externalBiasMax		= BitConverter.ToInt16(configuration.Data, size);
				DeviceConfigurationIn(this.configuration);	// event
			}
			return;
		}

		protected override void ProcessBoardSetup(VALBEZALoopInMessage setup)
		{
			// This board sends no setup response, so the message is ignored.
			return;	// no setup response
		}

		/// <summary>
		/// Raises the event that matches the acknowledged command. Codes without a case, such as
		/// accumulation, save, polarity, calibration source and gain, raise nothing. Any exception,
		/// including one thrown by a subscriber, is caught and discarded here.
		/// </summary>
		protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
		{
			try
			{
				switch((StandardBSMessageCodes) BSmessage.Command)
				{
					// Period and range both raise RangePeriodIn, so the event alone does not say
					// which command was acknowledged.
					case StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD:
						RangePeriodIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE:
						RangePeriodIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.CALIBRATIONGAIN:
						CalibrateIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS:
						SetExternalBiasIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.TRIGGERCONNECTOR:
						SetTriggerConnectorIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE:
						SetExternalBiasMaxIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.CONTINUITY:
						SetContinuityIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET:
						SetResetTimeIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.ACTUATERELAY:
						ActuateRelayIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;
					case StandardBSMessageCodes.FETCHEXTERNAL:
						// A reply shorter than four bytes raises no event, because the float could
						// not be read from it.
						if(BSmessage.Data.Length >= 4)
						{
							ExternalBiasIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode, BitConverter.ToSingle(BSmessage.Data, 0));
						}
						break;
					case StandardBSMessageCodes.CONFIGURECAPACITOR:
						SetCapacitorIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;	

					case StandardBSMessageCodes.CALIBRATIONRCL:
						CalibrateRclIn((VALBEZABoard.ErrorCodes) BSmessage.ErrorCode);
						break;

				}
			}
			catch(System.Exception)
			{}
		}

		// Error conditions
		protected override void  TimeoutErrorBS()
		{}
		/// <summary>
		/// Like the timeout hook, the echo, checksum and success hooks have empty bodies, so this
		/// board raises no event for those conditions.
		/// </summary>
		protected override void  EchoErrorBS()
		{}
		protected override void  ChecksumErrorBS()
		{}
		protected override void  MessageSuccessBS()
		{}

		public override void LoadXML(XmlNode loopNode)
		{
			return;
		}

		/// <summary>
		/// Builds a board element with a fixed I3200 type. SecurityElement.Escape keeps XML-special
		/// characters in the name from breaking the markup, while the address is written through
		/// ToString unchanged.
		/// </summary>
		public override string SaveXML()
		{
			string str = "\t<board>\n";
			str+= "\t<type>I3200</type>\n";
			str+= "\t<name>" + System.Security.SecurityElement.Escape(this.Name.ToString()) + "</name>\n";
			str+= "\t<address>" + this.Address.ToString() + "</address>\n";
			str += "\t</board>\n";
			return str;
		}

		public override bool setValue(int wire, DataType data)
		{
		
			return true;
		}
	}
}
