/*
 * Tests the main form, the settings dialog and ParseData by reaching their private fields and
 * handlers through reflection. Each test runs in a fresh temporary folder, with the CAD templates
 * placed and the thread set to ko-KR. MainWithJobs shows the form and drops job files on its grid
 * through the private DragDrop handler. ClickRow then focuses and selects a row and calls the
 * row-click handler, whose effects the export and removal checks read back. The settings and DMS
 * tests write HKLM values that other tests read, and set them back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using GeoUtil2._0;
using Xunit;

namespace GeoUtil.Tests
{
    /// <summary>
    /// The main screen's own jobs: the file grid, the settings dialog and the fast output that
    /// follows it, the banner list, and the DMS text of ParseData.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Job files are read from this folder beside the built test assembly.
        /// </summary>
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, which
        /// Dispose removes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "geoutil-main-" + Guid.NewGuid().ToString("N"));

        public MainFormTests()
        {
            Directory.CreateDirectory(dir);
            CadTests.PlaceTemplates();
            // CreationTime is turned into text under this culture when the PC list entry is built
            // below.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ko-KR");
        }

        public void Dispose()
        {
            // The delete is recursive, so everything a test wrote under the folder goes with it.
            Directory.Delete(dir, true);
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Looks the method up by name only: an overloaded name makes GetMethod throw
        /// AmbiguousMatchException, and args must match the parameters in count and type.
        /// </summary>
        static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>Opens the main screen and drops the given job files on its grid.</summary>
        static Main_form_cc MainWithJobs(params string[] files)
        {
            Main_form_cc form = new Main_form_cc();
            // The form is shown and its messages pumped before the drop, so its controls exist and
            // the load handling has run.
            form.Show();
            Application.DoEvents();
            string[] paths = files.Select(f => Path.Combine(Data, f)).ToArray();
            // The drop carries FileDrop data holding full paths under Data, with Copy as the
            // effect and the form as sender.
            Call(form, "mail_grid_DragDrop", form, new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            // Messages are pumped again so the grid shows the new rows before the caller reads it.
            Application.DoEvents();
            return form;
        }

        /// <summary>Clicks the grid row of the named file, as the user selects it.</summary>
        static void ClickRow(Main_form_cc form, string file)
        {
            GridView view = Field<GridView>(form, "main_gridview");
            GridControl grid = Field<GridControl>(form, "mail_grid");
            // Finds the row whose file_F column shows the file name; First throws if no row has
            // it.
            int row = Enumerable.Range(0, view.DataRowCount).First(i => view.GetRowCellDisplayText(i, "file_F") == file);
            view.FocusedRowHandle = row;
            // Other selections are cleared so that only this row is selected.
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            // The handler gets null as its event argument, so the focused and selected row set
            // above is the only row information it receives.
            Call(form, "main_gridview_RowClick", view, null);
        }

        static bool[] Exports(Main_form_cc form)
        {
            // The flags come back in this order: Excel, CAD, Google, SHP, fast output, view; the
            // expected arrays below follow it.
            return new[] { "excel_btn", "CAD_btn", "Google_btn", "SHP_btn", "fast_btn", "view_btn" }
                .Select(b => Field<SimpleButton>(form, b).Enabled).ToArray();
        }

        [Fact]
        public void Grid_EnablesTheExportsThatSuitTheSelectedFileType()
        {
            using (Main_form_cc form = MainWithJobs("job1.jxl", "job2.gmf", "job3.stf"))
            {
                GridView view = Field<GridView>(form, "main_gridview");
                // Dragging takes JXL and GMF jobs only; the STF job comes in by the PC list the
                // open-file button fills, shown again when the PC mode is chosen.
                Assert.Equal(2, view.DataRowCount);
                FileInfo stf = new FileInfo(Path.Combine(Data, "job3.stf"));
                // Adds the STF job to pc_sum_str in the pipe-separated form of name, creation
                // time, folder and FileSize text.
                Field<List<string>>(form, "pc_sum_str").Add(stf.Name + "|" + stf.CreationTime + "|" + stf.DirectoryName + "|" + form.FileSize(stf.Length));
                // Checking PDA first means that checking PC is a real change, so PC's change
                // handling runs and rebuilds the grid from the PC list.
                Field<RadioButton>(form, "PDA_radio").Checked = true;
                Field<RadioButton>(form, "PC_radio").Checked = true;
                Application.DoEvents();
                // Three rows: the two dropped jobs plus the STF entry.
                Assert.Equal(3, view.DataRowCount);

                ClickRow(form, "job1.jxl");
                // A JXL job enables all six exports.
                Assert.Equal(new[] { true, true, true, true, true, true }, Exports(form));
                // Selecting a row also puts its file name in sel_file_text.
                Assert.Equal("job1.jxl", Field<TextBox>(form, "sel_file_text").Text);
                ClickRow(form, "job2.gmf");
                // A GMF job loses only SHP.
                Assert.Equal(new[] { true, true, true, false, true, true }, Exports(form));
                ClickRow(form, "job3.stf");
                // An STF job keeps only CAD, Google and view.
                Assert.Equal(new[] { false, true, true, false, false, true }, Exports(form));
            }
        }

        [Fact]
        public void Grid_RemovesTheSelectedRowFromTheListOnly()
        {
            using (Main_form_cc form = MainWithJobs("job1.jxl", "job2.gmf"))
            {
                ClickRow(form, "job2.gmf");
                // The popup menu handler acts on the row selected just above.
                Call(form, "popup_menu_Click", form, EventArgs.Empty);
                Application.DoEvents();
                GridView view = Field<GridView>(form, "main_gridview");
                Assert.Equal(1, view.DataRowCount);
                Assert.Equal("job1.jxl", view.GetRowCellDisplayText(0, "file_F"));
                // pc_sum_str shrinks along with the grid, down to one entry.
                Assert.Single(Field<List<string>>(form, "pc_sum_str"));
                // The job file itself stays on disk.
                Assert.True(File.Exists(Path.Combine(Data, "job2.gmf")));
            }
        }

        [Fact]
        public void SettingsOk_StoresTheChoicesTheFastOutputFollows()
        {
            // The dialog opens on the stored save folder, which must exist.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\general\"))
            {
                // Points the stored save folder at this test's temporary folder before the dialog
                // is built.
                key.SetValue("저장경로", dir);
            }
            using (general_option settings = new general_option("Main설정"))
            {
                settings.Show();
                Application.DoEvents();
                // The dialog's save folder is set to the same temporary folder, so the whole
                // output tree lands under dir.
                Field<TextEdit>(settings, "gen_save_path_textbox").Text = dir;
                // All four fast_check boxes are checked while fast_excel_2 and fast_cad_2 are
                // cleared; the file checks below show the results: no "_사용자" Excel file and no
                // .scr next to the DXF.
                Field<CheckEdit>(settings, "fast_check1").Checked = true;
                Field<CheckEdit>(settings, "fast_excel_2").Checked = false;
                Field<CheckEdit>(settings, "fast_check2").Checked = true;
                Field<CheckEdit>(settings, "fast_cad_2").Checked = false;
                Field<CheckEdit>(settings, "fast_check3").Checked = true;
                Field<CheckEdit>(settings, "fast_check4").Checked = true;
                using (DialogAnswer.Answer(DialogResult.OK))
                {
                    // The OK handler runs with OK as the prepared dialog answer and stores the
                    // choices that fast_out_file reads later.
                    Call(settings, "ok_btn_Click", settings, EventArgs.Empty);
                }
            }

            // The fast output button runs fast_out_file for the selected job; it ends by showing
            // the save folder through explorer.exe (the stand-in in stubs/shell).
            string shell = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/shell"));
            // Putting the shell folder first on this process's PATH means a program started by
            // bare name is found there before anywhere else.
            Environment.SetEnvironmentVariable("PATH", shell + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            using (Main_form_cc form = MainWithJobs("job1.jxl", "job2.gmf"))
            {
                foreach (string file in new[] { "job1.jxl", "job2.gmf" })
                {
                    ClickRow(form, file);
                    using (DialogAnswer.Answer(DialogResult.OK))
                    {
                        // fast_out_file takes no arguments and works on the row selected just
                        // above.
                        Call(form, "fast_out_file");
                    }
                }
            }

            // Output goes to a folder named after the job under the save folder, with one
            // subfolder per kind of output.
            string job = Path.Combine(dir, "job1");
            string[] written = Directory.GetFiles(job, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(job.Length + 1).Replace('\\', '/')).OrderBy(f => f).ToArray();
            Assert.Contains("Excel/job1_포인트보고서.xls", written);
            Assert.DoesNotContain(written, f => f.Contains("_사용자"));
            Assert.Contains("Google/job1.kml", written);
            Assert.Contains("CAD/job1.dxf", written);
            Assert.Contains("SHP/job1.shp", written);
            Assert.DoesNotContain(written, f => f.EndsWith(".scr"));
            // A GMF job makes no SHP.
            Assert.False(Directory.Exists(Path.Combine(dir, "job2", "SHP")));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\general\"))
            {
                // Sets the save folder back to the system temp path, since Dispose deletes dir and
                // later tests would otherwise open on a missing folder.
                key.SetValue("저장경로", Path.GetTempPath());
            }
        }

        [Fact]
        public void BannerList_HoldsTheEntriesWhosePicturesCameDown()
        {
            // The list names three entries, but pictures are written below for only two of them,
            // so "gone" has no file in dir.
            File.WriteAllText(Path.Combine(dir, "ftpfileInfo.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<FileInfo>\n <File>\n" +
                "  <FileName>one</FileName>\n  <Format>png</Format>\n  <Uri>http://127.0.0.1/a?x=1&y=2</Uri>\n </File>\n <File>\n" +
                "  <FileName>two</FileName>\n  <Format>png</Format>\n  <Uri>http://127.0.0.1/b</Uri>\n </File>\n <File>\n" +
                "  <FileName>gone</FileName>\n  <Format>png</Format>\n  <Uri>http://127.0.0.1/c</Uri>\n </File>\n</FileInfo>\n");
            // Each picture is a 4 × 2 PNG named after its FileName, which is where the width of 4
            // checked later comes from.
            foreach (string name in new[] { "one", "two" })
            {
                using (var picture = new System.Drawing.Bitmap(4, 2))
                {
                    picture.Save(Path.Combine(dir, name + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                }
            }

            // The form is created but never shown; its two private methods are called directly.
            using (Main_form_cc form = new Main_form_cc())
            {
                string info = Path.Combine(dir, "ftpfileInfo.xml");
                // The server's list holds a bare '&'; the program escapes each Uri before reading.
                Call(form, "changedFile", info);
                // readerFileInfo is given the list path and the picture folder; its entries are
                // read through reflection and keyed by FileName.
                var banners = ((System.Collections.IEnumerable)Call(form, "readerFileInfo", info, dir)).Cast<object>()
                    .ToDictionary(b => (string)b.GetType().GetProperty("FileName").GetValue(b), b => b);
                // "gone" is missing because its picture was never written.
                Assert.Equal(new[] { "one", "two" }, banners.Keys.OrderBy(k => k));
                object one = banners["one"];
                // The Uri comes back with a plain '&', as the server's text had it.
                Assert.Equal("http://127.0.0.1/a?x=1&y=2", one.GetType().GetProperty("Uri").GetValue(one));
                // Img holds the loaded picture, and its width of 4 matches the bitmap saved above.
                Assert.Equal(4, ((System.Drawing.Image)one.GetType().GetProperty("Img").GetValue(one)).Width);
            }
        }

        [Fact]
        public void DegreeToDms_WritesTheSettingsDecimals()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\CharType\"))
                {
                    // CharType 4 gives four decimals of seconds in the results below.
                    key.SetValue("CharType", 4);
                }
                ParseData parse = new ParseData();
                // For 127.0250345°: 0.0250345 × 60 = 1.50207′, so 1′, and 0.50207 × 60 = 30.1242″;
                // minutes and seconds are not zero-padded.
                Assert.Equal("127-1-30.1242", parse.DegreeToDMS(127.0250345));
                // For 37.5012345°: 0.5012345 × 60 = 30.07407′, and 0.07407 × 60 = 4.4442″; the
                // second argument 1 leaves the form the same as above.
                Assert.Equal("37-30-4.4442", parse.DegreeToDMS(37.5012345, 1));
            }
            finally
            {
                // Back to the decimals the settings dialog starts with, for the other tests.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\CharType\"))
                {
                    key.SetValue("CharType", 3);
                }
            }
        }
    }
}
