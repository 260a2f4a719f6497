/*
 * Turns a list of surveyed points into either a DXF drawing or a script of typed CAD commands, and
 * writes the result to FileName. Callers set the display properties, add points through AddPoint,
 * then call MakeDXF or MakeCadScript. MakeDXF copies a template line by line, patching header and
 * viewport values from the points' extents and centroid, and inserts POINT, TEXT and 3D POLYLINE
 * entities after the ENTITIES line. The entity builders share the handle counter iHex, the
 * per-point label counter option_count and the polyline state polyindex. In every output a point's
 * y is written as the first coordinate and its x as the second.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Windows.Forms;

namespace GeoUtil2._0
{
    class TransDXF
    {
        /// <summary>
        /// Holds every point added through AddPoint; both output methods read it by index from 0 to
        /// COUNT - 1.
        /// </summary>
        SimplePointList _PntList;

        /// <summary>
        /// Output text built by MakeDXF or MakeCadScript and then written whole to the file; both
        /// methods append to it rather than replace it.
        /// </summary>
        string _strDXF;
        string _strFile;
        /// <summary>
        /// Code of the previous point seen by a polyline loop; a point whose code differs from it
        /// starts a new polyline. Shared by the DXF polyline loop and the script's 3dpoly loop.
        /// </summary>
        string _strLastCode;
        string _strCADScript;

        /// <summary>
        /// Shape and colour values are kept as text and written unchanged: PntShape after the
        /// $PDMODE group 70 and as pdmode, colours after group 62 in DXF entities or as the colour
        /// answer in the script's layer commands.
        /// </summary>
        string _strPntShp;
        string _strPntClr;
        string _strPntNameClr;
        string _strPntElevClr;
        string _strPntCodeClr;
        string _strPntLineClr;
        string _strPntMemoClr;

        /// <summary>
        /// Each flag adds one kind of label, or for ShowPntLine the code polylines, to both
        /// outputs; all start false in the constructor.
        /// </summary>
        bool _bShowPntName;
        bool _bShowPntElev;
        bool _bShowPntCode;
        bool _bShowPntLine;
        bool _bShowPntMemo;

        /// <summary>
        /// 2 writes Z as 0.0 on DXF points and vertices and leaves it out of script points; 3
        /// writes the real elevation. It starts at 0, for which GetPointCircle writes no 30 group
        /// and GetPolyLine writes the real Z.
        /// </summary>
        int _i2D3D;

        /// <summary>
        /// Decimal places for elevation labels; MakeDXF passes it to Math.Round, which accepts only
        /// 0 to 15 and throws otherwise.
        /// </summary>
        int _iZDigits;

        /// <summary>
        /// Label text height, also used to space labels apart; it stays 0 until the caller sets it.
        /// </summary>
        double _dTextHeight;

        double _dPntSize;

        /// <summary>
        /// Output path; both Make methods create the file or overwrite an existing one.
        /// </summary>
        public string FileName
        {
            get { return _strFile; }
            set { _strFile = value; }
        }

        public string PntShape
        {
            get { return _strPntShp; }
            set { _strPntShp = value; }
        }
        

        public string PntClr
        {
            get { return _strPntClr; }
            set { _strPntClr = value; }
        }

        public string PntNameClr
        {
            get { return _strPntNameClr; }
            set { _strPntNameClr = value; }
        }

        public string PntElevClr
        {
            get { return _strPntElevClr; }
            set { _strPntElevClr = value; }
        }

        public string PntCodeClr
        {
            get { return _strPntCodeClr; }
            set { _strPntCodeClr = value; }
        }

        public string PntLineClr
        {
            get { return _strPntLineClr; }
            set { _strPntLineClr = value; }
        }

        public string PntMemoClr
        {
            get { return _strPntMemoClr; }
            set { _strPntMemoClr = value; }
        }

        public bool ShowPntName
        {
            get { return _bShowPntName; }
            set { _bShowPntName = value; }
        }

        public bool ShowPntElev
        {
            get { return _bShowPntElev; }
            set { _bShowPntElev = value; }
        }

        public bool ShowPntCode
        {
            get { return _bShowPntCode; }
            set { _bShowPntCode = value; }
        }

        public bool ShowPntLine
        {
            get { return _bShowPntLine; }
            set { _bShowPntLine = value; }
        }

        public bool ShowPntMemo
        {
            get { return _bShowPntMemo; }
            set { _bShowPntMemo = value; }
        }

        public int Dimension
        {
            get { return _i2D3D; }
            set { _i2D3D = value; }
        }

        public int ZDigits
        {
            get { return _iZDigits; }
            set { _iZDigits = value; }
        }

        public double TextHeight
        {
            get { return _dTextHeight; }
            set { _dTextHeight = value; }
        }

        public double PntSize
        {
            get { return _dPntSize; }
            set { _dPntSize = value; }
        }


        /// <summary>
        /// Next entity handle for MakeDXF, written in decimal after group 5. Each POINT and TEXT
        /// takes one and moves it on, and GetPolyLine moves it further when it writes a header, a
        /// first vertex or a SEQEND. It is not reset between calls.
        /// </summary>
        int iHex = 103;

        /// <summary>
        /// Counts the labels already placed for the current point, 1 for the first; the label
        /// builders read it to pick a shift. Callers increment it before each label and set it back
        /// to 0 after each point.
        /// </summary>
        int option_count;

        /// <summary>
        /// Only the file name, colours, shape and label flags get values here; text height, point
        /// size, Dimension and ZDigits stay 0, so they should be set before MakeDXF or
        /// MakeCadScript.
        /// </summary>
        public TransDXF(string fileName)
        {
            _PntList = new SimplePointList();

            // Starting value, so the first point's code normally compares unequal and opens the
            // first polyline.
            _strLastCode = "%$@(";

            _strDXF = string.Empty;
            _strCADScript = string.Empty;

            _strFile = fileName;

            _strPntShp = "0";
            _strPntClr = "5";
            _strPntNameClr = "3";
            _strPntElevClr = "4";
            _strPntCodeClr = "2";
            _strPntLineClr = "7";
            _strPntMemoClr = "1";

            _bShowPntName = false;
            _bShowPntElev = false;
            _bShowPntCode = false;
            _bShowPntLine = false;
            _bShowPntMemo = false;
        }

        /// <summary>
        /// Both overloads only forward to the point list; the one without a memo leaves the memo to
        /// SimplePointList.
        /// </summary>
        public void AddPoint(string name, double x, double y, double z, string code)
        {
            _PntList.AddPoint(name, x, y, z, code);
        }
        
        public void AddPoint(string name, double x, double y, double z, string code, string Memo)
        {
            _PntList.AddPoint(name, x, y, z, code, Memo);
        }

        /// <summary>
        /// Streams the template GeoLayer.dxf from the application folder and copies each line into
        /// _strDXF, except where a state machine replaces values. strEXT names the block being
        /// patched, bWrite says whether the current line is copied, and bExtMinMaxEx marks that
        /// dropping the old value after a replaced group code has begun. After the ENTITIES line it
        /// inserts all generated entities, then writes the text to FileName with the default
        /// encoding.
        /// </summary>
        public void MakeDXF()
        {
            // File.OpenRead throws if the template is missing, and then nothing is written to
            // FileName.
            string strStartUp = Application.StartupPath + "\\GeoLayer.dxf";
            FileStream fS = File.OpenRead(strStartUp);

            StreamReader sR = new StreamReader(fS, Encoding.Default);
            sR.BaseStream.Seek(0, SeekOrigin.Begin);

            string strLine = string.Empty;
            string strEXT = string.Empty;

            string strLn = "\r\n";

            bool bWrite = true;
            bool bExtMinMaxEx = false;

            double CX = 0;
            double CY = 0;
            double ExtMinX = 0;
            double ExtMinY = 0;
            double ExtMaxX = 0;
            double ExtMaxY = 0;
            // Extents and centroid are needed before copying begins because the header comes
            // before the entities. With an empty list the centroid is NaN and the extents keep
            // their starting ±9999990.
            this.GetCenterAndExt(out CX, out CY, out ExtMinX, out ExtMinY, out ExtMaxX, out ExtMaxY);
            while ((strLine = sR.ReadLine()) != null)
            {
                // Inside $EXTMIN the group 10 and 20 code lines get the new value appended after a
                // line break, and the template's old value on the following line is dropped.
                // Example: a minimum of x=5000, y=2000 gives 10 followed by 2000 and 20 followed
                // by 5000.
                if (strEXT == "$EXTMIN")
                {
                    if (strLine == " 10")
                    {
                        strLine = strLine + strLn + Math.Round(ExtMinY, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == " 20")
                    {
                        strLine = strLine + strLn + Math.Round(ExtMinX, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == " 30")
                    {
                        // Group 30 ends the patch: the Z code and the template's Z value after it
                        // are copied unchanged.
                        bWrite = true;
                        bExtMinMaxEx = true;
                        strEXT = string.Empty;
                    }
                    else if (bExtMinMaxEx == false)
                    {
                        bExtMinMaxEx = true;
                        bWrite = false;
                    }
                }
                else if (strEXT == "$EXTMAX")
                {
                    // Same patching as $EXTMIN, using the maximum values.
                    if (strLine == " 10")
                    {
                        strLine = strLine + strLn + Math.Round(ExtMaxY, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == " 20")
                    {
                        strLine = strLine + strLn + Math.Round(ExtMaxX, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == " 30")
                    {
                        bWrite = true;
                        bExtMinMaxEx = true;
                        strEXT = string.Empty;
                    }
                    else if (bExtMinMaxEx == false)
                    {
                        bExtMinMaxEx = true;
                        bWrite = false;
                    }
                }
                else if (strEXT == "$PDMODE")
                {
                    // PDMODE and PDSIZE patches end at the next '  9' line, which starts the
                    // following header variable, instead of at a Z code; the new value is padded
                    // with five spaces.
                    if (strLine == " 70")
                    {
                        strLine = strLine + strLn + "     " + _strPntShp;
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == "  9")
                    {
                        // The '  9' line is copied, and the marker checks below can still open a
                        // new state on the variable name that follows.
                        strEXT = string.Empty;
                        bExtMinMaxEx = true;
                        bWrite = true;
                    }
                    else if (bExtMinMaxEx == false)
                    {
                        bExtMinMaxEx = true;
                        bWrite = false;
                    }
                }
                else if (strEXT == "$PDSIZE")
                {
                    if (strLine == " 40")
                    {
                        strLine = strLine + strLn + "     " + Math.Round(_dPntSize, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == "  9")
                    {
                        strEXT = string.Empty;
                        bExtMinMaxEx = true;
                        bWrite = true;
                    }
                    else if (bExtMinMaxEx == false)
                    {
                        bExtMinMaxEx = true;
                        bWrite = false;
                    }
                }
                else if (strEXT == "*Active")
                {
                    // After '*Active', groups 12 and 22, the view centre in a DXF viewport entry,
                    // get the centroid's y and x; group 13 ends the patch.
                    if (strLine == " 12")
                    {
                        strLine = strLine + strLn + Math.Round(CY, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == " 22")
                    {
                        strLine = strLine + strLn + Math.Round(CX, 6).ToString(CultureInfo.InvariantCulture);
                        bExtMinMaxEx = false;
                        bWrite = true;
                    }
                    else if (strLine == " 13")
                    {
                        bWrite = true;
                        bExtMinMaxEx = true;
                        strEXT = string.Empty;
                    }
                    else if (bExtMinMaxEx == false)
                    {
                        bExtMinMaxEx = true;
                        bWrite = false;
                    }
                }
                // Markers are checked only after the state handling, so the marker line itself is
                // copied and its state begins with the next line. Matching is exact, including the
                // leading spaces of group codes, so a template with other padding is copied
                // unchanged.
                if (strLine == "$EXTMIN")
                {
                    strEXT = strLine;
                }
                else if (strLine == "$EXTMAX")
                {
                    strEXT = strLine;
                }
                else if (strLine == "$PDMODE")
                {
                    strEXT = strLine;
                }
                else if (strLine == "$PDSIZE")
                {
                    strEXT = strLine;
                }
                else if (strLine == "*Active")
                {
                    strEXT = strLine;
                }
                else if (strLine == "ENTITIES")
                {
                    // Writing is forced back on in case an earlier patch left it off. All
                    // generated entities are appended to this line's text; each starts with its
                    // own '  0' group, so the template's next '  0' ends the last one.
                    bWrite = true;
                    strEXT = "ENTITIES";
                    strLine = strLine + strLn;
                    System.Diagnostics.Stopwatch s = new System.Diagnostics.Stopwatch();
                    s.Start();
                    // For each point the POINT comes first, then one TEXT per enabled flag in the
                    // order name, code, elevation, memo; the handle counter moves once per entity.
                    for (int i = 0; i < _PntList.COUNT; i++)
                    {
                        SimplePoint pnt;
                        _PntList.GetPoint(i, out pnt);
                        strLine = strLine + this.GetPointCircle(iHex++, _strPntClr, pnt._x, pnt._y, pnt._z);
                        // option_count counts only the enabled labels, so a label's shift depends
                        // on which other flags are on: with only ShowPntElev set, the elevation is
                        // label 1 and is not shifted.
                        if (_bShowPntName)
                        {
                            option_count++;
                            string name = pnt._name;

                            strLine = strLine + this.GetPointName(iHex++, _dTextHeight, _strPntNameClr, pnt._x, pnt._y, name);
                        }
                        if (_bShowPntCode)
                        {
                            option_count++;
                            string code = pnt._code;

                            strLine = strLine + this.GetPointCode(iHex++, _dTextHeight, _strPntCodeClr, pnt._x, pnt._y, code);
                        }
                       
                        if (_bShowPntElev)
                        {
                            option_count++;
                            double dZ = pnt._z;

                            strLine = strLine + this.GetPointElev(iHex++, _dTextHeight, _strPntElevClr, pnt._x, pnt._y, dZ);
                        }
                        if (_bShowPntMemo)
                        {
                            option_count++;
                            string memo = pnt._memo;

                            strLine = strLine + this.GetPointMemo(iHex++, _dTextHeight, _strPntMemoClr, pnt._x, pnt._y, memo);
                        }
                        // Reset so the next point's first label is again slot 1.
                        option_count = 0;
                    }

                    // -1 tells GetPolyLine that no polyline is open, so the first point writes a
                    // POLYLINE header with no SEQEND before it.
                    polyindex = -1;
                    if (_bShowPntLine)
                    {
                        for (int i = 0; i < _PntList.COUNT; i++)
                        {
                            SimplePoint pnt;
                            _PntList.GetPoint(i, out pnt);

                            // Every point, coded or not, becomes a vertex in list order. The
                            // caller moves iHex on once after the call, on top of any moves
                            // GetPolyLine made.
                            strLine = strLine + this.GetPolyLine(i, iHex, _strPntLineClr, pnt._x, pnt._y, pnt._z, pnt._code);
                            iHex++;

                            // Saved after the call so the next point is compared with this one.
                            _strLastCode = pnt._code;
                        }
                    }
                    s.Stop();
                }
                if (bWrite == true)
                {
                    if (strEXT != "ENTITIES")
                    {
                        _strDXF = _strDXF + strLine + strLn;
                    }
                    else
                    {
                        // The ENTITIES text already ends in a line break, so none is added;
                        // clearing strEXT returns to plain copying.
                        _strDXF = _strDXF + strLine;
                        strEXT = string.Empty;
                    }
                }
            }
            sR.Close();
            fS.Close();

            fS = new FileStream(_strFile, FileMode.Create);
            StreamWriter sW = new StreamWriter(fS, Encoding.Default);
            sW.Write(_strDXF);

            sW.Close();
            fS.Close();
        }

        /// <summary>
        /// Builds one POINT on layer GPS_Point with the given handle and colour; group 10 gets y
        /// and group 20 gets x, each rounded to 6 decimals in invariant culture. The Z group
        /// depends on Dimension: 0.0 for 2, the elevation's default string form for 3, and no 30
        /// group for any other value.
        /// </summary>
        private string GetPointCircle(int Hexadecimal, string color, double d_Xcoord, double d_Ycoord, double str_PntElve)
        {
            string strTemp;
            string strLn = "\r\n";
            string temp = Hexadecimal.ToString();
            strTemp = "  0" + strLn + "POINT" + strLn + "  5" + strLn;
            strTemp = strTemp + temp + strLn;
            strTemp = strTemp + "330" + strLn
                              + "1F" + strLn
                              + "100" + strLn;
            strTemp = strTemp + "AcDbEntity" + strLn
                              + "  8" + strLn + "GPS_Point" + strLn;
            strTemp = strTemp + " 62" + strLn + "     " + color + strLn;
            strTemp = strTemp + "100" + strLn + "AcDbPoint" + strLn + "  10" + strLn;
            strTemp = strTemp + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn + "  20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            if (_i2D3D == 2)
            {
                strTemp = strTemp + "  30" + strLn + "0.0" + strLn;
            }
            else if (_i2D3D == 3)
            {
                strTemp = strTemp + "  30" + strLn + str_PntElve + strLn;
            }
            return strTemp;
        }

        /// <summary>
        /// Builds a plain POLYLINE form: a header when the code differs from _strLastCode, then one
        /// vertex, and a SEQEND after the list's last point; the first point's vertex takes the
        /// handle after the one given.
        /// </summary>
        private string GetPolyLine1(int index, int Hexadecimal, string color, double d_Xcoord, double d_Ycoord, double d_Zcoord, string strPntCode)
        {
            string strTemp = string.Empty;
            string strLn = "\r\n";

            string temp = Hexadecimal.ToString();

            if (strPntCode != _strLastCode)
            {
                strTemp = "  0" + strLn + "POLYLINE" + strLn + "  5" + strLn;
                strTemp = strTemp + temp + strLn;
                strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn;
                strTemp = strTemp + "66" + strLn + "     1" + strLn;
                strTemp = strTemp + " 10" + strLn + "0.0" + strLn;
                strTemp = strTemp + " 20" + strLn + "0.0" + strLn;
                strTemp = strTemp + " 30" + strLn + "0.0" + strLn;
                strTemp = strTemp + " 70" + strLn;
                strTemp = strTemp + "     8" + strLn + "  0" + strLn;
            }

            strTemp = strTemp + "VERTEX" + strLn;
            strTemp = strTemp + "  5" + strLn;
            if (index == 0)
            {
                Hexadecimal = Hexadecimal + 1;
                temp = Hexadecimal.ToString();
                strTemp = strTemp + temp + strLn;
            }
            else
            {
                strTemp = strTemp + temp + strLn;
            }
            strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn;
            strTemp = strTemp + " 10" + strLn + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + " 20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + " 30" + strLn + Math.Round(d_Zcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + " 70" + strLn + "    32" + strLn + "  0" + strLn;

            if (index == _PntList.COUNT - 1)
            {
                strTemp = strTemp + "SEQEND" + strLn + "  5" + strLn;
                Hexadecimal = Hexadecimal + 1;
                temp = Hexadecimal.ToString();
                strTemp = strTemp + temp + strLn;
                strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn;
            }

            return strTemp;
        }

        /// <summary>
        /// Builds LWPOLYLINE text: a header carrying the whole point count as vertex count when the
        /// code differs from _strLastCode, then one 10/20/30 coordinate set per call.
        /// </summary>
        private string GetPolyLine3(int Hexadecimal, string color, double d_Xcoord, double d_Ycoord, double d_Zcoord, string strPntCode)
        {
            string strTemp = string.Empty;
            string strLn = "\r\n";

            string temp = Hexadecimal.ToString();

            if (strPntCode != _strLastCode)
            {
                strTemp = "  0" + strLn + "LWPOLYLINE" + strLn + "  5" + strLn;
                strTemp = strTemp + temp + strLn;
                strTemp = strTemp + "330" + strLn + "1F" + strLn + "100" + strLn;
                strTemp = strTemp + "AcDbEntity" + strLn + "  8" + strLn + "GPS_CodeLine" + strLn;
                strTemp = strTemp + " 62" + strLn + "     " + color + strLn;
                strTemp = strTemp + "100" + strLn + "AcDbPolyline" + strLn;
                strTemp = strTemp + " 90" + strLn + "        " + _PntList.COUNT + strLn;
                strTemp = strTemp + " 70" + strLn + "     0" + strLn;
                strTemp = strTemp + " 43" + strLn + "0.0" + strLn;
            }

            strTemp = strTemp + "  10" + strLn + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  30" + strLn + Math.Round(d_Zcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;

            return strTemp;
        }

        /// <summary>
        /// -1 means no polyline is open in this run, 0 means a header was just written so the next
        /// vertex needs a fresh handle, and higher values count vertices since that header.
        /// </summary>
        int polyindex;
        /// <summary>
        /// Emits one 3D polyline vertex for point index, preceded by SEQEND and a new POLYLINE
        /// header when the code changes, and followed by SEQEND at the last point. Each extra
        /// handle used is also stored in iHex. Trace from iHex=h with codes A, A, B: POLYLINE h,
        /// vertex h+1, vertex h+2, SEQEND h+3, POLYLINE h+4, vertex h+5, SEQEND h+6.
        /// </summary>
        private string GetPolyLine(int index, int Hexadecimal, string color, double d_Xcoord, double d_Ycoord, double d_Zcoord, string strPntCode)
        {
            string strTemp = string.Empty;
            string strLn = "\r\n";

            string temp = Hexadecimal.ToString();

            if (strPntCode != _strLastCode)
            {
                // A polyline is already open: close it with SEQEND using the handle passed in,
                // then take the next handle for the new header.
                if (polyindex != -1)
                {
                    strTemp = "  0" + strLn;
                    strTemp = strTemp + "SEQEND" + strLn + "  5" + strLn;
                    strTemp = strTemp + temp + strLn + "330" + strLn + "131082" + strLn;
                    strTemp = strTemp + "100" + strLn;
                    strTemp = strTemp + "AcDbEntity" + strLn;
                    strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn;

                    Hexadecimal += 1;
                    iHex = Hexadecimal;
                    temp = Hexadecimal.ToString();

                    polyindex = 0;
                    strTemp = strTemp + "  0" + strLn + "POLYLINE" + strLn + "  5" + strLn;
                    strTemp = strTemp + temp + strLn;
                    strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn + "100" + strLn;
                    strTemp = strTemp + "AcDbEntity" + strLn;
                    strTemp = strTemp + "100" + strLn + "AcDb3dPolyline" + strLn;
                    strTemp = strTemp + " 10" + strLn + "0" + strLn;
                    strTemp = strTemp + " 20" + strLn + "0" + strLn;
                    strTemp = strTemp + " 30" + strLn + "0" + strLn;
                    strTemp = strTemp + " 70" + strLn + "8" + strLn;
                }
                else
                {
                    // First polyline of the run: only a header, no SEQEND before it.
                    polyindex = 0;
                    strTemp = "  0" + strLn + "POLYLINE" + strLn + "  5" + strLn;
                    strTemp = strTemp + temp + strLn;
                    strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn + "100" + strLn;
                    strTemp = strTemp + "AcDbEntity" + strLn;
                    strTemp = strTemp + "100" + strLn + "AcDb3dPolyline" + strLn;
                    strTemp = strTemp + " 10" + strLn + "0" + strLn;
                    strTemp = strTemp + " 20" + strLn + "0" + strLn;
                    strTemp = strTemp + " 30" + strLn + "0" + strLn;
                    strTemp = strTemp + " 70" + strLn + "8" + strLn;
                }
            }
            strTemp = strTemp + "  0" + strLn;
            strTemp = strTemp + "VERTEX" + strLn;
            strTemp = strTemp + "  5" + strLn;
            // Right after a header the vertex takes the next handle because the header used the
            // one passed in; later vertices use the passed-in handle directly.
            if (polyindex == 0)
            {
                Hexadecimal = Hexadecimal + 1;
                iHex = Hexadecimal;
                temp = Hexadecimal.ToString();
                strTemp = strTemp + temp + strLn;
            }
            else
            {
                strTemp = strTemp + temp + strLn;
            }
            strTemp = strTemp + "330" + strLn + "131072" + strLn + "100" + strLn;
            strTemp = strTemp + "AcDbEntity" + strLn
                              + "  8" + strLn + "GPS_CodeLine" + strLn + "100" + strLn;
            strTemp = strTemp + "AcDbVertex" + strLn + "100" + strLn
                              + "AcDb3dPolylineVertex" + strLn;
            strTemp = strTemp + " 10" + strLn + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;

            strTemp = strTemp + " 20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;

            // Only Dimension 2 flattens the vertex; any other value, including the initial 0,
            // keeps the real elevation.
            if (_i2D3D == 2)
            {
                strTemp = strTemp + " 30" + strLn + "0.0" + strLn;
            }
            else
            {
                strTemp = strTemp + " 30" + strLn + Math.Round(d_Zcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            }
            strTemp = strTemp + " 70" + strLn + "32" + strLn;

            polyindex++;

            // The list's last point closes the open polyline, so every POLYLINE header written
            // gets a SEQEND.
            if (index == _PntList.COUNT - 1)
            {
                strTemp = strTemp + "  0" + strLn;
                strTemp = strTemp + "SEQEND" + strLn + "  5" + strLn;
                Hexadecimal = Hexadecimal + 1;
                iHex = Hexadecimal;
                temp = Hexadecimal.ToString();
                strTemp = strTemp + temp + strLn;
                strTemp = strTemp + "330" + strLn + "131082" + strLn;
                strTemp = strTemp + "100" + strLn;
                strTemp = strTemp + "AcDbEntity" + strLn;
                strTemp = strTemp + "  8" + strLn + "GPS_CodeLine" + strLn;
            }

            return strTemp;
        }

        /// <summary>
        /// Builds a TEXT on layer GPS_PointName, moved 0.4 along the first (y) coordinate and
        /// shifted along the second (x) by slot: none for 1, minus (height+0.3) for 2, plus
        /// (height+0.3) for 3, plus (2*height+0.6) for 4. Example with height 0.5 at x=100, y=200
        /// and all labels on: name at 200.4,100, code at 200.4,99.2, elevation at 200.4,100.8, memo
        /// at 200.4,101.6.
        /// </summary>
        private string GetPointName(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, string PointName)
        {
            string strTemp;
            string strLn = "\r\n";
            string temp = Hexadecimal.ToString();

            double dOffset = GetOffset(dSize);
            
                // A fixed 0.4 raise, the same for every text height.
                d_Ycoord += 0.4;
          
            

            switch (option_count)
            {
                case 1:
                    break;
                case 2:
                    d_Xcoord = d_Xcoord - _dTextHeight - 0.3;
                    break;
                case 3:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.3;
                    break;
                case 4:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.6 + _dTextHeight;
                    break;
            }

            strTemp = "  0" + strLn + "TEXT" + strLn + "  5" + strLn;
            strTemp = strTemp + temp + strLn + "330" + strLn + "1F" + strLn + "100" + strLn;
            strTemp = strTemp + "AcDbEntity" + strLn + "  8" + strLn + "GPS_PointName" + strLn;
            strTemp = strTemp + " 62" + strLn + "     " + color + strLn;
            strTemp = strTemp + "100" + strLn + "AcDbText" + strLn + "  10" + strLn;
            strTemp = strTemp + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn + "  20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            // The height is written without rounding; group 1 then holds the label text unchanged.
            strTemp = strTemp + "  30" + strLn + "0.0" + strLn + "  40" + strLn + dSize.ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  1" + strLn + PointName + strLn + "100" + strLn + "AcDbText" + strLn;

            return strTemp;
        }

        /// <summary>
        /// Same placement as GetPointName, on layer GPS_Code.
        /// </summary>
        private string GetPointCode(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, string PointCode)
        {
            string strTemp;
            string strLn = "\r\n";
            string temp = Hexadecimal.ToString();

            double dOffset = GetOffset(dSize);

           
                d_Ycoord += 0.4;
           
          
            switch (option_count)
            {
                case 1:
                    break;
                case 2:
                    d_Xcoord = d_Xcoord - _dTextHeight - 0.3;
                    break;
                case 3:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.3;
                    break;
                case 4:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.6 + _dTextHeight;
                    break;
            }

            strTemp = "  0" + strLn + "TEXT" + strLn + "  5" + strLn;
            strTemp = strTemp + temp + strLn + "330" + strLn + "1F" + strLn + "100" + strLn;
            strTemp = strTemp + "AcDbEntity" + strLn + "  8" + strLn + "GPS_Code" + strLn;
            strTemp = strTemp + " 62" + strLn + "     " + color + strLn;
            strTemp = strTemp + "100" + strLn + "AcDbText" + strLn + "  10" + strLn;
            strTemp = strTemp + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn + "  20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  30" + strLn + "0.0" + strLn + "  40" + strLn + dSize.ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  1" + strLn + PointCode + strLn + "100" + strLn + "AcDbText" + strLn;

            return strTemp;
        }

        /// <summary>
        /// Same placement as GetPointName, on layer GPS_Elev. The label is the elevation rounded to
        /// ZDigits places, so trailing zeros are dropped: z=12.5 with ZDigits 3 gives 12.5.
        /// </summary>
        private string GetPointElev(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, double Elev)
        {
            string strTemp;
            string strLn = "\r\n";
            string strElev;
            string temp;
            strElev = Math.Round(Elev, _iZDigits).ToString(CultureInfo.InvariantCulture);
            temp = Hexadecimal.ToString();

            double dOffset = GetOffset(dSize);

          
                d_Ycoord += 0.4;
           
            
            switch (option_count)
            {
                case 1:
                    break;
                case 2:
                    d_Xcoord = d_Xcoord - _dTextHeight - 0.3;
                    break;
                case 3:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.3;
                    break;
                case 4:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.6 + _dTextHeight;
                    break;
            }

            strTemp = "  0" + strLn + "TEXT" + strLn + "  5" + strLn;
            strTemp = strTemp + temp + strLn + "330" + strLn + "1F" + strLn + "100" + strLn;
            strTemp = strTemp + "AcDbEntity" + strLn + "  8" + strLn + "GPS_Elev" + strLn;
            strTemp = strTemp + " 62" + strLn + "     " + color + strLn;
            strTemp = strTemp + "100" + strLn + "AcDbText" + strLn + "  10" + strLn;
            strTemp = strTemp + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn + "  20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  30" + strLn + "0.0" + strLn + "  40" + strLn + dSize.ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  1" + strLn + strElev + strLn + "100" + strLn + "AcDbText" + strLn;

            return strTemp;
        }

        /// <summary>
        /// Same placement as GetPointName; the memo text goes on layer GPS_Code, as the codes do.
        /// </summary>
        private string GetPointMemo(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, string PointMemo)
        {
            string strTemp;
            string strLn = "\r\n";
            string temp = Hexadecimal.ToString();

            double dOffset = GetOffset(dSize);

            
                d_Ycoord += 0.4;
            

            switch (option_count)
            {
                case 1:
                    break;
                case 2:
                    d_Xcoord = d_Xcoord - _dTextHeight - 0.3;
                    break;
                case 3:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.3;
                    break;
                case 4:
                    d_Xcoord = d_Xcoord + _dTextHeight + 0.6 + _dTextHeight;
                    break;
            }

            strTemp = "  0" + strLn + "TEXT" + strLn + "  5" + strLn;
            strTemp = strTemp + temp + strLn + "330" + strLn + "1F" + strLn + "100" + strLn;
            strTemp = strTemp + "AcDbEntity" + strLn + "  8" + strLn + "GPS_Code" + strLn;
            strTemp = strTemp + " 62" + strLn + "     " + color + strLn;
            strTemp = strTemp + "100" + strLn + "AcDbText" + strLn + "  10" + strLn;
            strTemp = strTemp + Math.Round(d_Ycoord, 6).ToString(CultureInfo.InvariantCulture) + strLn + "  20" + strLn + Math.Round(d_Xcoord, 6).ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  30" + strLn + "0.0" + strLn + "  40" + strLn + dSize.ToString(CultureInfo.InvariantCulture) + strLn;
            strTemp = strTemp + "  1" + strLn + PointMemo + strLn + "100" + strLn + "AcDbText" + strLn;

            return strTemp;
        }

        

        /// <summary>
        /// Maps a text height to an offset: above 0.4 gives 0.6, exactly 0.4, 0.3, 0.2 or 0.1 gives
        /// 0.4, and anything else, such as 0.25 or 0, gives 0. The matches are exact double
        /// comparisons, so a computed 0.1+0.2 does not count as 0.3.
        /// </summary>
        private double GetOffset(double dSize)
        {
            double dOffset = 0;

            if (dSize > 0.4)
            {
                dOffset = 0.6;
            }
            else if (dSize == 0.4)
            {
                dOffset = 0.4;
            }
            else if (dSize == 0.3)
            {
                dOffset = 0.4;
            }
            else if (dSize == 0.2)
            {
                dOffset = 0.4;
            }
            else if (dSize == 0.1)
            {
                dOffset = 0.4;
            }

            return dOffset;
        }

        /// <summary>
        /// Returns y and x offsets for a text height by ranges: above 0.4 gives 0.7 and 0.5; 0.3 up
        /// to 0.4 gives 0.5 and 0.4; from 0.2 gives 0.5 and 0.3; from 0.1 gives 0.5 and 0.2; below
        /// 0.1 both equal the height. Example: 0.25 gives 0.5 and 0.3.
        /// </summary>
        private void GetNameOffset(double dSize, out double yOffset, out double xOffest)
        {
            yOffset = xOffest = dSize;

            if (dSize > 0.4)
            {
                yOffset = 0.7;
                xOffest = 0.5;
            }
            else if (dSize == 0.4)
            {
                yOffset = 0.5;
                xOffest = 0.4;
            }
            else if (dSize >= 0.3)
            {
                yOffset = 0.5;
                xOffest = 0.4;
            }
            else if (dSize >= 0.2)
            {
                yOffset = 0.5;
                xOffest = 0.3;
            }
            else if (dSize >= 0.1)
            {
                yOffset = 0.5; ;
                xOffest = 0.2;
            }
        }

        /// <summary>
        /// Like GetNameOffset, but only the exact heights 0.4, 0.3, 0.2 and 0.1 match; other
        /// heights up to 0.4 return the height itself for both, so 0.25 gives 0.25 and 0.25.
        /// </summary>
        private void GetElevOffset(double dSize, out double yOffset, out double xOffest)
        {
            yOffset = xOffest = dSize;

            if (dSize > 0.4)
            {
                yOffset = 0.7;
                xOffest = 0.5;
            }
            else if (dSize == 0.4)
            {
                yOffset = 0.5;
                xOffest = 0.4;
            }
            else if (dSize == 0.3)
            {
                yOffset = 0.4;
                xOffest = 0.4;
            }
            else if (dSize == 0.2)
            {
                yOffset = 0.3;
                xOffest = 0.3;
            }
            else if (dSize == 0.1)
            {
                yOffset = 0.15;
                xOffest = 0.2;
            }
        }

        /// <summary>
        /// Same table as GetElevOffset.
        /// </summary>
        private void GetMemoOffset(double dSize, out double yOffset, out double xOffest)
        {
            yOffset = xOffest = dSize;

            if (dSize > 0.4)
            {
                yOffset = 0.7;
                xOffest = 0.5;
            }
            else if (dSize == 0.4)
            {
                yOffset = 0.5;
                xOffest = 0.4;
            }
            else if (dSize == 0.3)
            {
                yOffset = 0.4;
                xOffest = 0.4;
            }
            else if (dSize == 0.2)
            {
                yOffset = 0.3;
                xOffest = 0.3;
            }
            else if (dSize == 0.1)
            {
                yOffset = 0.15;
                xOffest = 0.2;
            }
        }

        /// <summary>
        /// Sets only the y offset, using the table of GetElevOffset; the x offset always equals the
        /// height.
        /// </summary>
        private void GetCodeOffset(double dSize, out double yOffset, out double xOffest)
        {
            yOffset = xOffest = dSize;

            if (dSize > 0.4)
            {

                yOffset = 0.7;

            }
            else if (dSize == 0.4)
            {

                yOffset = 0.5;

            }
            else if (dSize == 0.3)
            {
                yOffset = 0.4;

            }
            else if (dSize == 0.2)
            {

                yOffset = 0.3;

            }
            else if (dSize == 0.1)
            {

                yOffset = 0.15;

            }
        }

        /// <summary>
        /// One pass over the points gives the mean x and y and the smallest and largest x and y.
        /// Maxima start at -9999990 and minima at 9999990, so if every x were below -9999990 the
        /// maximum would stay at -9999990. With no points the means are 0/0, which is NaN.
        /// </summary>
        private void GetCenterAndExt(out double CX, out double CY, out double extMinX, out double extMinY, out double extMaxX, out double extMaxY)
        {
            CX = CY = 0;
            extMaxX = extMaxY = -9999990;
            extMinX = extMinY = 9999990;

            string name = string.Empty;
            double x = 0;
            double y = 0;
            double z = 0;
            double sumX = 0;
            double sumY = 0;
            for (int i = 0; i < _PntList.COUNT; i++)
            {
                _PntList.GetPoint(i, out name, out x, out y, out z);
                sumX += x;
                sumY += y;
                if (x > extMaxX)
                {
                    extMaxX = x;
                }
                if (y > extMaxY)
                {
                    extMaxY = y;
                }
                if (x < extMinX)
                {
                    extMinX = x;
                }
                if (y < extMinY)
                {
                    extMinY = y;
                }
            }
            CX = sumX / (double)_PntList.COUNT;
            CY = sumY / (double)_PntList.COUNT;
        }

        /// <summary>
        /// Writes a script of typed commands instead of a DXF: layer set-up, Point and Text
        /// commands grouped by kind in separate buffers, optional 3dpoly commands and a final zoom
        /// to extents. Points, names, elevations and codes each follow the layer command for their
        /// own layer. The buffers go out in the order points, names with memos, elevations, codes,
        /// the memo or line layer command, then polylines.
        /// </summary>
        public void MakeCadScript()
        {
            FileStream fS = new FileStream(_strFile, FileMode.Create);

            StreamWriter sW = new StreamWriter(fS, Encoding.Default);

            SimplePoint pnt = new SimplePoint();

            string strLn = "\r\n";
            string strZ = string.Empty;
            string strDp = string.Empty;
            string strTip = string.Empty;
            string strTex = string.Empty;
            string strLine = string.Empty;
            string strPJ = string.Empty;
            string strElev = string.Empty;

            double dZoomOffset;
            double dTextOffsetX;
            GetNameOffset(_dTextHeight, out dZoomOffset, out dTextOffsetX);

            double dCode;
            double dTextCOffsetX;
            GetCodeOffset(_dTextHeight, out dCode, out dTextCOffsetX);

            double dZoE;
            double dTextEOffsetX;
            GetElevOffset(_dTextHeight, out dZoE, out dTextEOffsetX);

            double dNorth = 0;
            double dEast = 0;
            option_count = 0;
            // The layer command answers m, c and s in turn to make GPS_Point, give it PntClr and
            // make it current; the empty line ends the command before pdmode and pdsize are set.
            strDp = "layer" + strLn + "m" + strLn + "GPS_Point" + strLn + "c" + strLn + _strPntClr + strLn;
            strDp = strDp + "GPS_Point" + strLn + "s" + strLn + "GPS_Point" + strLn + strLn;
            strDp = strDp + "pdmode" + strLn + _strPntShp + strLn + "pdsize" + strLn + _dPntSize.ToString(CultureInfo.InvariantCulture) + strLn;

            // Each enabled label kind starts its buffer with its own layer command, so its Text
            // commands run with that layer current.
            if (_bShowPntCode)
            {

                strTex = "layer" + strLn + "m" + strLn + "GPS_Code" + strLn + "c" + strLn + _strPntCodeClr + strLn;
                strTex = strTex + "GPS_Code" + strLn + "s" + strLn + "GPS_Code" + strLn + strLn;
            }

            if (_bShowPntName)
            {

                strTip = "layer" + strLn + "m" + strLn + "GPS_PointName" + strLn + "c" + strLn + _strPntNameClr + strLn;
                strTip = strTip + "GPS_PointName" + strLn + "s" + strLn + "GPS_PointName" + strLn + strLn;
            }

            if (_bShowPntElev)
            {
                strElev = "layer" + strLn + "m" + strLn + "GPS_Elev" + strLn + "c" + strLn + _strPntElevClr + strLn;

                strElev = strElev + "GPS_Elev" + strLn + "s" + strLn + "GPS_Elev" + strLn + strLn;
            }

            if (_bShowPntMemo)
            {

                strPJ = "layer" + strLn + "m" + strLn + "GPS_MemoLine" + strLn + "c" + strLn + _strPntMemoClr + strLn;

                strPJ = strPJ + "GPS_MemoLine" + strLn + "s" + strLn + "GPS_MemoLine" + strLn;
            }

            if (_bShowPntLine)
            {

                strPJ = "layer" + strLn + "m" + strLn + "GPS_CodeLine" + strLn + "c" + strLn + _strPntLineClr + strLn;

                strPJ = strPJ + "GPS_CodeLine" + strLn + "s" + strLn + "GPS_CodeLine" + strLn;
            }
            dNorth = 0;
            dEast = 0;
            option_count = 0;
            // Labels use the same slot shifts as MakeDXF, but are counted here in the order code,
            // name, elevation, memo, and empty codes, names and memos take no slot.
            for (int i = 0; i < _PntList.COUNT; i++)
            {
                _PntList.GetPoint(i, out pnt);

                // strZ is set only in 3D mode and otherwise stays empty, so Point then gets two
                // coordinates.
                if (_i2D3D == 3)
                {
                    strZ = "," + Math.Round(pnt._z, 6).ToString(CultureInfo.InvariantCulture);
                }

                double zoomOffset = GetOffset(_dTextHeight);
                // Point takes y,x[,z] to match the DXF's axis order; x=100, y=200, z=5 in 3D gives
                // Point 200,100,5.
                strDp = strDp + "Point " + Math.Round(pnt._y, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(pnt._x, 6).ToString(CultureInfo.InvariantCulture) + strZ + strLn;

                if ((_bShowPntCode) && (pnt._code != ""))
                {
                    // The label position mirrors the DXF: the first coordinate (y) is raised by
                    // 0.4 and the second (x) is shifted by the label's slot.
                    dNorth = pnt._x;
                    dEast = pnt._y;

                    dEast += 0.4;

                    option_count++;
                    switch (option_count)
                    {
                        case 1:
                            break;
                        case 2:
                            dNorth = dNorth - _dTextHeight - 0.3;
                            break;
                        case 3:
                            dNorth = dNorth + _dTextHeight + 0.3;
                            break;
                        case 4:
                            dNorth = dNorth + _dTextHeight + 0.6 + _dTextHeight;
                            break;
                    }

                    strTex = strTex + "Text" + strLn;
                    // The J option with the answer ml is added only when the first point itself
                    // produces this label; later Text commands carry no justification answer.
                    if (i == 0)
                    {
                        strTex = strTex + "J" + strLn + "ml" + strLn;
                    }
                    strTex = strTex + Math.Round(dEast, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(dNorth, 6).ToString(CultureInfo.InvariantCulture) + strLn;
                    // The height answers the height prompt, '0 ' answers the rotation prompt with
                    // 0, the space acting as Enter, and the rest of the line is the label.
                    strTex = strTex + Math.Round(_dTextHeight, 6).ToString(CultureInfo.InvariantCulture) + strLn + "0 " + pnt._code + strLn;
                }

                if ((_bShowPntName) && (pnt._name != ""))
                {
                    dNorth = pnt._x;
                    dEast = pnt._y;

                    
                        dEast += 0.4;
                  

                    option_count++;
                    switch (option_count)
                    {
                        case 1:
                            break;
                        case 2:
                            dNorth = dNorth - _dTextHeight - 0.3;
                            break;
                        case 3:
                            dNorth = dNorth + _dTextHeight + 0.3;
                            break;
                        case 4:
                            dNorth = dNorth + _dTextHeight + 0.6 + _dTextHeight;
                            break;
                    }

                    strTip = strTip + "Text" + strLn;
                    if (i == 0)
                    {
                        strTip = strTip + "J" + strLn + "ml" + strLn;
                    }
                    strTip = strTip + Math.Round(dEast, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(dNorth, 6).ToString(CultureInfo.InvariantCulture) + strLn;
                    strTip = strTip + Math.Round(_dTextHeight, 6).ToString(CultureInfo.InvariantCulture) + strLn + "0 " + pnt._name + strLn;

                }

                if (_bShowPntElev)
                {
                    dNorth = pnt._x;
                    dEast = pnt._y;

                    
                        dEast += 0.4;
                   

                    option_count++;
                    switch (option_count)
                    {
                        case 1:
                            break;
                        case 2:
                            dNorth = dNorth - _dTextHeight - 0.3;
                            break;
                        case 3:
                            dNorth = dNorth + _dTextHeight + 0.3;
                            break;
                        case 4:
                            dNorth = dNorth + _dTextHeight + 0.6 + _dTextHeight;
                            break;
                    }

                    strElev = strElev + "Text" + strLn;
                    if (i == 0)
                    {
                        strElev = strElev + "J" + strLn + "ml" + strLn;
                    }
                    strElev = strElev + Math.Round(dEast, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(dNorth, 6).ToString(CultureInfo.InvariantCulture) + strLn;
                    // Uses the F format with ZDigits places in the current culture, so trailing
                    // zeros stay: z=12.5 with 3 gives 12.500, unlike the DXF label.
                    strElev = strElev + Math.Round(_dTextHeight, 6).ToString(CultureInfo.InvariantCulture) + strLn + "0 " + string.Format("{0:F" + _iZDigits.ToString() + "}", pnt._z) + strLn;
                }

                if ((_bShowPntMemo) && (pnt._memo != ""))
                {
                    dNorth = pnt._x;
                    dEast = pnt._y;

                    
                        dEast += 0.4;
                    

                    option_count++;
                    switch (option_count)
                    {
                        case 1:
                            break;
                        case 2:
                            dNorth = dNorth - _dTextHeight - 0.3;
                            break;
                        case 3:
                            dNorth = dNorth + _dTextHeight + 0.3;
                            break;
                        case 4:
                            dNorth = dNorth + _dTextHeight + 0.6 + _dTextHeight;
                            break;
                    }
                    // Memo Text commands go into the name buffer, so they are emitted right after
                    // the names.
                    strTip = strTip + "Text" + strLn;
                    if (i == 0)
                    {
                        strTip = strTip + "J" + strLn + "ml" + strLn;
                    }
                    strTip = strTip + Math.Round(dEast, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(dNorth, 6).ToString(CultureInfo.InvariantCulture) + strLn;
                    strTip = strTip + Math.Round(_dTextHeight, 6).ToString(CultureInfo.InvariantCulture) + strLn + "0 " + pnt._memo + strLn;
                }

                // Reset so the next point's first label is again slot 1.
                option_count = 0;
            }

            if (_bShowPntLine)
            {
                // Coded points join a 3dpoly in list order; a code change ends it (a blank line) and
                // starts another, as the DXF starts a new POLYLINE. Uncoded points are skipped. Z is
                // always included here, even in 2D mode.
                bool blnFirst = true;
                for (int i = 0; i < _PntList.COUNT; i++)
                {
                    _PntList.GetPoint(i, out pnt);

                    strZ = "," + Math.Round(pnt._z, 6).ToString(CultureInfo.InvariantCulture);
                    if (pnt._code != string.Empty)
                    {
                        if (pnt._code != string.Empty)
                        {
                            if (blnFirst == true || pnt._code != _strLastCode)
                            {
                                // Codes A, A, B give 3dpoly, P1, P2, a blank line, 3dpoly, P3; the
                                // line break added after strLine ends the last 3dpoly.
                                strLine = strLine + (blnFirst ? "" : strLn) + "3dpoly\r\n" + Math.Round(pnt._y, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(pnt._x, 6).ToString(CultureInfo.InvariantCulture) + strZ + strLn;
                                blnFirst = false;

                            }
                            else
                            {
                                strLine = strLine + Math.Round(pnt._y, 6).ToString(CultureInfo.InvariantCulture) + "," + Math.Round(pnt._x, 6).ToString(CultureInfo.InvariantCulture) + strZ + strLn;
                            }
                            _strLastCode = pnt._code;
                        }
                    }
                }
            }
            // The blank line before strLine ends the last layer command, which has no closing
            // blank of its own; zoom e then zooms to the drawing's extents.
            _strDXF = _strDXF + strDp + strTip + strElev + strTex + strPJ + strLn + strLine + strLn + "zoom\r\ne\r\n";
            sW.Write(_strDXF);

            sW.Close();
            fS.Close();
        }
    }
}
