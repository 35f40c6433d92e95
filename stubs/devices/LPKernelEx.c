/* Stand-in for the LPKernelEx licence plate recognition SDK (LPKernelEx.dll), not the vendor's
 * code: it checks that the file given is a BMP, JPEG or PNG picture and "reads" from it the plate
 * named by the environment variable GALTATRA_STUB_PLATE; with that unset it finds no plate. */
#include <stdlib.h>
#include "blank_image.h"

typedef struct { int left, top, right, bottom; } TH_RECT;

typedef struct {
    char license[16];
    char color[8];
    int nColor, nType, nConfidence, nBright, nDirection;
    TH_RECT rcLocation;
    int nTime;
    unsigned char nCarBright, nCarColor;
    char reserved[100];
} TH_PlateResult;

static int initialised;

int LPR_SetImageFormat(int moving, int flip, int color_order, int vert_compress, int min_width,
                       int max_width, int dword_aligned, int half_height, int single_frame,
                       int car_logo, int shadow, int channel)
{
    if (min_width < 48 || min_width > max_width || color_order < 1 || color_order > 6)
        return 0;
    return channel == 1 || channel == 2 || channel == 4 || channel == 8 || channel == 16;
}

int LPR_InitEx(unsigned int reserved)
{
    initialised = reserved == 1;
    return initialised;
}

void LPR_UninitEx(unsigned int reserved)
{
    initialised = 0;
}

static int is_picture(const char *path)
{
    unsigned char head[4] = {0};
    size_t i;
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (f == NULL) return 0;
    i = fread(head, 1, sizeof head, f);
    fclose(f);
    return i == 4 && ((head[0] == 'B' && head[1] == 'M') || (head[0] == 0xFF && head[1] == 0xD8)
                      || memcmp(head, "\x89PNG", 4) == 0);
}

int LPR_FileEx(const char *file, const char *plate_file, TH_PlateResult *result, int *count,
               TH_RECT *range, int channel)
{
    const char *plate = getenv("GALTATRA_STUB_PLATE");
    size_t n;
    if (count) *count = 0;
    if (!initialised || result == NULL || !is_picture(file))
        return 0;
    if (plate == NULL || !*plate)
        return 0;
    /* Whole UTF-8 characters only, leaving room for the terminating NUL. */
    n = strlen(plate) < sizeof result->license ? strlen(plate) : sizeof result->license - 1;
    while (n > 0 && ((unsigned char)plate[n] & 0xC0) == 0x80) n--;
    memset(result, 0, sizeof *result);
    memcpy(result->license, plate, n);
    result->nConfidence = 100;
    result->nTime = 1;
    if (count) *count = 1;
    return 1;
}
