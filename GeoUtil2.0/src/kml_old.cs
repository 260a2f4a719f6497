/*
 * Turns one input file into a KML file in the save folder named in the registry, or on the desktop
 * when that folder is missing. An .stf input is handled by reading the shapefiles it lists into
 * the point, polyline and polygon fields and handing them to Stf_Make_Kml2; any other input is
 * parsed with JobXML and passed to Make_Kml together with a style index. The constructor stores
 * the path and whether it lives on a device reached through RAPI, Load restores the "open after
 * create" option, and every style button goes through kml_ to kml_make. When the source is on the
 * device, kml_make points file_name at a local copy for the run and sets it back to the device
 * path before it returns.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using OpenNETCF.Desktop.Communication;

using EGIS.ShapeFileLib; //shp파일 

namespace GeoUtil2._0
{
    public partial class kml_old : XtraForm
    {
        /// <summary>
        /// Path passed in by the caller. kml_make swaps it for the local copy while it runs and
        /// then restores it, so each click starts again from this path.
        /// </summary>
        private string file_name;
        /// <summary>
        /// Shared by every registry read and write in the form; each use opens it, reads or writes,
        /// and closes it again.
        /// </summary>
        private RegistryKey regKey;
        /// <summary>
        /// Only used when pcNpda is true, to test for files on the device and copy them down.
        /// </summary>
        private RAPI rapi;
        private JobXML _jobXml = null;
        /// <summary>
        /// True when file_name is a path on the connected device rather than on this PC; it decides
        /// where existence checks run and whether copies are made and later deleted.
        /// </summary>
        private bool pcNpda;
        /// <summary>
        /// Set to true whenever kml_make starts; nothing in this form sets it back to false.
        /// </summary>
        public bool fx_run;
       
        /// <summary>
        /// Geometry filled by ReadShpAndConvertDXF and passed to Stf_Make_Kml2; each call of that
        /// method replaces all of these with new, empty objects first.
        /// </summary>
        internal PointObject pointSet = new PointObject();
        internal List<PolylineObject> polylineSet = new List<PolylineObject>();
        internal List<PolygonObject> polygonSet = new List<PolygonObject>();

        /// <summary>
        /// Attribute lists that run parallel to the geometry: one entry is added per .dbf record,
        /// in file order, so the Nth entry goes with the Nth shape record read.
        /// </summary>
        internal PointInfo pointInfo = new PointInfo();
        internal polylineinfo polylineInfo = new polylineinfo();
        internal polygoninfo polygonInfo = new polygoninfo();
        /// <summary>
        /// Stores the count and path of each shapefile read by the last ReadShpAndConvertDXF call.
        /// </summary>
        private ShpFileList shpList = new ShpFileList();

        public kml_old(string file_names, RAPI tmp_apid, bool tmp_pcNpda)
        {
            InitializeComponent();

            // ApplyResources in InitializeComponent has already run with the previous UI culture,
            // so this setting changes the culture for forms built later on this thread, not the
            // captions already loaded here.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            this.Text = "KML 변환";
            file_view_check.Text = "생성 후 바로보기";

            file_name = file_names;
            rapi = tmp_apid;
            pcNpda = tmp_pcNpda;

            // An .stf input shows a single button, so the form is made shorter and the check box
            // is moved up to stay inside it.
            if (Path.GetFileName(file_name).Contains(".stf"))
            {
                this.Height = 150;
                file_view_check.Location = new System.Drawing.Point(12, 80);
            }
        }
        /// <summary>
        /// Returns a message text by index; an index outside 0 to 16 returns an empty string. Index
        /// 16 also serves as the registry value name for the save folder, and index 0 is compared
        /// with an exception message in kml_make, so changing those two texts changes behaviour,
        /// not just wording.
        /// </summary>
        public string EUinit(int type)
        {
            string tmp_txt = "";

            switch (type)
            {
                case 0: tmp_txt = "개체 참조가 개체의 인스턴스로 설정되지 않았습니다."; break;
                case 1: tmp_txt = "설정파일 형식 오류"; break;
                case 2: tmp_txt = "이 위치에 파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?"; break;
                case 3: tmp_txt = "파일생성이 완료 되었습니다."; break;
                case 4: tmp_txt = "파일은 다른 프로세스에서 사용 중이므로 프로세스에서 액세스할 수 없습니다."; break;
                case 5: tmp_txt = "파일이 열려 있습니다"; break;
                case 6: tmp_txt = "파일 저장 에러"; break;
                case 7: tmp_txt = "파일변환이 완료 되었습니다"; break;
                case 8: tmp_txt = "파일을 선택하여주세요."; break;
                case 9: tmp_txt = "가져온파일"; break;
                case 10: tmp_txt = "경로선택오류"; break;
                case 11: tmp_txt = "파일명 체크"; break;
                case 12: tmp_txt = "~가 존재 하지않아 '바탕화면'으로 저장됩니다"; break;
                case 13: tmp_txt = "알림"; break;
                case 14: tmp_txt = "빠른 내보내기가 완료되었습니다."; break;
                case 15: tmp_txt = "이미 등록되어 있는 파일이 있습니다."; break;
                case 16: tmp_txt = "저장경로"; break;
            }

            return tmp_txt;
        }
        /// <summary>
        /// Load restores the check box and trims the buttons. Setting Checked here raises
        /// CheckedChanged when the value changes, which writes the same value straight back to the
        /// registry.
        /// </summary>
        private void kml_old_Load(object sender, EventArgs e)
        {
            filename_label.Text = Path.GetFileName(file_name);

            string tmp_view = null;

            // Opened read-only. A missing key leaves the check box at its designer default.
            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\file_view\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                try
                {
                    // A missing value makes GetValue return null and ToString throw; the empty
                    // catch then leaves the check box unchanged.
                    tmp_view = regKey.GetValue("kml_view").ToString();
                    // Only the exact string "true" checks the box. "True" or any other text
                    // unchecks it, which matches the lowercase strings written in
                    // file_view_check_CheckedChanged.
                    if (tmp_view == "true")
                    {
                        file_view_check.Checked = true;
                    }
                    else
                    {
                        file_view_check.Checked = false;
                    }
                }
                catch (Exception)
                {
                }

                regKey.Close();
            }

            // This tests the full path, not only the file name, so the .stf layout is chosen
            // whenever ".stf" appears anywhere in it. ppl_btn becomes the only button, and its new
            // caption matches none of the captions in kml_, so it always sends index 0.
            if (file_name.Contains(".stf"))
            {
                ppl_btn.Text = " KML 생성 ";
                pl_btn.Visible = false;
                pp_btn.Visible = false;
                p_btn.Visible = false;
                l_btn.Visible = false;
            }
        }
        /// <summary>
        /// Runs a whole conversion: it reads the settings, makes a local copy when the source is on
        /// the device, builds the KML, opens it or reports success, deletes the copies the settings
        /// do not keep, and restores file_name. index_ only matters for the JobXML path; the .stf
        /// path ignores it.
        /// </summary>
        public void kml_make(int index_)
        {
            // Each keep flag starts true and is cleared only by a registry value that exists and
            // is not "True". A missing value throws inside the try below, so it also leaves the
            // flag true.
            bool job_save = true;     //job 삭제 체크여부
            bool dc_save = true;
            bool jobxl_save = true;

            fx_run = true;
            string path_ = null;
            string path2_ = null;
            string tmp_job = null;
            string tmp_dc = null;

            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                if (regKey.ValueCount > 0)
                {
                    // The save folder comes from the value named by EUinit(16). If that folder
                    // does not exist, the user is told and the desktop is used. If the value is
                    // missing, ToString throws NullReferenceException and the catch also picks the
                    // desktop. Other exceptions, a missing key or an empty key leave path_ null.
                    try { path_ = regKey.GetValue(EUinit(16)).ToString(); if (!Directory.Exists(path_)) { MessageBox.Show("'" + path_ + "' " + EUinit(12), EUinit(13), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); path_ = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop); } }
                    catch (Exception ex) { if (ex is NullReferenceException || ex.Message == EUinit(0)) { path_ = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop); } }
                    try { if (regKey.GetValue(EUinit(16)).ToString() != "True") { } } catch (Exception) { }
                    // Example: jxl = "False" clears jobxl_save, so the copied main file is deleted
                    // after conversion; with no jxl value at all, the copy is kept.
                    try { if (regKey.GetValue("jxl").ToString() != "True") { jobxl_save = false; } } catch (Exception) { }
                    try { if (regKey.GetValue("job").ToString() != "True") { job_save = false; } } catch (Exception) { }
                    try { if (regKey.GetValue("dc").ToString() != "True") { dc_save = false; } } catch (Exception) { }
                }

                regKey.Close();
            }

            // When the source file is not found, every branch below is skipped and the method only
            // restores file_name.
            bool pda_exist = true;
            if (pcNpda)
            {
                if (rapi.DeviceFileExists(file_name)) { pda_exist = true; }
                else { pda_exist = false; }
            }
            else
            {
                if (File.Exists(file_name)) { pda_exist = true; }
                else { pda_exist = false; }
            }

            // Holds the caller's path so that it can be restored on every exit, because file_name
            // may be switched to the local copy.
            path2_ = file_name;

            if (pda_exist == true)
            {
                // The .job and .dc files share the source's folder and base name. For \Jobs\site.x
                // on the device, these become \Jobs\site.job and \Jobs\site.dc.
                tmp_job = Path.GetDirectoryName(file_name) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".job";
                tmp_dc = Path.GetDirectoryName(file_name) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".dc";

                if (pcNpda)
                {
                    // The device file and any .job or .dc sibling are copied into the save folder
                    // and overwrite earlier copies; each sibling is copied only if it exists on
                    // the device.
                    rapi.CopyFileFromDevice(path_ + "\\" + Path.GetFileName(file_name), file_name, true);
                    if (rapi.DeviceFileExists(tmp_job)) { rapi.CopyFileFromDevice(path_ + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".job", tmp_job, true); }
                    if (rapi.DeviceFileExists(tmp_dc)) { rapi.CopyFileFromDevice(path_ + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".dc", tmp_dc, true); }

                    // From here on file_name names the local copy, so the parsers below read from
                    // the PC and the KML takes the same base name.
                    file_name = path_ + "\\" + Path.GetFileName(file_name);
                }
                else
                {
                    file_name = path2_;
                    if (path_ != Path.GetDirectoryName(file_name))
                    {
                    }
                }

                // An .stf name takes the shapefile route; every other file goes to JobXML.
                if (Path.GetFileName(file_name).Contains(".stf"))
                {
                    string tmp_kml_name = null;
                    tmp_kml_name = Path.GetFileNameWithoutExtension(file_name) + ".kml";
                    tmp_kml_name = path_ + "\\" + tmp_kml_name;


                    // Splits at the last backslash, so workpath keeps its trailing separator, as
                    // in C:\data\ for C:\data\a.stf.
                    string[] file_dir = GetFileDirAndName(file_name);

                    string workpath = file_dir[0];

                    LayerList layerlist = new LayerList();
                    List<string> shp_files = new List<string>();
                    // Zone, Coord and s5060 are read from layerlist only after GetFileList has
                    // processed the .stf file.
                    shp_files = layerlist.GetFileList(file_name, workpath);

                    int tmpzone = Convert.ToInt32(layerlist.Zone);
                    int tmpcoord = Convert.ToInt32(layerlist.Coord);
                    int tmp5060 = Convert.ToInt32(layerlist.s5060);

                    // Must run before Stf_Make_Kml2, because it rebuilds pointSet, polylineSet,
                    // polygonSet and the info objects that are passed there.
                    ReadShpAndConvertDXF(shp_files);//shp파일을 읽어 옵니다. 

                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
                    if (regKey != null)
                    {
                        try
                        {
                            // The output goes to the save folder (EUinit(16)). A missing value or
                            // a missing folder sends the KML to the desktop.
                            if (Directory.Exists(regKey.GetValue(EUinit(16)).ToString())) { tmp_kml_name = regKey.GetValue(EUinit(16)).ToString() + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml"; }
                            else { tmp_kml_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml"; }
                        }
                        catch (Exception)
                        {
                            tmp_kml_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml";
                        }
                        regKey.Close();
                    }
                    else { tmp_kml_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml"; }

                    file_make_C file = new file_make_C();
                    if (File.Exists(tmp_kml_name))
                    {
                        // If the user answers No, nothing is written and no device copies are
                        // deleted.
                        if (DialogResult.Yes == MessageBox.Show("이 위치에 '" + tmp_kml_name + "' \r\n 파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?", "Google Map 파일 생성", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Overwrite path: the KML is written, then it is opened or a message
                            // is shown, then unwanted local copies are deleted and file_name is
                            // restored. The return keeps execution out of the code that follows.
                            file.Stf_Make_Kml2(tmpcoord, tmpzone, tmp5060, tmp_kml_name, pointSet, polylineSet, polygonSet, pointInfo, polylineInfo, polygonInfo, 0);

                            // When the check box is on, the KML is opened with its associated
                            // program, and any failure to start it is ignored. When the check box
                            // is off, only the completion message is shown.
                            if (file_view_check.Checked)
                            {
                                try { Process.Start(tmp_kml_name); }
                                catch (Exception) { }
                            }
                            else
                            {
                                MessageBox.Show(EUinit(3), EUinit(13), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (pcNpda)
                            {
                                // Only a device run made these copies, so only then are they
                                // removed. The main copy is found by its current local name, and
                                // the .dc and .job copies by the device name's base name in the
                                // save folder; both base names are the same.
                                if (jobxl_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileName(file_name))) { try { File.Delete(path_ + "\\" + Path.GetFileName(file_name)); } catch (Exception) { } } }
                                if (dc_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc"); } }
                                if (job_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job"); } }
                            }

                            // Without this restore, the next click would look for the local copy's
                            // path on the device.
                            file_name = path2_;

                            return;
                        }
                    }
                    else
                    {
                        // New-file path of the .stf route; it does the same steps as the overwrite
                        // path without the question.
                        file.Stf_Make_Kml2(tmpcoord, tmpzone, tmp5060, tmp_kml_name, pointSet, polylineSet, polygonSet, pointInfo, polylineInfo, polygonInfo, 0);

                        if (file_view_check.Checked)
                        {
                            try { Process.Start(tmp_kml_name); }
                            catch (Exception) { }
                        }
                        else
                        {
                            MessageBox.Show(EUinit(3), EUinit(13), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        if (pcNpda)
                        {
                            if (jobxl_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileName(file_name))) { try { File.Delete(path_ + "\\" + Path.GetFileName(file_name)); } catch (Exception) { } } }
                            if (dc_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc"); } }
                            if (job_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job"); } }
                        }
                        file_name = path2_;

                        return;
                    }
                }
                else
                {
                    // When pcNpda is true, this parses the local copy made above, not the device
                    // file.
                    _jobXml = new JobXML(file_name);

                    string tmp_kml_name = null;
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
                    if (regKey != null)
                    {
                        try
                        {
                            if (Directory.Exists(regKey.GetValue(EUinit(16)).ToString())) { tmp_kml_name = regKey.GetValue(EUinit(16)).ToString() + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml"; }
                            else { tmp_kml_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml"; }
                        }
                        catch (Exception)
                        {
                            tmp_kml_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml";
                        }
                        regKey.Close();
                    }
                    else
                    {
                        tmp_kml_name = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml";
                        // This shows the desktop path only when the general settings key is
                        // missing; the .stf route makes the same choice without a message.
                        MessageBox.Show(tmp_kml_name);
                    }

                    file_make_C file = new file_make_C();
                    if (File.Exists(tmp_kml_name))
                    {
                        if (DialogResult.Yes == MessageBox.Show("이 위치에 '" + tmp_kml_name + "' \r\n 파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?", "Google Map 파일 생성", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // The style index chosen by the button is passed through to Make_Kml
                            // as it is.
                            file.Make_Kml(file_name, tmp_kml_name, _jobXml, index_);
                            if (file_view_check.Checked)
                            {
                                try { Process.Start(tmp_kml_name); }
                                catch (Exception) { }
                            }
                            else
                            {
                                MessageBox.Show(EUinit(3), EUinit(13), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            if (pcNpda)
                            {
                                if (jobxl_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileName(file_name))) { try { File.Delete(path_ + "\\" + Path.GetFileName(file_name)); } catch (Exception) { } } }
                                if (dc_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc"); } }
                                if (job_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job"); } }
                            }

                            file_name = path2_;

                            return;
                        }
                    }
                    else
                    {
                        file.Make_Kml(file_name, tmp_kml_name, _jobXml, index_);

                        if (file_view_check.Checked)
                        {
                            try { Process.Start(tmp_kml_name); }
                            catch (Exception) { }
                        }
                        else
                        {
                            MessageBox.Show(EUinit(3), EUinit(13), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        if (pcNpda)
                        {
                            if (jobxl_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileName(file_name))) { try { File.Delete(path_ + "\\" + Path.GetFileName(file_name)); } catch (Exception) { } } }
                            if (dc_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".dc"); } }
                            if (job_save == false) { if (File.Exists(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job")) { File.Delete(path_ + "\\" + Path.GetFileNameWithoutExtension(path2_) + ".job"); } }
                        }
                        file_name = path2_;
                        // Only this new-file branch clears _jobXml; the overwrite branch returns
                        // and keeps it until the next parse.
                        _jobXml = null;
                    }
                }
            }
            // Reached when the source is missing, when the user declines to overwrite, or after
            // the JobXML new-file branch; it makes file_name the caller's path again.
            file_name = path2_;
        }
        #region 버튼
        /// <summary>
        /// Handler shared by all five style buttons. The index comes from the button's caption
        /// text, not from which control was clicked.
        /// </summary>
        public void kml_(object sender, System.EventArgs e)
        {
            SimpleButton tmp_btn = (SimpleButton)sender;
            int job_index = 0;

            // Captions are compared exactly, so the texts loaded from resources must equal these
            // strings. Any other caption, such as the " KML 생성 " text set for .stf, keeps the
            // default index 0.
            if (tmp_btn.Text == "포인트 + 포인트명 + 라인연결")
            {
                job_index = 0;
            }
            else if (tmp_btn.Text == "포인트 + 라인연결")
            {
                job_index = 1;
            }
            else if (tmp_btn.Text == "포인트 + 포인트명")
            {
                job_index = 2;
            }
            else if (tmp_btn.Text == "포인트")
            {
                job_index = 3;
            }
            else if (tmp_btn.Text == "라인연결")
            {
                job_index = 4;
            }

            kml_make(job_index);
        }
        #endregion

        #region file_view_check
        /// <summary>
        /// Saves the choice as the lowercase string "true" or "false", the form that kml_old_Load
        /// reads back. It also runs when Load sets Checked from the registry.
        /// </summary>
        private void file_view_check_CheckedChanged(object sender, System.EventArgs e)
        {
            // CreateSubKey under LocalMachine makes the key if it is missing. It needs write
            // access to HKLM; without it the choice is simply not saved.
            try
            {
                regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\file_view\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (file_view_check.Checked)
                {
                    regKey.SetValue("kml_view", "true", RegistryValueKind.String);
                }
                else
                {
                    regKey.SetValue("kml_view", "false", RegistryValueKind.String);
                }
                regKey.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        private void kml_()
        {
        }
        #region shp 바로 kml생성
        /// <summary>
        /// Reads every listed shapefile in two passes: first its .dbf attributes by record index,
        /// then its geometry through the enumerator. Each polyline or polygon record becomes one
        /// object, and every point vertex is added to the single pointSet. An empty list leaves all
        /// the collections empty.
        /// </summary>
        public void ReadShpAndConvertDXF(List<string> strline)
        {
            // Every collection is replaced, so data from an earlier conversion never leaks into
            // this one.
            pointSet = new PointObject();
            polylineSet = new List<PolylineObject>();
            polygonSet = new List<PolygonObject>();

            pointInfo = new PointInfo();
            shpList = new ShpFileList();
            polylineInfo = new polylineinfo();
            polygonInfo = new polygoninfo();

            // SetShp receives the count before the loop, so that file_path has a slot for each
            // index filled below.
            shpList.shp_count = strline.Count; //파일 갯수 
            shpList.SetShp(strline.Count);  

            for (int cnt = 0; cnt < strline.Count; cnt++)
            {
                ShapeFile shpFile = new ShapeFile(strline[cnt]);
                shpList.file_path[cnt] = strline[cnt];

                // The attribute table is found by swapping the extension, so a.shp reads a.dbf in
                // the same folder.
                EGIS.ShapeFileLib.DbfReader tmpdbf = new EGIS.ShapeFileLib.DbfReader(Path.ChangeExtension(strline[cnt], ".dbf"));
                // Text fields are decoded with the system's default ANSI code page.
                tmpdbf.StringEncoding = System.Text.Encoding.Default;


                // Attribute column positions depend on the type: points use columns 0,1,4,9,10,16
                // and lines/polygons use 0,1,2. A .dbf with fewer columns throws IndexOutOfRange.
                if (shpFile.ShapeType == ShapeType.PointZ || shpFile.ShapeType == ShapeType.Point)
                {
                    shpFile.GetShapeFileEnumerator();
                    for (int cnt2 = 0; cnt2 < shpFile.RecordCount; cnt2++)
                    {
                        string[] tmpdbff = tmpdbf.GetFields(cnt2);

                        pointInfo.Pointname.Add(tmpdbff[0].Trim());
                        pointInfo.Pointcode.Add(tmpdbff[1].Trim());
                        pointInfo.Pointmemo.Add(tmpdbff[4].Trim());
                        pointInfo.PointLat.Add(tmpdbff[9].Trim());
                        pointInfo.PointLon.Add(tmpdbff[10].Trim());
                        pointInfo.PointH.Add(tmpdbff[16].Trim());
                    }
                }
                else if (shpFile.ShapeType == ShapeType.PolyLineZ || shpFile.ShapeType == ShapeType.PolyLine)
                {
                    shpFile.GetShapeFileEnumerator();
                    for (int cnt2 = 0; cnt2 < shpFile.RecordCount; cnt2++)
                    {
                        string[] tmpdbff = tmpdbf.GetFields(cnt2);

                        polylineInfo.Pointname.Add(tmpdbff[0].Trim());
                        polylineInfo.Pointcode.Add(tmpdbff[1].Trim());
                        polylineInfo.Pointmemo.Add(tmpdbff[2].Trim());
                    }
                }
                else if (shpFile.ShapeType == ShapeType.PolygonZ || shpFile.ShapeType == ShapeType.Polygon)
                {
                    shpFile.GetShapeFileEnumerator();
                    for (int cnt2 = 0; cnt2 < shpFile.RecordCount; cnt2++)
                    {
                        string[] tmpdbff = tmpdbf.GetFields(cnt2);

                        polygonInfo.Pointname.Add(tmpdbff[0].Trim());
                        polygonInfo.Pointcode.Add(tmpdbff[1].Trim());
                        polygonInfo.Pointmemo.Add(tmpdbff[2].Trim());
                    }
                }



                // A new enumerator walks the records from the start for the geometry pass.
                ShapeFileEnumerator iter = shpFile.GetShapeFileEnumerator();

                while (iter.MoveNext())
                {
                    ReadOnlyCollection<PointD[]> e1 = iter.Current;
                    // These are the Z values for each part, used only in the branches for Z shape
                    // types.
                    ReadOnlyCollection<double[]> zZValues = iter.GetCurrentZValues();

                    PolylineObject tmpline = new PolylineObject();
                    PolygonObject tmppoly = new PolygonObject();

                    // Every part of a record is flattened into one vertex list. A record with two
                    // parts of 4 and 3 vertices gives 7 X/Y entries in a single PolylineObject.
                    if (shpFile.ShapeType == ShapeType.PolyLineZ)
                    {
                        foreach (PointD[] e in e1)
                        {
                            for (int i = 0; i < e.Length; i++)
                            {
                                tmpline.polylineX.Add(e[i].X);
                                tmpline.polylineY.Add(e[i].Y);
                            }
                        }

                        foreach (double[] z_ in zZValues)
                        {
                            for (int i = 0; i < z_.Length; i++)
                            {
                                tmpline.polylineZ.Add(z_[i]);
                            }
                        }

                        polylineSet.Add(tmpline);
                    }
                    else if (shpFile.ShapeType == ShapeType.PolygonZ)
                    {
                        foreach (PointD[] e in e1)
                        {
                            for (int i = 0; i < e.Length; i++)
                            {
                                tmppoly.polygonX.Add(e[i].X);
                                tmppoly.polygonY.Add(e[i].Y);
                            }
                        }

                        foreach (double[] z_ in zZValues)
                        {
                            for (int i = 0; i < z_.Length; i++)
                            {
                                tmppoly.polygonZ.Add(z_[i]);
                            }
                        }

                        polygonSet.Add(tmppoly);
                    }
                    else if (shpFile.ShapeType == ShapeType.PolyLine)
                    {
                        foreach (PointD[] e in e1)
                        {
                            for (int i = 0; i < e.Length; i++)
                            {
                                // Plain 2D lines get Z = 0 per vertex, so X, Y and Z stay the same
                                // length, as they do for Z shapes.
                                tmpline.polylineX.Add(e[i].X);
                                tmpline.polylineY.Add(e[i].Y);
                                tmpline.polylineZ.Add(0);
                            }
                        }
                        polylineSet.Add(tmpline);
                    }
                    else if (shpFile.ShapeType == ShapeType.Polygon)
                    {
                        foreach (PointD[] e in e1)
                        {
                            for (int i = 0; i < e.Length; i++)
                            {
                                tmppoly.polygonX.Add(e[i].X);
                                tmppoly.polygonY.Add(e[i].Y);
                                tmppoly.polygonZ.Add(0);
                            }
                        }
                        polygonSet.Add(tmppoly);
                    }
                    else if (shpFile.ShapeType == ShapeType.Point)
                    {
                        // All vertices of plain points go into the one shared pointSet; the same Z
                        // = 0 filler keeps the three lists the same length.
                        foreach (PointD[] e in e1)
                        {
                            for (int i = 0; i < e.Length; i++)
                            {
                                pointSet.pointX.Add(e[i].X);
                                pointSet.pointY.Add(e[i].Y);
                                pointSet.pointZ.Add(0);
                            }
                        }
                    }
                    else
                    {
                        // This branch takes PointZ and every shape type not matched above, adding
                        // its vertices and Z values to pointSet.
                        foreach (PointD[] e in e1)
                        {
                            for (int i = 0; i < e.Length; i++)
                            {
                                pointSet.pointX.Add(e[i].X);
                                pointSet.pointY.Add(e[i].Y);
                            }
                        }

                        foreach (double[] z_ in zZValues)
                        {
                            for (int i = 0; i < z_.Length; i++)
                            {
                                pointSet.pointZ.Add(z_[i]);
                                // PointZvalue is filled only here, so after reading plain Point
                                // files it stays empty while pointZ holds zeros.
                                pointInfo.PointZvalue.Add(Convert.ToString(z_[i]));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Example: C:\data\a.stf gives {"C:\data\", "a.stf"}. With no backslash the index is -1,
        /// so the result is {"", whole string}.
        /// </summary>
        private string[] GetFileDirAndName(string value)
        {
            string[] value2 = new string[2];
            int index = value.LastIndexOf("\\");
            value2[0] = value.Substring(0, (index + 1));
            value2[1] = value.Substring(index + 1, (value.Length - index - 1));
            return value2;
        }
        /// <summary>
        /// Returns the text after the last dot in upper case: "a.b.shp" gives "SHP". With no dot
        /// the index is -1, so the whole string comes back in upper case.
        /// </summary>
        private string GetFileExt(string value)
        {
            int index = value.LastIndexOf(".");
            return value.Substring(index + 1, (value.Length - index - 1)).ToUpper();
        }

        #endregion

    }
}
