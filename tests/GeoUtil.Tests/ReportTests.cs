/*
 * Runs file_make_C.Make_Excel on the sample jobs in data/ for each report choice from 1 to 5 and
 * reads the written .xls back with NPOI to check sheet names, cell texts, alignment and merged
 * regions. Each test instance works in its own temporary folder, which the constructor creates and
 * Dispose deletes with its contents. The constructor also sets the thread culture to ko-KR before
 * any report runs. Report asks for "out.xls" but opens "out_<suffix>.xls", so a test that runs the
 * same report twice deletes that file first to avoid the overwrite prompt. Columns swaps the
 * custom column setting in the registry, and DialogAnswer answers that prompt.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using GeoUtil2._0;
using Xunit;

namespace GeoUtil.Tests
{
    /// <summary>
    /// The five Excel reports through file_make_C.Make_Excel on the small jobs in data/, read back
    /// with NPOI. The program runs on a Korean system (dates in JobXML's Korean text form).
    /// </summary>
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Resolved against the test assembly's base directory, so the data folder has to be copied
        /// next to the built tests.
        /// </summary>
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        /// <summary>
        /// The GUID in "N" form is 32 hex digits with no hyphens, and xUnit makes a new instance
        /// for each test, so no two tests share output files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "geoutil-report-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            Directory.CreateDirectory(dir);
            // Only the current thread's culture changes, so Make_Excel is called on this same
            // thread for the culture to apply.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ko-KR");
        }

        public void Dispose()
        {
            // The recursive delete removes every report and copied job; Report's using block has
            // already closed each file it opened.
            Directory.Delete(dir, true);
        }

        /// <summary>Runs one report on a job of data/ and opens what it wrote.</summary>
        HSSFWorkbook Report(string job, int choice, string suffix)
        {
            string input = Path.Combine(Data, job);
            // The choice argument picks the report (1 point report, 2 custom, 3 cadastral form, 4
            // new point, 5 public survey form), and the true result is checked before any file is
            // read.
            Assert.True(new file_make_C().Make_Excel(input, Path.Combine(dir, "out.xls"), new JobXML(input), choice, 2, 3));
            // The report goes to the output name with "_" and the suffix added before the
            // extension, e.g. out.xls becomes out_지적.xls.
            using (FileStream s = File.OpenRead(Path.Combine(dir, "out_" + suffix + ".xls")))
            {
                // The workbook is built while the stream is open, and the caller uses it after the
                // using block has closed the file.
                return new HSSFWorkbook(s);
            }
        }

        static string Cell(ISheet sheet, string address)
        {
            // CellReference turns an A1-style address into zero-based indexes: "D13" gives row 12,
            // column 3.
            var a = new NPOI.SS.Util.CellReference(address);
            // A missing row or cell gives null instead of an exception, so absent cells can be
            // asserted as null.
            ICell cell = sheet.GetRow(a.Row)?.GetCell(a.Col);
            // Numeric cells are formatted with the invariant culture, so 551234.568 reads as
            // "551234.568" under ko-KR too; every other cell type is read as its string value.
            return cell == null ? null : cell.CellType == CellType.Numeric ? cell.NumericCellValue.ToString(CultureInfo.InvariantCulture) : cell.StringCellValue;
        }

        [Fact]
        public void PointReport_WritesFourSheetsOfTheJob()
        {
            HSSFWorkbook book = Report("job1.jxl", 1, "포인트보고서");
            Assert.Equal(new[] { "TM(평면직각)", "위경도(WGS84)", "성과_QC보고서", "성과_성과표" },
                new[] { book.GetSheetName(0), book.GetSheetName(1), book.GetSheetName(2), book.GetSheetName(3) });
            ISheet tm = book.GetSheetAt(0);
            Assert.Equal(new[] { "포인트명", "x(N)", "P1", "551234.568", "198765.432", "45.679", "WALL", "P3" },
                new[] { Cell(tm, "A1"), Cell(tm, "B1"), Cell(tm, "A2"), Cell(tm, "B2"), Cell(tm, "C2"), Cell(tm, "D2"), Cell(tm, "E2"), Cell(tm, "A4") });
            // job1 has three points in rows 2 to 4, so the fifth row (index 4) must not exist.
            Assert.Null(tm.GetRow(4));
            // Row 1, cell 1 is B2, the first point's x value.
            Assert.Equal(NPOI.SS.UserModel.HorizontalAlignment.Center, tm.GetRow(1).GetCell(1).CellStyle.Alignment);
            ISheet qc = book.GetSheetAt(2);
            // On the QC sheet the job name without extension sits in D1, the header in row 9 and
            // the first record in row 11.
            Assert.Equal(new[] { "job1", "관측ID", "P1", "19-03-19  14:09:43", "1.5", "10", "12", "1.2000", "551234.568" },
                new[] { Cell(qc, "D1"), Cell(qc, "A9"), Cell(qc, "A11"), Cell(qc, "C11"), Cell(qc, "E11"), Cell(qc, "F11"), Cell(qc, "G11"), Cell(qc, "H11"), Cell(qc, "J11") });
            // FormatAsString gives a region as "A1:C1", so the title merge is matched by text.
            Assert.Contains(qc.MergedRegions, r => r.FormatAsString() == "A1:C1");
            ISheet table = book.GetSheetAt(3);
            Assert.Equal(new[] { "P1", "68.250", "551234.568" }, new[] { Cell(table, "A4"), Cell(table, "D4"), Cell(table, "E4") });
        }

        [Fact]
        public void PointReport_OfAGmfJobHasTheDeltaColumns()
        {
            // A .gmf job adds delta columns starting at F, which shifts the code to E and the
            // description to I.
            ISheet tm = Report("job2.gmf", 1, "포인트보고서").GetSheetAt(0);
            Assert.Equal(new[] { "ΔX", "G1", "551234.567", "ROAD", "1.5", "gate" },
                new[] { Cell(tm, "F1"), Cell(tm, "A2"), Cell(tm, "B2"), Cell(tm, "E2"), Cell(tm, "F2"), Cell(tm, "I2") });
        }

        [Fact]
        public void CustomReport_WritesTheColumnsChosenInTheSettings()
        {
            // The old value is kept so the finally block can put it back, even when it was absent.
            object old = Columns("코드명,포인트명,Z좌표");
            try
            {
                ISheet sheet = Report("job1.jxl", 2, "사용자").GetSheetAt(0);
                Assert.Equal(new[] { "사용자 정의", "코드명", "Z좌표", "WALL", "P1", "45.679", "TREE" },
                    new[] { sheet.SheetName, Cell(sheet, "A1"), Cell(sheet, "C1"), Cell(sheet, "A2"), Cell(sheet, "B2"), Cell(sheet, "C2"), Cell(sheet, "A4") });
                // With an empty choice, the default columns, whose epoch column is filled.
                Columns("");
                // Without this delete the second run would find the earlier report and ask before
                // overwriting.
                File.Delete(Path.Combine(dir, "out_사용자.xls"));
                sheet = Report("job1.jxl", 2, "사용자").GetSheetAt(0);
                // M is the 13th column, the epoch count among the default columns.
                Assert.Equal(new[] { "Epoch수", "10" }, new[] { Cell(sheet, "M1"), Cell(sheet, "M2") });
                // A key that holds no values gives them too.
                Columns(null);
                File.Delete(Path.Combine(dir, "out_사용자.xls"));
                sheet = Report("job1.jxl", 2, "사용자").GetSheetAt(0);
                // With the value deleted, the default header runs from A to S.
                Assert.Equal(new[] { "포인트명", "비고" }, new[] { Cell(sheet, "A1"), Cell(sheet, "S1") });
            }
            finally
            {
                // Passing back a null old value deletes the key, restoring the state where the
                // setting was absent.
                Columns(old);
            }
        }

        /// <summary>Stores the custom column list as the settings dialog does; gives the old one.</summary>
        static object Columns(object columns)
        {
            // CreateSubKey opens the key for writing, or creates it if missing.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\Excel\"))
            {
                object old = key.GetValue("사용자정의_컬럼");
                // DeleteValue with false does not throw when the value is already absent; an empty
                // string is stored as a value, which is not the same as no value.
                if (columns == null) key.DeleteValue("사용자정의_컬럼", false); else key.SetValue("사용자정의_컬럼", columns);
                return old;
            }
        }

        [Fact]
        public void CadastralReport_FillsTheNetworkRtkForm()
        {
            ISheet sheet = Report("job1.jxl", 3, "지적").GetSheetAt(0);
            Assert.Equal("지적재조사양식", sheet.SheetName);
            Assert.Equal(new[] { "P1", "10", "1.200", "2.100", "551234.568", "1.5", "0.8", "P2" },
                new[] { Cell(sheet, "A13"), Cell(sheet, "D13"), Cell(sheet, "E13"), Cell(sheet, "F13"), Cell(sheet, "G13"), Cell(sheet, "J13"), Cell(sheet, "K13"), Cell(sheet, "A14") });
            // The note row comes right after the records, in row 17.
            Assert.StartsWith("※ 비고란에는", Cell(sheet, "A17"));

            // Each record's row holds its own point, also when the job lists the points in another order.
            string text = File.ReadAllText(Path.Combine(Data, "job1.jxl"));
            // Finds where each of the three Point elements begins; the cut below expects them in
            // this order in the file.
            int p1 = text.IndexOf("<Point><ID>1A"), p2 = text.IndexOf("<Point><ID>1B"), p3 = text.IndexOf("<Point><ID>1C");
            string swapped = Path.Combine(dir, "swapped.jxl");
            // Rebuilds the file as prefix, the 1B block (p2 to p3), the 1A block (p1 to p2), then
            // the rest from p3, so the first two points trade places.
            File.WriteAllText(swapped, text.Substring(0, p1) + text.Substring(p2, p3 - p2) + text.Substring(p1, p2 - p1) + text.Substring(p3));
            File.Delete(Path.Combine(dir, "out_지적.xls"));
            sheet = Report(swapped, 3, "지적").GetSheetAt(0);
            // The same cells as in the first run show that rows follow the records, not the order
            // of the point list.
            Assert.Equal(new[] { "P1", "10", "551234.568", "P2" }, new[] { Cell(sheet, "A13"), Cell(sheet, "D13"), Cell(sheet, "G13"), Cell(sheet, "A14") });
        }

        [Fact]
        public void NewPointReport_WritesAnglesInDegreesMinutesSeconds()
        {
            ISheet sheet = Report("job1.jxl", 4, "새포인트").GetSheetAt(0);
            Assert.Equal("Network-RTK(VRS)측량 성과표", sheet.SheetName);
            // Latitude and longitude are each split over three cells as degrees, minutes and
            // seconds, e.g. D6:F6 gives 37, 33, 59.4000.
            Assert.Equal(new[] { "P1", "2019-03-19", "14:09:43", "37", "33", "59.4000", "126", "58", "40.8000", "551234.5678", "0.0051", "12" },
                new[] { Cell(sheet, "A6"), Cell(sheet, "B6"), Cell(sheet, "C6"), Cell(sheet, "D6"), Cell(sheet, "E6"), Cell(sheet, "F6"),
                        Cell(sheet, "G6"), Cell(sheet, "H6"), Cell(sheet, "I6"), Cell(sheet, "N6"), Cell(sheet, "K6"), Cell(sheet, "T6") });
        }

        [Fact]
        public void PublicSurveyForm_HasThePointReportSheets()
        {
            HSSFWorkbook book = Report("job1.jxl", 5, "공공측량양식");
            // Choice 5 gives the same four sheets as the point report, with P2 in the second
            // sheet's third row.
            Assert.Equal(4, book.NumberOfSheets);
            Assert.Equal("P2", Cell(book.GetSheetAt(1), "A3"));
        }

        [Fact]
        public void JobXml_DropsDeletedPointsAndKeepsTheFirstLiveRecordOfAName()
        {
            string jxl = Path.Combine(dir, "rules.jxl");
            // Record 1 (A) is deleted and record 2 is a live A; records 3 and 4 are both live B;
            // record 5 (D) is deleted.
            File.WriteAllText(jxl, "<JOBFile><FieldBook>"
                + "<PointRecord ID='1'><Name>A</Name><Code>C1</Code><Deleted>true</Deleted></PointRecord>"
                + "<PointRecord ID='2'><Name>A</Name><Code>C2</Code><Deleted>false</Deleted></PointRecord>"
                + "<PointRecord ID='3'><Name>B</Name><Deleted>false</Deleted></PointRecord>"
                + "<PointRecord ID='4'><Name>B</Name><Deleted>false</Deleted></PointRecord>"
                + "<PointRecord ID='5'><Name>D</Name><Deleted>true</Deleted></PointRecord>"
                + "</FieldBook><Reductions>"
                + "<Point><ID>2</ID><Name>A</Name><Code>C2</Code></Point>"
                + "<Point><ID>3</ID><Name>B</Name><Description1>DESC</Description1></Point>"
                + "<Point><ID>5</ID><Name>D</Name></Point>"
                + "</Reductions></JOBFile>");
            JobXML job = new JobXML(jxl);
            JxlPointRecord rec;
            JxlPoint pnt;
            // Two records remain: A from record 2 and B from record 3; the deleted D and the
            // second B are dropped.
            Assert.Equal(2, job.PointRecordList.COUNT);
            job.PointRecordList.GetPoint(0, out rec);
            // The code C2 shows that the live record 2 is kept, not the deleted record 1.
            Assert.Equal(new[] { "A", "C2" }, new[] { rec.Name, rec.Code });
            Assert.Equal(2, job.PointList.COUNT);
            job.PointList.GetPoint(1, out pnt);
            // Point B's code is taken from its Description1 element, and point 5 of the deleted D
            // is dropped, leaving two points.
            Assert.Equal(new[] { "B", "DESC" }, new[] { pnt.Name, pnt.Code });
        }

        [Fact]
        public void ExistingReport_IsKeptWhenTheUserRefusesToOverwrite()
        {
            string existing = Path.Combine(dir, "out_포인트보고서.xls");
            // The marker text shows whether the report was rewritten.
            File.WriteAllText(existing, "old");
            string input = Path.Combine(Data, "job1.jxl");
            bool written;
            // Every answer to the overwrite question while this is in scope is No.
            using (DialogAnswer.Answer(DialogResult.No))
            {
                written = new file_make_C().Make_Excel(input, Path.Combine(dir, "out.xls"), new JobXML(input), 1, 2, 3);
            }
            Assert.False(written);
            // A false result and the untouched marker together show that nothing was written.
            Assert.Equal("old", File.ReadAllText(existing));
        }
    }

    /// <summary>
    /// Answers the next message box the code under test shows, as a user would.
    /// </summary>
    class DialogAnswer : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on its own thread's message loop, so it fires while a
        /// modal dialog is pumping messages.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public static DialogAnswer Answer(DialogResult result)
        {
            DialogAnswer answer = new DialogAnswer();
            answer.timer.Interval = 200;
            answer.timer.Tick += (s, e) =>
            {
                // The open forms are copied first because setting DialogResult closes a modal
                // form, which would change the collection during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.Modal)
                    {
                        // Every modal form that is open at the tick gets the same answer.
                        form.DialogResult = result;
                    }
                }
            };
            answer.timer.Start();
            // The timer keeps ticking until Dispose, so callers hold the result in a using block.
            return answer;
        }

        public void Dispose()
        {
            // Disposing the timer stops its ticks, so later dialogs are left alone.
            timer.Dispose();
        }
    }
}
