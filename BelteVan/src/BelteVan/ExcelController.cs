/*
 * Drives Excel through COM interop. OpenExcel starts the instance held in oApp and flags it open;
 * the workbook and sheet helpers then work on that instance or on workbooks passed by reference;
 * CloseExcel quits and releases it. Most helpers catch errors, show the message in a MessageBox
 * and return null or false, so callers must check the result. GenerateExcelWorkBook stands apart:
 * it starts its own visible Excel instance and fills a sample name and salary sheet. It then calls
 * DisplayQuarterlySales to add quarter columns, totals and an embedded 3D column chart before
 * handing Excel to the user.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace BelteVan
{
    public class ExcelController
    {
        /// <summary>
        /// The Excel instance started by OpenExcel. CreateWorkBook and OpenWorkBook create or open
        /// workbooks in it, and CloseExcel quits it.
        /// </summary>
        private Application oApp;
        /// <summary>
        /// True only after OpenExcel succeeds. OpenWorkBook and CloseExcel do nothing without it.
        /// CreateWorkBook does not check it; with no instance it fails inside its try and returns
        /// null.
        /// </summary>
        private bool isExcelOpen;

        /// <summary>
        /// 開啟Excel
        /// </summary>
        /// <returns></returns>
        public bool OpenExcel()
        {
            try
            {
                // Creating the Application object starts an Excel process. If COM creation fails,
                // the error is shown and false is returned with isExcelOpen unchanged.
                oApp = new Application();
                isExcelOpen = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 關閉Excel
        /// </summary>
        public void CloseExcel()
        {
            if (isExcelOpen)
            {
                // Quit closes Excel, and ReleaseComObject drops the runtime wrapper's reference to
                // the COM object.
                oApp.Quit();
                if (Marshal.IsComObject(oApp)) Marshal.ReleaseComObject(oApp);
            }
        }

        /// <summary>
        /// 建立WorkBook
        /// </summary>
        /// <returns></returns>
        public Workbook CreateWorkBook()
        {
            try
            {
                // Workbooks.Add with Missing.Value creates a workbook from Excel's default
                // template, whose sheet count depends on Excel's settings.
                Workbook oWb = oApp.Workbooks.Add(Missing.Value);

                // Deletes from the last sheet down to sheet 2 so the indexes still to be visited
                // stay valid while sheets disappear. Sheets are 1-based: with 3 sheets it deletes
                // 3, then 2, leaving only sheet 1.
                for (int i = oWb.Sheets.Count; i > 1; i--)
                {
                    ((Worksheet)oWb.Sheets[i]).Delete();
                }
                return oWb;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 開啟並取得工作檔
        /// </summary>
        /// <param name="filename">檔名</param>
        /// <returns></returns>
        public Workbook OpenWorkBook(string filename)
        {
            Workbook wb = null;
            // Without a prior OpenExcel the method skips Excel entirely and returns null with no
            // message.
            if (isExcelOpen)
            {
                try
                {
                    // Every optional argument is Missing.Value, so Excel applies its own defaults
                    // for read-only mode, password, format and the rest.
                    wb = oApp.Workbooks.Open(filename, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                            Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                            Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    return wb;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            return wb;
        }

        /// <summary>
        /// 儲存工作檔
        /// </summary>
        /// <param name="lpWB">工作檔物件</param>
        /// <param name="wbName">工作檔名稱</param>
        /// <param name="saveAs">是否另存新檔</param>
        /// <returns></returns>
        public bool SaveWorkBook(ref Workbook lpWB, string wbName, bool saveAs)
        {
            try
            {
                // With saveAs false, the workbook is saved to its current location and wbName is
                // not used.
                if (saveAs)
                {
                    // SaveAs uses the normal workbook file format with exclusive access.
                    lpWB.SaveAs(wbName, XlFileFormat.xlWorkbookNormal, null, null, false, false,
                                XlSaveAsAccessMode.xlExclusive, null, false, null, null, null);
                }
                else
                {
                    lpWB.Save();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 新增工作頁
        /// </summary>
        /// <param name="lpWB">工作檔物件</param>
        /// <param name="wsName">工作頁名稱</param>
        /// <returns></returns>
        public _Worksheet CreateWorkSheet(ref Workbook lpWB, String wsName)
        {
            try
            {
                // The new sheet is inserted after the currently active sheet. Activating it makes
                // it the active sheet, so repeated calls append sheets in call order.
                _Worksheet oWs = (_Worksheet)lpWB.Sheets.Add(Type.Missing, lpWB.ActiveSheet, Type.Missing, Type.Missing);
                // If the name is rejected, for example as a duplicate, the message is shown and
                // null is returned even though the sheet was already added.
                oWs.Name = wsName;
                oWs.Activate();
                return oWs;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 新增圖表
        /// </summary>
        /// <param name="lpWB">工作檔物件</param>
        /// <param name="chartName">圖表名稱</param>
        /// <returns></returns>
        public _Chart CreateChart(ref _Workbook lpWB, string chartName)
        {
            try
            {
                // Like CreateWorkSheet, this inserts a chart sheet after the active sheet and
                // makes it active. A rejected name shows the message and returns null after the
                // chart was added.
                _Chart oChart = (_Chart)lpWB.Charts.Add(Type.Missing, lpWB.ActiveSheet, Type.Missing, Type.Missing);
                oChart.Name = chartName;
                oChart.Activate();
                return oChart;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// 產生Excel Workbook工作簿
        /// </summary>
        /// <remarks>需要在 專案->加入參考 加入 Microsoft Excel 12.0 Object Library</remarks>
        public void GenerateExcelWorkBook()
        {
            // Uses its own Application rather than oApp and makes it visible before filling cells,
            // so the user watches the sheet being built.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            try
            {
                excelApp.Visible = true;

                //**************************
                //***  FORMAT 1 of Range() ***
                //**************************
                Worksheet oWS = (Worksheet)excelApp.Workbooks.Add(Missing.Value).ActiveSheet;
                // Cell indexes are 1-based row then column, so Cells[1, 1] is A1 and Cells[1, 4]
                // is D1.
                oWS.Cells[1, 1] = "First Name";
                oWS.Cells[1, 2] = "Last Name";
                oWS.Cells[1, 3] = "Full Name";
                oWS.Cells[1, 4] = "Salary";

                oWS.get_Range("A1", "D1").Font.Bold = true;
                oWS.get_Range("A1", "D1").VerticalAlignment = XlVAlign.xlVAlignCenter;

                //**************************
                //***  FORMAT 2 of Range() ***
                //**************************
                //基本上要設定兩個範圍，只要設定兩個範圍包含該陣列的範圍即可

                //***Entering values in a range:  2 cells-> 2 columns, 5 rows***
                string[,] saNames = new string[5, 2];
                saNames[0, 0] = "John";
                saNames[0, 1] = "Smith";
                saNames[1, 0] = "Tom";
                saNames[1, 1] = "Brown";
                saNames[2, 0] = "Sue";
                saNames[2, 1] = "Thomas";
                saNames[3, 0] = "Jane";
                saNames[3, 1] = "Jones";
                saNames[4, 0] = "Adam";
                saNames[4, 1] = "Johnson";
                // The 5-by-2 array fills A2:B6 exactly: array row 0 goes to sheet row 2, column 0
                // to A and column 1 to B.
                oWS.get_Range("A2", "B6").Value2 = saNames;

                //***Put a formula***
                oWS.get_Range("C2", "C6").Formula = "=A2 & \" \" & B2";

                // The C2:C6 formula above is adjusted per row by Excel, so C3 joins A3 and B3. The
                // RAND formula likewise gives each cell of D2:D6 its own value from 0 up to
                // 100000, shown with two decimals.
                Range oRng                 = oWS.get_Range("D2", "D6");
                oRng.Formula               = "=RAND()*100000";
                oRng.NumberFormat          = "$0.00";

                // AutoFit runs after all four columns are filled, so the widths fit the names and
                // amounts.
                oWS.get_Range("A1", "D1").EntireColumn.AutoFit();
                // The quarter columns start at E, to the right of these four.
                DisplayQuarterlySales(oWS);

                //***Give the user control***
                excelApp.Visible         = true;
                // UserControl leaves this Excel instance running for the user after the method
                // returns; it is not quit or released here.
                excelApp.UserControl     = true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Error: " + e.Message +  " Line: " + e.Source, "Error");
            }
        }


        /// <summary>
        /// Displays the quarterly sales and then creates a chart
        /// for the sales of each quarter.
        /// </summary>
        /// <param name="oWS">The Worksheet object currently used for i/o</param>
        private void DisplayQuarterlySales(_Worksheet oWS)
        {
            Range    oResizeRange;
            _Chart   oChart;
            Int32    iNumQtrs;

            //***Determine how many quarters to display data for.***
            for (iNumQtrs = 4; iNumQtrs >= 2; iNumQtrs--)
            {
                // Asks about 4, then 3, then 2 quarters and stops at the first Yes, so No then Yes
                // gives 3. If every answer is No, the loop runs out with iNumQtrs at 1 and one
                // quarter is shown.
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("Enter sales data for " + iNumQtrs + " quarter(s)?", "Quarterly Sales?", System.Windows.Forms.MessageBoxButtons.YesNo))
                {
                    break;
                }
            }
            MessageBox.Show("Displaying data for " + iNumQtrs + " quarter(s).", "Quarterly Sales");

            //***Create the Header for each column***
            oResizeRange                  = oWS.get_Range("E1", "E1").get_Resize(Missing.Value, iNumQtrs);
            // The header spans E1 widened to iNumQtrs columns. COLUMN()-4 gives 1 in column E
            // (column 5) and 2 in F, so the headers read Q1 Sales, Q2 Sales, with CHAR(10) as a
            // line break that WrapText displays.
            oResizeRange.Formula          = "=\"Q\" & COLUMN()-4 & CHAR(10) & \"Sales\"";
            // Rotates the header text by 38 degrees.
            oResizeRange.Orientation      = 38;
            oResizeRange.WrapText         = true;
            oResizeRange.Interior.ColorIndex = 36; //Pale Yellow

            //***Enter the sales data for each quarter***
            oResizeRange                  = oWS.get_Range("E2", "E6").get_Resize(Missing.Value, iNumQtrs);
            // Fills E2:E6 across iNumQtrs columns with random values from 0 up to 100.
            oResizeRange.Formula          = "=RAND()*100";
            oResizeRange.NumberFormat     = "$0.00";

            //***Apply borders to the Sales data and headers***
            oResizeRange                  = oWS.get_Range("E1", "E6").get_Resize(Missing.Value, iNumQtrs);
            // The borders cover the header row and the five data rows, from E1 down to row 6 of
            // the last quarter column.
            oResizeRange.Borders.Weight   = XlBorderWeight.xlThin;

            //***Add a Total formula for each Quarter***
            oResizeRange                  = oWS.get_Range("E8", "E8").get_Resize(Missing.Value, iNumQtrs);
            // The relative reference shifts per column, so F8 gets =SUM(F2:F6). Row 7 stays blank
            // between the data and the totals.
            oResizeRange.Formula          = "=SUM(E2:E6)";
            oResizeRange.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlDouble;
            oResizeRange.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThick;

            //***Create a chart for Quarterly Sales***
            oChart                        = (_Chart)((_Workbook)oWS.Parent).Charts.Add();

            // Charts.Add above created a chart sheet in the workbook. Its data is the 5 rows by
            // iNumQtrs columns of sales, and plotting by columns gives one series per quarter,
            // with the names in A2:A6 as category labels.
            oResizeRange                  = oWS.get_Range("E2:E6", Missing.Value).get_Resize(Missing.Value, iNumQtrs);
            oChart.ChartWizard(Source: oResizeRange, Gallery: XlChartType.xl3DColumn, PlotBy: XlRowCol.xlColumns);

            ((Series)oChart.SeriesCollection(1)).XValues = oWS.get_Range("A2", "A6");

            //***Set Series names for the chart; uses E1:E5 range***
            for (int iRow = 1; iRow <= iNumQtrs; iRow++)
            {
                // Series are 1-based and follow the quarter columns, so series iRow is named Q1,
                // Q2 and so on.
                Series oSeries                = (Series)oChart.SeriesCollection(iRow);
                oSeries.Name                  = "=\"Q" + iRow + "\"";
            }

            //***Place Chart on the worksheet.***
            oChart.Location(Where: XlChartLocation.xlLocationAsObject, Name: oWS.Name);

            //***Move the chart so as not to cover your data.***
            oResizeRange                  = ((Range)oWS.Rows[10, Missing.Value]);
            // After Location embeds the chart on oWS, the code finds it as the shape "Chart 1" and
            // moves it. Its top aligns with row 10 and its left edge with column B, below the
            // totals in row 8.
            oWS.Shapes.Item("Chart 1").Top = (float)Convert.ToDouble(oResizeRange.Top);
            oResizeRange                  = ((Range)oWS.Columns[2, Missing.Value]);
            oWS.Shapes.Item("Chart 1").Left = (float)Convert.ToDouble(oResizeRange.Left);
        }
    }
}
