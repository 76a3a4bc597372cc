// Board simulator (stand-in for the devices): the E1223 current meter (see Picoammeter).
using System.Collections.Generic;

namespace BoardSimulator
{
    [SimulatedBoard("E1223", 7)]
    public class E1223 : Picoammeter
    {
        /// <summary>Bit 7: auto-ranging.</summary>
        protected override byte DigitalExtra { get { return (byte)(RangeIndex == Auto ? 0x80 : 0); } }

        protected override Reply OutputData()
        {
            List<byte> output = OutputStart();
            output.Add((byte)(Relay ? 1 : 0));
            return Reply.Ok(output.ToArray());
        }
    }
}
