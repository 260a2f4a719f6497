/*
 * Loads survey points and related job records into seven in-memory lists, either from a JobXML
 * document or from a text project file that names shapefile point layers. The constructor picks
 * the reader by file extension, allocates every list, and then calls ParseJXL or ParseSHP, so all
 * loading happens once during construction. ParseJXL walks fieldbook elements to collect point,
 * station, back-bearing, job-property, GPS and base-survey records. While doing so it builds a
 * list of deleted point names, and CheckDeletePoint later uses that list to drop matching points
 * from the reductions section. ParseSHP turns each point shape and its dbf attributes into one
 * point record and one point. readExcel is a separate static helper that reads a worksheet into
 * rows of text and touches none of the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using EGIS.ShapeFileLib;
using Microsoft.Office.Interop.Excel;

namespace GeoUtil2._0
{
    /// <summary>
    /// Holds the parsed job as public lists that callers read after construction. The only mutation
    /// happens inside the constructor through ParseJXL or ParseSHP, so a JobXML instance is fully
    /// loaded, or empty after a parse error, as soon as the constructor returns.
    /// </summary>
    class JobXML
    {
        /// <summary>
        /// Set only in the .jxl branch of the constructor, where ParseJXL reads it to open the
        /// file; for project files it stays empty.
        /// </summary>
        string _jxlPath = string.Empty;

        /// <summary>
        /// Filled from fieldbook pointrecord elements that are not marked deleted, or with one
        /// record per shape when loading shapefiles.
        /// </summary>
        public JxlPointRecordList PointRecordList;

        /// <summary>
        /// Filled from reductions point elements whose names are not in the deleted-name list, or
        /// with one point per shape when loading shapefiles.
        /// </summary>
        public JxlPointList PointList;

        /// <summary>
        /// Receives entries only from stationrecord elements in ParseJXL, each keyed by its
        /// hexadecimal ID so point records can refer to it through StationID.
        /// </summary>
        public JxlStationRecordList StationRecordList;

        /// <summary>
        /// Receives entries only from backbearingrecord elements in ParseJXL; point records refer
        /// to these through BackBearingID.
        /// </summary>
        public JxlBackBearingRecordList BackBearingRecordList;

        /// <summary>
        /// Receives one entry per jobpropertiesrecord element in ParseJXL.
        /// </summary>
        public JxlJobPropertiesRecordList JobPropertiesRecordList;

        /// <summary>
        /// Receives one entry per GPSEquipmentRecord element in ParseJXL, matched by exact letter
        /// case.
        /// </summary>
        public JxlGPSList GPSList;

        /// <summary>
        /// Receives one entry per BaseSurveyOptionsRecord element in ParseJXL, unless reading that
        /// element throws.
        /// </summary>
        public JxlBaseSurveyList BaseSurveyList;

        /// <summary>
        /// Set only while reading a text project file, from the line after the coordinate-system
        /// marker. ParseSHP copies it into USE_LLH of each point record for .gmf projects.
        /// </summary>
        public Boolean
            coodrinate_LLH;

        /// <summary>
        /// Files with the .jxl extension are parsed as XML; any other extension is read as a text
        /// project file listing shapefile layers. The extension test ignores case.
        /// </summary>
        public JobXML(string jxlPath)
        {
            // The flag is cleared before branching, so a .jxl file always leaves it false because
            // only the project-file branch can set it.
            coodrinate_LLH = false;

            // Path.GetExtension throws on a null path, so the empty-string test below only catches
            // an empty path passed through this branch.
            if (Path.GetExtension(jxlPath).ToLower() == ".jxl")
            {
                // Stored in the field because ParseJXL takes no parameter and opens the file
                // through _jxlPath.
                _jxlPath = jxlPath;

                if (_jxlPath == string.Empty)
                {
                    throw new System.NullReferenceException();   
                }

                // The existence check runs before any list is allocated, so the constructor fails
                // without a usable object. The exception is created without a message or file
                // name.
                if (!File.Exists(_jxlPath))
                {
                    throw new System.IO.FileNotFoundException();
                }

                // All lists are created before parsing so they are non-null even when parsing
                // stops early.
                PointRecordList = new JxlPointRecordList();
                PointList = new JxlPointList();
                StationRecordList = new JxlStationRecordList();
                BackBearingRecordList = new JxlBackBearingRecordList();
                JobPropertiesRecordList = new JxlJobPropertiesRecordList();
                GPSList = new JxlGPSList();
                BaseSurveyList = new JxlBaseSurveyList();

                // ParseJXL runs inside the constructor. An XmlException is handled there, but
                // other exceptions, such as a malformed hexadecimal ID or a number that cannot be
                // parsed, propagate out of the constructor.
                ParseJXL();
            }
            else
            {
                // The project-file branch allocates the same seven lists, but ParseSHP adds
                // entries only to PointRecordList and PointList, so the other five stay empty for
                // shapefile input.
                PointRecordList = new JxlPointRecordList();
                PointList = new JxlPointList();
                StationRecordList = new JxlStationRecordList();
                BackBearingRecordList = new JxlBackBearingRecordList();
                JobPropertiesRecordList = new JxlJobPropertiesRecordList();
                GPSList = new JxlGPSList();
                BaseSurveyList = new JxlBaseSurveyList();


                // In this branch a missing file surfaces as the FileStream's FileNotFoundException
                // instead of the explicit check used for .jxl paths.
                FileStream fss = new FileStream(jxlPath, FileMode.Open, FileAccess.Read);
                // The text is decoded as UTF-8, and the marker lines are compared for exact
                // equality. A marker with trailing spaces or different letter case is therefore
                // treated as an ordinary line and skipped.
                StreamReader srs = new StreamReader(fss, Encoding.UTF8);
                // Positions the stream at its start before the first read; a newly opened
                // FileStream is already there.
                srs.BaseStream.Seek(0, SeekOrigin.Begin);

                // If no layer marker is found, Filelists stays empty. ParseSHP then splits it into
                // a single empty name, which fails the "_point" test, so no points are loaded.
                string Filelists = "";
                string txtlines = "";
             
                // The text file is scanned for two marker lines: the line after "//layer//" holds
                // the comma-separated layer names, and the line after "//coordSystem//" holds the
                // coordinate system setting. Reading stops at the coordinate system marker, so a
                // layer marker after it is never seen.
                while (srs.Peek() > -1)
                {
                    // The Peek guard means ReadLine returns a line here rather than null. Lines
                    // that match neither marker are read and discarded.
                    txtlines = srs.ReadLine();

                    if (txtlines == "//coordSystem//")
                    {
                        // When the marker is the last line of the file, ReadLine returns null.
                        // Null is not equal to the empty string, so the Split call that follows is
                        // reached with a null reference and throws.
                        txtlines = srs.ReadLine();
                        // An empty line after the marker ends scanning without changing
                        // coodrinate_LLH, which stays false.
                        if (txtlines == "")
                            break;
                        string[] temp = txtlines.Split(',');

                        // Only the first comma-separated field is checked; the values "1" and "3"
                        // select latitude/longitude/height. For example "3,abc" sets the flag and
                        // "2,abc" leaves it false.
                        if (temp[0] == "1" || temp[0] == "3")
                        {
                            coodrinate_LLH = true;
                        }
                        break;
                    }

                    // A second layer marker replaces the earlier layer list, because Filelists is
                    // simply reassigned. If the marker is the file's last line, Filelists becomes
                    // null and the Split in ParseSHP throws.
                    if (txtlines == "//layer//")
                    {
                        Filelists = srs.ReadLine();
                        // The continue restarts the loop after the layer line has been consumed,
                        // so that line is never itself tested as a marker.
                        continue;
                    }
                }

                // Closing the StreamReader also closes the FileStream it wraps, so the following
                // Close on the stream has no further effect.
                srs.Close();
                fss.Close();

                // The path is tested for ".gmf" anywhere in it, not just as the extension;
                // everything else is treated as ".stf". Only ".gmf" projects carry the
                // coordinate-system flag through to point records.
                if (jxlPath.Contains(".gmf"))
                    ParseSHP(Filelists, Path.GetDirectoryName(jxlPath), ".gmf");
                else 
                    ParseSHP(Filelists, Path.GetDirectoryName(jxlPath), ".stf");
            }
        }

        /// <summary>
        /// Applying the "F5" format to a string has no numeric effect; the string is returned
        /// unchanged.
        /// </summary>
        public string StringForm(string str)
        {
            return string.Format("{0:F5}", str);
        }

        /// <summary>
        /// Reads the first worksheet of a workbook in read-only mode and returns each data row as
        /// an array of cell text. Row 1 is skipped as a header row, and empty cells become empty
        /// strings.
        /// </summary>
        internal static List<string[]> readExcel(String filename)
        {
            // strtemp is replaced by a new array for every row, so each entry added to retval has
            // its own storage and later rows do not overwrite earlier ones.
            String[] strtemp = null;
            List<string[]> retval = new List<string[]>();

            int cou = 0;
            int row = 0;
            string temprange = "";

            // Creating ApplicationClass starts an Excel instance through COM interop, so this
            // method needs Excel installed and runs much slower than plain file reading.
            Microsoft.Office.Interop.Excel.Application objExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // The third argument opens the workbook read-only. The call opens the file in the
            // Excel instance created above, which must be quit at the end.
            Microsoft.Office.Interop.Excel.Workbook objWorkbook = objExcel.Workbooks.Open(filename, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
            // Worksheets are indexed from 1 in the Excel object model, so index 1 is the first
            // sheet.
            Microsoft.Office.Interop.Excel.Worksheet objWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)objWorkbook.Worksheets.get_Item(1);
            // UsedRange covers only the rectangle of used cells, and Cells indices on it are
            // relative to its top-left corner. If the sheet's data starts at row 3, range row 1 is
            // sheet row 3 and is the row skipped as header.
            Microsoft.Office.Interop.Excel.Range Xlrg = objWorksheet.UsedRange;

            // The loop variable called row actually walks columns; array index row - 1 converts
            // Excel's 1-based column numbers to 0-based positions.
            for (cou = 2; cou <= Xlrg.Rows.Count; cou++)
            {
                strtemp = new string[Xlrg.Columns.Count];
                for (row = 1; row <= Xlrg.Columns.Count; row++)
                {
                    // Value2 returns the raw cell value without number formatting. A date cell
                    // therefore comes back as its serial number, and ToString then writes that
                    // number using the current culture.
                    if ((Xlrg.Cells[cou, row] as Microsoft.Office.Interop.Excel.Range).Value2 == null)
                    {
                        temprange = "";
                    }
                    else
                    {
                        // Each cell is fetched through COM twice, once for the null test and once
                        // for the text, so large sheets make many cross-process calls.
                        temprange = ((Xlrg.Cells[cou, row] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                    }
                    strtemp[row - 1] = temprange;
                }
                retval.Add(strtemp);
            }
            // The workbook is closed and Excel is quit only when no exception occurs; an exception
            // while reading leaves the Excel process running.
            objWorkbook.Close(true, null, null);
            // Quit closes the Excel instance started at the top of the method, after the workbook
            // it opened has been closed.
            objExcel.Quit();

            return retval;
        }

        /// <summary>
        /// Reads every point layer named in filelist that lives in gmfPath. Each shape gives one
        /// JxlPointRecord and one JxlPoint with the same grid coordinates, and its attribute
        /// columns fill in the remaining fields by name.
        /// </summary>
        private void ParseSHP(string filelist, string gmfPath, string type)
        {
            // These locals are replaced with fresh objects for every shape in the loop below, so
            // every list entry is a distinct object rather than a shared, reused one.
            JxlPointRecord PointRecordOne = null;
            JxlPoint pointone = null;
            JxlStationRecord stationRecordOne = new JxlStationRecord();
            JxlBackBearingRecord backBearingRecordOne = new JxlBackBearingRecord();
            JxlJobPropertiesRecord jobPropertiesRecordOne = new JxlJobPropertiesRecord();
            JxlGPS gpsOne = new JxlGPS();
            JxlBaseSurvey baseSurveyOne = new JxlBaseSurvey();

            // Reassigned for each layer, so it always refers to the shapefile of the current
            // iteration.
            ShapeFile Shapes = null;

            List<string> pont_filelist = new List<string>();

            // Example: with filelist "roads_line,trees_point,trees_point_deleted" and folder D,
            // only D\trees_point is kept, and only if D\trees_point.shp exists. The third name
            // contains "_point" but also "_deleted".
            string[] temp = filelist.Split(',');
            foreach (string p in temp)
            {
                // A layer is used only when its name contains "_point", does not contain
                // "_deleted", and its .shp file exists, so missing layers are silently skipped.
                if (p.Contains("_point") && File.Exists(gmfPath + "\\" + p + ".shp") && !p.Contains("_deleted"))
                {
                    // Paths are stored without an extension so both the .shp and the .dbf file of
                    // the layer can be derived from the same entry.
                    pont_filelist.Add(gmfPath + "\\" + p);
                }
            }

            string[] datas = null;
            string[] columnnames = null;
    
            // Layers are read in the order their names appear in the project file, and points are
            // appended in that order.
            for (int i = 0; i < pont_filelist.Count; ++i)
            {
                // Names and codes are read through a separate DbfReader using the system default
                // ANSI encoding, while the other attributes come from the ShapeFile reader.
                DbfReader dbfReader = new DbfReader(Path.ChangeExtension(pont_filelist[i], ".dbf"));
                dbfReader.StringEncoding = System.Text.Encoding.Default;
                Shapes = new ShapeFile(pont_filelist[i] + ".shp");
                // Column names are read once per layer. Index k into this array lines up with
                // index k of the values array returned by GetAttributeFieldValues for each record.
                columnnames = Shapes.GetAttributeFieldNames();

                // The same index j selects the shape geometry, its Z values, the attribute values
                // and the DbfReader row. This relies on the .shp and .dbf files holding records in
                // the same order.
                for (int j = 0; j < Shapes.RecordCount; ++j)
                {
                    // Scratch buffer for reading Z values, allocated again for every shape.
                    byte[] zbytes = new byte[1024];


                    PointRecordOne = new JxlPointRecord();
                    pointone = new JxlPoint();
                    stationRecordOne = new JxlStationRecord();
                    backBearingRecordOne = new JxlBackBearingRecord();
                    jobPropertiesRecordOne = new JxlJobPropertiesRecord();
                    gpsOne = new JxlGPS();

                    // Only the first vertex of the first part is used, which matches point
                    // shapefiles with one point per record.
                    double ex = Shapes.GetShapeDataD(j)[0][0].X;
                    // The geometry is fetched again for each coordinate, and again in the NaN test
                    // below; each call returns the first part and its first vertex.
                    double no = Shapes.GetShapeDataD(j)[0][0].Y;

                    // GetShapeZDataD fills zbytes as a work buffer. Element [0] of the result
                    // holds the Z values of the first part, and ele[0] is the first vertex's
                    // elevation.
                    double[] ele = Shapes.GetShapeZDataD(j,zbytes)[0];

                    // The record and the point receive identical grid coordinates, so for
                    // shapefile input both lists describe the same position for each shape.
                    PointRecordOne.Grid.North = no;
                    PointRecordOne.Grid.East = ex;
                    PointRecordOne.Grid.Elevation = ele[0];
                    pointone.Grid.East = ex;
                    pointone.Grid.North = no;
                    pointone.Grid.Elevation = ele[0];

                    if(type.Contains(".gmf"))
                    {
                        PointRecordOne.USE_LLH = this.coodrinate_LLH;
                    }
                    else
                    {
                        PointRecordOne.USE_LLH = false;
                    }

                    // NaN coordinates are replaced by zero for both the record and the point.
                    // Formatting the value as text is used to detect NaN, and a NaN Y zeroes all
                    // three coordinates even when X is valid.
                    if (Convert.ToString(Shapes.GetShapeDataD(j)[0][0].X) == "NaN" || Convert.ToString(Shapes.GetShapeDataD(j)[0][0].Y) == "NaN")
                    {
                        PointRecordOne.Grid.North = 0;
                        PointRecordOne.Grid.East = 0;
                        PointRecordOne.Grid.Elevation = 0;
                        pointone.Grid.East = 0;
                        pointone.Grid.North = 0;
                        pointone.Grid.Elevation = 0;
                    }
           

                    // Shapefile points carry no ID, so every point gets 0 and cannot be told apart
                    // by ID.
                    pointone.ID = 0;

                    // Column names are matched by substring in this else-if order, so a more
                    // general test above can take a column first. For example "POINTCODE" also
                    // contains "CODE", and any name containing "NAME" is handled as the name
                    // column.
                    for (int k = 0; k < columnnames.Length; k++)
                    {
                        // The values are fetched again on every column pass. The trimmed datas[k]
                        // written back in a branch is used only within that branch and is replaced
                        // on the next pass.
                        datas = Shapes.GetAttributeFieldValues(j);
                        // Name, code and memo are taken from fixed dbf field positions 0, 1 and 4,
                        // not from the matched column k; the matched column only decides whether
                        // to read them.
                        string[] reftemp = dbfReader.GetFields(j);

                        if (columnnames[k].ToUpper().Contains("POINTNAME") || columnnames[k].ToUpper().Contains("NAME"))
                        {
                            // Only the text of column k decides whether the name is set. For a
                            // NAME column at k=2 holding "P1", the name is taken from dbf field 0,
                            // whatever that field contains.
                            datas[k] = datas[k].Trim();
                            // A blank name column gives an empty name. Later filtering by name
                            // would treat such points as the same point.
                            if (datas[k] != "")
                            {
                                // The trimmed field 0 text becomes both the record's name and the
                                // point's name, so the two lists carry matching names for each
                                // shape.
                                PointRecordOne.Name = reftemp[0].Trim();
                                pointone.Name = reftemp[0].Trim();
                            }
                            else
                            {
                                PointRecordOne.Name = "";
                                pointone.Name = "";
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("POINTCODE") || columnnames[k].ToUpper().Contains("CODE"))
                        {
                            // Unlike the name, the code is read from dbf field 1 without checking
                            // whether it is blank; a blank field gives an empty code after Trim.
                            pointone.Code = reftemp[1].Trim();
                            PointRecordOne.Code = reftemp[1].Trim();
                      
                        }else if (columnnames[k].ToUpper().Contains("POINTINFO") || columnnames[k].ToUpper().Contains("POINTCOUNT"))
                        {
                           
                        }else if (columnnames[k].ToUpper().Contains("POINTMEMO"))
                        {
                            // Memo text is taken from dbf field 4 for both the record and the
                            // point, and it is set only when a column containing "POINTMEMO"
                            // exists.
                            PointRecordOne.Memo = reftemp[4].Trim();
                            pointone.Memo = reftemp[4].Trim();
                         
                        }else if (columnnames[k].ToUpper().Contains("ANTENAHEIGHT") || columnnames[k].ToUpper().Contains("COORDINATESYSTEM"))
                        {
                           
                        }else if (columnnames[k].ToUpper().Contains("HACCURACY"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    PointRecordOne.Precision.Horizontal = Convert.ToDouble(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.Precision.Horizontal = 0.0;
                                }
                            }
                            else
                            {
                                PointRecordOne.Precision.Horizontal = 0.0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("VACCURACY"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // Vertical precision follows the same rule as the horizontal
                                    // branch: blank or unparseable text gives 0.0, and only the
                                    // point record receives the value.
                                    PointRecordOne.Precision.Vertical = Convert.ToDouble(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.Precision.Vertical = 0.0;
                                }
                            }
                            else
                            {
                                PointRecordOne.Precision.Vertical = 0.0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("LATITUDE"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // Latitude, longitude and elevation attributes go into the
                                    // point's WGS84 fields only, while the point record keeps just
                                    // the grid coordinates taken from the geometry.
                                    pointone.WGS84.Latitude = Convert.ToDouble(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    pointone.WGS84.Latitude = 0.0;
                                }
                            }
                            else
                            {
                                pointone.WGS84.Latitude = 0.0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("LONGITUDE"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    pointone.WGS84.Longitude = Convert.ToDouble(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    pointone.WGS84.Longitude = 0.0;
                                }
                            }
                            else
                            {
                                pointone.WGS84.Longitude = 0.0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("ELEVATION"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // An ELEVATION column sets WGS84.Height, which is separate
                                    // from Grid.Elevation taken from the shape's Z value, so the
                                    // two heights can differ.
                                    pointone.WGS84.Height = Convert.ToDouble(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    pointone.WGS84.Height = 0.0;
                                }
                            }
                            else
                            {
                                pointone.WGS84.Height = 0.0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("STARTTIME") || columnnames[k].ToUpper().Contains("SURVEYST"))
                        {
                            // The time text is stored as given without parsing. Blank values leave
                            // whatever default fullDate already had.
                            if (datas[k].Trim() != "")
                            {
                                try
                                {
                                    PointRecordOne.QC1.StartTime.fullDate  = datas[k].Trim();
                                }
                                catch (Exception)
                                {
                                    
                                }
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("ENDTIME") || columnnames[k].ToUpper().Contains("SURVEYET"))
                        {
                            if (datas[k].Trim() != "")
                            {
                                try
                                {
                                    PointRecordOne.QC1.EndTime.fullDate = datas[k].Trim();
                                }
                                catch (Exception)
                                {
                                    
                                }
                            }

                        }
                        else if (columnnames[k].ToUpper().Contains("PDOP"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // PDOP goes into the record's first quality-control block
                                    // only; the point carries no quality values.
                                    PointRecordOne.QC1.PDOP = Convert.ToDouble(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.QC1.PDOP = 0;
                                }
                            }
                            else
                            {
                                PointRecordOne.QC1.PDOP = 0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("EPOCH"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // The epoch count is parsed directly as Int32, so text like
                                    // "12.0" fails and gives 0. The satellites branch below
                                    // accepts that form by parsing as a double first.
                                    PointRecordOne.QC1.NumberOfPositionUsed = Convert.ToInt32(datas[k].Trim());
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.QC1.NumberOfPositionUsed = 0;
                                }
                            }
                            else
                            {
                                PointRecordOne.QC1.NumberOfPositionUsed = 0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("SATELLITES") || columnnames[k].ToUpper().Contains("SATCOUNT"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // Parsing as a double first lets values like "12.0" become 12;
                                    // Convert.ToInt32 rounds halves to the nearest even number, so
                                    // "7.5" gives 8.
                                    PointRecordOne.QC1.NumberOfSatellites = Convert.ToInt32(Convert.ToDouble(datas[k]));
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.QC1.NumberOfSatellites = 0;
                                }
                            }
                            else
                            {
                                PointRecordOne.QC1.NumberOfSatellites = 0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("DELTAX")||columnnames[k].ToUpper().Contains("DELTAX"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    // ECEF deltas from attributes are stored on the point record
                                    // only, using the same 0 fallback for blank or unparseable
                                    // text.
                                    PointRecordOne.ECEFDeltas.DeltaX = Convert.ToDouble(datas[k]);
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.ECEFDeltas.DeltaX = 0;
                                }
                            }
                            else
                            {
                                PointRecordOne.ECEFDeltas.DeltaX = 0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("DeltaY")||columnnames[k].ToUpper().Contains("DELTAY"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    PointRecordOne.ECEFDeltas.DeltaY = Convert.ToDouble(datas[k]);
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.ECEFDeltas.DeltaY = 0;
                                }
                            }
                            else
                            {
                                PointRecordOne.ECEFDeltas.DeltaY = 0;
                            }
                        }
                        else if (columnnames[k].ToUpper().Contains("DeltaZ") || columnnames[k].ToUpper().Contains("DELTAZ"))
                        {
                            datas[k] = datas[k].Trim();
                            if (datas[k] != "")
                            {
                                try
                                {
                                    PointRecordOne.ECEFDeltas.DeltaZ = Convert.ToDouble(datas[k]);
                                }
                                catch (Exception)
                                {
                                    PointRecordOne.ECEFDeltas.DeltaZ = 0;
                                }
                            }
                            else
                            {
                                PointRecordOne.ECEFDeltas.DeltaZ = 0;
                            }
                        }
                    }

                    // Points are added with no deletion filtering; deleted layers were already
                    // excluded by file name.
                    PointRecordList.AddPoint(PointRecordOne);
                    // Both lists receive the objects built from the same shape in the same pass,
                    // in shape order across layers. For shapefile input, entry n of each list
                    // therefore comes from the same shape.
                    PointList.AddPoint(pointone);
                }
            }
        }

        /// <summary>
        /// Loads the whole file into an XmlDocument and walks the root's children. Fieldbook
        /// elements fill the record lists and the deleted-name list, and reductions elements fill
        /// PointList filtered by that list. Because the deleted-name list grows as fieldbooks are
        /// read, a reductions element is filtered only by deletions seen before it in document
        /// order.
        /// </summary>
        private void ParseJXL()
        {
            JxlPointRecord PointRecordOne;
            JxlPoint pointone;
            JxlStationRecord stationRecordOne;
            JxlBackBearingRecord backBearingRecordOne;
            JxlJobPropertiesRecord jobPropertiesRecordOne;
            JxlGPS gpsOne;
            JxlBaseSurvey baseSurveyOne;
            XmlDocument _xmlDocument = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as DTDs or external
            // entities named by the document.
            _xmlDocument.XmlResolver = null;
            XmlElement _rootElement;

            try
            {
                // The second argument lets StreamReader detect the encoding from a byte order
                // mark, and UTF-8 is used when no mark is present. The using block closes the file
                // as soon as Load has finished.
                using (StreamReader sr = new StreamReader(_jxlPath, true))
                {
                    _xmlDocument.Load(sr);
                }
                // The root element's children are the fieldbook and reductions sections, along
                // with any other top-level elements, which are skipped.
                _rootElement = _xmlDocument.DocumentElement;
            }
            catch (XmlException e)
            {
                // Only XmlException is handled here. An IOException while opening or reading the
                // file is not caught and propagates out of the constructor. The message shown
                // includes the full exception text.
                MessageBox.Show("JXL의 파일 내용이 이상합니다.\n인코딩을 확인해 주세요.\n" + e.ToString(), "JXL 파일 에러");
                // A parse failure shows a message and returns, leaving every list empty but
                // allocated; the constructor still completes and callers get an empty job rather
                // than an exception.
                return;
            }

            // The casts to XmlElement throughout assume every child node is an element; a comment
            // or whitespace node kept by the document would make the cast throw an
            // InvalidCastException.
            XmlElement _firstElement = (XmlElement)_rootElement.FirstChild;

            // Names of points whose latest record in the fieldbook marked them deleted. A name
            // leaves this list when a later record for the same name is not deleted, so only the
            // final state per name counts when the reductions section is filtered.
            List<string> deltedList = new List<string>();
            // Holds names seen in live records that had a Deleted child within the current
            // fieldbook. A name appearing here twice is how a repeated live record is detected.
            List<string> restoreList = new List<string>();

            // Top-level elements are visited in document order. Each cast assumes the next sibling
            // is an element, and the loop ends when NextSibling returns null.
            for (; _firstElement != null; _firstElement = (XmlElement)_firstElement.NextSibling)
            {
                // Set when the pointrecord being read is marked deleted; it keeps that record out
                // of PointRecordList and is cleared after each pointrecord.
                bool deleteCheck = false;
                // restoreList is recreated for every top-level element, so repeated names are only
                // detected within one fieldbook, while deltedList persists across the whole file.
                restoreList = new List<string>();
                bool restoreColled = false;

                // LocalName ignores any namespace prefix, and lowering it makes the section test
                // case-insensitive. Elements named anything other than fieldbook or reductions are
                // passed over.
                if (_firstElement.LocalName.ToLower() == "fieldbook")
                {
                    for (XmlElement _secondElement = (XmlElement)_firstElement.FirstChild;
                        _secondElement != null;
                        _secondElement = (XmlElement)_secondElement.NextSibling)
                    {
                        // Only the base-survey options are guarded: any exception while reading
                        // them is swallowed and the record is dropped, while errors in other
                        // record types propagate out of ParseJXL.
                        try
                        {
                            // This test and the GPSEquipmentRecord test below compare with exact
                            // letter case, unlike the lowered comparisons used for the other
                            // record types.
                            if (_secondElement.LocalName == "BaseSurveyOptionsRecord")
                            {
                                baseSurveyOne = new JxlBaseSurvey();
                                for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                    _thirdElement != null;
                                    _thirdElement = (XmlElement)_thirdElement.NextSibling)
                                {

                                    if (_thirdElement.LocalName == "ElevationMask")
                                    {
                                        // An empty element leaves the field at whatever value the
                                        // new JxlBaseSurvey starts with, rather than assigning an
                                        // empty string.
                                        if (_thirdElement.InnerText != "")
                                        {
                                            baseSurveyOne.EleMask_ = _thirdElement.InnerText;
                                        }
                                    }
                                    else if (_thirdElement.LocalName == "PDOPMask")
                                    {
                                        if (_thirdElement.InnerText != "")
                                        {
                                            baseSurveyOne.PDOP_ = _thirdElement.InnerText;
                                        }
                                    }
                                }
                                // Each BaseSurveyOptionsRecord adds exactly one entry, even when
                                // neither mask element is present.
                                BaseSurveyList.AddRecord(baseSurveyOne);
                            }
                        }
                        catch (Exception) { }
                        
                        // This test sits outside the try above, so an exception while reading
                        // equipment fields ends the whole parse.
                        if (_secondElement.LocalName == "GPSEquipmentRecord")
                        {
                            gpsOne = new JxlGPS();
                            for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                _thirdElement != null;
                                _thirdElement = (XmlElement)_thirdElement.NextSibling)
                            {

                                if (_thirdElement.LocalName == "ReceiverType")
                                {
                                    if (_thirdElement.InnerText != "")
                                    {
                                        // The receiver, antenna type and antenna method are stored
                                        // as raw text, and empty elements leave the defaults in
                                        // place.
                                        gpsOne.Receive_ = _thirdElement.InnerText;
                                    }
                                }
                                else if (_thirdElement.LocalName == "AntennaType")
                                {
                                    if (_thirdElement.InnerText != "")
                                    {
                                        gpsOne.Antenna_ = _thirdElement.InnerText;
                                    }
                                }
                                else if (_thirdElement.LocalName == "AntennaMethod")
                                {
                                    if (_thirdElement.InnerText != "")
                                    {
                                        gpsOne.Offset_ = _thirdElement.InnerText;
                                    }
                                }
                            }
                            // Each GPSEquipmentRecord adds one entry in document order, so a job
                            // with several equipment changes yields several entries.
                            GPSList.AddRecord(gpsOne);
                        }

                        // Element names that match none of the record types in this chain are
                        // ignored, so unknown fieldbook records cost nothing.
                        if (_secondElement.LocalName.ToLower() == "pointrecord")
                        {
                            PointRecordOne = new JxlPointRecord();

                            // IDs in this format are hexadecimal text, so Convert.ToInt32 is given
                            // base 16; for example "1A" gives 26. A missing ID attribute gives an
                            // empty string and Convert.ToInt32 throws.
                            PointRecordOne.ID =
                                 Convert.ToInt32(_secondElement.GetAttribute("ID"), 16);

                            for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                 _thirdElement != null;
                                 _thirdElement = (XmlElement)_thirdElement.NextSibling)
                            {
                                // A name element with empty text leaves the record's default name.
                                // The name is what deletion tracking and CheckDeletePoint compare,
                                // so unnamed records are all matched by the same default.
                                if (_thirdElement.LocalName.ToLower() == "name" &&
                                    _thirdElement.InnerText != "")
                                {
                                    PointRecordOne.Name =
                                        _thirdElement.InnerText;
                                    PointRecordOne.Name = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "code" && _thirdElement.InnerText != "")
                                {
                                    PointRecordOne.Code = _thirdElement.InnerText;
                                  
                                }
                                else if (_thirdElement.LocalName.ToLower() == "surveymethod" &&
                                    _thirdElement.InnerText != "")
                                {
                                    // The survey method is stored as text exactly as written in
                                    // the element.
                                    PointRecordOne.SurveyMethod =
                                        _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "deleted" &&
                                    _thirdElement.InnerText != "")
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any letter
                                    // case and throws a FormatException on other text; that
                                    // exception is not caught here and ends the whole parse.
                                    PointRecordOne.Deleted =
                                        Convert.ToBoolean(_thirdElement.InnerText);

                                    // A deleted record is kept out of PointRecordList, and its
                                    // name is recorded once so later reduction points with that
                                    // name are dropped.
                                    if (PointRecordOne.Deleted == true)
                                    {
                                        // The scan prevents duplicate names in deltedList, so one
                                        // later restoring record is enough to remove the name
                                        // completely.
                                        bool sameCheck = false;
                                        // This linear scan over deltedList is a contains test; the
                                        // method runs it for every deleted record, so its cost
                                        // grows with the number of deleted names.
                                        for (int i = 0; i < deltedList.Count; i++)
                                        {
                                            if (PointRecordOne.Name == deltedList[i])
                                            {
                                                sameCheck = true;
                                            }
                                        }

                                        if (sameCheck == false)
                                        {
                                            deltedList.Add(PointRecordOne.Name);
                                        }

                                        // Setting this flag keeps the current record out of
                                        // PointRecordList; it does not affect how reduction points
                                        // are filtered.
                                        deleteCheck = true;
                                    }
                                    else
                                    {
                                        // The index of the matching deleted name, used to remove
                                        // it from deltedList once a live record for that name is
                                        // found.
                                        int deletePoint = 0;
                                        bool checkDelteInsert = false;

                                        // restoreColled becomes true when this name was already
                                        // seen as a non-deleted record in the same fieldbook,
                                        // which causes the record to be skipped below so only the
                                        // first live record of a name is added.
                                        restoreColled = false;

                                        // The loop stops at the first match. Because deltedList
                                        // holds no duplicates, that is the only entry for the
                                        // name.
                                        for (int i = 0; i < deltedList.Count; i++)
                                        {
                                            if (PointRecordOne.Name == deltedList[i])
                                            {
                                                checkDelteInsert = true;
                                                deletePoint = i;
                                                break;
                                            }
                                        }
                                        if (checkDelteInsert == true)
                                        {
                                            // A non-deleted record after a deletion restores the
                                            // name, so reduction points with that name pass
                                            // CheckDeletePoint again.
                                            deltedList.RemoveAt(deletePoint);

                                            // The record's name is checked against names already
                                            // restored in this fieldbook, so a second live record
                                            // for the same name is flagged as a repeat.
                                            for (int i = 0; i < restoreList.Count; i++)
                                            {
                                                if (restoreList[i] == PointRecordOne.Name)
                                                {
                                                    restoreColled = true;
                                                }
                                            }
                                            // The name is appended even when already present, so
                                            // restoreList can hold duplicates. Only its
                                            // contains-style scans read it, so duplicates change
                                            // nothing.
                                            restoreList.Add(PointRecordOne.Name);
                                        }
                                        else
                                        {
                                            // The same repeat check applies to names that were
                                            // never deleted. Example: records A (live), A (live)
                                            // in one fieldbook mark the second as repeated and
                                            // skip it.
                                            for (int i = 0; i < restoreList.Count; i++)
                                            {
                                                if (restoreList[i] == PointRecordOne.Name)
                                                {
                                                    restoreColled = true;
                                                }
                                            }
                                            restoreList.Add(PointRecordOne.Name);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "circle")
                                {
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                        _fourthElement != null;
                                        _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "horizontalcircle" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            // Horizontal and vertical circle readings and their
                                            // standard errors are stored as plain doubles with no
                                            // unit conversion.
                                            PointRecordOne.Circle.HorizontalCircle =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "verticalcircle" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Circle.VerticalCircle =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "edmdistance" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Circle.EDMDistance =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "horizontalcirclestandarderror" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Circle.HorizontalCircleStandardError =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "verticalcirclestandarderror" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Circle.VerticalCircleStandardError =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "stationid" &&
                                    _thirdElement.InnerText != "")
                                {
                                    // Station and back-bearing references are hexadecimal like the
                                    // record IDs, so they can be matched against StationRecordList
                                    // and BackBearingRecordList entries.
                                    PointRecordOne.StationID = Convert.ToInt32(_thirdElement.InnerText, 16);
                                }
                                else if (_thirdElement.LocalName.ToLower() == "backbearingid" &&
                                    _thirdElement.InnerText != "")
                                {
                                    // The back-bearing reference uses the same base 16 as the
                                    // record IDs, so it can be compared with backbearingrecord
                                    // IDs.
                                    PointRecordOne.BackBearingID = Convert.ToInt32(_thirdElement.InnerText, 16);
                                }
                                else if (_thirdElement.LocalName.ToLower() == "ecefdeltas")
                                {
                                    // The ECEF delta children are matched by lowered name, and any
                                    // other children inside the element are ignored.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                        _fourthElement != null;
                                        _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {

                                        if (_fourthElement.LocalName.ToLower() == "deltax" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.ECEFDeltas.DeltaX =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "deltay" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.ECEFDeltas.DeltaY =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "deltaz" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.ECEFDeltas.DeltaZ =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                } 
                                else if (_thirdElement.LocalName.ToLower() == "rtk_base")
                                {
                                    // The RTK base text is assigned even when empty, unlike most
                                    // fields here, which are set only from non-empty text.
                                    PointRecordOne.RTK_Base = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "computedgrid") 
                                {
                                    // ComputedGrid and Grid write the same Grid fields, so
                                    // whichever appears later in the record wins. With
                                    // ComputedGrid first and Grid second, the Grid values are
                                    // kept.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                        _fourthElement != null;
                                        _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "north" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Grid.North =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "east" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Grid.East =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "elevation" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Grid.Elevation =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "grid") 
                                {
                                    // A Grid element overwrites any values already taken from
                                    // ComputedGrid, one coordinate at a time; coordinates it omits
                                    // keep their earlier values.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                        _fourthElement != null;
                                        _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "north" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Grid.North =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "east" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Grid.East =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "elevation" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Grid.Elevation =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "precision")
                                {
                                    // Precision values land on the record only. Blank children
                                    // leave the previous or default value.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                         _fourthElement != null;
                                         _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "horizontal" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Precision.Horizontal =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "vertical" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.Precision.Vertical =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "qualitycontrol1")
                                {
                                    // NumberOfSatellites and NumberOfPositionsUsed are parsed
                                    // directly as Int32 here, so text like "12.0" throws and ends
                                    // the parse. The shapefile reader accepts that form for
                                    // satellites.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                         _fourthElement != null;
                                         _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "numberofsatellites" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC1.NumberOfSatellites =
                                                Convert.ToInt32(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "pdop" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC1.PDOP =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "hdop" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC1.HDOP =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "vdop" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC1.VDOP =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "gdop" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC1.GDOP =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "numberofpositionsused" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC1.NumberOfPositionUsed =
                                                Convert.ToInt32(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "starttime")
                                        {
                                            // The start time is kept as a GPS week plus seconds.
                                            // Here fullDate is not set, whereas the shapefile
                                            // reader fills only fullDate.
                                            for (XmlElement _fifthElement = (XmlElement)_fourthElement.FirstChild;
                                                _fifthElement != null;
                                                _fifthElement = (XmlElement)_fifthElement.NextSibling)
                                            {
                                                if (_fifthElement.LocalName.ToLower() == "gpsweek" &&
                                                    _fifthElement.InnerText != "")
                                                {
                                                    // GPSWeek is parsed as a decimal integer, not
                                                    // hexadecimal like the IDs.
                                                    PointRecordOne.QC1.StartTime.GPSWeek =
                                                        Convert.ToInt32(_fifthElement.InnerText);
                                                }
                                                else if (_fifthElement.LocalName.ToLower() == "seconds" &&
                                                    _fifthElement.InnerText != "")
                                                {
                                                    PointRecordOne.QC1.StartTime.Seconds =
                                                        Convert.ToDouble(_fifthElement.InnerText);
                                                }
                                            }
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "endtime")
                                        {
                                            for (XmlElement _fifthElement = (XmlElement)_fourthElement.FirstChild;
                                                _fifthElement != null;
                                                _fifthElement = (XmlElement)_fifthElement.NextSibling)
                                            {
                                                if (_fifthElement.LocalName.ToLower() == "gpsweek" &&
                                                    _fifthElement.InnerText != "")
                                                {
                                                    PointRecordOne.QC1.EndTime.GPSWeek =
                                                        Convert.ToInt32(_fifthElement.InnerText);
                                                }
                                                else if (_fifthElement.LocalName.ToLower() == "seconds" &&
                                                    _fifthElement.InnerText != "")
                                                {
                                                    PointRecordOne.QC1.EndTime.Seconds =
                                                        Convert.ToDouble(_fifthElement.InnerText);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "qualitycontrol3")
                                {
                                    // The third quality-control block holds sigmas, the north-east
                                    // covariance, the error ellipse axes and orientation, and the
                                    // unit variance, each parsed as a double.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                         _fourthElement != null;
                                         _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "sigmanorth" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.SigmaNorth =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "sigmaeast" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.SigmaEast =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "sigmaelevation" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.SigmaElevation =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "covariancenortheast" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.CovarianceNorthEast =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "semimajoraxis" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.SemiMajorAxis =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "semiminoraxis" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.SemiMinorAxis =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "orientation" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.Orientation =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "unitvariance" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            PointRecordOne.QC3.UnitVariance =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                            }

                            // The flags are read after all child elements have been processed, so
                            // the Deleted child may appear anywhere inside the record. Example:
                            // records A (live), A (live) in one fieldbook add only the first A;
                            // records A (deleted), A (live) add only the second.
                            if (deleteCheck == false)
                            {
                                // A record that passed the delete check is added only when it is
                                // not a repeated live name in this fieldbook.
                                if (restoreColled == false)
                                {
                                    //add pointrecord
                                    PointRecordList.AddPoint(PointRecordOne);
                                }
                                // Both flags are reset for the next pointrecord in this fieldbook;
                                // the next pointrecord also recomputes restoreColled only when it
                                // has a Deleted child.
                                deleteCheck = false;
                                // Clearing restoreColled here stops a repeat flag from one record
                                // from carrying over to the next record that has no Deleted child.
                                restoreColled = false;
                            }
                            else
                            {
                                // Only deleteCheck is reset in this branch; restoreColled is not
                                // changed, because deleted records never set it.
                                deleteCheck = false;
                            }
                        }
                        else if (_secondElement.LocalName.ToLower() == "stationrecord")
                        {
                            // Station IDs are read as hexadecimal like the point record IDs, so a
                            // point's StationID can be matched against them.
                            stationRecordOne = new JxlStationRecord();
                            stationRecordOne.ID =
                                 Convert.ToInt32(_secondElement.GetAttribute("ID"), 16);

                            for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                 _thirdElement != null;
                                 _thirdElement = (XmlElement)_thirdElement.NextSibling)
                            {
                                // Station names with empty text leave the default name in place.
                                if (_thirdElement.LocalName.ToLower() == "stationname" &&
                                    _thirdElement.InnerText != "")
                                {
                                    stationRecordOne.StationName =
                                        _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "theodoliteheight" &&
                                    _thirdElement.InnerText != "")
                                {
                                    // The theodolite height is parsed under the current culture.
                                    // Text that fails is not caught and ends the parse.
                                    stationRecordOne.TheodoliteHeight =
                                        Convert.ToDouble(_thirdElement.InnerText);
                                }
                            }
                            //add stationrecord
                            StationRecordList.AddRecord(stationRecordOne);
                        }
                        else if (_secondElement.LocalName.ToLower() == "backbearingrecord")
                        {
                            // A back-bearing record's StationRecordID links it to the station it
                            // was observed from, using the same hexadecimal form.
                            backBearingRecordOne = new JxlBackBearingRecord();
                            backBearingRecordOne.ID =
                                 Convert.ToInt32(_secondElement.GetAttribute("ID"), 16);

                            for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                 _thirdElement != null;
                                 _thirdElement = (XmlElement)_thirdElement.NextSibling)
                            {
                                if (_thirdElement.LocalName.ToLower() == "stationrecordid" &&
                                    _thirdElement.InnerText != "")
                                {
                                    backBearingRecordOne.StationRecordID = Convert.ToInt32(_thirdElement.InnerText, 16);
                                }
                                else if (_thirdElement.LocalName.ToLower() == "backsight" &&
                                        _thirdElement.InnerText != "")
                                {
                                    // The backsight is stored as raw text.
                                    backBearingRecordOne.BackSight = _thirdElement.InnerText;
                                }
                            }
                            //add backBearingRecord
                            BackBearingRecordList.AddRecord(backBearingRecordOne);
                        }
                        else if (_secondElement.LocalName.ToLower() == "jobpropertiesrecord")
                        {
                            // Job property records contribute only text fields plus the
                            // hexadecimal ID, so only a malformed ID can make them throw.
                            jobPropertiesRecordOne = new JxlJobPropertiesRecord();
                            jobPropertiesRecordOne.ID =
                                 Convert.ToInt32(_secondElement.GetAttribute("ID"), 16);

                            for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                 _thirdElement != null;
                                 _thirdElement = (XmlElement)_thirdElement.NextSibling)
                            {
                                if (_thirdElement.LocalName.ToLower() == "reference" &&
                                    _thirdElement.InnerText != "")
                                {
                                    jobPropertiesRecordOne.Reference = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "description" &&
                                        _thirdElement.InnerText != "")
                                {
                                    jobPropertiesRecordOne.Description = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "operator" &&
                                        _thirdElement.InnerText != "")
                                {
                                    jobPropertiesRecordOne.Operator = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "jobnote" &&
                                        _thirdElement.InnerText != "")
                                {
                                    jobPropertiesRecordOne.JobNote = _thirdElement.InnerText;
                                }
                            }
                            //add jobPropertiesRecord
                            JobPropertiesRecordList.AddRecord(jobPropertiesRecordOne);
                        }
                    }

                }
                else if (_firstElement.LocalName.ToLower() == "reductions")
                {
                    // Within reductions, only elements named point are read; any other child is
                    // skipped.
                    for (XmlElement _secondElement = (XmlElement)_firstElement.FirstChild;
                        _secondElement != null;
                        _secondElement = (XmlElement)_secondElement.NextSibling)
                    {
                        if (_secondElement.LocalName.ToLower() == "point")
                        {
                            // A new point is built for each point element, and its fields are
                            // filled from children in document order.
                            pointone = new JxlPoint();

                            for (XmlElement _thirdElement = (XmlElement)_secondElement.FirstChild;
                                 _thirdElement != null;
                                 _thirdElement = (XmlElement)_thirdElement.NextSibling)
                            {
                                if (_thirdElement.LocalName.ToLower() == "id" &&
                                    _thirdElement.InnerText != "")
                                {
                                    // The ID child is hexadecimal text, so for example "1F" gives
                                    // 31. Other fields of the point do not depend on it.
                                    pointone.ID = Convert.ToInt32(_thirdElement.InnerText, 16);
                                }
                                else if (_thirdElement.LocalName.ToLower() == "name" &&
                                    _thirdElement.InnerText != "")
                                {
                                    pointone.Name = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "code" &&
                                      _thirdElement.InnerText != "")
                                {
                                    pointone.Code = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "surveymethod" &&
                                    _thirdElement.InnerText != "")
                                {
                                    pointone.SurveyMethod = _thirdElement.InnerText;
                                }
                                else if (_thirdElement.LocalName.ToLower() == "wgs84")
                                {
                                    // WGS84 latitude, longitude and height are stored as parsed
                                    // doubles without conversion, and empty children leave the
                                    // defaults in place.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                        _fourthElement != null;
                                        _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "latitude" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            pointone.WGS84.Latitude =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "longitude" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            pointone.WGS84.Longitude =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "height" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            pointone.WGS84.Height =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "grid") 
                                {
                                    // Only a Grid element is read for reduction points; unlike
                                    // point records, these have no ComputedGrid branch.
                                    for (XmlElement _fourthElement = (XmlElement)_thirdElement.FirstChild;
                                        _fourthElement != null;
                                        _fourthElement = (XmlElement)_fourthElement.NextSibling)
                                    {
                                        if (_fourthElement.LocalName.ToLower() == "north" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            pointone.Grid.North =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "east" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            pointone.Grid.East =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                        else if (_fourthElement.LocalName.ToLower() == "elevation" &&
                                            _fourthElement.InnerText != "")
                                        {
                                            pointone.Grid.Elevation =
                                                Convert.ToDouble(_fourthElement.InnerText);
                                        }
                                    }
                                }
                                else if (_thirdElement.LocalName.ToLower() == "description1" && pointone.Code == "" && _thirdElement.InnerText != "")
                                {
                                    // Description1 supplies the code only while Code is still
                                    // empty. If a Code element comes after Description1, it
                                    // overwrites the value set here.
                                    pointone.Code = _thirdElement.InnerText;
                                }
                            }

                            // Reduction points are matched to deletions by name only, not by ID,
                            // so all points sharing a deleted name are left out.
                            if (!CheckDeletePoint(pointone, deltedList))
                            {
                                //add pointList
                                PointList.AddPoint(pointone);
                            }
                        }
                    }
                }
            }             
                             
        }
        /// <summary>
        /// Returns true when the point's name is in the deleted-name list; an empty list always
        /// returns false.
        /// </summary>
        public bool CheckDeletePoint(JxlPoint pn, List<string> deleteP)
        {
            // The result stays false unless a name matches, so an empty deleted-name list keeps
            // every point.
            bool re = false;
            for (int j = 0; j < deleteP.Count; j++)
            {
                // Names are compared with exact, case-sensitive string equality, so "P1" and "p1"
                // are treated as different points.
                if(deleteP[j] == pn.Name)
                {
                    re = true;
                    // The scan stops at the first match, since one match is enough to exclude the
                    // point.
                    break;
                }
            }
            return re;
        }
       
    }
}
