/* Stands in for the native GeoLibrary.dll, as GeoUtil2.0/src/GeoLibrary.cs imports it:
 * the functions GeoUtil2.0 calls: WGS84 <-> Korean TM grids and decimal degrees to
 * degrees-minutes-seconds. PROJ does the maths (tmerc, cart, helmert through proj_trans).
 * SetCoordinate(system, origin, north5060) chooses the grid the TM functions use:
 *   system 0 (named UTM there; GeoUtil2.0 passes COORDSYSTEM.GRS80): TM on GRS80, no datum shift;
 *   system 1 (BESSEL TM): TM on Bessel 1841 over the Korean datum, origins 10.405" east of the
 *     nominal meridians as the old Korean Bessel maps are drawn (EPSG 5173-5177);
 *   system 2 (BESSEL KTM): lon 128, lat 38, k 0.9999, E 400 km, N 600 km on the Korean datum.
 *   origin 0 central (127), 1 east (129), 2 west (125), 3 East Sea (131); latitude of origin 38,
 *   k 1, false easting 200 km; north5060 0 = false northing 500 km, 1 = 600 km.
 * Korean datum <-> WGS84: the published 7-parameter shift (position vector) -115.80, 474.99,
 * 674.11 m, 1.16, -2.31, -1.63 ", 6.43 ppm. TM output: X easting, Y northing, H the ellipsoidal
 * height on the grid's datum.
 * Until SetCoordinate is called the grid is system 0, central, 600 km. */
#include <math.h>
#include <stdio.h>
#include <proj.h>

#define KOREAN_DATUM "+step +proj=cart +ellps=WGS84 +step +inv +proj=helmert +x=-115.80 +y=474.99 +z=674.11 " \
                     "+rx=1.16 +ry=-2.31 +rz=-1.63 +s=6.43 +exact +convention=position_vector +step +inv +proj=cart +ellps=bessel "

static char g_tm[512] = "+proj=pipeline +step +proj=tmerc +lat_0=38 +lon_0=127 +k=1 +x_0=200000 +y_0=600000 +ellps=GRS80";

/* Runs a PROJ definition on (a, b, c); angles in degrees, converted to and from radians on the
 * geographic side (the input side forward, the output side inverse). */
static void run(const char *def, PJ_DIRECTION dir, int geo_in, int geo_out, double a, double b, double c,
                double *x, double *y, double *z)
{
    PJ *p = proj_create(PJ_DEFAULT_CTX, def);
    PJ_COORD r = proj_coord(geo_in ? proj_torad(a) : a, geo_in ? proj_torad(b) : b, c, 0);
    if (p) { r = proj_trans(p, dir, r); proj_destroy(p); }
    else r = proj_coord(HUGE_VAL, HUGE_VAL, HUGE_VAL, 0);
    *x = geo_out ? proj_todeg(r.v[0]) : r.v[0];
    *y = geo_out ? proj_todeg(r.v[1]) : r.v[1];
    *z = r.v[2];
}

void SetCoordinate(int nCoordSystem, int nLocation, int nNorth5060)
{
    static const double lon0[] = { 127, 129, 125, 131 };
    double lon = lon0[nLocation >= 0 && nLocation < 4 ? nLocation : 0];
    int north = nNorth5060 ? 600000 : 500000;
    if (nCoordSystem == 2)
        snprintf(g_tm, sizeof g_tm, "+proj=pipeline " KOREAN_DATUM
                 "+step +proj=tmerc +lat_0=38 +lon_0=128 +k=0.9999 +x_0=400000 +y_0=600000 +ellps=bessel");
    else if (nCoordSystem == 1)
        snprintf(g_tm, sizeof g_tm, "+proj=pipeline " KOREAN_DATUM
                 "+step +proj=tmerc +lat_0=38 +lon_0=%.15g +k=1 +x_0=200000 +y_0=%d +ellps=bessel",
                 lon + 10.405 / 3600, north);
    else
        snprintf(g_tm, sizeof g_tm, "+proj=pipeline +step +proj=tmerc +lat_0=38 +lon_0=%.15g +k=1 +x_0=200000 +y_0=%d +ellps=GRS80",
                 lon, north);
}

void WGS84LLHToTM(double lat, double lon, double h, double *tmx, double *tmy, double *tmh)
{
    run(g_tm, PJ_FWD, 1, 0, lon, lat, h, tmx, tmy, tmh);
}

void TMToWGS84LLH(double tmx, double tmy, double tmh, double *lat, double *lon, double *h)
{
    run(g_tm, PJ_INV, 0, 1, tmx, tmy, tmh, lon, lat, h);
}

/* Whole degrees, whole minutes and decimal seconds, each carrying the sign of decDeg, so that
 * deg + min / 60 + sec / 3600 == decDeg. Rounded to 1e-7 second first, so that 37.05 gives
 * 37 3 0 rather than 37 2 59.99999999. */
void DegreeToDMS(double decDeg, int *deg, int *min, double *sec)
{
    double s = round(fabs(decDeg) * 3600 * 1e7) / 1e7, sign = decDeg < 0 ? -1 : 1;
    int d = (int)(s / 3600), m = (int)((s - d * 3600.0) / 60);
    *deg = (int)sign * d;
    *min = (int)sign * m;
    *sec = sign * (s - d * 3600.0 - m * 60.0);
}
