/*
 * Builds a KML document as one growing string and writes it to disk. The constructor writes the
 * XML header and two styles. AddPoint appends point placemarks, buffers coordinates in _strLine,
 * or both, depending on the mode. CreateLineKML turns the buffer into a named line. WriteKMLFile
 * closes the document and saves it beside the source file with a .kml extension. Mode values come
 * from kml_in_option.ExportType and decide which of these steps produce output.
 */
using System;
using System.IO;

namespace GeoUtil2._0
{
    class TransKML
    {
        /// <summary>
        /// _strKML is the whole document text, and _strLine holds buffered "lon,lat,0" rows for the
        /// next LineString.
        /// </summary>
        private String _strKML;
        private String _strFile;
        private String _strLine;
        private int _iMode;

        /// <summary>
        /// This is the current mode; WriteKMLFile may replace it with the ExportType.NULL value.
        /// </summary>
        public int MODE
        {
            get
            {
                return _iMode;
            }
        }
        public String FileName
        {
            get
            {
                return _strFile;
            }
            set
            {
                _strFile = value;
            }
        }
        public TransKML(int iMode, String strFile)
        {
            _iMode = iMode;
            _strFile = strFile;
            _strLine = string.Empty;

            // An empty file name forces mode 0 whatever iMode was; setModeChange can still
            // override it later.
            if (strFile == String.Empty)
            {
                _iMode = 0;
            }
            _strKML = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<kml xmlns=\"http://www.opengis.net/kml/2.2\">\n <Document>\n";
            _strKML += "  <Style id=\"pointStyle\">\n   <IconStyle>\n   <scale>0.5</scale>\n    <Icon>\n    <href>http://maps.google.com/mapfiles/kml/pal4/icon57.png</href>\n    </Icon>\n   </IconStyle>\n  </Style>";
            _strKML += "  <name>Path</name>\n  <Style id=\"yellowLineGreenPoly\">\n   <LineStyle>\n    <color>7f00ffff</color>\n";
            _strKML += "    <width>4</width>\n   </LineStyle>\n   <PolyStyle>\n    <color>7f00ff00</color>\n   </PolyStyle>\n  </Style>\n";
        }

        /// <summary>
        /// Coordinates are written lon,lat,0, the order KML requires. For example, in STF mode
        /// AddPoint("P1", 37.5, 127.0) adds a placemark named P1 with "127,37.5,0" and buffers the
        /// same row for a line. DXF and Civil3D leave the name empty, ArcGIS and Civil3D add no
        /// line row, Consrtuct only buffers, and KML adds nothing.
        /// </summary>
        public void AddPoint(String strPntName, double dLat, double dLon)
        {
            switch (_iMode)
            {
                case (int)kml_in_option.ExportType.STF:
                    _strKML += "  <Placemark>\n   <name>" + strPntName + "</name>\n   <styleUrl>#pointStyle</styleUrl>\n   <Point>\n";
                    _strKML += "    <coordinates>" + dLon.ToString() + "," + dLat.ToString() + ",0</coordinates>\n   </Point>\n  </Placemark>\n";
                    _strLine += "     " + dLon.ToString() + "," + dLat.ToString() + ",0\n";
                    break;;
                case (int)kml_in_option.ExportType.DXF:
                    _strKML += "  <Placemark>\n   <name></name>\n   <styleUrl>#pointStyle</styleUrl>\n   <Point>\n";
                    _strKML += "    <coordinates>" + dLon.ToString() + "," + dLat.ToString() + ",0</coordinates>\n   </Point>\n  </Placemark>\n";
                    _strLine += "     " + dLon.ToString() + "," + dLat.ToString() + ",0\n";
                    break;
                case (int)kml_in_option.ExportType.ArcGIS:
                    _strKML += "  <Placemark>\n   <name>" + strPntName + "</name>\n   <styleUrl>#pointStyle</styleUrl>\n   <Point>\n";
                    _strKML += "    <coordinates>" + dLon.ToString() + "," + dLat.ToString() + ",0</coordinates>\n   </Point>\n  </Placemark>\n";
                    break;
                case (int)kml_in_option.ExportType.Civil3D:
                    _strKML += "  <Placemark>\n   <name></name>\n   <styleUrl>#pointStyle</styleUrl>\n   <Point>\n";
                    _strKML += "    <coordinates>" + dLon.ToString() + "," + dLat.ToString() + ",0</coordinates>\n   </Point>\n  </Placemark>\n";
                    break;
                case (int)kml_in_option.ExportType.Consrtuct:
                    _strLine += "     " + dLon.ToString() + "," + dLat.ToString() + ",0\n";
                    break;
                case (int)kml_in_option.ExportType.KML:
                    break;
            }
        }

        /// <summary>
        /// Returns the mode that was used. KML mode returns before anything is written, and an
        /// unlisted mode is replaced by ExportType.NULL and returned the same way, so the result
        /// shows whether a file was saved. STF, DXF and Consrtuct first emit whatever is still
        /// buffered as a final line named Line.
        /// </summary>
        public int WriteKMLFile()
        {
            switch (_iMode)
            {
                case (int)kml_in_option.ExportType.STF:
                    _strKML += "  <Placemark>\n   <name>Line</name>\n   <styleUrl>#yellowLineGreenPoly</styleUrl>\n   <LineString>\n";
                    _strKML += "    <extrude>1</extrude>\n    <tessellate>1</tessellate>\n   <coordinates> \n";
                    _strKML += _strLine;
                    _strKML += "    </coordinates>\n   </LineString>\n  </Placemark>\n";
                    _strKML += " </Document>\n</kml>";
                    break;
                case (int)kml_in_option.ExportType.DXF:
                    _strKML += "  <Placemark>\n   <name>Line</name>\n   <styleUrl>#yellowLineGreenPoly</styleUrl>\n   <LineString>\n";
                    _strKML += "    <extrude>1</extrude>\n    <tessellate>1</tessellate>\n   <coordinates> \n";
                    _strKML += _strLine;
                    _strKML += "    </coordinates>\n   </LineString>\n  </Placemark>\n";
                    _strKML += " </Document>\n</kml>";
                    break;
                case (int)kml_in_option.ExportType.ArcGIS:
                    _strKML += " </Document>\n</kml>";
                    break;
                case (int)kml_in_option.ExportType.Civil3D:
                    _strKML += " </Document>\n</kml>";
                    break;
                case (int)kml_in_option.ExportType.Consrtuct:
                    _strKML += "  <Placemark>\n   <name>Line</name>\n   <styleUrl>#yellowLineGreenPoly</styleUrl>\n   <LineString>\n";
                    _strKML += "    <extrude>1</extrude>\n    <tessellate>1</tessellate>\n   <coordinates> \n";
                    _strKML += _strLine;
                    _strKML += "    </coordinates>\n   </LineString>\n  </Placemark>\n";
                    _strKML += " </Document>\n</kml>";
                    break;
                case (int)kml_in_option.ExportType.KML:
                    return _iMode;
                default:
                    _iMode = (int)(kml_in_option.ExportType.NULL);
                    return _iMode;
            }
            // Only the extension is replaced, so "C:\\d\\site.stf" becomes "C:\\d\\site.kml", and
            // FileName returns this new path afterward.
            _strFile = Path.ChangeExtension(_strFile, ".kml");

            FileStream fs;

            // Truncate only opens an existing file and CreateNew fails if one exists, so the
            // existence check picks the mode that works.
            if (File.Exists(_strFile))
            {
                fs = new FileStream(_strFile, FileMode.Truncate);
            }
            else
            {
                fs = new FileStream(_strFile, FileMode.CreateNew);
            }
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default); //System.Text.Encoding.Default 의 인코딩 설정 과 파일을 읽을 때의 인코딩 값을 동일하게 맞춰 줘야 한글 깨짐 현상이 발생하지 않는다.
            sw.Write(_strKML);
            sw.Close();
            fs.Close();
            return _iMode; 
        }

        /// <summary>
        /// Uses the Mode argument, not the stored mode. In STF or DXF it turns the buffered rows
        /// into one LineString named strPrt. The buffer is then cleared in every mode, so calling
        /// this between groups of AddPoint calls splits points into separate lines, and in other
        /// modes the rows are dropped.
        /// </summary>
        public void CreateLineKML(int Mode, String strPrt)
        {
            switch (Mode)
            {
                case (int)kml_in_option.ExportType.STF:
                    _strKML += "  <Placemark>\n   <name>" + strPrt + "</name>\n   <styleUrl>#yellowLineGreenPoly</styleUrl>\n   <LineString>\n";
                    _strKML += "    <extrude>1</extrude>\n    <tessellate>1</tessellate>\n   <coordinates> \n";
                    _strKML += _strLine;
                    _strKML += "    </coordinates>\n   </LineString>\n  </Placemark>\n";
                    break;
                case (int)kml_in_option.ExportType.DXF:
                    _strKML += "  <Placemark>\n   <name>" + strPrt + "</name>\n   <styleUrl>#yellowLineGreenPoly</styleUrl>\n   <LineString>\n";
                    _strKML += "    <extrude>1</extrude>\n    <tessellate>1</tessellate>\n   <coordinates> \n";
                    _strKML += _strLine;
                    _strKML += "    </coordinates>\n   </LineString>\n  </Placemark>\n";
                    break;
            }
            _strLine = string.Empty;
        }

        /// <summary>
        /// Sets the mode directly with no checks, including over the mode 0 forced by an empty file
        /// name.
        /// </summary>
        public void setModeChange(int aa)
        {
            _iMode = aa;
        }
    }
    
}
