/*
 * Speaks for an H10 board on a loop, turning raw replies into typed structs and events, and
 * turning method calls into outgoing board-specific commands. The base VALBEZABoard hands each
 * incoming message to one of the protected Process overrides. Each override checks the error flag
 * and an exact payload length, then decodes fields with BitConverter. Valid replies are copied
 * into the cached _value, _output, _configuration or _calibration fields, which the read-only
 * properties expose, and the matching event is raised if it has subscribers. Calibrate,
 * GetTemperature, SetRange and SetPeriod build payloads whose replies come back through
 * ProcessExplicitBSResponse.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using GrayIris.Utilities;

namespace PrivoVan
{
    [ComVisible(false)]
    public class VALBEZA_H10Board : VALBEZABoard
    {
        /// <summary>
        /// ADC_COUNT and ANIN_COUNT set how many values each payload carries and so fix the exact
        /// lengths the parsers accept. RANGE_COUNT is the second dimension of the calibration
        /// tables.
        /// </summary>
        public const int     ADC_COUNT = 2;

        public const int     ANIN_COUNT = 2;

        public const int     ANOUT_COUNT = 2;

        public const int     RANGE_COUNT = 2;

        private DeviceStatusInDelegate m_DeviceStatusInEvent;

        private DeviceIOInDelegate m_DeviceIOInEvent;

        private GetValueDelegate m_DeviceValueInEvent;

        private GetConfigurationDelegate m_DeviceConfigurationInEvent;

        private GetCalibrationDelegate m_DeviceCalibrationInEvent;

        private GetOutputDelegate m_DeviceOutputInEvent;

        private CommandReceived m_SetRangeInEvent;

        private CommandReceived m_SetPeriodInEvent;

        private CommandReceived m_CalibrateInEvent;

        private DataIn m_GetTemperatureInEvent;

        private DeviceCalibration _calibration;

        private DeviceConfiguration _configuration;

        private DeviceOutput _output;

        private DeviceValue _value;

        [StructLayout(LayoutKind.Sequential)]public struct DeviceDataOut
        {
            #region "Constants"
            /// <summary>
            /// Expected IO payload length: 12 header bytes, 4 trigger-count bytes, 1 status byte, 1
            /// overrange byte and ANIN_COUNT (2) floats of 4 bytes each, so 12+4+1+1+8 = 26.
            /// </summary>
            public static int     size = 26;
            #endregion

            #region "Structure"

            public MessageHeader header;

            public uint triggerCount;

            public DeviceDigital digital;

            public byte overrange;

            /// <summary>
            /// Holds ANIN_COUNT readings, and is null unless the header showed a500Time as
            /// available.
            /// </summary>
            public float[] data;
            #endregion
        };

        [StructLayout(LayoutKind.Sequential)]public struct DeviceCalibration
        {
            /// <summary>
            /// Indexed [input, range]; the wire layout stores it input-major, so the order is
            /// [0,0], [0,1], [1,0], [1,1].
            /// </summary>
            public float[,] gainInput; //[ANIN_COUNT][RANGE_COUNT]

            public float[,] zeroInput; //[ADC_COUNT][RANGE_COUNT]
        };

        [StructLayout(LayoutKind.Sequential)]public struct DeviceConfiguration
        {
            /// <summary>
            /// One range byte per ADC, in ADC order, as received in a 2-byte configuration payload.
            /// </summary>
            public byte[] range; //[ADC_COUNT];
        };

        [StructLayout(LayoutKind.Sequential)]public struct DeviceDigital
        {
            /// <summary>
            /// measuring, triggering and fastmode come from bits 0, 1 and 7 of the single status
            /// byte in the IO payload.
            /// </summary>
            public bool measuring;

            public bool triggering;

            public bool fastmode;
        };

        [ComVisible(false)]public delegate void DeviceIOInDelegate(DeviceDataOut io);

        [StructLayout(LayoutKind.Sequential)]public struct DeviceJumper
        {
            #region "Structure"

            /// <summary>
            /// Filled from byte 0 of the board value payload.
            /// </summary>
            public byte unused;
            #endregion
        };

        [StructLayout(LayoutKind.Sequential)]public struct DeviceOutput
        {
            /// <summary>
            /// GetTime multiplies this by a trigger count; it stays 0 until the first valid output
            /// reply arrives.
            /// </summary>
            public float period;

            public uint triggerPoints;
        };

        #region "Device Delegates"
        [ComVisible(false)]public delegate void DeviceStatusInDelegate(uint triggerCount, DeviceDigital digital);

        [StructLayout(LayoutKind.Sequential)]public struct DeviceValue
        {
            public DeviceJumper jumper;

            public float[] inputRange; //[ANIN_COUNT]
        };

        [ComVisible(false)]public delegate void GetCalibrationDelegate(DeviceCalibration calibration);

        [ComVisible(false)]public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);

        [ComVisible(false)]public delegate void GetOutputDelegate(DeviceOutput output);

        [ComVisible(false)]public delegate void GetValueDelegate(DeviceValue value);
        #endregion

        #region "Board-specific messages"
        public enum StandardBSMessageCodes : int
        {
            Calibrate = 1,

            ConfigurePeriod,

            ConfigureRange,

            FetchTemperature,
        }
        #endregion

        /// <summary>
        /// Each event uses explicit accessors that add and remove handlers under a lock on this
        /// instance. The Process methods invoke the backing field directly after a null check.
        /// </summary>
        public event DeviceStatusInDelegate DeviceStatusIn
        {
            add
            {
                lock (this) {
                    m_DeviceStatusInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_DeviceStatusInEvent -= value;
                }
            }
        }

        public event DeviceIOInDelegate DeviceIOIn
        {
            add
            {
                lock (this) {
                    m_DeviceIOInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_DeviceIOInEvent -= value;
                }
            }
        }

        public event GetValueDelegate DeviceValueIn
        {
            add
            {
                lock (this) {
                    m_DeviceValueInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_DeviceValueInEvent -= value;
                }
            }
        }

        public event GetConfigurationDelegate DeviceConfigurationIn
        {
            add
            {
                lock (this) {
                    m_DeviceConfigurationInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_DeviceConfigurationInEvent -= value;
                }
            }
        }

        public event GetCalibrationDelegate DeviceCalibrationIn
        {
            add
            {
                lock (this) {
                    m_DeviceCalibrationInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_DeviceCalibrationInEvent -= value;
                }
            }
        }

        public event GetOutputDelegate DeviceOutputIn
        {
            add
            {
                lock (this) {
                    m_DeviceOutputInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_DeviceOutputInEvent -= value;
                }
            }
        }

        public event CommandReceived SetRangeIn
        {
            add
            {
                lock (this) {
                    m_SetRangeInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_SetRangeInEvent -= value;
                }
            }
        }

        public event CommandReceived SetPeriodIn
        {
            add
            {
                lock (this) {
                    m_SetPeriodInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_SetPeriodInEvent -= value;
                }
            }
        }

        public event CommandReceived CalibrateIn
        {
            add
            {
                lock (this) {
                    m_CalibrateInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_CalibrateInEvent -= value;
                }
            }
        }

        public event DataIn GetTemperatureIn
        {
            add
            {
                lock (this) {
                    m_GetTemperatureInEvent += value;
                }
            }
            remove
            {
                lock (this ) {
                    m_GetTemperatureInEvent -= value;
                }
            }
        }

        /// <summary>
        /// The diagnostic UI is only created when VALBEZABoard.DiagnosticMode is set, so UI stays unset
        /// otherwise.
        /// </summary>
        public VALBEZA_H10Board() : base(0)
        {
			// The device type is set before any diagnostic UI is created, so the UI sees the H10
			// type.
			DeviceType = PSIDeviceTypes.DEVICE_TYPE_H10;
			
            if (VALBEZABoard.DiagnosticMode)
            {
                UI = new VALBEZABoardUI(this);
            }
        }

        /// <summary>
        /// Scales a trigger count by the last received period. For example, a period of 0.5 and a
        /// triggerCount of 10 give 5.0. The result is 0 before ProcessBoardOutput has stored a
        /// period.
        /// </summary>
        public float GetTime(uint triggerCount)
        {
            return (float)(_output.period * (float)triggerCount);
        }

        #region "Override for message handling"
        /// <summary>
        /// Decodes one IO reply. Messages with an error or a length other than DeviceDataOut.size
        /// are dropped without raising any event.
        /// </summary>
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            if (!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)
            {
                DeviceDataOut data=new DeviceDataOut();
                data.header = GetMessageHeader(IOmessage.Data);
                // Bytes 0–11 are the header already read by GetMessageHeader. The trigger count
                // starts right after it.
                int index = 12;
                data.triggerCount = BitConverter.ToUInt32(IOmessage.Data, index);
                index += 4;
                // For example, a status byte of 0x81 gives measuring = true, triggering = false
                // and fastmode = true.
                data.digital.measuring = (IOmessage.Data[index] & 1) == 1;
                data.digital.triggering = (IOmessage.Data[index] & 2) == 2;
                data.digital.fastmode = ((IOmessage.Data[index] & 0x80) == 0x80);
                index++;

                // The status event fires for every valid IO reply, including replies that carry no
                // readings.
                if (m_DeviceStatusInEvent != null)
                {
                    m_DeviceStatusInEvent(data.triggerCount, data.digital);
                }
                
                // Readings are decoded, and DeviceIOIn raised, only when the header reports
                // a500Time as available. Otherwise overrange and data keep their defaults.
                if (data.header.a500Time != DATA_NOT_AVAILABLE)
                {
                    // Byte 17 is the overrange byte. The two floats then follow at offsets 18 and
                    // 22.
                    data.overrange = IOmessage.Data[index++];
                    data.data = new float[ANIN_COUNT];

                    for (int adc = 0; adc < ANIN_COUNT; adc++)
                    {
                        data.data[adc] = BitConverter.ToSingle(IOmessage.Data, index);
                        index += 4;
                    }

                    if (m_DeviceIOInEvent != null)
                    {
                        m_DeviceIOInEvent(data);
                    }
                }
            }
        }
        /// <summary>
        /// Routes a reply to one of the commands by its code. A code not listed here raises
        /// nothing.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            switch ((StandardBSMessageCodes) BSmessage.Command)
            {
                case StandardBSMessageCodes.ConfigureRange:
                    // The range, period and calibrate events fire even when the reply has an
                    // error, so handlers must check the ErrorCode they are passed.
                    if (m_SetRangeInEvent != null)
                    {
                        m_SetRangeInEvent((ErrorCodes)BSmessage.ErrorCode);
                    }

                    break;
                case StandardBSMessageCodes.ConfigurePeriod:
                    if (m_SetPeriodInEvent != null)
                    {
                        m_SetPeriodInEvent((ErrorCodes)BSmessage.ErrorCode);
                    }

                    break;
                case StandardBSMessageCodes.FetchTemperature:
                    // Temperature is reported only for an error-free reply whose payload is
                    // exactly one 4-byte float at offset 0.
                    if ((!(BSmessage.Error)) && m_GetTemperatureInEvent != null && BSmessage.Data != null && BSmessage.Data.Length == 4)
                    {
                        m_GetTemperatureInEvent((ErrorCodes)BSmessage.ErrorCode, BitConverter.ToSingle(BSmessage.Data, 0));
                    }

                    break;
                case StandardBSMessageCodes.Calibrate:
                    if (m_CalibrateInEvent != null)
                    {
                        m_CalibrateInEvent((ErrorCodes)BSmessage.ErrorCode);
                    }

                    break;
            }
        }

        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            // A valid payload is 1 jumper byte plus ANIN_COUNT floats, which is 1 + 2·4 = 9 bytes.
            // Any other length is ignored.
            if (!(value.Error) && (value.Data.Length == 1 + ANIN_COUNT * 4))
            {
                int index = 0;
                _value.jumper.unused = value.Data[index++];

                // A fresh array is built for each reply, so a DeviceValue copy handed to earlier
                // handlers keeps its own readings.
                _value.inputRange = new float[ANIN_COUNT];
                for (int range = 0; range < ANIN_COUNT; range++)
                {
                    _value.inputRange[range] = BitConverter.ToSingle(value.Data, index);
                    index += 4;
                }

                if (m_DeviceValueInEvent != null)
                {
                    // Handlers receive a copy of the struct, but its inputRange array is the same
                    // instance as the one stored in _value.
                    m_DeviceValueInEvent(_value);
                }
            }
        }

        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            // The 8-byte payload holds a float period at offset 0 and a uint triggerPoints at
            // offset 4.
            if (!(output.Error) && output.Data.Length == 8)
            {
                int index = 0;

                // Overwrites the cached period that GetTime uses. After this, time is computed
                // from the new value.
                this._output.period = BitConverter.ToSingle(output.Data, index);
                index += 4;
                this._output.triggerPoints = BitConverter.ToUInt32(output.Data, index);
                index += 4;

                if (m_DeviceOutputInEvent != null)
                {
                    m_DeviceOutputInEvent(this._output);
                }
            }
        }
        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            // The length literal 2 equals ADC_COUNT, one range byte per ADC. The two must change
            // together.
            if (!(configuration.Error) && (configuration.Data.Length == 2))
            {
                int index = 0;
                _configuration.range = new byte[ADC_COUNT];
                for (int adc = 0; adc < ADC_COUNT; adc++)
                {
                    _configuration.range[adc] = configuration.Data[index++];
                }

                if (m_DeviceConfigurationInEvent != null)
                {
                    m_DeviceConfigurationInEvent(_configuration);
                }
            }
        }

        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            // 32 bytes = (ANIN_COUNT·RANGE_COUNT gains + ADC_COUNT·RANGE_COUNT zeros) · 4 bytes =
            // (4 + 4) · 4.
            if (!(calibration.Error) && calibration.Data.Length == 32)
            {
                int index = 0;
                _calibration.gainInput = new float[ANIN_COUNT, RANGE_COUNT];
                for (int input = 0; input < ANIN_COUNT; input++)
                {
                    for (int range = 0; range < RANGE_COUNT; range++)
                    {
                        _calibration.gainInput[input, range] = BitConverter.ToSingle(calibration.Data, index);
                        index += 4;
                    }
                }

                // Zero offsets follow all the gains, starting at byte 16, in the same input-major
                // order.
                _calibration.zeroInput = new float[ADC_COUNT, RANGE_COUNT];
                for (int input = 0; input < ADC_COUNT; input++)
                {
                    for (int range = 0; range < RANGE_COUNT; range++)
                    {
                        _calibration.zeroInput[input, range] = BitConverter.ToSingle(calibration.Data, index);
                        index += 4;
                    }
                }

                if (m_DeviceCalibrationInEvent != null)
                {
                    m_DeviceCalibrationInEvent(_calibration);
                }
            }
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Writes the calibration in the same order that ProcessBoardCalibration reads it: gains
        /// input-major, then zeros. A table read back can therefore be sent unchanged. Both arrays
        /// must be non-null and at least [ANIN_COUNT, RANGE_COUNT]/[ADC_COUNT, RANGE_COUNT], or the
        /// indexing throws before anything is sent.
        /// </summary>
        public void Calibrate(DeviceCalibration calibration,bool background, PSIMessagePriority priority)
        {
            byte[] message = new byte[32];

            int index = 0;
            for (int input = 0; input < ANIN_COUNT; input++)
            {
                for (int range = 0; range < RANGE_COUNT; range++)
                {
                    Array.Copy(BitConverter.GetBytes(calibration.gainInput[input, range]), 0, message, index, 4);
                    index += 4;
                }
            }

            for (int input = 0; input < ADC_COUNT; input++)
            {
                for (int range = 0; range < RANGE_COUNT; range++)
                {
                    Array.Copy(BitConverter.GetBytes(calibration.zeroInput[input, range]), 0, message, index, 4);
                    index += 4;
                }
            }

            // The command name string is passed with the message alongside the numeric code. The
            // reply is reported through CalibrateIn.
            VALBEZALoopOutMessage outMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (byte)StandardBSMessageCodes.Calibrate, message,StandardBSMessageCodes.Calibrate.ToString());
            // The background flag must be set before ExplicitBSMessageOut hands the message on.
            outMessage.BackgroundMessage = background;
            ExplicitBSMessageOut(outMessage);
        }

        public void GetTemperature(bool background, PSIMessagePriority priority)
        {
            // Sends a zero-filled payload of ANIN_COUNT bytes. The reading comes back through
            // GetTemperatureIn only if the reply is error-free and 4 bytes long.
            VALBEZALoopOutMessage outMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (byte)StandardBSMessageCodes.FetchTemperature, new byte[ANIN_COUNT], StandardBSMessageCodes.FetchTemperature.ToString());
            outMessage.BackgroundMessage = background;
            ExplicitBSMessageOut(outMessage);
        }

        public void SetRange(byte channel, byte range,bool background, PSIMessagePriority priority)
        {
            // Sends a 2-byte payload of channel then range, with no bounds check here. The outcome
            // arrives through SetRangeIn.
            VALBEZALoopOutMessage outMessage = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (byte)StandardBSMessageCodes.ConfigureRange, new byte[]{channel,range }, StandardBSMessageCodes.ConfigureRange.ToString());
            outMessage.BackgroundMessage = background;
            ExplicitBSMessageOut(outMessage);
        }

        /// <summary>
        /// The period goes out as the 4 bytes of BitConverter.GetBytes. Unlike the other commands,
        /// it is sent through SendExplicitMessageBS. The local _output is not changed, so GetTime
        /// keeps the old period until a new output reply is processed.
        /// </summary>
        public void SetPeriod(float period, bool background, PSIMessagePriority priority)
        {
            byte[] message = new byte[4];
            BitConverter.GetBytes(period).CopyTo(message, 0);
            SendExplicitMessageBS((byte)StandardBSMessageCodes.ConfigurePeriod, message,background, StandardBSMessageCodes.ConfigurePeriod.ToString(), priority);
        }
        #endregion

        #region "Override for special timeout conditions"

        /// <summary>
        /// Board-specific timeouts, echo and checksum errors, and successes trigger no extra
        /// handling in this class.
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

        #region "Billet functions"
        public override void LoadXML(XmlNode loopNode)
        {
        }
        /// <summary>
        /// Builds a &lt;board&gt; element with type H10, the name and the address. The name goes
        /// through SecurityElement.Escape so characters such as &amp; and &lt; keep the XML
        /// well-formed.
        /// </summary>
        public override string SaveXML()
        {
            string XmlString = "\t<board>\n";
            XmlString += "\t<type>H10</type>\n";
            XmlString += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            XmlString += "\t<address>" + Address.ToString() + "</address>\n";
            XmlString += "\t</board>\n";
            return XmlString;
        }
        public override bool setValue(int wire, DataType data)
        {
            return (true);
        }
        #endregion

        #region "Data storage"
        /// <summary>
        /// These properties return copies of the cached structs, but the arrays inside still refer
        /// to the stored arrays. Browsable(false) keeps them out of property-grid displays.
        /// </summary>
        [Browsable(false)]
        public DeviceCalibration calibration
        {
            get { return _calibration; }
        }

        [Browsable(false)]
        public DeviceConfiguration configuration
        {
            get
            {
                return _configuration;
            }
        }

        [Browsable(false)]
        public DeviceOutput output
        {
            get
            {
                return _output;
            }
        }

        [Browsable(false)]
        public DeviceValue value
        {
            get
            { return _value; }
        }
        #endregion
    }
}
