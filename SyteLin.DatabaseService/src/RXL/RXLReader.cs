namespace SyteLin.DatabaseService.RXL
{
    #region USING

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using SyteLin.DatabaseService.Database;
    using SyteLin.DatabaseService.Tunnel;

    #endregion USING

    /// <summary>
    /// Trimble 사의 Novapoint 프로그램에서 상정한 터널설계서 정보파일 중, RXL 파일을 Reader하기 위한 Class
    /// </summary>
    public class RXLReader
    {
        #region FIELDS

        /// <summary>
        /// rxl 파일을 위한 textReader
        /// </summary>
        private XmlTextReader tr;

        /// <summary>
        /// rxl version 정보 ( 5.8 또는 5.9 존재 )
        /// </summary>
        private double rxlVersion;

        /// <summary>
        /// 파일 경로
        /// </summary>
        public string file_;

        #endregion FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// <see cref="RXLReader" /> class.
        /// </summary>
        /// <param name="fileName">rxl 파일 위치</param>
        public RXLReader(string fileName)
        {
            // The XmlTextReader is bound to the path here, but Read loads the document through its
            // own StreamReader on file_ and touches tr only to close it at the end. Because file_
            // is a public field, assigning it before Read changes which file Read loads, while tr
            // stays tied to the constructor's path.
            this.tr = new XmlTextReader(fileName);
            this.file_ = fileName;
        }

        #endregion CONSTRUCTORS

        #region METHODS

        #region FROM RECORDS

        /// <summary>
        /// xml 파일을 읽는 메소드
        /// ex) ref RXL rxl; 을 새롭게 생성하여 넣으면 파일정보를 읽어 조정한다.
        /// </summary>
        /// <param name="rxl">읽어서 rxl객체에 정보를 저장한다.</param>
        public void Read(ref RXL rxl)
        {
            // Read fills the caller's RXL in place and never reassigns the ref. The caller's
            // object must already exist, and its TemplateRecords list must be non-null for
            // template records to be added. On return, only the parts present in the file have
            // been overwritten; everything else keeps the value the caller gave it.
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, Load does not fetch any external DTD or entity that
            // the file refers to. The document is built only from the file's own text.
            doc.XmlResolver = null;
            // The second argument lets StreamReader choose the encoding from a byte-order mark and
            // fall back to UTF-8 without one. Because Load then reads already-decoded text, an
            // encoding named in the XML declaration does not change how bytes are decoded.
            using (StreamReader sr = new StreamReader(this.file_, true))
            {
                // Load parses the whole file into memory, and the using block closes the stream
                // right after. Malformed XML throws an XmlException from here before rxl is
                // touched at all.
                doc.Load(sr);
            }

            // GetElementsByTagName searches every level of the tree, not only the root, so a
            // TrimbleTunnel nested anywhere is found. TrimbleRoad is tried only when no
            // TrimbleTunnel exists anywhere in the document.
            XmlNodeList rxlDoc = doc.GetElementsByTagName("TrimbleTunnel");
            // RXLWriter names the root TrimbleRoad.
            if (rxlDoc.Count == 0)
                rxlDoc = doc.GetElementsByTagName("TrimbleRoad");

            // A file without exactly one TrimbleTunnel (or TrimbleRoad) element returns quietly
            // and leaves rxl unchanged, whereas a bad version attribute throws.
            if (rxlDoc.Count != 1)
            {
                // Version is assigned only after this point, so in this case the caller's
                // rxl.Version keeps whatever value it had before the call.
                return;
            }

            // rxl 파일의 버전정보를 5.1, 5.6, 5.8, 5.9 버전으로 분리하여 읽기위해 Attribute "version"이 있는지 확인
            this.rxlVersion = -1;

            // xml 내 TrimbleTunnel 노드
            XmlNode node = rxlDoc[0];

            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "version")
                {
                    try
                    {
                        // Nothing prevents this field from being reused across calls. Each Read
                        // resets it to -1 before parsing, so a second Read on the same instance
                        // does not inherit the previous file's version.
                        this.rxlVersion = Convert.ToDouble(attribute.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // -1 serves as the marker for both "no version attribute" and "unparsable version".
            // Either case ends in a FormatException that propagates to the caller, as does a file
            // whose version really is -1.
            if (this.rxlVersion == -1)
            {
                throw new FormatException("잘못된 형식의 rxl 파일입니다.");
            }

            // The stored string is the parsed double formatted back to text, not the attribute
            // text itself. For example, an attribute of "5.90" is stored as "5.9".
            rxl.Version = this.rxlVersion.ToString();

            // This first pass picks up only Name and StationInterval, and the second loop handles
            // the geometry. Where these two children sit among the root's children therefore makes
            // no difference to what is read. A repeated Name or StationInterval overwrites the
            // earlier one.
            foreach (XmlNode element in node.ChildNodes)
            {
                if (element.Name == "Name")
                {
                    // TrimbleTunnel 노드 아래에 Name이 있는 경우 터널이름 객체에 저장
                    rxl.TunnelName = element.InnerText;
                }
                else if (element.Name == "StationInterval")
                {
                    // StationInterval 있는 경우 TrimbleTunnel StationInterval객체에 저장
                    try
                    {
                        // Convert.ToInt32 accepts only whole-number text. "25" gives 25, while
                        // "20.5" or empty text throws, and the catch then stores the fallback
                        // interval of 20.
                        rxl.StationInterval = Convert.ToInt32(element.InnerText);
                    }
                    catch
                    {
                        rxl.StationInterval = 20;
                    }
                }
            }

            // HorizontalAlignment, HorizontalAlignmentPIs, VerticalAlignment, TemplatePositioning
            // and AlignmentOffsets each replace the earlier value when repeated, so the last
            // occurrence in the file wins. Every TemplateRecord is appended instead, so record
            // order follows the file. Child names outside this set are ignored.
            foreach (XmlNode element in rxlDoc[0].ChildNodes)
            {
                if (element.Name == "HorizontalAlignment")
                {
                    // Read calls this reader, which builds every coordinate through
                    // ReadCoordinate_gd.
                    rxl.HAlignment_gd = this.ReadHorizontalAlignment(element);
                }
                else if (element.Name == "HorizontalAlignmentPIs")
                {
                    // The result replaces rxl.HAlignmentPIs wholesale. A malformed number in any
                    // PI throws out of this call, leaving earlier parts of rxl already filled and
                    // later ones untouched.
                    rxl.HAlignmentPIs = this.ReadHorizontalAlignmentPIs(element);
                }
                else if (element.Name == "VerticalAlignment")
                {
                    // ReadVerticalAlignment builds a fresh VerticalAlignment and returns it, so
                    // any vertical data the caller's rxl held before is dropped, not merged.
                    rxl.VAlignment = this.ReadVerticalAlignment(element);
                }
                else if (element.Name == "TemplatePositioning")
                {
                    // ReadTemplatePositioning reads the rxlVersion field to decide whether
                    // ApplyTemplate nodes carry Surface children. This is why the version is
                    // stored on the instance before this loop starts.
                    rxl.TempPositioning = this.ReadTemplatePositioning(element);
                }
                else if (element.Name == "TemplateRecord")
                {
                    // The version selects the record layout. 5.8 or lower uses the single-surface
                    // reader and exactly 5.9 uses the multi-surface reader. Any other value above
                    // 5.8, such as 6.0, matches neither branch, so nothing is added for that
                    // record. The equality test works because the literal 5.9 and the parsed text
                    // "5.9" produce the same double.
                    if (this.rxlVersion <= 5.8)
                    {
                        rxl.TemplateRecords.Add(this.ReadTemplateRecords58(element));
                    }
                    else if (this.rxlVersion == 5.9)
                    {
                        // Each 5.9 record can contribute several surfaces, each with its own start
                        // point. The whole TemplateRecord object is appended in one step.
                        rxl.TemplateRecords.Add(this.ReadTemplateRecords59(element));
                    }
                }
                else if (element.Name == "AlignmentOffsets")
                {
                    // Offsets are read into a new AlignmentOffset, which replaces rxl.AlignOffset
                    // even when the node holds no parsable ApplyOffsets entries.
                    rxl.AlignOffset = this.ReadAlignmentOffsets(element);
                }
            }

            // The reader created in the constructor is closed once every root child has been
            // dispatched. The document's own file stream was already released by the using block
            // above.
            this.tr.Close();
        }
        #endregion

        #region HORIZONTAL ALIGNMENT

        /// <summary>
        /// rxl 파일 내 nxml 노드 중  HorizontalAlignment 노드를 읽어들여 
        /// HorizontalAlignment 객체로 반환해주는 메소드
        /// (TrimbleTunnel
        ///     -> HorizontalAlignment
        ///         ->startpoint(start coordinate를 얻기위해)
        ///             ->straight(Length를 얻기위해)…)
        /// HorizontalAlignment 객체 내에 SpiralType을 읽은 후 start station, end station과
        /// straight. curve일 경우, straight와 curve가 교대로 나오는 xml을 읽어서 객체내 list로 넣는다.)
        /// </summary>
        /// <param name="records">TrimbelTunnelのノードを渡す</param>
        /// <returns>HorizontalAlignment</returns>
        private Database.HorizontalAlignment ReadHorizontalAlignment_back(XmlNode records)
        {
            // HorizontalAlignment 객체 반환을 위한 객체 생성
            Database.HorizontalAlignment hAlign = new Database.HorizontalAlignment();

            // 형식이 버전별로 다르지만, 신버전 형식으로 일단 읽어본다. HorizontalAlignment에 속성으로 spiralType 데이터가 존재하기 때문에 이를 읽어본다.
            foreach (XmlAttribute attribute in records.Attributes)
            {
                // Reads one HorizontalAlignment node in the same way as ReadHorizontalAlignment
                // below. It differs only in using ReadCoordinate for points and an explicit
                // Left/Right test for Direction, and both give the same results. spiralType maps
                // four exact, case-sensitive strings to SpiralDefnType; any other value leaves
                // SpiralType as the HorizontalAlignment constructor set it.
                if (attribute.Name == "spiralType")
                {
                    string str = attribute.InnerText;
                    if (str == "Clothoid")
                    {
                        hAlign.SpiralType = Database.SpiralDefnType.Clothoid;
                    }
                    else if (str == "Cubic")
                    {
                        hAlign.SpiralType = Database.SpiralDefnType.Cubic;
                    }
                    else if (str == "Bloss")
                    {
                        hAlign.SpiralType = Database.SpiralDefnType.Bloss;
                    }
                    else if (str == "KoreanCubicParabola")
                    {
                        hAlign.SpiralType = Database.SpiralDefnType.KoreanCubicParabola;
                    }
                }
            }

            // Enumerating the node walks its child nodes in document order. Straights, arcs and
            // spirals are therefore passed to AddElement in the sequence the file lists them.
            foreach (XmlNode tag in records)
            {
                if (tag.Name == "StartStation")
                {
                    // horizontal alignment 객체에 Start Station 저장
                    double d = 0;
                    // double.TryParse writes 0 to d when the text does not parse, so a malformed
                    // StartStation stores 0 rather than throwing.
                    double.TryParse(tag.InnerText, out d);
                    hAlign.StartStation = d;
                }
                else if (tag.Name == "EndStation")
                {
                    // horizontal alignment 객체에 End Station 저장
                    double d = 0;
                    double.TryParse(tag.InnerText, out d);
                    hAlign.EndStation = d;
                }
                else if (tag.Name == "StartPoint")
                {
                    // start point 분석, 추출 
                    double sta = hAlign.StartStation;
                    // tag["StartStation"] returns the first child element with that name, or null.
                    // The InnerText accesses in this branch rely on StartStation and KeyinMethod
                    // being present under StartPoint.
                    double.TryParse(tag["StartStation"].InnerText, out sta);
                    Database.HorizontalAlignment.StartPoint sp
                        = new Database.HorizontalAlignment.StartPoint(sta, ReadCoordinate(tag["StartCoordinate"]));
                    // KeyinMethod is copied as raw text. Nothing here maps it to an enum or checks
                    // it against a list of known methods.
                    sp.KeyinMethod = tag["KeyinMethod"].InnerText;
                    hAlign.StartPnt = sp;
                }
                else if (tag.Name == "Straight")
                {
                    // straight 분석, 추출 
                    double staSta, staAzim;
                    // Each field goes through TryParse independently, so one unparsable value
                    // becomes 0 without affecting the others or stopping the alignment.
                    double.TryParse(tag["StartStation"].InnerText, out staSta);
                    double.TryParse(tag["StartAzimuth"].InnerText, out staAzim);
                    double length;
                    double.TryParse(tag["Length"].InnerText, out length);

                    double endSta, endAzim;
                    double.TryParse(tag["EndStation"].InnerText, out endSta);
                    double.TryParse(tag["EndAzimuth"].InnerText, out endAzim);

                    // Length and both stations are copied exactly as the file gives them. Nothing
                    // here checks that EndStation equals StartStation plus Length, or that the end
                    // coordinate follows from the azimuth.
                    Database.Straight straight = new Database.Straight();
                    straight.KeyinMethod = tag["KeyinMethod"].InnerText;
                    straight.StartStation = staSta;
                    straight.StartAzimuth_Deg = staAzim;
                    straight.StartCoordinate = ReadCoordinate(tag["StartCoordinate"]);
                    straight.Length = length;
                    straight.EndStation = endSta;
                    straight.EndAzimuth_Deg = endAzim;
                    straight.EndCoordinate = ReadCoordinate(tag["EndCoordinate"]);
                    // The straight is appended after the previous element, so the order of
                    // AddElement calls mirrors the order of the file's children.
                    hAlign.AddElement(straight);
                }
                else if (tag.Name == "Arc")
                {
                    double arcStartSta;
                    double.TryParse(tag["StartStation"].InnerText, out arcStartSta);
                    double arcStartAzim;
                    double.TryParse(tag["StartAzimuth"].InnerText, out arcStartAzim);
                    string direc = tag["Direction"].InnerText;
                    double arcLength;
                    double.TryParse(tag["Length"].InnerText, out arcLength);
                    double arcRadi;
                    double.TryParse(tag["Radius"].InnerText, out arcRadi);
                    double angle;
                    double.TryParse(tag["Angle"].InnerText, out angle);
                    double arcEndSta;
                    double.TryParse(tag["EndStation"].InnerText, out arcEndSta);
                    double arcEndAzim;
                    double.TryParse(tag["EndAzimuth"].InnerText, out arcEndAzim);
                    // Left is the starting value, so any Direction other than the exact string
                    // "Right" yields a left-hand arc, including a lowercase "right".
                    Database.DirectionType dir = Database.DirectionType.Left;
                    if (direc == "Right")
                    {
                        dir = Database.DirectionType.Right;
                    }
                    else if (direc == "Left")
                    {
                        dir = Database.DirectionType.Left;
                    }

                    // Length, Radius and direction go to the constructor. The file's Angle,
                    // azimuths and coordinates are then set on the object, with angles stored
                    // through the _Deg setters as degrees.
                    Database.RoadArc arc = new Database.RoadArc(arcLength, arcRadi, 0, dir);
                    arc.KeyinMethod = tag["KeyinMethod"].InnerText;
                    arc.StartStation = arcStartSta;
                    arc.StartAzimuth_Deg = arcStartAzim;
                    arc.StartCoordinate = ReadCoordinate(tag["StartCoordinate"]);
                    arc.Angle_Deg = angle;
                    arc.EndStation = arcEndSta;
                    arc.EndAzimuth_Deg = arcEndAzim;
                    arc.EndCoordinate = ReadCoordinate(tag["EndCoordinate"]);
                    // An Arc element needs StartStation, StartAzimuth, Direction, Length, Radius,
                    // Angle, EndStation, EndAzimuth and KeyinMethod children for the InnerText
                    // reads above to find a node.
                    hAlign.AddElement(arc);
                }
                else if (tag.Name == "EntrySpiral")
                {
                    double entrySta;
                    double.TryParse(tag["StartStation"].InnerText, out entrySta);
                    double entryAzim;
                    double.TryParse(tag["StartAzimuth"].InnerText, out entryAzim);
                    string direc = tag["Direction"].InnerText;
                    double entryLength;
                    double.TryParse(tag["Length"].InnerText, out entryLength);
                    double entryEndRadi;
                    double.TryParse(tag["EndRadius"].InnerText, out entryEndRadi);
                    double entryEndSta;
                    double.TryParse(tag["EndStation"].InnerText, out entryEndSta);
                    double entryEndAzim;
                    double.TryParse(tag["EndAzimuth"].InnerText, out entryEndAzim);

                    Database.DirectionType dir = Database.DirectionType.Left;
                    if (direc == "Right")
                    {
                        dir = Database.DirectionType.Right;
                    }
                    else if (direc == "Left")
                    {
                        dir = Database.DirectionType.Left;
                    }

                    // The file's EndRadius is passed to the constructor and then assigned to
                    // EndRadius again below with the same value.
                    Database.EntrySpiral entrySpiral = new Database.EntrySpiral(entryLength, entryEndRadi, 0, dir);
                    entrySpiral.KeyinMethod = tag["KeyinMethod"].InnerText;
                    entrySpiral.StartStation = entrySta;
                    entrySpiral.StartAzimuth_Deg = entryAzim;
                    entrySpiral.StartCoordinate = ReadCoordinate(tag["StartCoordinate"]);
                    entrySpiral.EndRadius = entryEndRadi;
                    entrySpiral.EndStation = entryEndSta;
                    entrySpiral.EndAzimuth_Deg = entryEndAzim;
                    entrySpiral.EndCoordinate = ReadCoordinate(tag["EndCoordinate"]);
                    // Entry spirals are appended in file position like every other element. Their
                    // start and end coordinates are read from the file, not computed from the
                    // spiral geometry.
                    hAlign.AddElement(entrySpiral);
                }
                else if (tag.Name == "ExitSpiral")
                {
                    double exitSta;
                    double.TryParse(tag["StartStation"].InnerText, out exitSta);
                    double exitAzim;
                    double.TryParse(tag["StartAzimuth"].InnerText, out exitAzim);
                    string direc = tag["Direction"].InnerText;
                    double exitLength;
                    double.TryParse(tag["Length"].InnerText, out exitLength);
                    double exitStartRadi;
                    double.TryParse(tag["StartRadius"].InnerText, out exitStartRadi);
                    double exitEndSta;
                    double.TryParse(tag["EndStation"].InnerText, out exitEndSta);
                    double exitEndAzim;
                    double.TryParse(tag["EndAzimuth"].InnerText, out exitEndAzim);

                    Database.DirectionType dir = Database.DirectionType.Left;
                    if (direc == "Right")
                    {
                        dir = Database.DirectionType.Right;
                    }
                    else if (direc == "Left")
                    {
                        dir = Database.DirectionType.Left;
                    }

                    // The exit spiral is constructed from the file's StartRadius, and that same
                    // value is also written to EndRadius before the element is appended.
                    Database.ExitSpiral exitSpiral = new Database.ExitSpiral(exitLength, exitStartRadi, 0, dir);
                    exitSpiral.KeyinMethod = tag["KeyinMethod"].InnerText;
                    exitSpiral.StartStation = exitSta;
                    exitSpiral.StartAzimuth_Deg = exitAzim;
                    exitSpiral.StartCoordinate = ReadCoordinate(tag["StartCoordinate"]);
                    exitSpiral.EndRadius = exitStartRadi;
                    exitSpiral.EndStation = exitEndSta;
                    exitSpiral.EndAzimuth_Deg = exitEndAzim;
                    exitSpiral.EndCoordinate = ReadCoordinate(tag["EndCoordinate"]);
                    hAlign.AddElement(exitSpiral);
                }
            }


            // The alignment is returned even when no element children exist. In that case it
            // carries only the spiral type and stations read so far.
            return hAlign;
        }

        /// <summary>
        /// rxl 파일 내 nxml 노드 중  HorizontalAlignment 노드를 읽어들여 
        /// HorizontalAlignment 객체로 반환해주는 메소드
        /// (TrimbleTunnel
        ///     -> HorizontalAlignment
        ///         ->startpoint(start coordinate를 얻기위해)
        ///             ->straight(Length를 얻기위해)…)
        /// HorizontalAlignment 객체 내에 SpiralType을 읽은 후 start station, end station과
        /// straight. curve일 경우, straight와 curve가 교대로 나오는 xml을 읽어서 객체내 list로 넣는다.)
        /// </summary>
        /// <param name="records">TrimbelTunnelのノードを渡す</param>
        /// <returns>HorizontalAlignment</returns>
        private Database.HorizontalAlignment ReadHorizontalAlignment(XmlNode records)
        {
            // HorizontalAlignment 객체 반환을 위한 객체 생성
            Database.HorizontalAlignment hAlign = new Database.HorizontalAlignment();

            // 형식이 버전별로 다르지만, 신버전 형식으로 일단 읽어본다. HorizontalAlignment에 속성으로 spiralType 데이터가 존재하기 때문에 이를 읽어본다.
            foreach (XmlAttribute attribute in records.Attributes)
            {
                // This mirrors the older (_back) version.
                if (attribute.Name == "spiralType")
                {
                    // Matching is exact and case-sensitive, so "clothoid" in lowercase leaves
                    // SpiralType unchanged. A HorizontalAlignment node without the attribute keeps
                    // the constructor's spiral type.
                    string str = attribute.InnerText;
                    if (str == "Clothoid")
                    {
                        hAlign.SpiralType = SpiralDefnType.Clothoid;
                    }
                    else if (str == "Cubic")
                    {
                        hAlign.SpiralType = SpiralDefnType.Cubic;
                    }
                    else if (str == "Bloss")
                    {
                        hAlign.SpiralType = SpiralDefnType.Bloss;
                    }
                    else if (str == "KoreanCubicParabola")
                    {
                        hAlign.SpiralType = SpiralDefnType.KoreanCubicParabola;
                    }
                }
            }

            // StartStation and EndStation here are direct children of HorizontalAlignment. They
            // are separate from the StartStation values nested inside each StartPoint, Straight,
            // Arc or spiral node.
            foreach (XmlNode tag in records)
            {
                if (tag.Name == "StartStation")
                {
                    // horizontal alignment 객체에 Start Station 저장
                    double d = 0;
                    // TryParse always assigns d, so d ends as either the parsed value or 0.
                    double.TryParse(tag.InnerText, out d);
                    hAlign.StartStation = d;
                }
                else if (tag.Name == "EndStation")
                {
                    // horizontal alignment 객체에 End Station 저장
                    double d = 0;
                    double.TryParse(tag.InnerText, out d);
                    hAlign.EndStation = d;
                }
                else if (tag.Name == "StartPoint")
                {
                    // start point 분석, 추출 
                    double sta = hAlign.StartStation;
                    // TryParse writes sta in both outcomes, so an unparsable StartPoint station
                    // gives 0 and not the alignment's StartStation read earlier.
                    double.TryParse(tag["StartStation"].InnerText, out sta);
                    Database.HorizontalAlignment.StartPoint sp
                        = new Database.HorizontalAlignment.StartPoint(sta, ReadCoordinate_gd(tag["StartCoordinate"]));
                    sp.KeyinMethod = tag["KeyinMethod"].InnerText;
                    hAlign.StartPnt = sp;
                }
                else if (tag.Name == "Straight")
                {
                    // straight 분석, 추출 
                    double staSta, staAzim;
                    double.TryParse(tag["StartStation"].InnerText, out staSta);
                    double.TryParse(tag["StartAzimuth"].InnerText, out staAzim);
                    double length;
                    double.TryParse(tag["Length"].InnerText, out length);

                    double endSta, endAzim;
                    double.TryParse(tag["EndStation"].InnerText, out endSta);
                    double.TryParse(tag["EndAzimuth"].InnerText, out endAzim);

                    // Azimuths go through the _Deg setters, so file values are taken as degrees.
                    // Both end coordinates are read from the file, not derived from azimuth and
                    // length.
                    Database.Straight staight = new Database.Straight();
                    staight.KeyinMethod = tag["KeyinMethod"].InnerText;
                    staight.StartStation = staSta;
                    staight.StartAzimuth_Deg = staAzim;
                    staight.StartCoordinate = ReadCoordinate_gd(tag["StartCoordinate"]);
                    staight.Length = length;
                    staight.EndStation = endSta;
                    staight.EndAzimuth_Deg = endAzim;
                    staight.EndCoordinate = ReadCoordinate_gd(tag["EndCoordinate"]);
                    hAlign.AddElement(staight);
                }
                else if (tag.Name == "Arc")
                {
                    double arcStartSta;
                    double.TryParse(tag["StartStation"].InnerText, out arcStartSta);
                    double arcStartAzim;
                    double.TryParse(tag["StartAzimuth"].InnerText, out arcStartAzim);
                    string direc = tag["Direction"].InnerText;
                    double arcLength;
                    double.TryParse(tag["Length"].InnerText, out arcLength);
                    double arcRadi;
                    double.TryParse(tag["Radius"].InnerText, out arcRadi);
                    double angle;
                    double.TryParse(tag["Angle"].InnerText, out angle);
                    double arcEndSta;
                    double.TryParse(tag["EndStation"].InnerText, out arcEndSta);
                    double arcEndAzim;
                    double.TryParse(tag["EndAzimuth"].InnerText, out arcEndAzim);
                    Database.RoadArc arc = null;
                    // Only "Right" selects right; anything else is left, as in the older reader.
                    if (direc == "Right")
                    {
                        // The arc's direction is fixed at construction time, which is why two
                        // constructor calls are written out instead of setting a direction
                        // afterwards.
                        arc = new Database.RoadArc(arcLength, arcRadi, 0, DirectionType.Right);
                    }
                    else
                    {
                        arc = new Database.RoadArc(arcLength, arcRadi, 0, DirectionType.Left);
                    }

                    // KeyinMethod and the remaining values are set after construction in the same
                    // order as the straight, so each element ends up with matching station,
                    // azimuth and coordinate fields.
                    arc.KeyinMethod = tag["KeyinMethod"].InnerText;
                    arc.StartStation = arcStartSta;
                    arc.StartAzimuth_Deg = arcStartAzim;
                    arc.StartCoordinate = ReadCoordinate_gd(tag["StartCoordinate"]);
                    arc.Angle_Deg = angle;
                    arc.EndStation = arcEndSta;
                    arc.EndAzimuth_Deg = arcEndAzim;
                    arc.EndCoordinate = ReadCoordinate_gd(tag["EndCoordinate"]);
                    hAlign.AddElement(arc);
                }
                else if (tag.Name == "EntrySpiral")
                {
                    double entrySta;
                    double.TryParse(tag["StartStation"].InnerText, out entrySta);
                    double entryAzim;
                    double.TryParse(tag["StartAzimuth"].InnerText, out entryAzim);
                    string direc = tag["Direction"].InnerText;
                    double entryLength;
                    double.TryParse(tag["Length"].InnerText, out entryLength);
                    double entryEndRadi;
                    double.TryParse(tag["EndRadius"].InnerText, out entryEndRadi);
                    double entryEndSta;
                    double.TryParse(tag["EndStation"].InnerText, out entryEndSta);
                    double entryEndAzim;
                    double.TryParse(tag["EndAzimuth"].InnerText, out entryEndAzim);

                    // The spiral is created in one of two constructor calls because its direction
                    // is fixed at construction.
                    Database.EntrySpiral entrySpiral = null;
                    // Only "Right" selects right; anything else is left.
                    if (direc == "Right")
                    {
                        entrySpiral = new Database.EntrySpiral(entryLength, entryEndRadi, 0, DirectionType.Right);
                    }
                    else
                    {
                        entrySpiral = new Database.EntrySpiral(entryLength, entryEndRadi, 0, DirectionType.Left);
                    }

                    // EndRadius is assigned again after construction with the same EndRadius value
                    // given to the constructor.
                    entrySpiral.KeyinMethod = tag["KeyinMethod"].InnerText;
                    entrySpiral.StartStation = entrySta;
                    entrySpiral.StartAzimuth_Deg = entryAzim;
                    entrySpiral.StartCoordinate = ReadCoordinate_gd(tag["StartCoordinate"]);
                    entrySpiral.EndRadius = entryEndRadi;
                    entrySpiral.EndStation = entryEndSta;
                    entrySpiral.EndAzimuth_Deg = entryEndAzim;
                    entrySpiral.EndCoordinate = ReadCoordinate_gd(tag["EndCoordinate"]);
                    hAlign.AddElement(entrySpiral);
                }
                else if (tag.Name == "ExitSpiral")
                {
                    double exitSta;
                    double.TryParse(tag["StartStation"].InnerText, out exitSta);
                    double exitAzim;
                    double.TryParse(tag["StartAzimuth"].InnerText, out exitAzim);
                    string direc = tag["Direction"].InnerText;
                    double exitLength;
                    double.TryParse(tag["Length"].InnerText, out exitLength);
                    double exitStartRadi;
                    double.TryParse(tag["StartRadius"].InnerText, out exitStartRadi);
                    double exitEndSta;
                    double.TryParse(tag["EndStation"].InnerText, out exitEndSta);
                    double exitEndAzim;
                    double.TryParse(tag["EndAzimuth"].InnerText, out exitEndAzim);

                    Database.ExitSpiral exitSpiral = null;
                    // Only "Right" selects right; anything else is left.
                    if (direc == "Right")
                    {
                        // The exit spiral is built from its StartRadius, and that value is also
                        // assigned to EndRadius below.
                        exitSpiral = new Database.ExitSpiral(exitLength, exitStartRadi, 0, DirectionType.Right);
                    }
                    else
                    {
                        exitSpiral = new Database.ExitSpiral(exitLength, exitStartRadi, 0, DirectionType.Left);
                    }

                    exitSpiral.KeyinMethod = tag["KeyinMethod"].InnerText;
                    exitSpiral.StartStation = exitSta;
                    exitSpiral.StartAzimuth_Deg = exitAzim;
                    exitSpiral.StartCoordinate = ReadCoordinate_gd(tag["StartCoordinate"]);
                    exitSpiral.EndRadius = exitStartRadi;
                    exitSpiral.EndStation = exitEndSta;
                    exitSpiral.EndAzimuth_Deg = exitEndAzim;
                    exitSpiral.EndCoordinate = ReadCoordinate_gd(tag["EndCoordinate"]);
                    // Appending last keeps the exit spiral after whatever precedes it in the file,
                    // since AddElement receives elements strictly in child order.
                    hAlign.AddElement(exitSpiral);
                }
            }


            // The returned alignment is what Read stores in rxl.HAlignment_gd. A second
            // HorizontalAlignment node in the file would replace it with another fresh object.
            return hAlign;
        }

        #endregion HORIZONTAL ALIGNMENT

        #region COORDINATE

        /// <summary>
        /// Coordinate 정보를 재확인해본다.
        /// </summary>
        /// <param name="elem">Coordinate로 변환 작업을 수행하는 임시 객체 생성</param>
        /// <returns>Coordinate 정보 (남북, 동서)</returns>
        private Database.Coordinate ReadCoordinate(XmlElement elem)
        {
            // n and e start at 0, so a null element yields a Coordinate at (0, 0). The indexer
            // returns null when StartCoordinate or EndCoordinate is missing from the parent.
            double n = 0;
            double e = 0;

            // Inside a present element, North and East are parsed independently. One that fails to
            // parse becomes 0 while the other keeps its value: "<North>12.5</North><East>x</East>"
            // gives (12.5, 0).
            if (elem != null)
            {
                double.TryParse(elem["North"].InnerText, out n);
                double.TryParse(elem["East"].InnerText, out e);
            }

            // The Coordinate is built north first, then east, matching the order in which the two
            // children are read.
            return new Database.Coordinate(n, e);
        }

        /// <summary>
        /// Coordinate 정보를 재확인해본다.
        /// </summary>
        /// <param name="elem">Coordinate로 변환 작업을 수행하는 임시 객체 생성(Geodecos 프로젝트에서 사용한다.)</param>
        /// <returns>Coordinate 정보 (남북, 동서)</returns>
        private Database.Coordinate ReadCoordinate_gd(XmlElement elem)
        {
            // The parsing is identical to ReadCoordinate: null gives (0, 0), and each unparsable
            // axis gives 0. ReadHorizontalAlignment uses this variant for every point it reads.
            double n = 0;
            double e = 0;

            if (elem != null)
            {
                double.TryParse(elem["North"].InnerText, out n);
                double.TryParse(elem["East"].InnerText, out e);
            }

            // A new Coordinate is returned on every call, so no two alignment elements share a
            // coordinate instance.
            return new Database.Coordinate(n, e);
        }
        #endregion

        #region HORIZONTAL ALIGNMENT PIs

        /// <summary>
        /// Horizontal alignment pis를 읽어 HorizontalAlignmentPIs 객체 반환
        /// HorizontalAlignmentPIs 객체 내 IntersectionPoints를 추출(List<PI>)
        /// </summary>
        /// <param name="PIs">pi 파일</param>
        /// <returns>HorizontalAlignmentPIs 객체</returns>
        private Database.HorizontalAlignmentPIs ReadHorizontalAlignmentPIs(XmlNode PIs)
        {
            // Each StartPI or PI child becomes one Database.PI in file order. A child with any
            // other name leaves crd null and adds nothing. The list is assigned to
            // IntersectionPoints once, after the loop.
            Database.HorizontalAlignmentPIs PIs_tmp = new Database.HorizontalAlignmentPIs();
            List<Database.PI> pis = new List<Database.PI>();


            foreach (XmlNode pi in PIs)
            {
                // Per-PI defaults: KeyinMethod "UserDefinedCoordinates", station, radius and
                // lengths of 0, and curve type PI. Only values present in the node replace them,
                // and they are reset for every child.
                XmlNodeList child = pi.ChildNodes;
                string keyIin = "UserDefinedCoordinates";
                double startsta = 0;
                Database.Coordinate crd = null;
                Database.PI pi_tmp = null;
                // PICurveType.PI is the default for ordinary PI nodes. A CurveType text outside
                // the three recognised strings keeps it.
                Database.PI.PICurveType curvetype = Database.PI.PICurveType.PI;
                double arcradius = 0;
                double arclength = 0;
                double spiralin = 0;
                double spiralout = 0;

                // StartPI is the only node whose StartStation is read. Ordinary PI nodes keep
                // startsta at 0. StartPI nodes take no ArcRadius or spiral lengths.
                if (pi.Name == "StartPI")
                {
                    double north_temp = 0;
                    double east_temp = 0;

                    foreach (XmlNode node in child)
                    {
                        if (node.Name == "KeyinMethod")
                        {
                            keyIin = node.InnerText;
                        }
                        else if (node.Name == "StartStation")
                        {
                            startsta = Convert.ToDouble(node.InnerText);
                        }
                        else if (node.Name == "PICoordinate")
                        {
                            // crd is rebuilt after each child of PICoordinate, from the North and
                            // East seen so far. "<North>100</North><East>200</East>" builds (100,
                            // 0), then (100, 200). A PICoordinate without children never creates
                            // crd, and that PI is dropped.
                            foreach (XmlNode nodeli in node.ChildNodes)
                            {
                                if (nodeli.Name == "North")
                                {
                                    north_temp = Convert.ToDouble(nodeli.InnerText);
                                }
                                else if (nodeli.Name == "East")
                                {
                                    east_temp = Convert.ToDouble(nodeli.InnerText);
                                }

                                crd = new Database.Coordinate(north_temp, east_temp);
                            }
                        }
                    }

                    // The StartPI type is set after the child loop, so it overrides any curve type
                    // state for this node regardless of what its children contain.
                    curvetype = Database.PI.PICurveType.StartPI;
                }
                else if (pi.Name == "PI")
                {
                    foreach (XmlNode node in child)
                    {
                        if (node.Name == "CurveType")
                        {
                            // Only the three exact strings "Circular", "SpiralArcSpiral" and
                            // "SpiralSpiral" change curvetype, compared case-sensitively.
                            if (node.InnerText == "Circular")
                            {
                                curvetype = Database.PI.PICurveType.Circular;
                            }
                            else if (node.InnerText == "SpiralArcSpiral")
                            {
                                curvetype = Database.PI.PICurveType.SpiralArcSpiral;
                            }
                            else if (node.InnerText == "SpiralSpiral")
                            {
                                curvetype = Database.PI.PICurveType.SpiralSpiral;
                            }
                        }
                        else if (node.Name == "KeyinMethod")
                        {
                            keyIin = node.InnerText;
                        }
                        else if (node.Name == "PICoordinate")
                        {
                            // The North and East temporaries are local to this PICoordinate, so a
                            // second PICoordinate in the same PI starts again from (0, 0).
                            XmlNodeList childnodeli = node.ChildNodes;
                            double north_temp = 0;
                            double east_temp = 0;

                            foreach (XmlNode nodeli in childnodeli)
                            {
                                if (nodeli.Name == "North")
                                {
                                    north_temp = Convert.ToDouble(nodeli.InnerText);
                                }
                                else if (nodeli.Name == "East")
                                {
                                    east_temp = Convert.ToDouble(nodeli.InnerText);
                                }

                                // The final rebuild after the last child holds whichever of North
                                // and East were present; a missing axis stays 0.
                                crd = new Database.Coordinate(north_temp, east_temp);
                            }
                        }
                        else if (node.Name == "ArcRadius")
                        {
                            arcradius = Convert.ToDouble(node.InnerText);
                        }
                        else if (node.Name == "ArcLength")
                        {
                            arclength = Convert.ToDouble(node.InnerText);
                        }
                        else if (node.Name == "SpiralInLength")
                        {
                            spiralin = Convert.ToDouble(node.InnerText);
                        }
                        else if (node.Name == "SpiralOutLength")
                        {
                            spiralout = Convert.ToDouble(node.InnerText);
                        }
                    }
                }

                if (crd != null)
                {
                    // crd decides whether a PI is kept. A node without a usable PICoordinate
                    // contributes nothing, even if its radius and lengths were parsed.
                    pi_tmp = new Database.PI(crd);
                    pi_tmp.CurveType = curvetype;
                    pi_tmp.KeyinMethod = keyIin;
                    pi_tmp.StartStation = startsta;
                    pi_tmp.ArcRadius = arcradius;
                    pi_tmp.ArcLength = arclength;
                    pi_tmp.SpiralInLength = spiralin;
                    pi_tmp.SpiralOutLength = spiralout;
                    // PIs are appended in document order, so the StartPI is first in the list only
                    // when the file lists it first.
                    pis.Add(pi_tmp);
                }
            }

            // The assembled list replaces IntersectionPoints in one assignment, so an empty PIs
            // node yields an empty list rather than leaving the property unset.
            PIs_tmp.IntersectionPoints = pis;

            return PIs_tmp;
        }
        #endregion

        #region VERTICAL ALIGNMENT

        /// <summary>
        /// VerticalAlignment xml을 읽어들여 VerticalAlignment 객체로 반환
        /// Station, elevation 리스트를 VerticalAlignment 객체에 추가(Add)한다.
        /// </summary>
        /// <param name="records">VerticalAlignment가 담긴 xml 파일</param>
        /// <returns>VerticalAlignment</returns>
        private Database.VerticalAlignment ReadVerticalAlignment(XmlNode records)
        {
            // Station values are parsed inside empty catches, so a bad value keeps what
            // VerticalAlignment's constructor set. Each element child goes to its reader, which
            // appends at most one element, so the alignment follows the file's order. Children
            // with other names are ignored.
            Database.VerticalAlignment verticalAlign = new Database.VerticalAlignment();

            // Vertical Alignment에 PI 정보/ 및 StarteEndpoint정보, 곡선 type 정보 확인
            foreach (XmlNode tag in records.ChildNodes)
            {
                // alignment의 시작점과 끝점의 station 저장
                if (tag.Name == "StartStation")
                {
                    try
                    {
                        verticalAlign.StartStation = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
                else if (tag.Name == "EndStation")
                {
                    try
                    {
                        verticalAlign.EndStation = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }

                // Vertical Alignment Point 분석
                if (tag.Name == "VerticalPoint")
                {
                    // Vertical Point 읽는 메소드 호출
                    this.ReadVerticalPoint(tag, ref verticalAlign);
                }
                else if (tag.Name == "VerticalArc")
                {
                    // Vertical Arc 읽는 메소드 호출
                    this.ReadVerticalArc(tag, ref verticalAlign);
                }
                else if (tag.Name == "VerticalParabola")
                {
                    // Vertical Parabola 읽는 메소드 호출
                    this.ReadVerticalParabola(tag, ref verticalAlign);
                }
                else if (tag.Name == "VerticalAsymmetricParabola")
                {
                    // Vertical Asymmetric Parabola 읽는 메소드 호출
                    this.ReadVerticalAsymmetricParabola(tag, ref verticalAlign);
                }
            }

            // The object is new on every call, and Read assigns it to rxl.VAlignment, replacing
            // any earlier alignment.
            return verticalAlign;
        }

        /// <summary>
        /// VerticalAlignmentPoint 읽어들이기
        /// </summary>
        /// <param name="verticalPnt">verticalPnt를 포함한 xml 파일</param>
        /// <param name="verticalAlign">Database VerticalAlignment 객체</param>
        private void ReadVerticalPoint(XmlNode verticalPnt, ref Database.VerticalAlignment verticalAlign)
        {
            // The VerticalPoint is created only when an IntersectionPoint has numeric Station and
            // Elevation. It captures meth at that moment, so the KeyinMethod must come before
            // IntersectionPoint to take effect. GradeIn and GradeOut apply only when they follow
            // the IntersectionPoint; earlier ones are discarded.
            XmlNodeList cnode = verticalPnt.ChildNodes;
            Database.VerticalPoint verticalP = null;

            // KeyinMethodType 
            Database.VerticalKeyinMethodType meth = VerticalKeyinMethodType.VPI;

            foreach (XmlNode node in cnode)
            {
                // KeyinMethod
                if (node.Name == "KeyinMethod")
                {
                    string name = node.InnerText;
                    // KeyinMethod text other than "VPI" or "StartAndEndPoints" leaves meth
                    // unchanged, VPI by default or the last recognised value.
                    if (name == "VPI")
                    {
                        meth = VerticalKeyinMethodType.VPI;
                    }
                    else if (name == "StartAndEndPoints")
                    {
                        meth = VerticalKeyinMethodType.StartAndEndPoints;
                    }
                }
                else if (node.Name == "IntersectionPoint")
                {
                    Database.VerticalPointType intersectP = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    // In all the vertical readers, Station goes into the variable named north and
                    // Elevation into east. NaN marks a value not yet parsed, so a point needs both
                    // children with numeric text.
                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        intersectP = new Database.VerticalPointType(north, east);
                        // A second IntersectionPoint replaces verticalP with a new object, so
                        // grades applied to the first one are lost.
                        verticalP = new Database.VerticalPoint(meth, intersectP);
                    }
                }
                else if (node.Name == "GradeIn")
                {
                    double entryG = double.NaN;
                    try
                    {
                        // NaN doubles as the parse-failure marker here. A GradeIn that does not
                        // parse leaves the point's existing grade untouched instead of writing 0.
                        entryG = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    // The null check skips grades that appear before the IntersectionPoint, since
                    // no point exists yet to receive them.
                    if (verticalP != null && !double.IsNaN(entryG))
                    {
                        verticalP.GradeIn = entryG;
                    }
                }
                else if (node.Name == "GradeOut")
                {
                    double exitG = double.NaN;
                    try
                    {
                        exitG = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (verticalP != null && !double.IsNaN(exitG))
                    {
                        verticalP.GradeOut = exitG;
                    }
                }
            }

            // Only a point that passed the IntersectionPoint check is appended, so a VerticalPoint
            // node missing station or elevation adds nothing to the alignment.
            if (verticalP != null)
            {
                verticalAlign.Add(verticalP);
            }
        }

        /// <summary>
        /// Vertical Arc 읽어들이기
        /// Vertical Arc의 Intersection Point, Radius, Length, StartPoint
        /// EndPoint, CenterPoint, SagSummitPoint, GradleIn, GradleOut, KFactor 읽어들였다.
        /// </summary>
        /// <param name="verticalArc">verticalArc가 포함된 xml 브런치</param>
        /// <param name="verticalAlign">Database의 VerticalAlignment 객체</param>
        private void ReadVerticalArc(XmlNode verticalArc, ref Database.VerticalAlignment verticalAlign)
        {
            // Follows the same pattern as ReadVerticalPoint. IntersectionPoint creates the arc
            // with the KeyinMethod read so far, and later children add radius, length, grades,
            // KFactor and four named points. A VerticalArc node that never gets a complete
            // IntersectionPoint adds nothing.
            XmlNodeList cnode = verticalArc.ChildNodes;
            Database.VerticalArc arc = null;
            Database.VerticalKeyinMethodType meth = VerticalKeyinMethodType.VPI;

            foreach (XmlNode node in cnode)
            {
                // KeyinMethod
                if (node.Name == "KeyinMethod")
                {
                    string name = node.InnerText;
                    if (name == "VPI")
                    {
                        meth = VerticalKeyinMethodType.VPI;
                    }
                    else if (name == "StartAndEndPoints")
                    {
                        meth = VerticalKeyinMethodType.StartAndEndPoints;
                    }
                }
                else if (node.Name == "IntersectionPoint")
                {
                    Database.VerticalPointType intersectP = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        intersectP = new Database.VerticalPointType(north, east);
                        // A repeated IntersectionPoint builds a new arc, discarding radius, length
                        // and points set on the previous one.
                        arc = new Database.VerticalArc(meth, intersectP);
                    }
                }
                else if (node.Name == "Radius")
                {
                    // verticalArc의 radius 저장
                    double rad = double.NaN;

                    try
                    {
                        rad = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    // Radius, Length, grades and KFactor check for a null arc, so those appearing
                    // before IntersectionPoint are skipped without error.
                    if (!double.IsNaN(rad) && arc != null)
                    {
                        arc.Radius = rad;
                    }
                }
                else if (node.Name == "Length")
                {
                    // verticalArc의 Length 저장
                    double len = double.NaN;

                    try
                    {
                        len = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (!double.IsNaN(len) && arc != null)
                    {
                        arc.Length = len;
                    }
                }
                else if (node.Name == "StartPoint")
                {
                    // verticalArc의 Start Point, End Point, Center Point, 
                    Database.VerticalPointType start = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    // The StartPoint, EndPoint, CenterPoint and SagSummitPoint branches assign to
                    // arc without a null check. They rely on IntersectionPoint having come earlier
                    // in the node.
                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        start = new Database.VerticalPointType(north, east);
                        arc.StartPoint = start;
                    }
                }
                else if (node.Name == "EndPoint")
                {
                    Database.VerticalPointType end = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        end = new Database.VerticalPointType(north, east);
                        // EndPoint is stored only when both its Station and Elevation parse. A
                        // half-filled point leaves the arc's EndPoint as it was.
                        arc.EndPoint = end;
                    }
                }
                else if (node.Name == "CenterPoint")
                {
                    Database.VerticalPointType center = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        center = new Database.VerticalPointType(north, east);
                        // CenterPoint follows the same station-and-elevation rule. The vertical
                        // arc is the only vertical element that reads a center.
                        arc.CenterPoint = center;
                    }
                }
                else if (node.Name == "SagSummitPoint")
                {
                    Database.VerticalPointType sag = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        sag = new Database.VerticalPointType(north, east);
                        // SagSummitPoint is copied from the file as given. Nothing here derives it
                        // from the grades or the radius.
                        arc.SagSummitPoint = sag;
                    }
                }
                else if (node.Name == "GradeIn")
                {
                    double ring = double.NaN;
                    try
                    {
                        ring = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (arc != null && !double.IsNaN(ring))
                    {
                        // The grade is stored only when it parsed and the arc exists, so NaN never
                        // reaches the object.
                        arc.GradeIn = ring;
                    }
                }
                else if (node.Name == "GradeOut")
                {
                    double rout = double.NaN;
                    try
                    {
                        rout = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (arc != null && !double.IsNaN(rout))
                    {
                        arc.GradeOut = rout;
                    }
                }
                else if (node.Name == "KFactor")
                {
                    double kfact = double.NaN;
                    try
                    {
                        kfact = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (arc != null && !double.IsNaN(kfact))
                    {
                        arc.KFactor = kfact;
                    }
                }
            }

            // Appending happens once, after all children, so the arc carries every value read in
            // this node when the alignment receives it.
            if (arc != null)
            {
                verticalAlign.Add(arc);
            }
        }

        /// <summary>
        /// Vertical Parabola 읽어들이기
        /// Vertical Parabola의 Intersaction Point, StartPoint, EndPoint,
        /// SagSummitPoint, GradleIn, GradleOut, Length, KFactor를 읽어들였다.
        /// </summary>
        /// <param name="verticalPara">verticalPara tag가 포함된 xml 파일</param>
        /// <param name="verticalAlign">Database의 VerticalAlignment 객체</param>
        private void ReadVerticalParabola(XmlNode verticalPara, ref Database.VerticalAlignment verticalAlign)
        {
            XmlNodeList cnode = verticalPara.ChildNodes;
            Database.VerticalParabola para = null;
            // Mirrors ReadVerticalArc without Radius and CenterPoint. IntersectionPoint creates
            // para with the KeyinMethod read before it, and later children fill in the rest.
            Database.VerticalKeyinMethodType meth = VerticalKeyinMethodType.VPI;

            foreach (XmlNode node in cnode)
            {
                // KeyinMethod
                if (node.Name == "KeyinMethod")
                {
                    string name = node.InnerText;
                    if (name == "VPI")
                    {
                        meth = VerticalKeyinMethodType.VPI;
                    }
                    else if (name == "StartAndEndPoints")
                    {
                        meth = VerticalKeyinMethodType.StartAndEndPoints;
                    }
                }
                else if (node.Name == "IntersectionPoint")
                {
                    Database.VerticalPointType intersectP = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        intersectP = new Database.VerticalPointType(north, east);
                        // A repeated IntersectionPoint replaces para, so values set on the first
                        // parabola are discarded.
                        para = new Database.VerticalParabola(meth, intersectP);
                    }
                }
                else if (node.Name == "StartPoint")
                {
                    Database.VerticalPointType start = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        start = new Database.VerticalPointType(north, east);
                        // As in the arc reader, StartPoint, EndPoint and SagSummitPoint assign to
                        // para directly and rely on IntersectionPoint coming first.
                        para.StartPoint = start;
                    }
                }
                else if (node.Name == "EndPoint")
                {
                    Database.VerticalPointType end = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        end = new Database.VerticalPointType(north, east);
                        para.EndPoint = end;
                    }
                }
                else if (node.Name == "SagSummitPoint")
                {
                    Database.VerticalPointType sag = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        sag = new Database.VerticalPointType(north, east);
                        para.SagSummitPoint = sag;
                    }
                }
                else if (node.Name == "GradeIn")
                {
                    double gin = double.NaN;
                    try
                    {
                        gin = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (para != null && !double.IsNaN(gin))
                    {
                        // GradeIn and GradeOut are guarded against both a missing parabola and a
                        // NaN parse result.
                        para.GradeIn = gin;
                    }
                }
                else if (node.Name == "GradeOut")
                {
                    double gout = double.NaN;
                    try
                    {
                        gout = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (para != null && !double.IsNaN(gout))
                    {
                        para.GradeOut = gout;
                    }
                }
                else if (node.Name == "Length")
                {
                    double len = double.NaN;
                    try
                    {
                        len = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    // Length here is a single value for the whole parabola. The asymmetric reader
                    // below takes LengthIn and LengthOut instead.
                    if (!double.IsNaN(len) && para != null)
                    {
                        para.Length = len;
                    }
                }
                else if (node.Name == "KFactor")
                {
                    double kfact = double.NaN;
                    try
                    {
                        kfact = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (para != null && !double.IsNaN(kfact))
                    {
                        para.KFactor = kfact;
                    }
                }

            }

            // The parabola is appended only if an IntersectionPoint produced it, keeping the
            // alignment's element order equal to the file's.
            if (para != null)
            {
                verticalAlign.Add(para);
            }
        }

        /// <summary>
        /// Vertical Asymmetric Parabola 읽어들이기(왜곡 포물선 곡선 즉, 대칭이 아닌 포물선 곡선)
        /// Vertical Asymmetric Parabola의 Intersaction Point, StartPoint, EndPoint,
        /// SagSummitPoint, GradleIn, GradleOut, LengthIn, LengthOut, KFactor를 읽어들였다.
        /// </summary>
        /// <param name="verticalAsymPara">verticalAsymPara tag가 포함된 xml 파일</param>
        /// <param name="verticalAlign">Database의 VerticalAlignment 객체</param>
        private void ReadVerticalAsymmetricParabola(XmlNode verticalAsymPara, ref Database.VerticalAlignment verticalAlign)
        {
            XmlNodeList cnode = verticalAsymPara.ChildNodes;
            Database.VerticalAsymmetricParabola Asympara = null;
            // Same structure as ReadVerticalParabola, but with separate LengthIn and LengthOut and
            // no single Length. IntersectionPoint must precede the other children for their values
            // to land on the object.
            Database.VerticalKeyinMethodType meth = VerticalKeyinMethodType.VPI;

            foreach (XmlNode node in cnode)
            {
                // KeyinMethod
                if (node.Name == "KeyinMethod")
                {
                    string name = node.InnerText;
                    if (name == "VPI")
                    {
                        meth = VerticalKeyinMethodType.VPI;
                    }
                    else if (name == "StartAndEndPoints")
                    {
                        meth = VerticalKeyinMethodType.StartAndEndPoints;
                    }
                }
                else if (node.Name == "IntersectionPoint")
                {
                    Database.VerticalPointType intersectP = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        intersectP = new Database.VerticalPointType(north, east);
                        // The KeyinMethod captured here comes from children read earlier in this
                        // node; a later KeyinMethod does not change it.
                        Asympara = new Database.VerticalAsymmetricParabola(meth, intersectP);
                    }
                }
                else if (node.Name == "LengthIn")
                {
                    double lin = double.NaN;
                    try
                    {
                        lin = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    // LengthIn is stored only when numeric and after the parabola exists.
                    // LengthOut below follows the same rule, so either side can be missing
                    // independently.
                    if (!double.IsNaN(lin) && Asympara != null)
                    {
                        Asympara.LengthIn = lin;
                    }
                }
                else if (node.Name == "LengthOut")
                {
                    double lout = double.NaN;
                    try
                    {
                        lout = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (!double.IsNaN(lout) && Asympara != null)
                    {
                        Asympara.LengthOut = lout;
                    }
                }
                else if (node.Name == "StartPoint")
                {
                    Database.VerticalPointType start = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        start = new Database.VerticalPointType(north, east);
                        // StartPoint, EndPoint and SagSummitPoint assign to Asympara without a
                        // null check, relying on an earlier IntersectionPoint.
                        Asympara.StartPoint = start;
                    }
                }
                else if (node.Name == "EndPoint")
                {
                    Database.VerticalPointType end = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        end = new Database.VerticalPointType(north, east);
                        Asympara.EndPoint = end;
                    }
                }
                else if (node.Name == "SagSummitPoint")
                {
                    Database.VerticalPointType sag = null;
                    double north = double.NaN;
                    double east = double.NaN;

                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "Station")
                        {
                            try
                            {
                                north = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                        else if (childnode.Name == "Elevation")
                        {
                            try
                            {
                                east = Convert.ToDouble(childnode.InnerText);
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (!double.IsNaN(north) && !double.IsNaN(east))
                    {
                        sag = new Database.VerticalPointType(north, east);
                        Asympara.SagSummitPoint = sag;
                    }
                }
                else if (node.Name == "GradeIn")
                {
                    double gin = double.NaN;
                    try
                    {
                        gin = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (Asympara != null && !double.IsNaN(gin))
                    {
                        Asympara.GradeIn = gin;
                    }
                }
                else if (node.Name == "GradeOut")
                {
                    double gout = double.NaN;
                    try
                    {
                        gout = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (Asympara != null && !double.IsNaN(gout))
                    {
                        Asympara.GradeOut = gout;
                    }
                }
                else if (node.Name == "KFactor")
                {
                    double kfact = double.NaN;
                    try
                    {
                        kfact = Convert.ToDouble(node.InnerText);
                    }
                    catch
                    {
                    }

                    if (Asympara != null && !double.IsNaN(kfact))
                    {
                        // KFactor is copied as given. Nothing here derives it from the grades or
                        // the lengths.
                        Asympara.KFactor = kfact;
                    }
                }
            }

            if (Asympara != null)
            {
                // Appended once, after the node is fully read; an asymmetric parabola without a
                // valid IntersectionPoint adds nothing.
                verticalAlign.Add(Asympara);
            }
        }
        #endregion

        #region TEMPLATE POSITIONING
        /// <summary>
        /// rxl 파일 내 TempatePostioning 노드를 읽어들이는 메소드
        /// </summary>
        /// <param name="records">templatePositioning을 포함한 xml 자료</param>
        /// <returns>TemplatePositioning 객체</returns>
        private TemplatePositioning ReadTemplatePositioning(XmlNode records)
        {
            // TemplatePositioning 객체 생성
            TemplatePositioning tempPosi = new TemplatePositioning();

            // template postItioning을 읽어들이기 위함 
            foreach (XmlAttribute attribute in records.Attributes)
            {
                // templateApplyMethod recognises only "Perpendicular" and "Vertical",
                // case-sensitively. Any other value, or no attribute, leaves the
                // TemplatePositioning default.
                if (attribute.Name == "templateApplyMethod")
                {
                    string str = attribute.InnerText;
                    if (str == "Perpendicular")
                    {
                        tempPosi.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Perpendicular;
                    }
                    else if (str == "Vertical")
                    {
                        tempPosi.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Vertical;
                    }
                }
            }

            // Each ApplyTemplate child becomes at most one ApplyTemplate. It is added only after a
            // numeric Station and a non-empty Name have both been seen within it.
            foreach (XmlNode tag in records.ChildNodes)
            {
                if (tag.Name == "ApplyTemplate")
                {
                    // Record때문에 xml에 컨테인 되어있는 애들 첫 번째는 station 두 번째는 name
                    XmlNodeList applyTemp = tag.ChildNodes;
                    // Station에 대한 정보를 읽어들이기 전까지 null로 적용시킨다
                    ApplyTemplate at = null;
                    // Station 데이터가 정수 또는 실수형인지 판단 후 읽어들이기위해서는 초기값으로 설정할 객체 생성
                    double sta = double.NaN;
                    // name정보를 읽어들이기 위해 null이 아닌 "" 할당
                    string nm = "";

                    // cnt counts the Surface children already added to this ApplyTemplate, so it
                    // equals the index the next surface gets in at.Surfaces.
                    int cnt = 0;

                    // After every child, the loop checks whether Station and Name are both known.
                    // The ApplyTemplate is created on the child that completes the pair, and every
                    // later child is considered as a possible Surface. A Surface listed before
                    // both Station and Name is skipped.
                    foreach (XmlNode temp in applyTemp)
                    {
                        // 판단된 station에 대한 존재를 가지고 station정보 읽어들이기
                        if (temp.Name == "Station")
                        {
                            try
                            {
                                // A later Station child overwrites sta but does not rebuild at, so
                                // the ApplyTemplate keeps the first Station and Name pair.
                                sta = Convert.ToDouble(temp.InnerText);
                            }
                            catch
                            {
                            }
                        }

                        if (temp.Name == "Name")
                        {
                            nm = temp.InnerText;
                        }

                        // Station, name 읽어들이기 판단 구문
                        if (!double.IsNaN(sta) && nm != "")
                        {
                            if (at == null)
                            {
                                // at is created only once per ApplyTemplate node; the null check
                                // stops later children from replacing it and losing surfaces
                                // already added.
                                at = new ApplyTemplate(sta, nm);
                            }

                            // v.5.9에만 존재하는 Surface 정보 읽어들이기
                            if (this.rxlVersion >= 5.9)
                            {
                                // From version 5.9, each Surface adds one entry. With Used false,
                                // true, false, the surfaces get indices 0, 1 and 2 and
                                // UsedSurfaceIndex becomes 1. When several are marked used the
                                // last one wins; when none are, UsedSurfaceIndex keeps its
                                // default.
                                if (temp.Name == "Surface")
                                {
                                    XmlNodeList sNode = temp.ChildNodes;

                                    // 판단된 surface에 대한 존재를 가지고 surface정보 읽어들이기(Used, FreeText) 초기값에 할당
                                    string surFreeText = "";
                                    // Defaults: an empty free-text name and false for Used. A
                                    // Surface without those children still adds a surface with
                                    // these values.
                                    bool surUsed = false;

                                    ApplyTemplate.Surface surface;

                                    foreach (XmlNode ts in sNode)
                                    {
                                        if (ts.Name == "Name")
                                        {
                                            // freetext 결과값 할당
                                            surFreeText = ts.InnerText;
                                        }
                                        else if (ts.Name == "Used")
                                        {
                                            // used 결과값 할당 
                                            try
                                            {
                                                // Convert.ToBoolean accepts "True" or "False" in any
                                                // letter case. Text such as "1", "yes" or an empty
                                                // string throws, and surUsed stays false.
                                                surUsed = Convert.ToBoolean(ts.InnerText);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }

                                    // The surface's Name child is passed as its free text. Every
                                    // Surface node is added whether or not it is marked used.
                                    surface = new ApplyTemplate.Surface(surFreeText, surUsed);

                                    if (surUsed)
                                    {
                                        at.UsedSurfaceIndex = cnt;
                                    }
                                    at.Surfaces.Add(surface);
                                    cnt++;
                                }
                            }
                            else
                            {
                                // Below 5.9 there are no Surface children, so one default surface
                                // with the fixed name and Used false is added. The Count check
                                // keeps it to one, although this branch runs for every remaining
                                // child.
                                if (at.Surfaces.Count == 0)
                                {
                                    ApplyTemplate.Surface surface = new ApplyTemplate.Surface("숏크리트", false);
                                    at.Surfaces.Add(surface);
                                }
                            }
                        }
                    }

                    if (at != null)
                    {
                        // ApplyTemplates are appended in file order; a node lacking a numeric
                        // Station or a non-empty Name adds nothing.
                        tempPosi.ApplyTemplates.Add(at);
                    }
                }
            }

            return tempPosi;
        }
        #endregion

        #region ALIGNMENT OFFSET
        /// <summary>
        /// rxl 파일 내 alignment offset 자료를 읽어들이는 메소드
        /// </summary>
        /// <param name="records">alignment offset을 포함하는 xml 자료</param>
        /// <returns>AlignmentOffset 객체</returns>
        private AlignmentOffset ReadAlignmentOffsets(XmlNode records)
        {
            // Each ApplyOffsets child yields one ApplyOffsets entry keyed by its Station. Offsets
            // that come before a valid Station are ignored, and a node with no parsable Station
            // adds nothing.
            AlignmentOffset alignOffset = new AlignmentOffset();

            foreach (XmlNode tag in records.ChildNodes)
            {
                if (tag.Name == "ApplyOffsets")
                {
                    // Station, horizontalOffset, VerticalOffset 읽어들이기 위해 필요한 xml node
                    XmlNodeList applyOffsets = tag.ChildNodes;

                    // Station을 읽을 수 없을 경우를 대비해서 null로 할당
                    ApplyOffsets applyOne = null;

                    foreach (XmlNode offset in applyOffsets)
                    {
                        // station 읽기
                        if (offset.Name == "Station")
                        {
                            try
                            {
                                // A later Station child replaces applyOne with a new object,
                                // dropping offsets read for the earlier station. A Station that
                                // fails to parse leaves the current applyOne in place.
                                applyOne = new ApplyOffsets(Convert.ToDouble(offset.InnerText));
                            }
                            catch
                            {
                            }
                        }
                        else if (offset.Name == "HorizontalOffset")
                        {
                            try
                            {
                                // The null check sits inside the try, so the catch only absorbs a
                                // parse failure, which keeps the previous HorizontalOffset value.
                                if (applyOne != null)
                                {
                                    applyOne.HorizontalOffset = Convert.ToDouble(offset.InnerText);
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (offset.Name == "VerticalOffset")
                        {
                            try
                            {
                                // VerticalOffset follows the same rule: it is kept only with an
                                // existing applyOne and numeric text.
                                if (applyOne != null)
                                {
                                    applyOne.VerticalOffset = Convert.ToDouble(offset.InnerText);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (applyOne != null)
                    {
                        // Entries are appended in file order; AlignmentOffset's list is not sorted
                        // by station here.
                        alignOffset.Offsets.Add(applyOne);
                    }
                }
            }

            return alignOffset;
        }
        #endregion

        #region TEMPLATE RECORD

        #region VERSION 5.8
        /// <summary>
        /// rxl 파일 내 template Record를 읽어들이는 메소드 (버전 5.8 이하)
        /// </summary>
        /// <param name="records">template records 정보</param>
        /// <returns>TemplateRecord 객체</returns>
        private TemplateRecord ReadTemplateRecords58(XmlNode records)
        {
            // Records up to 5.8 carry one surface. A Name child creates the record,
            // TemplateStartPoint sets the drawing position and opens a surface with the fixed
            // name, and each later ArcCenterAndAngle or LineEndpoint appends an element from that
            // position. The element readers move startPnt to each element's end, so elements chain
            // end to start.
            TemplateRecord tRecords = null;
            XmlNodeList child = records.ChildNodes;
            TemplateSurface tempSurface = null;

            // template start point의 값을 항상 별도로 가지고 있어야 한다.
            Point2D startPnt = null;

            foreach (XmlNode childNode in child)
            {
                if (childNode.Name == "Name")
                {
                    // A repeated Name creates a new TemplateRecord, so only the last Name's record
                    // is returned.
                    tRecords = new TemplateRecord(childNode.InnerText);
                }
                else if (childNode.Name == "TemplateStartPoint")
                {
                    startPnt = this.ReadStartPoint(childNode);

                    // surface를 일단 지정하기 위해
                    if (tRecords != null)
                    {
                        // The surface opens only when Name has already created the record; if Name
                        // comes after TemplateStartPoint, no surface exists and the geometry
                        // children are skipped. A later TemplateStartPoint opens a new surface,
                        // replacing the one built so far.
                        tempSurface = new TemplateSurface("숏크리트");
                    }
                }
                else if (childNode.Name == "ArcCenterAndAngle")
                {
                    if (tempSurface != null)
                    {
                        // startPnt and tempSurface are passed by ref so the reader can append the
                        // arc and move the start point to the arc's end for the next element.
                        this.ReadArcCenterAndAngle(ref startPnt, childNode, ref tempSurface);
                    }
                }
                else if (childNode.Name == "LineEndpoint")
                {
                    if (tempSurface != null)
                    {
                        // A line moves startPnt to its absolute end point, so the next element
                        // starts where this line finished.
                        this.ReadLineEndpoint(ref startPnt, childNode, ref tempSurface);
                    }
                }
            }

            // The single surface is attached once, at the end. A record without TemplateStartPoint
            // returns with an empty surface list, and a record without Name returns null.
            if (tRecords != null && tempSurface != null)
            {
                tRecords.TemplateSurfaces.Add(tempSurface);
            }

            // Record 객체를 반환
            return tRecords;
        }
        #endregion

        #region VERSION 5.9
        /// <summary>
        /// rxl 파일 내 template Record를 읽어들이는 메소드 (버전 5.9 이상)
        /// </summary>
        /// <param name="records">template records 정보</param>
        /// <returns>TemplateRecord 객체</returns>
        private TemplateRecord ReadTemplateRecords59(XmlNode records)
        {
            // From 5.9, a record holds several TemplateSurface children, each with its own Name,
            // start point and element list. Elements are appended only when startPnt is set and
            // tempSurface exists.
            TemplateRecord tRecords = null;
            TemplateSurface tempSurface = null;
            
            foreach (XmlNode childNode in records.ChildNodes)
            {
                // template record 이름을 읽어들이기
                if (childNode.Name == "Name")
                {
                    // The record can be created after some surfaces; the check at the bottom of
                    // the loop attaches a pending surface on the same iteration.
                    tRecords = new TemplateRecord(childNode.InnerText);
                }
                else if (childNode.Name == "TemplateSurface")
                {
                    XmlNodeList childNode_ts = childNode.ChildNodes;

                    // template start point의 값을 항상 별도로 가지고 있어야 한다.
                    Point2D startPnt = null;

                    // startPnt is declared per TemplateSurface, so the chain of end points
                    // restarts for every surface. Without a TemplateSurfaceStartPoint it stays
                    // null, and the element readers add nothing.
                    foreach (XmlNode childNode_ts_2 in childNode_ts)
                    {
                        if (childNode_ts_2.Name == "Name")
                        {
                            // Geometry children attach only once a Name has created tempSurface,
                            // so the Name is expected first inside each TemplateSurface.
                            tempSurface = new TemplateSurface(childNode_ts_2.InnerText);
                        }
                        else if (childNode_ts_2.Name == "TemplateSurfaceStartPoint")
                        {
                            // The start point is read from offsets, with HorizontalOffset as X and
                            // VerticalOffset as Y, the same frame used by all the geometry
                            // readers.
                            startPnt = this.ReadStartPoint(childNode_ts_2);
                        }
                        else if (childNode_ts_2.Name == "ArcCenterAndAngle")
                        {
                            if (tempSurface != null)
                            {
                                this.ReadArcCenterAndAngle(ref startPnt, childNode_ts_2, ref tempSurface);
                            }
                        }
                        else if (childNode_ts_2.Name == "LineEndpoint")
                        {
                            if (tempSurface != null)
                            {
                                this.ReadLineEndpoint(ref startPnt, childNode_ts_2, ref tempSurface);
                            }
                        }
                        else if (childNode_ts_2.Name == "ArcAlignmentAndAngle")
                        {
                            if (tempSurface != null)
                            {
                                // ArcAlignmentAndAngle exists only in the 5.9 reader. It draws an
                                // arc about the origin instead of a center read from the file.
                                this.ReadArcAlignmentAndAngle(ref startPnt, childNode_ts_2, ref tempSurface);
                            }
                        }
                    }
                }

                // This check runs after every child of the record, not only TemplateSurface. A
                // surface finished before the record's Name is therefore attached once Name
                // creates the record. Resetting tempSurface to null stops the same surface from
                // being added twice.
                if (tempSurface != null && tRecords != null)
                {
                    tRecords.TemplateSurfaces.Add(tempSurface);
                    tempSurface = null;
                }
            }

            // Record 객체를 반환
            return tRecords;
        }
        #endregion
        /// <summary>
        /// rxl 파일 내 templateRecord xml 파일 내 template start point를 읽어들이는 메소드
        /// </summary>
        /// <param name="parent">templateRecord xml 파일</param>
        /// <returns>startPoint 객체</returns>
        private Point2D ReadStartPoint(XmlNode parent)
        {
            // starting을 받아들일 수 있는 임시 변수값
            Point2D startPnt = new Point2D();

            // HorizontalOffset becomes X and VerticalOffset becomes Y. A missing or unparsable
            // value keeps what Point2D's parameterless constructor set.
            foreach (XmlNode startPoint in parent.ChildNodes)
            {
                if (startPoint.Name == "HorizontalOffset")
                {
                    try
                    {
                        startPnt.X = Convert.ToDouble(startPoint.InnerText);
                    }
                    catch
                    {
                    }
                }
                else if (startPoint.Name == "VerticalOffset")
                {
                    try
                    {
                        startPnt.Y = Convert.ToDouble(startPoint.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // A fresh Point2D is returned, so the chained readers replace this reference instead
            // of mutating a point another element holds.
            return startPnt;
        }

        /// <summary>
        /// rxl 파일 내 template record xml 파일 내 Arc_Center_Angle 정보를 읽어들이는 메소드
        /// </summary>
        /// <param name="startPnt">template record xml 파일 근본 정보</param>
        /// <param name="tagArcCenterAndAngle">template record xml 파일 내 노드</param>
        /// <param name="surface">template surface 객체 생성</param>
        private void ReadArcCenterAndAngle(ref Point2D startPnt, XmlNode tagArcCenterAndAngle, ref TemplateSurface surface)
        {
            // The arc is defined by a center and a clockwise DeltaAngle in degrees. Its radius and
            // start angle come from the current startPnt, so the element depends on where the
            // previous one ended. Center or angle values that are missing or fail to parse count
            // as 0.
            double h = 0;
            double v = 0;
            double ang = 0;

            foreach (XmlNode tag in tagArcCenterAndAngle.ChildNodes)
            {
                if (tag.Name == "Code")
                {
                    var code_lines_s = tag.InnerText;
                }
                else if (tag.Name == "HorizontalCenter")
                {
                    // hcenter 정보를 읽음
                    try
                    {
                        h = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
                else if (tag.Name == "VerticalCenter")
                {
                    // vcenter 정보를 읽음
                    try
                    {
                        v = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
                else if (tag.Name == "DeltaAngle")
                {
                    // deltaAngle 정보를 읽음
                    try
                    {
                        // DeltaAngle is read as degrees; the arithmetic below and GetNewStartPoint
                        // both work in degrees and convert to radians only at the trigonometric
                        // call.
                        ang = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // rxl 파일로부터 읽어들인 template record만 변환시킨다.
            if (startPnt != null)
            {
                // Example: start (5, 0), center (0, 0), DeltaAngle 90. GetEndAngle gives 0, and 0
                // - 90 = -90 wraps to 270. The radius is 5, and the next start is (5cos270°,
                // 5sin270°) ≈ (0, -5), a quarter turn clockwise.
                Point2D center = new Point2D(h, v);

                // translate arc of center Xml data into center data using GeoSetValue XmlReader
                // 규준 x축의 시작 방향으로부터 반시계 방향으로 각도가 0 이상의 위치부터 존재
                double startAng = this.GetEndAngle(startPnt, center);

                // from trimble xml values, the deltaAngle is given only in clockwise direction
                // meaning that it representes the angular difference between the start and end positions
                //한 도형을 반각으로 정의하는데 원의 끝 각도(startAng)가 반각돌아간 후 시작 좌표(startGeo)에 포함되므로 
                // 시작각도(startAng)에 대해 시계방향으로 각도값(ang)을 뺀 후 끝 각도값이 음이면 360도를 더해준다.
                double fixedSweepAngle = startAng - ang;
                // Only one 360 is added. For any DeltaAngle from 0 to 360 the result lies in [0,
                // 360), because startAng from GetEndAngle is already in that range.
                if (fixedSweepAngle < 0)
                {
                    fixedSweepAngle += 360;
                }

                // The radius is not read from the file; it is the distance from the center to the
                // current start point. The value named fixedSweepAngle then serves as the arc's
                // end direction, counterclockwise from +X, when GetNewStartPoint computes the next
                // start.
                double rad = this.GetDistance(startPnt, center);

                // 거리와 각도 정보에 대해 template surface 객체에 저장
                TunnelArc tarc = new TunnelArc(center, rad, fixedSweepAngle, startAng);

                // template surface 객체에 시작점을 기준으로 하여 center정보 추가 
                tarc.StartPoint = startPnt;

                // template surface element에 tungArc(전문) 정보 추가
                surface.Elements.Add(tarc);

                // 도형을 이룰 수 있도록 새로운 시작점 입력
                startPnt = this.GetNewStartPoint(center, fixedSweepAngle, rad);
            }
        }

        /// <summary>
        /// rxl 파일 내 template record xml 파일 내 Line_Endpoint 정보를 읽어들이는 메소드
        /// </summary>
        /// <param name="startPnt">template record xml 파일 근본 정보</param>
        /// <param name="tagLineEndPoint">template record xml 파일 내 노드</param>
        /// <param name="dummySurface">template surface 객체 생성</param>
        private void ReadLineEndpoint(ref Point2D startPnt, XmlNode tagLineEndPoint, ref TemplateSurface dummySurface)
        {
            // A line runs from the current startPnt to the absolute point (HorizontalEnd,
            // VerticalEnd), and that end becomes the next start. Missing ends count as 0, so a
            // LineEndpoint without end values draws to (0, 0).
            double ohend = 0;
            double ovend = 0;

            // end 정보를 읽어들인다.
            foreach (XmlNode tag in tagLineEndPoint.ChildNodes)
            {
                if (tag.Name == "Code")
                {
                    var code_lines_s = tag.InnerText;
                }
                else if (tag.Name == "HorizontalEnd")
                {
                    // 수평 offset의 끝 정보 읽기
                    try
                    {
                        ohend = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
                else if (tag.Name == "VerticalEnd")
                {
                    // 수직 offset의 끝 정보 읽기
                    try
                    {
                        ovend = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // rxl 파일로부터 읽어들인 template record만 변환시킨다.
            if (startPnt != null)
            {
                Point2D start = startPnt;
                Point2D end = new Point2D(ohend, ovend);
                // The line keeps the same start object the chain passed in, and its end object
                // becomes the next element's start, so consecutive elements share point instances.
                TunnelLine tempLine = new TunnelLine(start, end);

                // Template surface에 surface 정보 추가
                dummySurface.Elements.Add(tempLine);

                // surface 정보를 이룰 수 있도록 새로운 시작점 입력
                startPnt = end;
            }
        }

        /// <summary>
        /// rxl 파일 내 template record xml 파일 내 Arc_Alignment_Angle 정보를 읽어들이는 메소드
        /// </summary>
        /// <param name="startPnt">template record xml 파일 근본 정보</param>
        /// <param name="arcAlignmentAndAngle">template record xml 파일 내 노드</param>
        /// <param name="surface">template surface 객체 생성</param>
        private void ReadArcAlignmentAndAngle(ref Point2D startPnt, XmlNode arcAlignmentAndAngle, ref TemplateSurface surface)
        {
            // No center is read here: the arc is taken about the origin of the template's offset
            // frame, so its radius is the current start point's distance from (0, 0). Start (3, 4)
            // with DeltaAngle 90 gives radius 5, start angle ≈53.13, end angle ≈323.13 and next
            // start ≈(4, -3).
            double ang = 0;

            foreach (XmlNode tag in arcAlignmentAndAngle.ChildNodes)
            {
                if (tag.Name == "Code")
                {
                    var code_lines_s = tag.InnerText;
                }
                else if (tag.Name == "DeltaAngle")
                {
                    // deltaAngle 정보를 읽음
                    try
                    {
                        ang = Convert.ToDouble(tag.InnerText);
                    }
                    catch
                    {
                    }
                }
            }

            // rxl 파일로부터 읽어들인 template record만 변환시킨다.
            if (startPnt != null)
            {
                // 가상의 중심을 원점으로 설정한다.
                Point2D center = new Point2D(0d, 0d);

                // translate arc of center Xml data into center data using GeoSetValue XmlReader
                double startAng = this.GetEndAngle(startPnt, center);

                // from trimble xml values, the deltaAngle is given only in clockwise direction
                // meaning that it representes the angular difference between the start and end positions
                double fixedSweepAngle = startAng - ang;
                // The same single wrap applies: for DeltaAngle from 0 to 360 the end angle stays
                // within [0, 360).
                if (fixedSweepAngle < 0)
                {
                    fixedSweepAngle += 360;
                }

                // 반지름 일단 계산 마침
                // 정확하게 반지름은 계산을 못하지만 여하튼 우리는 각도가 더 중요하다.
                double rad = this.GetDistance(startPnt, center);

                // 거리와 각도 정보에 대해 template surface 객체에 저장
                TunnelArc tarc = new TunnelArc(center, rad, fixedSweepAngle, startAng);

                // template surface 객체에 시작점을 기준으로 하여 center정보 추가 
                tarc.StartPoint = startPnt;

                // template surface element(전문)에 tungArc 정보 추가
                surface.Elements.Add(tarc);

                // 도형을 이룰 수 있도록 새로운 시작점 입력
                startPnt = this.GetNewStartPoint(center, fixedSweepAngle, rad);
            }
        }

        /// <summary>
        /// 새로운 시작점을 입력하기 위한 Method
        /// </summary>
        /// <param name="center">중앙 중심</param>
        /// <param name="startAng">시작 각</param>
        /// <param name="radius">반지름</param>
        /// <returns>Point2D</returns>
        private Point2D GetNewStartPoint(Point2D center, double startAng, double radius)
        {
            // Converts degrees to radians and steps radius along that direction from the center.
            // Center (1, 1), radius 2 and angle 90 give (1 + 2cos90°, 1 + 2sin90°) ≈ (1, 3);
            // cos90° in floating point is a tiny non-zero value rather than exactly 0.
            double endX = center.X + radius * Math.Cos(startAng / 180 * Math.PI);
            double endY = center.Y + radius * Math.Sin(startAng / 180 * Math.PI);

            // The result is a new point, so the caller's center is never changed by this step.
            return new Point2D(endX, endY);
        }

        /// <summary>
        /// 원 형식에 기준이 되는 중심 점을 중심으로 한 시작점의 각도를 구하는 메소드
        /// </summary>
        /// <param name="startPnt">시작 점</param>
        /// <param name="centerPnt">중앙 중심</param>
        /// <returns>시작 각</returns>
        private double GetEndAngle(Point2D startPnt, Point2D centerPnt)
        {
            // Returns the direction from centerPnt to startPnt in degrees, counterclockwise from
            // +X, in [0, 360). Each branch covers one quadrant or axis, so Math.Atan never divides
            // by zero for a non-zero offset.
            double vdiff_x = startPnt.X - centerPnt.X;
            double vdiff_y = startPnt.Y - centerPnt.Y;

            double startAng;

            if (vdiff_x > 0 && vdiff_y >= 0)
            {
                startAng = Math.Atan(vdiff_y / vdiff_x) / Math.PI * 180;
            }
            else if (vdiff_x == 0 && vdiff_y > 0)
            {
                // Straight up from the center is fixed at 90 without calling Atan, which would
                // need a division by zero.
                startAng = 90d;
            }
            else if (vdiff_x < 0 && vdiff_y > 0)
            {
                // Quadrant II, measured from +Y: (-3, 4) gives atan(3/4) ≈ 36.87, plus 90 ≈
                // 126.87.
                startAng = Math.Atan(Math.Abs(vdiff_x) / vdiff_y) / Math.PI * 180 + 90;
            }
            else if (vdiff_x < 0 && vdiff_y == 0)
            {
                // The negative X axis is fixed at 180.
                startAng = 180d;
            }
            else if (vdiff_x < 0 && vdiff_y < 0)
            {
                // Quadrant III: (-3, -3) gives atan(1) = 45, plus 180 = 225.
                startAng = Math.Atan(vdiff_y / vdiff_x) / Math.PI * 180 + 180;
            }
            else if (vdiff_x == 0 && vdiff_y < 0)
            {
                // Straight down is fixed at 270.
                startAng = 270d;
            }
            else
            {
                // Reached for x > 0 with y < 0: (3, -4) gives atan(3/4) ≈ 36.87, plus 270 ≈
                // 306.87. It is also reached when startPnt equals centerPnt, where 0/0 gives NaN,
                // so the returned angle is NaN.
                startAng = Math.Atan(vdiff_x / Math.Abs(vdiff_y)) / Math.PI * 180 + 270;
            }

            // Callers treat this as the arc's start angle and subtract the clockwise DeltaAngle
            // from it.
            return startAng;
        }

        /// <summary>
        /// 시작점과 끝 점 사이의 거리를 구하는 메소드
        /// </summary>
        /// <param name="p1">시작 점</param>
        /// <param name="p2">끝 점</param>
        /// <returns>반지름</returns>
        private double GetDistance(Point2D p1, Point2D p2)
        {
            // Plain Euclidean distance: (3, 4) and (0, 0) give 5. Both arc readers use it as the
            // radius from the center to the current start point.
            double diff_x = p1.X - p2.X;
            double diff_y = p1.Y - p2.Y;

            // Both squared differences are non-negative, so the square root is always real and the
            // distance is never negative.
            return Math.Sqrt(Math.Pow(diff_x, 2) + Math.Pow(diff_y, 2));
        }
        #endregion

        #endregion
    }
}
