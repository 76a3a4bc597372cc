/*
 * Decodes status, output-state and reply messages from a relay board with 24 channels, raises
 * typed events carrying the decoded values, and sends relay-switch commands. The base class hands
 * each incoming loop message to one of the overridden Process methods. Each method checks the
 * message's Error flag and data length, unpacks 32-bit words into per-channel arrays, and raises
 * its event if anyone has subscribed. SwitchRelay sends an explicit BS message, and its reply
 * comes back through ProcessExplicitBSResponse as SwitchRelayIn with the board's error code.
 * SaveXML writes the board's type, name and address, while LoadXML reads nothing back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using NationalInstruments;
using NationalInstruments.UI.WindowsForms;


namespace PrivoVan
{
    [ComVisible(false)]
	public class VALBEZA_N2400Board : VALBEZABoard
	{
		public struct DeviceDataOut
		{
			public MessageHeader header;
            public valbezaActuator.ActuatorModes[] modeSwitch;
            public bool[] relaySwitch;
            public bool[] limitPos;
            public bool[] limitNeg;

            /// <summary>
            /// 28 bytes is the 12 bytes before the field data plus four 4-byte words (12 + 16);
            /// ProcessIOResponse ignores IO messages of any other length.
            /// </summary>
            public static int size = 28;
		}

		public struct DeviceValue
		{
			public byte jumper;
            public byte channelCount;
		}

		public struct DeviceOutput
		{
            public bool[] relayOutput;
		}

		public struct DeviceConfiguration
		{
            public byte[] reserved;
		}

        public struct DeviceCalibration
        {
            public byte[] reserved;
        }

        public struct DeviceJumper
        {
            public byte reserved;
        }

		// Constants
		private const int DEVICE_IO_IN_SIZE = 2;
		private const int DEVICE_IO_OUT_SIZE = 16;

		[ComVisible(false)]
		public delegate void IODelegate(DeviceDataOut io);
		[ComVisible(false)]
		public delegate void GetValueDelegate(DeviceValue value);
		[ComVisible(false)]
		public delegate void GetConfigurationDelegate(DeviceConfiguration configuration);
		[ComVisible(false)]
		public delegate void GetCalibrationDelegate(DeviceCalibration calibration);
		[ComVisible(false)]
		public delegate void GetOutputDelegate(DeviceOutput output);

		public event IODelegate DeviceIOIn;
		public event GetValueDelegate DeviceValueIn;
		public event GetConfigurationDelegate DeviceConfigurationIn;
		public event GetCalibrationDelegate DeviceCalibrationIn;
		public event GetOutputDelegate DeviceOutputIn;

        public event PSIElement.CommandReceived SwitchRelayIn;

		// Device Values & Properties
        private DeviceCalibration _calibration = new DeviceCalibration();
        private DeviceConfiguration _configuration = new DeviceConfiguration();
        private DeviceOutput _output = new DeviceOutput();
        private DeviceValue _value = new DeviceValue();

		// Property Access
        public DeviceValue value { get { return _value; } }
        public DeviceOutput output { get { return _output; } }
        public DeviceConfiguration configuration { get { return _configuration; } }
        public DeviceCalibration calibration { get { return _calibration; } }

        public enum StandardBSMessageCodes
		{
			SwitchRelay = 0x01,
		}

        /// <summary>
        /// A diagnostic UI is created only when DiagnosticMode is already set at construction time.
        /// </summary>
        public VALBEZA_N2400Board() : base(0)
        {
            DeviceType = PSIDeviceTypes.DEVICE_TYPE_N2400;

            if (DiagnosticMode)
                UI = new VALBEZA_N2400BoardUI(this);
        }

        public void SwitchRelay(byte channel, bool state, bool background, PSIMessagePriority priority)
        {
            // The payload is two bytes: the channel number, then the state as 1 for true or 0 for
            // false.
            byte[] bytesIn = new byte[2] { channel, Convert.ToByte(state) };

            // Command byte 1 equals StandardBSMessageCodes.SwitchRelay, and the board's reply is
            // routed back through ProcessExplicitBSResponse by that same code.
            SendExplicitMessageBS( (byte)1, bytesIn, background, ((StandardBSMessageCodes) StandardBSMessageCodes.SwitchRelay).ToString(), priority);
        }

        #region PTCBOard overloads ===========================

        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
		{
			if (IOmessage.Error == false && IOmessage.Data.Length == VALBEZA_N2400Board.DeviceDataOut.size)
			{
				// Device Data OUT
				VALBEZA_N2400Board.DeviceDataOut dd = new VALBEZA_N2400Board.DeviceDataOut();
				dd.header = GetMessageHeader(IOmessage.Data);
				// The four status words start at byte 12, after the header, and each read advances
				// the offset by 4; BitConverter decodes them in the machine's byte order.
				int xi = 12;
				uint actMode = BitConverter.ToUInt32(IOmessage.Data, xi); xi += 4;
				uint actSwitch = BitConverter.ToUInt32(IOmessage.Data, xi); xi += 4;
                uint actLimitPos = BitConverter.ToUInt32(IOmessage.Data, xi); xi += 4;
                uint actLimitNeg = BitConverter.ToUInt32(IOmessage.Data, xi); xi += 4;
				dd.modeSwitch = new valbezaActuator.ActuatorModes[24];
				dd.relaySwitch = new bool[24];
                dd.limitPos = new bool[24];
                dd.limitNeg = new bool[24];

                // The mask starts at bit 0 and shifts left once per pass, so bit ii of every word
                // belongs to channel ii; bits 24 to 31 are never read.
                uint intMask = (uint)(1 << 0);
                for (int ii = 0; ii < 24; ii++)
                {
                    // Shifting the masked bit back down gives only 0 or 1, so only the modes with
                    // those two values can result; for example, actMode 0x5 gives channels 0 and 2
                    // mode 1 and all others mode 0.
                    dd.modeSwitch[ii] = (valbezaActuator.ActuatorModes)((actMode & intMask) >> ii);
                    // For example, actSwitch 0x6 sets relaySwitch[1] and relaySwitch[2] to true.
                    dd.relaySwitch[ii] = (actSwitch & intMask) == intMask;
                    dd.limitPos[ii] = (actLimitPos & intMask) == intMask;
                    dd.limitNeg[ii] = (actLimitNeg & intMask) == intMask;

					intMask = (uint)(intMask << 1);
				}

				// The is test is false for a null delegate, so the event is raised only when there
				// is a subscriber.
				if (DeviceIOIn is IODelegate)
					DeviceIOIn(dd);
			}
		}

		protected override void ProcessBoardValue(VALBEZALoopInMessage value)
		{
			// Exactly two bytes are expected: byte 0 is the jumper and byte 1 is the channel
			// count, and they are stored so that the value property returns the latest reading.
			if (value.Error == false && value.Data.Length == 2)
			{
				_value.jumper = value.Data[0];
                _value.channelCount = value.Data[1];

                if (DeviceValueIn is GetValueDelegate)
					DeviceValueIn(_value);
			}
		}

		protected override void ProcessBoardOutput( VALBEZALoopInMessage output)
		{
			if (output.Error == false && output.Data.Length == 4)
			{
				int xi = 0;
                uint relaySwitch = BitConverter.ToUInt32(output.Data, xi); xi += 4;
				// A fresh array is built on every message, so an array passed to an earlier
				// DeviceOutputIn handler is not overwritten by later messages.
				_output.relayOutput = new bool[24];
				uint intMask = (uint) (1 << 0);
				for (int ii = 0; ii < 24; ii++)
				{
					_output.relayOutput[ii] = (relaySwitch & intMask) == intMask;

					intMask = (uint) (intMask << 1);

				}
				if (DeviceOutputIn is GetOutputDelegate)
					DeviceOutputIn(_output);

			}
		}

		protected override void ProcessBoardCalibration(VALBEZALoopInMessage calibration)
		{
            if( calibration.Error == false && calibration.Data.Length < 0)
			{
				if (DeviceCalibrationIn is GetCalibrationDelegate)
					DeviceCalibrationIn(_calibration);
			}
		}

		protected override void ProcessBoardConfiguration(VALBEZALoopInMessage configuration)
		{
			/* abstract class requires implementation.  No
			 * current purpose at this time.
						 */
		}

        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
		{
			// Commands other than SwitchRelay match no case and are dropped without raising any
			// event.
			switch ((StandardBSMessageCodes)BSmessage.Command)
			{
                case StandardBSMessageCodes.SwitchRelay:
					if (SwitchRelayIn is PSIElement.CommandReceived)
						SwitchRelayIn((ErrorCodes)BSmessage.ErrorCode);
					break;
			}
		}

		protected override void TimeoutErrorBS()
		{
			/* Abstract class requires some implementation here.
			 * No current purpose at this time.
				 */
		}

		protected override void EchoErrorBS()
		{
			/* abstract class requires implementation.  No
			 * current purpose at this time.
						 */
		}

		protected override void ChecksumErrorBS()
		{
			/* abstract class requires implementation.  No
			 * current purpose at this time.
						 */
		}

		protected override void MessageSuccessBS()
		{
			/* abstract class requires implementation.  No
			 * current purpose at this time.
						 */
		}

        override public void LoadXML(XmlNode loopNode)
        {
        }

        /// <summary>
        /// Board save routine for XML.
        /// </summary>
        /// <returns>board xml code string</returns>
		override public string SaveXML()
		{
			// The fragment's type element is fixed to N2400, and the name is passed through
			// SecurityElement.Escape so that characters such as < and & become XML entities.
			string boardXML = "\t<board>\n";
            boardXML += "\t<type>N2400</type>\n";
			boardXML += "\t<name>" + System.Security.SecurityElement.Escape(this.Name.ToString()) + "</name>\n";
			boardXML += "\t<address>" + this.Address.ToString() + "</address>\n";
			boardXML += "\t</board>\n";
			return boardXML;
		}

        override public bool setValue(int wire, DataType data)
        {
            return true;
        }

        #endregion
	}

} //end of namespace
