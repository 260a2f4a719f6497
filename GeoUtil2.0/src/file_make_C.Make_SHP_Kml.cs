using System;
using System.Collections.Generic;
using System.IO;

namespace GeoUtil2._0
{
    partial class file_make_C
    {
        /// <summary>
        /// Writes the job's points to a point shapefile through MakeShape, with the columns of the
        /// SHP custom settings. The shape's X is the grid east and Y the north. Returns false when
        /// the column list is empty.
        /// </summary>
        public bool Make_SHP(string strInputFileName, string strOutputFileName, JobXML _jobXml)
        {
            _strInputFileName = strInputFileName;
            _shapeFile = new MakeShape();
            for (int i = 0; i < _jobXml.PointRecordList.COUNT; i++)
            {
                _jobXml.PointRecordList.GetPoint(i, out pntRec);
                _shapeFile.AddPoint(pntRec.Grid.East, pntRec.Grid.North, pntRec.Grid.Elevation, pntRec.Code, pntRec.QC1.StartTime.GetDate(), "", pntRec.Memo);
            }
            return _shapeFile.WriteShapeFile(strOutputFileName, _jobXml);
        }

        /// <summary>
        /// Writes the job's points (their WGS84 latitude and longitude) to a KML through TransKML;
        /// choice is the KMLFormat style, which TransKML's modes follow in the same order. An STF
        /// job's layers go through Stf_Make_Kml2 with the coordinate system its .stf names.
        /// </summary>
        public void Make_Kml(string strInputFileName, string strOutputFileName, JobXML _jobXml, int choice)
        {
            _strInputFileName = strInputFileName;
            if (Path.GetExtension(strInputFileName).ToLower() == ".stf")
            {
                LayerList layers = new LayerList();
                List<string> shp_files = layers.GetFileList(strInputFileName, Path.GetDirectoryName(strInputFileName) + "\\");
                kml_old stf = new kml_old(strInputFileName, rapi, false);
                stf.ReadShpAndConvertDXF(shp_files);
                Stf_Make_Kml2(Convert.ToInt32(layers.Coord), Convert.ToInt32(layers.Zone), Convert.ToInt32(layers.s5060), strOutputFileName,
                    stf.pointSet, stf.polylineSet, stf.polygonSet, stf.pointInfo, stf.polylineInfo, stf.polygonInfo, choice);
                stf.Dispose();
                return;
            }

            TransKML kml = new TransKML(choice, strOutputFileName);
            for (int i = 0; i < _jobXml.PointList.COUNT; i++)
            {
                _jobXml.PointList.GetPoint(i, out pnt);
                kml.AddPoint(pnt.Name, pnt.WGS84.Latitude, pnt.WGS84.Longitude);
            }
            kml.WriteKMLFile();
        }

        /// <summary>
        /// Writes an STF job's layers to a KML: each line and area as a line placemark named by its
        /// first attribute, then the points, all converted from the TM grid of coordSystem
        /// (COORDSYSTEM; 3 = already longitude and latitude), zone (ZONE) and north5060 (NORTH) to
        /// WGS84. choice (KMLFormat) decides whether the points show their names and whether the
        /// lines are drawn.
        /// </summary>
        public void Stf_Make_Kml2(int coordSystem, int zone, int north5060, string strOutputFileName, PointObject pointSet, List<PolylineObject> polylineSet,
            List<PolygonObject> polygonSet, PointInfo pointInfo, polylineinfo polylineInfo, polygoninfo polygonInfo, int choice)
        {
            Set_Coordinate(coordSystem, zone, north5060);
            double lat, lon;

            TransKML kml = new TransKML((int)kml_in_option.ExportType.Consrtuct, strOutputFileName);
            if (choice == (int)KMLFormat.NameIconLine || choice == (int)KMLFormat.IconLine || choice == (int)KMLFormat.Line)
            {
                for (int i = 0; i < polylineSet.Count; i++)
                {
                    for (int j = 0; j < polylineSet[i].polylineX.Count; j++)
                    {
                        Stf_To_WGS84(coordSystem, polylineSet[i].polylineX[j], polylineSet[i].polylineY[j], polylineSet[i].polylineZ[j], out lat, out lon);
                        kml.AddPoint("", lat, lon);
                    }
                    kml.CreateLineKML((int)kml_in_option.ExportType.STF, i < polylineInfo.Pointname.Count ? polylineInfo.Pointname[i] : "");
                }
                for (int i = 0; i < polygonSet.Count; i++)
                {
                    for (int j = 0; j < polygonSet[i].polygonX.Count; j++)
                    {
                        Stf_To_WGS84(coordSystem, polygonSet[i].polygonX[j], polygonSet[i].polygonY[j], polygonSet[i].polygonZ[j], out lat, out lon);
                        kml.AddPoint("", lat, lon);
                    }
                    kml.CreateLineKML((int)kml_in_option.ExportType.STF, i < polygonInfo.Pointname.Count ? polygonInfo.Pointname[i] : "");
                }
            }

            bool names = choice == (int)KMLFormat.NameIconLine || choice == (int)KMLFormat.Name;
            kml.setModeChange((int)(names ? kml_in_option.ExportType.ArcGIS : kml_in_option.ExportType.Civil3D));
            if (choice != (int)KMLFormat.Line)
            {
                for (int i = 0; i < pointSet.pointX.Count; i++)
                {
                    Stf_To_WGS84(coordSystem, pointSet.pointX[i], pointSet.pointY[i], pointSet.pointZ[i], out lat, out lon);
                    kml.AddPoint(i < pointInfo.Pointname.Count ? pointInfo.Pointname[i] : "", lat, lon);
                }
            }
            kml.WriteKMLFile();
        }

        /// <summary>
        /// Chooses GeoLibrary's TM grid from COORDSYSTEM (GRS80 0, BESSEL 1, GeoLibrary's own
        /// numbers), ZONE and NORTH. GeoLibrary's origins are 중부 0, 동부 1, 서부 2, 동해 3, while
        /// ZONE runs 서부, 중부, 동부, 동해.
        /// </summary>
        internal static void Set_Coordinate(int coordSystem, int zone, int north5060)
        {
            int[] location = { 2, 0, 1, 3 };
            GeoLibrary.SetCoordinate(coordSystem, location[zone], north5060);
        }

        private void Stf_To_WGS84(int coordSystem, double x, double y, double z, out double lat, out double lon)
        {
            if (coordSystem == 3)
            {
                lat = y;
                lon = x;
                return;
            }
            double h;
            GeoLibrary.TMToWGS84LLH(x, y, z, out lat, out lon, out h);
        }
    }
}
