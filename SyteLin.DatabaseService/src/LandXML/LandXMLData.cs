/*
 * Models LandXML elements as plain classes and reads a LandXML file into them. LXLReader loads the
 * whole file into an XmlDocument, requires exactly one LandXML element, and copies that element's
 * attributes into an LXL the caller supplies. It then hands each known child element to a Read
 * method, descending from Alignments to Alignment to CoordGeom to Line, Curve or Spiral. Each Read
 * method first gathers attributes into locals that have defaults, then builds the object, then
 * reads the child elements that carry coordinates. Units takes only the measurement system from
 * the file and fills in a fixed set of unit names for it.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using SyteLin.DatabaseService.Database;

namespace SyteLin.DatabaseService.LandXML
{
    #region  XML Element Classes

    /// <summary>
    /// Container for an Alignments element. ReadAlignments sets Desc, Name and State, and always
    /// gives AlignmentElements a new list, which may stay empty. Nothing in this file assigns
    /// Features, so it stays null after a read.
    /// </summary>
    public class Alignments
    {
        public string Desc { get; set; }
        public string Name { get; set; }
        public StateType State { get; set; }
        /// <summary>
        /// Holds only the children named Alignment, in document order; other child elements are
        /// skipped.
        /// </summary>
        public List<Alignment> AlignmentElements { get; set; }
        public List<Feature> Features { get; set; }

        public Alignments()
        {
        }
    }

    /// <summary>
    /// One Alignment element. The constructor takes the three values ReadAlignment parses; Desc,
    /// oID and State are set after construction. Start and CoordGeom stay null when the element has
    /// no child with that name.
    /// </summary>
    public class Alignment
    {
        public string Name { get; set; }
        public double Length { get; set; }
        /// <summary>
        /// Station value of the alignment's start, parsed from staStart; it is 0 when the attribute
        /// is missing or cannot be parsed.
        /// </summary>
        public double StaStart { get; set; }
        public string Desc { get; set; }
        public string oID { get; set; }
        public StateType State { get; set; }
        public Coordinate Start { get; set; }
        public CoordGeom CoordGeom { get; set; }

        public Alignment(string name, double length, double staStart)
        {
            Name = name;
            Length = length;
            StaStart = staStart;
        }
    }

    /// <summary>
    /// LandXML Project element: name with its desc and state attributes.
    /// </summary>
    public class Project
    {
        public string Name { get; set; }
        public string Desc { get; set; }
        public StateType State { get; set; }

        public Project(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// LandXML Application element: the program that wrote the file.
    /// </summary>
    public class Application
    {
        public string Name { get; set; }
        public string Desc { get; set; }
        public string Manufacturer { get; set; }
        public string Version { get; set; }
        public string ManufacturerURL { get; set; }

        public Application(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// Has no members. Nothing in this file creates one, so every Features list declared here is
    /// left null after a read.
    /// </summary>
    public class Feature
    {
        public Feature()
        {
        }
    }

    /// <summary>
    /// Geometry of one alignment. ReadCoordGeom always sets CoordGeomElems to a new list holding
    /// Line, Curve and Spiral objects in document order; it skips child elements with any other
    /// name.
    /// </summary>
    public class CoordGeom
    {
        public string Desc { get; set; }
        public string Name { get; set; }
        public StateType State { get; set; }
        public string oID { get; set; }
        public List<CoordGeomElem> CoordGeomElems { get; set; }
        public List<Feature> Features { get; set; }

        public CoordGeom()
        {
        }
    }

    /// <summary>
    /// Base for the geometry pieces, so that CoordGeom can keep lines, curves and spirals in one
    /// list. Code that needs Center, Radius or RadiusStart must test the runtime type, for example
    /// with "as Curve", because the list is typed to this base.
    /// </summary>
    public class CoordGeomElem
    {
        /// <summary>
        /// ReadLine leaves Start and End null when the element lacks those children. ReadCurve and
        /// ReadSpiral assign a parameterless Coordinate instead.
        /// </summary>
        public Coordinate Start { get; set; }
        public Coordinate End { get; set; }
        public List<Feature> Features { get; set; }
        public string Desc { get; set; }
        /// <summary>
        /// Only ReadLine fills Dir. ReadCurve fills DirStart and DirEnd on Curve and leaves Dir at
        /// 0.
        /// </summary>
        public double Dir { get; set; }
        public double Length { get; set; }
        public string Name { get; set; }
        public double StaStart { get; set; }
        public StateType State { get; set; }
        public string oID { get; set; }
        public string Note { get; set; }

        public CoordGeomElem()
        {
        }
    }

    /// <summary>
    /// Adds no members; ReadLine sets all of its values through the base properties.
    /// </summary>
    public class Line : CoordGeomElem
    {
        public Line()
        {
        }
    }

    /// <summary>
    /// ReadCoordGeom creates no IrregularLine; it skips elements with that name.
    /// </summary>
    public class IrregularLine : CoordGeomElem
    {
        public IrregularLine()
        {
        }
    }

    /// <summary>
    /// Circular arc piece. ReadCurve takes the constructor arguments from the Start, End and Center
    /// children and the rot attribute, then sets the remaining numbers with an object initializer.
    /// Nothing in this file assigns PI.
    /// </summary>
    public class Curve : CoordGeomElem
    {
        public Coordinate Center { get; set; }
        public Coordinate PI { get; set; }
        /// <summary>
        /// Rotation direction. ReadCurve uses ccw unless rot is exactly "cw".
        /// </summary>
        public Clockwise Rot { get; set; }
        public double Chord { get; set; }
        /// <summary>
        /// ReadCurve uses arc unless crvType is exactly "chord".
        /// </summary>
        public CurveType CrvType { get; set; }
        public double Delta { get; set; }
        public double DirEnd { get; set; }
        public double DirStart { get; set; }
        public double External { get; set; }
        public double MidOrd { get; set; }
        public double Radius { get; set; }
        public double Tangent { get; set; }

        /// <summary>
        /// Only these four members are set here. Every other numeric property stays 0 until the
        /// caller assigns it, which ReadCurve does right after construction.
        /// </summary>
        public Curve(Coordinate start, Coordinate end, Coordinate center, Clockwise rot)
        {
            Start = start;
            End = end;
            Center = center;
            Rot = rot;
        }
    }

    /// <summary>
    /// Transition piece between two radii. The constructor takes length, both radii, rotation and
    /// definition type, and ReadSpiral sets Start and End after construction.
    /// </summary>
    public class Spiral : CoordGeomElem
    {
        public Coordinate PI { get; set; }
        public double RadiusEnd { get; set; }
        public double RadiusStart { get; set; }
        public Clockwise Rot { get; set; }
        public SpiralDefnType SpiType { get; set; }
        public double Chord { get; set; }
        public double Constant { get; set; }
        public double DirEnd { get; set; }
        public double DirStart { get; set; }
        public double Theta { get; set; }
        public double TotalY { get; set; }
        public double TotalX { get; set; }
        public double TanLong { get; set; }
        public double TanShort { get; set; }

        /// <summary>
        /// Length is stored on the inherited CoordGeomElem.Length, so code that reads the base list
        /// sees a spiral's length in the same property as a line's.
        /// </summary>
        public Spiral(double length, double radiusEnd, double radiusStart, Clockwise rot, SpiralDefnType spiType)
        {
            Length = length;
            RadiusEnd = radiusEnd;
            RadiusStart = radiusStart;
            Rot = rot;
            SpiType = spiType;
        }
    }

    /// <summary>
    /// ReadCoordGeom creates no Chain; it skips elements with that name.
    /// </summary>
    public class Chain : CoordGeomElem
    {
        public Chain()
        {
        }
    }

    #endregion

    /// <summary>
    /// Summary description for LandXML.
    /// </summary>
    public class LXL
    {
        /// <summary>
        /// Create a blank LandXMl object, with required defaults.
        /// </summary>
        public LXL(System.DateTime datetime, string version)
        {
            DateTime = datetime;
            Version = version;
        }

        /// <summary>
        /// Read never assigns DateTime, so it keeps the value passed to the constructor. Read
        /// replaces Version only when the root element has a version attribute.
        /// </summary>
        public DateTime DateTime { get; set; }
        public string Version { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Filled from readOnly with Convert.ToBoolean, which accepts "true" or "false" in any
        /// letter case. Other text such as "1" throws FormatException out of Read, because no
        /// handler surrounds that parse.
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// LandXMLId and Crc use Convert.ToInt32 with no handler, so text that is not an integer or
        /// is out of range for int ends Read with an exception. The LXL keeps whatever attributes
        /// were copied before it.
        /// </summary>
        public int LandXMLId { get; set; }
        public int Crc { get; set; }
        /// <summary>
        /// Null when the file has no Units element, or when its Units element has neither a Metric
        /// nor an Imperial child.
        /// </summary>
        public Units Unit { get; set; }
        /// <summary>
        /// Each of these stays null when its element is absent; when an element appears more than
        /// once, the last one read wins.
        /// </summary>
        public Project Project { get; set; }
        public Application Application { get; set; }
        public Alignments Alignments { get; set; }
    }

    /// <summary>
    /// Unit names for one measurement system. The strings are labels in LandXML spelling and are
    /// not used to convert any values.
    /// </summary>
    public class Units
    {
        /// <summary>
        /// Only two systems exist here; ReadUnits picks one from the name of the child element.
        /// </summary>
        public enum UnitsType
        {
            Metric,
            Imperial
        };

        public UnitsType Type { get; set; }
        /// <summary>
        /// These names are public and settable, so a caller can change single units after
        /// construction; ReadUnits does not change them.
        /// </summary>
        public string areaUnit { get; set; }
        public string linearUnit { get; set; }
        public string volumeUnit { get; set; }
        public string temperatureUnit { get; set; }
        public string pressureUnit { get; set; }
        public string diameterUnit { get; set; }
        public string widthUnit { get; set; }
        public string heightUnit { get; set; }
        public string velocityUnit { get; set; }
        public string flowUnit { get; set; }
        public string angularUnit { get; set; }
        public string directionUnit { get; set; }
        public string latLongAngularUnit { get; set; }
        public string elevationUnit { get; set; }

        /// <summary>
        /// Picks the whole name set from the type. Example: new Units(UnitsType.Metric) gives
        /// linearUnit "meter" and areaUnit "squareMeter", and Imperial gives "foot" and
        /// "squareFoot". A value outside the two declared members, reachable only by a cast, leaves
        /// every string null.
        /// </summary>
        public Units(UnitsType type)
        {
            Type = type;
            if (type == UnitsType.Metric)
            {
                areaUnit = "squareMeter";
                linearUnit = "meter";
                volumeUnit = "cubicMeter";
                temperatureUnit = "celsius";
                pressureUnit = "HPA";
                diameterUnit = "meter";
                widthUnit = "meter";
                heightUnit = "meter";
                velocityUnit = "metersPerSecond";
                flowUnit = "cubicMeterSecond";
                // Both systems use radians for angles and directions and decimal degrees for
                // latitude and longitude, so only the length, area, volume and physical units
                // differ between the branches.
                angularUnit = "radians";
                directionUnit = "radians";
                latLongAngularUnit = "decimal degrees";
                elevationUnit = "meter";
            }
            else if (type == UnitsType.Imperial)
            {
                areaUnit = "squareFoot";
                linearUnit = "foot";
                volumeUnit = "cubicFeet";
                temperatureUnit = "fahrenheit";
                pressureUnit = "inchHG";
                diameterUnit = "foot";
                widthUnit = "foot";
                heightUnit = "foot";
                velocityUnit = "feetPerSecond";
                flowUnit = "cubicFeetDay";
                angularUnit = "radians";
                directionUnit = "radians";
                latLongAngularUnit = "decimal degrees";
                elevationUnit = "foot";
            }
        }
    }

    /// <summary>
    /// Reader.
    /// </summary>
    class LXLReader
    {
        /// <summary>
        /// One reader per file. Read closes the file once XmlDocument.Load has read it, so Read can
        /// be called only once on an instance.
        /// </summary>
        private XmlTextReader tr;

        /// <summary>
        /// Only prepares the reader. The file is parsed when Read calls XmlDocument.Load.
        /// </summary>
        public LXLReader(string fileName)
        {
            tr = new System.Xml.XmlTextReader(fileName);
            // With no resolver, references in the file to external resources such as a DTD or
            // external entities are not fetched.
            tr.XmlResolver = null;
        }

        /// <summary>
        /// The caller must pass a constructed LXL; Read only overwrites members for the attributes
        /// and elements it finds, so everything else keeps its prior value. If the document has
        /// zero LandXML elements, or more than one, Read returns without changing lxl. Parse errors
        /// from child readers leave lxl partly filled.
        /// </summary>
        public void Read(ref LXL lxl)
        {
            XmlDocument xd = new XmlDocument();
            // Malformed XML makes Load throw XmlException; the finally block still closes the file
            // before the exception leaves Read.
            try
            {
                xd.Load(tr);
            }
            finally
            {
                tr.Close();
            }

            // GetElementsByTagName searches the whole tree by qualified name, so a LandXML element
            // nested at any depth counts toward the single-match rule. A prefixed name such as
            // "lx:LandXML" would not match.
            XmlNodeList nl = xd.GetElementsByTagName("LandXML");
            if (nl.Count != 1)
            {
                return;
            }
            else
            {
                XmlNode node = nl[0];
                // Attribute names are compared case-sensitively and unknown attributes are
                // ignored; XML allows no duplicate attribute names, so each branch runs at most
                // once.
                foreach (XmlAttribute atr in node.Attributes)
                {
                    if (atr.Name == "version")
                    {
                        lxl.Version = atr.InnerText;
                    }
                    else if (atr.Name == "language")
                    {
                        lxl.Language = atr.InnerText;
                    }
                    else if (atr.Name == "readOnly")
                    {
                        lxl.ReadOnly = Convert.ToBoolean(atr.InnerText);
                    }
                    else if (atr.Name == "LandXMLId")
                    {
                        lxl.LandXMLId = Convert.ToInt32(atr.InnerText);
                    }
                    else if (atr.Name == "crc")
                    {
                        lxl.Crc = Convert.ToInt32(atr.InnerText);
                    }
                }

                // Children are handled in document order. Text and comment nodes have names like
                // "#text" and "#comment", so they match no branch and are skipped.
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "Project")
                    {
                        lxl.Project = ReadProject(child);
                    }
                    else if (child.Name == "Units")
                    {
                        lxl.Unit = ReadUnits(child);
                    }
                    else if (child.Name == "Application")
                    {
                        lxl.Application = ReadApplication(child);
                    }
                    else if (child.Name == "Alignments")
                    {
                        lxl.Alignments = ReadAlignments(child);
                    }
                }
            }
        }

        /// <summary>
        /// Missing attributes give an empty name and desc, and state falls back to existing. The
        /// comparisons are exact, so state="Proposed" with a capital letter matches no branch and
        /// also leaves existing.
        /// </summary>
        private Project ReadProject(XmlNode node)
        {
            string name = "";
            string desc = "";
            string state = "";
            // Default used both when the state attribute is absent and when its value matches none
            // of the four strings.
            StateType type = StateType.existing;

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                        type = StateType.abandoned;
                    else if (state == "destroyed")
                        type = StateType.destroyed;
                    else if (state == "existing")
                        type = StateType.existing;
                    else if (state == "proposed")
                        type = StateType.proposed;
                }
            }
            // The type is written with the namespace, as LandXML.Project, so the Project class is
            // named outright even though LXL also has a property called Project.
            Project proj = new LandXML.Project(name) { Desc = desc, State = type };

            return proj;
        }

        /// <summary>
        /// Only the name of the system element is used: its attributes, such as a linearUnit it
        /// declares, are ignored and replaced by the fixed names in the Units constructor. With
        /// both children present, the later one wins; with neither, the result is null.
        /// </summary>
        private Units ReadUnits(XmlNode node)
        {
            Units unit = null;

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Metric")
                {
                    unit = new Units(Units.UnitsType.Metric);
                }
                else if (child.Name == "Imperial")
                {
                    unit = new Units(Units.UnitsType.Imperial);
                }
            }

            return unit;
        }

        /// <summary>
        /// Every attribute that is absent becomes an empty string, so the properties of the
        /// returned Application are never null.
        /// </summary>
        private Application ReadApplication(XmlNode node)
        {
            string name = "";
            string desc = "";
            string manufacturer = "";
            string version = "";
            string manufacturerUrl = "";

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "manufacturer")
                {
                    manufacturer = atr.InnerText;
                }
                else if (atr.Name == "version")
                {
                    version = atr.InnerText;
                }
                else if (atr.Name == "manufacturerURL")
                {
                    manufacturerUrl = atr.InnerText;
                }
            }

            Application app = new LandXML.Application(name) { Desc = desc, Manufacturer = manufacturer, Version = version, ManufacturerURL = manufacturerUrl };
            return app;
        }

        /// <summary>
        /// Attributes are read first, with the same state mapping as ReadProject, and then
        /// Alignment children are added to a new list.
        /// </summary>
        private Alignments ReadAlignments(XmlNode node)
        {
            string desc = "";
            string name = "";
            string state = "";
            StateType type = StateType.existing;

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                        type = StateType.abandoned;
                    else if (state == "destroyed")
                        type = StateType.destroyed;
                    else if (state == "existing")
                        type = StateType.existing;
                    else if (state == "proposed")
                        type = StateType.proposed;
                }
            }

            Alignments alignments = new Alignments();
            alignments.Desc = desc;
            alignments.Name = name;
            alignments.State = type;
            alignments.AlignmentElements = new List<Alignment>();

            foreach (XmlNode child in node.ChildNodes)
            {
                // Reset for each child so that a non-Alignment node adds nothing. ReadAlignment
                // itself never returns null, so the check below only filters by element name.
                Alignment align = null;
                if (child.Name == "Alignment")
                {
                    align = ReadAlignment(child);
                }

                if (align != null)
                    alignments.AlignmentElements.Add(align);
            }

            return alignments;
        }

        private Alignment ReadAlignment(XmlNode node)
        {
            string name = "";
            double length = 0.0d;
            double staStart = 0.0d;
            string desc = "";
            string oId = "";
            string state = "";
            StateType type = StateType.existing;

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "length")
                {
                    // Each numeric attribute has its own try, so one bad value does not stop the
                    // others from being read.
                    try
                    {
                        length = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "staStart")
                {
                    try
                    {
                        staStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "oID")
                {
                    oId = atr.InnerText;
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                        type = StateType.abandoned;
                    else if (state == "destroyed")
                        type = StateType.destroyed;
                    else if (state == "existing")
                        type = StateType.existing;
                    else if (state == "proposed")
                        type = StateType.proposed;
                }
            }

            Alignment align = new LandXML.Alignment(name, length, staStart);
            align.Desc = desc;
            align.oID = oId;
            align.State = type;

            // Enumerating the node itself yields the same child nodes as ChildNodes. Start text is
            // parsed by GetCoordinate, so its northing, easting and optional elevation must be
            // separated by single spaces.
            foreach (XmlNode child in node)
            {
                if (child.Name == "Start")
                {
                    Coordinate start = GetCoordinate(child.InnerText);
                    align.Start = start;
                }
                else if (child.Name == "CoordGeom")
                {
                    align.CoordGeom = ReadCoordGeom(child);
                }
            }

            return align;
        }

        /// <summary>
        /// Reads attributes with the same defaults as ReadAlignments, then builds the list of
        /// pieces. The type of each piece decides which Read method handles it.
        /// </summary>
        private CoordGeom ReadCoordGeom(XmlNode node)
        {
            string desc = "";
            string name = "";
            string state = "";
            StateType type = StateType.existing;
            string oId = "";

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                        type = StateType.abandoned;
                    else if (state == "destroyed")
                        type = StateType.destroyed;
                    else if (state == "existing")
                        type = StateType.existing;
                    else if (state == "proposed")
                        type = StateType.proposed;
                }
                else if (atr.Name == "oID")
                {
                    oId = atr.InnerText;
                }
            }

            CoordGeom geom = new CoordGeom();
            geom.Desc = desc;
            geom.Name = name;
            geom.State = type;
            geom.oID = oId;
            geom.CoordGeomElems = new List<CoordGeomElem>();

            // Only Line, Curve and Spiral are added, in document order, which keeps the pieces in
            // the order they run along the alignment as the file lists them.
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Line")
                {
                    Line line = ReadLine(child);
                    geom.CoordGeomElems.Add(line);
                }
                else if (child.Name == "Curve")
                {
                    Curve curve = ReadCurve(child);
                    geom.CoordGeomElems.Add(curve);
                }
                else if (child.Name == "Spiral")
                {
                    Spiral spiral = ReadSpiral(child);
                    geom.CoordGeomElems.Add(spiral);
                }
            }

            return geom;
        }

        /// <summary>
        /// Gathers the attributes into locals with 0, "" or existing as defaults, builds the Line
        /// with an initializer, then takes Start and End from the child elements of the same names.
        /// </summary>
        private Line ReadLine(XmlNode node)
        {
            string desc = "";
            double dir = 0.0d;
            double length = 0.0d;
            string name = "";
            double staStart = 0.0d;
            string state = "";
            StateType type = StateType.existing;
            string oId = "";
            string note = "";

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "dir")
                {
                    try
                    {
                        dir = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "length")
                {
                    try
                    {
                        length = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "staStart")
                {
                    try
                    {
                        staStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                        type = StateType.abandoned;
                    else if (state == "destroyed")
                        type = StateType.destroyed;
                    else if (state == "existing")
                        type = StateType.existing;
                    else if (state == "proposed")
                        type = StateType.proposed;
                }
                else if (atr.Name == "oID")
                {
                    oId = atr.InnerText;
                }
                else if (atr.Name == "note")
                {
                    note = atr.InnerText;
                }
            }

            // The initializer sets base-class properties only; Start and End are assigned
            // afterwards and stay null if the children are missing.
            Line line = new Line { Desc = desc, Dir = dir, Length = length, Name = name, StaStart = staStart, State = type, oID = oId, Note = note };

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Start")
                {
                    line.Start = GetCoordinate(child.InnerText);
                }
                else if (child.Name == "End")
                {
                    line.End = GetCoordinate(child.InnerText);
                }
            }

            return line;
        }

        /// <summary>
        /// Same pattern as ReadLine with more attributes. Text values fall back to the defaults
        /// declared below: rot to ccw, crvType to arc and state to existing, including for values
        /// with different letter case.
        /// </summary>
        private Curve ReadCurve(XmlNode node)
        {
            string rot = "";
            Clockwise dir = Clockwise.ccw;
            double chord = 0.0d;
            string crvType = "";
            CurveType type = CurveType.arc;
            double delta = 0.0d;
            string desc = "";
            double dirEnd = 0.0d;
            double dirStart = 0.0d;
            double external = 0.0d;
            double length = 0.0d;
            double midOrd = 0.0d;
            string name = "";
            double radius = 0.0d;
            double staStart = 0.0d;
            string state = "";
            StateType sType = StateType.existing;
            double tangent = 0.0d;
            string oId = "";
            string note = "";

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "rot")
                {
                    rot = atr.InnerText;
                    if (rot == "ccw")
                        dir = Clockwise.ccw;
                    else if (rot == "cw")
                        dir = Clockwise.cw;
                }
                else if (atr.Name == "chord")
                {
                    try
                    {
                        chord = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "crvType")
                {
                    crvType = atr.InnerText;
                    if (crvType == "arc")
                        type = CurveType.arc;
                    else if (crvType == "chord")
                        type = CurveType.chord;
                }
                else if (atr.Name == "delta")
                {
                    try
                    {
                        delta = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "desc")
                {
                    desc = atr.InnerText;
                }
                else if (atr.Name == "dirEnd")
                {
                    try
                    {
                        dirEnd = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "dirStart")
                {
                    try
                    {
                        dirStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "external")
                {
                    try
                    {
                        external = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "length")
                {
                    try
                    {
                        length = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "midOrd")
                {
                    try
                    {
                        midOrd = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "name")
                {
                    name = atr.InnerText;
                }
                else if (atr.Name == "radius")
                {
                    try
                    {
                        radius = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "staStart")
                {
                    try
                    {
                        staStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                        sType = StateType.abandoned;
                    else if (state == "destroyed")
                        sType = StateType.destroyed;
                    else if (state == "existing")
                        sType = StateType.existing;
                    else if (state == "proposed")
                        sType = StateType.proposed;
                }
                else if (atr.Name == "tangent")
                {
                    try
                    {
                        tangent = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "oID")
                {
                    oId = atr.InnerText;
                }
                else if (atr.Name == "note")
                {
                    note = atr.InnerText;
                }
            }

            // Preset so that the Curve constructor always receives non-null points, even when the
            // Start, Center or End child is missing. A missing point is a parameterless
            // Coordinate, not the origin parsed from text.
            Coordinate start = new Coordinate();
            Coordinate center = new Coordinate();
            Coordinate end = new Coordinate();

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Start")
                {
                    start = GetCoordinate(child.InnerText);
                }
                else if (child.Name == "Center")
                {
                    center = GetCoordinate(child.InnerText);
                }
                else if (child.Name == "End")
                {
                    end = GetCoordinate(child.InnerText);
                }
            }

            // The constructor sets the points and rotation; the initializer runs after it and
            // fills the remaining values, including the inherited Length, StaStart and State.
            Curve curve = new Curve(start, end, center, dir)
            {
                Chord = chord,
                CrvType = type,
                Delta = delta,
                Desc = desc,
                DirEnd = dirEnd,
                DirStart = dirStart,
                External = external,
                Length = length,
                MidOrd = midOrd,
                Name = name,
                Radius = radius,
                StaStart = staStart,
                State = sType,
                Tangent = tangent,
                oID = oId,
                Note = note
            };

            return curve;
        }

        /// <summary>
        /// Builds a Spiral from length, both radii, rot and spiType, then adds Start and End from
        /// the child elements of the same names.
        /// </summary>
        private Spiral ReadSpiral(XmlNode node)
        {
            double length = 0.0d;
            double radiusEnd = 0.0d;
            double radiusStart = 0.0d;
            string rot = "";
            Clockwise dir = Clockwise.ccw;
            string spiType = "";
            SpiralDefnType type = SpiralDefnType.Clothoid;
            string state = "";

            foreach (XmlAttribute atr in node.Attributes)
            {
                if (atr.Name == "length")
                {
                    try
                    {
                        length = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "radiusEnd")
                {
                    try
                    {
                        radiusEnd = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "radiusStart")
                {
                    try
                    {
                        radiusStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "rot")
                {
                    rot = atr.InnerText;
                    if (rot == "ccw")
                        dir = Clockwise.ccw;
                    else if (rot == "cw")
                        dir = Clockwise.cw;
                }
                else if (atr.Name == "spiType")
                {
                    spiType = atr.InnerText;
                    // Matching is exact and case-sensitive. The text "cubicParabola" maps to
                    // KoreanCubicParabola, and any unlisted or absent spiType leaves Clothoid.
                    if (spiType == "bloss")
                        type = SpiralDefnType.Bloss;
                    else if (spiType == "clothoid")
                        type = SpiralDefnType.Clothoid;
                    else if (spiType == "cubic")
                        type = SpiralDefnType.Cubic;
                    else if (spiType == "cubicParabola")
                        type = SpiralDefnType.KoreanCubicParabola;
                }
                else if (atr.Name == "chord")
                {
                    try
                    {
                        double chord = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "constant")
                {
                    try
                    {
                        double constant = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "desc")
                {
                    string desc = atr.InnerText;
                }
                else if (atr.Name == "dirEnd")
                {
                    try
                    {
                        double dirEnd = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "dirStart")
                {
                    try
                    {
                        double dirStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "name")
                {
                    string name = atr.InnerText;
                }
                else if (atr.Name == "theta")
                {
                    try
                    {
                        double theta = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "totalY")
                {
                    try
                    {
                        double totalY = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "totalX")
                {
                    try
                    {
                        double totalX = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "staStart")
                {
                    try
                    {
                        double staStart = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "state")
                {
                    state = atr.InnerText;
                    if (state == "abandoned")
                    {
                    }
                    else if (state == "destroyed")
                    {
                    }
                    else if (state == "existing")
                    {
                    }
                    else if (state == "proposed")
                    {
                    }
                }
                else if (atr.Name == "tanLong")
                {
                    try
                    {
                        double tanLong = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "tanShort")
                {
                    try
                    {
                        double tanShort = Convert.ToDouble(atr.InnerText);
                    }
                    catch { }
                }
                else if (atr.Name == "oID")
                {
                    string oId = atr.InnerText;
                }
            }

            // The constructor gets the values gathered in the loop above; the unparsed defaults
            // are 0 for the lengths and radii, ccw and Clothoid.
            Spiral spiral = new Spiral(length, radiusEnd, radiusStart, dir, type);
            // As in ReadCurve, these defaults mean Start and End are never null, even when the
            // children are missing.
            Coordinate start = new Coordinate();
            Coordinate end = new Coordinate();

            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "Start")
                {
                    start = GetCoordinate(child.InnerText);
                }
                else if (child.Name == "End")
                {
                    end = GetCoordinate(child.InnerText);
                }
            }

            spiral.Start = start;
            spiral.End = end;

            return spiral;
        }

        /// <summary>
        /// Turns "N E" or "N E Z" text into a Coordinate, parsing with the invariant culture so the
        /// decimal point is always '.'. Example: "100.5 200.25" gives N=100.5, E=200.25 and Z=0.
        /// </summary>
        private Coordinate GetCoordinate(string data)
        {
            Coordinate coord = new Coordinate();
            double N = 0.0d;
            double E = 0.0d;
            double Z = 0.0d;

            // The split is on single spaces only. " 100 200" yields three items, the first one
            // empty; its conversion throws, so all three values stay 0. Tabs or double spaces
            // change the count in the same way, and counts other than 2 or 3 skip parsing
            // entirely.
            string[] items = data.Split(' ');
            if (items.Length == 2)
            {
                // One handler covers the whole group, so parsing stops at the first bad token
                // while earlier values are kept. Example: "5 x" gives N=5 and E=0.
                try
                {
                    N = Convert.ToDouble(items[0], CultureInfo.InvariantCulture);
                    E = Convert.ToDouble(items[1], CultureInfo.InvariantCulture);
                }
                catch { }
            }
            else if (items.Length == 3)
            {
                try
                {
                    N = Convert.ToDouble(items[0], CultureInfo.InvariantCulture);
                    E = Convert.ToDouble(items[1], CultureInfo.InvariantCulture);
                    Z = Convert.ToDouble(items[2], CultureInfo.InvariantCulture);
                }
                catch { }
            }

            // All three fields are assigned even when parsing failed, so the result always has
            // zeros in place of missing or bad values.
            coord.N = N;
            coord.E = E;
            coord.Z = Z;

            return coord;
        }
    }
}
