/*
 * Builds an Excel .xls report from a parsed job object by driving an Excel instance through COM
 * interop, and returns true only when SaveAs completes and nothing in the guarded body throws. The
 * output name gets a suffix picked by choice. If that file already exists, the user is asked
 * whether to replace it, and answering No closes Excel and returns false. choice 1 fills four
 * sheets: grid coordinates, WGS84 latitude and longitude, a QC report and a results table. choice
 * 2 fills one sheet whose columns come from a comma-separated registry value or a default list of
 * nineteen names, and choice 3 writes rows from row 13 of one sheet, followed by four note lines.
 * The replace-file path and the new-file path each lay out the same formats, then save, close and
 * quit Excel, and pass the sheet, workbook and application references to releaseObject.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace GeoUtil2._0
{
    partial class file_make_C
    {
        /// <summary>
        /// Returns the success flag and writes the workbook to disk as its only output. choice
        /// picks the layout and the file-name suffix (1, 2 or 3). type_choice is only compared with
        /// 1, which turns on the per-row GetRownum callback, so any other value writes silently.
        /// strOutputFileName is a by-value parameter and is rewritten locally, so the caller never
        /// sees the suffixed name. With a choice outside 1 to 3, no suffix is added and no layout
        /// branch runs, so the workbook is saved to the unchanged name with only the sheets Excel
        /// created for it.
        /// </summary>
        public bool Make_Excel_back20140205(String strInputFileName, String strOutputFileName, JobXML _jobXml, int choice, int type_choice)
        {
            //type_choice > 1: 텍스트 파일 추출, 2: KLIS제원 파일 추출
            //choice > 1:기본양식, 2:사용자 정의, 3:지적재조사

            #region //선택한 양식에 따라 출력 파일명 지정
            switch (choice)
            {
                // The suffix replaces the original extension: GetFileNameWithoutExtension drops it
                // and ".xls" is appended. An output path of "D:\work\job.txt" becomes
                // "D:\work\job_포인트보고서.xls". The directory part and the file stem stay the same for
                // all three choices.
                case 1:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\" + Path.GetFileNameWithoutExtension(strOutputFileName) + "_포인트보고서.xls";
                    break;

                // Same pattern as case 1, with the "_사용자" suffix that goes with the single
                // user-defined column sheet built further down.
                case 2:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\" + Path.GetFileNameWithoutExtension(strOutputFileName) + "_사용자.xls";
                    break;

                // Same pattern again, with the "_지적" suffix used by the layout that writes from
                // row 13 and adds the closing note rows.
                case 3:
                    strOutputFileName = Path.GetDirectoryName(strOutputFileName) + "\\" + Path.GetFileNameWithoutExtension(strOutputFileName) + "_지적.xls";
                    break;
            }
            #endregion

            // Starts true and is only ever set to false: on a No answer to the replace prompt, on
            // a SaveAs exception, or on any exception caught by the outer handler. The returned
            // value is therefore true only when none of these happened.
            bool flag = true;
            // Stores the input path in a class field so that other members of this partial class
            // can read it. Within this method, the local strInputFileName parameter is used
            // instead, for the ".gmf" check.
            _strInputFileName = strInputFileName;
            
            // Shared scratch string for the formatted time texts and for the raw registry value.
            // Each use assigns it before reading, so a value left over from an earlier row is
            // never written as-is.
            String strTmp = null;

            // Counts deleted point records seen so far on the current sheet. Subtracting it from
            // the loop index packs the non-deleted rows upward in the output array, and it is
            // reset at the start of each sheet.
            int delPositionCount = 0;
            List<string> myUserCols = new List<string>();
            // Type.Missing is passed wherever a COM method's optional arguments are left at
            // Excel's defaults, as in Workbooks.Add, Merge, SaveAs and Close.
            object missingVal = Type.Missing;
            // Launches a new Excel process through COM before the try block starts. A failure
            // here, such as Excel not being installed, propagates out of the method as an
            // exception instead of producing a false return.
            Microsoft.Office.Interop.Excel.Application oExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // Creates the workbook with Excel's default sheet count. The number of sheets it
            // starts with decides how many copies the choice 1 branch has to add to reach four.
            Microsoft.Office.Interop.Excel.Workbook oWorkbooks = oExcel.Workbooks.Add(missingVal);

            Microsoft.Office.Interop.Excel.Sheets sheets = oWorkbooks.Sheets;
            // Takes the last existing sheet. It serves as the template that the choice 1 loop
            // copies, and later as the target for Close and release when no branch reassigns it.
            Microsoft.Office.Interop.Excel.Worksheet oSheet = (Microsoft.Office.Interop.Excel.Worksheet)sheets.get_Item(sheets.Count);
            
            // Fresh record, point and GPS holder objects are placed in class fields before any
            // lookup. The GetPoint and GetPointByID calls below replace them through their out
            // parameters, one record and one point per row.
            pntRec = new JxlPointRecord();
            pnt = new JxlPoint();
            GPS = new JxlGPS();

            // Everything from here to the save is guarded. An exception from COM, a lookup or
            // string handling jumps to the final catch, which turns it into a false return.
            try
            {
                #region //(파일 생성) 파일이 이미 존재하면, 삭제 or 취소
                // The name tested here is the suffixed one built above, so an existing file that
                // has the plain input name does not trigger the prompt.
                if (File.Exists(strOutputFileName))
                {
                    // Asks on the UI thread with Yes/No buttons. Only Yes continues into the
                    // build; any other result goes to the else branch, which quits Excel and
                    // returns false while leaving the existing file in place.
                    if (DialogResult.Yes == MessageBox.Show(@"이 위치에 '" + strOutputFileName + "' " + "\r\n 파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?", " ", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // The old file is removed before the workbook is built. If a later step
                        // throws or SaveAs fails, the method returns false and the previous file
                        // is already gone.
                        File.Delete(strOutputFileName);

                        #region //엑셀 파일이면, 엑셀 파일만 생성
                        // choice 1 builds four sheets in a fixed order. Each of the four switch
                        // cases writes a header row, or a header block, and a data block from one
                        // filled array.
                        if (choice == 1)  //기본형식 
                        {
                            #region ////시트 필요한 갯수 만큼 추가
                            // The start value is read once, and sheets are added until the count
                            // reaches four. With one default sheet, copies are placed after sheets
                            // 1, 2 and 3. With three default sheets, only one copy is made. With
                            // four or more, the loop does nothing. Sheets indexes are 1-based, so
                            // sheets[i] is the current last sheet on each pass.
                            for (int i = sheets.Count; i < 4; i++)
                            {
                                oSheet.Copy(Type.Missing, sheets[i]);
                            }

                            // Visits the sheets by 1-based position. count - 1 selects the layout,
                            // so sheet 1 gets the grid table and sheet 4 gets the results table.
                            for (int count = 1; count <= 4; count++)
                            {
                                // Resetting here means deleted records skipped on the QC sheet do
                                // not shift the rows of the results sheet that follows.
                                delPositionCount = 0;

                                // The sheet is activated before it is written. It is then fetched
                                // again through Worksheets, and both fetches refer to the same
                                // position.
                                oSheet = sheets[count] as Microsoft.Office.Interop.Excel.Worksheet;
                                oSheet.Activate();

                                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(count);
                                // The numeric name is a placeholder that each switch case
                                // overwrites with its own title before any data is written.
                                oSheet.Name = count.ToString();

                                #region ////데이터 값 Excel 작업
                                Microsoft.Office.Interop.Excel.Range chartRange = oSheet.get_Range("A1", "E1");
                                // Default-sized array and A1:E1 range. Every case replaces both
                                // with its own sizes, so these initial values are never written.
                                object[,] valueArray = new object[_jobXml.PointRecordList.COUNT, 5];

                                #region //switch문 0번째-> TM(평면직각)
                                // 0 selects the projected grid table, 1 the WGS84 table, 2 the QC
                                // report and 3 the merged-header results table. Because count only
                                // runs from 1 to 4, every pass matches one case.
                                switch (count - 1)
                                {
                                    case 0:
                                        oSheet.Name = "TM(평면직각)";

                                        // Contains is case-sensitive, so the test lists both
                                        // spellings. An input named "x.Gmf" fails both checks and
                                        // gets the five-column table. The match can be anywhere in
                                        // the path, not only at the end.
                                        if (strInputFileName.Contains(".gmf") || strInputFileName.Contains(".GMF"))
                                        {
                                            // The header is built as a 1x8 array and written
                                            // through Value2 in one COM call. The array's shape
                                            // must match A1:H1 cell for cell.
                                            object[,] valueArray11 = new object[1, 8];
                                            chartRange = oSheet.get_Range("A1", "H1");

                                            valueArray11[0, 0] = "포인트명";
                                            valueArray11[0, 1] = "x(N)";
                                            valueArray11[0, 2] = "y(E)";
                                            valueArray11[0, 3] = "z(h)";
                                            valueArray11[0, 4] = "코드명";
                                            valueArray11[0, 5] = "ΔX";
                                            valueArray11[0, 6] = "ΔY";
                                            valueArray11[0, 7] = "ΔZ";
                                            chartRange.Value2 = valueArray11;
                                            oSheet.get_Range("A1", "H1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                            chartRange = oSheet.get_Range("A1", "H1");

                                            //외업 수행 내역
                                            valueArray = new object[_jobXml.PointRecordList.COUNT, 8];
                                            // The i-th point record and the i-th point are fetched
                                            // by the same position and written side by side, with
                                            // the grid values from the point and the ECEF deltas
                                            // from the record. The row index into valueArray is
                                            // the loop index, so no rows are skipped here.
                                            for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                            {
                                                _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                                _jobXml.PointList.GetPoint(getCnt, out pnt);

                                                valueArray[getCnt, 0] = pnt.Name;
                                                valueArray[getCnt, 1] = pnt.Grid.North;
                                                valueArray[getCnt, 2] = pnt.Grid.East;
                                                valueArray[getCnt, 3] = pnt.Grid.Elevation;
                                                valueArray[getCnt, 4] = pnt.Code;
                                                valueArray[getCnt, 5] = pntRec.ECEFDeltas.DeltaX;
                                                valueArray[getCnt, 6] = pntRec.ECEFDeltas.DeltaY;
                                                valueArray[getCnt, 7] = pntRec.ECEFDeltas.DeltaZ;

                                                #region //데이터 시각화(출력횟수에 대한)
                                                //외부프로그램에 매개변수 다음위치 전달

                                                if (type_choice == 1)
                                                {
                                                    // Runs the progress callback once per written row,
                                                    // then pumps the Windows message queue so the form
                                                    // can repaint while the long export runs on the UI
                                                    // thread.
                                                    this.GetRownum.Invoke();
                                                    Application.DoEvents();
                                                }
                                                #endregion
                                            }

                                            // Data starts under the header in row 2, so the last
                                            // row is the record count plus one. With 10 records,
                                            // the block is A2:H11, which matches the 10x8 array.
                                            int cntCol8_int = _jobXml.PointRecordList.COUNT + 1;
                                            chartRange = oSheet.get_Range("A2", "H" + cntCol8_int.ToString());
                                            oSheet.get_Range("A2", "H" + cntCol8_int.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                                            // A two-dimensional object array assigned to Value2
                                            // fills the whole block in one call. Array row 0 lands
                                            // in sheet row 2.
                                            chartRange.Value2 = valueArray;
                                            // Leaves the switch so the five-column layout below is
                                            // not written over this eight-column one.
                                            break;
                                        }

                                        // Non-gmf input: the same grid table without the three
                                        // ECEF delta columns.
                                        object[,] valueArray1 = new object[1, 5];
                                        chartRange = oSheet.get_Range("A1", "E1");

                                        valueArray1[0, 0] = "포인트명";
                                        valueArray1[0, 1] = "x(N)";
                                        valueArray1[0, 2] = "y(E)";
                                        valueArray1[0, 3] = "z(h)";
                                        valueArray1[0, 4] = "코드명";
                                        chartRange.Value2 = valueArray1;
                                        oSheet.get_Range("A1", "E1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange = oSheet.get_Range("A1", "E1");

                                        //외업 수행 내역
                                        valueArray = new object[_jobXml.PointRecordList.COUNT, 5];
                                        // Same position-based pairing as the eight-column loop.
                                        // The record is read, but only the point fields reach this
                                        // table.
                                        for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                        {
                                            _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                            _jobXml.PointList.GetPoint(getCnt, out pnt);

                                            valueArray[getCnt, 0] = pnt.Name;
                                            valueArray[getCnt, 1] = pnt.Grid.North;
                                            valueArray[getCnt, 2] = pnt.Grid.East;
                                            valueArray[getCnt, 3] = pnt.Grid.Elevation;
                                            valueArray[getCnt, 4] = pnt.Code;

                                            #region //데이터 시각화(출력횟수에 대한)
                                            //외부프로그램에 매개변수 다음위치 전달

                                            if (type_choice == 1)
                                            {
                                                this.GetRownum.Invoke();
                                                Application.DoEvents();
                                            }
                                            #endregion
                                        }

                                        // Header in row 1, data in rows 2 to count+1. With 3
                                        // records, the data block is A2:E4.
                                        int cntCol5_int = _jobXml.PointRecordList.COUNT + 1;
                                        chartRange = oSheet.get_Range("A2", "E" + cntCol5_int.ToString());
                                        oSheet.get_Range("A2", "E" + cntCol5_int.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange.Value2 = valueArray;
                                        break;
                                    #endregion

                                    #region //switch문 1번째-> 위경도
                                    // The WGS84 sheet reads only PointList. Both the array height
                                    // and the written range use its count, so this sheet does not
                                    // depend on the record list at all.
                                    case 1:
                                        oSheet.Name = "위경도(WGS84)";

                                        // The header labels are English here, while the other
                                        // sheets use Korean labels. Only the header cells differ
                                        // between the two styles.
                                        object[,] valueArray3 = new object[1, 5];
                                        chartRange = oSheet.get_Range("A1", "E1");

                                        valueArray3[0, 0] = "포인트명";
                                        valueArray3[0, 1] = "Latitude";
                                        valueArray3[0, 2] = "Longitude";
                                        valueArray3[0, 3] = "Altitude";
                                        valueArray3[0, 4] = "코드명";
                                        chartRange.Value2 = valueArray3;
                                        oSheet.get_Range("A1", "E1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange = oSheet.get_Range("A1", "E1");

                                        //외업 수행 내역
                                        valueArray = new object[_jobXml.PointList.COUNT, 5];
                                        for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                        {
                                            _jobXml.PointList.GetPoint(getCnt, out pnt);
                                            valueArray[getCnt, 0] = pnt.Name;
                                            // Latitude and longitude go through _Angle.DegreeToDMS
                                            // before they are written, so these cells hold
                                            // whatever that helper returns, not the raw degree
                                            // value. Height is written unconverted.
                                            valueArray[getCnt, 1] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                            valueArray[getCnt, 2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                            valueArray[getCnt, 3] = pnt.WGS84.Height;
                                            valueArray[getCnt, 4] = pnt.Code;

                                            #region //데이터 시각화(출력횟수에 대한)
                                            //외부프로그램에 매개변수 다음위치 전달

                                            if (type_choice == 1)
                                            {
                                                this.GetRownum.Invoke();
                                                Application.DoEvents();
                                            }
                                            #endregion
                                        }

                                        // The row count comes from PointList here, matching the
                                        // array allocated above. Five points give A2:E6.
                                        int cntCol5_int2 = _jobXml.PointList.COUNT + 1;
                                        chartRange = oSheet.get_Range("A2", "E" + cntCol5_int2.ToString());
                                        oSheet.get_Range("A2", "E" + cntCol5_int2.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange.Value2 = valueArray;
                                        break;
                                    #endregion

                                    #region //switch문 2번째-> 성과_QC보고서
                                    // The QC report has one row per non-deleted point record. Each
                                    // record's point is found by ID, not by position.
                                    case 2:
                                        oSheet.Name = "성과_QC보고서";

                                        // Twelve header cells, A to L. The session number, session
                                        // average and remarks columns are written empty for every
                                        // data row below.
                                        object[,] valueArray4 = new object[1, 12];
                                        chartRange = oSheet.get_Range("A1", "L1");

                                        valueArray4[0, 0] = "관측ID";
                                        valueArray4[0, 1] = "세션번호";
                                        valueArray4[0, 2] = "관측시작시간";
                                        valueArray4[0, 3] = "관측종료시간";
                                        valueArray4[0, 4] = "PDOP";
                                        valueArray4[0, 5] = "Epoch수";
                                        valueArray4[0, 6] = "위성수";
                                        valueArray4[0, 7] = "수평정밀도(m)";
                                        valueArray4[0, 8] = "수직정밀도(m)";
                                        valueArray4[0, 9] = "관측값(x(N),y(E))";
                                        valueArray4[0, 10] = "세션평균(m)";
                                        valueArray4[0, 11] = "비고";
                                        chartRange.Value2 = valueArray4;
                                        oSheet.get_Range("A1", "L1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange = oSheet.get_Range("A1", "L1");

                                        //외업 수행 내역
                                        valueArray = new object[_jobXml.PointRecordList.COUNT, 12];
                                        // Loops over the records, and GetPointByID pairs each
                                        // record with the point that has the same ID. The order of
                                        // PointList therefore has no effect on this sheet.
                                        for (int getCnt = 0; getCnt < _jobXml.PointRecordList.COUNT; getCnt++)
                                        {
                                            _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                            _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                            // Deleted records are skipped, and the counter pulls
                                            // later rows up. With records 0 to 4 and record 1
                                            // deleted: record 0 goes to row 0, record 1 is skipped
                                            // (counter 1), and records 2, 3 and 4 go to rows 1, 2
                                            // and 3. The last array row stays null and shows as
                                            // blank cells at the bottom of the block.
                                            if (pntRec.Deleted == true)
                                            {
                                                delPositionCount = delPositionCount + 1;
                                            }

                                            else
                                            {
                                                valueArray[getCnt - delPositionCount, 0] = pntRec.Name;
                                                // Session number is always written blank on this
                                                // sheet.
                                                valueArray[getCnt - delPositionCount, 1] = "";

                                                // The pattern gives a two-digit year, month and day,
                                                // the culture's AM/PM designator, then a 24-hour
                                                // time. Removing the Korean designators leaves two
                                                // spaces where the designator stood. Under a culture
                                                // whose designators are "AM"/"PM", those remain in
                                                // the text because only the Korean words are
                                                // removed.
                                                strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                                strTmp = strTmp.Replace("오전", "");
                                                strTmp = strTmp.Replace("오후", "");
                                                valueArray[getCnt - delPositionCount, 2] = strTmp;

                                                // Same formatting as the start time, applied to the
                                                // end time.
                                                strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                                strTmp = strTmp.Replace("오전", "");
                                                strTmp = strTmp.Replace("오후", "");
                                                valueArray[getCnt - delPositionCount, 3] = strTmp;
                                                // Written as a string with one decimal, so Excel
                                                // stores text, not a number. A PDOP of 1.26 becomes
                                                // "1.3".
                                                valueArray[getCnt - delPositionCount, 4] = String.Format("{0:F1}", pntRec.QC1.PDOP);
                                                // The Epoch column takes NumberOfPositionUsed, and
                                                // the satellite column next to it takes
                                                // NumberOfSatellites.
                                                valueArray[getCnt - delPositionCount, 5] = pntRec.QC1.NumberOfPositionUsed;
                                                valueArray[getCnt - delPositionCount, 6] = pntRec.QC1.NumberOfSatellites;
                                                // Precision is written in its stored unit with four
                                                // decimals, matching the "(m)" header. A value of
                                                // 0.01234 becomes "0.0123".
                                                valueArray[getCnt - delPositionCount, 7] = String.Format("{0:F4}", pntRec.Precision.Horizontal);
                                                valueArray[getCnt - delPositionCount, 8] = String.Format("{0:F4}", pntRec.Precision.Vertical);
                                                // North, East and Elevation are joined with commas
                                                // into one cell, using default number-to-string
                                                // conversion with no fixed decimals. The header
                                                // above names only x(N) and y(E), but elevation is
                                                // appended too.
                                                valueArray[getCnt - delPositionCount, 9] = (pnt.Grid.North + "," + pnt.Grid.East + "," + pnt.Grid.Elevation);
                                                valueArray[getCnt - delPositionCount, 10] = "";
                                                valueArray[getCnt - delPositionCount, 11] = "";

                                                #region //데이터 시각화(출력횟수에 대한)
                                                //외부프로그램에 매개변수 다음위치 전달

                                                if (type_choice == 1)
                                                {
                                                    this.GetRownum.Invoke();

                                                    Application.DoEvents();
                                                }
                                                #endregion
                                            }
                                        }

                                        // The block height uses the full record count, deleted
                                        // ones included, which is the same height the array was
                                        // allocated with. Rows freed by skipped records come out
                                        // blank.
                                        int cntCol12_int = _jobXml.PointRecordList.COUNT + 1;
                                        chartRange = oSheet.get_Range("A2", "L" + cntCol12_int.ToString());
                                        oSheet.get_Range("A2", "L" + cntCol12_int.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange.Value2 = valueArray;

                                        break;
                                    #endregion

                                    #region //switch문 3번째-> 성과_성과표 
                                    // The results table puts a three-row merged header above the
                                    // data, which begins in row 4.
                                    case 3:
                                        oSheet.Name = "성과_성과표";

                                        // Array cells that are not assigned stay null and write as
                                        // blank. Those blanks are the cells that the merges below
                                        // swallow into their upper-left neighbors.
                                        object[,] valueArray5 = new object[3, 7];
                                        chartRange = oSheet.get_Range("A1", "G3");
                                        valueArray5[0, 0] = "  측점";
                                        valueArray5[0, 1] = "                   GRS80       ";
                                        valueArray5[1, 1] = "  위도 ";
                                        valueArray5[1, 2] = "  경도 ";
                                        valueArray5[1, 3] = " 타원체고 ";
                                        valueArray5[1, 4] = "         투영평면좌표   ";
                                        valueArray5[2, 4] = " x(N) 좌표[m] ";
                                        valueArray5[2, 5] = " y(E) 좌표[m] ";
                                        valueArray5[2, 6] = " z(H) 좌표[m] ";
                                        chartRange.Value2 = valueArray5;
                                        // Merge layout: A1:A3 holds "측점". B1:F1 holds the "GRS80"
                                        // title. B, C and D each span rows 2 and 3 for latitude,
                                        // longitude and ellipsoid height. E2:G2 holds the
                                        // projected-coordinate title above the x, y and z labels
                                        // in row 3. A merged area keeps only its upper-left value,
                                        // which is why the titles sit in those cells.
                                        oSheet.get_Range("A1", "A3").Merge(missingVal);
                                        oSheet.get_Range("B1", "F1").Merge(missingVal);
                                        oSheet.get_Range("B2", "B3").Merge(missingVal);
                                        oSheet.get_Range("C2", "C3").Merge(missingVal);
                                        oSheet.get_Range("D2", "D3").Merge(missingVal);
                                        oSheet.get_Range("E2", "G2").Merge(missingVal);
                                        // Centering applies to the whole header block, so the long
                                        // space-padded titles sit in the middle of their merged
                                        // areas.
                                        oSheet.get_Range("A1", "G3").VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                        oSheet.get_Range("A1", "G3").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                                        chartRange = oSheet.get_Range("A1", "G3");

                                        //외업 수행 내역
                                        valueArray = new object[_jobXml.PointRecordList.COUNT, 7];
                                        int num = 0;
                                        // Same deleted-record skipping as the QC sheet, with the
                                        // row index packed through delPositionCount.
                                        for (int getCnt = 0; getCnt < _jobXml.PointRecordList.COUNT; getCnt++)
                                        {
                                            num++;

                                            _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                            _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                            if (pntRec.Deleted == true)
                                            {
                                                delPositionCount = delPositionCount + 1;
                                            }

                                            else
                                            {
                                                valueArray[getCnt - delPositionCount, 0] = pntRec.Name;
                                                // Latitude and longitude go through the same
                                                // _Angle.DegreeToDMS helper as the WGS84 sheet.
                                                // Height is a string with four decimals. Grid values
                                                // are written as raw numbers.
                                                valueArray[getCnt - delPositionCount, 1] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                                valueArray[getCnt - delPositionCount, 2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                                valueArray[getCnt - delPositionCount, 3] = String.Format("{0:F4}", pnt.WGS84.Height);
                                                valueArray[getCnt - delPositionCount, 4] = pnt.Grid.North;
                                                valueArray[getCnt - delPositionCount, 5] = pnt.Grid.East;
                                                valueArray[getCnt - delPositionCount, 6] = pnt.Grid.Elevation;
                                                
                                                #region //데이터 시각화(출력횟수에 대한)
                                                if (type_choice == 1)
                                                {
                                                    this.GetRownum.Invoke();
                                                    Application.DoEvents();
                                                }
                                                #endregion
                                            }
                                        }

                                        int cntnum = 0;
                                        // Data begins in row 4, so the last data row is the count
                                        // plus three. With 5 records, data goes to A4:G8, while
                                        // centering covers A4:G10, two rows further down.
                                        int cntCol7_int = _jobXml.PointRecordList.COUNT + 3;
                                        cntnum = cntCol7_int + 2; //Number of session averages, Base
                                        chartRange = oSheet.get_Range("A4", "G" + cntCol7_int.ToString());
                                        oSheet.get_Range("A4", "G" + cntnum.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        // Array row 0 lands in sheet row 4, directly under the
                                        // three header rows.
                                        chartRange.Value2 = valueArray;

                                        break;
                                        #endregion
                                }
                                #endregion

                            }

                            // Runs after the loop, so it resizes only the columns of the sheet
                            // last assigned to oSheet, which is the fourth sheet. The other three
                            // keep default widths.
                            oSheet.Columns.AutoFit();

                            // Selects the first sheet so that it is the one shown when the saved
                            // file is opened.
                            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(1);
                            oSheet.Select(Type.Missing);
                        }
                        #endregion
                        #endregion

                        #region //엑셀 파일이면, 엑셀 파일만 생성-버그수정
                        else if (choice == 2)  //사용자 정해진 형식 x=>어떠한 옵션을 선택해도
                        {
                            #region

                            #region ////사용자 열 선택 Registry - 값 리턴

                            // Opens the machine-wide key read-only. A null result, meaning the key
                            // is absent, selects the default column list further down.
                            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\Excel\", RegistryKeyPermissionCheck.ReadSubTree);
                            List<string> regArr = new List<string>();
                            if (regKey != null)
                            {
                                // The stored value is read only when the key has at least one
                                // value. Otherwise this block adds nothing to myUserCols.
                                if (regKey.ValueCount > 0)   //사용자 Registry 값 없으면, 초기값 갔게 들어감
                                {
                                    try
                                    {
                                        // ToString on a missing value throws
                                        // NullReferenceException, which the catch below turns into
                                        // the default list. A non-empty value is split on commas,
                                        // and each piece becomes a header in order. "포인트명,X좌표,위도"
                                        // gives three columns, A to C. Pieces are not trimmed, so
                                        // " X좌표" with a leading space matches no field and its
                                        // column stays empty.
                                        strTmp = regKey.GetValue("사용자정의_컬럼").ToString();
                                        // An empty string or the literal text "null" counts as no
                                        // user choice and falls back to the nineteen default
                                        // names.
                                        if ((strTmp != null) && strTmp != "" && strTmp != "null")
                                        {
                                            string[] strArr = strTmp.Split(new char[] { ',' });
                                            foreach (string s in strArr)
                                            {
                                                myUserCols.Add(s);
                                            }
                                        }

                                        else
                                        {
                                            // The default list has nineteen entries, so the letter
                                            // switch below maps its last index, 18, to column "S".
                                            myUserCols.Add("포인트명");
                                            myUserCols.Add("X좌표");
                                            myUserCols.Add("Y좌표");
                                            myUserCols.Add("Z좌표");
                                            myUserCols.Add("코드명");
                                            myUserCols.Add("위도");
                                            myUserCols.Add("경도");
                                            myUserCols.Add("관측ID");
                                            myUserCols.Add("세션번호");
                                            myUserCols.Add("관측시작시간");
                                            myUserCols.Add("관측종료시간");
                                            myUserCols.Add("PDOP");
                                            myUserCols.Add("Epoch수");
                                            myUserCols.Add("위성수");
                                            myUserCols.Add("수평정밀도");
                                            myUserCols.Add("수직정밀도");
                                            myUserCols.Add("관측값");
                                            myUserCols.Add("세션평균");
                                            myUserCols.Add("비고");
                                        }
                                    }

                                    catch (Exception e)
                                    {
                                        // The fallback is for a null reference (a missing value).
                                        // Any other exception leaves the list as it was.
                                        if (e is NullReferenceException || e.Message == "개체 참조가 개체의 인스턴스로 설정되지 않았습니다.")
                                        {
                                            myUserCols.Add("포인트명");
                                            myUserCols.Add("X좌표");
                                            myUserCols.Add("Y좌표");
                                            myUserCols.Add("Z좌표");
                                            myUserCols.Add("코드명");
                                            myUserCols.Add("위도");
                                            myUserCols.Add("경도");
                                            myUserCols.Add("관측ID");
                                            myUserCols.Add("세션번호");
                                            myUserCols.Add("관측시작시간");
                                            myUserCols.Add("관측종료시간");
                                            myUserCols.Add("PDOP");
                                            myUserCols.Add("Epoch수");
                                            myUserCols.Add("위성수");
                                            myUserCols.Add("수평정밀도");
                                            myUserCols.Add("수직정밀도");
                                            myUserCols.Add("관측값");
                                            myUserCols.Add("세션평균");
                                            myUserCols.Add("비고");
                                        }
                                    }

                                    // The key is closed only inside the ValueCount check, which is
                                    // the only place it is read.
                                    regKey.Close();
                                }
                            }

                            else
                            {
                                // No registry key at all: the same nineteen default names as
                                // above, in the same order, become the columns.
                                myUserCols.Add("포인트명");
                                myUserCols.Add("X좌표");
                                myUserCols.Add("Y좌표");
                                myUserCols.Add("Z좌표");
                                myUserCols.Add("코드명");
                                myUserCols.Add("위도");
                                myUserCols.Add("경도");
                                myUserCols.Add("관측ID");
                                myUserCols.Add("세션번호");
                                myUserCols.Add("관측시작시간");
                                myUserCols.Add("관측종료시간");
                                myUserCols.Add("PDOP");
                                myUserCols.Add("Epoch수");
                                myUserCols.Add("위성수");
                                myUserCols.Add("수평정밀도");
                                myUserCols.Add("수직정밀도");
                                myUserCols.Add("관측값");
                                myUserCols.Add("세션평균");
                                myUserCols.Add("비고");
                            }
                            #endregion

                            #region ////alpabet parameter=>어떠한 옵션을 선택해도 개수는 동일함
                            // Turns the last column index into its letter for the A1-style ranges.
                            // One column gives "A", nineteen give "S". The switch covers indexes 0
                            // to 18 only, so a list longer than nineteen leaves this null.
                            string alpabet = null;
                            switch (myUserCols.Count - 1)
                            {
                                case 0:
                                    alpabet = "A";
                                    break;
                                case 1:
                                    alpabet = "B";
                                    break;
                                case 2:
                                    alpabet = "C";
                                    break;
                                case 3:
                                    alpabet = "D";
                                    break;
                                case 4:
                                    alpabet = "E";
                                    break;
                                case 5:
                                    alpabet = "F";
                                    break;
                                case 6:
                                    alpabet = "G";
                                    break;
                                case 7:
                                    alpabet = "H";
                                    break;
                                case 8:
                                    alpabet = "I";
                                    break;
                                case 9:
                                    alpabet = "J";
                                    break;
                                case 10:
                                    alpabet = "K";
                                    break;
                                case 11:
                                    alpabet = "L";
                                    break;
                                case 12:
                                    alpabet = "M";
                                    break;
                                case 13:
                                    alpabet = "N";
                                    break;
                                case 14:
                                    alpabet = "O";
                                    break;
                                case 15:
                                    alpabet = "P";
                                    break;
                                case 16:
                                    alpabet = "Q";
                                    break;
                                case 17:
                                    alpabet = "R";
                                    break;
                                case 18:
                                    alpabet = "S";
                                    break;

                            }
                            #endregion

                            #region //사용자 정의 파일 쓰기
                            // The user-defined layout writes only to the first sheet. Any other
                            // default sheets are left empty in the saved file.
                            oSheet = sheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                            oSheet.Activate();
                            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(1);
                            Microsoft.Office.Interop.Excel.Range chartRange2 = oSheet.get_Range("A1", alpabet + "1");
                            // Rows are allocated from PointRecordList.COUNT, and columns from the
                            // number of chosen names.
                            object[,] valueArray6 = new object[_jobXml.PointRecordList.COUNT, myUserCols.Count];
                            oSheet.Name = "사용자 정의";

                            object[,] valueArray2 = new object[1, myUserCols.Count];
                            chartRange2 = oSheet.get_Range("A1", alpabet + "1");
                            // The header row is the list of names in their stored order, so the
                            // registry value decides both which columns appear and their
                            // left-to-right order.
                            for (int j = 0; j < myUserCols.Count; j++)
                            {
                                valueArray2[0, j] = myUserCols[j];
                            }
                            chartRange2.Value2 = valueArray2;
                            oSheet.get_Range("A1", alpabet + "1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            chartRange2 = oSheet.get_Range("A1", alpabet + "1");

                            //외업 수행 내역
                            valueArray6 = new object[_jobXml.PointRecordList.COUNT, myUserCols.Count];           
                            // Iterates by PointList count. Each row reads the record at that
                            // position, then looks up the point by that record's ID. Rows are
                            // indexed directly by the loop counter, with no deleted-record
                            // skipping here.
                            for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                            {
                                _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                // Each header name is matched against a fixed set of literals. A
                                // name that matches none leaves its cell null, which shows blank.
                                // A name listed twice gets the same value in both columns.
                                for (int getCnt2 = 0; getCnt2 < myUserCols.Count; getCnt2++)
                                {
                                    if (myUserCols[getCnt2] == "코드명")
                                    {
                                        valueArray6[getCnt, getCnt2] = pnt.Code;
                                    }

                                    else if (myUserCols[getCnt2] == "포인트명")
                                    {
                                        // Name comes from the point here, while the QC sheet takes
                                        // it from the record.
                                        valueArray6[getCnt, getCnt2] = pnt.Name;

                                    }

                                    else if (myUserCols[getCnt2] == "X좌표")
                                    {
                                        // "X좌표" maps to Grid.North and "Y좌표" to Grid.East, the
                                        // same north-then-east order as the x(N)/y(E) headers
                                        // elsewhere.
                                        valueArray6[getCnt, getCnt2] = pnt.Grid.North;

                                    }

                                    else if (myUserCols[getCnt2] == "Y좌표")
                                    {
                                        valueArray6[getCnt, getCnt2] = pnt.Grid.East;
                                    }

                                    else if (myUserCols[getCnt2] == "Z좌표")
                                    {
                                        valueArray6[getCnt, getCnt2] = pnt.Grid.Elevation;
                                    }

                                    else if (myUserCols[getCnt2] == "위도")
                                    {
                                        // Latitude and longitude pass through _Angle.DegreeToDMS
                                        // as on the WGS84 sheet.
                                        valueArray6[getCnt, getCnt2] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                    }

                                    else if (myUserCols[getCnt2] == "경도")
                                    {
                                        valueArray6[getCnt, getCnt2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                    }

                                    else if (myUserCols[getCnt2] == "관측ID")
                                    {
                                        // The observation ID column takes the point's ID here,
                                        // while the QC sheet's first column holds the record name.
                                        valueArray6[getCnt, getCnt2] = pnt.ID;
                                    }

                                    else if (myUserCols[getCnt2] == "세션번호")
                                    {
                                        // Session number, session average and remarks are always
                                        // blank in this layout.
                                        valueArray6[getCnt, getCnt2] = "";
                                    }

                                    else if (myUserCols[getCnt2] == "관측시작시간")
                                    {
                                        // Same designator-stripping format as the QC sheet, so the
                                        // text keeps a double space where the AM/PM word was.
                                        strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                        strTmp = strTmp.Replace("오전", "");
                                        strTmp = strTmp.Replace("오후", "");
                                        valueArray6[getCnt, getCnt2] = strTmp;

                                    }

                                    else if (myUserCols[getCnt2] == "관측종료시간")
                                    {
                                        strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                        strTmp = strTmp.Replace("오전", "");
                                        strTmp = strTmp.Replace("오후", "");
                                        valueArray6[getCnt, getCnt2] = strTmp;
                                    }

                                    else if (myUserCols[getCnt2] == "PDOP")
                                    {
                                        // One-decimal text, as on the QC sheet.
                                        valueArray6[getCnt, getCnt2] = String.Format("{0:F1}", pntRec.QC1.PDOP);
                                    }

                                    else if (myUserCols[getCnt2] == "Epoch수")
                                    {
                                        valueArray6[getCnt, getCnt2] = pntRec.QC1.NumberOfPositionUsed;
                                    }

                                    else if (myUserCols[getCnt2] == "위성수")
                                    {
                                        valueArray6[getCnt, getCnt2] = pntRec.QC1.NumberOfSatellites;
                                    }

                                    else if (myUserCols[getCnt2] == "수평정밀도")
                                    {
                                        // The default list in this branch uses the plain "수평정밀도"
                                        // name, and the value is written unscaled with four
                                        // decimals.
                                        valueArray6[getCnt, getCnt2] = String.Format("{0:F4}", pntRec.Precision.Horizontal);
                                    }

                                    else if (myUserCols[getCnt2] == "수직정밀도")
                                    {
                                        valueArray6[getCnt, getCnt2] = String.Format("{0:F4}", pntRec.Precision.Vertical);
                                    }

                                    else if (myUserCols[getCnt2] == "관측값")
                                    {
                                        // Comma-joined grid triple with default number formatting,
                                        // as on the QC sheet.
                                        valueArray6[getCnt, getCnt2] = (pnt.Grid.North + "," + pnt.Grid.East + "," + pnt.Grid.Elevation);
                                    }

                                    else if (myUserCols[getCnt2] == "세션평균")
                                    {
                                        valueArray6[getCnt, getCnt2] = "";
                                    }

                                    else if (myUserCols[getCnt2] == "비고")
                                    {
                                        valueArray6[getCnt, getCnt2] = "";
                                    }
                                }

                                #region //데이터 시각화(출력횟수에 대한)
                                //외부프로그램에 매개변수 다음위치 전달

                                if (type_choice == 1)
                                {
                                    // The callback runs once per point row, after all of that
                                    // row's columns are filled.
                                    this.GetRownum.Invoke();
                                    Application.DoEvents();
                                }
                                #endregion
                            }

                            // Header in row 1, so data ends at the record count plus one. With 4
                            // records and the default list, the block is A2:S5.
                            int cnt_parameter = _jobXml.PointRecordList.COUNT + 1;
                            chartRange2 = oSheet.get_Range("A2", alpabet + cnt_parameter.ToString());
                            oSheet.get_Range("A2", alpabet + cnt_parameter.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            chartRange2.Value2 = valueArray6;
                            // Only one sheet is used in this layout, so autofit covers every
                            // written column.
                            oSheet.Columns.AutoFit();
                            #endregion

                            #endregion
                        }
                        #endregion

                        #region //엑셀 파일이면, 엑셀 파일만 생성-
                        else if (choice == 3)  //지적재조사
                        {
                            // This layout fills rows from 13 downward on the first sheet and
                            // formats from row 11. Rows 1 to 10 are not touched here.
                            oSheet = sheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                            oSheet.Activate();

                            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(1);
                            oSheet.Name = "지적재조사양식";

                            int tmpRow = 0;
                            // When base survey entries exist, the loop runs over PointList.COUNT
                            // and the body font becomes 9. Otherwise it runs over
                            // PointRecordList.COUNT with font 10. The columns written are the same
                            // in both cases.
                            if (_jobXml.BaseSurveyList.COUNT > 0) //역측량일때
                            {
                                // First data row. Rows 11 and 12 are inside the bordered, centered
                                // range applied after the loop but receive no values here.
                                tmpRow = 13;

                                //외업 수행 내역
                                for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                {
                                    _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                    _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);
                                    
                                    // Each cell is written with its own single-cell range and COM
                                    // call, instead of the bulk array writes used by the other
                                    // layouts.
                                    Microsoft.Office.Interop.Excel.Range chartRange1 = oSheet.get_Range("A" + tmpRow.ToString(), "A" + tmpRow.ToString());
                                    chartRange1.Value2 = pntRec.Name;

                                    chartRange1 = oSheet.get_Range("B" + tmpRow.ToString(), "B" + tmpRow.ToString());
                                    // The raw fullDate text is used when the GPS week and seconds
                                    // are both zero. A null fullDate also passes the != "" test
                                    // and becomes "-". The first twelve characters are split by
                                    // insertions at 4, 7, 10 and 13, so "abcdefghijkl" becomes
                                    // "abcd-ef-gh ij:kl". A text shorter than twelve characters
                                    // makes Substring throw, which the outer catch turns into a
                                    // false return.
                                    if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                    {
                                        if (pntRec.QC1.StartTime.fullDate == null)
                                        {
                                            strTmp = "-";
                                        }

                                        else
                                        {
                                            strTmp = pntRec.QC1.StartTime.fullDate;
                                            strTmp = strTmp.Substring(0, 12);
                                            strTmp = strTmp.Insert(4, "-");
                                            strTmp = strTmp.Insert(7, "-");
                                            strTmp = strTmp.Insert(10, " ");
                                            strTmp = strTmp.Insert(13, ":");
                                        }
                                    }

                                    else
                                    {
                                        // A nonzero GPS week or seconds value, or an empty
                                        // fullDate, takes the formatted path used on the other
                                        // sheets, with the Korean AM/PM words removed.
                                        strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                        strTmp = strTmp.Replace("오전", "");
                                        strTmp = strTmp.Replace("오후", "");
                                    }

                                    chartRange1.Value2 = strTmp;

                                    chartRange1 = oSheet.get_Range("C" + tmpRow.ToString(), "C" + tmpRow.ToString());
                                    // End time follows the same three-way choice as the start
                                    // time: a fullDate split, "-" for null, or a formatted date
                                    // and time.
                                    if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                    {
                                        if (pntRec.QC1.EndTime.fullDate == null)
                                        {
                                            strTmp = "-";
                                        }

                                        else
                                        {
                                            strTmp = pntRec.QC1.EndTime.fullDate;
                                            strTmp = strTmp.Substring(0, 12);
                                            strTmp = strTmp.Insert(4, "-");
                                            strTmp = strTmp.Insert(7, "-");
                                            strTmp = strTmp.Insert(10, " ");
                                            strTmp = strTmp.Insert(13, ":");
                                        }
                                    }

                                    else
                                    {
                                        strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                        strTmp = strTmp.Replace("오전", "");
                                        strTmp = strTmp.Replace("오후", "");
                                    }

                                    chartRange1.Value2 = strTmp;
                                    chartRange1 = oSheet.get_Range("D" + tmpRow.ToString(), "D" + tmpRow.ToString());
                                    // Column D holds NumberOfPositionUsed as a number. The
                                    // precision and grid columns after it are written as
                                    // fixed-decimal strings.
                                    chartRange1.Value2 = pntRec.QC1.NumberOfPositionUsed;

                                    chartRange1 = oSheet.get_Range("E" + tmpRow.ToString(), "E" + tmpRow.ToString());
                                    // Precision is multiplied by 100 and shown with three
                                    // decimals, so 0.0123 becomes "1.230". The same value is
                                    // assigned twice in one statement, with no other effect.
                                    chartRange1.Value2 = chartRange1.Value2 = String.Format("{0:F3}", pntRec.Precision.Horizontal * 100);

                                    chartRange1 = oSheet.get_Range("F" + tmpRow.ToString(), "F" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pntRec.Precision.Vertical * 100);

                                    chartRange1 = oSheet.get_Range("G" + tmpRow.ToString(), "G" + tmpRow.ToString());
                                    // Grid coordinates are shown with three decimals in columns G
                                    // to I, as text.
                                    chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.North);

                                    chartRange1 = oSheet.get_Range("H" + tmpRow.ToString(), "H" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.East);

                                    chartRange1 = oSheet.get_Range("I" + tmpRow.ToString(), "I" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.Elevation);

                                    chartRange1 = oSheet.get_Range("J" + tmpRow.ToString(), "J" + tmpRow.ToString());
                                    // PDOP, HDOP and VDOP go to J, K and L as one-decimal text.
                                    chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.PDOP);

                                    chartRange1 = oSheet.get_Range("K" + tmpRow.ToString(), "K" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.HDOP);

                                    chartRange1 = oSheet.get_Range("L" + tmpRow.ToString(), "L" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.VDOP);

                                    // Merges M:N on each data row and leaves the pair empty,
                                    // giving each row one wide blank cell at the right.
                                    chartRange1 = oSheet.get_Range("M" + tmpRow.ToString(), "N" + tmpRow.ToString());
                                    chartRange1.MergeCells = true;

                                    // Moves to the next sheet row. After n rows, tmpRow is 13 + n,
                                    // the first row below the data.
                                    tmpRow = tmpRow + 1;
                                    if (type_choice == 1)
                                    {
                                        this.GetRownum.Invoke();
                                        Application.DoEvents();
                                    }
                                }

                                // Formats A11 down to the last data row. With 5 rows, tmpRow ends
                                // at 18 and the range is A11:N17. With no rows, it is A11:N12.
                                oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Font.Size = 9; //폰트 사이즈 9
                                oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Borders.LineStyle =  Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                            }

                            else //후처리일때
                            {
                                // The post-processing case starts at the same row and writes the
                                // same columns as the branch above. The loop bound, the record
                                // count, and the font size are what differ.
                                tmpRow = 13;

                                //외업 수행 내역
                                for (int getCnt = 0; getCnt < _jobXml.PointRecordList.COUNT; getCnt++)
                                {
                                    _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                    _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                    Microsoft.Office.Interop.Excel.Range chartRange1 = oSheet.get_Range("A" + tmpRow.ToString(), "A" + tmpRow.ToString());
                                    chartRange1.Value2 = pntRec.Name;

                                    chartRange1 = oSheet.get_Range("B" + tmpRow.ToString(), "B" + tmpRow.ToString());
                                    if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                    {
                                        if (pntRec.QC1.StartTime.fullDate == null)
                                        {
                                            strTmp = "-";
                                        }

                                        else
                                        {
                                            strTmp = pntRec.QC1.StartTime.fullDate;
                                            strTmp = strTmp.Substring(0, 12);
                                            strTmp = strTmp.Insert(4, "-");
                                            strTmp = strTmp.Insert(7, "-");
                                            strTmp = strTmp.Insert(10, " ");
                                            strTmp = strTmp.Insert(13, ":");
                                        }
                                    }

                                    else
                                    {
                                        strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                        strTmp = strTmp.Replace("오전", "");
                                        strTmp = strTmp.Replace("오후", "");
                                    }

                                    chartRange1.Value2 = strTmp;

                                    chartRange1 = oSheet.get_Range("C" + tmpRow.ToString(), "C" + tmpRow.ToString());
                                    if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                    {
                                        if (pntRec.QC1.EndTime.fullDate == null)
                                        {
                                            strTmp = "-";
                                        }

                                        else
                                        {
                                            strTmp = pntRec.QC1.EndTime.fullDate;
                                            strTmp = strTmp.Substring(0, 12);
                                            strTmp = strTmp.Insert(4, "-");
                                            strTmp = strTmp.Insert(7, "-");
                                            strTmp = strTmp.Insert(10, " ");
                                            strTmp = strTmp.Insert(13, ":");
                                        }
                                    }

                                    else
                                    {
                                        strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                        strTmp = strTmp.Replace("오전", "");
                                        strTmp = strTmp.Replace("오후", "");
                                    }

                                    chartRange1.Value2 = strTmp;
                                    chartRange1 = oSheet.get_Range("D" + tmpRow.ToString(), "D" + tmpRow.ToString());
                                    chartRange1.Value2 = pntRec.QC1.NumberOfPositionUsed;

                                    chartRange1 = oSheet.get_Range("E" + tmpRow.ToString(), "E" + tmpRow.ToString());
                                    // The horizontal precision goes through strTmp here, with the
                                    // same ×100, three-decimal result as the base-survey branch.
                                    strTmp = String.Format("{0:F3}", pntRec.Precision.Horizontal * 100);
                                    chartRange1.Value2 = strTmp;

                                    chartRange1 = oSheet.get_Range("F" + tmpRow.ToString(), "F" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pntRec.Precision.Vertical * 100);

                                    chartRange1 = oSheet.get_Range("G" + tmpRow.ToString(), "G" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.North);

                                    chartRange1 = oSheet.get_Range("H" + tmpRow.ToString(), "H" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.East);

                                    chartRange1 = oSheet.get_Range("I" + tmpRow.ToString(), "I" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.Elevation);

                                    chartRange1 = oSheet.get_Range("J" + tmpRow.ToString(), "J" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.PDOP);

                                    chartRange1 = oSheet.get_Range("K" + tmpRow.ToString(), "K" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.HDOP);

                                    chartRange1 = oSheet.get_Range("L" + tmpRow.ToString(), "L" + tmpRow.ToString());
                                    chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.VDOP);

                                    chartRange1 = oSheet.get_Range("M" + tmpRow.ToString(), "N" + tmpRow.ToString());
                                    chartRange1.MergeCells = true;

                                    tmpRow = tmpRow + 1;
                                    if (type_choice == 1)
                                    {
                                        this.GetRownum.Invoke();
                                        Application.DoEvents();
                                    }
                                }

                                // Font 10 here, against 9 in the base-survey branch. Centering and
                                // continuous borders are the same.
                                oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Font.Size = 10; //폰트 사이즈 10
                                oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Borders.LineStyle =  Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                            }
                            #region //비고
                            // Skips one row after the data, then writes four merged A:N note
                            // lines. With 5 data rows, row 18 stays blank and the notes fill rows
                            // 19 to 22.
                            tmpRow = tmpRow + 1;
                            Microsoft.Office.Interop.Excel.Range chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                            chartRange2.MergeCells = true;
                            // Merging before the assignment makes the long text belong to the
                            // merged A:N cell.
                            chartRange2.Value2 = "※ 비고란에는 수시로 측정시작 시간을 기록하고, 신호단절/재초기화 등 필요한 조치사항, 관측 환경 등을 기록한다.";

                            tmpRow = tmpRow + 1;
                            chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                            chartRange2.MergeCells = true;
                            chartRange2.Value2 = "※ 이동 측량의 경우에는 안테나폴을 이용하며, 규격에 나와 있는 높이를 기록한다.";

                            tmpRow = tmpRow + 1;
                            chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                            chartRange2.MergeCells = true;
                            chartRange2.Value2 = "※ 이동관측점의 경우에는 필요한 일부점만 기록";

                            tmpRow = tmpRow + 1;
                            chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                            chartRange2.MergeCells = true;
                            chartRange2.Value2 = "※ 부속 소프트웨어의 출력물이 있을 경우 출력물로 대체 가능";
                            #endregion
                        }
                        #endregion

                        #region //파일 저장(엑셀)
                        // The save is guarded on its own, so a SaveAs failure still lets Close and
                        // Quit below run before the false flag is returned.
                        try
                        {
                            // xlWorkbookNormal saves in the .xls format named above, and
                            // xlExclusive opens it without sharing. A SaveAs failure is caught
                            // here, and the method returns false after closing Excel.
                            oWorkbooks.SaveAs(strOutputFileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missingVal, missingVal, missingVal, missingVal, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missingVal, missingVal, missingVal, missingVal, missingVal);
                        } 
                        catch(Exception e)
                        {
                            // Only the flag records the failure. The exception itself is dropped.
                            flag = false;
                            
                        }
                        // Close(false) discards changes, which after a successful SaveAs only
                        // affects the in-memory copy. Quit then ends the Excel process started for
                        // this call.
                        oWorkbooks.Close(false, missingVal, missingVal);
                        oExcel.Quit();
                        #endregion

                        // The references are handed to releaseObject in sheet, workbook,
                        // application order, after Excel has been told to quit.
                        releaseObject(oSheet);
                        releaseObject(oWorkbooks);
                        releaseObject(oExcel);
                    }

                    else
                    {
                        //종료
                        flag = false;
                        // The user chose not to replace the file. Excel is closed and released
                        // without building anything, so the existing file stays untouched and the
                        // method returns false.
                        oWorkbooks.Close(false, missingVal, missingVal);
                        oExcel.Quit();
                        releaseObject(oSheet);
                        releaseObject(oWorkbooks);
                        releaseObject(oExcel);
                    }
                }

                #endregion

                #region //(파일 생성) 파일이 (존재X), 
                else if (!File.Exists(strOutputFileName))
                {
                    #region //엑셀 파일(xls)이면, 엑셀 파일만 생성
                    // No file exists at the suffixed name, so the layouts are built without a
                    // prompt. The steps match those of the replace path.
                    if (choice == 1) //기본형식
                    {
                        #region ////시트 필요한 갯수 만큼 추가
                        // Brings the workbook to four sheets by copying the last default sheet, as
                        // in the replace path. With one default sheet, three copies are made.
                        for (int i = sheets.Count; i < 4; i++)
                        {
                            oSheet.Copy(Type.Missing, sheets[i]);
                        }
                        
                        // Sheets 1 to 4 each receive one layout, selected by count - 1 below.
                        for (int count = 1; count <= 4; count++)
                        {
                            // Per-sheet reset, so deleted records skipped on the QC sheet do not
                            // offset the results sheet.
                            delPositionCount = 0;

                            oSheet = sheets[count] as Microsoft.Office.Interop.Excel.Worksheet;
                            oSheet.Activate();

                            oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(count);
                            oSheet.Name = count.ToString();

                            #region ////데이터 값 Excel 작업
                            Microsoft.Office.Interop.Excel.Range chartRange = oSheet.get_Range("A1", "E1");
                            object[,] valueArray = new object[_jobXml.PointRecordList.COUNT, 5];

                            #region //switch문 0번째-> TM(평면직각)
                            switch (count - 1)
                            {
                                case 0:
                                    oSheet.Name = "TM(평면직각)";

                                    // The same case-sensitive ".gmf"/".GMF" test picks the
                                    // eight-column table with ECEF deltas.
                                    if (strInputFileName.Contains(".gmf") || strInputFileName.Contains(".GMF"))
                                    {
                                        object[,] valueArray11 = new object[1, 8];
                                        chartRange = oSheet.get_Range("A1", "H1");

                                        valueArray11[0, 0] = "포인트명";
                                        valueArray11[0, 1] = "x(N)";
                                        valueArray11[0, 2] = "y(E)";
                                        valueArray11[0, 3] = "z(h)";
                                        valueArray11[0, 4] = "코드명";
                                        valueArray11[0, 5] = "ΔX";
                                        valueArray11[0, 6] = "ΔY";
                                        valueArray11[0, 7] = "ΔZ";
                                        chartRange.Value2 = valueArray11;
                                        oSheet.get_Range("A1", "H1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                        chartRange = oSheet.get_Range("A1", "H1");

                                        //외업 수행 내역
                                        valueArray = new object[_jobXml.PointRecordList.COUNT, 8];
                                        // Position-based pairing of record and point, with rows
                                        // indexed directly by the loop counter.
                                        for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                        {
                                            _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                            _jobXml.PointList.GetPoint(getCnt, out pnt);

                                            valueArray[getCnt, 0] = pnt.Name;
                                            valueArray[getCnt, 1] = pnt.Grid.North;
                                            valueArray[getCnt, 2] = pnt.Grid.East;
                                            valueArray[getCnt, 3] = pnt.Grid.Elevation;
                                            valueArray[getCnt, 4] = pnt.Code;
                                            valueArray[getCnt, 5] = pntRec.ECEFDeltas.DeltaX;
                                            valueArray[getCnt, 6] = pntRec.ECEFDeltas.DeltaY;
                                            valueArray[getCnt, 7] = pntRec.ECEFDeltas.DeltaZ;

                                            #region //데이터 시각화(출력횟수에 대한)
                                            //외부프로그램에 매개변수 다음위치 전달

                                            if (type_choice == 1)
                                            {
                                                this.GetRownum.Invoke();
                                                Application.DoEvents();
                                            }
                                            #endregion
                                        }

                                        // Row 1 is the header, so the data block ends at count +
                                        // 1.
                                        int cntCol8_int = _jobXml.PointRecordList.COUNT + 1;
                                        chartRange = oSheet.get_Range("A2", "H" + cntCol8_int.ToString());
                                        oSheet.get_Range("A2", "H" + cntCol8_int.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                                        chartRange.Value2 = valueArray;
                                        break;
                                    }

                                    // Five-column grid table for input that is not gmf.
                                    object[,] valueArray1 = new object[1, 5];
                                    chartRange = oSheet.get_Range("A1", "E1");

                                    valueArray1[0, 0] = "포인트명";
                                    valueArray1[0, 1] = "x(N)";
                                    valueArray1[0, 2] = "y(E)";
                                    valueArray1[0, 3] = "z(h)";
                                    valueArray1[0, 4] = "코드명";
                                    chartRange.Value2 = valueArray1;
                                    oSheet.get_Range("A1", "E1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange = oSheet.get_Range("A1", "E1");

                                    //외업 수행 내역
                                    valueArray = new object[_jobXml.PointRecordList.COUNT, 5];
                                    for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                    {
                                        _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                        _jobXml.PointList.GetPoint(getCnt, out pnt);
                                        valueArray[getCnt, 0] = pnt.Name;
                                        valueArray[getCnt, 1] = pnt.Grid.North;
                                        valueArray[getCnt, 2] = pnt.Grid.East;
                                        valueArray[getCnt, 3] = pnt.Grid.Elevation;
                                        valueArray[getCnt, 4] = pnt.Code;

                                        #region //데이터 시각화(출력횟수에 대한)
                                        //외부프로그램에 매개변수 다음위치 전달

                                        if (type_choice == 1)
                                        {
                                            this.GetRownum.Invoke();
                                            Application.DoEvents();
                                        }
                                        #endregion
                                    }

                                    int cntCol5_int = _jobXml.PointRecordList.COUNT + 1;
                                    chartRange = oSheet.get_Range("A2", "E" + cntCol5_int.ToString());
                                    oSheet.get_Range("A2", "E" + cntCol5_int.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange.Value2 = valueArray;
                                    break;
                                #endregion

                                #region //switch문 1번째-> 위경도
                                // WGS84 sheet, sized entirely from PointList.
                                case 1:
                                    oSheet.Name = "위경도(WGS84)";

                                    object[,] valueArray3 = new object[1, 5];
                                    chartRange = oSheet.get_Range("A1", "E1");

                                    valueArray3[0, 0] = "포인트명";
                                    valueArray3[0, 1] = "Latitude";
                                    valueArray3[0, 2] = "Longitude";
                                    valueArray3[0, 3] = "Altitude";
                                    valueArray3[0, 4] = "코드명";
                                    chartRange.Value2 = valueArray3;
                                    oSheet.get_Range("A1", "E1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange = oSheet.get_Range("A1", "E1");

                                    //외업 수행 내역
                                    valueArray = new object[_jobXml.PointList.COUNT, 5];
                                    // Latitude and longitude go through _Angle.DegreeToDMS. Height
                                    // is written as stored.
                                    for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                                    {
                                        _jobXml.PointList.GetPoint(getCnt, out pnt);
                                        valueArray[getCnt, 0] = pnt.Name;
                                        valueArray[getCnt, 1] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                        valueArray[getCnt, 2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                        valueArray[getCnt, 3] = pnt.WGS84.Height;
                                        valueArray[getCnt, 4] = pnt.Code;

                                        #region //데이터 시각화(출력횟수에 대한)
                                        //외부프로그램에 매개변수 다음위치 전달

                                        if (type_choice == 1)
                                        {
                                            this.GetRownum.Invoke();
                                            Application.DoEvents();
                                        }
                                        #endregion
                                    }

                                    int cntCol5_int2 = _jobXml.PointList.COUNT + 1;
                                    chartRange = oSheet.get_Range("A2", "E" + cntCol5_int2.ToString());
                                    oSheet.get_Range("A2", "E" + cntCol5_int2.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange.Value2 = valueArray;
                                    break;
                                #endregion

                                #region //switch문 2번째-> 성과_QC보고서
                                // QC report with deleted records skipped and later rows packed
                                // upward.
                                case 2:
                                    oSheet.Name = "성과_QC보고서";

                                    object[,] valueArray4 = new object[1, 12];
                                    chartRange = oSheet.get_Range("A1", "L1");

                                    valueArray4[0, 0] = "관측ID";
                                    valueArray4[0, 1] = "세션번호";
                                    valueArray4[0, 2] = "관측시작시간";
                                    valueArray4[0, 3] = "관측종료시간";
                                    valueArray4[0, 4] = "PDOP";
                                    valueArray4[0, 5] = "Epoch수";
                                    valueArray4[0, 6] = "위성수";
                                    // Here the precision headers read (m), matching the values
                                    // below, which are written unscaled with F4.
                                    valueArray4[0, 7] = "수평정밀도(m)";
                                    valueArray4[0, 8] = "수직정밀도(m)";
                                    valueArray4[0, 9] = "관측값(x(N),y(E))";
                                    valueArray4[0, 10] = "세션평균(m)";
                                    valueArray4[0, 11] = "비고";
                                    chartRange.Value2 = valueArray4;
                                    oSheet.get_Range("A1", "L1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange = oSheet.get_Range("A1", "L1");

                                    //외업 수행 내역
                                    valueArray = new object[_jobXml.PointRecordList.COUNT, 12];
                                    // Each record is paired with its point by ID. delPositionCount
                                    // shifts the target row up once per deleted record seen so
                                    // far.
                                    for (int getCnt = 0; getCnt < _jobXml.PointRecordList.COUNT; getCnt++)
                                    {
                                        _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                        _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                        if (pntRec.Deleted == true)
                                        {
                                            delPositionCount = delPositionCount + 1;
                                        }

                                        else
                                        {
                                            valueArray[getCnt - delPositionCount, 0] = pntRec.Name;
                                            valueArray[getCnt - delPositionCount, 1] = "";

                                            // Same format and designator stripping as in the
                                            // replace path, which leaves a double space in the
                                            // text.
                                            strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                            strTmp = strTmp.Replace("오전", "");
                                            strTmp = strTmp.Replace("오후", "");
                                            valueArray[getCnt - delPositionCount, 2] = strTmp;

                                            strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                            strTmp = strTmp.Replace("오전", "");
                                            strTmp = strTmp.Replace("오후", "");
                                            valueArray[getCnt - delPositionCount, 3] = strTmp;
                                            valueArray[getCnt - delPositionCount, 4] = String.Format("{0:F1}", pntRec.QC1.PDOP);
                                            valueArray[getCnt - delPositionCount, 5] = pntRec.QC1.NumberOfPositionUsed;
                                            valueArray[getCnt - delPositionCount, 6] = pntRec.QC1.NumberOfSatellites;
                                            // Unscaled, four-decimal precision values, matching
                                            // the "(m)" headers written above.
                                            valueArray[getCnt - delPositionCount, 7] = String.Format("{0:F4}", pntRec.Precision.Horizontal);
                                            valueArray[getCnt - delPositionCount, 8] = String.Format("{0:F4}", pntRec.Precision.Vertical);
                                            valueArray[getCnt - delPositionCount, 9] = (pnt.Grid.North + "," + pnt.Grid.East + "," + pnt.Grid.Elevation);
                                            valueArray[getCnt - delPositionCount, 10] = "";
                                            valueArray[getCnt - delPositionCount, 11] = "";

                                            #region //데이터 시각화(출력횟수에 대한)
                                            //외부프로그램에 매개변수 다음위치 전달

                                            if (type_choice == 1)
                                            {
                                                this.GetRownum.Invoke();
                                                Application.DoEvents();
                                            }
                                            #endregion
                                        }
                                    }

                                    // The block spans every record, including deleted ones, so
                                    // skipped records leave blank rows at the bottom.
                                    int cntCol12_int = _jobXml.PointRecordList.COUNT + 1;
                                    chartRange = oSheet.get_Range("A2", "L" + cntCol12_int.ToString());
                                    oSheet.get_Range("A2", "L" + cntCol12_int.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange.Value2 = valueArray;

                                    break;
                                #endregion

                                #region //switch문 3번째-> 성과_성과표 
                                // Results table with the three-row merged header. Data starts in
                                // row 4.
                                case 3:
                                    oSheet.Name = "성과_성과표";

                                    object[,] valueArray5 = new object[3, 7];
                                    chartRange = oSheet.get_Range("A1", "G3");

                                    valueArray5[0, 0] = "  측점";
                                    valueArray5[0, 1] = "                   GRS80       ";
                                    valueArray5[1, 1] = "  위도 ";
                                    valueArray5[1, 2] = "  경도 ";
                                    valueArray5[1, 3] = " 타원체고 ";
                                    valueArray5[1, 4] = "         투영평면좌표   ";
                                    valueArray5[2, 4] = " x(N) 좌표[m] ";
                                    valueArray5[2, 5] = " y(E) 좌표[m] ";
                                    valueArray5[2, 6] = " z(H) 좌표[m] ";
                                    chartRange.Value2 = valueArray5;
                                    // The same merge layout as the replace path. Each merged area
                                    // shows the value of its upper-left cell.
                                    oSheet.get_Range("A1", "A3").Merge(missingVal);
                                    oSheet.get_Range("B1", "F1").Merge(missingVal);
                                    oSheet.get_Range("B2", "B3").Merge(missingVal);
                                    oSheet.get_Range("C2", "C3").Merge(missingVal);
                                    oSheet.get_Range("D2", "D3").Merge(missingVal);
                                    oSheet.get_Range("E2", "G2").Merge(missingVal);
                                    oSheet.get_Range("A1", "G3").VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                                    oSheet.get_Range("A1", "G3").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

                                    chartRange = oSheet.get_Range("A1", "G3");

                                    //외업 수행 내역
                                    valueArray = new object[_jobXml.PointRecordList.COUNT, 7];
                                    // Deleted records are skipped, and the remaining rows are
                                    // packed upward through delPositionCount.
                                    for (int getCnt = 0; getCnt < _jobXml.PointRecordList.COUNT; getCnt++)
                                    {
                                        _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                        _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                        if (pntRec.Deleted == true)
                                        {
                                            delPositionCount = delPositionCount + 1;
                                        }

                                        else
                                        {
                                            valueArray[getCnt - delPositionCount, 0] = pntRec.Name;
                                            valueArray[getCnt - delPositionCount, 1] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                            valueArray[getCnt - delPositionCount, 2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                            valueArray[getCnt - delPositionCount, 3] = String.Format("{0:F4}", pnt.WGS84.Height);
                                            valueArray[getCnt - delPositionCount, 4] = pnt.Grid.North;
                                            valueArray[getCnt - delPositionCount, 5] = pnt.Grid.East;
                                            valueArray[getCnt - delPositionCount, 6] = pnt.Grid.Elevation;
                                            #region //데이터 시각화(출력횟수에 대한)
                                            //외부프로그램에 매개변수 다음위치 전달

                                            if (type_choice == 1)
                                            {
                                                this.GetRownum.Invoke();
                                                Application.DoEvents();
                                            }
                                            #endregion
                                        }
                                    }

                                    int cntnum = 0;
                                    // Last data row is the count plus three. Centering reaches two
                                    // rows further, so 5 records give data in A4:G8 and centering
                                    // over A4:G10.
                                    int cntCol7_int = _jobXml.PointRecordList.COUNT + 3;
                                    cntnum = cntCol7_int + 2; //Number of session averages, Base

                                    chartRange = oSheet.get_Range("A4", "G" + cntCol7_int.ToString());
                                    oSheet.get_Range("A4", "G" + cntnum.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                                    chartRange.Value2 = valueArray;

                                    break;
                                #endregion
                            }
                            #endregion

                        }

                        // Autofit runs once after the loop and covers only the fourth sheet's
                        // columns.
                        oSheet.Columns.AutoFit();

                        // Selects the first sheet so that the saved file opens on it.
                        oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(1);
                        oSheet.Select(Type.Missing);
                    }
                    #endregion

                    #region //엑셀 파일(xls)이면, 엑셀 파일만 생성-버그수정
                    else if (choice == 2)  //사용자 정해진 형식 x
                    {
                        #region

                        #region ////사용자 열 선택 Registry - 값 리턴

                        // Read-only open of the machine-wide key. A null result means the default
                        // list is used.
                        regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\Excel\", RegistryKeyPermissionCheck.ReadSubTree);
                        List<string> regArr = new List<string>();
                        if (regKey != null)
                        {
                            if (regKey.ValueCount > 0)   //사용자 Registry 값 없으면, 초기값 갔게 들어감
                            {
                                try
                                {
                                    // A missing value makes ToString throw. The catch below then
                                    // fills the default list.
                                    strTmp = regKey.GetValue("사용자정의_컬럼").ToString();
                                    // An empty value or the literal "null" selects the defaults.
                                    if ((strTmp != null) && strTmp != "" && strTmp != "null")
                                    {
                                        string[] strArr = strTmp.Split(new char[] { ',' });
                                        foreach (string s in strArr)
                                        {
                                            myUserCols.Add(s);
                                        }
                                    }

                                    else
                                    {
                                        myUserCols.Add("포인트명");
                                        myUserCols.Add("X좌표");
                                        myUserCols.Add("Y좌표");
                                        myUserCols.Add("Z좌표");
                                        myUserCols.Add("코드명");
                                        myUserCols.Add("위도");
                                        myUserCols.Add("경도");
                                        myUserCols.Add("관측ID");
                                        myUserCols.Add("세션번호");
                                        myUserCols.Add("관측시작시간");
                                        myUserCols.Add("관측종료시간");
                                        myUserCols.Add("PDOP");
                                        myUserCols.Add("Epoch수");
                                        myUserCols.Add("위성수");
                                        // In this branch, the default precision names carry
                                        // "(cm)". The matching branches below multiply by 100, so
                                        // their cells are in centimeters.
                                        myUserCols.Add("수평정밀도(cm)");
                                        myUserCols.Add("수직정밀도(cm)");
                                        myUserCols.Add("관측값");
                                        myUserCols.Add("세션평균");
                                        myUserCols.Add("비고");
                                    }
                                }

                                catch (Exception e)
                                {
                                    // Only a null-reference failure, or the matching localized
                                    // message text, fills the defaults. Any other exception leaves
                                    // the list as it was.
                                    if (e is NullReferenceException || e.Message == "개체 참조가 개체의 인스턴스로 설정되지 않았습니다.")
                                    {
                                        myUserCols.Add("포인트명");
                                        myUserCols.Add("X좌표");
                                        myUserCols.Add("Y좌표");
                                        myUserCols.Add("Z좌표");
                                        myUserCols.Add("코드명");
                                        myUserCols.Add("위도");
                                        myUserCols.Add("경도");
                                        myUserCols.Add("관측ID");
                                        myUserCols.Add("세션번호");
                                        myUserCols.Add("관측시작시간");
                                        myUserCols.Add("관측종료시간");
                                        myUserCols.Add("PDOP");
                                        myUserCols.Add("Epoch수");
                                        myUserCols.Add("위성수");
                                        myUserCols.Add("수평정밀도(cm)");
                                        myUserCols.Add("수직정밀도(cm)");
                                        myUserCols.Add("관측값");
                                        myUserCols.Add("세션평균");
                                        myUserCols.Add("비고");
                                    }
                                }

                                regKey.Close();
                            }
                        }

                        else
                        {
                            // No key: the nineteen defaults, including the "(cm)" precision names.
                            myUserCols.Add("포인트명");
                            myUserCols.Add("X좌표");
                            myUserCols.Add("Y좌표");
                            myUserCols.Add("Z좌표");
                            myUserCols.Add("코드명");
                            myUserCols.Add("위도");
                            myUserCols.Add("경도");
                            myUserCols.Add("관측ID");
                            myUserCols.Add("세션번호");
                            myUserCols.Add("관측시작시간");
                            myUserCols.Add("관측종료시간");
                            myUserCols.Add("PDOP");
                            myUserCols.Add("Epoch수");
                            myUserCols.Add("위성수");
                            myUserCols.Add("수평정밀도(cm)");
                            myUserCols.Add("수직정밀도(cm)");
                            myUserCols.Add("관측값");
                            myUserCols.Add("세션평균");
                            myUserCols.Add("비고");
                        }
                        #endregion

                        #region ////alpabet parameter=>어떠한 옵션을 선택해도 개수는 동일함
                        string alpabet = null;
                        // Maps the last column index 0 to 18 to the letters A to S. Nineteen
                        // default names give "S".
                        switch (myUserCols.Count - 1)
                        {
                            case 0:
                                alpabet = "A";
                                break;
                            case 1:
                                alpabet = "B";
                                break;
                            case 2:
                                alpabet = "C";
                                break;
                            case 3:
                                alpabet = "D";
                                break;
                            case 4:
                                alpabet = "E";
                                break;
                            case 5:
                                alpabet = "F";
                                break;
                            case 6:
                                alpabet = "G";
                                break;
                            case 7:
                                alpabet = "H";
                                break;
                            case 8:
                                alpabet = "I";
                                break;
                            case 9:
                                alpabet = "J";
                                break;
                            case 10:
                                alpabet = "K";
                                break;
                            case 11:
                                alpabet = "L";
                                break;
                            case 12:
                                alpabet = "M";
                                break;
                            case 13:
                                alpabet = "N";
                                break;
                            case 14:
                                alpabet = "O";
                                break;
                            case 15:
                                alpabet = "P";
                                break;
                            case 16:
                                alpabet = "Q";
                                break;
                            case 17:
                                alpabet = "R";
                                break;
                            case 18:
                                alpabet = "S";
                                break;

                        }
                        #endregion

                        #region ////사용자 정의 파일 쓰기
                        // Only the first sheet is written in the user-defined layout.
                        oSheet = sheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                        oSheet.Activate();
                        oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(1);
                        Microsoft.Office.Interop.Excel.Range chartRange2 = oSheet.get_Range("A1", alpabet +"1");
                        object[,] valueArray6 = new object[_jobXml.PointRecordList.COUNT, myUserCols.Count];
                        oSheet.Name = "사용자 정의";

                        object[,] valueArray2 = new object[1, myUserCols.Count];
                        chartRange2 = oSheet.get_Range("A1", alpabet +"1");
                        // Header cells follow the list order, so the registry value decides both
                        // the columns and their order.
                        for (int j = 0; j < myUserCols.Count; j++)
                        {
                            valueArray2[0, j] = myUserCols[j];
                        }
                        chartRange2.Value2 = valueArray2;
                        oSheet.get_Range("A1", alpabet +"1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        chartRange2 = oSheet.get_Range("A1", alpabet +"1");

                        //외업 수행 내역
                        valueArray6 = new object[_jobXml.PointRecordList.COUNT, myUserCols.Count];
                        // Loops by PointList count. The record is read by position, and its point
                        // is looked up by the record's ID.
                        for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                        {
                            _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                            _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                            // Unmatched names leave blank cells, and repeated names repeat values.
                            // The precision names this loop matches include "(cm)".
                            for (int getCnt2 = 0; getCnt2 < myUserCols.Count; getCnt2++)
                            {
                                if (myUserCols[getCnt2] == "코드명")
                                {
                                    valueArray6[getCnt, getCnt2] = pnt.Code;
                                }

                                else if (myUserCols[getCnt2] == "포인트명")
                                {
                                    valueArray6[getCnt, getCnt2] = pnt.Name;

                                }

                                else if (myUserCols[getCnt2] == "X좌표")
                                {
                                    valueArray6[getCnt, getCnt2] = pnt.Grid.North;

                                }

                                else if (myUserCols[getCnt2] == "Y좌표")
                                {
                                    valueArray6[getCnt, getCnt2] = pnt.Grid.East;
                                }

                                else if (myUserCols[getCnt2] == "Z좌표")
                                {
                                    valueArray6[getCnt, getCnt2] = pnt.Grid.Elevation;
                                }

                                else if (myUserCols[getCnt2] == "위도")
                                {
                                    valueArray6[getCnt, getCnt2] = _Angle.DegreeToDMS(pnt.WGS84.Latitude);
                                }

                                else if (myUserCols[getCnt2] == "경도")
                                {
                                    valueArray6[getCnt, getCnt2] = _Angle.DegreeToDMS(pnt.WGS84.Longitude);
                                }

                                else if (myUserCols[getCnt2] == "관측ID")
                                {
                                    valueArray6[getCnt, getCnt2] = pnt.ID;
                                }

                                else if (myUserCols[getCnt2] == "세션번호")
                                {
                                    valueArray6[getCnt, getCnt2] = "";
                                }

                                else if (myUserCols[getCnt2] == "관측시작시간")
                                {
                                    strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                    strTmp = strTmp.Replace("오전", "");
                                    strTmp = strTmp.Replace("오후", "");
                                    valueArray6[getCnt, getCnt2] = strTmp;

                                }

                                else if (myUserCols[getCnt2] == "관측종료시간")
                                {
                                    strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                    strTmp = strTmp.Replace("오전", "");
                                    strTmp = strTmp.Replace("오후", "");
                                    valueArray6[getCnt, getCnt2] = strTmp;
                                }

                                else if (myUserCols[getCnt2] == "PDOP")
                                {
                                    valueArray6[getCnt, getCnt2] = String.Format("{0:F1}", pntRec.QC1.PDOP);
                                }

                                else if (myUserCols[getCnt2] == "Epoch수")
                                {
                                    valueArray6[getCnt, getCnt2] = pntRec.QC1.NumberOfPositionUsed;
                                }

                                else if (myUserCols[getCnt2] == "위성수")
                                {
                                    valueArray6[getCnt, getCnt2] = pntRec.QC1.NumberOfSatellites;
                                }

                                else if (myUserCols[getCnt2] == "수평정밀도(cm)")
                                {
                                    // Meters are scaled to centimeters before the four-decimal
                                    // formatting, so 0.01234 becomes "1.2340". A registry list
                                    // that uses the unsuffixed "수평정밀도" matches nothing here and
                                    // stays blank.
                                    valueArray6[getCnt, getCnt2] = String.Format("{0:F4}", pntRec.Precision.Horizontal * 100D);
                                }

                                else if (myUserCols[getCnt2] == "수직정밀도(cm)")
                                {
                                    // Vertical precision gets the same ×100, four-decimal
                                    // treatment, and only under the "(cm)" name.
                                    valueArray6[getCnt, getCnt2] = String.Format("{0:F4}", pntRec.Precision.Vertical * 100D);
                                }

                                else if (myUserCols[getCnt2] == "관측값")
                                {
                                    valueArray6[getCnt, getCnt2] = (pnt.Grid.North + "," + pnt.Grid.East + "," + pnt.Grid.Elevation);
                                }

                                else if (myUserCols[getCnt2] == "세션평균")
                                {
                                    valueArray6[getCnt, getCnt2] = "";
                                }

                                else if (myUserCols[getCnt2] == "비고")
                                {
                                    valueArray6[getCnt, getCnt2] = "";
                                }
                            }

                            #region //데이터 시각화(출력횟수에 대한)
                            //외부프로그램에 매개변수 다음위치 전달

                            if (type_choice == 1)
                            {
                                // The per-row progress callback and message pump run after every
                                // column of the row is filled.
                                this.GetRownum.Invoke();
                                Application.DoEvents();
                            }
                            #endregion
                        }

                        // Data block from row 2 to count + 1, up to the column letter computed
                        // above.
                        int cnt_parameter = _jobXml.PointRecordList.COUNT + 1;
                        chartRange2 = oSheet.get_Range("A2", alpabet + cnt_parameter.ToString());
                        oSheet.get_Range("A2", alpabet + cnt_parameter.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        chartRange2.Value2 = valueArray6;
                        oSheet.Columns.AutoFit();
                        #endregion

                        #endregion
                    }
                    #endregion

                    #region //엑셀 파일(xls)이면, 엑셀 파일만 생성-
                    else if (choice == 3)  //지적재조사
                    {
                        // The row-13 layout on the first sheet, as in the replace path.
                        oSheet = sheets[1] as Microsoft.Office.Interop.Excel.Worksheet;
                        oSheet.Activate();

                        oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWorkbooks.Worksheets.get_Item(1);
                        oSheet.Name = "지적재조사양식";

                        int tmpRow = 0;
                        // The branch choice, loop bound and font size follow the same rule as in
                        // the replace path.
                        if (_jobXml.BaseSurveyList.COUNT > 0) //역측량일때
                        {
                            tmpRow = 13;

                            //외업 수행 내역
                            for (int getCnt = 0; getCnt < _jobXml.PointList.COUNT; getCnt++)
                            {
                                _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);  //값 읽어오는 부분1
                                
                                Microsoft.Office.Interop.Excel.Range chartRange1 = oSheet.get_Range("A" + tmpRow.ToString(), "A" + tmpRow.ToString());
                                chartRange1.Value2 = pntRec.Name;

                                chartRange1 = oSheet.get_Range("B" + tmpRow.ToString(), "B" + tmpRow.ToString());
                                // The same three-way time choice: a split fullDate when GPS week
                                // and seconds are zero, "-" for a null fullDate, or a formatted
                                // date and time otherwise.
                                if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                {
                                    if (pntRec.QC1.StartTime.fullDate == null)
                                    {
                                        strTmp = "-";
                                    }

                                    else
                                    {
                                        strTmp = pntRec.QC1.StartTime.fullDate;
                                        // Twelve characters are split into groups by inserts at 4,
                                        // 7, 10 and 13, so "abcdefghijkl" becomes "abcd-ef-gh
                                        // ij:kl". Shorter text throws, and the method returns
                                        // false.
                                        strTmp = strTmp.Substring(0, 12);
                                        strTmp = strTmp.Insert(4, "-");
                                        strTmp = strTmp.Insert(7, "-");
                                        strTmp = strTmp.Insert(10, " ");
                                        strTmp = strTmp.Insert(13, ":");
                                    }
                                }

                                else
                                {
                                    strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                    strTmp = strTmp.Replace("오전", "");
                                    strTmp = strTmp.Replace("오후", "");
                                }

                                chartRange1.Value2 = strTmp;

                                chartRange1 = oSheet.get_Range("C" + tmpRow.ToString(), "C" + tmpRow.ToString());
                                if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                {
                                    if (pntRec.QC1.EndTime.fullDate == null)
                                    {
                                        strTmp = "-";
                                    }

                                    else
                                    {
                                        strTmp = pntRec.QC1.EndTime.fullDate;
                                        strTmp = strTmp.Substring(0, 12);
                                        strTmp = strTmp.Insert(4, "-");
                                        strTmp = strTmp.Insert(7, "-");
                                        strTmp = strTmp.Insert(10, " ");
                                        strTmp = strTmp.Insert(13, ":");
                                    }
                                }

                                else
                                {
                                    strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                    strTmp = strTmp.Replace("오전", "");
                                    strTmp = strTmp.Replace("오후", "");
                                }

                                chartRange1.Value2 = strTmp;
                                chartRange1 = oSheet.get_Range("D" + tmpRow.ToString(), "D" + tmpRow.ToString());
                                chartRange1.Value2 = pntRec.QC1.NumberOfPositionUsed;

                                chartRange1 = oSheet.get_Range("E" + tmpRow.ToString(), "E" + tmpRow.ToString());
                                // Precision ×100 with three decimals. The chained assignment
                                // stores the same string once more.
                                chartRange1.Value2 = chartRange1.Value2 = String.Format("{0:F3}", pntRec.Precision.Horizontal * 100);

                                chartRange1 = oSheet.get_Range("F" + tmpRow.ToString(), "F" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pntRec.Precision.Vertical * 100);

                                chartRange1 = oSheet.get_Range("G" + tmpRow.ToString(), "G" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.North);

                                chartRange1 = oSheet.get_Range("H" + tmpRow.ToString(), "H" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.East);

                                chartRange1 = oSheet.get_Range("I" + tmpRow.ToString(), "I" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.Elevation);

                                chartRange1 = oSheet.get_Range("J" + tmpRow.ToString(), "J" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.PDOP);

                                chartRange1 = oSheet.get_Range("K" + tmpRow.ToString(), "K" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.HDOP);

                                chartRange1 = oSheet.get_Range("L" + tmpRow.ToString(), "L" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.VDOP);

                                // An empty merged M:N cell is added on every data row.
                                chartRange1 = oSheet.get_Range("M" + tmpRow.ToString(), "N" + tmpRow.ToString());
                                chartRange1.MergeCells = true;

                                tmpRow = tmpRow + 1;
                                #region //데이터 시각화(출력횟수에 대한)
                                //외부프로그램에 매개변수 다음위치 전달

                                if (type_choice == 1)
                                {
                                    this.GetRownum.Invoke();
                                    Application.DoEvents();
                                }
                                #endregion
                            }

                            // Font 9 for the base-survey case. Borders and centering cover A11 to
                            // the last data row.
                            oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Font.Size = 9; //폰트 사이즈 9
                            oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Borders.LineStyle =  Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        }

                        else //후처리일때
                        {
                            // Post-processing case: loops over the records, font 10, and the same
                            // columns.
                            tmpRow = 13;

                            //외업 수행 내역
                            for (int getCnt = 0; getCnt < _jobXml.PointRecordList.COUNT; getCnt++)
                            {
                                _jobXml.PointRecordList.GetPoint(getCnt, out pntRec);
                                _jobXml.PointList.GetPointByID(pntRec.ID, out pnt);

                                Microsoft.Office.Interop.Excel.Range chartRange1 = oSheet.get_Range("A" + tmpRow.ToString(), "A" + tmpRow.ToString());
                                chartRange1.Value2 = pntRec.Name;

                                chartRange1 = oSheet.get_Range("B" + tmpRow.ToString(), "B" + tmpRow.ToString());
                                if (pntRec.QC1.StartTime.GPSWeek == 0 && pntRec.QC1.StartTime.Seconds == 0 && pntRec.QC1.StartTime.fullDate != "")
                                {
                                    if (pntRec.QC1.StartTime.fullDate == null)
                                    {
                                        strTmp = "-";
                                    }

                                    else
                                    {
                                        strTmp = pntRec.QC1.StartTime.fullDate;
                                        strTmp = strTmp.Substring(0, 12);
                                        strTmp = strTmp.Insert(4, "-");
                                        strTmp = strTmp.Insert(7, "-");
                                        strTmp = strTmp.Insert(10, " ");
                                        strTmp = strTmp.Insert(13, ":");
                                    }
                                }

                                else
                                {
                                    strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.StartTime.GetDatetime()));
                                    strTmp = strTmp.Replace("오전", "");
                                    strTmp = strTmp.Replace("오후", "");
                                }

                                chartRange1.Value2 = strTmp;

                                chartRange1 = oSheet.get_Range("C" + tmpRow.ToString(), "C" + tmpRow.ToString());
                                if (pntRec.QC1.EndTime.GPSWeek == 0 && pntRec.QC1.EndTime.Seconds == 0 && pntRec.QC1.EndTime.fullDate != "")
                                {
                                    if (pntRec.QC1.EndTime.fullDate == null)
                                    {
                                        strTmp = "-";
                                    }

                                    else
                                    {
                                        strTmp = pntRec.QC1.EndTime.fullDate;
                                        strTmp = strTmp.Substring(0, 12);
                                        strTmp = strTmp.Insert(4, "-");
                                        strTmp = strTmp.Insert(7, "-");
                                        strTmp = strTmp.Insert(10, " ");
                                        strTmp = strTmp.Insert(13, ":");
                                    }
                                }

                                else
                                {
                                    strTmp = String.Format("{0:yy-MM-dd tt HH:mm:ss}", Convert.ToDateTime(pntRec.QC1.EndTime.GetDatetime()));
                                    strTmp = strTmp.Replace("오전", "");
                                    strTmp = strTmp.Replace("오후", "");
                                }

                                chartRange1.Value2 = strTmp;
                                chartRange1 = oSheet.get_Range("D" + tmpRow.ToString(), "D" + tmpRow.ToString());
                                chartRange1.Value2 = pntRec.QC1.NumberOfPositionUsed;

                                chartRange1 = oSheet.get_Range("E" + tmpRow.ToString(), "E" + tmpRow.ToString());
                                // Same ×100, three-decimal text as the base-survey branch, stored
                                // through strTmp.
                                strTmp = String.Format("{0:F3}", pntRec.Precision.Horizontal * 100);
                                chartRange1.Value2 = strTmp;

                                chartRange1 = oSheet.get_Range("F" + tmpRow.ToString(), "F" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pntRec.Precision.Vertical * 100);

                                chartRange1 = oSheet.get_Range("G" + tmpRow.ToString(), "G" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.North);

                                chartRange1 = oSheet.get_Range("H" + tmpRow.ToString(), "H" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.East);

                                chartRange1 = oSheet.get_Range("I" + tmpRow.ToString(), "I" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F3}", pnt.Grid.Elevation);

                                chartRange1 = oSheet.get_Range("J" + tmpRow.ToString(), "J" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.PDOP);

                                chartRange1 = oSheet.get_Range("K" + tmpRow.ToString(), "K" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.HDOP);

                                chartRange1 = oSheet.get_Range("L" + tmpRow.ToString(), "L" + tmpRow.ToString());
                                chartRange1.Value2 = String.Format("{0:F1}", pntRec.QC1.VDOP);

                                chartRange1 = oSheet.get_Range("M" + tmpRow.ToString(), "N" + tmpRow.ToString());
                                chartRange1.MergeCells = true;

                                tmpRow = tmpRow + 1;
                                #region //데이터 시각화(출력횟수에 대한)
                                //외부프로그램에 매개변수 다음위치 전달

                                if (type_choice == 1)
                                {
                                    this.GetRownum.Invoke();
                                    Application.DoEvents();
                                }
                                #endregion
                            }

                            // Formatting range from A11 to the last data row, with font 10.
                            oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Font.Size = 10; //폰트 사이즈 10
                            oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                            oSheet.get_Range("A11", "N" + (tmpRow - 1).ToString()).Borders.LineStyle =  Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        }

                        #region //비고
                        // One blank row after the data, then four merged note lines spanning A to
                        // N.
                        tmpRow = tmpRow + 1;
                        Microsoft.Office.Interop.Excel.Range chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                        chartRange2.MergeCells = true;
                        chartRange2.Value2 = "※ 비고란에는 수시로 측정시작 시간을 기록하고, 신호단절/재초기화 등 필요한 조치사항, 관측 환경 등을 기록한다.";

                        tmpRow = tmpRow + 1;
                        chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                        chartRange2.MergeCells = true;
                        chartRange2.Value2 = "※ 이동 측량의 경우에는 안테나폴을 이용하며, 규격에 나와 있는 높이를 기록한다.";

                        tmpRow = tmpRow + 1;
                        chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                        chartRange2.MergeCells = true;
                        chartRange2.Value2 = "※ 이동관측점의 경우에는 필요한 일부점만 기록";

                        tmpRow = tmpRow + 1;
                        chartRange2 = oSheet.get_Range("A" + tmpRow.ToString(), "N" + tmpRow.ToString());
                        chartRange2.MergeCells = true;
                        chartRange2.Value2 = "※ 부속 소프트웨어의 출력물이 있을 경우 출력물로 대체 가능";
                        #endregion
                    }
                    #endregion
                    #endregion

                    #region //파일 저장(엑셀)
                    // The save is guarded on its own so that Close and Quit still run when SaveAs
                    // fails. In this path there was no existing file at that name.
                    try
                    {
                        // A SaveAs failure makes the method return false; closing and quitting still follow.
                        oWorkbooks.SaveAs(strOutputFileName, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missingVal, missingVal, missingVal, missingVal, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missingVal, missingVal, missingVal, missingVal, missingVal);
                    } 
                    catch(Exception e)
                    {
                        flag = false;
                    }

                    // Discards the in-memory changes, then ends the Excel process that this call
                    // started.
                    oWorkbooks.Close(false, missingVal, missingVal);
                    oExcel.Quit();

                    // Releases the references in the same sheet, workbook, application order as
                    // the replace path.
                    releaseObject(oSheet);
                    releaseObject(oWorkbooks);
                    releaseObject(oExcel);
                    #endregion
                }
                #endregion
            }

            catch (Exception ex)
            {
                // Any exception thrown inside the guarded body, from COM calls, lookups or string
                // handling, ends up here and makes the method return false.
                flag = false;
            }
            // true means no exception escaped the guarded body, the user did not decline a
            // replace, and SaveAs completed.
            return flag;
        }
    }
}
