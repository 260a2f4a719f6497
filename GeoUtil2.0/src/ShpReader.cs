/*
 * Loads survey points from shapefiles named in a .gmf file. The constructor checks the path, reads
 * the line after a "//layer//" marker as comma-separated layer names, and passes them with the
 * .gmf folder to ParseSHP, which opens each <name>.shp there. Every shape record yields one
 * JxlPointRecord with grid coordinates, name, code, precision and quality values, and one JxlPoint
 * with WGS84 latitude and longitude, added to PointRecordList and PointList at matching positions.
 * The other public lists are created, but this reader adds nothing to them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using EGIS.ShapeFileLib;

namespace GeoUtil2._0
{
    class ShpReader
    {
        public JxlPointRecordList PointRecordList;
        public JxlPointList PointList;

        public JxlStationRecordList StationRecordList;
        public JxlBackBearingRecordList BackBearingRecordList;
        public JxlJobPropertiesRecordList JobPropertiesRecordList;
        public JxlGPSList GPSList;
        public JxlBaseSurveyList BaseSurveyList;


        string _gmfPath = string.Empty;

        /// <summary>
        /// An empty path throws NullReferenceException and a missing file throws
        /// FileNotFoundException, both before any list is created.
        /// </summary>
        public ShpReader(string gmfPath)
        {
            _gmfPath = gmfPath;
            if (_gmfPath == string.Empty)
            {
                throw new System.NullReferenceException();
            }
            if (!System.IO.File.Exists(_gmfPath))
            {
                throw new System.IO.FileNotFoundException();
            }

            PointRecordList = new JxlPointRecordList();
            PointList = new JxlPointList();

            StationRecordList = new JxlStationRecordList();
            BackBearingRecordList = new JxlBackBearingRecordList();
            
            JobPropertiesRecordList = new JxlJobPropertiesRecordList();
            GPSList = new JxlGPSList();
            BaseSurveyList = new JxlBaseSurveyList();

            FileStream fs = new FileStream(gmfPath, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string lst_line = "";
            // Stops at the first marker line; with no marker lst_line stays empty, which ParseSHP
            // turns into the single path <folder>\.shp.
            while (sr.Peek() > -1)
            {
                if (sr.ReadLine() == "//layer//")
                {
                    lst_line = sr.ReadLine();
                    break;
                }
            }
            sr.Close();
            fs.Close();
            // The second argument is the folder, not the file path.
            ParseSHP(lst_line, Path.GetDirectoryName(gmfPath));
        }

        void ParseSHP(string filelist, string gmfPath)
        {
            // Each record starts from a copy of the one before, so fields not set by a record keep
            // the values of the one before.
            JxlPointRecord point_record = new JxlPointRecord();
            JxlPoint point = new JxlPoint();

            JxlStationRecord station_record = new JxlStationRecord();
            JxlBackBearingRecord backbearing_record = new JxlBackBearingRecord();
            JxlJobPropertiesRecord jobproperties_record = new JxlJobPropertiesRecord();
            JxlGPS gps_record = new JxlGPS();
            JxlBaseSurvey base_record = new JxlBaseSurvey();

            EGIS.ShapeFileLib.ShapeFile shp;
            List<string> shp_path = new List<string>();

            //*.gmf 파일안에 쓰여있는 *.shp 불러오기
            string[] lst_file = filelist.Split(',');
            // Names are used as written, so "roads,wells" becomes <folder>\roads.shp and
            // <folder>\wells.shp, and a space after a comma stays part of the name.
            foreach (string _file in lst_file)
            {
                shp_path.Add(gmfPath + "\\" + _file + ".shp");
            }


            string[] record1 = null;
            string[] field = null;


            //속성 정보
            double dLat = 0.0; //latitude
            
            // 읽기
            for (int i = 0; i < shp_path.Count; i++)
            {
                shp = new EGIS.ShapeFileLib.ShapeFile(shp_path[i]);

                // Field names are read once per layer, so layers may carry different fields.
                field = shp.GetAttributeFieldNames();
                for (int k = 0; k < shp.RecordCount; k++)
                {
                    point_record = new JxlPointRecord(point_record);
                    point = new JxlPoint(point);
                    shp.GetShapeData(k);
                    // Only the first vertex of the first part is used, with X stored as North and
                    // Y as East.
                    double X = shp.GetShapeDataD(k)[0][0].X;
                    double Y = shp.GetShapeDataD(k)[0][0].Y;

                    point_record.Grid.North = X;
                    point_record.Grid.East = Y;


                    for (int j = 0; j < field.Length; j++)
                    {
                        // Values line up with field names by index j.
                        record1 = shp.GetAttributeFieldValues(k);
                        // Names match exactly and case-sensitively; recognised names with empty
                        // branches store nothing, and unknown fields are ignored.
                        if (field[j] == "PointName" || field[j] == "Name")
                        {
                            point_record.Name = record1[j];
                        }
                        else if (field[j] == "PointCode" || field[j] == "Code")
                        {
                            point_record.Code = record1[j];
                        }
                        else if (field[j] == "PointInfo")
                        {
                        }
                        else if (field[j] == "PointCount")
                        {
                        }
                        else if (field[j] == "PointMemo")
                        {
                        }
                        else if (field[j] == "AntenaHeight")
                        {
                        }
                        else if (field[j] == "coordinatesystem")
                        {
                        }
                        else if (field[j] == "Haccuracy" || field[j] == "Horizon")
                        {
                            // Numeric attributes go through Convert, so a non-numeric value throws
                            // out of ParseSHP and the constructor, leaving the lists partly
                            // filled.
                            point_record.Precision.Horizontal = Convert.ToDouble(record1[j]);
                        }
                        else if (field[j] == "Vaccuracy" || field[j] == "Vertical")
                        {
                            point_record.Precision.Vertical = Convert.ToDouble(record1[j]);
                        }
                        else if (field[j] == "Latitude")
                        {
                            // lst_file can be reused here because shp_path was already built from
                            // it. 37-37-23.952 gives 37.62332 degrees; any other count of '-'
                            // parts stores 0.0.
                            lst_file = record1[j].Split('-');
                            if (lst_file.Length == 3)
                            {
                                dLat = Convert.ToDouble(lst_file[0]) + Convert.ToDouble(lst_file[1]) / 60.0 + Convert.ToDouble(lst_file[2]) / 3600.0;
                                point.WGS84.Latitude = dLat;
                            }
                            else
                            {
                                point.WGS84.Latitude = 0.0;
                            }
                            lst_file = null;
                        }
                        else if (field[j] == "Longitude")
                        {
                            lst_file = record1[j].Split('-');
                            if (lst_file.Length == 3)
                            {
                                // dLat is only scratch, so it also carries the longitude.
                                dLat = Convert.ToDouble(lst_file[0]) + Convert.ToDouble(lst_file[1]) / 60.0 + Convert.ToDouble(lst_file[2]) / 3600.0;
                                point.WGS84.Longitude = dLat;
                            }
                            else
                            {
                                point.WGS84.Longitude = 0.0;
                            }
                            lst_file = null;
                        }
                        else if (field[j] == "StartTime" || field[j] == "SurveySt")
                        {
                        }
                        else if (field[j] == "EndTime" || field[j] == "SurveyEt")
                        {
                        }
                        else if (field[j] == "PDOP")
                        {
                            point_record.QC1.PDOP = Convert.ToDouble(record1[j]);
                        }
                        else if (field[j] == "Epoch")
                        {
                            // Convert.ToInt32 on a string rejects decimals such as 5.0.
                            point_record.QC1.NumberOfPositionUsed = Convert.ToInt32(record1[j]);
                        }
                        else if (field[j] == "Satellites" || field[j] == "SatCount")
                        {
                            point_record.QC1.NumberOfSatellites = Convert.ToInt32(record1[j]);
                        }
                    }

                    // One entry per record in each list keeps the two lists index-aligned.
                    PointRecordList.AddPoint(point_record);
                    PointList.AddPoint(point);
                }
            }

            
        }
    }
}
