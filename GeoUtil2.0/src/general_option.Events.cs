/*
 * Event handlers for the options dialog. The OK handler writes the general, Excel, SHP and
 * fast-export settings into subkeys of HKLM SOFTWARE\GeoUtil2. save_control_check packs the DXF
 * controls into one pipe-separated string, and dxf_control unpacks the same layout back into the
 * controls. Other handlers move SHP column names between the available and selected lists, keep
 * each fast-export checkbox in step with its sub-options, and stop the user from clearing all four
 * fast-export checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using EGIS.ShapeFileLib;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors; 
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using System.Data.SqlClient;
using DevExpress.XtraEditors.Controls;

namespace GeoUtil2._0
{
    public partial class general_option : XtraForm
    {
        /// <summary>
        /// Saves only when both the Excel and SHP selected lists hold at least one column. Sections
        /// are written in order (general, Excel, SHP, DXF string, export flags), each through the
        /// shared regKey field, which is closed before it is reopened for the next subkey.
        /// </summary>
        private void ok_btn_Click(object sender, EventArgs e)
        {


           
                // Both lists must be non-empty. The joins below therefore always produce a
                // non-null string, which SetValue needs.
                if (ex_selectop.Items.Count > 0 && shp_selectop.Items.Count > 0)
                {
                    string save_control;
                    save_control = null;

                    // With no decimal choice, the message shows but saving goes on. SelectedItem
                    // is then null, so the next call throws inside the empty catch and
                    // setRegistrycharcount is skipped.
                    if (comboBox1.SelectedIndex == -1)
                    {
                        MessageBox.Show("소수점 자리를 설정해 주세요.");
                    }
                    // Any conversion or setRegistrycharcount failure is silently ignored.
                    try { setRegistrycharcount(Convert.ToInt32(comboBox1.SelectedItem.ToString())); }
                    catch (Exception ee) { }


                    // CreateSubKey opens the key if it exists or creates it. Writing under
                    // LocalMachine needs rights to that hive, and a failure here is not caught in
                    // this handler.
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\general\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                    // Only an existing directory is stored. Otherwise the user is told and the
                    // desktop folder path is saved in its place.
                    if (System.IO.Directory.Exists(gen_save_path_textbox.Text))
                        regKey.SetValue(EUinit(16), (object)gen_save_path_textbox.Text, Microsoft.Win32.RegistryValueKind.String);
                    else
                    {
                        MessageBox.Show("'" + gen_save_path_textbox.Text + "' " + EUinit(3), EUinit(10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        regKey.SetValue(EUinit(16), System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop), RegistryValueKind.String);
                    }

                    // Checkbox states are stored as the strings "True" or "False" from
                    // bool.ToString.
                    regKey.SetValue(EUinit(17), gen_check1.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("jxl", gen_check2.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("dc", gen_check3.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("job", gen_check4.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);

                    regKey.Close();


                    // Selected Excel column names are saved as one comma-joined value; for
                    // example, items A, B, C become "A,B,C".
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\Excel\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                    save_control = null;
                    if (ex_selectop.Items.Count > 0)
                    {
                        for (int i = 0; i < ex_selectop.Items.Count; i++)
                        {
                            if (i == 0)
                                save_control = ex_selectop.Items[i].ToString();
                            else
                                save_control = save_control + "," + ex_selectop.Items[i].ToString();
                        }
                    }
                    regKey.SetValue("사용자정의_컬럼", (object)save_control, Microsoft.Win32.RegistryValueKind.String);

                    regKey.SetValue("사용자정의_컬럼", save_control, Microsoft.Win32.RegistryValueKind.String);

                    regKey.Close();


                    // SHP columns use the same comma-joined format under their own subkey.
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\SHP\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);

                    save_control = null;
                    if (shp_selectop.Items.Count > 0)
                    {
                        for (int i = 0; i < shp_selectop.Items.Count; i++)
                        {
                            if (i == 0)
                                save_control = shp_selectop.Items[i].ToString();
                            else
                                save_control = save_control + "," + shp_selectop.Items[i].ToString();
                        }
                    }

                    regKey.SetValue("사용자정의_컬럼", save_control, Microsoft.Win32.RegistryValueKind.String);

                    regKey.Close();

                    // Defaults are overwritten by the out parameters of save_control_check.
                    int _dpoint_mark = 0, _2d3d = 0;
                    string _dcheckBox = null, _dcolor = null, _dstr_h = null, _dpoint_size = null, _dud_digi = null;
                    string _custom_fast = null;

                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\fast_out\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);

                    save_control_check(out _dpoint_mark, out _dcheckBox, out _dcolor, out _dstr_h, out _dpoint_size, out _dud_digi, out _2d3d);
                    // The layout is mark|five flags|five colors|height|point size|digits|2 or 3,
                    // matching what dxf_control reads. For example, an X mark with every flag on
                    // except code, colors 1 to 5, height 2.5, size 1, digits 3 and 3D gives
                    // "0|11101|1,2,3,4,5|2.5|1|3|3".
                    _custom_fast = _dpoint_mark.ToString() + "|" + _dcheckBox + "|" + _dcolor + "|" + _dstr_h + "|" + _dpoint_size + "|" + _dud_digi + "|" + _2d3d.ToString();

                    regKey.SetValue("DXF_custom_fast", _custom_fast, Microsoft.Win32.RegistryValueKind.String);

                    regKey.Close();


                    // The same fast_out key is reopened for the export flags. The value names for
                    // the second Excel and CAD sub-options are built from EUinit strings.
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\fast_out\\", Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree);
                    regKey.SetValue("Excel", fast_check1.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("Excel_" + EUinit(15), fast_excel_2.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("CAD", fast_check2.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("CAD_" + EUinit(18), fast_cad_2.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("Google", fast_check3.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.SetValue("SHAPE(" + EUinit(15) + ")", fast_check4.Checked.ToString(), Microsoft.Win32.RegistryValueKind.String);
                    regKey.Close();



                    // With only an OK button the box returns OK, so the dialog closes after the
                    // confirmation.
                    if (DialogResult.OK == MessageBox.Show("저장되었습니다.", "저장 확인", MessageBoxButtons.OK, MessageBoxIcon.Asterisk))
                        this.Close();



                }
                else
                {
                    // Switches to the column settings page and then points the inner tab at the
                    // list that needs items.
                    general_option_tab.SelectedTabPageIndex = 1;
                    // At least one list is empty here, so the larger count tells which. Excel 3
                    // with SHP 0 opens the SHP page (index 1), while equal counts mean both are
                    // empty and the Excel page (index 0) is shown.
                    if (ex_selectop.Items.Count > shp_selectop.Items.Count)
                    {
                        MessageBox.Show("SHP " + EUinit(11), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        custom_tabcontrol.SelectedTabPageIndex = 1;
                    }
                    else if (ex_selectop.Items.Count < shp_selectop.Items.Count)
                    {
                        MessageBox.Show("Excel " + EUinit(11), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        custom_tabcontrol.SelectedTabPageIndex = 0;
                    }
                    else
                    {
                        MessageBox.Show(EUinit(11), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        custom_tabcontrol.SelectedTabPageIndex = 0;
                    }
                }
      
          
       
        }

        /// <summary>
        /// Loads the DXF controls from a string in the layout written by ok_btn_Click. Fewer than
        /// seven fields, a flags field shorter than five characters, or fewer than five colors will
        /// throw.
        /// </summary>
        void dxf_control(string str)
        {
            string[] list = str.Split('|');

            int _dpoint_mark;
            // Convert.ToInt32 throws on a non-numeric first field. Values outside 0 to 5 leave
            // every mark radio as it was.
            _dpoint_mark = Convert.ToInt32(list[0]);

            // Checking a radio also runs its CheckedChanged handler, which sets _strPntShp, so
            // loading restores that code as well.
            switch (_dpoint_mark)
            {
                case 0:
                    xmark_radio.Checked = true;
                    break;
                case 1:
                    pmark_radio.Checked = true;
                    break;
                case 2:
                    p_c_radio.Checked = true;
                    break;
                case 3:
                    square_radio.Checked = true;
                    break;
                case 4:
                    x_c_radio.Checked = true;
                    break;
                case 5:
                    x_s_radio.Checked = true;
                    break;
            }

            string _dcheckBox = null;
            // Each of the five characters maps by position to one checkbox: point, name,
            // elevation, code, then the pre checkbox. Only "1" checks it; any other character
            // clears it. Setting Checked runs the handlers that enable the matching color box.
            _dcheckBox = list[1].Substring(0, 1);
            if (_dcheckBox == "1")
                point_check.Checked = true;
            else
                point_check.Checked = false;

            _dcheckBox = list[1].Substring(1, 1);
            if (_dcheckBox == "1")
                p_name_check.Checked = true;
            else
                p_name_check.Checked = false;

            _dcheckBox = list[1].Substring(2, 1);
            if (_dcheckBox == "1")
                ele_check.Checked = true;
            else
                ele_check.Checked = false;

            _dcheckBox = list[1].Substring(3, 1);
            if (_dcheckBox == "1")
                code_check.Checked = true;
            else
                code_check.Checked = false;

            _dcheckBox = list[1].Substring(4, 1);
            if (_dcheckBox == "1")
                pre_check.Checked = true;
            else
                pre_check.Checked = false;

            // The five comma-separated colors go to color1 to color5 in the same order as the
            // flags.
            string[] _dcolor = list[2].Split(',');
            color1.Text = _dcolor[0];
            color2.Text = _dcolor[1];
            color3.Text = _dcolor[2];
            color4.Text = _dcolor[3];
            color5.Text = _dcolor[4];
            _dcolor = null;

            str_h_spin.Text = list[3];
            point_size_spin.Text = list[4];
            ud_digi_spin.Text = list[5];

            // Only "2" selects 2D. Any other value, including the 0 written when no 2D/3D choice
            // is made, selects 3D.
            if (list[6] == "2")
                rb_radio.SelectedIndex = 0;
            else
                rb_radio.SelectedIndex = 1;

        }

        /// <summary>
        /// Builds the fields of the DXF settings string from the current controls. The outputs are
        /// assigned first, as out parameters must be before any return.
        /// </summary>
        void save_control_check(out int point_mark, out string checkBox, out string color,
                                     out string str_h, out string point_size, out string ud_digi, out int _2d3d)
        {
            // If no mark radio is checked, point_mark stays 0, the same code as the X mark.
            point_mark = 0;
            checkBox = null;
            color = null;
            str_h = null;
            point_size = null;
            ud_digi = null;
            _2d3d = 0;

            // Codes 0 to 5 follow the same order as the cases in dxf_control, so a saved mark
            // reloads onto the same radio.
            if (xmark_radio.Checked == true)
                point_mark = 0;
            else if (pmark_radio.Checked == true)
                point_mark = 1;
            else if (p_c_radio.Checked == true)
                point_mark = 2;
            else if (square_radio.Checked == true)
                point_mark = 3;
            else if (x_c_radio.Checked == true)
                point_mark = 4;
            else if (x_s_radio.Checked == true)
                point_mark = 5;

            // Appending one character per checkbox yields a five-character string such as "10110",
            // starting from the null checkBox, which concatenates as empty.
            string str_n = null;

            if (point_check.Checked == true)
                str_n = "1";
            else
                str_n = "0";
            checkBox = checkBox + str_n;

            if (p_name_check.Checked == true)
                str_n = "1";
            else
                str_n = "0";
            checkBox = checkBox + str_n;

            if (ele_check.Checked == true)
                str_n = "1";
            else
                str_n = "0";
            checkBox = checkBox + str_n;

            if (code_check.Checked == true)
                str_n = "1";
            else
                str_n = "0";
            checkBox = checkBox + str_n;

            if (pre_check.Checked == true)
                str_n = "1";
            else
                str_n = "0";
            checkBox = checkBox + str_n;

            // Color box texts are joined with commas and no escaping. A comma inside a box would
            // shift the fields dxf_control reads.
            color = color1.Text + "," + color2.Text + "," + color3.Text + "," + color4.Text + "," + color5.Text;

            str_h = str_h_spin.Text;
            point_size = point_size_spin.Text;
            ud_digi = ud_digi_spin.Text;

            // 2D is stored as 2 and 3D as 3. With no selection, the value stays 0.
            if (rb_radio.SelectedIndex == 0) // 2D
                _2d3d = 2;
            else if (rb_radio.SelectedIndex == 1) // 3D
                _2d3d = 3;
        }

        /// <summary>
        /// Each mark radio handler sets its own _strPntShp code on any change, checked or
        /// unchecked. _strPntShp therefore holds the code of whichever handler ran last.
        /// </summary>
        private void xmark_radio_CheckedChanged(object sender, EventArgs e)
        {
            _strPntShp = "3";
        }

        private void pmark_radio_CheckedChanged(object sender, EventArgs e)
        {
            _strPntShp = "0";
        }

        private void p_c_radio_CheckedChanged(object sender, EventArgs e)
        {
            _strPntShp = "32";
        }

        private void square_radio_CheckedChanged(object sender, EventArgs e)
        {
            _strPntShp = "64";
        }

        private void x_c_radio_CheckedChanged(object sender, EventArgs e)
        {
            _strPntShp = "35";
        }

        private void x_s_radio_CheckedChanged(object sender, EventArgs e)
        {
            _strPntShp = "67";
        }

        /// <summary>
        /// Each of the five checkbox handlers enables only its paired color box, point to color1
        /// through pre to color5, so a color can be edited only while its item is on.
        /// </summary>
        private void point_check_CheckedChanged(object sender, EventArgs e)
        {
            if (point_check.Checked == true)
                color1.Enabled = true;
            else
                color1.Enabled = false;
        }

        private void p_name_check_CheckedChanged(object sender, EventArgs e)
        {
            if (p_name_check.Checked == true)
                color2.Enabled = true;
            else
                color2.Enabled = false;
        }

        private void ele_check_CheckedChanged(object sender, EventArgs e)
        {
            if (ele_check.Checked == true)
                color3.Enabled = true;
            else
                color3.Enabled = false;
        }

        private void code_check_CheckedChanged(object sender, EventArgs e)
        {
            if (code_check.Checked == true)
                color4.Enabled = true;
            else
                color4.Enabled = false;
        }

        private void pre_check_CheckedChanged(object sender, EventArgs e)
        {
            if (pre_check.Checked == true)
                color5.Enabled = true;
            else
                color5.Enabled = false;
        }

        /// <summary>
        /// Moves the selected available SHP columns to the end of the selected list. When nothing
        /// is selected, a message shows, but the grid is still refreshed.
        /// </summary>
        private void shp_r_move_Click(object sender, EventArgs e)
        {
            string ch;
            ch = shp_basicop.SelectedIndex.ToString();
            if (ch == "-1")
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                int co;
                co = shp_basicop.SelectedItems.Count;
                // Selected items are copied first because removing from Items changes
                // SelectedItems while it is being read.
                List<string> remockList = new List<string>();
                for (int i = 0; i < co; i++)
                    remockList.Add(shp_basicop.SelectedItems[i].ToString());
                foreach (string remockItem in remockList)
                {
                    shp_selectop.Items.Add(remockItem);
                    // Remove drops the first item equal to the string, so with duplicate names the
                    // copy removed may not be the one that was selected.
                    shp_basicop.Items.Remove(remockItem);
                }
            }
            // The grid is rebuilt after every move so it follows the new order of the selected
            // list.
            shp_grid();
        }

        private void shp_l_move_Click(object sender, EventArgs e)
        {
            string ck;
            ck = shp_selectop.SelectedIndex.ToString();
            if (ck == "-1")
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                int con;
                con = shp_selectop.SelectedItems.Count;
                List<string> remockList = new List<string>();
                for (int i = 0; i < con; i++)
                    remockList.Add(shp_selectop.SelectedItems[i].ToString());
                foreach (string remockItem in remockList)
                {
                    shp_basicop.Items.Add(remockItem);
                    shp_selectop.Items.Remove(remockItem);
                }
            }
            shp_grid();
        }

        /// <summary>
        /// Moves every available column to the selected list, appended after the items already
        /// there in their current order.
        /// </summary>
        private void shp_rr_move_Click(object sender, EventArgs e)
        {
            List<string> remockList = new List<string>(); // copy list

            for (int i = 0; i < shp_basicop.Items.Count; i++)
                remockList.Add(shp_basicop.Items[i].ToString());
            // The list is cleared before re-adding, so the source ends empty even if an add fails
            // partway through.
            shp_basicop.Items.Clear();
            foreach (string remockItem in remockList)
                shp_selectop.Items.Add(remockItem);
            shp_grid();
        }

        private void shp_ll_move_Click(object sender, EventArgs e)
        {
            List<string> remockList = new List<string>(); // copy list
            for (int i = 0; i < shp_selectop.Items.Count; i++)
                remockList.Add(shp_selectop.Items[i].ToString());
            shp_selectop.Items.Clear();
            foreach (string remockItem in remockList)
                shp_basicop.Items.Add(remockItem);
            shp_grid();
        }

        /// <summary>
        /// Moves the selected SHP column one place up by removing it and reinserting it at the
        /// previous index.
        /// </summary>
        private void shp_up_btn_Click(object sender, EventArgs e)
        {
            string ck;
            ck = shp_selectop.SelectedIndex.ToString();
            if (ck == "-1")
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                int index = shp_selectop.SelectedIndex;
                // Index 0 is already at the top. A message shows instead of the move.
                if (index > 0)
                {
                    object o = this.shp_selectop.Items[index];
                    this.shp_selectop.Items.RemoveAt(index);
                    this.shp_selectop.Items.Insert(index - 1, o);
                    // Reselecting the moved item lets repeated clicks keep moving it. For example,
                    // index 2 is removed, reinserted at 1 and selected at 1.
                    shp_selectop.SelectedIndex = index - 1;
                    this.shp_selectop.Update();
                    shp_grid();
                }
                else
                    MessageBox.Show(EUinit(8), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Mirror of the up handler. The last index cannot move further, and the message for that
        /// case is shown instead.
        /// </summary>
        private void shp_down_btn_Click(object sender, EventArgs e)
        {
            string ck;
            ck = shp_selectop.SelectedIndex.ToString();
            if (ck == "-1")
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                int index = shp_selectop.SelectedIndex;
                // For example, with 4 items, indexes 0 to 2 can move down and index 3 cannot.
                if (index < this.shp_selectop.Items.Count - 1)
                {
                    object o = shp_selectop.Items[index];
                    shp_selectop.Items.RemoveAt(index);
                    shp_selectop.Items.Insert(index + 1, o);
                    shp_selectop.SelectedIndex = index + 1;
                    shp_selectop.Update();
                    shp_grid();
                }
                else
                    MessageBox.Show(EUinit(9), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        #region 내보내기 개선
        /// <summary>
        /// The CAD export checkbox drives its two sub-options. Checking it selects the first
        /// sub-option, and unchecking it clears both.
        /// </summary>
        private void fast_check2_CheckedChanged(object sender, EventArgs e)
        {
            if (fast_check2.Checked == true)
            {
                // Each sub-option handler is detached while its Checked value is set here and
                // attached again afterwards, so it does not run in reply to this change.
                fast_cad_1.CheckedChanged -= new EventHandler(fast_cad_1_CheckedChanged);
                fast_cad_1.Checked = true;
                fast_cad_1.CheckedChanged += new EventHandler(fast_cad_1_CheckedChanged);
            }
            else
            {
                // Both sub-option handlers are detached before either is cleared, and both are
                // reattached after.
                fast_cad_1.CheckedChanged -= new EventHandler(fast_cad_1_CheckedChanged);
                fast_cad_2.CheckedChanged -= new EventHandler(fast_cad_2_CheckedChanged);
                fast_cad_1.Checked = false;
                fast_cad_2.Checked = false;
                fast_cad_1.CheckedChanged += new EventHandler(fast_cad_1_CheckedChanged);
                fast_cad_2.CheckedChanged += new EventHandler(fast_cad_2_CheckedChanged);
            }
        }


        /// <summary>
        /// Checking the first CAD sub-option turns the CAD export on. Unchecking it turns CAD off
        /// only when the second sub-option is also off, so one remaining sub-option keeps CAD
        /// checked.
        /// </summary>
        private void fast_cad_1_CheckedChanged(object sender, EventArgs e)
        {
            if (fast_cad_1.Checked == true)
            {
                fast_check2.CheckedChanged -= new EventHandler(fast_check1_CheckedChanged);
                fast_check2.Checked = true;
                fast_check2.CheckedChanged += new EventHandler(fast_check1_CheckedChanged);
            }
            else
            {
                // For example, if the second sub-option is still checked, clearing the first
                // leaves fast_check2 on.
                if (fast_cad_2.Checked == false)
                {
                    fast_check2.CheckedChanged -= new EventHandler(fast_check1_CheckedChanged);
                    fast_check2.Checked = false;
                    fast_check2.CheckedChanged += new EventHandler(fast_check1_CheckedChanged);
                }
            }
        }

        /// <summary>
        /// Same rule as the first sub-option, with the two roles swapped.
        /// fast_check2_CheckedChanged is detached around the change so it does not run in reply.
        /// </summary>
        private void fast_cad_2_CheckedChanged(object sender, EventArgs e)
        {
            if (fast_cad_2.Checked == true)
            {
                fast_check2.CheckedChanged -= new EventHandler(fast_check2_CheckedChanged);
                fast_check2.Checked = true;
                fast_check2.CheckedChanged += new EventHandler(fast_check2_CheckedChanged);
            }
            else
            {
                if (fast_cad_1.Checked == false)
                {
                    fast_check2.CheckedChanged -= new EventHandler(fast_check2_CheckedChanged);
                    fast_check2.Checked = false;
                    fast_check2.CheckedChanged += new EventHandler(fast_check2_CheckedChanged);
                }
            }
        }

        /// <summary>
        /// The Excel export checkbox drives its two sub-options the same way the CAD checkbox does:
        /// checking selects the first, and unchecking clears both with their handlers detached.
        /// </summary>
        private void fast_check1_CheckedChanged(object sender, EventArgs e)
        {
            if (fast_check1.Checked == true)
            {
                fast_excel_1.CheckedChanged -= new EventHandler(fast_excel_1_CheckedChanged);
                fast_excel_1.Checked = true;
                fast_excel_1.CheckedChanged += new EventHandler(fast_excel_1_CheckedChanged);
            }
            else
            {
                fast_excel_1.CheckedChanged -= new EventHandler(fast_excel_1_CheckedChanged);
                fast_excel_2.CheckedChanged -= new EventHandler(fast_excel_2_CheckedChanged);
                fast_excel_1.Checked = false;
                fast_excel_2.Checked = false;
                fast_excel_1.CheckedChanged += new EventHandler(fast_excel_1_CheckedChanged);
                fast_excel_2.CheckedChanged += new EventHandler(fast_excel_2_CheckedChanged);
            }
        }


        /// <summary>
        /// Checking the first Excel sub-option turns Excel export on. Unchecking it clears Excel
        /// export only when the second sub-option is off as well.
        /// </summary>
        private void fast_excel_1_CheckedChanged(object sender, EventArgs e)
        {
            if (fast_excel_1.Checked == true)
            {
                fast_check1.CheckedChanged -= new EventHandler(fast_check1_CheckedChanged);
                fast_check1.Checked = true;
                fast_check1.CheckedChanged += new EventHandler(fast_check1_CheckedChanged);
            }
            else
            {
                if (fast_excel_2.Checked == false)
                {
                    fast_check1.CheckedChanged -= new EventHandler(fast_check1_CheckedChanged);
                    fast_check1.Checked = false;
                    fast_check1.CheckedChanged += new EventHandler(fast_check1_CheckedChanged);
                }
            }
        }


        /// <summary>
        /// Mirror of the first Excel sub-option. fast_check1_CheckedChanged is detached around the
        /// change so it does not undo it.
        /// </summary>
        private void fast_excel_2_CheckedChanged(object sender, EventArgs e)
        {
            if (fast_excel_2.Checked == true)
            {
                fast_check1.CheckedChanged -= new EventHandler(fast_check1_CheckedChanged);
                fast_check1.Checked = true;
                fast_check1.CheckedChanged += new EventHandler(fast_check1_CheckedChanged);
            }

            else
            {
                if (fast_excel_1.Checked == false)
                {
                    fast_check1.CheckedChanged -= new EventHandler(fast_check1_CheckedChanged);
                    fast_check1.Checked = false;
                    fast_check1.CheckedChanged += new EventHandler(fast_check1_CheckedChanged);
                }
            }

        }


        /// <summary>
        /// The four CheckStateChanged handlers share one rule: at least one of Excel, CAD, Google
        /// and SHAPE export must stay checked.
        /// </summary>
        private void fast_check4_CheckStateChanged(object sender, EventArgs e)
        {
            // All four clear means this checkbox was the last one on, so the change is rejected.
            if (fast_check4.Checked == false && fast_check1.Checked == false && fast_check2.Checked == false && fast_check3.Checked == false)
            {
                MessageBox.Show(EUinit(12), " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // The box that was just cleared is checked again. The condition is then false, so
                // the handler running again does nothing more.
                fast_check4.Checked = true;
                return;
            }
        }
        private void fast_check3_CheckStateChanged(object sender, EventArgs e)
        {
            if (fast_check3.Checked == false && fast_check1.Checked == false && fast_check2.Checked == false && fast_check4.Checked == false)
            {
                MessageBox.Show(EUinit(12), " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                fast_check3.Checked = true;
                return;
            }
        }


        private void fast_check2_CheckStateChanged(object sender, EventArgs e)
        {
            if (fast_check2.Checked == false && fast_check1.Checked == false && fast_check4.Checked == false && fast_check3.Checked == false)
            {
                MessageBox.Show(EUinit(12), " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                fast_check2.Checked = true;
                return;
            }

        }

        private void fast_check1_CheckStateChanged(object sender, EventArgs e)
        {
            if (fast_check1.Checked == false && fast_check2.Checked == false && fast_check4.Checked == false && fast_check3.Checked == false)
            {
                MessageBox.Show(EUinit(12), " ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                fast_check1.Checked = true;
                return;
            }
        }


        #endregion
    }
}
