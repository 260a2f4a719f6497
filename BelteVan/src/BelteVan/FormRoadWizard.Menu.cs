/*
 * Handles menu and control events for the road wizard form. One handler writes the station list
 * m_StnInfo_List into a new Excel worksheet as a formatted table, and another saves the horizontal
 * alignment to an .rxl file through RXLWriter. Others close the form or call IsDataApplied(false)
 * after key presses in the start station or interval boxes. A row-added handler chains each
 * variable-position row's start station and elevation from the previous row's end values, starting
 * from the vertical-alignment text boxes. Two routines scan the station list for the last station
 * at or before a fixed chainage and the last station of a listed type before it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using BelteVan.Constants;
using GeoRoad;
using SyteLin.Functions;

namespace BelteVan
{
	public partial class FormRoadWizard : Form
    {
		/// <summary>
		/// Builds the report with two bulk writes through Value2: a 1x19 header array into A1:S1,
		/// then an N x 19 array of stations below it. If OpenExcel returns false, nothing happens.
		/// If the active sheet is not a Worksheet, the workbook is created but left empty before
		/// CloseExcel.
		/// </summary>
		private void menuItem_GenReport_Click(object sender, EventArgs e)
		{
			#region 1 - Open Excel Application

			ExcelController excelController = new ExcelController();
			if (excelController.OpenExcel())
			{
				Microsoft.Office.Interop.Excel.Workbook book = excelController.CreateWorkBook();
                Microsoft.Office.Interop.Excel.Worksheet sheet = book.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
				if (sheet != null)
				{
					sheet.Name = StringTable.Messages.Word_RoadAlign;

					// Column layout: A holds the station name, B-D the position, E the azimuth in
					// DMS and F the station type. G holds the station value, H and M are blank
					// spacers, and I-L hold the superelevation slopes and widths. N-P hold the
					// left line position and Q-S the right one. The header and data arrays must
					// both keep 19 columns, since both are written to ranges ending at column S.
					object[,] excelStringTableValues = new object[1, 19];
					excelStringTableValues[0, 0] = StringTable.Messages.Word_Station;
					excelStringTableValues[0, 1] = "N(X)";
					excelStringTableValues[0, 2] = "E(Y)";
					excelStringTableValues[0, 3] = "Z(m)";
					excelStringTableValues[0, 4] = StringTable.Messages.Word_TangAzimuth;
					excelStringTableValues[0, 5] = StringTable.Messages.Word_Code;
					excelStringTableValues[0, 6] = StringTable.Messages.Word_AccumDist + "(m)";
					excelStringTableValues[0, 7] = "";
					excelStringTableValues[0, 8] = StringTable.Messages.Word_SuperElevLeft + "(%)";
					excelStringTableValues[0, 9] = StringTable.Messages.Word_SuperElevRight + "(%)";
					excelStringTableValues[0, 10] = StringTable.Messages.Word_WidthLeft;
					excelStringTableValues[0, 11] = StringTable.Messages.Word_WidthRight;
					excelStringTableValues[0, 12] = "";
					excelStringTableValues[0, 13] = "좌x";
					excelStringTableValues[0, 14] = "좌y";
					excelStringTableValues[0, 15] = "좌z";
					excelStringTableValues[0, 16] = "우x";
					excelStringTableValues[0, 17] = "우y";
					excelStringTableValues[0, 18] = "우z";

					sheet.get_Range("A1", "S1").Value2 = excelStringTableValues;

					// Holds one row per station; row i of this array lands on sheet row i+2.
					object[,] excelValue = new object[m_StnInfo_List.Count, 19];

					int iRow = 0;
					foreach (StationInfo info in m_StnInfo_List)
					{
						// The station's own StationName stays empty, so the name is made as in the station grid.
						excelValue[iRow, 0] = GeoUtils.GetStationName(info.Station, GlobalObject.StnNameStyle);
						// Coordinates, station and slopes are formatted to three decimals as
						// strings, while the widths in columns K and L are passed through
						// unformatted.
						excelValue[iRow, 1] = string.Format("{0:F3}", info.Position.N);
						excelValue[iRow, 2] = string.Format("{0:F3}", info.Position.E);
						excelValue[iRow, 3] = string.Format("{0:F3}", info.Position.Z);
						excelValue[iRow, 4] = GeoUtils.RadianToDMS(info.Azimuth);
						excelValue[iRow, 5] = info.StationType.ToString();
						excelValue[iRow, 6] = string.Format("{0:F3}", info.Station);
						excelValue[iRow, 7] = "";
						excelValue[iRow, 8] = string.Format("{0:F3}", info.SuperElevationInfo.LeftSlopeRate);
						excelValue[iRow, 9] = string.Format("{0:F3}", info.SuperElevationInfo.RightSlopeRate);
						excelValue[iRow, 10] = info.SuperElevationInfo.LeftWidth;
						excelValue[iRow, 11] = info.SuperElevationInfo.RightWidth;
						excelValue[iRow, 12] = "";
						// A missing line position blanks its three cells instead of dropping the
						// row, so the columns stay aligned.
						if (info.RoadLeftLinePosition != null)
						{
							excelValue[iRow, 13] = string.Format("{0:F3}", info.RoadLeftLinePosition.N);
							excelValue[iRow, 14] = string.Format("{0:F3}", info.RoadLeftLinePosition.E);
							excelValue[iRow, 15] = string.Format("{0:F3}", info.RoadLeftLinePosition.Z);
						}
						else
						{
							excelValue[iRow, 13] = "";
							excelValue[iRow, 14] = "";
							excelValue[iRow, 15] = "";
						}
						if (info.RoadRightLinePosition != null)
						{
							excelValue[iRow, 16] = string.Format("{0:F3}", info.RoadRightLinePosition.N);
							excelValue[iRow, 17] = string.Format("{0:F3}", info.RoadRightLinePosition.E);
							excelValue[iRow, 18] = string.Format("{0:F3}", info.RoadRightLinePosition.Z);
						}
						else
						{
							excelValue[iRow, 16] = "";
							excelValue[iRow, 17] = "";
							excelValue[iRow, 18] = "";
						}
						iRow++;
					}
					// The header takes row 1, so the last data row is Count+1. For example, 50
					// stations fill A2:S51.
					int dataLength = m_StnInfo_List.Count + 1;
					sheet.get_Range("A2", "S" + dataLength.ToString()).Value2 = excelValue;

					// Column widths are fitted only after the values are written. Station names
					// and columns F-S are then centered, B-E right-aligned, and the header row
					// bolded and centered.
					sheet.get_Range("A1", "S" + dataLength.ToString()).EntireColumn.AutoFit();
					sheet.get_Range("A2", "A" + dataLength.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;

					Microsoft.Office.Interop.Excel.Range r1 = sheet.get_Range("A1", "S1");
					r1.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
					r1.Font.Bold = true;

					sheet.get_Range("B2", "E" + dataLength.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
					sheet.get_Range("F2", "S" + dataLength.ToString()).HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
				}

				// Runs whenever OpenExcel succeeded, whether or not a worksheet was found.
				excelController.CloseExcel();
			}

			#endregion 1

		}

		/// <summary>
		/// Saves GlobalObject.TunnelData.HAlignment_gd to a user-chosen .rxl file and shows a
		/// completion message.
		/// </summary>
		private void menuItem_ExportLandXML_Click(object sender, EventArgs e)
		{
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "rxl";
            dlg.Filter = "RXL files (*.rxl)|*.rxl";
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {

                // An existing file at the chosen path is first copied to a .bak file with the same
                // name, overwriting any earlier backup.
                if (File.Exists(dlg.FileName))
                {
                    File.Copy(dlg.FileName, System.IO.Path.ChangeExtension(dlg.FileName, "bak"), true);
                }

                // The writer is driven as Create, then WriteHorizontalAlignment, then Close.
                // Create receives the file name without its extension and the global station
                // interval.
                SyteLin.DatabaseService.RXL.RXLWriter rxlWriter = new SyteLin.DatabaseService.RXL.RXLWriter(dlg.FileName, 1.1);

                rxlWriter.Create(System.IO.Path.GetFileNameWithoutExtension(dlg.FileName), (double)GlobalObject.StationInterval);
                // Spiral combo index 0 writes the curve type "Clothoid"; any other index writes
                // "KoreanCubicParabola".
                if (this.cb_SpiralType.SelectedIndex == 0)
                {
                    rxlWriter.WriteHorizontalAlignment(GlobalObject.TunnelData.HAlignment_gd, "Clothoid");
                }
                else
                {
                    rxlWriter.WriteHorizontalAlignment(GlobalObject.TunnelData.HAlignment_gd, "KoreanCubicParabola");
                }

                rxlWriter.Close();

                MessageBox.Show("RXL 생성완료");
            }

		}
		
        private void menuItem_Close_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void txt_StartStn_KeyUp(object sender, KeyEventArgs e)
		{
			IsDataApplied(false);
		}

		private void txt_Interval_KeyUp(object sender, KeyEventArgs e)
		{
			IsDataApplied(false);
		}

        /// <summary>
        /// Rewalks every row on each add. The first row starts at the vertical-alignment station
        /// and elevation boxes, and each later row starts where the previous row ended. For
        /// example, if the boxes hold "0" and "100" and row 1 ends at "250"/"105", row 2 starts at
        /// "250"/"105".
        /// </summary>
        private void grid_VarPos_Autofill_StartPnt(object sender, DataGridViewRowsAddedEventArgs e)
        {
            string prevStnAtEnd = txt_VarPos_VAlign_Stn.Text;
            string prevElvAtEnd = txt_VarPos_VAlign_Elv.Text;
            

            foreach (DataGridViewRow row in grid_VarPos.Rows)
            {
                if (!row.IsNewRow)
                {
                    row.Cells[col_VarPos_StartStn.DisplayIndex].Value = prevStnAtEnd;
                    row.Cells[col_VarPos_StartElv.DisplayIndex].Value = prevElvAtEnd;
                    // An empty end cell has a null Value, so ToString throws. The catch keeps
                    // whichever carried value was not yet replaced, and the next row reuses it.
                    try
                    {
                        prevStnAtEnd = row.Cells[col_VarPos_EndStn.DisplayIndex].Value.ToString();
                        prevElvAtEnd = row.Cells[col_VarPos_EndElv.DisplayIndex].Value.ToString();
                    }
                    catch { }
                }
            }

            // Numbering runs after the chaining, with the same sender and event arguments.
            auto_Numbering_RowsAdded(sender, e);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The as cast yields null when the grid is bound to anything other than a DataTable.
            var dt = grid_StnInfo.DataSource as DataTable;
        }

        private void grid_HAlignment_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void cb_CantOption_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cb_TrainType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Walks m_StnInfo_List in order, reading the number after '+' in each station name.
        /// Stations at or below 330 overwrite info[1], and the first one above 330 goes to info[2]
        /// and ends the loop. info[0] keeps the latest station before that whose type is start,
        /// BTC, BC, EC or ETC. For example, names at +320 and +340 put the first in info[1] and the
        /// second in info[2].
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            double std = 330;
            StationInfo preInfo = new StationInfo();
            string[] nn = new string[] { "start", "", "" };
            StationInfo[] info = new StationInfo[3];
            foreach(StationInfo info2 in m_StnInfo_List)
            {
                StationInfo info3 = new StationInfo();
                // Each name must contain '+' followed by a number; otherwise the index or the
                // conversion throws.
                double current = Convert.ToDouble(GeoUtils.GetStationName(info2.Station, GlobalObject.StnNameStyle).Split('+')[1].Trim());
                if (current <= std)
                {
                    info[1] = info2;
                }
                else
                {
                    info[2] = info2;
                    break;
                }
                if (info2.StationType.ToString().Equals("start") || 
                    info2.StationType.ToString().Equals("BTC") ||
                    info2.StationType.ToString().Equals("BC") ||
                    info2.StationType.ToString().Equals("EC") ||
                    info2.StationType.ToString().Equals("ETC"))
                {
                    info[0] = info2;
                }

            }

            // Needs at least one typed station before the break, since info[0] stays null
            // otherwise.
            double aaa = Convert.ToDouble(GeoUtils.GetStationName(info[0].Station, GlobalObject.StnNameStyle).Split('+')[1].Trim());
            string type = info[0].StationType.ToString();



        }

        /// <summary>
        /// Performs the same scan with a limit of 173.5. nn[1] gets the name of the last station at
        /// or below the limit, and nn[0] gets the type name of the last station typed start, BTC,
        /// BC, EC or ETC before the break. count tallies the stations visited, including the one
        /// that ends the loop.
        /// </summary>
        void sdfsdfsd()
        {
            double std = 173.5;
            StationInfo preInfo = new StationInfo();
            string[] nn = new string[] { "", "" };
            int count = 0;
            foreach (StationInfo info in m_StnInfo_List)
            {
                count++;
                string name = GeoUtils.GetStationName(info.Station, GlobalObject.StnNameStyle);
                double current = Convert.ToDouble(name.Split('+')[1].Trim());
                if (current <= std)
                {
                    nn[1] = name;
                }
                else
                {
                    break;
                }
                if (info.StationType.ToString().Equals("start") ||
                    info.StationType.ToString().Equals("BTC") ||
                    info.StationType.ToString().Equals("BC") ||
                    info.StationType.ToString().Equals("EC") ||
                    info.StationType.ToString().Equals("ETC"))
                {
                    nn[0] = info.StationType.ToString();
                }

            }
        }

        private void FormRoadWizard_Shown(object sender, EventArgs e)
        {
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, while the base Dispose
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

    }
}
