namespace PrivoVan
{
    /// <summary>
    /// The G3 digital input board: its readback thread reads digital channel 0 into Wire1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class G3_BBoard : G3Board
    {
        public G3_BBoard()
            : base(1)
        {
            canAcquire = true;
            board_type = G3_Boards.B_Board;
        }

        [System.ComponentModel.Category("Channels")]
        public ReadbackChannel Wire1
        {
            get { return (ReadbackChannel)wires[0]; }
            set { wires[0] = value; }
        }
    }
}
