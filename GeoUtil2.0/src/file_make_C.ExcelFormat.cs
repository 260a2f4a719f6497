/*
 * Builds the header template of an Excel worksheet for one of three report forms, chosen by a
 * title string, by setting column widths, merging cells, writing fixed Korean labels and setting
 * fonts, alignment and borders through Excel interop. The two RTK observation-record titles share
 * one set of widths for columns A to N. They then split into a single-reference-station layout and
 * a network layout, which differ mainly in how many rows the environment section takes. The third
 * title builds a wider 25-column results header. Only the header rows are written, so a caller
 * fills data rows below them, and any other title leaves the sheet untouched.
 */
using System;
using System.Windows.Forms;
using EGIS.ShapeFileLib;
using DevExpress.XtraGrid;
using Excel = Microsoft.Office.Interop.Excel;

namespace GeoUtil2._0
{
    /// <summary>
    /// 양식 서식 적용 부분
    /// </summary>
    partial class file_make_C
    {
        #region RTK 보고서 Excel Format (양식)
        /// <summary>
        /// Each block points the one Range variable at a target area and sets properties on it, so
        /// the blocks are independent except where a later range overlaps an earlier one. The type
        /// argument must match one of the three titles exactly, because the comparison is ordinal
        /// string equality. A near miss, such as an extra space, falls through every branch and
        /// returns the sheet unchanged. The returned reference is the same worksheet object that
        /// was passed in.
        /// </summary>
        private Excel.Worksheet ExcelFormat(Excel.Worksheet xlWorkSheet, String type) {

            // Reassigned for every block, so it only ever refers to the range most recently
            // fetched.
            Excel.Range excelRange;

            /// RTK 관측기록부 기초 형식
            if (type == "네트워크 RTK 위성측량 관측기록부" || type == "단일기준국 RTK 위성측량 관측기록부")
            {
                // ColumnWidth is in Excel character units. Both RTK forms share these fourteen
                // widths, so changing one here shifts both layouts.
                excelRange = xlWorkSheet.get_Range("A:A", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 9.63;

                excelRange = xlWorkSheet.get_Range("B:B", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 14.13;

                excelRange = xlWorkSheet.get_Range("C:C", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 14.13;

                excelRange = xlWorkSheet.get_Range("D:D", Type.Missing);
                // D, E and F are narrow because they hold the epoch count and the horizontal and
                // vertical precision figures in the results header further down.
                excelRange.EntireColumn.ColumnWidth = 5.75;

                excelRange = xlWorkSheet.get_Range("E:E", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 5.25;

                excelRange = xlWorkSheet.get_Range("F:F", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 5.25;

                excelRange = xlWorkSheet.get_Range("G:G", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 9.38;

                excelRange = xlWorkSheet.get_Range("H:H", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 9.38;

                excelRange = xlWorkSheet.get_Range("I:I", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 9.38;

                excelRange = xlWorkSheet.get_Range("J:J", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 5.25;

                excelRange = xlWorkSheet.get_Range("K:K", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 5.25;

                excelRange = xlWorkSheet.get_Range("L:L", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 5.25;

                excelRange = xlWorkSheet.get_Range("M:M", Type.Missing);
                // M is the narrowest column. In both RTK forms it is only ever used inside wider
                // merged blocks, never as a cell of its own.
                excelRange.EntireColumn.ColumnWidth = 4.13;

                excelRange = xlWorkSheet.get_Range("N:N", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;

                // Second test on the same title. The single-reference-station form has an extra
                // base-station row, so its environment grid runs from row 5 to row 9 and its
                // results section starts at row 11. The network form stops at row 8, and its
                // results section starts at row 10.
                if (type == "단일기준국 RTK 위성측량 관측기록부") {

                    // Merging first and then assigning Value2 puts the text in the top-left cell
                    // of the merged block, which is the cell Excel shows.
                    excelRange = xlWorkSheet.get_Range("A1", "N1");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "[별지 제7호 서식]";

                    // The title merges two rows across A to N, and it prints the type argument
                    // itself. The heading on the sheet therefore always equals the caller's
                    // string.
                    excelRange = xlWorkSheet.get_Range("A2", "N3");
                    excelRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excelRange.MergeCells = true;
                    excelRange.Font.FontStyle = "HY신명조";
                    excelRange.Font.Size = 12;
                    excelRange.Value2 = type;

                    excelRange = xlWorkSheet.get_Range("A4", "N4");
                    excelRange.MergeCells = true;
                    excelRange.Font.FontStyle = "HY신명조";
                    excelRange.Font.Size = 11;
                    excelRange.Value2 = "1. 관측환경";

                    excelRange = xlWorkSheet.get_Range("A11", "N11");
                    excelRange.MergeCells = true;
                    excelRange.Font.FontStyle = "HY신명조";
                    excelRange.Font.Size = 11;
                    excelRange.Value2 = "2. 측량 성과";

                    // Font size is set through excelRange, but alignment and borders are set
                    // through fresh get_Range calls on the same address. The borders cover the
                    // whole five-row grid before any inner cell in it is merged below.
                    excelRange = xlWorkSheet.get_Range("A5", "N9");
                    excelRange.Font.Size = 9;
                    xlWorkSheet.get_Range("A5", "N9").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    xlWorkSheet.get_Range("A5", "N9").Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

                    // Column A carries the row labels for rows 5 to 9. The remarks label merges
                    // A8:A9 so it lines up with the two-row blank answer box B8:D9.
                    excelRange = xlWorkSheet.get_Range("A5", "A5");
                    excelRange.Value2 = "측정년월일";

                    excelRange = xlWorkSheet.get_Range("A6", "A6");
                    excelRange.Value2 = "지구 특성";

                    excelRange = xlWorkSheet.get_Range("A7", "A7");
                    excelRange.Value2 = "사업지구 명칭";

                    excelRange = xlWorkSheet.get_Range("A8", "A9");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "비고";

                    // The leading and inner spaces leave gaps where the year, month and day are
                    // written in by hand. Trimming the string would remove those blanks.
                    excelRange = xlWorkSheet.get_Range("B5", "D5");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "                      년      월      일";

                    excelRange = xlWorkSheet.get_Range("B6", "D6");
                    excelRange.MergeCells = true;
                    // Three checkbox options for the district type. The user marks one by hand on
                    // the printed sheet.
                    excelRange.Value2 = "택지□ 농경지□ 임야□";

                    excelRange = xlWorkSheet.get_Range("B7", "D7");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "                    지구           블럭";

                    // Merged but left empty, this gives a two-row blank remarks box.
                    excelRange = xlWorkSheet.get_Range("B8", "D9");
                    excelRange.MergeCells = true;

                    // E:F holds the base-station labels for rows 5 to 9, and the matching G:H
                    // merges below stay empty as the answer cells.
                    excelRange = xlWorkSheet.get_Range("E5", "F5");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "기준국 명";

                    excelRange = xlWorkSheet.get_Range("E6", "F6");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수신기 명";

                    excelRange = xlWorkSheet.get_Range("E7", "F7");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "안테나 명";

                    excelRange = xlWorkSheet.get_Range("E8", "F8");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "안테나 높이";

                    excelRange = xlWorkSheet.get_Range("E9", "F9");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "데이터 수신 간격";

                    // Empty two-column answer cells beside each base-station label. No value is
                    // written, so they print blank.
                    excelRange = xlWorkSheet.get_Range("G5", "H5");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("G6", "H6");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("G7", "H7");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("G8", "H8");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("G9", "H9");
                    excelRange.MergeCells = true;

                    // Rover block. I5:M5 is a heading across the whole rover section, the labels
                    // for rows 6 to 9 sit in I:J, and the blank answers sit in K:M. Row 5 has no
                    // rover answer cell because the heading takes it.
                    excelRange = xlWorkSheet.get_Range("I5", "M5");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "이동국";

                    excelRange = xlWorkSheet.get_Range("I6", "J6");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수신기 명";

                    excelRange = xlWorkSheet.get_Range("I7", "J7");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "안테나 명";

                    excelRange = xlWorkSheet.get_Range("I8", "J8");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "안테나 높이";

                    excelRange = xlWorkSheet.get_Range("I9", "J9");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "데이터 수신 간격";

                    // Blank rover answer cells, three columns wide, one for each rover label row.
                    excelRange = xlWorkSheet.get_Range("K6", "M6");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("K7", "M7");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("K8", "M8");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("K9", "M9");
                    excelRange.MergeCells = true;

                    // The results header is two rows deep. Single fields merge down over rows 12
                    // and 13, while grouped fields merge across row 12 and put their sub-labels on
                    // row 13. Every column therefore ends on row 13, and data can start at row 14.
                    excelRange = xlWorkSheet.get_Range("A12", "A13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "경계점 번호";

                    // The measuring-time group heading spans B and C, and the start time and end
                    // time sit beneath it on row 13.
                    excelRange = xlWorkSheet.get_Range("B12", "C12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "측정시간";

                    // A one-cell merge leaves the cell as it is, so only the value assignment
                    // changes the sheet here.
                    excelRange = xlWorkSheet.get_Range("B13", "B13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "시작 시간";

                    excelRange = xlWorkSheet.get_Range("C13", "C13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "종료 시간";

                    excelRange = xlWorkSheet.get_Range("D12", "D13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "에포크";

                    // The precision group heading spans E:F, with horizontal and vertical beneath
                    // it. These are the narrow columns set above.
                    excelRange = xlWorkSheet.get_Range("E12", "F12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "정밀도(cm)";

                    excelRange = xlWorkSheet.get_Range("E13", "E13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수평";
                    excelRange = xlWorkSheet.get_Range("F13", "F13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수직"; 

                    excelRange = xlWorkSheet.get_Range("G12", "I12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "평면직각좌표"; 

                    excelRange = xlWorkSheet.get_Range("G13", "G13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "x(N)";
                    excelRange = xlWorkSheet.get_Range("H13", "H13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "y(E)";
                    excelRange = xlWorkSheet.get_Range("I13", "I13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "z(h)";

                    // Each DOP value takes one column merged over both header rows, so there is no
                    // group heading for them.
                    excelRange = xlWorkSheet.get_Range("J12", "J13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "PDOP";

                    excelRange = xlWorkSheet.get_Range("K12", "K13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "HDOP";

                    excelRange = xlWorkSheet.get_Range("L12", "L13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "VDOP";

                    // Remarks merges the last two columns, so the header reaches the right edge of
                    // the A to N grid.
                    excelRange = xlWorkSheet.get_Range("M12", "N13");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "비고";

                }
                else {

                    // Network form. The form number, title and section headings merge across A to
                    // M rather than A to N.
                    excelRange = xlWorkSheet.get_Range("A1", "M1");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "[별지 제6호 서식]";

                    excelRange = xlWorkSheet.get_Range("A2", "M3");
                    excelRange.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    excelRange.MergeCells = true;
                    excelRange.Font.FontStyle = "HY신명조";
                    excelRange.Font.Size = 12;
                    excelRange.Value2 = type;

                    excelRange = xlWorkSheet.get_Range("A4", "M4");
                    excelRange.MergeCells = true;
                    excelRange.Font.FontStyle = "HY신명조";
                    excelRange.Font.Size = 11;
                    excelRange.Value2 = "1. 관측환경";

                    excelRange = xlWorkSheet.get_Range("A10", "M10");
                    excelRange.MergeCells = true;
                    excelRange.Font.FontStyle = "HY신명조";
                    excelRange.Font.Size = 11;
                    excelRange.Value2 = "2. 측량 성과";

                    // The environment grid is four rows (5 to 8), one fewer than the
                    // single-station form, because there is no base-station name row.
                    excelRange = xlWorkSheet.get_Range("A5", "M8");
                    excelRange.Font.Size = 9;
                    xlWorkSheet.get_Range("A5", "N8").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                    xlWorkSheet.get_Range("A5", "N8").Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

                    // Labels here take two merged columns, A:B, instead of one. The answer areas
                    // shift right to C:F accordingly.
                    excelRange = xlWorkSheet.get_Range("A5", "B5");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "측정년월일";

                    excelRange = xlWorkSheet.get_Range("A6", "B6");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "지구 특성";

                    excelRange = xlWorkSheet.get_Range("A7", "B7");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "사업지구 명칭";

                    excelRange = xlWorkSheet.get_Range("A8", "B8");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "비고";

                    // The spacing is wider than in the single-station version because the merged
                    // area C:F is wider. The blanks are laid out by the spaces, so they must not
                    // be trimmed.
                    excelRange = xlWorkSheet.get_Range("C5", "F5");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "                                  년          월          일  ";

                    excelRange = xlWorkSheet.get_Range("C6", "F6");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "   택지□         농경지□         임야□";

                    excelRange = xlWorkSheet.get_Range("C7", "F7");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "                                   지구               블럭";

                    // Blank one-row remarks area beside the remarks label.
                    excelRange = xlWorkSheet.get_Range("C8", "F8");
                    excelRange.MergeCells = true;

                    // Receiver and antenna labels take three columns, G:I, and their blank answers
                    // take J:N. There is no separate base and rover split in this form.
                    excelRange = xlWorkSheet.get_Range("G5", "I5");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수신기 명";

                    excelRange = xlWorkSheet.get_Range("G6", "I6");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "안테나 명";

                    excelRange = xlWorkSheet.get_Range("G7", "I7");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "안테나 높이";

                    excelRange = xlWorkSheet.get_Range("G8", "I8");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "데이터 수신 간격";

                    // Empty five-column answer cells, one for each receiver label row above.
                    excelRange = xlWorkSheet.get_Range("J5", "N5");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("J6", "N6");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("J7", "N7");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("J8", "N8");
                    excelRange.MergeCells = true;

                    excelRange = xlWorkSheet.get_Range("J9", "N9");
                    excelRange.MergeCells = true;

                    // The results header sits on rows 11 and 12. Unlike the single-station form,
                    // start time and end time each merge down over both rows, with no shared
                    // measuring-time heading above them.
                    excelRange = xlWorkSheet.get_Range("A11", "A12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "경계점 번호";

                    excelRange = xlWorkSheet.get_Range("B11", "B12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "시작 시간";

                    excelRange = xlWorkSheet.get_Range("C11", "C12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "종료 시간";

                    excelRange = xlWorkSheet.get_Range("D11", "D12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "에포크";

                    // The precision heading spans E:F on row 11, and the horizontal and vertical
                    // sub-labels sit on row 12.
                    excelRange = xlWorkSheet.get_Range("E11", "F11");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "정밀도(cm)";

                    excelRange = xlWorkSheet.get_Range("E12", "E12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수평";

                    excelRange = xlWorkSheet.get_Range("F12", "F12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "수직";

                    // The coordinate group uses the same columns as the single-station form, G to
                    // I, one row higher.
                    excelRange = xlWorkSheet.get_Range("G11", "I11");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "평면직각좌표";

                    excelRange = xlWorkSheet.get_Range("G12", "G12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "x(N)";

                    excelRange = xlWorkSheet.get_Range("H12", "H12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "y(E)";

                    excelRange = xlWorkSheet.get_Range("I12", "I12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "z(h)";

                    // The DOP columns J to L each merge over both header rows.
                    excelRange = xlWorkSheet.get_Range("J11", "J12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "PDOP";

                    excelRange = xlWorkSheet.get_Range("K11", "K12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "HDOP";

                    excelRange = xlWorkSheet.get_Range("L11", "L12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "VDOP";

                    // Remarks spans M:N, so the data area below can start at row 13.
                    excelRange = xlWorkSheet.get_Range("M11", "N12");
                    excelRange.MergeCells = true;
                    excelRange.Value2 = "비고";

                }

            }
            /// 평가용 양식
            else if (type == "Network-RTK(VRS)측량 성과표") {
                // Results-table form. It has 25 columns, A to Y, with their own widths, separate
                // from the RTK forms. D and E are the narrowest because they hold the degree and
                // minute parts of latitude, and F, wider, holds the seconds.
                excelRange = xlWorkSheet.get_Range("A:A", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 15.88;

                excelRange = xlWorkSheet.get_Range("B:B", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 9.88;

                excelRange = xlWorkSheet.get_Range("C:C", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 10.38;

                excelRange = xlWorkSheet.get_Range("D:D", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 2.88;

                excelRange = xlWorkSheet.get_Range("E:E", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 2.88;

                excelRange = xlWorkSheet.get_Range("F:F", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 7.88;

                excelRange = xlWorkSheet.get_Range("G:G", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 3.88;

                excelRange = xlWorkSheet.get_Range("H:H", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.88;

                excelRange = xlWorkSheet.get_Range("I:I", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 9.38;

                excelRange = xlWorkSheet.get_Range("J:J", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12.13;

                excelRange = xlWorkSheet.get_Range("K:K", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                excelRange = xlWorkSheet.get_Range("L:L", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                excelRange = xlWorkSheet.get_Range("M:M", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                // N and O are the widest numeric columns. They hold the local X and Y coordinates
                // in the header below.
                excelRange = xlWorkSheet.get_Range("N:N", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 14;

                excelRange = xlWorkSheet.get_Range("O:O", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 14;

                excelRange = xlWorkSheet.get_Range("P:P", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                excelRange = xlWorkSheet.get_Range("Q:Q", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                excelRange = xlWorkSheet.get_Range("R:R", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                excelRange = xlWorkSheet.get_Range("S:S", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 12;

                // T to Y share one width and hold the satellite counts and the four DOP values.
                excelRange = xlWorkSheet.get_Range("T:T", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;

                excelRange = xlWorkSheet.get_Range("U:U", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;

                excelRange = xlWorkSheet.get_Range("V:V", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;

                excelRange = xlWorkSheet.get_Range("W:W", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;

                excelRange = xlWorkSheet.get_Range("X:X", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;

                excelRange = xlWorkSheet.get_Range("Y:Y", Type.Missing);
                excelRange.EntireColumn.ColumnWidth = 8.38;



                // The title is centred across the full table width A1:Y1 and made bold. Row 2 is
                // never written, which leaves a gap between the title and the header.
                excelRange = xlWorkSheet.get_Range("A1", "Y1");
                xlWorkSheet.get_Range("A1", "Y1").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                excelRange.MergeCells = true;
                excelRange.Font.Bold = true;
                excelRange.Font.Size = 13;
                excelRange.Value2 = type;

                // The header is three rows deep (rows 3 to 5). Row 3 holds the group headings, row
                // 4 the subheadings and row 5 the degree, minute and second parts. Fields without
                // parts merge down to row 5, so every column ends on the same row.
                excelRange = xlWorkSheet.get_Range("A3", "A5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "관측ID";

                excelRange = xlWorkSheet.get_Range("B3", "C3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "관측시간";

                excelRange = xlWorkSheet.get_Range("B4", "B5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "날짜";

                excelRange = xlWorkSheet.get_Range("C4", "C5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "시간";

                // The geodetic group D3:J3 covers latitude (D to F), longitude (G to I) and
                // ellipsoidal height (J). Each angle is split into degrees, minutes and seconds on
                // row 5.
                excelRange = xlWorkSheet.get_Range("D3", "J3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "측지좌표(GRS80 기준)";

                excelRange = xlWorkSheet.get_Range("D4", "F4");
                excelRange.MergeCells = true;
                excelRange.Value2 = "위도";

                excelRange = xlWorkSheet.get_Range("D5", "D5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "도";

                excelRange = xlWorkSheet.get_Range("E5", "E5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "분";

                excelRange = xlWorkSheet.get_Range("F5", "F5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "초";

                excelRange = xlWorkSheet.get_Range("G4", "I4");
                excelRange.MergeCells = true;
                excelRange.Value2 = "경도";

                excelRange = xlWorkSheet.get_Range("G5", "G5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "도";

                excelRange = xlWorkSheet.get_Range("H5", "H5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "분";

                excelRange = xlWorkSheet.get_Range("I5", "I5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "초";

                excelRange = xlWorkSheet.get_Range("J4", "J5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "타원체고[m]";

                // Estimated precision of the geodetic coordinates, one column each for latitude,
                // longitude and ellipsoidal height, in metres.
                excelRange = xlWorkSheet.get_Range("K3", "M3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "측지 좌표 추정 정밀도";
                
                excelRange = xlWorkSheet.get_Range("K4", "K5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "위도[m]";

                excelRange = xlWorkSheet.get_Range("L4", "L5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "경도[m]";

                excelRange = xlWorkSheet.get_Range("M4", "M5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "타원체고[m]";

                // The local coordinate group is N to P, and the precision group that follows, Q to
                // S, mirrors the same three labels column for column.
                excelRange = xlWorkSheet.get_Range("N3", "P3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "지역 좌표 (GRS80 기준)";

                excelRange = xlWorkSheet.get_Range("N4", "N5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "X(N)[m]";
                
                excelRange = xlWorkSheet.get_Range("O4", "O5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "Y(E)[m]";

                excelRange = xlWorkSheet.get_Range("P4", "P5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "표고[m]";

                excelRange = xlWorkSheet.get_Range("Q3", "S3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "지역 좌표 추정 정밀도";

                excelRange = xlWorkSheet.get_Range("Q4", "Q5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "X(N)[m]";

                excelRange = xlWorkSheet.get_Range("R4", "R5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "Y(E)[m]";

                excelRange = xlWorkSheet.get_Range("S4", "S5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "표고[m]";

                // Satellite counts per constellation in T and U, followed by the four DOP values
                // from V to Y.
                excelRange = xlWorkSheet.get_Range("T3", "U3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "관측 위성 개수";

                excelRange = xlWorkSheet.get_Range("T4", "T5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "GPS";

                excelRange = xlWorkSheet.get_Range("U4", "U5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "GLONASS";

                excelRange = xlWorkSheet.get_Range("V3", "Y3");
                excelRange.MergeCells = true;
                excelRange.Value2 = "DOP 정보";

                excelRange = xlWorkSheet.get_Range("V4", "V5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "GDOP";

                excelRange = xlWorkSheet.get_Range("W4", "W5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "PDOP";

                excelRange = xlWorkSheet.get_Range("X4", "X5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "HDOP";

                excelRange = xlWorkSheet.get_Range("Y4", "Y5");
                excelRange.MergeCells = true;
                excelRange.Value2 = "VDOP";

                // Bold, size 11 and centring are applied in one pass over the whole header block
                // after every label has been written. Unlike the RTK forms, this form sets no
                // borders.
                excelRange = xlWorkSheet.get_Range("A3", "Y5");
                xlWorkSheet.get_Range("A3", "Y5").HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                excelRange.Font.Bold = true;
                excelRange.Font.Size = 11;

            }

            // Returns the same worksheet object for every title, including one that matched no
            // branch and was left unchanged.
            return xlWorkSheet;

        }
        #endregion
    }
}
