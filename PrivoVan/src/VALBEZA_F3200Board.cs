/*
 * Drives a 32-channel board over the base class's message loop. The public setters pack small
 * payloads and send them through SendExplicitMessageBS, tagged with a StandardBSMessageCodes
 * value. The overridden Process handlers check each incoming message for an exact length and
 * decode it at fixed byte offsets. They store the result in private structs that the read-only
 * properties expose, then raise the matching event. Replies to explicit commands return through
 * ProcessExplicitBSResponse, which routes them by command code to per-command events. GetTime
 * depends on the period last decoded by ProcessBoardOutput, so it reads zero until an output
 * message has arrived.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace PrivoVan{
    [ComVisible(false)]
    public class VALBEZA_F3200Board : VALBEZABoard
    {
        
        /// <summary>
        /// The nine channel properties below map to wires slots 0 through 8. The diagnostic UI is
        /// only created when DiagnosticMode is already set during construction.
        /// </summary>
        public VALBEZA_F3200Board():base(9)
        {
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_F3200;
            if (DiagnosticMode) UI = new VALBEZA_F3200BoardUI(this);
            IOMode = IOModes.SINGLE;
        }

        public const int CHANNEL_COUNT = 32;
        public const int RANGE_COUNT = 16;

        /// <summary>
        /// Only ACTUATERELAY has an explicit value (1); the rest follow in order, up to V5Relay =
        /// 15. Inserting or reordering a member shifts every later code, which changes both the
        /// byte sent and the response routing in ProcessExplicitBSResponse.
        /// </summary>
        public enum StandardBSMessageCodes
        {
            ACTUATERELAY = 1,
            CALIBRATIONINTERNAL,
            CALIBRATIONSOURCE,
            CALIBRATIONRCL,
            CALIBRATIONSAVE,
            CONFIGUREGATEEXTERNALPOLARITY,
            CONFIGUREGATEINTERNALPERIOD,
            CONFIGUREGATEINTERNALRANGE,
            CONFIGUREHIVOLTAGEEXTERNALMAXVALUE,
            CONFIGUREHIVOLTAGEEXTERNALVOLTS,
            FETCHCURRENT,
            FETCHDIGITAL,
            FETCHEXTERNAL,
            TRIGGERCONNECTOR,
            V5Relay
        }

        public enum TriggerSources
        {
            TRIGGERSOURCEINTERNAL = 1,
            TRIGGERSOURCETRIGGERED,
            TRIGGERSOURCEMESSAGE,
        }
        public enum TriggerConnector
        {
            BNC = 1,
            Optical = 2,
        }

        [ComVisible(false)] public delegate void DeviceStatusInDelegate(UInt32 triggerCount, DeviceDigital digital);
        [ComVisible(false)] public delegate void GetValueDelegate(DeviceValue value);
        [ComVisible(false)] public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
        [ComVisible(false)] public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
        [ComVisible(false)] public delegate void GetOutputDelegate(DeviceOutput output);
        [ComVisible(false)] public delegate void DeviceIOInDelegate(DeviceDataOut io);
        [ComVisible(false)] public delegate void DataIn(ErrorCodes errorCode, float data);

        public event DeviceStatusInDelegate DeviceStatusIn;
        public event GetValueDelegate DeviceValueIn;
        public event GetConfigurationDelegate DeviceConfigurationIn;
        public event GetCalibrationDelegate DeviceCalibrationIn;
        public event GetOutputDelegate DeviceOutputIn;
        public event DeviceIOInDelegate DeviceIOIn;
        public event DataIn ExternalBiasIn;

        public event CommandReceived SetExternalBiasIn;
        public event CommandReceived SetExternalBiasMaxIn;
        public event CommandReceived CalibrateIn;
        public event CommandReceived CalibrationRcl;
        public event CommandReceived SetPeriodIn,SetRangeIn,ActuateRelayIn;
        public event CommandReceived SetTriggerConnectorIn;
        public event CommandReceived V5RelayIn;

        public struct DeviceDataIn
        {
            public byte reserved1;
            public byte reserved2;
        };

        /// <summary>
        /// Filled by ProcessBoardCalibration. The three arrays hold one entry per channel
        /// (CHANNEL_COUNT). Copies of this struct share the arrays, but each decode allocates new
        /// ones, so a copy taken earlier keeps the older values.
        /// </summary>
        public struct DeviceCalibration
        {
            public byte rangeIndex;
            public bool[] valid;
            public float[] gain;
            public float[] zero;
            public UInt16 checksum;
        };
        /// <summary>
        /// The fields below are private caches, each overwritten as a whole by its Process handler
        /// when a message of the exact expected length arrives.
        /// </summary>
        DeviceCalibration _calibration;

        public struct DeviceConfiguration
        {
            public Int16 externalBiasMax;
        }
        DeviceConfiguration _configuration;

        /// <summary>
        /// Fields appear in the order of the 29-byte output message that ProcessBoardOutput
        /// decodes.
        /// </summary>
        public struct DeviceOutput
        {
            public float period;
            public float range;
            public byte rangeIndex;
            public byte triggerConnector;
            public float triggerDelay;
            public UInt32 triggerPoints;
            public bool triggerPolarity;
            public byte triggerSource;
            public byte dataPoints;
            public byte calibrationSource;
            public float calibrationCurrent;
            public Int16 externalBias;
            public byte relayActuated;
        };
        DeviceOutput _output;

        public struct DeviceValue
        {
            public DeviceJumper jumper;
            public short maxExternalHV;
            public float[] range;
        }
        
        DeviceValue _value;

        public struct DeviceJumper
        {
            public byte hvExternal;
            public byte hvExternalNeg;
            public byte range;
            public bool sw1;
            public bool sw2;
        }

        /// <summary>
        /// Returns a copy of the struct, but the arrays inside still point to the cached ones until
        /// the next calibration message replaces them.
        /// </summary>
        [Browsable(false)]
        public DeviceCalibration calibration
        {
            get { return _calibration; }
        }

        [Browsable(false)]
        public DeviceOutput output
        {
            get { return _output; }
        }

        [Browsable(false)]
        public DeviceConfiguration configuration
        {
            get { return _configuration; }
        }

        [Browsable(false)]
        public DeviceValue value
        {
            get { return _value; }
        }

        /// <summary>
        /// Set by the window's Abort button, so the measurement end that follows is not taken for
        /// the end of a manual run.
        /// </summary>
        [Browsable(false)]
        public bool StopButton { get; set; }

        /// <summary>
        /// In fast mode the controls stay enabled while triggered only when this is set.
        /// </summary>
        [Browsable(false)]
        public bool FastModeDataDump { get; set; }

        /// <summary>
        /// Updated from bit 0x04 of every status message that passes the length check in
        /// ProcessIOResponse, and false until the first one arrives.
        /// </summary>
        bool _Calibrated = false;
        [Browsable(false)]
        public bool Calibrated
        {
            get { return _Calibrated; }
        }

        /// <summary>
        /// Decoded from each 150-byte IO message. size is the exact length ProcessIOResponse
        /// requires, and any other length is dropped.
        /// </summary>
        public struct DeviceDataOut
        {
            public MessageHeader header;
            public UInt32 triggerCount;
            public DeviceDigital digital;
            public byte range;
            public bool[] overrange;
            public UInt32 overrangeMask;
            public float[] data;
            public static int size = 150;
        }

        public struct DeviceDigital
        {
            public bool measuring;
            public bool triggering;
            public bool calibrated;
            public bool hvEnable;
            public bool gate;
            public bool actuatorA;
            public bool actuatorB;
            public bool fastMode;
        }

        [Category("Current Readback Channels")]
        public ReadbackChannel Channel1
        {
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
        /// Derived from the cached period. For example, a period of 0.001 and a triggerCount of 500
        /// give 0.5. The result is 0 while no output message has been decoded.
        /// </summary>
        public float GetTime(UInt32 triggerCount)
        {
            return _output.period * (float)triggerCount;
        }

        /// <summary>
        /// The same pattern is used by most senders below: a two-byte payload holding one value
        /// byte followed by a zero byte, with the enum name passed along as the message's text
        /// label.
        /// </summary>
        public void SetCalibrationCurrent(byte channel, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.CALIBRATIONSOURCE;
            byte[] message = new byte[2];
            message[0] = channel;
            SendExplicitMessageBS((byte)messageById, message, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        public void Calibrate(bool runRoutine, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.CALIBRATIONINTERNAL;
            byte[] message = new byte[2];
            // Inverted on purpose: runRoutine true sends 0, and false sends 1.
            message[0] = Convert.ToByte(!runRoutine);
            SendExplicitMessageBS((byte)messageById, message, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        public void SaveCalibration(bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.CALIBRATIONSAVE;
            byte[] message = new byte[2];
            SendExplicitMessageBS((byte)messageById, message, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        public void RecallCalibration(bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.CALIBRATIONRCL;
            byte[] message = new byte[2];
            SendExplicitMessageBS((byte)messageById, message, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        /// <summary>
        /// The type byte is passed through unchecked. The TriggerConnector enum gives 1 for BNC and
        /// 2 for Optical.
        /// </summary>
        public void SetTriggerConnector(byte type, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.TRIGGERCONNECTOR;
            byte[] message = new byte[2];
            message[0] = type;
            SendExplicitMessageBS((byte)messageById, message, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        /// <summary>
        /// This overload sends a one-byte range value in a two-byte payload. The float overload
        /// further down sends five bytes under the same message code.
        /// </summary>
        public void SetRange(byte range, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE;
            byte[] message = new byte[2];
            message[0] = range;
            SendExplicitMessageBS((byte)messageById, message, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        public void SetPeriod(float time, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD;
            // Four bytes in the machine's byte order, with no sub-sample byte. SetAcquisitionTime
            // uses the same message code with five bytes.
            byte[] data = BitConverter.GetBytes(time);

            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        /// <summary>
        /// Status is reported before the data part is decoded. A message whose header marks data as
        /// not available still raises DeviceStatusIn and updates Calibrated, but not DeviceIOIn.
        /// </summary>
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            if (IOmessage.Error) return;
            //ignore messages that are not as long as proper status message
            if (IOmessage.Data.Length != DeviceDataOut.size) return;

            DeviceDataOut io = new DeviceDataOut();

            // The header occupies the first 12 bytes, which is why decoding continues at offset
            // 12. The offsets add up to 150 in total: 12 + 4 trigger count + 1 digital + 1 range +
            // 4 mask + 32 × 4 data.
            io.header = GetMessageHeader(IOmessage.Data);

            //trigger counter
            int i = 12;
            io.triggerCount = BitConverter.ToUInt32(IOmessage.Data, i);
            i += 4;
            //digital status
            byte tData = IOmessage.Data[i++];
            // Each bit of the status byte is one flag, from bit 0 (measuring) to bit 7 (fastMode).
            // For example, 0x05 means measuring and calibrated, with all other flags false.
            io.digital.measuring = ((tData & 0x01) == 0x01);
            io.digital.triggering = ((tData & 0x02) == 0x02);
            io.digital.calibrated = ((tData & 0x04) == 0x04);
            _Calibrated = io.digital.calibrated;
            io.digital.hvEnable = ((tData & 0x08) == 0x08);
            io.digital.gate = ((tData & 0x10) == 0x10);
            io.digital.actuatorA = ((tData & 0x20) == 0x20);
            io.digital.actuatorB = ((tData & 0x40) == 0x40);
            io.digital.fastMode = ((tData & 0x80) == 0x80);
            if (DeviceStatusIn != null) DeviceStatusIn(io.triggerCount, io.digital);
            if (io.header.a500Time == DATA_NOT_AVAILABLE) return;  //only status info -> return
            //data points
            io.range = IOmessage.Data[i++]; //range
            io.overrange = new bool[CHANNEL_COUNT];
            io.overrangeMask = BitConverter.ToUInt32(IOmessage.Data, i);
            i += 4;
            // Bit j of the mask is the overrange flag for channel j. For example, a mask of
            // 0x00000009 marks channels 0 and 3.
            UInt32 overRangeMask = 1;
            for (int j = 0; j < CHANNEL_COUNT; j++)
            {
                io.overrange[j] = ((io.overrangeMask & overRangeMask) == overRangeMask);
                overRangeMask <<= 1;
            }

            io.data = new float[CHANNEL_COUNT];
            for (int j = 0; j < CHANNEL_COUNT; j++)
            {
                io.data[j] = BitConverter.ToSingle(IOmessage.Data, i);
                i += 4;
            }
            if (DeviceIOIn != null) DeviceIOIn(io);
        }


        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            if (value.Error) return;
            //length added up from structure of value message
            if (value.Data.Length != (2 + 2 + RANGE_COUNT * 4)) return;
            int i = 0;
            UInt16 tData = BitConverter.ToUInt16(value.Data, i);
            i += 2;
            // The masked bits are stored without shifting. hvExternal is 0 to 7, hvExternalNeg is
            // 0 or 8, and jumper.range is 0, 16, 32 or 48. For example, a word of 0x0125 gives
            // hvExternal 5, hvExternalNeg 0, range 32, sw1 true and sw2 false.
            _value.jumper.hvExternal = (byte)(tData & 0x07);
            _value.jumper.hvExternalNeg = (byte)(tData & 0x08);
            _value.jumper.range = (byte)(tData & 0x30);
            _value.jumper.sw1 = Convert.ToBoolean(tData & 0x100);
            _value.jumper.sw2 = Convert.ToBoolean(tData & 0x200);
            _value.maxExternalHV = BitConverter.ToInt16(value.Data, i);
            i += 2;
            _value.range = new float[RANGE_COUNT];
            for (int j = 0; j < RANGE_COUNT; j++)
            {
                _value.range[j] = BitConverter.ToSingle(value.Data, i);
                i += sizeof(float);
            }

            if (DeviceValueIn != null)
                DeviceValueIn(_value);
        }


        //overload base method to dig into struct
        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            //in this case I want to ingnore messages that are not as long as expected
            if (output.Error) return;
            // The offsets below sum to 29: 4 period, 4 range, 1 index, 1 connector, 4 delay, 4
            // points, 1 polarity, 1 source, 1 data points, 1 calibration source, 4 current, 2
            // bias, 1 relay.
            if (output.Data.Length != 29) return; //length added up from structure of value message
            int i = 0;
            _output.period = BitConverter.ToSingle(output.Data, i);
            i += sizeof(float);
            _output.range = BitConverter.ToSingle(output.Data, i);
            i += sizeof(float);
            _output.rangeIndex = output.Data[i++];
            _output.triggerConnector = output.Data[i++];
            _output.triggerDelay = BitConverter.ToSingle(output.Data, i);
            i += sizeof(float);
            _output.triggerPoints = BitConverter.ToUInt32(output.Data, i);
            i += 4;
            // BitConverter.ToBoolean treats any nonzero byte as true.
            _output.triggerPolarity = BitConverter.ToBoolean(output.Data, i);
            i += 1;
            _output.triggerSource = output.Data[i++];
            _output.dataPoints = output.Data[i++];
            _output.calibrationSource = output.Data[i++];
            _output.calibrationCurrent = BitConverter.ToSingle(output.Data, i);
            i += 4;
            _output.externalBias = BitConverter.ToInt16(output.Data, i);
            i += 2;
            _output.relayActuated = output.Data[i++];

            if (DeviceOutputIn != null) DeviceOutputIn(_output);
        }

        //these message are all are sent when the driver is selected
        //Note that the driver is responsible for causing these messages to be sent
        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            if (calibration.Error) return;
            // The fields read below take 197 bytes (1 index + 4 mask + 32 × 4 gains + 32 × 2
            // zeros). The last two of the 199 bytes are not read, and checksum is not set here.
            if (calibration.Data.Length != 199) return; //length added up from structure of value message
            int i = 0;
            _calibration.rangeIndex = calibration.Data[i++];
            _calibration.valid = new bool[CHANNEL_COUNT];
            UInt32 tData = BitConverter.ToUInt32(calibration.Data, i);
            i += sizeof(uint);
            UInt32 bitmask = 0x01;
            // Both the loop counter and the bitmask advance together, so bit j of the 32-bit word
            // becomes valid[j].
            for (int j = 0; j < CHANNEL_COUNT; j++, bitmask <<= 1)
            {
                _calibration.valid[j] = ((tData & bitmask) == 0) ? false : true;

            }
            _calibration.gain = new float[CHANNEL_COUNT];
            for (int j = 0; j < CHANNEL_COUNT; j++)
            {
                _calibration.gain[j] = BitConverter.ToSingle(calibration.Data, i);
                i += sizeof(float);
            }
            _calibration.zero = new float[CHANNEL_COUNT];
            for (int j = 0; j < CHANNEL_COUNT; j++)
            {
                // Zeros arrive as signed 16-bit values in tenths. For example, a raw 25 becomes
                // 2.5 and a raw -13 becomes -1.3.
                _calibration.zero[j] = (float)((float)BitConverter.ToInt16(calibration.Data, i) * 0.1);
                i += sizeof(Int16);
            }
            if (DeviceCalibrationIn != null)
                DeviceCalibrationIn(_calibration);
        }

        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            //in this case I want to ingnore messages that are not as long as expected
            if (configuration.Error) return;

            // Exactly one signed 16-bit value is expected, the maximum external bias.
            if (configuration.Data.Length != 2) return; //length added up from structure of value message
            int i = 0;
            _configuration.externalBiasMax = BitConverter.ToInt16(configuration.Data, i);
            if (DeviceConfigurationIn != null) DeviceConfigurationIn(_configuration);
        }

        public override void LoadXML(XmlNode loopNode)
        {
        }

        /// <summary>
        /// Only the type, name and address are written. The name is escaped for XML and the address
        /// is written as its ToString text.
        /// </summary>
        public override string SaveXML()
        {
            string s;
            s = "\t<board>\n";
            s += "\t<type>F3200</type>\n";
            s += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            s += "\t<address>" + Address.ToString() + "</address>\n";
            s += "\t</board>\n";
            return s;
        }

        /// <summary>
        /// These base notifications are overridden with empty bodies, so on this board they cause
        /// no action.
        /// </summary>
        protected override void TimeoutErrorBS() { }
        protected override void EchoErrorBS() { }
        protected override void ChecksumErrorBS() { }
        protected override void MessageSuccessBS() { }
        /// <summary>
        /// Routes a reply by its command byte to one event, with the error code cast to ErrorCodes.
        /// CALIBRATIONSOURCE, CALIBRATIONSAVE, CONFIGUREGATEEXTERNALPOLARITY, FETCHCURRENT and
        /// FETCHDIGITAL fall to default, so replies to those raise no event.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage) {
            switch ((StandardBSMessageCodes)BSmessage.Command)
            {
                case StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE:
                    if (SetRangeIn != null) SetRangeIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD:
                    if (SetPeriodIn != null) SetPeriodIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.ACTUATERELAY:
                    if (ActuateRelayIn != null) ActuateRelayIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.CALIBRATIONRCL:
                    if (CalibrationRcl != null) CalibrationRcl((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS:
                    if (SetExternalBiasIn != null) SetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE:
                    if (SetExternalBiasMaxIn != null) SetExternalBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.CALIBRATIONINTERNAL:
                    if (CalibrateIn != null) CalibrateIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.FETCHEXTERNAL:
                    if (ExternalBiasIn != null)
                    {
                        // The value stays 0 unless the reply reports no error and carries exactly
                        // four bytes. Subscribers should check the error code before trusting the
                        // value.
                        float val = 0;
                        if (BSmessage.ErrorCode == 0 && BSmessage.Data != null && BSmessage.Data.Length == 4)
                        {
                            val = BitConverter.ToSingle(BSmessage.Data, 0);
                        }
                        ExternalBiasIn((ErrorCodes)BSmessage.ErrorCode, val);
                    }
                    break;
                case StandardBSMessageCodes.TRIGGERCONNECTOR:
                    if (SetTriggerConnectorIn != null) SetTriggerConnectorIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                case StandardBSMessageCodes.V5Relay:
                    if (V5RelayIn != null) V5RelayIn((ErrorCodes)BSmessage.ErrorCode);
                    break;
                default: break;
            }
        }
        protected override void ProcessBoardSetup(VALBEZALoopInMessage setup) { }

        public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
        {

            byte polarity = 0;
            // Rising sends 0 and falling sends 1.
            if (rising == false) polarity = 1;
            int messageById = (int)StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY;
            byte[] data = new byte[2];
            data[0] = polarity;
            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }


        /// <summary>
        /// The code is taken from biasType as given. CONFIGUREHIVOLTAGEEXTERNALVOLTS and
        /// CONFIGUREHIVOLTAGEEXTERNALMAXVALUE replies are routed to SetExternalBiasIn and
        /// SetExternalBiasMaxIn. The payload is the two bytes of volts in the machine's byte order.
        /// </summary>
        public void SetBias(StandardBSMessageCodes biasType, short volts, bool background, PSIMessagePriority priority)
        {
            byte[] data = BitConverter.GetBytes(volts);
            SendExplicitMessageBS((byte)biasType, data, background, biasType.ToString(), priority);
        }

        public void SetAcquisitionTime(float integrationTime, byte subSamples, bool background, PSIMessagePriority priority)
        {
            // Layout: bytes 0–3 hold the float, and byte 4 holds the sub-sample count. The reply
            // returns through SetPeriodIn, like SetPeriod's.
            byte[] data = new byte[5];
            BitConverter.GetBytes(integrationTime).CopyTo(data, 0);
            data[4] = subSamples;
            int messageById = (int)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD;
            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }
        public void SetRange(float amps, byte subSamples, bool background, PSIMessagePriority priority)
        {
            // Same five-byte layout as SetAcquisitionTime, under the range code. The reply raises
            // SetRangeIn, just as the byte overload's does.
            byte[] data = new byte[5];
            BitConverter.GetBytes(amps).CopyTo(data, 0);
            data[4] = subSamples;
            int messageById = (int)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE;
            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        /// <summary>
        /// The answer is not returned here. It arrives later through ExternalBiasIn, once
        /// ProcessExplicitBSResponse handles the FETCHEXTERNAL reply.
        /// </summary>
        public void GetExternalBias(bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.FETCHEXTERNAL;
            byte[] data = new byte[2];
            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        public void SetV5Relay(bool on, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)VALBEZA_F3200Board.StandardBSMessageCodes.V5Relay;
            byte[] data = new byte[2];
            // true sends 1 and false sends 0. ActuateRelay below follows the same rule.
            data[0] = Convert.ToByte(on);
            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        public void ActuateRelay(bool actuate, bool background, PSIMessagePriority priority)
        {
            int messageById = (int)StandardBSMessageCodes.ACTUATERELAY;
            byte[] data = new byte[2];
            data[0] = Convert.ToByte(actuate);
            SendExplicitMessageBS((byte)messageById, data, background, ((StandardBSMessageCodes)messageById).ToString(), priority);
        }

        Thread CalibrationManagerThread;

        public override bool setValue(int wire, DataType data)
        {
            return true;
        }
    }
}
