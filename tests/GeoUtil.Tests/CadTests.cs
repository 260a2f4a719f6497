/*
 * Tests the CAD exports: Make_CAD to DXF and to an AutoCAD script, an STF job's layers, an Excel
 * workbook to DXF, and the parsing of the stored DXF option string. xUnit makes a new instance for
 * each test, so each test gets its own temp folder, which Dispose deletes. The constructor also
 * puts the DXF templates beside the program's start-up path. Outputs are checked as text, or
 * through Entities, which turns the DXF ENTITIES section into type, layer and text triples.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoUtil2._0;
using OpenNETCF.Desktop.Communication;
using Xunit;

namespace GeoUtil.Tests
{
    /// <summary>
    /// CAD output: Make_CAD to DXF and script, an STF job's layers, Excel -> DXF and the stored
    /// DXF option string. The DXF writers read their templates beside the program.
    /// </summary>
    public class CadTests : IDisposable
    {
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        /// <summary>
        /// The GUID makes the folder unique to each instance, so tests running side by side never
        /// share out.dxf or out.scr.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "geoutil-cad-" + Guid.NewGuid().ToString("N"));

        public CadTests()
        {
            Directory.CreateDirectory(dir);
            PlaceTemplates();
        }

        /// <summary>Puts the DXF templates beside Application.StartupPath, where the program reads them.</summary>
        internal static void PlaceTemplates()
        {
            foreach (string template in new[] { "GeoLayer.dxf", "GISLayer.dxf" })
            {
                // Templates already beside the start-up path are left untouched; when that path is
                // the test base directory, the file exists and nothing is copied.
                string beside = Path.Combine(Application.StartupPath, template);
                if (!File.Exists(beside))
                {
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, template), beside);
                }
            }
        }

        public void Dispose()
        {
            // Recursive, so the folder is removed together with every output a test wrote.
            Directory.Delete(dir, true);
        }

        /// <summary>The ENTITIES section as (type, layer, text) of each entity.</summary>
        static List<string[]> Entities(string dxf)
        {
            // DXF alternates group-code lines and value lines. i walks the code lines from just
            // after "ENTITIES" and stops when the next value is ENDSEC.
            string[] lines = File.ReadAllLines(dxf);
            var entities = new List<string[]>();
            int start = Array.IndexOf(lines, "ENTITIES");
            for (int i = start + 1; i + 1 < lines.Length && lines[i + 1] != "ENDSEC"; i += 2)
            {
                // Codes are trimmed because DXF right-aligns them ("  8"), while values are kept
                // as written; e.g. "  0", "POINT", "  8", "GPS_Point" gives {"POINT", "GPS_Point",
                // null}.
                string code = lines[i].Trim(), value = lines[i + 1];
                if (code == "0") entities.Add(new[] { value, null, null });
                else if (code == "8") entities[entities.Count - 1][1] = value;
                else if (code == "1") entities[entities.Count - 1][2] = value;
            }
            return entities;
        }

        string MakeCad(string job, string type, bool name, bool elev, bool code, bool line)
        {
            string input = Path.Combine(Data, job);
            // The type decides the output file name: out.dxf for "DXF", out.scr for anything else.
            string output = Path.Combine(dir, type == "DXF" ? "out.dxf" : "out.scr");
            // The job file is given both as a path and as a parsed JobXML; the four flags choose
            // which of the name, elevation, code and line layers are written.
            new file_make_C().Make_CAD(input, output, new JobXML(input), type, "3|5|3|4|2|7", name, elev, code, line, 0.5m, 0.5m, 2m, 2, 2);
            return output;
        }

        [Fact]
        public void MakeCad_WritesPointsTextsAndCodeLinesToDxf()
        {
            List<string[]> entities = Entities(MakeCad("job1.jxl", "DXF", true, true, false, true));
            Assert.Equal(3, entities.Count(e => e[0] == "POINT" && e[1] == "GPS_Point"));
            Assert.Equal(new[] { "P1", "P2", "P3" }, entities.Where(e => e[1] == "GPS_PointName").Select(e => e[2]));
            // P1's elevation is 45.6789 in the script, so the DXF text is rounded to two places
            // with trailing zeros dropped: 45.68, 46.3, 47.
            Assert.Equal(new[] { "45.68", "46.3", "47" }, entities.Where(e => e[1] == "GPS_Elev").Select(e => e[2]));
            Assert.DoesNotContain(entities, e => e[1] == "GPS_Code");
            // WALL, WALL, TREE: two polylines.
            Assert.Equal(2, entities.Count(e => e[0] == "POLYLINE"));
            // The WALL polyline has two vertices and the TREE polyline one.
            Assert.Equal(3, entities.Count(e => e[0] == "VERTEX"));
            string text = File.ReadAllText(Path.Combine(dir, "out.dxf"));
            Assert.Contains("$PDMODE\r\n 70\r\n     3\r\n", text);
            // Replacing "  10" and "  20" lets the check pass whichever width the group codes are
            // padded to.
            Assert.Contains(" 10\r\n198765.4321\r\n 20\r\n551234.5678\r\n", text.Replace("  10", " 10").Replace("  20", " 20"));
        }

        [Fact]
        public void MakeCad_WritesAScriptOfTheSameJob()
        {
            string script = File.ReadAllText(MakeCad("job1.jxl", "SCRIPT", false, false, true, false));
            // The script opens by making the GPS_Point layer, colouring it 5 and setting it
            // current, then sets pdmode to 3, the same point mode as $PDMODE in the DXF.
            Assert.StartsWith("layer\r\nm\r\nGPS_Point\r\nc\r\n5\r\nGPS_Point\r\ns\r\nGPS_Point\r\n\r\npdmode\r\n3\r\n", script);
            Assert.Contains("Point 198765.4321,551234.5678\r\n", script);
            Assert.Contains("layer\r\nm\r\nGPS_Code\r\nc\r\n2\r\n", script);
            Assert.Contains("0 TREE\r\n", script);
            Assert.EndsWith("zoom\r\ne\r\n", script);
            // With code lines: WALL, WALL, then TREE in a 3dpoly of its own, as in the DXF.
            script = File.ReadAllText(MakeCad("job1.jxl", "SCRIPT", false, false, false, true));
            // Each 3dpoly lists x,y,z vertices and ends with an empty line; the two WALL points
            // share one 3dpoly.
            Assert.Contains("3dpoly\r\n198765.4321,551234.5678,45.6789\r\n198770.2,551240.1,46.3\r\n\r\n3dpoly\r\n198760,551250,47\r\n\r\n", script);
        }

        [Fact]
        public void MakeCad_OfAnStfJobWritesItsPointLineAndAreaLayers()
        {
            // An STF job names its layers after the code with the suffix _point, _polyline or
            // _polygon, and areas become LWPOLYLINE entities.
            List<string[]> entities = Entities(MakeCad("job3.stf", "DXF", true, false, true, false));
            Assert.Equal(3, entities.Count(e => e[0] == "POINT"));
            Assert.Contains(entities, e => e[0] == "POINT" && e[1] == "ROAD_point");
            Assert.Contains(entities, e => e[1] == "CURB_polyline");
            Assert.Contains(entities, e => e[0] == "LWPOLYLINE" && e[1] == "BLDG_polygon");
            Assert.Contains(entities, e => e[0] == "TEXT" && e[2] == "G1");
            // The area's vertex count (group 90) holds its closing vertex too.
            Assert.Matches(" 90\r\n +6\r\n( 70[^L]*?)(  10\r\n[^\r]*\r\n  20\r\n[^\r]*\r\n){6}  0", File.ReadAllText(Path.Combine(dir, "out.dxf")));
            // The header's extents ($EXTMIN, $EXTMAX: group 10, then 20) hold every point.
            string[] lines = File.ReadAllLines(Path.Combine(dir, "out.dxf"));
            // Finds the header variable, then the first line after it equal to the group code, and
            // parses the value on the line after that.
            Func<string, string, double> header = (name, code) => double.Parse(lines[Array.IndexOf(lines, code, Array.IndexOf(lines, name)) + 1]);
            // After each AcDbPoint marker, lines i+2 and i+4 hold the values of groups 10 and 20,
            // the point's x and y.
            for (int i = Array.IndexOf(lines, "AcDbPoint", Array.IndexOf(lines, "ENTITIES")); i >= 0; i = Array.IndexOf(lines, "AcDbPoint", i + 1))
            {
                Assert.InRange(double.Parse(lines[i + 2]), header("$EXTMIN", " 10"), header("$EXTMAX", " 10"));
                Assert.InRange(double.Parse(lines[i + 4]), header("$EXTMIN", " 20"), header("$EXTMAX", " 20"));
            }
        }

        /// <summary>
        /// Subclasses the form so that the test can call cad_write directly with fixed options.
        /// </summary>
        class ExcelToDxf : cad_in_dfx
        {
            public ExcelToDxf(string xls) : base("convert", xls, null, false) { }

            public void Write(string xls, string output)
            {
                cad_write(xls, output, "DXF", "3|5|3|4|2|7", true, false, true, false, 0.5m, 0.5m, 3m, 3);
            }
        }

        [Fact]
        public void ExcelToDxf_TurnsTheWorkbookRowsIntoPoints()
        {
            string xls = Path.Combine(Data, "points.xls");
            string output = Path.Combine(dir, "points.dxf");
            // The form is disposed as soon as the file is written.
            using (ExcelToDxf form = new ExcelToDxf(xls))
            {
                form.Write(xls, output);
            }
            List<string[]> entities = Entities(output);
            Assert.Equal(2, entities.Count(e => e[0] == "POINT"));
            Assert.Equal(new[] { "E1", "E2" }, entities.Where(e => e[1] == "GPS_PointName").Select(e => e[2]));
            Assert.Equal(new[] { "ROAD", "ROAD" }, entities.Where(e => e[1] == "GPS_Code").Select(e => e[2]));
        }

        [Fact]
        public void OptionString_GivesMarkColoursFlagsAndSizes()
        {
            string sel;
            bool name, elev, code, line;
            decimal text, size, digits;
            int dimension;
            // The flags come from the last four digits of "01101": 1, 1, 0, 1 give name, elevation
            // and line on and code off. The four following fields give text, size, digits and
            // dimension in order.
            Main_form_cc.option_ok("4|01101|Red,Magenta,White,Cyan,Yellow|0.3|1.5|2|3", out sel, out name, out elev, out code, out line, out text, out size, out digits, out dimension);
            Assert.Equal("35|1|6|7|4|2", sel);
            Assert.Equal(new[] { true, true, false, true }, new[] { name, elev, code, line });
            Assert.Equal(new[] { 0.3m, 1.5m, 2m }, new[] { text, size, digits });
            Assert.Equal(3, dimension);
        }
    }
}
