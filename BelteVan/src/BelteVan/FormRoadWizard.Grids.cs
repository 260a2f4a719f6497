/*
 * Drives a road alignment wizard form. Edits in its grids mark the data as not applied, and the
 * apply button reloads the horizontal, vertical and superelevation lists from whichever tabs are
 * selected. Import and export move each tab's grid to and from files. ComputeVIPGrade turns the
 * shared m_VIP_List into grades, which it stores back on each VerticalIP and also adds as points
 * and arcs to GlobalObject.TunnelData.VAlignment. The Update_grid_* methods redraw
 * grid_Longitudinal and grid_VarPos from m_VIP_List and m_VarPos_List. The spiral type combo sets
 * the column headers and the IP options, and it picks which loader the apply button runs.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using BelteVan.Constants;
using BelteVan.Controllers;
using BelteVan.StringTable;

using GeoRoad;

namespace BelteVan
{	
	public partial class FormRoadWizard : System.Windows.Forms.Form
	{
        #region 1. Add Row, Remove Event Handler
        /// <summary>
        /// Shows the database hint in the status strip while grid_Road has focus; grid_Road_Leave
        /// clears it again.
        /// </summary>
        private void grid_Road_Enter(object sender, EventArgs e)
        {
            this.toolStripStatusLabel.Text = Messages.MSG_GetDBText;
        }
        private void grid_Road_Leave(object sender, EventArgs e)
        {
            this.toolStripStatusLabel.Text = "";
        }
        /// <summary>
        /// Maps the station naming option to the global style: index 0 names stations by distance
        /// and index 1 by chain. Any other index, including -1 when nothing is selected, leaves
        /// GlobalObject.StnNameStyle as it was.
        /// </summary>
        private void cb_StnOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                if (cb.SelectedIndex == 0)
                {
                    GlobalObject.StnNameStyle = GlobalObject.StationNameStyle.ByDistance;
                }
                else if (cb.SelectedIndex == 1)
                {
                    GlobalObject.StnNameStyle = GlobalObject.StationNameStyle.ByChain;
                }
            }
        }
        /// <summary>
        /// Flips the arrow text on btn_Fold at a width of 885: a form 884 wide shows "▶", and one
        /// 885 or wider shows "◀". Only the button text changes here.
        /// </summary>
        private void RoadWizard_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width < 885)
            {
                btn_Fold.Text = "▶";
            }
            else
            {
                btn_Fold.Text = "◀";
            }
        }
        #endregion //END Add Row, Remove Event Handler

        #region ☆2. Compute Grade & Length
        //종단곡선 경사 계산
        void ComputeVIPGrade()
        {
            //VIP 리스트의 총 개수가 2개인 경우는 종단곡선이 없는 것임
            //실제 두 점으로 값을 계산
            if (m_VIP_List.Count == 2)
            {
                // With exactly two VIPs there is no curve, so the one grade between them goes to
                // both VIPs and to two plain VPI points, and VAlignment ends with two entries.
                // With fewer than two VIPs neither branch runs and VAlignment keeps its old
                // contents.
                GlobalObject.TunnelData.VAlignment.Clear();
                
                VerticalIP vip_bc   = m_VIP_List[0];
                VerticalIP vip_ec   = m_VIP_List[1];

                double BC_sta       = vip_bc.Station;
                double EC_sta       = vip_ec.Station;
                double BC_elv       = vip_bc.Elevation;
                double EC_elv       = vip_ec.Elevation;
                double length       = EC_sta - BC_sta;
                // Grade is rise over run in percent. Example: BC at station 100, elevation 10 and
                // EC at station 300, elevation 14 give length 200 and grade 2.0.
                double grade        = ((EC_elv - BC_elv) / length) * 100;

                vip_bc.SlopeOut = vip_ec.SlopeIn = grade;
                
                SyteLin.DatabaseService.Database.VerticalPoint vpoint1 = new SyteLin.DatabaseService.Database.VerticalPoint( SyteLin.DatabaseService.Database.VerticalKeyinMethodType.VPI, new SyteLin.DatabaseService.Database.VerticalPointType(BC_sta, BC_elv));
                vpoint1.GradeOut = grade;
                GlobalObject.TunnelData.VAlignment.Add(vpoint1);

                SyteLin.DatabaseService.Database.VerticalPoint vpoint2 = new SyteLin.DatabaseService.Database.VerticalPoint(SyteLin.DatabaseService.Database.VerticalKeyinMethodType.VPI, new SyteLin.DatabaseService.Database.VerticalPointType(EC_sta, EC_elv));
                vpoint2.GradeIn = grade;
                GlobalObject.TunnelData.VAlignment.Add(vpoint2);
            }
            else if (m_VIP_List.Count >= 3)
            {
                // VAlignment is rebuilt from scratch on each call, so calling this again doesn't
                // pile up points.
                GlobalObject.TunnelData.VAlignment.Clear();

                // Each pass handles one interior VIP i with its neighbours i-1 and i+1, so i runs
                // from 1 to Count-2. VAlignment gets one entry per VIP because the first pass also
                // adds the start point and the last pass adds the end point. With three VIPs a
                // single pass adds all three entries.
                for (int i = 1; i < m_VIP_List.Count - 1; i++)
                {
                    VerticalIP vip_b   = m_VIP_List[i - 1];
                    VerticalIP vip_e   = m_VIP_List[i];
                    VerticalIP vip_en  = m_VIP_List[i + 1];

                    double BC_sta       = vip_b.Station;
                    double EC_sta       = vip_e.Station;
                    double EN_sta       = vip_en.Station;
                    double BC_elv       = vip_b.Elevation;
                    double EC_elv       = vip_e.Elevation;
                    double EN_elv       = vip_en.Elevation;

                    double length1      = EC_sta - BC_sta;
                    double grade1       = ((EC_elv - BC_elv) / length1) * 100;
                    double length2      = EN_sta - EC_sta;
                    double grade2       = ((EN_elv - EC_elv) / length2) * 100;

                    // Both segment grades are recomputed on every pass. The segment written here
                    // as grade2 becomes grade1 on the next pass, so the same values are written to
                    // those VIPs again.
                    vip_b.SlopeOut = vip_e.SlopeIn = grade1;
                    vip_en.SlopeIn = vip_e.SlopeOut = grade2;

                    double tL, tX;

                    // Worked example: grade1 2.0 and grade2 -1.0 give an angle change of about
                    // 0.0300 rad (atan 0.02 plus atan 0.01). With L = 120 the radius is 120 / (2
                    // sin 0.0150), about 4000. L is the VIP's own length from the list and is also
                    // stored unchanged as the arc Length.
                    tL = vip_e.L;
                    tX = Math.Abs(Math.Atan(grade2 / 100.0) - Math.Atan(grade1 / 100.0));
                    // tX first holds the change in grade angle, then the radius of the arc whose
                    // chord is tL. With no length or no change in grade it is 0.0, so the tX == 0.0
                    // test below adds the VIP as a plain point.
                    tX = (tX == 0.0) ? 0.0 : (tL / (2.0 * Math.Sin(tX / 2.0)));

                    // The first pass adds the starting VIP as a plain point that carries only its
                    // outgoing grade.
                    if (i == 1)
                    {
                        SyteLin.DatabaseService.Database.VerticalPoint vpoint1 = new SyteLin.DatabaseService.Database.VerticalPoint(SyteLin.DatabaseService.Database.VerticalKeyinMethodType.VPI, new SyteLin.DatabaseService.Database.VerticalPointType(BC_sta, BC_elv));
                        vpoint1.GradeOut = grade1;
                        GlobalObject.TunnelData.VAlignment.Add(vpoint1);
                    }
                    
                    SyteLin.DatabaseService.Database.VerticalPointType vptype = new SyteLin.DatabaseService.Database.VerticalPointType(EC_sta, EC_elv);
                    // A zero radius marks a VIP without a vertical curve, so it is stored as a
                    // point with both grades instead of as an arc.
                    if (tX == 0.0)
                    {
                        SyteLin.DatabaseService.Database.VerticalPoint vpoint = new SyteLin.DatabaseService.Database.VerticalPoint(SyteLin.DatabaseService.Database.VerticalKeyinMethodType.VPI, vptype);
                        vpoint.GradeIn = grade1;
                        vpoint.GradeOut = grade2;
                        GlobalObject.TunnelData.VAlignment.Add(vpoint);
                    }
                    else
                    {
                        SyteLin.DatabaseService.Database.VerticalArc varc = new SyteLin.DatabaseService.Database.VerticalArc(SyteLin.DatabaseService.Database.VerticalKeyinMethodType.VPI, vptype);
                        varc.GradeIn = grade1;
                        varc.GradeOut = grade2;
                        varc.Length = tL;
                        varc.Radius = tX;
                        GlobalObject.TunnelData.VAlignment.Add(varc);
                    }

                    // Count-2 is the last pass, which closes the alignment with the final VIP as a
                    // point that carries only its incoming grade.
                    if (i == m_VIP_List.Count - 2)
                    {
                        SyteLin.DatabaseService.Database.VerticalPoint vpoint2 = new SyteLin.DatabaseService.Database.VerticalPoint(SyteLin.DatabaseService.Database.VerticalKeyinMethodType.VPI, new SyteLin.DatabaseService.Database.VerticalPointType(EN_sta, EN_elv));
                        vpoint2.GradeIn = grade2;
                        GlobalObject.TunnelData.VAlignment.Add(vpoint2);
                    }
                }
            }
        }
        #endregion //☆2. Compute Grade & Length

        #region 3. Update: grid_Longitudinal & grid_VarPos
        /// <summary>
        /// VIP 뿌려줌
        /// </summary>
        private void Update_grid_Longitudinal(int index)
        {
            // Rebuilds every row from m_VIP_List instead of editing rows in place, so the grid
            // reflects the list after each call. Each value goes into the slot given by its
            // column's display index in the row array.
            this.grid_Longitudinal.Rows.Clear();
            int current_num = 1;
            foreach (VerticalIP vip in m_VIP_List)
            {
                string[] row = new string[this.grid_Longitudinal.ColumnCount];

                // The No column counts from 1, so the VIP at list position 0 shows as 1.
                row[this.col_VIP_No.DisplayIndex] = (current_num).ToString();
                row[this.col_VIP_STA.DisplayIndex] = vip.Station.ToString();
                row[this.col_VIP_Elevation.DisplayIndex] = vip.Elevation.ToString();
                row[this.col_VIP_Length.DisplayIndex] = vip.L.ToString();
                // Slopes are shown with three decimals, so 2 becomes "2.000"; station, elevation
                // and L use the default ToString.
                row[this.col_VIP_StartSuperelev.DisplayIndex] = string.Format("{0:F3}",vip.SlopeIn);
                row[this.col_VIP_EndSuperelev.DisplayIndex] = string.Format("{0:F3}",vip.SlopeOut);

                this.grid_Longitudinal.Rows.Add(row);
                current_num++;
            }

            // Reselects the row at index when it still exists. An index at or past the row count,
            // such as after the last row was removed, selects nothing here.
            if (grid_Longitudinal.RowCount > index)
            {
                grid_Longitudinal.Rows[index].Selected = true;
            }
        }

        /// <summary>
        /// VAR 뿌려줌
        /// </summary>
        private void Update_grid_VarPos(int index)
        {
            // The grid is rebuilt from m_VarPos_List, and the cells receive the numbers themselves
            // as objects rather than formatted strings.
            this.grid_VarPos.Rows.Clear();

            // The first row's start is the start point the rows added below are filled from.
            if (m_VarPos_List.Count > 0)
            {
                // With an empty list both text boxes keep their previous text.
                txt_VarPos_VAlign_Stn.Text = m_VarPos_List[0].StartStation.ToString();
                txt_VarPos_VAlign_Elv.Text = m_VarPos_List[0].StartElevation.ToString();
            }

            int current_num = 1;
            foreach (VerticalVarPos varpos in m_VarPos_List)
            {
                object[] row = new object[this.grid_VarPos.ColumnCount];

                row[this.col_VarPos_No.DisplayIndex] = current_num;
                // The type is shown as the localized word for Straight or Curve, and any other
                // type leaves the cell empty. grid_VarPos_CellValueCheck compares against these
                // same words to grey out the grade cells.
                switch (varpos.Type)
                {
                    case GeoRoad.VerticalVarPos.CurveLineType.Straight:
                        row[this.col_VarPos_Type.DisplayIndex] = Messages.Word_Straight;
                        break;
                    case GeoRoad.VerticalVarPos.CurveLineType.Curve:
                        row[this.col_VarPos_Type.DisplayIndex] = Messages.Word_Curve;
                        break;
                    default:
                        break;
                }
                row[this.col_VarPos_StartStn.DisplayIndex] = varpos.StartStation;
                row[this.col_VarPos_StartElv.DisplayIndex] = varpos.StartElevation;
                row[this.col_VarPos_EndStn.DisplayIndex] = varpos.EndStation;
                row[this.col_VarPos_EndElv.DisplayIndex] = varpos.EndElevation;
                row[this.col_VarPos_GradeIn.DisplayIndex] = varpos.GradeIn;
                row[this.col_VarPos_GradeOut.DisplayIndex] = varpos.GradeOut;

                this.grid_VarPos.Rows.Add(row);
                current_num++;
            }

            // Uses the same selection rule as Update_grid_Longitudinal.
            if (grid_VarPos.RowCount > index)
            {
                grid_VarPos.Rows[index].Selected = true;
            }
        }
        #endregion //3. grid_Longitudinal & grid_VarPos

        #region ☆LY. WizardDesign  Data View
        private void cb_SpiralType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each spiral type relabels the alignment columns, enables the cant and train controls
            // only for type 1, and refills cb_IPOption with one option. Items.Clear runs first so
            // no option from the previous type stays behind.
            cb_IPOption.Items.Clear();

            switch (cb_SpiralType.SelectedIndex)
            {
                #region 철도
                case 0:
                    this.Col_A1.HeaderText = "A1";
                    this.Col_A2.HeaderText = "A2";

                    this.lbl_CantOption.Enabled = false;
                    this.cb_CantOption.Enabled = false;
                    this.cb_TrainType.Enabled = false;

                    cb_IPOption.Items.Add(Messages.Item_IPOption1);
                    Col_tmp1.Visible = false;
                    Col_tmp2.Visible = false;
                    break;
                #endregion //☆철도

                #region 고속화
                case 1:
                    this.Col_A1.HeaderText = "X1";
                    this.Col_A2.HeaderText = "X2";

                    this.lbl_CantOption.Enabled = true;
                    this.cb_CantOption.Enabled = true;
                    this.lbl_CantOption.Enabled = true;
                    this.cb_CantOption.Enabled = true;
                    this.cb_TrainType.Enabled = true;

                    cb_IPOption.Items.Add(Messages.Item_T_IPOption1);
                    Col_tmp1.Visible = false;
                    Col_tmp2.Visible = false;
                    break;
                #endregion //☆고속화

                #region 도로
                case 2:
                    // Road-type rows read the first column as an angle in degree-minute-second
                    // form, which LoadIPList_2 parses; the other three columns hold Lc, Rc and
                    // STA.
                    this.Col_A1.HeaderText = "IA\r\n(도-분-초)";
                    this.Col_A2.HeaderText = "Lc";
                    this.Col_tmp1.HeaderText = "Rc";
                    this.Col_tmp2.HeaderText = "STA";

                    // Runs the IP option handler while cb_IPOption is still empty. For type 2 that
                    // handler changes nothing, because it acts only for types 0 and 1.
                    cb_IPOption_SelectedIndexChanged(null, null);

                    this.lbl_CantOption.Enabled = false;
                    this.cb_CantOption.Enabled = false;
                    this.cb_TrainType.Enabled = false;
                    cb_IPOption.Items.Add(Messages.Item_IPOption2);
                    Col_tmp1.Visible = true;
                    Col_tmp2.Visible = true;
                    break;
                #endregion //☆도로
            }

            // After Items.Clear the index is -1, so setting it to 0 counts as a change and raises
            // cb_IPOption's SelectedIndexChanged event. Index 0 exists only because cases 0, 1 and
            // 2 each add one item.
            this.cb_IPOption.SelectedIndex = 0;
        }

        /// <summary>
        /// For spiral type 0 this hides cl when it exists and restores the A1/A2 headers. For type
        /// 1 it recreates cl from this form's Location if cl was disposed, then shows it. Type 2
        /// and other types leave everything as is.
        /// </summary>
        private void cb_IPOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_SpiralType.SelectedIndex == 0)
            {
                if (cl != null)
                {
                    cl.Hide();
                }
                this.Col_A1.HeaderText = "A1";
                this.Col_A2.HeaderText = "A2";
            }

            if (cb_SpiralType.SelectedIndex == 1)
            {
                if (cl.IsDisposed)
                {
                    cl = new Calculation(this.Location);
                }

                cl.Show();
            }
        }
        #endregion //★LY. WizardDesign  Data View

        #region 4. Load New Data - 작성된 자료 적용하기
        /// <summary>
        /// Applies the grids in a fixed order: start station and interval, horizontal alignment,
        /// vertical alignment, then superelevation. The first loader that returns false stops the
        /// chain. Later loaders then don't run and IsDataApplied(true) is not reached, so the apply
        /// button keeps the state it had.
        /// </summary>
        private void btn_SaveData_Click(object sender, EventArgs e)
        {
            //상단 레이아웃 설정
            try { GlobalObject.StartStation  = Convert.ToDouble(this.txt_StartStn.Text); } 
            catch { MessageBox.Show(Messages.ERR_InvalidData); this.txt_StartStn.Focus(); }

            // A bad start station or interval only shows a message; the global keeps its old value
            // and the method goes on. For example, an interval of "20.5" fails Convert.ToInt32.
            try { GlobalObject.StationInterval = Convert.ToInt32(this.txt_Interval.Text); } 
            catch { MessageBox.Show(Messages.ERR_InvalidData); this.txt_StartStn.Focus(); }

            // On the first horizontal tab the spiral type picks the loader: type 0 reads the IP
            // list, type 1 the CUB list, and type 2 the road-format rows through LoadIPList_2. A
            // spiral index of -1 runs no loader and moves on. The second horizontal tab reads
            // inflection point data instead.
            if (tab_HAlignment.SelectedIndex == 0)
            {
                if (cb_SpiralType.SelectedIndex == 1)
                {
                    if (!LoadCubList())
                    {
                        return;
                    }
                }
                else if (cb_SpiralType.SelectedIndex == 0)
                {
                    if (!LoadIPList())
                    {
                        return;
                    }
                }
                else if (cb_SpiralType.SelectedIndex == 2)
                {
                    if (!LoadIPList_2())
                    {
                        return;
                    }
                }
            }
            else if (tab_HAlignment.SelectedIndex == 1)
            {
                if (!LoadInflectionPointData())
                {
                    return;
                }
            }

            // Vertical data comes from the VIP list on the first tab or the variable position list
            // on the second. Any other tab index skips vertical loading.
            if (tab_Longitudinal.SelectedIndex == 0)
            {
                if (!LoadVIPList())
                {
                    return;
                }
            }
            else if (tab_Longitudinal.SelectedIndex == 1)
            {
                if (!LoadVarPosList(false))
                {
                    return;
                }
            }

            if (!LoadSuperElevationList())
            {
                return;
            }

            //Successfully Applied
            IsDataApplied(true);
        }


        /// <summary>
        /// IP 도로포맷 읽기
        /// </summary>
        /// <returns></returns>
        private bool LoadIPList_2()
        {
            // Both IP lists are cleared first and then refilled row by row from grid_HAlignment; a
            // row that can't be read stops the method with false.
            new_IP_sj_.Clear();
            this.m_IPList.Clear();

            foreach (DataGridViewRow row in this.grid_HAlignment.Rows)
            {
                if (!row.IsNewRow)
                {
                    double tN, tE;
                    double tR = 0, tP = 0;
                    double tC = 0, tB = 0;
                    double tA = 0, tL = 0, tA2 = 0;

                    #region try-catch
                    try
                    {
                        tN = Convert.ToDouble(row.Cells[this.col_N.DisplayIndex].Value);
                        tE = Convert.ToDouble(row.Cells[this.col_E.DisplayIndex].Value);
                        // R, L, C and B are optional: an empty or unparsable cell keeps its
                        // initial value of 0.
                        try { tR = Convert.ToDouble(row.Cells[this.Col_R.DisplayIndex].Value); }
                        catch { }

                        try
                        {
                            // An empty cell has a null Value, which Convert.ToString turns into "",
                            // so the angle is read as 0.
                            string JIA_sj = Convert.ToString(row.Cells[this.Col_A1.DisplayIndex].Value);
                            if (JIA_sj == "")
                                tA2 = 0;
                            else
                            {
                                // Degree-minute-second text is split on '-'. For example,
                                // "12-30-36" gives 12 + 30/60 + 36/3600 = 12.51 degrees, about
                                // 0.2183 rad, and a single number such as "45" is read as plain
                                // degrees, about 0.7854 rad. Any other part count shows the format
                                // message and returns false. That includes "-30", which splits
                                // into an empty part and "30".
                                string[] s = JIA_sj.Split('-');
                                if (s.Length == 3)
                                {
                                    double tMM = Convert.ToDouble(s[0]), tMMM = Convert.ToDouble(s[1]), tSS = Convert.ToDouble(s[2]);
                                    tA2 = (tMM + tMMM / 60.0 + tSS / 3600.0) / 180.0 * Math.PI;
                                }
                                else if (s.Length == 1)
                                {
                                    tA2 = Convert.ToDouble(s[0]) / 180.0 * Math.PI;
                                }
                                else
                                {
                                    MessageBox.Show("도-분-초 형식으로 입력해주세요.");
                                    return false;
                                }
                            }
                        }
                        catch
                        {
                            // A part that is not a number, such as the middle of "12-x-0", lands
                            // here and gets the same message.
                            MessageBox.Show("도-분-초 형식으로 입력해주세요.");
                            return false;
                        }
                        try { tL = Convert.ToDouble(row.Cells[this.Col_A2.DisplayIndex].Value); }
                        catch { }

                        try { tC = Convert.ToDouble(row.Cells[this.Col_tmp1.DisplayIndex].Value); }
                        catch { }
                        try { tB = Convert.ToDouble(row.Cells[this.Col_tmp2.DisplayIndex].Value); }
                        catch { }

                        // Option index 0 builds the IP with the IA_ option and index 1 with XX_.
                        // Any other index leaves IP null, and the row is skipped without an error.
                        GeoRoad.IntersectionPoint IP = null;

                        if (cb_IPOption.SelectedIndex == 0)
                            IP = new GeoRoad.IntersectionPoint(new SyteLin.DatabaseService.Database.Coordinate(tN, tE), tR, tL, tC, tA2, tB, GeoRoad.IntersectionPoint.IPOtion.IA_);
                        else if (cb_IPOption.SelectedIndex == 1)
                            IP = new GeoRoad.IntersectionPoint(new SyteLin.DatabaseService.Database.Coordinate(tN, tE), tR, tL, tC, tA2, tB, GeoRoad.IntersectionPoint.IPOtion.XX_);

                        if (IP != null)
                        {
                            m_IPList.Add(IP);

                            // The second list gets an IP built from the same row through the
                            // longer constructor. tP and tA are never read from the grid, so they
                            // stay 0.
                            if (cb_IPOption.SelectedIndex == 0)
                                new_IP_sj_.Add(new GeoRoad.IntersectionPoint(
                                        new SyteLin.DatabaseService.Database.Coordinate(tN, tE), tR, tP, tA, tA2, tL, tC, tB, GeoRoad.IntersectionPoint.IPOtion.IA_));
                            else if (cb_IPOption.SelectedIndex == 1)
                                new_IP_sj_.Add(new GeoRoad.IntersectionPoint(
                                        new SyteLin.DatabaseService.Database.Coordinate(tN, tE), tR, tP, tA, tA2, tL, tC, tB, GeoRoad.IntersectionPoint.IPOtion.XX_));
                        }
                    }
                    catch
                    {
                        m_IPList.Clear();
                        new_IP_sj_.Clear();
                        return false;
                    }
                    #endregion //try-catch
                }
            }

            // Both lists are converted only after every row has been read.
            ConvertToTXLPI(m_IPList);
            ConvertToTXLPI(new_IP_sj_);

            return true;
        }
        #endregion //★4. Load New Data

        //적용되지 않은 자료는 BackColor를 변경
        #region ☆5. Check: Require to "Save Data"
        private void Require_DataSave_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A finished cell edit marks the grids as not applied until the apply button succeeds
            // again.
            IsDataApplied(false);
        }

        private void Require_DataSave_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Removing a row has the same effect as an edit.
            IsDataApplied(false);
        }

        /// <summary>
        /// Switches the apply button colour and status text between the applied and the
        /// needs-applying states. btn_SaveData_Click passes true only after every loader it ran has
        /// succeeded.
        /// </summary>
        private void IsDataApplied(bool applied)
        {
            if (applied)
            {
                this.btn_ApplyData.BackColor = COLOR_DATA_APPLY_SUCCESS;
                this.statusLabel.Text = Messages.MSG_DataApplySuccess;
            }
            else
            {
                this.btn_ApplyData.BackColor = COLOR_DATA_APPLY_REQUIRE;
                this.statusLabel.Text = Messages.MSG_RequireDataSave;
            }
        }
        #endregion //5. Check: Require "Save Data"

        #region 6. Cell Validation Check
        private void grid_VarPos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }
        /// <summary>
        /// VarPos_GradeOut: 직선, 곡선 여부에 따라 입력 활성화 결정
        /// </summary>
        private void LastColumnComboSelectionChanged(object sender, EventArgs e)
        {
            (sender as ComboBox).DropDownClosed -= this.LastColumnComboSelectionChanged;

            // The handler removes itself from DropDownClosed first, so it reacts to only one
            // closing of the drop-down; later closes don't reach it unless it is subscribed again.
            // The row to restyle is the grid's current row.
            DataGridViewComboBoxEditingControl comboBox = sender as DataGridViewComboBoxEditingControl;
            int currentRow = this.grid_VarPos.CurrentCell.RowIndex;

            DataGridViewCell cell1 = this.grid_VarPos[this.col_VarPos_GradeIn.DisplayIndex, currentRow];
            DataGridViewCell cell2 = this.grid_VarPos[this.col_VarPos_GradeOut.DisplayIndex, currentRow];

            DataGridViewCellStyle style1 = cell1.Style;
            DataGridViewCellStyle style2 = cell2.Style;

            // The combo's index is compared with the CurveLineType values, so the drop-down items
            // have to be in enum order. Straight greys out both grade cells and makes them
            // read-only. Curve, and any other index such as -1, clears the colour and makes them
            // editable.
            switch (comboBox.SelectedIndex)
            {
                case (int)VerticalVarPos.CurveLineType.Straight:
                    style1.BackColor = Color.LightGray;
                    style2.BackColor = Color.LightGray;
                    cell1.Style = style1;
                    cell2.Style = style2;

                    cell1.ReadOnly = true;
                    cell2.ReadOnly = true;
                    break;
                case (int)VerticalVarPos.CurveLineType.Curve:
                    style1.BackColor = Color.Empty;
                    style2.BackColor = Color.Empty;
                    cell1.Style = style1;
                    cell2.Style = style2;

                    cell1.ReadOnly = false;
                    cell2.ReadOnly = false;
                    break;
                default:
                    style1.BackColor = Color.Empty;
                    style2.BackColor = Color.Empty;
                    cell1.Style = style1;
                    cell2.Style = style2;

                    cell1.ReadOnly = false;
                    cell2.ReadOnly = false;
                    break;
            }
        }

        /// <summary>
        /// VarPos: Station, Elevation 등 유효성 검사
        /// </summary>
        private void grid_VarPos_CellValueCheck(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after a cell edit in grid_VarPos. Station cells are checked against their
            // neighbours, curve rows keep both elevations equal, and the grade cells are restyled
            // for the row's type. The checks only warn and blank the bad cell; they never hold the
            // user in it.
            int currentRow = e.RowIndex;
            DataGridViewCell cell_StartSta = this.grid_VarPos[col_VarPos_StartStn.DisplayIndex, currentRow];
            DataGridViewCell cell_EndSta = this.grid_VarPos[col_VarPos_EndStn.DisplayIndex, currentRow];

            if (e.ColumnIndex == col_VarPos_StartStn.DisplayIndex)
            {
                //체크만 하고 못가게 막지는 않자
                try
                {
                    // The first row has no previous row to compare with. Example: a previous end
                    // station of 250 and a new start of 240 show the message and blank the start,
                    // while a start of 250 is accepted. A blank or non-numeric value throws inside
                    // the try and is ignored.
                    if (this.grid_VarPos.RowCount > 1 && currentRow != 0)
                    {
                        DataGridViewCell cellForCheck = this.grid_VarPos[col_VarPos_EndStn.DisplayIndex, currentRow - 1];
                        double s = Convert.ToDouble(cell_StartSta.EditedFormattedValue);
                        double e2 = Convert.ToDouble(cellForCheck.Value);
                        if (e2 > s)
                        {
                            MessageBox.Show("Sta " + e2.ToString() + Messages.ERR_FromEndStation);
                            cell_StartSta.Value = "";
                            return;
                        }
                    }
                }
                catch { }
            }
            else if (e.ColumnIndex == col_VarPos_EndStn.DisplayIndex)
            {
                //체크만 하고 못가게 막지는 말자
                try
                {
                    // The end station must not be below the start in the same row: start 300 and
                    // end 280 blank the end, and equal stations pass. Parse errors are ignored
                    // here too.
                    double s = Convert.ToDouble(cell_StartSta.Value);
                    if (Convert.ToDouble(cell_EndSta.EditedFormattedValue) < s)
                    {
                        MessageBox.Show(Messages.ERR_StartBeforeEnd);
                        cell_EndSta.Value = "";
                        return;
                    }
                }
                catch { }
            }

            // The type is read from the edited text, so it matches the localized Straight or Curve
            // word that Update_grid_VarPos wrote.
            string currentType = grid_VarPos[col_VarPos_Type.DisplayIndex, currentRow].EditedFormattedValue.ToString();
            
            #region 곡선 행의 StartElv EndElv이 같이 바뀌게 하기
            // On a curve row, editing either elevation copies it to the other, so both hold the
            // same value; straight rows keep separate start and end elevations.
            if (currentType == Messages.Word_Curve)
            {
                /////곡선만
                if (e.ColumnIndex == col_VarPos_StartElv.DisplayIndex)
                {
                    DataGridViewCell cell = this.grid_VarPos[e.ColumnIndex, currentRow];
                    DataGridViewCell cell2 = this.grid_VarPos[col_VarPos_EndElv.DisplayIndex, currentRow];

                    cell2.Value = cell.EditedFormattedValue;
                }
                else if (e.ColumnIndex == col_VarPos_EndElv.DisplayIndex)
                {
                    DataGridViewCell cell = this.grid_VarPos[e.ColumnIndex, currentRow];
                    DataGridViewCell cell2 = this.grid_VarPos[col_VarPos_StartElv.DisplayIndex, currentRow];

                    cell2.Value = cell.EditedFormattedValue;
                }
            }
            #endregion

            // Runs for every edited column, so the grade cells follow the row's type even when
            // some other column changed.
            VarPos_CheckCellStyleAndChange(currentType, e.RowIndex);
        }

        /// <summary>
        /// Gives the same styling as the combo handler but is driven by the type text. Straight
        /// greys and locks both grade cells and Curve unlocks them. Any other text, such as an
        /// empty type, leaves them untouched.
        /// </summary>
        private void VarPos_CheckCellStyleAndChange(string type, int row)
        {
            DataGridViewCell tmpCell = this.grid_VarPos[col_VarPos_GradeIn.DisplayIndex, row];
            DataGridViewCell tmpCell2 = this.grid_VarPos[col_VarPos_GradeOut.DisplayIndex, row];

            DataGridViewCellStyle style1 = tmpCell.Style;
            DataGridViewCellStyle style2 = tmpCell2.Style;

            if (type == Messages.Word_Straight)
            {
                style1.BackColor = Color.LightGray;
                style2.BackColor = Color.LightGray;
                tmpCell.Style = style1;
                tmpCell2.Style = style2;

                tmpCell.ReadOnly = true;
                tmpCell2.ReadOnly = true;
            }
            else if (type == Messages.Word_Curve)
            {
                style1.BackColor = Color.Empty;
                style2.BackColor = Color.Empty;
                tmpCell.Style = style1;
                tmpCell2.Style = style2;
                tmpCell.ReadOnly = false;
                tmpCell2.ReadOnly = false;
            }
        }

        /// <summary>
        /// Works on grid_InflectionPoint. A Line row greys and locks the radius cell, and blanks
        /// and locks the direction cell, whose colour stays as it was. Any other type unlocks both
        /// cells and resets the radius colour but doesn't restore a blanked direction.
        /// </summary>
        private void VarPos_HAlign_CheckCellStyleAndChange(string type, int row)
        {
            DataGridViewCell tmpCell1 = grid_InflectionPoint[col_InfPnt_Direction.DisplayIndex,row];
            DataGridViewCell tmpCell2 = grid_InflectionPoint[col_InfPnt_Radius.DisplayIndex, row];
            
            DataGridViewCellStyle style2 = tmpCell2.Style;

            if (type == Messages.Word_Line)
            {
                style2.BackColor = Color.LightGray;
                tmpCell2.Style = style2;
                tmpCell2.ReadOnly = true;
                tmpCell1.Value = "";
                tmpCell1.ReadOnly = true;
                
            }
            else
            {
                style2.BackColor = Color.Empty;
                tmpCell2.Style = style2; 
                tmpCell2.ReadOnly = false;
                tmpCell1.ReadOnly = false;
            }
        }
        #endregion //6. Cell Validation Check

        #region 7. IO: Import Data
        /// <summary>
        /// Imports into the grid of the current wizard tab. Most formats are parsed into string
        /// rows and poured into that grid at the end. .vip and .var files instead fill m_VIP_List
        /// or m_VarPos_List and redraw through Update_grid_Longitudinal or Update_grid_VarPos,
        /// returning before the generic fill. Cancelling any dialog returns with the grid
        /// unchanged.
        /// </summary>
        private void menuItem_ImportData_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd;
            DataGridView grid = null;

            List<string[]> _prtFileTextList = new List<string[]>();

            switch (tab_RoadWiz.SelectedIndex)
            {
                #region HAlignment
                case 0:
                    {
                        grid = grid_HAlignment;

                        ofd = new OpenFileDialog();
                        ofd.Filter = Messages.Word_RoadData + " files (*.ipd;*.csv)|*.ipd;*.csv|"
                                   + Messages.Word_RailData + " files (*.cub;*.csv)|*.cub;*.csv";
                        ofd.RestoreDirectory = true;

                        if (ofd.ShowDialog() != DialogResult.OK)
                            return;

                        #region 메모리에 적재
                        string fileExt = Path.GetExtension(ofd.FileName);
                        // FilterIndex is 1-based, so 1 is the first filter (ipd/csv) and sets
                        // spiral type 0, while the second filter sets type 1. Extension checks are
                        // case sensitive: a file ending in ".IPD" matches no branch, the list
                        // stays empty and the grid is just cleared.
                        if (ofd.FilterIndex == 1)
                        {
                            cb_SpiralType.SelectedIndex = 0;

                            if (fileExt == ".ipd")
                            {
                                _prtFileTextList = DataController.ParseIPD(ofd.FileName);
                            }
                            else if (fileExt == ".csv")
                            {
                                _prtFileTextList = DataController.ParseCSV(ofd.FileName);
                            }
                        }
                        else
                        {
                            cb_SpiralType.SelectedIndex = 1;

                            if (fileExt == ".cub")
                            {
                                _prtFileTextList = DataController.ParseCUB(ofd.FileName);
                            }
                            else if (fileExt == ".csv")
                            {
                                _prtFileTextList = DataController.ParseCSV(ofd.FileName);
                            }
                        }

                        // Setting SelectedIndex to the value it already has raises no change
                        // event, so the handler is called directly to make the headers and IP
                        // option match the file type.
                        this.cb_SpiralType_SelectedIndexChanged(sender, e);
                        #endregion //메모리에 적재

                        // The chosen file is kept as the CUB path for either filter.
                        ProjectController.PathCUB = ofd.FileName;
                    }
                    break;
                #endregion //☆HAlignment

                #region VAlignment
                case 1:
                    {
                        #region 종단곡선
                        if (tab_Longitudinal.SelectedIndex == 0)
                        {
                            grid = grid_Longitudinal;

                            ofd = new OpenFileDialog();
                            ofd.Filter = Messages.Word_VIPData + " files (*.vip;*.csv)|*.vip;*.csv";
                            ofd.RestoreDirectory = true;

                            if (ofd.ShowDialog() != DialogResult.OK)
                                return;
                            // For vertical files the path is stored right after the dialog, before
                            // parsing, unlike the horizontal and superelevation cases.
                            ProjectController.PathVIP = ofd.FileName;
                            #region 메모리에 적재
                            string fileExt = Path.GetExtension(ofd.FileName);
                            if (fileExt == ".vip")
                            {
                                // Read & Store in List<VerticalIP>
                                m_VIP_List = DataController.ParseVIP(ofd.FileName);
                                // Index 0 selects the first row of the freshly drawn VIP grid.
                                Update_grid_Longitudinal(0);
                                return;
                            }
                            else if (fileExt == ".csv")
                            {
                                _prtFileTextList = DataController.ParseCSV(ofd.FileName);
                            }
                            #endregion //메모리에 적재
                        }
                        #endregion //종단곡선

                        #region 변곡점목록
                        else if (tab_Longitudinal.SelectedIndex == 1)
                        {
                            grid = grid_VarPos;

                            ofd = new OpenFileDialog();
                            ofd.Filter = Messages.Word_VIPData + " files (*.var;*.csv)|*.var;*.csv";
                            ofd.RestoreDirectory = true;

                            if (ofd.ShowDialog() != DialogResult.OK)
                                return;
                            ProjectController.PathVAR = ofd.FileName;

                            #region 메모리에 적재
                            string fileExt = Path.GetExtension(ofd.FileName);
                            if (fileExt == ".var")
                            {
                                // Read & Store in List<VerticalVarPos>
                                m_VarPos_List = DataController.ParseVAR(ofd.FileName);
                                Update_grid_VarPos(0);
                                return;
                            }
                            else if (fileExt == ".csv")
                            {
                                _prtFileTextList = DataController.ParseCSV(ofd.FileName);
                            }
                            #endregion //메모리에 적재

                            // A .csv file is shown in the grid from the parsed rows. Any other
                            // extension reaches here with an empty list, so the grid is just cleared.
                        }
                        #endregion //변곡점목록
                    }
                    break;
                #endregion //VAlignment

                #region Super.Elevation
                case 2:
                    {
                        grid = grid_SuperElev;

                        ofd = new OpenFileDialog();
                        ofd.Filter = Messages.Word_SuperElevData + " files (*.elv;*.csv)|*.elv;*.csv";
                        ofd.RestoreDirectory = true;

                        if (ofd.ShowDialog() != DialogResult.OK)
                            return;

                        #region 메모리에 적재
                        string fileExt = Path.GetExtension(ofd.FileName);
                        if (fileExt == ".elv")
                        {
                            _prtFileTextList = DataController.ParseELV(ofd.FileName).ELVList;
                        }
                        else if (fileExt == ".csv")
                        {
                            // Superelevation CSV rows are parsed to the grid's column count, while
                            // the other tabs use ParseCSV.
                            _prtFileTextList = DataController.ParseCSVData(ofd.FileName, grid.ColumnCount);
                        }
                        #endregion //메모리에 적재

                        ProjectController.PathELV = ofd.FileName;
                    }
                    break;
                #endregion //Super.Elevation

                default:
                    break;
            }

            #region 뿌리기
            // Clears the target grid and adds each parsed row as text. When no branch parsed
            // anything the grid stays empty, and the row numbers are then left to
            // AutoNumberRowsForGridView.
            grid.Rows.Clear();
            foreach (string[] row in _prtFileTextList)
                grid.Rows.Add(row);
            
            this.AutoNumberRowsForGridView(grid);
            #endregion //뿌리기
        }
        #endregion //☆7. IO: Import Data

        #region 8. IO: Export Data
        /// <summary>
        /// Exports the current tab's data next to the project INI file with only the extension
        /// changed. For example, proj.ini becomes proj.ipd for spiral type 0, proj.cub for type 1,
        /// proj.vip or proj.var for the two vertical tabs, and proj.elv for superelevation. Spiral
        /// type 2 has no export branch and writes nothing.
        /// </summary>
        private void menuItem_ExportData_Click(object sender, EventArgs e)
        {
            string path = "";

            switch (tab_RoadWiz.SelectedIndex)
            {
                #region HAlignment
                case 0:
                    {
                        if (cb_SpiralType.SelectedIndex == 0)
                        {
                            path = Path.ChangeExtension(ProjectController.ProjectINI, "ipd");
                            // Path.ChangeExtension returns an empty path unchanged, so an empty
                            // ProjectINI skips saving. The stored path is updated only when the
                            // save reports success.
                            if (path != "")
                            {
                                if (this.SaveIPData(path))
                                {
                                    ProjectController.PathIPD = path;
                                }
                            }
                        }
                        else if (cb_SpiralType.SelectedIndex == 1)
                        {
                            path = Path.ChangeExtension(ProjectController.ProjectINI, "cub");
                            if (path != "")
                            {
                                if (this.SaveCUBData(path))
                                {
                                    ProjectController.PathCUB = path;
                                }
                            }
                        }
                    }
                    break;
                #endregion //HAlignment

                #region VAlignment
                case 1:
                    {
                        // The selected vertical tab decides between VIP and VAR export, the same
                        // choice the import uses.
                        if (tab_Longitudinal.SelectedIndex == 0)
                        {
                            path = Path.ChangeExtension(ProjectController.ProjectINI, "vip");
                            if (path != "")
                            {
                                if (this.SaveVIPData(path))
                                {
                                    ProjectController.PathVIP = path;
                                }
                            }
                        }
                        else if (tab_Longitudinal.SelectedIndex == 1)
                        {
                            path = Path.ChangeExtension(ProjectController.ProjectINI, "var");
                            if (path != "")
                            {
                                if (this.SaveVARData(path))
                                {
                                    ProjectController.PathVAR = path;
                                }
                            }
                        }
                    }
                    break;
                #endregion //VAlignment

                #region SuperElevation
                case 2:
                    {
                        // Superelevation exports the same way whatever the spiral type or vertical
                        // tab.
                        path = Path.ChangeExtension(ProjectController.ProjectINI, "elv");
                        if (path != "")
                        {
                            if (this.SaveELVData(path))
                            {
                                ProjectController.PathELV = path;
                            }
                        }
                    }
                    break;
                #endregion //SuperElevation

                default:
                    break;
            }
        }
        #endregion //8. IO: Export Data
    }
}
