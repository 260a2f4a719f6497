/*
 * Writes road alignment and tunnel template data to an indented UTF-8 XML file through one
 * XmlWriter that lives as long as the object. The constructor opens the file and writes the XML
 * declaration. Create opens the root element, writes its fixed header and leaves the root open.
 * Each public Write method then appends its own section straight to the stream, so sections appear
 * in the order the methods are called. Close ends the root, flushes and closes the file, so calls
 * must run constructor, Create, sections, then Close. The version passed to the constructor
 * affects only the template positioning and template record sections, where it chooses a
 * single-surface or a multi-surface layout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;          // Namespace for reading and writing XML.
using System.IO;
using System.Globalization;



namespace SyteLin.DatabaseService.RXL
{
    /// <summary>
    /// Nesting comes only from pairing each WriteStartElement with a WriteEndElement. Each section
    /// method must therefore end exactly the elements it starts, or every later section lands at
    /// the wrong depth.
    /// </summary>
    public class RXLWriter
    {
        /// <summary>
        /// Shared by every method. It is created in the constructor, stays open across calls and is
        /// closed only by Close.
        /// </summary>
        XmlWriter tw;
        /// <summary>
        /// Format version from the caller. The template writers compare it against 5.8 and 5.9 to
        /// choose a layout; the root header written by Create does not use it.
        /// </summary>
        double RXLVersion;
        /// <summary>
        /// The output file is created, or overwritten if it already exists, as soon as the object
        /// is built, even if Create is never called.
        /// </summary>
        public RXLWriter(string filename, double rxlVersion)
        {

            // Four-space indentation and UTF-8 apply to the whole file. Numbers are written with
            // the invariant culture, so the decimal separator is always a point.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("    ");
            settings.Encoding = Encoding.UTF8;

            // If the path cannot be opened this call throws, and the object is never constructed.
            tw = XmlWriter.Create(filename, settings);
            // The XML declaration has to come before any element, so it is written here, ahead of
            // the root that Create writes. With the UTF-8 setting, the declaration names that
            // encoding.
            tw.WriteStartDocument();

            RXLVersion = rxlVersion;

        }
        /// <summary>
        /// Opens the root element and writes its header children, leaving the root open on purpose.
        /// Every section method writes inside it and Close ends it, so Create must be called once,
        /// after construction and before any other Write method.
        /// </summary>
        public void Create(string name, double stnInterval)
        {
            tw.WriteStartElement("TrimbleRoad");
            // The version, product and product version attributes are fixed text. They do not
            // follow the rxlVersion passed to the constructor.
            tw.WriteAttributeString("version", "6.3");
            tw.WriteAttributeString("product", "Trimble Road");
            tw.WriteAttributeString("productVersion", "2.80");
            // Declares the xsi prefix on the root. The next attribute finds that prefix by passing
            // a null namespace, so this declaration has to be written first.
            tw.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            tw.WriteAttributeString("xsi", "schemaLocation", null, "http://www.trimble.com/schema/RoadXML/6_3 http://www.trimble.com/schema/RoadXML/6_3/RoadXMLSchema-6.3.xsd");

            // The name is written as element text, so the writer escapes characters such as & and
            // < instead of passing them through.
            tw.WriteStartElement("Name");
            tw.WriteString(name);
            tw.WriteEndElement();

            tw.WriteStartElement("StationInterval");
            // Written from the double with the invariant culture, for example 20 becomes "20" and
            // 12.5 becomes "12.5" whatever the machine's decimal separator.
            tw.WriteString(stnInterval.ToString(CultureInfo.InvariantCulture));
            tw.WriteEndElement();


            // The scale factor and road type are fixed values, and no parameter changes them.
            tw.WriteStartElement("RoadScaleFactor");
            tw.WriteString("1");
            tw.WriteEndElement();

            tw.WriteStartElement("Type");
            tw.WriteString("Road");
            tw.WriteEndElement();

          

        }

        /// <summary>
        /// Ends the root element opened by Create, so every section method must already have closed
        /// its own elements. Otherwise this call ends an inner element rather than the root. Flush
        /// pushes buffered output to the file before Close releases it, and the writer cannot be
        /// used afterwards.
        /// </summary>
        public void Close()
        {
            tw.WriteEndElement();
            tw.Flush();
            tw.Close();
        }

        /// <summary>
        /// Writes the same HorizontalAlignment layout as WriteHorizontalAlignment (the older
        /// version). Here spiralType comes from the alignment's own SpiralType instead of a
        /// caller argument.
        /// </summary>
        public void WriteHorizontalAlignment_back(Database.HorizontalAlignment horizontalAlign)
        {
            // Output order: the attribute, the alignment start and end stations, a StartPoint
            // block, then one child per geometry element in list order. All of it sits inside one
            // HorizontalAlignment element that the last line of the method closes.
            tw.WriteStartElement("HorizontalAlignment");
            // The attribute holds the text form of the alignment's SpiralType value, as its
            // ToString gives it.
            tw.WriteAttributeString("spiralType", horizontalAlign.SpiralType.ToString());
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("EndStation", horizontalAlign.EndStation.ToString(CultureInfo.InvariantCulture));
            // The StartPoint block always reports its keyin method as user-defined coordinates and
            // repeats the alignment's StartStation.
            tw.WriteStartElement("StartPoint");
            tw.WriteElementString("KeyinMethod", "UserDefinedCoordinates");
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString(CultureInfo.InvariantCulture));

            tw.WriteStartElement("StartCoordinate");
            // StartPnt and its StartCoordinate are read with no null check, unlike the per-element
            // coordinates below, so both must be set before this method is called.
            tw.WriteElementString("North", horizontalAlign.StartPnt.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("East", horizontalAlign.StartPnt.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));


            // Ends StartCoordinate; the next call ends StartPoint.
            tw.WriteEndElement();
 
            tw.WriteEndElement();

            // Each entity is tested against the four geometry types in turn. An entity that is
            // none of them produces no output and is skipped without error.
            foreach (Database.RoadEntity entity in horizontalAlign.GetElements())
            {

                if (entity is Database.Straight)
                {
                    // The as cast cannot give null here, because the is test above has just
                    // passed.
                    Database.Straight st = entity as Database.Straight;
                    tw.WriteStartElement("Straight");
                    tw.WriteElementString("KeyinMethod", st.KeyinMethod);
                    tw.WriteElementString("StartStation", st.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", st.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("StartCoordinate");
                    // The StartCoordinate element is always written. When the coordinate is null
                    // it is left empty rather than omitted, so the child order of a Straight does
                    // not change.
                    if (st.StartCoordinate!=null)
                    {
                        tw.WriteElementString("North", st.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", st.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Length", st.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndStation", st.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", st.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                   

                    tw.WriteStartElement("EndCoordinate");
                    if (st.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", st.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", st.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();

                    // Closes Straight. Each branch ends by closing the element it opened, so the
                    // next entity starts at the same depth.
                    tw.WriteEndElement();
                    
                }
                else if (entity is Database.RoadArc)
                {
                    Database.RoadArc ra = entity as Database.RoadArc;
                    tw.WriteStartElement("Arc");
                    tw.WriteElementString("KeyinMethod", ra.KeyinMethod);
                    tw.WriteElementString("StartStation", ra.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", ra.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("StartCoordinate");
                    if(ra.StartCoordinate!=null)
                    {
                        tw.WriteElementString("North", ra.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ra.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    // Direction is written with its default ToString, not through the invariant
                    // culture used for the numbers.
                    tw.WriteElementString("Direction", ra.Direction.ToString());
                    tw.WriteElementString("Length", ra.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("Radius", ra.Radius.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("Angle", ra.Angle_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndStation", ra.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", ra.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    

                 
                  
                    tw.WriteStartElement("EndCoordinate");
                    if (ra.EndCoordinate!=null)
                    {
                        tw.WriteElementString("North", ra.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ra.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();
  
                }
                else if (entity is Database.EntrySpiral)
                {
                    Database.EntrySpiral es = entity as Database.EntrySpiral;
                    tw.WriteStartElement("EntrySpiral");
                    tw.WriteElementString("KeyinMethod", es.KeyinMethod);
                    tw.WriteElementString("StartStation", es.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", es.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));

                    tw.WriteStartElement("StartCoordinate");
                    if (es.StartCoordinate!=null)
                    {
                        tw.WriteElementString("North", es.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", es.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Direction", es.Direction.ToString());
                    tw.WriteElementString("Length", es.Length.ToString(CultureInfo.InvariantCulture));

                    // An entry spiral writes StartRadius as an empty element and puts its number
                    // in EndRadius; the exit spiral below does the reverse.
                    tw.WriteStartElement("StartRadius");
                   
                    tw.WriteEndElement();
                    tw.WriteElementString("EndRadius", es.EndRadius.ToString(CultureInfo.InvariantCulture));

                    
                   
                    tw.WriteElementString("EndStation", es.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", es.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));


                    tw.WriteStartElement("EndCoordinate");
                    if (es.EndCoordinate!=null)
                    {
                        tw.WriteElementString("North", es.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", es.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();


                }
                else if (entity is Database.ExitSpiral)
                {

                    Database.ExitSpiral ex = entity as Database.ExitSpiral;
                    tw.WriteStartElement("ExitSpiral");
                    tw.WriteElementString("KeyinMethod", ex.KeyinMethod);
                    tw.WriteElementString("StartStation", ex.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", ex.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("StartCoordinate");
                    if (ex.StartCoordinate!=null)
                    {
                        tw.WriteElementString("North", ex.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ex.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Direction", ex.Direction.ToString());
                    tw.WriteElementString("Length", ex.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartRadius", ex.StartRadius.ToString(CultureInfo.InvariantCulture));
                    // Here EndRadius is the empty element and StartRadius carries the number, the
                    // mirror of the entry spiral.
                    tw.WriteStartElement("EndRadius");
                   
                    tw.WriteEndElement();
                    tw.WriteElementString("EndStation", ex.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", ex.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("EndCoordinate");
                    if (ex.EndCoordinate!=null)
                    {
                        tw.WriteElementString("North", ex.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ex.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                }

            }

            tw.WriteEndElement();
        }

        /// <summary>
        /// The spiralType attribute is taken as given from type. Nothing checks it against the
        /// alignment's own SpiralType, so the caller decides its text.
        /// </summary>
        public void WriteHorizontalAlignment(SyteLin.DatabaseService.Database.HorizontalAlignment horizontalAlign, string type)
        {
            // Opens HorizontalAlignment; the last call in this method closes it, after all
            // entities.
            tw.WriteStartElement("HorizontalAlignment");
            tw.WriteAttributeString("spiralType", type);
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("EndStation", horizontalAlign.EndStation.ToString(CultureInfo.InvariantCulture));
            tw.WriteStartElement("StartPoint");
            tw.WriteElementString("KeyinMethod", "UserDefinedCoordinates");
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString(CultureInfo.InvariantCulture));

            tw.WriteStartElement("StartCoordinate");
            // As in the other variant, StartPnt.StartCoordinate must be non-null, because it is
            // read without a check.
            tw.WriteElementString("North", horizontalAlign.StartPnt.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
            tw.WriteElementString("East", horizontalAlign.StartPnt.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));


            tw.WriteEndElement();

            tw.WriteEndElement();

            for (int i = 0; i < horizontalAlign.GetElements().Count;i++ ) 
            {
                SyteLin.DatabaseService.Database.RoadEntity entity = new SyteLin.DatabaseService.Database.RoadEntity();
            }

            // Entities are written in the order GetElements returns them. Stations and coordinates
            // are copied as stored, with no check that one element's end meets the next element's
            // start.
            foreach (SyteLin.DatabaseService.Database.RoadEntity entity in horizontalAlign.GetElements())
            {

                // A Straight writes no Direction or radius, only keyin method, stations, azimuths,
                // coordinates and Length.
                if (entity is SyteLin.DatabaseService.Database.Straight)
                {
                    SyteLin.DatabaseService.Database.Straight st = entity as SyteLin.DatabaseService.Database.Straight;
                    tw.WriteStartElement("Straight");
                    tw.WriteElementString("KeyinMethod", st.KeyinMethod);
                    tw.WriteElementString("StartStation", st.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", st.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("StartCoordinate");
                    if (st.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", st.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", st.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Length", st.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndStation", st.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", st.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));


                    tw.WriteStartElement("EndCoordinate");
                    if (st.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", st.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", st.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();

                    tw.WriteEndElement();

                }
                else if (entity is SyteLin.DatabaseService.Database.RoadArc)
                {
                    SyteLin.DatabaseService.Database.RoadArc ra = entity as SyteLin.DatabaseService.Database.RoadArc;
                    // Child order for an arc: KeyinMethod, StartStation, StartAzimuth,
                    // StartCoordinate, Direction, Length, Radius, Angle, EndStation, EndAzimuth,
                    // EndCoordinate. Either coordinate may be empty when null.
                    tw.WriteStartElement("Arc");
                    tw.WriteElementString("KeyinMethod", ra.KeyinMethod);
                    tw.WriteElementString("StartStation", ra.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", ra.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("StartCoordinate");
                    if (ra.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", ra.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ra.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Direction", ra.Direction.ToString());
                    tw.WriteElementString("Length", ra.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("Radius", ra.Radius.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("Angle", ra.Angle_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndStation", ra.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", ra.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));



                    tw.WriteStartElement("EndCoordinate");
                    if (ra.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", ra.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ra.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                }
                else if (entity is SyteLin.DatabaseService.Database.EntrySpiral)
                {
                    SyteLin.DatabaseService.Database.EntrySpiral es = entity as SyteLin.DatabaseService.Database.EntrySpiral;
                    // Child order for an entry spiral: KeyinMethod, StartStation, StartAzimuth,
                    // StartCoordinate, Direction, Length, empty StartRadius, EndRadius,
                    // EndStation, EndAzimuth, EndCoordinate.
                    tw.WriteStartElement("EntrySpiral");
                    tw.WriteElementString("KeyinMethod", es.KeyinMethod);
                    tw.WriteElementString("StartStation", es.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", es.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));

                    tw.WriteStartElement("StartCoordinate");
                    if (es.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", es.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", es.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Direction", es.Direction.ToString());
                    tw.WriteElementString("Length", es.Length.ToString(CultureInfo.InvariantCulture));

                    // StartRadius is empty here as well, so for an entry spiral only EndRadius
                    // holds a number.
                    tw.WriteStartElement("StartRadius");

                    tw.WriteEndElement();
                    tw.WriteElementString("EndRadius", es.EndRadius.ToString(CultureInfo.InvariantCulture));



                    tw.WriteElementString("EndStation", es.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", es.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));


                    tw.WriteStartElement("EndCoordinate");
                    if (es.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", es.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", es.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();


                }
                else if (entity is SyteLin.DatabaseService.Database.ExitSpiral)
                {

                    SyteLin.DatabaseService.Database.ExitSpiral ex = entity as SyteLin.DatabaseService.Database.ExitSpiral;
                    // ExitSpiral follows the same child order as the entry spiral, with the filled
                    // and empty radius swapped.
                    tw.WriteStartElement("ExitSpiral");
                    tw.WriteElementString("KeyinMethod", ex.KeyinMethod);
                    tw.WriteElementString("StartStation", ex.StartStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartAzimuth", ex.StartAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("StartCoordinate");
                    if (ex.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", ex.StartCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ex.StartCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteElementString("Direction", ex.Direction.ToString());
                    tw.WriteElementString("Length", ex.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("StartRadius", ex.StartRadius.ToString(CultureInfo.InvariantCulture));
                    // EndRadius is empty for the exit spiral, and StartRadius above holds the
                    // number.
                    tw.WriteStartElement("EndRadius");

                    tw.WriteEndElement();
                    tw.WriteElementString("EndStation", ex.EndStation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("EndAzimuth", ex.EndAzimuth_Deg.ToString(CultureInfo.InvariantCulture));
                    tw.WriteStartElement("EndCoordinate");
                    if (ex.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", ex.EndCoordinate.N.ToString(CultureInfo.InvariantCulture));
                        tw.WriteElementString("East", ex.EndCoordinate.E.ToString(CultureInfo.InvariantCulture));
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                }

            }

            // Closes HorizontalAlignment after the last entity. With an empty element list the
            // output still holds the stations and the StartPoint block.
            tw.WriteEndElement();
        }

        /// <summary>
        /// Writes the intersection-point form of a horizontal alignment. When the list is empty
        /// nothing at all is written, not even the wrapping element, unlike WriteVerticalAlignment,
        /// which always writes its element.
        /// </summary>
        public void WriteHorizontalAlignmentPIs(SyteLin.DatabaseService.Database.HorizontalAlignmentPIs horizontalPIs)
        {
            // Count is read before anything is written, so IntersectionPoints itself must not be
            // null.
            if (horizontalPIs.IntersectionPoints.Count > 0)
            {
                tw.WriteStartElement("HorizontalAlignmentPIs");
                tw.WriteAttributeString("spiralType", horizontalPIs.SpiralType.ToString());
                // PIs are written in list order. The code does not check that the first one is a
                // start PI or that only one start PI exists.
                foreach (SyteLin.DatabaseService.Database.PI pi in horizontalPIs.IntersectionPoints)
                {
                    // A start PI gets its own element name and no CurveType child. Every other PI
                    // is written as a PI element whose CurveType child names its kind.
                    if (pi.CurveType == SyteLin.DatabaseService.Database.PI.PICurveType.StartPI)
                    {
                        tw.WriteStartElement("StartPI");
                    }
                    else
                    {
                        tw.WriteStartElement("PI");
                        tw.WriteStartElement("CurveType");
                        tw.WriteString(pi.CurveType.ToString());
                        tw.WriteEndElement();
                    }
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(pi.KeyinMethod);
                    tw.WriteEndElement();
                    // Only the start PI writes a station; the other PIs carry no station, only
                    // their coordinate.
                    if (pi.CurveType == SyteLin.DatabaseService.Database.PI.PICurveType.StartPI)
                    {
                        tw.WriteStartElement("StartStation");
                        tw.WriteString(pi.StartStation.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                    }
                    tw.WriteStartElement("PICoordinate");
                    tw.WriteStartElement("North");
                    // PICoordinate is read without a null check, so every PI must have one.
                    tw.WriteString(pi.PICoordinate.N.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("East");
                    tw.WriteString(pi.PICoordinate.E.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    // A Circular PI gets ArcRadius and ArcLength. A SpiralArcSpiral PI gets those
                    // two and then SpiralInLength and SpiralOutLength from the next block. Any
                    // other curve type stops after PICoordinate.
                    if (pi.CurveType == SyteLin.DatabaseService.Database.PI.PICurveType.Circular
                        || pi.CurveType == SyteLin.DatabaseService.Database.PI.PICurveType.SpiralArcSpiral)
                    {
                        tw.WriteStartElement("ArcRadius");
                        tw.WriteString(pi.ArcRadius.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                        tw.WriteStartElement("ArcLength");
                        tw.WriteString(pi.ArcLength.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                    }

                    if (pi.CurveType == SyteLin.DatabaseService.Database.PI.PICurveType.SpiralArcSpiral)
                    {
                        tw.WriteStartElement("SpiralInLength");
                        tw.WriteString(pi.SpiralInLength.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                        tw.WriteStartElement("SpiralOutLength");
                        tw.WriteString(pi.SpiralOutLength.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                    }
                    // Closes whichever element was opened above for this point, StartPI or PI.
                    tw.WriteEndElement();
                    
                }

                tw.WriteEndElement();

            }
            
        }

        /// <summary>
        /// Always writes the VerticalAlignment element, even for a profile with no elements.
        /// </summary>
        public void WriteVerticalAlignment(SyteLin.DatabaseService.Database.VerticalAlignment verticalAlignment)
        {

            tw.WriteStartElement("VerticalAlignment");
            // With no elements, StartStation and EndStation are still written, but empty, so the
            // element keeps the same shape. The stored station values are not used in that case.
            if (verticalAlignment.VerticalElements.Count > 0)
            {
                tw.WriteElementString("StartStation", verticalAlignment.StartStation.ToString(CultureInfo.InvariantCulture));
                tw.WriteElementString("EndStation", verticalAlignment.EndStation.ToString(CultureInfo.InvariantCulture));
            }
            else
            {
                tw.WriteStartElement("StartStation");
                tw.WriteEndElement();
                tw.WriteStartElement("EndStation");
                tw.WriteEndElement();

            }
            


            // Each element is matched by type, and anything else is skipped. All four kinds begin
            // with KeyinMethod and an IntersectionPoint made of station and elevation.
            foreach (SyteLin.DatabaseService.Database.VerticalElement element in verticalAlignment.VerticalElements)
            {
                if (element is SyteLin.DatabaseService.Database.VerticalPoint)
                {
                    SyteLin.DatabaseService.Database.VerticalPoint st = element as SyteLin.DatabaseService.Database.VerticalPoint;
                    tw.WriteStartElement("VerticalPoint");
                    tw.WriteStartElement("KeyinMethod");
                    // KeyinMethod is converted with a plain ToString, so the text is whatever its
                    // type gives.
                    tw.WriteString(st.KeyinMethod.ToString());
                    tw.WriteEndElement(); 
                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    // IntersectionPoint is read without a null check, so every vertical element
                    // must have one.
                    tw.WriteString(st.IntersectionPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(st.IntersectionPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteStartElement("GradeIn");
                    // Grades are written as stored; no conversion between ratio and percent
                    // happens here.
                    tw.WriteString(st.GradeIn.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("GradeOut");
                    tw.WriteString(st.GradeOut.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                }
                else if (element is SyteLin.DatabaseService.Database.VerticalArc)
                {
                    SyteLin.DatabaseService.Database.VerticalArc st = element as SyteLin.DatabaseService.Database.VerticalArc;
                    tw.WriteStartElement("VerticalArc");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(st.KeyinMethod.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(st.IntersectionPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(st.IntersectionPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    // An arc adds Radius and Length between the intersection point and the grades.
                    tw.WriteStartElement("Radius");
                    tw.WriteString(st.Radius.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Length");
                    tw.WriteString(st.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("GradeIn");
                    tw.WriteString(st.GradeIn.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("GradeOut");
                    tw.WriteString(st.GradeOut.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                }
                else if (element is SyteLin.DatabaseService.Database.VerticalParabola)
                {

                    SyteLin.DatabaseService.Database.VerticalParabola st = element as SyteLin.DatabaseService.Database.VerticalParabola;
                    tw.WriteStartElement("VerticalParabola");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(st.KeyinMethod.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(st.IntersectionPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(st.IntersectionPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteStartElement("Length");
                    tw.WriteString(st.Length.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    // A parabola adds StartPoint and EndPoint, both read without a null check,
                    // followed by a SagSummitPoint that may be null.
                    tw.WriteStartElement("StartPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(st.StartPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(st.StartPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteStartElement("EndPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(st.EndPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(st.EndPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteStartElement("SagSummitPoint");
                    tw.WriteStartElement("Station");
                    // When SagSummitPoint is null, its element and its Station and Elevation
                    // children are still written but empty, so the structure does not depend on
                    // the data.
                    if (st.SagSummitPoint != null) tw.WriteString(st.SagSummitPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    if (st.SagSummitPoint != null) tw.WriteString(st.SagSummitPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteStartElement("GradeIn");
                    tw.WriteString(st.GradeIn.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("GradeOut");
                    tw.WriteString(st.GradeOut.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    // KFactor is written as stored; it is not derived here from Length and the
                    // grades.
                    tw.WriteStartElement("KFactor");
                    tw.WriteString(st.KFactor.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                }
                else if (element is SyteLin.DatabaseService.Database.VerticalAsymmetricParabola)
                {

                    SyteLin.DatabaseService.Database.VerticalAsymmetricParabola st = element as SyteLin.DatabaseService.Database.VerticalAsymmetricParabola;
                    // An asymmetric parabola writes only KeyinMethod, IntersectionPoint, LengthIn
                    // and LengthOut. It writes no grades, K factor or end points.
                    tw.WriteStartElement("VerticalAsymmetricParabola");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(st.KeyinMethod.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(st.IntersectionPoint.Station.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(st.IntersectionPoint.Elevation.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();
                    tw.WriteStartElement("LengthIn");
                    tw.WriteString(st.LengthIn.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteStartElement("LengthOut");
                    tw.WriteString(st.LengthOut.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                }

            }
            // Closes the VerticalAlignment element opened at the top.
            tw.WriteEndElement();
            
        }

        /// <summary>
        /// Writes one ApplyTemplate per entry, in list order. Each names a template and the station
        /// where it applies.
        /// </summary>
        public void WriteTemplatePositioning(SyteLin.DatabaseService.Tunnel.TemplatePositioning tempPos)
        {
            tw.WriteStartElement("TemplatePositioning");
            // The attribute is the text form of TemplateApplyMethod, as its ToString gives it.
            tw.WriteAttributeString("templateApplyMethod", tempPos.TemplateApplyMethod.ToString());
            foreach (SyteLin.DatabaseService.Tunnel.ApplyTemplate appTemp in tempPos.ApplyTemplates)
            {
                tw.WriteStartElement("ApplyTemplate");
                tw.WriteStartElement("Station");
                tw.WriteString(appTemp.Station.ToString(CultureInfo.InvariantCulture));
                tw.WriteEndElement();
                tw.WriteStartElement("Name");
                tw.WriteString(appTemp.Name);
                tw.WriteEndElement();
                // Surfaces are written only for version 5.9 and above. With 5.8, for example, each
                // ApplyTemplate holds just Station and Name, and any surfaces it has are left out
                // of the output.
                if (RXLVersion >= 5.9)
                {
                    foreach (SyteLin.DatabaseService.Tunnel.ApplyTemplate.Surface surf in appTemp.Surfaces)
                    {
                        tw.WriteStartElement("Surface");
                        tw.WriteStartElement("Name");
                        tw.WriteString(surf.SurfaceName);
                        tw.WriteEndElement();
                        tw.WriteStartElement("Used");
                        // SurfaceUsed is written with a plain ToString, not through the invariant
                        // culture.
                        tw.WriteString(surf.SurfaceUsed.ToString());
                        tw.WriteEndElement();
                        tw.WriteEndElement();
                    }
                }
                tw.WriteEndElement();
            }
            tw.WriteEndElement();
        }

        /// <summary>
        /// Writes one TemplateRecord per list entry, directly inside whatever element is open.
        /// Unlike the other public section writers it opens no wrapping element, so an empty list
        /// writes nothing at all.
        /// </summary>
        public void WriteTemplateRecords(List<SyteLin.DatabaseService.Tunnel.TemplateRecord> records)
        {
            foreach (SyteLin.DatabaseService.Tunnel.TemplateRecord temp in records)
            {
                // Name is written first, whichever layout follows.
                tw.WriteStartElement("TemplateRecord");
                tw.WriteStartElement("Name");
                tw.WriteString(temp.Name);
                tw.WriteEndElement();
                // The layout of each record depends on the version given to the constructor.
                // Versions up to 5.8 hold a single start point and element list, taken from the
                // first surface only; any other surfaces are not written. Version 5.9 and above
                // writes every surface in its own TemplateSurface block. Versions between the two
                // get a record holding only its Name.
                if (RXLVersion <= 5.8)
                {
                    // A record with no surfaces writes only its Name in this layout.
                    if (temp.TemplateSurfaces.Count > 0)
                    {
                        SyteLin.DatabaseService.Tunnel.TemplateSurface surf = temp.TemplateSurfaces[0];
                        // ComputeStartPoint runs on the surface before TemplateStartPoint is read,
                        // so the point written is the one that call leaves there. Writing
                        // therefore changes the surface object as a side effect.
                        surf.ComputeStartPoint();
                        tw.WriteStartElement("TemplateStartPoint");
                        tw.WriteStartElement("HorizontalOffset");
                        tw.WriteString(surf.TemplateStartPoint.X.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                        tw.WriteStartElement("VerticalOffset");
                        tw.WriteString(surf.TemplateStartPoint.Y.ToString(CultureInfo.InvariantCulture));
                        tw.WriteEndElement();
                        tw.WriteEndElement();
                        // The first surface's elements follow its start point directly inside
                        // TemplateRecord, with no surface wrapper.
                        WriteTemplateElements(surf.Elements);
                    }
                }
                else if (RXLVersion >= 5.9)
                {
                    // Each surface gets its own block, holding its name and start point.
                    WriteTemplateSurfaces(temp.TemplateSurfaces);

                }
                tw.WriteEndElement();
            }
        }

        /// <summary>
        /// For each surface, in list order: Name, then a TemplateSurfaceStartPoint block, then its
        /// elements. The block name differs from the TemplateStartPoint used by the single-surface
        /// layout.
        /// </summary>
        private void WriteTemplateSurfaces(List<SyteLin.DatabaseService.Tunnel.TemplateSurface> surfaces)
        {
            foreach (SyteLin.DatabaseService.Tunnel.TemplateSurface surf in surfaces)
            {
                tw.WriteStartElement("TemplateSurface");
                tw.WriteStartElement("Name");
                tw.WriteString(surf.Name);
                tw.WriteEndElement();
                // Same order as the single-surface path: compute the start point first, then read
                // TemplateStartPoint.
                surf.ComputeStartPoint();
                tw.WriteStartElement("TemplateSurfaceStartPoint");
                tw.WriteStartElement("HorizontalOffset");
                tw.WriteString(surf.TemplateStartPoint.X.ToString(CultureInfo.InvariantCulture));
                tw.WriteEndElement();
                tw.WriteStartElement("VerticalOffset");
                tw.WriteString(surf.TemplateStartPoint.Y.ToString(CultureInfo.InvariantCulture));
                tw.WriteEndElement();
                tw.WriteEndElement();
                WriteTemplateElements(surf.Elements);
                tw.WriteEndElement();
            }
        }
        private void WriteTemplateElements(List<SyteLin.DatabaseService.Tunnel.TemplateRecordEntity> elements)
        {
            // Elements are written in list order. An element that is neither TunnelArc nor
            // TunnelLine writes nothing.
            for (int i = 0; i < elements.Count; i++)
            {
                SyteLin.DatabaseService.Tunnel.TemplateRecordEntity e = elements[i];

                if (e is SyteLin.DatabaseService.Tunnel.TunnelArc)
                {
                    SyteLin.DatabaseService.Tunnel.TunnelArc tunnelArc = e as SyteLin.DatabaseService.Tunnel.TunnelArc;
                    // An arc is written by its centre and DeltaAngle only; its start point and
                    // radius are not written here.
                    tw.WriteStartElement("ArcCenterAndAngle");
                    // Code is always an empty element, for arcs and lines alike.
                    tw.WriteStartElement("Code");
                    tw.WriteEndElement();
                    tw.WriteElementString("HorizontalCenter", tunnelArc.Center.X.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("VerticalCenter", tunnelArc.Center.Y.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("DeltaAngle", tunnelArc.DeltaAngle.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                }
                else if (e is SyteLin.DatabaseService.Tunnel.TunnelLine)
                {
                    SyteLin.DatabaseService.Tunnel.TunnelLine tunnelLine = e as SyteLin.DatabaseService.Tunnel.TunnelLine;
                    // A line is written by its end point only; its start point is not written
                    // here.
                    tw.WriteStartElement("LineEndpoint");
                    tw.WriteStartElement("Code");
                    tw.WriteEndElement();
                    tw.WriteElementString("HorizontalEnd", tunnelLine.EndPoint.X.ToString(CultureInfo.InvariantCulture));
                    tw.WriteElementString("VerticalEnd", tunnelLine.EndPoint.Y.ToString(CultureInfo.InvariantCulture));
                    tw.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes an empty Rotations element and takes no data.
        /// </summary>
        public void WriteRotations()
        {
            tw.WriteStartElement("Rotations");
            tw.WriteEndElement();
        }
        /// <summary>
        /// Writes an empty Setout element and takes no data.
        /// </summary>
        public void WriteSetout()
        {
            tw.WriteStartElement("Setout");
            tw.WriteEndElement();
        }
        /// <summary>
        /// Writes one ApplyOffsets entry per offset, in list order. An empty list still writes the
        /// AlignmentOffsets element, with no children.
        /// </summary>
        public void WriteAlignmentOffsets(SyteLin.DatabaseService.Tunnel.AlignmentOffset alignmentOffset)
        {
            tw.WriteStartElement("AlignmentOffsets");
            foreach (SyteLin.DatabaseService.Tunnel.ApplyOffsets offset in alignmentOffset.Offsets)
            {
                tw.WriteStartElement("ApplyOffsets");
                tw.WriteStartElement("Station");
                // The station and both offsets are written as stored, with no check on their order
                // or range.
                tw.WriteString(offset.Station.ToString(CultureInfo.InvariantCulture));
                tw.WriteEndElement();
                tw.WriteStartElement("HorizontalOffset");
                tw.WriteString(offset.HorizontalOffset.ToString(CultureInfo.InvariantCulture));
                tw.WriteEndElement();
                tw.WriteStartElement("VerticalOffset");
                tw.WriteString(offset.VerticalOffset.ToString(CultureInfo.InvariantCulture));
                tw.WriteEndElement();
                tw.WriteEndElement();
            }
            tw.WriteEndElement();
        }
    }
}
