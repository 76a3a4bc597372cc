using System.Text;

namespace PrivoVan
{
    /// <summary>
    /// One text message for a serial port of a G3_FBoard, queued by G3Loop.setSerial and sent by
    /// the loop's transmit thread.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class G3_FBoardMessage
    {
        public int di_add;
        public int board_no;
        public int port_no;
        public StringBuilder message;

        public G3_FBoardMessage(int di_add, int board_no, int port_no, string message)
        {
            this.di_add = di_add;
            this.board_no = board_no;
            this.port_no = port_no;
            this.message = new StringBuilder(message);
        }
    }
}
