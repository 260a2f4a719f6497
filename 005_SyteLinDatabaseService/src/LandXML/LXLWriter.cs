using System;
using System.IO;
using System.Xml;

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

            // The file is created or overwritten here and stays open until Close; the start
            // document is written at once, so Create must follow before Close.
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
            // Both values come from DateTime.Today, so the time attribute is always midnight, and
            // both use the current culture's format.
            lw.WriteAttributeString("date", System.DateTime.Today.Date.ToString());
            lw.WriteAttributeString("time", System.DateTime.Today.TimeOfDay.ToString());
            lw.WriteAttributeString("version", "1.2");
            lw.WriteAttributeString("language", "English");
            lw.WriteAttributeString("readOnly", "false");

            WriteUnits(lxl.Unit);
            WriteApplication(lxl.Application);
            WriteAlignments(lxl.Alignments);

            lw.WriteEndElement();
        }

        /// <summary>
        /// Only Metric and Imperial open an element; any other type value leaves no element open,
        /// so the attributes and the end element would land on the enclosing element.
        /// </summary>
        private void WriteUnits(Units units)
        {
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

        /// <summary>
        /// The application argument is not read; the attributes written are fixed strings.
        /// </summary>
        private void WriteApplication(Application application)
        {
            lw.WriteStartElement("Application");
            lw.WriteAttributeString("name", "Trimble Business Center");
            lw.WriteAttributeString("desc", "GeoSystems");
            lw.WriteAttributeString("manufacturer", "Trimble");

            lw.WriteEndElement();
        }

        //alignment
        private void WriteAlignments(Alignments alignments)
        {
            // Writes each alignment in list order with no wrapping element around the set.
            foreach (Alignment ali in alignments.AlignmentElements)
            {
                WriteAlignment(ali);
            }
        }

        /// <summary>
        /// Start is written as a plain element, then CoordGeom is opened and closed at the end; the
        /// elements inside appear in list order.
        /// </summary>
        private void WriteAlignment(Alignment ali)
        {
            lw.WriteElementString("Start", ali.Start.ToString());
            lw.WriteStartElement("CoordGeom");
            foreach (CoordGeomElem coordGeomElem in ali.CoordGeom.CoordGeomElems)
            {
                // Elements that are not Line, Curve or Spiral are skipped silently.
                if (coordGeomElem is Line)
                {
                    Line line = coordGeomElem as Line;
                    lw.WriteStartElement("Line");
                    // Numbers go through ToString without a culture, so a machine using a comma
                    // decimal separator writes commas into the file.
                    lw.WriteAttributeString("dir", line.Dir.ToString());
                    lw.WriteAttributeString("length", line.Length.ToString());
                    lw.WriteAttributeString("staStart", line.StaStart.ToString());
                    // ToString2D gives north then east with six decimals, e.g. "200.000000
                    // 100.000000" for N=200, E=100.
                    lw.WriteElementString("Start", line.Start.ToString2D());
                    lw.WriteElementString("End", line.End.ToString2D());
                    lw.WriteEndElement();
                }
                else if (coordGeomElem is Curve)
                {
                    Curve curve = coordGeomElem as Curve;
                    lw.WriteStartElement("Curve");
                    lw.WriteAttributeString("rot", curve.Rot.ToString());
                    lw.WriteAttributeString("crvType", curve.CrvType.ToString());
                    lw.WriteAttributeString("radius", curve.Radius.ToString());
                    lw.WriteAttributeString("length", curve.Length.ToString());
                    lw.WriteAttributeString("dirStart", curve.DirStart.ToString());
                    lw.WriteAttributeString("dirEnd", curve.DirEnd.ToString());
                    lw.WriteAttributeString("staStart", curve.StaStart.ToString());
                    lw.WriteAttributeString("chord", curve.Chord.ToString());
                    lw.WriteAttributeString("delta", curve.Delta.ToString());
                    lw.WriteAttributeString("tangent", curve.Tangent.ToString());
                    lw.WriteAttributeString("midOrd", curve.MidOrd.ToString());
                    lw.WriteAttributeString("external", curve.External.ToString());
                    lw.WriteElementString("Start", curve.Start.ToString2D());
                    lw.WriteElementString("Center", curve.Center.ToString2D());
                    lw.WriteElementString("End", curve.End.ToString2D());
                    lw.WriteElementString("PI", curve.PI.ToString2D());
                    lw.WriteEndElement();
                }
                else if (coordGeomElem is Spiral)
                {
                    Spiral spiral = coordGeomElem as Spiral;

                    lw.WriteStartElement("Spiral");
                    lw.WriteAttributeString("length", spiral.Length.ToString());
                    lw.WriteAttributeString("radiusEnd", spiral.RadiusEnd.ToString());
                    lw.WriteAttributeString("radiusStart", spiral.RadiusStart.ToString());
                    lw.WriteAttributeString("rot", spiral.Rot.ToString());
                    lw.WriteAttributeString("spiType", spiral.SpiType.ToString());
                    lw.WriteAttributeString("dirStart", spiral.DirStart.ToString());
                    lw.WriteAttributeString("dirEnd", spiral.DirEnd.ToString());
                    lw.WriteAttributeString("staStart", spiral.StaStart.ToString());
                    lw.WriteAttributeString("theta", spiral.Theta.ToString());
                    lw.WriteAttributeString("tanLong", spiral.TanLong.ToString());
                    lw.WriteAttributeString("tanShort", spiral.TanShort.ToString());
                    lw.WriteAttributeString("totalX", spiral.TotalX.ToString());
                    lw.WriteAttributeString("totalY", spiral.TotalY.ToString());
                    lw.WriteAttributeString("chord", spiral.Chord.ToString());

                    lw.WriteElementString("Start", spiral.Start.ToString2D());
                    lw.WriteElementString("PI", spiral.PI.ToString2D());
                    lw.WriteElementString("End", spiral.End.ToString2D());
                    lw.WriteEndElement();
                }
            }

            lw.WriteEndElement();
        }
    }

}
