/*
 * Parses a tunnel design XML file into a caller-supplied TXL object. The root tunnel element
 * supplies a version number, a tunnel name and a station interval, and its children are routed by
 * tag name to readers for the horizontal alignment, the intersection-point list, the vertical
 * profile, template placement, cross-section templates and alignment offsets. The version parsed
 * in Read is kept in a field. It then decides which template-record reader runs and how template
 * placement builds its surfaces, so Read must set it before any of those readers runs. The
 * cross-section readers share a moving start point passed by ref, so each arc or line begins where
 * the previous one ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using SyteLin.DatabaseService.Database;
using SyteLin.DatabaseService.Tunnel;

namespace SyteLin.DatabaseService.TXL
{
    /// <summary>
    /// TXL File을 읽는 Class
    /// </summary>
    public class TXLReader
    {
        /// <summary>
        /// Created in the constructor and closed at the end of Read. The document itself is parsed
        /// through a separate StreamReader opened on file_, not through this reader.
        /// </summary>
        XmlTextReader tr;
        /// <summary>
        /// Holds the version from the root element's version attribute, which Read sets before any
        /// child section is read. The dispatch to ReadTemplateRecords58, 59 and 60 and the surface
        /// handling in both template-positioning readers compare against this field, so their
        /// version-dependent behaviour is only meaningful after Read has assigned it.
        /// </summary>
        double TXLVersion;

        /// <summary>
        /// Path given to the constructor. Read opens the file again from this path, so it must
        /// still name a readable file when Read is called, not only when the object is built.
        /// </summary>
        public string file_ = null;                    //⊙ GeoTunnel 추가 부분

        /// <summary>
        /// Only stores the path and creates the XML text reader. Nothing is parsed until Read is
        /// called, and the object is meant for one file.
        /// </summary>
        public TXLReader(string fileName)
        {
            tr = new XmlTextReader(fileName);

            file_ = fileName;                               //⊙ GeoTunnel 추가 부분
        }

        /// <summary>
        /// TXL 파일을 읽어서 txl에 채운다.
        /// </summary>
        public void Read(ref TXL txl)
        {
            // The whole file is loaded into memory as a DOM, so every later lookup works on nodes
            // and may visit the same children more than once, as the two passes below do.
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while the document is loaded.
            doc.XmlResolver = null;

            //⊙ XML.Load는 한글파일을 읽을때 파일포맷을 UTF8로 강제 변경한다. 
            //⊙ 그래서 UTF8로 인코딩하여 StreamReader을 통하여 파일을 열고 XmlDocument에 Load시킨다.  
            System.Text.Encoding enc = System.Text.Encoding.UTF8;
            // The using block disposes the StreamReader as soon as Load returns, because the
            // parsed document no longer needs the open file.
            using (System.IO.StreamReader fr = new System.IO.StreamReader(file_, enc))
                doc.Load(fr);

            // Tunnel
            XmlNodeList tunnelNodeList = doc.GetElementsByTagName("TrimbleTunnel");
            // GetElementsByTagName searches the whole tree at any depth, so exactly one root
            // tunnel element must exist anywhere in the file. With zero or several, Read returns
            // silently and txl keeps whatever it held before the call.
            if (tunnelNodeList.Count != 1) return;

            // -1 is the "not found" sentinel checked below. It is reset on each call so that a
            // version left over from an earlier Read on this object cannot leak into this one.
            TXLVersion = -1;

            // version
            XmlNode node = tunnelNodeList[0];
            foreach (XmlAttribute attr in node.Attributes)
            {
                if (attr.Name == "version")
                {
                    try
                    {
                        // For example, "5.9" becomes 5.9 and "6.0" becomes 6, which the template
                        // dispatch below treats as version 6.
                        TXLVersion = Convert.ToDouble(attr.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // A missing or unparsable version attribute ends here, so the caller gets a
            // FormatException before any section is read. An attribute whose value is literally -1
            // is handled the same way because it equals the sentinel.
            if (TXLVersion == -1) throw new FormatException("잘못된 형식의 TXL 파일입니다.");

            // Stored as the text of the parsed double rather than the attribute text, so "6.0" in
            // the file is stored as "6".
            txl.Version = TXLVersion.ToString();

            // tunnel name
            foreach (XmlNode childNode in node.ChildNodes)
            {
                // Children are matched by exact, case-sensitive element name, and names other than
                // these two are ignored in this pass. A repeated Name or StationInterval child
                // overwrites the earlier value.
                if (childNode.Name == "Name")
                {
                    txl.TunnelName = childNode.InnerText;
                }
                else if (childNode.Name == "StationInterval")
                {
                    try
                    {
                        // Text that is not an integer, such as "20.5" or an empty element, throws
                        // and falls back to 20. If there is no StationInterval child at all, the
                        // property is left as it was.
                        txl.StationInterval = Convert.ToInt32(childNode.InnerText);
                    }
                    catch
                    {
                        txl.StationInterval = 20;
                    }
                }
            }

            // Alignment
            XmlNodeList alignmentNodeList = tunnelNodeList[0].ChildNodes;
            // Second pass over the same children, routing each alignment and tunnel section to its
            // reader. The single-valued sections are assigned, so a repeated section replaces the
            // earlier one, while every TemplateRecord is appended in file order.
            foreach (XmlNode alignmentRecords in alignmentNodeList)
            {
                if (alignmentRecords.Name == "HorizontalAlignment")
                {

                    // Uses the newer horizontal reader, whose coordinates come from
                    // ReadCoordinate_gd.
                    txl.HAlignment_gd = ReadHorizontalAlignment(alignmentRecords);
                }
                else if (alignmentRecords.Name == "HorizontalAlignmentPIs")
                {
                    // An empty HorizontalAlignmentPIs element still produces a container, with an
                    // empty IntersectionPoints list.
                    txl.HAlignmentPIs = ReadHorizontalAlignmentPIs(alignmentRecords);
                }
                else if (alignmentRecords.Name == "VerticalAlignment")
                {
                    // The vertical reader appends each curve in file order, so the profile's
                    // element order follows the XML.
                    txl.VAlignment = ReadVerticalAlignment(alignmentRecords);
                }

                // Tunnel
                else if (alignmentRecords.Name == "TemplatePositioning")
                {
                    // Runs after TXLVersion has been set, because ReadTemplatePositioning checks
                    // it to decide whether real Surface children or placeholder surfaces are used.
                    txl.TempPositioning = ReadTemplatePositioning(alignmentRecords);
                }
                else if (alignmentRecords.Name == "TemplateRecord")
                {
                    // Versions are matched exactly: 5.8 or lower uses the single-surface reader,
                    // exactly 5.9 the per-TemplateSurface reader, and 6 or 6.1 the reader that
                    // scans every child. Any other value, such as 5.95 or 6.2, adds nothing for
                    // this record. txl.TemplateRecords must already be a non-null list, and a
                    // record reader that finds no Name child returns null, which is appended as it
                    // is.
                    if (TXLVersion <= 5.8)
                    {
                        txl.TemplateRecords.Add(ReadTemplateRecords58(alignmentRecords));
                    }
                    else if (TXLVersion == 5.9)
                    {
                        txl.TemplateRecords.Add(ReadTemplateRecords59(alignmentRecords));
                    }
                    else if ((TXLVersion == 6) || (TXLVersion == 6.1))
                    {
                        txl.TemplateRecords.Add(ReadTemplateRecords60(alignmentRecords));
                    }
                }
                else if (alignmentRecords.Name == "AlignmentOffsets")
                {
                    // Only the offsets reader's result is stored here, so the last
                    // AlignmentOffsets element in the file determines txl.AlignOffset.
                    txl.AlignOffset = ReadAlignmentOffsets(alignmentRecords);
                }
            }
            // Reached only when the file passes the root and version checks. The early return and
            // the exception above skip this Close call.
            tr.Close();
        }

        /// <summary>
        /// Older reader of the alignment; Read fills HAlignment_gd through ReadHorizontalAlignment
        /// below instead.
        /// </summary>
        private Database.HorizontalAlignment ReadHorizontalAlignment_back(XmlNode records)
        {
            // Builds a fresh alignment. A spiralType value other than the five names listed, or no
            // attribute at all, leaves the default SpiralType of HorizontalAlignment.
            Database.HorizontalAlignment hAlignment = new Database.HorizontalAlignment();

            // Spiral type Read
            foreach (XmlAttribute attr in records.Attributes)
            {
                if (attr.Name == "spiralType")
                {
                    string type = attr.InnerText;
                    if (type == "Clothoid")
                        hAlignment.SpiralType = Database.SpiralDefnType.Clothoid;
                    else if (type == "Cubic")
                        hAlignment.SpiralType = Database.SpiralDefnType.Cubic;
                    else if (type == "Bloss")
                        hAlignment.SpiralType = Database.SpiralDefnType.Bloss;
                    else if (type == "KoreanCubicParabola")
                        hAlignment.SpiralType = Database.SpiralDefnType.KoreanCubicParabola;
                    else if (type == "KoreanClothoid")
                        hAlignment.SpiralType = Database.SpiralDefnType.KoreanClothoid;
                }
            }

            // Elements are handed to AddElement in the order their XML elements appear, so the
            // file order defines the order of the geometry.
            foreach (XmlNode alignment in records)
            {

                if (alignment.Name == "StartStation")
                {
                    double starSta = 0;
                    // TryParse writes 0 into the out variable when parsing fails, so unparsable
                    // station text becomes 0 instead of raising an exception.
                    double.TryParse(alignment.InnerText, out starSta);

                    hAlignment.StartStation = starSta;
                }
                else if (alignment.Name == "EndStation")
                {
                    double endSta = 0;
                    double.TryParse(alignment.InnerText, out endSta);

                    hAlignment.EndStation = endSta;
                }
                else if (alignment.Name == "StartPoint")
                {
                    double startSta = hAlignment.StartStation;
                    // StartStation and KeyinMethod children are required here, because InnerText
                    // is read straight from the indexer result, which is null for a missing
                    // element. A missing StartCoordinate instead becomes the point (0, 0) through
                    // ReadCoordinate.
                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    Database.HorizontalAlignment.StartPoint startpoint = new Database.HorizontalAlignment.StartPoint(startSta, ReadCoordinate(alignment["StartCoordinate"]));
                    startpoint.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    hAlignment.StartPnt = startpoint;
                }
                else if (alignment.Name == "Straight")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    double length = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    // All five numeric children and KeyinMethod must exist for the same reason.
                    // Coordinate children may be absent, and a value that fails to parse becomes
                    // 0.
                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);
                    double.TryParse(alignment["Length"].InnerText, out length);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    Database.Straight straight = new Database.Straight();
                    straight.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    straight.StartStation = startSta;
                    straight.StartAzimuth_Deg = startAzi;
                    straight.StartCoordinate = ReadCoordinate(alignment["StartCoordinate"]);
                    straight.Length = length;
                    straight.EndStation = endSta;
                    straight.EndAzimuth_Deg = endAzi;
                    straight.EndCoordinate = ReadCoordinate(alignment["EndCoordinate"]);

                    hAlignment.AddElement(straight);
                }
                else if (alignment.Name == "Arc")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    Database.DirectionType direction = Database.DirectionType.Left;
                    double length = 0;
                    double radius = 0;
                    double angle = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);
                    string directString = alignment["Direction"].InnerText;

                    double.TryParse(alignment["Length"].InnerText, out length);
                    double.TryParse(alignment["Radius"].InnerText, out radius);
                    double.TryParse(alignment["Angle"].InnerText, out angle);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    // Direction starts as Left, and any text other than exactly "Right" or "Left"
                    // keeps that value.
                    if (directString == "Right")
                        direction = Database.DirectionType.Right;
                    else if (directString == "Left")
                        direction = Database.DirectionType.Left;

                    // The constructor takes the parsed length, radius and direction. Stations,
                    // azimuths, angle and coordinates are set afterwards as properties, straight
                    // from the file.
                    Database.RoadArc arc = new Database.RoadArc(length, radius, 0, direction);
                    arc.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    arc.StartStation = startSta;
                    arc.StartAzimuth_Deg = startAzi;
                    arc.StartCoordinate = ReadCoordinate(alignment["StartCoordinate"]);
                    arc.Angle_Deg = angle;
                    arc.EndStation = endSta;
                    arc.EndAzimuth_Deg = endAzi;
                    arc.EndCoordinate = ReadCoordinate(alignment["EndCoordinate"]);

                    hAlignment.AddElement(arc);
                }
                else if (alignment.Name == "EntrySpiral")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    Database.DirectionType direction = Database.DirectionType.Left;
                    double length = 0;
                    double endRadius = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);
                    string directString = alignment["Direction"].InnerText;

                    double.TryParse(alignment["Length"].InnerText, out length);
                    double.TryParse(alignment["EndRadius"].InnerText, out endRadius);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    if (directString == "Right")
                        direction = Database.DirectionType.Right;
                    else if (directString == "Left")
                        direction = Database.DirectionType.Left;

                    // The entry spiral is built from its EndRadius child, which is also copied
                    // into the EndRadius property below.
                    Database.EntrySpiral Espiral = new Database.EntrySpiral(length, endRadius, 0, direction);
                    Espiral.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    Espiral.StartStation = startSta;
                    Espiral.StartAzimuth_Deg = startAzi;
                    Espiral.StartCoordinate = ReadCoordinate(alignment["StartCoordinate"]);
                    Espiral.EndRadius = endRadius;
                    Espiral.EndStation = endSta;
                    Espiral.EndAzimuth_Deg = endAzi;
                    Espiral.EndCoordinate = ReadCoordinate(alignment["EndCoordinate"]);

                    hAlignment.AddElement(Espiral);
                }
                else if (alignment.Name == "ExitSpiral")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    Database.DirectionType direction = Database.DirectionType.Left;
                    double length = 0;
                    double startRadius = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);
                    string directString = alignment["Direction"].InnerText;

                    double.TryParse(alignment["Length"].InnerText, out length);
                    double.TryParse(alignment["StartRadius"].InnerText, out startRadius);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    if (directString == "Right")
                        direction = Database.DirectionType.Right;
                    else if (directString == "Left")
                        direction = Database.DirectionType.Left;

                    // The exit spiral reads a StartRadius child instead and passes that value to
                    // its constructor.
                    Database.ExitSpiral Exspiral = new Database.ExitSpiral(length, startRadius, 0, direction);
                    Exspiral.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    Exspiral.StartStation = startSta;
                    Exspiral.StartAzimuth_Deg = startAzi;
                    Exspiral.StartCoordinate = ReadCoordinate(alignment["StartCoordinate"]);
                    Exspiral.EndRadius = startRadius;
                    Exspiral.EndStation = endSta;
                    Exspiral.EndAzimuth_Deg = endAzi;
                    Exspiral.EndCoordinate = ReadCoordinate(alignment["EndCoordinate"]);

                    hAlignment.AddElement(Exspiral);
                }
            }

            // An empty alignment element returns an alignment with no elements and with stations
            // left at their defaults.
            return hAlignment;
        }

        /// <summary>
        /// ⊙ GeoTunnel Class 변경 버전
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        private SyteLin.DatabaseService.Database.HorizontalAlignment ReadHorizontalAlignment(XmlNode records)
        {
            // Follows the same parsing rules as the older reader above, with coordinates built by
            // ReadCoordinate_gd and the direction decided inside the constructor call.
            SyteLin.DatabaseService.Database.HorizontalAlignment hAlignment = new SyteLin.DatabaseService.Database.HorizontalAlignment();

            // Spiral type Read
            foreach (XmlAttribute attr in records.Attributes)
            {
                // The attribute must match one of the five names exactly, including case. Anything
                // else leaves the default spiral type.
                if (attr.Name == "spiralType")
                {
                    string type = attr.InnerText;
                    if (type == "Clothoid")
                        hAlignment.SpiralType = SpiralDefnType.Clothoid;
                    else if (type == "Cubic")
                        hAlignment.SpiralType = SpiralDefnType.Cubic;
                    else if (type == "Bloss")
                        hAlignment.SpiralType = SpiralDefnType.Bloss;
                    else if (type == "KoreanCubicParabola")
                        hAlignment.SpiralType = SpiralDefnType.KoreanCubicParabola;
                    else if (type == "KoreanClothoid")
                        hAlignment.SpiralType = SpiralDefnType.KoreanClothoid;
                }
            }

            // Iterates all child nodes, including comments. Comments fail every name test and are
            // skipped. Elements are appended through AddElement in file order.
            foreach (XmlNode alignment in records)
            {

                if (alignment.Name == "StartStation")
                {
                    double starSta = 0;
                    // A failed parse yields 0 through TryParse. For example,
                    // <StartStation>abc</StartStation> sets the alignment's start station to 0.
                    double.TryParse(alignment.InnerText, out starSta);

                    hAlignment.StartStation = starSta;
                }
                else if (alignment.Name == "EndStation")
                {
                    double endSta = 0;
                    double.TryParse(alignment.InnerText, out endSta);

                    hAlignment.EndStation = endSta;
                }
                else if (alignment.Name == "StartPoint")
                {
                    // StartPoint needs StartStation and KeyinMethod children, since InnerText is
                    // taken from the indexer result directly. A missing StartCoordinate child
                    // gives the point (0, 0).
                    double startSta = hAlignment.StartStation;
                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint startpoint = new SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint(startSta, ReadCoordinate_gd(alignment["StartCoordinate"]));      //⊙ GeoTunnel 수정 부분
                    startpoint.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    hAlignment.StartPnt = startpoint;
                }
                else if (alignment.Name == "Straight")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    double length = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    // Each of these five children and KeyinMethod must be present for InnerText to
                    // be read. Text that fails to parse becomes 0, so <Length>abc</Length> gives a
                    // straight of length 0.
                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);
                    double.TryParse(alignment["Length"].InnerText, out length);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    SyteLin.DatabaseService.Database.Straight straight = new SyteLin.DatabaseService.Database.Straight();
                    straight.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    straight.StartStation = startSta;
                    straight.StartAzimuth_Deg = startAzi;
                    straight.StartCoordinate = ReadCoordinate_gd(alignment["StartCoordinate"]);
                    straight.Length = length;
                    straight.EndStation = endSta;
                    straight.EndAzimuth_Deg = endAzi;
                    straight.EndCoordinate = ReadCoordinate_gd(alignment["EndCoordinate"]);

                    hAlignment.AddElement(straight);
                }
                else if (alignment.Name == "Arc")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    // Direction is read before the numeric fields because the constructor below
                    // needs it. Only the exact string "Right" selects right; anything else is left.
                    string directString = alignment["Direction"].InnerText;

                    double length = 0;
                    double radius = 0;
                    double angle = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);

                    double.TryParse(alignment["Length"].InnerText, out length);
                    double.TryParse(alignment["Radius"].InnerText, out radius);
                    double.TryParse(alignment["Angle"].InnerText, out angle);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    SyteLin.DatabaseService.Database.RoadArc arc = null;
                    if (directString == "Right")
                         arc = new SyteLin.DatabaseService.Database.RoadArc(length, radius, 0, DirectionType.Right);
                    else
                         arc = new SyteLin.DatabaseService.Database.RoadArc(length, radius, 0, DirectionType.Left);

                    // KeyinMethod is required as well. The text is stored as read, without
                    // checking it against any list.
                    arc.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    arc.StartStation = startSta;
                    arc.StartAzimuth_Deg = startAzi;
                    arc.StartCoordinate = ReadCoordinate_gd(alignment["StartCoordinate"]);
                    // Angle, stations, azimuths and both end coordinates are taken from the file
                    // as given. This reader does not compare them with the length, radius or
                    // direction.
                    arc.Angle_Deg = angle;
                    arc.EndStation = endSta;
                    arc.EndAzimuth_Deg = endAzi;
                    arc.EndCoordinate = ReadCoordinate_gd(alignment["EndCoordinate"]);

                    hAlignment.AddElement(arc);
                }
                else if (alignment.Name == "EntrySpiral")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    // Same direction rule as the arc: only the exact text "Right" gives a
                    // right-hand spiral, and everything else gives a left-hand one.
                    string directString = alignment["Direction"].InnerText;

                    double length = 0;
                    double endRadius = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);

                    double.TryParse(alignment["Length"].InnerText, out length);
                    // The EndRadius value is used twice: it is passed to the constructor and also
                    // copied into the EndRadius property.
                    double.TryParse(alignment["EndRadius"].InnerText, out endRadius);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    SyteLin.DatabaseService.Database.EntrySpiral Espiral = null;
                    if (directString == "Right")
                        Espiral = new SyteLin.DatabaseService.Database.EntrySpiral(length, endRadius, 0, DirectionType.Right);
                    else
                        Espiral = new SyteLin.DatabaseService.Database.EntrySpiral(length, endRadius, 0, DirectionType.Left);

                    Espiral.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    Espiral.StartStation = startSta;
                    Espiral.StartAzimuth_Deg = startAzi;
                    Espiral.StartCoordinate = ReadCoordinate_gd(alignment["StartCoordinate"]);
                    Espiral.EndRadius = endRadius;
                    Espiral.EndStation = endSta;
                    Espiral.EndAzimuth_Deg = endAzi;
                    Espiral.EndCoordinate = ReadCoordinate_gd(alignment["EndCoordinate"]);

                    hAlignment.AddElement(Espiral);
                }
                else if (alignment.Name == "ExitSpiral")
                {
                    double startSta = 0;
                    double startAzi = 0;
                    string directString = alignment["Direction"].InnerText;

                    double length = 0;
                    double startRadius = 0;
                    double endSta = 0;
                    double endAzi = 0;

                    double.TryParse(alignment["StartStation"].InnerText, out startSta);
                    double.TryParse(alignment["StartAzimuth"].InnerText, out startAzi);

                    double.TryParse(alignment["Length"].InnerText, out length);
                    // The exit spiral reads StartRadius instead of EndRadius and passes it to its
                    // constructor.
                    double.TryParse(alignment["StartRadius"].InnerText, out startRadius);
                    double.TryParse(alignment["EndStation"].InnerText, out endSta);
                    double.TryParse(alignment["EndAzimuth"].InnerText, out endAzi);

                    SyteLin.DatabaseService.Database.ExitSpiral Exspiral = null;
                    // Direction follows the same rule: "Right" exactly, otherwise Left.
                    if (directString == "Right")
                        Exspiral = new SyteLin.DatabaseService.Database.ExitSpiral(length, startRadius, 0, DirectionType.Right);
                    else
                        Exspiral = new SyteLin.DatabaseService.Database.ExitSpiral(length, startRadius, 0, DirectionType.Left);

                    Exspiral.KeyinMethod = alignment["KeyinMethod"].InnerText;
                    Exspiral.StartStation = startSta;
                    Exspiral.StartAzimuth_Deg = startAzi;
                    Exspiral.StartCoordinate = ReadCoordinate_gd(alignment["StartCoordinate"]);
                    Exspiral.EndRadius = startRadius;
                    Exspiral.EndStation = endSta;
                    Exspiral.EndAzimuth_Deg = endAzi;
                    Exspiral.EndCoordinate = ReadCoordinate_gd(alignment["EndCoordinate"]);

                    hAlignment.AddElement(Exspiral);
                }
            }

            // Returned even when no geometry children were found. In that case the alignment is
            // empty and keeps default stations.
            return hAlignment;
        }

        /// <summary>
        /// xml Node에서 Coordinate(N,E)를 읽는다. 좌표계가 Local 좌표계임을 유의
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        private Database.Coordinate ReadCoordinate(XmlElement elem)
        {
            // Both start at 0, so a null element, for example a missing StartCoordinate, yields
            // the point (0, 0).
            double north = 0;
            double east = 0;

            if (elem != null)
            {
                // When the element exists, both North and East children are required for InnerText
                // to be read. TryParse turns unparsable text into 0, so <North>x</North> gives
                // north 0.
                double.TryParse(elem["North"].InnerText, out north);
                double.TryParse(elem["East"].InnerText, out east);
            }

            // Arguments are passed north first, then east.
            return new Database.Coordinate(north, east);
        }


        /// <summary>
        /// xml Node에서 Coordinate(N,E)를 읽는다. 좌표계가 Local 좌표계임을 유의
        /// </summary>
        /// <param name="elem"></param>
        /// <returns></returns>
        private SyteLin.DatabaseService.Database.Coordinate ReadCoordinate_gd(XmlElement elem)
        {
            // Same rules as ReadCoordinate: a null element gives (0, 0), and an element that is
            // present must have both North and East children.
            double north = 0;
            double east = 0;

            if (elem != null)
            {
                double.TryParse(elem["North"].InnerText, out north);
                double.TryParse(elem["East"].InnerText, out east);
            }
            return new SyteLin.DatabaseService.Database.Coordinate(north, east);
        }

        /// <summary>
        /// xml Node에서 HorizontalAlignmentPIs(교점 목록)를 읽는다.
        /// </summary>
        /// <param name="PIs"></param>
        /// <returns></returns>
        private HorizontalAlignmentPIs ReadHorizontalAlignmentPIs(XmlNode PIs)
        {
            // Builds the PI container. Its spiralType attribute maps the same five names as the
            // horizontal alignment readers, and other values keep the default.
            HorizontalAlignmentPIs hAlignmentPIs = new HorizontalAlignmentPIs();
            // Filled locally and assigned once at the end, so the result holds only the PIs built
            // in this call.
            List<PI> Pis = new List<PI>();
            foreach (XmlAttribute attr in PIs.Attributes)
            {
                if (attr.Name == "spiralType")
                {
                    string type = attr.InnerText;
                    if (type == "Clothoid")
                        hAlignmentPIs.SpiralType = SpiralDefnType.Clothoid;
                    else if (type == "Cubic")
                        hAlignmentPIs.SpiralType = SpiralDefnType.Cubic;
                    else if (type == "Bloss")
                        hAlignmentPIs.SpiralType = SpiralDefnType.Bloss;
                    else if (type == "KoreanCubicParabola")
                        hAlignmentPIs.SpiralType = SpiralDefnType.KoreanCubicParabola;
                    else if (type == "KoreanClothoid")
                        hAlignmentPIs.SpiralType = SpiralDefnType.KoreanClothoid;
                }
            }
            // Each child is either StartPI, PI or something else. The per-child locals below are
            // declared inside the loop, so no value carries over from one PI to the next.
            foreach (XmlNode alignmentPI in PIs)
            {
                XmlNodeList alignments = alignmentPI.ChildNodes;
                // Used when the child has no KeyinMethod element of its own.
                string KeyinMethod = "UserDefinedCoordinates";
                double startSta = 0.0;
                // Stays null unless a PICoordinate with at least one child node is found. A null
                // here drops the whole PI at the bottom of the loop.
                SyteLin.DatabaseService.Database.Coordinate picoordinate = null;
                PI pi = null;
                // Default curve type. A PI whose CurveType is missing or matches none of the three
                // known strings keeps it.
                PI.PICurveType piType = PI.PICurveType.PI;
                double arcRadius = 0.0;
                double arcLength = 0.0;
                double SpiralInLength = 0.0;
                double SpiralOutLength = 0.0;

                // A StartPI supplies a key-in method, a start station and a coordinate. It never
                // reads radius, length or spiral lengths, so those stay 0.0.
                if (alignmentPI.Name == "StartPI")
                {
                    double picoordinateNorth = 0.0;
                    double picoordinateEast = 0.0;
                    foreach (XmlNode alignment in alignments)
                    {
                        if (alignment.Name == "KeyinMethod")
                        {
                            KeyinMethod = alignment.InnerText;
                        }
                        else if (alignment.Name == "StartStation")
                        {
                            startSta = Convert.ToDouble(alignment.InnerText);
                        }
                        else if (alignment.Name == "PICoordinate")
                        {
                            // The coordinate is rebuilt after each child of PICoordinate, so once
                            // both North and East have been seen it holds both. If only North
                            // exists, East stays 0.0.
                            foreach (XmlNode picooridinateData in alignment.ChildNodes)
                            {
                                if (picooridinateData.Name == "North")
                                {
                                    picoordinateNorth = Convert.ToDouble(picooridinateData.InnerText);
                                }
                                else if (picooridinateData.Name == "East")
                                {
                                    picoordinateEast = Convert.ToDouble(picooridinateData.InnerText);    
                                }
                                
                                picoordinate = new SyteLin.DatabaseService.Database.Coordinate(picoordinateNorth,picoordinateEast);
                            }
                         
                        }
                    }
                    // Set after the child loop, so a StartPI gets the StartPI curve type
                    // regardless of its children.
                    piType = PI.PICurveType.StartPI;
                }
                else if (alignmentPI.Name == "PI")
                {
                    // A PI's StartStation child is not read here, so every ordinary PI keeps a
                    // start station of 0.0.
                    foreach (XmlNode alignment in alignments)
                    {
                        if (alignment.Name == "CurveType")
                        {
                            // The match is exact text: "Circular", "SpiralArcSpiral" or
                            // "SpiralSpiral". For example, "circular" in lower case keeps the
                            // default PI type.
                            if (alignment.InnerText == "Circular")
                            {
                               piType = PI.PICurveType.Circular;
                           }
                            else if (alignment.InnerText == "SpiralArcSpiral")
                            {
                                piType = PI.PICurveType.SpiralArcSpiral;

                            }
                            else if (alignment.InnerText == "SpiralSpiral")
                            {
                                piType = PI.PICurveType.SpiralSpiral;

                            }
                        }
                        else if (alignment.Name == "KeyinMethod")
                        {
                            KeyinMethod = alignment.InnerText;
                        }
                        else if (alignment.Name == "PICoordinate")
                        {
                            // picoordinate
                            XmlNodeList picoordinates = alignment.ChildNodes;
                            double picoordinateNorth = 0.0;
                            double picoordinateEast = 0.0;
                            foreach (XmlNode picooridinateData in picoordinates)
                            {
                                if (picooridinateData.Name == "North")
                                {
                                    picoordinateNorth = Convert.ToDouble(picooridinateData.InnerText);
                                }
                                else if (picooridinateData.Name == "East")
                                {
                                    picoordinateEast = Convert.ToDouble(picooridinateData.InnerText);
                                }
                                // Rebuilt after every child in the same way as for StartPI. The
                                // order of North and East inside PICoordinate does not matter.
                                picoordinate = new SyteLin.DatabaseService.Database.Coordinate(picoordinateNorth, picoordinateEast);
                            }
                        }
                        else if (alignment.Name == "ArcRadius")
                        {
                            // No try here either, so an empty ArcRadius element throws. ArcLength
                            // and the two spiral lengths behave the same way.
                            arcRadius = Convert.ToDouble(alignment.InnerText);
                        }
                        else if (alignment.Name == "ArcLength")
                        {
                            arcLength = Convert.ToDouble(alignment.InnerText);
                        }
                        else if (alignment.Name == "SpiralInLength")
                        {
                            SpiralInLength = Convert.ToDouble(alignment.InnerText);
                        }
                     
                        else if (alignment.Name == "SpiralOutLength")
                        {
                            SpiralOutLength = Convert.ToDouble(alignment.InnerText);
                        }
                    }
                }
                // Only children that produced a coordinate become PIs. Comments and unknown
                // elements leave picoordinate null and are skipped.
                if (picoordinate!=null)
                {
                    // Every collected value is copied onto the new PI. For example, a PI with
                    // CurveType "Circular", ArcRadius 300 and no spiral lengths ends with
                    // SpiralInLength and SpiralOutLength 0.0.
                    pi = new PI(picoordinate);
                    pi.CurveType = piType;
                    pi.KeyinMethod = KeyinMethod;
                    pi.StartStation = startSta;
                    pi.ArcRadius = arcRadius;
                    pi.ArcLength = arcLength;
                    pi.SpiralInLength = SpiralInLength;
                    pi.SpiralOutLength = SpiralOutLength;
                    Pis.Add(pi);
                }
            }
            // Assigned whether or not any PI was built, so an element without PIs gives an empty
            // list, not null.
            hAlignmentPIs.IntersectionPoints = Pis;
            return hAlignmentPIs;
        }

        // 종단방향선형(수직정렬) 정보를 읽는다.
        private VerticalAlignment ReadVerticalAlignment(XmlNode records)
        {
            // Starts from the VerticalAlignment defaults. Stations are overwritten only when their
            // text parses.
            VerticalAlignment vAlignment = new VerticalAlignment();

            // Stations are read here directly. Each curve element is handed to a dedicated reader
            // that appends to vAlignment itself.
            foreach (XmlNode alignment in records.ChildNodes)
            {
                if (alignment.Name == "StartStation")
                {
                    try
                    {
                        // A parse failure is swallowed and leaves the default start station in
                        // place. EndStation below works the same way.
                        vAlignment.StartStation = Convert.ToDouble(alignment.InnerText);
                    }
                    catch
                    {
                    }

                    continue;
                }
                else if (alignment.Name == "EndStation")
                {
                    try
                    {
                        vAlignment.EndStation = Convert.ToDouble(alignment.InnerText);
                    }
                    catch
                    {
                    }

                    continue;
                }
                else if (alignment.Name == "VerticalPoint")
                {
                    // Each curve reader appends only when its element held a usable intersection
                    // point. An element without one adds nothing to the profile.
                    ReadVerticalPoint(alignment, ref vAlignment);
                }
                else if (alignment.Name == "VerticalArc")
                {
                    ReadVerticalArc(alignment, ref vAlignment);
                }
                else if (alignment.Name == "VerticalParabola")
                {
                    ReadVerticalParabola(alignment, ref vAlignment);
                }
                else if (alignment.Name == "VerticalAsymmetricParabola")
                {
                    // Any other child name, such as a comment, is ignored without error.
                    ReadVerticalAsymmetricParabola(alignment, ref vAlignment);
                }
            }

            return vAlignment;
        }

        // VerticalPoint 정보를 읽는다.
        private void ReadVerticalPoint(XmlNode verticalPnt, ref VerticalAlignment verticalAlign)
        {
            // Children are processed in file order, and that order matters. KeyinMethod is passed
            // into the constructor, and grades are applied only to a point that already exists.
            XmlNodeList keyinData = verticalPnt.ChildNodes;
            VerticalPoint pnt = null;

            // VPI is the default. Text other than "VPI" or "StartAndEndPoints" keeps the value
            // chosen last.
            VerticalKeyinMethodType keyinMethod = VerticalKeyinMethodType.VPI;

            foreach (XmlNode key in keyinData)
            {
                if (key.Name == "KeyinMethod")
                {
                    string keyMethod = key.InnerText;
                    if (keyMethod == "VPI")
                        keyinMethod = VerticalKeyinMethodType.VPI;
                    else if (keyMethod == "StartAndEndPoints")
                        keyinMethod = VerticalKeyinMethodType.StartAndEndPoints;
                }
                else if (key.Name == "IntersectionPoint")
                {
                    // Stays null until both station and elevation parse.
                    VerticalPointType vptInter = null;

                    // NaN marks "not read yet". A value still NaN after the loop means the child
                    // was missing or its text did not convert.
                    double inteX = double.NaN;
                    double inteY = double.NaN;

                    foreach (XmlNode inter in key.ChildNodes)
                    {
                        if (inter.Name == "Station")
                        {
                            try
                            {
                                inteX = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (inter.Name == "Elevation")
                        {
                            try
                            {
                                inteY = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Both coordinates are required. For example, station 120.5 with no Elevation
                    // child creates no point. A second IntersectionPoint replaces the earlier
                    // point and drops any grades already set on it.
                    if (!double.IsNaN(inteX) && !double.IsNaN(inteY))
                    {
                        vptInter = new VerticalPointType(inteX, inteY);

                        // The key-in method held at this moment is used. A KeyinMethod element
                        // that appears after IntersectionPoint does not reach this point.
                        pnt = new VerticalPoint(keyinMethod, vptInter);
                    }
                }
                else if (key.Name == "GradeIn")
                {
                    double gradeIn = double.NaN;
                    try
                    {
                        gradeIn = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    // A grade that appears before IntersectionPoint is discarded, because pnt is
                    // still null. Text that does not convert stays NaN and is discarded as well.
                    // GradeOut below follows the same rule.
                    if (pnt != null && !double.IsNaN(gradeIn))
                    {
                        pnt.GradeIn = gradeIn;
                    }
                }
                else if (key.Name == "GradeOut")
                {
                    double gradeOut = double.NaN;
                    try
                    {
                        gradeOut = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (pnt != null && !double.IsNaN(gradeOut))
                    {
                        pnt.GradeOut = gradeOut;
                    }
                }
            }

            // Nothing is added when no valid intersection point was found, so a malformed point
            // disappears from the profile instead of raising an error.
            if (pnt != null)
            {
                verticalAlign.Add(pnt);
            }
        }

        // VerticalArc 정보를 읽는다.
        private void ReadVerticalArc(XmlNode verticalArc, ref VerticalAlignment verticalAlign)
        {
            // Same order rules as ReadVerticalPoint: KeyinMethod must come before
            // IntersectionPoint, and every other field after it.
            XmlNodeList keyinData = verticalArc.ChildNodes;
            VerticalArc arc = null;

            VerticalKeyinMethodType keyinMethod = VerticalKeyinMethodType.VPI;

            foreach (XmlNode key in keyinData)
            {
                if (key.Name == "KeyinMethod")
                {
                    string keyMethod = key.InnerText;
                    if (keyMethod == "VPI")
                        keyinMethod = VerticalKeyinMethodType.VPI;
                    else if (keyMethod == "StartAndEndPoints")
                        keyinMethod = VerticalKeyinMethodType.StartAndEndPoints;
                }
                else if (key.Name == "IntersectionPoint")
                {
                    VerticalPointType vptInter;

                    double inteX = double.NaN;
                    double inteY = double.NaN;

                    foreach (XmlNode inter in key.ChildNodes)
                    {
                        if (inter.Name == "Station")
                        {
                            try
                            {
                                inteX = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (inter.Name == "Elevation")
                        {
                            try
                            {
                                inteY = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Both station and elevation are required. A later IntersectionPoint replaces
                    // the arc together with everything already set on it.
                    if (!double.IsNaN(inteX) && !double.IsNaN(inteY))
                    {
                        vptInter = new VerticalPointType(inteX, inteY);

                        arc = new VerticalArc(keyinMethod, vptInter);
                    }
                }
                else if (key.Name == "Radius")
                {
                    double radius = double.NaN;
                    try
                    {
                        radius = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    // Radius and Length are applied only to an existing arc, so a value that
                    // parses but arrives before IntersectionPoint is dropped.
                    if (!double.IsNaN(radius) && arc != null)
                    {
                        arc.Radius = radius;
                    }
                }
                else if (key.Name == "Length")
                {
                    double length = double.NaN;
                    try
                    {
                        length = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (!double.IsNaN(length) && arc != null)
                    {
                        arc.Length = length;
                    }
                }
                else if (key.Name == "StartPoint")
                {
                    // Filled only when both station and elevation of the start point parse.
                    // Otherwise the arc's StartPoint is left unchanged.
                    VerticalPointType startPoint = null;
                    double startX = double.NaN;
                    double startY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                startX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                startY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Unlike Radius or Length, this assignment does not check arc, so it relies on
                    // IntersectionPoint having created one earlier in the file. The end point,
                    // centre point and sag/summit point branches rely on the same order.
                    if (!double.IsNaN(startX) && !double.IsNaN(startY))
                    {
                        startPoint = new VerticalPointType(startX, startY);

                        arc.StartPoint = startPoint;
                    }
                }
                else if (key.Name == "EndPoint")
                {
                    VerticalPointType endPoint = null;
                    double endPntX = double.NaN;
                    double endPntY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                endPntX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                endPntY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(endPntX) && !double.IsNaN(endPntY))
                    {
                        endPoint = new VerticalPointType(endPntX, endPntY);

                        arc.EndPoint = endPoint;
                    }
                }
                else if (key.Name == "CenterPoint" || key.Name == "CentrePoint")  //・ Keyword 다른 데이터 처리 리포트
                {
                    // Both spellings of the centre-point tag are accepted and fill the same
                    // property.
                    VerticalPointType centerPoint = null;
                    double centerPntX = double.NaN;
                    double centerPntY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                centerPntX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                centerPntY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(centerPntX) && !double.IsNaN(centerPntY))
                    {
                        centerPoint = new VerticalPointType(centerPntX, centerPntY);

                        arc.CenterPoint = centerPoint;
                    }
                }
                else if (key.Name == "SagSummitPoint")
                {
                    VerticalPointType summitPnt = null;
                    double summitX = double.NaN;
                    double summitY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                summitX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                summitY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(summitX) && !double.IsNaN(summitY))
                    {
                        summitPnt = new VerticalPointType(summitX, summitY);

                        // Set only when both values parse. A partial sag/summit point leaves the
                        // property untouched.
                        arc.SagSummitPoint = summitPnt;
                    }
                }
                else if (key.Name == "GradeIn")
                {
                    double gradeIn = double.NaN;
                    try
                    {
                        gradeIn = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (arc != null && !double.IsNaN(gradeIn))
                    {
                        arc.GradeIn = gradeIn;
                    }
                }
                else if (key.Name == "GradeOut")
                {
                    double gradeOut = double.NaN;
                    try
                    {
                        gradeOut = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (arc != null && !double.IsNaN(gradeOut))
                    {
                        arc.GradeOut = gradeOut;
                    }
                }
                else if (key.Name == "KFactor")
                {
                    double kFactor = double.NaN;
                    try
                    {
                        kFactor = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    // KFactor follows the grade pattern: it is ignored before IntersectionPoint
                    // and ignored when its text does not convert.
                    if (arc != null && !double.IsNaN(kFactor))
                    {
                        arc.KFactor = kFactor;
                    }
                }
            }

            // Appended only when an arc exists, in the position of its element in the file.
            if (arc != null)
            {
                verticalAlign.Add(arc);
            }
        }

        // VerticalParabola 정보를 읽는다.
        private void ReadVerticalParabola(XmlNode verticalPara, ref VerticalAlignment verticalAlign)
        {
            // Same order rules as the arc reader. A parabola reads start, end and sag/summit
            // points, grades, Length and KFactor, but no radius or centre point.
            XmlNodeList keyinData = verticalPara.ChildNodes;
            VerticalParabola para = null;

            VerticalKeyinMethodType keyinMethod = VerticalKeyinMethodType.VPI;

            foreach (XmlNode key in keyinData)
            {
                if (key.Name == "KeyinMethod")
                {
                    string keyMethod = key.InnerText;
                    if (keyMethod == "VPI")
                        keyinMethod = VerticalKeyinMethodType.VPI;
                    else if (keyMethod == "StartAndEndPoints")
                        keyinMethod = VerticalKeyinMethodType.StartAndEndPoints;
                }
                else if (key.Name == "IntersectionPoint")
                {
                    VerticalPointType vptInter;

                    double inteX = double.NaN;
                    double inteY = double.NaN;

                    foreach (XmlNode inter in key.ChildNodes)
                    {
                        if (inter.Name == "Station")
                        {
                            try
                            {
                                inteX = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (inter.Name == "Elevation")
                        {
                            try
                            {
                                inteY = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Both coordinates must parse before the parabola is created with the current
                    // key-in method.
                    if (!double.IsNaN(inteX) && !double.IsNaN(inteY))
                    {
                        vptInter = new VerticalPointType(inteX, inteY);

                        para = new VerticalParabola(keyinMethod, vptInter);
                    }
                }
                else if (key.Name == "StartPoint")
                {
                    VerticalPointType startPoint = null;
                    double startX = double.NaN;
                    double startY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                startX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                startY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // This assignment relies on para having been created by an earlier
                    // IntersectionPoint, as do the end point and sag/summit point branches.
                    if (!double.IsNaN(startX) && !double.IsNaN(startY))
                    {
                        startPoint = new VerticalPointType(startX, startY);

                        para.StartPoint = startPoint;
                    }
                }
                else if (key.Name == "EndPoint")
                {
                    VerticalPointType endPoint = null;
                    double endPntX = double.NaN;
                    double endPntY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                endPntX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                endPntY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(endPntX) && !double.IsNaN(endPntY))
                    {
                        endPoint = new VerticalPointType(endPntX, endPntY);

                        para.EndPoint = endPoint;
                    }
                }
                else if (key.Name == "SagSummitPoint")
                {
                    VerticalPointType summitPnt = null;
                    double summitX = double.NaN;
                    double summitY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                summitX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                summitY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(summitX) && !double.IsNaN(summitY))
                    {
                        summitPnt = new VerticalPointType(summitX, summitY);

                        para.SagSummitPoint = summitPnt;
                    }
                }
                else if (key.Name == "GradeIn")
                {
                    double gradeIn = double.NaN;
                    try
                    {
                        gradeIn = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (para != null && !double.IsNaN(gradeIn))
                    {
                        para.GradeIn = gradeIn;
                    }
                }
                else if (key.Name == "GradeOut")
                {
                    double gradeOut = double.NaN;
                    try
                    {
                        gradeOut = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (para != null && !double.IsNaN(gradeOut))
                    {
                        para.GradeOut = gradeOut;
                    }
                }
                else if (key.Name == "Length")
                {
                    double length = double.NaN;
                    try
                    {
                        length = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    // Length is applied only when it parses and a parabola already exists.
                    if (!double.IsNaN(length) && para != null)
                    {
                        para.Length = length;
                    }
                }
                else if (key.Name == "KFactor")
                {
                    double kFactor = double.NaN;
                    try
                    {
                        kFactor = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (para != null && !double.IsNaN(kFactor))
                    {
                        para.KFactor = kFactor;
                    }
                }
            }

            // The parabola is appended only if an intersection point created it.
            if (para != null)
            {
                verticalAlign.Add(para);
            }
        }

        // VerticalAsymmetricParabola 정보를 읽는다.
        private void ReadVerticalAsymmetricParabola(XmlNode verticalAsymPara, ref VerticalAlignment verticalAlign)
        {
            // Differs from the symmetric parabola by reading LengthIn and LengthOut in place of a
            // single Length. It keeps the same order rules.
            XmlNodeList keyinData = verticalAsymPara.ChildNodes;
            VerticalAsymmetricParabola asymPara = null;

            VerticalKeyinMethodType keyinMethod = VerticalKeyinMethodType.VPI;

            foreach (XmlNode key in keyinData)
            {
                if (key.Name == "KeyinMethod")
                {
                    string keyMethod = key.InnerText;
                    if (keyMethod == "VPI")
                        keyinMethod = VerticalKeyinMethodType.VPI;
                    else if (keyMethod == "StartAndEndPoints")
                        keyinMethod = VerticalKeyinMethodType.StartAndEndPoints;
                }
                else if (key.Name == "IntersectionPoint")
                {
                    VerticalPointType vptInter;

                    double inteX = double.NaN;
                    double inteY = double.NaN;

                    foreach (XmlNode inter in key.ChildNodes)
                    {
                        if (inter.Name == "Station")
                        {
                            try
                            {
                                inteX = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (inter.Name == "Elevation")
                        {
                            try
                            {
                                inteY = Convert.ToDouble(inter.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // The asymmetric parabola is created only from a complete intersection point,
                    // using the key-in method read so far.
                    if (!double.IsNaN(inteX) && !double.IsNaN(inteY))
                    {
                        vptInter = new VerticalPointType(inteX, inteY);

                        asymPara = new VerticalAsymmetricParabola(keyinMethod, vptInter);
                    }
                }
                else if (key.Name == "LengthIn")
                {
                    double lenIn = double.NaN;
                    try
                    {
                        lenIn = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    // Each side length is applied separately, so a file may give only one of them
                    // and the other keeps its default.
                    if (!double.IsNaN(lenIn) && asymPara != null)
                    {
                        asymPara.LengthIn = lenIn;
                    }
                }
                else if (key.Name == "LengthOut")
                {
                    double lenOut = double.NaN;
                    try
                    {
                        lenOut = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (!double.IsNaN(lenOut) && asymPara != null)
                    {
                        asymPara.LengthOut = lenOut;
                    }
                }
                else if (key.Name == "StartPoint")
                {
                    VerticalPointType startPoint = null;
                    double startX = double.NaN;
                    double startY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                startX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                startY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(startX) && !double.IsNaN(startY))
                    {
                        startPoint = new VerticalPointType(startX, startY);

                        // Relies on asymPara having been created earlier in the file. The end
                        // point and sag/summit point branches rely on the same order.
                        asymPara.StartPoint = startPoint;
                    }
                }
                else if (key.Name == "EndPoint")
                {
                    VerticalPointType endPoint = null;
                    double endPntX = double.NaN;
                    double endPntY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                endPntX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                endPntY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(endPntX) && !double.IsNaN(endPntY))
                    {
                        endPoint = new VerticalPointType(endPntX, endPntY);

                        asymPara.EndPoint = endPoint;
                    }
                }
                else if (key.Name == "SagSummitPoint")
                {
                    VerticalPointType summitPnt = null;
                    double summitX = double.NaN;
                    double summitY = double.NaN;

                    foreach (XmlNode sPnt in key.ChildNodes)
                    {
                        if (sPnt.Name == "Station")
                        {
                            try
                            {
                                summitX = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }

                            continue;
                        }
                        else if (sPnt.Name == "Elevation")
                        {
                            try
                            {
                                summitY = Convert.ToDouble(sPnt.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(summitX) && !double.IsNaN(summitY))
                    {
                        summitPnt = new VerticalPointType(summitX, summitY);

                        asymPara.SagSummitPoint = summitPnt;
                    }
                }
                else if (key.Name == "GradeIn")
                {
                    double gradeIn = double.NaN;
                    try
                    {
                        gradeIn = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (asymPara != null && !double.IsNaN(gradeIn))
                    {
                        asymPara.GradeIn = gradeIn;
                    }
                }
                else if (key.Name == "GradeOut")
                {
                    double gradeOut = double.NaN;
                    try
                    {
                        gradeOut = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (asymPara != null && !double.IsNaN(gradeOut))
                    {
                        asymPara.GradeOut = gradeOut;
                    }
                }
                else if (key.Name == "KFactor")
                {
                    double kFactor = double.NaN;
                    try
                    {
                        kFactor = Convert.ToDouble(key.InnerText);
                    }
                    catch
                    {
                    }

                    if (asymPara != null && !double.IsNaN(kFactor))
                    {
                        asymPara.KFactor = kFactor;
                    }
                }
            }

            // The asymmetric parabola is appended only if it was created.
            if (asymPara != null)
            {
                verticalAlign.Add(asymPara);
            }
        }

        // TemplatePositioning 정보를 읽는다.
        private TemplatePositioning ReadTemplatePositioning_back(XmlNode records)
        {
            // The templateApplyMethod attribute selects Perpendicular or Vertical. Any other text,
            // or no attribute, keeps the default.
            TemplatePositioning tempPositioning = new TemplatePositioning();

            // TemplateApplyMethod Read
            foreach (XmlAttribute attr in records.Attributes)
            {
                if (attr.Name == "templateApplyMethod")
                {
                    string type = attr.InnerText;
                    if (type == "Perpendicular")
                        tempPositioning.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Perpendicular;
                    else if (type == "Vertical")
                        tempPositioning.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Vertical;
                }
            }


            // Each ApplyTemplate element yields at most one ApplyTemplate in the result.
            foreach (XmlNode tempVals in records.ChildNodes)
            {
                if (tempVals.Name == "ApplyTemplate")
                {
                    XmlNodeList tempVal = tempVals.ChildNodes;
                    ApplyTemplate applyTemplate = null;

                    // TemplatePositioning을 Running하기 위한 변수, 읽자마자 날라가니까 필요하겠지?
                    double tagStation = double.NaN;
                    // An empty name and a NaN station together mean "not seen yet". Both must be
                    // set before a template is built.
                    string tagName = "";

                    int surfaceNumber = 0;

                    List<ApplyTemplate.Surface> surfaces = new List<ApplyTemplate.Surface>();
                   

                    foreach (XmlNode val in tempVal)
                    {
                        // Declared inside the loop, so this index restarts at 0 for every child
                        // node.
                        int surfaceCnt = 0;  // Surface의 Count로 들어갈 임시정수

                        if (val.Name == "Station")
                        {
                            try
                            {
                                tagStation = Convert.ToDouble(val.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (val.Name == "Name")
                        {
                            tagName = val.InnerText;
                        }
                        // Once both Station and Name have been seen, every following child runs
                        // this block, not only Surface children.
                        if (!double.IsNaN(tagStation) && tagName != "")     // applyTemplate 처음 생성 이후부터 (Station) 이 비어있지 않다는 전제하에 들어옴.
                        {                                                // Station 또는 Name일 경우  
                            // Before the current template is replaced, its surfaces are copied
                            // into the shared surfaces list. That list keeps growing across
                            // children.
                            if (applyTemplate != null)
                            {
                                for (int createApp = 0; createApp < applyTemplate.Surfaces.Count; createApp++)
                                {
                                    surfaces.Add(applyTemplate.Surfaces[createApp]);
                                }
                            }
                            // A fresh ApplyTemplate is created for each qualifying child, so only
                            // the one created at the last child reaches the code after the loop.
                            applyTemplate = new ApplyTemplate(tagStation, tagName);
                            
                            // From version 5.9 on, only Surface children add surfaces. Before 5.9,
                            // each qualifying child adds one unused placeholder surface with the
                            // fixed Korean name.
                            if (TXLVersion >= 5.9)
                            {
                                if (val.Name == "Surface")
                                {
                                    XmlNodeList surfacePosit = val.ChildNodes;   // 숏크리트, 쏘일네일, 강결합
                                    string surfaceName = "";
                                    bool surfaceUsed = false;

                                    foreach (XmlNode surfacePositR in surfacePosit)
                                    {
                                        if (surfacePositR.Name == "Name")
                                        {
                                            surfaceName = surfacePositR.InnerText;
                                        }
                                        else if (surfacePositR.Name == "Used")
                                        {
                                            try
                                            {
                                                // Convert.ToBoolean accepts "true" or "false" in any
                                                // letter case. Other text throws, is swallowed, and
                                                // leaves the surface unused.
                                                surfaceUsed = Convert.ToBoolean(surfacePositR.InnerText);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    ApplyTemplate.Surface surface = new ApplyTemplate.Surface(surfaceName, surfaceUsed);

                                    if (surfaceUsed)
                                    {
                                        applyTemplate.UsedSurfaceIndex = surfaceCnt;
                                    }
                                    applyTemplate.Surfaces.Add(surface);

                                    surfaceCnt++;   // Surface Count
                                    surfaceNumber++;
                                }
                            }
                            else
                            {
                                ApplyTemplate.Surface dummySurface = new ApplyTemplate.Surface("숏크리트", false);
                                applyTemplate.Surfaces.Add(dummySurface);
                            }
                        }
                    }
                        // Kept as is when the surface count matches, otherwise refilled from the
                        // collected surfaces, with the used index recomputed. Versions before 5.9
                        // skip the count check.
                        if (applyTemplate != null)
                        {
                            if (TXLVersion >= 5.9)
                            {
                                // surfaceNumber counts every Surface child read for the element,
                                // while Surfaces holds only those added to the latest template.
                                if (surfaceNumber == applyTemplate.Surfaces.Count) // Surface 개수가 TXL과 같을 때만 해당
                                {
                                    tempPositioning.ApplyTemplates.Add(applyTemplate);
                                }
                                else
                                {
                                    applyTemplate.Surfaces.Clear();
                                    for (int reAddSurface = 0; reAddSurface < surfaces.Count; reAddSurface++)
                                    {
                                        if (surfaces[reAddSurface].SurfaceUsed)
                                        {
                                            applyTemplate.UsedSurfaceIndex = reAddSurface;
                                        }
                                        applyTemplate.Surfaces.Add(surfaces[reAddSurface]);
                                    }
                                    tempPositioning.ApplyTemplates.Add(applyTemplate);
                                    surfaces.Clear();
                                }
                            }
                            else
                            {
                                tempPositioning.ApplyTemplates.Add(applyTemplate);
                            }
                        }
                   
                }
            }

            return tempPositioning;
        }

        /// <summary>
        /// TemplatePositioning 정보를 읽는다.
        /// </summary>
        /// <param name="records"></param>
        /// <returns></returns>
        private TemplatePositioning ReadTemplatePositioning(XmlNode records)
        {
            // Starts with the default apply method and an ApplyTemplates list that this method
            // appends to.
            TemplatePositioning tempPositioning = new TemplatePositioning();

            // TemplateApplyMethod Read
            foreach (XmlAttribute attr in records.Attributes)
            {
                if (attr.Name == "templateApplyMethod")
                {
                    string type = attr.InnerText;
                    if (type == "Perpendicular")
                        tempPositioning.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Perpendicular;
                    else if (type == "Vertical")
                        tempPositioning.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Vertical;
                }
            }


            // Only ApplyTemplate children are read. Each one produces at most one entry, appended
            // in file order.
            foreach (XmlNode tempVals in records.ChildNodes)
            {
                if (tempVals.Name == "ApplyTemplate")
                {
                    XmlNodeList tempVal = tempVals.ChildNodes;
                    ApplyTemplate applyTemplate = null;

                    // TemplatePositioning을 Running하기 위한 변수, 읽자마자 날라가니까 필요하겠지?
                    double tagStation = double.NaN;
                    // Together with the NaN station, the empty name marks a value not yet seen.
                    // Both must be set before surfaces are read.
                    string tagName = "";

                    // Counts Surface children across the whole ApplyTemplate element. Unlike
                    // surfaceCnt, a later Name does not reset it.
                    int surfaceNumber = 0;

                    // Receives a copy of the final template's surfaces after the loop and is the
                    // source when the list is rebuilt.
                    List<ApplyTemplate.Surface> surfaces = new List<ApplyTemplate.Surface>();

                    // Position of the next surface within the current template. A surface marked
                    // used stores this value as UsedSurfaceIndex.
                    int surfaceCnt = 0;  // Surface의 Count로 들어갈 임시정수


                    foreach (XmlNode val in tempVal)
                    {
                        if (val.Name == "Station")
                        {
                            try
                            {
                                // A Station that fails to parse leaves tagStation at its previous
                                // value, which is NaN the first time.
                                tagStation = Convert.ToDouble(val.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        //・ <Name> 태그가 읽혀질 때 Station 과 Name 을 바탕으로 TemplateApply class 생성 
                        else if (val.Name == "Name")
                        {
                            tagName = val.InnerText;

                            //・ Station과 Name태그가 비어있는 예외체크
                            if (!double.IsNaN(tagStation) && tagName != "")
                            {
                                // Station must come before Name in the file, because a Name seen
                                // while tagStation is still NaN creates nothing. A second Name
                                // starts a new template and discards the earlier one: Station,
                                // Name A, Surface, Name B leaves only B, without A's surface.
                                applyTemplate = new ApplyTemplate(tagStation, tagName);
                                surfaceCnt = 0;
                            }
                        }

                        // Station 또는 Name일 경우  
                        if (!double.IsNaN(tagStation) && tagName != "")
                        {
                            // For versions before 5.9, every child from Name onward adds one
                            // unused placeholder surface. For example, the children Station and
                            // Name give exactly one placeholder.
                            if (TXLVersion >= 5.9)
                            {
                                if (val.Name == "Surface")
                                {
                                    XmlNodeList surfacePosit = val.ChildNodes;   // 숏크리트, 쏘일네일, 강결합
                                    string surfaceName = "";
                                    bool surfaceUsed = false;

                                    foreach (XmlNode surfacePositR in surfacePosit)
                                    {
                                        if (surfacePositR.Name == "Name")
                                        {
                                            surfaceName = surfacePositR.InnerText;
                                        }
                                        else if (surfacePositR.Name == "Used")
                                        {
                                            try
                                            {
                                                // Convert.ToBoolean accepts "true" or "false" in any
                                                // letter case. Anything else throws, is swallowed,
                                                // and leaves the surface unused.
                                                surfaceUsed = Convert.ToBoolean(surfacePositR.InnerText);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    ApplyTemplate.Surface surface = new ApplyTemplate.Surface(surfaceName, surfaceUsed);

                                    // When several surfaces are marked used, the last one wins.
                                    // For example, Used values false, true, true give
                                    // UsedSurfaceIndex 2.
                                    if (surfaceUsed)
                                    {
                                        applyTemplate.UsedSurfaceIndex = surfaceCnt;
                                    }
                                    applyTemplate.Surfaces.Add(surface);

                                    surfaceCnt++;   // Surface Count
                                    surfaceNumber++;
                                }
                            }
                            else
                            {
                                ApplyTemplate.Surface dummySurface = new ApplyTemplate.Surface("숏크리트", false);
                                applyTemplate.Surfaces.Add(dummySurface);
                            }
                        }
                    }

                    if (applyTemplate != null)
                    {
                        // Copies the surfaces into the local list before the count check, so the
                        // rebuild branch can clear the template and refill it from this copy.
                        for (int createApp = 0; createApp < applyTemplate.Surfaces.Count; createApp++)
                        {
                            surfaces.Add(applyTemplate.Surfaces[createApp]);
                        }

                        if (TXLVersion >= 5.9)
                        {
                            // In the usual layout (Station, Name, then Surface children),
                            // surfaceNumber equals the surface count and the template is added
                            // unchanged.
                            if (surfaceNumber == applyTemplate.Surfaces.Count) // Surface 개수가 TXL과 같을 때만 해당
                            {
                                tempPositioning.ApplyTemplates.Add(applyTemplate);
                            }
                            else
                            {
                                // Rebuilding refills the same surfaces in the same order.
                                // UsedSurfaceIndex becomes the index of the last used surface, or
                                // keeps its earlier value if none is used.
                                applyTemplate.Surfaces.Clear();
                                for (int reAddSurface = 0; reAddSurface < surfaces.Count; reAddSurface++)
                                {
                                    if (surfaces[reAddSurface].SurfaceUsed)
                                    {
                                        applyTemplate.UsedSurfaceIndex = reAddSurface;
                                    }
                                    applyTemplate.Surfaces.Add(surfaces[reAddSurface]);
                                }
                                tempPositioning.ApplyTemplates.Add(applyTemplate);
                                surfaces.Clear();
                            }
                        }
                        else
                        {
                            // For versions before 5.9, the placeholder surfaces are kept without
                            // the count check.
                            tempPositioning.ApplyTemplates.Add(applyTemplate);
                        }
                    }

                }
            }

            return tempPositioning;
        }

        // AlignmentOffset 정보를 읽는다.
        private AlignmentOffset ReadAlignmentOffsets(XmlNode records)
        {
            // Starts with an empty Offsets list. Each ApplyOffsets element adds at most one entry.
            AlignmentOffset aliOffset = new AlignmentOffset();

            foreach (XmlNode tempVals in records.ChildNodes)
            {
                if (tempVals.Name == "ApplyOffsets")
                {
                    XmlNodeList tempVal = tempVals.ChildNodes;
                    ApplyOffsets appOffsets = null;

                    foreach (XmlNode val in tempVal)
                    {
                        if (val.Name == "Station")
                        {
                            try
                            {
                                // Each Station starts a new ApplyOffsets. A second Station in the
                                // same element replaces the first, together with any offsets
                                // already set on it. Unparsable station text keeps the previous
                                // object, or null.
                                appOffsets = new ApplyOffsets(Convert.ToDouble(val.InnerText));

                            }
                            catch
                            {
                            }
                            continue;
                        }

                        if (val.Name == "HorizontalOffset")
                        {
                            try
                            {
                                // Offsets that appear before any valid Station have no object to
                                // go to and are dropped. VerticalOffset below follows the same
                                // rule.
                                if (appOffsets != null)
                                {
                                    appOffsets.HorizontalOffset = Convert.ToDouble(val.InnerText);
                                }

                            }
                            catch
                            {
                            }
                            continue;
                        }

                        if (val.Name == "VerticalOffset")
                        {
                            try
                            {
                                if (appOffsets != null)
                                {
                                    appOffsets.VerticalOffset = Convert.ToDouble(val.InnerText);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // Adds one entry per ApplyOffsets element that had a parsable Station, in file
                    // order.
                    if (appOffsets != null)
                    {
                        aliOffset.Offsets.Add(appOffsets);
                    }
                }
            }

            return aliOffset;
        }

        // TemplateRecord 정보를 읽는다. ver.5.8, 5.9, 6.0에서 달라진 부분은 정보 어디에 Station or Surface tag가 추가된 부분입니다.
        private TemplateRecord ReadTemplateRecords58(XmlNode records)
        {
            // Stays null until a Name child appears. Without one, the method returns null.
            TemplateRecord record = null;
            XmlNodeList tagTempRecords = records.ChildNodes;

            TemplateSurface tempSurface = null;
            // The pen position shared with the element readers. Each ReadArcCenterAndAngle or
            // ReadLineEndpoint call moves it to the end of the element it added.
            Point2D startPnt = null;

            foreach (XmlNode tRecord in tagTempRecords)
            {
                if (tRecord.Name == "Name")
                {
                    // A second Name replaces the record. The surface is attached only at the end,
                    // so it goes to the last record created.
                    record = new TemplateRecord(tRecord.InnerText);
                }
                else if (tRecord.Name == "TemplateStartPoint")
                {
                    // Name must come before TemplateStartPoint. Otherwise no surface is created,
                    // and the following arcs and lines are skipped because tempSurface is null.
                    startPnt = ReadStartPoint(tRecord);

                    if (record != null)
                    {
                        //Surface 읽기 전 숏크리트라고 지정해주고 한번 Surface 이름을 숏크리트로한 TemplateSurface클래스 생성
                        tempSurface = new TemplateSurface("숏크리트");
                    }
                }
                else if (tRecord.Name == "ArcCenterAndAngle")
                {
                    if (tempSurface != null)
                    {
                        ReadArcCenterAndAngle(ref startPnt, tRecord, ref tempSurface);
                    }
                }
                else if (tRecord.Name == "LineEndpoint")
                {
                    if (tempSurface != null)
                    {
                        ReadLineEndpoint(ref startPnt, tRecord, ref tempSurface);
                    }
                }
            }

            if (record != null && tempSurface != null)
            {
                // The record ends with at most one surface, named with the fixed Korean surface
                // name and built from every arc and line after the start point.
                record.TemplateSurfaces.Add(tempSurface);
            }

            return record;
        }

        // TemplateRecord 정보를 읽는다. ver.5.8, 5.9, 6.0에서 달라진 부분은 정보 어디에 Station or Surface tag가 추가된 부분입니다.
        private TemplateRecord ReadTemplateRecords59(XmlNode records)
        {
            TemplateRecord record = null;
            // Holds the surface being built. It is attached to the record and cleared after each
            // child once both exist.
            TemplateSurface tempSurface = null;

            foreach (XmlNode tRecord in records.ChildNodes)
            {
                if (tRecord.Name == "Name")
                {
                    record = new TemplateRecord(tRecord.InnerText);
                }
                else if (tRecord.Name == "TemplateSurface")
                {
                    XmlNodeList surfaceRest = tRecord.ChildNodes;
                    // Reset for each TemplateSurface element, so every surface starts from its own
                    // start point. Arcs or lines that come before TemplateSurfaceStartPoint see
                    // null and are skipped by their readers.
                    Point2D startPnt = null;

                    foreach (XmlNode surfacess in surfaceRest)
                    {
                        if (surfacess.Name == "Name")
                        {
                            // Geometry is added to the surface created by the most recent Name, so
                            // Name has to come first within a TemplateSurface for its geometry to
                            // land in it.
                            tempSurface = new TemplateSurface(surfacess.InnerText);
                        }
                        else if (surfacess.Name == "TemplateSurfaceStartPoint")
                        {
                            startPnt = ReadStartPoint(surfacess);
                        }
                        else if (surfacess.Name == "ArcCenterAndAngle")
                        {
                            if (tempSurface != null)
                            {
                                ReadArcCenterAndAngle(ref startPnt, surfacess, ref tempSurface);
                            }
                        }
                        else if (surfacess.Name == "LineEndpoint")
                        {
                            if (tempSurface != null)
                            {
                                ReadLineEndpoint(ref startPnt, surfacess, ref tempSurface);
                            }
                        }
                        else if (surfacess.Name == "ArcAlignmentAndAngle")
                        {
                            if (tempSurface != null)
                            {
                                ReadArcAlignmentAndAngle(ref startPnt, surfacess, ref tempSurface);
                            }
                        }
                    }
                }
                //⊙ GeoTunnel 수정 부분
                if ((tempSurface != null) && (record != null))
                {
                    // Checked after every child of the record, so a TemplateSurface that appears
                    // before the record's Name is held until Name is read and then attached. If
                    // two surfaces come before Name, only the second survives.
                    record.TemplateSurfaces.Add(tempSurface);
                    tempSurface = null;
                }
            }
            return record;
        }

        // TemplateRecord 정보를 읽는다.
        private TemplateRecord ReadTemplateRecords60(XmlNode records)
        {
            TemplateRecord record = null;
            TemplateSurface tempSurface = null;

            foreach (XmlNode tRecord in records.ChildNodes)
            {
                if (tRecord.Name == "Name")
                {
                    record = new TemplateRecord(tRecord.InnerText);
                }

                // The children of every child are scanned, whatever the child's tag name, so any
                // element holding Name, start-point or geometry children contributes a surface.
                // The record's own Name element contains only text and matches none of these.
                XmlNodeList surfaceRest = tRecord.ChildNodes;
                // Reset for each child, so geometry never continues from the end point of a
                // previous child.
                Point2D startPnt = null;
                foreach (XmlNode surfacess in surfaceRest)
                {
                    if (surfacess.Name == "Name")
                    {
                        tempSurface = new TemplateSurface(surfacess.InnerText);
                    }
                    else if (surfacess.Name == "TemplateSurfaceStartPoint")
                    {
                        startPnt = ReadStartPoint(surfacess);
                    }
                    else if (surfacess.Name == "ArcCenterAndAngle")
                    {
                        if (tempSurface != null)
                        {
                            ReadArcCenterAndAngle(ref startPnt, surfacess, ref tempSurface);
                        }
                    }
                    else if (surfacess.Name == "LineEndpoint")
                    {
                        if (tempSurface != null)
                        {
                            ReadLineEndpoint(ref startPnt, surfacess, ref tempSurface);
                        }
                    }
                    else if (surfacess.Name == "ArcAlignmentAndAngle")
                    {
                        if (tempSurface != null)
                        {
                            ReadArcAlignmentAndAngle(ref startPnt, surfacess, ref tempSurface);
                        }
                    }

                }
                // Attached after each child. A surface found before the record's Name is held
                // until Name arrives, as in ReadTemplateRecords59.
                if ((tempSurface != null) && (record != null))
                {
                    record.TemplateSurfaces.Add(tempSurface);
                    tempSurface = null;
                }
            }
            return record;
        }

        // TemplateRecord의 시작 좌표를 읽는다.
        private Point2D ReadStartPoint(XmlNode parent)
        {
            // X takes the horizontal offset and Y the vertical offset. A missing or unparsable
            // child leaves that coordinate at Point2D's default.
            Point2D startPnt = new Point2D();

            foreach (XmlNode startPntData in parent.ChildNodes)
            {
                if (startPntData.Name == "HorizontalOffset")
                {
                    try
                    {
                        startPnt.X = Convert.ToDouble(startPntData.InnerText);
                    }
                    catch
                    {
                    }
                    continue;
                }

                if (startPntData.Name == "VerticalOffset")
                {
                    try
                    {
                        startPnt.Y = Convert.ToDouble(startPntData.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // Always returns a new point, never null, so a start-point element enables the
            // geometry that follows it.
            return startPnt;
        }


        //・ TXL 파일의 TemplateRecod - ArcCenterAndAngle 데이터 읽기.
        private void ReadArcCenterAndAngle(ref Point2D startPnt, XmlNode tagArcCenterAndAngle, ref TemplateSurface surface)
        {
            // Missing or unparsable children leave 0.0. An arc without centre values is centred at
            // (0, 0), and one without DeltaAngle ends where it starts.
            double tagHoriz = 0.0;   //・ ArcCenterAndAngle - HorizontalCenter
            double tagVert = 0.0;    //・ ArcCenterAndAngle - VerticalCenter
            double tagDelAngl = 0.0; //・ ArcCenterAndAngle - DeltaAngle

            foreach (XmlNode arcTag in tagArcCenterAndAngle.ChildNodes)
            {
                if (arcTag.Name == "Code")
                {
                    string arcCode = arcTag.InnerText;
                }
                else
                {
                    if (arcTag.Name == "HorizontalCenter")
                    {
                        try
                        {
                            tagHoriz = Convert.ToDouble(arcTag.InnerText);
                        }
                        catch
                        {
                        }
                        continue;
                    }

                    if (arcTag.Name == "VerticalCenter")
                    {
                        try
                        {
                            tagVert = Convert.ToDouble(arcTag.InnerText);
                        }
                        catch
                        {
                        }
                        continue;
                    }

                    if (arcTag.Name == "DeltaAngle")
                    {
                        try
                        {
                            tagDelAngl = Convert.ToDouble(arcTag.InnerText);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Without a start point, nothing is added and startPnt stays null, so later elements
            // of the same surface are skipped as well.
            if (startPnt != null)
            {
                Point2D tagCenterPnt = new Point2D(tagHoriz, tagVert);
                // Direction of the start point as seen from the centre, in degrees from 0 up to
                // but not including 360.
                double startAngle = GetEndAngle(startPnt, tagCenterPnt);
                // Subtracting turns clockwise for a positive DeltaAngle. For example, start (5,
                // 0), centre (0, 0) and DeltaAngle 90 give startAngle 0 and endAngle -90, wrapped
                // below to 270, with radius 5, so the next start point is (0, -5) up to rounding.
                double endAngle = startAngle - tagDelAngl;

                // Only one full turn is added, which brings a result such as -90 back to 270.
                if (endAngle < 0)
                {
                    endAngle = endAngle + 360;
                }

                double radius = GetDistance(startPnt, tagCenterPnt);

                // The constructor receives endAngle before startAngle, and the radius is the
                // distance from the centre to the current pen position.
                TunnelArc tempArc = new TunnelArc(tagCenterPnt, radius, endAngle, startAngle);
                // StartPoint is set to the actual pen position rather than recomputed from the
                // angles, so the stored start equals the previous element's end exactly.
                tempArc.StartPoint = startPnt;
                surface.Elements.Add(tempArc);
                // Moves the shared pen to the arc's end, so the next arc or line continues from
                // there.
                startPnt = GetNewStartPoint(tagCenterPnt, endAngle, radius);

            }
        }

        // TXL 파일의 TemplateRecod - LineEndpoint 데이터 읽기. (Start와 End)
        private void ReadLineEndpoint(ref Point2D startPnt, XmlNode tagLineEndPoint, ref TemplateSurface dummySurface)
        {
            // A missing or unparsable end coordinate stays 0.0, so the line then runs to that axis
            // value.
            double tagHoriz = 0.0;
            double tagVert = 0.0;

            foreach (XmlNode lPnt in tagLineEndPoint.ChildNodes)
            {
                if (lPnt.Name == "Code")
                {
                    string lineCode = lPnt.InnerText;
                }
                else
                {
                    if (lPnt.Name == "HorizontalEnd")
                    {
                        try
                        {
                            tagHoriz = Convert.ToDouble(lPnt.InnerText);
                        }
                        catch
                        {
                        }
                        continue;
                    }

                    if (lPnt.Name == "VerticalEnd")
                    {
                        try
                        {
                            tagVert = Convert.ToDouble(lPnt.InnerText);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Without a start point, no line is made and the pen stays null.
            if (startPnt != null)
            {
                Point2D line1 = startPnt; // 들어오기 전의 Point 정보를 Line의 시작점으로 지정
                Point2D line2 = new Point2D(tagHoriz, tagVert); // 읽은 정보로 지정.
                TunnelLine tempLine = new TunnelLine(line1, line2);

                dummySurface.Elements.Add(tempLine); // TemplateSurface Element 정보에 저장
                // The line's end point becomes the next start, so consecutive lines and arcs join
                // end to start.
                startPnt = line2;

            }
        }

        // ArcAlignmentAndAngle 정보를 읽는다.
        //・ ArcAlignmentAndAngle의 경우 Start Point로 부터 이어지므로 Module end angle은 들어올 때 지정된 end angle값을 사용한다.
        private void ReadArcAlignmentAndAngle(ref Point2D startPnt, XmlNode arcAlignmentAndAngle, ref TemplateSurface surface)
        {
            // Only DeltaAngle is read. Without it, the delta stays 0 and the arc has no sweep.
            double tagDelAngl = 0.0;

            foreach (XmlNode arAngl in arcAlignmentAndAngle.ChildNodes)
            {
                if (arAngl.Name == "Code")
                {
                    string arEndAngCode = arAngl.InnerText;
                }
                else
                    if (arAngl.Name == "DeltaAngle")
                    {
                        try
                        {
                            tagDelAngl = Convert.ToDouble(arAngl.InnerText);
                        }
                        catch
                        {
                        }
                    }
            }

            if (startPnt != null)
            {
                // The centre is fixed at the origin of the template's offset system, and only the
                // sweep comes from the file. For example, start (3, 4) and DeltaAngle 90 give
                // startAngle about 53.13, endAngle -36.87 wrapped to 323.13, radius 5, and a next
                // start point of about (4, -3).
                Point2D alignAngleCenterP = new Point2D(0, 0);
                double startAngle = GetEndAngle(startPnt, alignAngleCenterP);
                double endAngle = startAngle - tagDelAngl;
                if (endAngle < 0)
                {
                    endAngle = endAngle + 360;
                }

                // The radius is the distance from the origin to the pen, so it changes with
                // wherever the previous element ended.
                double radius = GetDistance(startPnt, alignAngleCenterP);

                TunnelArc tempArc = new TunnelArc(alignAngleCenterP, radius, endAngle, startAngle);
                tempArc.StartPoint = startPnt;

                surface.Elements.Add(tempArc);
                startPnt = GetNewStartPoint(alignAngleCenterP, endAngle, radius);
            }
        }

        // 중심점에서 주어진 각도와 반지름만큼 떨어진 점을 구한다.
        private Point2D GetNewStartPoint(Point2D center, double startAng, double radius)
        {
            // Degrees are converted to radians. For example, centre (1, 1), angle 90 and radius 2
            // give approximately (1, 3), because cos 90° is only close to 0 in floating point.
            double x = center.X + radius * Math.Cos(startAng / 180 * Math.PI);
            double y = center.Y + radius * Math.Sin(startAng / 180 * Math.PI);

            return new Point2D(x, y);
        }

        // Get End Angle : ArcCenterAndAngle의 Start Angle Setting 함수
        private double GetEndAngle(Point2D startPnt, Point2D centerPnt)
        {
            // Vector from the centre to the point. The branches below give its direction in
            // degrees, counter-clockwise from the positive X axis, in the range 0 up to but not
            // including 360.
            double dx = startPnt.X - centerPnt.X;
            double dy = startPnt.Y - centerPnt.Y;

            if ((dx > 0) && (dy >= 0))
            {
                // First quadrant, including the positive X axis: (4, 4) gives 45 and (4, 0) gives
                // 0.
                return Math.Atan(dy / dx) / Math.PI * 180;
            }
            else if (dx == 0 && dy > 0)
            {
                return 90;
            }
            else if ((dx < 0) && (dy > 0))
            {
                // Second quadrant, measured from the positive Y axis: (-3, 3) gives atan(3/3) + 90
                // = 135.
                return Math.Atan(Math.Abs(dx) / dy) / Math.PI * 180 + 90;
            }
            else if (dx < 0 && dy == 0)
            {
                return 180;
            }
            else if ((dx < 0) && (dy < 0))
            {
                // Third quadrant, where dy/dx is positive: (-1, -1) gives 45 + 180 = 225.
                return Math.Atan(dy / dx) / Math.PI * 180 + 180;
            }
            else if (dx == 0 && dy < 0)
            {
                return 270;
            }
            else
            {
                // The remaining case is the fourth quadrant: (1, -1) gives atan(1/1) + 270 = 315.
                // When the point equals the centre, dx and dy are both 0, and this branch divides
                // 0 by 0 and returns NaN.
                return Math.Atan(dx / Math.Abs(dy)) / Math.PI * 180 + 270;
            }
        }

        // 두 점 사이의 거리를 구한다.
        private double GetDistance(Point2D p1, Point2D p2)
        {
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            // Euclidean distance. For example, (3, 4) and (0, 0) give 5.
            return Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
        }
    }
}
