/*
 * Decodes the replies of an eight-input analog, sixteen-line digital I/O board and sends it output
 * and configuration commands. The polled I/O reply is parsed into digital bits and analog floats,
 * which are pushed into the matching entries of the inherited wires array. Value, output and
 * configuration replies replace the cached structs and raise an event with them. The Set methods
 * build small payloads, a channel byte followed by a value, and hand them to the base class.
 * Replies to those commands come back through ProcessExplicitBSResponse. Only the analog and
 * digital output commands raise a completion event there.
 */
using PrivoVan;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

namespace PrivoVan {
    /// <summary>
    /// The 44 inherited wire slots are split into fixed index bands: 0–7 analog inputs, 8–11 analog
    /// outputs, 12–27 digital outputs and 28–43 digital inputs. ProcessIOResponse and setValue rely
    /// on these bands.
    /// </summary>
    [ComVisible(false)]
    public class VALBEZA_M400Board : VALBEZABoard {

        public const int ADC_COUNT = 8;
        public const int DAC_COUNT = 4;
        public const int DIGIN_COUNT = 4;
        public const int DIGOUT_COUNT = 4;
        public const int ANALOGIN_COUNT = 2;
        public const int ANALOGOUT_COUNT = 1;
        /// <summary>
        /// Number of floats in a board value reply, so that reply must be exactly 16 bytes long.
        /// </summary>
        public const int RANGE_COUNT = 4; 

        /// <summary>
        /// These numeric codes are passed as literals to GetLoopOutMessage by the Set methods. Each
        /// code's name, produced by ToString, goes along with it as the message label.
        /// </summary>
        public enum StandardBSMessageCodes : int {
            CONFANALOGFULLSCALE = 1,
            CONFDIGITALPOLARITY = 2,
            OUTPUTDIGITAL = 3,
            OUTPUTVOLTAGE = 4
            };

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

        public event CommandReceived SetAnalogIn;
        public event CommandReceived SetDigitalIn;

        /// <summary>
        /// The cached structs below keep null arrays until their first valid reply arrives.
        /// </summary>
        public struct DeviceCalibration {
            public Byte reserved1;
        }

        public struct DeviceConfiguration {
            public float[] inputFullScale;
            public bool[] digitalPolarity;
        }

        public struct DeviceOutput {
            public bool[] digital;
            public float[] dac;
        }

        public struct DeviceValue {
            public float[] range;
        }

        /// <summary>
        /// Each getter returns a copy of its struct, but the arrays inside are shared. A handler
        /// that changes an element also changes what later readers of the property see.
        /// </summary>
        private DeviceCalibration _calibration;
        [Browsable(false)]
        public DeviceCalibration calibration {
            get { return _calibration; }
        }

        private DeviceConfiguration _configuration;
        [Browsable(false)]
        public DeviceConfiguration configuration {
            get { return _configuration; }
        }

        private DeviceOutput _output;
        [Browsable(false)]
        public DeviceOutput output {
            get { return _output; }
        }

        DeviceValue _value;
        [Browsable(false)]
        public DeviceValue value {
            get { return _value; }
        }

        /// <summary>
        /// Every wire property stores whatever is assigned into its fixed slot. The getter casts
        /// the slot back, so it returns null for an empty slot.
        /// </summary>
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_1 {
            set { wires[0] = value; }
            get { return (ReadbackChannel)wires[0]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_2 {
            set { wires[1] = value; }
            get { return (ReadbackChannel)wires[1]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_3 {
            set { wires[2] = value; }
            get { return (ReadbackChannel)wires[2]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_4 {
            set { wires[3] = value; }
            get { return (ReadbackChannel)wires[3]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_5 {
            set { wires[4] = value; }
            get { return (ReadbackChannel)wires[4]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_6 {
            set { wires[5] = value; }
            get { return (ReadbackChannel)wires[5]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_7 {
            set { wires[6] = value; }
            get { return (ReadbackChannel)wires[6]; }
        }
        [Category("Analog In Channels")]
        public ReadbackChannel ANIWire_8 {
            set { wires[7] = value; }
            get { return (ReadbackChannel)wires[7]; }
        }
        [Category("Analog Out Channels")]
        public CommandChannel ANOWire_1 {
            set { wires[8] = value; }
            get { return (CommandChannel)wires[8]; }
        }
        [Category("Analog Out Channels")]
        public CommandChannel ANOWire_2 {
            set { wires[9] = value; }
            get { return (CommandChannel)wires[9]; }
        }
        [Category("Analog Out Channels")]
        public CommandChannel ANOWire_3 {
            set { wires[10] = value; }
            get { return (CommandChannel)wires[10]; }
        }
        [Category("Analog Out Channels")]
        public CommandChannel ANOWire_4 {
            set { wires[11] = value; }
            get { return (CommandChannel)wires[11]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_1 {
            set { wires[12] = value; }
            get { return (CommandChannel)wires[12]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_2 {
            set { wires[13] = value; }
            get { return (CommandChannel)wires[13]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_3 {
            set { wires[14] = value; }
            get { return (CommandChannel)wires[14]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_4 {
            set { wires[15] = value; }
            get { return (CommandChannel)wires[15]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_5 {
            set { wires[16] = value; }
            get { return (CommandChannel)wires[16]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_6 {
            set { wires[17] = value; }
            get { return (CommandChannel)wires[17]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_7 {
            set { wires[18] = value; }
            get { return (CommandChannel)wires[18]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_8 {
            set { wires[19] = value; }
            get { return (CommandChannel)wires[19]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_9 {
            set { wires[20] = value; }
            get { return (CommandChannel)wires[20]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_10 {
            set { wires[21] = value; }
            get { return (CommandChannel)wires[21]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_11 {
            set { wires[22] = value; }
            get { return (CommandChannel)wires[22]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_12 {
            set { wires[23] = value; }
            get { return (CommandChannel)wires[23]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_13 {
            set { wires[24] = value; }
            get { return (CommandChannel)wires[24]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_14 {
            set { wires[25] = value; }
            get { return (CommandChannel)wires[25]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_15 {
            set { wires[26] = value; }
            get { return (CommandChannel)wires[26]; }
        }
        [Category("Digital Out Channels")]
        public CommandChannel DGOWire_16 {
            set { wires[27] = value; }
            get { return (CommandChannel)wires[27]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_1 {
            set { wires[28] = value; }
            get { return (ReadbackChannel)wires[28]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_2 {
            set { wires[29] = value; }
            get { return (ReadbackChannel)wires[29]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_3 {
            set { wires[30] = value; }
            get { return (ReadbackChannel)wires[30]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_4 {
            set { wires[31] = value; }
            get { return (ReadbackChannel)wires[31]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_5 {
            set { wires[32] = value; }
            get { return (ReadbackChannel)wires[32]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_6 {
            set { wires[33] = value; }
            get { return (ReadbackChannel)wires[33]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_7 {
            set { wires[34] = value; }
            get { return (ReadbackChannel)wires[34]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_8 {
            set { wires[35] = value; }
            get { return (ReadbackChannel)wires[35]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_9 {
            set { wires[36] = value; }
            get { return (ReadbackChannel)wires[36]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_10 {
            set { wires[37] = value; }
            get { return (ReadbackChannel)wires[37]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_11 {
            set { wires[38] = value; }
            get { return (ReadbackChannel)wires[38]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_12 {
            set { wires[39] = value; }
            get { return (ReadbackChannel)wires[39]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_13 {
            set { wires[40] = value; }
            get { return (ReadbackChannel)wires[40]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_14 {
            set { wires[41] = value; }
            get { return (ReadbackChannel)wires[41]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_15 {
            set { wires[42] = value; }
            get { return (ReadbackChannel)wires[42]; }
        }
        [Category("Digital In Channels")]
        public ReadbackChannel DGIWire_16 {
            set { wires[43] = value; }
            get { return (ReadbackChannel)wires[43]; }
        }

        /// <summary>
        /// Reserves the 44 wire slots and attaches the board's UI. In diagnostic mode the first
        /// analog input gets a default channel, so slot 0 is non-null and receives readings even if
        /// nothing was assigned.
        /// </summary>
        public VALBEZA_M400Board()
            : base(44) {

            DeviceType = PSIDeviceTypes.DEVICE_TYPE_M400;
            UI = new VALBEZA_M400BoardUI(this);

            if (DiagnosticMode) {
                ANIWire_1 = new ReadbackChannel();
            }
        }

        /// <summary>
        /// The reply is read from byte 12 onward: a 16-bit digital word, then eight 4-byte floats.
        /// The message therefore needs at least 12 + 2 + 32 = 46 bytes. A shorter one throws during
        /// parsing, before any wire is touched, and the empty catch drops it.
        /// </summary>
        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage) {

            try {
                int offset = 4 + 8;
                int digitalCount = 16;
                int analogCount = 8;
                bool[] digitalData = new bool[digitalCount];
                float[] analogData = new float[analogCount];

                ushort d = BitConverter.ToUInt16(IOmessage.Data, offset);
                offset += 2;
                int mask = 1;
                for (int i = 0; i < digitalCount; i++) {
                    digitalData[i] = ((d & mask) == mask);
                    // Doubling the mask walks bits 0 through 15; after the loop it reaches
                    // 0x10000, which is never tested.
                    mask = mask * 2;
                }

                for (int i = 0; i < analogCount; i++) {
                    analogData[i] = BitConverter.ToSingle(IOmessage.Data, offset);
                    offset += 4;
                }

                //Update Diagnostics
                if (DiagnosticMode) {
                    ((VALBEZA_M400BoardUI)UI).ChannelReadback(new object[] { digitalData, analogData });
                }

                //Update Analog Input Wires
                for (int i = 0; i < analogCount; i++) {
                    // Analog input i maps straight to wire slot i. Slots left null are skipped, so
                    // unconfigured channels cost nothing.
                    if (wires[i] != null) {
                        wires[i].updateChannel(new AnalogData(analogData[i]));
                    }
                }

                //Update Digital Input Wires
                for (int i = 0; i < digitalCount; i++) {
                    if (wires[i + 28] != null) {
                        wires[i + 28].updateChannel(new DigitalData(digitalData[i]));
                    }
                }

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Only replies to the two output commands raise an event, carrying the reply's error code
        /// cast to ErrorCodes. Replies to the full-scale and polarity commands match no case and
        /// are ignored.
        /// </summary>
        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage) {
            switch ((StandardBSMessageCodes)BSmessage.Command) {
                case StandardBSMessageCodes.OUTPUTVOLTAGE:
                    if (SetAnalogIn != null) {
                        SetAnalogIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
                case StandardBSMessageCodes.OUTPUTDIGITAL:
                    if (SetDigitalIn != null) {
                        SetDigitalIn((ErrorCodes)BSmessage.ErrorCode);
                    }
                    break;
            }
        }

        protected override void ProcessBoardValue(VALBEZALoopInMessage value) {
            // A reply with its error flag set, or not exactly 16 bytes long, is dropped and the
            // previous range values stay cached.
            if (!value.Error && value.Data.Length == VALBEZA_M400Board.RANGE_COUNT * 4) {
                int offset = 0;

                // A fresh array per reply means a handler that kept an earlier array still holds
                // the old readings.
                _value.range = new float[VALBEZA_M400Board.RANGE_COUNT];
                for (int i = 0; i < VALBEZA_M400Board.RANGE_COUNT; i++) {
                    _value.range[i] = BitConverter.ToSingle(value.Data, offset);
                    offset += 4;
                }

                // The event is raised only when at least one handler is attached. Handlers receive
                // a struct copy that shares the new array.
                if (DeviceValueIn != null) {
                    DeviceValueIn(_value);
                }
            }
        }

        protected override void ProcessBoardOutput(VALBEZALoopInMessage output) {
            // Output replies must be exactly 18 bytes: the 2-byte digital word comes first, then
            // four DAC floats. The configuration reply uses the opposite order.
            if (!output.Error && output.Data.Length == VALBEZA_M400Board.DAC_COUNT * 4 + 2) {
                int offset = 0;
                int count;

                byte digoutCount = 16;
                _output.digital = new bool[digoutCount];
                // Same bit decoding as the I/O reply. For example, d = 0x8001 makes outputs 0 and
                // 15 true.
                ushort d = BitConverter.ToUInt16(output.Data, offset);
                offset += 2;
                int mask = 1;
                for (int i = 0; i < digoutCount; i++) {
                    _output.digital[i] = ((d & mask) == mask);
                    mask = mask * 2;
                }

                // The DAC floats start at offset 2, right after the digital word, and end at byte
                // 18.
                count = VALBEZA_M400Board.DAC_COUNT;
                _output.dac = new float[count];
                for (int i = 0; i < count; i++) {
                    _output.dac[i] = BitConverter.ToSingle(output.Data, offset);
                    offset += 4;
                }

                if (DeviceOutputIn != null) {
                    DeviceOutputIn(_output);
                }
            }
        }

        protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration) {
            // Configuration replies must be exactly 34 bytes: eight full-scale floats first, then
            // the 2-byte polarity word at offset 32.
            if (!configuration.Error && configuration.Data.Length == VALBEZA_M400Board.ADC_COUNT * 4 + 2) {
                int offset = 0;

                _configuration.inputFullScale = new float[VALBEZA_M400Board.ADC_COUNT];
                for (int i = 0; i < VALBEZA_M400Board.ADC_COUNT; i++) {
                    _configuration.inputFullScale[i] = BitConverter.ToSingle(configuration.Data, offset);
                    offset += 4;
                }

                byte digitalCount = 16;
                _configuration.digitalPolarity = new bool[digitalCount];
                // Polarity bit i maps to digital line i, read from the word that follows the last
                // full-scale float.
                ushort d = BitConverter.ToUInt16(configuration.Data, offset);
                offset += 2;
                int mask = 1;
                for (int i = 0; i < digitalCount; i++) {
                    _configuration.digitalPolarity[i] = ((d & mask) == mask);
                    mask = mask * 2;
                }

                if (DeviceConfigurationIn != null) {
                    DeviceConfigurationIn(_configuration);
                }
            }
        }

        /// <summary>
        /// The payload is the channel byte followed by the float's four bytes in the host's
        /// BitConverter byte order. For example, channel 2 with 1.0f gives {2, 0x00, 0x00, 0x80,
        /// 0x3F} on a little-endian host. Code 4 is OUTPUTVOLTAGE, so the board's reply raises
        /// SetAnalogIn.
        /// </summary>
        public void SetAnalog(Byte channel, float data, bool background, PSIMessagePriority priority) {
            Byte[] messageData = new byte[5];

            messageData[0] = channel;
            Array.Copy(BitConverter.GetBytes(data), 0, messageData, 1, 4);

            VALBEZALoopOutMessage msg = Loop.GetLoopOutMessage(this, priority,
                 VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (4), messageData,
                 ((StandardBSMessageCodes)StandardBSMessageCodes.OUTPUTVOLTAGE).ToString());
            // The background flag is copied onto the message before it is queued, so it has to be
            // set here rather than afterwards.
            msg.BackgroundMessage = background;

            ExplicitBSMessageOut(msg);
        }

        /// <summary>
        /// The payload is two bytes: the digital line number and 1 or 0 for on or off. Code 3 is
        /// OUTPUTDIGITAL, so the reply raises SetDigitalIn.
        /// </summary>
        public void SetDigital(Byte digital, bool data, bool background, PSIMessagePriority priority) {
            byte val = 0;
            if (data) { val = 1; }
            Byte[] messageData = { digital, val };

            VALBEZALoopOutMessage msg = Loop.GetLoopOutMessage(this, priority,
                VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (3), messageData,
                ((StandardBSMessageCodes)StandardBSMessageCodes.OUTPUTDIGITAL).ToString());

            msg.BackgroundMessage = background;
            Byte[] barr = msg.GetByteArray();
            ExplicitBSMessageOut(msg);
        }

        /// <summary>
        /// Same five-byte layout as SetAnalog but sent with code 1, CONFANALOGFULLSCALE. Its reply
        /// raises no event. A later configuration read shows the new full-scale value in
        /// inputFullScale.
        /// </summary>
        public void SetRange(byte channel, float range, bool background, PSIMessagePriority priority) {
            Byte[] messageData = new byte[5];

            messageData[0] = channel;
            Array.Copy(BitConverter.GetBytes(range), 0, messageData, 1, 4);

            VALBEZALoopOutMessage msg = Loop.GetLoopOutMessage(this, priority,
                 VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (1), messageData,
                 ((StandardBSMessageCodes)StandardBSMessageCodes.CONFANALOGFULLSCALE).ToString());
            msg.BackgroundMessage = background;

            ExplicitBSMessageOut(msg);
        }

        /// <summary>
        /// Convert.ToByte turns true into 1 and false into 0, giving a two-byte payload. It is sent
        /// with code 2, CONFDIGITALPOLARITY, whose reply raises no event.
        /// </summary>
        public void SetInputPolarity(Byte channel, bool polarity, bool background, PSIMessagePriority priority) {
            Byte[] messageData = { channel, Convert.ToByte(polarity) };

            VALBEZALoopOutMessage msg = Loop.GetLoopOutMessage(this, priority,
                 VALBEZALoopOutMessage.MessageType.EXPLICITBOARDSPECIFIC, (2), messageData,
                 ((StandardBSMessageCodes)StandardBSMessageCodes.CONFDIGITALPOLARITY).ToString());
            msg.BackgroundMessage = background;

            ExplicitBSMessageOut(msg);
        }

        /// <summary>
        /// The board's setup is its outputs and its input configuration, so a setup read asks for
        /// both.
        /// </summary>
        public override void GetSetup(bool background) {
            // Both requests use MEDIUM priority whatever the caller wants; only the background
            // flag is passed through.
            GetOutput(background, PSIMessagePriority.MEDIUM);
            GetConfiguration(background, PSIMessagePriority.MEDIUM);
        }

        /// <summary>
        /// These four hooks take no board-specific action on timeout, echo, checksum or success
        /// outcomes of explicit board messages.
        /// </summary>
        protected override void TimeoutErrorBS() {
        }

        protected override void EchoErrorBS() {
        }

        protected override void ChecksumErrorBS() {
        }

        protected override void MessageSuccessBS() {
        }

        public override void LoadXML(XmlNode loopNode) {
        }

        /// <summary>
        /// Returns an XML fragment with no declaration, meant to be placed inside an enclosing
        /// document. Name is escaped for XML text; Address is written into it as it is.
        /// </summary>
        public override string SaveXML() {
            // Each element sits on its own tab-indented line. A name such as A&B is written as
            // A&amp;B.
            String boardXML = "\t<board>\n";
            boardXML += "\t<type>M400</type>\n";
            boardXML += "\t<name>" + System.Security.SecurityElement.Escape(Name.ToString()) + "</name>\n";
            boardXML += "\t<address>" + Address.ToString() + "</address>\n";
            boardXML += "\t</board>\n";

            return boardXML;
        }

        public override bool setValue(int wire, DataType data) {
            // The two ranges join into wires 8 through 15: the four analog outputs and the first
            // four digital outputs. For example, wire 9 (ANOWire_2) returns true, while wire 16
            // (DGOWire_5) and any input wire return false. No message is sent from here.
            if ((wire > 7 && wire < 12) || (wire > 11 && wire < 16)) {
                return true;
            }
            return false;
        }
    }
}
