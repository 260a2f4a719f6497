/*
 * Loads a job's calibration file into two grids, fits a calibration from the selected point pairs
 * and shows per-point residuals and the fitted parameters. The constructor fixes the usage labels;
 * Load creates cal_Gnss and calls Read_Calfile, which finds the calibration file through find_cal,
 * fills cal_Info and the grids, then calls Get_Calibration. The two combo handlers edit the
 * focused row's usage and GNSS pairing in both the grid and the parallel lists, and button1 reruns
 * Get_Calibration on those edits. Row index i in gridView1, in cal_Info's grid lists and in
 * cal_Gnss all refer to the same point.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Remoting.Contexts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;using System.Globalization;

namespace GeoUtil2._0
{
    public partial class Cal_View : Form
    {
        /// <summary>
        /// Parallel lists indexed by row: cal_* from GRID lines, g_* from GNSS lines.
        /// </summary>
        Cal_Info cal_Info;
        /// <summary>
        /// GNSS point name paired with each grid row, same index as gridView1; created in
        /// Cal_View_Load, so it is null until the form loads.
        /// </summary>
        List<string> cal_Gnss; //gnss값은 따로 배부받고
        /// <summary>
        /// Full path of the calibration file, set only when find_cal succeeds.
        /// </summary>
        public string file_cal="";
        public string gmf_file =""; 
        public Cal_View(string filePath)
        {
            gmf_file = filePath;
            cal_Info = new Cal_Info();
            InitializeComponent();
            // The designer-supplied items are replaced by the four labels below; Read_Calfile
            // writes these exact strings and Get_Calibration compares against them, so all three
            // places must match.
            use_combo.Items.Clear();

            // Set after InitializeComponent, so resources already applied to the controls keep the
            // culture in force at that time; the change persists on this thread afterwards.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");

            this.Text = "캘리브레이션 계산";

            use_combo.Items.Add("수직&수평");
            use_combo.Items.Add("수평");
            use_combo.Items.Add("수직");
            use_combo.Items.Add("사용안함");

        }

        /// <summary>
        /// Maps a message code to display text; codes 2 to 7 are labels meant to be followed by a
        /// number, and any other code returns an empty string.
        /// </summary>
        public string EUinit(int type)
        {
            string s = "";

            switch (type)
            {
                case 0: s = "캘리브레이션 계산중 문제발생"; break;
                case 1: s = "계산 완료"; break;
                case 2: s = "축적 계수 : "; break;
                case 3: s = "경사 N : "; break;
                case 4: s = "회선 : "; break;
                case 5: s = "경사 E : "; break;
                case 6: s = "상수조정 : "; break;
                case 7: s = "최대 수직 잔차 : "; break;
                case 8: s = "캘리브레이션을 위해서는 3점 이상의 수평, 수직 포인트가 필요합니다"; break;
                case 9: s = "해당 작업에 캘리브레이션 파일이 없습니다"; break;
                case 10: s = " 경로선택오류"; break;

            }
            return s;
        }

        /// <summary>
        /// Scans the job file for the marker line and treats the next line as a file name in the
        /// job file's folder, e.g. job at C:\work\a.gmf with next line b.cal gives C:\work\b.cal.
        /// </summary>
        public bool find_cal()
        {
            FileStream fs = new FileStream(gmf_file, FileMode.Open, FileAccess.Read);
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);
            sr.BaseStream.Seek(0, SeekOrigin.Begin);
            string SaveString = "";

            while (sr.Peek() > -1)
            {
                if (sr.ReadLine() == "//calibrationname//")
                {
                    SaveString = sr.ReadLine();
                    break;
                }
            }
            sr.Close(); fs.Close();
            // Null covers a marker on the last line; a missing marker leaves the empty string, so
            // both cases return false and leave file_cal unchanged.
            if (SaveString == "" || SaveString == " " || SaveString == null)
            {
                return false;
            }
            else
            {
                file_cal = System.IO.Path.GetDirectoryName(gmf_file) + @"\" + SaveString;
                return true;
            }
        }

        /// <summary>
        /// Returns false when no calibration name is found or the file is missing; otherwise true
        /// even if Get_Calibration fails.
        /// </summary>
        public bool Read_Calfile()
        {
            bool b = find_cal();
            if (b == false)
            {
                return false;
            }

            if (System.IO.File.Exists(file_cal))
            {
                FileStream fs = new FileStream(file_cal, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                string SaveString = "";
                //새로쓰기
                this.gridControl1.DataSource = null;
                this.gridControl2.DataSource = null;
                DataTable dt = new DataTable();
                DataTable dt2 = new DataTable();
                // Column names must equal the FieldName values set in the designer ("1" to "8" for
                // gridView1, "9" to "12" for gridView2) or the cells stay unbound.
                dt.Columns.Add("1", typeof(string));
                dt.Columns.Add("2", typeof(string));
                dt.Columns.Add("3", typeof(string));
                dt.Columns.Add("4", typeof(string));
                dt.Columns.Add("5", typeof(string));
                dt.Columns.Add("6", typeof(string));
                dt.Columns.Add("7", typeof(string));
                dt.Columns.Add("8", typeof(string));
                dt2.Columns.Add("9", typeof(string));
                dt2.Columns.Add("10", typeof(string));
                dt2.Columns.Add("11", typeof(string));
                dt2.Columns.Add("12", typeof(string));
                int count = 0;///리스트 수 만큼

                while (sr.Peek() > -1)
                {
                    SaveString = sr.ReadLine();
                    if (SaveString == "//coordinatesystem//")
                        continue;
                    else if (SaveString == "//parameter//")
                        continue;
                    else
                    {
                        string[] SaveArray1;
                        // Lines are tab separated; GRID and GNSS lines are read up to field 4, and
                        // GRID lines also need field 7 for the usage flag.
                        SaveArray1 = SaveString.Split('\t');//연결딘 문자열을 \t로 나누어 저장할 배열

                        if (SaveArray1[0].Trim() == "GRID")
                        {
                            cal_Info.cal_pointname.Add(SaveArray1[1].Trim());
                            // Field 2 is stored as Y and field 3 as X, for GRID and GNSS lines
                            // alike.
                            cal_Info.cal_Y.Add(SaveArray1[2].Trim());
                            cal_Info.cal_X.Add(SaveArray1[3].Trim());
                            cal_Info.cal_Z.Add(SaveArray1[4].Trim());
                            // The file flags H,V, H and V become the combo labels; any other value
                            // becomes the not-used label.
                            if (SaveArray1[7].Trim() == "H,V")
                            {
                                cal_Info.cal_use.Add("수직&수평");
                            }
                            else if (SaveArray1[7].Trim() == "H")
                            {
                                cal_Info.cal_use.Add("수평");
                            }
                            else if (SaveArray1[7].Trim() == "V")
                            {
                                cal_Info.cal_use.Add("수직");
                            }
                            else
                            {
                                cal_Info.cal_use.Add("사용안함");
                            }
                        }
                        else if (SaveArray1[0].Trim() == "GNSS")
                        {
                            this.gnss_combo.Items.Add(SaveArray1[1].Trim());
                            this.cal_Gnss.Add(SaveArray1[1].Trim());
                            // gridView2 shows name, X, Y, Z, so fields 3 and 2 are swapped here.
                            dt2.Rows.Add(SaveArray1[1].Trim(), SaveArray1[3].Trim(), SaveArray1[2].Trim(), SaveArray1[4].Trim());
                            // Pairs the count-th GNSS line with the count-th GRID line, so that
                            // GRID line must already have been read; the pairing is by file order,
                            // not by name.
                            dt.Rows.Add(cal_Info.cal_pointname[count], cal_Info.cal_X[count], cal_Info.cal_Y[count], cal_Info.cal_Z[count], "", "", cal_Info.cal_use[count], gnss_combo.Items[count]);
                            cal_Info.g_pointname.Add(SaveArray1[1].Trim());
                            cal_Info.g_Y.Add(SaveArray1[2].Trim());
                            cal_Info.g_X.Add(SaveArray1[3].Trim());
                            cal_Info.g_Z.Add(SaveArray1[4].Trim());
                            count++;
                        }
                    }

                }
                sr.Close(); fs.Close();
                this.gridControl1.DataSource = dt;
                this.gridControl2.DataSource = dt2;
                // Runs after the tables are bound because it writes residuals into gridView1
                // cells.
                Get_Calibration();
                return true;
            }
            else
            {
                return false;
            }
        }

        private void Cal_View_Load(object sender, EventArgs e)
        {
            cal_Gnss = new List<string>();
            // cal_Gnss must exist before Read_Calfile, which appends to it.
            if (Read_Calfile() == false)
            {
                MessageBox.Show(EUinit(9));
                this.Close();
            }
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps each GNSS name on a single row: if another row already holds the chosen name, that
        /// row takes the focused row's previous name and the two cal_Gnss entries swap. Example:
        /// rows 0 and 1 hold P1 and P2; choosing P2 on row 0 gives row 1 P1 and cal_Gnss becomes
        /// [P2, P1].
        /// </summary>
        private void gnss_combo_SelectedValueChanged(object sender, EventArgs e)
        {
            int tmp1 = 0;
            int tmp2 = gridView1.GetFocusedDataSourceRowIndex();
            DataRow row = gridView1.GetDataRow(tmp2);
            Object[] os4 = row.ItemArray;
            String p = os4[7].ToString();
            bool overlap = false;
            DevExpress.XtraEditors.ComboBoxEdit cb = (DevExpress.XtraEditors.ComboBoxEdit)sender;
            String v = cb.EditValue.ToString();
            // When several other rows match, tmp1 ends at the last one.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                if (i != tmp2)
                {
                    DataRow row1 = gridView1.GetDataRow(i);
                    Object[] os5 = row1.ItemArray;
                    String q = os5[7].ToString();
                    if (v == q)
                    {
                        overlap = true;
                        tmp1 = i;
                    }
                }
            }
            if (overlap)
            {
                gridView1.GetDataRow(tmp1);
                // The focused row's old name comes from cal_Gnss, which is read here before the
                // swap overwrites it.
                gridView1.SetRowCellValue(tmp1, "8", cal_Gnss[tmp2]);
                string s = cal_Gnss[tmp2];
                cal_Gnss[tmp2] = v;
                cal_Gnss[tmp1] = s;
            }
        }

        /// <summary>
        /// Builds point pairs per row, fits a calibration, fills residual columns 5 and 6 and the
        /// result labels, and returns whether the fit ran.
        /// </summary>
        public bool Get_Calibration()
        {
            CalibrationElement cE = new CalibrationElement();
            Calibration cc = new Calibration();
            List<Point3d> cal_grid = new List<Point3d>();
            List<Point3d> cal_gnss = new List<Point3d>();
            List<Point3d> v_cal_grid = new List<Point3d>();
            List<Point3d> v_cal_gnss = new List<Point3d>();
            List<Point3d> h_input_grid = new List<Point3d>();
            List<Point3d> h_input_gnss = new List<Point3d>();
            List<Point3d> v_input_grid = new List<Point3d>();
            List<Point3d> v_input_gnss = new List<Point3d>();
            for (int j = 0; j < Math.Min(cal_Info.cal_pointname.Count, cal_Gnss.Count); j++)
            {
                // Point from the GRID line, built as (Y, X, Z) in stored order.
                Point3d cg = new Point3d(Convert.ToDouble(cal_Info.cal_Y[j]), Convert.ToDouble(cal_Info.cal_X[j]), Convert.ToDouble(cal_Info.cal_Z[j]));
                // The GNSS point is looked up by the row's current pairing name, so combo edits
                // take effect here.
                int gg_index = getGnssPoint(cal_Gnss[j]);
                Point3d gr = new Point3d(Convert.ToDouble(cal_Info.g_Y[gg_index]), Convert.ToDouble(cal_Info.g_X[gg_index]), Convert.ToDouble(cal_Info.g_Z[gg_index]));
                Point3d emptposition = new Point3d(0.0, 0.0, 0.0);
                // cal_grid and v_cal_grid get one entry per row, with a zero placeholder for rows
                // not used in that direction, so index i still matches grid row i; the *_input
                // lists hold only the used points. Note the lists named grid receive the GNSS
                // point gr and those named gnss receive cg.
                if (cal_Info.cal_use[j] == "수직&수평")
                {
                    cal_grid.Add(gr);
                    cal_gnss.Add(cg);
                    h_input_grid.Add(gr);
                    h_input_gnss.Add(cg);
                    v_cal_grid.Add(gr);
                    v_cal_gnss.Add(cg);
                    v_input_grid.Add(gr);
                    v_input_gnss.Add(cg);
                }
                else if (cal_Info.cal_use[j] == "수직")
                {
                    v_cal_grid.Add(gr);
                    v_cal_gnss.Add(cg);
                    v_input_grid.Add(gr);
                    v_input_gnss.Add(cg);
                    cal_grid.Add(emptposition);
                    cal_gnss.Add(emptposition);
                }
                else if (cal_Info.cal_use[j] == "수평")
                {
                    cal_grid.Add(gr);
                    cal_gnss.Add(cg);
                    h_input_grid.Add(gr);
                    h_input_gnss.Add(cg);
                    v_cal_grid.Add(emptposition);
                    v_cal_gnss.Add(emptposition);
                }
                else
                {
                    cal_grid.Add(emptposition);
                    cal_gnss.Add(emptposition);
                    v_cal_grid.Add(emptposition);
                    v_cal_gnss.Add(emptposition);
                }
            }
            // Both fits need at least three points, e.g. two rows marked both and one marked only
            // horizontal give 3 horizontal but 2 vertical, so nothing is computed.
            if (h_input_grid.Count < 3 || v_input_grid.Count < 3)
            {
                MessageBox.Show(EUinit(8));
                return false;
            }
            try
            {
                cc.getCalibrationElement(h_input_grid, h_input_gnss, v_input_grid, v_input_gnss, cE); //초기화된 좌표를 넣으면 안됨.

                double[] value_R = new double[(cal_grid.Count)];
                double value_R_max = 0.0;
                for (int i = 0; i < cal_grid.Count; i++)
                {
                    Point3d position1 = cal_grid[i];
                    Point3d position3 = cE.Calculate(cal_grid[i]);
                    // A point with x and y both zero is treated as a placeholder and its cell is
                    // blanked; a real point at that position would be blanked too.
                    if (position1.x == 0.0 && position1.y == 0.0)
                    {
                        DataRow row = gridView1.GetDataRow(i);
                        gridView1.SetRowCellValue(i, "5", " ");
                    }
                    else
                    {
                        // Horizontal residual is the plan distance between the transformed point
                        // and its paired point, so it is never negative.
                        value_R[i] = position3.Get2dDistance(cal_gnss[i]);
                        DataRow row = gridView1.GetDataRow(i);
                        gridView1.SetRowCellValue(i, "5", string.Format("{0:F3}", value_R[i]));

                        // The maximum is chosen by magnitude but keeps its sign.
                        if (Math.Abs(value_R[i]) > Math.Abs(value_R_max))
                        {
                            value_R_max = value_R[i];
                        }
                    }
                }

                double[] value_V = new double[(v_cal_grid.Count)];
                double value_V_max = 0.0;
                for (int i = 0; i < v_cal_grid.Count; i++)
                {
                    Point3d position1 = cE.Calculate(v_cal_grid[i]);
                    Point3d position2 = v_cal_grid[i];
                    if (position2.x == 0.0 && position2.y == 0.0)
                    {
                        DataRow row = gridView1.GetDataRow(i);
                        gridView1.SetRowCellValue(i, "6", " ");
                    }
                    else
                    {
                        // Vertical residual is signed, transformed height minus paired height;
                        // with residuals 0.01 and -0.03 the maximum shown is -0.03.
                        value_V[i] = (position1.z - v_cal_gnss[i].z);
                        DataRow row = gridView1.GetDataRow(i);
                        gridView1.SetRowCellValue(i, "6", string.Format("{0:F3}", value_V[i]));

                        if (Math.Abs(value_V[i]) > Math.Abs(value_V_max))
                        {
                            value_V_max = value_V[i];
                        }
                    }
                }

                if (cE != null)
                {
                    // Reports scale, theta and the shifts deltaE and deltaN (labelled dx and dy),
                    // each to eight decimals.
                    H_result.Text = EUinit(2) + string.Format("{0:F8}", cE.scale) + "\r\n" + "\r\n" + EUinit(4) + string.Format("{0:F8}", cE.theta) + "\r\n" + "\r\n" + " dx : " + string.Format("{0:F8}", cE.deltaE) + "\r\n" + "\r\n" + " dy : " + string.Format("{0:F8}", cE.deltaN);
                    // Reports dE, dN, dH and the largest vertical residual.
                    V_result.Text = EUinit(3) + string.Format("{0:F8}", cE.dE) + "\r\n" + "\r\n" + EUinit(5) + string.Format("{0:F8}", cE.dN) + "\r\n" + "\r\n" + EUinit(6) + string.Format("{0:F8}", cE.dH) + "\r\n" + "\r\n" + EUinit(7) + string.Format("{0:F8}", value_V_max);
                }
                MessageBox.Show(EUinit(1));
                return true;
            }
            catch
            {
                MessageBox.Show(EUinit(0));
                return false;
            }

        }

        /// <summary>
        /// Linear search where the last matching name wins; an unknown name returns 0, so the first
        /// GNSS point is used without notice.
        /// </summary>
        public int getGnssPoint(string pn)
        {
            int ind = 0;
            for (int i = 0; i < cal_Info.g_pointname.Count; i++)
            {
                if (cal_Info.g_pointname[i] == pn)
                {
                    ind = i;
                }
            }
            return ind;
        }

        /// <summary>
        /// Recomputes from the current usage and pairing edits, which are not recalculated when
        /// changed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Get_Calibration();
        }

        /// <summary>
        /// Writes the chosen label into column 7 and cal_Info.cal_use for the focused row;
        /// exceptions, such as a selected index of -1, are discarded and leave both unchanged.
        /// </summary>
        private void use_combo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.ComboBoxEdit cb = (DevExpress.XtraEditors.ComboBoxEdit)sender;
                int tmp1 = cb.SelectedIndex;
                int tmp2 = gridView1.GetFocusedDataSourceRowIndex();
                DataRow row = gridView1.GetDataRow(tmp2);
                gridView1.SetRowCellValue(tmp2, "7", use_combo.Items[tmp1]);
                cal_Info.cal_use[tmp2] = use_combo.Items[tmp1].ToString();
            }
            catch
            {
            }
        }

    }
}
