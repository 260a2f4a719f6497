/*
 * Builds a DXF drawing from surveyed points, polylines and polygons. It copies the template
 * GISLayer.dxf from the application's startup folder line by line and writes the result to
 * FileName. MakeDXF first asks GetCenterAndExt for the extents and the view center, patches them
 * into the $EXTMIN, $EXTMAX and *Active viewport values, and sets $PDMODE and $PDSIZE from the
 * point shape and size. Right after the template's ENTITIES line it inserts the text produced by
 * GetPolyLine, GetPolygon and GetPointCircle, in that order. Those generators share two instance
 * fields: iHe carries the next handle number from one generator to the next, and option_count
 * tells the label writers GetPointName, GetPointCode, GetPointElev and GetPointMemo how far to
 * shift each successive label. Display options must be set through the properties before MakeDXF
 * runs, because the constructor fills in only the shape, the colors and the show flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.IO;
using System.Data.SqlClient;
using System.Reflection.Emit;

namespace GeoUtil2._0
{
    /// <summary>
    /// Holds the geometry, the per-entity attributes and the display options for one conversion,
    /// all set before MakeDXF is called.
    /// </summary>
    class TransDXF_ForSTF
    {
        /// <summary>
        /// Collects the whole output text: emptied in the constructor, appended to line by line in
        /// MakeDXF, and written to _strFile in one step at the end.
        /// </summary>
        private string _strDXF;   //產生的DXF暫存檔字串
        /// <summary>
        /// Output path; MakeDXF opens it with FileMode.Create, so an existing file with that name
        /// is replaced.
        /// </summary>
        private string _strFile;   //轉檔後的DXF名稱          

        private string _strLastCode;  //圖層暫存檔
        private string _strCADScript;  //產生的DXF暫存檔字串  

        /// <summary>
        /// GetPolygon and GetPolyLine add name, code and memo labels only when this name contains
        /// ".stf". String.Contains is case-sensitive, so ".STF" does not match.
        /// </summary>
        private string _inFile;//原始輸入檔的檔名

        /// <summary>
        /// Written as the value of the $PDMODE header variable.
        /// </summary>
        private string _strPntShp;   //點要素形狀
        /// <summary>
        /// Each color string is written after group code 62 of the entities it applies to. The line
        /// color goes to the LWPOLYLINE entities from GetPolygon, while POLYLINE entities from
        /// GetPolyLine are written without a 62 group.
        /// </summary>
        private string _strPntClr;  //點要素顏色
        private string _strPntNameClr; //點號顏色
        private string _strPntElevClr;  //高程值顏色
        private string _strPntCodeClr;  //屬性碼顏色
        private string _strPntLineClr;  //線要素顏色
        private string _strPntMemoClr;  //註解顏色

        /// <summary>
        /// Read once for every point, polygon or polyline. Elevation labels are produced only for
        /// points; GetPolygon and GetPolyLine never write them.
        /// </summary>
        private bool _bShowPntName;   //顯示點名
        private bool _bShowPntElev;  //顯示高程值
        private bool _bShowPntCode;  //顯示屬性碼
        private bool _bShowPntLine;  //顯示線要素
        private bool _bShowPntMemo;  //顯示註解

        /// <summary>
        /// 3 writes Z values (group 30) taken from the data. For points, 2 writes Z 0.0. Any other
        /// value, including the default 0, writes no Z for points or polygons, while polyline
        /// vertices still get 0.0.
        /// </summary>
        private int _i2D3D;  //2D-3D DXF格式
        /// <summary>
        /// Decimal places used by GetPointElev; if left at 0, the label is a whole number, e.g.
        /// 12.345 becomes 12.
        /// </summary>
        private int _iZDigits; //高程取位位數
        /// <summary>
        /// Used as group 40 of every label and as the vertical step between stacked labels; stays 0
        /// unless TextHeight is set.
        /// </summary>
        private double _dTextHeight; //文字高度
        /// <summary>
        /// Written as the $PDSIZE value, rounded to 6 decimal places.
        /// </summary>
        private double _dPntSize;  //點要素大小

        /// <summary>
        /// Handle counter left by the last GetPolyLine, GetPolygon or GetPointCircle call; MakeDXF
        /// reads it so the next generator starts where the previous one stopped.
        /// </summary>
        private int iHe;//計數器
        /// <summary>
        /// Counts the labels already written for the current entity. It is incremented before each
        /// label call and reset to 0 after each entity, and the label writers use it to pick the
        /// vertical slot.
        /// </summary>
        public int option_count = 0;//項目計數器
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
        public string PntMemoClr
        {
            get { return _strPntMemoClr; }
            set { _strPntMemoClr = value; }
        }
        public string PntLineClr
        {
            get { return _strPntLineClr; }
            set { _strPntLineClr = value; }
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
        /// Pointcode, Pointname and Pointmemo in the info objects are indexed in step with the
        /// geometry lists: entry k describes point k, polyline k or polygon k. Each of those lists
        /// therefore needs at least as many entries as there are geometries.
        /// </summary>
        PointObject _PntList = new PointObject();//點號及坐標
        List<PolylineObject> polylineSet = new List<PolylineObject>();//孤立線
        List<PolygonObject> polygonSet = new List<PolygonObject>();//區塊
        PointInfo pointInfo = new PointInfo();//點號資訊
        polylineinfo polylineinfos = new polylineinfo();//線狀資訊
        polygoninfo polygoninfos = new polygoninfo();//區塊資訊

        /// <summary>
        /// Stores the geometry and attribute sets passed in and sets the defaults: shape "0", the
        /// color index strings, names and codes shown, and elevations, lines and memos hidden.
        /// </summary>
        public TransDXF_ForSTF(string Infile, string fileName, PointObject pointList, List<PolylineObject> polylineList, List<PolygonObject> polygonList,
            PointInfo pointInfoList, polylineinfo polylineinfo, polygoninfo polygoninfo)
        {
            _PntList = pointList;
            polylineSet = polylineList;
            polygonSet = polygonList;
            pointInfo = pointInfoList;
            polylineinfos = polylineinfo;
            polygoninfos = polygoninfo;

            _strLastCode = "%$@(";
            // Both start empty; MakeDXF only appends to _strDXF.
            _strDXF = string.Empty;
            _strCADScript = string.Empty;
            this._inFile = Infile;
            this._strFile = fileName;
            this._strPntShp = "0";
            this._strPntClr = "5";
            this._strPntNameClr = "3";
            this._strPntElevClr = "4";
            this._strPntCodeClr = "2";
            this._strPntLineClr = "7";
            this._strPntMemoClr = "1";
            this._bShowPntName = true;
            this._bShowPntElev = false;
            this._bShowPntCode = true;
            this._bShowPntLine = false;
            this._bShowPntMemo = false;
        }

        /// <summary>
        /// MakeDXF需呼叫GetCenterAndExt、GetPolyLine、GetPolygon、GetPointCircle等函數
        /// </summary>
        public void MakeDXF()
        {
            // The template must sit beside the executable. File.OpenRead throws if it is missing,
            // and that happens before any output file is created.
            string tempPath = Application.StartupPath;
            string nFilea = tempPath + @"\GISLayer.dxf";
            FileStream aFile = File.OpenRead(nFilea);
            StreamWriter sw;
            // Encoding.Default is used for both the reader and the writer, so the output uses the
            // same system code page as the template.
            StreamReader sr = new StreamReader(aFile, Encoding.Default);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string templine = String.Empty;
            string strThisCode = String.Empty;
            string brkLine = "\r\n";
            // bNext decides whether the current line is copied to the output. bMultiLine records
            // that the value line following a replaced group code has already been dropped.
            bool bNext = true;
            bool bMultiLine = false;



            //先取得最大最小值
            double extMinX, extMinY, extMaxX, extMaxY, CX, CY;
            // Computed before the loop because the header and viewport lines are patched as they
            // stream past. The names come back swapped: extMinX/extMaxX and CX describe pointY,
            // and extMinY/extMaxY and CY describe pointX. That is why group 10 below receives
            // extMinY.
            GetCenterAndExt(out CX, out CY, out extMinX, out extMinY, out extMaxX, out extMaxY);

            /// 開始讀取檔案

            while ((templine = sr.ReadLine()) != null)
            {
                // Inside $EXTMIN, " 10" is replaced by itself plus the X minimum, and the
                // template's own value on the next line is dropped. " 20" does the same with the Y
                // minimum. " 30" ends the section, so the template's Z value is copied unchanged.
                if (strThisCode == "$EXTMIN")
                {
                    if (templine == " 10")
                    {
                        // extMinY holds the smallest pointX; for points with pointX 100 and 300
                        // this writes 100.
                        templine = templine + brkLine + Math.Round(extMinY * 1, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == " 20")
                    {
                        templine = templine + brkLine + Math.Round(extMinX * 1, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == " 30")
                    {
                        bNext = true;
                        bMultiLine = true;
                        strThisCode = string.Empty;
                    }
                    else
                    {
                        // The first unmatched line after a replacement is dropped. Because bNext
                        // stays false, every further unmatched line is skipped too, until a
                        // handled group code switches copying back on.
                        if (!bMultiLine)
                        {
                            bMultiLine = true;
                            bNext = false;
                        }
                    }
                }
                else if (strThisCode == "$EXTMAX")
                {
                    // The $EXTMAX section follows the same pattern, writing the maxima (extMaxY
                    // into group 10 and extMaxX into group 20).
                    if (templine == " 10")
                    {
                        templine = templine + brkLine + Math.Round(extMaxY * 1, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == " 20")
                    {
                        templine = templine + brkLine + Math.Round(extMaxX * 1, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == " 30")
                    {
                        bNext = true;
                        bMultiLine = true;
                        strThisCode = string.Empty;
                    }
                    else
                    {
                        if (!bMultiLine)
                        {
                            bMultiLine = true;
                            bNext = false;
                        }
                    }
                }
                else if (strThisCode == "$PDMODE")
                {
                    // Inside $PDMODE the value after group 70 is replaced by _strPntShp and the
                    // template value is dropped. The "  9" line that starts the next header
                    // variable clears the state and is itself copied.
                    if (templine == " 70")
                    {
                        templine = templine + brkLine + "     " + this._strPntShp;
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == "  9")
                    {
                        strThisCode = string.Empty;
                        bMultiLine = true;
                        bNext = true;
                    }
                    else
                    {
                        if (!bMultiLine)
                        {
                            bMultiLine = true;
                            bNext = false;
                        }
                    }
                }
                else if (strThisCode == "$PDSIZE")
                {
                    // $PDSIZE follows the same pattern with group 40 and the point size.
                    if (templine == " 40")
                    {
                        templine = templine + brkLine + "     " + Math.Round(this._dPntSize, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == "  9")
                    {
                        strThisCode = String.Empty;
                        bMultiLine = true;
                        bNext = true;
                    }
                    else
                    {
                        if (!bMultiLine)
                        {
                            bMultiLine = true;
                            bNext = false;
                        }
                    }
                }
                //增加Viewport設定，讓開啟ＣＡＤ程式可以正常顯示。
                else if (strThisCode == "*Active")
                {
                    // In the *Active viewport entry, group 12 gets CY (the mean of the sampled
                    // pointX) and group 22 gets CX (the mean of the sampled pointY). Group 13 ends
                    // the patch so the rest of the entry is copied as is.
                    if (templine == " 12")
                    {
                        templine = templine + brkLine + Math.Round(CY, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == " 22")
                    {
                        templine = templine + brkLine + Math.Round(CX, 6);
                        bMultiLine = false;
                        bNext = true;
                    }
                    else if (templine == " 13")
                    {
                        bNext = true;
                        bMultiLine = true;
                        strThisCode = String.Empty;
                    }
                    else
                    {
                        if (!bMultiLine)
                        {
                            bMultiLine = true;
                            bNext = false;
                        }
                    }
                };


                // This marker test runs after the section handling above. The marker line is
                // therefore copied under the state that was current before it, and only the lines
                // after it are patched.
                if (templine == "ENTITIES")
                {
                    strThisCode = templine;
                }
                else if (templine == "$EXTMIN")
                {
                    strThisCode = templine;
                }
                else if (templine == "$EXTMAX")
                {
                    strThisCode = templine;
                }
                else if (templine == "$PDMODE")
                {
                    strThisCode = templine;
                }
                else if (templine == "$PDSIZE")
                {
                    strThisCode = templine;
                }
                else if (templine == "*Active")
                {
                    strThisCode = templine;
                }

                // Generated entities go directly after the ENTITIES line, ahead of any entities
                // the template already has. Handle numbers start at 103. Each generator stores its
                // final counter in iHe, which overwrites the local counter, so numbering continues
                // across polylines, polygons and points.
                if (templine == "ENTITIES")
                {
                    bNext = true;
                    strThisCode = "ENTITIES";
                    int iHexadecimal = 103;
                    templine = templine + brkLine;
                    if (polylineSet.Count > 0)
                    {
                        // For example, two three-vertex polylines from a non-.stf file take
                        // 103–107 and 108–112, leaving 113 for the first polygon.
                        templine += this.GetPolyLine(iHexadecimal++, this._strPntLineClr, polylineSet, polylineinfos);
                        iHexadecimal = iHe;
                    }
                    if (polygonSet.Count > 0)
                    {
                        templine += this.GetPolygon(iHexadecimal++, this._strPntLineClr, polygonSet, polygoninfos);
                        iHexadecimal = iHe;
                    }
                    // Points are tested through pointX.Count alone; pointY, pointZ and the point
                    // attribute lists are read at the same indexes.
                    if (_PntList.pointX.Count > 0)
                    {
                        templine += this.GetPointCircle(iHexadecimal++, this._strPntClr, _PntList, pointInfo);
                        iHexadecimal = iHe;
                    }
                }
                // The ENTITIES text already ends with a line break supplied by the generators, so
                // it is appended without another one. Clearing strThisCode lets the remaining
                // template lines copy straight through.
                if (bNext)
                {
                    if (strThisCode != "ENTITIES")
                    {
                        _strDXF = _strDXF + (templine) + (brkLine);
                    }
                    else
                    {
                        _strDXF += templine;
                        strThisCode = string.Empty;
                    };


                };
            };//while end
            sr.Close();
            aFile.Close();

            // The template streams are closed first, then the output is built in memory and
            // written in a single Write call.
            aFile = new FileStream(_strFile, FileMode.Create);
            sw = new StreamWriter(aFile, Encoding.Default);
            sw.Write(_strDXF);
            sw.Close();
            aFile.Close();


        }

        /// <summary>
        /// 產生點要素及其文字
        /// </summary>
        /// <param name="Hexadecimal"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        private string GetPointCircle(int Hexadecimal, string color, PointObject _pn, PointInfo _pI)
        {
            // Writes one POINT entity per point on layer <code>_point, followed by its labels. The
            // point takes the current handle number, each label takes the next one, and the
            // counter then moves past them. For example, with names and codes shown, a point at
            // 120 gets labels 121 and 122, and the next point starts at 123.
            string strTemp = "";
            string brkLine = "\r\n";
            int iHexadecimal = Hexadecimal;

            for (int i = 0; i < _pn.pointX.Count; i++)
            {
                string decimalstr = iHexadecimal.ToString();
                // Pointcode[i] must exist for every point; Pointname[i] and Pointmemo[i] must also
                // exist when those labels are on.
                string layer = _pI.Pointcode[i] + "_point";
                strTemp += "  0" + brkLine + "POINT" + brkLine + "  5" + brkLine;
                strTemp = strTemp + decimalstr + brkLine;
                strTemp = strTemp + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
                strTemp = strTemp + "AcDbEntity" + brkLine + "  8" + brkLine + layer + brkLine;
                strTemp = strTemp + " 62" + brkLine + "     " + color + brkLine;
                strTemp = strTemp + "100" + brkLine + "AcDbPoint" + brkLine + "  10" + brkLine;
                // X and Y are rounded to 6 decimals and converted with the current culture's
                // number format.
                strTemp = strTemp + Convert.ToString(Math.Round(_pn.pointX[i], 6)) + brkLine + "  20" + brkLine + Convert.ToString(Math.Round(_pn.pointY[i], 6)) + brkLine;
                if (_i2D3D == 2)
                {
                    strTemp = strTemp + "  30" + brkLine + "0.0" + brkLine;
                }
                else if (_i2D3D == 3)
                {
                    // In 3D the Z value is written unrounded, unlike X and Y.
                    strTemp = strTemp + "  30" + brkLine + _pn.pointZ[i] + brkLine;
                };

                // The order of these blocks sets the stack: the first label written gets
                // option_count 1 and sits at the point's Y, the second drops below, and the third
                // and fourth rise above.
                if (_bShowPntName == true)
                {
                    iHexadecimal++;
                    option_count++;
                    strTemp += GetPointName(iHexadecimal, _dTextHeight, this._strPntNameClr, _pn.pointX[i], _pn.pointY[i], _pI.Pointname[i], _pI.Pointcode[i], "point");
                };
                if (_bShowPntCode == true)
                {
                    iHexadecimal++;
                    option_count++;
                    strTemp += GetPointCode(iHexadecimal, _dTextHeight, this._strPntCodeClr, _pn.pointX[i], _pn.pointY[i], _pI.Pointcode[i], "point");
                };
                if (_bShowPntElev == true)
                {
                    iHexadecimal++;
                    option_count++;
                    strTemp += GetPointElev(iHexadecimal, _dTextHeight, this._strPntElevClr, _pn.pointX[i], _pn.pointY[i], _pn.pointZ[i], _pI.Pointcode[i], "point");
                };
                if (_bShowPntMemo == true)
                {
                    iHexadecimal++;
                    option_count++;
                    strTemp += GetPointMemo(iHexadecimal, _dTextHeight, this._strPntMemoClr, _pn.pointX[i], _pn.pointY[i], _pI.Pointmemo[i], _pI.Pointcode[i], "point");
                };
                iHexadecimal++;
                // Reset so the next point's first label starts in slot 1 again.
                option_count = 0;
            }
            iHe = iHexadecimal;
            return strTemp;
        }

        /// <summary>
        /// Writes each polygon as one LWPOLYLINE on layer &lt;code&gt;_polygon. The shape is closed
        /// by repeating the first vertex, so group 90 is the vertex count plus one and flag 70
        /// stays 0. For .stf input it then adds name, code and memo labels at the mean of the
        /// vertices. For example, the square (0,0), (10,0), (10,10), (0,10) has mean (5,5), so its
        /// first label is inserted at (5.4,5).
        /// </summary>
        private string GetPolygon(int Hexadecimal, string color, List<PolygonObject> _polys, polygoninfo _pn)
        {
            string strTemp = string.Empty;
            string brkLine = "\r\n";
            int iHexadecimal = Hexadecimal;

            double sumX = 0.0;
            double sumY = 0.0;

            for (int k = 0; k < _polys.Count; k++)
            {
                sumX = 0.0;
                sumY = 0.0;
                  PolygonObject poly= new PolygonObject();
                poly = _polys[k];

                string decimalstr = iHexadecimal.ToString();
                // Pointcode[k] must exist for each polygon; Pointname and Pointmemo must too in
                // the .stf case.
                string layer = _pn.Pointcode[k] + "_polygon";

                strTemp += "  0" + brkLine + "LWPOLYLINE" + brkLine + "  5" + brkLine;
                strTemp = strTemp + decimalstr + brkLine;
                strTemp = strTemp + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
                strTemp = strTemp + "AcDbEntity" + brkLine + "  8" + brkLine + layer + brkLine;
                strTemp = strTemp + " 62" + brkLine + "     " + color + brkLine;
                strTemp = strTemp + "100" + brkLine + "AcDbPolyline" + brkLine;
                // Groups 90 (vertex count), 70 (flags) and 43 (constant width 0.0) come before the
                // vertex list.
                strTemp = strTemp + " 90" + brkLine + "        " + (poly.polygonX.Count + 1).ToString()+ brkLine + " 70" + brkLine + "     0" + brkLine + " 43" + brkLine + "0.0" + brkLine;
                for (int i = 0; i < poly.polygonX.Count; i++)
                {
                    double pointX = poly.polygonX[i];
                    double pointY = poly.polygonY[i];
                    double pointZ = poly.polygonZ[i];

                    strTemp = strTemp + "  10" + brkLine + Math.Round(pointX, 6) + brkLine;
                    
                    strTemp = strTemp + "  20" + brkLine + Math.Round(pointY, 6) + brkLine;

                    // Z is written per vertex only in 3D mode; LWPOLYLINE vertices otherwise carry
                    // just X and Y.
                    if (this._i2D3D == 3)
                    {
                        strTemp = strTemp + "  30" + brkLine + Math.Round(pointZ, 6) + brkLine;
                    };
                    // The handle counter advances once per vertex and once more for the closing
                    // vertex, even though LWPOLYLINE vertices have no handle of their own, so the
                    // next entity's number is higher by that amount.
                    iHexadecimal++;
                    sumX += pointX;
                    sumY += pointY;
                    // At the last vertex the first vertex is written again so the outline closes.
                    if (i == poly.polygonX.Count - 1)
                    {
                        strTemp = strTemp + "  10" + brkLine + Math.Round(poly.polygonX[0], 6) + brkLine;
                       
                        strTemp = strTemp + "  20" + brkLine + Math.Round(poly.polygonY[0], 6) + brkLine;
                        
                        if (this._i2D3D == 3)
                        {
                            strTemp = strTemp + "  30" + brkLine + Math.Round(poly.polygonZ[0], 6) + brkLine;
                        };
                        iHexadecimal++;
                    };


                };
                
                // The mean uses only the listed vertices, not the repeated closing one. Elevation
                // labels are never added to polygons.
                if (_inFile.Contains(".stf"))
                {

                    sumX /= poly.polygonX.Count;
                    sumY /= poly.polygonY.Count;

                    if (_bShowPntName == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointName(iHexadecimal, _dTextHeight, this._strPntNameClr, sumX, sumY, _pn.Pointname[k], _pn.Pointcode[k], "polygon");
                    };
                    if (_bShowPntCode == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointCode(iHexadecimal, _dTextHeight, this._strPntCodeClr, sumX, sumY, _pn.Pointcode[k], "polygon");
                    };
                    if (_bShowPntMemo == true)
                    {
                        iHexadecimal++;
                        option_count++;

                        strTemp += GetPointMemo(iHexadecimal, _dTextHeight, this._strPntMemoClr, sumX, sumY, _pn.Pointmemo[k], _pn.Pointcode[k], "polygon");
                    };
                    // Moves the counter past the labels so the next polygon's handle follows them.
                    iHexadecimal++;
                    option_count = 0;
                };
            }
            iHe = iHexadecimal;
            return strTemp;
        }


        /// <summary>
        /// Writes each polyline as a POLYLINE header with flag 70 = 8, then one VERTEX entity per
        /// point with flag 32, then a SEQEND, all on layer &lt;code&gt;_polyline. The header, each
        /// vertex and the SEQEND take consecutive handle numbers. For .stf input, labels are added
        /// at the middle vertex.
        /// </summary>
        private string GetPolyLine(int Hexadecimal, string color, List<PolylineObject> _polys, polylineinfo _pn)
        {
            string strTemp = string.Empty;
            string brkLine = "\r\n";
            int iHexadecimal = Hexadecimal;

            int Count = 0;
            for (int k = 0; k < _polys.Count; k++)
            {
                PolylineObject poly = new PolylineObject();
                poly = _polys[k];

                for (int p = 0; p < poly.polylineX.Count; p++)
                {
                    Count++;
                }
            }

            for (int k = 0; k < _polys.Count; k++)
            {
                PolylineObject poly = new PolylineObject();
                poly = _polys[k];

                string decimalstr = iHexadecimal.ToString();
                string layer = _pn.Pointcode[k] + "_polyline";

                strTemp += "  0" + brkLine + "POLYLINE" + brkLine + "  5" + brkLine;
                strTemp = strTemp + decimalstr + brkLine;
                strTemp = strTemp + "  8"+  brkLine + layer +   brkLine+"100"+ brkLine;
                strTemp = strTemp + "AcDbEntity" + brkLine;
                strTemp = strTemp + "100" + brkLine + "AcDb3dPolyline" + brkLine;
                // The header carries a placeholder point 0,0,0; the real coordinates are in the
                // VERTEX entities that follow.
                strTemp = strTemp + " 10" + brkLine + "0" + brkLine;
                strTemp = strTemp + " 20" + brkLine + "0" + brkLine;
                strTemp = strTemp + " 30" + brkLine + "0" + brkLine;
                strTemp = strTemp + " 70" + brkLine + "8" + brkLine;
                iHexadecimal++;



                for (int i = 0; i < poly.polylineX.Count; i++)
                {
                    decimalstr = iHexadecimal.ToString();
                    strTemp = strTemp + "  0" + brkLine;
                    strTemp = strTemp + "VERTEX" + brkLine;
                    strTemp = strTemp + "  5" + brkLine;
                    strTemp = strTemp + decimalstr + brkLine;
                    strTemp = strTemp + "330" + brkLine + "131072" + brkLine + "100" + brkLine;
                    strTemp = strTemp + "AcDbEntity" + brkLine;
                    strTemp = strTemp + "  8" + brkLine + layer + brkLine;
                    strTemp = strTemp + "100" + brkLine;
                    strTemp = strTemp + "AcDbVertex" + brkLine;
                    strTemp = strTemp + "100" + brkLine;
                    strTemp = strTemp + "AcDb3dPolylineVertex" + brkLine;
                    double pointX = poly.polylineX[i];
                    double pointY = poly.polylineY[i];
                    double pointZ = poly.polylineZ[i];

                    strTemp = strTemp + " 10" + brkLine + Math.Round(pointX, 6) + brkLine;
                    strTemp = strTemp + " 20" + brkLine + Math.Round(pointY, 6) + brkLine;
                    // For any Dimension other than 3, each vertex still gets Z 0.0, so the
                    // polyline lies flat.
                    if (this._i2D3D == 3)
                    {
                        strTemp = strTemp + "  30" + brkLine + Math.Round(pointZ, 6) + brkLine;
                    }
                    else
                    {
                        strTemp = strTemp + " 30" + brkLine + "0.0" + brkLine;
                    }
                    strTemp = strTemp + " 70" + brkLine + "32" + brkLine;
                    iHexadecimal++;
                }
                // SEQEND closes the vertex sequence and takes the number just after the last
                // vertex.
                strTemp = strTemp + "  0" + brkLine;
                strTemp = strTemp + "SEQEND" + brkLine + "  5" + brkLine;
                decimalstr = iHexadecimal.ToString();
                strTemp = strTemp + decimalstr + brkLine + "330" + brkLine + "131082" + brkLine;
                strTemp = strTemp + "100" + brkLine;
                strTemp = strTemp + "AcDbEntity" + brkLine;
                strTemp = strTemp + "  8" + brkLine + layer + brkLine;

                // Labels sit at the middle vertex, index Count/2: both 5 and 4 vertices give index
                // 2. The polyline needs at least one vertex for this lookup.
                if (_inFile.Contains(".stf"))
                {

                    int temp = poly.polylineX.Count / 2;

                    if (_bShowPntName == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointName(iHexadecimal, _dTextHeight, this._strPntNameClr, poly.polylineX[temp], poly.polylineY[temp], _pn.Pointname[k], _pn.Pointcode[k], "polyline");
                    };
                    if (_bShowPntCode == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointCode(iHexadecimal, _dTextHeight, this._strPntCodeClr, poly.polylineX[temp], poly.polylineY[temp], _pn.Pointcode[k], "polyline");
                    };
                    if (_bShowPntMemo == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointMemo(iHexadecimal, _dTextHeight, this._strPntMemoClr, poly.polylineX[temp], poly.polylineY[temp], _pn.Pointmemo[k], _pn.Pointcode[k], "polyline");
                    };
                    iHexadecimal++;
                    option_count = 0;
                }
                else
                {
                    // Without labels the counter still advances once, so the SEQEND's number is
                    // not reused by the next polyline.
                    iHexadecimal++;
                };
            }
            iHe = iHexadecimal;
            return strTemp;
        }

        /// <summary>
        /// Alternative polyline writer that emits each polyline as a single LWPOLYLINE with group
        /// 62 set to the given color, instead of POLYLINE/VERTEX/SEQEND. Its .stf label handling
        /// matches GetPolyLine.
        /// </summary>
        private string GetPolyLine_backup(int Hexadecimal, string color, List<PolylineObject> _polys, polylineinfo _pn)
        {
            string strTemp = string.Empty;
            string brkLine = "\r\n";
            int iHexadecimal = Hexadecimal;

            // Count is summed over the vertices of every polyline in the list, and that total is
            // what group 90 reports for each entity below.
            int Count = 0;
            for (int k = 0; k < _polys.Count; k++) {
                PolylineObject poly= new PolylineObject();
                poly = _polys[k];

                for (int p = 0; p < poly.polylineX.Count; p++) {
                    Count++;
                }
            }
            
           
         
            for (int k = 0; k < _polys.Count; k++)
            {
              
                PolylineObject poly= new PolylineObject();
                poly = _polys[k];

                string decimalstr = iHexadecimal.ToString();
                string layer = _pn.Pointcode[k] + "_polyline";

                strTemp += "  0" + brkLine + "LWPOLYLINE" + brkLine + "  5" + brkLine;
                strTemp = strTemp + decimalstr + brkLine;
                strTemp = strTemp + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
                strTemp = strTemp + "AcDbEntity" + brkLine + "  8" + brkLine + layer + brkLine;
                strTemp = strTemp + " 62" + brkLine + "     " + color + brkLine;
                strTemp = strTemp + "100" + brkLine + "AcDbPolyline" + brkLine;
                strTemp = strTemp + " 90" + brkLine + "        " + Count.ToString()+ brkLine + " 70" + brkLine + "     0" + brkLine + " 43" + brkLine + "0.0" + brkLine;
               
                for (int i = 0; i < poly.polylineX.Count; i++)
                {
                    double pointX = poly.polylineX[i];
                    double pointY = poly.polylineY[i];
                    double pointZ = poly.polylineZ[i];

                    strTemp = strTemp + "  10" + brkLine + Math.Round(pointX, 6) + brkLine;
                    strTemp = strTemp + "  20" + brkLine + Math.Round(pointY, 6) + brkLine;
                    if (this._i2D3D == 3)
                    {
                        strTemp = strTemp + "  30" + brkLine + Math.Round(pointZ, 6) + brkLine;
                    };
                    // As in GetPolygon, the counter advances per vertex although the vertices
                    // carry no handle.
                    iHexadecimal++;
                }
                if (_inFile.Contains(".stf"))
                {
                   
                    int temp =  poly.polylineX.Count / 2;

                    if (_bShowPntName == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointName(iHexadecimal, _dTextHeight, this._strPntNameClr, poly.polylineX[temp], poly.polylineY[temp], _pn.Pointname[k], _pn.Pointcode[k], "polyline");
                    };
                    if (_bShowPntCode == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointCode(iHexadecimal, _dTextHeight, this._strPntCodeClr, poly.polylineX[temp], poly.polylineY[temp], _pn.Pointcode[k], "polyline");
                    };
                    if (_bShowPntMemo == true)
                    {
                        iHexadecimal++;
                        option_count++;
                        strTemp += GetPointMemo(iHexadecimal, _dTextHeight, this._strPntMemoClr, poly.polylineX[temp], poly.polylineY[temp], _pn.Pointmemo[k], _pn.Pointcode[k], "polyline");
                    };
                    iHexadecimal++;
                    option_count = 0;
                }
            }
            iHe = iHexadecimal;
            return strTemp;

        }


        

        /// <summary>
        /// 取得中心點與範圍
        /// </summary>
        /// <param name="CX"></param>
        /// <param name="CY"></param>
        /// <param name="extMinX"></param>
        /// <param name="extMinY"></param>
        /// <param name="extMaxX"></param>
        /// <param name="extMaxY"></param>
        private void GetCenterAndExt(out double CX, out double CY, out double extMinX, out double extMinY, out double extMaxX, out double extMaxY)
        {
            // The bounds start at ±9999990 and are tightened by each sampled coordinate. CX and CY
            // are sums divided by the number of samples.
            CX = 0.0;
            CY = 0.0;
            extMaxX = -9999990.0;
            extMaxY = -9999990.0;
            extMinX = 9999990.0;
            extMinY = 9999990.0;
            string templine = string.Empty;
            double tempX = 0.0;
            double tempY = 0.0;
            double tempSX = 0.0;
            double tempSY = 0.0;
            int pointcount = 0;


            // Three cases decide what is sampled. With points: every point plus the middle vertex
            // of each polygon and polyline. With no points but both polylines and polygons: the
            // middle vertices of both. Otherwise: the middle vertices of whichever set is not
            // empty. Only one vertex of each line or polygon affects the extents and the center.
            if (_PntList.pointX.Count > 0)
            {
                for (int i = 0; i < _PntList.pointX.Count; i++)
                {
                    // X and Y swap here. For points (100,200) and (300,50) given as
                    // (pointX,pointY), the result is extMinX 50, extMaxX 200, extMinY 100, extMaxY
                    // 300, CX 125 and CY 200.
                    tempSX = tempSX + _PntList.pointY[i];
                    tempSY = tempSY + _PntList.pointX[i];
                    tempX = _PntList.pointY[i];
                    tempY = _PntList.pointX[i];

                    if (tempX > extMaxX)
                        extMaxX = tempX;

                    if (tempY > extMaxY)
                        extMaxY = tempY;

                    if (tempX < extMinX)
                        extMinX = tempX;

                    if (tempY < extMinY)
                        extMinY = tempY;
                }
                pointcount = pointcount + _PntList.pointX.Count;

                if (polygonSet.Count > 0)
                {
                    for (var i = 0; i < polygonSet.Count; i++)
                    {
                        // Middle vertex index: a four-vertex polygon is sampled at index 2. Each
                        // polygon needs at least one vertex.
                        var PolygonPointCount = polygonSet[i].polygonX.Count / 2;
                        tempSX = tempSX + polygonSet[i].polygonY[PolygonPointCount];
                        tempSY = tempSY + polygonSet[i].polygonX[PolygonPointCount];
                        tempX = polygonSet[i].polygonY[PolygonPointCount];
                        tempY = polygonSet[i].polygonX[PolygonPointCount];

                        if (tempX > extMaxX)
                            extMaxX = tempX;

                        if (tempY > extMaxY)
                            extMaxY = tempY;

                        if (tempX < extMinX)
                            extMinX = tempX;

                        if (tempY < extMinY)
                            extMinY = tempY;

                    }
                    pointcount = pointcount + polygonSet.Count;

                }

                if (polylineSet.Count > 0)
                {
                    for (var i = 0; i < polylineSet.Count; i++)
                    {
                        // Same middle-vertex sampling for polylines, e.g. a three-vertex polyline
                        // is sampled at index 1.
                        var PolylinePointCount = polylineSet[i].polylineX.Count / 2;
                        tempSX = tempSX + polylineSet[i].polylineY[PolylinePointCount];
                        tempSY = tempSY + polylineSet[i].polylineX[PolylinePointCount];
                        tempX = polylineSet[i].polylineY[PolylinePointCount];
                        tempY = polylineSet[i].polylineX[PolylinePointCount];

                        if (tempX > extMaxX)
                            extMaxX = tempX;

                        if (tempY > extMaxY)
                            extMaxY = tempY;

                        if (tempX < extMinX)
                            extMinX = tempX;

                        if (tempY < extMinY)
                            extMinY = tempY;
                    }
                    pointcount = pointcount + polylineSet.Count;
                }

            }
            else if (polylineSet.Count > 0 && polygonSet.Count > 0) {
                for (int i = 0; i < polygonSet.Count; i++) {
                    var PolygonPointCount = polygonSet[i].polygonX.Count / 2;
                    tempSX = tempSX + polygonSet[i].polygonY[PolygonPointCount];
                    tempSY = tempSY + polygonSet[i].polygonX[PolygonPointCount];
                    tempX = polygonSet[i].polygonY[PolygonPointCount];
                    tempY = polygonSet[i].polygonX[PolygonPointCount];

                    if (tempX > extMaxX)
                        extMaxX = tempX;

                    if (tempY > extMaxY)
                        extMaxY = tempY;

                    if (tempX < extMinX)
                        extMinX = tempX;

                    if (tempY < extMinY)
                        extMinY = tempY;

                }

                for (int i = 0; i < polylineSet.Count; i++) {
                    var PolylinePointCount = polylineSet[i].polylineX.Count / 2;
                    tempSX = tempSX + polylineSet[i].polylineY[PolylinePointCount];
                    tempSY = tempSY + polylineSet[i].polylineX[PolylinePointCount];
                    tempX = polylineSet[i].polylineY[PolylinePointCount];
                    tempY = polylineSet[i].polylineX[PolylinePointCount];

                    if (tempX > extMaxX)
                        extMaxX = tempX;

                    if (tempY > extMaxY)
                        extMaxY = tempY;

                    if (tempX < extMinX)
                        extMinX = tempX;

                    if (tempY < extMinY)
                        extMinY = tempY;

                }
                // Only the lines and polygons are counted here, one sample each, because there are
                // no points in this branch.
                pointcount = polygonSet.Count + polylineSet.Count;

            }
            else {
                if (polylineSet.Count > 0) {
                    for (var i = 0; i < polylineSet.Count; i++) {
                        var PolylinePointCount = polylineSet[i].polylineX.Count / 2;
                        tempSX = tempSX + polylineSet[i].polylineY[PolylinePointCount];
                        tempSY = tempSY + polylineSet[i].polylineX[PolylinePointCount];
                        tempX = polylineSet[i].polylineY[PolylinePointCount];
                        tempY = polylineSet[i].polylineX[PolylinePointCount];

                        if (tempX > extMaxX)
                            extMaxX = tempX;

                        if (tempY > extMaxY)
                            extMaxY = tempY;

                        if (tempX < extMinX)
                            extMinX = tempX;

                        if (tempY < extMinY)
                            extMinY = tempY;
                    }
                    pointcount = polylineSet.Count;
                }

                if (polygonSet.Count > 0)
                {

                    for (var i = 0; i < polygonSet.Count; i++)
                    {
                        var PolygonPointCount = polygonSet[i].polygonX.Count / 2;
                        tempSX = tempSX + polygonSet[i].polygonY[PolygonPointCount];
                        tempSY = tempSY + polygonSet[i].polygonX[PolygonPointCount];
                        tempX = polygonSet[i].polygonY[PolygonPointCount];
                        tempY = polygonSet[i].polygonX[PolygonPointCount];

                        if (tempX > extMaxX)
                            extMaxX = tempX;

                        if (tempY > extMaxY)
                            extMaxY = tempY;

                        if (tempX < extMinX)
                            extMinX = tempX;

                        if (tempY < extMinY)
                            extMinY = tempY;

                    }
                    pointcount = polygonSet.Count;

                }
            }


            // With no points, polylines or polygons, pointcount is 0, so 0.0/0 makes CX and CY NaN
            // while the bounds keep their starting values.
            CX = tempSX / pointcount;
            CY = tempSY / pointcount;

        }

        /// <summary>
        /// 文字名稱的高度與偏移量
        /// </summary>
        /// <param name="Hexadecimal"></param>
        /// <param name="color"></param>
        /// <param name="d_Xcoord"></param>
        /// <param name="d_Ycoord"></param>
        /// <returns></returns>
        private string GetPointName(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, string PointName, string Codename, string linename)
        {
            // Builds one TEXT entity holding the point name, on layer
            // <code>_<kind>_pointname_text. The insertion point moves 0.40 to the right and then
            // vertically according to option_count: slot 2 goes down by the text height plus 0.30,
            // slot 3 goes up by the same amount, slot 4 goes up by twice the text height plus
            // 0.60, and any other value keeps Y. With text height 0.5 and Y = 100, the slots fall
            // at 100, 99.2, 100.8 and 101.6.
            string temp;
            string brkLine = "\r\n";
            string decimalstr = Hexadecimal.ToString();

            double gato = GetOffset(dSize);

            d_Xcoord = d_Xcoord + 0.40;

            int s = option_count;
            switch (s)
            {
                case 2:
                    // The shift uses the _dTextHeight field rather than dSize; the generators pass
                    // that same field as dSize.
                    d_Ycoord = d_Ycoord - _dTextHeight - 0.30;
                    break;
                case 3:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.30;
                    break;
                case 4:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.60 + _dTextHeight;
                    break;
            }

            temp = "  0" + brkLine + "TEXT" + brkLine + "  5" + brkLine;
            temp = temp + decimalstr + brkLine + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
            temp = temp + "AcDbEntity" + brkLine + "  8" + brkLine + Codename + "_" + linename + "_pointname_text" + brkLine;
            temp = temp + " 62" + brkLine + "     " + color + brkLine;
            temp = temp + "100" + brkLine + "AcDbText" + brkLine + "  10" + brkLine;
            temp = temp + Math.Round(d_Xcoord, 6) + brkLine + "  20" + brkLine + Math.Round(d_Ycoord, 6) + brkLine;
            // Text always lies at Z 0.0 with height dSize in group 40, and group 1 holds the
            // displayed string.
            temp = temp + "  30" + brkLine + "0.0" + brkLine + "  40" + brkLine + dSize + brkLine;
            temp = temp + "  1" + brkLine + PointName + brkLine + "100" + brkLine + "AcDbText" + brkLine;
            return temp;
        }

        /// <summary>
        /// 文字編號的高度與偏移量
        /// </summary>
        /// <param name="Hexadecimal"></param>
        /// <param name="color"></param>
        /// <param name="d_Xcoord"></param>
        /// <param name="d_Ycoord"></param>
        /// <returns></returns>
        private string GetPointCode(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, string PointCode, string linename)
        {
            // Same layout and slot offsets as GetPointName, with the attribute code as the text
            // and the layer suffix _codename_text.
            string temp;
            string brkLine = "\r\n";
            string decimalstr = Hexadecimal.ToString();

            double gato = GetOffset(dSize);

            d_Xcoord += 0.40;

            int s = option_count;
            switch (s)
            {
                case 2:
                    d_Ycoord = d_Ycoord - _dTextHeight - 0.30;
                    break;
                case 3:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.30;
                    break;
                case 4:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.60 + _dTextHeight;
                    break;
            }

            temp = "  0" + brkLine + "TEXT" + brkLine + "  5" + brkLine;
            temp = temp + decimalstr + brkLine + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
            temp = temp + "AcDbEntity" + brkLine + "  8" + brkLine + PointCode + "_" + linename + "_codename_text" + brkLine;
            temp = temp + " 62" + brkLine + "     " + color + brkLine;
            temp = temp + "100" + brkLine + "AcDbText" + brkLine + "  10" + brkLine;
            temp = temp + Math.Round(d_Xcoord, 6) + brkLine + "  20" + brkLine + Math.Round(d_Ycoord, 6) + brkLine;
            temp += "  30" + brkLine;
            temp += "0.0" + brkLine + "  40" + brkLine + dSize + brkLine;
            temp += "  1" + brkLine + PointCode + brkLine;
            temp += "100" + brkLine + "AcDbText" + brkLine;

            return temp;
        }

        private string GetPointElev(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, double Elev, string Code, string linename)
        {
            // Same layout and slot offsets as GetPointName, with the elevation as the text and the
            // layer suffix _elev_text.
            string temp;
            string brkLine = "\r\n";
            string strElev = string.Empty;
            string decimalstr = string.Empty;
            // Rounded to _iZDigits decimals, e.g. 12.3456 with 2 digits gives 12.35.
            // Convert.ToString uses the current culture and drops trailing zeros, so 12.30 shows
            // as 12.3.
            double iElev = Math.Round(Elev, _iZDigits);
            strElev = Convert.ToString(iElev);

            decimalstr = Hexadecimal.ToString();

            double gato = GetOffset(dSize);

            d_Xcoord += 0.40;

            int s = option_count;
            switch (s)
            {
                case 2:
                    d_Ycoord = d_Ycoord - _dTextHeight - 0.30;
                    break;
                case 3:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.30;
                    break;
                case 4:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.60 + _dTextHeight;
                    break;
            }

            temp = "  0" + brkLine + "TEXT" + brkLine + "  5" + brkLine;
            temp = temp + decimalstr + brkLine + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
            temp = temp + "AcDbEntity" + brkLine + "  8" + brkLine + Code + "_" + linename + "_elev_text" + brkLine;
            temp = temp + " 62" + brkLine + "     " + color + brkLine;
            temp = temp + "100" + brkLine + "AcDbText" + brkLine + "  10" + brkLine;
            temp = temp + Math.Round(d_Xcoord, 6) + brkLine + "  20" + brkLine + Math.Round(d_Ycoord, 6) + brkLine;
            temp = temp + "  30" + brkLine + "0.0" + brkLine + "  40" + brkLine + dSize + brkLine;
            temp = temp + "  1" + brkLine + strElev + brkLine + "100" + brkLine + "AcDbText" + brkLine;
            return temp;
        }

        private string GetPointMemo(int Hexadecimal, double dSize, string color, double d_Xcoord, double d_Ycoord, string Memo, string PointCode, string linename)
        {
            // Same layout and slot offsets as GetPointName, with the memo as the text and the
            // layer suffix _memo_text.
            string temp;
            string brkLine = "\r\n";
            string decimalstr = Hexadecimal.ToString();
            double gato = GetOffset(dSize);

            d_Xcoord += 0.40;

            int s = option_count;
            switch (s)
            {
                case 2:
                    d_Ycoord = d_Ycoord - _dTextHeight - 0.30;
                    break;
                case 3:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.30;
                    break;
                case 4:
                    d_Ycoord = d_Ycoord + _dTextHeight + 0.60 + _dTextHeight;
                    break;
            }

            temp = "  0" + brkLine + "TEXT" + brkLine + "  5" + brkLine;
            temp = temp + decimalstr + brkLine + "330" + brkLine + "1F" + brkLine + "100" + brkLine;
            temp = temp + "AcDbEntity" + brkLine + "  8" + brkLine + PointCode + "_" + linename + "_memo_text" + brkLine;
            temp = temp + " 62" + brkLine + "     " + color + brkLine;
            temp = temp + "100" + brkLine + "AcDbText" + brkLine + "  10" + brkLine;
            temp = temp + Math.Round(d_Xcoord, 6) + brkLine + "  20" + brkLine + Math.Round(d_Ycoord, 6) + brkLine;
            temp = temp + "  30" + brkLine + "0.0" + brkLine + "  40" + brkLine + dSize + brkLine;
            temp = temp + "  1" + brkLine + Memo + brkLine + "100" + brkLine + "AcDbText" + brkLine;
            return temp;
        }





        /// <summary>
        /// Maps a text height to an offset. Above 0.4 gives 0.6. Exactly 0.4, 0.3, 0.2 or 0.1 gives
        /// 0.4. Any other size, such as 0.25 or 0.05, gives 0.0. The tests use exact double
        /// equality.
        /// </summary>
        private double GetOffset(double dSize)
        {
            double OutValue = 0.0;
            if (dSize > 0.4)
            {
                OutValue = 0.6;
            }
            else if (dSize == 0.4)
            {
                OutValue = 0.4;
            }
            else if (dSize == 0.3)
            {
                OutValue = 0.4;
            }
            else if (dSize == 0.2)
            {
                OutValue = 0.4;
            }
            else if (dSize == 0.1)
            {
                OutValue = 0.4;
            };
            return OutValue;
        }


        /// <summary>
        /// 設定點號字高+偏移值
        /// </summary>
        /// <param name="dSize"></param>
        /// <param name="yOffset"></param>
        /// <param name="xOffest"></param>
        private void GetNameOffset(double dSize, out double yOffset, out double xOffest)
        {
            // Both offsets start at dSize. Above 0.4 gives (0.7, 0.5); sizes from 0.4 down to 0.3
            // give (0.5, 0.4); [0.2, 0.3) gives (0.5, 0.3); [0.1, 0.2) gives (0.5, 0.2). Only
            // sizes below 0.1 keep dSize, e.g. 0.25 gives y 0.5 and x 0.3, while 0.05 gives 0.05
            // for both.
            yOffset = xOffest = dSize;
            if (dSize > 0.4)//大於0.4號
            {
                yOffset = 0.7;
                xOffest = 0.5;
                return;
            }
            else if (dSize == 0.4)//0.40號
            {
                yOffset = 0.5;
                xOffest = 0.4;
                return;
            }
            else if (dSize >= 0.3)//0.30號
            {
                yOffset = 0.5;
                xOffest = 0.4;
                return;
            }
            else if (dSize >= 0.2)//0.20號
            {
                yOffset = 0.5;
                xOffest = 0.3;
                return;
            }
            else if (dSize >= 0.1)//0.10號
            {
                yOffset = 0.5;
                xOffest = 0.2;
                return;
            }
        }

        /// <summary>
        /// 設定高程字高+偏移值
        /// </summary>
        /// <param name="dSize"></param>
        /// <param name="yOffset"></param>
        /// <param name="xOffest"></param>
        private void GetElevOffset(double dSize, out double yOffset, out double xOffest)
        {
            // Except for the >0.4 case, only exact sizes match: 0.4 gives (0.5, 0.4), 0.3 gives
            // (0.4, 0.4), 0.2 gives (0.3, 0.3) and 0.1 gives (0.15, 0.2). A size between them,
            // such as 0.25, keeps dSize for both.
            yOffset = xOffest = dSize;
            if (dSize > 0.4)//大於0.4號
            {
                yOffset = 0.7;
                xOffest = 0.5;
                return;
            }
            else if (dSize == 0.4)//0.40號
            {
                yOffset = 0.5;
                xOffest = 0.4;
                return;
            }
            else if (dSize == 0.3)//0.30號
            {
                yOffset = 0.4;
                xOffest = 0.4;
                return;
            }
            else if (dSize == 0.2)//0.20號
            {
                yOffset = 0.3;
                xOffest = 0.3;
                return;
            }
            else if (dSize == 0.1)//0.10號
            {
                yOffset = 0.15;
                xOffest = 0.2;
                return;
            }
        }

        /// <summary>
        /// 設定屬性碼字高+偏移值
        /// </summary>
        /// <param name="dSize"></param>
        /// <param name="yOffset"></param>
        /// <param name="xOffest"></param>
        private void GetCodeOffset(double dSize, out double yOffset, out double xOffest)
        {
            // Only yOffset depends on the size; xOffest stays dSize in every case. For example,
            // 0.4 gives y 0.5 and x 0.4, and 0.25 gives 0.25 for both.
            yOffset = xOffest = dSize;
            if (dSize > 0.4)//大於0.4號
            {
                yOffset = 0.7;
                return;
            }
            else if (dSize == 0.4)//0.40號
            {
                yOffset = 0.5;
                return;
            }
            else if (dSize == 0.3)//0.30號
            {
                yOffset = 0.4;
                return;
            }
            else if (dSize == 0.2)//0.20號
            {
                yOffset = 0.3;
                return;
            }
            else if (dSize == 0.1)//0.10號
            {
                yOffset = 0.15;
                return;
            }
        }
    }
}
