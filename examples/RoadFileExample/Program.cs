/*
 * Prints the contents of a road, tunnel or job file chosen by its extension, then always builds
 * and lists a sample clothoid alignment, whether or not a file was given. RXL and TXL models
 * expose the same horizontal, PI, vertical and template members, so both go through one Print
 * method. The JXL branch prints its points and tunnel sections itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GeoRoad;
using SyteLin.DatabaseService.Database;
using SyteLin.DatabaseService.Job;
using SyteLin.DatabaseService.JobXml;
using SyteLin.DatabaseService.Tunnel;

namespace RoadFileExample
{
    /// <summary>
    /// Prints what a road (RXL), tunnel (TXL) or job (JXL) file named on the command line holds,
    /// then stakes a small clothoid alignment and prints its stations.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // ToLowerInvariant lets ".RXL" match as well; a name with no extension gives an
                // empty string and reaches the message branch.
                string ext = Path.GetExtension(args[0]).ToLowerInvariant();
                if (ext == ".rxl")
                {
                    var rxl = new SyteLin.DatabaseService.RXL.RXL();
                    // Read fills the model passed by ref; the reader is not kept afterwards.
                    new SyteLin.DatabaseService.RXL.RXLReader(args[0]).Read(ref rxl);
                    Console.WriteLine("RXL {0}: version {1}, interval {2}", rxl.TunnelName, rxl.Version, rxl.StationInterval);
                    Print(rxl.HAlignment_gd, rxl.HAlignmentPIs, rxl.VAlignment, rxl.TemplateRecords);
                }
                else if (ext == ".txl")
                {
                    var txl = new SyteLin.DatabaseService.TXL.TXL();
                    new SyteLin.DatabaseService.TXL.TXLReader(args[0]).Read(ref txl);
                    Console.WriteLine("TXL {0}: version {1}, interval {2}", txl.TunnelName, txl.Version, txl.StationInterval);
                    Print(txl.HAlignment_gd, txl.HAlignmentPIs, txl.VAlignment, txl.TemplateRecords);
                }
                else if (ext == ".jxl")
                {
                    var reader = new JXLReader(args[0]);
                    JXL jxl = reader.ReadJobXml();
                    // The reader is closed once ReadJobXml returns; if reading throws, Close is
                    // not reached.
                    reader.Close();
                    Console.WriteLine("JobXML version {0}: {1} points, {2} tunnel sections", jxl.Version, jxl.PointRecords.Count, jxl.TunnelCrossSectionRecords.Count);
                    foreach (PointRecord p in jxl.PointRecords)
                        Console.WriteLine("  point {0} ({1}) code '{2}': N {3:F3} E {4:F3} Z {5:F3}", p.Name, p.Id, p.Code, p.N, p.E, p.Z);
                    foreach (TunnelCrossSectionRecord s in jxl.TunnelCrossSectionRecords)
                    {
                        Console.WriteLine("  section {0} station {1:F3} surface {2}", s.TunnelName, s.Station, s.Surface);
                        // A delta record may have no Position; a dash is printed in place of the
                        // point name.
                        foreach (TunnelPointDeltaRecord d in s.TunnelPointDeltaRecords)
                            Console.WriteLine("    {0}: delta {1:F3}, offsets H {2:F3} V {3:F3}, point {4}", d.ObservationID, d.Delta, d.HorizontalOffset, d.VerticalOffset, d.Position == null ? "-" : d.Position.Name);
                    }
                }
                else
                    Console.WriteLine("Give an .rxl, .txl or .jxl file.");
                // The blank line separates the file listing from the alignment listing and appears
                // only when an argument was given.
                Console.WriteLine();
            }

            // IP (N 0, E 0) -> (0, 200) -> (-200, 200): radius 100 with 40 m clothoids each side, stakes every 20 m.
            var ips = new List<IntersectionPoint>
            {
                new IntersectionPoint(new Coordinate(0, 0)),
                new IntersectionPoint(new Coordinate(0, 200), 100, 40, 40, IntersectionPoint.IPOtion.Length),
                new IntersectionPoint(new Coordinate(-200, 200)),
            };
            Console.WriteLine("Clothoid alignment, R 100, L 40, interval 20:");
            // ComputeHorizontalAlignment gets the IP list, a start station of 0 and a 20 m
            // interval. Each returned station is printed in the order given, with its azimuth
            // converted by RoadMath.ToDegree.
            foreach (StationInfo s in new GeoRoad.GeoRoad().ComputeHorizontalAlignment(ips, 0, 20))
                Console.WriteLine("  {0,10:F3} {1,-7} N {2,10:F3} E {3,10:F3} azimuth {4,8:F4}", s.Station, s.StationType, s.Position.N, s.Position.E, RoadMath.ToDegree(s.Azimuth));
        }

        /// <summary>
        /// Takes the four parts separately so the RXL and TXL branches can share it.
        /// </summary>
        static void Print(HorizontalAlignment h, HorizontalAlignmentPIs pis, VerticalAlignment v, List<TemplateRecord> templates)
        {
            // The start coordinate is read through StartPnt, so both must be set before printing.
            Console.WriteLine("Horizontal alignment ({0}) {1:F3} - {2:F3}, start N {3:F3} E {4:F3}", h.SpiralType, h.StartStation, h.EndStation, h.StartPnt.StartCoordinate.N, h.StartPnt.StartCoordinate.E);
            foreach (RoadEntity e in h.GetElements())
            {
                // The chained conditional adds radius and direction for arcs and for entry and
                // exit spirals; any other entity type gets an empty suffix.
                string more = e is RoadArc ? string.Format(", radius {0} {1}", ((RoadArc)e).Radius, ((RoadArc)e).Direction)
                    : e is EntrySpiral ? string.Format(", end radius {0} {1}", ((EntrySpiral)e).EndRadius, ((EntrySpiral)e).Direction)
                    : e is ExitSpiral ? string.Format(", start radius {0} {1}", ((ExitSpiral)e).StartRadius, ((ExitSpiral)e).Direction) : "";
                // GetType().Name prints the runtime class, which is how the element kind shows up.
                Console.WriteLine("  {0} from {1:F3}, length {2:F3}, azimuth {3} -> {4}{5}", e.GetType().Name, e.StartStation, e.Length, e.StartAzimuth_Deg, e.EndAzimuth_Deg, more);
            }
            foreach (PI pi in pis.IntersectionPoints)
                Console.WriteLine("  PI {0}: N {1:F3} E {2:F3}, radius {3}, spirals {4}/{5}", pi.CurveType, pi.PICoordinate.N, pi.PICoordinate.E, pi.ArcRadius, pi.SpiralInLength, pi.SpiralOutLength);
            Console.WriteLine("Vertical alignment: {0} elements", v.VerticalElements.Count);
            // Station and elevation come from each element's intersection point; the grades are
            // printed unformatted.
            foreach (VerticalElement e in v.VerticalElements)
                Console.WriteLine("  {0} at station {1:F3}, elevation {2:F3}, grades {3} / {4}", e.GetType().Name, e.IntersectionPoint.Station, e.IntersectionPoint.Elevation, e.GradeIn, e.GradeOut);
            foreach (TemplateRecord t in templates)
                foreach (TemplateSurface s in t.TemplateSurfaces)
                {
                    Console.WriteLine("Template {0}, surface {1}:", t.Name, s.Name);
                    foreach (TemplateRecordEntity e in s.Elements)
                    {
                        // Only TunnelLine and TunnelArc entities are printed; any other template
                        // entity is skipped without output.
                        if (e is TunnelLine)
                        {
                            var l = (TunnelLine)e;
                            Console.WriteLine("  line ({0}, {1}) - ({2}, {3})", l.StartPoint.X, l.StartPoint.Y, l.EndPoint.X, l.EndPoint.Y);
                        }
                        else if (e is TunnelArc)
                        {
                            var a = (TunnelArc)e;
                            Console.WriteLine("  arc centre ({0}, {1}), radius {2}, {3} -> {4} degrees", a.Center.X, a.Center.Y, a.Radius, a.StartAngle, a.EndAngle);
                        }
                    }
                }
        }
    }
}
