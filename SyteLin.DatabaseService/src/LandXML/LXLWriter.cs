/*
 * Writes alignment geometry to a LandXML 1.2 file. The constructor creates the file with
 * four-space indentation and UTF-8 encoding and writes the XML declaration. Create then writes the
 * single LandXML root with its units, application and alignments children, and Close flushes and
 * closes the file. Call Create exactly once, between the constructor and Close: a second call
 * would start another root, which a document-level XmlWriter refuses. Each alignment writes its
 * CoordGeom children in the order the alignment holds them.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;

namespace SyteLin.DatabaseService.LandXML
{
    public class LXLWriter
    {
        private XmlWriter lw;
        public LXLWriter(string filename)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "    ";
            settings.Encoding = System.Text.Encoding.UTF8;

            // XmlWriter.Create creates the file, replacing any existing file of that name.
            lw = XmlWriter.Create(filename, settings);
            lw.WriteStartDocument();
        }

        /// <summary>
        /// Flushes and closes the file; Create has already ended the LandXML root.
        /// </summary>
        public void Close()
        {
            lw.Flush();
            lw.Close();
        }

        /// <summary>
        /// Writes the whole LandXML root, ending it too; Close only closes the file. Units must
        /// precede Application and Alignments to keep the element order written here.
        /// </summary>
        public void Create(LXL lxl)
        {
            // The root is opened in the LandXML namespace that its xmlns attribute names; opened
            // without it, the writer refuses the xmlns attribute.
            lw.WriteStartElement("LandXML", "http://www.landxml.org/schema/LandXML-1.2");
            lw.WriteAttributeString("xmlns", "http://www.landxml.org/schema/LandXML-1.2");
            lw.WriteAttributeString("date", System.DateTime.Today.Date.ToString());
            lw.WriteAttributeString("time", System.DateTime.Today.TimeOfDay.ToString());
            lw.WriteAttributeString("version", "1.2");
            lw.WriteAttributeString("language", "English");
            lw.WriteAttributeString("readOnly", "false");

            WriteUnits(lxl.Unit);
            WriteApplication(lxl.Application);
            WriteAlignments(lxl.Alignments);

            // Closes the LandXML root, completing the document's only root element.
            lw.WriteEndElement();
        }

        private void WriteUnits(Units units)
        {
            // The element name follows the unit type. Its attributes then come from the unit
            // strings in a fixed order, and the element is closed right after them.
            switch (units.Type)
            {
                case Units.UnitsType.Metric:
                    lw.WriteStartElement("Metric");
                    break;
                case Units.UnitsType.Imperial:
                    lw.WriteStartElement("Imperial");
                    break;
            }

            lw.WriteAttributeString("areaUnit", units.areaUnit);
            lw.WriteAttributeString("linearUnit", units.linearUnit);
            lw.WriteAttributeString("volumeUnit", units.volumeUnit);
            lw.WriteAttributeString("temperatureUnit", units.temperatureUnit);
            lw.WriteAttributeString("pressureUnit", units.pressureUnit);
            lw.WriteAttributeString("widthUnit", units.widthUnit);
            lw.WriteAttributeString("heightUnit", units.heightUnit);
            lw.WriteAttributeString("angularUnit", units.angularUnit);
            lw.WriteAttributeString("directionUnit", units.directionUnit);

            lw.WriteEndElement();
        }

        private void WriteApplication(Application application)
        {
            // Writes fixed name, description and manufacturer attributes.
            lw.WriteStartElement("Application");
            lw.WriteAttributeString("name", "Trimble Business Center");
            lw.WriteAttributeString("desc", "GeoSystems");
            lw.WriteAttributeString("manufacturer", "Trimble");

            lw.WriteEndElement();
        }

        //alignment
        private void WriteAlignments(Alignments alignments)
        {
            // Writes each alignment in list order inside an Alignments element.
            lw.WriteStartElement("Alignments");
            // Each alignment is written in full, with its attributes, start point and geometry,
            // before the next one begins.
            foreach (Alignment ali in alignments.AlignmentElements)
            {
                WriteAlignment(ali);
            }
            lw.WriteEndElement();
        }

        private void WriteAlignment(Alignment ali)
        {
            // XmlWriter needs every attribute of an element before its first child. Here name,
            // length and staStart therefore precede the Start element, and the same order holds
            // inside Line, Curve and Spiral.
            lw.WriteStartElement("Alignment");
            lw.WriteAttributeString("name", ali.Name);
            lw.WriteAttributeString("length", Convert.ToString(ali.Length, CultureInfo.InvariantCulture));
            lw.WriteAttributeString("staStart", Convert.ToString(ali.StaStart, CultureInfo.InvariantCulture));
            lw.WriteElementString("Start", ali.Start.ToString());
            lw.WriteStartElement("CoordGeom");
            // An element that is not a Line, Curve or Spiral matches no branch and writes nothing.
            foreach (CoordGeomElem coordGeomElem in ali.CoordGeom.CoordGeomElems)
            {
                if (coordGeomElem is Line)
                {
                    Line line = coordGeomElem as Line;
                    lw.WriteStartElement("Line");
                    // Numbers are written with the invariant culture, so the decimal separator
                    // is always a point.
                    lw.WriteAttributeString("dir", Convert.ToString(line.Dir, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("length", Convert.ToString(line.Length, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("staStart", Convert.ToString(line.StaStart, CultureInfo.InvariantCulture));
                    lw.WriteElementString("Start", line.Start.ToString2D());
                    lw.WriteElementString("End", line.End.ToString2D());
                    lw.WriteEndElement();
                }
                else if (coordGeomElem is Curve)
                {
                    Curve curve = coordGeomElem as Curve;
                    lw.WriteStartElement("Curve");
                    // rot and crvType go through ToString, not the invariant-culture conversion
                    // used for the numeric attributes.
                    lw.WriteAttributeString("rot", curve.Rot.ToString());
                    lw.WriteAttributeString("crvType", curve.CrvType.ToString());
                    lw.WriteAttributeString("radius", Convert.ToString(curve.Radius, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("length", Convert.ToString(curve.Length, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("dirStart", Convert.ToString(curve.DirStart, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("dirEnd", Convert.ToString(curve.DirEnd, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("staStart", Convert.ToString(curve.StaStart, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("chord", Convert.ToString(curve.Chord, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("delta", Convert.ToString(curve.Delta, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("tangent", Convert.ToString(curve.Tangent, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("midOrd", Convert.ToString(curve.MidOrd, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("external", Convert.ToString(curve.External, CultureInfo.InvariantCulture));
                    // After all its attributes, a curve writes its Start, Center, End and PI
                    // points in that order.
                    lw.WriteElementString("Start", curve.Start.ToString2D());
                    lw.WriteElementString("Center", curve.Center.ToString2D());
                    lw.WriteElementString("End", curve.End.ToString2D());
                    lw.WriteElementString("PI", curve.PI.ToString2D());
                    lw.WriteEndElement();
                }
                else if (coordGeomElem is Spiral)
                {
                    // A spiral writes its numeric attributes with the invariant culture, then its
                    // Start, PI and End points in that order.
                    Spiral spiral = coordGeomElem as Spiral;

                    lw.WriteStartElement("Spiral");
                    lw.WriteAttributeString("length", Convert.ToString(spiral.Length, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("radiusEnd", Convert.ToString(spiral.RadiusEnd, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("radiusStart", Convert.ToString(spiral.RadiusStart, CultureInfo.InvariantCulture));
                    // As with curves, rot and spiType go through ToString rather than the
                    // invariant conversion.
                    lw.WriteAttributeString("rot", spiral.Rot.ToString());
                    lw.WriteAttributeString("spiType", spiral.SpiType.ToString());
                    lw.WriteAttributeString("dirStart", Convert.ToString(spiral.DirStart, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("dirEnd", Convert.ToString(spiral.DirEnd, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("staStart", Convert.ToString(spiral.StaStart, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("theta", Convert.ToString(spiral.Theta, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("tanLong", Convert.ToString(spiral.TanLong, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("tanShort", Convert.ToString(spiral.TanShort, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("totalX", Convert.ToString(spiral.TotalX, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("totalY", Convert.ToString(spiral.TotalY, CultureInfo.InvariantCulture));
                    lw.WriteAttributeString("chord", Convert.ToString(spiral.Chord, CultureInfo.InvariantCulture));

                    lw.WriteElementString("Start", spiral.Start.ToString2D());
                    lw.WriteElementString("PI", spiral.PI.ToString2D());
                    lw.WriteElementString("End", spiral.End.ToString2D());
                    lw.WriteEndElement();
                }
            }

            // The first end closes CoordGeom and the second closes Alignment. Both are needed, so
            // that the next alignment starts as a sibling and not inside this one.
            lw.WriteEndElement();
            lw.WriteEndElement();
        }
    }

}
