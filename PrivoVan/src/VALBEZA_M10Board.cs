/*
 * Drives an M10-type board over a message loop. Public methods pack command arguments into small
 * byte payloads and send them as explicit board-specific messages. The overridden Process methods
 * unpack the board's replies and raise events. Periodic IO replies become a DeviceDataOut: a
 * status event fires first, and the full IO event fires only when the header reports data.
 * Read-back replies for value, output, configuration and calibration are stored in private
 * structures, which the accessors expose, before the matching event fires; command replies are
 * routed by command code to per-command events carrying the board's error code. Multi-byte fields
 * use BitConverter, so payloads follow the host's byte order.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Text;
using NationalInstruments;
using NationalInstruments.UI.WindowsForms;
using System.Xml;

namespace PrivoVan
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class VALBEZA_M10Board : VALBEZABoard
    {
        /// <summary>
        /// Command codes used both as the outgoing command number and to route replies. Numbering
        /// starts at 1 and each member is one higher, so CalibrateClear is 2 and OutputVoltage is
        /// 10; these match the literal numbers the send methods pass to the loop.
        /// </summary>
        public enum StandardBSMessageCodes : int
        {
            Calibrate = 1,
            CalibrateClear,
            ConfigureDigitalPolarity,
            ConfigurePeriod,
            ConfigurePulseTrain,
            ConfigureRange,
            FetchTemperature,
            OutputDigital,
            OutputPulseTrain,
            OutputVoltage
        };

        #region Data Structures
        /// <summary>
        /// Decoded IO reply, built fresh for each accepted message. The array fields stay null when
        /// the header reports no data, because ProcessIOResponse then stops after the status byte.
        /// </summary>
        public struct DeviceDataOut
        {
            public VALBEZABoard.MessageHeader header;
            // Sequential counter for triggers out.
            public uint triggerCount;
            // Digital state of board.
            public DeviceDigital digital;
            // Digital inputs.
            public bool[] digIn;
            // Pulse train status.
            public bool[] pulsing;
            // Input overrange flags.
            public bool[] overrange;
            // Input voltages.
            public float[] volts;
            // The size of the of the DeviceDataOut structure.
            public static int size = 28;
        }
        /// <summary>
        /// Output gain and zero terms per output, plus input terms indexed [range, channel] for 4
        /// ranges by 2 inputs. The 80-byte calibration payload holds these four arrays in this
        /// order: 8 + 8 + 32 + 32 bytes.
        /// </summary>
        public struct DeviceCalibration
        {
            public float[] gainOutput;
            public float[] zeroOutput;

            public float[,] gainInput;
            public float[,] zeroInput;
        }
        /// <summary>
        /// Configuration as read back: one range byte per analog input, one polarity flag per
        /// digital input, then the pulse-train polarity, period and high time, and one point count
        /// per digital output.
        /// </summary>
        public struct DeviceConfiguration
        {
            public byte[] range;
            public bool[] digitalPolarity;
            public byte pulseTrainPolarity;
            public ushort pulseTrainPeriod;
            public ushort pulseTrainHighTime;
            public ushort[] pulseTrainPoints;
        }

        /// <summary>
        /// Flags taken from the IO reply's status byte: measuring is bit 0, triggering bit 1 and
        /// fastmode bit 7.
        /// </summary>
        public struct DeviceDigital
        {
            // if true the board is measuring
            public bool measuring;
            // if true the board is transmitting a pulsed signal
            public bool triggering;
            // if true the board scans at 50Khz instead of 5Kkz
            public bool fastmode;
        }

        /// <summary>
        /// Output state as read back: four digital output flags, two DAC values, the trigger period
        /// and the trigger point count.
        /// </summary>
        public struct DeviceOutput
        {
            public bool[] digOut;
            public float[] dac;
            public float period;
            public uint triggerPoints;
        }

        /// <summary>
        /// Board description as read back: jumper byte, model character, range and bipolar flag for
        /// each of four inputs, and the output range and bipolar flag.
        /// </summary>
        public struct DeviceValue
        {
            public byte jumper;
            public char model;
            public float[] inputRange;
            public bool[] inputBipolar;
            public float outputRange;
            public bool outputBipolar;
        }

        // Delegate used to announce an explicit message response from the device
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void DeviceStatusInDelegate(uint triggerCount, DeviceDigital digital);

        // Delegate used to determine if there are any data in the queue
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void DeviceIOInDelegate(DeviceDataOut io);

        /// <summary>
        /// Each Get delegate receives a copy of the matching private structure after its Process
        /// method has filled it. The arrays inside are the same instances the board keeps.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetValueDelegate(DeviceValue value);

        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);

        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetCalibrationDelegate(DeviceCalibration calibration);

        [System.Runtime.InteropServices.ComVisible(false)]
        public delegate void GetOutputDelegate(DeviceOutput output);
        #endregion

        #region static

        /// <summary>
        /// The size of the calibration structure, which can be stored on the EEPROM for each board.
        /// </summary>
        public const int CalibrationSize = 80;
        /// <summary>
        /// Counts that size the arrays and loops of every payload layout. CalibrationSize and the
        /// fixed lengths checked in the Process methods are literals that do not follow these
        /// counts, so any change here must be matched there.
        /// </summary>
        public const int ADC_COUNT = 2;
        public const int DAC_COUNT = 2;
        public const int DIGIN_COUNT = 4;
        public const int DIGOUT_COUNT = 4;
        public const int ANALOGIN_COUNT = 2;
        public const int ANALOGOUT_COUNT = 2;
        public const int RANGE_COUNT = 4;

        #endregion

        #region delegate events
        // board will announce it received an explicit message from the controller.
        public event DeviceStatusInDelegate DeviceStatusIn;
        /// <summary>
        /// Raised only for IO replies whose header reports data, and always after DeviceStatusIn
        /// for the same reply.
        /// </summary>
        public event DeviceIOInDelegate DeviceIOIn;
        public event GetValueDelegate DeviceValueIn;
        public event GetConfigurationDelegate DeviceConfigurationIn;
        public event GetCalibrationDelegate DeviceCalibrationIn;
        public event GetOutputDelegate DeviceOutputIn;
        /// <summary>
        /// Command-reply events. Each receives the error code from the reply to its command,
        /// without the reply's Error flag being checked, so handlers must inspect the code
        /// themselves.
        /// </summary>
        public event PSIElement.CommandReceived SetAnalogIn;
        public event PSIElement.CommandReceived SetDigitalIn;
        public event PSIElement.CommandReceived SetRangeIn;
        public event PSIElement.CommandReceived SetPeriodIn;
        public event PSIElement.CommandReceived SetPulseTrainIn;
        /// <summary>
        /// Shared by Calibrate and CalibrateClear replies, so the event alone does not say which
        /// command answered.
        /// </summary>
        public event PSIElement.CommandReceived CalibrateIn;
        public event PSIElement.CommandReceived ConfigurePulseTrainIn;
        /// <summary>
        /// Fires only for error-free replies carrying exactly one 4-byte float.
        /// </summary>
        public event PSIElement.DataIn GetTemperatureIn;

        #endregion

        #region accessors
        /// <summary>
        /// Returns a copy of the struct, but its arrays are the board's own instances, so writing
        /// an element changes the stored calibration. ProcessBoardCalibration overwrites these
        /// arrays in place, so a copy taken earlier also sees later read-backs.
        /// </summary>
        [Browsable(false)]
        public DeviceCalibration calibration
        {
            get
            {
                return _calibration;
            }
        }

        /// <summary>
        /// The arrays are null until the first configuration read-back. Each read-back allocates
        /// new arrays, so copies taken earlier keep the older values.
        /// </summary>
        [Browsable(false)]
        public DeviceConfiguration configuration
        {
            get
            {
                return _configuration;
            }
        }

        /// <summary>
        /// Arrays are null before the first output read-back and are replaced, not overwritten, on
        /// each one.
        /// </summary>
        [Browsable(false)]
        public DeviceOutput output
        {
            get
            {
                return _output;
            }
        }

        /// <summary>
        /// Arrays are null before the first value read-back and are replaced on each one.
        /// </summary>
        [Browsable(false)]
        public DeviceValue value
        {
            get
            {
                return _value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Allocates only the calibration arrays, so Calibrate and ProcessBoardCalibration can
        /// index into them at once. The other three structures keep null arrays until their first
        /// reply.
        /// </summary>
        public VALBEZA_M10Board()
            : base(0)
        {
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_M10;

            _calibration.gainOutput = new float[ADC_COUNT];
            _calibration.zeroOutput = new float[ADC_COUNT];
            _calibration.gainInput = new float[DIGOUT_COUNT, ANALOGIN_COUNT];
            _calibration.zeroInput = new float[DIGOUT_COUNT, ANALOGIN_COUNT];

            // set a default calibration
            for (int i = 0; i < ADC_COUNT; i++)
            {
                _calibration.gainOutput[i] = 0f;
                _calibration.zeroOutput[i] = 0f;
            }

            // Input terms are indexed [range, input], covering all 4 ranges for each of the 2
            // inputs.
            for (int r = 0; r < RANGE_COUNT; r++)
            {
                for (int i = 0; i < ANALOGIN_COUNT; i++)
                {
                    _calibration.gainInput[r, i] = 0f;
                    _calibration.zeroInput[r, i] = 0f;
                }
            }

            // The diagnostic UI is created only if the shared DiagnosticMode flag is already set
            // when the board is constructed.
            if (VALBEZABoard.DiagnosticMode)
            {
                UI = new VALBEZA_M10BoardUI(this);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// This method is used to determine a time based on the trigger count for this device at
        /// the current trigger frequency.
        /// </summary>
        /// <param name="triggerCount"></param>
        /// <returns>Time in microseconds</returns>
        public float GetTime(uint triggerCount)
        {
            return triggerCount;
        }
        #endregion

        #region VALBEZABoard Overrides
        #region BoardResponse
        /// <summary>
        /// Accepts only error-free replies of exactly 28 bytes. Fields start at offset 12: trigger
        /// count (to 16), status byte (17), digital inputs (18), pulse-train flags (19), overrange
        /// flags (20) and two input voltages as floats (28). A reply of any other length is dropped
        /// with no event.
        /// </summary>
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            // at least confirm that we have the right amount of data.
            if (!IOmessage.Error && IOmessage.Data.Length == DeviceDataOut.size)
            {
                DeviceDataOut ioData = new DeviceDataOut();

                ioData.header = GetMessageHeader(IOmessage.Data);

                // Offset 12 is where the board-specific fields begin, after the message header
                // bytes.
                int index = 12;
                ioData.triggerCount = BitConverter.ToUInt32(IOmessage.Data, index);
                index += 4;

                // Fill in the digital status
                byte digBF = IOmessage.Data[index++];
                ioData.digital.measuring = (digBF & 0x01) == 0x01;
                ioData.digital.triggering = (digBF & 0x02) == 0x02;
                ioData.digital.fastmode = (digBF & 0x80) == 0x80;

                // announce that we have received a status update
                if (DeviceStatusIn != null)
                {
                    DeviceStatusIn(ioData.triggerCount, ioData.digital);
                }

                // see if we have length of a7 data
                if (ioData.header.a500Time != DATA_NOT_AVAILABLE)
                {
                    // digital in data
                    byte mask = 1;
                    ioData.digIn = new bool[DIGIN_COUNT];
                    for (int i = 0; i < DIGIN_COUNT; i++)
                    {
                        ioData.digIn[i] = ((IOmessage.Data[index] & mask) == mask);
                        mask <<= 1;
                    }
                    // Each flag group occupies one whole byte, so the index advances by one after
                    // each loop regardless of how many bits were read.
                    index++;

                    // pulsing train data
                    mask = 1;
                    // One pulse-train flag is read per digital input position, from the low four
                    // bits.
                    ioData.pulsing = new bool[DIGIN_COUNT];
                    for (int i = 0; i < DIGIN_COUNT; i++)
                    {
                        ioData.pulsing[i] = ((IOmessage.Data[index] & mask) == mask);
                        mask <<= 1;
                    }
                    index++;

                    // input overrange data
                    ioData.overrange = new bool[ANALOGIN_COUNT];
                    mask = 1;
                    for (int i = 0; i < ANALOGIN_COUNT; i++)
                    {
                        ioData.overrange[i] = ((IOmessage.Data[index] & mask) == mask);
                        mask <<= 1;
                    }
                    index++;

                    // The two floats at offsets 20 and 24 complete the 28-byte payload.
                    ioData.volts = new float[ANALOGIN_COUNT];
                    for (int i = 0; i < ANALOGIN_COUNT; i++)
                    {
                        ioData.volts[i] = BitConverter.ToSingle(IOmessage.Data, index);
                        index += 4;
                    }

                    if (DeviceIOIn != null)
                    {
                        DeviceIOIn(ioData);
                    }
                }
            }
        }
        #endregion

        #region BSResponse

        /// <summary>
        /// Routes a command reply by its command code to that command's event. Codes with no case
        /// here, such as ConfigureDigitalPolarity, raise nothing. Only the temperature case checks
        /// the reply's Error flag and data.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
            switch ((StandardBSMessageCodes)BSmessage.Command)
            {
                case StandardBSMessageCodes.ConfigureRange:
                    {
                        if (SetRangeIn != null)
                        {
                            SetRangeIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.ConfigurePeriod:
                    {
                        if (SetPeriodIn != null)
                        {
                            SetPeriodIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.ConfigurePulseTrain:
                    {
                        if (ConfigurePulseTrainIn != null)
                        {
                            ConfigurePulseTrainIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.OutputVoltage:
                    {
                        if (SetAnalogIn != null)
                        {
                            SetAnalogIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.OutputDigital:
                    {
                        if (SetDigitalIn != null)
                        {
                            SetDigitalIn((ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.OutputPulseTrain:
                    {
                        if (SetPulseTrainIn != null)
                        {
                            SetPulseTrainIn((VALBEZABoard.ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.FetchTemperature:
                    {
                        // make sure we have enough data and know what to do with it.
                        if (!BSmessage.Error && GetTemperatureIn != null && BSmessage.Data != null && BSmessage.Data.Length == 4)
                        {
                            GetTemperatureIn((ErrorCodes)BSmessage.ErrorCode, BitConverter.ToSingle(BSmessage.Data, 0));
                        }
                    }
                    break;
                // Calibrate and CalibrateClear replies both go to CalibrateIn.
                case StandardBSMessageCodes.Calibrate:
                    {
                        if (CalibrateIn != null)
                        {
                            CalibrateIn((VALBEZABoard.ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
                case StandardBSMessageCodes.CalibrateClear:
                    {
                        if (CalibrateIn != null)
                        {
                            CalibrateIn((VALBEZABoard.ErrorCodes)BSmessage.ErrorCode);
                        }
                    }
                    break;
            }
        }

        #endregion

        #region Gets

        /// <summary>
        /// Accepts only error-free 24-byte replies: jumper (1), model (2), four input range floats
        /// (to 18), bipolar flag byte (19), output range float (23) and output bipolar byte (24).
        /// The result is stored in _value before DeviceValueIn fires.
        /// </summary>
        protected override void ProcessBoardValue(VALBEZALoopInMessage value)
        {
            // at least confirm that we have the right amount of data.
            if (!value.Error && value.Data.Length == 24)
            {
                int index = 0;

                _value.jumper = value.Data[index++];
                // The byte is widened straight to a char, so values 0 to 255 become the same code
                // points.
                _value.model = (char)value.Data[index++];

                _value.inputRange = new float[4];
                for (int i = 0; i < 4; i++)
                {
                    _value.inputRange[i] = BitConverter.ToSingle(value.Data, index);
                    index += 4;
                }

                _value.inputBipolar = new bool[4];
                byte mask = 1;
                for (int i = 0; i < 4; i++)
                {
                    _value.inputBipolar[i] = ((value.Data[index] & mask) == mask);
                    mask <<= 1;
                }
                index++;

                _value.outputRange = BitConverter.ToSingle(value.Data, index);
                index += 4;

                // Only bit 0 of the final byte is read.
                _value.outputBipolar = ((value.Data[index++] & 0x01) == 0x01);

                if (DeviceValueIn != null)
                {
                    DeviceValueIn(_value);
                }
            }
        }

        /// <summary>
        /// Accepts only error-free 17-byte replies: the digital output byte (1), two DAC floats (to
        /// 9), the period float (13) and the trigger point count (17). New arrays are allocated
        /// each time.
        /// </summary>
        protected override void ProcessBoardOutput(VALBEZALoopInMessage output)
        {
            // at least confirm that we have the right amount of data.
            if (!output.Error && output.Data.Length == 17)
            {
                int index = 0;
                _output.digOut = new bool[DIGOUT_COUNT];
                byte mask = 1;
                for (int i = 0; i < DIGOUT_COUNT; i++)
                {
                    _output.digOut[i] = ((output.Data[index] & mask) == mask);
                    mask <<= 1;
                }
                index++;

                _output.dac = new float[DAC_COUNT];
                for (int i = 0; i < DAC_COUNT; i++)
                {
                    _output.dac[i] = BitConverter.ToSingle(output.Data, index);
                    index += 4;
                }

                _output.period = BitConverter.ToSingle(output.Data, index);
                index += 4;

                _output.triggerPoints = BitConverter.ToUInt32(output.Data, index);
                index += 4;

                if (DeviceOutputIn != null)
                {
                    DeviceOutputIn(_output);
                }
            }
        }

        /// <summary>
        /// Accepts only error-free 16-byte replies: two range bytes (2), digital polarity byte (3),
        /// pulse-train polarity (4), period (6), high time (8) and four 16-bit point counts (16).
        /// The bytes from offset 3 follow the same layout as the payload ConfigurePulseTrain sends.
        /// </summary>
        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
        {
            // at least confirm that we have the right amount of data.
            if (!configuration.Error && configuration.Data.Length == 16)
            {
                int index = 0;
                _configuration.range = new byte[ANALOGIN_COUNT];
                for (int i = 0; i < ANALOGOUT_COUNT; i++)
                {
                    _configuration.range[i] = configuration.Data[index++];
                }

                _configuration.digitalPolarity = new bool[DIGIN_COUNT];
                byte mask = 1;
                for (int i = 0; i < DIGIN_COUNT; i++)
                {
                    _configuration.digitalPolarity[i] = ((configuration.Data[index] & mask) == mask);
                    mask <<= 1;
                }
                index++;

                _configuration.pulseTrainPolarity = configuration.Data[index++];
                _configuration.pulseTrainPeriod = BitConverter.ToUInt16(configuration.Data, index);
                index += 2;
                _configuration.pulseTrainHighTime = BitConverter.ToUInt16(configuration.Data, index);
                index += 2;

                _configuration.pulseTrainPoints = new ushort[DIGOUT_COUNT];
                for (int i = 0; i < DIGOUT_COUNT; i++)
                {
                    _configuration.pulseTrainPoints[i] = BitConverter.ToUInt16(configuration.Data, index);
                    index += 2;
                }

                if (DeviceConfigurationIn != null)
                {
                    DeviceConfigurationIn(_configuration);
                }
            }
        }

        /// <summary>
        /// Accepts only error-free 80-byte replies and decodes them in the order Calibrate encodes
        /// them. Output gains sit at 0 and 4 and output zeros at 8 and 12. Input gains fill bytes
        /// 16 to 47 and input zeros bytes 48 to 79. Values go into the existing arrays rather than
        /// new ones.
        /// </summary>
        protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
        {
            // at least confirm that we have the right amount of data.
            if (!calibration.Error && calibration.Data.Length == VALBEZA_M10Board.CalibrationSize)
            {
                int index = 0;
                for (int i = 0; i < ADC_COUNT; i++)
                {
                    _calibration.gainOutput[i] = BitConverter.ToSingle(calibration.Data, index);
                    index += 4;
                }
                for (int i = 0; i < DAC_COUNT; i++)
                {
                    _calibration.zeroOutput[i] = BitConverter.ToSingle(calibration.Data, index);
                    index += 4;
                }

                // Input terms are range-major. The gain for range r and input i sits at 16 + 8r +
                // 4i, so range 2 input 1 is at byte 36; zeros follow the same pattern from 48.
                for (int r = 0; r < RANGE_COUNT; r++)
                {
                    for (int i = 0; i < DAC_COUNT; i++)
                    {
                        _calibration.gainInput[r, i] = BitConverter.ToSingle(calibration.Data, index);
                        index += 4;
                    }
                }
                for (int r = 0; r < RANGE_COUNT; r++)
                {
                    for (int i = 0; i < DAC_COUNT; i++)
                    {
                        _calibration.zeroInput[r, i] = BitConverter.ToSingle(calibration.Data, index);
                        index += 4;
                    }
                }

                if (DeviceCalibrationIn != null)
                {
                    DeviceCalibrationIn(_calibration);
                }
            }
        }

        #endregion
        #endregion

        #region Sets/Gets
        #region Explicit Messages
        #region Calibration
        /// <summary>
        /// This method sets the Calibration structure of the board.
        /// </summary>
        /// <param name="calibration"></param>
        /// <param name="background"></param>
        /// <param name="priority"></param>
        public void Calibrate(DeviceCalibration calibration, bool background, PSIMessagePriority priority)
        {
            // Builds the 80-byte payload in the exact order ProcessBoardCalibration reads it, so a
            // structure read from the board can be sent back unchanged. The arrays must hold at
            // least 2 output terms and 4 by 2 input terms, or the indexing throws.
            byte[] data = new byte[CalibrationSize];

            int offset = 0;

            for (int i = 0; i < ADC_COUNT; i++)
            {
                Array.Copy(BitConverter.GetBytes(calibration.gainOutput[i]), 0, data, offset, 4);
                offset += 4;
            }
            for (int i = 0; i < DAC_COUNT; i++)
            {
                Array.Copy(BitConverter.GetBytes(calibration.zeroOutput[i]), 0, data, offset, 4);
                offset += 4;
            }

            for (int r = 0; r < RANGE_COUNT; r++)
            {
                for (int i = 0; i < DAC_COUNT; i++)
                {
                    Array.Copy(BitConverter.GetBytes(calibration.gainInput[r, i]), 0, data, offset, 4);
                    offset += 4;
                }
            }
            for (int r = 0; r < RANGE_COUNT; r++)
            {
                for (int i = 0; i < DAC_COUNT; i++)
                {
                    Array.Copy(BitConverter.GetBytes(calibration.zeroInput[r, i]), 0, data, offset, 4);
                    offset += 4;
                }
            }

            // Command number 1 equals StandardBSMessageCodes.Calibrate, so the board's reply is
            // routed to CalibrateIn.
            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 1, data, StandardBSMessageCodes.Calibrate.ToString());

            // The caller's background flag is applied before the message is handed to
            // ExplicitBSMessageOut.
            msgOut.BackgroundMessage = background;

            ExplicitBSMessageOut(msgOut);
        }

        public void CalibrateClear(bool background, PSIMessagePriority priority)
        {
            // Sends command 2 with a new two-byte payload; the reply also arrives through
            // CalibrateIn.
            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 2, new byte[2], StandardBSMessageCodes.CalibrateClear.ToString());

            msgOut.BackgroundMessage = background;
            ExplicitBSMessageOut(msgOut);
        }

        #endregion
        #region System
        public void GetTemperature(bool background, PSIMessagePriority priority)
        {
                      // Sends command 7 with a two-byte payload. The temperature is not returned
                      // here; it comes back later through GetTemperatureIn.
                      VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 7, new byte[2], StandardBSMessageCodes.FetchTemperature.ToString());

            msgOut.BackgroundMessage = background;
            ExplicitBSMessageOut(msgOut);
        }

        #endregion
        #region Outputs
        public void SetAnalog(byte channel, float data, bool background, PSIMessagePriority priority)
        {
            // Payload is 5 bytes: the channel number, then the voltage as a 4-byte float. Command
            // 10 routes the reply to SetAnalogIn, and the channel is not range-checked before
            // sending.
            byte[] message = new byte[5];
            message[0] = channel;
            // convert floatArray
            Array.Copy(BitConverter.GetBytes(data), 0, message, 1, 4);
            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 10, message, StandardBSMessageCodes.OutputVoltage.ToString());
            msgOut.BackgroundMessage = background;
            ExplicitBSMessageOut(msgOut);
        }
        public void SetDigital(byte digital, bool data, bool background, PSIMessagePriority priority)
        {
            // The payload is the output number followed by 1 for on or 0 for off. Command 8 routes
            // the reply to SetDigitalIn.
            byte boolData = 0x00;
            if (data)
            {
                boolData = 0x01;
            }

            byte[] message = new byte[2] { digital, boolData };

            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 8, message, StandardBSMessageCodes.OutputDigital.ToString());
            msgOut.BackgroundMessage = background;

            byte[] data2 = msgOut.GetByteArray();

            ExplicitBSMessageOut(msgOut);
        }
        public void SetPulseTrain(byte channels, bool background, PSIMessagePriority priority)
        {
            // The channels byte is sent followed by a zero byte as command 9; the reply goes to
            // SetPulseTrainIn.
            byte[] message = new byte[2];
            message[0] = channels;
            message[1] = 0x00;
            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 9, message, StandardBSMessageCodes.OutputPulseTrain.ToString());
            msgOut.BackgroundMessage = background;
            ExplicitBSMessageOut(msgOut);
        }
        #endregion
        #region Configurations
        public void SetRange(byte channel, byte range, bool background, PSIMessagePriority priority)
        {

            // Sends the input channel and range code as two bytes with command 6; the reply goes
            // to SetRangeIn.
            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 6, new byte[2] { channel, range }, StandardBSMessageCodes.ConfigureRange.ToString());
            msgOut.BackgroundMessage = background;
            ExplicitBSMessageOut(msgOut);
        }

        public void SetPeriod(float period, bool background, PSIMessagePriority priority)
        {
            // Unlike the other setters, this goes through SendExplicitMessageBS with command 4,
            // carrying the period as a 4-byte float; the reply goes to SetPeriodIn.
            byte[] data = new byte[4];
            BitConverter.GetBytes(period).CopyTo(data, 0);
            SendExplicitMessageBS(4, data, background, StandardBSMessageCodes.ConfigurePeriod.ToString(), priority);
        }

        public void SetInputPolarity(byte channel, bool polarity, bool background, PSIMessagePriority priority)
        {
            // Convert.ToByte maps true to 1 and false to 0, giving a two-byte payload for command
            // 3. ProcessExplicitBSResponse has no case for that code, so no event reports the
            // reply.
            byte[] message = new byte[2] { channel, Convert.ToByte(polarity) };

            VALBEZALoopOutMessage msgOut = Loop.GetLoopOutMessage(this, priority, VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, 3, message, StandardBSMessageCodes.ConfigureDigitalPolarity.ToString());
            msgOut.BackgroundMessage = background;
            ExplicitBSMessageOut(msgOut);
        }

        public void ConfigurePulseTrain(byte polarity, ushort period, ushort highTime, ushort[] pulseCount, bool background, PSIMessagePriority priority)
        {
            // Builds a 13-byte payload: polarity (1), period (3), high time (5), then one 16-bit
            // count per digital output (13). pulseCount must hold at least 4 entries, and only the
            // first 4 are sent; command 5 routes the reply to ConfigurePulseTrainIn.
            byte[] data = new byte[13];
            int index = 0;
            data[index++] = polarity;
            BitConverter.GetBytes(period).CopyTo(data, index);
            index += 2;
            BitConverter.GetBytes(highTime).CopyTo(data, index);
            index += 2;
            for (int i = 0; i < DIGOUT_COUNT; i++)
            {
                BitConverter.GetBytes(pulseCount[i]).CopyTo(data, index);
                index += 2;
            }
            SendExplicitMessageBS(5, data, background, StandardBSMessageCodes.ConfigurePulseTrain.ToString(), priority);
        }

        #endregion
        #endregion
        #endregion

        #region PSIElement methods
        // Called when the message timed out in response
        protected override void TimeoutErrorBS()
        {
        }

        // Called when the message echoed back instead of the reply
        protected override void EchoErrorBS()
        {
        }

        // Called when the Master sees a checksum problem in the returned response
        protected override void ChecksumErrorBS()
        {
        }

        // Called when we received the correct message response without error
        protected override void MessageSuccessBS()
        {

        }

        public override void LoadXML(XmlNode loopNode)
        {

        }

        public override string SaveXML()
        {
            // Emits a board element with the fixed type M10, the name and the address. The name is
            // escaped so characters such as & or < do not break the enclosing document.
            string xml = "\t<board>\n";
            xml += "\t<type>M10</type>\n";
            xml = xml + "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            xml = xml + "\t<address>" + Address.ToString() + "</address>\n";
            xml += "\t</board>\n";
            return xml;
        }
        #endregion

        #region Private Data
        /// <summary>
        /// Latest decoded read-backs. Only _calibration has its arrays allocated before the first
        /// reply arrives.
        /// </summary>
        private DeviceCalibration _calibration;
        private DeviceConfiguration _configuration;
        private DeviceOutput _output;
        private DeviceValue _value;
        #endregion

        public override bool setValue( int wire, DataType data )
        {
            // Returns true for wire numbers 8 through 15 and false for any other. The two branches
            // split that span into 8 to 11 and 12 to 15.
            if ( wire > 7 && wire < 12 )
            {
            }
            else if ( wire > 11 && wire < 16 )
            {
            }
            else
                return false;
            return true;
        }
    }
}
