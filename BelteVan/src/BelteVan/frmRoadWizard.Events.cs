/*
 * Fills the road wizard's input grids from project files, turns the horizontal grid into
 * intersection-point lists, and computes road stations from those lists. LoadIPList or LoadCubList
 * builds m_IPList and new_IP_sj_ from grid_HAlignment. ComputeRoad passes those lists to the
 * geometry code, along with the profile, variable-position and superelevation fields and the tab
 * and combo selections. It then stores the station list in GlobalObject and may call HorData to
 * rebuild the element table. HorData turns each computed intersection into a straight, spiral or
 * arc element of m_InfPntData_sj and publishes that alignment to GlobalObject.TunnelData. The
 * _back methods produce the same outputs by calling the GeoRoad classes directly.
 */
using SyteLin.Functions;
using BelteVan.Constants;
using BelteVan.Controllers;
using BelteVan.StringTable;
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelteVan
{
    public partial class FormRoadWizard : Form
    {
        #region Form Event
        /// <summary>
        /// Fills the input grids and list fields from whichever project file paths are set, and an
        /// empty path skips that file. The IPD and CUB files both fill grid_HAlignment. When both
        /// paths are set, the CUB rows are filled last and replace the IPD rows.
        /// </summary>
        private void AutoLoadData()
        {
            // One list holds the rows for every grid-filled file, and each parse replaces it with
            // a new list.
            List<string[]> MetricList = new List<string[]>();
            if (ProjectController.PathIPD != "")
            {
                MetricList = DataController.ParseIPD(ProjectController.PathIPD);
                FillGridWithData(grid_HAlignment, MetricList);
            }

            // The profile and variable-position lists are kept in fields, and the grids are
            // drawn from them.
            if (ProjectController.PathVIP != "")
            {
                m_VIP_List = DataController.ParseVIP(ProjectController.PathVIP);
                Update_grid_Longitudinal(0);
            }

            if (ProjectController.PathVAR != "")
            {
                m_VarPos_List = DataController.ParseVAR(ProjectController.PathVAR);
                Update_grid_VarPos(0);
            }

            if (ProjectController.PathELV != "")
            {
                // ParseELV returns an object, and only its ELVList rows go into the superelevation
                // grid.
                MetricList = DataController.ParseELV(ProjectController.PathELV).ELVList;
                FillGridWithData(grid_SuperElev, MetricList);
            }

            if (ProjectController.PathCUB != "")
            {
                MetricList = DataController.ParseCUB(ProjectController.PathCUB);
                FillGridWithData(grid_HAlignment, MetricList);
            }
        }

        /// <summary>
        /// Clears the grid, adds one row per string array with cells filled in column order, and
        /// then renumbers the first column. An empty list leaves the grid cleared.
        /// </summary>
        private void FillGridWithData(DataGridView dgv, List<string[]> data)
        {
            dgv.Rows.Clear();

            foreach (string[] row in data)
                dgv.Rows.Add(row);

            AutoNumberRowsForGridView(dgv);
        }
        /// <summary>
        /// Writes each row's zero-based index into its first cell, and a null grid is ignored. The
        /// loop stops one short of RowCount, so the last row gets no number; that row is the
        /// new-row placeholder when the grid allows adding rows.
        /// </summary>
        private void AutoNumberRowsForGridView(DataGridView dataGridView)
        {
            if (dataGridView != null)
            {
                for (int i = 0; i < dataGridView.RowCount - 1; i++)
                {
                    // The index text is used as the format string. Digits hold no placeholders, so
                    // the "0" argument is never inserted and row 3 gets "3".
                    dataGridView.Rows[i].Cells[0].Value =
                        string.Format((i).ToString(), "0");
                }
            }
        }
        #endregion

        #region Core Function
        /// <summary>
        /// Reads the start station and interval from the text boxes, runs the whole road
        /// computation in one GeoMath call, and stores the resulting stations in GlobalObject.
        /// Returns false when any exception is thrown inside and true otherwise.
        /// </summary>
        private bool ComputeRoad()
        {
            //교점 데이터에서 교점이 어떤 종류의 곡선인지 판단하여 관리
            List<SyteLin.DatabaseService.Database.Intersection> IPList = new List<SyteLin.DatabaseService.Database.Intersection>();
            try
            {
                #region Get Start Station
                try
                {
                    // The start station is parsed as a double, so fractional stations such as
                    // 1234.5 are accepted. A bad entry shows a message and focuses the box, and
                    // the computation then continues with the value GlobalObject already held.
                    GlobalObject.StartStation = Convert.ToDouble(txt_StartStn.Text);
                }
                catch
                {
                    MessageBox.Show(Messages.ERR_InvalidNumber);
                    txt_StartStn.Focus();
                }
                #endregion

                #region Get Unit Distance
                try
                {
                    // Convert.ToInt32 on a string accepts only whole numbers. "20" gives 20, while
                    // "20.5" throws, and as with the start station the previous interval is kept.
                    GlobalObject.StationInterval = Convert.ToInt32(txt_Interval.Text);
                }
                catch
                {
                    MessageBox.Show(Messages.ERR_InvalidNumber);
                    txt_Interval.Focus();
                }
                #endregion

                double Start_D1 = GlobalObject.StartStation;
                double interval_D = GlobalObject.StationInterval;

                List<StationInfo> stationInfoList = new List<StationInfo>();

                // The geometry call takes both intersection lists, the inflection-point data, the
                // selected horizontal and vertical tabs, the four option indexes, the profile,
                // variable-position and superelevation lists, and the superelevation flag. It
                // fills m_StnInfo_List, the intersection list used for the element table, and the
                // station list for GlobalObject.
                GeoMath.ComputeRoad(
                    m_IPList,
                    Start_D1,
                    interval_D,
                    tab_HAlignment.SelectedIndex,
                    cb_SpiralType.SelectedIndex,
                    cb_TrainType.SelectedIndex,
                    cb_IPOption.SelectedIndex,
                    cb_CantOption.SelectedIndex,
                    new_IP_sj_,
                    m_InfPntData,
                    tab_Longitudinal.SelectedIndex,
                    m_VIP_List,
                    m_VarPos_List,
                    m_SuperElevationData_List,
                    m_bSuperElevationAdded,

                    out m_StnInfo_List,
                    out IPList,
                    out stationInfoList
                    );

                // The global station list is replaced by the new list object rather than refilled.
                GlobalObject.StationInfoList = stationInfoList;

                // The element table is rebuilt only when the computation succeeds. Any exception
                // returns false and leaves the grids as they were. On the inflection-point tab the
                // table holds the elements just computed from, so it is left as it is.
                if (tab_HAlignment.SelectedIndex == 0)
                    HorData(IPList);
            }
            catch (Exception ex)
            {
                // The exception is discarded and callers see only false. If the failure happens
                // before the assignment above, GlobalObject.StationInfoList keeps its previous
                // list.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 선형 계산 실행
        /// </summary>
        private bool ComputeRoad_back()
        {
            //교점 데이터에서 교점이 어떤 종류의 곡선인지 판단하여 관리
            List<SyteLin.DatabaseService.Database.Intersection> IPList = new List<SyteLin.DatabaseService.Database.Intersection>();
            // Computes the horizontal alignment for each spiral type with the GeoRoad classes,
            // then adds the vertical profile and superelevation to m_StnInfo_List, and copies the
            // stations into GlobalObject.StationInfoList. Returns false on any exception, and also
            // for a cubical parabola on the inflection-point tab.
            try
            {
                #region Get Start Station
                try
                {
                    // Here the start station is parsed as a whole number, so "1234.5" fails and
                    // the previously stored start station is used.
                    GlobalObject.StartStation = Convert.ToInt32(txt_StartStn.Text);
                }
                catch
                {
                    MessageBox.Show(Messages.ERR_InvalidNumber);
                    txt_StartStn.Focus();
                }
                #endregion

                #region Get Unit Distance
                try
                {
                    GlobalObject.StationInterval = Convert.ToInt32(txt_Interval.Text);
                }
                catch
                {
                    MessageBox.Show(Messages.ERR_InvalidNumber);
                    txt_Interval.Focus();
                }
                #endregion

                double Start_D1 = GlobalObject.StartStation;
                double interval_D = GlobalObject.StationInterval;

                // A new GeoRoad object is made for each run. m_StnInfo_List is cleared first, so
                // any branch that assigns nothing leaves it empty, as happens with spiral type 2
                // on the inflection-point tab.
                GeoRoad.GeoRoad Road = new GeoRoad.GeoRoad();
                m_StnInfo_List.Clear();

                //완화곡선 선택 여부에 따라 계산
                if (tab_HAlignment.SelectedIndex == 0)
                {
                    //완화곡선: 클로소이드, 지수, 반경 방사 방식
                    if (cb_SpiralType.SelectedIndex == 0)
                    {
                        // Both libraries compute in parallel. The GeoRoad result feeds the
                        // station list, and the intersection list feeds the element table.
                        m_StnInfo_List = Road.ComputeHorizontalAlignment(m_IPList, Start_D1, interval_D, GeoRoad.GeoRoad.SpiralDefnType.Clothoid, 0);
                        GeoRoad.Clothoid curve_sj = new GeoRoad.Clothoid();

                        IPList = curve_sj.ComputeStations_sj(new_IP_sj_, Start_D1, interval_D);
                        HorData(IPList);
                    }
                    //완화곡선: 3차포물선 - "계산"버튼을 누를 때마다 GeoRoadLib의 함수를 한 번씩 돌림
                    else if (cb_SpiralType.SelectedIndex == 1)
                    {
                        // mvr is 0.16 for train type 0 and 0.18 for any other type. It is passed
                        // both to the GeoRoad call and to the cubical-parabola station
                        // computation.
                        int TrainType = cb_TrainType.SelectedIndex;
                        double mvr = 0;
                        int disposicionIPs = cb_IPOption.SelectedIndex;

                        if (TrainType == 0)
                        {
                            mvr = 0.16;
                        }
                        else
                        {
                            mvr = 0.18;
                        }

                        GeoRoad.CubicalParabola curve_sj = new GeoRoad.CubicalParabola();
                        // The last argument of the GeoRoad call differs by IP option: true for
                        // option 0 and false otherwise. Only option 0 also recomputes the
                        // intersection list.
                        if (disposicionIPs == 0)
                        {
                            m_StnInfo_List = Road.ComputeHorizontalAlignment(
                                m_IPList, 
                                Start_D1, 
                                interval_D, 
                                GeoRoad.GeoRoad.SpiralDefnType.Cubical, 
                                cb_CantOption.SelectedIndex, 
                                mvr, 
                                true);
                            IPList = curve_sj.ComputeStations_sj(new_IP_sj_, Start_D1, interval_D, mvr);
                            HorData(IPList);
                        }
                        else
                        {
                            m_StnInfo_List = Road.ComputeHorizontalAlignment(
                                m_IPList, 
                                Start_D1, 
                                interval_D, 
                                GeoRoad.GeoRoad.SpiralDefnType.Cubical, 
                                cb_CantOption.SelectedIndex, 
                                mvr,
                                false);
                        }
                        // This call runs for every IP option after the branch. For any option
                        // other than 0, IPList is still the empty list created at the top of the
                        // method. HorData then clears the inflection-point table, finds no first
                        // element, and leaves m_InfPntData_sj as it was.
                        HorData(IPList);
                    }
                    //완화곡선: 동심원 (도로공사 시방규정 자료 참조)
                    else if (cb_SpiralType.SelectedIndex == 2)
                    {
                        // The start station is derived from the first two points as the second
                        // point's station minus the straight-line distance between them. For
                        // example, with point 1 at station 500 and the points at (N 0, E 0) and (N
                        // 300, E 400), the distance is 500 and the start station becomes 0. With
                        // fewer than two points the typed start station stays.
                        if (m_IPList.Count >= 2)
                        {
                            Start_D1 = m_IPList[1].STA - Math.Sqrt(Math.Pow(m_IPList[1].Position.E - m_IPList[0].Position.E, 2) + Math.Pow(m_IPList[1].Position.N - m_IPList[0].Position.N, 2));
                        }
                        // This is written back before HorData runs, because HorData builds the
                        // alignment's start point from GlobalObject.StartStation.
                        GlobalObject.StartStation = Start_D1;

                        // This overload takes no spiral type argument, unlike the clothoid and
                        // cubical calls above.
                        m_StnInfo_List = Road.ComputeHorizontalAlignment(m_IPList, Start_D1, interval_D);

                        GeoRoad.Clothoid curve_sj = new GeoRoad.Clothoid();
                        IPList = curve_sj.ComputeStations_Concentric(new_IP_sj_, Start_D1, interval_D);
                        HorData(IPList);
                    }
                }
                else if (tab_HAlignment.SelectedIndex == 1)
                {
                    if (cb_SpiralType.SelectedIndex == 0)
                    {
                        GeoRoad.Clothoid curve_sj = new GeoRoad.Clothoid();

                        // On the inflection-point tab the stations come from m_InfPntData instead
                        // of the intersection lists, and no element table is rebuilt.
                        m_StnInfo_List = Road.ComputeHorizontalAlignment(m_InfPntData, Start_D1, interval_D);
                    }
                    else if (cb_SpiralType.SelectedIndex == 1)
                    {
                        // The cubical parabola is not computed from inflection-point data. The
                        // method returns before the vertical and superelevation steps, leaving
                        // m_StnInfo_List empty and GlobalObject.StationInfoList unchanged.
                        return false;
                    }
                }

                //종단선형 계산
                GeoRoad.VerticalCurve VC = new GeoRoad.VerticalCurve();
                // The vertical step edits m_StnInfo_List in place through ref, so it must follow
                // the horizontal step. The profile tab needs at least two vertical points, while
                // the variable-position tab is applied with no count check.
                if (tab_Longitudinal.SelectedIndex == 0)
                {
                    if (m_VIP_List.Count >= 2)
                    {
                        VC.AddVerticalInfo(ref m_StnInfo_List, m_VIP_List, 0);
                    }
                }
                else if (tab_Longitudinal.SelectedIndex == 1)
                {
                    VC.AddVerticalInfo(ref m_StnInfo_List, m_VarPos_List);
                }

                //편구배 계산
                if (m_SuperElevationData_List.Count >= 2)
                {
                    // Superelevation runs only when there are at least two rows of data. Its
                    // result flag is kept in m_bSuperElevationAdded, which ComputeRoad also passes
                    // to GeoMath. With fewer rows the flag keeps its previous value.
                    GeoRoad.SuperElevation SE = new GeoRoad.SuperElevation();
                    m_bSuperElevationAdded = SE.AddSuperElevation(ref m_StnInfo_List, m_SuperElevationData_List);
                }

                #region GlobalObject 연결
                {
                    // The global list is cleared and refilled in place with one StationInfo per
                    // computed station, in the same order.
                    GlobalObject.StationInfoList.Clear();
                    foreach (GeoRoad.StationInfo _s in m_StnInfo_List)
                    {
                        StationInfo _si = new StationInfo();
                        // The coordinate is built in N, E, Z order, and Z is also stored as the
                        // plan height.
                        _si.Position = new SyteLin.DatabaseService.Database.Coordinate(_s.Position.N, _s.Position.E, _s.Position.Z);
                        _si.PlanHeight = _s.Position.Z;
                        _si.Azimuth = _s.Azimuth;
                        // The vertical slope is divided by 100 before it is stored, so 2.5 becomes
                        // 0.025.
                        _si.Slope = _s.VerticalSlope / 100;
                        // The station name is formatted from the station distance using the global
                        // naming style, and the name of the station type enum becomes the code.
                        _si.StationName = GeoUtils.GetStationName(_s.Station, GlobalObject.StnNameStyle);
                        _si.StationDistance = _s.Station;
                        _si.Code = _s.StationType.ToString();

                        GlobalObject.StationInfoList.Add(_si);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception returns false, including one thrown from the copy loop. In that
                // case GlobalObject.StationInfoList may hold only part of the stations, because it
                // was cleared first.
                return false;
            }

            return true;
        }


        /// <summary>
        /// 변경된 클래스 객체 기반 테이블 업데이트
        /// </summary>
        private void HorData(List<SyteLin.DatabaseService.Database.Intersection> IPList)
        {
            // Rebuilds the inflection-point table and the alignment m_InfPntData_sj from the
            // computed intersections, with one table row and one element per intersection in list
            // order. It then publishes the alignment to GlobalObject.TunnelData.
            grid_InflectionPoint.Rows.Clear();
            // One array, sized to the grid's column count, is refilled for every row. Cells are
            // placed by each column's DisplayIndex, and only six slots are written.
            object[] the_row = new object[grid_InflectionPoint.ColumnCount];
            string str_spiral_type = "";

            // The auto-numbering handler on grid_SuperElev is detached while the loop runs and
            // reattached at the end. Removing it first also keeps it from being attached twice. If
            // the loop throws, the handler stays detached.
            grid_SuperElev.RowsAdded -= new DataGridViewRowsAddedEventHandler(this.auto_Numbering_RowsAdded);

            for (int i = 0; i < IPList.Count; i++)
            {
                SyteLin.DatabaseService.Database.Intersection _it = IPList[i];
                string str_direction = "";

                #region R형식의 empDATA(추가내용)

                // The first intersection starts a new alignment: its start coordinate fills the N
                // and E boxes and becomes the start point at GlobalObject.StartStation. Spiral
                // types 0 and 2 use the clothoid definition, and any other type uses the Korean
                // cubic parabola. With an empty list no new alignment is made, and the previous
                // one is published.
                if (i == 0)
                {
                    txt_VarPos_HAlign_N.Text = _it.coorSt.N.ToString();
                    txt_VarPos_HAlign_E.Text = _it.coorSt.E.ToString();
                    SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint _spnt = new SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint(GlobalObject.StartStation, new SyteLin.DatabaseService.Database.Coordinate(_it.coorSt.N, _it.coorSt.E));

                    if (cb_SpiralType.SelectedIndex == 2 || cb_SpiralType.SelectedIndex == 0)
                    {
                        m_InfPntData_sj = new SyteLin.DatabaseService.Database.HorizontalAlignment(SyteLin.DatabaseService.Database.SpiralDefnType.Clothoid, GlobalObject.StartStation, _spnt);
                    }
                    else
                    {
                        m_InfPntData_sj = new SyteLin.DatabaseService.Database.HorizontalAlignment(SyteLin.DatabaseService.Database.SpiralDefnType.KoreanCubicParabola, GlobalObject.StartStation, _spnt);
                    }
                    
                    m_InfPntData_sj.StartPnt.StartCoordinate = new SyteLin.DatabaseService.Database.Coordinate(_it.coorSt.N, _it.coorSt.E);
                }
                #endregion

                //교점 테이블
                #region 선형 유형 구분(테이블용)
                if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.None || _it.type == SyteLin.DatabaseService.Database.IntersectionType.All)
                {
                    // None and All intersections both become straight elements, and every other
                    // type goes to the curve branch below.
                    str_spiral_type = Messages.Word_Line;

                    SyteLin.DatabaseService.Database.Straight _s_sj = new SyteLin.DatabaseService.Database.Straight(_it.azimuthSt, _it.length);
                    _s_sj.StartStation = _it.stnSt;
                    _s_sj.EndStation = _it.stnEt;
                    // Straight elements store both azimuths in degrees, converted from the
                    // intersection's radians.
                    _s_sj.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                    _s_sj.Length = _it.length;
                    _s_sj.StartCoordinate = _it.coorSt;
                    _s_sj.EndCoordinate = _it.coorEt;
                    _s_sj.EndAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthEt);

                    // For spiral type 2, every element is added through the overload that takes a
                    // second string argument, given an empty string. Other spiral types use the
                    // one-argument overload.
                    if (cb_SpiralType.SelectedIndex == 2)
                    {
                        m_InfPntData_sj.AddElement(_s_sj, "");
                    }
                    else
                    {
                        m_InfPntData_sj.AddElement(_s_sj);
                    }
                }
                else
                {
                    // A direction of 1 maps to rightward and -1 maps to leftward, and any other
                    // value leaves the direction empty. The curve constructors below pick left or
                    // right by comparing this label.
                    if (_it.direction == 1)
                    {
                        str_direction = Messages.Word_Rightward;
                    }
                    else if (_it.direction == -1)
                    {
                        str_direction = Messages.Word_Leftward;
                    }

                    if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.Transition_Start)
                    {
                        SyteLin.DatabaseService.Database.EntrySpiral _es = null;
                        if (str_direction == Messages.Word_Leftward)
                        {
                            _es = new SyteLin.DatabaseService.Database.EntrySpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Left);
                        }
                        else if (str_direction == Messages.Word_Rightward)
                        {
                            _es = new SyteLin.DatabaseService.Database.EntrySpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Right);
                        }

                        // The start azimuth is set in degrees and the end azimuth in radians, each
                        // through its own property. The end radius is the intersection's R.
                        _es.StartStation = _it.stnSt;
                        _es.EndStation = _it.stnEt;
                        _es.StartCoordinate = _it.coorSt;
                        _es.EndCoordinate = _it.coorEt;
                        _es.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                        _es.Length = _it.length;
                        _es.EndRadius = _it.R;
                        _es.EndAzimuth_Rad = _it.azimuthEt;

                        if (cb_SpiralType.SelectedIndex == 2)
                        {
                            m_InfPntData_sj.AddElement(_es, "");
                        }
                        else
                        {
                            m_InfPntData_sj.AddElement(_es);
                        }

                        str_spiral_type = Messages.Word_BTC;
                    }
                    else if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.Arc)
                    {
                        SyteLin.DatabaseService.Database.RoadArc _ra = null;
                        if (str_direction == Messages.Word_Leftward)
                        {
                            _ra = new SyteLin.DatabaseService.Database.RoadArc(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Left);
                        }
                        else if (str_direction == Messages.Word_Rightward)
                        {
                            _ra = new SyteLin.DatabaseService.Database.RoadArc(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Right);
                        }

                        _ra.StartStation = _it.stnSt;
                        _ra.EndStation = _it.stnEt;
                        _ra.StartCoordinate = _it.coorSt;
                        _ra.EndCoordinate = _it.coorEt;
                        _ra.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                        // Arcs get no EndRadius; their radius is passed only through the
                        // constructor.
                        _ra.EndAzimuth_Rad = _it.azimuthEt;
                        _ra.Length = _it.length;

                        if (cb_SpiralType.SelectedIndex == 2)
                        {
                            m_InfPntData_sj.AddElement(_ra, "");
                        }
                        else
                        {
                            m_InfPntData_sj.AddElement(_ra);
                        }

                        str_spiral_type = Messages.Word_Arc;
                    }
                    else if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.Transition_End)
                    {
                        SyteLin.DatabaseService.Database.ExitSpiral _es = null;
                        if (str_direction == Messages.Word_Leftward)
                        {
                            _es = new SyteLin.DatabaseService.Database.ExitSpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Left);
                        }
                        else if (str_direction == Messages.Word_Rightward)
                        {
                            _es = new SyteLin.DatabaseService.Database.ExitSpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Right);
                        }

                        _es.StartStation = _it.stnSt;
                        _es.EndStation = _it.stnEt;
                        _es.StartCoordinate = _it.coorSt;
                        _es.EndCoordinate = _it.coorEt;
                        _es.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                        _es.Length = _it.length;
                        _es.EndRadius = _it.R;
                        _es.EndAzimuth_Rad = _it.azimuthEt;

                        if (cb_SpiralType.SelectedIndex == 2)
                        {
                            m_InfPntData_sj.AddElement(_es, "");
                        }
                        else
                        {
                            m_InfPntData_sj.AddElement(_es);
                        }

                        str_spiral_type = Messages.Word_ETC;
                    }
                }
                // The row lists the index, type label, direction, start azimuth as DMS text,
                // length and radius. The label is declared outside the loop, so a type outside the
                // handled cases keeps the previous row's type label.
                the_row[col_InfPnt_No.DisplayIndex] = i.ToString();
                the_row[col_InfPnt_Type.DisplayIndex] = str_spiral_type;
                the_row[col_InfPnt_Direction.DisplayIndex] = str_direction;
                the_row[col_InfPnt_Azimuth.DisplayIndex] = GeoUtils.RadianToDMS(_it.azimuthSt);
                the_row[col_InfPnt_Length.DisplayIndex] = _it.length;
                the_row[col_InfPnt_Radius.DisplayIndex] = _it.R;

                grid_InflectionPoint.Rows.Add(the_row);
                #endregion

                // The styling helper receives the type label and row index of the row just added.
                VarPos_HAlign_CheckCellStyleAndChange(str_spiral_type, i);
            }

            #region GlobalObject 연결
            // The alignment is published after the loop, so GlobalObject holds the completed
            // alignment.
            GlobalObject.TunnelData.HAlignment_gd = m_InfPntData_sj;
            #endregion

            grid_SuperElev.RowsAdded += new DataGridViewRowsAddedEventHandler(this.auto_Numbering_RowsAdded);
        }
        /// <summary>
        /// Builds the same table and alignment as HorData, with three differences. The alignment
        /// always uses the Korean cubic parabola definition, and elements are always added through
        /// the one-argument overload. The type and direction labels are literal strings instead of
        /// Messages entries.
        /// </summary>
        private void HorData_back(List<SyteLin.DatabaseService.Database.Intersection> IPList)
        {
            grid_InflectionPoint.Rows.Clear();
            object[] the_row = new object[grid_InflectionPoint.ColumnCount];
            string str_spiral_type = "";

            grid_SuperElev.RowsAdded -= new DataGridViewRowsAddedEventHandler(this.auto_Numbering_RowsAdded);

            for (int i = 0; i < IPList.Count; i++)
            {
                SyteLin.DatabaseService.Database.Intersection _it = IPList[i];
                string str_direction = "";

                #region R형식의 empDATA(추가내용)

                if (i == 0)
                {
                    txt_VarPos_HAlign_N.Text = _it.coorSt.N.ToString();
                    txt_VarPos_HAlign_E.Text = _it.coorSt.E.ToString();
                    SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint _spnt = new SyteLin.DatabaseService.Database.HorizontalAlignment.StartPoint(GlobalObject.StartStation, new SyteLin.DatabaseService.Database.Coordinate(_it.coorSt.N, _it.coorSt.E));

                    m_InfPntData_sj = new SyteLin.DatabaseService.Database.HorizontalAlignment(SyteLin.DatabaseService.Database.SpiralDefnType.KoreanCubicParabola, GlobalObject.StartStation, _spnt);

                    m_InfPntData_sj.StartPnt.StartCoordinate = new SyteLin.DatabaseService.Database.Coordinate(_it.coorSt.N, _it.coorSt.E);
                }
                #endregion

                //교점 테이블
                #region 선형 유형 구분(테이블용)
                if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.None || _it.type == SyteLin.DatabaseService.Database.IntersectionType.All)
                {
                    str_spiral_type = "선";

                    SyteLin.DatabaseService.Database.Straight _s_sj = new SyteLin.DatabaseService.Database.Straight(_it.azimuthSt, _it.length);
                    _s_sj.StartStation = _it.stnSt;
                    _s_sj.EndStation = _it.stnEt;
                    _s_sj.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                    _s_sj.Length = _it.length;
                    _s_sj.StartCoordinate = _it.coorSt;
                    _s_sj.EndCoordinate = _it.coorEt;
                    _s_sj.EndAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthEt);

                    m_InfPntData_sj.AddElement(_s_sj);
                }
                else
                {
                    if (_it.direction == 1)
                    {
                        str_direction = "우향";
                    }
                    else if (_it.direction == -1)
                    {
                        str_direction = "좌향";
                    }

                    if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.Transition_Start)
                    {
                        SyteLin.DatabaseService.Database.EntrySpiral _es = null;
                        if (str_direction == Messages.Word_Leftward)
                        {
                            _es = new SyteLin.DatabaseService.Database.EntrySpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Left);
                        }
                        else if (str_direction == Messages.Word_Rightward)
                        {
                            _es = new SyteLin.DatabaseService.Database.EntrySpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Right);
                        }
                        
                        _es.StartStation = _it.stnSt;
                        _es.EndStation = _it.stnEt;
                        _es.StartCoordinate = _it.coorSt;
                        _es.EndCoordinate = _it.coorEt;
                        _es.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                        _es.Length = _it.length;
                        _es.EndRadius = _it.R;
                        _es.EndAzimuth_Rad = _it.azimuthEt;

                        m_InfPntData_sj.AddElement(_es);

                        // Each curve branch sets its literal label only after its element has been
                        // added to the alignment.
                        str_spiral_type = "완화곡선 시점";
                    }
                    else if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.Arc)
                    {
                        SyteLin.DatabaseService.Database.RoadArc _ra = null;
                        if (str_direction == Messages.Word_Leftward)
                        {
                            _ra = new SyteLin.DatabaseService.Database.RoadArc(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Left);
                        }
                        else if (str_direction == Messages.Word_Rightward)
                        {
                            _ra = new SyteLin.DatabaseService.Database.RoadArc(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Right);
                        }
                        
                        _ra.StartStation = _it.stnSt;
                        _ra.EndStation = _it.stnEt;
                        _ra.StartCoordinate = _it.coorSt;
                        _ra.EndCoordinate = _it.coorEt;
                        _ra.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                        _ra.EndAzimuth_Rad = _it.azimuthEt;
                        _ra.Length = _it.length;

                        m_InfPntData_sj.AddElement(_ra);
                        str_spiral_type = "호";
                    }
                    else if (_it.type == SyteLin.DatabaseService.Database.IntersectionType.Transition_End)
                    {
                        SyteLin.DatabaseService.Database.ExitSpiral _es = null;
                        if (str_direction == Messages.Word_Leftward)
                        {
                            _es = new SyteLin.DatabaseService.Database.ExitSpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Left);
                        }
                        else if (str_direction == Messages.Word_Rightward)
                        {
                            _es = new SyteLin.DatabaseService.Database.ExitSpiral(_it.length, _it.R, _it.azimuthSt, SyteLin.DatabaseService.Database.DirectionType.Right);
                        }
                        
                        _es.StartStation = _it.stnSt;
                        _es.EndStation = _it.stnEt;
                        _es.StartCoordinate = _it.coorSt;
                        _es.EndCoordinate = _it.coorEt;
                        _es.StartAzimuth_Deg = GeoUtils.RadianToDegree(_it.azimuthSt);
                        _es.Length = _it.length;
                        _es.EndRadius = _it.R;
                        _es.EndAzimuth_Rad = _it.azimuthEt;

                        m_InfPntData_sj.AddElement(_es);

                        str_spiral_type = "완화곡선 종점";
                    }
                }
                the_row[col_InfPnt_No.DisplayIndex] = i.ToString();
                the_row[col_InfPnt_Type.DisplayIndex] = str_spiral_type;
                the_row[col_InfPnt_Direction.DisplayIndex] = str_direction;
                the_row[col_InfPnt_Azimuth.DisplayIndex] = GeoUtils.RadianToDMS(_it.azimuthSt);
                the_row[col_InfPnt_Length.DisplayIndex] = _it.length;
                the_row[col_InfPnt_Radius.DisplayIndex] = _it.R;

                grid_InflectionPoint.Rows.Add(the_row);
                #endregion

                VarPos_HAlign_CheckCellStyleAndChange(str_spiral_type, i);
            }

            #region GlobalObject 연결
            GlobalObject.TunnelData.HAlignment_gd = m_InfPntData_sj;
            #endregion

            grid_SuperElev.RowsAdded += new DataGridViewRowsAddedEventHandler(this.auto_Numbering_RowsAdded);
        }
        #endregion

        /// <summary>
        /// Rebuilds m_IPList and new_IP_sj_ from the horizontal grid, skipping the new-row
        /// placeholder. If any row fails, it empties both lists and returns false. Otherwise it
        /// runs the conversion on both lists and returns true.
        /// </summary>
        private bool LoadIPList()
        {
            new_IP_sj_.Clear();
            m_IPList.Clear();

            foreach (DataGridViewRow row in grid_HAlignment.Rows)
            {
                if (!row.IsNewRow)
                {
                    double dN, dE;
                    double dIPRadi = 0;
                    double dIPAzimuth1 = 0;
                    double dIPAzimuth2 = 0;
                    try
                    {
                        // N and E are required, so text that is not a number throws and aborts the
                        // whole load. A null cell value converts to 0 without throwing.
                        dN = Convert.ToDouble(row.Cells[col_N.DisplayIndex].Value);
                        dE = Convert.ToDouble(row.Cells[col_E.DisplayIndex].Value);

                        try
                        {
                            // Radius and the two azimuths are optional: a value that fails to
                            // convert is ignored and the field stays 0.
                            dIPRadi = Convert.ToDouble(row.Cells[Col_R.DisplayIndex].Value);
                        }
                        catch { }

                        try
                        {
                            dIPAzimuth1 = Convert.ToDouble(row.Cells[Col_A1.DisplayIndex].Value);
                        }
                        catch { }

                        try
                        {
                            dIPAzimuth2 = Convert.ToDouble(row.Cells[Col_A2.DisplayIndex].Value);
                        }
                        catch { }


                        GeoRoad.IntersectionPoint new_intersection_R = null;

                        // Option 0 reads the row as forward azimuths and option 1 as directions.
                        // Any other option leaves the point null, and the row is skipped without
                        // failing the load.
                        if (cb_IPOption.SelectedIndex == 0)
                        {
                            new_intersection_R = new GeoRoad.IntersectionPoint(
                                    new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                    dIPRadi,
                                    dIPAzimuth1,
                                    dIPAzimuth2,
                                    GeoRoad.IntersectionPoint.IPOtion.ForwardAzimuth);
                        }
                        else if (cb_IPOption.SelectedIndex == 1)
                        {
                            new_intersection_R = new GeoRoad.IntersectionPoint(
                                    new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                    dIPRadi,
                                    dIPAzimuth1,
                                    dIPAzimuth2,
                                    GeoRoad.IntersectionPoint.IPOtion.Direction);
                        }

                        if (null != new_intersection_R)
                        {
                            m_IPList.Add(new_intersection_R);

                            if (cb_IPOption.SelectedIndex == 0)
                            {
                                // The second list gets its own instance built from the same
                                // values, so both lists hold one entry per accepted row.
                                new_IP_sj_.Add(new GeoRoad.IntersectionPoint(
                                    new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                    dIPRadi,
                                    dIPAzimuth1,
                                    dIPAzimuth2,
                                    GeoRoad.IntersectionPoint.IPOtion.ForwardAzimuth));
                            }
                            else if (cb_IPOption.SelectedIndex == 1)
                            {
                                new_IP_sj_.Add(new GeoRoad.IntersectionPoint(
                                    new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                    dIPRadi,
                                    dIPAzimuth1,
                                    dIPAzimuth2,
                                    GeoRoad.IntersectionPoint.IPOtion.Direction));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_IPList.Clear();
                        new_IP_sj_.Clear();
                        return false;
                    }
                }
            }
            // The conversion runs on both lists only after every row has loaded, and a failed load
            // returns before it.
            ConvertToTXLPI(m_IPList);
            ConvertToTXLPI(new_IP_sj_);

            return true;
        }

        /// <summary>
        /// Option 0 loads forward-azimuth points into both lists. Any other option loads cubical
        /// points into m_IPList only, so the two lists differ in length and no
        /// conversion runs.
        /// </summary>
        private bool LoadCubList()
        {
            // Cells are parsed as in LoadIPList: N and E must convert or the load fails with both
            // lists emptied, and the radius and azimuths fall back to 0.
            new_IP_sj_.Clear();
            m_IPList.Clear();

            foreach (DataGridViewRow row in grid_HAlignment.Rows)
            {
                if (!row.IsNewRow)
                {
                    double dN, dE;
                    double dIPRadi = 0;
                    double dIPAzimuth1 = 0;
                    double dIPAzimuth2 = 0;
                    try
                    {
                        dN = Convert.ToDouble(row.Cells[col_N.DisplayIndex].Value);
                        dE = Convert.ToDouble(row.Cells[col_E.DisplayIndex].Value);

                        try
                        {
                            dIPRadi = Convert.ToDouble(row.Cells[Col_R.DisplayIndex].Value);
                        }
                        catch { }

                        try
                        {
                            dIPAzimuth1 = Convert.ToDouble(row.Cells[Col_A1.DisplayIndex].Value);
                        }
                        catch { }

                        try
                        {
                            dIPAzimuth2 = Convert.ToDouble(row.Cells[Col_A2.DisplayIndex].Value);
                        }
                        catch { }

                        if (cb_IPOption.SelectedIndex == 0)
                        {
                            m_IPList.Add(
                                new GeoRoad.IntersectionPoint(
                                    new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                    dIPRadi,
                                    dIPAzimuth1,
                                    dIPAzimuth2,
                                    GeoRoad.IntersectionPoint.IPOtion.ForwardAzimuth)
                                );

                            new_IP_sj_.Add(new GeoRoad.IntersectionPoint(
                                new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                dIPRadi,
                                dIPAzimuth1,
                                dIPAzimuth2,
                                GeoRoad.IntersectionPoint.IPOtion.ForwardAzimuth));
                        }
                        else
                        {
                            m_IPList.Add(
                                new GeoRoad.IntersectionPoint(
                                    new SyteLin.DatabaseService.Database.Coordinate(dN, dE),
                                    dIPRadi,
                                    dIPAzimuth1,
                                    dIPAzimuth2,
                                    GeoRoad.IntersectionPoint.IPOtion.Cubical)
                                );
                        }
                    }
                    catch (Exception ex)
                    {
                        m_IPList.Clear();
                        new_IP_sj_.Clear();
                        return false;
                    }
                }
            }
            // Unlike LoadIPList, no conversion runs before returning true.
            return true;
        }
    }
}
