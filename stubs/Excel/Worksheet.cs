// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel): a worksheet is a sheet
// of an NPOI workbook.
using System;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class _Worksheet
    {
        internal readonly Workbook Book;
        internal readonly ISheet Sheet;

        internal _Worksheet(Workbook book, ISheet sheet) { Book = book; Sheet = sheet; }

        internal int Index => Book.Book.GetSheetIndex(Sheet);

        public string Name
        {
            get => Sheet.SheetName;
            set => Book.Book.SetSheetName(Index, value);
        }

        public object Parent => Book;

        public void Activate()
        {
            Book.Book.SetActiveSheet(Index);
            Book.Book.SetSelectedTab(Index);
        }

        public void Select(object Replace = null) => Activate();

        /// <summary>Duplicates the sheet after After.</summary>
        public void Copy(object Before = null, object After = null)
        {
            ISheet copy = Book.Book.CloneSheet(Index);
            new Worksheet(Book, copy).MoveAfter(After);
        }

        /// <summary>Moves this sheet (the last one) to just after the sheet After; the active sheet stays active.</summary>
        internal void MoveAfter(object After)
        {
            ISheet activeSheet = Book.Book.GetSheetAt(Book.Book.ActiveSheetIndex);
            Book.Book.SetSheetOrder(Sheet.SheetName, ((_Worksheet)After).Index + 1);
            Book.Book.SetActiveSheet(Book.Book.GetSheetIndex(activeSheet));
        }

        public void Delete()
        {
            Book.Book.RemoveSheetAt(Index);
            if (Book.Book.NumberOfSheets > 0)
                Book.Book.SetSelectedTab(Book.Book.ActiveSheetIndex);
        }

        public Range Cells => new Range(this, 0, 0, Range.LastRow, Range.LastCol);

        public Range Rows => new Range(this, 0, 0, Range.LastRow, Range.LastCol, Range.Kind.Rows);

        public Range Columns => new Range(this, 0, 0, Range.LastRow, Range.LastCol, Range.Kind.Columns);

        /// <summary>From the first to the last filled row and column (A1 on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                int r1 = -1, r2 = 0, c1 = -1, c2 = 0;
                for (int r = Sheet.FirstRowNum; r <= Sheet.LastRowNum; r++)
                {
                    IRow row = Sheet.GetRow(r);
                    if (row == null || row.LastCellNum <= 0) continue;
                    if (r1 < 0) r1 = r;
                    r2 = r;
                    c1 = c1 < 0 ? row.FirstCellNum : Math.Min(c1, row.FirstCellNum);
                    c2 = Math.Max(c2, row.LastCellNum - 1);
                }
                return r1 < 0 ? new Range(this, 0, 0, 0, 0) : new Range(this, r1, c1, r2, c2);
            }
        }

        /// <summary>A range by address ("A1", "A1:C3", "A:A", "3:3") or the block spanning two cells or ranges.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            Range a = Cell1 as Range ?? Range.Parse(this, Cell1.ToString());
            if (!_Workbook.Given(Cell2)) return a;
            Range b = Cell2 as Range ?? Range.Parse(this, Cell2.ToString());
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2));
        }

        public Shapes Shapes => new Shapes();
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(Workbook book, ISheet sheet) : base(book, sheet) { }
    }

    /// <summary>Drawn objects; this stand-in draws none (only ExcelController's chart demo asks).</summary>
    public class Shapes
    {
        public Shape Item(object Index) => throw new ArgumentException("No shape " + Index);
    }

    public class Shape
    {
        public float Left { get; set; }
        public float Top { get; set; }
    }
}
