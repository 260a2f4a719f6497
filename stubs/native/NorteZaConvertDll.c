/* Stands in for NorteZaConvertDll.dll, the converter library FileConvertAR calls (FrmConvert.cs).
 * Only the functions FileConvertAR calls, with the signatures it declares: strings and
 * StringBuilders arrive as char* (UTF-8), string[] as char**, ref int as int*, bool is a 4-byte int.
 * SHP and DXF are read and written by GDAL/OGR. Windows paths from the caller ("dir\name.shp")
 * get '/' for '\'.
 * GSF ("Ksp") and KVR are the maker's own formats, which no package reads or writes: their
 * functions are plain stand-ins that write nothing and return false. */
#include <gdal/gdal.h>
#include <gdal/ogr_api.h>
#include <gdal/cpl_string.h>
#include <string.h>
#include <unistd.h>

static char *unix_path(const char *p)
{
    char *s = CPLStrdup(p);
    for (char *c = s; *c; c++)
        if (*c == '\\') *c = '/';
    return s;
}

static GDALDatasetH open_vector(const char *path)
{
    char *p = unix_path(path);
    GDALDatasetH ds = GDALOpenEx(p, GDAL_OF_VECTOR, NULL, NULL, NULL);
    CPLFree(p);
    return ds;
}

/* Creates (replacing) the file path with the named OGR driver. */
static GDALDatasetH create_vector(const char *driver, const char *path)
{
    GDALDriverH drv = GDALGetDriverByName(driver);
    char *p = unix_path(path);
    if (access(p, F_OK) == 0) GDALDeleteDataset(drv, p);
    GDALDatasetH ds = GDALCreate(drv, p, 0, 0, 0, GDT_Unknown, NULL);
    CPLFree(p);
    return ds;
}

/* Registers the GDAL/OGR drivers the other functions use; polygons go to DXF as closed polylines
 * (not GDAL's default solid hatches). */
void ConvertOpenProcess(void)
{
    GDALAllRegister();
    CPLSetConfigOption("DXF_WRITE_HATCH", "FALSE");
}

/* The shapefile's attribute field names joined with '|' into pszLabelFiled (callers give 65535
 * characters), their number into nFieldCount. */
int ListShpFieldName(const char *pShpLayerName, char *pszLabelFiled, int *nFieldCount)
{
    ConvertOpenProcess();
    pszLabelFiled[0] = 0;
    GDALDatasetH ds = open_vector(pShpLayerName);
    if (!ds) return 0;
    OGRFeatureDefnH defn = OGR_L_GetLayerDefn(GDALDatasetGetLayer(ds, 0));
    *nFieldCount = OGR_FD_GetFieldCount(defn);
    size_t len = 0;
    for (int i = 0; i < *nFieldCount; i++) {
        const char *name = OGR_Fld_GetNameRef(OGR_FD_GetFieldDefn(defn, i));
        if (len + strlen(name) + 2 > 65535) break;
        len += sprintf(pszLabelFiled + len, i ? "|%s" : "%s", name);
    }
    GDALClose(ds);
    return 1;
}

/* The shapefile's features into one DXF; for each feature the values of the chosen fields,
 * joined with a space, become a text (MTEXT) of height fLabelHeight at the feature (on the surface of a
 * polygon, at the centre of the others), on the same DXF layer. */
int ConvertShpToDxf_MergeLabel(const char *ShpLayerName, const char *outDxfLayerPathName,
                               char **pszLabelFiled, int nFieldCount, float fLabelHeight)
{
    GDALDatasetH src = open_vector(ShpLayerName);
    if (!src) return 0;
    OGRLayerH in = GDALDatasetGetLayer(src, 0);
    GDALDatasetH dst = create_vector("DXF", outDxfLayerPathName);
    OGRLayerH out = dst ? GDALDatasetCreateLayer(dst, "entities", NULL, wkbUnknown, NULL) : NULL;
    if (!out) {
        GDALClose(src);
        if (dst) GDALClose(dst);
        return 0;
    }
    OGRFeatureDefnH od = OGR_L_GetLayerDefn(out);
    int layerField = OGR_FD_GetFieldIndex(od, "Layer");
    const char *layerName = OGR_L_GetName(in);
    int ok = 1;
    OGRFeatureH f;
    OGR_L_ResetReading(in);
    while (ok && (f = OGR_L_GetNextFeature(in)) != NULL) {
        OGRGeometryH g = OGR_F_GetGeometryRef(f);
        if (g) {
            OGRFeatureH of = OGR_F_Create(od);
            OGR_F_SetFieldString(of, layerField, layerName);
            OGR_F_SetGeometry(of, g);
            ok = OGR_L_CreateFeature(out, of) == OGRERR_NONE;
            OGR_F_Destroy(of);
            char *text = CPLStrdup("");
            for (int i = 0; i < nFieldCount; i++) {
                int fi = OGR_F_GetFieldIndex(f, pszLabelFiled[i]);
                if (fi < 0) continue;
                char *t = CPLStrdup(CPLSPrintf("%s%s%s", text, *text ? " " : "", OGR_F_GetFieldAsString(f, fi)));
                CPLFree(text);
                text = t;
            }
            if (ok && *text) {
                OGRwkbGeometryType gt = wkbFlatten(OGR_G_GetGeometryType(g));
                OGRGeometryH at = OGR_G_CreateGeometry(wkbPoint);
                if (gt == wkbPolygon || gt == wkbMultiPolygon) {
                    OGRGeometryH s = OGR_G_PointOnSurface(g);
                    if (s) OGR_G_SetPoint_2D(at, 0, OGR_G_GetX(s, 0), OGR_G_GetY(s, 0));
                    OGR_G_DestroyGeometry(s);
                } else
                    OGR_G_Centroid(g, at);
                char *q = CPLEscapeString(text, -1, CPLES_BackslashQuotable);
                OGRFeatureH lf = OGR_F_Create(od);
                OGR_F_SetFieldString(lf, layerField, layerName);
                OGR_F_SetGeometryDirectly(lf, at);
                OGR_F_SetStyleString(lf, CPLSPrintf("LABEL(f:\"Arial\",t:\"%s\",s:%gg)", q, fLabelHeight));
                ok = OGR_L_CreateFeature(out, lf) == OGRERR_NONE;
                OGR_F_Destroy(lf);
                CPLFree(q);
            }
            CPLFree(text);
        }
        OGR_F_Destroy(f);
    }
    GDALClose(src);
    GDALClose(dst);
    return ok;
}

/* The DXF's entities of one kind into a shapefile: geoType 1 points (TEXT entities too, their
 * text kept), 2 open polylines, 3 polygons and closed polylines. No file is written, and false
 * returned, when the DXF has no entity of that kind. */
int ConvertDxfToShp(const char *dxfLayerName, const char *outshpLayerPathName, int geoType)
{
    static const OGRwkbGeometryType types[] = { wkbPoint, wkbLineString, wkbPolygon };
    if (geoType < 1 || geoType > 3) return 0;
    GDALDatasetH src = open_vector(dxfLayerName);
    if (!src) return 0;
    OGRLayerH in = GDALDatasetGetLayer(src, 0);
    OGRFeatureDefnH id = OGR_L_GetLayerDefn(in);
    int inLayer = OGR_FD_GetFieldIndex(id, "Layer"), inText = OGR_FD_GetFieldIndex(id, "Text");
    GDALDatasetH dst = NULL;
    OGRLayerH out = NULL;
    int count = 0, ok = 1;
    OGRFeatureH f;
    OGR_L_ResetReading(in);
    while (ok && (f = OGR_L_GetNextFeature(in)) != NULL) {
        OGRGeometryH g = OGR_F_GetGeometryRef(f);
        OGRwkbGeometryType gt = g ? wkbFlatten(OGR_G_GetGeometryType(g)) : wkbUnknown;
        OGRGeometryH put = NULL;
        if (gt == wkbLineString) {
            int closed = OGR_G_GetPointCount(g) > 3 && OGR_G_GetX(g, 0) == OGR_G_GetX(g, OGR_G_GetPointCount(g) - 1)
                         && OGR_G_GetY(g, 0) == OGR_G_GetY(g, OGR_G_GetPointCount(g) - 1);
            if (geoType == 2 && !closed) put = OGR_G_Clone(g);
            if (geoType == 3 && closed) {
                put = OGR_G_ForceTo(OGR_G_Clone(g), wkbPolygon, NULL);
            }
        } else if ((geoType == 1 && (gt == wkbPoint || gt == wkbMultiPoint)) ||
                   (geoType == 2 && gt == wkbMultiLineString) ||
                   (geoType == 3 && (gt == wkbPolygon || gt == wkbMultiPolygon)))
            put = OGR_G_Clone(g);
        if (put) {
            if (!out) {
                dst = create_vector("ESRI Shapefile", outshpLayerPathName);
                out = dst ? GDALDatasetCreateLayer(dst, CPLGetBasename(OGR_L_GetName(in)), NULL, types[geoType - 1], NULL) : NULL;
                for (int k = 0; out && k < (geoType == 1 ? 2 : 1); k++) {
                    OGRFieldDefnH fd = OGR_Fld_Create(k ? "Text" : "Layer", OFTString);
                    OGR_Fld_SetWidth(fd, 254);
                    OGR_L_CreateField(out, fd, 1);
                    OGR_Fld_Destroy(fd);
                }
            }
            ok = out != NULL;
            if (ok) {
                OGRFeatureH of = OGR_F_Create(OGR_L_GetLayerDefn(out));
                OGR_F_SetFieldString(of, 0, OGR_F_GetFieldAsString(f, inLayer));
                if (geoType == 1 && inText >= 0) OGR_F_SetFieldString(of, 1, OGR_F_GetFieldAsString(f, inText));
                OGR_G_FlattenTo2D(put);
                OGR_F_SetGeometryDirectly(of, put);
                ok = OGR_L_CreateFeature(out, of) == OGRERR_NONE;
                OGR_F_Destroy(of);
                count++;
            } else
                OGR_G_DestroyGeometry(put);
        }
        OGR_F_Destroy(f);
    }
    GDALClose(src);
    if (dst) GDALClose(dst);
    return ok && count > 0;
}

/* GSF ("Ksp") and KVR: plain stand-ins, nothing is written. */
int ConvertShpToKsp(const char *pShpFilePath, const char *pKspFilePath, int blockLayerCount) { return 0; }
int ConvertDxfToKsp(const char *pDxfFilePath, const char *pKspFilePath, int blockLayerCount) { return 0; }
int ConvertKspToShp(const char *pKspFilePath, const char *pShpFilePath) { return 0; }
int ConvertKspToDxf_MergeLabel(const char *pKspFilePath, const char *pDxfFilePath, char **pszLabelFiled,
                               int nFieldCount, float fLabelHeight) { return 0; }
int ListKspFieldName(const char *pKspLayerName, char *pszLabelFiled, int *nFieldCount) { pszLabelFiled[0] = 0; return 0; }
int ConvertTifToKvr(const char *pTifFilePath, const char *pKvrFilePath, double left, double top, double right,
                    double bottom) { return 0; }
