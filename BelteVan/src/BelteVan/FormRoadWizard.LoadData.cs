/*
 * Turns the road wizard's grids and text boxes into alignment data, and writes the same grids out
 * through DataController. The loaders rebuild the form's lists (m_InfPntData, m_VIP_List,
 * m_VarPos_List, m_SuperElevationData_List) and, for the horizontal and vertical alignments,
 * GlobalObject.TunnelData. Each loader skips the grid's uncommitted new row and stops at the first
 * row it cannot read. The toolbar row handlers act on whichever grid GetCurrentDataGridView picks
 * from the selected tabs. The station-info grid is rebuilt from m_StnInfo_List, and its edits are
 * written back into that list by row index. ComputeStations pairs successive stations of that list
 * into Intersection segments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyteLin.DatabaseService.Database;
using GeoRoad;
using BelteVan.Constants;
using BelteVan.StringTable;
using SyteLin.Functions;

namespace BelteVan
{
    public partial class FormRoadWizard : Form
    {
        #region 計算
        /// <summary>
        /// Builds a horizontal alignment from the start coordinate text boxes and the
        /// inflection-point grid. It returns false after a message box on the first unreadable
        /// value. Only on full success is the result stored in GlobalObject.TunnelData.HAlignment.
        /// </summary>
        private bool LoadInflectionPointData()
        {
            double strN = Double.NaN;
            double strE = Double.NaN;
            try
            {
                strN = Convert.ToDouble(this.txt_VarPos_HAlign_N.Text);
                strE = Convert.ToDouble(this.txt_VarPos_HAlign_E.Text);
            }
            catch (Exception)
            {
                MessageBox.Show(Messages.ERR_InvalidNumber);
                return false;
            }
            SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint sp = new SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint(GlobalObject.StartStation, new Coordinate(strN, strE));
            SpiralDefnType defnType = SpiralDefnType.Clothoid;
            // Any index other than 0 or 1, including -1 when nothing is selected, keeps the
            // Clothoid default.
            if (cb_SpiralType.SelectedIndex == 0) defnType = SpiralDefnType.Clothoid;
            else if (cb_SpiralType.SelectedIndex == 1) defnType = SpiralDefnType.KoreanCubicParabola;
            // m_InfPntData is replaced before any row is read, so elements from an earlier call
            // never carry over.
            m_InfPntData = new SyteLin.DatabaseService.Database.HorizontalAlignment(defnType, GlobalObject.StartStation, sp);
            m_InfPntData.StartPnt.StartCoordinate = new Coordinate(strN, strE);

            // Cells are looked up by each column's DisplayIndex. Elements are added in grid row
            // order.
            foreach (DataGridViewRow dr in grid_InflectionPoint.Rows)
            {
                if (!dr.IsNewRow)
                {
                    try
                    {
                        string type = dr.Cells[col_InfPnt_Type.DisplayIndex].Value.ToString();
                        double azimuth = GeoMath.GetAzimuthFromStrDegree(dr.Cells[col_InfPnt_Azimuth.DisplayIndex].Value.ToString());
                        double length = Convert.ToDouble(dr.Cells[col_InfPnt_Length.DisplayIndex].Value);
                        // A line row needs only azimuth and length. Direction and radius are read
                        // only for the curved types below.
                        if (type == Messages.Word_Line)
                        {
                            m_InfPntData.AddElement(new Straight(azimuth, length));
                        }
                        else
                        {
                            // If the text matches neither the leftward nor the rightward word, the
                            // enum's default value is passed on.
                            DirectionType direction = default(DirectionType);
                            string str = dr.Cells[col_InfPnt_Direction.DisplayIndex].Value.ToString();
                            if (str == Messages.Word_Leftward) direction = DirectionType.Left;
                            else if (str == Messages.Word_Rightward) direction = DirectionType.Right;
                            double radius = Convert.ToDouble(dr.Cells[col_InfPnt_Radius.DisplayIndex].Value);
                            // A row whose type is none of the known words adds no element and
                            // raises no error.
                            if (type == Messages.Word_Arc)
                            {
                                m_InfPntData.AddElement(new RoadArc(length, radius, azimuth, direction));
                            }
                            else if (type == Messages.Word_BTC)
                            {
                                m_InfPntData.AddElement(new EntrySpiral(length, radius, azimuth, direction));
                            }
                            else if (type == Messages.Word_ETC)
                            {
                                m_InfPntData.AddElement(new ExitSpiral(length, radius, azimuth, direction));
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Messages.ERR_InvalidData);
                        // On a bad row the alignment is reset to an empty one, which drops the
                        // elements of the rows read before it. GlobalObject.TunnelData.HAlignment
                        // keeps whatever it held before this call.
                        m_InfPntData = new SyteLin.DatabaseService.Database.HorizontalAlignment();
                        return false;
                    }
                }
            }
            GlobalObject.TunnelData.HAlignment = m_InfPntData;
            return true;
        }
        /// <summary>
        /// Reads station, elevation and length from each row of the longitudinal grid into
        /// m_VIP_List, sorts it by station, and then runs the grade and grid updates. It returns
        /// false on the first row that fails.
        /// </summary>
        private bool LoadVIPList()
        {
            m_VIP_List.Clear();
            foreach (DataGridViewRow dr in grid_Longitudinal.Rows)
            {
                if (!dr.IsNewRow)
                {
                    double sta = 0, elv = 0, vL = 0;
                    try
                    {
                        sta = Convert.ToDouble(dr.Cells[col_VIP_STA.DisplayIndex].Value);
                        elv = Convert.ToDouble(dr.Cells[col_VIP_Elevation.DisplayIndex].Value);
                        vL = Convert.ToDouble(dr.Cells[col_VIP_Length.DisplayIndex].Value);
                        GeoRoad.VerticalIP vip = new GeoRoad.VerticalIP(sta, elv, vL);
                        m_VIP_List.Add(vip);
                    }
                    catch
                    {
                        // The list keeps the points read before the failing row, and no sort or
                        // grade step is run on them.
                        MessageBox.Show(Messages.ERR_FailedToReadVIP);
                        statusLabel.Text = Messages.ERR_CheckInputValues;
                        return false;
                    }
                }
            }
            // Sorting ascending by Station puts rows entered out of order back in sequence. For
            // example, stations 300, 100, 200 become 100, 200, 300. List.Sort is not stable, so
            // two points with equal stations may come out in either order.
            m_VIP_List.Sort(delegate(GeoRoad.VerticalIP vip1, GeoRoad.VerticalIP vip2)
            {
                return vip1.Station.CompareTo(vip2.Station);
            });
            // The grade step and the grid refresh both run on the list only after it has been
            // sorted.
            ComputeVIPGrade();
            Update_grid_Longitudinal(0);
            return true;
        }
        /// <summary>
        /// Rebuilds GlobalObject.TunnelData.VAlignment and m_VarPos_List from a start point in the
        /// text boxes and the rows of grid_VarPos. Each row runs from the previous row's end point
        /// (or the start point) to its own end station and elevation.
        /// </summary>
        private bool LoadVarPosList(bool showMsg)
        {
            // Both lists are cleared first. Any failure below therefore leaves them empty or
            // holding only the rows read before the failing one.
            GlobalObject.TunnelData.VAlignment.Clear();
            m_VarPos_List.Clear();
            string type = "";
            double prev_sta = 0, prev_elv = 0, sta = 0, elv = 0, vL = Double.NaN, g2 = Double.NaN;
            try
            {
                prev_sta = Convert.ToDouble(txt_VarPos_VAlign_Stn.Text);
                prev_elv = Convert.ToDouble(txt_VarPos_VAlign_Elv.Text);
            }
            catch
            {
                MessageBox.Show(Messages.ERR_FailedToReadVIP);
                return false;
            }
            // The start point is always the first entry of VAlignment, ahead of every row.
            SyteLin.DatabaseService.Database.VerticalPointType t1 = new SyteLin.DatabaseService.Database.VerticalPointType(prev_sta, prev_elv);
            SyteLin.DatabaseService.Database.VerticalPoint v1 = new SyteLin.DatabaseService.Database.VerticalPoint(VerticalKeyinMethodType.StartAndEndPoints, t1);
            GlobalObject.TunnelData.VAlignment.Add(v1);

            int curRow = 0;
            foreach (DataGridViewRow dr in grid_VarPos.Rows)
            {
                if (!dr.IsNewRow)
                {
                    try
                    {
                        type = dr.Cells[col_VarPos_Type.DisplayIndex].Value.ToString();
                        sta = Convert.ToDouble(dr.Cells[col_VarPos_EndStn.DisplayIndex].Value);
                        elv = Convert.ToDouble(dr.Cells[col_VarPos_EndElv.DisplayIndex].Value);
                        // For both row types, vL holds the value of the grade-in column and g2 the
                        // value of the grade-out column.
                        vL = Convert.ToDouble(dr.Cells[col_VarPos_GradeIn.DisplayIndex].Value);
                        g2 = Convert.ToDouble(dr.Cells[col_VarPos_GradeOut.DisplayIndex].Value);
                        if (type == Messages.Word_Straight)
                        {
                            // The straight segment is recorded from the previous point to this
                            // row's end, and the end is then added to VAlignment as a plain
                            // vertical point.
                            m_VarPos_List.Add(new VerticalVarPos(VerticalVarPos.CurveLineType.Line, prev_sta, prev_elv, sta, elv, vL, g2));
                            SyteLin.DatabaseService.Database.VerticalPointType t2 = new SyteLin.DatabaseService.Database.VerticalPointType(sta, elv);
                            SyteLin.DatabaseService.Database.VerticalPoint v2 = new SyteLin.DatabaseService.Database.VerticalPoint(VerticalKeyinMethodType.StartAndEndPoints, t2);
                            GlobalObject.TunnelData.VAlignment.Add(v2);

                            // The grade-in value is recomputed as a percent slope from the two end
                            // points. For example, from (100, 50) to (200, 52) it gives 2 / 100 *
                            // 100 = 2.0000. Equal stations give a non-finite double here, not an
                            // exception.
                            vL = (elv - prev_elv) / (sta - prev_sta) * 100;
                            // Loading rewrites this grid cell, so any value typed into grade-in
                            // for a straight row is replaced.
                            dr.Cells[col_VarPos_GradeIn.DisplayIndex].Value = String.Format("{0:0.0000}", vL);
                        }
                        else if (type == Messages.Word_Curve)
                        {
                            // The var-pos entry is added before the shift below, so it keeps the
                            // unshifted start station.
                            m_VarPos_List.Add(new VerticalVarPos(VerticalVarPos.CurveLineType.Curve, prev_sta, prev_elv, sta, elv, vL, g2));
                            // The parabola added to VAlignment starts 0.001 past the previous end
                            // point. This keeps its start off the station already in the list. The
                            // shift does not carry over to later rows, because prev_sta is reset
                            // to sta after the row.
                            prev_sta += 0.001;
                            SyteLin.DatabaseService.Database.VerticalPointType t3 = new SyteLin.DatabaseService.Database.VerticalPointType(prev_sta, prev_elv);
                            SyteLin.DatabaseService.Database.VerticalPointType t4 = new SyteLin.DatabaseService.Database.VerticalPointType(sta, elv);
                            SyteLin.DatabaseService.Database.VerticalParabola v3 = new SyteLin.DatabaseService.Database.VerticalParabola(VerticalKeyinMethodType.StartAndEndPoints, t3, t4, vL, g2, 10.0);
                            GlobalObject.TunnelData.VAlignment.Add(v3);
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Messages.ERR_FailedToReadVIP);
                        return false;
                    }
                    // The previous point advances for every read row, including one whose type is
                    // neither Straight nor Curve and so added nothing.
                    prev_sta = sta;
                    prev_elv = elv;
                    curRow++;
                }
            }
            if (showMsg) return false;
            return true;
        }
        /// <summary>
        /// Rebuilds m_SuperElevationData_List from grid_SuperElev, one SuperElevationData per
        /// committed row. A new list object is assigned on every call.
        /// </summary>
        private bool LoadSuperElevationList()
        {
            m_SuperElevationData_List = new List<SuperElevationData>();
            foreach (DataGridViewRow dr in grid_SuperElev.Rows)
            {
                if (!dr.IsNewRow)
                {
                    double sta = 0, iLeft = 0, iRight = 0, lLeft = 0, lRight = 0;
                    try
                    {
                        // Cells are read by fixed positions 1 to 5, and column 0 is not read.
                        // Empty cells become 0.
                        sta = Convert.ToDouble(dr.Cells[1].Value);
                        iLeft = Convert.ToDouble(dr.Cells[2].Value);
                        iRight = Convert.ToDouble(dr.Cells[3].Value);
                        lLeft = Convert.ToDouble(dr.Cells[4].Value);
                        lRight = Convert.ToDouble(dr.Cells[5].Value);
                        m_SuperElevationData_List.Add(new SuperElevationData(sta, iLeft, iRight, lLeft, lRight));
                    }
                    catch (Exception)
                    {
                        // On a bad row the list is emptied and false is returned without any
                        // message box.
                        m_SuperElevationData_List.Clear();
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region ?．｡?｀??．?｡?｀??．?｡?｀??．?｡?ノ?｀??．?．?｀??．?｡?｀??．?｡?｡?これ?￡｀??．?￡?｀??．?｡?｀??．?｡?ノ?｀??．?．?｀??．?｡?｀??．?｡?｡?
        /// <summary>
        /// Linearly interpolates x, y and z at startStation between two stationed points. Each
        /// point is weighted by the distance to the other one. For example, stations 0 and 100 with
        /// x1 = 10 and x2 = 50 at station 25 give (10*75 + 50*25) / 100 = 20. A station outside the
        /// two extrapolates along the same line.
        /// </summary>
        public void proportionStation(double firstStation, double x1, double y1, double z1,
                                      double secondStation, double x2, double y2, double z2,
                                      double startStation, out double x3, out double y3, out double z3)
        {
            double distance_For = startStation - firstStation;
            double distance_Later = secondStation - startStation;
            // The denominator is secondStation - firstStation. Equal stations therefore give a
            // non-finite double result instead of an exception.
            x3 = (x1 * distance_Later + x2 * distance_For) / (distance_Later + distance_For);
            y3 = (y1 * distance_Later + y2 * distance_For) / (distance_Later + distance_For);
            z3 = (z1 * distance_Later + z2 * distance_For) / (distance_Later + distance_For);
        }
        /// <summary>
        /// The first point is always stored as the straight start at the start station. Later
        /// points become an arc when R &gt; 0 and there are no spirals, or spiral-arc-spiral when
        /// R &gt; 0 and both spiral lengths are positive. Any other mix keeps the PI's default
        /// curve type.
        /// </summary>
        private void ConvertToTXLPI(List<GeoRoad.IntersectionPoint> IPList)
        {
            // The spiral type comes from the same combo box mapping as in LoadInflectionPointData,
            // with Clothoid for any other index.
            SpiralDefnType spiralType = SpiralDefnType.Clothoid;
            if (this.cb_SpiralType.SelectedIndex == 0) spiralType = SpiralDefnType.Clothoid;
            else if (this.cb_SpiralType.SelectedIndex == 1) spiralType = SpiralDefnType.KoreanCubicParabola;
            // A new PI collection replaces the previous one, so each call rebuilds the list from
            // IPList alone.
            GlobalObject.TunnelData.HAlignmentPIs = new HorizontalAlignmentPIs(spiralType);
            for (int i = 0; i < IPList.Count; i++)
            {
                GeoRoad.IntersectionPoint pnt = IPList[i];
                double N = pnt.Position.N;
                double E = pnt.Position.E;
                double R = pnt.R;
                double L1 = pnt.L1;
                double L2 = pnt.L2;
                // Only N and E are carried into the PI. Any height on the intersection point is
                // not used.
                PI ip = new PI(new SyteLin.DatabaseService.Database.Coordinate(N, E));
                if (i == 0)
                {
                    ip.CurveType = PI.PICurveType.StartPI;
                    ip.StartStation = GlobalObject.StartStation;
                }
                else if (R > 0 && L1 <= 0 && L2 <= 0)
                {
                    ip.CurveType = PI.PICurveType.Circular;
                    ip.ArcRadius = R;
                }
                else if (R > 0 && L1 > 0 && L2 > 0)
                {
                    ip.CurveType = PI.PICurveType.SpiralArcSpiral;
                    ip.ArcRadius = R;
                    ip.SpiralInLength = L1;
                    ip.SpiralOutLength = L2;
                }
                GlobalObject.TunnelData.HAlignmentPIs.IntersectionPoints.Add(ip);
            }
        }
        /// <summary>
        /// Key filter for numeric text boxes. It checks only the text already in the box, not the
        /// caret position or the selection. Digits and control keys such as Backspace fall through
        /// every test and are accepted.
        /// </summary>
        private void NumberOnly(object sender, KeyPressEventArgs e)
        {
            string numbers = (sender as TextBox).Text;

            // For "12.5" a '.' is blocked here. For '-' the rule is: with no '.' in the text it
            // returns accepted (for example "12" + '-'). With a '.' present it is marked handled,
            // and the check below cannot undo that.
            if (e.KeyChar == '.' || e.KeyChar == '-')
            {
                if (numbers.Contains("."))
                {
                    e.Handled = true;
                }
                else
                {
                    return;
                }
            }
            if (e.KeyChar == '-')
            {
                // The numbers[0] check is reached only when the text contains "-", so the text is
                // never empty there.
                if (numbers.Contains("-") && numbers[0] == '-')
                {
                    e.Handled = true;
                }
                else
                {
                    return;
                }
            }
            // Any other letter, symbol, space or punctuation key is swallowed. '.' and '-' reach
            // this test only when they are already blocked.
            if (char.IsLetter(e.KeyChar) || char.IsSymbol(e.KeyChar) || char.IsWhiteSpace(e.KeyChar) || char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Clears grid_StnInfo and adds one row per entry of m_StnInfo_List, in list order.
        /// grid_StnInfo_CellEndEdit relies on this to map a row index back to the list.
        /// </summary>
        private void Refresh_Grid_StnInfo()
        {
            grid_StnInfo.Rows.Clear();
            foreach (GeoRoad.StationInfo sta in m_StnInfo_List)
            {
                // The value array is sized to the column count and filled by each column's
                // DisplayIndex. Columns not set here stay null.
                object[] values = new object[grid_StnInfo.ColumnCount];
                values[col_STN.DisplayIndex] = GeoUtils.GetStationName(sta.Station, GlobalObject.StnNameStyle);
                values[col_N.DisplayIndex] = String.Format("{0:F3}", sta.Position.N);
                values[col_E.DisplayIndex] = String.Format("{0:F3}", sta.Position.E);
                values[col_Z.DisplayIndex] = String.Format("{0:F3}", sta.Position.Z);
                values[col_Azimuth.DisplayIndex] = GeoUtils.RadianToDMS(sta.Azimuth);
                // BTC stations are shown with the IP code, and every other type is shown as
                // itself.
                if (sta.StationType != StationType.BTC)
                    values[col_Code.DisplayIndex] = sta.StationType;
                else values[col_Code.DisplayIndex] = StationType.IP;
                grid_StnInfo.Rows.Add(values);
            }
        }
        #endregion


        #region ??．V?．?｡??｀?●?｀??．〜?．?｡?σ??｀?●?｀?●?わ?．｛?ヒ??｀?●?｀???，｀??．∬?・<??．₩?＼?．??＝?．?｡?ニ?．?｡?わ?０?０|??｀??．?｡?｡?あ?、?・?ハ??．｢?１?「?之??．∵ニ.?！?｣?０?れ??．??⇔?        
        /// <summary>
        /// Inserts a blank row above the row of the first selected cell, or appends one when
        /// nothing is selected, then renumbers the grid.
        /// </summary>
        private void btn_InsertRow_Click(object sender, EventArgs e)
        {
            DataGridView dg = GetCurrentDataGridView();
            if (dg == null) return;
            if (dg.SelectedCells.Count > 0)
            {
                // SelectedCells[0] is not necessarily the topmost selected cell. With a multi-cell
                // selection, the insert position follows the selection's internal order.
                int currRow = dg.SelectedCells[0].RowIndex;
                DataGridViewRow dr = new DataGridViewRow();
                dg.Rows.Insert(currRow, dr);
            }
            else
            {
                dg.Rows.Add(1);
            }
            AutoNumberRowsForGridView(dg);
        }
        /// <summary>
        /// Removes the single row of the first selected cell, even when more cells are selected,
        /// then renumbers the grid.
        /// </summary>
        private void btn_RemoveRow_Click(object sender, EventArgs e)
        {
            DataGridView dg = GetCurrentDataGridView();
            if (dg == null) return;
            if (dg.SelectedCells.Count > 0)
            {
                int currRow = dg.SelectedCells[0].RowIndex;
                // A failed removal, such as on the grid's uncommitted new row, is ignored, and
                // renumbering still runs.
                try
                {
                    dg.Rows.RemoveAt(currRow);
                }
                catch (Exception)
                {
                }
                AutoNumberRowsForGridView(dg);
            }
        }
        /// <summary>
        /// After a Yes confirmation, empties the grid of the current tab and then saves the data.
        /// </summary>
        private void btn_DeleteAll_Click(object sender, EventArgs e)
        {
            // The question is asked before the grid is looked up. On a tab with no grid, a Yes
            // answer changes nothing.
            if (MessageBox.Show(Messages.MSG_DeleteAllDataContinue, Messages.MSG_ConfirmDelete, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            DataGridView dg = GetCurrentDataGridView();
            if (dg == null) return;
            dg.Rows.Clear();
            // The save handler is called directly with null sender and event args, so the emptied
            // grid is saved straight away.
            btn_SaveData_Click(null, null);
        }
        #endregion
        #region ??．?．?｡??｀?●?｀?｡?ァ?．?＼?．?ヌ?わ?．??ホ?．?｡??｀?●?｀???，|??｀??．?￡｀?●?｀???，?｡???」|??｀??．?＼?．?ヘ?。?＼-?．?．|??｀??．?｡?￣?|??｀??．??＇?．?｡?わ?．?＇?．?｡?わ?．V|??｀??．?｡?≡?B?．??
        /// <summary>
        /// Maps the outer tab and its inner tab to the grid the toolbar acts on. Outer tab 0 gives
        /// the horizontal grids, 1 the longitudinal grids, and 2 the superelevation grid. Any other
        /// index gives null, which every caller here checks.
        /// </summary>
        private DataGridView GetCurrentDataGridView()
        {
            DataGridView dg = null;
            switch (tab_RoadWiz.SelectedIndex)
            {
                case 0:
                    if (this.tab_HAlignment.SelectedIndex == 0)
                    {
                        dg = this.grid_HAlignment;
                    }
                    else
                    {
                        dg = this.grid_InflectionPoint;
                    }
                    break;
                case 1:
                    if (this.tab_Longitudinal.SelectedIndex == 0)
                    {
                        dg = this.grid_Longitudinal;
                    }
                    else
                    {
                        dg = this.grid_VarPos;
                    }
                    break;
                case 2:
                    dg = this.grid_SuperElev;
                    break;
                default:
                    break;
            }
            return dg;
        }
        #endregion
        #region 写入数据文件的算法
        /// <summary>
        /// Copies each committed row of grid_HAlignment as strings for ExportIPD. A null cell stays
        /// null in its array slot.
        /// </summary>
        private bool SaveIPData(string filename)
        {
            List<string[]> dataList = new List<string[]>();
            foreach (DataGridViewRow row in grid_HAlignment.Rows)
            {
                if (!row.IsNewRow)
                {
                    string[] data = new string[grid_HAlignment.ColumnCount];
                    for (int i = 0; i < grid_HAlignment.ColumnCount; i++)
                    {
                        Object val = row.Cells[i].Value;
                        if (val != null) data[i] = val.ToString();
                    }
                    dataList.Add(data);
                }
            }
            return DataController.ExportIPD(filename, dataList);
        }
        /// <summary>
        /// Copies grid_HAlignment rows as raw cell objects for ExportCUB. A null cell becomes a
        /// boxed int 0, and other values keep their own type.
        /// </summary>
        private bool SaveCUBData(string filename)
        {
            List<object[]> dataList = new List<object[]>();
            int noCols = grid_HAlignment.ColumnCount;
            foreach (DataGridViewRow row in grid_HAlignment.Rows)
            {
                if (!row.IsNewRow)
                {
                    Object[] data = new Object[noCols];
                    for (int i = 0; i < noCols; i++)
                    {
                        Object val = row.Cells[i].Value;
                        if (val == null) data[i] = 0;
                        else data[i] = val;
                    }
                    dataList.Add(data);
                }
            }
            return DataController.ExportCUB(filename, dataList);
        }

        /// <summary>
        /// Copies each committed longitudinal row as strings for ExportVIP and returns the
        /// exporter's result.
        /// </summary>
        private bool SaveVIPData(string filename)
        {
            List<string[]> dataList = new List<string[]>();
            foreach (DataGridViewRow row in grid_Longitudinal.Rows)
            {
                if (!row.IsNewRow)
                {
                    string[] data = new string[grid_Longitudinal.ColumnCount];
                    for (int i = 0; i < grid_Longitudinal.ColumnCount; i++)
                    {
                        // An empty cell is written as 0, as LoadVIPList reads it.
                        data[i] = (row.Cells[i].Value ?? 0).ToString();
                    }
                    dataList.Add(data);
                }
            }
            return DataController.ExportVIP(filename, dataList);
        }
        /// <summary>
        /// Copies each committed grid_VarPos row as strings for ExportVAR.
        /// </summary>
        private bool SaveVARData(string filename)
        {
            List<string[]> dataList = new List<string[]>();
            foreach (DataGridViewRow row in grid_VarPos.Rows)
            {
                if (!row.IsNewRow)
                {
                    string[] data = new string[grid_VarPos.ColumnCount];
                    for (int i = 0; i < grid_VarPos.ColumnCount; i++)
                    {
                        if (i == 6 || i == 7)
                        {
                            if (row.Cells[i].Value == null)
                            {
                                data[i] = "";
                                continue;
                            }
                        }
                        // Only columns 6 and 7 may be empty, and they are written as "". A null
                        // cell in any other column throws here, and the exception is not caught in
                        // this method.
                        data[i] = row.Cells[i].Value.ToString();
                    }
                    dataList.Add(data);
                }
            }
            return DataController.ExportVAR(filename, dataList);
        }
        /// <summary>
        /// Copies each committed superelevation row as strings for ExportELV, writing an empty cell
        /// as "0".
        /// </summary>
        private bool SaveELVData(string filename)
        {
            List<string[]> dataList = new List<string[]>();
            foreach (DataGridViewRow row in grid_SuperElev.Rows)
            {
                if (!row.IsNewRow)
                {
                    string[] data = new string[grid_SuperElev.ColumnCount];
                    for (int i = 0; i < grid_SuperElev.ColumnCount; i++)
                    {
                        data[i] = (row.Cells[i].Value ?? 0).ToString();
                    }
                    dataList.Add(data);
                }
            }
            return DataController.ExportELV(filename, dataList);
        }		
        #endregion
        /// <summary>
        /// Splits the station list into Intersection segments. The parameters hide the fields of
        /// the same names inside this method. The method returns an empty list when fewer than two
        /// stations are given.
        /// </summary>
        private List<Intersection> ComputeStations(List<GeoRoad.StationInfo> m_StnInfo_List, List<GeoRoad.IntersectionPoint> m_IPList)
        {
            List<Intersection> list = new List<Intersection>();

            Intersection inter = null;

            int ipno = 0;

            int k = 0;

            // k marks the start station of the open segment, and i scans forward. When station k's
            // type accepts station i, a segment from k to i is added and k jumps to i. If station
            // k is of a type with no branch below, k never moves and no further segment is made.
            for (int i = 1; i < m_StnInfo_List.Count; i++)
            {
                //2in
                if (m_StnInfo_List[k].StationType == StationType.Start)
                {
                    // A segment from the start station ends at the first later station that is not
                    // an IP. It has direction 0 and radius 0.
                    if (m_StnInfo_List[i].StationType != StationType.IP)
                    {
                        inter = new Intersection(IntersectionType.Straight2In,
                            m_StnInfo_List[k].Station, m_StnInfo_List[k].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[k].Position.N, m_StnInfo_List[k].Position.E, m_StnInfo_List[k].Position.Z), 0,
                            m_StnInfo_List[i].Station - m_StnInfo_List[k].Station, m_StnInfo_List[i].Station, m_StnInfo_List[i].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[i].Position.N, m_StnInfo_List[i].Position.E, m_StnInfo_List[i].Position.Z), 0, 0);

                        list.Add(inter);

                        // ipno counts completed straight segments and selects the IP whose radius
                        // the following curve segments use.
                        ipno += 1;

                        k = i;
                    }
                }
                //4in
                else if (m_StnInfo_List[k].StationType == StationType.BC)
                {
                    if (m_StnInfo_List[i].StationType != StationType.EC)
                    {
                        // Direction is the sign of the azimuth change from k to i. For example,
                        // 1.0 to 1.2 gives +1, a decrease gives -1, and an equal azimuth gives 0.
                        inter = new Intersection(IntersectionType.CurveArc,
                            m_StnInfo_List[k].Station, m_StnInfo_List[k].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[k].Position.N, m_StnInfo_List[k].Position.E, m_StnInfo_List[k].Position.Z),
                            Math.Sign(m_StnInfo_List[i].Azimuth - m_StnInfo_List[k].Azimuth),
                            m_StnInfo_List[i].Station - m_StnInfo_List[k].Station, m_StnInfo_List[i].Station, m_StnInfo_List[i].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[i].Position.N, m_StnInfo_List[i].Position.E, m_StnInfo_List[i].Position.Z), m_IPList[ipno].R, 0);

                        list.Add(inter);

                        k = i;
                    }
                }
                //4out
                else if (m_StnInfo_List[k].StationType == StationType.ECC)
                {
                    if (m_StnInfo_List[i].StationType != StationType.ETC)
                    {
                        inter = new Intersection(IntersectionType.SpiralArc,
                            m_StnInfo_List[k].Station, m_StnInfo_List[k].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[k].Position.N, m_StnInfo_List[k].Position.E, m_StnInfo_List[k].Position.Z),
                            (int)Math.Sign(m_StnInfo_List[i].Azimuth - m_StnInfo_List[k].Azimuth),
                            m_StnInfo_List[i].Station - m_StnInfo_List[k].Station, m_StnInfo_List[i].Station, m_StnInfo_List[i].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[i].Position.N, m_StnInfo_List[i].Position.E, m_StnInfo_List[i].Position.Z), m_IPList[ipno].R, 0);

                        list.Add(inter);

                        k = i;
                    }
                }
                //6in
                else if (m_StnInfo_List[k].StationType == StationType.BTC)
                {
                    // From a BTC station, an ETC closes a spiral-arc segment using the current IP
                    // radius. A BC or BCC closes a straight segment that advances ipno.
                    if (m_StnInfo_List[i].StationType != StationType.ECC && m_StnInfo_List[i].StationType != StationType.IP)
                    {
                        if (m_StnInfo_List[i].StationType == StationType.ETC)
                        {
                            inter = new Intersection(IntersectionType.VerySpiralArcIn,
                                m_StnInfo_List[k].Station, m_StnInfo_List[k].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[k].Position.N, m_StnInfo_List[k].Position.E, m_StnInfo_List[k].Position.Z),
                                Math.Sign(m_StnInfo_List[i].Azimuth - m_StnInfo_List[k].Azimuth),
                                m_StnInfo_List[i].Station - m_StnInfo_List[k].Station, m_StnInfo_List[i].Station, m_StnInfo_List[i].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[i].Position.N, m_StnInfo_List[i].Position.E, m_StnInfo_List[i].Position.Z), m_IPList[ipno].R, 0);

                            list.Add(inter);

                            k = i;
                        }
                        else if (m_StnInfo_List[i].StationType == StationType.BC || m_StnInfo_List[i].StationType == StationType.ECC || m_StnInfo_List[i].StationType == StationType.BCC)
                        {
                            inter = new Intersection(IntersectionType.CurveClose1,
                                m_StnInfo_List[k].Station, m_StnInfo_List[k].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[k].Position.N, m_StnInfo_List[k].Position.E, m_StnInfo_List[k].Position.Z),
                                0,
                                m_StnInfo_List[i].Station - m_StnInfo_List[k].Station, m_StnInfo_List[i].Station, m_StnInfo_List[i].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[i].Position.N, m_StnInfo_List[i].Position.E, m_StnInfo_List[i].Position.Z), 0, 0);

                            list.Add(inter);

                            ipno += 1;

                            k = i;
                        }
                    }
                }
                else if (m_StnInfo_List[k].StationType == StationType.ETC)
                {
                    // From an ETC station, the next non-IP station closes a straight segment, and
                    // the IP counter moves on.
                    if (m_StnInfo_List[i].StationType != StationType.IP)
                    {
                        inter = new Intersection(IntersectionType.CurveClose1,
                            m_StnInfo_List[k].Station, m_StnInfo_List[k].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[k].Position.N, m_StnInfo_List[k].Position.E, m_StnInfo_List[k].Position.Z), 0,
                            m_StnInfo_List[i].Station - m_StnInfo_List[k].Station, m_StnInfo_List[i].Station, m_StnInfo_List[i].Azimuth, new SyteLin.DatabaseService.Database.Coordinate(m_StnInfo_List[i].Position.N, m_StnInfo_List[i].Position.E, m_StnInfo_List[i].Position.Z), 0, 0);

                        list.Add(inter);

                        ipno += 1;

                        k = i;
                    }
                }
            }

            return list;
        }

        #region ?．?．?．?．?．?．?．?．?．?．?．?．?．?．?．?「?′?．?．?別?．?．?．?．?．?．?．?別?．∟?．?ω?．?．?．?．?．?．?．?，?．?￡‖?妨??嗅?@?ﾂ?．?．?．?．?．?．?．?．?．?．?．?．?．?．?．?￥
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            // The station grid is rebuilt only when ComputeRoad reports success. On failure it
            // keeps showing the previous stations.
            if (ComputeRoad())
            {
                Refresh_Grid_StnInfo();
            }
        }
        #endregion
        #region RoadWiz+?りDGK?別歯?義?誤??「?
        private void btn_GenRoad_Click(object sender, EventArgs e)
        {
           
        }
        #endregion



        #region Select inflection points and draw a vertical curve on the points: Is Moved to cadNET
        private void btn_DrawVerticalCurve_Click(object sender, EventArgs e)
        {
           
        }
        #endregion
        #region ?．n?．|??｀??．?￡｀?●?｀???，?｡???」?．?´ 隰???ゾ?、?・?｡???</h2>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btn_Fold_Click(object sender, EventArgs e)
        {
            // Toggles the form width around a threshold. A form wider than 885, such as 1160,
            // folds to 665, and any narrower width unfolds to 1160.
            if (this.Width > 885)
            {
                this.Width = 665;
            }
            else this.Width = 1160;
        }
        private void tab_RoadWiz_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = tab_RoadWiz.SelectedIndex;
            switch (index)
            {
                case 0: //Horizontal
                    break;
            }
        }
        #endregion
        #region 关於DataGridView的事件
        //自動加入編號
        private void auto_Numbering_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Renumbers whichever grid raised the event each time rows are added, whether added by
            // the user or by code.
            DataGridView dg = sender as DataGridView;
            AutoNumberRowsForGridView(dg);
        }
        #endregion
        #region grid_StnInfo
        private void grid_StnInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The edit is read from the first selected cell, not from e. Text that is not a number
            // throws here. Column 4 is read in the degrees-minutes-seconds form the grid shows.
            DataGridViewCell cel = this.grid_StnInfo.SelectedCells[0];
            int row = cel.RowIndex;
            int col = cel.ColumnIndex;
            string val = cel.Value.ToString();
            // The grid row index is used directly as the list index, which holds only while the
            // rows still match the order built by Refresh_Grid_StnInfo.
            GeoRoad.StationInfo t = m_StnInfo_List[row];
            switch (col)
            {
                case 0:
                    t.Station = Convert.ToDouble(val);
                    break;
                case 1:
                    t.Position.N = Convert.ToDouble(val);
                    break;
                case 2:
                    t.Position.E = Convert.ToDouble(val);
                    break;
                case 3:
                    t.Position.Z = Convert.ToDouble(val);
                    break;
                case 4:
                    t.Azimuth = GeoMath.GetAzimuthFromStrDegree(val);
                    break;
                default:
                    break;
            }
        }
        #endregion
        #region tab_Road
        #region grid_Road
        private void grid_Road_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        #endregion
        #endregion tab_Horizontal        
        #region grid_InflectionPoint Event
        private void grid_InflectionPoint_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }
        #endregion
        #region grid_Cubical        
        private void grid_Cubical_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }
        #endregion
        #region tab_HAlignment        
        #region Ground Position
        private void grid_VarPos_HAlign_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // The type is always read from grid_InflectionPoint at the row being left, whichever
            // grid raised the event. EditedFormattedValue includes text still being edited and not
            // yet committed.
            string s = grid_InflectionPoint[col_InfPnt_Type.DisplayIndex, e.RowIndex].EditedFormattedValue.ToString();
            VarPos_HAlign_CheckCellStyleAndChange(s, e.RowIndex);
        }
        #endregion
        private void grid_VarPos_HAlign_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            IsDataApplied(false);
        }
        #endregion
        #region grid_VarPos        
        private void grid_VarPos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != col_VarPos_GradeIn.DisplayIndex
                 && e.ColumnIndex != col_VarPos_GradeOut.DisplayIndex
                 && e.ColumnIndex != col_VarPos_No.DisplayIndex)
            {
                int c = e.ColumnIndex;
                int t = col_VarPos_Type.DisplayIndex;
            }
        }
        #endregion
    }
}
