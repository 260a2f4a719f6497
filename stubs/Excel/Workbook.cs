// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel): a workbook is an NPOI
// workbook, saved as .xls through HSSF.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Workbook
    {
        internal readonly Application App;
        internal readonly IWorkbook Book;
        internal string Name;
        /// <summary>The file the workbook was opened from or last saved to; null until then.</summary>
        internal string FullName;
        internal bool ReadOnly;
        /// <summary>Cell styles made so far, by the look they give (HSSF allows only about 4000).</summary>
        internal readonly Dictionary<string, ICellStyle> Styles = new Dictionary<string, ICellStyle>();
        internal readonly Dictionary<short, Look> Looks = new Dictionary<short, Look>();

        internal _Workbook(Application app, IWorkbook book, string name, string fullName)
        {
            App = app; Book = book; Name = name; FullName = fullName;
        }

        public Sheets Sheets => new Sheets((Workbook)this);

        public Sheets Worksheets => Sheets;

        public object ActiveSheet => new Worksheet((Workbook)this, Book.GetSheetAt(Book.ActiveSheetIndex));

        public Charts Charts => new Charts();

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            string path = System.IO.Path.GetFullPath(Filename.ToString());
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                Book.Write(fs);
            FullName = path;
            Name = System.IO.Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>Saves to the workbook's file, or as NAME.xls in the documents folder when it has none.</summary>
        public void Save()
        {
            SaveAs(FullName ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Name + ".xls"));
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool save && save && !ReadOnly) Save();
            App.Workbooks.Books.Remove((Workbook)this);
        }

        /// <summary>True when an optional argument was really passed (not null, Type.Missing or Missing.Value).</summary>
        internal static bool Given(object arg) => arg != null && !(arg is System.Reflection.Missing);

        /// <summary>The cell style giving this look, made once per look.</summary>
        internal ICellStyle StyleFor(Look look)
        {
            string key = look.Key();
            if (!Styles.TryGetValue(key, out ICellStyle style))
            {
                style = look.Make(Book);
                Styles[key] = style;
                Looks[style.Index] = look;
            }
            return style;
        }

        internal Look LookOf(ICell cell) => Looks.TryGetValue(cell.CellStyle.Index, out Look look) ? look.Copy() : new Look();
    }

    public class Workbook : _Workbook
    {
        internal Workbook(Application app, IWorkbook book, string name, string fullName) : base(app, book, name, fullName) { }
    }

    /// <summary>The sheets of a workbook, counted from 1.</summary>
    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book) { this.book = book; }

        public int Count => book.Book.NumberOfSheets;

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] => get_Item(Index);

        public object get_Item(object Index)
        {
            ISheet sheet = Index is string name ? book.Book.GetSheet(name) : book.Book.GetSheetAt(Convert.ToInt32(Index) - 1);
            if (sheet == null) throw new ArgumentException("No sheet " + Index);
            return new Worksheet(book, sheet);
        }

        /// <summary>Adds an empty sheet after After and activates it.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int n = book.Book.NumberOfSheets + 1;
            while (book.Book.GetSheet("Sheet" + n) != null) n++;
            ISheet sheet = book.Book.CreateSheet("Sheet" + n);
            Worksheet ws = new Worksheet(book, sheet);
            ws.MoveAfter(After);
            ws.Activate();
            return ws;
        }
    }

    /// <summary>Charts are not drawn by this stand-in: only ExcelController's demo asks for them.</summary>
    public class Charts
    {
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            throw new NotSupportedException("Charts are not available in this Excel stand-in.");
        }
    }

    public interface _Chart
    {
        object Name { set; }
        void Activate();
        void ChartWizard(object Source = null, object Gallery = null, object Format = null, object PlotBy = null);
        object SeriesCollection(object Index = null);
        object Location(XlChartLocation Where, object Name = null);
    }

    public interface Series
    {
        object Name { set; }
        object XValues { set; }
    }
}
