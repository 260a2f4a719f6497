// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel): a range is a block of
// cells of an NPOI sheet; values, merges and formatting go straight into the HSSF workbook.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using HAlign = NPOI.SS.UserModel.HorizontalAlignment;
using VAlign = NPOI.SS.UserModel.VerticalAlignment;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>A block of cells, rows R1..R2 and columns C1..C2 counted from 0.</summary>
    public class Range
    {
        internal const int LastRow = 65535, LastCol = 255;
        internal enum Kind { Cells, Rows, Columns }

        internal readonly _Worksheet Ws;
        internal readonly int R1, C1, R2, C2;
        private readonly Kind kind;

        internal Range(_Worksheet ws, int r1, int c1, int r2, int c2, Kind kind = Kind.Cells)
        {
            Ws = ws; R1 = r1; C1 = c1; R2 = r2; C2 = c2; this.kind = kind;
        }

        private ISheet Sheet => Ws.Sheet;

        /// <summary>"A1", "$B$2", "A1:C3", "A:A" (whole columns) or "3:5" (whole rows).</summary>
        internal static Range Parse(_Worksheet ws, string address)
        {
            string[] parts = address.Replace("$", "").ToUpperInvariant().Split(':');
            int[] a = Cell(parts[0]), b = Cell(parts[parts.Length - 1]);
            int r1 = a[0] < 0 ? 0 : a[0], r2 = b[0] < 0 ? LastRow : b[0];
            int c1 = a[1] < 0 ? 0 : a[1], c2 = b[1] < 0 ? LastCol : b[1];
            return new Range(ws, Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2));
        }

        /// <summary>Row and column (from 0) of "B12"; -1 for a part left out ("B" or "12").</summary>
        private static int[] Cell(string s)
        {
            Match m = Regex.Match(s.Trim(), "^([A-Z]*)([0-9]*)$");
            if (!m.Success || s.Trim().Length == 0) throw new ArgumentException("Bad cell address: " + s);
            int col = -1;
            foreach (char ch in m.Groups[1].Value) col = (col + 1) * 26 + (ch - 'A');
            return new[] { m.Groups[2].Value.Length > 0 ? int.Parse(m.Groups[2].Value) - 1 : -1, col };
        }

        /// <summary>The last row and column really met: whole rows or columns stop at the used part of the sheet.</summary>
        private int RowEnd => R2 == LastRow ? Math.Max(R1, Sheet.LastRowNum) : R2;
        private int ColEnd => C2 == LastCol ? Math.Max(C1, Ws.UsedRange.C2) : C2;

        private ICell At(int r, int c)
        {
            IRow row = Sheet.GetRow(r) ?? Sheet.CreateRow(r);
            return row.GetCell(c) ?? row.CreateCell(c);
        }

        private IEnumerable<ICell> Each()
        {
            int rEnd = RowEnd, cEnd = ColEnd;
            for (int r = R1; r <= rEnd; r++)
                for (int c = C1; c <= cEnd; c++)
                    yield return At(r, c);
        }

        /// <summary>The value of the (single) cell; written, one value for every cell or a 2-D array for the block.</summary>
        public object Value2
        {
            get { return ValueOf(Sheet.GetRow(R1)?.GetCell(C1)); }
            set
            {
                if (value is Array a)
                {
                    for (int r = 0; r < a.GetLength(0) && R1 + r <= R2; r++)
                        for (int c = 0; c < a.GetLength(1) && C1 + c <= C2; c++)
                            if (!Hidden(R1 + r, C1 + c)) Put(At(R1 + r, C1 + c), a.GetValue(r, c));
                }
                else
                    foreach (ICell cell in Each())
                        if (!Hidden(cell.RowIndex, cell.ColumnIndex)) Put(cell, value);
            }
        }

        /// <summary>True for a cell under a merged area other than its top left one, which alone holds the value.</summary>
        private bool Hidden(int r, int c)
        {
            for (int i = 0; i < Sheet.NumMergedRegions; i++)
            {
                CellRangeAddress m = Sheet.GetMergedRegion(i);
                if (m.IsInRange(r, c)) return r != m.FirstRow || c != m.FirstColumn;
            }
            return false;
        }

        private static object ValueOf(ICell cell)
        {
            if (cell == null) return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return (int)cell.ErrorCellValue;
                default: return null;
            }
        }

        /// <summary>Writes one value as Excel takes it: text starting with "=" is a formula, "" empties the cell.</summary>
        private static void Put(ICell cell, object value)
        {
            switch (value)
            {
                case null: cell.SetBlank(); break;
                case string s when s.Length == 0: cell.SetBlank(); break;
                case string s when s.Length > 1 && s[0] == '=': cell.SetCellFormula(s.Substring(1)); break;
                case string s: cell.SetCellValue(s); break;
                case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal:
                    cell.SetCellValue(Convert.ToDouble(n)); break;
                default: cell.SetCellValue(value.ToString()); break;
            }
        }

        /// <summary>One formula for the block: relative references move with each cell, as in Excel.</summary>
        public object Formula
        {
            set
            {
                string text = value?.ToString() ?? "";
                foreach (ICell cell in Each())
                    Put(cell, text.StartsWith("=") ? Shift(text, cell.RowIndex - R1, cell.ColumnIndex - C1) : (object)text);
            }
        }

        private static string Shift(string formula, int dr, int dc)
        {
            string[] parts = formula.Split('"');
            for (int i = 0; i < parts.Length; i += 2)   // outside string literals only
                parts[i] = Regex.Replace(parts[i], @"(?<![A-Za-z0-9_$])(\$?)([A-Z]{1,2})(\$?)([0-9]+)(?![0-9A-Za-z_(])", m =>
                {
                    int col = 0;
                    foreach (char ch in m.Groups[2].Value) col = col * 26 + (ch - 'A' + 1);
                    if (m.Groups[1].Value.Length == 0) col += dc;
                    int row = int.Parse(m.Groups[4].Value) + (m.Groups[3].Value.Length == 0 ? dr : 0);
                    return m.Groups[1].Value + CellReference.ConvertNumToColString(col - 1) + m.Groups[3].Value + row;
                });
            return string.Join("\"", parts);
        }

        /// <summary>Gives every cell of the block its current look changed by change (row, column from 0).</summary>
        internal void Restyle(Action<Look, int, int> change)
        {
            _Workbook book = Ws.Book;
            foreach (ICell cell in Each())
            {
                Look look = book.LookOf(cell);
                change(look, cell.RowIndex, cell.ColumnIndex);
                cell.CellStyle = book.StyleFor(look);
            }
        }

        public object HorizontalAlignment
        {
            set
            {
                HAlign h = (XlHAlign)value == XlHAlign.xlHAlignCenter ? HAlign.Center : HAlign.Right;
                Restyle((l, r, c) => l.H = h);
            }
        }

        public object VerticalAlignment
        {
            set
            {
                VAlign v = (XlVAlign)value == XlVAlign.xlVAlignCenter ? VAlign.Center : VAlign.Bottom;
                Restyle((l, r, c) => l.V = v);
            }
        }

        public object NumberFormat { set { Restyle((l, r, c) => l.Format = value.ToString()); } }

        public object WrapText { set { Restyle((l, r, c) => l.Wrap = Convert.ToBoolean(value)); } }

        /// <summary>Text angle in degrees.</summary>
        public object Orientation { set { Restyle((l, r, c) => l.Rotation = Convert.ToInt16(value)); } }

        public Font Font => new Font(this);

        public Interior Interior => new Interior(this);

        public Borders Borders => new Borders(this);

        /// <summary>Merges the block into one cell.</summary>
        public void Merge(object Across = null) => MergeBlock(R1, C1, R2, C2);

        public object MergeCells { set { if (Convert.ToBoolean(value)) Merge(); } }

        /// <summary>Merges taking in every merged area it overlaps, as Excel does.</summary>
        private void MergeBlock(int r1, int c1, int r2, int c2)
        {
            for (int i = Sheet.NumMergedRegions - 1; i >= 0; i--)
            {
                CellRangeAddress old = Sheet.GetMergedRegion(i);
                if (!old.Intersects(new CellRangeAddress(r1, r2, c1, c2))) continue;
                r1 = Math.Min(r1, old.FirstRow); r2 = Math.Max(r2, old.LastRow);
                c1 = Math.Min(c1, old.FirstColumn); c2 = Math.Max(c2, old.LastColumn);
                Sheet.RemoveMergedRegion(i);
                i = Sheet.NumMergedRegions;
            }
            if (r1 == r2 && c1 == c2) return;
            for (int r = r1; r <= r2; r++)   // only the top left value stays, as in Excel
                for (int c = c1; c <= c2; c++)
                    if (r != r1 || c != c1) Sheet.GetRow(r)?.GetCell(c)?.SetBlank();
            Sheet.AddMergedRegion(new CellRangeAddress(r1, r2, c1, c2));
        }

        public Range EntireColumn => new Range(Ws, 0, C1, LastRow, C2, Kind.Columns);

        /// <summary>Width in characters of every column of the block.</summary>
        public object ColumnWidth
        {
            set
            {
                for (int c = C1; c <= C2; c++) Sheet.SetColumnWidth(c, (int)Math.Round(Convert.ToDouble(value) * 256));
            }
        }

        /// <summary>Fits the width of the block's columns to their contents.</summary>
        public void AutoFit()
        {
            for (int c = C1; c <= ColEnd; c++) Sheet.AutoSizeColumn(c);
        }

        public Range Cells => new Range(Ws, R1, C1, R2, C2);

        public Range Rows => new Range(Ws, R1, C1, R2, C2, Kind.Rows);

        public Range Columns => new Range(Ws, R1, C1, R2, C2, Kind.Columns);

        public int Count => kind == Kind.Rows ? R2 - R1 + 1 : kind == Kind.Columns ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1);

        /// <summary>The cell at row, column (from 1) of the block; of Rows or Columns, the row or column.</summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex) - 1;
                if (kind == Kind.Rows) return new Range(Ws, R1 + i, C1, R1 + i, C2);
                if (kind == Kind.Columns) return new Range(Ws, R1, C1 + i, R2, C1 + i);
                int j = Convert.ToInt32(ColumnIndex) - 1;
                return new Range(Ws, R1 + i, C1 + j, R1 + i, C1 + j);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        public Range get_Resize(object RowSize = null, object ColumnSize = null)
        {
            int r2 = _Workbook.Given(RowSize) ? R1 + Convert.ToInt32(RowSize) - 1 : R2;
            int c2 = _Workbook.Given(ColumnSize) ? C1 + Convert.ToInt32(ColumnSize) - 1 : C2;
            return new Range(Ws, R1, C1, r2, c2);
        }

        /// <summary>Distance in points from the sheet's left edge.</summary>
        public object Left
        {
            get
            {
                double x = 0;
                for (int c = 0; c < C1; c++) x += Sheet.GetColumnWidthInPixels(c) * 0.75;
                return x;
            }
        }

        /// <summary>Distance in points from the sheet's top edge.</summary>
        public object Top
        {
            get
            {
                double y = 0;
                for (int r = 0; r < R1; r++) y += Sheet.GetRow(r)?.HeightInPoints ?? Sheet.DefaultRowHeightInPoints;
                return y;
            }
        }
    }

    public class Font
    {
        private readonly Range range;
        internal Font(Range range) { this.range = range; }

        public object Size { set { range.Restyle((l, r, c) => l.Size = Convert.ToDouble(value)); } }

        public object Bold { set { range.Restyle((l, r, c) => l.Bold = Convert.ToBoolean(value)); } }

        /// <summary>The callers give a font name here, which names no style ("Bold", "Italic"...): nothing changes.</summary>
        public object FontStyle { set { } }
    }

    public class Interior
    {
        private readonly Range range;
        internal Interior(Range range) { this.range = range; }

        /// <summary>A colour of the workbook's 56-colour palette (1 to 56).</summary>
        public object ColorIndex { set { range.Restyle((l, r, c) => l.Fill = (short)(Convert.ToInt16(value) + 7)); } }
    }

    /// <summary>The border lines of a range: all of them, or one edge.</summary>
    public class Border
    {
        private readonly Range range;
        private readonly XlBordersIndex? edge;
        internal Border(Range range, XlBordersIndex? edge) { this.range = range; this.edge = edge; }

        public object LineStyle
        {
            set
            {
                bool dbl = (XlLineStyle)value == XlLineStyle.xlDouble;
                Change(b => dbl ? BorderStyle.Double : b == BorderStyle.None || b == BorderStyle.Double ? BorderStyle.Thin : b);
            }
        }

        public object Weight
        {
            set
            {
                BorderStyle w = (XlBorderWeight)value == XlBorderWeight.xlThick ? BorderStyle.Thick : BorderStyle.Thin;
                Change(b => b == BorderStyle.Double ? b : w);
            }
        }

        /// <summary>Edges in Look.Edges order: top, right, bottom, left.</summary>
        private void Change(Func<BorderStyle, BorderStyle> line)
        {
            range.Restyle((l, r, c) =>
            {
                for (int e = 0; e < 4; e++)
                    if (edge == null || (e == 2 && r == range.R2)) l.Edges[e] = line(l.Edges[e]);
            });
        }
    }

    public class Borders : Border
    {
        private readonly Range range;
        internal Borders(Range range) : base(range, null) { this.range = range; }

        public Border this[XlBordersIndex Index] => new Border(range, Index);
    }

    /// <summary>The formatting of one cell, turned into an HSSF cell style by the workbook.</summary>
    internal class Look
    {
        internal HAlign H = HAlign.General;
        internal VAlign V = VAlign.Bottom;
        internal bool Wrap, Bold;
        internal short Rotation, Fill = -1;
        internal double Size;
        internal string Format;
        internal BorderStyle[] Edges = new BorderStyle[4];

        internal Look Copy()
        {
            Look l = (Look)MemberwiseClone();
            l.Edges = (BorderStyle[])Edges.Clone();
            return l;
        }

        internal string Key() => string.Join("|", H, V, Wrap, Bold, Rotation, Fill, Size, Format, string.Join(",", Edges));

        internal ICellStyle Make(IWorkbook book)
        {
            ICellStyle style = book.CreateCellStyle();
            style.Alignment = H;
            style.VerticalAlignment = V;
            style.WrapText = Wrap;
            style.Rotation = Rotation;
            if (Format != null) style.DataFormat = book.CreateDataFormat().GetFormat(Format);
            if (Fill >= 0)
            {
                style.FillForegroundColor = Fill;
                style.FillPattern = FillPattern.SolidForeground;
            }
            style.BorderTop = Edges[0]; style.BorderRight = Edges[1]; style.BorderBottom = Edges[2]; style.BorderLeft = Edges[3];
            IFont font = book.CreateFont();
            IFont plain = book.GetFontAt(0);
            font.FontName = plain.FontName;
            font.FontHeightInPoints = Size > 0 ? Size : plain.FontHeightInPoints;
            font.IsBold = Bold;
            style.SetFont(font);
            return style;
        }
    }
}
