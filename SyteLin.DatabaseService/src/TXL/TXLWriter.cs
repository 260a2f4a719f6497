/*
 * Writes tunnel design data from the Database model types into an indented UTF-8 XML file,
 * forward-only, through one XmlWriter that every method shares. The constructor opens the file and
 * writes the XML declaration. Create then opens the root element and writes the name and station
 * interval. Each public Write method appends one section under that root, in whatever order the
 * caller chooses. Close ends the root and releases the file, so it must come last. The version
 * number given to the constructor selects the root's schemaLocation and decides how template
 * positioning and template records are laid out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using SyteLin.DatabaseService.Tunnel;
using SyteLin.DatabaseService;
using SyteLin.DatabaseService.Database;

namespace SyteLin.DatabaseService.TXL
{
    /// <summary>
    /// Keeps no model data, only the writer and the version. Every method opens and closes its own
    /// elements, except the root, which Create opens and Close closes. The nesting of the finished
    /// file therefore depends on the caller keeping the order constructor, Create, sections, Close.
    /// </summary>
    public class TXLWriter
    {
        /// <summary>
        /// Created in the constructor and shared by every method. After Close has released it, any
        /// further write call on it throws, so no section can be added once the document is closed.
        /// </summary>
        private XmlWriter tw = null;
        /// <summary>
        /// Later code tests it both by exact double equality (5.7, 5.8, 5.9) and by range (&lt;=
        /// 5.8, &gt;= 5.9). For example, 6.0 passes the &gt;= 5.9 test in WriteTemplatePositioning
        /// but matches none of the equality tests in Create or WriteTemplateRecords.
        /// </summary>
        private double TXLVersion = 0;

        /// <summary>
        /// Creates the output file at the given path as soon as the object is built, so an unusable
        /// path fails here rather than in Create or a later write.
        /// </summary>
        public TXLWriter(String filename, double txlVersion)
        {
            System.Xml.XmlWriterSettings settings = new XmlWriterSettings();
            // Indentation and encoding only change the file's layout and bytes, not which elements
            // or values it contains.
            settings.Indent = true;
            settings.IndentChars = ("    ");
            settings.Encoding = System.Text.Encoding.UTF8;

            tw = XmlWriter.Create(filename, settings);
            // Writes only the XML declaration. No element is open until Create opens the root, so
            // a section written before Create would become the root itself.
            tw.WriteStartDocument();

            TXLVersion = txlVersion;
        }

        // create document
        public void Create(string name, double stnInterval)
        {
            // The root element is left open on purpose: every section written afterwards nests
            // inside it until Close ends it.
            tw.WriteStartElement("TrimbleTunnel");
            tw.WriteAttributeString("version", TXLVersion.ToString());
            tw.WriteAttributeString("product", "Trimble Tunnels");
            tw.WriteAttributeString("productVersion", "2.20");
            // Declares the xsi prefix on the root so the schemaLocation attribute written next can
            // use it. Both attributes must be written before the first child element, because
            // XmlWriter accepts attributes only while the element has no content.
            tw.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");

            // Exact comparisons on a double: only 5.7, 5.8 and 5.9 add a schemaLocation. Any other
            // value, such as 6.0, leaves the root with just the xsi declaration.
            if (TXLVersion == 5.7)
            {
                tw.WriteAttributeString("xsi", "schemaLocation", null, "http://www.trimble.com/schema/TunnelXML/5_7 http://www.trimble.com/schema/TunnelXML/5_7/TunnelXMLSchema-5.7.xsd");
            }
            else if (TXLVersion == 5.8)
            {
                tw.WriteAttributeString("xsi", "schemaLocation", null, "http://www.trimble.com/schema/TunnelXML/5_8 http://www.trimble.com/schema/TunnelXML/5_8/TunnelXMLSchema-5.8.xsd");
            }
            else if (TXLVersion == 5.9)
            {
                tw.WriteAttributeString("xsi", "schemaLocation", null, "http://www.trimble.com/schema/TunnelXML/5_9 http://www.trimble.com/schema/TunnelXML/5_9/TunnelXMLSchema-5.9.xsd");
            }

            // Name and StationInterval are the first children of the root, so every later section
            // follows them.
            tw.WriteStartElement("Name");
            tw.WriteString(name);
            tw.WriteEndElement();

            tw.WriteStartElement("StationInterval");
            // The interval is written with double.ToString and no format argument, so the text
            // carries the full value as the current formatting produces it.
            tw.WriteString(stnInterval.ToString());
            tw.WriteEndElement();
        }

        /// <summary>
        /// Ends only the innermost open element. That is the root only when every element opened
        /// since Create has been closed, as each Write method here does for its own elements. Flush
        /// pushes any buffered output to the file before Close releases it.
        /// </summary>
        public void Close()
        {
            tw.WriteEndElement();
            tw.Flush();
            tw.Close();
        }

        //write horizontal alignment
        public void WriteHorizontalAlignment_back(Database.HorizontalAlignment horizontalAlign)
        {
            // Writes one HorizontalAlignment section: the alignment's start and end stations, a
            // StartPoint block, then one child per road entity in the order GetElements returns
            // them. Its output has the same element layout as WriteHorizontalAlignment; the two
            // differ only in how they name the model types.
            tw.WriteStartElement("HorizontalAlignment");

            // spiralType is an attribute, so it has to be written before the StartStation child.
            tw.WriteAttributeString("spiralType", horizontalAlign.SpiralType.ToString());

            //stations
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString());
            // These are the alignment-wide stations. Each entity below also writes its own start
            // and end stations.
            tw.WriteElementString("EndStation", horizontalAlign.EndStation.ToString());

            //haalignment start point
            tw.WriteStartElement("StartPoint");
            // KeyinMethod for the start point is always the literal UserDefinedCoordinates,
            // whatever the entities' own KeyinMethod values are.
            tw.WriteElementString("KeyinMethod", "UserDefinedCoordinates");
            // The StartPoint's StartStation repeats the alignment's StartStation rather than
            // holding a separate value. StartPnt and its StartCoordinate are read with no null
            // check, so both must be set before this is called.
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString());
            tw.WriteStartElement("StartCoordinate");
            tw.WriteElementString("North", horizontalAlign.StartPnt.StartCoordinate.N.ToString());
            tw.WriteElementString("East", horizontalAlign.StartPnt.StartCoordinate.E.ToString());
            tw.WriteEndElement(); //end StartCoordinate
            tw.WriteEndElement(); //end StartPoint

            //get elements
            List<Database.RoadEntity> roadEntities = horizontalAlign.GetElements();
            // Entities are written in list order with no sorting by station, so the order
            // GetElements returns is the order in the file.
            foreach (Database.RoadEntity roadEntity in roadEntities)
            {
                // Types are tested in the order Straight, RoadArc, EntrySpiral, ExitSpiral. An
                // entity that matches none of them writes nothing and is skipped without any
                // error.
                if (roadEntity is Database.Straight)
                {
                    Database.Straight straight = roadEntity as Database.Straight;

                    tw.WriteStartElement("Straight");
                    tw.WriteElementString("KeyinMethod", straight.KeyinMethod);
                    tw.WriteElementString("StartStation", straight.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", straight.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    // A null coordinate still leaves a StartCoordinate element, written as an
                    // empty self-closing tag, so the element is present for every entity. Only its
                    // North and East children depend on the coordinate.
                    if (straight.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", straight.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", straight.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    // Element order within Straight is fixed: KeyinMethod, start station, azimuth
                    // and coordinate, then Length, then the end station, azimuth and coordinate.
                    tw.WriteElementString("Length", straight.Length.ToString());
                    tw.WriteElementString("EndStation", straight.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", straight.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (straight.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", straight.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", straight.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end Straight
                }
                else if (roadEntity is Database.RoadArc)
                {
                    Database.RoadArc roadArc = roadEntity as Database.RoadArc;
                    
                    // The element is named Arc, not after the model type. Between the start and
                    // end blocks it adds Direction, Length, Radius and Angle, with Angle in
                    // degrees.
                    tw.WriteStartElement("Arc");
                    tw.WriteElementString("KeyinMethod", roadArc.KeyinMethod);
                    tw.WriteElementString("StartStation", roadArc.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", roadArc.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    if (roadArc.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", roadArc.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", roadArc.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    // Direction is written through ToString, so its text is whatever that type's
                    // ToString returns.
                    tw.WriteElementString("Direction", roadArc.Direction.ToString());
                    tw.WriteElementString("Length", roadArc.Length.ToString());
                    tw.WriteElementString("Radius", roadArc.Radius.ToString());
                    tw.WriteElementString("Angle", roadArc.Angle_Deg.ToString());
                    tw.WriteElementString("EndStation", roadArc.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", roadArc.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (roadArc.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", roadArc.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", roadArc.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end Arc
                }
                else if (roadEntity is Database.EntrySpiral)
                {
                    Database.EntrySpiral entrySpiral = roadEntity as Database.EntrySpiral;

                    tw.WriteStartElement("EntrySpiral");
                    tw.WriteElementString("KeyinMethod", entrySpiral.KeyinMethod);
                    tw.WriteElementString("StartStation", entrySpiral.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", entrySpiral.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    if (entrySpiral.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", entrySpiral.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", entrySpiral.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    tw.WriteElementString("Direction", entrySpiral.Direction.ToString());
                    tw.WriteElementString("Length", entrySpiral.Length.ToString());
                    // For an entry spiral, StartRadius is written as an empty element and only
                    // EndRadius carries a value. The exit spiral branch mirrors this the other way
                    // round.
                    tw.WriteStartElement("StartRadius");
                    tw.WriteEndElement();
                    tw.WriteElementString("EndRadius", entrySpiral.EndRadius.ToString());
                    tw.WriteElementString("EndStation", entrySpiral.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", entrySpiral.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (entrySpiral.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", entrySpiral.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", entrySpiral.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end EntrySpiral
                }
                else if (roadEntity is Database.ExitSpiral)
                {
                    Database.ExitSpiral exitSpiral = roadEntity as Database.ExitSpiral;

                    tw.WriteStartElement("ExitSpiral");
                    tw.WriteElementString("KeyinMethod", exitSpiral.KeyinMethod);
                    tw.WriteElementString("StartStation", exitSpiral.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", exitSpiral.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    if (exitSpiral.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", exitSpiral.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", exitSpiral.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    tw.WriteElementString("Direction", exitSpiral.Direction.ToString());
                    tw.WriteElementString("Length", exitSpiral.Length.ToString());
                    // Mirror of the entry spiral: here StartRadius carries the value and EndRadius
                    // is written empty.
                    tw.WriteElementString("StartRadius", exitSpiral.StartRadius.ToString());
                    tw.WriteStartElement("EndRadius");
                    tw.WriteEndElement();
                    tw.WriteElementString("EndStation", exitSpiral.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", exitSpiral.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (exitSpiral.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", exitSpiral.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", exitSpiral.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end ExitSpiral
                }
            }// end foreach roadEntity
            // Closes the section only after every entity element has been closed inside the loop.
            tw.WriteEndElement(); //end HorizontalAlignment
        }

        /// <summary>
        /// Produces exactly the same element sequence as WriteHorizontalAlignment_back, so files
        /// written by either look the same. A layout change made in one method does not carry over
        /// to the other.
        /// </summary>
        public void WriteHorizontalAlignment(SyteLin.DatabaseService.Database.HorizontalAlignment horizontalAlign)
        {    
            tw.WriteStartElement("HorizontalAlignment");
            tw.WriteAttributeString("spiralType", horizontalAlign.SpiralType.ToString());

            //stations
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString());
            tw.WriteElementString("EndStation", horizontalAlign.EndStation.ToString());

            // haalignment start point
            tw.WriteStartElement("StartPoint");
            tw.WriteElementString("KeyinMethod", "UserDefinedCoordinates");
            tw.WriteElementString("StartStation", horizontalAlign.StartStation.ToString());
            tw.WriteStartElement("StartCoordinate");
            // As in the other variant, StartPnt.StartCoordinate is read with no null check.
            tw.WriteElementString("North", horizontalAlign.StartPnt.StartCoordinate.N.ToString());
            tw.WriteElementString("East", horizontalAlign.StartPnt.StartCoordinate.E.ToString());
            tw.WriteEndElement(); //end StartCoordinate
            tw.WriteEndElement(); //end StartPoint

            //get elements
            List<RoadEntity> roadEntities = horizontalAlign.GetElements();
            // Dispatch works as in the other variant: entity types other than the four handled
            // here are skipped, and list order becomes file order.
            foreach (RoadEntity roadEntity in roadEntities)
            {
                if (roadEntity is Straight)
                {
                    Straight straight = roadEntity as Straight;

                    tw.WriteStartElement("Straight");
                    tw.WriteElementString("KeyinMethod", straight.KeyinMethod);
                    tw.WriteElementString("StartStation", straight.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", straight.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    // An empty StartCoordinate element still appears when the coordinate is null.
                    if (straight.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", straight.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", straight.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    tw.WriteElementString("Length", straight.Length.ToString());
                    tw.WriteElementString("EndStation", straight.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", straight.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (straight.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", straight.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", straight.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end Straight
                }
                else if (roadEntity is RoadArc)
                {
                    RoadArc roadArc = roadEntity as RoadArc;

                    tw.WriteStartElement("Arc");
                    tw.WriteElementString("KeyinMethod", roadArc.KeyinMethod);
                    tw.WriteElementString("StartStation", roadArc.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", roadArc.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    if (roadArc.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", roadArc.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", roadArc.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    tw.WriteElementString("Direction", roadArc.Direction.ToString());
                    tw.WriteElementString("Length", roadArc.Length.ToString());
                    tw.WriteElementString("Radius", roadArc.Radius.ToString());
                    tw.WriteElementString("Angle", roadArc.Angle_Deg.ToString());
                    tw.WriteElementString("EndStation", roadArc.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", roadArc.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (roadArc.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", roadArc.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", roadArc.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end Arc
                }
                else if (roadEntity is EntrySpiral)
                {
                    EntrySpiral entrySpiral = roadEntity as EntrySpiral;

                    tw.WriteStartElement("EntrySpiral");
                    tw.WriteElementString("KeyinMethod", entrySpiral.KeyinMethod);
                    tw.WriteElementString("StartStation", entrySpiral.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", entrySpiral.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    if (entrySpiral.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", entrySpiral.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", entrySpiral.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    tw.WriteElementString("Direction", entrySpiral.Direction.ToString());
                    tw.WriteElementString("Length", entrySpiral.Length.ToString());
                    // The StartRadius element is present but has no content, while EndRadius below
                    // is filled in.
                    tw.WriteStartElement("StartRadius");
                    tw.WriteEndElement();
                    tw.WriteElementString("EndRadius", entrySpiral.EndRadius.ToString());
                    tw.WriteElementString("EndStation", entrySpiral.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", entrySpiral.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (entrySpiral.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", entrySpiral.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", entrySpiral.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end EntrySpiral
                }
                else if (roadEntity is ExitSpiral)
                {
                    ExitSpiral exitSpiral = roadEntity as ExitSpiral;

                    tw.WriteStartElement("ExitSpiral");
                    tw.WriteElementString("KeyinMethod", exitSpiral.KeyinMethod);
                    tw.WriteElementString("StartStation", exitSpiral.StartStation.ToString());
                    tw.WriteElementString("StartAzimuth", exitSpiral.StartAzimuth_Deg.ToString());

                    tw.WriteStartElement("StartCoordinate");
                    if (exitSpiral.StartCoordinate != null)
                    {
                        tw.WriteElementString("North", exitSpiral.StartCoordinate.N.ToString());
                        tw.WriteElementString("East", exitSpiral.StartCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end StartCoordinate

                    tw.WriteElementString("Direction", exitSpiral.Direction.ToString());
                    tw.WriteElementString("Length", exitSpiral.Length.ToString());
                    tw.WriteElementString("StartRadius", exitSpiral.StartRadius.ToString());
                    // The EndRadius element is present but has no content, while StartRadius above
                    // is filled in.
                    tw.WriteStartElement("EndRadius");
                    tw.WriteEndElement();
                    tw.WriteElementString("EndStation", exitSpiral.EndStation.ToString());
                    tw.WriteElementString("EndAzimuth", exitSpiral.EndAzimuth_Deg.ToString());

                    tw.WriteStartElement("EndCoordinate");
                    if (exitSpiral.EndCoordinate != null)
                    {
                        tw.WriteElementString("North", exitSpiral.EndCoordinate.N.ToString());
                        tw.WriteElementString("East", exitSpiral.EndCoordinate.E.ToString());
                    }
                    tw.WriteEndElement(); //end EndCoordinate

                    tw.WriteEndElement(); //end ExitSpiral
                }
            }// end foreach roadEntity
            tw.WriteEndElement(); //end HorizontalAlignment
        }

        public void WriteHorizontalAlignmentPIs(HorizontalAlignmentPIs horizontalPIs)
        {

            // An empty list writes nothing at all, not even an empty HorizontalAlignmentPIs
            // element. By contrast, WriteVerticalAlignment always writes its section. A null
            // IntersectionPoints list throws here.
            if(horizontalPIs.IntersectionPoints.Count <= 0)
                return;
            tw.WriteStartElement("HorizontalAlignmentPIs");
            // The attribute is written before any PI child, as XmlWriter requires.
            tw.WriteAttributeString("spiralType", horizontalPIs.SpiralType.ToString());

            foreach (SyteLin.DatabaseService.Database.PI pi in horizontalPIs.IntersectionPoints)
            {
                // A StartPI-type point is written as StartPI. It has no CurveType child but does
                // carry a StartStation. Every other type becomes a PI with its CurveType written
                // first.
                if (pi.CurveType == PI.PICurveType.StartPI)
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

                // KeyinMethod comes directly after CurveType for a PI but is the first child of a
                // StartPI, because a StartPI has no CurveType.
                tw.WriteStartElement("KeyinMethod");
                tw.WriteString(pi.KeyinMethod);
                tw.WriteEndElement();

                if (pi.CurveType == PI.PICurveType.StartPI)
                {
                    tw.WriteStartElement("StartStation");
                    tw.WriteString(pi.StartStation.ToString());
                    tw.WriteEndElement();
                }

                // PICoordinate is read with no null check, so every point needs a coordinate
                // whatever its curve type.
                tw.WriteStartElement("PICoordinate");
                tw.WriteStartElement("North");
                tw.WriteString(pi.PICoordinate.N.ToString());
                tw.WriteEndElement();
                tw.WriteStartElement("East");
                tw.WriteString(pi.PICoordinate.E.ToString());
                tw.WriteEndElement();
                tw.WriteEndElement();

                // For example, a Circular PI gets ArcRadius and ArcLength. A SpiralArcSpiral PI
                // gets those and then SpiralInLength and SpiralOutLength. A StartPI, or any other
                // curve type, gets neither block and ends after PICoordinate.
                if (pi.CurveType == PI.PICurveType.Circular || pi.CurveType == PI.PICurveType.SpiralArcSpiral)
                {
                    tw.WriteStartElement("ArcRadius");
                    tw.WriteString(pi.ArcRadius.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("ArcLength");
                    tw.WriteString(pi.ArcLength.ToString());
                    tw.WriteEndElement();
                }

                if (pi.CurveType == PI.PICurveType.SpiralArcSpiral)
                {
                    tw.WriteStartElement("SpiralInLength");
                    tw.WriteString(pi.SpiralInLength.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("SpiralOutLength");
                    tw.WriteString(pi.SpiralOutLength.ToString());
                    tw.WriteEndElement();
                }

                // Closes whichever element was opened at the top of the loop, StartPI or PI. The
                // CurveType child was already closed when it was written.
                tw.WriteEndElement(); //end PI
            }

            tw.WriteEndElement(); //end HorizontalAlignmentPIs
        }

        public void WriteVerticalAlignment(VerticalAlignment verticalAlignment)
        {
            // The section element is always written, even when there are no vertical elements.
            tw.WriteStartElement("VerticalAlignment");

            // With an empty element list, StartStation and EndStation become empty elements
            // instead of the alignment's station values, so the section still has both children.
            if (verticalAlignment.VerticalElements.Count > 0)
            {
                tw.WriteElementString("StartStation", verticalAlignment.StartStation.ToString());
                tw.WriteElementString("EndStation", verticalAlignment.EndStation.ToString());
            }
            else
            {
                tw.WriteStartElement("StartStation");
                tw.WriteEndElement();
                tw.WriteStartElement("EndStation");
                tw.WriteEndElement();
            }

            foreach (SyteLin.DatabaseService.Database.VerticalElement verticalElement in verticalAlignment.VerticalElements)
            {
                // Types are tested in the order point, arc, parabola, asymmetric parabola. Any
                // other VerticalElement type writes nothing.
                if (verticalElement is SyteLin.DatabaseService.Database.VerticalPoint)
                {
                    SyteLin.DatabaseService.Database.VerticalPoint verticalPt = verticalElement as SyteLin.DatabaseService.Database.VerticalPoint;

                    tw.WriteStartElement("VerticalPoint");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(verticalPt.KeyinMethod.ToString());
                    tw.WriteEndElement();

                    // IntersectionPoint is read with no null check in every branch, unlike the
                    // arc's and parabola's other points, which are checked.
                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(verticalPt.IntersectionPoint.Station.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(verticalPt.IntersectionPoint.Elevation.ToString());
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    // GradeIn and GradeOut are written through ToString with no format argument.
                    tw.WriteStartElement("GradeIn");
                    tw.WriteString(verticalPt.GradeIn.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("GradeOut");
                    tw.WriteString(verticalPt.GradeOut.ToString());
                    tw.WriteEndElement();

                    tw.WriteEndElement(); //end Vertical Point
                }
                else if (verticalElement is SyteLin.DatabaseService.Database.VerticalArc)
                {
                    SyteLin.DatabaseService.Database.VerticalArc verticalArc = verticalElement as SyteLin.DatabaseService.Database.VerticalArc;

                    tw.WriteStartElement("VerticalArc");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(verticalArc.KeyinMethod.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(verticalArc.IntersectionPoint.Station.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(verticalArc.IntersectionPoint.Elevation.ToString());
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("Radius");
                    tw.WriteString(verticalArc.Radius.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("Length");
                    tw.WriteString(verticalArc.Length.ToString());
                    tw.WriteEndElement();

                    // The nesting here is unusual. When StartPoint is set, Station is closed
                    // inside the if and Elevation is opened, so the two end calls below close
                    // Elevation and then StartPoint. When it is null, the same two calls close the
                    // empty Station and then StartPoint, leaving no Elevation element. EndPoint,
                    // CentrePoint and SagSummitPoint repeat this pattern.
                    tw.WriteStartElement("StartPoint");
                    tw.WriteStartElement("Station");
                    if (verticalArc.StartPoint != null)
                    {
                        tw.WriteString(verticalArc.StartPoint.Station.ToString());
                        tw.WriteEndElement();
                        tw.WriteStartElement("Elevation");
                        tw.WriteString(verticalArc.StartPoint.Elevation.ToString());
                    }
                    // Closes Elevation if the point was present; otherwise it closes the
                    // still-empty Station.
                    tw.WriteEndElement();
                    // Closes the StartPoint wrapper in both cases.
                    tw.WriteEndElement();

                    tw.WriteStartElement("EndPoint");
                    tw.WriteStartElement("Station");
                    if (verticalArc.EndPoint != null)
                    {
                        tw.WriteString(verticalArc.EndPoint.Station.ToString());
                        tw.WriteEndElement();
                        tw.WriteStartElement("Elevation");
                        tw.WriteString(verticalArc.EndPoint.Elevation.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    // The element is spelled CentrePoint while the model property is CenterPoint.
                    // The file keeps the element name as written here.
                    tw.WriteStartElement("CentrePoint");
                    tw.WriteStartElement("Station");
                    if (verticalArc.CenterPoint != null)
                    {
                        tw.WriteString(verticalArc.CenterPoint.Station.ToString());
                        tw.WriteEndElement();
                        tw.WriteStartElement("Elevation");
                        tw.WriteString(verticalArc.CenterPoint.Elevation.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("SagSummitPoint");
                    tw.WriteStartElement("Station");
                    if (verticalArc.SagSummitPoint != null)
                    {
                        tw.WriteString(verticalArc.SagSummitPoint.Station.ToString());
                        tw.WriteEndElement();
                        tw.WriteStartElement("Elevation");
                        tw.WriteString(verticalArc.SagSummitPoint.Elevation.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("GradeIn");
                    tw.WriteString(verticalArc.GradeIn.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("GradeOut");
                    tw.WriteString(verticalArc.GradeOut.ToString());
                    tw.WriteEndElement();

                    // KFactor is written last, after both grades, in the arc's fixed child order.
                    tw.WriteStartElement("KFactor");
                    tw.WriteString(verticalArc.KFactor.ToString());
                    tw.WriteEndElement();

                    tw.WriteEndElement(); //end Vertical Arc
                }
                else if (verticalElement is SyteLin.DatabaseService.Database.VerticalParabola)
                {
                    SyteLin.DatabaseService.Database.VerticalParabola verticalParabla = verticalElement as SyteLin.DatabaseService.Database.VerticalParabola;

                    tw.WriteStartElement("VerticalParabola");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(verticalParabla.KeyinMethod.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(verticalParabla.IntersectionPoint.Station.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(verticalParabla.IntersectionPoint.Elevation.ToString());
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("Length");
                    tw.WriteString(verticalParabla.Length.ToString());
                    tw.WriteEndElement();

                    // Unlike the arc, Station and Elevation are each opened and closed
                    // unconditionally with their own null check. So a null point gives both as
                    // empty elements rather than dropping Elevation.
                    tw.WriteStartElement("StartPoint");
                    tw.WriteStartElement("Station");
                    if (verticalParabla.StartPoint != null)
                    {
                        tw.WriteString(verticalParabla.StartPoint.Station.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    if (verticalParabla.StartPoint != null)
                    {
                        tw.WriteString(verticalParabla.StartPoint.Elevation.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("EndPoint");
                    tw.WriteStartElement("Station");
                    if (verticalParabla.EndPoint != null)
                    {
                        tw.WriteString(verticalParabla.EndPoint.Station.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    if (verticalParabla.EndPoint != null)
                    {
                        tw.WriteString(verticalParabla.EndPoint.Elevation.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    // The parabola has no CentrePoint block. After EndPoint it goes straight to
                    // SagSummitPoint.
                    tw.WriteStartElement("SagSummitPoint");
                    tw.WriteStartElement("Station");
                    if (verticalParabla.SagSummitPoint != null)
                    {
                        tw.WriteString(verticalParabla.SagSummitPoint.Station.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    if (verticalParabla.SagSummitPoint != null)
                    {
                        tw.WriteString(verticalParabla.SagSummitPoint.Elevation.ToString());
                    }
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("GradeIn");
                    tw.WriteString(verticalParabla.GradeIn.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("GradeOut");
                    tw.WriteString(verticalParabla.GradeOut.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("KFactor");
                    tw.WriteString(verticalParabla.KFactor.ToString());
                    tw.WriteEndElement();

                    tw.WriteEndElement(); //end Vertical Parabola
                }
                else if (verticalElement is SyteLin.DatabaseService.Database.VerticalAsymmetricParabola)
                {
                    // Reuses the parabola branch's variable name for a different type. This
                    // element writes only KeyinMethod, IntersectionPoint, LengthIn and LengthOut:
                    // no start or end points, grades or K factor.
                    SyteLin.DatabaseService.Database.VerticalAsymmetricParabola verticalParabla = verticalElement as SyteLin.DatabaseService.Database.VerticalAsymmetricParabola;

                    tw.WriteStartElement("VerticalAsymmetricParabola");
                    tw.WriteStartElement("KeyinMethod");
                    tw.WriteString(verticalParabla.KeyinMethod.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("IntersectionPoint");
                    tw.WriteStartElement("Station");
                    tw.WriteString(verticalParabla.IntersectionPoint.Station.ToString());
                    tw.WriteEndElement();
                    tw.WriteStartElement("Elevation");
                    tw.WriteString(verticalParabla.IntersectionPoint.Elevation.ToString());
                    tw.WriteEndElement();
                    tw.WriteEndElement();

                    tw.WriteStartElement("LengthIn");
                    tw.WriteString(verticalParabla.LengthIn.ToString());
                    tw.WriteEndElement();

                    tw.WriteStartElement("LengthOut");
                    tw.WriteString(verticalParabla.LengthOut.ToString());
                    tw.WriteEndElement();

                    tw.WriteEndElement(); //end Vertical Asymmetric Parabola
                }
            }

            // Closes VerticalAlignment after all element children, and also in the empty case,
            // where only the two empty station elements were written.
            tw.WriteEndElement(); //end Vertical Alignment
        }

        // TemplatePositioning
        public void WriteTemplatePositioning(TemplatePositioning tempPos)
        {
            // templateApplyMethod is an attribute and so must be written before the first
            // ApplyTemplate child.
            tw.WriteStartElement("TemplatePositioning");
            tw.WriteAttributeString("templateApplyMethod", tempPos.TemplateApplyMethod.ToString());

            // Each ApplyTemplate entry is written in collection order as Station, then Name, then
            // any Surface entries.
            foreach (ApplyTemplate apply in tempPos.ApplyTemplates)
            {
                tw.WriteStartElement("ApplyTemplate");

                tw.WriteStartElement("Station");
                tw.WriteString(apply.Station.ToString());
                tw.WriteEndElement();
                tw.WriteStartElement("Name");
                tw.WriteString(apply.Name);
                tw.WriteEndElement();

                // Surface entries are written only when the version is 5.9 or above, so 6.0 also
                // gets them. For 5.7 or 5.8 an ApplyTemplate holds just Station and Name, and
                // Surfaces is never read.
                if (TXLVersion >= 5.9)
                {
                    foreach (var surface in apply.Surfaces)
                    {
                        // Each surface becomes a Surface element with its name and its used value,
                        // in that order.
                        tw.WriteStartElement("Surface");
                        tw.WriteStartElement("Name");
                        tw.WriteString(surface.SurfaceName);
                        tw.WriteEndElement();
                        tw.WriteStartElement("Used");
                        tw.WriteString(surface.SurfaceUsed.ToString());
                        tw.WriteEndElement();
                        tw.WriteEndElement();
                    }
                }

                tw.WriteEndElement(); //end ApplyTemplate
            }

            tw.WriteEndElement(); //end Template Positioning
        }

        // TemplateRecords
        public void WriteTemplateRecords(List<TemplateRecord> records)
        {
            // Records are written straight into whatever element is currently open, with no
            // wrapping list element, so the caller's position in the document decides their
            // parent. An empty list writes nothing.
            foreach (TemplateRecord record in records)
            {
                tw.WriteStartElement("TemplateRecord");

                tw.WriteStartElement("Name");
                tw.WriteString(record.Name);
                tw.WriteEndElement();

                // The version decides the layout. Up to 5.8, only the first surface is written,
                // flattened into the record as TemplateStartPoint plus its elements. Exactly 5.9
                // writes every surface inside its own TemplateSurface. Any other value above 5.8,
                // such as 6.0, writes the record with only its Name.
                if (TXLVersion <= 5.8)
                {
                    // Under 5.8 or lower, a record with no surfaces gets only its Name. Surfaces
                    // after the first are not written at all.
                    if (record.TemplateSurfaces.Count > 0)
                    {
                        TemplateSurface surface = record.TemplateSurfaces[0];
                        // Called immediately before TemplateStartPoint is read, so the offsets
                        // written are the ones present after this call. Keep it ahead of the reads
                        // below.
                        surface.ComputeStartPoint();

                        tw.WriteStartElement("TemplateStartPoint");
                        tw.WriteStartElement("HorizontalOffset");
                        // X is written as the horizontal offset and Y as the vertical offset,
                        // matching the mapping used for template elements.
                        tw.WriteString(surface.TemplateStartPoint.X.ToString());
                        tw.WriteEndElement();
                        tw.WriteStartElement("VerticalOffset");
                        tw.WriteString(surface.TemplateStartPoint.Y.ToString());
                        tw.WriteEndElement();
                        tw.WriteEndElement();

                        WriteTemplateElements(surface.Elements);
                    }
                }
                else if (TXLVersion == 5.9)
                {
                    // An exact comparison, so only 5.9 itself reaches this multi-surface layout.
                    WriteTemplateSurfaces(record.TemplateSurfaces);
                }

                tw.WriteEndElement(); //end Template Record
            }
        }

        /// <summary>
        /// Writes each surface as its name, its start point and its elements. Here the start point
        /// element is named TemplateSurfaceStartPoint, whereas the single-surface layout for 5.8
        /// and earlier names it TemplateStartPoint.
        /// </summary>
        void WriteTemplateSurfaces(List<TemplateSurface> surfaces)
        {
            foreach (TemplateSurface surface in surfaces)
            {
                tw.WriteStartElement("TemplateSurface");
                tw.WriteStartElement("Name");
                tw.WriteString(surface.Name);
                tw.WriteEndElement();

                // As in the single-surface layout, the start point is computed just before its X
                // and Y are read for output.
                surface.ComputeStartPoint();

                tw.WriteStartElement("TemplateSurfaceStartPoint");
                tw.WriteStartElement("HorizontalOffset");
                tw.WriteString(surface.TemplateStartPoint.X.ToString());
                tw.WriteEndElement();
                tw.WriteStartElement("VerticalOffset");
                tw.WriteString(surface.TemplateStartPoint.Y.ToString());
                tw.WriteEndElement();
                tw.WriteEndElement();

                WriteTemplateElements(surface.Elements);

                tw.WriteEndElement(); // end Template Surface
            }
        }

        /// <summary>
        /// Writes each element in list order as either ArcCenterAndAngle or LineEndpoint. Neither
        /// records its own start, so the start point written just before this call is the only
        /// explicit start position in the output. Elements of any other type are skipped.
        /// </summary>
        void WriteTemplateElements(List<TemplateRecordEntity> elements)
        {
            for (int i = 0; i < elements.Count; i++)
            {
                TemplateRecordEntity templateRecordEntity = elements[i];

                if (templateRecordEntity is TunnelArc)
                {
                    TunnelArc arc = templateRecordEntity as TunnelArc;
                    tw.WriteStartElement("ArcCenterAndAngle");
                    // Code is always written as an empty element. No value from the model fills
                    // it.
                    tw.WriteStartElement("Code");
                    tw.WriteEndElement();
                    // An arc is written as its centre, X horizontal and Y vertical, plus
                    // DeltaAngle. Its radius and end point are not written.
                    tw.WriteElementString("HorizontalCenter", arc.Center.X.ToString());
                    tw.WriteElementString("VerticalCenter", arc.Center.Y.ToString());
                    tw.WriteElementString("DeltaAngle", arc.DeltaAngle.ToString());
                    tw.WriteEndElement();
                }
                else if (templateRecordEntity is TunnelLine)
                {
                    TunnelLine line = templateRecordEntity as TunnelLine;
                    tw.WriteStartElement("LineEndpoint");
                    tw.WriteStartElement("Code");
                    tw.WriteEndElement();
                    // A line is written only as its end point, X horizontal and Y vertical.
                    tw.WriteElementString("HorizontalEnd", line.EndPoint.X.ToString());
                    tw.WriteElementString("VerticalEnd", line.EndPoint.Y.ToString());
                    tw.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes an empty Rotations element; no model data is taken or written.
        /// </summary>
        public void WriteRotations()
        {
            tw.WriteStartElement("Rotations");
            tw.WriteEndElement();
        }

        /// <summary>
        /// Writes an empty Setout element; like Rotations, it takes no data.
        /// </summary>
        public void WriteSetout()
        {
            tw.WriteStartElement("Setout");
            tw.WriteEndElement();
        }

        // AlignmentOffsets
        public void WriteAlignmentOffsets(AlignmentOffset alignmentOffset)
        {
            // The section element is written even when Offsets is empty, in which case it has no
            // children.
            tw.WriteStartElement("AlignmentOffsets");

            foreach (ApplyOffsets apply in alignmentOffset.Offsets)
            {
                // Each entry is written as Station, then HorizontalOffset, then VerticalOffset, in
                // that fixed order, following the collection's order.
                tw.WriteStartElement("ApplyOffsets");

                tw.WriteStartElement("Station");
                tw.WriteString(apply.Station.ToString());
                tw.WriteEndElement();

                tw.WriteStartElement("HorizontalOffset");
                tw.WriteString(apply.HorizontalOffset.ToString());
                tw.WriteEndElement();

                tw.WriteStartElement("VerticalOffset");
                tw.WriteString(apply.VerticalOffset.ToString());
                tw.WriteEndElement();

                tw.WriteEndElement(); //end ApplyOffsets
            }

            tw.WriteEndElement(); //end AlignmentOffsets
        }
    }
}
