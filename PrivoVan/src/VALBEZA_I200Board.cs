/*
 * Drives one board model over a message link by sending short command messages and decoding the
 * replies and the periodic IO, value, output, calibration and configuration messages it receives.
 * Each Set/Get method packs its arguments into a little byte payload, tagged with a command code,
 * and hands it to the inherited SendExplicitMessageBS. The overrides and private Process methods
 * check each incoming message's length, decode it field by field into private struct fields
 * exposed through read-only properties, and raise the matching event. Decoded state is reused
 * across calls: GetTime relies on the last decoded output message, SetProfile sizes its buffers
 * from the last PID setup readback, and ProcessProfileData fills the buffers that SetProfile
 * allocated.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;

namespace PrivoVan
{
    [ComVisible(false)]
    public class VALBEZA_I200Board : VALBEZABoard
    {
        #region structures
        /// <summary>
        /// Sizes every per-capacitor array: reset and settle times, capacitor values and the first
        /// dimension of the gain table. The literal message lengths checked by the parsers (12, 17
        /// and 45 bytes) assume this is 2, so changing it alone would misalign the decoding.
        /// </summary>
        public static readonly byte CAPACITOR_COUNT = 2;
        /// <summary>
        /// Sizes the overrange flags, the data samples, the valid flags and the second dimension of
        /// the gain table. The fixed 32-byte IO length and the 17-byte calibration length both
        /// assume two channels.
        /// </summary>
        public static readonly byte CHANNEL_COUNT = 2;
        public static readonly byte ANOUT_COUNT = 2;
        /// <summary>
        /// Each value is sent as the command byte of an outgoing message, and replies are routed in
        /// ProcessExplicitBSResponse by casting the received command back to this enum. Renumbering
        /// a member therefore changes the bytes on the wire.
        /// </summary>
        public enum StandardBSMessageCodes : int
        {
            CALIBRATIONCHARGEGAIN = 1,
            CALIBRATIONCHARGESOURCE = 2,
            CALIBRATIONRCL = 3,
            CALIBRATIONSAVE = 4,
            CONFIGUREACCUMULATION = 5,
            CONFIGURECAPACITOR = 6,
            CONFIGUREGATEEXTERNALPOLARITY = 7,
            CONFIGUREGATEINTERNALPERIOD = 8,
            CONFIGUREGATEINTERNALRANGE = 9,
            CONFIGUREGATEINTERNALRESET = 10,
            CONFIGUREHIVOLTAGEEXTERNALMAXVALUE = 11,
            CONFIGUREHIVOLTAGEEXTERNALVOLTS = 12,
            FETCHCHARGE = 13,
            FETCHMONITOR = 14,
            FETCHEXTERNAL = 15,
            FETCHDIGITAL = 16,
            OUTPUTVOLTAGE = 17,
            SETCONFIGURATION = 18,
            TRIGGERCONNECTOR = 19,
            PIDSETUP = 20,
            PIDSETUPREAD = 21,
            PID = 22,
            PIDREAD = 23,
            PROFILE = 24,
            PROFILEREAD = 25,
            SENDFASTIO = 26,
        };
        public enum TriggerSources : int
        {
            TRIGGER_SOURCE_INTERNAL = 1,
            TRIGGER_SOURCE_EXTERNAL_START = 2,
            TRIGGER_SOURCE_EXTERNAL_GATED = 3,
            TRIGGER_SOURCE_MESSAGE = 4,
            TRIGGER_SOURCE_EXTERNAL_START_STOP = 5,
            TRIGGER_SOURCE_EXTERNAL_START_HOLD = 6,
        };
        public enum TriggerConnector : int
        {
            BNC = 1,
            Optical = 2,
        };
        /// <summary>
        /// Filled by ProcessBoardCalibration; gain is indexed [capacitor, channel] and valid holds
        /// one flag per channel.
        /// </summary>
        public struct DeviceCalibration
        {
            public float[,] gain;
            public bool[] valid;
        };
        /// <summary>
        /// Decoded from the 2-byte configuration message as a single Int16.
        /// </summary>
        public struct DeviceConfiguration
        {
            public Int16 externalBiasMax;
        };
        public struct DeviceDataIn
        {
            public byte reserved1;
            public byte reserved2;
        };
        /// <summary>
        /// Built anew for each 32-byte IO message. overrange, data and time are only filled when
        /// the header reports that data is available; otherwise the arrays stay null and time stays
        /// 0.
        /// </summary>
        public struct DeviceDataOut
        {
            public MessageHeader header;
            public UInt32 triggerCount;
            public DeviceDigital digital;
            public bool[] overrange;
            public UInt32 overrangeMask;
            public float time;
            public float[] data;
            /// <summary>
            /// The exact length ProcessIOResponse requires: a 12-byte header, 4-byte trigger count,
            /// 1 status byte, 1 overrange byte, 2 skipped bytes, a 4-byte time and two 4-byte
            /// samples.
            /// </summary>
            public static int size = 32;
        };
        /// <summary>
        /// One flag per bit of the IO status byte, from bit 0 (measuring) up to bit 7 (fastmode).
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
            public bool fastmode;
        };
        /// <summary>
        /// Decoded from the first byte of the value message. capacitor1 and capacitor2 keep the
        /// masked bit value, 0 or 16 and 0 or 32, rather than 0 or 1.
        /// </summary>
        public struct DeviceJumper
        {
            public byte hvExternal;
            public bool hvExternalNeg;
            public byte capacitor1;
            public byte capacitor2;
            public bool pressure;
        };
        /// <summary>
        /// Mirrors the 45-byte output message in wire order. resetTime, settleTime and sw1Time stay
        /// null until the first such message is decoded.
        /// </summary>
        public struct DeviceOutput
        {
            public byte capacitor;
            public byte accumulation;
            public byte calibrationSource;
            public float period;
            public float range;
            public byte subSamples;
            public byte triggerConnector;
            public float triggerDelay;
            public UInt32 triggerPoints;
            public bool triggerPolarity;
            public byte triggerSource;
            public byte dataFeed;
            public byte dataPoints;
            public Int16 externalBias;
            public float dacAux;
            public UInt16[] resetTime;
            public UInt16[] settleTime;
            public UInt16 setupTime;
            public byte[] sw1Time;
            public byte pidEnable;
            public byte profileEnable;
        };
        /// <summary>
        /// Decoded from a 29-byte reply: seven floats followed by one limit byte.
        /// </summary>
        public struct DevicePidData
        {
            public float dacStart;
            public float dacActual;
            public float dacMonitor;
            public float currentActual;
            public float currentTarget;
            public float errorSum;
            public float followingError;
            public byte limitHit;
        };
        /// <summary>
        /// Fields are in the same order and widths as the 32-byte payload built by SetPidSetup and
        /// parsed by ProcessPidSetup.
        /// </summary>
        public struct DevicePidSetup
        {
            public byte dataMode;
            public byte rate;
            public float dacLowLimit;
            public float dacHighLimit;
            public float kP;
            public float kI;
            public float I1I2LowLimit;
            public UInt16 profilePoints;
            public float profileDacLowLimit;
            public float profileDacHighLimit;
        };
        /// <summary>
        /// Decoded from the 12-byte value message by ProcessBoardValue.
        /// </summary>
        public struct DeviceValue
        {
            public DeviceJumper jumper;
            public UInt16[] capacitor;
            public Int16 maxExternalHV;
            public float outputRange;
            public bool outputBipolar;
        };
        #endregion
        #region delegates
        [ComVisible(false)]
        public delegate void DeviceStatusInDelegate(UInt32 triggerCount,DeviceDigital digital);
        [ComVisible(false)]
        public delegate void DeviceIOInDelegate(DeviceDataOut io);
        [ComVisible(false)]
        public delegate void GetValueDelegate(DeviceValue value);
        [ComVisible(false)]
        public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
        [ComVisible(false)]
        public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
        [ComVisible(false)]
        public delegate void GetOutputDelegate(DeviceOutput output);
        [ComVisible(false)]
        public delegate void GetPidDelegate(DevicePidData pidData);
        [ComVisible(false)]
        public delegate void GetPidSetupDelegate(DevicePidSetup pidSetup);
        /// <summary>
        /// count is the buffer index just past the last point written, not the number of points in
        /// the message. The three arrays are the board's own buffers, so later profile replies
        /// overwrite what a handler received.
        /// </summary>
        [ComVisible(false)]
        public delegate void GetProfileDelegate(int count, double[] dac, double[] current, double[] monitor);
        #endregion
        #region events
        /// <summary>
        /// Every event starts null and is raised only after a null check, so a message with no
        /// subscriber is decoded (or dropped) silently. The CommandReceived events carry only the
        /// reply's error code, while the DataIn events also carry one float read from the reply.
        /// </summary>
        public event DeviceStatusInDelegate DeviceStatusIn = null;
        public event DeviceIOInDelegate DeviceIOIn = null;
        public event GetValueDelegate DeviceValueIn = null;
        public event GetConfigurationDelegate DeviceConfigurationIn = null;
        public event GetCalibrationDelegate DeviceCalibrationIn = null;
        public event GetOutputDelegate DeviceOutputIn = null;
        public event GetPidDelegate DevicePidIn = null;
        public event GetPidSetupDelegate DevicePidSetupIn = null;
        public event GetProfileDelegate GetProfileIn = null;
        public event CommandReceived CalibrationRclIn = null;
        public event CommandReceived SetExternalBiasIn = null;
        public event CommandReceived SetExternalBiasMaxIn = null;
        public event CommandReceived SetOutputVoltageIn = null;
        public event CommandReceived CalibrateIn = null;
        public event CommandReceived RangePeriodIn = null;
        public event CommandReceived ProfileIn = null;
        public event CommandReceived PidIn = null;
        public event CommandReceived SetResetIn = null;
        public event DataIn ExternalBiasIn = null;
        public event DataIn MonitorIn = null;
        #endregion
        #region properties
        /// <summary>
        /// The struct properties return a copy of the stored struct, but any arrays inside it are
        /// shared references to the board's own arrays.
        /// </summary>
        public DeviceValue value
        {
            get
            {
                return _value;
            }
        }
        public DeviceOutput output
        {
            get
            {
                return _output;
            }
        }
        public DeviceConfiguration configuration
        {
            get
            {
                return _configuration;
            }
        }
        public DeviceCalibration calibration
        {
            get
            {
                return _calibration;
            }
        }
        public DevicePidData pidData
        {
            get
            {
                return _pidData;
            }
        }
        public DevicePidSetup pidSetup
        {
            get
            {
                return _pidSetup;
            }
        }

        /// <summary>
        /// These are written only by the Process methods when a message of the right length
        /// arrives, and they start zeroed, with null arrays.
        /// </summary>
        private DeviceCalibration _calibration;
        private DeviceConfiguration _configuration;
        private DeviceOutput _output;
        private DeviceValue _value;
        private DevicePidData _pidData;
        private DevicePidSetup _pidSetup;

        //profile stuff
        private double[] _profileMonitor = null;
        /// <summary>
        /// These three buffers are allocated together by SetProfile and filled in place by
        /// ProcessProfileData. They remain null until SetProfile is called with enable set and a
        /// nonzero profilePoints, and until then profile replies are ignored.
        /// </summary>
        private double[] _profileCurrent = null;
        private double[] _profileDac = null;

        #endregion
        #region constructor
        /// <summary>
        /// The UI object is only created if DiagnosticMode is already true during construction;
        /// otherwise UI keeps whatever the base class gave it.
        /// </summary>
        public VALBEZA_I200Board()
            : base(2)
        {
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_I200;
            if (DiagnosticMode)
            {
                UI = new VALBEZA_I200BoardUI(this);

            }
        }
        #endregion
        #region custom methods
        /// <summary>
        /// Requests a monitor reading. The reply is handled under FETCHMONITOR, which raises
        /// MonitorIn with a float taken from the first four reply bytes.
        /// </summary>
        public void GetMonitorVoltage(bool background,PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.FETCHMONITOR;
            byte[] data = new byte[2] { 0, 0 };
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.FETCHMONITOR.ToString(), priority);
        }
        /// <summary>
        /// Converts a trigger count into elapsed seconds, using the timing last reported in the
        /// output message. The stored times are in microseconds and are scaled by 1e-6. The time
        /// argument is not used in the result.
        /// </summary>
        public float GetTime(UInt32 triggerCount,float time)
        {
            float totalTime;
            // The result is only computed in non-accumulating mode, and only once an output
            // message has allocated the time arrays. output.capacitor must be 0 or 1 here, or the
            // array index throws.
            if (output.accumulation == 0 && output.resetTime != null && output.settleTime != null)
            {
                float reset = (float)output.resetTime[output.capacitor] * 1e-6f;
                float settle = (float)output.settleTime[output.capacitor] * 1e-6f;
                float setup = (float)output.setupTime * 1e-6f;
                // A subSamples of 0 counts as 1, so the period is never divided by zero.
                int samples = (output.subSamples > 0) ? output.subSamples : 1;
                float extPeriod = output.period / samples;


                // One settle time, plus one sub-period per trigger, plus a reset/settle/setup
                // overhead for each completed group of samples (integer division). For example,
                // period 0.01 s, 2 sub-samples, reset 100, settle 50, setup 20 µs and 5 triggers
                // give 0.00005 + 5×0.005 + (4/2=2)×0.00017 = 0.02539 s.
                totalTime = settle + triggerCount * extPeriod + ((triggerCount - 1) / samples) * (reset + settle + setup);

            }
            else
            {
                // Any other mode, or an output message not yet received, yields 0.
                totalTime = 0.0f;
            }
            return totalTime;
        }
        /// <summary>
        /// Sends the volts as a 4-byte float in the machine's byte order. The reply raises
        /// SetOutputVoltageIn.
        /// </summary>
        public void SetOutputVoltage(float volts,bool background, PSIMessagePriority priority)
        {

            byte[] data = new byte[4];
            Array.Copy(BitConverter.GetBytes(volts), 0, data, 0, 4);
            SendExplicitMessageBS((int)StandardBSMessageCodes.OUTPUTVOLTAGE, data, background, StandardBSMessageCodes.OUTPUTVOLTAGE.ToString(), priority);

        }
        /// <summary>
        /// The mode goes in the first byte and the second byte is padding. The reply raises no
        /// event here; the new mode is only visible in a later output message, through
        /// output.accumulation.
        /// </summary>
        public void SetDeviceMode(byte accumulateMode, bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.CONFIGUREACCUMULATION;
            byte[] data = new byte[2] { 0, 0 };
            data[0] = accumulateMode;
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CONFIGUREACCUMULATION.ToString(), priority);
        }

        /// <summary>
        /// Sends the command to save the calibration to the device.
        /// 
        /// The UI must update the calibration status after sending the command.
        /// </summary>
        public void SaveCalibration(bool background, PSIMessagePriority priority)
        {
            // The reply to this command is not routed to any event in ProcessExplicitBSResponse.
            int command = (int)StandardBSMessageCodes.CALIBRATIONSAVE;
            byte[] data = new byte[2] { 0, 0 };
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CALIBRATIONSAVE.ToString(), priority);
        }
        /// <summary>
        /// Asks the device to recall its stored calibration. The reply raises CalibrationRclIn with
        /// the reply's error code.
        /// </summary>
        public void RecallCalibration(bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.CALIBRATIONRCL;
            byte[] data = new byte[2] { 0, 0 };
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CALIBRATIONRCL.ToString(), priority);
        }

        /// <summary>
        /// Encodes rising as 0 and falling as 1 in the first payload byte. The reply raises no
        /// event here.
        /// </summary>
        public void SetGatePolarity(bool rising, bool background, PSIMessagePriority priority)
        {
            byte level = 0;
            if (!rising)
            {
                level = 1;
            }
            int command = (int)StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY;
            byte[] data = new byte[2] { level, 0 };

            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CONFIGUREGATEEXTERNALPOLARITY.ToString(), priority);
        }
        /// <summary>
        /// The capacitor index goes in the first byte. The device's choice only shows up in the
        /// output message's capacitor field, which GetTime uses as an index.
        /// </summary>
        public void SetCapacitor(byte capacitor, bool background, PSIMessagePriority priority)
        {

            int command = (int)StandardBSMessageCodes.CONFIGURECAPACITOR;
            byte[] data = new byte[2] { capacitor, 0 };

            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CONFIGURECAPACITOR.ToString(), priority);
        }
        /// <summary>
        /// The enum member passed in is sent directly as the command byte with a 2-byte Int16
        /// payload. CONFIGUREHIVOLTAGEEXTERNALVOLTS replies raise SetExternalBiasIn and
        /// CONFIGUREHIVOLTAGEEXTERNALMAXVALUE replies raise SetExternalBiasMaxIn; any other member
        /// is sent as given.
        /// </summary>
        public void SetBias(StandardBSMessageCodes biasType, Int16 volts,bool background, PSIMessagePriority priority)
        {

            byte[] data = BitConverter.GetBytes(volts);

            SendExplicitMessageBS((byte)biasType, data, background, biasType.ToString(), priority);

        }
        /// <summary>
        /// The payload is 5 bytes: a 4-byte float period, then the sub-sample count in byte 4. The
        /// reply raises RangePeriodIn, the same event that SetRange uses.
        /// </summary>
        public void SetIntegrationPeriod(float integrationTime, byte subSamples, bool background, PSIMessagePriority priority)
        {

            byte[] data = new byte[5];
            BitConverter.GetBytes(integrationTime).CopyTo(data, 0);
            data[4] = subSamples;

            SendExplicitMessageBS((int)StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD, data, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD.ToString(), priority);
        }
        /// <summary>
        /// Packs a 32-byte payload: mode and rate (1 byte each), five floats, a UInt16 point count
        /// and two floats, which fill exactly 2+20+2+8 = 32 bytes. The PIDSETUP reply triggers an
        /// automatic GetPidSetup, so _pidSetup and DevicePidSetupIn reflect the device's accepted
        /// values rather than these arguments.
        /// </summary>
        public void SetPidSetup(byte mode, byte rate, float dacLow, float dacHigh, float kP, float kI, float I1I2LowLimit,UInt16 profilePoints,float profileDacLow,float profileDacHigh,bool background, PSIMessagePriority priority)
        {
            int i = 0;
            byte[] payload = new byte[32];
            payload[i++] = mode;
            payload[i++] = rate;
            BitConverter.GetBytes(dacLow).CopyTo(payload, i); i += 4;
            BitConverter.GetBytes(dacHigh).CopyTo(payload, i); i += 4;
            BitConverter.GetBytes(kP).CopyTo(payload, i); i += 4;
            BitConverter.GetBytes(kI).CopyTo(payload, i); i += 4;
            BitConverter.GetBytes(I1I2LowLimit).CopyTo(payload, i); i += 4;
            BitConverter.GetBytes(profilePoints).CopyTo(payload, i); i += 2;
            BitConverter.GetBytes(profileDacLow).CopyTo(payload, i); i += 4;
            BitConverter.GetBytes(profileDacHigh).CopyTo(payload, i); i += 4;
            SendExplicitMessageBS((int)StandardBSMessageCodes.PIDSETUP, payload, background, StandardBSMessageCodes.PIDSETUP.ToString(), priority);
        }
        /// <summary>
        /// Sends 1 or 0 in the first byte. The reply raises PidIn.
        /// </summary>
        public void SetPid(bool enable, bool background, PSIMessagePriority priority)
        {
            int i = 0;
            byte[] payload = new byte[2];
            payload[i++] = (byte)((enable) ? 1 : 0);
            payload[i++] = 0;
            SendExplicitMessageBS((int)StandardBSMessageCodes.PID, payload, background, StandardBSMessageCodes.PID.ToString(), priority);
        }
        /// <summary>
        /// The payload's first byte is set from enable before the buffer check below. The local
        /// buffers are only built from _pidSetup, which is only filled by a PIDSETUPREAD reply, so
        /// a setup readback must arrive before this call for the profile to be captured.
        /// </summary>
        public void SetProfile(bool enable, bool background, PSIMessagePriority priority)
        {
            int i = 0;
            byte[] payload = new byte[2];
            payload[i++] = (byte)((enable) ? 1 : 0);
            payload[i++] = 0;
            // With enable false or zero points, the existing buffers are left as they are, and
            // ProcessProfileData keeps writing into them if they exist.
            if (enable && _pidSetup.profilePoints > 0)
            {
                _profileCurrent = new double[_pidSetup.profilePoints];
                _profileMonitor = new double[_pidSetup.profilePoints];
                _profileDac = new double[_pidSetup.profilePoints];

                // The DAC axis is spread evenly from the low limit toward the high limit without
                // reaching it. For example, low 0, high 10 and 5 points give a step of 2 and
                // values 0, 2, 4, 6, 8.
                double step = (_pidSetup.profileDacHighLimit - _pidSetup.profileDacLowLimit) / (double)_pidSetup.profilePoints;
                for (int j = 0; j < _pidSetup.profilePoints; j++)
                {
                    _profileDac[j] = _pidSetup.profileDacLowLimit + ((j) * step);
                }
            }
            else
            {
                enable = false;
            }

            SendExplicitMessageBS((int)StandardBSMessageCodes.PROFILE, payload, background, StandardBSMessageCodes.PROFILE.ToString(), priority);
        }

        /// <summary>
        /// The connector type is sent as the first byte. The reply raises no event here.
        /// </summary>
        public void SetTriggerConnector(byte type,bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.TRIGGERCONNECTOR;
            byte[] data = new byte[2] { type, 0 };

            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.TRIGGERCONNECTOR.ToString(), priority);
        }
        /// <summary>
        /// Requests profile points. The reply is decoded by ProcessProfileData, which needs the
        /// buffers from SetProfile.
        /// </summary>
        public void GetProfile(bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.PROFILEREAD;
            byte[] data = new byte[2] { 0, 0 };
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.PROFILEREAD.ToString(), priority);
        }
        /// <summary>
        /// The reply is decoded by ProcessPidData into pidData and raises DevicePidIn.
        /// </summary>
        public void GetPid(bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.PIDREAD;
            byte[] data = new byte[2] { 0, 0 };
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.PIDREAD.ToString(), priority);
        }
        /// <summary>
        /// The reply is decoded by ProcessPidSetup into pidSetup. Also sent automatically after
        /// each PIDSETUP reply.
        /// </summary>
        public void GetPidSetup(bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.PIDSETUPREAD;
            byte[] data = new byte[2] { 0, 0 };
            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.PIDSETUPREAD.ToString(), priority);
        }
        /// <summary>
        /// Uses the same 5-byte layout as SetIntegrationPeriod, a float followed by the sub-sample
        /// byte, and its reply also raises RangePeriodIn.
        /// </summary>
        public void SetRange(float amps, byte subSamples, bool background, PSIMessagePriority priority)
        {

            byte[] data = new byte[5];
            BitConverter.GetBytes(amps).CopyTo(data, 0);
            data[4] = subSamples;
            SendExplicitMessageBS((int)StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE, data, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE.ToString(), priority);
        }

        /// <summary>
        /// Convert.ToByte turns clear into 1 or 0 in the first byte. The reply raises CalibrateIn.
        /// </summary>
        public void Calibrate(bool clear, bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.CALIBRATIONCHARGEGAIN;
            byte[] data = new byte[2] { Convert.ToByte(clear), 0 };

            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CALIBRATIONCHARGEGAIN.ToString(), priority);
        }

        /// <summary>
        /// The channel goes in the first byte. The reply raises no event here.
        /// </summary>
        public void SetCalibrationCurrent(byte channel,bool background, PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.CALIBRATIONCHARGESOURCE;
            byte[] data = new byte[2] { channel, 0 };

            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.CALIBRATIONCHARGESOURCE.ToString(), priority);
        }
        /// <summary>
        /// Builds an 8-byte payload: three UInt16 times (2 bytes each), then the two sw1 bytes. The
        /// device reports reset and settle times per capacitor in the output message, which is
        /// where GetTime reads them.
        /// </summary>
        public void SetResetTime(UInt16 resetTime, UInt16 settleTime, UInt16 setupTime,byte sw1TimeFront,byte sw1TimeBack, bool background, PSIMessagePriority priority)
        {
            byte[] rt = BitConverter.GetBytes(resetTime);
            byte[] st = BitConverter.GetBytes(settleTime);
            byte[] at = BitConverter.GetBytes(setupTime);

            byte[] data = new byte[(rt.Length+ st.Length+at.Length + 2)];
            int i = 0;

            rt.CopyTo(data, i);
            i += rt.Length;
            st.CopyTo(data, i);
            i += st.Length;
            at.CopyTo(data, i);
            i += at.Length;
            data[i++] = sw1TimeFront;
            data[i++] = sw1TimeBack;
            
            SendExplicitMessageBS((int)StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET, data, background, StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET.ToString(), priority);
        }
        
        /// <summary>
        /// The reply raises ExternalBiasIn with the float in its first four bytes, but only when
        /// the reply has at least four data bytes.
        /// </summary>
        public void ReadExternalBias(bool background,PSIMessagePriority priority)
        {
            int command = (int)StandardBSMessageCodes.FETCHEXTERNAL;
            byte[] data = new byte[2] { 0, 0 };

            SendExplicitMessageBS((byte)command, data, background, StandardBSMessageCodes.FETCHEXTERNAL.ToString(), priority);
        }
        #endregion
        #region required VALBEZABoard methods
        /// <summary>
        /// Decodes the periodic IO message, but only error-free messages of exactly
        /// DeviceDataOut.size bytes. DeviceStatusIn fires for every such message, while DeviceIOIn
        /// fires only when the header marks data as available.
        /// </summary>
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            if (!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)
            {
                DeviceDataOut dataOut = new DeviceDataOut();
                dataOut.header = GetMessageHeader(IOmessage.Data);

                // The first 12 bytes are the header read by GetMessageHeader, so the payload
                // starts at offset 12: trigger count at 12–15 and status byte at 16.
                int index = 12;
                dataOut.triggerCount = BitConverter.ToUInt32(IOmessage.Data, index); index += 4;

                dataOut.digital.measuring = ((IOmessage.Data[index] & 0x01) == 0x01);
                dataOut.digital.triggering = ((IOmessage.Data[index] & 0x02) == 0x02);
                dataOut.digital.calibrated = ((IOmessage.Data[index] & 0x04) == 0x04);
                dataOut.digital.hvEnable = ((IOmessage.Data[index] & 0x08) == 0x08);
                dataOut.digital.gate = ((IOmessage.Data[index] & 0x10) == 0x10);
                dataOut.digital.actuatorA = ((IOmessage.Data[index] & 0x20) == 0x20);
                dataOut.digital.actuatorB = ((IOmessage.Data[index] & 0x40) == 0x40);
                dataOut.digital.fastmode = ((IOmessage.Data[index] & 0x80) == 0x80);
                index++;
                if (DeviceStatusIn != null)
                {
                    DeviceStatusIn(dataOut.triggerCount, dataOut.digital);
                }

                // Without available data the message carries only status, and overrange, time and
                // data are left unset.
                if (dataOut.header.a500Time != DATA_NOT_AVAILABLE)
                {
                    uint mask = 0x01;


                    // Bit i of the overrange byte (offset 17) flags channel i; the mask doubles
                    // each pass, 0x01 then 0x02.
                    dataOut.overrange = new bool[CHANNEL_COUNT];
                    dataOut.overrangeMask = IOmessage.Data[index++];
                    for (int i = 0; i < CHANNEL_COUNT; i++)
                    {
                        dataOut.overrange[i] = ((dataOut.overrangeMask & mask) == mask);
                        mask *= 0x02;
                    }
                    // Bytes 18–19 are skipped; the time float then sits at 20–23 and the two
                    // channel samples at 24–31.
                    index += 2;


                    dataOut.time = BitConverter.ToSingle(IOmessage.Data, index); index += 4;
                    dataOut.data = new float[CHANNEL_COUNT];
                    for (int i = 0; i < CHANNEL_COUNT; i++)
                    {
                        dataOut.data[i] = BitConverter.ToSingle(IOmessage.Data, index); index += 4;
                    }

                    if (DeviceIOIn != null)
                    {
                        DeviceIOIn(dataOut);
                    }

                }
            }
        }
        /// <summary>
        /// Decodes the 12-byte value message: jumper byte, two UInt16 capacitor values (bytes 1–4),
        /// Int16 maxExternalHV (5–6), float outputRange (7–10) and a bipolar flag byte (11).
        /// </summary>
        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            if (!value.Error && value.Data.Length == 12)
            {
                int i = 0;

                byte jumper = value.Data[i++];
                // Bits 0–1 give hvExternal (0–3) and bit 3 gives hvExternalNeg; bit 2 is not
                // decoded.
                _value.jumper.hvExternal = (byte)(jumper & 0x03);
                _value.jumper.hvExternalNeg = Convert.ToBoolean(jumper & 0x08);
                // These keep the masked value itself, so a set bit reads as 16 or 32, not 1.
                _value.jumper.capacitor1 = (byte)(jumper & 0x10);
                _value.jumper.capacitor2 = (byte)(jumper & 0x20);
                _value.jumper.pressure = Convert.ToBoolean(jumper & 0x40);

                // A fresh array is allocated on each message, so copies held by earlier
                // DeviceValueIn handlers keep the older values.
                _value.capacitor = new UInt16[CAPACITOR_COUNT];
                for (int j = 0; j < CAPACITOR_COUNT; j++)
                {
                    _value.capacitor[j] = BitConverter.ToUInt16(value.Data, i);
                    i += 2;
                }

                _value.maxExternalHV = BitConverter.ToInt16(value.Data, i);
                i += 2;
                _value.outputRange = BitConverter.ToSingle(value.Data, i);
                i += 4;
                _value.outputBipolar = Convert.ToBoolean(value.Data[i]);
                i++;

                if (DeviceValueIn != null)
                {
                    DeviceValueIn(_value);
                }

            }
        }
        /// <summary>
        /// Requires exactly 45 bytes. The offsets add up as 3 single bytes, two floats (to 11), two
        /// bytes (13), a float and a UInt32 (21), four bytes (25), an Int16 (27), a float (31), two
        /// pairs of UInt16 times (39), a UInt16 (41), and four final bytes (45).
        /// </summary>
        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            if (!output.Error && output.Data.Length == 45)
            {
                int i = 0;

                _output.capacitor = output.Data[i++];
                _output.accumulation = output.Data[i++];
                _output.calibrationSource = output.Data[i++];
                _output.period = BitConverter.ToSingle(output.Data, i);
                i += 4;
                _output.range = BitConverter.ToSingle(output.Data, i);
                i += 4;
                _output.subSamples = output.Data[i++];
                _output.triggerConnector = output.Data[i++];
                _output.triggerDelay = BitConverter.ToSingle(output.Data, i);
                i += 4;
                _output.triggerPoints = BitConverter.ToUInt32(output.Data, i);
                i += 4;
                // BitConverter.ToBoolean reads one byte, treating any nonzero value as true.
                _output.triggerPolarity = BitConverter.ToBoolean(output.Data, i++);
                _output.triggerSource = output.Data[i++];
                _output.dataFeed = output.Data[i++];
                _output.dataPoints = output.Data[i++];
                _output.externalBias = BitConverter.ToInt16(output.Data, i);
                i += 2;
                _output.dacAux = BitConverter.ToSingle(output.Data, i);
                i += 4;
                // These arrays are allocated here, and until the first output message GetTime
                // returns 0 because they are null.
                _output.resetTime = new UInt16[CAPACITOR_COUNT];
                for(int j=0; j<CAPACITOR_COUNT; j++)
                {
                    _output.resetTime[j] = BitConverter.ToUInt16(output.Data, i);
                    i += 2;
                }
                _output.settleTime = new UInt16[CAPACITOR_COUNT];
                for (int j = 0; j < CAPACITOR_COUNT; j++)
                {
                    _output.settleTime[j] = BitConverter.ToUInt16(output.Data, i);
                    i += 2;
                }
                _output.setupTime = BitConverter.ToUInt16(output.Data, i);
                i += 2;

                _output.sw1Time = new byte[2];
                _output.sw1Time[0] = output.Data[i++];
                _output.sw1Time[1] = output.Data[i++];

                _output.pidEnable = output.Data[i++];
                _output.profileEnable = output.Data[i++];
                if (DeviceOutputIn != null)
                {
                    DeviceOutputIn(_output);
                }
            }
        }
        /// <summary>
        /// Handles PIDREAD replies: seven 4-byte floats (28 bytes) followed by a limit byte, so 29
        /// bytes exactly.
        /// </summary>
        private void ProcessPidData(VALBEZALoopInMessage pidData)
        {
            if (!pidData.Error && pidData.Data.Length == 29)
            {
                int i = 0;
                _pidData.dacStart = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.dacActual = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.dacMonitor = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.currentActual = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.currentTarget = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.errorSum = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.followingError = BitConverter.ToSingle(pidData.Data, i); i += 4;
                _pidData.limitHit = pidData.Data[i++];
                if (DevicePidIn != null)
                {
                    DevicePidIn(_pidData);
                }
            }
        }
        /// <summary>
        /// Handles PIDSETUPREAD replies, mirroring the SetPidSetup payload layout. The
        /// profilePoints stored here is what SetProfile later uses to size the profile buffers.
        /// </summary>
        private void ProcessPidSetup(VALBEZALoopInMessage pidSetup)
        {
            if (!pidSetup.Error && pidSetup.Data.Length == 32)
            {
                int i = 0;
                _pidSetup.dataMode = pidSetup.Data[i++];
                _pidSetup.rate = pidSetup.Data[i++];
                _pidSetup.dacLowLimit = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                _pidSetup.dacHighLimit = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                _pidSetup.kP = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                _pidSetup.kI = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                _pidSetup.I1I2LowLimit = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                _pidSetup.profilePoints = BitConverter.ToUInt16(pidSetup.Data, i); i += 2;
                _pidSetup.profileDacLowLimit = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                _pidSetup.profileDacHighLimit = BitConverter.ToSingle(pidSetup.Data, i); i += 4;
                if (DevicePidSetupIn != null)
                {
                    DevicePidSetupIn(_pidSetup);
                }
            }
        }
        /// <summary>
        /// Unlike the other parsers, this one checks ErrorCode == 0. It also ignores replies until
        /// SetProfile has allocated all three buffers.
        /// </summary>
        private void ProcessProfileData(VALBEZALoopInMessage profileData)
        {
            if (profileData.ErrorCode == 0 && profileData.Data.Length >= 1 && _profileMonitor != null &&
                _profileCurrent != null && _profileDac != null)
            {
                int i = 0;
                // The first byte is the point count, so a single reply carries at most 255 points.
                int points = (int)profileData.Data[i++];
                // The length must be exactly 1 count byte + 2 start-index bytes + 8 bytes per
                // point. For example, 3 points need 27 bytes. Nothing is parsed when no
                // GetProfileIn handler is attached.
                if (points > 0 &&
                    profileData.Data.Length == 1 + 2 + (8 * points) &&
                    GetProfileIn != null)
                {
                    // The start index places this reply's points within the buffers, so points can
                    // arrive over several replies.
                    int startIndex = (int)BitConverter.ToUInt16(profileData.Data, i); i += 2;
                    int count = startIndex;
                    // Each point is a current float followed by a monitor float. Writing stops at
                    // the buffer end even if the reply holds more points.
                    for (int j = 0; j < points && count<_profileMonitor.Length; j++,count++)
                    {
                        _profileCurrent[count] = (double)BitConverter.ToSingle(profileData.Data, i); i += 4;
                        _profileMonitor[count] = (double)BitConverter.ToSingle(profileData.Data, i); i += 4;

                    }
                    // count is the start index plus the points written. For example, start 10 with
                    // 3 points stored passes 13, and the DAC buffer is passed alongside as
                    // computed by SetProfile.
                    GetProfileIn(count, _profileDac, _profileCurrent, _profileMonitor);

                }
            }
        }
        /// <summary>
        /// Requires 17 bytes: four gain floats (16 bytes), then one valid byte.
        /// </summary>
        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            if (!calibration.Error && calibration.Data.Length == 17)
            {
                int i = 0;

                // Capacitor is the outer loop, so the floats arrive as [cap0,ch0], [cap0,ch1],
                // [cap1,ch0], [cap1,ch1].
                _calibration.gain = new float[CAPACITOR_COUNT, CHANNEL_COUNT];
                for (int j = 0; j < CAPACITOR_COUNT; j++)
                {
                    for (int k = 0; k < CHANNEL_COUNT; k++)
                    {
                        _calibration.gain[j, k] = BitConverter.ToSingle(calibration.Data, i);
                        i += 4;
                    }
                }

                // Bit j of this byte marks channel j's calibration as valid.
                byte validBits = calibration.Data[i++];
                _calibration.valid = new bool[CHANNEL_COUNT];

                byte validMask = 0x01;
                for (int j = 0; j < CHANNEL_COUNT; j++)
                {
                    _calibration.valid[j] = ((validBits & validMask) == validMask);
                    validMask *= 2;
                }

                if (DeviceCalibrationIn != null)
                {
                    DeviceCalibrationIn(_calibration);
                }
            }
        }
        /// <summary>
        /// Requires exactly 2 bytes, read as one Int16.
        /// </summary>
        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            if (!configuration.Error && configuration.Data.Length == 2)
            {
                int i = 0;
                _configuration.externalBiasMax = BitConverter.ToInt16(configuration.Data, i);
                if (DeviceConfigurationIn != null)
                {
                    DeviceConfigurationIn(_configuration);
                }
            }
        }
        /// <summary>
        /// Routes each command reply by its command code. Codes without a case here, such as
        /// CALIBRATIONSAVE, CONFIGURECAPACITOR or TRIGGERCONNECTOR, raise nothing. Any exception,
        /// including one thrown by an event handler, is caught and discarded, so a failing
        /// subscriber goes unreported.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            try
            {
                switch ((StandardBSMessageCodes)BSmessage.Command)
                {

                    case StandardBSMessageCodes.OUTPUTVOLTAGE:
                        if (SetOutputVoltageIn != null)
                        {
                            SetOutputVoltageIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.FETCHMONITOR:
                        if (MonitorIn != null)
                        {
                            // A monitor reply shorter than four bytes raises no event.
                            if (MonitorIn != null && BSmessage.Data.Length >= sizeof(float))
                            {
                                MonitorIn((ErrorCodes)BSmessage.ErrorCode, BitConverter.ToSingle(BSmessage.Data, 0));
                            }
                        }
                        break;

                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALPERIOD:
                        if (RangePeriodIn != null)
                        {
                            RangePeriodIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALRANGE:
                        if (RangePeriodIn != null)
                        {
                            RangePeriodIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.CALIBRATIONCHARGEGAIN:
                        if (CalibrateIn != null)
                        {
                            CalibrateIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALVOLTS:
                        if (SetExternalBiasIn != null)
                        {
                            SetExternalBiasIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.CONFIGUREGATEINTERNALRESET:
                        if (SetResetIn != null)
                        {
                            SetResetIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.CONFIGUREHIVOLTAGEEXTERNALMAXVALUE:
                        if (SetExternalBiasMaxIn != null)
                        {
                            SetExternalBiasMaxIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.FETCHEXTERNAL:
                        if (ExternalBiasIn != null && BSmessage.Data.Length >= sizeof(float))
                        {
                            ExternalBiasIn((ErrorCodes)BSmessage.ErrorCode, BitConverter.ToSingle(BSmessage.Data, 0));
                        }
                        break;
                    case StandardBSMessageCodes.CALIBRATIONRCL:
                        if (CalibrationRclIn != null)
                        {
                            CalibrationRclIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.PID:
                        if (PidIn != null)
                        {
                            PidIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    // A PIDSETUP reply is not passed to subscribers; a readback is sent instead,
                    // and its PIDSETUPREAD reply updates pidSetup.
                    case StandardBSMessageCodes.PIDSETUP:
                        GetPidSetup(true, PSIMessagePriority.MEDIUM);
                        break;
                    // These replies carry data and are decoded by the private parsers rather than
                    // raising a CommandReceived event.
                    case StandardBSMessageCodes.PIDREAD:
                        ProcessPidData(BSmessage);
                        break;
                    case StandardBSMessageCodes.PIDSETUPREAD:
                        ProcessPidSetup(BSmessage);
                        break;
                    case StandardBSMessageCodes.PROFILE:
                        if (ProfileIn != null)
                        {
                            ProfileIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                        break;
                    case StandardBSMessageCodes.PROFILEREAD:
                        ProcessProfileData(BSmessage);
                        break;
                }
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Timeout, echo and checksum failures and successful sends all take no action in this
        /// class.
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
        #region XML methods
        /// <summary>
        /// Load from XML.
        /// 
        /// This method is currently empty, since the board loads nothing from the XML
        /// </summary>
        /// <param name="loopNode"></param>
        public override void LoadXML(XmlNode loopNode)
        {
        }

        /// <summary>
        /// Save to XML
        /// </summary>
        /// <returns>string</returns>
        public override string SaveXML()
        {
            // Produces a tab-indented board fragment with a fixed type tag, the escaped name and
            // the address. LoadXML reads none of it back.
            string result = "\t<board>\n";
            result += "\t<type>I200</type>\n";
            // SecurityElement.Escape replaces XML special characters, so a name containing < or &
            // still produces well-formed output.
            result += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            result += "\t<address>" + Address.ToString() + "</address>\n";
            result += "\t</board>\n";
            return result;
        }
        #endregion
        /// <summary>
        /// Accepts any wire and data without acting on them, and reports true every time.
        /// </summary>
        public override bool setValue(int wire, DataType data)
        {
            return true;
        }
    }
}
