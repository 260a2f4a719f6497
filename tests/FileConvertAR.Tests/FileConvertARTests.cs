/*
 * Drives the shapefile and DXF conversion window end to end, as a user would, and checks the
 * label-height check of the parameters dialog. Each test works in its own temporary folder, which
 * the constructor makes and Dispose deletes with everything in it. MakePointShp writes a shapefile
 * by hand, byte by byte. Field reads the forms' private controls by reflection. ClickCell and
 * Answer stand in for the user's mouse and for the modal dialogs, which would otherwise block the
 * test thread.
 */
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
        // The folder's name holds "shp" and "dxf", as a folder named after the format of its files would.
        readonly string dir = Path.Combine(Path.GetTempPath(), "FileConvertAR.Tests-shp-dxf-" + Guid.NewGuid().ToString("N"));

        public FileConvertARTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>A point shapefile of two features with the fields NAME (text) and CODE (number).</summary>
        string MakePointShp()
        {
            // The bounding box the header writes (100, 200, 150, 260) is the minimum and maximum
            // of these two points, so any change here must be carried into that list too.
            var pts = new[] { (x: 100.0, y: 200.0, name: "Well A", code: 7), (x: 150.0, y: 260.0, name: "Well B", code: 8) };
            string shp = Path.Combine(dir, "wells.shp");
            // Writes an int with its bytes reversed, giving the big-endian form used for the
            // header's lengths, offsets and record numbers. The plain w.Write calls stay
            // little-endian.
            Action<BinaryWriter, int> be = (w, v) => w.Write(Enumerable.Reverse(BitConverter.GetBytes(v)).ToArray());
            // The words argument is the file length in 16-bit words. The 100-byte header is 50
            // words, and each point record in the .shp is 8 header bytes plus 20 content bytes, so
            // 14 words. For two points that gives 50 + 28 = 78 words.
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
                // Each .shx entry is 8 bytes, or 4 words, so the index is 50 + 4 * 2 = 58 words
                // long.
                header(x, 50 + 4 * pts.Length);
                for (int i = 0; i < pts.Length; i++)
                {
                    // The index points at record i's offset in words: 50 for the first record and
                    // 64 for the second. Both records have a content length of 10 words, which is
                    // the 4-byte shape type plus two doubles.
                    be(x, 50 + 14 * i); be(x, 10);
                    be(w, i + 1); be(w, 10); w.Write(1); w.Write(pts[i].x); w.Write(pts[i].y);
                }
            }
            using (var w = new BinaryWriter(File.Create(Path.ChangeExtension(shp, "dbf"))))
            {
                w.Write((byte)3); w.Write(new byte[] { 124, 1, 1 }); w.Write(pts.Length);
                // The header length is 97 bytes: a 32-byte header, a 32-byte descriptor for each
                // of the two fields, and the 0x0D terminator. Each record is 26 bytes: one flag
                // byte, NAME at 20 and CODE at 5.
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

        static T Field<T>(object form, string name)
        {
            // GetField returns null for a name that does not exist, so a misspelt control name
            // fails here with a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>A mouse click on a cell of the list, as the user makes it.</summary>
        static void ClickCell(DataGridView grid, int row, int column)
        {
            var r = grid.GetCellDisplayRectangle(column, row, false);
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            // The protected mouse handlers are called in the order a real click raises them, at
            // the centre of the cell. DoEvents then runs any messages they queued before the test
            // reads the result.
            foreach (var m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>Answers the dialogs the program opens while a test waits on it: FrmPars takes the first
        /// label field and a height of 2.5, a message box is closed.</summary>
        static Timer Answer()
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps running while a modal
            // dialog's message loop blocks the PerformClick that opened it.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first because closing a form changes Application.OpenForms
                // while it is being looped over.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (f is FrmPars pars)
                    {
                        // The label field is added before the height is set and OK is clicked,
                        // matching the order the dialog's own buttons are used in.
                        Field<Button>(pars, "btnAdd").PerformClick();
                        Field<TextBox>(pars, "txtHeight").Text = "2.5";
                        Field<Button>(pars, "btnOK").PerformClick();
                    }
                    else f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ConvertsTheTickedFilesOnlyAndOpensTheirFolders()
        {
            MakePointShp();
            File.WriteAllText(Path.Combine(dir, "plan.dxf"), string.Join("\n",
                "0", "SECTION", "2", "ENTITIES", "0", "POINT", "8", "PTS", "10", "5", "20", "5", "30", "0",
                "0", "LWPOLYLINE", "8", "ROAD", "90", "2", "70", "0", "10", "0", "20", "0", "10", "10", "20", "0",
                "0", "ENDSEC", "0", "EOF", ""));
            // The program hands the output folders to explorer.exe (stubs/shell, on PATH as the start command
            // puts it), which hands them to xdg-open: one here notes them.
            string opened = Path.Combine(dir, "opened.txt");
            // The script appends each folder it is given to opened.txt, one per line, which the
            // final assertion reads back.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            string shell = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/shell"));
            // The test folder comes first on PATH so that its xdg-open is found before any
            // installed one. The shell folder is found four levels above the test's output folder.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + shell + ":" + path);
            using (var form = new FrmConvert())
            using (var answer = Answer())
            {
                form.Show();
                Application.DoEvents();
                // The user opens the folder in the tree, level by level, and lists it with '>'.
                var folders = Field<DevExpress.XtraTreeList.TreeList>(form, "treeList1");
                // Starts from the root node with the shortest Tag that is a prefix of the folder's
                // path. The loop then expands one level at a time, since a node's children are
                // only reached once it is expanded.
                var node = folders.Nodes.Where(n => (dir + "/").StartsWith(n.Tag.ToString())).OrderBy(n => n.Tag.ToString().Length).First();
                while (node.Tag.ToString() != dir)
                {
                    node.Expanded = true;
                    node = node.Nodes.First(n => dir == n.Tag.ToString() || dir.StartsWith(n.Tag.ToString().TrimEnd('/') + "/"));
                }
                node.Selected = true;
                Field<Button>(form, "btnRight").PerformClick();
                Application.DoEvents();

                // A target for each row from its drop-down, then the DXF row unticked.
                var list = Field<DevExpress.XtraTreeList.TreeList>(form, "treeList2");
                // Finds a row by the file name in its third column, so the test does not depend on
                // the order of the rows.
                Func<string, int> row = name => Enumerable.Range(0, list.Rows.Count).First(i => Convert.ToString(list.Rows[i].Cells[2].Value) == name);
                int wells = row("wells.shp"), plan = row("plan.dxf");
                foreach (var (at, target) in new[] { (wells, "wells.DXF"), (plan, "plan.SHP") })
                {
                    ClickCell(list, at, 2);
                    var box = (ComboBox)list.EditingControl;
                    box.SelectedIndex = box.Items.IndexOf(target);
                    box.DroppedDown = false;
                    Application.DoEvents();
                }
                // A click on the first column unticks the DXF row, so only wells.shp is converted
                // on this run.
                ClickCell(list, plan, 0);
                Field<Button>(form, "btnBegin").PerformClick();

                string dxf = Path.Combine(dir, "wells_Convert", "wells.dxf");
                // The labels are MTEXT, whose spaces the DXF writes as \~.
                string labels = File.ReadAllText(dxf).Replace("\\~", " ");
                Assert.Contains("Well A", labels);
                Assert.Contains("Well B", labels);
                Assert.False(Directory.Exists(Path.Combine(dir, "plan_Convert")));

                // Ticked again, and the SHP row unticked: the DXF alone becomes shapefiles.
                ClickCell(list, plan, 0);
                ClickCell(list, wells, 0);
                File.Delete(dxf);
                Field<Button>(form, "btnBegin").PerformClick();
                // The DXF was deleted before this run, and it is not written again, which shows
                // that the unticked SHP row was skipped.
                Assert.False(File.Exists(dxf));
                Assert.True(File.Exists(Path.Combine(dir, "plan_Convert", "plan-point-CAD.shp")));
                Assert.True(File.Exists(Path.Combine(dir, "plan_Convert", "plan-polyline-CAD.shp")));

                // Listed anew, the list shows the rows it holds.
                Field<Button>(form, "btnInitList").PerformClick();
                Field<Button>(form, "btnRight").PerformClick();
                Application.DoEvents();
                Assert.Equal(2, list.Rows.Count);
            }
            // PATH is put back before the assertions, so a failure cannot leave the altered value
            // behind. Each run opens one folder, in the order the runs happened.
            Environment.SetEnvironmentVariable("PATH", path);
            Assert.Equal(new[] { dir + "/wells_Convert", dir + "/plan_Convert" }, File.ReadAllLines(opened));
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
            // A refused height leaves the dialog open and GetPars empty. Once a valid "1.5" is
            // entered, it appears as the second value GetPars returns.
            Assert.False(pars.IsDisposed);
            Assert.Empty(pars.GetPars());
            height.Text = "1.5";
            typeof(FrmPars).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pars, new object[] { null, EventArgs.Empty });
            Assert.Equal("1.5", pars.GetPars()[1]);
        }
    }
}
