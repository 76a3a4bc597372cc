/*
 * Names the four G3 board types and the G3 error codes; g3e_success is 0 and each later error
 * counts up by one, so every code other than success is non-zero.
 */
namespace PrivoVan
{
    public enum G3_Boards
    { 
        B_Board,
        C_Board,
        D_Board,
        F_Board
    };

    public enum G3_Error
    {
        g3e_success = 0,
        g3e_could_not_find_lc,
        g3e_could_not_create_lc,
        g3e_faulty_lc,
        g3e_unrecognized_board_type,
        g3e_could_not_add_board,
        g3e_lc_does_not_exist,
        g3e_cannot_start_lc_comms,
        g3e_board_does_not_exist,
        g3e_invalid_board_type,
        g3e_serial_transmit_error,
        g3e_generic_error
    };
}
