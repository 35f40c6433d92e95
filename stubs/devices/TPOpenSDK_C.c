/* Stand-in for the TP-Link camera SDK (TPOpenSDK_C.dll), not TP-Link's code: it exports the calls
 * GaltaTra makes. Each request (login, connect, video port) returns a request id at once and is
 * answered through its callback on a thread of its own a little later, as the real SDK answers
 * after the call has returned. The player draws nothing and saves a blank placeholder snapshot. */
#include <pthread.h>
#include <stdlib.h>
#include <unistd.h>
#include "blank_image.h"

typedef struct { int iReqID, iError, iRval; } SDKIPCReqResponse;
typedef void (*SDKReqCallback)(void *context, SDKIPCReqResponse resp, int data_num, void *data);
typedef struct { void *callbacks[10]; } SDKPlayerCallbackContext;

enum { DEV_NEW, DEV_ADDRESSED, DEV_LOGGED_IN, DEV_CONNECTED, DEV_PORT_KNOWN };

typedef struct {
    char address[256];
    int port, state;
} Device;

typedef struct {
    SDKPlayerCallbackContext ctx;
    Device *dev;
    void *wnd;
    int channel, playing;
} Player;

typedef struct {
    SDKReqCallback callback;
    void *context;
    Device *dev;
    int next_state;
    SDKIPCReqResponse resp;
} Request;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int started, next_req_id = 1;

static void *answer(void *arg)
{
    Request *req = arg;
    usleep(100 * 1000);
    pthread_mutex_lock(&lock);
    if (req->resp.iError == 0) req->dev->state = req->next_state;
    pthread_mutex_unlock(&lock);
    req->callback(req->context, req->resp, 0, NULL);
    free(req);
    return NULL;
}

/* Queues a request that moves the device from state `need` to `next`; the answer reports an
 * error when the device is not in state `need`. Returns the request id, or -1. */
static int request(Device *dev, SDKReqCallback callback, void *context, int need, int next)
{
    pthread_t thread;
    Request *req;
    if (!started || dev == NULL || callback == NULL || (req = calloc(1, sizeof *req)) == NULL) return -1;
    pthread_mutex_lock(&lock);
    req->resp.iReqID = next_req_id++;
    req->resp.iError = dev->state == need ? 0 : -1;
    req->resp.iRval = dev->state == need ? (next == DEV_PORT_KNOWN ? dev->port : 0) : -1;
    pthread_mutex_unlock(&lock);
    req->callback = callback;
    req->context = context;
    req->dev = dev;
    req->next_state = next;
    if (pthread_create(&thread, NULL, answer, req) != 0) { free(req); return -1; }
    pthread_detach(thread);
    return req->resp.iReqID;
}

int SDKAppReqStart(SDKReqCallback callback, void *context, int sync)
{
    started = 1;
    return 0;
}

int SDKAppReqStop(SDKReqCallback callback, void *context, int sync)
{
    started = 0;
    return 0;
}

void *SDKCreateDevice(void)
{
    return started ? calloc(1, sizeof(Device)) : NULL;
}

int SDKInitDevice(void *handle, const char *address, int port)
{
    Device *dev = handle;
    if (dev == NULL || address == NULL || !*address || strlen(address) >= sizeof dev->address || port <= 0)
        return -1;
    strcpy(dev->address, address);
    dev->port = port;
    dev->state = DEV_ADDRESSED;
    return 0;
}

int SDKReqLogin(void *dev, SDKReqCallback callback, void *context, const char *user, const char *pwd)
{
    if (user == NULL || pwd == NULL) return -1;
    return request(dev, callback, context, DEV_ADDRESSED, DEV_LOGGED_IN);
}

int SDKReqConnectDev(void *dev, SDKReqCallback callback, void *context)
{
    return request(dev, callback, context, DEV_LOGGED_IN, DEV_CONNECTED);
}

int SDKReqGetVideoPort(void *dev, SDKReqCallback callback, void *context)
{
    return request(dev, callback, context, DEV_CONNECTED, DEV_PORT_KNOWN);
}

void *SDKCreatePlayer(SDKPlayerCallbackContext ctx)
{
    Player *player = calloc(1, sizeof *player);
    if (player) player->ctx = ctx;
    return player;
}

int SDKPlayerStartPreview(void *handle, void *dev, int channel, int quality, void *wnd)
{
    Player *player = handle;
    int ok;
    pthread_mutex_lock(&lock);
    ok = player != NULL && dev != NULL && ((Device *)dev)->state == DEV_PORT_KNOWN && channel >= 0;
    pthread_mutex_unlock(&lock);
    if (!ok) return -1;
    player->dev = dev;
    player->wnd = wnd;
    player->channel = channel;
    player->playing = 1;
    return 0;
}

int SDKPlayerStopPreview(void *handle)
{
    Player *player = handle;
    if (player == NULL || !player->playing) return -1;
    player->playing = 0;
    return 0;
}

int SDKPlayerSnapshot(void *handle, const char *path)
{
    Player *player = handle;
    if (player == NULL || !player->playing) return -1;
    return write_blank_image(path, 64, 48, !is_bmp_name(path)) ? 0 : -1;
}

int SDKPlayerHandleMouseEvent(void *handle, int type, int x, int y, int button)
{
    return handle != NULL && ((Player *)handle)->playing ? 0 : -1;
}
