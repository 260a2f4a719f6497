/*
 * Writes SHP and KML files from the sample jobs through file_make_C and checks them by reading the
 * shapefile back with EGIS.ShapeFileLib and the KML as XML. Then it checks how JobXML and
 * ShpReader read point layers named in a .gmf or .stf layer list. Each instance works in its own
 * temporary folder with the thread culture set to ko-KR, as ReportTests does. Settings the code
 * reads are written first to registry keys under HKLM\SOFTWARE\GeoUtil2: the SHP column list and
 * the general save path. Placemarks reduces a KML to (name, kind, coordinates) tuples, and
 * AssertLonLat compares a coordinate pair within a small tolerance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using EGIS.ShapeFileLib;
using GeoUtil2._0;
using Microsoft.Win32;
using OpenNETCF.Desktop.Communication;
using Xunit;

namespace GeoUtil.Tests
{
    /// <summary>
    /// SHP and KML output through file_make_C on the small jobs in data/, read back with the
    /// shapefile reader and as XML; then the shapefile reading rules of JobXML and ShpReader.
    /// </summary>
    public class ShpKmlTests : IDisposable
    {
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        /// <summary>
        /// KML elements are in this namespace, so every element name below is qualified with it or
        /// Descendants would find nothing.
        /// </summary>
        static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";
        readonly string dir = Path.Combine(Path.GetTempPath(), "geoutil-shpkml-" + Guid.NewGuid().ToString("N"));

        public ShpKmlTests()
        {
            Directory.CreateDirectory(dir);
            // The expected survey-time text in the SHP attributes is written for this culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ko-KR");
        }

        public void Dispose()
        {
            // Removes the copied device folder, layer files and outputs with the folder.
            Directory.Delete(dir, true);
        }

        /// <summary>Each placemark as (name, "point" or "line", coordinates).</summary>
        static List<Tuple<string, string, string>> Placemarks(string kml)
        {
            // A placemark with a Point child is "point" and any other is "line", so a polygon
            // counts as a line. Single throws unless there is exactly one coordinates element, and
            // Trim drops the whitespace around the list.
            return XDocument.Load(kml).Descendants(Kml + "Placemark").Select(p => Tuple.Create(
                (string)p.Element(Kml + "name"), p.Element(Kml + "Point") != null ? "point" : "line",
                p.Descendants(Kml + "coordinates").Single().Value.Trim())).ToList();
        }

        [Fact]
        public void MakeShp_WritesThePointsWithTheColumnsChosenInTheSettings()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\SHP\"))
            {
                // The seven entries become the seven DBF fields checked below, in the same order.
                key.SetValue("사용자정의_컬럼", "포인트명,X좌표,Y좌표,Z좌표,코드명,관측시작시간,수평정밀도(cm)");
            }
            string input = Path.Combine(Data, "job1.jxl");
            string output = Path.Combine(dir, "job1.shp");

            Assert.True(new file_make_C().Make_SHP(input, output, new JobXML(input)));

            ShapeFile shp = new ShapeFile(output);
            Assert.Equal(ShapeType.Point, shp.ShapeType);
            Assert.Equal(new[] { "Name", "X_COORD", "Y_COORD", "Z_COORD", "Code", "SurveySt", "Horizon" }, shp.GetAttributeFieldNames());
            Assert.Equal(3, shp.RecordCount);
            // Attribute values are text, with coordinates written to four decimals.
            Assert.Equal(new[] { "P1", "551234.5678", "198765.4321", "45.6789", "WALL", "19-03-19 오후 14:0", "0.0120" }, shp.GetAttributeFieldValues(0));
            Assert.Equal("P3", shp.GetAttributeFieldValues(2)[0]);
            // The shape's X is the east, 198765.4321, while the X_COORD attribute holds the north,
            // 551234.5678.
            Assert.Equal(198765.4321, shp.GetShapeDataD(0)[0][0].X);
            Assert.Equal(551234.5678, shp.GetShapeDataD(0)[0][0].Y);
        }

        [Theory]
        [InlineData(KMLFormat.NameIconLine, true, true, true)]
        [InlineData(KMLFormat.IconLine, false, true, true)]
        [InlineData(KMLFormat.Name, true, true, false)]
        [InlineData(KMLFormat.Icon, false, true, false)]
        [InlineData(KMLFormat.Line, false, false, true)]
        internal void MakeKml_EachStyleShowsItsParts(KMLFormat style, bool names, bool points, bool line)
        {
            string input = Path.Combine(Data, "job1.jxl");
            string output = Path.Combine(dir, "job1.kml");

            // Make_Kml takes the style as an int, so the enum is cast.
            new file_make_C().Make_Kml(input, output, new JobXML(input), (int)style);

            var marks = Placemarks(output);
            var pointMarks = marks.Where(m => m.Item2 == "point").ToList();
            Assert.Equal(points ? 3 : 0, pointMarks.Count);
            if (points)
            {
                // An absent name element would read as null, so expecting "" means each name
                // element is written empty.
                Assert.Equal(names ? new[] { "P1", "P2", "P3" } : new[] { "", "", "" }, pointMarks.Select(m => m.Item1));
                // KML orders a coordinate as longitude, latitude, altitude.
                Assert.Equal("126.978,37.5665,0", pointMarks[0].Item3);
            }
            var lines = marks.Where(m => m.Item2 == "line").ToList();
            Assert.Equal(line ? 1 : 0, lines.Count);
            if (line)
            {
                // The line starts at the first point and ends at the last.
                Assert.StartsWith("126.978,37.5665,0", lines[0].Item3);
                Assert.EndsWith("126.9779,37.5666,0", lines[0].Item3);
            }
        }

        [Fact]
        public void KmlScreen_OfADeviceJobWritesOnTheNextClickAfterTheUserKeptTheOldFile()
        {
            // The device holds job1.jxl; the KML goes to the save folder, where one is already.
            string device = Path.Combine(dir, "device");
            // Stands in for the device's storage, holding job1.jxl at its root.
            Directory.CreateDirectory(device);
            File.Copy(Path.Combine(Data, "job1.jxl"), Path.Combine(device, "job1.jxl"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\general\"))
            {
                // The save path points at the test folder, so the KML lands beside the "old" file.
                key.SetValue("저장경로", dir);
            }
            string kml = Path.Combine(dir, "job1.kml");
            File.WriteAllText(kml, "old");
            // The variable is set before the RAPI object is created and cleared after it is
            // disposed.
            Environment.SetEnvironmentVariable("RAPI_DEVICE_FOLDER", device);
            using (RAPI rapi = new RAPI())
            using (kml_old screen = new kml_old("\\job1.jxl", rapi, true))
            {
                rapi.Connect(true, 0);
                // Polls Connected up to 50 times at 100 ms, about five seconds, and then goes on
                // whether or not it connected.
                for (int wait = 0; !rapi.Connected && wait < 50; wait++) Thread.Sleep(100);
                // PerformClick raises Click only when the button can be selected, which needs the
                // form shown.
                screen.Show();
                // The point button is a private field, so it is read by reflection.
                Button point = (Button)typeof(kml_old).GetField("p_btn", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                using (DialogAnswer.Answer(DialogResult.No))
                {
                    point.PerformClick();
                }
                // After the No answer the old file is still there, unchanged.
                Assert.Equal("old", File.ReadAllText(kml));
                using (DialogAnswer.Answer(DialogResult.Yes))
                {
                    // The second click, answered Yes, is the one that writes the KML.
                    point.PerformClick();
                }
            }
            Environment.SetEnvironmentVariable("RAPI_DEVICE_FOLDER", null);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\general\"))
            {
                // Sets the save path to the system temporary folder.
                key.SetValue("저장경로", Path.GetTempPath());
            }
            // Three point placemarks show that the second click replaced the "old" text.
            Assert.Equal(3, Placemarks(kml).Count(m => m.Item2 == "point"));
        }

        static void AssertLonLat(string coordinates, double lon, double lat)
        {
            string[] parts = coordinates.Split(',');
            // 3e-7 degree is about 3 cm.
            Assert.InRange(double.Parse(parts[0], CultureInfo.InvariantCulture), lon - 3e-7, lon + 3e-7);
            Assert.InRange(double.Parse(parts[1], CultureInfo.InvariantCulture), lat - 3e-7, lat + 3e-7);
        }

        [Fact]
        public void MakeKml_OfAnStfJobPutsItsLayersAtTheirWgs84Positions()
        {
            // job3.stf: GRS80, central origin, 600 km false northing. The expected positions are
            // PROJ's: cs2cs EPSG:5186 EPSG:4326.
            string input = Path.Combine(Data, "job3.stf");
            string output = Path.Combine(dir, "job3.kml");

            new file_make_C().Make_Kml(input, output, new JobXML(input), (int)KMLFormat.NameIconLine);

            var marks = Placemarks(output);
            // The line layer L1 and the area layer A1 come before the points; A1 reads as "line"
            // because it has no Point element.
            Assert.Equal(new[] { "L1", "A1", "G1", "G2", "G3" }, marks.Select(m => m.Item1));
            Assert.Equal(new[] { "line", "line", "point", "point", "point" }, marks.Select(m => m.Item2));
            // marks[2] is G1, checked against the cs2cs position.
            AssertLonLat(marks[2].Item3, 126.986027010, 37.560640569);
            // Coordinates are listed one vertex per line: three for L1 and five for A1.
            Assert.Equal(3, marks[0].Item3.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
            Assert.Equal(5, marks[1].Item3.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);

            // The same points as a 2D point layer keep their names.
            var layer = new ShapeFile(Path.Combine(Data, "site_point.shp"));
            // Copies site_point into a plain Point shapefile named flat in the test folder, with
            // every attribute as a 30-character text field.
            var writer = ShapeFileWriter.CreateWriter(dir, "flat", ShapeType.Point, layer.GetAttributeFieldNames()
                .Select(name => new DbfFieldDesc { FieldName = name, FieldType = DbfFieldType.Character, FieldLength = 30 }).ToArray());
            for (int i = 0; i < layer.RecordCount; i++)
                writer.AddRecord(new[] { layer.GetShapeDataD(i)[0][0] }, 1, layer.GetAttributeFieldValues(i));
            writer.Close();
            input = Path.Combine(dir, "flat.stf");
            // The layer name has no folder and flat.shp lies beside flat.stf.
            File.WriteAllText(input, "//layer//\r\nflat\r\n//coordSystem//\r\n0,1\r\n");
            new file_make_C().Make_Kml(input, output, new JobXML(input), (int)KMLFormat.NameIconLine);
            Assert.Equal(new[] { "G1", "G2", "G3" }, Placemarks(output).Select(m => m.Item1));
        }

        [Theory]
        // Bessel, east origin, 500 km: cs2cs from EPSG:5176's grid with
        // +towgs84=-115.80,474.99,674.11,1.16,-2.31,-1.63,6.43 (the Korean datum's published shift).
        [InlineData(COORDSYSTEM.BESSEL, ZONE.EAST, NORTH.PRM50, 250000.0, 450000.0, 129.566434728, 37.550930303)]
        // GRS80, west origin, 600 km: cs2cs EPSG:5185 EPSG:4326.
        [InlineData(COORDSYSTEM.GRS80, ZONE.WEST, NORTH.PRM60, 180000.0, 520000.0, 124.774483882, 37.278997402)]
        internal void StfMakeKml2_ConvertsFromTheChosenGrid(COORDSYSTEM coord, ZONE zone, NORTH north, double x, double y, double lon, double lat)
        {
            // One grid point with only a name and no line or polygon, so the KML holds a single
            // placemark.
            var points = new PointObject();
            points.pointX.Add(x);
            points.pointY.Add(y);
            points.pointZ.Add(0);
            var info = new PointInfo();
            info.Pointname.Add("K1");
            string output = Path.Combine(dir, "k.kml");

            // KMLFormat.Name gives the name and point but no line.
            new file_make_C().Stf_Make_Kml2((int)coord, (int)zone, (int)north, output, points, new List<PolylineObject>(), new List<PolygonObject>(),
                info, new polylineinfo(), new polygoninfo(), (int)KMLFormat.Name);

            var marks = Placemarks(output);
            // Assert.Single also returns the only placemark, whose name is checked.
            Assert.Equal("K1", Assert.Single(marks).Item1);
            AssertLonLat(marks[0].Item3, lon, lat);
        }

        [Fact]
        public void JobXml_ReadsOnlyLiveShapefilePointLayersAndTheirPositions()
        {
            // The layer list also names a line layer and a "_deleted" point layer: neither is read.
            string gmf = Path.Combine(dir, "job.gmf");
            foreach (string f in Directory.GetFiles(Data, "site_point.*"))
            {
                // Each site_point.* file is copied twice, under its own name and as
                // old_point_deleted.*.
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f).Replace("site_point", "old_point_deleted")));
            }
            // site_line has no files in the folder; the layer list still names it.
            File.WriteAllText(gmf, "//layer//\nsite_point,site_line,old_point_deleted\n//coordSystem//\n3,1\n");

            JobXML job = new JobXML(gmf);

            // Three points, all from site_point: the deleted copy would have added three more.
            Assert.Equal(3, job.PointList.COUNT);
            JxlPoint pnt;
            JxlPointRecord rec;
            job.PointList.GetPoint(2, out pnt);
            job.PointRecordList.GetPoint(2, out rec);
            // Index 2 is G3, whose grid east, north and elevation come from the shapefile,
            // together with its WGS84 position; the record's USE_LLH flag is true.
            Assert.Equal(new object[] { "G3", 198780.5, 551230.25, 44.0, 37.5664, 126.9782, true },
                new object[] { pnt.Name, pnt.Grid.East, pnt.Grid.North, pnt.Grid.Elevation, pnt.WGS84.Latitude, pnt.WGS84.Longitude, rec.USE_LLH });
        }

        [Fact]
        public void ShpReader_ReadsEachRecordOfAWrittenShapefile()
        {
            // The shapefile is the one Make_SHP writes, with the column names ShpReader looks for.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\SHP\"))
            {
                // The list holds the column names ShpReader looks for.
                key.SetValue("사용자정의_컬럼", "포인트명,코드명,수평정밀도(cm),위도");
            }
            string input = Path.Combine(Data, "job1.jxl");
            new file_make_C().Make_SHP(input, Path.Combine(dir, "job1.shp"), new JobXML(input));
            // The layer list names job1, the shapefile just written beside it.
            File.WriteAllText(Path.Combine(dir, "job1.gmf"), "//layer//\njob1\n");

            ShpReader reader = new ShpReader(Path.Combine(dir, "job1.gmf"));

            // The record and the point at the same index are read together for each i.
            var records = Enumerable.Range(0, reader.PointRecordList.COUNT).Select(i =>
            {
                JxlPointRecord rec;
                JxlPoint pnt;
                reader.PointRecordList.GetPoint(i, out rec);
                reader.PointList.GetPoint(i, out pnt);
                // Latitude is rounded to six places so it can be compared with an exact value.
                return new object[] { rec.Name, rec.Code, rec.Precision.Horizontal, Math.Round(pnt.WGS84.Latitude, 6), rec.Grid.North };
            }).ToList();
            // ShpReader stores the shape's first coordinate (the east) as the north.
            Assert.Equal(new object[] { "P1", "WALL", 0.012, 37.5665, 198765.4321 }, records[0]);
            Assert.Equal(new object[] { "P2", "WALL", 0.015, 37.56655, 198770.2 }, records[1]);
            // P3's horizontal precision reads back as 0.0.
            Assert.Equal(new object[] { "P3", "TREE", 0.0, 37.5666, 198760.0 }, records[2]);
        }
    }
}
