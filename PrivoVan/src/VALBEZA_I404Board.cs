/*
 * Drives a four-channel current-readback board through the loop message layer inherited from
 * VALBEZABoard. The public Set, Get, Calibrate, Save and Recall methods pack small payloads in
 * host byte order and pass them to SendExplicitMessageBS with an instruction byte. The overridden
 * Process methods decode the replies into the cached _output, _value, _calibration and
 * _configuration structs. Each decoder needs a clear error flag and an exact payload length (42,
 * 44, 8, 97 or 2 bytes); any other reply is dropped without touching the cache or raising an
 * event. Command acknowledgements go to one CommandReceived event per command code. GetTime gives
 * 0 until a board-output reply has filled the reset, settle and setup times.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    public class VALBEZA_I404Board: VALBEZABoard
    {
        /// <summary>
        /// These counts size every decoded array and fix the expected payload lengths checked below
        /// (42, 44, 8 and 97 bytes), so changing one means changing those literals too.
        /// </summary>
        public const int CAPACITOR_COUNT = 2;
        public const int CHANNEL_COUNT = 4;
        public const int POSITION_COUNT = 2;

        /// <summary>
        /// Instruction bytes sent as the command of outgoing messages. Each one has the same number
        /// as the matching StandardBSMessageCodes member, so a reply's Command casts back to the
        /// right enum case.
        /// </summary>
        private const byte INSTCALIBRATIONCHARGEGAIN=1;
        private const byte INSTCALIBRATIONCHARGESOURCE=2;
        private const byte INSTCALIBRATIONRECALL=3;
        private const byte INSTCALIBRATIONSAVE=4;
        private const byte INSTCONFIGUREAVERAGE = 5;
        private const byte INSTCONFIGURECAPACITOR = 6;
        private const byte INSTCONFIGUREGATEEXTERNALPOLARITY = 7;
        private const byte INSTCONFIGUREGATEINTERNALPERIOD=8;
        private const byte INSTCONFIGUREGATEINTERNALRANGE=9;
        private const byte INSTCONFIGUREGATEINTERNALRESET=10;
        private const byte INSTCONFIGUREMONITOR = 13;
        private const byte INSTFETCHEXTERNAL = 15;
        private const byte INSTCONFIGUREPOSITION = 17;        
        
        /// <summary>
        /// Numbering starts at 1, so the four sources are 1 to 4 and 0 matches none of them.
        /// </summary>
        public enum TriggerSources:int
        {
            TRIGGERSOURCEINTERNAL=1,
            TRIGGERSOURCEGATED,
            TRIGGERSOURCETRIGGERED,
            TRIGGERSOURCEMESSAGE
        };

        /// <summary>
        /// Numbered 1 to 17 in declaration order. ProcessExplicitBSResponse casts incoming command
        /// bytes to this enum, and SetBias sends a member's numeric value as the instruction byte.
        /// </summary>
        public enum StandardBSMessageCodes: int
        {
            CALIBRATIONCHARGEGAIN = 1,
            CALIBRATIONCHARGESOURCE,
            CALIBRATIONRCL,
            CALIBRATIONSAVE,
            CONFIGUREAVERAGING,
            CONFIGURECAPACITOR,
            CONFIGUREGATEEXTERNALPOLARITY,
            CONFIGUREGATEINTERNALPERIOD,
            CONFIGUREGATEINTERNALRANGE,
            CONFIGUREGATEINTERNALRESET,
            CONFIGUREHIVOLTAGEEXTERNALMAXVALUE,
            CONFIGUREHIVOLTAGEEXTERNALVOLTS,
            CONFIGUREMONITOR,
            FETCHCHARGE,
            FETCHEXTERNAL,
            FETCHDIGITAL,
            CONFIGUREPOSITION
        };

        /// <summary>
        /// Filled from the low six bits of the 16-bit jumper word in ProcessBoardValue; sw1 and
        /// reserved are never assigned there.
        /// </summary>
        public struct DeviceJumper
        {
            public byte hvExternal;
            public bool hvExternalNeg;
            public bool capacitorSmall;
            public bool capacitorLarge;
            public bool sw1;
            public bool reserved;
        }

        /// <summary>
        /// Decoded from the 8-byte board-value reply: a 2-byte jumper word, two 16-bit capacitor
        /// values and a signed 16-bit external HV limit.
        /// </summary>
        public struct DeviceValue
        {
            public DeviceJumper jumper;
            public ushort[] capacitor;
            public Int16 maxExternalHV;
        }

        /// <summary>
        /// In-memory form of a 42-byte IO message: a 12-byte header, a 4-byte trigger count, one
        /// status byte, one overrange byte, four channel floats (16 bytes) and two position floats
        /// (8 bytes).
        /// </summary>
        public struct DeviceDataOut
        {
            public VALBEZABoard.MessageHeader header;
            /// <summary>
            /// Compared against the raw message length in ProcessIOResponse; the value is the byte
            /// total listed for this struct.
            /// </summary>
            public static int size = 42;

            public UInt32 triggerCount;
            public DeviceDigital digital;
            public UInt32 overrangeMask;
            /// <summary>
            /// Null when this struct is passed to DeviceStatusIn: these arrays are only allocated
            /// once a new trigger count is seen.
            /// </summary>
            public bool[] overranges;
            public float[] data;
            public float[] position;
        };

        /// <summary>
        /// Each flag is one bit of the status byte at offset 16 of an IO message, from bit 0
        /// (measuring) up to bit 4 (gate); reserved is not decoded.
        /// </summary>
        public struct DeviceDigital
        {
            public bool measuring;
            public bool triggering;
            public bool calibrated;
            public bool hvEnable;
            public bool gate;
            public bool reserved;
        }

        /// <summary>
        /// All two-dimensional arrays are indexed [capacitor, channel] and are read capacitor-major
        /// from the 97-byte calibration reply.
        /// </summary>
        public struct DeviceCalibration
        {
            public bool[] valid;
            public float[,] gain;
            public int[,] offset;
            public float[,] analogGain;
            public int[,] analogOffset;
        };

        public struct DeviceConfiguration
        {
            public Int16 externalBiasMax;
        }

        /// <summary>
        /// Mirrors the 44-byte board-output reply field for field, in wire order. The three UInt16
        /// arrays hold one entry per capacitor and are indexed by the capacitor byte.
        /// </summary>
        public struct DeviceOutput
        {
            public byte capacitor;
            public byte calibrationSource;
            public float period;
            public float range;
            public float triggerDelay;
            public UInt32 triggerPoints;
            public bool triggerPolarity;
            public byte triggerSource;
            public Int16 externalBias;
            public UInt16[] resetTime;
            public UInt16[] resetTimeActual;
            public UInt16[] settleTime;
            public UInt16 setupTime;
            public byte[] sw1Time;
            public byte averaging;
            public byte resolution;
            public byte monitor;
            public UInt16 positionMinimum;
            public byte positionPolarity;
        };

        [ComVisibleAttribute(false)]
        public delegate void DeviceStatusInDelegate(UInt32 triggerCount, DeviceDigital digital);
        /// <summary>
        /// Raised for every error-free IO message of the right length, even when the trigger count
        /// has not changed.
        /// </summary>
        public event DeviceStatusInDelegate DeviceStatusIn = null;

        [ComVisibleAttribute(false)]
        public delegate void DeviceIOInDelegate(DeviceDataOut io);
        /// <summary>
        /// Raised only when an IO message carries a trigger count different from the last one
        /// forwarded and its header time is available.
        /// </summary>
        public event DeviceIOInDelegate DeviceIOIn = null;

        [ComVisibleAttribute(false)]
        public delegate void SingleIOInDelegate(DeviceDataOut data);
        public event SingleIOInDelegate SingleIOIn = null;

        [ComVisibleAttribute(false)]
        public delegate void DataStreamDelegate(DataStreamPacket[] packets, bool done);
        public event DataStreamDelegate DataStreamIn = null;

        [ComVisibleAttribute(false)]
        public delegate void GetValueDelegate(DeviceValue value);
        public event GetValueDelegate DeviceValueIn = null;

        [ComVisibleAttribute(false)]
        public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
        public event GetConfigurationDelegate DeviceConfigurationIn = null;

        [ComVisibleAttribute(false)]
        public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
        public event GetCalibrationDelegate DeviceCalibrationIn = null;

        [ComVisibleAttribute(false)]
        public delegate void GetOutputDelegate(DeviceOutput output);
        /// <summary>
        /// Receives a copy of _output after each valid 44-byte board-output reply.
        /// </summary>
        public event GetOutputDelegate DeviceOutputIn = null;
        
        /// <summary>
        /// Raised with the error code and the first four reply bytes read as a float when a
        /// FETCHEXTERNAL reply arrives.
        /// </summary>
        public event DataIn GetExternalBiasIn = null;
        /// <summary>
        /// Each CommandReceived event below receives only the reply's error code, dispatched by
        /// command number in ProcessExplicitBSResponse.
        /// </summary>
        public event CommandReceived SaveCalibrationIn = null;
        public event CommandReceived CalibrateIn = null;
        public event CommandReceived SetExternalBiasMaxIn = null;
        public event CommandReceived SetExternalBiasIn = null;        
        public event CommandReceived SetDeviceModeIn = null;
        public event CommandReceived SetCalibrationCurrentIn = null;
        public event CommandReceived CalibrationRclIn = null;
        public event CommandReceived SetCapacitorIn = null;
        public event CommandReceived SetPeriodIn = null;
        public event CommandReceived SetRangeIn = null;
        public event CommandReceived ExternalCalibrateIn = null;

        private Thread CalibrationManagerThread;
        private DataStream _ds;
        private DeviceCalibration _calibration;
        private DeviceConfiguration _configuration;
        private DeviceOutput _output;
        private DeviceValue _value;
        private bool _Calibrated = false;
        private object TempIn = null;

        /// <summary>
        /// The UI object is only created in diagnostic mode. ProcessIOResponse casts UI to
        /// VALBEZA_I404BoardUI under the same condition.
        /// </summary>
        public VALBEZA_I404Board() : base(9)
        {
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_I404;

            if (DiagnosticMode)
            {
                UI = new VALBEZA_I404BoardUI(this);
            }
        }

        /// <summary>
        /// Returns a copy of the cached struct, but its arrays are the same instances the decoder
        /// allocated. A later reply allocates fresh arrays rather than overwriting the earlier ones
        /// in place.
        /// </summary>
        [BrowsableAttribute(false)]
        public DeviceCalibration calibration
        {
            get { return _calibration; }
        }
        [BrowsableAttribute(false)]
        public DeviceConfiguration configuration
        {
            get { return _configuration; }
        }
        [BrowsableAttribute(false)]
        public DeviceOutput output
        {
            get { return _output; }
        }
        [BrowsableAttribute(false)]
        public DeviceValue value
        {
            get { return _value; }
        }
        [BrowsableAttribute(false)]
        public DataStream ds
        {
            get { return _ds; }
        }
        /// <summary>
        /// Updated from bit 2 of the status byte of each valid IO message.
        /// </summary>
        [BrowsableAttribute(false)]
        public bool Calibrated
        {
            get { return _Calibrated; }
        }
        /// <summary>
        /// Channel1 to Channel4 map to wires 0 to 3 in the order the four channel floats appear in
        /// an IO message.
        /// </summary>
        [CategoryAttribute("Current Readback Channels")]
        public ReadbackChannel Channel1
        {
            get { return (ReadbackChannel)wires[0]; }
            set { wires[0] = value; }
        }
        [CategoryAttribute("Current Readback Channels")]
        public ReadbackChannel Channel2
        {
            get { return (ReadbackChannel)wires[1]; }
            set { wires[1] = value; }
        }
        [CategoryAttribute("Current Readback Channels")]
        public ReadbackChannel Channel3
        {
            get { return (ReadbackChannel)wires[2]; }
            set { wires[2] = value; }
        }
        [CategoryAttribute("Current Readback Channels")]
        public ReadbackChannel Channel4
        {
            get { return (ReadbackChannel)wires[3]; }
            set { wires[3] = value; }
        }
        [CategoryAttribute("Current Readback Channels")]
        public ReadbackChannel IntegrationTime
        {
            get { return (ReadbackChannel)wires[4]; }
            set { wires[4] = value; }
        }
        [CategoryAttribute("Command Channels")]
        public CommandChannel Range
        {
            get { return (CommandChannel)wires[5]; }
            set { wires[5] = value; }
        }
        [CategoryAttribute("Command Channels")]
        public CommandChannel GateTime
        {
            get { return (CommandChannel)wires[6]; }
            set { wires[6] = value; }
        }
        /// <summary>
        /// Uses wire slot 8; slot 7 has no property here.
        /// </summary>
        [CategoryAttribute("Command Channels")]
        public CommandChannel ExternalBias
        {
            get { return (CommandChannel)wires[8]; }
            set { wires[8] = value; }
        }
        /// <summary>
        /// returns the time in seconds that the pulse should have occured at
        /// </summary>
        /// <param name="triggerCount">trigger: 1, 2, 3 ... </param>
        /// <param name="time">not used</param>
        /// <returns>Time in seconds</returns>
        public float GetTime(UInt32 triggerCount, float time)
        {
            // Stays 0 when no board-output reply has been decoded yet, because the per-capacitor
            // arrays are still null.
            float result = 0;
            if (output.resetTime != null && output.settleTime != null)
            {
                // The stored times are scaled by 1e-6, so whole microseconds become seconds. The
                // capacitor byte from the same reply selects which of the two entries applies.
                float resetTime = output.resetTimeActual[output.capacitor] * 0.000001f;
                float settleTime = output.settleTime[output.capacitor] * 0.000001f;
                float setup = output.setupTime * 0.000001f;
                // Example: resetTimeActual 100, settleTime 50, setupTime 20 and period 0.01 give,
                // for triggerCount 3, 0.00005 + 0.03 + 2 × 0.00017 = 0.03039 s. With triggerCount
                // 0 the unsigned subtraction wraps, and the int cast yields -1 in an unchecked
                // context, so one reset cycle is subtracted.
                result = settleTime + (float)triggerCount * output.period + (int)(triggerCount - 1) * (resetTime + settleTime + setup);
            }
            return result;
        }
        public DataStream GetDataStream()
        {
            return ds;
        }

        /// <summary>
        /// Holds the last trigger count forwarded to DeviceIOIn. Because it starts at 0, a first
        /// message whose count is 0 is not forwarded.
        /// </summary>
        public UInt32 _triggerCountLast = 0;
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            // Any other length, including a truncated message, is dropped silently before any flag
            // is updated.
            if (!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)
            {
                DeviceDataOut data = new DeviceDataOut();
                data.header = GetMessageHeader(IOmessage.Data);
                // The first 12 bytes are the header read by GetMessageHeader; the trigger count
                // follows at offset 12.
                int index = 12;
                data.triggerCount = BitConverter.ToUInt32(IOmessage.Data, index);
                index+=4;
                // Each assignment also updates the board-wide state flags, so Calibrated and the
                // inherited measuring and triggering state follow every message, new trigger or
                // not.
                data.digital.measuring = _Measuring = ((IOmessage.Data[index] & 0x01) == 0x01);
                data.digital.triggering = _Triggering = ((IOmessage.Data[index] & 0x02) == 0x02);
                data.digital.calibrated = _Calibrated = ((IOmessage.Data[index] & 0x04) == 0x04);
                data.digital.hvEnable = ((IOmessage.Data[index] & 0x08) == 0x08);
                data.digital.gate = ((IOmessage.Data[index] & 0x10) == 0x10);
                index++;

                if (DeviceStatusIn!=null)
                    DeviceStatusIn(data.triggerCount, data.digital);

                // Channel data is published once per trigger: a repeated count, or a header time
                // equal to DATA_NOT_AVAILABLE, leaves the remaining 24 bytes unread.
                if (data.header.a500Time != DATA_NOT_AVAILABLE && _triggerCountLast != data.triggerCount)
                {
                    _triggerCountLast = data.triggerCount;
                    data.data = new float[VALBEZA_I404Board.CHANNEL_COUNT];
                    data.position = new float[VALBEZA_I404Board.POSITION_COUNT];
                    data.overranges = new bool[VALBEZA_I404Board.CHANNEL_COUNT];
                    // One byte with one bit per channel. Example: 0x0A sets overranges[1] and
                    // overranges[3].
                    data.overrangeMask = IOmessage.Data[index++];
                    UInt32 mask = 0x01;
                    for (int i = 0; i < VALBEZA_I404Board.CHANNEL_COUNT; i++)
                    {
                        data.overranges[i] = ((data.overrangeMask & mask) == mask);
                        mask *= 2;
                    }
                    // Offsets 18 to 33 hold the four channel floats, and offsets 34 to 41 hold the
                    // two position floats, which end exactly at the 42-byte length checked above.
                    for (int i = 0; i < VALBEZA_I404Board.CHANNEL_COUNT; i++)
                    {
                        data.data[i] = BitConverter.ToSingle(IOmessage.Data, index);
                        index += 4;
                    }
                    for (int i = 0; i < VALBEZA_I404Board.POSITION_COUNT; i++)
                    {
                        data.position[i] = BitConverter.ToSingle(IOmessage.Data, index);
                        index += 4;

                    }
                    // Runs before the DeviceIOIn subscribers receive the same struct.
                    if (DiagnosticMode)
                        ((VALBEZA_I404BoardUI)UI).ChannelReadback(data);

                    if (DeviceIOIn != null)
                        DeviceIOIn(data);
                }
            }
        }

        /// <summary>
        /// Only ten command codes raise an event. Acknowledgements for averaging, gate polarity,
        /// reset time, monitor, position and the other fetch codes are consumed without
        /// notification.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            try
            {
                switch ((StandardBSMessageCodes)BSmessage.Command)
                {
                    case StandardBSMessageCodes.CALIBRATIONRCL:
                        if (CalibrationRclIn != null)
                            CalibrationRclIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CALIBRATIONSAVE:
                        if (SaveCalibrationIn != null)
                            SaveCalibrationIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    // The reply value is read from the first four data bytes as a float, even
                    // though the 16-bit Int16 type is used when a bias is set.
                    case StandardBSMessageCodes.FETCHEXTERNAL:
                        if (GetExternalBiasIn != null)
                            GetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode, BitConverter.ToSingle(BSmessage.Data, 0));
                        break;
                    case StandardBSMessageCodes.CALIBRATIONCHARGEGAIN:
                        if (CalibrateIn != null)
                            CalibrateIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE:
                        if (SetExternalBiasMaxIn != null)
                            SetExternalBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS:
                        if (SetExternalBiasIn != null)
                            SetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CALIBRATIONCHARGESOURCE:
                        if (SetCalibrationCurrentIn != null)
                            SetCalibrationCurrentIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGURECAPACITOR:
                        if (SetCapacitorIn != null)
                            SetCapacitorIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD:
                        if (SetPeriodIn != null)
                            SetPeriodIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE:
                        if (SetRangeIn != null)
                            SetRangeIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                }
            }
            catch(Exception)
            {

            }
        }

        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            // The 44 bytes are consumed exactly: 2 single bytes, 4 four-byte values, 2 single
            // bytes, a 2-byte bias, 12 bytes of per-capacitor times, a 2-byte setup time, 5 single
            // bytes, a 2-byte position minimum and a final polarity byte.
            if (!output.Error && output.Data.Length == 44)
            {
                int index = 0;
                _output.capacitor = output.Data[index++];
                _output.calibrationSource = output.Data[index++];
                _output.period = BitConverter.ToSingle(output.Data, index);
                index += 4;
                _output.range = BitConverter.ToSingle(output.Data, index);
                index += 4;
                _output.triggerDelay = BitConverter.ToSingle(output.Data, index);
                index += 4;
                _output.triggerPoints = BitConverter.ToUInt32(output.Data, index);
                index += 4;
                // The stored flag is the inverse of the wire byte: a zero byte gives true and any
                // nonzero byte gives false.
                _output.triggerPolarity = !BitConverter.ToBoolean(output.Data, index++);
                _output.triggerSource = output.Data[index++];
                _output.externalBias = BitConverter.ToInt16(output.Data, index);
                index += 2;
                // New arrays are allocated on every reply, so a struct copy taken earlier keeps
                // the old values.
                _output.resetTime = new UInt16[VALBEZA_I404Board.CAPACITOR_COUNT];
                _output.resetTimeActual = new UInt16[VALBEZA_I404Board.CAPACITOR_COUNT];
                for (int i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    _output.resetTime[i] = BitConverter.ToUInt16(output.Data, index);
                    index += 2;
                }
                // On the wire, both reset-time entries come first, then both actual reset times;
                // GetTime uses only the actual ones.
                for (int i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    _output.resetTimeActual[i] = BitConverter.ToUInt16(output.Data, index);
                    index += 2;
                }
                _output.settleTime = new UInt16[VALBEZA_I404Board.CAPACITOR_COUNT];
                for (int i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    _output.settleTime[i] = BitConverter.ToUInt16(output.Data, index);
                    index += 2;
                }
                _output.setupTime = BitConverter.ToUInt16(output.Data, index);
                index += 2;
                _output.sw1Time = new byte[2];
                _output.sw1Time[0] = output.Data[index++];
                _output.sw1Time[1] = output.Data[index++];
                _output.averaging = output.Data[index++];
                _output.resolution = output.Data[index++];
                _output.monitor = output.Data[index++];
                _output.positionMinimum = BitConverter.ToUInt16(output.Data, index);
                index += 2;
                _output.positionPolarity = output.Data[index++];
                if (DeviceOutputIn != null)
                    DeviceOutputIn(_output);
            }
        }

        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            // The 8 bytes are a 16-bit jumper word at offset 0, capacitor values at offsets 2 and
            // 4, and the signed maximum external HV at offset 6.
            if (!value.Error && value.Data.Length == 8)
            {
                int index = 0;
                UInt16 jumper = BitConverter.ToUInt16(value.Data, index);
                index += 2;
                // Example: a jumper word of 0x002B gives hvExternal 3 (low three bits),
                // hvExternalNeg true (bit 3), capacitorSmall false (bit 4) and capacitorLarge true
                // (bit 5).
                _value.jumper.hvExternal = (byte)(jumper & 0x07);
                _value.jumper.hvExternalNeg = System.Convert.ToBoolean(jumper & 0x08);
                _value.jumper.capacitorSmall = System.Convert.ToBoolean(jumper & 0x10);
                _value.jumper.capacitorLarge = System.Convert.ToBoolean(jumper & 0x20);
                _value.capacitor = new UInt16[VALBEZA_I404Board.CAPACITOR_COUNT];
                for (int i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    _value.capacitor[i] = BitConverter.ToUInt16(value.Data, index);
                    index += 2;
                }
                _value.maxExternalHV = BitConverter.ToInt16(value.Data, index);
                index += 2;
                if (DeviceValueIn != null)
                    DeviceValueIn(this.value);
            }
        }

        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            // Layout of the 97 bytes: 1 mask byte, then gain (32 bytes), offset (16 bytes),
            // analogGain (32 bytes) and analogOffset (16 bytes), each looping over capacitor first
            // and then channel.
            if (!calibration.Error && calibration.Data.Length == 97)
            {
                int index = 0;
                _calibration.valid = new bool[VALBEZA_I404Board.CHANNEL_COUNT];
                _calibration.gain = new float[VALBEZA_I404Board.CAPACITOR_COUNT, VALBEZA_I404Board.CHANNEL_COUNT];
                _calibration.offset = new int[VALBEZA_I404Board.CAPACITOR_COUNT, VALBEZA_I404Board.CHANNEL_COUNT];
                _calibration.analogGain = new float[VALBEZA_I404Board.CAPACITOR_COUNT, VALBEZA_I404Board.CHANNEL_COUNT];
                _calibration.analogOffset = new int[VALBEZA_I404Board.CAPACITOR_COUNT, VALBEZA_I404Board.CHANNEL_COUNT];
                Byte channelMask = calibration.Data[index++];
                int i, j;
                int mask = 0x01;
                // The mask is doubled on each pass to test bits 0 to 3. Example: channelMask 0x05
                // marks channels 0 and 2 as valid.
                for (j = 0; j < VALBEZA_I404Board.CHANNEL_COUNT; j++, mask *= 2)
                {
                    _calibration.valid[j] = ((mask & channelMask) != 0);
                }
                for (i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    for (j = 0; j < VALBEZA_I404Board.CHANNEL_COUNT; j++)
                    {
                        _calibration.gain[i, j] = BitConverter.ToSingle(calibration.Data, index);
                        index += 4;
                    }
                }
                for (i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    for (j = 0; j < VALBEZA_I404Board.CHANNEL_COUNT; j++)
                    {
                        // Offsets are read as signed 16-bit values and widened to int, so the
                        // stored range is -32768 to 32767.
                        _calibration.offset[i, j] = BitConverter.ToInt16(calibration.Data, index);
                        index += 2;
                    }
                }
                for (i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    for (j = 0; j < VALBEZA_I404Board.CHANNEL_COUNT; j++)
                    {
                        _calibration.analogGain[i, j] = BitConverter.ToSingle(calibration.Data, index);
                        index += 4;
                    }
                }
                for (i = 0; i < VALBEZA_I404Board.CAPACITOR_COUNT; i++)
                {
                    for (j = 0; j < VALBEZA_I404Board.CHANNEL_COUNT; j++)
                    {
                        _calibration.analogOffset[i, j] = BitConverter.ToInt16(calibration.Data, index);
                        index += 2;
                    }
                }
                if (DeviceCalibrationIn != null)
                    DeviceCalibrationIn(_calibration);
            }
        }
        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            // A 2-byte signed maximum external bias is the whole payload.
            if (!configuration.Error && configuration.Data.Length == 2)
            {
                int index = 0;
                _configuration.externalBiasMax = BitConverter.ToInt16(configuration.Data, index);
                index += 2;
                if (DeviceConfigurationIn != null)
                    DeviceConfigurationIn(_configuration);
            }
        }

        public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
        {
            Byte polarity = 0x0;
            // A rising edge is encoded as 0 and a falling edge as 1 in the first payload byte; the
            // second byte is zero padding.
            if (!rising)
                polarity = 0x01;
            Byte[] data = new Byte[2] { polarity, 0x0 };
            SendExplicitMessageBS(INSTCONFIGUREGATEEXTERNALPOLARITY, data, background, StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY.ToString(), priority);
        }
        public void SetCapacitor(byte capacitor, bool background, PSIMessagePriority priority)
        {
            // Sends the capacitor index as a single meaningful byte. The board reports the active
            // index in the capacitor field of the board-output reply, which GetTime uses to pick
            // timing entries.
            Byte[] data = new Byte[2] { capacitor, 0x0 };
            SendExplicitMessageBS(INSTCONFIGURECAPACITOR, data, background, StandardBSMessageCodes.CONFIGURECAPACITOR.ToString(), priority);
        }
        public void SetMonitor(byte monitor, bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[2] { monitor, 0x0 };
            SendExplicitMessageBS(INSTCONFIGUREMONITOR, data, background, StandardBSMessageCodes.CONFIGUREMONITOR.ToString(), priority);
        }
        public void SetPosition(UInt16 minimum, byte polarity, bool background, PSIMessagePriority priority)
        {
            // The payload is 3 bytes: the 16-bit minimum in host byte order, then the polarity
            // byte, matching the positionMinimum and positionPolarity fields read back in
            // ProcessBoardOutput.
            Byte[] data = new Byte[3];
            BitConverter.GetBytes(minimum).CopyTo(data, 0);
            data[2] = polarity;
            SendExplicitMessageBS(INSTCONFIGUREPOSITION, data, background, StandardBSMessageCodes.CONFIGUREPOSITION.ToString(), priority);
        }
        public void SetIntegrationPeriod(float integrationTime, bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[4];
            // The float is sent as 4 raw bytes in host byte order; the acknowledgement comes back
            // through SetPeriodIn.
            BitConverter.GetBytes(integrationTime).CopyTo(data, 0);
            SendExplicitMessageBS(INSTCONFIGUREGATEINTERNALPERIOD, data, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD.ToString(), priority);
        }
        public void SetRange(float amps, bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[4];
            BitConverter.GetBytes(amps).CopyTo(data, 0);
            SendExplicitMessageBS(INSTCONFIGUREGATEINTERNALRANGE, data, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE.ToString(), priority);
        }
        /// <summary>
        /// This method and SetCalibrationCurrentChannel share one instruction and differ only in
        /// the first byte (0 or 1 here, a channel number there). Both acknowledgements arrive as
        /// SetCalibrationCurrentIn.
        /// </summary>
        public void SetCalibrationCurrent(bool on, bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[2];
            Byte mode=0;
            if (on)
                mode = 1;
            data[0] = mode;
            SendExplicitMessageBS(INSTCALIBRATIONCHARGESOURCE, data, background, StandardBSMessageCodes.CALIBRATIONCHARGESOURCE.ToString(), priority);
        }
        public void SetCalibrationCurrentChannel(byte channel, bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[2];
            data[0] = channel;
            SendExplicitMessageBS(INSTCALIBRATIONCHARGESOURCE, data, background, StandardBSMessageCodes.CALIBRATIONCHARGESOURCE.ToString(), priority);
        }
        /// <summary>
        /// The payload is 6 bytes in this order: reset time, settle time (each 16-bit in host byte
        /// order), then the front and back sw1 bytes.
        /// </summary>
        public void SetResetTime(UInt16 resetTime, UInt16 settleTime, byte sw1TimeFront, byte sw1TimeBack, bool background, PSIMessagePriority priority)
        {
            Byte[] reset = BitConverter.GetBytes(resetTime);
            Byte[] settle = BitConverter.GetBytes(settleTime);
            Byte[] data = new Byte[reset.Length + settle.Length + 2];
            int index = 0;
            reset.CopyTo(data, index);
            index += 2;
            settle.CopyTo(data, index);
            index += 2;
            data[index++] = sw1TimeFront;
            data[index++] = sw1TimeBack;
            SendExplicitMessageBS(INSTCONFIGUREGATEINTERNALRESET, data, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET.ToString(), priority);
        }
        /// <summary>
        /// The caller's enum member is sent directly as the instruction byte. Only
        /// CONFIGUREHIVOLTAGEEXTERNALMAXVALUE (11) and CONFIGUREHIVOLTAGEEXTERNALVOLTS (12) have
        /// acknowledgement events, SetExternalBiasMaxIn and SetExternalBiasIn.
        /// </summary>
        public void SetBias(StandardBSMessageCodes biasType, Int16 volts, bool background, PSIMessagePriority priority)
        {
            Byte[] data = BitConverter.GetBytes(volts);
            SendExplicitMessageBS((byte)biasType, data, background, biasType.ToString(), priority);
        }
        public void Calibrate(bool runRoutine, bool background, PSIMessagePriority priority) // true = run calibration routine; false = skip routine
        {
            Byte[] data = new Byte[2];
            // The flag is inverted on the wire: runRoutine true sends 0 and false sends 1.
            data[0] = System.Convert.ToByte(!runRoutine);
            SendExplicitMessageBS(INSTCALIBRATIONCHARGEGAIN, data, background, StandardBSMessageCodes.CALIBRATIONCHARGEGAIN.ToString(), priority);
        }
        public void GetExternalBias(bool background, PSIMessagePriority priority)
        {
            // Sends two zero bytes; the result arrives asynchronously through GetExternalBiasIn.
            Byte[] data = new Byte[2];
            SendExplicitMessageBS(INSTFETCHEXTERNAL, data, background, StandardBSMessageCodes.FETCHEXTERNAL.ToString(), priority);
        }
        public void SaveCalibration(bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[2];
            SendExplicitMessageBS(INSTCALIBRATIONSAVE, data, background, StandardBSMessageCodes.CALIBRATIONSAVE.ToString(), priority);
        }
        public void RecallCalibration(bool background, PSIMessagePriority priority)
        {
            Byte[] data = new Byte[2];
            SendExplicitMessageBS(INSTCALIBRATIONRECALL, data, background, StandardBSMessageCodes.CALIBRATIONRCL.ToString(), priority);
        }
        public void SetAveraging(byte averaging, byte resolution, bool background, PSIMessagePriority priority)
        {
            // Both values go out in one 2-byte message; the board echoes them back in the
            // averaging and resolution fields of the board-output reply.
            Byte[] data = new Byte[2];
            data[0] = averaging;
            data[1] = resolution;
            SendExplicitMessageBS(INSTCONFIGUREAVERAGE, data, background, StandardBSMessageCodes.CONFIGUREAVERAGING.ToString(), priority);
        }
        public override void LoadXML(XmlNode loopNode)
        {
        }
        public override string SaveXML()
        {
            string result = "\t<board>\n";
            result += "\t<type>I404</type>\n";
            // The name is XML-escaped so that characters such as < and & keep the fragment well
            // formed. The address is written as its ToString value.
            result += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            result += "\t<address>" + Address.ToString() + "</address>\n";
            result += "\t</board>\n";
            return result;
        }
        protected override void TimeoutErrorBS()
        {
        }
        protected override void EchoErrorBS()
        {
        }
        protected override void  ChecksumErrorBS()
        {
        }
        protected override void MessageSuccessBS()
        {
        }
        public override bool setValue(int wire, DataType data)
        {
            return true;
        }
    }
}
