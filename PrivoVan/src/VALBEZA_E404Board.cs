/*
 * Maps each IO reply from a board with three readback channels and a data-valid flag onto those
 * channels. The three temperature properties share the base class's wires array, indices 0 to 2,
 * so assigning a property sets that wire. All other board hooks (setup, board-specific replies,
 * error and success notices, XML, setValue) do nothing, apart from fixed return values.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Runtime.InteropServices;
using PrivoVan;

namespace PrivoVan
{
    [ComVisible(false)]
    public class VALBEZA_E404Board : VALBEZABoard
    {
        private ReadbackChannel _DataValid;

        [Category("Status Channels")]
        public ReadbackChannel DataValid
        {
            set { _DataValid = value; }
            get { return _DataValid; }
        }

        [Category("Temperature Channels")]
        public ReadbackChannel ProbeATemperature
        {
            set { wires[0] = value; }
            get { return (ReadbackChannel)(wires[0]); }
        }

        [Category("Temperature Channels")]
        public ReadbackChannel ProbeBTemperature
        {
            set { wires[1] = value; }
            get { return (ReadbackChannel)(wires[1]); }
        }

        [Category("Temperature Channels")]
        public ReadbackChannel BoardTemperature
        {
            set { wires[2] = value; }
            get { return (ReadbackChannel)(wires[2]); }
        }

        /// <summary>
        /// The base class gets a wire count of 3, matching the indices used by the three
        /// temperature properties.
        /// </summary>
        public VALBEZA_E404Board()
            : base(3)
        {
        }

        protected override void ProcessBoardSetup(VALBEZALoopInMessage setup)
        {
        }

        protected override void ProcessIOResponse(VALBEZALoopInMessage IOmessage)
        {
            // The reply data must hold at least 4 bytes for this read and 16 bytes when all three
            // temperatures are assigned; BitConverter uses the machine's byte order. Any positive
            // value sets DataValid true.
            int dataValid = BitConverter.ToInt32(IOmessage.Data, 0);
            if (DataValid != null)
            {
                DataValid.updateChannel(new DigitalData(dataValid > 0 ? true : false));
            }

            if (ProbeATemperature != null)
            {
                // Each temperature is a 4-byte float: ProbeA at offset 4, ProbeB at 8 and the
                // board at 12; a channel that is not assigned is skipped.
                float tempOut = BitConverter.ToSingle(IOmessage.Data, 4);
                ProbeATemperature.updateChannel(new AnalogData(tempOut));
            }

            if (ProbeBTemperature != null)
            {
                float tempOut = BitConverter.ToSingle(IOmessage.Data, 8);
                ProbeBTemperature.updateChannel(new AnalogData(tempOut));
            }

            if (BoardTemperature != null)
            {
                float tempOut = BitConverter.ToSingle(IOmessage.Data, 12);
                BoardTemperature.updateChannel(new AnalogData(tempOut));
            }
        }

        protected override void ProcessExplicitBSResponse(VALBEZALoopInMessage BSmessage)
        {
        }

        public override void LoadXML(XmlNode loopNode)
        {
        }

        public override String SaveXML()
        {
            return null;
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
            // Reports success for any wire and value without sending anything to the board.
            return true;
        }
    }
}
