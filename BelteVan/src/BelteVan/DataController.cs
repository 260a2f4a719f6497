/*
 * Reads and writes alignment data as XML and CSV files: survey points, horizontal IP rows, CUB
 * rows, vertical VIP and VAR records, and superelevation rows. Most XML parsers load the whole
 * file, walk the root's child elements of one tag, and copy named children into fixed-position
 * string arrays or typed objects. The CSV parsers split each line on commas. Every parser catches
 * any exception, and most return what they had built up to that point. Each exporter writes the
 * element names in the same column order its parser reads, so a list written by an ExportX method
 * can be read back by the matching ParseX. ConvertToIPList is the only method that touches no
 * file: it turns PI records into IntersectionPoint objects.
 */
using GeoRoad;
using SyteLin.DatabaseService.Database;
using BelteVan.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace BelteVan
{
    public static class DataController
    {
        #region TER, STN

        //เอาไว้สร้างสถานี
        public static List<SurveyPoint> ParseJXL(string path)
        {
            // Collects one SurveyPoint for each ComputedGrid element found under any PointRecord
            // in the document. GetElementsByTagName searches all descendants, not just the root's
            // children.
            List<SurveyPoint> sps = new List<SurveyPoint>();

            XmlDocument doc = new XmlDocument();
            // With no resolver, neither the document nor the reader fetches external DTDs or
            // entities that the file references.
            doc.XmlResolver = null;

            try
            {
                // These are reset for each PointRecord; a record lacking Name, Code or a
                // coordinate gets a blank or zero.
                string name = "";
                string desc = "";
                double x = 0;
                double y = 0;
                double h = 0;
                XmlTextReader reader = new XmlTextReader(new StreamReader(path, Encoding.UTF8));
                reader.XmlResolver = null;
                doc.Load(reader);
                foreach (XmlNode node in doc.GetElementsByTagName("PointRecord"))
                {
                    name = "";
                    desc = "";
                    x = 0;
                    y = 0;
                    h = 0;
                    foreach (XmlNode subnode in node.ChildNodes)
                    {
                        if (subnode.Name == "Name")
                        {
                            name = subnode.InnerText;
                        }
                        else if (subnode.Name == "Code")
                        {
                            desc = subnode.InnerText;
                        }
                        else if (subnode.Name == "ComputedGrid")
                        {
                            foreach (XmlNode compnode in subnode.ChildNodes)
                            {
                                if (compnode.Name == "North")
                                {
                                    x = Convert.ToDouble(compnode.InnerText);
                                }
                                else if (compnode.Name == "East")
                                {
                                    y = Convert.ToDouble(compnode.InnerText);
                                }
                                else if (compnode.Name == "Elevation")
                                {
                                    h = Convert.ToDouble(compnode.InnerText);
                                }
                            }
                            // The point is built as soon as ComputedGrid is met, so it carries
                            // only the Name and Code children that come before it in the record. A
                            // record with two ComputedGrid children yields two points.
                            SurveyPoint sp = new SurveyPoint(name, x, y, h, desc);
                            sps.Add(sp);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // On any exception, including a missing file or malformed XML, the points gathered so
            // far are returned. An empty list can therefore mean either no PointRecords or a
            // failure at the start.
            return sps;
        }

        #endregion TER, STN

        #region IPD for Horizontal

        // xml parser for importing (IPD)
        public static List<string[]> ParseIPD(string filename)
        {
            // Each IP element becomes a six-entry row in the order No, N, E, R, A1, A2, the same
            // order ExportIPD writes.
            List<string[]> result = new List<string[]>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                foreach (XmlNode N1 in doc.DocumentElement.ChildNodes)
                {
                    // A row is allocated for every child but added only for IP elements; other
                    // children, such as comments or other tags, are skipped.
                    string[] data = new string[6];
                    if (N1.Name == "IP")
                    {
                        // If any of the six child elements is absent, the indexer yields null and
                        // InnerText throws. That stops the loop, and only the rows read before it
                        // are returned.
                        data[0] = N1["No"].InnerText;
                        data[1] = N1["N"].InnerText;
                        data[2] = N1["E"].InnerText;
                        data[3] = N1["R"].InnerText;
                        data[4] = N1["A1"].InnerText;
                        data[5] = N1["A2"].InnerText;
                        result.Add(data);
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool ExportIPD(string filename, List<string[]> data)
        {
            // With fewer than two rows the method returns false before any file is opened, so an
            // existing file is left untouched. From two rows on, the file is created or
            // overwritten.
            if (data.Count < 2)
                return false;
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument(); // 寫開頭
            writer.WriteStartElement("IPData");  // '== 根節點NodeRoot
            // Each row must have at least six entries; entries past index 5 are not written.
            // Exceptions from the writer are not caught here and reach the caller.
            for (int i = 0; i < data.Count; i++)
            {
                string[] tmpData = data[i];
                writer.WriteStartElement("IP");
                writer.WriteElementString("No", tmpData[0]);
                writer.WriteElementString("N", tmpData[1]);
                writer.WriteElementString("E", tmpData[2]);
                writer.WriteElementString("R", tmpData[3]);
                writer.WriteElementString("A1", tmpData[4]);
                writer.WriteElementString("A2", tmpData[5]);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            return true;
        }

        #endregion IPD for Horizontal

        #region IP3 for Horizontal

        // csv parser for importing (IP3)
        public static List<string[]> ParseCSV(string path)
        {
            List<string[]> result = new List<string[]>();
            try
            {
                using (TextReader tr = new StreamReader(path))
                {
                    // Lines are numbered from 1 and that number goes in column 0, shifting the
                    // comma-separated fields right by one. If the first line is
                    // "1000.5,2000.25,45", the row is ["1", "1000.5", "2000.25", "45"].
                    int index = 1;
                    string line = tr.ReadLine();
                    while (line != null)
                    {
                        // this is ip3 which contains n/e/a1
                        string[] data = line.Split(',');
                        // Split does no trimming or quote handling. An empty line still yields a
                        // row holding its index plus one empty field, so blank lines also advance
                        // the index.
                        string[] t = new string[data.Length + 1];
                        t[0] = index.ToString();
                        for (int j = 0; j < data.Length; j++)
                        {
                            t[j + 1] = data[j];
                        }
                        result.Add(t);
                        index++;
                        line = tr.ReadLine();
                    }
                }
            }
            catch (Exception)
            {
            }
            // An unreadable file gives an empty list, and a read error partway through gives the
            // lines numbered so far.
            return result;
        }

        #endregion IP3 for Horizontal

        #region IP3 for Horizontal

        // csv parser for importing (IP3)
        public static List<string[]> ParseCSV_back(string filename)
        {
            // Unlike ParseCSV, rows keep only the split fields with no line number in front. The
            // file is decoded with Encoding.Default rather than the StreamReader's UTF-8 default.
            List<string[]> result = new List<string[]>();
            try
            {
                FileStream fileStream = File.OpenRead(filename);
                StreamReader streamReader = new StreamReader(fileStream, Encoding.Default);

                streamReader.BaseStream.Seek(0, SeekOrigin.Begin);

                string strLine = string.Empty;
                while ((strLine = streamReader.ReadLine()) != null)
                {
                    // this is ip3 which contains n/e/a1
                    string[] data = strLine.Split(',');
                    result.Add(data);
                }
                streamReader.Close();
                fileStream.Close();
            }
            catch (Exception)
            {
            }
            return result;
        }

        #endregion IP3 for Horizontal

        #region CUB for Horizontal

        // xml parser for cub records
        public static List<string[]> ParseCUB(string filename)
        {
            // Same layout as ParseIPD except that the fifth and sixth columns come from V and M
            // instead of A1 and A2, giving rows of No, N, E, R, V, M.
            List<string[]> result = new List<string[]>();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                foreach (XmlNode N1 in doc.DocumentElement.ChildNodes)
                {
                    if (N1.Name == "IP")
                    {
                        // A missing child throws inside the loop, and the catch returns only the
                        // IP rows read before it.
                        string[] data = new string[6];
                        data[0] = N1["No"].InnerText;
                        data[1] = N1["N"].InnerText;
                        data[2] = N1["E"].InnerText;
                        data[3] = N1["R"].InnerText;
                        data[4] = N1["V"].InnerText;
                        data[5] = N1["M"].InnerText;
                        result.Add(data);
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool ExportCUB(string filename, List<object[]> data)
        {
            // Rows are object arrays written through ToString, so numbers come out in the current
            // culture's format and a null entry throws to the caller. As in ExportIPD, fewer than
            // two rows writes nothing and returns false.
            if (data.Count < 2)
                return false;
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument(); // 寫開頭
            writer.WriteStartElement("IPData");  // '== 根節點NodeRoot
            for (int i = 0; i < data.Count; i++)
            {
                object[] tmpData = data[i];
                writer.WriteStartElement("IP");

                writer.WriteStartElement("No"); // 子元素1
                writer.WriteString(tmpData[0].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("N"); // 子元素1
                writer.WriteString(tmpData[1].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("E"); // 子元素1
                writer.WriteString(tmpData[2].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("R"); // 子元素1
                writer.WriteString(tmpData[3].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("V"); // 子元素1
                writer.WriteString(tmpData[4].ToString());
                writer.WriteEndElement();

                writer.WriteStartElement("M"); // 子元素1
                writer.WriteString(tmpData[5].ToString());
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            return true;
        }

        #endregion CUB for Horizontal

        #region VIP for Vertical

        public static List<VerticalIP> ParseVIP(string filename)
        {
            List<VerticalIP> result = new List<VerticalIP>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                foreach (XmlNode N1 in doc.DocumentElement.ChildNodes)
                {
                    if (N1.Name == "VIP")
                    {
                        // STN, Z and L feed the VerticalIP constructor, and the remaining fields
                        // are set on the object afterwards. Any of these that is missing or
                        // non-numeric ends the parse with the records read so far.
                        double stn = Convert.ToDouble(N1["STN"].InnerText);
                        double z = Convert.ToDouble(N1["Z"].InnerText);
                        double l = Convert.ToDouble(N1["L"].InnerText);
                        VerticalIP vip = new VerticalIP(stn, z, l);
                        // No is parsed as a 16-bit integer, so a value outside -32768 to 32767, or
                        // one with a fraction, throws and stops the parse.
                        vip.No = (int)Convert.ToInt16(N1["No"].InnerText);
                        // SlopeIn is filled from StartElevation and SlopeOut from EndElevation,
                        // the element names ExportVIP writes for row entries 4 and 5.
                        vip.SlopeIn = Convert.ToDouble(N1["StartElevation"].InnerText);
                        vip.SlopeOut = Convert.ToDouble(N1["EndElevation"].InnerText);
                        result.Add(vip);
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool ExportVIP(string filename, List<string[]> data)
        {
            // There is no minimum row count here, so an empty list still creates the file with an
            // empty VIPData root. Rows need six entries in the order No, STN, Z, L,
            // StartElevation, EndElevation.
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument(); // 寫開頭
            writer.WriteStartElement("VIPData");  // '== 根節點NodeRoot
            for (int i = 0; i < data.Count; i++)
            {
                string[] tmpData = data[i];
                writer.WriteStartElement("VIP");

                writer.WriteStartElement("No"); // 子元素1
                writer.WriteString(tmpData[0]);
                writer.WriteEndElement();

                writer.WriteStartElement("STN"); // 子元素1
                writer.WriteString(tmpData[1]);
                writer.WriteEndElement();

                writer.WriteStartElement("Z"); // 子元素1
                writer.WriteString(tmpData[2]);
                writer.WriteEndElement();

                writer.WriteStartElement("L"); // 子元素1
                writer.WriteString(tmpData[3]);
                writer.WriteEndElement();

                writer.WriteStartElement("StartElevation"); // 子元素1
                writer.WriteString(tmpData[4]);
                writer.WriteEndElement();

                writer.WriteStartElement("EndElevation"); // 子元素1
                writer.WriteString(tmpData[5]);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            return true;
        }

        #endregion VIP for Vertical

        #region VAR for Vertical

        public static List<VerticalVarPos> ParseVAR(string filename)
        {
            List<VerticalVarPos> result = new List<VerticalVarPos>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                foreach (XmlNode N1 in doc.DocumentElement.ChildNodes)
                {
                    if (N1.Name == "VAR")
                    {
                        string lineType = N1["LineType"].InnerText;
                        VerticalVarPos.CurveLineType opt = new VerticalVarPos.CurveLineType();
                        // LineType is compared with the two words from StringTable.Messages. Text
                        // equal to neither leaves opt at the enum's zero value, and the record is
                        // still added.
                        if (lineType == StringTable.Messages.Word_Straight)
                        {
                            opt = VerticalVarPos.CurveLineType.Line;
                        }
                        else if (lineType == StringTable.Messages.Word_Curve)
                        {
                            opt = VerticalVarPos.CurveLineType.Curve;
                        }
                        // These four values are required: a missing or non-numeric one throws to
                        // the outer catch and stops the whole parse.
                        double startStation = Convert.ToDouble(N1["StartStation"].InnerText);
                        double startElevation = Convert.ToDouble(N1["StartElevation"].InnerText);
                        double endStation = Convert.ToDouble(N1["EndStation"].InnerText);
                        double endElevation = Convert.ToDouble(N1["EndElevation"].InnerText);
                        double gradeIn = 0;
                        double gradeOut = 0;
                        // GradeIn and GradeOut are optional. A missing element or a non-numeric
                        // value falls back to 0, and the record is still built.
                        try
                        {
                            gradeIn = Convert.ToDouble(N1["GradeIn"].InnerText);
                        }
                        catch
                        { }
                        try
                        {
                            gradeOut = Convert.ToDouble(N1["GradeOut"].InnerText);
                        }
                        catch
                        { }
                        VerticalVarPos var = new VerticalVarPos(opt, startStation, startElevation, endStation, endElevation, gradeIn, gradeOut);
                        result.Add(var);
                    }
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool ExportVAR(string filename, List<string[]> data)
        {
            // Writes eight columns per row: No, LineType, StartStation, StartElevation,
            // EndStation, EndElevation, GradeIn, GradeOut. ParseVAR reads LineType back as Line or
            // Curve only when the text equals the matching StringTable word.
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument(); // 寫開頭
            writer.WriteStartElement("VARData");  // '== 根節點NodeRoot
            for (int i = 0; i < data.Count; i++)
            {
                string[] tmpData = data[i];
                writer.WriteStartElement("VAR");

                writer.WriteElementString("No", tmpData[0]);
                writer.WriteElementString("LineType", tmpData[1]);

                writer.WriteElementString("StartStation", tmpData[2]);
                writer.WriteElementString("StartElevation", tmpData[3]);

                writer.WriteElementString("EndStation", tmpData[4]);
                writer.WriteElementString("EndElevation", tmpData[5]);

                writer.WriteElementString("GradeIn", tmpData[6]);
                writer.WriteElementString("GradeOut", tmpData[7]);

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            return true;
        }

        #endregion VAR for Vertical

        #region ELV for Superelevation

        // superelevation
        public static ELV ParseELV(string filename)
        {
            ELV result = new ELV();
            // Rows go into a local list that is assigned to the result only after the loop
            // finishes. On any exception the caller therefore gets an ELV whose list is the empty
            // one from its constructor, not a partial list.
            List<string[]> elvList = new List<string[]>();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filename);
                foreach (XmlNode N1 in doc.DocumentElement.ChildNodes)
                {
                    string N = N1.Name;
                    if (N == "ELV")
                    {
                        // The six columns are No, STN, LeftSuperElv, RightSuperElv, LeftWidth,
                        // RightWidth, the order ExportELV writes.
                        string[] elv = new string[6];
                        elv[0] = N1["No"].InnerText;
                        elv[1] = N1["STN"].InnerText;
                        elv[2] = N1["LeftSuperElv"].InnerText;
                        elv[3] = N1["RightSuperElv"].InnerText;
                        elv[4] = N1["LeftWidth"].InnerText;
                        elv[5] = N1["RightWidth"].InnerText;
                        elvList.Add(elv);
                    }
                }
                result.ELVList = elvList;
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool ExportELV(string filename, List<string[]> data)
        {
            // Like ExportVIP, this writes the file even for an empty list and does not check the
            // row count. Each row needs six entries.
            XmlTextWriter writer = new XmlTextWriter(filename, Encoding.UTF8);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument(); // 寫開頭
            writer.WriteStartElement("ELVData");  // '== 根節點NodeRoot
            for (int i = 0; i < data.Count; i++)
            {
                string[] tmpData = data[i];
                writer.WriteStartElement("ELV");
                writer.WriteStartElement("No"); // 子元素1
                writer.WriteString(tmpData[0]);
                writer.WriteEndElement();

                writer.WriteStartElement("STN"); // 子元素1
                writer.WriteString(tmpData[1]);
                writer.WriteEndElement();

                writer.WriteStartElement("LeftSuperElv");
                writer.WriteString(tmpData[2]);
                writer.WriteEndElement();

                writer.WriteStartElement("RightSuperElv");
                writer.WriteString(tmpData[3]);
                writer.WriteEndElement();

                writer.WriteStartElement("LeftWidth");
                writer.WriteString(tmpData[4]);
                writer.WriteEndElement();

                writer.WriteStartElement("RightWidth");
                writer.WriteString(tmpData[5]);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
            return true;
        }

        #endregion ELV for Superelevation

        #region PI to IP

        public static List<IntersectionPoint> ConvertToIPList(List<PI> tempPI)
        {
            // Builds one IntersectionPoint per PI, in input order; an empty input gives an empty
            // list.
            List<IntersectionPoint> IPs = new List<IntersectionPoint>();

            foreach (PI pi in tempPI)
            {
                // A new Coordinate is built from the PI's N and E values rather than reusing the
                // PI's own coordinate object.
                Coordinate coord = new Coordinate(pi.PICoordinate.N, pi.PICoordinate.E);
                double arcRadius = pi.ArcRadius;
                // Each spiral value is the square root of the arc radius times the spiral length,
                // which is the clothoid parameter A from A² = R·L. For R = 400 and a length of
                // 100, sqrt(40000) = 200. A zero length gives 0, and a negative product gives NaN.
                double inLength = Math.Sqrt(arcRadius * pi.SpiralInLength);
                double outLength = Math.Sqrt(arcRadius * pi.SpiralOutLength);

                // Every converted IP is given IntersectionPoint.IPOtion.Line.
                IntersectionPoint ip = new IntersectionPoint(coord, arcRadius, inLength, outLength, IntersectionPoint.IPOtion.Line);
                IPs.Add(ip);
            }
            return IPs;
        }

        #endregion PI to IP

        #region ImproveParse

        public static List<string[]> ParseCSVData(string path, int ColumnCount)
        {
            // Produces the same rows as ParseCSV: a 1-based line number in column 0 followed by
            // the comma-split fields, with blank lines numbered too.
            List<string[]> result = new List<string[]>();
            try
            {
                using (TextReader tr = new StreamReader(path))
                {
                    int index = 1;
                    string line = tr.ReadLine();
                    while (line != null)
                    {
                        string[] data = line.Split(',');
                        string[] t = new string[(data.Length + 1)];
                        t[0] = index.ToString();
                        for (int j = 0; j < data.Length; j++)
                        {
                            t[j + 1] = data[j];
                        }
                        result.Add(t);
                        index++;
                        line = tr.ReadLine();
                    }
                }
            }
            catch (Exception)
            {
            }
            // Errors are swallowed as in the other parsers, and the rows read so far are returned.
            return result;
        }

        #endregion ImproveParse
    }
}
