/* Stands in for the native KMGisLib DLL, as NorteZa.Style/src/VC.cs (point symbols) and
 * NorteZa.Base (TimeCounter.cs: KWG_GET_TIMER; Register.cs: registration) import it.
 * Point symbols live in a handle table (kwg_handles.h); their kind is the PointSymbolType code
 * (1 feature, 2 bitmap, 3 font). A bitmap symbol reads its original size from the .bmp file.
 * The registration functions are a licence check: this stand-in always refuses. */
#include <stdio.h>
#include <string.h>
#include <time.h>
#include "kwg_handles.h"

enum { SYM_FEATURE = 1, SYM_BMP = 2, SYM_FONT = 3 };
#define ANY_SYMBOL ((1 << SYM_FEATURE) | (1 << SYM_BMP) | (1 << SYM_FONT))
#define NAME_MAX16 255 /* UTF-16 units with the NUL: the C# buffers hold 255 (font) or 256 (bitmap) */

typedef struct {
    int kind, offsetx, offsety;
    int sid, linewidth, linecolor, fillcolor;        /* feature */
    uint16_t name[NAME_MAX16];                       /* bitmap or font name */
    int origwidth, origheight, width, height;        /* bitmap */
    int fontindex, size, angle, color;               /* font */
} symbol;

static symbol *sym(int h, int kind) { return kwg_get(h, kind ? 1 << kind : ANY_SYMBOL); }

static int new_symbol(int kind, const uint16_t *name, symbol **out)
{
    symbol *s = calloc(1, sizeof *s);
    size_t n = 0;
    if (name)
        for (; name[n] && n < NAME_MAX16 - 1; n++) s->name[n] = name[n];
    s->kind = kind;
    *out = s;
    return kwg_new(kind, s);
}

/* Copies the stored name into the caller's StringBuilder buffer; false for a wrong handle. */
static int get_name(int h, int kind, uint16_t *buf)
{
    symbol *s = sym(h, kind);
    if (!s || !buf) return 0;
    memcpy(buf, s->name, sizeof s->name);
    return 1;
}

void KWG_POINTSYMBOL_DELETE(int h) { kwg_delete(h, ANY_SYMBOL); }
int KWG_POINTSYMBOL_GET_TYPE(int h) { symbol *s = sym(h, 0); return s ? s->kind : 0; }
int KWG_POINTSYMBOL_GET_OFFSETX(int h) { symbol *s = sym(h, 0); return s ? s->offsetx : 0; }
int KWG_POINTSYMBOL_GET_OFFSETY(int h) { symbol *s = sym(h, 0); return s ? s->offsety : 0; }
void KWG_POINTSYMBOL_SET_OFFSETX(int h, int v) { symbol *s = sym(h, 0); if (s) s->offsetx = v; }
void KWG_POINTSYMBOL_SET_OFFSETY(int h, int v) { symbol *s = sym(h, 0); if (s) s->offsety = v; }

int KWG_POINTSYMBOLFEATURE_CREATE(int sid)
{
    symbol *s;
    int h = new_symbol(SYM_FEATURE, NULL, &s);
    if (h) { s->sid = sid; s->linewidth = 1; }
    return h;
}
int KWG_POINTSYMBOLFEATURE_GET_SID(int h) { symbol *s = sym(h, SYM_FEATURE); return s ? s->sid : 0; }
int KWG_POINTSYMBOLFEATURE_GET_LINEWIDTH(int h) { symbol *s = sym(h, SYM_FEATURE); return s ? s->linewidth : 0; }
int KWG_POINTSYMBOLFEATURE_GET_LINECOLOR(int h) { symbol *s = sym(h, SYM_FEATURE); return s ? s->linecolor : 0; }
int KWG_POINTSYMBOLFEATURE_GET_FILLCOLOR(int h) { symbol *s = sym(h, SYM_FEATURE); return s ? s->fillcolor : 0; }
void KWG_POINTSYMBOLFEATURE_SET_LINEWIDTH(int h, int v) { symbol *s = sym(h, SYM_FEATURE); if (s) s->linewidth = v; }
void KWG_POINTSYMBOLFEATURE_SET_LINECOLOR(int h, int v) { symbol *s = sym(h, SYM_FEATURE); if (s) s->linecolor = v; }
void KWG_POINTSYMBOLFEATURE_SET_FILLCOLOR(int h, int v) { symbol *s = sym(h, SYM_FEATURE); if (s) s->fillcolor = v; }

static int32_t le32(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (int32_t)((uint32_t)p[3] << 24); }

/* Loads the bitmap's size from the file's header (BITMAPCOREHEADER or BITMAPINFOHEADER and later);
 * a file that is missing or not a .bmp gives 0 (no symbol). */
int KWG_POINTSYMBOLBMP_CREATE(const uint16_t *bmpname)
{
    unsigned char hd[26];
    char *path = kwg_utf8(bmpname);
    FILE *f = fopen(path, "rb");
    size_t got = f ? fread(hd, 1, sizeof hd, f) : 0;
    if (f) fclose(f);
    free(path);
    if (got < sizeof hd || hd[0] != 'B' || hd[1] != 'M') return 0;
    int w, ht;
    if (le32(hd + 14) == 12) { w = hd[18] | hd[19] << 8; ht = hd[20] | hd[21] << 8; }
    else { w = le32(hd + 18); ht = abs(le32(hd + 22)); } /* negative height: top-down rows */
    symbol *s;
    int h = new_symbol(SYM_BMP, bmpname, &s);
    if (h) { s->origwidth = s->width = w; s->origheight = s->height = ht; }
    return h;
}
int KWG_POINTSYMBOLBMP_GET_BMPNAME(int h, uint16_t *buf) { return get_name(h, SYM_BMP, buf); }
int KWG_POINTSYMBOLBMP_GET_ORIGINALWIDTH(int h) { symbol *s = sym(h, SYM_BMP); return s ? s->origwidth : 0; }
int KWG_POINTSYMBOLBMP_GET_ORIGINALHEIGHT(int h) { symbol *s = sym(h, SYM_BMP); return s ? s->origheight : 0; }
int KWG_POINTSYMBOLBMP_GET_WIDTH(int h) { symbol *s = sym(h, SYM_BMP); return s ? s->width : 0; }
int KWG_POINTSYMBOLBMP_GET_HEIGHT(int h) { symbol *s = sym(h, SYM_BMP); return s ? s->height : 0; }
void KWG_POINTSYMBOLBMP_SET_WIDTH(int h, int v) { symbol *s = sym(h, SYM_BMP); if (s) s->width = v; }
void KWG_POINTSYMBOLBMP_SET_HEIGHT(int h, int v) { symbol *s = sym(h, SYM_BMP); if (s) s->height = v; }

int KWG_POINTSYMBOLFONT_CREATE(const uint16_t *fontname, int charno)
{
    symbol *s;
    int h = new_symbol(SYM_FONT, fontname, &s);
    if (h) s->fontindex = charno;
    return h;
}
int KWG_POINTSYMBOLFONT_GET_FONTNAME(int h, uint16_t *buf) { return get_name(h, SYM_FONT, buf); }
int KWG_POINTSYMBOLFONT_GET_FONTINDEX(int h) { symbol *s = sym(h, SYM_FONT); return s ? s->fontindex : 0; }
/* The font offsets are the symbol's offsets, the same ones KWG_POINTSYMBOL_* reads and sets. */
int KWG_POINTSYMBOLFONT_GET_OFFSETX(int h) { symbol *s = sym(h, SYM_FONT); return s ? s->offsetx : 0; }
int KWG_POINTSYMBOLFONT_GET_OFFSETY(int h) { symbol *s = sym(h, SYM_FONT); return s ? s->offsety : 0; }
int KWG_POINTSYMBOLFONT_SET_OFFSETX(int h, int v) { symbol *s = sym(h, SYM_FONT); if (s) s->offsetx = v; return s != NULL; }
int KWG_POINTSYMBOLFONT_SET_OFFSETY(int h, int v) { symbol *s = sym(h, SYM_FONT); if (s) s->offsety = v; return s != NULL; }
int KWG_POINTSYMBOLFONT_GET_SIZE(int h) { symbol *s = sym(h, SYM_FONT); return s ? s->size : 0; }
int KWG_POINTSYMBOLFONT_GET_ANGLE(int h) { symbol *s = sym(h, SYM_FONT); return s ? s->angle : 0; }
int KWG_POINTSYMBOLFONT_GET_COLOR(int h) { symbol *s = sym(h, SYM_FONT); return s ? s->color : 0; }
void KWG_POINTSYMBOLFONT_SET_SIZE(int h, int v) { symbol *s = sym(h, SYM_FONT); if (s) s->size = v; }
void KWG_POINTSYMBOLFONT_SET_ANGLE(int h, int v) { symbol *s = sym(h, SYM_FONT); if (s) s->angle = v; }
void KWG_POINTSYMBOLFONT_SET_COLOR(int h, int v) { symbol *s = sym(h, SYM_FONT); if (s) s->color = v; }

/* TimeCounter: a monotonic clock, in seconds. */
void KWG_GET_TIMER(double *d)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    *d = t.tv_sec + t.tv_nsec / 1e9;
}

/* Register: the licence check. No device code is made, no licence file is written, nothing passes. */
int KWGCreateICFile(const uint16_t *name) { (void)name; return 0; }
void KWGSetSnFileName(const uint16_t *name) { (void)name; }
int KWGGetICPlainCode(uint16_t *sIC) { (void)sIC; return 0; }
int KWGGenerateSnByDeviceID(const uint16_t *path, const uint16_t *code) { (void)path; (void)code; return 0; }
int KWGGetICPlainCodeByStorageCardID(uint16_t *sIC, const uint16_t *card) { (void)sIC; (void)card; return 0; }
int KWGGenerateSnByStorageCardID(const uint16_t *path, const uint16_t *code, const uint16_t *card)
{
    (void)path; (void)code; (void)card;
    return 0;
}
