/* Stand-in for the Eloam document camera SDK (eloamDll.dll), not Eloam's code: it exports the
 * calls GaltaTra makes. One camera is present: InitDevs reports its arrival through the callback,
 * the video shows nothing in the view, and a taken image saves as a blank placeholder picture. */
#include <stdint.h>
#include "blank_image.h"

enum { FREE, VIEW, DEVICE, VIDEO, IMAGE };
#define MAX_OBJECTS 64

typedef void (*DevChangeCallback)(int type, int index, int dbt, void *user);
typedef void (*ArrivalCallback)(void *video, int id, void *user);

/* Handles are slot numbers + 1, so releasing a handle twice is refused instead of freeing twice. */
static struct { int kind; void *window; } objects[MAX_OBJECTS];
static DevChangeCallback dev_change;

static void *create(int kind, void *window)
{
    int i;
    for (i = 0; i < MAX_OBJECTS; i++)
        if (objects[i].kind == FREE) {
            objects[i].kind = kind;
            objects[i].window = window;
            return (void *)(intptr_t)(i + 1);
        }
    return NULL;
}

static int is(void *handle, int kind)
{
    intptr_t i = (intptr_t)handle - 1;
    return i >= 0 && i < MAX_OBJECTS && objects[i].kind == kind;
}

static int release(void *handle, int kind)
{
    if (!is(handle, kind)) return 0;
    objects[(intptr_t)handle - 1].kind = FREE;
    return 1;
}

void *EloamGlobal_CreateView(void *window, void *rect, int flag)
{
    return create(VIEW, window);
}

int EloamGlobal_InitDevs(DevChangeCallback callback, void *user)
{
    dev_change = callback;
    /* The one camera (type 1 = video device, index 0) is already plugged in: dbt 1 = arrival. */
    if (dev_change) dev_change(1, 0, 1, user);
    return 1;
}

int EloamGlobal_DeinitDevs(void)
{
    dev_change = NULL;
    return 1;
}

void *EloamGlobal_CreateDevice(int type, int index)
{
    return type == 1 && index == 0 ? create(DEVICE, NULL) : NULL;
}

void *EloamDevice_CreateVideo(void *dev, int resolution, int subtype, ArrivalCallback arrival, void *user_arrival,
                              void *touch, void *user_touch, int resolution_still, int subtype_still)
{
    void *video = is(dev, DEVICE) ? create(VIDEO, NULL) : NULL;
    if (video && arrival) arrival(video, 0, user_arrival);
    return video;
}

int EloamView_SelectVideo(void *view, void *video, void *attach, void *user)
{
    return is(view, VIEW) && is(video, VIDEO);
}

void *EloamVideo_CreateImage(void *video, int scan_size, void *view)
{
    return is(video, VIDEO) ? create(IMAGE, NULL) : NULL;
}

/* The file name arrives as UTF-16 (CharSet.Unicode); it is written out as UTF-8. */
int EloamImage_Save(void *image, const uint16_t *name, int flag)
{
    char path[4096];
    size_t n = 0;
    if (!is(image, IMAGE) || name == NULL) return 0;
    for (; *name && n + 4 < sizeof path; name++) {
        uint32_t c = *name;
        if (c >= 0xD800 && c < 0xDC00 && name[1] >= 0xDC00 && name[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++name - 0xDC00);
        if (c < 0x80) path[n++] = (char)c;
        else if (c < 0x800) { path[n++] = 0xC0 | c >> 6; path[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { path[n++] = 0xE0 | c >> 12; path[n++] = 0x80 | ((c >> 6) & 0x3F); path[n++] = 0x80 | (c & 0x3F); }
        else { path[n++] = 0xF0 | c >> 18; path[n++] = 0x80 | ((c >> 12) & 0x3F); path[n++] = 0x80 | ((c >> 6) & 0x3F); path[n++] = 0x80 | (c & 0x3F); }
    }
    path[n] = 0;
    return write_blank_image(path, 64, 48, !is_bmp_name(path));
}

int EloamImage_Release(void *image) { return release(image, IMAGE); }
int EloamVideo_Release(void *video) { return release(video, VIDEO); }
int EloamDevice_Release(void *dev) { return release(dev, DEVICE); }
int EloamView_Release(void *view) { return release(view, VIEW); }
