/*
 * Drives a single-channel current-measuring board over a message loop. The public methods pack
 * their arguments into small byte arrays and send them as explicit messages, with a
 * StandardBSMessageCodes value as the command byte. Replies come back through the overridden
 * Process* methods. Each decodes a fixed-length byte layout into one cached struct (_output,
 * _value, _calibration, _configuration), or into a fresh DeviceDataOut for IO frames, and then
 * raises the matching event. ProcessExplicitBSResponse routes command acknowledgements to
 * CommandReceived events by code. GetTime reads the cached output period, so it only gives a
 * useful result after an output message has been decoded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace PrivoVan
{
	/// <summary>
	/// VALBEZA class to control Picoammeter 
	/// </summary>
	[ComVisible(false)]
	public class VALBEZA_F100Board : VALBEZABoard
	{

		/// <summary>
		/// Sizes the overRange, data, gain and zero arrays. Some decoders still read channel 0
		/// directly (overRange[0], validGains[0]), so a larger count needs those lines changed as
		/// well.
		/// </summary>
		public const int CHANNEL_COUNT = 1;
		/// <summary>
		/// Sizes the 16-entry range table in the value message and the per-range calibration
		/// offsets. It is also the upper bound that ProcessIOResponse checks before decoding
		/// current data.
		/// </summary>
		public const int RANGE_COUNT = 16;

		#region structures/type children

		/// <summary>
		/// Filled by ProcessBoardCalibration: validOffsets holds one flag per range, validGains one
		/// flag per channel, and zero is indexed [channel, range].
		/// </summary>
		public struct DeviceCalibration
		{
			public bool[] validGains;
			public bool[] validOffsets;
			public float[] gain;  
			public float[,] zero;
		}
		
		/// <summary>
		/// Holds the single Int16 read from the 2-byte configuration message.
		/// </summary>
		public struct DeviceConfiguration
		{
			public Int16 externalBiasMax;
		}

		/// <summary>
		/// Field order matches the 46-byte output message as ProcessBoardOutput decodes it: 4+4+1+1
		/// for period and range, 4+4+1+1 for the trigger fields, 1+1+2+1+1 up to combineRelay, then
		/// five 4-byte values.
		/// </summary>
		public struct DeviceOutput
		{
			public float period;    
			public float range;   
			public byte rangeIndex;      
			public bool rangeAuto;    
			public float	triggerDelay;  
			public uint		triggerPoints; 
			public bool		triggerPolarity; 
			public byte triggerSource;   
			public byte dataPoints;      
			public byte calibrationSource;     
			public short	externalBias;       
			public byte actuateRelay;      
			public byte combineRelay;    
		
			public float trimOffset;             
			public float chargeMonitor;              
			
			public float beamDetectLevel;          
			public UInt32 beamDetectTimeUp;          
			public UInt32 beamDetectTimeDown;        
		}
			
		/// <summary>
		/// Each field is cut from a bit field of the first 16-bit word of the value message; see
		/// ProcessBoardValue for the bit positions.
		/// </summary>
		public struct DeviceJumper
		{
			public byte hvExternal;		
			public byte hvExternalNeg;	
			public byte range;				
			public bool enhancedMode;	
			public bool combine;	
			public bool sw1;               
			public bool sw2;              
		}

		/// <summary>
		/// Mirrors the 68-byte value message: 2 bytes of jumpers, 2 bytes of maxExternalHV, then
		/// RANGE_COUNT floats (16 × 4 = 64).
		/// </summary>
		public struct DeviceValue
		{
			public DeviceJumper jumper;
			public Int16 maxExternalHV;
			public float[] range;
		}

		public struct DeviceDataOut 
		{
			public MessageHeader header;
			public uint triggerCount;
			public DeviceDigital digital;
				
			public byte range;					//trans
			
			public bool[] overRange;		//not trans
			public uint overrangeMask; //trans
			public float[] data;				//trans
			
			/// <summary>
			/// Expected IO frame length: 12 header bytes + 4 for triggerCount + 1 status byte + 1
			/// range byte + 1 over-range mask byte + 4 for one float = 23. Frames of any other
			/// length are dropped.
			/// </summary>
			public static int size = 23;
		}

		public struct DeviceDataIn
		{
			public byte reserved1;
			public byte reserved2;
		}

		/// <summary>
		/// Each flag is one bit of the IO frame's status byte, from bit 0 (measuring) up to bit 7
		/// (newData).
		/// </summary>
		public struct DeviceDigital
		{
			public bool measuring;
			public bool triggering;
			public bool calibrated;
			public bool hvEnable;
			
			public bool gate;
			public bool actuatorA;
			public bool actuatorB;
			public bool newData;
			
		}
		public enum TriggerSources 
		{
			TRIGGERSOURCEINTERNAL	=1,
			TRIGGERSOURCETRIGGERED	=2,
			TRIGGERSOURCEMESSAGE	=3,
		}
		
		/// <summary>
		/// Each method casts a value of this enum to a byte to use as the message command, and uses
		/// its name as the message description. Replies are cast back to this enum in
		/// ProcessExplicitBSResponse.
		/// </summary>
		public enum StandardBSMessageCodes
		{
			ACTUATERELAY						= 1,
			CALIBRATIONINTERNAL					= 2,
			CALIBRATIONSOURCE					= 3,
			CALIBRATIONRCL						= 4,
			CALIBRATIONSAVE						= 5,
			CONFIGUREGATEEXTERNALPOLARITY		= 6,
			CONFIGUREGATEINTERNALPERIOD			= 7,
			CONFIGUREGATEINTERNALRANGE			= 8,
			CONFIGUREHIVOLTAGEEXTERNALMAXVALUE	= 9,
			CONFIGUREHIVOLTAGEEXTERNALVOLTS		= 10,
			FETCHCURRENT						= 11,
			FETCHDIGITAL						= 12,
			FETCHEXTERNAL						= 13,
			SETTRIMOFFSET						= 14,
			SETCHARGEMONITOR					= 15,
			COMBINERELAY						= 16,
			CONFIGUREBEAMDETECT					= 17
		}
			
		#region delegates and events

		[ComVisible(false)]
		public delegate void DeviceIOInDelegate(DeviceDataOut io);
		/// <summary>
		/// Raised only for IO frames whose header time is available and whose range byte passes the
		/// RANGE_COUNT check.
		/// </summary>
		public event DeviceIOInDelegate DeviceIOIn;

		[ComVisible(false)]
		public delegate void DataIn(ErrorCodes errorCode, float data);
		/// <summary>
		/// Raised for FETCHEXTERNAL replies. The voltage is 0 whenever the reply carries an error
		/// code or its payload is not exactly 4 bytes.
		/// </summary>
		public event DataIn ExternalBiasIn;

		[ComVisible(false)]
		public delegate void GetValueDelegate(DeviceValue value);
		public event GetValueDelegate DeviceValueIn;

		[ComVisible(false)]
		public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
		public event GetConfigurationDelegate DeviceConfigurationIn;

		[ComVisible(false)]
		public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
		public event GetCalibrationDelegate DeviceCalibrationIn;

		[ComVisible(false)]
		public delegate void GetOutputDelegate(DeviceOutput output);
		public event GetOutputDelegate DeviceOutputIn;

		/// <summary>
		/// These events receive only the reply's error code. Replies to CALIBRATIONSOURCE,
		/// CALIBRATIONSAVE, SETTRIMOFFSET, SETCHARGEMONITOR and CONFIGUREBEAMDETECT fall to the
		/// default case and raise nothing.
		/// </summary>
		public event PSIElement.CommandReceived SetExternalBiasIn;
		public event PSIElement.CommandReceived SetExternalBiasMaxIn;
		public event PSIElement.CommandReceived CalibrateIn;
		public event PSIElement.CommandReceived CalibrationRcl;
		public event PSIElement.CommandReceived SetPeriodIn;
		public event PSIElement.CommandReceived SetRangeIn; 
		public event PSIElement.CommandReceived ActuateRelayIn;
		public event PSIElement.CommandReceived CombineRelayIn;
	

		#endregion
		#endregion

		/// <summary>
		/// These properties return copies of the structs, but the arrays inside are shared
		/// references. Each decode allocates new arrays, so arrays a caller already holds are not
		/// overwritten by later messages.
		/// </summary>
		private DeviceCalibration	_calibration;
		[Browsable(false)]
		public DeviceCalibration calibration
		{
			get { return _calibration; }
		}
		private DeviceOutput		_output;
		[Browsable(false)]
		public DeviceOutput output
		{
			get { return _output; }
		}
		private DeviceConfiguration _configuration;
		[Browsable(false)]
		public DeviceConfiguration configuration
		{
			get { return _configuration; }
		}
		private DeviceValue _value;
		[Browsable(false)]
		public DeviceValue value
		{
			get { return _value; }
		}

		/// <summary>
		/// Refreshed from the status byte of every accepted IO frame, including frames that carry
		/// no current data.
		/// </summary>
		private bool _Calibrated = false;
		[Browsable(false)]
		public bool Calibrated
		{
			get { return _Calibrated; }
		}
		
		private System.Threading.Thread CalibrationManagerThread;

		/// <summary>
		/// The base is built with 9 wires, which matches the nine wire properties below (indexes
		/// 0–4 readback, 5–8 command).
		/// </summary>
		public VALBEZA_F100Board() 
			: base(9)
		{
			DeviceType = PSIDeviceTypes.DEVICE_TYPE_F100;
			if(DiagnosticMode)
			{
				UI = new VALBEZA_F100BoardUI(this);
			}
			
			IOMode = IOModes.SINGLE;
		}

		[Category("Current Readback Channels")]
		public ReadbackChannel Channel1
		{
			// An explicit cast, so the getter throws InvalidCastException if a different kind of
			// wire was stored in this slot.
			get { return (ReadbackChannel)wires[0]; }
			set { wires[0] = value; }
		}
		[Category("Current Readback Channels")]
		public ReadbackChannel Channel2
		{
			get { return (ReadbackChannel)wires[1]; }
			set { wires[1] = value; }
		}
		[Category("Current Readback Channels")]
		public ReadbackChannel Channel3
		{
			get { return (ReadbackChannel)wires[2]; }
			set { wires[2] = value; }
		}
		[Category("Current Readback Channels")]
		public ReadbackChannel Channel4
		{
			get { return (ReadbackChannel)wires[3]; }
			set { wires[3] = value; }
		}
		[Category("Current Readback Channels")]
		public ReadbackChannel IntegrationTime
		{
			get { return (ReadbackChannel)wires[4]; }
			set { wires[4] = value; }
		}
		[Category("Command Channels")]
		public CommandChannel Range
		{
			get { return (CommandChannel)wires[5]; }
			set { wires[5] = value; }
		}
		[Category("Command Channels")]
		public CommandChannel GateTime
		{
			get { return (CommandChannel)wires[6]; }
			set { wires[6] = value; }
		}
		[Category("Command Channels")]
		public CommandChannel SignalBias
		{
			get { return (CommandChannel)wires[7]; }
			set { wires[7] = value; }
		}
		[Category("Command Channels")]
		public CommandChannel ExternalBias
		{
			get { return (CommandChannel)wires[8]; }
			set { wires[8] = value; }
		}

		/// <summary>
		/// Example: period 0.1 and triggerCount 50 give 5.0. The period stays 0 until
		/// ProcessBoardOutput has run, so the result is 0 before then.
		/// </summary>
		public float GetTime(UInt32 triggerCount)
		{
			return output.period * (float)triggerCount;
		}

		#region public BS methods
		public void CalibrationSource(byte source, bool background, PSIMessagePriority priority)
		{
			// Commands that take a single byte send it with a trailing zero pad, giving a 2-byte
			// payload.
			byte [] messageData = new byte[]{source,0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CALIBRATIONSOURCE, messageData, 
				background, StandardBSMessageCodes.CALIBRATIONSOURCE.ToString(), priority);
		}
		public void Calibrate(bool runRoutine, bool background, PSIMessagePriority priority)
		{
			// The flag is inverted on the wire: runRoutine true sends 0, false sends 1.
			byte [] messageData = new byte[]{Convert.ToByte(!runRoutine),0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CALIBRATIONINTERNAL, messageData,
				background, StandardBSMessageCodes.CALIBRATIONINTERNAL.ToString(), priority);
		}
		
		public void SaveCalibration(bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[2]{0,0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CALIBRATIONSAVE, messageData,
				background, StandardBSMessageCodes.CALIBRATIONSAVE.ToString(), priority);
		}

		public void RecallCalibration(bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[2]{0,0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CALIBRATIONRCL, messageData, 
				background, StandardBSMessageCodes.CALIBRATIONRCL.ToString(), priority);
		}

		/// <summary>
		/// Shares its command code with SetRange(float, ...). This overload sends a 2-byte range
		/// index payload; the other sends 5 bytes.
		/// </summary>
		public void SetRange(byte range, bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[]{range,0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE, 
				messageData, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE.ToString(), priority);
		}

		/// <summary>
		/// Shares its command code with SetAcquisitionTime. This sends a bare 4-byte float, while
		/// SetAcquisitionTime adds a fifth subSamples byte.
		/// </summary>
		public void SetPeriod(float time, bool background, PSIMessagePriority priority)
		{
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD, 
				BitConverter.GetBytes(time), background, StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD.ToString(), priority);
		}
		
		public void SetTrimOffset(float offset, bool background, PSIMessagePriority priority)
		{
			SendExplicitMessageBS((byte)StandardBSMessageCodes.SETTRIMOFFSET, 
				BitConverter.GetBytes(offset), background, StandardBSMessageCodes.SETTRIMOFFSET.ToString(), priority);
		}

		public void SetBeamDetect(float level, UInt32 timeUp, UInt32 timeDown, bool background, PSIMessagePriority priority)
		{
			// 12-byte payload: level at offset 0, timeUp at 4, timeDown at 8, each in BitConverter
			// (host) byte order.
			byte[] data = new byte[12];
			BitConverter.GetBytes(level).CopyTo(data,0);
			BitConverter.GetBytes(timeUp).CopyTo(data,4);
			BitConverter.GetBytes(timeDown).CopyTo(data,8);
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREBEAMDETECT, 
				data, background, StandardBSMessageCodes.CONFIGUREBEAMDETECT.ToString(), priority);
		}

		public void SetChargeMonitor(float charge, bool background, PSIMessagePriority priority)
		{
			SendExplicitMessageBS((byte)StandardBSMessageCodes.SETCHARGEMONITOR, 
				BitConverter.GetBytes(charge), background, StandardBSMessageCodes.SETCHARGEMONITOR.ToString(), priority);
		}

		public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
		{
			// Rising edge is sent as 0 and falling edge as 1.
			byte polarity = 0;
			if(!rising)
				polarity = 1;
			
			byte [] messageData = new byte[]{polarity,0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY, 
				messageData, background, StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY.ToString(), priority);
		}

		public void SetBias(
			StandardBSMessageCodes biasType, 
			Int16 volts, 
			bool background, 
			PSIMessagePriority priority)
		{
			byte [] messageData = BitConverter.GetBytes(volts);
			// The caller's code becomes the command byte, and the payload is the 2-byte Int16.
			// Only the two high-voltage codes have their replies routed to SetExternalBiasIn and
			// SetExternalBiasMaxIn.
			SendExplicitMessageBS((byte)biasType, messageData, background, biasType.ToString(), priority);
		}

		public void SetAcquisitionTime(float integrationTime, byte subSamples, bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[5];

			BitConverter.GetBytes(integrationTime).CopyTo(messageData,0);
			// The float fills bytes 0–3 and subSamples goes in the fifth byte.
			messageData[4] = subSamples;
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD,
				messageData, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD.ToString(), priority);
		}

		public void SetRange(float amps, byte subSamples, bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[5];

			BitConverter.GetBytes(amps).CopyTo(messageData,0);
			// Same 5-byte layout as SetAcquisitionTime: amps in bytes 0–3, subSamples at index 4.
			messageData[4] = subSamples;
			SendExplicitMessageBS((byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE, 
				messageData, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE.ToString(), priority);
		}

		public void GetExternalBias(bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[]{0,0};
			// The voltage arrives asynchronously in the FETCHEXTERNAL case of
			// ProcessExplicitBSResponse, via ExternalBiasIn.
			SendExplicitMessageBS((byte)StandardBSMessageCodes.FETCHEXTERNAL, 
				messageData, background, StandardBSMessageCodes.FETCHEXTERNAL.ToString(), priority);
		}

		public void ActuateRelay(bool actuate, bool background, PSIMessagePriority priority)
		{
			// Convert.ToByte maps true to 1 and false to 0.
			byte [] messageData = new byte[]{Convert.ToByte(actuate),0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.ACTUATERELAY, 
				messageData, background, StandardBSMessageCodes.ACTUATERELAY.ToString(), priority);
		}

		public void CombineRelay(bool combine, bool background, PSIMessagePriority priority)
		{
			byte [] messageData = new byte[]{Convert.ToByte(combine),0};
			SendExplicitMessageBS((byte)StandardBSMessageCodes.COMBINERELAY, 
				messageData, background, StandardBSMessageCodes.COMBINERELAY.ToString(), priority);
		}
		#endregion
		
		#region Important subfunctions (Load, Save, support error handling, support echo message handling)
		public override void LoadXML(XmlNode loopNode)
		{
		}

		public override string SaveXML()
		{
			string loopData;
			loopData = "\t<board>\n";
			loopData += "\t<type>F100</type>\n";

			// Only the name is escaped with SecurityElement.Escape, so characters such as < or &
			// in it cannot break the XML. The address is written as plain ToString text.
			loopData = loopData + "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
			loopData = loopData + "\t<address>" + Address.ToString() + "</address>\n";

			loopData += "\t</board>\n";
			return loopData;
		}
		#endregion

		#region handlers for other events

		#region handlers for BS errors
		protected override void TimeoutErrorBS()
		{
		}

		protected override void EchoErrorBS()
		{
		}

		protected override void ChecksumErrorBS()
		{
		}

		protected override void MessageSuccessBS()
		{
		}
		#endregion
		#endregion

		#region decode responses to messages
		protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
		{
            // Frames that carry an error or do not have exactly DeviceDataOut.size bytes are
            // ignored without raising any event.
            if (!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)
            {
                DeviceDataOut DataOut;
                DataOut = new DeviceDataOut();

                //retrieve the header data from the byte array
                DataOut.header = GetMessageHeader(IOmessage.Data);

                // The message header takes the first 12 bytes, so the trigger count starts at
                // offset 12 and the status byte sits at 16.
                int pos = 12;
                DataOut.triggerCount = BitConverter.ToUInt32(IOmessage.Data, pos);
                pos += 4;

                //retrieve the digital portion of the message
                byte byteHolder = IOmessage.Data[pos++];
                // Bit layout of the status byte: 0x01 measuring, 0x02 triggering, 0x04 calibrated,
                // 0x08 hvEnable, 0x10 gate, 0x20 actuatorA, 0x40 actuatorB, 0x80 newData.
                DataOut.digital.measuring = (byteHolder & 0x01) == 0x01;
                DataOut.digital.triggering = (byteHolder & 0x02) == 0x02;
                DataOut.digital.calibrated = (byteHolder & 0x04) == 0x04;
                _Calibrated = DataOut.digital.calibrated;
                DataOut.digital.hvEnable = (byteHolder & 0x08) == 0x08;
                DataOut.digital.gate = (byteHolder & 0x10) == 0x10;
                DataOut.digital.actuatorA = (byteHolder & 0x20) == 0x20;
                DataOut.digital.actuatorB = (byteHolder & 0x40) == 0x40;
                DataOut.digital.newData = (byteHolder & 0x80) == 0x80;

                // Status is reported before the data checks below, so subscribers get it even for
                // frames without current data.
                if (DeviceStatusIn != null)
                    DeviceStatusIn(DataOut.triggerCount, DataOut.digital);

                // When the header time equals DATA_NOT_AVAILABLE, the frame is treated as
                // status-only and DeviceIOIn is not raised.
                if (DataOut.header.a500Time != DATA_NOT_AVAILABLE)
                {
                    DataOut.range = IOmessage.Data[pos++];
                    // A range byte greater than RANGE_COUNT ends processing here. In that case the
                    // status event has already fired, but DeviceIOIn does not.
                    if (DataOut.range > RANGE_COUNT) return; //not configured yet
                    DataOut.overrangeMask = IOmessage.Data[pos++];

                    DataOut.overRange = new bool[CHANNEL_COUNT];
                    // Only bit 0 of the mask is read, one bit per channel with CHANNEL_COUNT = 1.
                    DataOut.overRange[0] = (DataOut.overrangeMask & 0x01) == 0x01;

                    DataOut.data = new float[CHANNEL_COUNT];
                    for (int i = 0; i < CHANNEL_COUNT; i++)
                    {
                        // The single current value is read from offset 19, the last 4 bytes of the
                        // 23-byte frame.
                        DataOut.data[i] = BitConverter.ToSingle(IOmessage.Data, pos);
                        pos += 4;
                    }

                    if (DeviceIOIn != null)
                        DeviceIOIn(DataOut);
                }
            }
		}

		protected override void ProcessBoardValue(VALBEZALoopInMessage value)
		{
			// 68 bytes = 2 bytes of jumpers + 2 bytes of maxExternalHV + 16 × 4 bytes of range
			// values. Other lengths leave _value unchanged.
			if(!value.Error && value.Data.Length == 68)
			{
				int position = 0;
				UInt16 jumperData = BitConverter.ToUInt16(value.Data,position);
				position += 2;

        // Bits 0–2 give hvExternal (0–7), bit 3 hvExternalNeg, bits 4–5 range (0–3), bit 6
        // enhancedMode, bit 7 combine, bits 8 and 9 sw1 and sw2. Example: 0x0035 gives hvExternal
        // 5, hvExternalNeg 0, range 3.
        _value.jumper.hvExternal			= (byte)(jumperData & 0x0007);
        _value.jumper.hvExternalNeg		= (byte)((jumperData & 0x0008) >> 3);
				_value.jumper.range				= (byte)((jumperData & 0x0030) >> 4);
				_value.jumper.enhancedMode		= (jumperData & 0x0040) == 0x0040;
				_value.jumper.combine				= (jumperData & 0x0080) == 0x0080;
				_value.jumper.sw1				= Convert.ToBoolean(jumperData & 0x0100);
				_value.jumper.sw2				= Convert.ToBoolean(jumperData & 0x0200);
				
				_value.maxExternalHV = BitConverter.ToInt16(value.Data,position);
				position += 2;
			
				// A new array is allocated on every decode, filled from offset 4 onward.
				_value.range = new float[RANGE_COUNT];
				for(int i = 0; i < RANGE_COUNT; i++)
				{
					_value.range[i] = BitConverter.ToSingle(value.Data,position);
					position += 4;
				}
				
				if(DeviceValueIn != null)
					DeviceValueIn(_value);
			}
		}

		protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
		{
			// 46 bytes, as laid out in DeviceOutput. Other lengths leave _output, and therefore
			// GetTime, unchanged.
			if(!output.Error && output.Data.Length == 46)
			{
				int position = 0;
			
				_output.period					= BitConverter.ToSingle(output.Data,position);
				position += 4;
				_output.range					= BitConverter.ToSingle(output.Data,position);
				position += 4;
				_output.rangeIndex				= output.Data[position++];
				// BitConverter.ToBoolean treats any nonzero byte as true.
				_output.rangeAuto				= BitConverter.ToBoolean(output.Data,position++);

				_output.triggerDelay			= BitConverter.ToSingle(output.Data,position);
				position += 4;
				_output.triggerPoints			= BitConverter.ToUInt32(output.Data,position);
				position += 4;
				_output.triggerPolarity			= BitConverter.ToBoolean(output.Data,position++);
				_output.triggerSource			= output.Data[position++];

				_output.dataPoints				= output.Data[position++];
				_output.calibrationSource		= output.Data[position++];					
				
				_output.externalBias			= BitConverter.ToInt16(output.Data,position);
				position += 2;

				_output.actuateRelay			= output.Data[position++]; 
				_output.combineRelay			= output.Data[position++];

				_output.trimOffset				= BitConverter.ToSingle(output.Data,position);
				position += 4;
				_output.chargeMonitor			= BitConverter.ToSingle(output.Data,position);
				position += 4;
				
				_output.beamDetectLevel			= BitConverter.ToSingle(output.Data,position);
				position += 4;
				_output.beamDetectTimeUp		= BitConverter.ToUInt32(output.Data,position);
				position += 4;
				_output.beamDetectTimeDown		= BitConverter.ToUInt32(output.Data,position);
				position += 4;

				if(DeviceOutputIn != null)
					DeviceOutputIn(_output);
			}
		}
		
		protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
		{
			// 72 bytes = 4-byte validity mask + CHANNEL_COUNT × 4 bytes of gain + CHANNEL_COUNT ×
			// RANGE_COUNT × 4 bytes of zeros.
			if(!calibration.Error && calibration.Data.Length == 72)
			{
				int position = 0;
				UInt32 validCalibration = BitConverter.ToUInt32(calibration.Data,position);
				position += 4;
				_calibration.validGains = new bool[CHANNEL_COUNT];
				// Bit 16 flags the channel gain as valid, and bits 0–15 flag each range offset.
				// Example: 0x00010003 marks the gain valid and only the offsets for ranges 0 and
				// 1.
				_calibration.validGains[0] = (validCalibration & 0x010000) == 0x010000;
				
				int RangeMask = 1;
				
				_calibration.validOffsets = new bool[RANGE_COUNT];
				for(int i = 0; i < RANGE_COUNT; i++)
				{
					_calibration.validOffsets[i] =  (validCalibration & RangeMask) == RangeMask;
					// The mask doubles each pass (1, 2, 4 … 32768), testing bits 0 through 15 in
					// turn.
					RangeMask *= 2;
				}
				
				_calibration.gain = new float[CHANNEL_COUNT];
				for(int i = 0; i < CHANNEL_COUNT; i++)
				{
					_calibration.gain[i] = BitConverter.ToSingle(calibration.Data,position);
					position += 4;
				}
				
				// Zeros are read channel-major, one float per range, straight after the gain
				// values.
				_calibration.zero = new float[CHANNEL_COUNT,RANGE_COUNT];
				for(int i = 0; i < CHANNEL_COUNT; i++)
				for(int j = 0; j < RANGE_COUNT; j++)
				{
						_calibration.zero[i,j] = BitConverter.ToSingle(calibration.Data,position);
						position += 4;
				}
				
				if(DeviceCalibrationIn != null)
					DeviceCalibrationIn(_calibration);
			}
		}
		
		protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
		{
			// Only an exact 2-byte payload is accepted, holding one Int16 at offset 0.
			if(!configuration.Error && configuration.Data.Length == 2)
			{
				int position = 0;
				_configuration.externalBiasMax = BitConverter.ToInt16(configuration.Data,position);
				
				if(DeviceConfigurationIn != null)
					DeviceConfigurationIn(_configuration);
			}
		}
		
		protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
		{
			// The reply's command byte is cast back to the enum. Codes without a case below,
			// including values outside the enum, reach default and are ignored.
			switch((VALBEZA_F100Board.StandardBSMessageCodes)BSmessage.Command)
			{
				case(StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE):
					if(SetRangeIn != null)
						SetRangeIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD):
					if(SetPeriodIn != null)
						SetPeriodIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.ACTUATERELAY):
					if(ActuateRelayIn != null)
						ActuateRelayIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.COMBINERELAY):
					if(CombineRelayIn != null)
						CombineRelayIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.CALIBRATIONRCL):
					if(CalibrationRcl != null)
						CalibrationRcl((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS):
					if(SetExternalBiasIn != null)
						SetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE):
					if(SetExternalBiasMaxIn != null)
						SetExternalBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.CALIBRATIONINTERNAL):
					if(CalibrateIn != null)
						CalibrateIn((ErrorCodes)BSmessage.ErrorCode);
					break;
				case(StandardBSMessageCodes.FETCHEXTERNAL):
					if(ExternalBiasIn != null)
					{
						float volts = 0;
						// The voltage is decoded only on NO_ERROR with a 4-byte payload; otherwise
						// 0 is passed alongside the error code.
						if(BSmessage.ErrorCode == (byte)ErrorCodes.NO_ERROR 
							&& BSmessage.Data != null 
							&& BSmessage.Data.Length == 4)
						{
							volts = BitConverter.ToSingle(BSmessage.Data,0);
						}
						ExternalBiasIn((ErrorCodes)BSmessage.ErrorCode, volts);
					}
					break;
				default:
					break;
			}
		}
		
		protected override void ProcessBoardSetup(VALBEZALoopInMessage setup)
		{
		}
		#endregion

		public override bool setValue(int wire, DataType data)
		{
			return true;
		}

		#region delegates and events
		[ComVisible(false)]
		public delegate void DeviceStatusInDelegate(UInt32 triggerCount, DeviceDigital digital);
		/// <summary>
		/// Raised by ProcessIOResponse for every accepted frame, with the trigger count and decoded
		/// status bits.
		/// </summary>
		public event DeviceStatusInDelegate DeviceStatusIn;
		#endregion
	}	
}
