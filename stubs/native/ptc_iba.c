/*
 * Stand-in for the SCT tester device (PTC_IBA's IBASystem / IBATester) that GatewayClient's SCT class drives.  It is
 * a plain device: it keeps every setting it is sent and, while status messages are on, reports them about every
 * 100 ms.  Its ADC inputs follow the DAC outputs through the primary loopback and the calibration (or the DAC chosen
 * for calibration while the calibration source is internal), and with the strip loopback on the strip DACs carry a
 * beam profile centred by the first ADC.  A command sent without waiting is answered through the response callback.
 * Error code 1: a DAC channel outside 0..16.
 */
#define _GNU_SOURCE
#include <math.h>
#include <pthread.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#pragma pack(push, 1)
typedef struct { unsigned sgcu, rcu, fcu, f100ToM10c, sgcuSyncToI3200, sgcuSyncToRcuFcu; } FiberPassThru;
typedef struct { unsigned sgcu, rcu, fcu; } Power;
typedef struct { unsigned adcToDacPrimary, adcToStrip; float centroidShiftGain, beamWidth; } Loopback;
typedef struct { unsigned short m10CThreshold; short dac[16], stripX[32], stripY[32]; } StatusWrite;
typedef struct {
    unsigned timeSlice, dacChannel; short offset; float gain; Power power; FiberPassThru fiberPassThru;
    short m10CThreshold; unsigned continue_;
} ErrorCondition;
typedef struct {
    unsigned status, errorCode, timeSlice, beamOnTimeSlice, beamOnTime, beamOffTimeSlice, beamOffTime, dceuCountPer100ms;
    short adc[4];
    Power power; FiberPassThru fiberPassThru; StatusWrite write; ErrorCondition errorCondition; Loopback loopback;
    unsigned calibrationSource;
} StatusRead;
typedef struct {
    short AINOffset[4]; float AINk[4]; short AOUTOffset[16]; float AOUTk[16];
    short DINThresholdLow[32]; float DINThresholdHigh[32]; short DOUTOffset[32]; float DOUTk[32];
} Calibration;
typedef struct { short errorCode; } PTC_Return;
#pragma pack(pop)

typedef void (*status_cb)(short errorCode, StatusRead status);
typedef void (*response_cb)(PTC_Return ret);

static struct {
    pthread_mutex_t lock;
    pthread_t thread;
    int open, messages, calibrated, calibration_dac, pending;
    short pending_code;
    StatusRead s;
    Calibration calibration;
    status_cb on_status;
    response_cb on_response;
} tester = {PTHREAD_MUTEX_INITIALIZER};
static int system_handle;

static short adc_input(int i)
{
    int dac = tester.s.calibrationSource == 0 ? tester.calibration_dac : i;
    float v;
    if (tester.s.calibrationSource != 0 && !tester.s.loopback.adcToDacPrimary)
        return 0;
    v = dac < 16 ? tester.s.write.dac[dac] : 0;
    if (tester.calibrated)
        v = (v * tester.calibration.AOUTk[dac % 16] + tester.calibration.AOUTOffset[dac % 16]) * tester.calibration.AINk[i] +
            tester.calibration.AINOffset[i];
    return (short)fmaxf(-32768, fminf(32767, v));
}

static void update_status(void)
{
    StatusRead *s = &tester.s;
    int i;
    unsigned beam = s->write.dac[0] != 0;
    for (i = 0; i < 4; i++)
        s->adc[i] = adc_input(i);
    s->timeSlice += 400; /* 100 ms of 250 us timeslices */
    if (beam && s->beamOnTimeSlice <= s->beamOffTimeSlice) {
        s->beamOnTimeSlice = s->timeSlice;
        s->beamOnTime = s->timeSlice / 4;
    } else if (!beam && s->beamOnTimeSlice > s->beamOffTimeSlice) {
        s->beamOffTimeSlice = s->timeSlice;
        s->beamOffTime = s->timeSlice / 4;
    }
    s->dceuCountPer100ms = (unsigned)(s->adc[0] < 0 ? -s->adc[0] : s->adc[0]);
    s->status = 1 | (tester.calibrated << 1) | ((s->errorCondition.timeSlice != 0) << 2);
    if (s->loopback.adcToStrip)
        for (i = 0; i < 32; i++) {
            float sigma = s->loopback.beamWidth > 0 ? s->loopback.beamWidth / 2.355f : 1;
            float d = i - 15.5f - s->loopback.centroidShiftGain * s->adc[0] / 1000.0f;
            s->write.stripX[i] = s->write.stripY[i] = (short)(1000 * expf(-d * d / (2 * sigma * sigma)));
        }
}

static volatile int unloading;

static void *device(void *unused)
{
    int tick;
    (void)unused;
    for (tick = 0; !unloading; tick++) {
        StatusRead status;
        PTC_Return ret;
        int send_status = 0, send_response = 0;
        pthread_mutex_lock(&tester.lock);
        if (tick % 10 == 0) {
            update_status();
            status = tester.s;
            send_status = tester.messages && tester.on_status;
            tester.s.errorCode = 0; /* a command's error is reported in one status message */
        }
        if (tester.pending && tester.on_response) {
            ret.errorCode = tester.pending_code;
            tester.pending = 0;
            send_response = 1;
        }
        status_cb on_status = tester.on_status;
        response_cb on_response = tester.on_response;
        pthread_mutex_unlock(&tester.lock);
        if (send_status)
            on_status((short)status.errorCode, status);
        if (send_response)
            on_response(ret);
        usleep(10000);
    }
    return NULL;
}

/* The device's thread ends before the library is unloaded (the runtime unloads it at exit). */
__attribute__((destructor)) static void stop_device(void)
{
    struct timespec limit;
    if (!tester.open)
        return;
    unloading = 1;
    clock_gettime(CLOCK_REALTIME, &limit);
    limit.tv_nsec += 200000000;
    limit.tv_sec += limit.tv_nsec / 1000000000;
    limit.tv_nsec %= 1000000000;
    pthread_timedjoin_np(tester.thread, NULL, &limit);
}

void *IBA_OpenSystem(void) { return &system_handle; }

/* The system has one tester: opening it again hands it new callbacks.  Status messages start on. */
void *IBA_OpenTester(void *system, status_cb on_status, response_cb on_response)
{
    (void)system;
    pthread_mutex_lock(&tester.lock);
    tester.on_status = on_status;
    tester.on_response = on_response;
    tester.messages = 1;
    tester.s.calibrationSource = 1;
    if (!tester.open) {
        tester.open = 1;
        pthread_create(&tester.thread, NULL, device, NULL);
    }
    pthread_mutex_unlock(&tester.lock);
    return &tester;
}

void SetStatusMessageMode(void *t, unsigned char enable)
{
    pthread_mutex_lock(&tester.lock);
    tester.messages = enable;
    pthread_mutex_unlock(&tester.lock);
}

/* Ends a command: a waiting caller gets the code, otherwise it comes back through the response callback. */
static short answer(short code, int wait)
{
    tester.s.errorCode = (unsigned short)code;
    if (!wait) {
        tester.pending = 1;
        tester.pending_code = code;
        code = 0;
    }
    pthread_mutex_unlock(&tester.lock);
    return code;
}

#define SETTER(name, type, field) \
    short name(void *t, const type *v, int wait) { pthread_mutex_lock(&tester.lock); tester.s.field = *v; return answer(0, wait); }
SETTER(IBA_SetStatus, StatusWrite, write)
SETTER(IBA_SetFiberPassThru, FiberPassThru, fiberPassThru)
SETTER(IBA_SetPower, Power, power)
SETTER(IBA_SetLoopback, Loopback, loopback)

short IBA_SetErrorCondition(void *t, const ErrorCondition *v, int wait)
{
    pthread_mutex_lock(&tester.lock);
    if (v->dacChannel > 16)
        return answer(1, wait);
    tester.s.errorCondition = *v;
    return answer(0, wait);
}

short IBA_SetDacForCalibration(void *t, int dac, int wait)
{
    pthread_mutex_lock(&tester.lock);
    if (dac < 0 || dac > 16)
        return answer(1, wait);
    tester.calibration_dac = dac;
    return answer(0, wait);
}

short IBA_SetCalibrationSource(void *t, unsigned source, int wait)
{
    pthread_mutex_lock(&tester.lock);
    tester.s.calibrationSource = source;
    return answer(0, wait);
}

short IBA_SetCalibration(void *t, const Calibration *calibration, int wait)
{
    pthread_mutex_lock(&tester.lock);
    tester.calibration = *calibration;
    tester.calibrated = 1;
    return answer(0, wait);
}
