/*
 * Stand-in for G3_DLL, the native library of the G3 PCI link controller (PrivoVan G3Loop), with the
 * functions G3Loop calls.  No link controller hardware: each link controller keeps a table of the
 * boards added to it, and a board's channels hold what was last written to them (analog on C
 * boards, digital on B and D boards); a serial port of an F board is looped back, so
 * SerialReceive returns what SerialTransmit sent.  Return values are G3Loop's G3_Error codes.
 * Built into libg3dll.so and mapped by dllmap.config.
 */
#include <stdint.h>
#include <string.h>

enum { g3e_success, g3e_could_not_find_lc, g3e_could_not_create_lc, g3e_faulty_lc,
       g3e_unrecognized_board_type, g3e_could_not_add_board, g3e_lc_does_not_exist,
       g3e_cannot_start_lc_comms, g3e_board_does_not_exist, g3e_invalid_board_type,
       g3e_serial_transmit_error, g3e_generic_error };
enum { B_Board, C_Board, D_Board, F_Board };

#define MAX_LC 4
#define MAX_BOARDS 32
#define CHANNELS 8
#define SERIAL_BUFFER 256
#define SERIAL_CHUNK 29             /* G3Loop.getSerial's receive buffer */

struct board {
    int di, no, type;
    int value[CHANNELS];
    unsigned char serial[2][SERIAL_BUFFER];
    int serial_count[2];
};

static struct lc {
    int created, count;
    struct board boards[MAX_BOARDS];
} lcs[MAX_LC];

static struct lc *find_lc(int lc_no)
{
    return (lc_no >= 0 && lc_no < MAX_LC && lcs[lc_no].created) ? &lcs[lc_no] : NULL;
}

/* Looks up a board by address and checks its type (mask of allowed types) and channel. */
static int find_board(int lc_no, int di, int no, int types, int channel, struct board **out)
{
    struct lc *lc = find_lc(lc_no);
    int i;
    if (!lc)
        return g3e_lc_does_not_exist;
    for (i = 0; i < lc->count; i++)
        if (lc->boards[i].di == di && lc->boards[i].no == no) {
            if (!(types & (1 << lc->boards[i].type)))
                return g3e_invalid_board_type;
            if (channel < 0 || channel >= CHANNELS)
                return g3e_generic_error;
            *out = &lc->boards[i];
            return g3e_success;
        }
    return g3e_board_does_not_exist;
}

static int add(int lc_no, int di, int no, int type)
{
    struct lc *lc = find_lc(lc_no);
    struct board *b;
    if (!lc)
        return g3e_lc_does_not_exist;
    if (type < B_Board || type > F_Board)
        return g3e_unrecognized_board_type;
    if (lc->count == MAX_BOARDS || find_board(lc_no, di, no, ~0, 0, &b) == g3e_success)
        return g3e_could_not_add_board;
    b = &lc->boards[lc->count++];
    memset(b, 0, sizeof *b);
    b->di = di;
    b->no = no;
    b->type = type;
    return g3e_success;
}

int CreateLC(int lc_no)
{
    if (lc_no < 0 || lc_no >= MAX_LC)
        return g3e_could_not_find_lc;
    memset(&lcs[lc_no], 0, sizeof lcs[lc_no]);
    lcs[lc_no].created = 1;
    return g3e_success;
}

int EnableComms(int lc_no) { return find_lc(lc_no) ? g3e_success : g3e_lc_does_not_exist; }
int DisableComms(int lc_no) { return find_lc(lc_no) ? g3e_success : g3e_lc_does_not_exist; }

int AddBoard(int lc_no, unsigned char di, int type, unsigned char no) { return add(lc_no, di, no, type); }

int AddSerialBoard(int lc_no, unsigned char di, unsigned char no, unsigned char port)
{
    return port < 2 ? add(lc_no, di, no, F_Board) : g3e_generic_error;
}

int SetDigital(int lc_no, int di, int no, int channel, int val)
{
    struct board *b;
    int status = find_board(lc_no, di, no, 1 << B_Board | 1 << D_Board, channel, &b);
    if (status == g3e_success)
        b->value[channel] = val != 0;
    return status;
}

int GetDigital(int lc_no, int di, int no, int channel, intptr_t *val)
{
    struct board *b;
    int status = find_board(lc_no, di, no, 1 << B_Board | 1 << D_Board, channel, &b);
    if (status == g3e_success)
        *val = b->value[channel];
    return status;
}

int SetAnalog(int lc_no, int di, int no, int channel, short val)
{
    struct board *b;
    int status = find_board(lc_no, di, no, 1 << C_Board, channel, &b);
    if (status == g3e_success)
        b->value[channel] = val;
    return status;
}

int GetAnalog(int lc_no, int di, int no, int channel, intptr_t *val)
{
    struct board *b;
    int status = find_board(lc_no, di, no, 1 << C_Board, channel, &b);
    if (status == g3e_success)
        *val = b->value[channel];
    return status;
}

int SerialTransmit(int lc_no, int di, int no, int port, const char *message, int length)
{
    struct board *b;
    int status = find_board(lc_no, di, no, 1 << F_Board, port, &b);
    if (status != g3e_success)
        return status;
    if (port > 1 || length < 0 || b->serial_count[port] + length > SERIAL_BUFFER)
        return g3e_serial_transmit_error;
    memcpy(b->serial[port] + b->serial_count[port], message, length);
    b->serial_count[port] += length;
    return g3e_success;
}

int SerialReceive(int lc_no, int di, int no, int port, unsigned char *message, intptr_t *length)
{
    struct board *b;
    int n, status = find_board(lc_no, di, no, 1 << F_Board, port, &b);
    if (status != g3e_success || port > 1)
        return status != g3e_success ? status : g3e_generic_error;
    n = b->serial_count[port] < SERIAL_CHUNK ? b->serial_count[port] : SERIAL_CHUNK;
    memcpy(message, b->serial[port], n);
    memmove(b->serial[port], b->serial[port] + n, b->serial_count[port] - n);
    b->serial_count[port] -= n;
    *length = n;
    return g3e_success;
}
