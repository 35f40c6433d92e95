/* Part of the device SDK stand-ins (not any vendor's code): writes the blank grey placeholder
 * picture that a stand-in camera or scanner saves where the real device would save a photo. */
#include <stdio.h>
#include <string.h>
#include <strings.h>

static inline void put16(FILE *f, int v) { fputc(v >> 8, f); fputc(v & 0xFF, f); }
static inline void put16le(FILE *f, int v) { fputc(v & 0xFF, f); fputc(v >> 8, f); }
static inline void put32le(FILE *f, int v) { put16le(f, v & 0xFFFF); put16le(f, (v >> 16) & 0xFFFF); }

/* Baseline greyscale JPEG, every pixel 128: each 8x8 block codes DC difference 0 and end of block,
 * one bit each, with one-code Huffman tables and a quantisation table of ones. */
static inline void write_jpeg(FILE *f, int w, int h)
{
    int i, blocks = ((w + 7) / 8) * ((h + 7) / 8), bits = blocks * 2;
    put16(f, 0xFFD8);
    put16(f, 0xFFDB); put16(f, 67); fputc(0, f);
    for (i = 0; i < 64; i++) fputc(1, f);
    put16(f, 0xFFC0); put16(f, 11); fputc(8, f); put16(f, h); put16(f, w);
    fputc(1, f); fputc(1, f); fputc(0x11, f); fputc(0, f);
    for (i = 0; i < 2; i++) {
        int k;
        put16(f, 0xFFC4); put16(f, 20); fputc(i << 4, f); fputc(1, f);
        for (k = 1; k < 16; k++) fputc(0, f);
        fputc(0, f);
    }
    put16(f, 0xFFDA); put16(f, 8); fputc(1, f); fputc(1, f); fputc(0, f);
    fputc(0, f); fputc(63, f); fputc(0, f);
    for (i = 0; i < bits / 8; i++) fputc(0, f);
    if (bits % 8) fputc(0xFF >> (bits % 8), f);
    put16(f, 0xFFD9);
}

/* 24-bit bottom-up bitmap, every pixel mid grey, rows padded to four bytes. */
static inline void write_bmp(FILE *f, int w, int h)
{
    int row = (w * 3 + 3) & ~3, i;
    fputc('B', f); fputc('M', f); put32le(f, 54 + row * h); put32le(f, 0); put32le(f, 54);
    put32le(f, 40); put32le(f, w); put32le(f, h); put16le(f, 1); put16le(f, 24);
    put32le(f, 0); put32le(f, row * h); put32le(f, 2835); put32le(f, 2835); put32le(f, 0); put32le(f, 0);
    for (i = 0; i < row * h; i++) fputc(0x80, f);
}

/* Returns 1 when the file was written. The path is used as given, as the managed side uses it. */
static inline int write_blank_image(const char *path, int w, int h, int jpeg)
{
    FILE *f = path ? fopen(path, "wb") : NULL;
    if (f == NULL) return 0;
    if (jpeg) write_jpeg(f, w, h); else write_bmp(f, w, h);
    return fclose(f) == 0;
}

/* The picture format follows the file's extension, as the SDKs' save calls do. */
static inline int is_bmp_name(const char *path)
{
    size_t n = path ? strlen(path) : 0;
    return n > 4 && strcasecmp(path + n - 4, ".bmp") == 0;
}
