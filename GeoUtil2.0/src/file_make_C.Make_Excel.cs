/*
 * Builds an Excel workbook from a job's points and point records through Excel COM interop, then
 * saves it as an .xls file next to the requested output path. The choice argument picks one
 * layout: a four-sheet report (grid, WGS84, QC report, results table) for EXPORT_PN and
 * EXPORT_ALL, a single custom-column sheet for EXPORT_USER, an RTK observation form for
 * EXPOPRT_CAD, or a network-RTK results table for EXPOPRT_NEWPT. Every layout reads the shared
 * fields pnt and pntRec through the JobXML list getters, row by row, and raises a progress step
 * per written row when type_choice is Write_plus. Excel is started before the overwrite question,
 * and both the refusal path and the normal path close the workbook, quit Excel and release the COM
 * objects.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System.Collections.Generic;

namespace GeoUtil2._0
{
    partial class file_make_C
    {
        /// <summary>
        /// Builds an Excel workbook whose layout depends on choice, then saves it under a name
        /// derived from strOutputFileName. type_choice == Write_plus advances the progress bar once
        /// per written row. char_count is the number of decimals in the "F" format for coordinates
        /// and heights. The method returns false only when the user declines to overwrite an
        /// existing file.
        /// </summary>
        public bool Make_Excel(string strInputFileName, string strOutputFileName, JobXML _jobXml, int choice,int type_choice,int char_count)
        {
            
            // isOk becomes false in two places only, when the user answers anything but Yes to the
            // overwrite question and when SaveAs throws; every other path keeps it true.
            bool isOk = true;
            // Holds the raw registry text for the custom layout; the other layouts never read it.
            string collectname = null;

            // Only the output path is rewritten here; the suffix after the underscore comes from
            // the class fields PN, User, cad and pub, or from a fixed Korean word for new points.
            switch (choice)
            {
                case (int)file_make.EXPORT_PN:
                    // The output name becomes directory\stem_suffix.xls. For example,
                    // "C:\job\a.jxl" becomes "C:\job\a_" + PN + ".xls". The extension is replaced,
                    // not appended.
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\"
                   + Path.GetFileNameWithoutExtension(strOutputFileName) +
                   "_" + PN +
                   ".xls";
                    break;
                // Same pattern as above with the User field, so "C:\job\a.jxl" becomes "C:\job\a_"
                // + User + ".xls".
                case (int)file_make.EXPORT_USER:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\"
                   + Path.GetFileNameWithoutExtension(strOutputFileName) +
                   "_" + User +
                   ".xls";
                    break;
                // The cadastral form takes its suffix from the cad field; its sheet is built by
                // the EXPOPRT_CAD branch further down.
                case (int)file_make.EXPOPRT_CAD:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\"
                   + Path.GetFileNameWithoutExtension(strOutputFileName) +
                   "_" + cad +
                   ".xls";
                    break;
                // The new-point table uses a literal suffix, so its file name does not depend on
                // any field value.
                case (int)file_make.EXPOPRT_NEWPT:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\"
                   + Path.GetFileNameWithoutExtension(strOutputFileName) +
                   "_" + "새포인트" +
                   ".xls";
                    break;
                // EXPORT_ALL shares the four-sheet layout with EXPORT_PN; only this suffix, taken
                // from pub, tells the two files apart.
                case (int)file_make.EXPORT_ALL:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\"
                  + Path.GetFileNameWithoutExtension(strOutputFileName) +
                  "_" + pub +
                  ".xls";
                    break;
                // Any other choice keeps the given output name unchanged.
                default:
                    break;
            }
            #region Excel
            isOk = true;
            // The input path is kept in the class field _strInputFileName so other members of the
            // class can see which job was exported.
            _strInputFileName = strInputFileName;
            // Degree is a scratch string reused for every formatted time and some precision texts;
            // each branch assigns it before it is read, so no text is carried over from an earlier
            // row.
            string Degree = null;
            // j counts skipped records inside the current layout; rows are written at index iReq -
            // j so a skipped record leaves no gap. The four-sheet loop resets it per sheet and the
            // custom layout resets it when done.
            int j = 0;

            // Every object obtained from Excel in this method is a COM reference; the application,
            // workbook and last worksheet are released with releaseObject at the end of both the
            // refusal path and the save path.
            Microsoft.Office.Interop.Excel.Application excelApp;
            Workbook BBWorkBook;
            Worksheet iWorkSheet;
            Range Range = null;
            // Missing.Value stands for each optional COM parameter, so Excel applies its own
            // default for it.
            object Missing = System.Reflection.Missing.Value;
            excelApp = new Microsoft.Office.Interop.Excel.Application();
            // A workbook added with Missing gets Excel's default number of sheets, which depends
            // on the user's Excel settings; that is why the four-sheet layout adds copies until
            // four exist.
            BBWorkBook = (Workbook)(excelApp.Workbooks.Add(Missing));
            Sheets excelSheets = BBWorkBook.Sheets;
            // Sheet collections in Excel COM are 1-based, so the item at Count is the last sheet;
            // it is the sheet copied in the four-sheet layout.
            iWorkSheet = (Worksheet)excelSheets.get_Item(excelSheets.Count);
            // The shared fields pntRec, pnt and GPS get fresh objects here; the list getters then
            // refill pnt and pntRec through out parameters for each row.
            pntRec = new JxlPointRecord();
            pnt = new JxlPoint();
            GPS = new JxlGPS();
            // This check runs after Excel has started and the workbook exists. A "No" answer skips
            // all writing and saving, and closes Excel.
            if (File.Exists(strOutputFileName))
            {
                // The full output path, including the suffix added above, is shown so the user
                // sees exactly which file would be replaced.
                DialogResult Result = MessageBox.Show("이 위치에 '" + strOutputFileName + "' \r\n 파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?", " ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Only an explicit Yes deletes the old file; a No keeps it and the method returns
                // false without touching it.
                if (DialogResult.Yes == Result)
                {
                    // The old file is deleted before saving so that SaveAs does not meet an
                    // existing file.
                    File.Delete(strOutputFileName);
                }
                else
                {
                    isOk = false;
                    // Close with false discards the new, still empty workbook without a save
                    // prompt, and Quit ends the Excel process before the references are released.
                    BBWorkBook.Close(false, Missing, Missing);
                    excelApp.Quit();
                    releaseObject(iWorkSheet);
                    releaseObject(BBWorkBook);
                    releaseObject(excelApp);
                }
            }

            // Nothing is written or saved unless the overwrite check left isOk true.
            if (isOk == true)
            {

                #region 사용자 양식 sheet 추가

                #region NOT_PN_CAD_USER_NEWPT

                // The four layouts are chosen by this if-else chain; a choice that matches none of
                // them writes nothing, and the empty workbook is still saved under the unchanged
                // output name.
                if (choice == (int)file_make.EXPORT_PN 
                    || choice == (int)file_make.EXPORT_ALL)
                {
                    // A new workbook may have fewer than four sheets. Copies of the last sheet are
                    // added after sheet i until four exist. If there are already four or more, the
                    // loop does not run.
                    for (var i = excelSheets.Count; i < 4; i++)
                    {
                        // Copy with Missing as the first argument and a sheet as the second places
                        // the copy after that sheet; with a three-sheet workbook one copy is added
                        // after sheet 3, making four.
                        iWorkSheet.Copy(Missing, excelSheets[i]);
                    }
                    

                    // Sheets 1 to 4 are filled in order, and the switch below picks the content of
                    // each by its index.
                    for (var i = 1; i <= 4; i++)
                    {
                        // j is reset for each sheet, because each sheet skips deleted records on
                        // its own.
                        j = 0;
                        // The sheet is activated before it is filled, then fetched again through
                        // Worksheets by the same index; both references point to sheet i.
                        iWorkSheet = excelSheets[i] as Worksheet;
                        iWorkSheet.Activate();
                        iWorkSheet = (Worksheet)BBWorkBook.Worksheets.get_Item(i);
                        // This temporary name is replaced by each case below.
                        iWorkSheet.Name = i.ToString();
                        // This first range is only a placeholder; each case below sets its own
                        // header and data ranges.
                        Range = iWorkSheet.get_Range("A1", "E1");
                        // Rows are sized by the number of point records, while the loops below run
                        // over the point list. Both lists are indexed together, so they must be
                        // the same length.
                        object[,] values1 = new object[_jobXml.PointRecordList.COUNT, 5];
                        if (i > 0)
                        {
                            switch (i)
                            {
                                case 1:

                                    #region TM평면직각

                                    // Sheet 1 holds grid coordinates; its width depends on whether
                                    // the input is a GMF job, nine columns with deltas or five
                                    // without.
                                    iWorkSheet.Name = "TM(평면직각)";
                                    // The extension test matches ".gmf" or ".GMF" anywhere in the
                                    // path, not only at the end. Mixed case is not matched.
                                    if (strInputFileName.Contains(".gmf") || strInputFileName.Contains(".GMF"))
                                    {



                                        // The GMF header has nine titles for A1:I1: name, the
                                        // three grid values, code, the three ECEF deltas and a
                                        // memo column.
                                        object[,] valuesGMFDelta = new object[1, 9];
                                        Range = iWorkSheet.get_Range("A1", "I1");
                                        valuesGMFDelta[0, 0] = "포인트명";
                                        valuesGMFDelta[0, 1] = "x(N)";
                                        valuesGMFDelta[0, 2] = "y(E)";
                                        valuesGMFDelta[0, 3] = "z(h)";
                                        valuesGMFDelta[0, 4] = "코드명";
                                        valuesGMFDelta[0, 5] = "ΔX";
                                        valuesGMFDelta[0, 6] = "ΔY";
                                        valuesGMFDelta[0, 7] = "ΔZ";
                                        valuesGMFDelta[0, 8] = "비고";
                                        // Assigning a 1×9 array to Value2 writes the whole header
                                        // row in one COM call instead of nine separate cell
                                        // writes.
                                        Range.Value2 = valuesGMFDelta;
                                        iWorkSheet.get_Range("A1", "I1").HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        Range = iWorkSheet.get_Range("A1", "I1");
                                        // values1 is allocated again with nine columns so each row
                                        // matches the nine-column range written below.
                                        values1 = new object[_jobXml.PointRecordList.COUNT, 9];
                                        // Each iteration fills one row of values1 at index iReq,
                                        // so the sheet row for point iReq is iReq + 2.
                                        for (var iReq = 0; iReq < _jobXml.PointList.COUNT; iReq++)
                                        {

                                            // Here the record and the point are taken by the same
                                            // list index, so the two lists must be in the same
                                            // order for a row to pair a point with its own record.
                                            _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                                            _jobXml.PointList.GetPoint(iReq, out pnt);

                                            // Records flagged USE_LLH have no grid coordinates or
                                            // deltas, so dashes are written in those columns.
                                            if (pntRec.USE_LLH)
                                            {
                                                // Name, code and memo are still written for a
                                                // USE_LLH record, so the row stays identifiable even
                                                // without grid values.
                                                values1[iReq, 0] = pnt.Name;
                                                values1[iReq, 1] = "-";
                                                values1[iReq, 2] = "-";
                                                values1[iReq, 3] = "-";
                                                values1[iReq, 4] = pnt.Code;
                                                values1[iReq, 5] = "-";
                                                values1[iReq, 6] = "-";
                                                values1[iReq, 7] = "-";
                                                values1[iReq, 8] = pntRec.Memo;
                                                if (type_choice == (int)file_make.Write_plus)
                                                {
                                                    ProcBar__PerformStep();
                                                }

                                            }
                                            else
                                            {
                                                values1[iReq, 0] = pnt.Name;
                                                // In the GMF branch the grid values and deltas go in
                                                // as numbers without char_count rounding, so Excel
                                                // applies its own number display, unlike the
                                                // formatted text of the non-GMF branch.
                                                values1[iReq, 1] = pnt.Grid.North;
                                                values1[iReq, 2] = pnt.Grid.East;
                                                values1[iReq, 3] = pnt.Grid.Elevation;
                                                values1[iReq, 4] = pnt.Code;
                                                // The deltas come from the record, not the point, so
                                                // a row combines the point's grid position with its
                                                // record's ECEF deltas.
                                                values1[iReq, 5] = pntRec.ECEFDeltas.DeltaX;
                                                values1[iReq, 6] = pntRec.ECEFDeltas.DeltaY;
                                                values1[iReq, 7] = pntRec.ECEFDeltas.DeltaZ;
                                                values1[iReq, 8] = pntRec.Memo;
                                                if (type_choice == (int)file_make.Write_plus)
                                                {
                                                    ProcBar__PerformStep();
                                                }

                                            }

                                        }
                                        // Data starts on row 2 under the header, so the last row
                                        // is COUNT + 1. For example, 10 records fill A2:I11.
                                        int _Count_1 = _jobXml.PointRecordList.COUNT + 1;

                                        Range = iWorkSheet.get_Range("A2", "I" + _Count_1);
                                        // Alignment is set on the same rectangle that receives the
                                        // values, so every data cell is centred.
                                        iWorkSheet.get_Range("A2", "I" + _Count_1).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        Range.Value2 = values1;


                                        


                                    }
                                    else {
                                        // The non-GMF header has five titles across A1:E1, with no
                                        // delta or memo columns.
                                        object[,] valuesNoDelta = new object[1, 5];
                                        Range = iWorkSheet.get_Range("A1", "E1");
                                        valuesNoDelta[0, 0] = "포인트명";
                                        valuesNoDelta[0, 1] = "x(N)";
                                        valuesNoDelta[0, 2] = "y(E)";
                                        valuesNoDelta[0, 3] = "z(h)";
                                        valuesNoDelta[0, 4] = "코드명";
                                        Range.Value2 = valuesNoDelta;
                                        iWorkSheet.get_Range("A1", "E1").HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        Range = iWorkSheet.get_Range("A1", "E1");
                                        // Five columns again, matching the A:E range written after
                                        // the loop.
                                        values1 = new object[_jobXml.PointRecordList.COUNT, 5];
                                        for (var iReq = 0; iReq < _jobXml.PointList.COUNT; iReq++)
                                        {

                                            _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                                            _jobXml.PointList.GetPoint(iReq, out pnt);
                                            // Unlike the GMF branch, this branch has no USE_LLH
                                            // test, so a record without grid values still gets its
                                            // stored grid numbers formatted here.
                                            values1[iReq, 0] = pnt.Name;
                                            // The "F" format with char_count rounds to that many
                                            // decimals, so the cell holds text, not a number. For
                                            // example, with char_count 3, 123.45678 becomes
                                            // "123.457".
                                            values1[iReq, 1] = string.Format("{0:F" + char_count + "}", pnt.Grid.North);
                                            values1[iReq, 2] = string.Format("{0:F" + char_count + "}", pnt.Grid.East);
                                            values1[iReq, 3] = string.Format("{0:F" + char_count + "}", pnt.Grid.Elevation);
                                            values1[iReq, 4] = pnt.Code;
                                            if (type_choice == (int)file_make.Write_plus)
                                            {
                                                ProcBar__PerformStep();
                                            }

                                        }
                                        // Same row arithmetic as the GMF branch: with 10 records
                                        // the values fill A2:E11.
                                        int _Count_1 = _jobXml.PointRecordList.COUNT + 1;

                                        Range = iWorkSheet.get_Range("A2", "E" + _Count_1);
                                        iWorkSheet.get_Range("A2", "E" + _Count_1).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                        Range.Value2 = values1;
                                    }

                                    #endregion

                                    break;

                                case 2:

                                    #region 위경도

                                    // Sheet 2 lists WGS84 positions; no record is read here, so
                                    // deleted records are not filtered out on this sheet.
                                    iWorkSheet.Name = "위경도(WGS84)";
                                    object[,] wgsValues = new object[1, 5];
                                    Range = iWorkSheet.get_Range("A1", "E1");
                                    wgsValues[0, 0] = "포인트명";
                                    wgsValues[0, 1] = "Latitude";
                                    wgsValues[0, 2] = "Longitude";
                                    wgsValues[0, 3] = "Altitude";
                                    wgsValues[0, 4] = "코드명";
                                    Range.Value2 = wgsValues;
                                    iWorkSheet.get_Range("A1", "E1").HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    Range = iWorkSheet.get_Range("A1", "E1");
                                    // values1 is sized by the point list here, so the array rows
                                    // and the loop bound agree.
                                    values1 = new object[_jobXml.PointList.COUNT, 5];
                                    for (var iReq = 0; iReq < _jobXml.PointList.COUNT; iReq++)
                                    {

                                        _jobXml.PointList.GetPoint(iReq, out pnt);
                                        values1[iReq, 0] = pnt.Name;
                                        // Latitude and longitude are written as text in
                                        // degree-minute-second form.
                                        values1[iReq, 1] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                        values1[iReq, 2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                        // The ellipsoid height uses the same char_count rounding
                                        // as the grid values, for example char_count 2 turns
                                        // 45.678 into "45.68".
                                        values1[iReq, 3] =
                                            string.Format("{0:F" + char_count + "}", pnt.WGS84.Height);
                                        values1[iReq, 4] = pnt.Code;
                                        if (type_choice == (int)file_make.Write_plus)
                                        {
                                            ProcBar__PerformStep();
                                        }

                                    }
                                    // Data starts on row 2, so with 7 points the values fill
                                    // A2:E8.
                                    int _Count_2 = _jobXml.PointList.COUNT + 1;

                                    Range = iWorkSheet.get_Range("A2", "E" + _Count_2);
                                    iWorkSheet.get_Range("A2", "E" + _Count_2).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    Range.Value2 = values1;

                                    #endregion

                                    break;
                                case 3:

                                    #region 측량성과 { 준행으로 X }

                                    // Sheet 3 is a QC report: a title block in rows 1 to 8, a
                                    // two-row column header in rows 9 and 10, then one row per
                                    // kept record.
                                    iWorkSheet.Name = "성과_QC보고서";
                                    // Rows 1–8 form the report header. Label cells are merged
                                    // across A–C, and value cells to the right are merged and left
                                    // empty for manual entry, except the job name in D1.
                                    Range = iWorkSheet.get_Range("A1", "C1");
                                    Range.MergeCells = true;
                                    Range.Value2 = "작업명";
                                    // The job name is the input file name without folder or
                                    // extension, for example "C:\job\site1.jxl" gives "site1".
                                    Range = iWorkSheet.get_Range("D1", "O1");
                                    Range.MergeCells = true;
                                    Range.Value2 = Path.GetFileNameWithoutExtension(strInputFileName);
                                    Range = iWorkSheet.get_Range("A2", "C2");
                                    Range.MergeCells = true;
                                    Range.Value2 = "관측일자";
                                    Range = iWorkSheet.get_Range("D2", "G2");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("A3", "C3");
                                    Range.MergeCells = true;
                                    Range.Value2 = "관측자";
                                    Range = iWorkSheet.get_Range("D3", "G3");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("A4", "C4");
                                    Range.MergeCells = true;
                                    Range.Value2 = "관측지점명";
                                    Range = iWorkSheet.get_Range("D4", "G4");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("A5", "C5");
                                    Range.MergeCells = true;
                                    Range.Value2 = "작업시작시간";
                                    Range = iWorkSheet.get_Range("D5", "G5");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("A6", "C6");
                                    Range.MergeCells = true;
                                    Range.Value2 = "작업종료시간";
                                    Range = iWorkSheet.get_Range("D6", "G6");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("A7", "C7");
                                    Range.MergeCells = true;
                                    Range.Value2 = "비고";
                                    Range = iWorkSheet.get_Range("D7", "O7");
                                    Range.MergeCells = true;

                                    // The right half of the title block, H to O in rows 2 to 6,
                                    // holds receiver and antenna labels in H:K and empty value
                                    // cells in L:O for manual entry.
                                    Range = iWorkSheet.get_Range("H2", "K2");
                                    Range.MergeCells = true;
                                    Range.Value2 = "GNSS 수신기 제조사/모델";
                                    Range = iWorkSheet.get_Range("L2", "O2");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("H3", "K3");
                                    Range.MergeCells = true;
                                    Range.Value2 = "GNSS 수신기 일련번호";
                                    // The serial number value cell spans only L3:M3, which leaves
                                    // N3 for the firmware label and O3 beside it for its value.
                                    Range = iWorkSheet.get_Range("L3", "M3");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("N3", "N3");
                                    Range.Value2 = "펌웨어 Ver.";
                                    Range = iWorkSheet.get_Range("H4", "K4");
                                    Range.MergeCells = true;
                                    Range.Value2 = "안테나 제조사/모델";
                                    Range = iWorkSheet.get_Range("L4", "O4");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("H5", "K5");
                                    Range.MergeCells = true;
                                    Range.Value2 = "안테나 일련번호";
                                    Range = iWorkSheet.get_Range("L5", "O5");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("H6", "K6");
                                    Range.MergeCells = true;
                                    Range.Value2 = "안테나고";
                                    Range = iWorkSheet.get_Range("L6", "O6");
                                    Range.MergeCells = true;
                                    // Row 8 is one merged cell across A:O that separates the title
                                    // block from the column header.
                                    Range = iWorkSheet.get_Range("A8", "O8");
                                    Range.MergeCells = true;

                                    Range = iWorkSheet.get_Range("N9", "O9");
                                    Range.MergeCells = true;
                                    Range = iWorkSheet.get_Range("N9", "N10");
                                    Range.MergeCells = true;

                                    // The header spans two rows. Single-row titles are merged
                                    // vertically, and the precision and observation groups are
                                    // merged horizontally over their sub-titles.
                                    object[,] values = new object[2, 14];

                                    // The 2×14 array fills A9:N10 in one call; array cells left
                                    // unset stay empty in the sheet.
                                    Range = iWorkSheet.get_Range("A9", "O10");
                                    values[0, 0] = "관측ID";
                                    values[0, 1] = "세션번호";
                                    values[0, 2] = "관측시작";
                                    values[0, 3] = "관측종료";
                                    values[0, 4] = "PDOP";
                                    values[0, 5] = "Epoch수";
                                    values[0, 6] = "위성수";
                                    // The precision group title sits in row 9 over H and I, with
                                    // its sub-titles in row 10.
                                    values[0, 7] = "정밀도(cm)";
                                    values[1, 7] = "수평";
                                    values[1, 8] = "수직";
                                    // The observation group title sits over J to L, and its three
                                    // sub-titles name what each of those columns holds.
                                    values[0, 9] = "관측값(ENh/BLh/dXYZ)";
                                    values[1, 9] = "ENh";
                                    values[1, 10] = "BLh";
                                    values[1, 11] = "dXYZ";
                                    values[0, 12] = "세션평균(m)ENh/BLh/dXYZ";
                                    values[0, 13] = "비고";
                                    Range.Value2 = values;
                                    #region 병합

                                    // The values are written before merging; Excel keeps the
                                    // top-left value of a merged range, and the second-row cells
                                    // of these single-title columns are empty, so no title is
                                    // lost.
                                    iWorkSheet.get_Range("A9", "A10").Merge(Missing);
                                    iWorkSheet.get_Range("B9", "B10").Merge(Missing);
                                    iWorkSheet.get_Range("C9", "C10").Merge(Missing);
                                    iWorkSheet.get_Range("D9", "D10").Merge(Missing);
                                    iWorkSheet.get_Range("E9", "E10").Merge(Missing);
                                    iWorkSheet.get_Range("F9", "F10").Merge(Missing);
                                    iWorkSheet.get_Range("G9", "G10").Merge(Missing);
                                    // H9:I9 and J9:L9 are merged only across row 9, so the
                                    // sub-titles in row 10 stay in separate cells.
                                    iWorkSheet.get_Range("H9", "I9").Merge(Missing);
                                    iWorkSheet.get_Range("J9", "L9").Merge(Missing);
                                    iWorkSheet.get_Range("M9", "M10").Merge(Missing);
                                    iWorkSheet.get_Range("N9", "N10").Merge(Missing);

                                    #endregion 병합
                                    // Centering covers the header block A9:N10, while the memo
                                    // column O is centred later by the sheet-wide alignment.
                                    iWorkSheet.get_Range("A9", "N10").HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    Range = iWorkSheet.get_Range("A9", "N10");
                                    values1 = new object[_jobXml.PointRecordList.COUNT, 15];

                                    // Data rows of the QC sheet start at row 11, below the title
                                    // block in rows 1–8 and the two-row header in rows 9–10.
                                    var excel_count = 11;

                                    // The QC loop walks the record list, so the sheet follows
                                    // record order.
                                    for (var iReq = 0; iReq < _jobXml.PointRecordList.COUNT; iReq++)
                                    {
                                        _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                                        // The point is found by the record's ID, so the
                                        // coordinates belong to the record even when the two lists
                                        // are ordered differently.
                                        _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);
                                        // j counts deleted records so the surviving rows are
                                        // packed upward with index iReq - j.
                                        if (pntRec.Deleted) { j++; }
                                        else
                                        {
                                            // Columns N and O of each data row are merged and hold the
                                            // memo. This cell is written straight to the sheet and is
                                            // not part of the values1 block.
                                            iWorkSheet.get_Range("N" + Convert.ToString(excel_count), "O" + Convert.ToString(excel_count)).Merge(Missing);
                                            Range = iWorkSheet.get_Range("N" + Convert.ToString(excel_count), "O" + Convert.ToString(excel_count));
                                            Range.Value2 = pntRec.Memo;
                                            // excel_count advances only for kept records, so the
                                            // memo row stays equal to 11 + (iReq - j), the same
                                            // row that values1 fills for this record.
                                            excel_count++;

                                            #region 시작시간

                                            // The session number column is left empty on purpose.
                                            values1[iReq - j, 0] = pntRec.Name;
                                            values1[iReq - j, 1] = "";

                                            // A time with GPS week 0 and seconds 0 has no GPS
                                            // time, so the raw fullDate text is used instead. If
                                            // fullDate is null or "0", a dash is written. Any
                                            // other text is taken as a compact date and time, and
                                            // separators are inserted into it. For example,
                                            // "20190305123045" becomes "2019-03-05 12:30:45".
                                            if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                            {
                                                if (pntRec.QC1.StartTime.fullDate == null || pntRec.QC1.StartTime.fullDate == "0")
                                                {
                                                    Degree = "-";
                                                }

                                                else
                                                {
                                                    Degree = pntRec.QC1.StartTime.fullDate;        //문자열 삽입
                                                    // Each insert index counts the characters added by
                                                    // the earlier inserts. The last insert at 16 needs
                                                    // the original text to be at least 12 characters
                                                    // long, or Insert throws
                                                    // ArgumentOutOfRangeException. The text is not
                                                    // checked for digits.
                                                    Degree = Degree.Insert(4, "-");                    //- 넣기
                                                    Degree = Degree.Insert(7, "-");                    //- 넣기
                                                    Degree = Degree.Insert(10, " ");                  //공백 
                                                    Degree = Degree.Insert(13, ":");                    //: 넣기
                                                    Degree = Degree.Insert(16, ":");                    //: 넣기
                                                }

                                            }
                                            else
                                            {
                                                // The "tt" specifier writes the culture's AM/PM
                                                // designator, and the two Replace calls below strip
                                                // its Korean forms. HH is already a 24-hour clock,
                                                // so nothing is lost. A double space is left behind,
                                                // for example "19-03-05 오후 14:30:45" becomes
                                                // "19-03-05  14:30:45". Under a culture with other
                                                // designators the marker would stay in the text.
                                                Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                                Degree = Degree.Replace("오전", "");
                                                Degree = Degree.Replace("오후", "");
                                            }

                                            // The start time goes to column C; the session number
                                            // column B stays empty.
                                            values1[iReq - j, 2] = Degree;

                                            #endregion
                                            #region 종료시간

                                            // The end time follows the same rules as the start
                                            // time, for example a fullDate of "20190305140000"
                                            // gives "2019-03-05 14:00:00".
                                            if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                            {
                                                if (pntRec.QC1.EndTime.fullDate == null || pntRec.QC1.EndTime.fullDate == "0")
                                                {
                                                    Degree = "-";
                                                }

                                                else
                                                {
                                                    Degree = pntRec.QC1.EndTime.fullDate;        //문자열 삽입
                                                    Degree = Degree.Insert(4, "-");                    //- 넣기
                                                    Degree = Degree.Insert(7, "-");                    //- 넣기
                                                    Degree = Degree.Insert(10, " ");                  //공백 
                                                    Degree = Degree.Insert(13, ":");                    //: 넣기
                                                    Degree = Degree.Insert(16, ":");                    //: 넣기
                                                }
                                            }
                                            else
                                            {
                                                Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                                Degree = Degree.Replace("오전", "");
                                                Degree = Degree.Replace("오후", "");
                                            }

                                            // The end time goes to column D, right after the start
                                            // time.
                                            values1[iReq - j, 3] = Degree;

                                            #endregion
                                            // PDOP is shown with 1 decimal. Precision values are
                                            // multiplied by 100 and shown in centimetres with 4
                                            // decimals.
                                            values1[iReq - j, 4] = string.Format("{0:F1}", pntRec.QC1.PDOP);
                                            // The epoch and satellite counts are written as raw
                                            // values, not formatted text.
                                            values1[iReq - j, 5] = pntRec.QC1.NumberOfPositionUsed;
                                            values1[iReq - j, 6] = pntRec.QC1.NumberOfSatellites;
                                            // Precision is stored in metres and shown in
                                            // centimetres, for example a horizontal value of
                                            // 0.0123 gives "1.2300".
                                            values1[iReq - j, 7] = string.Format("{0:F4}", pntRec.Precision.Horizontal * 100D);
                                            values1[iReq - j, 8] = string.Format("{0:F4}", pntRec.Precision.Vertical * 100D);
                                            // Columns J to L hold the grid north, east and
                                            // elevation rounded to char_count decimals.
                                            values1[iReq - j, 9] =
                                                string.Format("{0:F" + char_count + "}", pnt.Grid.North);
                                            values1[iReq - j, 10] =
                                                string.Format("{0:F" + char_count + "}", pnt.Grid.East);
                                            values1[iReq - j, 11] =
                                                string.Format("{0:F" + char_count + "}", pnt.Grid.Elevation);
                                            // The session-average column M holds a single space.
                                            values1[iReq - j, 12] = " ";
                                            if (type_choice == (int)file_make.Write_plus)
                                            {
                                                ProcBar__PerformStep();
                                            }
                                        }

                                    }
                                    // Rows start at 11, so the last data row is COUNT + 10. For
                                    // example, 5 records fill rows 11–15.
                                    int _Count_3 = _jobXml.PointRecordList.COUNT + 10;

                                    // Value2 on a range takes a 2-D array with the same shape.
                                    // A1-style range A11:M spans 13 columns, while values1 is 15
                                    // columns wide. Only the cells the range covers receive
                                    // values.
                                    Range = iWorkSheet.get_Range("A11", "M" + _Count_3);
                                    // Alignment and borders cover the whole sheet from the title
                                    // block down to the last data row.
                                    iWorkSheet.get_Range("A1", "O" + _Count_3).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    // Borders reach down to the last data row counted from the
                                    // record total, including rows left blank when records were
                                    // skipped.
                                    iWorkSheet.get_Range("A1", "O" + _Count_3).Borders.LineStyle = XlLineStyle.xlContinuous;
                                    Range.Value2 = values1;
                                    #endregion

                                    break;
                                case 4:

                                    #region 측량성과
                                    
                                    // Sheet 4 is the results table: WGS84 latitude, longitude and
                                    // height beside the projected grid coordinates.
                                    iWorkSheet.Name = "성과_성과표";
                                    // The 3×7 header array fills A1:G3 in one call; the padding
                                    // spaces inside the titles are kept in the cells.
                                    object[,] values_4_2 = new object[3, 7];
                                    Range = iWorkSheet.get_Range("A1", "G3");
                                    values_4_2[0, 0] = "  측점";
                                    values_4_2[0, 1] = "                   GRS80       ";
                                    values_4_2[1, 1] = "  위도 ";
                                    values_4_2[1, 2] = "  경도 ";
                                    values_4_2[1, 3] = " 타원체고 ";
                                    values_4_2[1, 4] = "         투영평면좌표   ";
                                    values_4_2[2, 4] = " x(N) 좌표[m] ";
                                    values_4_2[2, 5] = " y(E) 좌표[m] ";
                                    values_4_2[2, 6] = " z(H) 좌표[m] ";
                                    Range.Value2 = values_4_2;
                                    // The merges build a three-row header: the station column
                                    // spans A1:A3, the GRS80 title spans B1:F1, each GRS80
                                    // sub-title spans two rows, and the projected title spans
                                    // E2:G2 above the three grid columns.
                                    iWorkSheet.get_Range("A1", "A3").Merge(Missing);
                                    iWorkSheet.get_Range("B1", "F1").Merge(Missing);
                                    iWorkSheet.get_Range("B2", "B3").Merge(Missing);
                                    iWorkSheet.get_Range("C2", "C3").Merge(Missing);
                                    iWorkSheet.get_Range("D2", "D3").Merge(Missing);
                                    iWorkSheet.get_Range("E2", "G2").Merge(Missing);
                                    // Vertical and horizontal centering together place the
                                    // multi-row titles in the middle of their merged cells.
                                    iWorkSheet.get_Range("A1", "G3").VerticalAlignment = XlVAlign.xlVAlignCenter;
                                    iWorkSheet.get_Range("A1", "G3").HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    Range = iWorkSheet.get_Range("A1", "G3");
                                    // values1 is sized by the record count while the loop below
                                    // walks the point list.
                                    values1 = new object[_jobXml.PointRecordList.COUNT, 7];
                                    var excel_count_2 = 0;
                                    JxlPointRecord _PointRecord = new JxlPointRecord();
                                    try
                                    {
                                        _PointRecord = pntRec;
                                    }
                                    catch
                                    {
                                    }
                                    // This loop walks the point list and finds each record by the
                                    // point's ID, the reverse of the QC sheet.
                                    for (var iReq = 0; iReq < _jobXml.PointList.COUNT; iReq++)
                                    {
                                        excel_count_2++;
                                        _jobXml.PointList.GetPoint(iReq, out pnt);
                                        // Here the record is found by the point's ID, not by the
                                        // list index.
                                        _jobXml.PointRecordList.GetRecordByID(pnt.ID, out pntRec);
                                        // A deleted record raises j, so the next kept point is
                                        // written one row higher.
                                        if (pntRec.Deleted) { j++; }
                                        else
                                        {
                                            values1[iReq - j, 0] = pnt.Name;
                                            // Latitude and longitude are written as
                                            // degree-minute-second text through
                                            // _Angle.DegreeToDMS, the same form as on sheet 2.
                                            values1[iReq - j, 1] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                            values1[iReq - j, 2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                            values1[iReq - j, 3] =
                                                string.Format("{0:F" + char_count + "}", pnt.WGS84.Height);
                                            // A USE_LLH record keeps its WGS84 values but gets
                                            // dashes in the three grid columns.
                                            if (pntRec.USE_LLH)
                                            {
                                                values1[iReq - j, 4] = "-";
                                                values1[iReq - j, 5] = "-";
                                                values1[iReq - j, 6] = "-";
                                            }
                                            else
                                            {
                                                values1[iReq - j, 4] = string.Format("{0:F" + char_count + "}", pnt.Grid.North);
                                                values1[iReq - j, 5] = string.Format("{0:F" + char_count + "}", pnt.Grid.East);
                                                values1[iReq - j, 6] = string.Format("{0:F" + char_count + "}", pnt.Grid.Elevation);
                                            }
                                            if (type_choice == (int)file_make.Write_plus)
                                            {
                                                ProcBar__PerformStep();
                                            }
                                        }
                                    }
                                    int te_2 = 0;
                                    // Data starts on row 4 under the three header rows, so the
                                    // last row is COUNT + 3. Alignment reaches two rows further
                                    // down.
                                    int _Count_4 = _jobXml.PointRecordList.COUNT + 3;
                                    te_2 = _Count_4 + 2;
                                    // Values go to rows 4 to COUNT + 3, for example 6 records fill
                                    // A4:G9.
                                    Range = iWorkSheet.get_Range("A4", "G" + _Count_4);
                                    iWorkSheet.get_Range("A4", "G" + te_2).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                                    Range.Value2 = values1;
                                    #endregion

                                    break;

                                default:
                                    break;
                            }
                        }

                        // Column widths are fitted after each sheet is filled. Sheet 1 is selected
                        // again so the workbook opens on the first sheet.
                        iWorkSheet.Columns.AutoFit();
                        iWorkSheet = (Worksheet)BBWorkBook.Worksheets.get_Item(1);
                        iWorkSheet.Select(Type.Missing);

                    }

                }

                #endregion

                #region NOT_PN_CAD_USER_NEWPT

                else if (choice == (int)file_make.EXPORT_USER)
                {
                    // The column layout is read from HKEY_LOCAL_MACHINE. If the key does not
                    // exist or holds no values, the default column list below is used.
                    regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\Excel\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                    // Collect holds the column titles in order; its Count sets the width of the
                    // header array and of values2.
                    List<string> Collect = new List<string>();
                    // The custom list is read only when the key exists and holds at least one
                    // value; otherwise the default list in the outer else is used.
                    if (regKey != null && regKey.ValueCount > 0)
                    {
                        if (regKey.ValueCount > 0)
                        {
                            try
                            {
                                // The registry value is a comma-separated list of column titles,
                                // used in the given order. Entries are not trimmed, so a space
                                // after a comma becomes part of the title. A title that matches
                                // none of the names tested below leaves its column empty.
                                collectname = regKey.GetValue("사용자정의_컬럼").ToString();
                                // An empty string or the literal text "null" counts as no custom
                                // list, and the default columns are used.
                                if (collectname != null && collectname != "" && collectname != "null")
                                {
                                    // For example "포인트명,X좌표,위도" gives three columns, A to C,
                                    // holding the name, grid north and latitude.
                                    string[] _worldslit = collectname.Split(',');
                                    foreach (var data in _worldslit)
                                    {
                                        Collect.Add(data);
                                    }
                                }
                                else
                                {
                                    #region List_ADD

                                    // The default list has 19 titles, each of which matches one
                                    // branch of the cell loop below, so every default column is
                                    // filled or left blank on purpose.
                                    Collect.Add("포인트명");
                                    Collect.Add("X좌표");
                                    Collect.Add("Y좌표");
                                    Collect.Add("Z좌표");
                                    Collect.Add("코드명");
                                    Collect.Add("위도");
                                    Collect.Add("경도");
                                    Collect.Add("관측ID");
                                    Collect.Add("세션번호");
                                    Collect.Add("관측시작시간");
                                    Collect.Add("관측종료시간");
                                    Collect.Add("PDOP");
                                    Collect.Add("Epoch수");
                                    Collect.Add("위성수");
                                    Collect.Add("수평정밀도(cm)");
                                    Collect.Add("수직정밀도(cm)");
                                    Collect.Add("관측값");
                                    Collect.Add("세션평균");
                                    Collect.Add("비고");

                                    #endregion
                                }
                            }
                            catch (Exception E)
                            {
                                // The default columns are used only for a null reference. Any
                                // other exception leaves Collect empty.
                                if (E is NullReferenceException || E.Message == "개체 참조가 개체의 인스턴스로 설정되지 않았습니다.")
                                {
                                    #region List_ADD

                                    // The same default list is used when reading the value throws
                                    // a null reference, which is how a missing named value shows
                                    // up.
                                    Collect.Add("포인트명");
                                    Collect.Add("X좌표");
                                    Collect.Add("Y좌표");
                                    Collect.Add("Z좌표");
                                    Collect.Add("코드명");
                                    Collect.Add("위도");
                                    Collect.Add("경도");
                                    Collect.Add("관측ID");
                                    Collect.Add("세션번호");
                                    Collect.Add("관측시작시간");
                                    Collect.Add("관측종료시간");
                                    Collect.Add("PDOP");
                                    Collect.Add("Epoch수");
                                    Collect.Add("위성수");
                                    Collect.Add("수평정밀도(cm)");
                                    Collect.Add("수직정밀도(cm)");
                                    Collect.Add("관측값");
                                    Collect.Add("세션평균");
                                    Collect.Add("비고");

                                    #endregion
                                }
                            }
                            // The key is closed here, after its value has been read.
                            regKey.Close();
                        }
                    }
                    else
                    {
                        #region List_ADD

                        // The default list is used when the key is missing or holds no values at
                        // all.
                        Collect.Add("포인트명");
                        Collect.Add("X좌표");
                        Collect.Add("Y좌표");
                        Collect.Add("Z좌표");
                        Collect.Add("코드명");
                        Collect.Add("위도");
                        Collect.Add("경도");
                        Collect.Add("관측ID");
                        Collect.Add("세션번호");
                        Collect.Add("관측시작시간");
                        Collect.Add("관측종료시간");
                        Collect.Add("PDOP");
                        Collect.Add("Epoch수");
                        Collect.Add("위성수");
                        Collect.Add("수평정밀도(cm)");
                        Collect.Add("수직정밀도(cm)");
                        Collect.Add("관측값");
                        Collect.Add("세션평균");
                        Collect.Add("비고");

                        #endregion
                    }
                    // Excel_COUNT is the letter of the last used column; for example 5 titles give
                    // Collect.Count - 1 = 4, so the header range is A1:E1.
                    string Excel_COUNT = null;
                    // The header range needs the letter of the last column. Only 1 to 19 columns
                    // (A–S) are mapped. The default list has exactly 19 entries, so it ends at S.
                    // Any other count leaves Excel_COUNT null.
                    switch (Collect.Count - 1)
                    {
                        case 0:
                            Excel_COUNT = "A";
                            break;
                        case 1:
                            Excel_COUNT = "B";
                            break;
                        case 2:
                            Excel_COUNT = "C";
                            break;
                        case 3:
                            Excel_COUNT = "D";
                            break;
                        case 4:
                            Excel_COUNT = "E";
                            break;
                        case 5:
                            Excel_COUNT = "F";
                            break;
                        case 6:
                            Excel_COUNT = "G";
                            break;
                        case 7:
                            Excel_COUNT = "H";
                            break;
                        case 8:
                            Excel_COUNT = "I";
                            break;
                        case 9:
                            Excel_COUNT = "J";
                            break;
                        case 10:
                            Excel_COUNT = "K";
                            break;
                        case 11:
                            Excel_COUNT = "L";
                            break;
                        case 12:
                            Excel_COUNT = "M";
                            break;
                        case 13:
                            Excel_COUNT = "N";
                            break;
                        case 14:
                            Excel_COUNT = "O";
                            break;
                        case 15:
                            Excel_COUNT = "P";
                            break;
                        case 16:
                            Excel_COUNT = "Q";
                            break;
                        case 17:
                            Excel_COUNT = "R";
                            break;
                        case 18:
                            Excel_COUNT = "S";
                            break;
                        default:
                            break;
                    }
                    // The custom layout writes only the first sheet.
                    iWorkSheet = excelSheets[1] as Worksheet;
                    iWorkSheet.Activate();
                    iWorkSheet = (Worksheet)BBWorkBook.Worksheets.get_Item(1);
                    // The header range runs from A1 to the last column letter in row 1.
                    Range range = iWorkSheet.get_Range("A1", Excel_COUNT + "1");
                    // values2 has one row per record and one column per title, in the same order
                    // as Collect.
                    object[,] values2 = new object[_jobXml.PointRecordList.COUNT, Collect.Count];
                    iWorkSheet.Name = "사용자 정의";
                    object[,] valuesuser = new object[1, Collect.Count];
                    Range = iWorkSheet.get_Range("A1", Excel_COUNT + "1");

                    #region Title
                    // The titles are copied into a 1-row array so the whole header is written in
                    // one call.
                    for (int i = 0; i < Collect.Count; i++)
                    {
                        valuesuser[0, i] = Collect[i];
                    }
                    Range.Value2 = valuesuser;
                    iWorkSheet.get_Range("A1", Excel_COUNT + "1").HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    Range = iWorkSheet.get_Range("A1", Excel_COUNT + "1");

                    #endregion

                    values2 = new object[_jobXml.PointRecordList.COUNT, Collect.Count];

                    // The point and the record are read by the same index here, as on the grid
                    // sheet, not by ID.
                    for (var iReq = 0; iReq < _jobXml.PointList.COUNT; iReq++)
                    {
                        _jobXml.PointList.GetPoint(iReq, out pnt);
                        _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                        // A deleted record raises j, so later rows move up and no blank row is
                        // left.
                        if (pntRec.Deleted) { j++; }
                        else
                        {

                            #region 항목별 추가
                            // Each cell is chosen by exact string comparison with the column
                            // title. Titles are matched case-sensitively, and unknown titles leave
                            // the cell null.
                            for (int i = 0; i < Collect.Count; i++)
                            {
                                if (Collect[i] == "코드명")
                                {
                                    values2[iReq - j, i] = pnt.Code;
                                }
                                else if (Collect[i] == "포인트명")
                                {
                                    values2[iReq - j, i] = pnt.Name;
                                }
                                else if (Collect[i] == "X좌표")
                                {
                                    // USE_LLH records get a dash instead of grid values, the same
                                    // rule as sheet 4.
                                    if (pntRec.USE_LLH)
                                    {
                                        values2[iReq - j, i] = "-";
                                    }
                                    else
                                    {
                                        values2[iReq - j, i] = string.Format("{0:F" + char_count + "}", pnt.Grid.North);
                                    }

                                }
                                else if (Collect[i] == "Y좌표")
                                {
                                    if (pntRec.USE_LLH)
                                    {
                                        values2[iReq - j, i] = "-";
                                    }
                                    else
                                    {
                                        values2[iReq - j, i] = string.Format("{0:F" + char_count + "}", pnt.Grid.East);
                                    }
                                }
                                else if (Collect[i] == "Z좌표")
                                {
                                    if (pntRec.USE_LLH)
                                    {
                                        values2[iReq - j, i] = "-";
                                    }
                                    else
                                    {
                                        values2[iReq - j, i] = string.Format("{0:F" + char_count + "}", pnt.Grid.Elevation);
                                    }
                                }
                                else if (Collect[i] == "위도")
                                {
                                    // Latitude and longitude use the same degree-minute-second
                                    // text as the WGS84 sheet.
                                    values2[iReq - j, i] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                }
                                else if (Collect[i] == "경도")
                                {
                                    values2[iReq - j, i] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                }
                                else if (Collect[i] == "관측ID")
                                {
                                    // The observation ID column takes the point's ID, not the
                                    // record's name.
                                    values2[iReq - j, i] = pnt.ID;
                                }
                                else if (Collect[i] == "세션번호")
                                {
                                    // The session number column is written as an empty string.
                                    values2[iReq - j, i] = "";
                                }
                                else if (Collect[i] == "관측시작시간")
                                {

                                    // The start and end time columns use the same fullDate or
                                    // GPS-time rules as the QC sheet.
                                    if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                    {
                                        if (pntRec.QC1.StartTime.fullDate == null || pntRec.QC1.StartTime.fullDate == "0")
                                        {
                                            Degree = "-";
                                        }

                                        else
                                        {
                                            Degree = pntRec.QC1.StartTime.fullDate;        //문자열 삽입
                                            Degree = Degree.Insert(4, "-");                    //- 넣기
                                            Degree = Degree.Insert(7, "-");                    //- 넣기
                                            Degree = Degree.Insert(10, " ");                  //공백 
                                            Degree = Degree.Insert(13, ":");                    //: 넣기
                                            Degree = Degree.Insert(16, ":");                    //: 넣기
                                        }

                                    }
                                    else
                                    {
                                        Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                        Degree = Degree.Replace("오전", "");
                                        Degree = Degree.Replace("오후", "");
                                    }

                                    values2[iReq - j, i] = Degree;
                                }
                                else if (Collect[i] == "관측종료시간")
                                {
                                    if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                    {
                                        if (pntRec.QC1.EndTime.fullDate == null || pntRec.QC1.EndTime.fullDate == "0")
                                        {
                                            Degree = "-";
                                        }

                                        else
                                        {
                                            Degree = pntRec.QC1.EndTime.fullDate;        //문자열 삽입
                                            Degree = Degree.Insert(4, "-");                    //- 넣기
                                            Degree = Degree.Insert(7, "-");                    //- 넣기
                                            Degree = Degree.Insert(10, " ");                  //공백 
                                            Degree = Degree.Insert(13, ":");                    //: 넣기
                                            Degree = Degree.Insert(16, ":");                    //: 넣기
                                        }
                                    }
                                    else
                                    {
                                        Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                        Degree = Degree.Replace("오전", "");
                                        Degree = Degree.Replace("오후", "");
                                    }
                                    values2[iReq - j, i] = Degree;
                                }
                                else if (Collect[i] == "PDOP")
                                {
                                    // PDOP is shown with one decimal, for example 1.83 becomes
                                    // "1.8".
                                    values2[iReq - j, i] = string.Format("{0:F1}", pntRec.QC1.PDOP);
                                }
                                else if (Collect[i] == "Epoch수")
                                {
                                    // The epoch and satellite counts go in as raw values, as on
                                    // the QC sheet.
                                    values2[iReq - j, i] = pntRec.QC1.NumberOfPositionUsed;
                                }
                                else if (Collect[i] == "위성수")
                                {
                                    values2[iReq - j, i] = pntRec.QC1.NumberOfSatellites;
                                }
                                else if (Collect[i] == "수평정밀도(cm)")
                                {
                                    // Horizontal and vertical precision are shown in centimetres
                                    // with 4 decimals, for example 0.0085 m gives "0.8500".
                                    values2[iReq - j, i] = string.Format("{0:F4}", (pntRec.Precision.Horizontal * 100D));

                                }
                                else if (Collect[i] == "수직정밀도(cm)")
                                {
                                    values2[iReq - j, i] = string.Format("{0:F4}", pntRec.Precision.Vertical * 100D);
                                }
                                else if (Collect[i] == "관측값")
                                {
                                    // The three grid values are joined with their default ToString
                                    // form, without the char_count rounding used elsewhere.
                                    values2[iReq - j, i] = pnt.Grid.North + "," + pnt.Grid.East + "," + pnt.Grid.Elevation;
                                }
                                else if (Collect[i] == "세션평균")
                                {
                                    // The session average and memo columns are left as empty
                                    // strings in this layout.
                                    values2[iReq - j, i] = "";
                                }
                                else if (Collect[i] == "비고")
                                {
                                    values2[iReq - j, i] = "";
                                }


                            }
                            // One progress step is raised per kept row, after all its columns are
                            // set.
                            if (type_choice == (int)file_make.Write_plus)
                            {
                                ProcBar__PerformStep();
                            }
                            #endregion
                        }
                    }
                    // Data rows are 2 to COUNT + 1, for example 8 records fill A2 through row 9 of
                    // the last column.
                    int _Count_5 = _jobXml.PointRecordList.COUNT + 1;
                    Range = iWorkSheet.get_Range("A2", Excel_COUNT + _Count_5);
                    iWorkSheet.get_Range("A2", Excel_COUNT + _Count_5).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    Range.Value2 = values2;

                    // Column widths are fitted after the data is written, so they follow the
                    // widest title or value.
                    iWorkSheet.Columns.AutoFit();


                    // j is reset because it is shared by all export layouts.
                    j = 0;
                }

                #endregion

                #region NOT_PN_CAD_USER_NEWPT_second

                    #region 지적재조사양식
                else if (choice == (int)file_make.EXPOPRT_CAD)
                {
                    // The cadastral form writes only the first sheet of the workbook.
                    iWorkSheet = excelSheets[1] as Worksheet;
                    iWorkSheet.Activate();
                    iWorkSheet = (Worksheet)BBWorkBook.Worksheets.get_Item(1);
                    iWorkSheet.Name = "지적재조사양식";
                    // _StartExcelIndex is the next sheet row to write; it is set to 13 in both
                    // branches below and grows by one per written row.
                    var _StartExcelIndex = 0;
                    // If a base-station survey is present, the single-base RTK form is used.
                    // Otherwise the network RTK form is used. ExcelFormat lays out the template,
                    // and data rows start at row 13.
                    if (_jobXml.BaseSurveyList.COUNT > 0)
                    {
                        // ExcelFormat receives the sheet and the form title and returns the sheet
                        // to write to, which then replaces iWorkSheet.
                        iWorkSheet = ExcelFormat(iWorkSheet, "단일기준국 RTK 위성측량 관측기록부");
                        _StartExcelIndex = 13;
                        for (var iReq = 0; iReq < _jobXml.PointRecordList.COUNT; iReq++)
                        {
                            _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                            _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);
                            // Deleted records and points with an empty name are skipped; the row
                            // index advances only for written rows, so the skips leave no gaps.
                            if (pntRec.Deleted)
                            {
                                j++;
                            }
                            else if (pnt.Name == "")
                            {
                                j++;
                            }
                            else
                            {
                                // Each cell is written with its own range call, one COM call per
                                // cell, unlike the array blocks of the four-sheet layout.
                                Range = iWorkSheet.get_Range("A" + _StartExcelIndex, "A" + _StartExcelIndex);
                                // The single-base form writes the point's name, while the network
                                // form below writes the record's name.
                                Range.Value2 = pnt.Name;
                                Range = iWorkSheet.get_Range("B" + _StartExcelIndex, "B" + _StartExcelIndex);
                                if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                {
                                    if (pntRec.QC1.StartTime.fullDate == null || pntRec.QC1.StartTime.fullDate == "0")
                                    {
                                        Degree = "-";
                                    }

                                    else
                                    {
                                        Degree = pntRec.QC1.StartTime.fullDate;        //문자열 삽입
                                        Degree = Degree.Insert(4, "-");                    //- 넣기
                                        Degree = Degree.Insert(7, "-");                    //- 넣기
                                        Degree = Degree.Insert(10, " ");                  //공백 
                                        Degree = Degree.Insert(13, ":");                    //: 넣기
                                        Degree = Degree.Insert(16, ":");                    //: 넣기
                                    }

                                }
                                else
                                {
                                    Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                    Degree = Degree.Replace("오전", "");
                                    Degree = Degree.Replace("오후", "");
                                }
                                // The start time goes to column B and the end time to column C.
                                Range.Value2 = Degree;
                                Range = iWorkSheet.get_Range("C" + _StartExcelIndex, "C" + _StartExcelIndex);
                                if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                {
                                    if (pntRec.QC1.EndTime.fullDate == null || pntRec.QC1.EndTime.fullDate == "0")
                                    {
                                        Degree = "-";
                                    }

                                    else
                                    {
                                        Degree = pntRec.QC1.EndTime.fullDate;        //문자열 삽입
                                        Degree = Degree.Insert(4, "-");                    //- 넣기
                                        Degree = Degree.Insert(7, "-");                    //- 넣기
                                        Degree = Degree.Insert(10, " ");                  //공백 
                                        Degree = Degree.Insert(13, ":");                    //: 넣기
                                        Degree = Degree.Insert(16, ":");                    //: 넣기
                                    }
                                }
                                else
                                {
                                    Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                    Degree = Degree.Replace("오전", "");
                                    Degree = Degree.Replace("오후", "");
                                }
                                Range.Value2 = Degree;
                                Range = iWorkSheet.get_Range("D" + _StartExcelIndex, "D" + _StartExcelIndex);
                                // Column D holds the number of epochs used.
                                Range.Value2 = pntRec.QC1.NumberOfPositionUsed;
                                Range = iWorkSheet.get_Range("E" + _StartExcelIndex, "E" + _StartExcelIndex);
                                // The horizontal and vertical precision are shown in centimetres
                                // with 3 decimals.
                                Range.Value2 = Range.Value2 = string.Format("{0:F3}", pntRec.Precision.Horizontal * 100D);
                                Range = iWorkSheet.get_Range("F" + _StartExcelIndex, "F" + _StartExcelIndex);
                                // Vertical precision follows in column F with the same centimetre
                                // scaling, for example 0.0152 m gives "1.520".
                                Range.Value2 = string.Format("{0:F3}", pntRec.Precision.Vertical * 100D);
                                Range = iWorkSheet.get_Range("G" + _StartExcelIndex, "G" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F" + char_count + "}", pnt.Grid.North);
                                Range = iWorkSheet.get_Range("H" + _StartExcelIndex, "H" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F" + char_count + "}", pnt.Grid.East);
                                Range = iWorkSheet.get_Range("I" + _StartExcelIndex, "I" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F" + char_count + "}", pnt.Grid.Elevation);
                                Range = iWorkSheet.get_Range("J" + _StartExcelIndex, "J" + _StartExcelIndex);
                                // J to L hold PDOP, HDOP and VDOP with one decimal each.
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.PDOP);
                                Range = iWorkSheet.get_Range("K" + _StartExcelIndex, "K" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.HDOP);
                                Range = iWorkSheet.get_Range("L" + _StartExcelIndex, "L" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.VDOP);
                                // Columns M and N of each data row are merged and left empty for
                                // the remarks.
                                Range = iWorkSheet.get_Range("M" + _StartExcelIndex, "N" + _StartExcelIndex);
                                Range.MergeCells = true;
                                // The row index advances only after a written row, so the last
                                // written row is _StartExcelIndex - 1.
                                _StartExcelIndex++;
                                if (type_choice == (int)file_make.Write_plus)
                                {
                                    ProcBar__PerformStep();
                                }

                            }

                        }
                        // The font, alignment and border block runs from row 11, inside the
                        // template header, down to the last written data row. If no row was
                        // written, it ends at row 12.
                        Range = iWorkSheet.get_Range("A11", "N" + (_StartExcelIndex - 1));
                        // Font size 9 applies to the whole block from row 11 to the last written
                        // row.
                        Range.Font.Size = 9;
                        iWorkSheet.get_Range("A11", "N" + (_StartExcelIndex - 1)).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        iWorkSheet.get_Range("A11", "N" + (_StartExcelIndex - 1)).Borders.LineStyle = XlLineStyle.xlContinuous;
                    }
                    else
                    {
                        // The network form is filled the same way as the single-base form, with
                        // these differences: the record's name in column A, no empty-name check,
                        // and font size 10.
                        iWorkSheet = ExcelFormat(iWorkSheet, "네트워크 RTK 위성측량 관측기록부");
                        _StartExcelIndex = 13;
                        for (var iReq = 0; iReq < _jobXml.PointRecordList.COUNT; iReq++)
                        {
                            // A record whose lookup throws is skipped with continue; it gets no
                            // row and does not raise j.
                            try
                            {
                                _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                                _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);
                            }
                            catch { continue; }

                            // j is counted for deleted records, but rows here are placed by
                            // _StartExcelIndex, so j does not affect where a row lands.
                            if (pntRec.Deleted)
                            {
                                j++;
                            }
                            else
                            {
                                Range = iWorkSheet.get_Range("A" + _StartExcelIndex, "A" + _StartExcelIndex);
                                Range.Value2 = pntRec.Name;
                                Range = iWorkSheet.get_Range("B" + _StartExcelIndex, "B" + _StartExcelIndex);
                                if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                {
                                    if (pntRec.QC1.StartTime.fullDate == null || pntRec.QC1.StartTime.fullDate == "0")
                                    {
                                        Degree = "-";
                                    }

                                    else
                                    {
                                        Degree = pntRec.QC1.StartTime.fullDate;        //문자열 삽입
                                        Degree = Degree.Insert(4, "-");                    //- 넣기
                                        Degree = Degree.Insert(7, "-");                    //- 넣기
                                        Degree = Degree.Insert(10, " ");                  //공백 
                                        Degree = Degree.Insert(13, ":");                    //: 넣기
                                        Degree = Degree.Insert(16, ":");                    //: 넣기
                                    }

                                }
                                else
                                {
                                    Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                    Degree = Degree.Replace("오전", "");
                                    Degree = Degree.Replace("오후", "");
                                }
                                Range.Value2 = Degree;
                                Range = iWorkSheet.get_Range("C" + _StartExcelIndex, "C" + _StartExcelIndex);
                                if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                {
                                    if (pntRec.QC1.EndTime.fullDate == null || pntRec.QC1.EndTime.fullDate == "0")
                                    {
                                        Degree = "-";
                                    }

                                    else
                                    {
                                        Degree = pntRec.QC1.EndTime.fullDate;        //문자열 삽입
                                        Degree = Degree.Insert(4, "-");                    //- 넣기
                                        Degree = Degree.Insert(7, "-");                    //- 넣기
                                        Degree = Degree.Insert(10, " ");                  //공백 
                                        Degree = Degree.Insert(13, ":");                    //: 넣기
                                        Degree = Degree.Insert(16, ":");                    //: 넣기
                                    }
                                }
                                else
                                {
                                    Degree = string.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                    Degree = Degree.Replace("오전", "");
                                    Degree = Degree.Replace("오후", "");
                                }
                                Range.Value2 = Degree;
                                Range = iWorkSheet.get_Range("D" + _StartExcelIndex, "D" + _StartExcelIndex);
                                Range.Value2 = pntRec.QC1.NumberOfPositionUsed;
                                Range = iWorkSheet.get_Range("E" + _StartExcelIndex, "E" + _StartExcelIndex);
                                // Degree is reused here for the horizontal precision text before
                                // it goes to column E.
                                Degree = string.Format("{0:F3}", pntRec.Precision.Horizontal * 100D);
                                Range.Value2 = Degree;
                                Range = iWorkSheet.get_Range("F" + _StartExcelIndex, "F" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F3}", pntRec.Precision.Vertical * 100D);
                                Range = iWorkSheet.get_Range("G" + _StartExcelIndex, "G" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F" + char_count + "}", pnt.Grid.North);
                                Range = iWorkSheet.get_Range("H" + _StartExcelIndex, "H" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F" + char_count + "}", pnt.Grid.East);
                                Range = iWorkSheet.get_Range("I" + _StartExcelIndex, "I" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F" + char_count + "}", pnt.Grid.Elevation);
                                Range = iWorkSheet.get_Range("J" + _StartExcelIndex, "J" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.PDOP);
                                Range = iWorkSheet.get_Range("K" + _StartExcelIndex, "K" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.HDOP);
                                Range = iWorkSheet.get_Range("L" + _StartExcelIndex, "L" + _StartExcelIndex);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.VDOP);
                                Range = iWorkSheet.get_Range("M" + _StartExcelIndex, "N" + _StartExcelIndex);
                                Range.MergeCells = true;
                                _StartExcelIndex++;
                                if (type_choice == (int)file_make.Write_plus)
                                {
                                    ProcBar__PerformStep();
                                }

                            }

                        }
                        // The formatted block runs from row 11 to the last written row, as in the
                        // single-base form.
                        Range = iWorkSheet.get_Range("A11", "N" + (_StartExcelIndex - 1));
                        // The network form uses font size 10, while the single-base form uses size
                        // 9.
                        Range.Font.Size = 10;
                        iWorkSheet.get_Range("A11", "N" + (_StartExcelIndex - 1)).HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        iWorkSheet.get_Range("A11", "N" + (_StartExcelIndex - 1)).Borders.LineStyle = XlLineStyle.xlContinuous;

                    }
                    // One blank row is left after the data, followed by four merged note rows
                    // across A–N.
                    _StartExcelIndex++;
                    // For example, if the last data row is 20, the index is 21 after the loop and
                    // becomes 22 here, so the four note rows are 22 to 25 and row 21 stays blank.
                    Range = iWorkSheet.get_Range("A" + _StartExcelIndex, "N" + _StartExcelIndex);
                    Range.MergeCells = true;
                    Range.Value2 = "※ 비고란에는 수시로 측정시작 시간을 기록하고, 신호단절/재초기화 등 필요한 조치사항, 관측 환경 등을 기록한다.";
                    // Each later note moves down one row, with A:N merged again for each.
                    _StartExcelIndex++;
                    Range = iWorkSheet.get_Range("A" + _StartExcelIndex, "N" + _StartExcelIndex);
                    Range.MergeCells = true;
                    Range.Value2 = "※ 이동 측량의 경우에는 안테나폴을 이용하며, 규격에 나와 있는 높이를 기록한다.";
                    _StartExcelIndex++;
                    Range = iWorkSheet.get_Range("A" + _StartExcelIndex, "N" + _StartExcelIndex);
                    Range.MergeCells = true;
                    Range.Value2 = "※ 이동관측점의 경우에는 필요한 일부점만 기록";
                    _StartExcelIndex++;
                    Range = iWorkSheet.get_Range("A" + _StartExcelIndex, "N" + _StartExcelIndex);
                    Range.MergeCells = true;
                    Range.Value2 = "※ 부속 소프트웨어의 출력물이 있을 경우 출력물로 대체 가능";
                }

                    #endregion

                #endregion

                #region NOT_PN_CAD_USER_NEWPT_another

                else if (choice == (int)file_make.EXPOPRT_NEWPT)
                {

                    // The new-point table also writes only the first sheet.
                    iWorkSheet = excelSheets[1] as Worksheet;
                    iWorkSheet.Activate();
                    iWorkSheet = (Worksheet)BBWorkBook.Worksheets.get_Item(1);
                    // The sheet name and the title passed to ExcelFormat are the same text.
                    iWorkSheet.Name = "Network-RTK(VRS)측량 성과표";
                    string[] _StringArray = null;
                    // Data rows of the network-RTK sheet start at row 6, below the header in rows
                    // 3–5 that ExcelFormat builds.
                    var Line_i = 6;
                    iWorkSheet = ExcelFormat(iWorkSheet, "Network-RTK(VRS)측량 성과표");

                    for (var iReq = 0; iReq < _jobXml.PointRecordList.COUNT; iReq++)
                    {

                        _jobXml.PointRecordList.GetPoint(iReq, out pntRec);
                        // The point is found by the record's ID, so rows follow record order.
                        _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);
                        // A deleted record is skipped and Line_i does not advance, so no blank row
                        // is left.
                        if (pntRec.Deleted)
                        {
                            j++;
                        }
                        else
                        {
                           
                                
                                Range = iWorkSheet.get_Range("A" + Line_i, "A" + Line_i);
                                // Column A holds the record's name.
                                Range.Value2 = pntRec.Name;
                                // A four-digit year is used here, unlike the two-digit year in the
                                // other layouts. The date cell receives "yyyy-MM-dd".
                                Degree = string.Format("{0:yyyy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                Degree = Degree.Replace("오전", "");
                                Degree = Degree.Replace("오후", "");

                                // After the AM/PM marker is removed, the string holds two spaces,
                                // for example "2019-03-05  14:30:45". Split(' ') therefore gives
                                // ["2019-03-05", "", "14:30:45"]. That is why the time is read
                                // from index 2 and not index 1. If the format string or the
                                // Replace calls change, this index must change with them.
                                _StringArray = Degree.Split(' ');
                                Range = iWorkSheet.get_Range("B" + Line_i, "B" + Line_i);
                                // Column B gets the date part and column C the time part of the
                                // split string.
                                Range.Value2 = _StringArray[0];
                                Range = iWorkSheet.get_Range("C" + Line_i, "C" + Line_i);
                                Range.Value2 = _StringArray[2];

                                int Degree_int_D = 0, Degree_int_E = 0;
                                double Degree_double_F = 0;

                                // The angle is split into integer degrees, integer minutes and
                                // decimal seconds. The d2 and d3 formats zero-pad the value, for
                                // example 5 gives "05". Longitude degrees use three digits, so 127
                                // stays "127" and 37 becomes "037". Seconds are written with 4
                                // decimals.
                                GeoLibrary.DegreeToDMS(pnt.WGS84.Latitude, out Degree_int_D, out Degree_int_E, out Degree_double_F);
                                // D to F hold latitude as two-digit degrees, two-digit minutes and
                                // seconds with 4 decimals, for example 37.5 gives "37", "30",
                                // "0.0000".
                                Range = iWorkSheet.get_Range("D" + Line_i, "D" + Line_i);
                                Range.Value2 = String.Format("{0:d2}", Degree_int_D);
                                Range = iWorkSheet.get_Range("E" + Line_i, "E" + Line_i);
                                Range.Value2 = String.Format("{0:d2}", Degree_int_E);
                                Range = iWorkSheet.get_Range("F" + Line_i, "F" + Line_i);
                                Range.Value2 = String.Format("{0:f4}", Degree_double_F);
                                GeoLibrary.DegreeToDMS(pnt.WGS84.Longitude, out Degree_int_D, out Degree_int_E, out Degree_double_F);
                                Range = iWorkSheet.get_Range("G" + Line_i, "G" + Line_i);
                                Range.Value2 = String.Format("{0:d3}", Degree_int_D);
                                Range = iWorkSheet.get_Range("H" + Line_i, "H" + Line_i);
                                Range.Value2 = String.Format("{0:d2}", Degree_int_E);
                                Range = iWorkSheet.get_Range("I" + Line_i, "I" + Line_i);
                                Range.Value2 = String.Format("{0:f4}", Degree_double_F);
                                Range = iWorkSheet.get_Range("J" + Line_i, "J" + Line_i);
                                // The ellipsoid height uses its default ToString form, with no
                                // fixed number of decimals.
                                Range.Value2 = pnt.WGS84.Height.ToString();

                                // N to P hold grid north, east and elevation with a fixed 4
                                // decimals; char_count is not used in this layout.
                                Range = iWorkSheet.get_Range("N" + Line_i, "N" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pnt.Grid.North);
                                Range = iWorkSheet.get_Range("O" + Line_i, "O" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pnt.Grid.East);
                                Range = iWorkSheet.get_Range("P" + Line_i, "P" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pnt.Grid.Elevation);

                                // The same north, east and elevation sigma values fill both K–M
                                // and Q–S.
                                Range = iWorkSheet.get_Range("K" + Line_i, "K" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pntRec.QC3.SigmaNorth);
                                Range = iWorkSheet.get_Range("Q" + Line_i, "Q" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pntRec.QC3.SigmaNorth);

                                Range = iWorkSheet.get_Range("L" + Line_i, "L" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pntRec.QC3.SigmaEast);
                                Range = iWorkSheet.get_Range("R" + Line_i, "R" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pntRec.QC3.SigmaEast);

                                Range = iWorkSheet.get_Range("M" + Line_i, "M" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pntRec.QC3.SigmaElevation);
                                Range = iWorkSheet.get_Range("S" + Line_i, "S" + Line_i);
                                Range.Value2 = string.Format("{0:F4}", pntRec.QC3.SigmaElevation);

                                Range = iWorkSheet.get_Range("T" + Line_i, "T" + Line_i);
                                // Column T holds the satellite count as a raw value.
                                Range.Value2 = pntRec.QC1.NumberOfSatellites;
                                Range = iWorkSheet.get_Range("U" + Line_i, "U" + Line_i);
                                // Column U always receives the text "0".
                                Range.Value2 = "0";

                                Range = iWorkSheet.get_Range("V" + Line_i, "V" + Line_i);
                                // V to Y hold GDOP, PDOP, HDOP and VDOP, each with one decimal.
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.GDOP);
                                Range = iWorkSheet.get_Range("W" + Line_i, "W" + Line_i);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.PDOP);
                                Range = iWorkSheet.get_Range("X" + Line_i, "X" + Line_i);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.HDOP);
                                Range = iWorkSheet.get_Range("Y" + Line_i, "Y" + Line_i);
                                Range.Value2 = string.Format("{0:F1}", pntRec.QC1.VDOP);


                                // Line_i advances only after a row is written, so the last data
                                // row is Line_i - 1.
                                Line_i++;
                                if (type_choice == (int)file_make.Write_plus)
                                {
                                    ProcBar__PerformStep();
                                }

                            

                        }

                    }

                    // The border covers only the header rows 3–5. The data rows get centering
                    // only.
                    iWorkSheet.get_Range("A3", "Y5").Borders.LineStyle = XlLineStyle.xlContinuous;
                    // Centering covers the data rows from 6 down to the last written row.
                    iWorkSheet.get_Range("A6", "Y" + (Line_i - 1)).HorizontalAlignment = XlHAlign.xlHAlignCenter;

                }
                #endregion
                #endregion

                // The workbook is saved in the classic .xls format with exclusive access. A
                // failing save makes the method return false.
                try
                {
                    // xlWorkbookNormal is Excel's 97-2003 workbook format, which matches the .xls
                    // extension given to the output name above.
                    BBWorkBook.SaveAs(strOutputFileName, XlFileFormat.xlWorkbookNormal, Missing,
                    Missing, Missing, Missing, XlSaveAsAccessMode.xlExclusive,
                    Missing, Missing, Missing, Missing, Missing);
                }
                catch (System.Exception)
                {
                    // A failed save only sets isOk; cleanup below still runs, so Excel is closed
                    // either way.
                    isOk = false;
                }
                // The workbook is closed without saving again, Excel is quit, and the COM
                // references are released, so no Excel process stays running.
                BBWorkBook.Close(false, Missing, Missing);
                excelApp.Quit();
                // The references are released in the order worksheet, workbook, application, as in
                // the refusal path above.
                releaseObject(iWorkSheet);
                releaseObject(BBWorkBook);
                releaseObject(excelApp);

            }
            // The result is true unless the user refused to overwrite the file or the save failed.
            return isOk;
            #endregion
        } 
    }
}
