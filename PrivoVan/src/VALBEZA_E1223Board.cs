/*
 * Drives a one-channel, sixteen-range measurement board over a message loop. Each public command
 * method packs a small payload, picks a command code from StandardBSMessageCodes and hands both to
 * SendExplicitMessageBS. Replies come back through the overridden Process methods. Each handler
 * rejects a reply that carries an error flag or has an unexpected length, decodes fixed byte
 * offsets into the cached value, output, calibration or configuration struct, and then raises the
 * matching event. Command acknowledgements are routed by command code to events that carry the
 * error code. IO poll frames are compared with the copy kept in _lastFrame so that repeats are
 * skipped, and their decoded readings go to the diagnostic UI.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace PrivoVan
{
    /// <summary>
    /// The base constructor receives 9, and the nine channel properties below index wires 0 to 8.
    /// Slots 0 to 4 are read back as ReadbackChannel and slots 5 to 8 as CommandChannel.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VALBEZA_E1223Board : VALBEZABoard
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void DataIn(VALBEZABoard.ErrorCodes errorCode, float data);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetValueDelegate(DeviceValue value);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetOutputDelegate(DeviceOutput output);

        /// <summary>
        /// Each of these four events is raised with a copy of its cached struct, and only after a
        /// reply of exactly the expected length has been decoded. A rejected reply raises nothing
        /// and leaves the cache as it was.
        /// </summary>
        public event GetValueDelegate DeviceValueIn;
        public event GetConfigurationDelegate DeviceConfigurationIn;
        public event GetCalibrationDelegate DeviceCalibrationIn;
        public event GetOutputDelegate DeviceOutputIn;
        /// <summary>
        /// Raised for a FETCHEXTERNAL reply with the reply's error code and the decoded volts.
        /// </summary>
        public event DataIn ExternalBiasIn;
        /// <summary>
        /// These CommandReceived events carry only the reply's error code.
        /// ProcessExplicitBSResponse chooses one of them by the reply's command code.
        /// </summary>
        public event CommandReceived SetExternalBiasIn;
        public event CommandReceived SetExternalBiasMaxIn;
        public event CommandReceived CalibrateIn;
        public event CommandReceived CalibrationRcl;
        public event CommandReceived SetPeriodIn;

        #region Fields          
        /// <summary>
        /// Calibration structure, accessed via GetCalibration delegate
        /// </summary>
        public struct DeviceCalibration
        {
            /// <summary>
            /// True if gain value for range is valid
            /// </summary>
            public bool[] validGains;
            /// <summary>
            /// True if offset value for range is valid
            /// </summary>
            public bool[] validOffsets;
            /// <summary>
            /// One per range, Gain = (measured range / known range)
            /// </summary>
            public float[] gain;
            /// <summary>
            /// [2,16], where 0 < range < 16 and zero[0] = gate off and zero[1] = gate on
            /// </summary>
            public float[,] zero;
        }
        /// <summary>
        /// ProcessBoardCalibration assigns new arrays on each accepted frame, so all four arrays
        /// stay null until the first 72-byte calibration reply arrives.
        /// </summary>
        private DeviceCalibration _calibration;
        [Browsable(false)]
        public DeviceCalibration calibration
        {
            // The getter returns a copy of the struct, but the copy shares its array instances
            // with the cached field. A later frame replaces those arrays rather than writing into
            // them, so a copy that was handed out earlier keeps its old values.
            get { return _calibration; }
        }

        /// <summary>
        /// Regional configuration parameters, accessed via GetConfiguration delegate
        /// </summary>
        public struct DeviceConfiguration
        {
            /// <summary>
            /// Read from the two-byte configuration reply. It stays 0 until such a reply arrives.
            /// </summary>
            public short externalBiasMax;
        }
        private DeviceConfiguration _configuration;
        [Browsable(false)]
        public DeviceConfiguration configuration
        {
            get { return _configuration; }
        }

        /// <summary>
        /// Output structure, accessed via GetOutput delegate
        /// </summary>
        public struct DeviceOutput
        {
            public float period;
            public float range;
            public byte rangeIndex;
            public bool rangeAuto;
            public float triggerDelay;
            public uint triggerPoints;
            public bool triggerPolarity;
            public byte triggerSource;
            public byte dataPoints;
            public byte calibrationSource;
            public Int16 externalBias;
            public bool relayActuated;
        }
        /// <summary>
        /// Overwritten field by field from each 25-byte output reply. Its layout is given in the
        /// summary of ProcessBoardOutput.
        /// </summary>
        private DeviceOutput _output;
        [Browsable(false)]
        public DeviceOutput output
        {
            get { return _output; }
        }

        /// <summary>
        /// Device current data, accessed via GetOutput delegate
        /// </summary>
        public struct DeviceDataOut
        {
            /// <summary>
            /// Built only by ProcessIOResponse, and passed only to the diagnostic UI.
            /// </summary>
            public DeviceDigital digital;
            public byte range;
            /// <summary>
            /// overRange and data each hold a single element, one for each of the CHANNEL_COUNT
            /// channels.
            /// </summary>
            public bool[] overRange;
            public float[] data;
        }

        /// <summary>
        /// Digital byte structure describes different states of the device
        /// </summary>
        public struct DeviceDigital
        {
            /// <summary>
            /// These fields map bits 0 to 7 of the IO digital byte in declaration order. For
            /// example, 0x85 sets measuring (bit 0), calibrated (bit 2) and autorange (bit 7), and
            /// clears the other five.
            /// </summary>
            public bool measuring;
            public bool triggering;
            public bool calibrated;
            public bool hvEnable;
            public bool gate;
            public bool actuatorA;
            public bool actuatorB;
            public bool autorange;
        }

        public struct DeviceDataIn
        {
            public byte reserved1;
            public byte reserved2;
        }

        private DeviceValue _value;
        [Browsable(false)]
        public DeviceValue value
        {
            get { return _value; }
        }

        /// <summary>
        /// Updated from bit 2 of every IO frame that passes the length and repeat checks. This
        /// happens before the range check, so a frame that is later dropped for its range still
        /// updates this flag.
        /// </summary>
        private bool _Calibrated = false;
        /// <summary>
        /// Holds the 11 payload bytes of the last IO frame that passed the length check. It is null
        /// until the first such frame arrives.
        /// </summary>
        private byte[] _lastFrame;
        [Browsable(false)]
        public bool Calibrated
        {
            get { return _Calibrated; }
        }

        public struct DeviceValue
        {
            /// <summary>
            /// Sixteen floats, one for each range, filled from bytes 4 to 67 of the board-value
            /// reply.
            /// </summary>
            public float[] range;
            public DeviceJumper jumper;
            public Int16 maxExternalHV;
        }

        public struct DeviceJumper
        {
            /// <summary>
            /// Decoded from the little jumper word in ProcessBoardValue: hvExternal from bits 0 to
            /// 2, hvExternalNeg from bit 3, range from bits 4 and 5, sw1 from bit 8 and sw2 from
            /// bit 9.
            /// </summary>
            public bool sw1;
            public bool sw2;
            public byte hvExternal;
            public byte hvExternalNeg;
            public byte range;
        }

        /// <summary>
        /// The numeric value of each member is the command byte sent on the wire and matched
        /// against replies. ACTUATERELAY is 1 and each following member is one higher, up to
        /// FETCHEXTERNAL at 13. Inserting or reordering members would therefore change the codes
        /// that are sent.
        /// </summary>
        public enum StandardBSMessageCodes : int
        {
            ACTUATERELAY = 1,
            CALIBRATIONINTERNAL, // auto self calibration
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
            FETCHEXTERNAL
        }

        public enum TriggerSources : int
        {
            TRIGGERSOURCEINTERNAL = 1,
            TRIGGERSOURCETRIGGERED = 2,
            TRIGGERSOURCEMESSAGE = 3
        }
        #endregion

        /// <summary>
        /// Constructor, calls base constructor to set board parameters, n receives 9.
        /// </summary>
        public VALBEZA_E1223Board()
            : base(9)
        {
            // A UI object is created only in diagnostic mode. ProcessIOResponse casts UI and calls
            // into it only under the same condition.
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_E1223;
            if (DiagnosticMode) UI = new VALBEZA_E1223BoardUI(this);
            IOMode = IOModes.SINGLE;
        }

        public override void LoadXML(XmlNode loopNode)
        {
            return; // nothing to do
        }

        /// <summary>
        /// Only type, name and address are written. Name is XML-escaped before being
        /// concatenated; Address is a number.
        /// </summary>
        public override string SaveXML()
        {
            // LoadXML reads nothing back, so the name and address written here are not restored by
            // this class.
            string saveString = "\t<board>\n";
            saveString += "\t<type>E1223</type>\n";
            saveString += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            saveString += "\t<address>" + Address.ToString() + "</address>\n";
            saveString += "\t</board>\n";
            return saveString;
        }

        [System.ComponentModel.Category("Current Readback Channels")]
        public ReadbackChannel Channel1
        {
            get
            {
                // An explicit cast, so this getter throws if slot 0 holds an object that is not a
                // ReadbackChannel. A null slot returns null. The other eight properties follow the
                // same pattern for their own slots.
                return (ReadbackChannel)wires[0];
            }
            set
            {
                wires[0] = value;
            }
        }

        [System.ComponentModel.Category("Current Readback Channels")]
        public ReadbackChannel Channel2
        {
            get
            {
                return (ReadbackChannel)wires[1];
            }
            set
            {
                wires[1] = value;
            }
        }

        [System.ComponentModel.Category("Current Readback Channels")]
        public ReadbackChannel Channel3
        {
            get
            {
                return (ReadbackChannel)wires[2];
            }
            set
            {
                wires[2] = value;
            }
        }

        [System.ComponentModel.Category("Current Readback Channels")]
        public ReadbackChannel Channel4
        {
            get
            {
                return (ReadbackChannel)wires[3];
            }
            set
            {
                wires[3] = value;
            }
        }

        [System.ComponentModel.Category("Current Readback Channels")]
        public ReadbackChannel IntegrationTime
        {
            get
            {
                return (ReadbackChannel)wires[4];
            }
            set
            {
                wires[4] = value;
            }
        }

        [System.ComponentModel.Category("Command Channels")]
        public CommandChannel Range
        {
            get
            {
                return (CommandChannel)wires[5];
            }
            set
            {
                wires[5] = value;
            }
        }

        [System.ComponentModel.Category("Command Channels")]
        public CommandChannel GateTime
        {
            get
            {
                return (CommandChannel)wires[6];
            }
            set
            {
                wires[6] = value;
            }
        }

        [System.ComponentModel.Category("Command Channels")]
        public CommandChannel SignalBias
        {
            get
            {
                return (CommandChannel)wires[7];
            }
            set
            {
                wires[7] = value;
            }
        }

        [System.ComponentModel.Category("Command Channels")]
        public CommandChannel ExternalBias
        {
            get
            {
                return (CommandChannel)wires[8];
            }
            set
            {
                wires[8] = value;
            }
        }


        #region VALBEZABoard Implementation
        /// <summary>
        /// Timeout, echo, checksum and success notifications take no action on this board.
        /// </summary>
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

        #region VALBEZADevice Implementation
        /// <summary>
        /// Reports success without sending anything. Wire writes for this board go through the
        /// explicit command methods instead.
        /// </summary>
        public override bool setValue(int wire, DataType data)
        {
            return true;
        }


        #endregion
        #region Commands
        /// <summary>
        /// CHANNEL_COUNT sizes the first dimension of the zero table and the per-channel reading
        /// arrays. RANGE_COUNT bounds the range tables and the range check on IO frames.
        /// </summary>
        public const int CHANNEL_COUNT = 1;
        public const int RANGE_COUNT = 16;

        public void CalibrationSource(byte source, bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.CALIBRATIONSOURCE;
            // Single-byte commands are padded with a zero second byte, so that every such payload
            // is two bytes long.
            byte[] buffer = { source, 0 };
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        public void Calibrate(bool runRoutine, bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.CALIBRATIONINTERNAL;
            // The flag is sent inverted: runRoutine true sends 0, and false sends 1.
            byte[] buffer = { Convert.ToByte(!runRoutine), 0 };
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        public void SaveCalibration(bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.CALIBRATIONSAVE;
            // Both bytes of this payload are zero. Only the command code carries meaning.
            byte[] buffer = new byte[2];
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        public void RecallCalibration(bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.CALIBRATIONRCL;
            byte[] buffer = new byte[2];
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        public void SetRange(byte range, bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE;
            // Sends the range as a one-byte index. The float overload below sends the same command
            // code with a five-byte payload.
            byte[] buffer = { range, 0 };
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        public void SetPeriod(float time, bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD;
            // The float goes out as four bytes in the machine's byte order. Its reply raises
            // SetPeriodIn, the same event that SetAcquisitionTime's reply raises.
            SendExplicitMessageBS((byte)ID, BitConverter.GetBytes(time), background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        /// <summary>
        /// IO frame, after the 12-byte header: trigger count (4), digital (1), range (1), overrange
        /// mask (1) and the current (4), 23 bytes in all. Other lengths and errors are dropped.
        /// </summary>
        protected  override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            // Exactly 23 bytes: a 12-byte header, then 11 payload bytes.
            if (IOmessage.Error || IOmessage.Data.Length != 23)
                return;
            // A repeated poll that brings the same sample, state and reading is not news.
            byte[] frame = new byte[11];
            // The copied bytes 12 to 22 include the 4-byte trigger count. A new sample that has an
            // unchanged reading therefore still differs from the last frame and is processed.
            Array.Copy(IOmessage.Data, 12, frame, 0, frame.Length);
            if (_lastFrame != null && System.Linq.Enumerable.SequenceEqual(frame, _lastFrame))
                return;
            // Stored before the range check. An identical later frame is skipped even when this
            // one is dropped for its range.
            _lastFrame = frame;
            DeviceDataOut data = new DeviceDataOut();
            // Offset 16 skips the 12-byte header and the 4-byte trigger count. The digital byte
            // sits at 16, the range at 17, the over-range mask at 18 and the current at bytes 19
            // to 22.
            int position = 16;
            byte digital = IOmessage.Data[position++];
            data.digital.measuring = (digital & 0x01) != 0;
            data.digital.triggering = (digital & 0x02) != 0;
            // A chained assignment: the same bit fills both the struct field and the _Calibrated
            // property.
            data.digital.calibrated = _Calibrated = (digital & 0x04) != 0;
            data.digital.hvEnable = (digital & 0x08) != 0;
            data.digital.gate = (digital & 0x10) != 0;
            data.digital.actuatorA = (digital & 0x20) != 0;
            data.digital.actuatorB = (digital & 0x40) != 0;
            data.digital.autorange = (digital & 0x80) != 0;
            // Only indexes 0 to 15 are valid. A frame with a larger index returns without reaching
            // the UI.
            data.range = IOmessage.Data[position++];
            // A range beyond the table means the board is not configured yet.
            if (data.range >= RANGE_COUNT) return;
            // Only bit 0 of the mask is read, because there is one channel.
            data.overRange = new bool[] { (IOmessage.Data[position++] & 0x01) != 0 };
            // Reads the four bytes at offset 19 as a float in the machine's byte order.
            data.data = new float[] { BitConverter.ToSingle(IOmessage.Data, position) };
            // No event is raised for IO data. The decoded frame reaches only the diagnostic UI.
            if (DiagnosticMode)
                ((VALBEZABoardUI)UI).ChannelReadback(data);
        }

        /// <summary>
        /// 68 bytes: the jumper word, the maximum external HV and the 16-entry range table.
        /// </summary>
        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            // Size check: 2 bytes of jumper word, 2 bytes of maximum external HV, then 16
            // four-byte range floats, 68 bytes in all.
            if (value.Error || value.Data.Length != 68)
                return;
            // Worked example for the jumper word 0x0135: hvExternal is 5, hvExternalNeg is 0,
            // range is 3, sw1 is true and sw2 is false.
            ushort jumper = BitConverter.ToUInt16(value.Data, 0);
            _value.jumper.hvExternal = (byte)(jumper & 0x0007);
            _value.jumper.hvExternalNeg = (byte)((jumper & 0x0008) >> 3);
            _value.jumper.range = (byte)((jumper & 0x0030) >> 4);
            _value.jumper.sw1 = (jumper & 0x0100) != 0;
            _value.jumper.sw2 = (jumper & 0x0200) != 0;
            _value.maxExternalHV = BitConverter.ToInt16(value.Data, 2);
            // A new array is allocated for each reply, so copies of _value that were handed out
            // earlier keep their old table.
            _value.range = new float[RANGE_COUNT];
            for (int i = 0; i < RANGE_COUNT; i++)
                _value.range[i] = BitConverter.ToSingle(value.Data, 4 + 4 * i);
            // The handler receives a copy of _value. Its range array is the same instance that is
            // cached here.
            if (DeviceValueIn != null) DeviceValueIn(_value);
        }

        /// <summary>
        /// 25 bytes: period, range, range index, auto, trigger delay, trigger points, polarity
        /// (1 rising), trigger source, data points, calibration source, external bias, relay.
        /// </summary>
        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            // Size check from the field offsets: 4+4+1+1+4+4+1+1+1+1+2+1 = 25 bytes.
            if (output.Error || output.Data.Length != 25)
                return;
            byte[] d = output.Data;
            // Floats and integers are read in the machine's byte order. Every single-byte boolean
            // is true for any nonzero value.
            _output.period = BitConverter.ToSingle(d, 0);
            _output.range = BitConverter.ToSingle(d, 4);
            _output.rangeIndex = d[8];
            _output.rangeAuto = d[9] != 0;
            _output.triggerDelay = BitConverter.ToSingle(d, 10);
            _output.triggerPoints = BitConverter.ToUInt32(d, 14);
            _output.triggerPolarity = d[18] != 0;
            _output.triggerSource = d[19];
            _output.dataPoints = d[20];
            _output.calibrationSource = d[21];
            _output.externalBias = BitConverter.ToInt16(d, 22);
            _output.relayActuated = d[24] != 0;
            if (DeviceOutputIn != null) DeviceOutputIn(_output);
        }

        /// <summary>
        /// 72 bytes: the validity word (bit 16 the gain, bits 0-15 the zero of each range), the
        /// gain and the zero of each range.
        /// </summary>
        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            if (calibration.Error || calibration.Data.Length != 72)
                return;
            // The validity word takes bytes 0 to 3, the single gain bytes 4 to 7, and the 16 zero
            // floats bytes 8 to 71.
            uint valid = BitConverter.ToUInt32(calibration.Data, 0);
            // Bit 16 is the only gain flag. For example, a word of 0x10003 marks the gain valid,
            // and the offsets of ranges 0 and 1 valid.
            _calibration.validGains = new bool[] { (valid & 0x10000) != 0 };
            _calibration.validOffsets = new bool[RANGE_COUNT];
            _calibration.gain = new float[] { BitConverter.ToSingle(calibration.Data, 4) };
            // Sized as a 1 by 16 table, because CHANNEL_COUNT is 1. Only row 0 is filled.
            _calibration.zero = new float[CHANNEL_COUNT, RANGE_COUNT];
            for (int i = 0; i < RANGE_COUNT; i++)
            {
                // Bit i of the validity word marks the zero for range i, for i from 0 to 15.
                _calibration.validOffsets[i] = (valid & (1u << i)) != 0;
                _calibration.zero[0, i] = BitConverter.ToSingle(calibration.Data, 8 + 4 * i);
            }
            if (DeviceCalibrationIn != null) DeviceCalibrationIn(_calibration);
        }

        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            // The configuration reply is a single two-byte signed value.
            if (configuration.Error || configuration.Data.Length != 2)
                return;
            _configuration.externalBiasMax = BitConverter.ToInt16(configuration.Data, 0);
            if (DeviceConfigurationIn != null) DeviceConfigurationIn(_configuration);
        }

        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            // The reply's raw error code is cast to ErrorCodes and passed unchanged to whichever
            // event is chosen.
            ErrorCodes error = (ErrorCodes)BSmessage.ErrorCode;
            // Command codes without a case here raise no event. Replies to ACTUATERELAY,
            // CALIBRATIONSOURCE, CALIBRATIONSAVE, CONFIGUREGATEINTERNALRANGE and
            // CONFIGUREGATEEXTERNALPOLARITY fall into this group.
            switch ((StandardBSMessageCodes)BSmessage.Command)
            {
                case StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD:
                    if (SetPeriodIn != null) SetPeriodIn(error);
                    break;
                case StandardBSMessageCodes.CALIBRATIONRCL:
                    if (CalibrationRcl != null) CalibrationRcl(error);
                    break;
                case StandardBSMessageCodes.CALIBRATIONINTERNAL:
                    if (CalibrateIn != null) CalibrateIn(error);
                    break;
                case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS:
                    if (SetExternalBiasIn != null) SetExternalBiasIn(error);
                    break;
                case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE:
                    if (SetExternalBiasMaxIn != null) SetExternalBiasMaxIn(error);
                    break;
                case StandardBSMessageCodes.FETCHEXTERNAL:
                    // The volts are 0 unless the reply carries one float without error.
                    if (ExternalBiasIn != null)
                        ExternalBiasIn(error, !BSmessage.Error && BSmessage.Data != null && BSmessage.Data.Length == 4
                            ? BitConverter.ToSingle(BSmessage.Data, 0) : 0f);
                    break;
            }
        }

        protected override void ProcessBoardSetup(VALBEZALoopInMessage setup)
        {
            return; // no Board setup commands are valid
        }

        public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
        {
            // This method encodes rising as 0 and falling as 1.
            byte polarity = 0x00; // external gate polarity is rising edge
            if (!rising)
                polarity = 0x01;   // external gate polarity is falling edge
            const int ID = (int)StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY;
            byte[] buffer = { polarity, 0 };
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        /// <summary>
        /// The caller's biasType becomes the command byte. CONFIGUREHIVOLTAGEEXTERNALVOLTS and
        /// CONFIGUREHIVOLTAGEEXTERNALMAXVALUE have reply events, but any member can be passed. The
        /// volts go out as two bytes in the machine's byte order, so 500 becomes F4 01 on a
        /// little-endian host.
        /// </summary>
        public void SetBias(StandardBSMessageCodes biasType, Int16 volts, bool background, PSIMessagePriority priority)
        {
            byte[] data = BitConverter.GetBytes(volts);
            SendExplicitMessageBS((byte)biasType, data, background, ((StandardBSMessageCodes)biasType).ToString(), priority);
        }

        public void SetAcquisitionTime(float integrationTime, byte subSamples, bool background, PSIMessagePriority priority)
        {
            // Shares its command code with SetPeriod, but appends subSamples as a fifth byte after
            // the four-byte time.
            const int ID = ((int)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD);
            byte[] buffer = new byte[5];
            BitConverter.GetBytes(integrationTime).CopyTo(buffer, 0);
            buffer[4] = subSamples;
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        public void SetRange(float amps, byte subSamples, bool background, PSIMessagePriority priority)
        {
            // Same command code as the byte overload of SetRange. The payload is the four-byte
            // amps float followed by subSamples, five bytes in all.
            const int ID = ((int)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE);
            byte[] buffer = new byte[5];
            BitConverter.GetBytes(amps).CopyTo(buffer, 0);
            buffer[4] = subSamples;
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }

        /// <summary>
        /// Requests the external bias voltage from the board.
        /// </summary>
        /// <param name="background"></param>
        /// <param name="priority"></param>
        public void GetExternalBias(bool background, PSIMessagePriority priority)
        {
            // The answer arrives through ProcessExplicitBSResponse as a FETCHEXTERNAL reply, which
            // raises ExternalBiasIn.
            const int ID = (int)StandardBSMessageCodes.FETCHEXTERNAL;
            byte[] buffer = { 0, 0 };
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }
        public void ActuateRelay(bool actuate, bool background, PSIMessagePriority priority)
        {
            const int ID = (int)StandardBSMessageCodes.ACTUATERELAY;
            // Convert.ToByte sends true as 1 and false as 0. This command's reply raises no event.
            byte[] buffer = { Convert.ToByte(actuate), 0 };
            SendExplicitMessageBS((byte)ID, buffer, background, ((StandardBSMessageCodes)ID).ToString(), priority);
        }
        #endregion
    }
}
