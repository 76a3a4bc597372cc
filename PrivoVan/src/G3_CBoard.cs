/*
 * Defines a board with eight wire slots and exposes each slot as a ReadbackChannel property in the
 * "Channels" category, where a property grid can show and assign it. Each WireN property reads and
 * writes wires[N-1] directly, so assigning a property replaces the shared slot that the base class
 * also sees.
 */
namespace PrivoVan
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class G3_CBoard : G3Board
    {
        public G3_CBoard() :
            base(8)
        {
            // Marks this board as one that can acquire data, unlike boards that leave canAcquire
            // unset.
            canAcquire = true;
            board_type = G3_Boards.C_Board;
        }

        /// <summary>
        /// The Wire properties index slots 0 through 7, which matches the 8 passed to the base
        /// constructor.
        /// </summary>
        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire1
        {
            // The getter casts the slot, so a slot holding a non-ReadbackChannel object throws
            // InvalidCastException here, while null passes through.
            get { return (ReadbackChannel)wires[0]; }
            set { wires[0] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire2
        {
            get { return (ReadbackChannel)wires[1]; }
            set { wires[1] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire3
        {
            get { return (ReadbackChannel)wires[2]; }
            set { wires[2] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire4
        {
            get { return (ReadbackChannel)wires[3]; }
            set { wires[3] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire5
        {
            get { return (ReadbackChannel)wires[4]; }
            set { wires[4] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire6
        {
            get { return (ReadbackChannel)wires[5]; }
            set { wires[5] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire7
        {
            get { return (ReadbackChannel)wires[6]; }
            set { wires[6] = value; }
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire8
        {
            get { return (ReadbackChannel)wires[7]; }
            set { wires[7] = value; }
        }
    }
}
