/*
 * Stand-in for the gateway service library (comtogateway.dll) that GatewayClient's RPC servers run: the BDS and the
 * PBS data-recorder services the scanning controller calls.  BDS_StartService / PBS_StartService run a service until
 * its Stop call (they return 0 at once when it already runs or nothing is registered); while a service runs, each
 * call the controller makes through GW_Call is handed to the dispatch function Module1 registered for that procedure
 * (its *_1 functions), and the call succeeds when the dispatch answers with a status.
 */
#include <pthread.h>
#include <stddef.h>

typedef void *(*dispatch_fn)(void *arg);

struct service {
    pthread_mutex_t lock;
    pthread_cond_t stopped;
    int running;
    dispatch_fn proc[3];
};

static struct service services[2] = {
    {PTHREAD_MUTEX_INITIALIZER, PTHREAD_COND_INITIALIZER, 0, {NULL, NULL, NULL}},
    {PTHREAD_MUTEX_INITIALIZER, PTHREAD_COND_INITIALIZER, 0, {NULL, NULL, NULL}},
};

static void register_dispatch(struct service *s, dispatch_fn a, dispatch_fn b, dispatch_fn c)
{
    pthread_mutex_lock(&s->lock);
    s->proc[0] = a;
    s->proc[1] = b;
    s->proc[2] = c;
    pthread_mutex_unlock(&s->lock);
}

static int start(struct service *s)
{
    pthread_mutex_lock(&s->lock);
    if (s->running || !s->proc[0]) {
        pthread_mutex_unlock(&s->lock);
        return 0;
    }
    s->running = 1;
    while (s->running)
        pthread_cond_wait(&s->stopped, &s->lock);
    pthread_mutex_unlock(&s->lock);
    return 1;
}

static int stop(struct service *s)
{
    int was;
    pthread_mutex_lock(&s->lock);
    was = s->running;
    s->running = 0;
    pthread_cond_broadcast(&s->stopped);
    pthread_mutex_unlock(&s->lock);
    return was;
}

/* BDS procedures: 0 notifystate, 1 update, 2 factoryupdate. */
void BDS_RegisterDispatch(dispatch_fn notifystate, dispatch_fn update, dispatch_fn factoryupdate)
{
    register_dispatch(&services[0], notifystate, update, factoryupdate);
}

/* PBS data-recorder procedures: 0 factoryupdate, 1 savelayerrecord, 2 update. */
void PBS_RegisterDispatch(dispatch_fn factoryupdate, dispatch_fn savelayerrecord, dispatch_fn update)
{
    register_dispatch(&services[1], factoryupdate, savelayerrecord, update);
}

int BDS_StartService(void) { return start(&services[0]); }
int BDS_StopService(void) { return stop(&services[0]); }
int PBS_StartService(void) { return start(&services[1]); }
int PBS_StopService(void) { return stop(&services[1]); }

/* A call from the controller: service 0 is BDS, 1 is PBS.  Returns 1 when the running service answered it. */
int GW_Call(int service, int proc, void *arg)
{
    struct service *s = &services[service];
    int answered;
    pthread_mutex_lock(&s->lock);
    answered = s->running && s->proc[proc] && s->proc[proc](arg) != NULL;
    pthread_mutex_unlock(&s->lock);
    return answered;
}
