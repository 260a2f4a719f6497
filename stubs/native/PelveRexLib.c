/* Stands in for the native PelveRexLib DLL, as NorteZa.CoordinateSystem/src/VC.cs imports it:
 * coordinate systems (ellipsoids), geodesic distance, Gauss-Kruger projections and a 2-D
 * coordinate transformation read from a parameter file. PROJ does the maths (transverse Mercator
 * through proj_trans, distance through geod_inverse on WGS84).
 * Gauss-Kruger results: X northing, Y easting with a false easting of 500 km; with has_zone the
 * zone number stands before it (Y = zone * 1e6 + 500000 + E). Standard zones are taken from the
 * longitude (6 degree: zone = floor(L / 6) + 1, L0 = 6 zone - 3; 3 degree: zone = floor((L + 1.5) / 3),
 * L0 = 3 zone). The inverse reads the zone from Y with has_zone, else uses the zone of the last
 * forward call on that projection.
 * Transformation file: four numbers "dx dy rotation scale" (metres, decimal degrees, factor):
 * x' = dx + scale (x cos r - y sin r), y' = dy + scale (x sin r + y cos r). */
#include <math.h>
#include <stdio.h>
#include <proj.h>
#include <geodesic.h>
#include "kwg_handles.h"

enum { K_CS = 1, K_GAUSS = 2, K_TRANS = 3 };
enum { CS_BEIJING54 = 1, CS_XIAN80 = 2, CS_WGS84 = 3, CS_CUSTOM = 4 };
enum { GAUSS3 = 1, GAUSS6 = 2 };

typedef struct { int type; double a, f; } coordsys;
typedef struct { int type, has_zone, custom, zone; double lon0; } gauss;
typedef struct { double dx, dy, rot, scale; } transcoord;

static int new_cs(int type, double a, double f)
{
    coordsys *c = malloc(sizeof *c);
    c->type = type; c->a = a; c->f = f;
    return kwg_new(K_CS, c);
}

int KWG_COORDINATESYSTEM_CREATE_DEFINED(int type)
{
    switch (type) {
    case CS_BEIJING54: return new_cs(type, 6378245.0, 1 / 298.3);           /* Krassovsky 1940 */
    case CS_XIAN80: return new_cs(type, 6378140.0, 1 / 298.257);            /* IAG-75 */
    case CS_WGS84: return new_cs(type, 6378137.0, 1 / 298.257223563);
    }
    return 0;
}
/* name is not kept: nothing reads it back. */
int KWG_COORDINATESYSTEM_CREATE_CUSTOM(const uint16_t *name, double a, double f) { (void)name; return new_cs(CS_CUSTOM, a, f); }
void KWG_COORDINATESYSTEM_DELETE(int h) { kwg_delete(h, 1 << K_CS); }
int KWG_COORDINATESYSTEM_GET_TYPE(int h) { coordsys *c = kwg_get(h, 1 << K_CS); return c ? c->type : 0; }
void KWG_COORDINATESYSTEM_GET_A(int h, double *a) { coordsys *c = kwg_get(h, 1 << K_CS); if (c) *a = c->a; }
void KWG_COORDINATESYSTEM_GET_F(int h, double *f) { coordsys *c = kwg_get(h, 1 << K_CS); if (c) *f = c->f; }

void KWG_COORDINATESYSTEM_GET_DISTANCE(double lat1, double lng1, double lat2, double lng2, double *distance)
{
    struct geod_geodesic g;
    geod_init(&g, 6378137.0, 1 / 298.257223563);
    geod_inverse(&g, lat1, lng1, lat2, lng2, distance, NULL, NULL);
}

static int new_gauss(int type, int has_zone, int custom, double lon0)
{
    if (type != GAUSS3 && type != GAUSS6) return 0;
    gauss *g = malloc(sizeof *g);
    g->type = type; g->has_zone = has_zone; g->custom = custom; g->zone = 0; g->lon0 = lon0;
    return kwg_new(K_GAUSS, g);
}
int KWG_GAUSSPROJECTION_CREATE_STANDARD(int type, int has_zone) { return new_gauss(type, has_zone, 0, 0); }
int KWG_GAUSSPROJECTION_CREATE_CUSTOM(int type, double line) { return new_gauss(type, 0, 1, line); }
void KWG_PROJECTION_DELETE(int h) { kwg_delete(h, 1 << K_GAUSS); }

static double central_meridian(const gauss *g, int zone)
{
    return g->custom ? g->lon0 : g->type == GAUSS6 ? 6.0 * zone - 3 : 3.0 * zone;
}

/* Runs the transverse Mercator of meridian lon0 on the ellipsoid of c, forward or inverse.
 * Angles in degrees, x easting, y northing. */
static int tmerc(const coordsys *c, double lon0, double false_e, PJ_DIRECTION dir, double in_x, double in_y, double *out_x, double *out_y)
{
    char def[256];
    snprintf(def, sizeof def, "+proj=tmerc +lat_0=0 +lon_0=%.15g +k=1 +x_0=%.15g +y_0=0 +a=%.15g +f=%.17g",
             lon0, false_e, c->a, c->f);
    PJ *p = proj_create(PJ_DEFAULT_CTX, def);
    if (!p) return 0;
    PJ_COORD r = dir == PJ_FWD ? proj_trans(p, PJ_FWD, proj_coord(proj_torad(in_x), proj_torad(in_y), 0, 0))
                               : proj_trans(p, PJ_INV, proj_coord(in_x, in_y, 0, 0));
    proj_destroy(p);
    if (r.xy.x == HUGE_VAL) return 0;
    *out_x = dir == PJ_FWD ? r.xy.x : proj_todeg(r.lp.lam);
    *out_y = dir == PJ_FWD ? r.xy.y : proj_todeg(r.lp.phi);
    return 1;
}

void KWG_PROJECTION_CAL(int h, int c, double longitude, double latitude, double *X, double *Y)
{
    gauss *g = kwg_get(h, 1 << K_GAUSS);
    coordsys *cs = kwg_get(c, 1 << K_CS);
    if (!g || !cs) return;
    int zone = g->custom ? 0 : g->type == GAUSS6 ? (int)floor(longitude / 6) + 1 : (int)floor((longitude + 1.5) / 3);
    double e, n;
    if (!tmerc(cs, central_meridian(g, zone), 500000.0 + (g->has_zone ? zone * 1e6 : 0), PJ_FWD, longitude, latitude, &e, &n))
        return;
    g->zone = zone;
    *X = n;
    *Y = e;
}

void KWG_PROJECTION_INVCAL(int h, int c, double X, double Y, double *longitude, double *latitude)
{
    gauss *g = kwg_get(h, 1 << K_GAUSS);
    coordsys *cs = kwg_get(c, 1 << K_CS);
    if (!g || !cs) return;
    int zone = g->has_zone ? (int)floor(Y / 1e6) : g->zone;
    tmerc(cs, central_meridian(g, zone), 500000.0 + (g->has_zone ? zone * 1e6 : 0), PJ_INV, Y, X, longitude, latitude);
}

/* Reads "dx dy rotation scale"; a file that is missing or does not hold four numbers gives 0. */
int KWG_TRANSCOORD_CREATE(const uint16_t *name)
{
    char *path = kwg_utf8(name);
    FILE *f = fopen(path, "r");
    free(path);
    if (!f) return 0;
    transcoord t;
    int n = fscanf(f, "%lf %lf %lf %lf", &t.dx, &t.dy, &t.rot, &t.scale);
    fclose(f);
    if (n != 4) return 0;
    transcoord *p = malloc(sizeof *p);
    *p = t;
    return kwg_new(K_TRANS, p);
}
void KWG_TRANSCOORD_DELETE(int h) { kwg_delete(h, 1 << K_TRANS); }

int KWG_TRANS_POINT(int h, double x1, double y1, double *x2, double *y2)
{
    transcoord *t = kwg_get(h, 1 << K_TRANS);
    if (!t) return 0;
    double r = t->rot * M_PI / 180;
    *x2 = t->dx + t->scale * (x1 * cos(r) - y1 * sin(r));
    *y2 = t->dy + t->scale * (x1 * sin(r) + y1 * cos(r));
    return 1;
}
