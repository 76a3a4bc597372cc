/*
 * Defines an acquisition-capable board with two wire slots. Slot 0 is exposed to the designer as a
 * serial readback channel and slot 1 as a serial command channel, and the board carries a port
 * number limited to 0 or 1.
 */
using System.Windows.Forms;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI;
using System.ComponentModel;

namespace PrivoVan
{
	/// <summary>
	/// Summary description for G3_FBoard.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class G3_FBoard: G3Board
	{
		private byte _port_no = 0;

		public G3_FBoard():base(2)
		{
			canAcquire=true;
			board_type=G3_Boards.B_Board;
		}
        public byte port
		{
			get
			{
				return _port_no;
			}
			set
			{
				// A value of 2 or more is ignored, and the previous port is kept.
				if(value>=0 && value<2)
				{
					_port_no = value;
				}
			}
		}
		[Category("Channels")]
		public SerialReadbackChannel ReceiveChannel
		{
			set
			{
				wires[0]=value;
			}
			get
			{
				return (SerialReadbackChannel) wires[0];
			}
		}

		[Category("Channels")]
		public SerialCommandChannel TransmitChannel
		{
			set
			{
				wires[1]=value;
			}
			get
			{
				return (SerialCommandChannel) wires[1];
			}
		}

	}
}
