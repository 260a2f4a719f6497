/* Shared by KMGisLib.c and PelveRexLib.c: the handle table (the C# side keeps each native object
 * as a small positive int, 0 = none) and UTF-16 -> UTF-8 for the CharSet.Unicode strings. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

#define KWG_MAX_HANDLES 4096

static struct { int kind; void *obj; } kwg_table[KWG_MAX_HANDLES];
/* Finalizers delete on their own thread, so the table is guarded. */
static pthread_mutex_t kwg_lock = PTHREAD_MUTEX_INITIALIZER;

/* Stores obj under a free handle (1..), or frees it and gives 0 when the table is full. */
static int kwg_new(int kind, void *obj)
{
    int h = 0;
    pthread_mutex_lock(&kwg_lock);
    for (int i = 1; i < KWG_MAX_HANDLES && !h; i++)
        if (!kwg_table[i].obj) { kwg_table[i].kind = kind; kwg_table[i].obj = obj; h = i; }
    pthread_mutex_unlock(&kwg_lock);
    if (!h) free(obj);
    return h;
}

/* The object behind h when it is of one of the kinds in the mask (bit 1 << kind), else NULL. */
static void *kwg_get(int h, int kindmask)
{
    void *obj = NULL;
    pthread_mutex_lock(&kwg_lock);
    if (h > 0 && h < KWG_MAX_HANDLES && kwg_table[h].obj && (kindmask & (1 << kwg_table[h].kind)))
        obj = kwg_table[h].obj;
    pthread_mutex_unlock(&kwg_lock);
    return obj;
}

/* Frees the object behind h when it is of a kind in the mask; unknown handles are ignored. */
static void kwg_delete(int h, int kindmask)
{
    void *obj = NULL;
    pthread_mutex_lock(&kwg_lock);
    if (h > 0 && h < KWG_MAX_HANDLES && kwg_table[h].obj && (kindmask & (1 << kwg_table[h].kind))) {
        obj = kwg_table[h].obj;
        kwg_table[h].obj = NULL;
    }
    pthread_mutex_unlock(&kwg_lock);
    free(obj);
}

/* A NUL-terminated UTF-16 string as a newly allocated UTF-8 string (for file names). */
static char *kwg_utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(3 * n + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | ((c >> 12) & 0x3F); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}
