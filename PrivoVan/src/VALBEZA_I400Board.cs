/*
 * Drives a four-channel current readback board over a message loop. Public Set, Get and Calibrate
 * methods pack small payloads and send them with a command code through SendExplicitMessageBS.
 * Replies return through the overridden Process methods, which decode fixed-length byte layouts
 * into the cached _output, _value, _calibration and _configuration structs and raise matching
 * events. Periodic IO frames become readings that are deduplicated by trigger count, appended to a
 * DataStream and published. The blocking I400 getters depend on the handlers the constructor
 * subscribes: each getter spins on a volatile flag until its reply handler, running on another
 * thread, clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;
using System.Xml;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PrivoVan
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients see only the members of the _VALBEZA_I400Board
    /// interface, and the fixed Guid keeps the class's COM identity the same between builds.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [GuidAttribute("0AE45EB2-1F16-3444-8583-959A4AB1AA95")]
    public class VALBEZA_I400Board : VALBEZABoard, _VALBEZA_I400Board
    {
        #region PRIVATE CONSTANTS

        /// <summary>
        /// Sizes the resetTime, settleTime, capacitor and gain arrays; GetTime uses
        /// output.capacitor as an index into resetTime and settleTime, so the board must report a
        /// value below this.
        /// </summary>
        public const int CAPACITOR_COUNT = 2;
        /// <summary>
        /// The IO frame carries one reading per channel, and the overrange mask, feed mask and
        /// calibration flags each carry one bit per channel.
        /// </summary>
        public const int CHANNEL_COUNT = 4;

        /// <summary>
        /// Command Codes
        /// </summary>
        public enum StandardBSMessageCodes				// Data
        {
            /// <summary>
            /// Each member's numeric value is the command byte sent to the board and matched
            /// against replies. Members number upward from 1 in order, so inserting or reordering
            /// one shifts every later code; CALIBRATIONCHARGEGAINFACTORY is 23 only because it is
            /// the 23rd member.
            /// </summary>
            CALIBRATIONCHARGEGAIN = 1,
            CALIBRATIONCHARGESOURCE,
            CALIBRATIONRCL,
            CALIBRATIONSAVE,
            CONFIGUREACCUMULATION,
            CONFIGURECAPACITOR,
            CONFIGUREGATEEXTERNALPOLARITY,
            CONFIGUREGATEINTERNALPERIOD,
            CONFIGUREGATEINTERNALRANGE,
            CONFIGUREGATEINTERNALRESET,
            CONFIGUREHIVOLTAGEEXTERNALMAXVALUE,
            CONFIGUREHIVOLTAGEEXTERNALVOLTS,
            CONFIGUREHIVOLTAGESIGNALMAXVALUE,
            CONFIGUREHIVOLTAGESIGNALVOLTS,
            FETCHCHARGE,
            FETCHMONITOR,
            FETCHPRESSURE,
            FETCHTEMPERATURE,
            FETCHEXTERNAL,
            FETCHSIGNAL,
            FETCHDIGITAL,
            CALIBRATIONCHARGEGAINEXTERNAL,
            CALIBRATIONCHARGEGAINFACTORY,
        }
        public enum TriggerSources : int
        {
            /// <summary>
            /// Numbered from 1, so a zero byte matches none of these members.
            /// </summary>
            TRIGGERSOURCEINTERNAL = 1,
            TRIGGERSOURCEGATED,
            TRIGGERSOURCETRIGGERED,
            TRIGGERSOURCEMESSAGE,
        }

        #endregion PRIVATE CONSTANTS

        /// <summary>
        /// ProcessIOResponse fills this from one status byte: bit 0 measuring, bit 1 triggering,
        /// bit 2 calibrated, bit 3 hvEnable, bit 4 gate.
        /// </summary>
        public struct DeviceDigital
        {
            public bool measuring;
            public bool triggering;
            public bool calibrated;
            public bool hvEnable;
            public bool gate;
            public bool reserved;		// for sequence comparison
        }
        public struct DeviceJumper
        {
            /// <summary>
            /// ProcessBoardValue stores bits 0-1 of the jumper word here, giving 0 to 3.
            /// </summary>
            public byte hvExternal;
            /// <summary>
            /// Holds bits 2-3 left in place rather than shifted down, so it reads 0, 4, 8 or 12.
            /// </summary>
            public byte hvSignal;
            public bool capacitorSmall;
            public bool capacitorLarge;
            public bool pressure;
            public bool hvSignalNeg;
            public bool hvExternalNeg;
            public bool sw1;
            public bool reserved;		// for sequence comparison
        }
        /// <summary>
        /// ProcessBoardOutput fills this from a 38-byte message in exactly the field order below.
        /// GetTime and the IO decoder read it, so both see defaults and null arrays until the first
        /// such message arrives.
        /// </summary>
        public struct DeviceOutput
        {
            // Configure
            public byte capacitor;
            /// <summary>
            /// GetTime applies its time correction only when this is 0.
            /// </summary>
            public byte accumulation;
            public bool calibrationSource;
            public float period;
            public float range;
            public byte subSamples;
            public float triggerDelay;
            public uint triggerPoints;
            /// <summary>
            /// Stored as the inverse of the received byte, so true matches the 0 that
            /// SetGatePolarity sends for a rising edge.
            /// </summary>
            public bool triggerPolarity;
            public byte triggerSource;
            /// <summary>
            /// Bit i marks channel i as fed in each DataStreamPacket; for example 0x06 feeds
            /// channels 1 and 2.
            /// </summary>
            public byte dataFeed;
            public byte dataPoints;
            public short externalBias;
            public short signalBias;
            // Derived
            public ushort[] resetTime; // length: CAPACITOR_COUNT
            public ushort[] settleTime; // length: CAPACITOR_COUNT
            public ushort setupTime;
        }
        /// <summary>
        /// Decoded by ProcessBoardValue from a 10-byte message.
        /// </summary>
        public struct DeviceValue
        {
            public DeviceJumper jumper;
            public ushort[] capacitor;      // 2
            public short maxSignalHV;
            public short maxExternalHV;
        }
        public struct DeviceCalibration
        {
            /// <summary>
            /// Entry j comes from bit j of the factory flags byte, for channels 0 to 3.
            /// </summary>
            public bool[] validFactory;	// 4
            /// <summary>
            /// Indexed [capacitor, channel] and filled capacitor-major, in the order the 66-byte
            /// calibration message carries them.
            /// </summary>
            public float[,] gainFactory; // 2 capacitors, 4 channels
            public bool[] valid;			// 4
            public float[,] gain; // 2 capacitors, 4 channels
        }
        /// <summary>
        /// Decoded by ProcessBoardConfiguration from a 4-byte message holding two 16-bit values.
        /// </summary>
        public struct DeviceConfiguration
        {
            public short externalBiasMax;
            public short signalBiasMax;
        }
        /// <summary>
        /// One decoded IO frame. Its layout is a 12-byte header, a 4-byte trigger count, a 1-byte
        /// status, a 1-byte overrange mask, a 4-byte time and four 4-byte readings, 38 bytes in
        /// all.
        /// </summary>
        public struct DeviceDataOut
        {
            public MessageHeader header;
            public uint triggerCount;
            public DeviceDigital digital;
            public uint overrangeMask;
            public bool[] overranges;
            public float time;
            public float[] data;
            /// <summary>
            /// ProcessIOResponse accepts a frame only when its length equals this value exactly.
            /// </summary>
            public static int size = 38;
        }

        #region EVENT OUTGOING

        /// <summary>
        /// Delegate for advertising VALBEZA_I400Board data stream packets
        /// </summary>
        /// <param name="packets">Data stream packets</param>
        /// <param name="done">Boolean indicating if all packets have been logged and indicates the final
        /// packet in a sequence</param>
        [ComVisible(false)] //Do not surface this delegate to Automation, else the loader gets hung up
        public delegate void DataStreamDelegate(DataStreamPacket[] packets, bool done);
        /// <summary>
        /// Like DataStreamDelegate, these are hidden from COM; each carries the decoded value from
        /// one Process handler or IO frame.
        /// </summary>
        [ComVisible(false)]
        public delegate void DeviceStatusInDelegate(uint triggerCount, DeviceDigital digital);
        [ComVisible(false)]
        public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
        [ComVisible(false)]
        public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
        [ComVisible(false)]
        public delegate void GetOutputDelegate(DeviceOutput output);
        [ComVisible(false)]
        public delegate void GetValueDelegate(DeviceValue value);
        [ComVisible(false)]
        public delegate void SingleIOInDelegate(DeviceDataOut data);

        #endregion EVENT OUTGOING

        #region EVENTS INCOMING

        /// <summary>
        /// MethodImplOptions.Synchronized locks on this instance, so handlers added or removed from
        /// different threads cannot overwrite each other. Raise sites read the private backing
        /// field directly. Every event below follows this pattern.
        /// </summary>
        public event DeviceStatusInDelegate DeviceStatusIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __DeviceStatusIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __DeviceStatusIn -= value;
            }
        }
        public event SingleIOInDelegate SingleIOIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SingleIOIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SingleIOIn -= value;
            }
        }
        public event DataStreamDelegate DataStreamIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __DataStreamIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __DataStreamIn -= value;
            }
        }
        public event GetValueDelegate DeviceValueIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __DeviceValueIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __DeviceValueIn -= value;
            }
        }
        public event GetConfigurationDelegate DeviceConfigurationIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __DeviceConfigurationIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __DeviceConfigurationIn -= value;
            }
        }
        public event GetCalibrationDelegate DeviceCalibrationIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __DeviceCalibrationIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __DeviceCalibrationIn -= value;
            }
        }
        public event GetOutputDelegate DeviceOutputIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __DeviceOutputIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __DeviceOutputIn -= value;
            }
        }
        /// <summary>
        /// DataIn events carry an error code and a float read from a fetch reply in
        /// ProcessExplicitBSResponse.
        /// </summary>
        public event DataIn GetMonitorVoltageIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __GetMonitorVoltageIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __GetMonitorVoltageIn -= value;
            }
        }
        public event DataIn GetPressureIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __GetPressureIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __GetPressureIn -= value;
            }
        }
        public event DataIn GetTemperatureIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __GetTemperatureIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __GetTemperatureIn -= value;
            }
        }
        public event DataIn GetSignalBiasIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __GetSignalBiasIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __GetSignalBiasIn -= value;
            }
        }
        public event DataIn GetExternalBiasIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __GetExternalBiasIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __GetExternalBiasIn -= value;
            }
        }
        /// <summary>
        /// CommandReceived events carry only the error code from the reply to a command.
        /// </summary>
        public event CommandReceived SaveCalibrationIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SaveCalibrationIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SaveCalibrationIn -= value;
            }
        }
        public event CommandReceived CalibrateIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __CalibrateIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __CalibrateIn -= value;
            }
        }
        public event CommandReceived SetSignalBiasMaxIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetSignalBiasMaxIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetSignalBiasMaxIn -= value;
            }
        }
        public event CommandReceived SetSignalBiasIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetSignalBiasIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetSignalBiasIn -= value;
            }
        }
        public event CommandReceived SetExternalBiasMaxIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetExternalBiasMaxIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetExternalBiasMaxIn -= value;
            }
        }
        public event CommandReceived SetExternalBiasIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetExternalBiasIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetExternalBiasIn -= value;
            }
        }
        public event CommandReceived SetDeviceModeIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetDeviceModeIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetDeviceModeIn -= value;
            }
        }
        public event CommandReceived SetCalibrationCurrentIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetCalibrationCurrentIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetCalibrationCurrentIn -= value;
            }
        }
        public event CommandReceived FactoryCalibrateIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __FactoryCalibrateIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __FactoryCalibrateIn -= value;
            }
        }
        public event CommandReceived CalibrationRclIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __CalibrationRclIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __CalibrationRclIn -= value;
            }
        }
        public event CommandReceived SetCapacitorIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetCapacitorIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetCapacitorIn -= value;
            }
        }
        public event CommandReceived SetPeriodIn						
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetPeriodIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetPeriodIn -= value;
            }
        }
        public event CommandReceived SetRangeIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __SetRangeIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __SetRangeIn -= value;
            }
        }
        public event CommandReceived ExternalCalibrateIn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                __ExternalCalibrateIn += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                __ExternalCalibrateIn -= value;
            }
        }

        #endregion EVENTS INCOMING

        #region PRIVATE DATA
        /// <summary>
        /// Backing delegates for the events above. Each is null while nothing is subscribed, so
        /// every raise site checks for null first.
        /// </summary>
        DeviceStatusInDelegate __DeviceStatusIn;
        SingleIOInDelegate __SingleIOIn;
        DataStreamDelegate __DataStreamIn;
        GetValueDelegate __DeviceValueIn;
        GetConfigurationDelegate __DeviceConfigurationIn;
        GetCalibrationDelegate __DeviceCalibrationIn;
        GetOutputDelegate __DeviceOutputIn;
        DataIn __GetMonitorVoltageIn;
        DataIn __GetPressureIn;
        DataIn __GetTemperatureIn;
        DataIn __GetSignalBiasIn;
        DataIn __GetExternalBiasIn;
        CommandReceived __SaveCalibrationIn;
        CommandReceived __CalibrateIn;
        CommandReceived __SetSignalBiasMaxIn;
        CommandReceived __SetSignalBiasIn;
        CommandReceived __SetExternalBiasMaxIn;
        CommandReceived __SetExternalBiasIn;
        CommandReceived __SetDeviceModeIn;
        CommandReceived __SetCalibrationCurrentIn;
        CommandReceived __FactoryCalibrateIn;
        CommandReceived __CalibrationRclIn;
        CommandReceived __SetCapacitorIn;
        CommandReceived __SetPeriodIn;
        CommandReceived __SetRangeIn;
        CommandReceived __ExternalCalibrateIn;

        private Thread CalibrationManagerThread;
                
        /// <summary>
        /// ProcessIOResponse adds one packet here for each new trigger count; ds and GetDataStream
        /// return it.
        /// </summary>
        DataStream _ds;
        /// <summary>
        /// This cache and the three that follow are replaced field by field when the matching
        /// message arrives, with fresh arrays allocated each time.
        /// </summary>
        private DeviceCalibration _calibration;
        private DeviceConfiguration _configuration;
        private DeviceOutput _output;
        private DeviceValue _value;


        /// <summary>
        /// Trigger count of the last IO frame decoded into a packet. A frame that repeats this
        /// count produces only a status event, and because the field starts at 0, a first frame
        /// reporting count 0 yields no packet.
        /// </summary>
        public uint _triggerCountLast=0;
        #endregion

        /// <summary>
        /// Returns the struct by value, but the copy shares its arrays with the cache. The next
        /// calibration message allocates new arrays rather than overwriting these ones.
        /// </summary>
        [Browsable(false)]
        public DeviceCalibration calibration
        {
            get { return _calibration; }
        }
        [Browsable(false)]
        public DeviceConfiguration configuration
        {
            get { return _configuration; }
        }
        [Browsable(false)]
        public DeviceOutput output
        {
            get { return _output; }
        }

        [Browsable(false)]
        public DeviceValue value
        {
            get { return _value; }
        }


        [Browsable(false)]
        public DataStream ds																				
        {
            get { return _ds; }
        }
        /// <summary>
        /// Updated from bit 2 of the status byte of every accepted IO frame.
        /// </summary>
        private bool _Calibrated = false;
        [Browsable(false)]
        public bool Calibrated																			
        {
            get { return _Calibrated; }
        }
        /// <summary>
        /// The channel properties map fixed slots in the base wires collection: 0 to 3 are the
        /// current readings, 4 is integration time and 5 to 8 are command channels. All slots must
        /// stay within the 9 wires passed to the base constructor.
        /// </summary>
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
        /// The base constructor gets 9 wires to back the nine channel properties. The DataIn and
        /// CalibrateIn handlers subscribed here are what release the blocking I400 getters; without
        /// them those getters never see their flag cleared.
        /// </summary>
        public VALBEZA_I400Board() : base(9)   // 5 wires for readback channels and 4 command channels
        {
            //Set this classes board type here.
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_I400;		//Set the device type.

            //Create the UI.
            if (DiagnosticMode)
                UI = new VALBEZA_I400BoardUI(this);

            //Create your event processors for your incoming events.
            CalibrateIn += new CommandReceived(VALBEZA_I400Board_CalibrateIn);
            GetExternalBiasIn += new DataIn(VALBEZA_I400Board_ExternalBiasIn);
            GetSignalBiasIn += new DataIn(VALBEZA_I400Board_SignalBiasIn);
            GetTemperatureIn += new DataIn(VALBEZA_I400Board_TemperatureIn);
            GetMonitorVoltageIn += new DataIn(VALBEZA_I400Board_MonitorVoltageIn);
            GetPressureIn += new DataIn(VALBEZA_I400Board_PressureIn);

            _ds = new DataStream(10000);
        }
        /// <summary>
        /// Estimates the time of a trigger from the cached output settings. For example, with
        /// resetTime 100, settleTime 50, setupTime 20, period 0.01 and subSamples 2, trigger 3
        /// gives 50e-6 + 3·0.005 + ((3-1)/2)·170e-6 = 0.01522.
        /// </summary>
        public float GetTime(uint triggerCount, float time)
        {
            float correctedTime;
            // Returns 0 when accumulation is nonzero or before ProcessBoardOutput has filled the
            // time arrays.
            if ((output.accumulation == 0) && (output.resetTime != null) && (output.settleTime != null))
            {
                float resetTime = output.resetTime[output.capacitor] * 1e-6f;
                float settleTime = output.settleTime[output.capacitor] * 1e-6f;
                float setupTime = output.setupTime * 1e-6f;
                // A subSamples value of 0 counts as 1, so the division below never divides by
                // zero.
                int subSamples = output.subSamples > 0 ? output.subSamples : 1;
                float period = output.period / subSamples;
                // (triggerCount - 1) / subSamples is integer division, so it counts whole
                // completed cycles; each completed cycle adds one reset, settle and setup delay.
                correctedTime =
                    settleTime + triggerCount * period			// start of first trigger
                    + ((triggerCount - 1) / subSamples) * (resetTime + settleTime + setupTime);	// start of (new) cycle
            }
            else
                correctedTime = 0;
            return correctedTime;
        }
        public DataStream GetDataStream() { return ds; }
        /// <summary>
        /// Sends the mode byte followed by a zero pad byte; the board's reply raises
        /// SetDeviceModeIn.
        /// </summary>
        public void SetDeviceMode(byte accumulateMode, bool background, PSIMessagePriority priority)
        {
            byte[] data = { accumulateMode, 0 };
            byte code = (byte)StandardBSMessageCodes.CONFIGUREACCUMULATION;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// Convert.ToByte sends 1 for true and 0 for false; the reply raises SaveCalibrationIn.
        /// </summary>
        public void SaveCalibration(bool user, bool background, PSIMessagePriority priority)
        {
            byte[] data = { Convert.ToByte(user), 0 };
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONSAVE;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// The reply raises CalibrationRclIn.
        /// </summary>
        public void RecallCalibration(bool background, PSIMessagePriority priority)
        {
            byte[] data = { 0, 0 };
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONRCL;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }

        #region IO Commands

        /** IO Response --------------------------------
         * This is done when VALBEZA_IO_INT is an incoming event.  Most of these do nothing, but raise other events.
         * It may be useful to recast these raised events into more specialized i400board events
         * 
         * Packet Size    38
         * 
         * **** Structure
         * 
         * 12		A500 header.  Packet size, Message Type,(I400=128), Command(0), Error(0)
         *	 4byte measurement trigger count (number of triggers since the last GO command)
         *   1byte measuring, triggering, calibrated, HVenable, gate (bits 0-4), reserved
         *   1byte badMask (one bit set for each bad channel)
         *   4byte time seconds.
         *	 4byte Amperage in amps ( units per value->amps)...repeating for each of 4 channels.
         * **** 
         */
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            DeviceDigital digital = new DeviceDigital();
            // Frames that carry an error or have any length other than 38 are dropped without
            // raising an event.
            if (!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)
            {
                DeviceDataOut data = new DeviceDataOut();
                data.header = GetMessageHeader(IOmessage.Data);
                // Decoding starts after the 12-byte header that GetMessageHeader has already
                // parsed.
                int index = 12;
                data.triggerCount = BitConverter.ToUInt32(IOmessage.Data, index); index += 4;
                data.digital.measuring = (IOmessage.Data[index] & 0x01) == 0x01;
                // The base _Measuring and _Triggering fields are updated before any event fires,
                // so subscribers see the new state.
                _Measuring = data.digital.measuring;
                data.digital.triggering = (IOmessage.Data[index] & 0x02) == 0x02;
                _Triggering = data.digital.triggering;
                data.digital.calibrated = _Calibrated = (IOmessage.Data[index] & 0x04) == 0x04;
                data.digital.hvEnable = (IOmessage.Data[index] & 0x08) == 0x08;
                data.digital.gate = (IOmessage.Data[index] & 0x10) == 0x10;
                index++;

                // The status event fires for every accepted frame, including frames that repeat
                // the last trigger count.
                if (__DeviceStatusIn != null)
                    __DeviceStatusIn(data.triggerCount, data.digital);

                // A reading is decoded only when the header time is available and the trigger
                // count has changed; this keeps a repeated frame from adding a duplicate packet.
                if (data.header.a500Time != DATA_NOT_AVAILABLE && _triggerCountLast != data.triggerCount)
                {
                    _triggerCountLast = data.triggerCount;
                    data.data = new float[4];
                    data.overranges = new bool[4];
                    // Bit i of the overrange byte flags channel i. For example 0x05 marks channels
                    // 0 and 2 as overranged.
                    data.overrangeMask = IOmessage.Data[index++];
                    byte mask = 1;
                    for (int i = 0; i < 4; i++)
                    {
                        data.overranges[i] = (data.overrangeMask & mask) == mask;
                        mask *= 2;
                    }
                    // The time sits at offset 18 and the four readings at offsets 22, 26, 30 and
                    // 34, ending exactly at byte 38.
                    data.time = BitConverter.ToSingle(IOmessage.Data, index); index += 4;
                    for (int i = 0; i < 4; i++)
                    {
                        data.data[i] = BitConverter.ToSingle(IOmessage.Data, index); index += 4;
                    }
                    // Decoded readings go into the stream GetDataStream hands out and to the
                    // DataStreamIn subscribers; the last trigger point ends the sequence.
                    bool[] feed = new bool[4];
                    for (int i = 0; i < 4; i++)
                        feed[i] = (_output.dataFeed & (1 << i)) != 0;
                    DataStreamPacket[] packets = { new DataStreamPacket(data.time, data.data, data.triggerCount, (byte)data.overrangeMask, feed) };
                    _ds.AddRange(packets);
                    if (__DataStreamIn != null)
                        __DataStreamIn(packets, _output.triggerPoints != 0 && data.triggerCount >= _output.triggerPoints);
                    if (DiagnosticMode)
                        ((VALBEZA_I400BoardUI)UI).ChannelReadback(data);
                }
            }
        }

        /// <summary>
        /// Routes each reply by its command byte to the matching event. Replies to gate polarity,
        /// reset time, FETCHCHARGE and FETCHDIGITAL have no case here and raise nothing.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            // Any exception while decoding a reply is absorbed here, so that reply raises no
            // event. A fetch reply without its float, such as the loop's timeout reply, passes
            // NaN with its error code, so a blocking getter waiting for it is released.
            try
            {
                // Bytes 0 to 3 are read as a float for every reply, but only the five fetch cases
                // pass the value on.
                float fetched = (BSmessage.Data != null && BSmessage.Data.Length >= 4) ? BitConverter.ToSingle(BSmessage.Data, 0) : float.NaN;
                switch ((StandardBSMessageCodes)BSmessage.Command)
                {
                    // Both external and factory calibration replies report only an error code.
                    case StandardBSMessageCodes.CALIBRATIONCHARGEGAINEXTERNAL:
                        if (__ExternalCalibrateIn != null)
                            __ExternalCalibrateIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CALIBRATIONCHARGEGAINFACTORY:
                        if (__FactoryCalibrateIn != null)
                            __FactoryCalibrateIn((ErrorCodes)BSmessage.ErrorCode);
                        break; 
                    case StandardBSMessageCodes.CALIBRATIONRCL:
                        if (__CalibrationRclIn != null)
                            __CalibrationRclIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CALIBRATIONSAVE:
                        if (__SaveCalibrationIn != null)
                            __SaveCalibrationIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    // The monitor, pressure, temperature, signal and external fetch replies feed
                    // the DataIn events that the constructor's handlers turn into results for the
                    // blocking getters.
                    case StandardBSMessageCodes.FETCHMONITOR:
                        if (__GetMonitorVoltageIn != null)
                            __GetMonitorVoltageIn((ErrorCodes)BSmessage.ErrorCode, fetched);
                        break;
                    case StandardBSMessageCodes.FETCHPRESSURE:
                        if (__GetPressureIn != null)
                            __GetPressureIn((ErrorCodes)BSmessage.ErrorCode, fetched);
                        break;
                    case StandardBSMessageCodes.FETCHTEMPERATURE:
                        if (__GetTemperatureIn != null)
                            __GetTemperatureIn((ErrorCodes)BSmessage.ErrorCode, fetched);
                        break;
                    case StandardBSMessageCodes.FETCHSIGNAL:
                        if (__GetSignalBiasIn != null)
                            __GetSignalBiasIn((ErrorCodes)BSmessage.ErrorCode, fetched);
                        break;
                    case StandardBSMessageCodes.FETCHEXTERNAL:
                        if (__GetExternalBiasIn != null)
                            __GetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode, fetched);
                        break;
                    // Completion of the routine started by Calibrate; the CalibrateI400 handler
                    // waits for this reply.
                    case StandardBSMessageCodes.CALIBRATIONCHARGEGAIN:
                        if (__CalibrateIn != null)
                            __CalibrateIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALMAXVALUE:
                        if (__SetSignalBiasMaxIn != null)
                            __SetSignalBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGESIGNALVOLTS:
                        if (__SetSignalBiasIn != null)
                            __SetSignalBiasIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE:
                        if (__SetExternalBiasMaxIn != null)
                            __SetExternalBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS:
                        if (__SetExternalBiasIn != null)
                            __SetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREACCUMULATION:
                        if (__SetDeviceModeIn != null)
                            __SetDeviceModeIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    // The replies to both SetCalibrationCurrent and SetCalibrationCurrentChannel
                    // arrive here, since both send this code.
                    case StandardBSMessageCodes.CALIBRATIONCHARGESOURCE:
                        if (__SetCalibrationCurrentIn != null)
                            __SetCalibrationCurrentIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGURECAPACITOR:
                        if (__SetCapacitorIn != null)
                            __SetCapacitorIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD:
                        if (__SetPeriodIn != null)
                            __SetPeriodIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE:
                        if (__SetRangeIn != null)
                            __SetRangeIn((ErrorCodes)BSmessage.ErrorCode);
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Decodes the 38-byte output message; messages with an error or any other length leave
        /// _output unchanged and raise nothing.
        /// </summary>
        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            if (!output.Error)
            {
                if (output.Data.Length == 38)
                {

                    int i = 0;
                    // The layout is capacitor at 0, accumulation at 1, calibration source at 2,
                    // period at 3, range at 7, subSamples at 11, trigger delay at 12, trigger
                    // points at 16, polarity at 20, source at 21, feed at 22, points at 23 and the
                    // two biases at 24 and 26.
                    _output.capacitor = output.Data[i++];
                    _output.accumulation = output.Data[i++];
                    // BitConverter.ToBoolean returns true for any nonzero byte, not only 1.
                    _output.calibrationSource = BitConverter.ToBoolean(output.Data, i++);
                    _output.period = BitConverter.ToSingle(output.Data, i); i += 4;
                    _output.range = BitConverter.ToSingle(output.Data, i); i += 4;
                    _output.subSamples = output.Data[i++];
                    _output.triggerDelay = BitConverter.ToSingle(output.Data, i); i += 4;
                    _output.triggerPoints = BitConverter.ToUInt32(output.Data, i); i += 4;
                    _output.triggerPolarity = !BitConverter.ToBoolean(output.Data, i++);
                    _output.triggerSource = output.Data[i++];
                    _output.dataFeed = output.Data[i++];
                    _output.dataPoints = output.Data[i++];
                    _output.externalBias = BitConverter.ToInt16(output.Data, i); i += 2;
                    _output.signalBias = BitConverter.ToInt16(output.Data, i); i += 2;
                    // Reset times are at offsets 28 and 30 and settle times at 32 and 34, one per
                    // capacitor, followed by the setup time at 36.
                    _output.resetTime = new ushort[CAPACITOR_COUNT];
                    for (int j = 0; j < CAPACITOR_COUNT; j++)
                    {
                        _output.resetTime[j] = BitConverter.ToUInt16(output.Data, i); i += 2;
                    }
                    _output.settleTime = new ushort[CAPACITOR_COUNT];
                    for (int j = 0; j < CAPACITOR_COUNT; j++)
                    {
                        _output.settleTime[j] = BitConverter.ToUInt16(output.Data, i); i += 2;
                    }
                    _output.setupTime = BitConverter.ToUInt16(output.Data, i); i += 2;
                    // The event receives a copy of the struct that shares the newly allocated time
                    // arrays.
                    if (__DeviceOutputIn != null)
                        __DeviceOutputIn(this._output);
                }
            }
        }
        /// <summary>
        /// The 10-byte value message holds a 2-byte jumper word, two 2-byte capacitor values and
        /// two 2-byte maximum high-voltage limits.
        /// </summary>
        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            if (!value.Error)
            {
                if (value.Data.Length == 10)
                {
                    int i = 0;
                    ushort s = BitConverter.ToUInt16(value.Data, i); i += 2;
                    // "s" is already Byte swapped
                    _value.jumper.hvExternal = (byte)(s & 0x3);
                    _value.jumper.hvSignal = (byte)(s & 0xC);
                    // Each flag is true when its masked bit is set; Convert.ToBoolean treats any
                    // nonzero value as true.
                    _value.jumper.capacitorSmall = Convert.ToBoolean((byte)(s & 0x10));
                    _value.jumper.capacitorLarge = Convert.ToBoolean((byte)(s & 0x20));
                    _value.jumper.pressure = Convert.ToBoolean((byte)(s & 0x40));
                    // Bits 8 and 9 of the jumper word carry the negative-polarity jumpers for the
                    // external and signal high voltage.
                    _value.jumper.hvExternalNeg = Convert.ToBoolean(s & 0x100);
                    _value.jumper.hvSignalNeg = Convert.ToBoolean(s & 0x200);
                    _value.capacitor = new ushort[CAPACITOR_COUNT];
                    for (int j = 0; j < CAPACITOR_COUNT; j++)
                    {
                        _value.capacitor[j] = BitConverter.ToUInt16(value.Data, i); i += 2;
                    }
                    _value.maxSignalHV = BitConverter.ToInt16(value.Data, i); i += 2;
                    _value.maxExternalHV = BitConverter.ToInt16(value.Data, i); i += 2;

                    // The value property returns a copy of _value, so the event receives the state
                    // just decoded.
                    if (__DeviceValueIn != null)
                        __DeviceValueIn(this.value);
                }
            }
        }

        /// <summary>
        /// The 66-byte calibration message holds a factory flags byte, 8 factory gains, a user
        /// flags byte and 8 user gains: 1 + 32 + 1 + 32.
        /// </summary>
        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            if (!calibration.Error)
            {
                if (calibration.Data.Length == 66)
                {
                    int i = 0;
                    // These factory flags are read first but applied only after the user flags
                    // byte is read, in the loop below.
                    byte factoryFlags = calibration.Data[i++];
                    _calibration.gainFactory = new float[CAPACITOR_COUNT, CHANNEL_COUNT];
                    for (int j = 0; j < CAPACITOR_COUNT; j++)
                    {
                        for (int k = 0; k < CHANNEL_COUNT; k++)
                        {
                            _calibration.gainFactory[j, k] = BitConverter.ToSingle(calibration.Data, i);
                            i+=4;
                        }
                    }

                    byte flags = calibration.Data[i++];
                    _calibration.validFactory = new bool[CHANNEL_COUNT];
                    _calibration.valid = new bool[CHANNEL_COUNT];
                    for (int j = 0; j < CHANNEL_COUNT; j++)
                    {
                        // k takes the values 1, 2, 4 and 8; for example flags 0x0B mark channels
                        // 0, 1 and 3 valid and channel 2 not.
                        byte k = (byte)Math.Pow(2,j);
                        _calibration.validFactory[j] = (factoryFlags & k) == k;
                        _calibration.valid[j] = (flags & k) == k;
                    }
                    _calibration.gain = new float[CAPACITOR_COUNT, CHANNEL_COUNT];
                    for (int j = 0; j < CAPACITOR_COUNT; j++)
                    {
                        for (int k = 0; k < CHANNEL_COUNT; k++)
                        {
                            _calibration.gain[j, k] = BitConverter.ToSingle(calibration.Data, i);
                            i+=4;
                        }
                    }
                    if (__DeviceCalibrationIn != null)
                        __DeviceCalibrationIn(_calibration);
                }
            }
        }

        /// <summary>
        /// The configuration message is exactly 4 bytes: the external bias maximum followed by the
        /// signal bias maximum.
        /// </summary>
        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            if (!configuration.Error)
            {
                if (configuration.Data.Length == 4)
                {
                    int i = 0;
                    _configuration.externalBiasMax = BitConverter.ToInt16(configuration.Data, i); i += 2;
                    _configuration.signalBiasMax = BitConverter.ToInt16(configuration.Data, i); i += 2;
                    if (__DeviceConfigurationIn != null)
                        __DeviceConfigurationIn(_configuration);
                }
            }
        }
        #endregion

        #region Public Event Subscription Methods

        /// <summary>
        /// Sends 0 for a rising edge and 1 otherwise. ProcessExplicitBSResponse has no case for
        /// this code, so the reply raises no event.
        /// </summary>
        public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
        {
            byte polarity = (rising) ? ((byte)0) : ((byte)1);
            byte[] data = { polarity, 0 };
            byte code = (byte)StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// The capacitor byte goes to the board unchecked; the reply raises SetCapacitorIn.
        /// </summary>
        public void SetCapacitor(byte capacitor, bool background, PSIMessagePriority priority)
        {
            byte[] data = { capacitor, 0 };
            byte code = (byte)StandardBSMessageCodes.CONFIGURECAPACITOR;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// The caller's biasType is sent as the command code and the volts are sent in the
        /// machine's byte order. Replies raise set events only for the four CONFIGUREHIVOLTAGE
        /// codes.
        /// </summary>
        public void SetBias(StandardBSMessageCodes biasType, short volts, bool background, PSIMessagePriority priority)
        {
            byte[] data = BitConverter.GetBytes(volts);
            byte code = (byte)biasType;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)biasType).ToString(), priority);
        }
        /// <summary>
        /// The payload is 5 bytes: the float period in bytes 0 to 3 and subSamples in byte 4. The
        /// reply raises SetPeriodIn.
        /// </summary>
        public void SetIntegrationPeriod(float integrationTime, byte subSamples, bool background, PSIMessagePriority priority)
        {
            byte[] data = new byte[5]; // 5
            BitConverter.GetBytes(integrationTime).CopyTo(data, 0);
            data.SetValue(subSamples, 4);
            byte code = (byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// Uses the same 5-byte layout as SetIntegrationPeriod, with the current range in amps; the
        /// reply raises SetRangeIn.
        /// </summary>
        public void SetRange(float amps, byte subSamples, bool background, PSIMessagePriority priority)
        {
            byte[] data = new byte[5]; // 5
            BitConverter.GetBytes(amps).CopyTo(data, 0);
            data[4] = subSamples;
            byte code = (byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// Sends 1 for on and 0 for off under CALIBRATIONCHARGESOURCE, the same code
        /// SetCalibrationCurrentChannel uses.
        /// </summary>
        public void SetCalibrationCurrent(bool on, bool background, PSIMessagePriority priority)
        {
            byte c = 0;
            if (on) { c = (byte)1; }
            byte[] data = { c, 0 };
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONCHARGESOURCE;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// Sends a channel number under the same command code as SetCalibrationCurrent, so the two
        /// calls overlap in the value byte they set.
        /// </summary>
        public void SetCalibrationCurrentChannel(byte channel, bool background, PSIMessagePriority priority)
        {
            byte[] data = { channel, 0 };
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONCHARGESOURCE;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        /// <summary>
        /// The payload is 6 bytes holding reset, settle and setup time, 2 bytes each.
        /// ProcessExplicitBSResponse has no case for this code, so the reply raises no event.
        /// </summary>
        public void SetResetTime(ushort resetTime, ushort settleTime, ushort setupTime, bool background,
            PSIMessagePriority priority)
        {
            byte[] rTimes = BitConverter.GetBytes(resetTime);
            byte[] sTimes = BitConverter.GetBytes(settleTime);
            byte[] uTimes = BitConverter.GetBytes(setupTime);
            byte[] newData = new byte[rTimes.Length + sTimes.Length + uTimes.Length];
            rTimes.CopyTo(newData, 0);
            sTimes.CopyTo(newData, rTimes.Length);
            uTimes.CopyTo(newData, rTimes.Length + sTimes.Length);
            byte code = (byte)StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET;
            SendExplicitMessageBS(code, newData, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        public void Calibrate(bool runRoutine, bool background, PSIMessagePriority priority)
        {
            // The flag goes out inverted, so runRoutine true sends 0; the reply raises
            // CalibrateIn.
            byte[] data = { Convert.ToByte(!runRoutine), 0 };
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONCHARGEGAIN;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        public void CalibrateExternal(byte channel, float current, bool background, PSIMessagePriority priority)
        {
            // The payload is 5 bytes: the channel in byte 0 and the float current in bytes 1 to 4.
            // The reply raises ExternalCalibrateIn.
            byte[] cData = { channel, 0, 0, 0, 0 };
            byte[] data = BitConverter.GetBytes(current);
            data.CopyTo(cData, 1);
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONCHARGEGAINEXTERNAL;
            SendExplicitMessageBS(code, cData, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        public void CalibrateFactory(bool background, PSIMessagePriority priority)
        {
            // Two zero bytes; the reply raises FactoryCalibrateIn.
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.CALIBRATIONCHARGEGAINFACTORY;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        public void GetSignalBias(bool background, PSIMessagePriority priority)
        {
            // The reply raises GetSignalBiasIn with the fetched float; the matching request below
            // raises GetExternalBiasIn.
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.FETCHSIGNAL;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        public void GetExternalBias(bool background, PSIMessagePriority priority)
        {
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.FETCHEXTERNAL;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        internal void GetTemperature(bool background, PSIMessagePriority priority)
        {
            // The reply raises GetTemperatureIn, whose constructor-subscribed handler sets both
            // GetTemperatureFlag and TempIn.
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.FETCHTEMPERATURE;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }

        /// <summary>
        /// Typed as object so that null can mean no reply yet; the temperature handler stores the
        /// boxed reading here.
        /// </summary>
        volatile object TempIn = null;
        /// <summary>
        /// Clears TempIn, sends the fetch in the foreground and blocks until the temperature
        /// handler stores a reading. A timeout reply passes NaN, so the call returns NaN in that
        /// case.
        /// </summary>
        public float FetchTemperature(PSIMessagePriority priority)
        {
            TempIn = null;
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.FETCHTEMPERATURE;
            SendExplicitMessageBS(code, data, false, ((StandardBSMessageCodes)code).ToString(), priority);
            // Sleeps 1 ms per check while the reply handler runs on another thread.
            while (TempIn == null)
            {
                Thread.Sleep(1);
            }
            // Unboxes the float the handler stored.
            return (float) TempIn;
        }

        public void GetMonitorVoltage(bool background, PSIMessagePriority priority)
        {
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.FETCHMONITOR;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        public void GetPressure(bool background, PSIMessagePriority priority)
        {
            byte[] data = new byte[2];
            byte code = (byte)StandardBSMessageCodes.FETCHPRESSURE;
            SendExplicitMessageBS(code, data, background, ((StandardBSMessageCodes)code).ToString(), priority);
        }
        #endregion

        #region Overrides

        public override void LoadXML(XmlNode loopNode)
        {
            int i = 3;
        }
        public override string SaveXML()
        {
            // The output is one board element with type, name and address children. The name is
            // escaped with SecurityElement.Escape, so characters such as < and & become XML
            // entities.
            string xml = "\t<board>\n";
            xml += "\t<type>I400</type>\n";
            xml += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            xml += "\t<address>" + Address.ToString() + "</address>\n";
            xml += "\t</board>\n";
            return xml;
        }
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
        public override bool setValue(int wire, DataType data)
        {
            return true;
        }
        #endregion

        #region inputCode

        /// <summary>
        /// The reply handlers write these codes and readings, and the matching blocking getter
        /// reads them after its flag clears.
        /// </summary>
        short CalibrateCode=0; 
        short GetExtBiasCode=0; 
        short GetSignalBiasCode=0; 
        short GetTemperatureCode=0; 
        short GetMonitorVoltageCode=0;
        short GetPressureCode=0;

        float GetExtBiasData; 
        float GetSignalBiasData; 
        float GetTemperatureData; 
        float GetMonitorVoltageData;
        float GetPressureData;

        /// <summary>
        /// The flag is set before the request goes out; if it were set after, a fast reply could
        /// clear it first and leave the loop waiting. The call returns the reply's error code and
        /// places the reading in pressure.
        /// </summary>
        public short GetPressureI400(ref float pressure)
        {
            GetPressureFlag = true;
            GetPressure(true, PSIMessagePriority.MEDIUM);
            while (GetPressureFlag) {
                Thread.Sleep(1);
            }
            pressure = GetPressureData;
            return GetPressureCode;
        }
        /// <summary>
        /// Volatile, so the spin loop sees the handler's write from the receive thread.
        /// </summary>
        volatile bool GetPressureFlag=false;
        /// <summary>
        /// The code and data are written before the flag is cleared, so the released getter reads
        /// this reply's values.
        /// </summary>
        private void VALBEZA_I400Board_PressureIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            GetPressureCode = (short)errorCode;
            GetPressureData = data;
            GetPressureFlag = false;
        }

        /// <summary>
        /// Follows the same set-flag, send, spin pattern as GetPressureI400, released by the
        /// monitor-voltage handler.
        /// </summary>
        public short GetMonitorVoltageI400(ref float voltage)
        {
            GetMonitorVoltageFlag = true;
            GetMonitorVoltage(true, PSIMessagePriority.MEDIUM);
            while (GetMonitorVoltageFlag)
            {
                Thread.Sleep(1);
            }
            voltage = GetMonitorVoltageData;
            return GetMonitorVoltageCode;
        }
        volatile bool GetMonitorVoltageFlag = false;
        private void VALBEZA_I400Board_MonitorVoltageIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            GetMonitorVoltageCode = (short)errorCode;
            GetMonitorVoltageData = data;
            GetMonitorVoltageFlag = false;
        }

        /// <summary>
        /// Released by the temperature handler, which also sets TempIn, so one reply can release
        /// both this call and FetchTemperature.
        /// </summary>
        public short GetTemperatureI400(ref float temperature)
        {
            GetTemperatureFlag = true;
            GetTemperature(true, PSIMessagePriority.MEDIUM);
            while (GetTemperatureFlag) {
                Thread.Sleep(1);
            }
            temperature = GetTemperatureData;
            return GetTemperatureCode;
        }
        volatile bool GetTemperatureFlag = false;
        private void VALBEZA_I400Board_TemperatureIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            GetTemperatureCode = (short)errorCode;
            GetTemperatureData = data;
            // The float is boxed into TempIn, making it non-null and ending the FetchTemperature
            // wait.
            TempIn = data;
            GetTemperatureFlag = false;
        }

        /** GetBiasI400 **
         * 
         * Determines the Bias Voltage on the Signal with out a charge input
         * 
         * Returns (short):ErrorCode    (float):
         */
        public short GetSignalBiasI400(ref float bias)
        {
            // Set before sending so the handler's clear cannot be missed; the reply comes through
            // GetSignalBiasIn.
            GetSignalBiasFlag = true;
            GetSignalBias(true, PSIMessagePriority.MEDIUM);
            while (GetSignalBiasFlag) {
                Thread.Sleep(1);
            }
            bias = GetSignalBiasData;
            return GetSignalBiasCode;
        }
        volatile bool GetSignalBiasFlag = false;
        private void VALBEZA_I400Board_SignalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            GetSignalBiasCode = (short)errorCode;
            GetSignalBiasData = data;
            GetSignalBiasFlag = false;
        }

        /** GetExtBiasI400 **
         * 
         * Determines the Bias Voltage on the External input
         * 
         * Returns (short):ErrorCode    (float):
         */
        public short GetExternalBiasI400(ref float bias)
        {
            // Same pattern, released by the external-bias handler through GetExternalBiasIn.
            GetExtBiasFlag = true;
            GetExternalBias(true, PSIMessagePriority.MEDIUM);
            while (GetExtBiasFlag) {
                Thread.Sleep(1);
            }
            bias = GetExtBiasData;
            return GetExtBiasCode;
        }

        volatile bool GetExtBiasFlag = false;
        private void VALBEZA_I400Board_ExternalBiasIn(VALBEZABoard.ErrorCodes errorCode, float data)
        {
            GetExtBiasCode = (short)errorCode;
            GetExtBiasData = data;
            GetExtBiasFlag = false;
        }


        /** CalibrateI400 **/
        public short CalibrateI400()
        {
            // Raised before the request so a quick reply is not lost; Calibrate(true) sends byte 0
            // to start the routine.
            CalibrateFlag = true;
            Calibrate(true, true, PSIMessagePriority.MEDIUM); // start calibration
            while (CalibrateFlag) { // don't return until calibration is done
                Thread.Sleep(1);
            }
            return CalibrateCode;
        }
        volatile bool CalibrateFlag = false;
        /// <summary>
        /// Runs on the CALIBRATIONCHARGEGAIN reply; it stores the code before clearing the flag so
        /// CalibrateI400 returns this reply's result.
        /// </summary>
        private void VALBEZA_I400Board_CalibrateIn(VALBEZABoard.ErrorCodes errorCode)
        {
            CalibrateCode = (short)errorCode;
            CalibrateFlag = false;
        }
        #endregion
    }
}
