/*
 * Builds a Korean-language settings form: the constructor labels its tabs, check boxes and export
 * options, then calls SettingName to pick 19 export column names and store them as one
 * comma-separated string under two registry keys. Two pairs of list boxes hold column names: a
 * pool (ex_basicop, shp_basicop) and a chosen list (ex_selectop, shp_selectop). The move and
 * reorder handlers shift names between or within the Excel pair and then call ex_grid, which
 * copies the chosen order into 19 numbered labels and shows both list counts; shp_grid does the
 * same for the SHP pair. EUinit maps small integer codes to the message and caption text that
 * every message box here shows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OpenNETCF.Desktop.Communication;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using DevExpress.XtraGrid.Views.Base;

namespace GeoUtil2._0
{
    public partial class general_option : XtraForm
    {
        /// <summary>
        /// The method argument is only stored in str_ at the end; all other work is fixed
        /// labelling, so the form is set up the same way whatever string is passed.
        /// </summary>
        public general_option(String method)
        {
            InitializeComponent();
            // Changes the UI culture of the whole current thread, not just this form, so
            // culture-dependent resource lookups made later on this thread use Korean; it runs
            // after InitializeComponent, so lookups that call already made are not affected.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ko");
            this.Text=@"지오유틸2 설정"; 
            //일반
            gen_check1.Text=@"가져온 파일을 삭제합니다 (장비)";
            gen_check2.Text=@"jxl 파일을 저장 합니다."; 
            gen_check3.Text=@"dc 파일을 저장합니다.";
            gen_check4.Text=@"job 파일을 저장 합니다.";
            //탭
            general_option_tab.TabPages[0].Text=@"일반";
            // Tab indexes 0 to 2 assume the tab control has at least three pages; a missing page
            // makes the indexer throw inside the constructor.
            general_option_tab.TabPages[1].Text=@"사용자 정의";
            general_option_tab.TabPages[2].Text =@"빠른 내보내기";
            //기본
            fast_excel_1.Text=@"기본";
            fast_excel_2.Text=@"사용자 지정";
            fast_cad_1.Text =@"dxf 포맷";
            fast_cad_2.Text=@"스크립트";
            fast_check4.Text=@"SHAPE (사용자 지정)";
            // Any argument other than 1 selects the Korean column names, and the call also
            // rewrites both registry values and empties both pool list boxes each time the form is
            // built.
            SettingName(2);

           
            point_check.Text = @"포인트";
            p_name_check.Text=@"포인트 명";
            ele_check.Text=@"표고";
            code_check.Text=@"코드";
            pre_check.Text=@"현황선 작성";
            labelControl2.Text=@"문자 높이";
            labelControl3.Text=@"포인트 크기";
            
            //자리수
            labelControl8.Text = @"자리수"; labelControl8.Location = new System.Drawing.Point(174, 31);
            // Items 0 and 1 must exist in rb_radio's item list, otherwise the indexer throws; the
            // two descriptions label the 2D and 3D choices.
            rb_radio.Properties.Items[0].Description = @"2D(무)"; rb_radio.Properties.Items[1].Description = @"3D(유)";
            // The constructor argument is kept in str_; none of the labelling above depends on it.
            str_ = method;
            
        }
        /// <summary>
        /// Chooses English header names when t is 1 and Korean ones for every other value, then
        /// joins the 19 names in one fixed order and writes that string as the same named value
        /// under both the Excel and SHP keys, so both custom-column settings start from identical
        /// names.
        /// </summary>
        public void SettingName(int t)
        {
            if (t== 1)
            {
                X = @"X"; Y = @"Y"; z = @"Z"; Epoch = @"Epoch"; po = @"PDOP"; Lat = @"Latitude"; Lon = @"Longitude";
                ID = @"ID"; Ob = @"Observations"; stT = @"Observation Start time";
                enT = @"Observation End time"; etc = @"etc."; number = @"Session Number";
                avg = @"The average session"; hori = @"Horizontal Accuracy";
                vit = @"Vertical Accuracy";
                code = @"Code Name";
                pn = @"Point Name";
                sta = @"Satellite Number";
            }
            else
            {
                X = @"X좌표"; Y = @"Y좌표"; z = @"Z좌표"; Epoch = @"Epoch수"; po = @"PDOP"; Lat = @"위도"; Lon = @"경도";
                ID = @"관측ID"; Ob = @"관측값"; stT = @"관측시작시간";
                enT = @"관측종료시간"; etc = @"비고"; number = @"세션번호";
                avg = @"세션평균"; hori = @"수평정밀도(cm)";
                vit = @"수직정밀도(cm)";
                code = @"코드명"; pn = @"포인트명"; sta = @"위성수";
            }
            // Registry access sits in the try because CreateSubKey under HKEY_LOCAL_MACHINE can
            // throw, for example without write permission; the empty catch then returns silently,
            // with the pool lists already cleared and possibly only the Excel value written.
            try
            {
                // Both pool lists are emptied here and are not refilled by this method, so
                // anything that fills them has to run after SettingName to keep its items.
                shp_basicop.Items.Clear(); ex_basicop.Items.Clear();
                //엑셀 사용자 지정
                regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\Excel\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                string result = null;
                // Example with t = 1: the value starts "Point Name,X,Y,Z,Latitude,Longitude,Code
                // Name,ID,..." and ends "...,Horizontal Accuracy,Vertical Accuracy"; none of the
                // names contains a comma, so splitting on commas gives back exactly 19 names.
                result = pn + @"," + X + @"," + Y + @"," + z + @"," + Lat + @"," + Lon + @"," + code + @"," + ID + @"," + sta + @"," + etc + @"," + Epoch + @"," + po + @"," + Ob + @"," + stT + @"," + enT + @"," + number + @"," + avg + @"," + hori + @"," + vit;
                regKey.SetValue(@"사용자정의_컬럼", result, Microsoft.Win32.RegistryValueKind.String);
                // The key is closed before regKey is reused for the SHP key, so the Excel handle
                // is released rather than overwritten while still open.
                regKey.Close();
                //SHP
                regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\SHP\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                result = null;
                // The string is rebuilt from the same fields in the same order, so the SHP value
                // is identical to the Excel value.
                result = pn + @"," + X + @"," + Y + @"," + z + @"," + Lat + @"," + Lon + @"," + code + @"," + ID + @"," + sta + @"," + etc + @"," + Epoch + @"," + po + @"," + Ob + @"," + stT + @"," + enT + @"," + number + @"," + avg + @"," + hori + @"," + vit;
                regKey.SetValue(@"사용자정의_컬럼", result, RegistryValueKind.String);
                regKey.Close();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Returns the text for codes 0 to 18, used as both message bodies and captions; any other
        /// code matches no case and returns the empty string. Example: the move handlers pair code
        /// 6 as the message with code 7 as the caption.
        /// </summary>
        public String EUinit(int type)
        {
            String TITLE = "";
            switch (type)
            {
                case 0: { TITLE =@"개체 참조가 개체의 인스턴스로 설정되지 않았습니다."; break; }
                case 1: { TITLE=@"Microsoft Excel 2003 이상이 설치되어있어야합니다."; break; }
                case 2: { TITLE=@"오류"; break; }
                case 3: { TITLE=@"~가 존재 하지않아 '바탕화면'으로 저장됩니다"; break; }
                case 4: { TITLE=@"선택한 경로에 저장하시겠습니까 ?"; break; }
                case 5: { TITLE=@"저장경로 설정"; break; }
                case 6: { TITLE=@"항목을 선택하여주세요"; break; }
                case 7: { TITLE=@"선택 오류 "; break; }
                case 8: { TITLE=@"제일 처음입니다."; break; }
                case 9: { TITLE=@"제일 마지막입니다."; break; }
                case 10: { TITLE = @"알림"; break; }
                case 11: { TITLE = @"파일 항목이 선택되지 않았습니다."; break; }
                case 12: { TITLE = @"최소 하나의 항목은 선택되어 있어야합니다."; break; }
                case 13: { TITLE=@"경로가 선택되지 않았습니다."; break; }
                case 14: { TITLE = @"경로선택오류"; break; }
                case 15: { TITLE = @"사용자 정의"; break; }
                case 16: { TITLE = @"저장경로"; break; }
                case 17: { TITLE = @"가져온파일"; break; }
                case 18: { TITLE = @"스크립트"; break; }
            }
            return TITLE;
        }
        /*버튼클릭*/
        private void other_path_btn_Click(object sender, EventArgs e)
        {
            String other = null;
            // A folder picker is used despite the variable name; the chosen folder reaches
            // gen_save_path_textbox only after OK in the picker and Yes in the confirmation, so
            // cancelling either step leaves the text box unchanged.
            FolderBrowserDialog saveFileDialog1 = new FolderBrowserDialog();
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                other = saveFileDialog1.SelectedPath;
                // A null path shows message 13 with caption 14 instead of asking for confirmation.
                if (other == null)
                {
                    MessageBox.Show(EUinit(13), EUinit(14), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    if (DialogResult.Yes == MessageBox.Show(EUinit(4), EUinit(5), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        gen_save_path_textbox.Text = other;
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors ex_selectop into the fixed labels ex_option1 to ex_option19: item p goes to
        /// label p+1, labels past the last item are blanked, and items beyond the 19th are not
        /// shown because the switch has no case for them. Example: with 3 chosen items, labels 1 to
        /// 3 get their text, the second loop blanks labels 4 to 19, and B_label reads "(3)".
        /// </summary>
        private void ex_grid() { //리스트체크
            // The empty case must blank all 19 labels here, because the blanking loop below only
            // runs inside the Count > 0 branch.
            if (ex_selectop.Items.Count == 0)
            {
                ex_option1.Text = ""; ex_option2.Text = ""; ex_option3.Text = ""; ex_option4.Text = ""; ex_option5.Text = ""; ex_option6.Text = ""; ex_option7.Text = ""; ex_option8.Text = ""; ex_option9.Text = ""; ex_option10.Text = ""; ex_option11.Text = "";
                ex_option12.Text = ""; ex_option13.Text = ""; ex_option14.Text = ""; ex_option15.Text = ""; ex_option16.Text = ""; ex_option17.Text = ""; ex_option18.Text = ""; ex_option19.Text = ""; 
            }
            int count = 0;
            if (ex_selectop.Items.Count > 0)
            {
                for (int p = 0; p < ex_selectop.Items.Count; p++)
                {
                    switch (p)
                    {
                        case 0: { ex_option1.Text = ex_selectop.Items[p].ToString(); break; }
                        case 1: { ex_option2.Text = ex_selectop.Items[p].ToString(); break; }
                        case 2: { ex_option3.Text = ex_selectop.Items[p].ToString(); break; }
                        case 3: { ex_option4.Text = ex_selectop.Items[p].ToString(); break; }
                        case 4: { ex_option5.Text = ex_selectop.Items[p].ToString(); break; }
                        case 5: { ex_option6.Text = ex_selectop.Items[p].ToString(); break; }
                        case 6: { ex_option7.Text = ex_selectop.Items[p].ToString(); break; }
                        case 7: { ex_option8.Text = ex_selectop.Items[p].ToString(); break; }
                        case 8: { ex_option9.Text = ex_selectop.Items[p].ToString(); break; }
                        case 9: { ex_option10.Text = ex_selectop.Items[p].ToString(); break; }
                        case 10: { ex_option11.Text = ex_selectop.Items[p].ToString(); break; }
                        case 11: { ex_option12.Text = ex_selectop.Items[p].ToString(); break; }
                        case 12: { ex_option13.Text = ex_selectop.Items[p].ToString(); break; }
                        case 13: { ex_option14.Text = ex_selectop.Items[p].ToString(); break; }
                        case 14: { ex_option15.Text = ex_selectop.Items[p].ToString(); break; }
                        case 15: { ex_option16.Text = ex_selectop.Items[p].ToString(); break; }
                        case 16: { ex_option17.Text = ex_selectop.Items[p].ToString(); break; }
                        case 17: { ex_option18.Text = ex_selectop.Items[p].ToString(); break; }
                        case 18: { ex_option19.Text = ex_selectop.Items[p].ToString(); break; }
                    }
                    count++;
                }
                // count now equals Items.Count, since it grew once per item, so this loop starts
                // at the first unused label; with 19 or more items it does nothing.
                for (int u = count; u < 19; u++)
                {
                    switch (u)
                    {
                        case 0: { ex_option1.Text = ""; break; }
                        case 1: { ex_option2.Text = ""; break; }
                        case 2: { ex_option3.Text = ""; break; }
                        case 3: { ex_option4.Text = ""; break; }
                        case 4: { ex_option5.Text = ""; break; }
                        case 5: { ex_option6.Text = ""; break; }
                        case 6: { ex_option7.Text = ""; break; }
                        case 7: { ex_option8.Text = ""; break; }
                        case 8: { ex_option9.Text = ""; break; }
                        case 9: { ex_option10.Text = ""; break; }
                        case 10: { ex_option11.Text = ""; break; }
                        case 11: { ex_option12.Text = ""; break; }
                        case 12: { ex_option13.Text = ""; break; }
                        case 13: { ex_option14.Text = ""; break; }
                        case 14: { ex_option15.Text = ""; break; }
                        case 15: { ex_option16.Text = ""; break; }
                        case 16: { ex_option17.Text = ""; break; }
                        case 17: { ex_option18.Text = ""; break; }
                        case 18: { ex_option19.Text = ""; break; }
                    }
                }
            }
            // Counts are shown in parentheses, for example "(16)" when 16 names remain in the
            // pool.
            A_label.Text = @"(" + ex_basicop.Items.Count.ToString() + ")";
            B_label.Text = @"(" + ex_selectop.Items.Count.ToString() + ")";
        }
        /// <summary>
        /// Same procedure as ex_grid, applied to shp_selectop, the shp_option1 to shp_option19
        /// labels, and C_label and D_label for the pool and chosen counts.
        /// </summary>
        private void shp_grid()
        {
            if (shp_selectop.Items.Count == 0)
            {
                shp_option1.Text = ""; shp_option2.Text = ""; shp_option3.Text = ""; shp_option4.Text = ""; shp_option5.Text = ""; shp_option6.Text = ""; shp_option7.Text = ""; shp_option8.Text = ""; shp_option9.Text = ""; shp_option10.Text = ""; shp_option11.Text = "";
                shp_option12.Text = ""; shp_option13.Text = ""; shp_option14.Text = ""; shp_option15.Text = ""; shp_option16.Text = ""; shp_option17.Text = ""; shp_option18.Text = ""; shp_option19.Text = "";
            }
            int count = 0;
            if (shp_selectop.Items.Count > 0)
            {
              
                for (int p = 0; p < shp_selectop.Items.Count; p++)
                {
                    switch (p)
                    {
                        case 0: { shp_option1.Text = shp_selectop.Items[p].ToString(); break; }
                        case 1: { shp_option2.Text = shp_selectop.Items[p].ToString(); break; }
                        case 2: { shp_option3.Text = shp_selectop.Items[p].ToString(); break; }
                        case 3: { shp_option4.Text = shp_selectop.Items[p].ToString(); break; }
                        case 4: { shp_option5.Text = shp_selectop.Items[p].ToString(); break; }
                        case 5: { shp_option6.Text = shp_selectop.Items[p].ToString(); break; }
                        case 6: { shp_option7.Text = shp_selectop.Items[p].ToString(); break; }
                        case 7: { shp_option8.Text = shp_selectop.Items[p].ToString(); break; }
                        case 8: { shp_option9.Text = shp_selectop.Items[p].ToString(); break; }
                        case 9: { shp_option10.Text = shp_selectop.Items[p].ToString(); break; }
                        case 10: { shp_option11.Text = shp_selectop.Items[p].ToString(); break; }
                        case 11: { shp_option12.Text = shp_selectop.Items[p].ToString(); break; }
                        case 12: { shp_option13.Text = shp_selectop.Items[p].ToString(); break; }
                        case 13: { shp_option14.Text = shp_selectop.Items[p].ToString(); break; }
                        case 14: { shp_option15.Text = shp_selectop.Items[p].ToString(); break; }
                        case 15: { shp_option16.Text = shp_selectop.Items[p].ToString(); break; }
                        case 16: { shp_option17.Text = shp_selectop.Items[p].ToString(); break; }
                        case 17: { shp_option18.Text = shp_selectop.Items[p].ToString(); break; }
                        case 18: { shp_option19.Text = shp_selectop.Items[p].ToString(); break; }
                    }
                    count++;
                }
                for (int u = count; u < 19; u++)
                {
                    switch (u)
                    {
                        case 0: { shp_option1.Text = ""; break; }
                        case 1: { shp_option2.Text = ""; break; }
                        case 2: { shp_option3.Text = ""; break; }
                        case 3: { shp_option4.Text = ""; break; }
                        case 4: { shp_option5.Text = ""; break; }
                        case 5: { shp_option6.Text = ""; break; }
                        case 6: { shp_option7.Text = ""; break; }
                        case 7: { shp_option8.Text = ""; break; }
                        case 8: { shp_option9.Text = ""; break; }
                        case 9: { shp_option10.Text = ""; break; }
                        case 10: { shp_option11.Text = ""; break; }
                        case 11: { shp_option12.Text = ""; break; }
                        case 12: { shp_option13.Text = ""; break; }
                        case 13: { shp_option14.Text = ""; break; }
                        case 14: { shp_option15.Text = ""; break; }
                        case 15: { shp_option16.Text = ""; break; }
                        case 16: { shp_option17.Text = ""; break; }
                        case 17: { shp_option18.Text = ""; break; }
                        case 18: { shp_option19.Text = ""; break; }
                    }
                }
            }
            C_label.Text = @"(" + shp_basicop.Items.Count.ToString() + ")";
            D_label.Text = @"(" + shp_selectop.Items.Count.ToString() + ")";
        }
        /// <summary>
        /// Moves the selected pool names to the end of the chosen list, in the order SelectedItems
        /// returns them, then refreshes the labels.
        /// </summary>
        private void r_move_Click(object sender, EventArgs e)///ex 리스트박스
        {
            // SelectedIndex is -1 when nothing is selected; here it is compared as text, "-1".
            String index = ex_basicop.SelectedIndex.ToString();//선택
            if (index == "-1")//선택이 안되어있을 경우
            {
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//선택항목이 없을 경우
            }
            else
            {
                int count = ex_basicop.SelectedItems.Count;
                // The selected names are copied first because removing items from ex_basicop
                // changes SelectedItems, so iterating it directly while removing would skip items
                // or run past its end.
                List<String> templist = new List<string>();
                for (int p = 0; p < count; p++)
                {
                    templist.Add(ex_basicop.SelectedItems[p].ToString());
                }
                foreach (String st in templist)
                {
                    ex_selectop.Items.Add(st);
                    // Remove deletes the first item equal to st, so when the pool holds duplicate
                    // names a different copy than the selected one may be removed.
                    ex_basicop.Items.Remove(st);
                }
            }
            // ex_grid runs even after the no-selection warning, so the labels and counts are
            // refreshed either way.
            ex_grid();
        }
        /// <summary>
        /// Moves every pool name to the chosen list, appended after any names already chosen and
        /// keeping the pool's order; with an empty pool only the refresh happens.
        /// </summary>
        private void rr_move_Click(object sender, EventArgs e)///ex 리스트박스
        {
            List<String> templist = new List<string>();
            for (int delete = 0; delete < ex_basicop.Items.Count; delete++)
            {
                templist.Add(ex_basicop.Items[delete].ToString());
            }
            // Clearing after copying is safe because templist already holds every name.
            ex_basicop.Items.Clear();
            foreach (String st in templist)
            {
                ex_selectop.Items.Add(st);
            }
            ex_grid();
        }
        /// <summary>
        /// Reverse of r_move: returned names are appended at the end of the pool, not put back at
        /// their earlier positions.
        /// </summary>
        private void l_move_Click(object sender, EventArgs e)///ex 리스트박스
        {
            String index = ex_selectop.SelectedIndex.ToString();//선택
            if (index == "-1")//선택이 안되어있을 경우
            {
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//선택항목이 없을 경우
            }
            else
            {
                int count = ex_selectop.SelectedItems.Count;
                List<String> templist = new List<string>();
                for (int p = 0; p < count; p++)
                {
                    templist.Add(ex_selectop.SelectedItems[p].ToString());
                }
                foreach (String st in templist)
                {
                    ex_basicop.Items.Add(st);
                    ex_selectop.Items.Remove(st);
                }
            }
            ex_grid();
        }
        /// <summary>
        /// Reverse of rr_move: every chosen name goes back to the end of the pool, leaving the
        /// chosen list and all 19 labels empty after the refresh.
        /// </summary>
        private void ll_move_Click(object sender, EventArgs e)///ex 리스트박스
        {
            List<String> templist = new List<string>();
            for (int delete = 0; delete < ex_selectop.Items.Count; delete++)
            {
                templist.Add(ex_selectop.Items[delete].ToString());
            }
            ex_selectop.Items.Clear();
            foreach (String st in templist)
            {
                ex_basicop.Items.Add(st);
            }
            ex_grid();
        }
        /// <summary>
        /// Moves the selected chosen name one place up by removing it and inserting it at index
        /// minus one, then reselects it so repeated clicks keep moving the same name. Example:
        /// selecting C in [A, B, C] gives [A, C, B] with index 1 selected.
        /// </summary>
        private void up_btn_Click(object sender, EventArgs e)
        {
            String index = ex_selectop.SelectedIndex.ToString();
            if (index == "-1")
            {
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int selectedIndex = ex_selectop.SelectedIndex;
            object selectedItem;
            // At index 0 nothing moves; message 8 is shown with caption 7.
            if (selectedIndex > 0)
            {
                selectedItem = ex_selectop.Items[selectedIndex];
                ex_selectop.Items.RemoveAt(selectedIndex);
                ex_selectop.Items.Insert(selectedIndex - 1, selectedItem);
                ex_selectop.SelectedIndex = selectedIndex - 1;
                // ex_grid runs after the move so the numbered labels follow the new order.
                ex_selectop.Update();
                ex_grid();
            }
            else
            {
                MessageBox.Show(EUinit(8), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } 
        }
        /// <summary>
        /// Mirror of up_btn_Click: the item is reinserted at index plus one, and the last item, at
        /// Count minus 1, cannot move down and shows message 9 instead.
        /// </summary>
        private void down_btn_Click(object sender, EventArgs e)
        {
            String index = ex_selectop.SelectedIndex.ToString();
            if (index == "-1")
            {
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            int selectedIndex = ex_selectop.SelectedIndex;
            object selectedItem;
            if (selectedIndex < ex_selectop.Items.Count - 1)
            {
                selectedItem = ex_selectop.Items[selectedIndex];
                ex_selectop.Items.RemoveAt(selectedIndex);
                ex_selectop.Items.Insert(selectedIndex + 1, selectedItem);
                ex_selectop.SelectedIndex = selectedIndex + 1;
                ex_selectop.Update();
                ex_grid();
            }
            else
            {
                MessageBox.Show(EUinit(9), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Only closes the form; this handler writes neither the save path nor the list contents
        /// anywhere.
        /// </summary>
        private void cancle_btn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
