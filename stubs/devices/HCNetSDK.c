/* Stand-in for the Hikvision network camera SDK (HCNetSDK.dll), not Hikvision's code: it exports
 * the calls GaltaTra makes, keeps logins and previews as handles, draws nothing in the play window
 * and saves a blank placeholder picture on capture. */
#include <pthread.h>
#include <stdint.h>
#include "blank_image.h"

#define MAX_HANDLES 32

typedef struct {
    int lChannel;
    int lLinkMode;
    void *hPlayWnd;
    char *sMultiCastIP;
} NET_DVR_CLIENTINFO;

typedef struct {
    unsigned char sSerialNumber[48];
    unsigned char byAlarmInPortNum, byAlarmOutPortNum, byDiskNum, byDVRType, byChanNum, byStartChan;
} NET_DVR_DEVICEINFO;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialised;
static int capture_mode = 1; /* 0 BMP, 1 JPEG */
static int logins[MAX_HANDLES];           /* 1 while logged in */
static int plays[MAX_HANDLES];            /* login handle + 1 while playing */
static uint32_t last_error;

static int claim(int *slots, int value)
{
    int i;
    for (i = 0; i < MAX_HANDLES; i++)
        if (!slots[i]) { slots[i] = value; return i; }
    return -1;
}

static int valid(const int *slots, int handle)
{
    return handle >= 0 && handle < MAX_HANDLES && slots[handle];
}

static int fail(uint32_t code) { last_error = code; return 0; }

int NET_DVR_Init(void)
{
    pthread_mutex_lock(&lock);
    initialised = 1;
    pthread_mutex_unlock(&lock);
    return 1;
}

int NET_DVR_Cleanup(void)
{
    pthread_mutex_lock(&lock);
    memset(logins, 0, sizeof logins);
    memset(plays, 0, sizeof plays);
    initialised = 0;
    pthread_mutex_unlock(&lock);
    return 1;
}

uint32_t NET_DVR_GetLastError(void) { return last_error; }

int NET_DVR_Login(const char *ip, unsigned short port, const char *user, const char *pwd, NET_DVR_DEVICEINFO *info)
{
    int handle = -1;
    pthread_mutex_lock(&lock);
    if (!initialised) fail(3);
    else if (ip == NULL || !*ip || user == NULL || pwd == NULL || port == 0) fail(17);
    else if ((handle = claim(logins, 1)) < 0) fail(41);
    else if (info) {
        memset(info, 0, sizeof *info);
        snprintf((char *)info->sSerialNumber, sizeof info->sSerialNumber, "STANDIN-%s", ip);
        info->byDVRType = 3;
        info->byChanNum = 1;
        info->byStartChan = 1;
    }
    pthread_mutex_unlock(&lock);
    return handle;
}

int NET_DVR_Logout(int user_id)
{
    int ok, i;
    pthread_mutex_lock(&lock);
    ok = valid(logins, user_id) ? 1 : fail(47);
    if (ok) {
        logins[user_id] = 0;
        for (i = 0; i < MAX_HANDLES; i++)
            if (plays[i] == user_id + 1) plays[i] = 0;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

int NET_DVR_RealPlay(int user_id, NET_DVR_CLIENTINFO *client)
{
    int handle = -1;
    pthread_mutex_lock(&lock);
    if (!valid(logins, user_id)) fail(47);
    else if (client == NULL || client->lChannel < 1) fail(4);
    else if ((handle = claim(plays, user_id + 1)) < 0) fail(41);
    pthread_mutex_unlock(&lock);
    return handle;
}

int NET_DVR_StopRealPlay(int real_handle)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = valid(plays, real_handle) ? 1 : fail(12);
    if (ok) plays[real_handle] = 0;
    pthread_mutex_unlock(&lock);
    return ok;
}

int NET_DVR_SetCapturePictureMode(uint32_t mode)
{
    if (mode > 1) return fail(17);
    capture_mode = (int)mode;
    return 1;
}

int NET_DVR_CapturePictureBlock(int real_handle, const char *file, int timeout)
{
    int ok;
    pthread_mutex_lock(&lock);
    ok = valid(plays, real_handle) ? 1 : fail(12);
    pthread_mutex_unlock(&lock);
    if (ok && !write_blank_image(file, 64, 48, capture_mode == 1)) ok = fail(34);
    return ok;
}
