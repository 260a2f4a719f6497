/*
 * Shows the road's horizontal and vertical alignment, held in GlobalObject, in editable grids
 * inside a single-instance Windows Forms dialog. GetInstance creates the one form or brings the
 * open one to the front. The constructor translates labels, fills the combo boxes and starts with
 * empty member lists. The Load handler takes the station list, fills the IP, element and vertical
 * grids from GlobalObject, then loads project data and creates the Calculation dialog. Other code
 * calls the static DataRefresh to refill the open form, and closing the form hands the station and
 * IP lists back to GlobalObject.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelteVan.Constants;
using BelteVan.Controllers;

using GeoRoad;
using SyteLin.Functions;

using SyteLin.DatabaseService;
using SyteLin.DatabaseService.Database;
using Microsoft.Office.Interop;


namespace BelteVan
{
    public partial class FormRoadWizard : Form
    {
        /// <summary>
        /// The single open instance, or null when none is open. GetInstance sets it, and the
        /// FormClosed handler added there clears it, so every caller gets the same window.
        /// </summary>
        static FormRoadWizard form;
        /// <summary>
        /// Created in the Load handler at the form's Location and set to open centred on its
        /// parent. Nothing else in this class touches it.
        /// </summary>
        Calculation cl;

        SyteLin.DatabaseService.Database.HorizontalAlignment m_InfPntData_sj;
        /// <summary>
        /// ===== 신규 IP Data
        /// </summary>
        List<GeoRoad.IntersectionPoint> new_IP_sj_ = new List<GeoRoad.IntersectionPoint>();

        /// <summary>
        /// Points at the same list object as GlobalObject.IPList after Refresh_IP_List, since a
        /// List is a reference type. Edits through either name affect both, and
        /// RoadWizard_FormClosed assigns it back to GlobalObject.
        /// </summary>
        List<GeoRoad.IntersectionPoint> m_IPList;
        /// <summary>
        /// Replaced by GlobalObject.TunnelData.HAlignment on each element refresh. The instance the
        /// constructor creates only keeps this field non-null until then.
        /// </summary>
        SyteLin.DatabaseService.Database.HorizontalAlignment m_InfPntData;
        /// <summary>
        /// Rebuilt by Refresh_VIP_List: one entry per VPI-keyed vertical element, in the order its
        /// grid rows are added.
        /// </summary>
        List<GeoRoad.VerticalIP> m_VIP_List;
        /// <summary>
        /// Rebuilt by Refresh_VIP_List from StartAndEndPoints-keyed elements. It gets an entry only
        /// for rows typed straight or curve, so it can be shorter than grid_VarPos.
        /// </summary>
        List<GeoRoad.VerticalVarPos> m_VarPos_List;
        List<GeoRoad.SuperElevationData> m_SuperElevationData_List;
        /// <summary>
        /// Swapped for GlobalObject.HrzAlignmentStations in the Load handler and handed back to
        /// GlobalObject when the form closes.
        /// </summary>
        List<GeoRoad.StationInfo> m_StnInfo_List;
        bool m_bSuperElevationAdded;

        /// <summary>
        /// The Load handler paints the apply button with this colour.
        /// </summary>
        Color COLOR_DATA_APPLY_SUCCESS = Color.SkyBlue;
        Color COLOR_DATA_APPLY_REQUIRE = Color.Yellow;

        /// <summary>
        /// Refills the open form from GlobalObject, or does nothing when no form is open. It clears
        /// the station grid but does not refill it, while the Load handler calls
        /// Refresh_Grid_StnInfo. Nothing here catches exceptions thrown by the refresh methods.
        /// </summary>
        public static void DataRefresh()
        {
            if (form != null)
            {
                form.Refresh_IP_List();
                form.Refresh_InflectionPoint_List();
                form.Refresh_VIP_List();
                form.grid_StnInfo.Rows.Clear();
            }
        }

        /// <summary>
        /// Builds the form on the first call and reuses it afterwards. Activate runs on every call,
        /// and this method does not call Show.
        /// </summary>
        public static FormRoadWizard GetInstance()
        {
            if (form == null)
            {
                form = new FormRoadWizard();

                // After the form closes, the static field is cleared, so the next GetInstance call
                // builds a new form instead of handing back a closed one.
                form.FormClosed += (e, h) => form = null;
            }

            form.Activate();

            return form;
        }

        /// <summary>
        /// GlobalObject.Initialize runs right after InitializeComponent and before any list is read
        /// from GlobalObject. The rest sets text from StringTable.
        /// </summary>
        public FormRoadWizard()
        {
            InitializeComponent();

            // Global object를 초기화 시킴.
            GlobalObject.Initialize();

            this.Text = StringTable.Messages.Title_RoadWizard;
            menuItem_File.Text = StringTable.Messages.Btn_File;
            menuItem_ImportData.Text = StringTable.Messages.Btn_ImportSingleData;
            menuItem_ExportData.Text = StringTable.Messages.Btn_ExportSingleData;
            menuItem_Close.Text = StringTable.Messages.Btn_Close;
            menuItem_Data.Text = StringTable.Messages.Btn_Data;
            menuItem_GenReport.Text = StringTable.Messages.Btn_ExportAlignmentReport;

            menuItem_Export.Text = StringTable.Messages.Btn_Export;
            // 탭 이름 설정
            tabPage_HAlignment.Text = StringTable.Messages.Tabpage_Centerline;

            //-------------------InflectionPoint
            tabPage_InflectionPoint.Text = StringTable.Messages.Word_InflectionPoint;
            gb_StartPoint.Text = StringTable.Messages.Word_StartPoint;
            col_InfPnt_Type.HeaderText = StringTable.Messages.Word_Type;
            // These four strings are the ones Refresh_InflectionPoint_List writes into this combo
            // column's cells. A cell value that is not in the Items list makes the DataGridView
            // raise its DataError event.
            col_InfPnt_Type.Items.Add(StringTable.Messages.Word_Line);
            col_InfPnt_Type.Items.Add(StringTable.Messages.Word_Arc);
            col_InfPnt_Type.Items.Add(StringTable.Messages.Word_BTC);
            col_InfPnt_Type.Items.Add(StringTable.Messages.Word_ETC);
            col_InfPnt_Direction.HeaderText = StringTable.Messages.Word_Direction;
            // Item order follows DirectionType: Refresh_InflectionPoint_List writes Leftward for
            // Left and Rightward for Right.
            col_InfPnt_Direction.Items.Add(StringTable.Messages.Word_Leftward);
            col_InfPnt_Direction.Items.Add(StringTable.Messages.Word_Rightward);
            col_InfPnt_Azimuth.HeaderText = StringTable.Messages.Word_Azimuth + "(˚)";
            col_InfPnt_Length.HeaderText = StringTable.Messages.Word_Length + "(m)";
            //-------------------InflectionPoint

            //-------------------VerticalElement
            tabPage_Logitudinal.Text = StringTable.Messages.Word_VerticalAlignment;
            col_VIP_STA.HeaderText = StringTable.Messages.Word_Stn;
            col_VIP_Elevation.HeaderText = StringTable.Messages.Word_Elevation + "(m)";
            col_VIP_Length.HeaderText = StringTable.Messages.Word_CurveLength;
            col_VIP_StartSuperelev.HeaderText = StringTable.Messages.Word_StartSuperelev + "(%)";
            col_VIP_EndSuperelev.HeaderText = StringTable.Messages.Word_EndSuperelev + "(%)";
            //-------------------VerticalElement

            //-------------------VariablePosition
            tabPage_VarPos.Text = StringTable.Messages.Word_InflectionPoint;
            gb_VarPos_StartPoint.Text = StringTable.Messages.Word_StartPoint;
            col_VarPos_Type.HeaderText = StringTable.Messages.Word_Type;
            col_VarPos_StartStn.HeaderText = StringTable.Messages.Word_StartStn;
            col_VarPos_StartElv.HeaderText = StringTable.Messages.Word_StartElv;
            col_VarPos_EndStn.HeaderText = StringTable.Messages.Word_EndStn;
            col_VarPos_EndElv.HeaderText = StringTable.Messages.Word_EndElv;
            col_VarPos_GradeIn.HeaderText = StringTable.Messages.Word_StartSuperelev + "%";
            col_VarPos_GradeOut.HeaderText = StringTable.Messages.Word_EndSuperelev + "%";
            //-------------------VariablePosition

            //-------------------Superelevation
            tabPage_SuperElevation.Text = StringTable.Messages.Word_SuperElevation;
            grid_SuperElev_STA.HeaderText = StringTable.Messages.Word_Stn;
            grid_SuperElev_Left.HeaderText = StringTable.Messages.Word_SuperElevLeft + "(%)";
            grid_SuperElev_Right.HeaderText = StringTable.Messages.Word_SuperElevRight + "(%)";
            grid_SuperElev_LeftWidth.HeaderText = StringTable.Messages.Word_WidthLeft;
            grid_SuperElev_RightWidth.HeaderText = StringTable.Messages.Word_WidthRight;
            //-------------------Superelevation

            // 나선형 선형 설정
            lbl_AlignmentType.Text = StringTable.Messages.Lbl_SpiralType;
            // Item order sets the index meaning: 0 is the road clothoid, 1 the rail cubic parabola
            // and 2 the literal third entry. The Load handler selects index 0.
            cb_SpiralType.Items.Add(StringTable.Messages.Item_RoadClothoid);
            cb_SpiralType.Items.Add(StringTable.Messages.Item_RailCubicPara);
            cb_SpiralType.Items.Add("지하철(동심원)");

            // 버튼 표시 문자열
            btn_ApplyData.Text = StringTable.Messages.Btn_ApplyData;
            btn_InsertRow.Text = StringTable.Messages.Btn_InsertRow;
            btn_RemoveRow.Text = StringTable.Messages.Btn_DeleteRow;
            btn_DeleteAllRow.Text = StringTable.Messages.Btn_DeleteAllRow;

            lbl_StartStn.Text = StringTable.Messages.Lbl_StartStation;
            lbl_StnInterval.Text = StringTable.Messages.Lbl_StationInterval;

            //국토부 양식 : Distance/Cant3 사용
            lbl_StnDispOpt.Text = StringTable.Messages.Lbl_StationDisplayOption;
            cb_StnOption.Items.Add(StringTable.Messages.Item_Distance);
            cb_StnOption.Items.Add(StringTable.Messages.Item_Station);
            // Set to 0 again at the end of the constructor, so Distance is shown in any case.
            cb_StnOption.SelectedIndex = 0;    // Distance

            lbl_CantOption.Text = StringTable.Messages.Lbl_CantOption;
            cb_CantOption.Items.Add(StringTable.Messages.Item_Cant1);
            cb_CantOption.Items.Add(StringTable.Messages.Item_Cant2);
            cb_CantOption.Items.Add(StringTable.Messages.Item_Cant3);
            // Overwritten later in the constructor with index 0 (Cant1), and the cant controls are
            // then disabled. The user never sees this index 1.
            cb_CantOption.SelectedIndex = 1;   // Cant2

            lbl_IPOption.Text = StringTable.Messages.Lbl_IPInputOption;
            cb_IPOption.Items.Add(StringTable.Messages.Item_IPOption1);
            cb_IPOption.Items.Add(StringTable.Messages.Item_IPOption2);
            // The Load handler overwrites this with index 0.
            cb_IPOption.SelectedIndex = 1;


            btn_Compute.Text = StringTable.Messages.Btn_Compute;
            btn_Close.Text = StringTable.Messages.Btn_Quit;

            // 철도 열차 구분은 사용하지 않음.
            lbl_TrainType.Text = StringTable.Messages.Lbl_TrainType;
            // Fixed to the first train type and disabled, so the user cannot change it here.
            cb_TrainType.Text = StringTable.Messages.CANT_train;
            cb_TrainType.Items.Add(StringTable.Messages.CANT_train);
            cb_TrainType.Items.Add(StringTable.Messages.CANT_express);
            cb_TrainType.SelectedIndex = 0;
            cb_TrainType.Enabled = false;

            //Grid_DataViewer 필드명 적용
            col_Azimuth.HeaderText = StringTable.Messages.Word_Azimuth;
            col_Code.HeaderText = StringTable.Messages.Word_Code;

            // 내용 초기화
            m_IPList = new List<GeoRoad.IntersectionPoint>();
            // Empty containers keep these fields non-null between construction and Load. That
            // matters for RoadWizard_FormClosed and for a static DataRefresh that runs before
            // Load.
            m_InfPntData = new SyteLin.DatabaseService.Database.HorizontalAlignment();
            m_VIP_List = new List<GeoRoad.VerticalIP>();
            m_VarPos_List = new List<GeoRoad.VerticalVarPos>();
            m_StnInfo_List = new List<GeoRoad.StationInfo>();
            m_SuperElevationData_List = new List<GeoRoad.SuperElevationData>();

            // With the cant label and combo disabled, the Cant1 choice made below cannot be
            // changed here.
            lbl_CantOption.Enabled = false;
            cb_CantOption.Enabled = false;
            cb_StnOption.SelectedIndex = 0;   //Distance
            cb_CantOption.SelectedIndex = 0;  //Cant1
            m_bSuperElevationAdded = false;
        }

        /// <summary>
        /// The steps run in a set order. First the station list is taken, then the combo indexes,
        /// then the grids are filled, then project data is loaded and the tabs are chosen. Last,
        /// the start station is shown, read after Refresh_IP_List may have changed it.
        /// </summary>
        private void RoadWizard_Load(object sender, EventArgs e)
        {
           
            // 스테이션 리스트 초기 설정
            m_StnInfo_List = GlobalObject.HrzAlignmentStations;

            // These indexes override the constructor's choices: spiral type 0 stays 0, and the IP
            // option goes from 1 to 0.
            cb_SpiralType.SelectedIndex = 0;
            cb_IPOption.SelectedIndex = 0;

            // The apply button starts in the success colour once data has been loaded.
            btn_ApplyData.BackColor = COLOR_DATA_APPLY_SUCCESS;

            // 선형 데이터를 가지고 옴.
            try
            {
                // One try block wraps all four refreshes. An exception skips the refreshes after
                // it and is swallowed, so the form still opens with whatever grids were filled by
                // then.
                Refresh_IP_List();
                Refresh_InflectionPoint_List();
                Refresh_VIP_List();
                Refresh_Grid_StnInfo();
            }
            catch (Exception)
            {
            }

            // The project's files are loaded after the refresh above, which would otherwise
            // clear the grids they fill.
            if( ProjectController.IsProjectOpened ) {
                AutoLoadData();
            }

            // A grid with one row or fewer counts as empty. If the first grid of a tab control is
            // empty and the second has data, the second tab page is selected. For example, no IPs
            // but five elements selects the element page.
            if (grid_HAlignment.RowCount <= 1 && grid_InflectionPoint.RowCount > 1)
            {
                tab_HAlignment.SelectedIndex = 1;
            }
            if (grid_Longitudinal.RowCount <= 1 && grid_VarPos.RowCount > 1)
            {
                tab_Longitudinal.SelectedIndex = 1;
            }

            

            // Refresh_IP_List may have set StartStation from the first PI, so the box shows that
            // value instead of the one GlobalObject held before.
            txt_StartStn.Text = GlobalObject.StartStation.ToString();
            txt_Interval.Text = GlobalObject.StationInterval.ToString();

            // Created after the grids are filled, at the form's current Location. Its start
            // position is CenterParent.
            cl = new Calculation( Location );
            cl.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Clears the IP grid and adds one row per IP in GlobalObject.IPList. The row number is the
        /// list index, starting at 0, and coordinates and parameters follow it. Afterwards it may
        /// update the global start station.
        /// </summary>
        void Refresh_IP_List()
        {
            m_IPList = GlobalObject.IPList;

            grid_HAlignment.Rows.Clear();

            for (int i = 0; i < m_IPList.Count; i++)
            {
                GeoRoad.IntersectionPoint ip = m_IPList[i];
                // The array has one slot per column and is filled by each column's DisplayIndex.
                // Slots not assigned, such as those for Col_tmp1 and Col_tmp2, stay null. Rows.Add
                // fills cells in column order, so values land under the right header only while
                // each column's DisplayIndex equals its position.
                object[] obj = new object[grid_HAlignment.ColumnCount];

                obj[Col_IP.DisplayIndex] = i.ToString();
                obj[Col_X.DisplayIndex] = ip.Position.N; // 이전버전 파일은 Northing이 Easting값... 무조건 Converting 하므로 결론적으로는 맞음.
                obj[Col_Y.DisplayIndex] = ip.Position.E;
                // R, A1 and A2 are shown as strings with three decimals, e.g. 250 becomes
                // "250.000".
                obj[Col_R.DisplayIndex] = string.Format("{0:F3}", ip.R);
                obj[Col_A1.DisplayIndex] = string.Format("{0:F3}", ip.A1);
                obj[Col_A2.DisplayIndex] = string.Format("{0:F3}", ip.A2);

                grid_HAlignment.Rows.Add(obj);
            }

            // The start station comes from the first PI in TunnelData.HAlignmentPIs, not from
            // m_IPList. With no PIs, GlobalObject.StartStation is left as it was.
            if( GlobalObject.TunnelData.HAlignmentPIs.IntersectionPoints.Count > 0 ) {
                GlobalObject.StartStation = GlobalObject.TunnelData.HAlignmentPIs.IntersectionPoints[0].StartStation;
            }
        }

        /// <summary>
        /// Shows the start coordinate, then lists each horizontal element with its type, direction,
        /// start azimuth, length and radius. The type and direction strings match this grid's combo
        /// column items, and each row is checked for cell style once it has been added.
        /// </summary>
        void Refresh_InflectionPoint_List()
        {
            m_InfPntData = GlobalObject.TunnelData.HAlignment;
            
            txt_VarPos_HAlign_N.Text = m_InfPntData.StartPnt.StartCoordinate.N.ToString();
            txt_VarPos_HAlign_E.Text = m_InfPntData.StartPnt.StartCoordinate.E.ToString();

            grid_InflectionPoint.Rows.Clear();

            // GetElements is called again for the count and for each item, so each call must
            // return the same sequence while this loop runs.
            for (int i = 0; i < m_InfPntData.GetElements().Count; i++)
            {
                RoadEntity rdEntity = m_InfPntData.GetElements()[i];
                object[] obj = new object[grid_InflectionPoint.ColumnCount];

                obj[col_InfPnt_No.DisplayIndex] = i.ToString();

                string strType = "";
                string strDirection = "";
                string strRadius = "";

                // Defaults for elements that carry no direction or radius. An element that is none
                // of the four types gets an empty type, radius "0" and direction Leftward, because
                // only Straight skips the radius and direction step.
                DirectionType dir = DirectionType.Left;
                double dRadius = 0.0;

                if (rdEntity is Straight)
                    strType = StringTable.Messages.Word_Line;
                else if (rdEntity is RoadArc)
                {
                    RoadArc rdArc = rdEntity as RoadArc;
                    strType = StringTable.Messages.Word_Arc;
                    dir = rdArc.Direction;
                    dRadius = rdArc.Radius;
                }
                else if (rdEntity is EntrySpiral)
                {
                    EntrySpiral spiral = rdEntity as EntrySpiral;
                    strType = StringTable.Messages.Word_BTC;
                    dir = spiral.Direction;
                    // An entry spiral shows its EndRadius and an exit spiral its StartRadius, so
                    // each spiral row shows a radius from the same spiral.
                    dRadius = spiral.EndRadius;
                }
                else if (rdEntity is ExitSpiral)
                {
                    ExitSpiral spiral = rdEntity as ExitSpiral;
                    strType = StringTable.Messages.Word_ETC;
                    dir = spiral.Direction;
                    dRadius = spiral.StartRadius;
                }

                // A straight row keeps an empty direction and radius.
                if (rdEntity is Straight) { /* 직선은 아무일도 하지 않음. */}
                else
                {
                    strRadius = dRadius.ToString();

                    if (dir == DirectionType.Left)
                        strDirection = StringTable.Messages.Word_Leftward;
                    else if (dir == DirectionType.Right)
                        strDirection = StringTable.Messages.Word_Rightward;
                }

                obj[col_InfPnt_Type.DisplayIndex] = strType;
                obj[col_InfPnt_Direction.DisplayIndex] = strDirection;
                // The start azimuth is stored in radians and shown in degree-minute-second form by
                // GeoUtils.RadianToDMS.
                obj[col_InfPnt_Azimuth.DisplayIndex] = GeoUtils.RadianToDMS(rdEntity.StartAzimuth_Rad);
                obj[col_InfPnt_Length.DisplayIndex] = rdEntity.Length;
                obj[col_InfPnt_Radius.DisplayIndex] = strRadius;

                grid_InflectionPoint.Rows.Add(obj);

                // Called after Rows.Add, so row i already exists when its style is checked.
                VarPos_HAlign_CheckCellStyleAndChange(strType, i);
            }
        }

        /// <summary>
        /// Sorts the vertical elements into two grids by input method. VPI elements become rows of
        /// grid_Longitudinal and entries of m_VIP_List. StartAndEndPoints elements become
        /// start-to-end segments in grid_VarPos and m_VarPos_List, each straight segment starting
        /// where the previous one ended.
        /// </summary>
        void Refresh_VIP_List()
        {
            int nCount = GlobalObject.TunnelData.VAlignment.VerticalElements.Count;

            // NaN means no previous segment end is known yet. A later point element needs both
            // values set before it can form a straight segment.
            double dVarPos_StartSta = double.NaN;
            double dVarPos_StartElv = double.NaN;

            // Both grids and both lists are cleared first, so a refresh replaces their contents
            // rather than adding to them.
            grid_Longitudinal.Rows.Clear();
            grid_VarPos.Rows.Clear();
            m_VIP_List.Clear();
            m_VarPos_List.Clear();

            for (int i = 0; i < nCount; i++)
            {
                VerticalElement vertEle = GlobalObject.TunnelData.VAlignment.VerticalElements[i];

                // Elements keyed in any other way produce no row in either grid.
                if (vertEle.KeyinMethod == VerticalKeyinMethodType.VPI)
                {
                    double dSta = vertEle.IntersectionPoint.Station;
                    double dElv = vertEle.IntersectionPoint.Elevation;

                    double dLengthOfVArc = 0.0;
                    double dStartCant = vertEle.GradeIn;
                    double dEndCant = vertEle.GradeOut;

                    // Only a VerticalArc gives a curve length. Other VPI elements show 0.000 and
                    // go into m_VIP_List with length 0.
                    if (vertEle is VerticalArc)
                        dLengthOfVArc = (vertEle as VerticalArc).Length;

                    object[] obj = new object[grid_Longitudinal.ColumnCount];
                    // The number column gets the element index i, not the row count, so numbers
                    // skip the indexes of elements shown in the other grid.
                    obj[col_VIP_No.DisplayIndex] = i;
                    obj[col_VIP_STA.DisplayIndex] = dSta;
                    obj[col_VIP_Elevation.DisplayIndex] = string.Format("{0:F3}", dElv);
                    obj[col_VIP_Length.DisplayIndex] = string.Format("{0:F3}", dLengthOfVArc);
                    obj[col_VIP_StartSuperelev.DisplayIndex] = string.Format("{0:F3}", dStartCant);
                    obj[col_VIP_EndSuperelev.DisplayIndex] = string.Format("{0:F3}", dEndCant);

                    grid_Longitudinal.Rows.Add(obj);

                    m_VIP_List.Add(new GeoRoad.VerticalIP(dSta, dElv, dLengthOfVArc));
                }
                else if (vertEle.KeyinMethod == VerticalKeyinMethodType.StartAndEndPoints)
                {
                    string strType = "";
                    double dStartSta = double.NaN, dStartElv = double.NaN;
                    double dEndSta = double.NaN, dEndElv = double.NaN;
                    double dStartCant = 0.0, dEndCant = 0.0;

                    // A first element that is a point starts the first straight segment. Its end
                    // comes from the next element: a next point gives its own station and
                    // elevation, while a parabola or arc gives its start point.
                    if (i == 0 && vertEle is VerticalPoint)
                    {
                        // This type is a literal rather than StringTable.Messages.Word_Straight.
                        // Below, m_VarPos_List and the style check only take this row when the two
                        // strings are equal.
                        strType = "직선";
                        dStartSta = vertEle.IntersectionPoint.Station;
                        dStartElv = vertEle.IntersectionPoint.Elevation;
                        dStartCant = vertEle.GradeIn;
                        dEndCant = vertEle.GradeOut;

                        txt_VarPos_VAlign_Stn.Text = dStartSta.ToString();
                        txt_VarPos_VAlign_Elv.Text = dStartElv.ToString();

                        // With a single element, the end stays NaN and the row is written with NaN
                        // end values.
                        if (i + 1 < nCount)
                        {
                            VerticalElement vert_tmp = GlobalObject.TunnelData.VAlignment.VerticalElements[i + 1];
                            if (vert_tmp is VerticalPoint)
                            {
                                dEndSta = vert_tmp.IntersectionPoint.Station;
                                dEndElv = vert_tmp.IntersectionPoint.Elevation;
                                // The next point has been used as this segment's end, so i++ skips
                                // it and no separate row is built from it. For example, points (0,
                                // 100) and (200, 104) give one straight row from station 0 to 200
                                // and elevation 100 to 104, using the first point's grades.
                                i++;
                            }
                            else if (vert_tmp is VerticalParabola)
                            {
                                VerticalParabola vParabla = vert_tmp as VerticalParabola;
                                dEndSta = vParabla.StartPoint.Station;
                                dEndElv = vParabla.StartPoint.Elevation;
                            }
                            else if (vert_tmp is VerticalArc)
                            {
                                VerticalArc vArc = vert_tmp as VerticalArc;
                                dEndSta = vArc.StartPoint.Station;
                                dEndElv = vArc.StartPoint.Elevation;
                            }

                            // The segment end becomes the next straight segment's start.
                            dVarPos_StartSta = dEndSta;
                            dVarPos_StartElv = dEndElv;
                        }
                    }
                    else if (i > 0 && vertEle is VerticalPoint)
                    {
                        // Without a known previous end, strType stays empty. The row is still
                        // added with NaN values but is not put into m_VarPos_List.
                        if (!double.IsNaN(dVarPos_StartSta) && !double.IsNaN(dVarPos_StartElv))
                        {
                            strType = StringTable.Messages.Word_Straight;
                            dStartSta = dVarPos_StartSta;
                            dStartElv = dVarPos_StartElv;
                            dEndSta = vertEle.IntersectionPoint.Station;
                            dEndElv = vertEle.IntersectionPoint.Elevation;
                            dStartCant = vertEle.GradeIn;
                            dEndCant = vertEle.GradeOut;
                        }
                    }
                    else if (vertEle is VerticalParabola)
                    {
                        VerticalParabola vParabla = vertEle as VerticalParabola;

                        strType = StringTable.Messages.Word_Curve;
                        dStartSta = vParabla.StartPoint.Station;
                        dStartElv = vParabla.StartPoint.Elevation;
                        dEndSta = vParabla.EndPoint.Station;
                        dEndElv = vParabla.EndPoint.Elevation;
                        // A curve's end point is where the next straight segment starts.
                        dVarPos_StartSta = dEndSta;
                        dVarPos_StartElv = dEndElv;
                        dStartCant = vParabla.GradeIn;
                        dEndCant = vParabla.GradeOut;
                    }
                    else if (vertEle is VerticalArc)
                    {
                        VerticalArc vArc = vertEle as VerticalArc;

                        strType = StringTable.Messages.Word_Curve;
                        dStartSta = vArc.StartPoint.Station;
                        dStartElv = vArc.StartPoint.Elevation;
                        dEndSta = vArc.EndPoint.Station;
                        dEndElv = vArc.EndPoint.Elevation;
                        dVarPos_StartSta = dEndSta;
                        dVarPos_StartElv = dEndElv;
                        dStartCant = vArc.GradeIn;
                        dEndCant = vArc.GradeOut;
                    }
                    else
                        continue;

                    object[] obj = new object[grid_VarPos.ColumnCount];
                    obj[col_VarPos_Type.DisplayIndex] = strType;
                    obj[col_VarPos_StartStn.DisplayIndex] = dStartSta;
                    obj[col_VarPos_StartElv.DisplayIndex] = dStartElv;
                    obj[col_VarPos_EndStn.DisplayIndex] = dEndSta;
                    obj[col_VarPos_EndElv.DisplayIndex] = dEndElv;
                    // Grades are shown with four decimals, so 0.5 becomes "0.5000".
                    obj[col_VarPos_GradeIn.DisplayIndex] = string.Format("{0:0.0000}", dStartCant);
                    obj[col_VarPos_GradeOut.DisplayIndex] = string.Format("{0:0.0000}", dEndCant);

                    grid_VarPos.Rows.Add(obj);

                    // Rows whose type is neither string, such as an empty type, appear in the grid
                    // but are not added here, so grid rows and list entries can differ in number.
                    if (strType == StringTable.Messages.Word_Straight)
                        m_VarPos_List.Add(new GeoRoad.VerticalVarPos(GeoRoad.VerticalVarPos.CurveLineType.Line,
                                                                     dStartSta, dStartElv,
                                                                     dEndSta, dEndElv,
                                                                     dStartCant, dEndCant));
                    else if (strType == StringTable.Messages.Word_Curve)
                        m_VarPos_List.Add(new GeoRoad.VerticalVarPos(GeoRoad.VerticalVarPos.CurveLineType.Curve,
                                                                     dStartSta, dStartElv,
                                                                     dEndSta, dEndElv,
                                                                     dStartCant, dEndCant));
                    
                    if (strType == StringTable.Messages.Word_Straight)
                    {
                        // Count - 1 is the list index of the entry just added. It matches the grid
                        // row only while every earlier grid row also added a list entry.
                        VarPos_CheckCellStyleAndChange(strType, m_VarPos_List.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the station list and IP list back to GlobalObject. They are the same objects the
        /// form read, so edits made to them in place are already shared.
        /// </summary>
        private void RoadWizard_FormClosed(object sender, FormClosedEventArgs e)
        {
            GlobalObject.HrzAlignmentStations = m_StnInfo_List;
            GlobalObject.IPList = m_IPList;
        }

        /// <summary>
        /// Designer-created controls. The refresh methods place values by the column fields'
        /// DisplayIndex and match strings against the combo column items set in the constructor.
        /// </summary>
        private IContainer components;
        private Button btn_InsertRow;
        private Button btn_RemoveRow;
        private Label lbl_StartStn;
        private TextBox txt_StartStn;
        private Label lbl_StnInterval;
        private TextBox txt_Interval;
        private Label label3;
        private Label label4;
        private Button btn_Close;
        private Label lbl_StnDispOpt;
        private ComboBox cb_StnOption;
        private Label lbl_CantOption;
        private ComboBox cb_CantOption;
        private Button btn_DeleteAllRow;
        private DataGridView grid_StnInfo;
        private Button btn_Compute;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btn_Fold;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label17;
        private Label label26;
        private TextBox textBox3;
        private Label label27;
        private TextBox textBox4;
        private Label label28;
        private TabPage tabPage_SuperElevation;
        private DataGridView grid_SuperElev;
        private TabPage tabPage_Logitudinal;
        private TabControl tab_Longitudinal;
        private TabPage tabPage_VIP;
        private DataGridView grid_Longitudinal;
        private TabPage tabPage_VarPos;
        private DataGridView grid_VarPos;
        private TabPage tabPage_HAlignment;
        private DataGridView grid_HAlignment;
        private TabControl tab_RoadWiz;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabel;
        private ToolStripStatusLabel toolStripStatusLabel;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuItem_File;
        private ToolStripMenuItem menuItem_ImportData;
        private ToolStripMenuItem menuItem_ExportData;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuItem_Close;
        private ComboBox cb_SpiralType;
        private Label lbl_AlignmentType;
        private ToolStripMenuItem menuItem_Data;
        private ToolStripMenuItem menuItem_GenReport;
        private Button btn_ApplyData;
        private DataGridViewTextBoxColumn col_VIP_No;
        private DataGridViewTextBoxColumn col_VIP_STA;
        private DataGridViewTextBoxColumn col_VIP_Elevation;
        private DataGridViewTextBoxColumn col_VIP_Length;
        private DataGridViewTextBoxColumn col_VIP_StartSuperelev;
        private DataGridViewTextBoxColumn col_VIP_EndSuperelev;
        private DataGridViewTextBoxColumn col_STN;
        private DataGridViewTextBoxColumn col_N;
        private DataGridViewTextBoxColumn col_E;
        private DataGridViewTextBoxColumn col_Z;
        private DataGridViewTextBoxColumn col_Azimuth;
        private DataGridViewTextBoxColumn col_Code;
        private TabControl tab_HAlignment;
        private TabPage tabPage_IP;
        private TabPage tabPage_InflectionPoint;
        private DataGridView grid_InflectionPoint;
        private GroupBox gb_StartPoint;
        private TextBox txt_VarPos_HAlign_E;
        private TextBox txt_VarPos_HAlign_N;
        private Label lbl_EastingInflection;
        private Label lbl_NorthingInflection;
        private Label lbl_IPOption;
        private ComboBox cb_IPOption;
        private DataGridViewTextBoxColumn grid_SuperElev_No;
        private DataGridViewTextBoxColumn grid_SuperElev_STA;
        private DataGridViewTextBoxColumn grid_SuperElev_Left;
        private DataGridViewTextBoxColumn grid_SuperElev_Right;
        private DataGridViewTextBoxColumn grid_SuperElev_LeftWidth;
        private DataGridViewTextBoxColumn grid_SuperElev_RightWidth;
        private GroupBox gb_VarPos_StartPoint;
        private TextBox txt_VarPos_VAlign_Elv;
        private TextBox txt_VarPos_VAlign_Stn;
        private Label lbl_ElvVarPos;
        private Label lbl_StnVarPos;
        private DataGridViewTextBoxColumn col_VarPos_No;
        private DataGridViewComboBoxColumn col_VarPos_Type;
        private DataGridViewTextBoxColumn col_VarPos_StartStn;
        private DataGridViewTextBoxColumn col_VarPos_StartElv;
        private DataGridViewTextBoxColumn col_VarPos_EndStn;
        private DataGridViewTextBoxColumn col_VarPos_EndElv;
        private DataGridViewTextBoxColumn col_VarPos_GradeIn;
        private DataGridViewTextBoxColumn col_VarPos_GradeOut;
        private ToolStripMenuItem menuItem_Export;
        private ToolStripMenuItem menuItem_ExportLandXML;
        private DataGridViewTextBoxColumn col_InfPnt_No;
        private DataGridViewComboBoxColumn col_InfPnt_Type;
        private DataGridViewComboBoxColumn col_InfPnt_Direction;
        private DataGridViewTextBoxColumn col_InfPnt_Azimuth;
        private DataGridViewTextBoxColumn col_InfPnt_Length;
        private DataGridViewTextBoxColumn col_InfPnt_Radius;
        private Label lbl_TrainType;
        private ComboBox cb_TrainType;
        private Button button1;
        private DataGridViewTextBoxColumn Col_IP;
        private DataGridViewTextBoxColumn Col_X;
        private DataGridViewTextBoxColumn Col_Y;
        private DataGridViewTextBoxColumn Col_R;
        private DataGridViewTextBoxColumn Col_A1;
        private DataGridViewTextBoxColumn Col_A2;
        private DataGridViewTextBoxColumn Col_tmp1;
        private DataGridViewTextBoxColumn Col_tmp2;
    }
}
