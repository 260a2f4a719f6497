// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel): no Excel runs here;
// workbooks are real .xls files written and read through NPOI's HSSF.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>The Excel application: holds the open workbooks.</summary>
    public class Application
    {
        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; }

        /// <summary>The version the callers compare against ("12.0" parses to 12).</summary>
        public string Version => "12.0";

        public bool Visible { get; set; }

        public bool UserControl { get; set; }

        /// <summary>Ends the application. A workbook that was never saved is offered for saving first,
        /// as Excel's own prompt does.</summary>
        public void Quit()
        {
            foreach (Workbook book in Workbooks.Books.ToArray())
            {
                if (book.FullName == null)
                {
                    using (SaveFileDialog dlg = new SaveFileDialog())
                    {
                        dlg.Title = "Save changes to '" + book.Name + "'?";
                        dlg.FileName = book.Name + ".xls";
                        dlg.Filter = "Excel 97-2003 Workbook (*.xls)|*.xls";
                        dlg.DefaultExt = "xls";
                        if (dlg.ShowDialog() == DialogResult.OK)
                            book.SaveAs(dlg.FileName);
                    }
                }
                book.Close(false);
            }
        }
    }

    public class ApplicationClass : Application { }

    /// <summary>The open workbooks of one application.</summary>
    public class Workbooks
    {
        private readonly Application app;
        private int made;
        internal readonly List<Workbook> Books = new List<Workbook>();

        internal Workbooks(Application app) { this.app = app; }

        /// <summary>A new workbook with three empty sheets.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook(app, new NPOI.HSSF.UserModel.HSSFWorkbook(), "Book" + (++made), null);
            for (int i = 1; i <= 3; i++)
                book.Book.CreateSheet("Sheet" + i);
            Books.Add(book);
            return book;
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            IWorkbook wb;
            using (FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                wb = WorkbookFactory.Create(fs);
            Workbook book = new Workbook(app, wb, System.IO.Path.GetFileNameWithoutExtension(Filename), Filename);
            book.ReadOnly = ReadOnly is bool ro && ro;
            Books.Add(book);
            return book;
        }
    }
}
