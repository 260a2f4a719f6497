using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FileConvertAR.Tests
{
    public class FileConvertARTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "FileConvertAR.Tests-" + Guid.NewGuid().ToString("N"));

        public FileConvertARTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>A point shapefile of two features with the fields NAME (text) and CODE (number).</summary>
        string MakePointShp()
        {
            var pts = new[] { (x: 100.0, y: 200.0, name: "Well A", code: 7), (x: 150.0, y: 260.0, name: "Well B", code: 8) };
            string shp = Path.Combine(dir, "wells.shp");
            Action<BinaryWriter, int> be = (w, v) => w.Write(Enumerable.Reverse(BitConverter.GetBytes(v)).ToArray());
            Action<BinaryWriter, int> header = (w, words) =>
            {
                be(w, 9994); for (int i = 0; i < 5; i++) be(w, 0); be(w, words);
                w.Write(1000); w.Write(1);
                foreach (double d in new[] { 100.0, 200, 150, 260, 0, 0, 0, 0 }) w.Write(d);
            };
            using (var w = new BinaryWriter(File.Create(shp)))
            using (var x = new BinaryWriter(File.Create(Path.ChangeExtension(shp, "shx"))))
            {
                header(w, 50 + 14 * pts.Length);
                header(x, 50 + 4 * pts.Length);
                for (int i = 0; i < pts.Length; i++)
                {
                    be(x, 50 + 14 * i); be(x, 10);
                    be(w, i + 1); be(w, 10); w.Write(1); w.Write(pts[i].x); w.Write(pts[i].y);
                }
            }
            using (var w = new BinaryWriter(File.Create(Path.ChangeExtension(shp, "dbf"))))
            {
                w.Write((byte)3); w.Write(new byte[] { 124, 1, 1 }); w.Write(pts.Length);
                w.Write((short)(32 + 2 * 32 + 1)); w.Write((short)(1 + 20 + 5)); w.Write(new byte[20]);
                foreach (var f in new[] { ("NAME", 'C', 20), ("CODE", 'N', 5) })
                {
                    w.Write(Encoding.ASCII.GetBytes(f.Item1.PadRight(11, '\0'))); w.Write((byte)f.Item2);
                    w.Write(new byte[4]); w.Write((byte)f.Item3); w.Write(new byte[15]);
                }
                w.Write((byte)0x0D);
                foreach (var p in pts)
                    w.Write(Encoding.ASCII.GetBytes(" " + p.name.PadRight(20) + p.code.ToString().PadLeft(5)));
                w.Write((byte)0x1A);
            }
            return shp;
        }

        [Fact]
        public void ShpFieldListGivesTheFieldNames()
        {
            var names = new StringBuilder(65535);
            int count = -1;
            Assert.True(FrmConvert.ListShpFieldName(new StringBuilder(MakePointShp()), names, ref count));
            Assert.Equal("NAME|CODE", names.ToString());
            Assert.Equal(2, count);
        }

        [Fact]
        public void ShpToDxfWritesTheChosenFieldAsLabels()
        {
            // The program hands the DXF path over with a backslash before the file name.
            string dxf = Path.Combine(dir, "wells_Convert");
            Directory.CreateDirectory(dxf);
            // As btnBegin_Click: the source path is appended to an empty builder, listed, then converted.
            var src = new StringBuilder();
            src.Append(MakePointShp());
            int count = -1;
            FrmConvert.ListShpFieldName(src, new StringBuilder(65535), ref count);
            Assert.True(FrmConvert.ConvertShpToDxf_MergeLabel(src, new StringBuilder(dxf + "\\wells.dxf"), new[] { "NAME" }, 1, 2.5f));
            string[] lines = File.ReadAllLines(Path.Combine(dxf, "wells.dxf")).Select(l => l.Trim()).ToArray();
            var labels = Enumerable.Range(0, lines.Length).Where(i => lines[i] == "TEXT" || lines[i] == "MTEXT")
                .Select(i => lines.Skip(i + 1).TakeWhile(l => l != "0").ToList())
                .Select(e => (height: e[e.IndexOf("40") + 1], text: e[e.IndexOf("1") + 1].Replace("\\~", " ")));
            Assert.Equal(new[] { ("2.5", "Well A"), ("2.5", "Well B") }, labels.OrderBy(l => l.text));
        }

        [Fact]
        public void DxfToShpWritesOneFilePerGeometryType()
        {
            string dxf = Path.Combine(dir, "plan.dxf");
            File.WriteAllText(dxf, string.Join("\n",
                "0", "SECTION", "2", "ENTITIES",
                "0", "POINT", "8", "PTS", "10", "5", "20", "5", "30", "0",
                "0", "LWPOLYLINE", "8", "ROAD", "90", "3", "70", "0", "10", "0", "20", "0", "10", "10", "20", "0", "10", "20", "20", "5",
                "0", "LWPOLYLINE", "8", "LOT", "90", "4", "70", "1", "10", "0", "20", "10", "10", "10", "20", "10", "10", "10", "20", "20", "10", "0", "20", "20",
                "0", "ENDSEC", "0", "EOF", ""));
            // Shape types in the .shp header: 1 point, 3 polyline, 5 polygon. One source builder for
            // the three calls, as btnBegin_Click.
            var src = new StringBuilder();
            src.Append(dxf);
            int geoType = 1;
            foreach (var (name, shapeType) in new[] { ("point", 1), ("polyline", 3), ("polygon", 5) })
            {
                string shp = Path.Combine(dir, "plan-" + name + "-CAD.shp");
                Assert.True(FrmConvert.ConvertDxfToShp(src, new StringBuilder(shp), geoType++));
                Assert.Equal(shapeType, BitConverter.ToInt32(File.ReadAllBytes(shp), 32));
                // One record each: the closed polyline goes to the polygons only.
                Assert.Equal(100 + 8, new FileInfo(Path.ChangeExtension(shp, "shx")).Length);
            }
        }

        [Fact]
        public void GsfStandInAnswersFalseAndWritesNothing()
        {
            string gsf = Path.Combine(dir, "wells.gsf");
            Assert.False(FrmConvert.ConvertShpToKsp(new StringBuilder(MakePointShp()), new StringBuilder(gsf), 7));
            Assert.False(File.Exists(gsf));
        }

        [Fact]
        public void ParsRefusesALabelHeightThatIsNoNumber()
        {
            var pars = new FrmPars(2, dir + "\\wells.shp", new System.Collections.Generic.List<string> { "NAME", "CODE" });
            pars.Show();
            var height = (DevExpress.XtraEditors.TextEdit)typeof(FrmPars).GetField("txtHeight", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pars);
            height.Text = "1,5x";
            // The refusal is a message box: a timer closes it.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != pars).ToList()) f.Close(); };
            timer.Start();
            typeof(FrmPars).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pars, new object[] { null, EventArgs.Empty });
            timer.Stop();
            Assert.False(pars.IsDisposed);
            Assert.Empty(pars.GetPars());
            height.Text = "1.5";
            typeof(FrmPars).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pars, new object[] { null, EventArgs.Empty });
            Assert.Equal("1.5", pars.GetPars()[1]);
        }
    }
}
