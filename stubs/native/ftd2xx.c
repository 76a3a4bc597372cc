/* FTD2XX stand-in: the FTDI D2XX USB serial driver can't be had here, so each "device" is a UDP
 * connection to the board simulator (stubs/BoardSimulator). The environment variable
 * FTD2XX_SIMULATOR lists the devices as host:port[,host:port...]; they are named SIM0, SIM1, ...
 * in that order. A write goes out as one datagram; the bytes that come back wait in the device's
 * receive queue for FT_GetQueueStatus and FT_Read. Only the functions USBPort calls are here.
 * A device is used from several threads at once (the loop's reader, its writers, a reconnect), as the
 * driver allows, so each call on it holds the device's lock. */
#include <arpa/inet.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

typedef unsigned int DWORD;
typedef int FT_STATUS;
enum { FT_OK = 0, FT_INVALID_HANDLE = 1, FT_DEVICE_NOT_FOUND = 2, FT_IO_ERROR = 4, FT_INVALID_PARAMETER = 6 };

#define LIST_NUMBER_ONLY 0x80000000u
#define LIST_BY_INDEX 0x40000000u
#define OPEN_BY_SERIAL_NUMBER 1u
#define QUEUE_SIZE 65536

typedef struct {
    pthread_mutex_t lock;
    int fd;
    size_t length;
    unsigned char queue[QUEUE_SIZE];
} device;

/* The index-th host:port of FTD2XX_SIMULATOR; returns the number of devices when addr is NULL. */
static int endpoint(int index, struct sockaddr_in *addr)
{
    const char *list = getenv("FTD2XX_SIMULATOR");
    int count = 0;
    while (list && *list) {
        char host[64];
        int port;
        if (sscanf(list, "%63[^:]:%d", host, &port) == 2) {
            if (addr && count == index) {
                memset(addr, 0, sizeof *addr);
                addr->sin_family = AF_INET;
                addr->sin_port = htons((unsigned short)port);
                return inet_pton(AF_INET, host, &addr->sin_addr) == 1 ? 1 : 0;
            }
            count++;
        }
        list = strchr(list, ',');
        if (list) list++;
    }
    return addr ? 0 : count;
}

FT_STATUS FT_ListDevices(void *arg1, void *arg2, DWORD flags)
{
    int count = endpoint(0, NULL);
    if (flags & LIST_NUMBER_ONLY) {
        *(DWORD *)arg1 = (DWORD)count;
        return FT_OK;
    }
    if (flags & LIST_BY_INDEX) {
        int index = (int)(intptr_t)arg1;
        if (index < 0 || index >= count) return FT_DEVICE_NOT_FOUND;
        sprintf((char *)arg2, "SIM%d", index);
        return FT_OK;
    }
    return FT_INVALID_PARAMETER;
}

FT_STATUS FT_Open(int index, device **handle)
{
    struct sockaddr_in addr;
    *handle = NULL;
    if (!endpoint(index, &addr)) return FT_DEVICE_NOT_FOUND;
    device *d = calloc(1, sizeof *d);
    pthread_mutex_init(&d->lock, NULL);
    d->fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (d->fd < 0 || connect(d->fd, (struct sockaddr *)&addr, sizeof addr) != 0) {
        if (d->fd >= 0) close(d->fd);
        free(d);
        return FT_DEVICE_NOT_FOUND;
    }
    *handle = d;
    return FT_OK;
}

FT_STATUS FT_OpenEx(const char *serial, DWORD flags, device **handle)
{
    int index;
    *handle = NULL;
    if (!(flags & OPEN_BY_SERIAL_NUMBER) || !serial || sscanf(serial, "SIM%d", &index) != 1)
        return FT_DEVICE_NOT_FOUND;
    return FT_Open(index, handle);
}

/* A closed device keeps its memory (USBPort resets the handle after closing it) but no socket. */
FT_STATUS FT_Close(device *d)
{
    if (!d) return FT_INVALID_HANDLE;
    pthread_mutex_lock(&d->lock);
    FT_STATUS status = d->fd < 0 ? FT_INVALID_HANDLE : FT_OK;
    if (d->fd >= 0) close(d->fd);
    d->fd = -1;
    pthread_mutex_unlock(&d->lock);
    return status;
}

/* Moves what the simulator sent into the receive queue. */
static void receive(device *d)
{
    ssize_t n;
    while (d->length < QUEUE_SIZE &&
           (n = recv(d->fd, d->queue + d->length, QUEUE_SIZE - d->length, MSG_DONTWAIT)) > 0)
        d->length += (size_t)n;
}

FT_STATUS FT_GetQueueStatus(device *d, intptr_t *rx)
{
    if (!d) return FT_INVALID_HANDLE;
    pthread_mutex_lock(&d->lock);
    FT_STATUS status = d->fd < 0 ? FT_INVALID_HANDLE : FT_OK;
    if (status == FT_OK) {
        receive(d);
        *rx = (intptr_t)d->length;
    }
    pthread_mutex_unlock(&d->lock);
    return status;
}

FT_STATUS FT_Read(device *d, unsigned char *buffer, int count, intptr_t *read)
{
    if (!d) return FT_INVALID_HANDLE;
    pthread_mutex_lock(&d->lock);
    FT_STATUS status = d->fd < 0 ? FT_INVALID_HANDLE : FT_OK;
    if (status == FT_OK) {
        receive(d);
        size_t n = count < 0 ? 0 : ((size_t)count < d->length ? (size_t)count : d->length);
        memcpy(buffer, d->queue, n);
        memmove(d->queue, d->queue + n, d->length - n);
        d->length -= n;
        *read = (intptr_t)n;
    }
    pthread_mutex_unlock(&d->lock);
    return status;
}

FT_STATUS FT_Write(device *d, const unsigned char *buffer, int count, intptr_t *written)
{
    if (!d || d->fd < 0) return FT_INVALID_HANDLE;
    if (send(d->fd, buffer, (size_t)count, 0) != count) return FT_IO_ERROR;
    *written = count;
    return FT_OK;
}

/* Mask bit 1 empties the receive queue; the transmit side holds nothing. */
FT_STATUS FT_Purge(device *d, int mask)
{
    if (!d) return FT_INVALID_HANDLE;
    pthread_mutex_lock(&d->lock);
    FT_STATUS status = d->fd < 0 ? FT_INVALID_HANDLE : FT_OK;
    if (status == FT_OK && (mask & 1)) {
        receive(d);
        d->length = 0;
    }
    pthread_mutex_unlock(&d->lock);
    return status;
}

FT_STATUS FT_ResetDevice(device *d)
{
    if (!d) return FT_INVALID_HANDLE;
    pthread_mutex_lock(&d->lock);
    FT_STATUS status = d->fd < 0 ? FT_INVALID_HANDLE : FT_OK;
    if (status == FT_OK) d->length = 0;
    pthread_mutex_unlock(&d->lock);
    return status;
}

/* Line settings mean nothing on a datagram link; they are accepted on an open device. */
static FT_STATUS accept_setting(device *d) { return (!d || d->fd < 0) ? FT_INVALID_HANDLE : FT_OK; }
FT_STATUS FT_SetBaudRate(device *d, int baud) { return accept_setting(d); }
FT_STATUS FT_SetLatencyTimer(device *d, unsigned char ms) { return accept_setting(d); }
FT_STATUS FT_SetDataCharacteristics(device *d, unsigned char bits, unsigned char stop, unsigned char parity) { return accept_setting(d); }
FT_STATUS FT_SetFlowControl(device *d, unsigned short flow, unsigned char xon, unsigned char xoff) { return accept_setting(d); }
FT_STATUS FT_SetChars(device *d, unsigned char event, unsigned char eventOn, unsigned char error, unsigned char errorOn) { return accept_setting(d); }
FT_STATUS FT_SetEventNotification(device *d, int mask, void *arg) { return accept_setting(d); }
