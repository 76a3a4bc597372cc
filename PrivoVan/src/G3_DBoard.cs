/*
 * Presents a G3 board of type D as eight CommandChannel properties, Wire1 to Wire8, each reading
 * and writing one index of the inherited wires collection, 0 to 7, matching the 8 passed to the
 * base constructor; the constructor also turns acquisition off.
 */
namespace PrivoVan
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class G3_DBoard : G3Board
    {
        public G3_DBoard()
            : base(8)
        {
            // board_type records this board as D_Board in G3_Boards.
            canAcquire = false;
            board_type = G3_Boards.D_Board;
        }

        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire1
        {
            // The getter casts, so a slot holding another channel type throws
            // InvalidCastException; the setter stores the value with no check, and the other seven
            // properties follow the same pattern.
            get { return (CommandChannel)wires[0]; }
            set { wires[0] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire2
        {
            get { return (CommandChannel)wires[1]; }
            set { wires[1] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire3
        {
            get { return (CommandChannel)wires[2]; }
            set { wires[2] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire4
        {
            get { return (CommandChannel)wires[3]; }
            set { wires[3] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire5
        {
            get { return (CommandChannel)wires[4]; }
            set { wires[4] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire6
        {
            get { return (CommandChannel)wires[5]; }
            set { wires[5] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire7
        {
            get { return (CommandChannel)wires[6]; }
            set { wires[6] = value; }
        }
        [System.ComponentModel.Category("Channels")]
        public CommandChannel Wire8
        {
            get { return (CommandChannel)wires[7]; }
            set { wires[7] = value; }
        }
    }
}
