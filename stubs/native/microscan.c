/*
 * Stand-in for the scanning controller and its client library (microscan.dll), as GatewayClient's RpcClient calls
 * it.  The controller runs in this process and answers at any address of this machine.  Its state machine runs the
 * prepared map: INITIALIZING -> IDLE -> PREPARING_LAYER -> LAYER_PREPARED -> PERFORMING_LAYER -> FINALIZING_LAYER ->
 * IDLE, or SC_ERROR on a fault.  A map row (MapManager's 79 columns) lasts MAX_DURATION ms for SLEW and SPOT rows and
 * one timeslice otherwise (rows are numbered in map order); the timeslice duration (us) is sc_setup.ini's, read
 * beside this library.  A map value outside the controller's range faults the preparation; while a layer runs, each
 * timeslice's readbacks are computed from the row's setpoints and checked against the row's limit columns, and the
 * first one outside them stops the layer.  Live updates and the layer record (one entry per timeslice, -10000 from
 * the stop on) go to the gateway service (libcomtogateway.so beside this library).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <math.h>
#include <netdb.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#pragma pack(push, 1)
typedef struct { int rpcSuccess; int messageSize; char *message; } RpcStatus;
typedef struct { char *caller; } DefaultIn;
typedef struct { int type; float values[77]; } Element;
typedef struct { unsigned count; Element *elements; } Layer;
typedef struct { char *caller; Layer *layer; } PrepareIn;
typedef struct { char *caller; char *fileName; } PrepareFileIn;
typedef struct { RpcStatus status; int finePositions, functionalState, operationalState, abnormalBeam; } GetStateOut;
typedef struct { RpcStatus status; int fcu, sgcu, rcu, necu, state; } FullStateOut;
typedef struct { char *description; int descriptionSize; } FailureCauseOut;
typedef struct { RpcStatus status; float x[32], y[32]; } OffsetsOut;
typedef struct { RpcStatus status; float sgcu, rcu; } SgcuRcuOffsetsOut;
typedef struct {
    unsigned layerId; int elementId;
    float xDose, yDose, xPosition, yPosition, xWidth, yWidth, xChannels[32], yChannels[32];
    int xValid, yValid;
} BeamData;
typedef struct { unsigned layerId; int elementId; BeamData atNozzleEntrance; } BeamDataMulti;
/* axis: xDoseRate, yDoseRate, xDose, yDose, xWidth, yWidth, xPosition, yPosition */
typedef struct { float axis[8], xChannels[32], yChannels[32]; } AxisData;
/* target: beam current, x current, y current, charge; smps and quad: x current, x voltage, x redundant current,
   x redundant voltage, then the same for y; beam profile: beam current, x field, y field; dose: dose rate, redundant
   dose rate, dose, redundant dose. */
typedef struct {
    int beamline; unsigned element;
    float target[4], smps[8], quad[8], beamProfile[3], dose[4];
    AxisData axis;
    int nozzleUnavailable; BeamData nozzle;
} FullUpdateSet;
typedef struct {
    unsigned sec, usec, element;
    float beamProfile[3], feedbackAxis[8], factoryAxis[8], dose[4], smps[8], quad[8];
} LayerData;
typedef struct { int beamline; unsigned count; LayerData *data; } LayerRecord;
typedef struct { int beamline; unsigned element; } CurrentData;
#pragma pack(pop)

enum { INITIALIZING, IDLE, PREPARING_LAYER, LAYER_PREPARED, PERFORMING_LAYER, FINALIZING_LAYER, SC_ERROR };
/* RpcClient.FunctionalState of each state above, and the units' PTCControllerState. */
static const int functional[] = {5, 0, 1, 2, 3, 4, 0};
static const int unit_state[] = {0, 1, 2, 5, 6, 8, 1};
enum { SGCU, RCU, FCU, NECU };

static const char *column[79] = {
    "ELEMENT_ID", "ELEMENT_TYPE", "TARGET_CHARGE", "BEAM_CURRENT_SP", "X_CURRENT_TARGET_SP", "Y_CURRENT_TARGET_SP",
    "X_QUAD_CURRENT_SP", "Y_QUAD_CURRENT_SP", "MAX_DURATION", "MIN_CHARGE_PRIM", "MAX_CHARGE_PRIM", "MIN_CHARGE_SEC",
    "MAX_CHARGE_SEC", "MIN_CHARGE_TER", "MAX_CHARGE_TER", "MIN_IC1_CHARGE", "MAX_IC1_CHARGE", "MIN_DOSE_RATE_PRIM",
    "MAX_DOSE_RATE_PRIM", "MIN_DOSE_RATE_SEC", "MAX_DOSE_RATE_SEC", "MIN_DOSE_RATE_TER", "MAX_DOSE_RATE_TER",
    "MIN_DOSE_RATE_IC1", "MAX_DOSE_RATE_IC1", "MIN_BEAM_CURRENT_FB", "MAX_BEAM_CURRENT_FB", "X_CURRENT_MIN_PRIM_FB",
    "X_CURRENT_MAX_PRIM_FB", "Y_CURRENT_MIN_PRIM_FB", "Y_CURRENT_MAX_PRIM_FB", "X_VOLT_MIN_PRIM_FB", "X_VOLT_MAX_PRIM_FB",
    "Y_VOLT_MIN_PRIM_FB", "Y_VOLT_MAX_PRIM_FB", "X_CURRENT_MIN_SEC_FB", "X_CURRENT_MAX_SEC_FB", "Y_CURRENT_MIN_SEC_FB",
    "Y_CURRENT_MAX_SEC_FB", "X_VOLT_MIN_SEC_FB", "X_VOLT_MAX_SEC_FB", "Y_VOLT_MIN_SEC_FB", "Y_VOLT_MAX_SEC_FB",
    "X_QUAD_CURRENT_MIN_PRIM_FB", "X_QUAD_CURRENT_MAX_PRIM_FB", "Y_QUAD_CURRENT_MIN_PRIM_FB", "Y_QUAD_CURRENT_MAX_PRIM_FB",
    "X_QUAD_VOLT_MIN_PRIM_FB", "X_QUAD_VOLT_MAX_PRIM_FB", "Y_QUAD_VOLT_MIN_PRIM_FB", "Y_QUAD_VOLT_MAX_PRIM_FB",
    "X_QUAD_CURRENT_MIN_SEC_FB", "X_QUAD_CURRENT_MAX_SEC_FB", "Y_QUAD_CURRENT_MIN_SEC_FB", "Y_QUAD_CURRENT_MAX_SEC_FB",
    "X_QUAD_VOLT_MIN_SEC_FB", "X_QUAD_VOLT_MAX_SEC_FB", "Y_QUAD_VOLT_MIN_SEC_FB", "Y_QUAD_VOLT_MAX_SEC_FB",
    "X_MIN_FIELD", "X_MAX_FIELD", "Y_MIN_FIELD", "Y_MAX_FIELD", "X_MIN_WIDTH", "X_MAX_WIDTH", "Y_MIN_WIDTH", "Y_MAX_WIDTH",
    "X_POS_LOW", "X_POS_HIGH", "Y_POS_LOW", "Y_POS_HIGH", "X_MIN_WIDTH_IC1", "X_MAX_WIDTH_IC1", "Y_MIN_WIDTH_IC1",
    "Y_MAX_WIDTH_IC1", "X_POS_LOW_IC1", "X_POS_HIGH_IC1", "Y_POS_LOW_IC1", "Y_POS_HIGH_IC1",
};

/* The controller's range for the setpoint columns, checked when a layer is prepared. */
static const struct { int col; float low, high; } range[] = {
    {1, 0, 2}, {3, 0, 10}, {4, -10, 10}, {5, -10, 10}, {6, -10, 10}, {7, -10, 10}, {8, 0, 10000},
};

#define OHM_SMPS 0.8f      /* coil resistance of the scanning magnets' supplies */
#define OHM_QUAD 0.5f
#define GAUSS_PER_A 150.0f
#define MM_PER_A 1.5f      /* beam displacement at the monitors, around their centre strip (15.5) */
#define IC1_TRANSMISSION 0.98f
#define A_PER_V 1e-9f     /* dose rate (A) per volt of beam current */

/* One timeslice's readbacks, and the unit and limit columns (min, max) each is checked against. */
enum {
    R_XCUR, R_YCUR, R_XVOLT, R_YVOLT, R_XCUR2, R_YCUR2, R_XVOLT2, R_YVOLT2, R_QXCUR, R_QYCUR, R_QXVOLT, R_QYVOLT,
    R_QXCUR2, R_QYCUR2, R_QXVOLT2, R_QYVOLT2, R_BEAM, R_RATE, R_RATE2, R_RATE_TER, R_RATE_IC1, R_CHARGE, R_CHARGE2,
    R_CHARGE_TER, R_CHARGE_IC1, R_XFIELD, R_YFIELD, R_XWIDTH, R_YWIDTH, R_XPOS, R_YPOS, R_XWIDTH_IC1, R_YWIDTH_IC1,
    R_XPOS_IC1, R_YPOS_IC1, READBACKS
};
static const struct { int unit, min; } limit[READBACKS] = {
    {SGCU, 27}, {SGCU, 29}, {SGCU, 31}, {SGCU, 33}, {RCU, 35}, {RCU, 37}, {RCU, 39}, {RCU, 41}, {SGCU, 43}, {SGCU, 45},
    {SGCU, 47}, {SGCU, 49}, {RCU, 51}, {RCU, 53}, {RCU, 55}, {RCU, 57}, {SGCU, 25}, {SGCU, 17}, {RCU, 19}, {FCU, 21},
    {NECU, 23}, {SGCU, 9}, {RCU, 11}, {FCU, 13}, {NECU, 15}, {FCU, 59}, {FCU, 61}, {FCU, 63}, {FCU, 65}, {FCU, 67},
    {FCU, 69}, {NECU, 71}, {NECU, 73}, {NECU, 75}, {NECU, 77},
};
static const char *unit_name[] = {"SGCU", "RCU", "FCU", "NECU"};

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_t thread;
static int started, state = INITIALIZING, beamline = 1, fault_unit = -1, fault_beam, sent_record;
static long long state_since, down_until, run_start_us, last_update;
static float timeslice_us = 250, integration_period = 1e-2f, cumulative_charge;
static char cause[512], message[4400], version[128], lib_dir[4096];
static char *version_list[] = {version, NULL};
static Element *map;                 /* the prepared layer */
static unsigned map_rows, slices, slice_done, layer_id;
static unsigned *slice_row;          /* the map row of each timeslice */
static LayerData *record;
static float element_charge[4], layer_sum_x, layer_sum_y, layer_channels[2][2][32];
static unsigned layer_samples;
static float fcu_offsets[2][32], necu_offsets[2][32], sgcu_offset, rcu_offset;
static BeamData last_spot[2], last_nozzle[2];
static FullUpdateSet live;
static int (*gateway_call)(int service, int proc, void *arg);

static long long now_us(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000000LL + t.tv_nsec / 1000;
}

static void set_state(int s)
{
    state = s;
    state_since = now_us();
}

static unsigned timeslices_of(const Element *e)
{
    /* The rule of MapManager.TimesliceCount and of the window's time plot, in the same float arithmetic. */
    return e->type == 0 || e->type == 1 ? (unsigned)ceil(e->values[8 - 2] * 1000.0f / timeslice_us) : 1;
}

static void fail(int unit, const char *text)
{
    fault_unit = unit;
    snprintf(cause, sizeof cause, "%s", text);
}

/* Prepares the map held in map[0..map_rows): checks the setpoints against the controller's range and lays out the
   timeslices.  A fault leaves the cause for PREPARING_LAYER to report. */
static void prepare(void)
{
    unsigned r, i, s = 0;
    fault_unit = -1;
    cause[0] = 0;
    for (r = 0; r < map_rows && fault_unit < 0; r++)
        for (i = 0; i < sizeof range / sizeof range[0]; i++) {
            float v = range[i].col == 1 ? (float)map[r].type : map[r].values[range[i].col - 2];
            if (v < range[i].low || v > range[i].high) {
                char text[256];
                snprintf(text, sizeof text, "Map value %s = %g of submap %u is outside the controller's range [%g, %g]",
                         column[range[i].col], v, r, range[i].low, range[i].high);
                fail(SGCU, text);
                break;
            }
        }
    for (r = 0, slices = 0; r < map_rows; r++)
        slices += timeslices_of(&map[r]);
    free(slice_row);
    free(record);
    slice_row = malloc((slices + 1) * sizeof *slice_row);
    record = calloc(slices + 1, sizeof *record);
    for (r = 0; r < map_rows; r++)
        for (i = timeslices_of(&map[r]); i > 0; i--)
            slice_row[s++] = r;
    slice_done = 0;
    set_state(PREPARING_LAYER);
}

static float gauss_strip(float centre, float width, float total, int strip)
{
    float sigma = width / 2.355f, d = strip + 0.5f - centre;
    return total / (sigma * 2.5066283f) * expf(-d * d / (2 * sigma * sigma));
}

/* Computes timeslice n's readbacks from its row, records them and checks them; returns 0 when a limit stops it. */
static int run_slice(unsigned n, long long t_us)
{
    const Element *e = &map[slice_row[n]];
    const float *v = e->values - 2; /* v[c] is column c */
    float r[READBACKS], dt = timeslice_us * 1e-6f, width_x, width_y, xpos, ypos;
    LayerData *d = &record[n];
    int i, c, first = n == 0 || slice_row[n - 1] != slice_row[n];

    if (first)
        memset(element_charge, 0, sizeof element_charge);
    r[R_XCUR] = r[R_XCUR2] = v[4];
    r[R_YCUR] = r[R_YCUR2] = v[5];
    r[R_XVOLT] = r[R_XVOLT2] = v[4] * OHM_SMPS;
    r[R_YVOLT] = r[R_YVOLT2] = v[5] * OHM_SMPS;
    r[R_QXCUR] = r[R_QXCUR2] = v[6];
    r[R_QYCUR] = r[R_QYCUR2] = v[7];
    r[R_QXVOLT] = r[R_QXVOLT2] = v[6] * OHM_QUAD;
    r[R_QYVOLT] = r[R_QYVOLT2] = v[7] * OHM_QUAD;
    r[R_BEAM] = v[3];
    r[R_RATE] = r[R_RATE2] = r[R_RATE_TER] = v[3] * A_PER_V;
    r[R_RATE_IC1] = r[R_RATE] * IC1_TRANSMISSION;
    for (i = 0; i < 4; i++)
        element_charge[i] += r[i == 3 ? R_RATE_IC1 : R_RATE] * dt;
    r[R_CHARGE] = element_charge[0];
    r[R_CHARGE2] = element_charge[1];
    r[R_CHARGE_TER] = element_charge[2];
    r[R_CHARGE_IC1] = element_charge[3];
    r[R_XFIELD] = v[4] * GAUSS_PER_A;
    r[R_YFIELD] = v[5] * GAUSS_PER_A;
    r[R_XWIDTH] = r[R_XWIDTH_IC1] = width_x = 3 + 0.4f * fabsf(v[6]);
    r[R_YWIDTH] = r[R_YWIDTH_IC1] = width_y = 3 + 0.4f * fabsf(v[7]);
    r[R_XPOS] = r[R_XPOS_IC1] = xpos = 15.5f + MM_PER_A * v[4];
    r[R_YPOS] = r[R_YPOS_IC1] = ypos = 15.5f + MM_PER_A * v[5];

    d->sec = (unsigned)(t_us / 1000000);
    d->usec = (unsigned)(t_us % 1000000);
    d->element = slice_row[n];
    memcpy(d->smps, (float[8]){r[R_XCUR], r[R_XVOLT], r[R_XCUR2], r[R_XVOLT2], r[R_YCUR], r[R_YVOLT], r[R_YCUR2], r[R_YVOLT2]}, 32);
    memcpy(d->quad, (float[8]){r[R_QXCUR], r[R_QXVOLT], r[R_QXCUR2], r[R_QXVOLT2], r[R_QYCUR], r[R_QYVOLT], r[R_QYCUR2], r[R_QYVOLT2]}, 32);
    memcpy(d->dose, (float[4]){r[R_RATE], r[R_RATE2], r[R_CHARGE], r[R_CHARGE2]}, 16);
    memcpy(d->beamProfile, (float[3]){r[R_BEAM], r[R_XFIELD], r[R_YFIELD]}, 12);
    memcpy(d->feedbackAxis, (float[8]){r[R_RATE_TER], r[R_RATE_TER], r[R_CHARGE_TER], r[R_CHARGE_TER], width_x, width_y, xpos, ypos}, 32);
    memcpy(d->factoryAxis, (float[8]){r[R_RATE_IC1], r[R_RATE_IC1], r[R_CHARGE_IC1], r[R_CHARGE_IC1], width_x, width_y, xpos, ypos}, 32);
    cumulative_charge += r[R_RATE] * dt;
    layer_sum_x += r[R_XCUR];
    layer_sum_y += r[R_YCUR];
    for (i = 0; i < 32; i++) {
        layer_channels[0][0][i] += gauss_strip(xpos, width_x, r[R_RATE_TER], i);
        layer_channels[0][1][i] += gauss_strip(ypos, width_y, r[R_RATE_TER], i);
        layer_channels[1][0][i] += gauss_strip(xpos, width_x, r[R_RATE_IC1], i);
        layer_channels[1][1][i] += gauss_strip(ypos, width_y, r[R_RATE_IC1], i);
    }
    layer_samples++;

    for (i = 0; i < READBACKS; i++) {
        int is_charge = i >= R_CHARGE && i <= R_CHARGE_IC1, last = n + 1 == slices || slice_row[n + 1] != slice_row[n];
        c = limit[i].min;
        if (r[i] > v[c + 1] || (r[i] < v[c] && (!is_charge || last))) {
            char text[256];
            c = r[i] > v[c + 1] ? c + 1 : c;
            snprintf(text, sizeof text, "%s terminated: %s exceeded (readback %g, limit %g) in submap %u at timeslice %u",
                     unit_name[limit[i].unit], column[c], r[i], v[c], slice_row[n], n);
            fail(limit[i].unit, text);
            fault_beam = i >= R_BEAM;
            return 0;
        }
    }
    return 1;
}

/* The spot data of timeslice n's monitors (FCU when nozzle is 0, nozzle entrance otherwise). */
static void spot_data(unsigned n, int nozzle, BeamData *b)
{
    const LayerData *d = &record[n];
    const float *a = nozzle ? d->factoryAxis : d->feedbackAxis;
    float (*offsets)[32] = nozzle ? necu_offsets : fcu_offsets;
    int i;
    b->layerId = layer_id;
    b->elementId = (int)d->element;
    b->xDose = a[0] * integration_period;
    b->yDose = a[1] * integration_period;
    b->xWidth = a[4];
    b->yWidth = a[5];
    b->xPosition = a[6];
    b->yPosition = a[7];
    for (i = 0; i < 32; i++) {
        b->xChannels[i] = gauss_strip(a[6], a[4], a[0], i) - offsets[0][i];
        b->yChannels[i] = gauss_strip(a[7], a[5], a[1], i) - offsets[1][i];
    }
    b->xValid = a[6] >= 0 && a[6] <= 32;
    b->yValid = a[7] >= 0 && a[7] <= 32;
}

static void fill_live(unsigned n)
{
    const LayerData *d = &record[n];
    const float *v = map[slice_row[n]].values - 2;
    BeamData fcu;
    live.beamline = beamline;
    live.element = d->element;
    memcpy(live.target, (float[4]){v[3], v[4], v[5], v[2]}, 16);
    memcpy(live.smps, d->smps, 32);
    memcpy(live.quad, d->quad, 32);
    memcpy(live.beamProfile, d->beamProfile, 12);
    memcpy(live.dose, (float[4]){d->dose[0], d->dose[1], cumulative_charge, cumulative_charge}, 16);
    memcpy(live.axis.axis, d->feedbackAxis, 32);
    live.axis.axis[2] = d->feedbackAxis[0] * integration_period; /* the monitors' dose per integration period */
    live.axis.axis[3] = d->feedbackAxis[1] * integration_period;
    spot_data(n, 0, &fcu);
    memcpy(live.axis.xChannels, fcu.xChannels, sizeof fcu.xChannels);
    memcpy(live.axis.yChannels, fcu.yChannels, sizeof fcu.yChannels);
    live.nozzleUnavailable = 0;
    spot_data(n, 1, &live.nozzle);
}

static void find_gateway(void)
{
    char path[4200];
    void *library;
    snprintf(path, sizeof path, "%s/libcomtogateway.so", lib_dir);
    library = dlopen(path, RTLD_NOW);
    if (library)
        gateway_call = (int (*)(int, int, void *))dlsym(library, "GW_Call");
}

/* One step of the controller; what it must send to the gateway service is copied out and sent after the lock. */
static void step(void)
{
    long long t = now_us();
    int send_live = 0, send_record = 0;
    static FullUpdateSet live_copy;
    static LayerRecord layer;
    CurrentData current;

    pthread_mutex_lock(&lock);
    if (down_until && t >= down_until) {
        down_until = 0;
        set_state(INITIALIZING);
    }
    if (!down_until) switch (state) {
    case INITIALIZING:
        if (t - state_since >= 200000)
            set_state(IDLE);
        break;
    case PREPARING_LAYER:
        if (t - state_since >= 100000)
            set_state(fault_unit >= 0 ? SC_ERROR : LAYER_PREPARED);
        break;
    case PERFORMING_LAYER: {
        unsigned due = (unsigned)((t - run_start_us) / (long long)timeslice_us) + 1;
        while (slice_done < slices && slice_done < due && state == PERFORMING_LAYER) {
            unsigned n = slice_done++;
            int row_end = n + 1 == slices || slice_row[n + 1] != slice_row[n];
            if (!run_slice(n, run_start_us + (long long)(n * timeslice_us))) {
                slice_done = n; /* the stopped timeslice is not performed */
                set_state(FINALIZING_LAYER);
            }
            else if (row_end) {
                last_spot[1] = last_spot[0];
                last_nozzle[1] = last_nozzle[0];
                spot_data(n, 0, &last_spot[0]);
                spot_data(n, 1, &last_nozzle[0]);
            }
        }
        if (slice_done > 0 && (t - last_update >= 20000 || state != PERFORMING_LAYER || slice_done == slices)) {
            last_update = t;
            fill_live(slice_done - 1);
            live_copy = live;
            current.beamline = beamline;
            current.element = live.element;
            send_live = 1;
        }
        if (slice_done == slices && state == PERFORMING_LAYER)
            set_state(FINALIZING_LAYER);
        break;
    }
    case FINALIZING_LAYER:
        if (!sent_record) {
            unsigned n;
            /* The timeslices after the stop (or a cancel) carry -10000 in every readback. */
            for (n = slice_done; n < slices; n++) {
                float *f = record[n].beamProfile;
                record[n].element = slice_row[n];
                for (unsigned k = 0; k < sizeof record[n] / sizeof(float) - 3; k++)
                    f[k] = -10000;
            }
            layer.beamline = beamline;
            layer.count = slices;
            layer.data = record;
            sent_record = send_record = 1;
        } else if (t - state_since >= 400000)
            set_state(fault_unit >= 0 ? SC_ERROR : IDLE);
        break;
    }
    pthread_mutex_unlock(&lock);

    if (gateway_call && send_live) {
        gateway_call(0, 2, &live_copy);
        gateway_call(1, 0, &live_copy);
        gateway_call(1, 2, &current);
    }
    if (gateway_call && send_record)
        gateway_call(1, 1, &layer);
}

static volatile int unloading;

static void *controller(void *unused)
{
    (void)unused;
    while (!unloading) {
        step();
        usleep(1000);
    }
    return NULL;
}

/* The controller's thread ends before the library is unloaded (the runtime unloads it at exit). */
__attribute__((destructor)) static void stop_controller(void)
{
    struct timespec limit;
    if (!started)
        return;
    unloading = 1;
    clock_gettime(CLOCK_REALTIME, &limit);
    limit.tv_nsec += 200000000;
    limit.tv_sec += limit.tv_nsec / 1000000000;
    limit.tv_nsec %= 1000000000;
    pthread_timedjoin_np(thread, NULL, &limit);
}

static void read_setup(void)
{
    char path[4200], line[256];
    FILE *f;
    Dl_info info;
    if (dladdr((void *)read_setup, &info) && info.dli_fname) {
        snprintf(lib_dir, sizeof lib_dir, "%s", info.dli_fname);
        *(strrchr(lib_dir, '/') ? strrchr(lib_dir, '/') : lib_dir) = 0;
    }
    snprintf(path, sizeof path, "%s/sc_setup.ini", lib_dir[0] ? lib_dir : ".");
    if ((f = fopen(path, "r"))) {
        while (fgets(line, sizeof line, f))
            if (!strncmp(line, "timesliceDuration", 17) && strchr(line, '='))
                timeslice_us = strtof(strchr(line, '=') + 1, NULL);
        fclose(f);
    }
    if (timeslice_us <= 0)
        timeslice_us = 250;
}

/* The controller answers at the addresses of this machine: those a socket can be bound to. */
static int local_address(const char *address)
{
    struct addrinfo hints = {0}, *list, *a;
    int found = 0;
    hints.ai_socktype = SOCK_DGRAM;
    if (!address || getaddrinfo(address, NULL, &hints, &list))
        return 0;
    for (a = list; a && !found; a = a->ai_next) {
        int s = socket(a->ai_family, SOCK_DGRAM, 0);
        found = s >= 0 && bind(s, a->ai_addr, a->ai_addrlen) == 0;
        if (s >= 0)
            close(s);
    }
    freeaddrinfo(list);
    return found;
}

int SC_Connect(char *address)
{
    if (!local_address(address))
        return 0;
    pthread_mutex_lock(&lock);
    if (!started) {
        started = 1;
        read_setup();
        find_gateway();
        snprintf(version, sizeof version, "Scanning controller stand-in 1.0, timeslice %g us", timeslice_us);
        for (int i = 0; i < 2; i++)
            last_spot[i].elementId = last_nozzle[i].elementId = -1,
            last_spot[i].xValid = last_spot[i].yValid = last_nozzle[i].xValid = last_nozzle[i].yValid = -1;
        set_state(INITIALIZING);
        pthread_create(&thread, NULL, controller, NULL);
    }
    pthread_mutex_unlock(&lock);
    return 1;
}

void SC_Shutdown(void) {}

unsigned sbinectl_aux_get_tick(void) { return (unsigned)(now_us() / 1000); }

/* Every call below answers from static buffers, as an RPC client's results are; NULL when the controller is down. */
#define ANSWER(type, name) static type name; if (!started || down_until) { pthread_mutex_unlock(&lock); return NULL; }

static RpcStatus *reply(RpcStatus *s, int ok, const char *text)
{
    snprintf(message, sizeof message, "%s", text);
    s->rpcSuccess = ok ? 0 : 1;
    s->message = message;
    s->messageSize = (int)strlen(message);
    return s;
}

static RpcStatus *prepare_rows(Element *rows, unsigned count)
{
    ANSWER(RpcStatus, s)
    if (state != IDLE) {
        reply(&s, 0, "Layer preparation refused: the controller is not IDLE");
        free(rows);
    } else {
        free(map);
        map = rows;
        map_rows = count;
        layer_id++;
        prepare();
        reply(&s, 1, "Layer preparation started");
    }
    pthread_mutex_unlock(&lock);
    return &s;
}

RpcStatus *SC_Prepare(PrepareIn *in)
{
    Element *rows = malloc((in->layer->count + 1) * sizeof *rows);
    memcpy(rows, in->layer->elements, in->layer->count * sizeof *rows);
    pthread_mutex_lock(&lock);
    return prepare_rows(rows, in->layer->count);
}

/* The map file: '#' lines are comments, the first other line is the header, each later line one row of 79 values. */
RpcStatus *SC_PrepareWithFile(PrepareFileIn *in)
{
    char *path = strdup(in->fileName), *p, line[8192];
    unsigned count = 0, capacity = 64;
    Element *rows = malloc(capacity * sizeof *rows);
    int header = 0, bad = 0;
    FILE *f;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    f = fopen(path, "r");
    free(path);
    while (f && !bad && fgets(line, sizeof line, f)) {
        float v[79];
        int c;
        if (line[0] == '#' || strspn(line, " \t\r\n") == strlen(line) || !header++)
            continue;
        for (c = 0, p = line; c < 79 && !bad; c++) {
            char *end;
            v[c] = strtof(p, &end);
            bad = end == p || (c < 78 && *end != ',');
            p = end + 1;
        }
        if (count == capacity)
            rows = realloc(rows, (capacity *= 2) * sizeof *rows);
        rows[count].type = (int)v[1];
        memcpy(rows[count++].values, v + 2, sizeof rows[0].values);
    }
    pthread_mutex_lock(&lock);
    if (!f || bad) {
        static RpcStatus s;
        free(rows);
        if (f)
            fclose(f);
        pthread_mutex_unlock(&lock);
        return reply(&s, 0, f ? "Map file has a malformed row" : "Map file not found by the controller");
    }
    fclose(f);
    return prepare_rows(rows, count);
}

RpcStatus *SC_Start(DefaultIn *in)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    if (state != LAYER_PREPARED)
        reply(&s, 0, "Start refused: no layer prepared");
    else {
        set_state(PERFORMING_LAYER);
        run_start_us = state_since;
        slice_done = sent_record = layer_samples = 0;
        last_update = 0;
        layer_sum_x = layer_sum_y = 0;
        memset(layer_channels, 0, sizeof layer_channels);
        reply(&s, 1, "Layer started");
    }
    pthread_mutex_unlock(&lock);
    return &s;
}

RpcStatus *SC_Cancel(DefaultIn *in)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    if (state == PREPARING_LAYER || state == LAYER_PREPARED) {
        set_state(IDLE);
        reply(&s, 1, "Layer cancelled");
    } else if (state == PERFORMING_LAYER) {
        set_state(FINALIZING_LAYER);
        reply(&s, 1, "Layer cancelled");
    } else
        reply(&s, 0, "Nothing to cancel");
    pthread_mutex_unlock(&lock);
    return &s;
}

RpcStatus *SC_ClearOperationalState(DefaultIn *in)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    if (state != SC_ERROR)
        reply(&s, 0, "No error to clear");
    else {
        fault_unit = -1;
        fault_beam = 0;
        set_state(IDLE);
        reply(&s, 1, "Errors cleared");
    }
    pthread_mutex_unlock(&lock);
    return &s;
}

GetStateOut *SC_GetState(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(GetStateOut, s)
    reply(&s.status, 1, "");
    s.finePositions = 0;
    s.functionalState = functional[state];
    s.operationalState = state == SC_ERROR;
    s.abnormalBeam = state == SC_ERROR && fault_beam;
    pthread_mutex_unlock(&lock);
    return &s;
}

FullStateOut *SC_GetFullA500State(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(FullStateOut, s)
    int units[4], i;
    for (i = 0; i < 4; i++)
        units[i] = state == SC_ERROR && fault_unit == i ? 10 : unit_state[state];
    reply(&s.status, 1, "");
    s.sgcu = units[SGCU];
    s.rcu = units[RCU];
    s.fcu = units[FCU];
    s.necu = units[NECU];
    s.state = state;
    pthread_mutex_unlock(&lock);
    return &s;
}

FailureCauseOut *SC_GetFailureCause(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(FailureCauseOut, s)
    static char text[512];
    snprintf(text, sizeof text, "%s", state == SC_ERROR ? cause : "");
    s.description = text;
    s.descriptionSize = (int)strlen(text);
    pthread_mutex_unlock(&lock);
    return &s;
}

char **SC_GetVersion(void)
{
    return started && !down_until ? version_list : NULL;
}

RpcStatus *SC_SelectBeamline(int b)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    if (b < 1 || b > 6 || state != IDLE)
        reply(&s, 0, "Beamline selection refused");
    else {
        beamline = b;
        reply(&s, 1, "Beamline selected");
    }
    pthread_mutex_unlock(&lock);
    return &s;
}

RpcStatus *SC_ResetFilterAccumulators(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    cumulative_charge = 0;
    pthread_mutex_unlock(&lock);
    return reply(&s, 1, "Filter accumulators reset");
}

RpcStatus *SC_SetIntegrationPeriod(float *period)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    integration_period = *period;
    pthread_mutex_unlock(&lock);
    return reply(&s, 1, "Integration period set");
}

RpcStatus *SC_ShutdownServer(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    /* The server goes down and its supervisor starts it again a second later. */
    down_until = now_us() + 1000000;
    pthread_mutex_unlock(&lock);
    return reply(&s, 1, "Server shutting down");
}

/* The offsets are the mean monitor channels and scanning-magnet currents of the last layer performed; actions 0-3
   write those of the FCU, the NECU, the SGCU/RCU and all of them, 4-7 clear the same. */
RpcStatus *SC_WriteOffsets(int action)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    int unit = action & 3, clear = action >= 4, i, k;
    float scale = clear || !layer_samples ? 0 : 1.0f / layer_samples;
    if (action < 0 || action > 7 || (!clear && !layer_samples)) {
        pthread_mutex_unlock(&lock);
        return reply(&s, 0, action < 0 || action > 7 ? "Unknown offset action" : "No layer performed yet: no offsets to write");
    }
    for (k = 0; k < 2; k++)
        for (i = 0; i < 32; i++) {
            if (unit == 0 || unit == 3)
                fcu_offsets[k][i] = layer_channels[0][k][i] * scale;
            if (unit == 1 || unit == 3)
                necu_offsets[k][i] = layer_channels[1][k][i] * scale;
        }
    if (unit >= 2) {
        sgcu_offset = layer_sum_x * scale;
        rcu_offset = layer_sum_y * scale;
    }
    char text[64];
    snprintf(text, sizeof text, "%s offsets %s", (const char *[]){"FCU", "NECU", "SGCU/RCU", "All"}[unit],
             clear ? "cleared" : "written from the last layer");
    pthread_mutex_unlock(&lock);
    return reply(&s, 1, text);
}

static OffsetsOut *offsets(OffsetsOut *out, float (*o)[32])
{
    reply(&out->status, 1, "");
    memcpy(out->x, o[0], sizeof out->x);
    memcpy(out->y, o[1], sizeof out->y);
    pthread_mutex_unlock(&lock);
    return out;
}

OffsetsOut *SC_ReadFcuOffsets(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(OffsetsOut, s)
    return offsets(&s, fcu_offsets);
}

OffsetsOut *SC_ReadNecuOffsets(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(OffsetsOut, s)
    return offsets(&s, necu_offsets);
}

SgcuRcuOffsetsOut *SC_ReadSgcuRcuOffsets(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(SgcuRcuOffsetsOut, s)
    reply(&s.status, 1, "");
    s.sgcu = sgcu_offset;
    s.rcu = rcu_offset;
    pthread_mutex_unlock(&lock);
    return &s;
}

/* Writes the offsets to the controller's calibration file, sc_calibration.csv beside this library. */
RpcStatus *SC_WriteCalibrationFile(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(RpcStatus, s)
    char path[4200], text[4300];
    FILE *f;
    int i;
    snprintf(path, sizeof path, "%s/sc_calibration.csv", lib_dir[0] ? lib_dir : ".");
    if ((f = fopen(path, "w"))) {
        fprintf(f, "# channel, FCU x, FCU y, NECU x, NECU y\n");
        for (i = 0; i < 32; i++)
            fprintf(f, "%d,%g,%g,%g,%g\n", i, fcu_offsets[0][i], fcu_offsets[1][i], necu_offsets[0][i], necu_offsets[1][i]);
        fprintf(f, "# SGCU, RCU\n%g,%g\n", sgcu_offset, rcu_offset);
        fclose(f);
    }
    snprintf(text, sizeof text, f ? "Calibration file written: %s" : "Could not write calibration file %s", path);
    pthread_mutex_unlock(&lock);
    return reply(&s, f != NULL, text);
}

BeamData *SC_GetLastElementSpotData(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(BeamData, copy[2])
    memcpy(copy, last_spot, sizeof copy);
    pthread_mutex_unlock(&lock);
    return copy;
}

BeamDataMulti *SC_GetLastSpotDataAtNozzleEntrance(void)
{
    pthread_mutex_lock(&lock);
    ANSWER(BeamDataMulti, copy[2])
    for (int i = 0; i < 2; i++) {
        copy[i].layerId = last_nozzle[i].layerId;
        copy[i].elementId = last_nozzle[i].elementId;
        copy[i].atNozzleEntrance = last_nozzle[i];
    }
    pthread_mutex_unlock(&lock);
    return copy;
}
