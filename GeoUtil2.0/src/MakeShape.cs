/*
 * Builds a point shapefile, with an attribute table, from survey points. Callers first feed points
 * through AddPoint, which stores coordinates and a code in a zero-indexed point list. They then
 * call WriteShapeFile with a parsed job object. That method takes its column labels from a
 * comma-separated registry value or a fixed default set, turns each label into a dBASE field
 * description, and writes one record per stored point. Each record's geometry comes from the
 * stored point; most attribute values come from the job's point record at the same index and from
 * the job point that record's ID refers to.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using EGIS.ShapeFileLib;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace GeoUtil2._0
{
    /// <summary>
    /// Points accumulate between construction and WriteShapeFile, and writing does not clear them,
    /// so a second write includes every point added so far.
    /// </summary>
    class MakeShape
    {
        /// <summary>
        /// Each stored point gets an ID equal to the count before it was added, so IDs run "0",
        /// "1", "2" and match the index used when writing.
        /// </summary>
        SimplePointList _PointList;
        /// <summary>
        /// Kept in step with _PointList: the n-th entry in this list and in the two below belongs
        /// to the n-th added point.
        /// </summary>
        List<string> _DateList;
        List<string> _ManList;
        List<string> _CommentList;
        /// <summary>
        /// Converts decimal degrees to degree-minute-second text for the Latitude and Longitude
        /// columns.
        /// </summary>
        ParseData _Angle;

        /// <summary>
        /// Every list starts empty, so WriteShapeFile on a fresh instance creates the writer but
        /// adds no records.
        /// </summary>
        public MakeShape()
        {
            _PointList = new SimplePointList();
            _DateList = new List<string>();
            _ManList = new List<string>();
            _CommentList = new List<string>();
            _Angle = new ParseData();
        }
        public void AddPoint(double dX, double dY, double dZ, string strCode, string strDate, string strMan, string comment)
        {
            // Reading COUNT before the add gives the new point an ID equal to its index; for
            // example, the third call stores ID "2".
            _PointList.AddPoint(_PointList.COUNT.ToString(), dX, dY, dZ, strCode);
            _DateList.Add(strDate);
            _ManList.Add(strMan);
            _CommentList.Add(comment);
        }

        /// <summary>
        /// Returns false only when no column labels are found, and then no writer is created.
        /// Otherwise it returns true, even if writing records fails partway, because that failure
        /// is shown in a message box instead. tmp_jxl.PointRecordList is read by the same index as
        /// the stored points, so its records need to follow the order of the AddPoint calls.
        /// </summary>
        public bool WriteShapeFile(String fileName, JobXML tmp_jxl)
        {
            bool flag = true;
            // A missing key returns null and takes the default-column branch below. The key is
            // opened with read permission only, since it is only read.
            Microsoft.Win32.RegistryKey regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\SHP\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);

            // Column labels in output order; the DBF field array and each record's value array are
            // sized and ordered from this list.
            List<String> list = new List<string>();

            if (regkey != null)
            {
                try
                {
                    String[] strings;

                    // A missing value makes GetValue return null, so ToString throws
                    // NullReferenceException and control jumps to the catch before Close runs.
                    String strData = regkey.GetValue("사용자정의_컬럼").ToString();
                    regkey.Close();

                    // An empty value leaves the list empty, which later makes the method return
                    // false without writing.
                    if (strData != null && strData != "")
                    {
                        // Labels are used exactly as split, so "A, B" yields " B" with a leading
                        // space, and that label matches none of the branches below.
                        strings = strData.Split(',');

                        foreach (String strTmp in strings)
                        {
                            list.Add(strTmp);
                        }
                    }
                }
                catch (Exception e)
                {

                    // Only a null-reference failure, recognized by type or by this fixed message
                    // text, falls back to the default columns; any other exception leaves the list
                    // empty. The key is closed here because the Close call inside the try was
                    // skipped.
                    if (e is NullReferenceException || e.Message == "개체 참조가 개체의 인스턴스로 설정되지 않았습니다.")
                    {
                        regkey.Close();

                        // Seventeen default labels, the same set used when the key is absent. They
                        // include no latitude or longitude label, so those columns appear only
                        // when the registry value names them.
                        list.Add("포인트명");
                        list.Add("X좌표");
                        list.Add("Y좌표");
                        list.Add("Z좌표");
                        list.Add("코드명");
                        list.Add("관측ID");
                        list.Add("세션번호");
                        list.Add("관측시작시간");
                        list.Add("관측종료시간");
                        list.Add("PDOP");
                        list.Add("Epoch수");
                        list.Add("위성수");
                        list.Add("수평정밀도");
                        list.Add("수직정밀도");
                        list.Add("관측값");
                        list.Add("세션평균");
                        list.Add("비고");
                    }
                }

            }
            else
            {
                // Same seventeen defaults as the catch branch; both lists have to be changed
                // together to keep the output the same in both cases.
                list.Add("포인트명");
                list.Add("X좌표");
                list.Add("Y좌표");
                list.Add("Z좌표");
                list.Add("코드명");
                list.Add("관측ID");
                list.Add("세션번호");
                list.Add("관측시작시간");
                list.Add("관측종료시간");
                list.Add("PDOP");
                list.Add("Epoch수");
                list.Add("위성수");
                list.Add("수평정밀도");
                list.Add("수직정밀도");
                list.Add("관측값");
                list.Add("세션평균");
                list.Add("비고");
            }

            // For "C:\out\site.shp", directory is "C:\out" and filename becomes "site", to which
            // ".shp" is added again further down.
            string directory = Path.GetDirectoryName(fileName);
            string filename = Path.GetFileNameWithoutExtension(fileName);

            // One field description per label, at the same index; a label that matches none of the
            // branches leaves its slot unset.
            DbfFieldDesc[] dbffield = new DbfFieldDesc[list.Count];

            // Picks the field by exact label text. The DBF field name chosen here is what the
            // record loop later matches to pick each value.
            for (int i = 0; i < list.Count; i++)
            {
                // The non-short-circuit | on bools runs all three comparisons; the result is the
                // same as with ||.
                if (list[i] == "X좌표" | list[i] == "Y좌표" | list[i] == "Z좌표")
                {
                    if (list[i] == "X좌표")
                    {
                        // Floating-point fields of length 12 receive the text that double.ToString
                        // produces in the record loop.
                        dbffield[i] =
                            new DbfFieldDesc
                            {
                                FieldName = "X_COORD",
                                FieldType = DbfFieldType.FloatingPoint,
                                FieldLength = 12,
                                RecordOffset = 1
                            };
                    }
                    else if (list[i] == "Y좌표")
                    {
                        dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "Y_COORD",
                            FieldType = DbfFieldType.FloatingPoint,
                            FieldLength = 12,
                            RecordOffset = 1
                        };
                    }
                    else if (list[i] == "Z좌표")
                    {
                        dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "Z_COORD",
                            FieldType = DbfFieldType.FloatingPoint,
                            FieldLength = 12,
                            RecordOffset = 1
                        };
                    }
                }
                else if (list[i] == "포인트명")
                {
                    dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "Name",
                            FieldType = DbfFieldType.Character,
                            FieldLength = 20,
                            RecordOffset = 1
                        };

                }
                else if (list[i] == "코드명")
                {
                    dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "Code",
                            FieldType = DbfFieldType.Character,
                            FieldLength = 10,
                            RecordOffset = 1
                        };
                }
                else if (list[i] == "위도")
                {
                    // Latitude and longitude are character fields because they hold the DMS text
                    // from DegreeToDMS rather than numbers.
                    dbffield[i] = new DbfFieldDesc
                    {
                        FieldName = "Latitude",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 12,
                        RecordOffset = 1
                    };
                }
                else if (list[i] == "경도")
                {
                    dbffield[i] = new DbfFieldDesc
                    {
                        FieldName = "Longitude",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 12,
                        RecordOffset = 1
                    };
                }
                else if (list[i] == "관측ID")
                {
                    dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "SiteID",
                            FieldType = DbfFieldType.Character,
                            FieldLength = 12,
                            RecordOffset = 1
                        };
                }
                else if (list[i] == "세션번호")
                {
                    // Field names stay within ten characters, the dBASE limit; SessionNum and
                    // SessionAvg use all ten.
                    dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "SessionNum",
                            FieldType = DbfFieldType.Character,
                            FieldLength = 9,
                            RecordOffset = 1
                        };

                }
                else if (list[i] == "관측시작시간")
                {
                    // This field is 20 characters long, matching the end-time field, to hold the
                    // "yy-MM-dd tt HH:mm:ss" text written into it.
                    dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "SurveySt",
                            FieldType = DbfFieldType.Character,
                            FieldLength = 20,
                            RecordOffset = 1
                        };
                }
                else if (list[i] == "관측종료시간")
                {
                    dbffield[i] =
                        new DbfFieldDesc
                        {
                            FieldName = "SurveyEt",
                            FieldType = DbfFieldType.Character,
                            FieldLength = 20,
                            RecordOffset = 1
                        };

                }
                else if (list[i] == "PDOP")
                {
                    dbffield[i] =
                    new DbfFieldDesc
                    {
                        FieldName = "PDOP",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1

                    };
                }
                else if (list[i] == "Epoch수")
                {
                    dbffield[i] = new DbfFieldDesc
                    {
                        FieldName = "Epoch",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1
                    };
                }
                else if (list[i] == "위성수" )
                {
                    dbffield[i] =
                    new DbfFieldDesc
                    {
                        FieldName = "SatCount",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1

                    };
                }
                else if (list[i] == "수평정밀도(cm)" | list[i] == "수평정밀도")
                {
                    dbffield[i] =
                    new DbfFieldDesc
                    {
                        FieldName = "Horizon",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1

                    };
                }
                else if (list[i] == "수직정밀도(cm)" | list[i] == "수직정밀도")
                {
                    dbffield[i] =
                    new DbfFieldDesc
                    {
                        FieldName = "Vertical",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1

                    };
                }
                else if (list[i] == "관측값")
                {
                    dbffield[i] = new DbfFieldDesc
                    {
                        FieldName = "ObVal",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1
                    };

                }
                else if (list[i] == "세션평균")
                {
                    dbffield[i] = new DbfFieldDesc
                    {
                        FieldName = "SessionAvg",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1
                    };

                }
                else if (list[i] == "비고")
                {
                    dbffield[i] = new DbfFieldDesc
                    {
                        FieldName = "Etc",
                        FieldType = DbfFieldType.Character,
                        FieldLength = 20,
                        RecordOffset = 1
                    };
                }
            }

            // With no labels the writer is never created, so no file is produced and false is
            // returned.
            if (list.Count > 0)
            {
                // filename has lost its extension by now, so ".shp" is appended unless the base
                // name itself still contains ".shp". For "a.shp.bak" the base name is "a.shp", so
                // nothing is appended.
                if (!filename.Contains(".shp"))
                {
                    filename += ".shp";
                }
                // Every record uses this same field array, so the order of dbffield is the column
                // order of the DBF.
                ShapeFileWriter shapeFile = ShapeFileWriter.CreateWriter(directory, filename, ShapeType.Point, dbffield);

                // Reused for every record; for each point, the branch matching a slot's field name
                // reassigns that slot.
                String[] strTemp = new String[list.Count];
                // A single-vertex array reused for every record, because each point shape has one
                // coordinate.
                PointD[] pointD = new PointD[1];

                try
                {
                    // pointTmp, jpr and jp are replaced by the out arguments on each pass of the
                    // loop.
                    SimplePoint pointTmp = new SimplePoint();
                    JxlPointRecord jpr = new JxlPointRecord();
                    JxlPoint jp = new JxlPoint();
                    JxlPointList jpl = new JxlPointList();




                    // The stored point and the job record are paired by index i. The job point is
                    // found through the record's ID and supplies the name, the ID and the WGS84
                    // position.
                    for (int i = 0; i < _PointList.COUNT; i++)
                    {
                        _PointList.GetPoint(i, out pointTmp);
                        tmp_jxl.PointRecordList.GetPoint(i, out jpr);
                  
                        tmp_jxl.PointList.GetPointByID(jpr.ID, out jp);

                        // The geometry takes _x as X and _y as Y.
                        pointD[0].X = pointTmp._x;
                        pointD[0].Y = pointTmp._y;

                        for (int j = 0; j < strTemp.Length; j++)
                        {
                            // The X_COORD column receives _y and Y_COORD receives _x, the reverse
                            // of the geometry above, so the attribute X equals the geometry's Y.
                            if (dbffield[j].FieldName == "X_COORD")
                            {
                                strTemp[j] = pointTmp._y.ToString();
                            }
                            else if (dbffield[j].FieldName == "Y_COORD")
                            {
                                strTemp[j] = pointTmp._x.ToString();
                            }
                            else if (dbffield[j].FieldName == "Z_COORD")
                            {
                                strTemp[j] = pointTmp._z.ToString();
                            }
                            else if (dbffield[j].FieldName == "Name")
                            {
                                strTemp[j] = jp.Name.ToString();
                            }
                            else if (dbffield[j].FieldName == "Code")
                            {
                                strTemp[j] = pointTmp._code.ToString();
                            }
                            else if (dbffield[j].FieldName == "Latitude")
                            {
                                strTemp[j] = _Angle.DegreeToDMS(jp.WGS84.Latitude);
                            }
                            else if (dbffield[j].FieldName == "Longitude")
                            {
                                strTemp[j] = _Angle.DegreeToDMS(jp.WGS84.Longitude);
                            }
                            else if (dbffield[j].FieldName == "SiteID")
                            {
                                strTemp[j] = jp.ID.ToString();
                            }
                            else if (dbffield[j].FieldName == "SessionNum")
                            {
                                // The session number, session average and remark columns are
                                // written empty for every point.
                                strTemp[j] = "";
                            }
                            else if (dbffield[j].FieldName == "SurveySt")
                            {
                                // "tt" inserts the current culture's AM/PM designator and HH gives
                                // a 24-hour clock, so an afternoon time of 14:07:09 appears as "PM
                                // 14:07:09" after the two-digit-year date under an English
                                // culture.
                                strTemp[j] = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(jpr.QC1.StartTime.GetDatetime()));
                            }
                            else if (dbffield[j].FieldName == "SurveyEt")
                            {
                                strTemp[j] = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(jpr.QC1.EndTime.GetDatetime()));
                            }
                            else if (dbffield[j].FieldName == "PDOP")
                            {
                                strTemp[j] = jpr.QC1.PDOP.ToString();

                            }
                            else if (dbffield[j].FieldName == "Epoch")
                            {
                                strTemp[j] = jpr.QC1.NumberOfPositionUsed.ToString();
                            }
                            else if (dbffield[j].FieldName == "SatCount")
                            {
                                strTemp[j] = jpr.QC1.NumberOfSatellites.ToString();
                            }
                            else if (dbffield[j].FieldName == "Horizon")
                            {
                                // F4 rounds to four decimals, so 0.012345 becomes "0.0123"; the
                                // same format is applied to the vertical value below.
                                strTemp[j] = string.Format("{0:F4}", jpr.Precision.Horizontal);
                            }
                            else if (dbffield[j].FieldName == "Vertical")
                            {
                                strTemp[j] = string.Format("{0:F4}", jpr.Precision.Vertical);
                            }
                            else if (dbffield[j].FieldName == "ObVal")
                            {
                                // Joins grid north, east and elevation with commas into one text
                                // value. For example, 1000.5, 2000.25 and 30 give
                                // "1000.5,2000.25,30" under a culture that uses a period as the
                                // decimal separator.
                                strTemp[j] = jpr.Grid.North + "," + jpr.Grid.East + "," + jpr.Grid.Elevation;
                           }
                            else if (dbffield[j].FieldName == "SessionAvg")
                            {
                                strTemp[j] = "";
                            }
                            else if (dbffield[j].FieldName == "Etc")
                            {
                                strTemp[j] = "";
                            }
                        }

                        // Adds one point record: the single vertex plus its attribute texts in
                        // dbffield order.
                        shapeFile.AddRecord(pointD, pointD.Length, strTemp);
                    }


                }
                catch (System.Exception ee)
                {
                    // Any failure ends the loop at that point. Records added before it are not
                    // removed here, and the method still returns true.
                    MessageBox.Show(ee.ToString());
                }
                finally
                {
                    // Runs whether or not the loop failed, so the writer is closed exactly once
                    // after the last record attempted.
                    shapeFile.Close();
                }

            }
            else
            {
                flag = false;
            }
            return flag;
        }
    }
}
