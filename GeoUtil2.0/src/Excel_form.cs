/*
 * Builds Excel reports from a survey job file, which may sit on this PC or on a device reached
 * over RAPI. Each report button passes a choice number to report_make. It reads the output folder
 * and keep flags from the LocalMachine registry and, for device files, stages the file and its
 * same-named .job and .dc files locally. It then loads a JobXML, sizes the progress bar and hands
 * everything to file_make_C.Make_Excel, whose Update event steps the bar. Afterwards the workbook
 * is opened or a completion message is shown, depending on a check box saved in the registry, and
 * staged copies not flagged to be kept are deleted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Diagnostics;
using OpenNETCF.Desktop.Communication;
using Microsoft.Win32;
using DevExpress.LookAndFeel;

namespace GeoUtil2._0
{
    public partial class Excel_form : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Shared by Load, report_make and the check box handler; each opens it, reads or writes,
        /// then closes it, so no method may rely on it being open on entry.
        /// </summary>
        RegistryKey regKey = null;
        /// <summary>
        /// Path of the job file, a device path when pcNpda is true; report_make points it at the
        /// local staged copy during a run and sets it back at the end.
        /// </summary>
        private string file_name;
        /// <summary>
        /// Device connection, used only when pcNpda is true, for existence checks and copies off
        /// the device.
        /// </summary>
        private RAPI rapi = null;
        /// <summary>
        /// True when file_name lives on the connected device rather than on this PC.
        /// </summary>
        private bool pcNpda;
        private Thread thread;
        /// <summary>
        /// Set to true at the start of every report_make call.
        /// </summary>
        public bool fx_run;

        /// <summary>
        /// Suffixes used to rebuild the output name per choice: PN for 1, User for 2, cad for 3,
        /// pub for 5.
        /// </summary>
        string PN;
        string User;
        string pub;
        string cad;


        /// <summary>
        /// The UI culture is set after InitializeComponent has already applied the resources, so it
        /// affects only resource lookups made later on this thread, not the text the controls
        /// loaded; the check box caption is therefore set in code.
        /// </summary>
        public Excel_form(string file_names, RAPI tmp_api, bool tmp_pcNpda)
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            PN = "포인트보고서";
            User = "사용자";
            pub = "공공측량양식";
            cad = "지적";
            this.file_view_check.Text = "생성 후 바로보기";
            this.file_name = file_names;
            this.rapi = tmp_api;
            this.pcNpda = tmp_pcNpda;

        }

        /// <summary>
        /// Maps a message code to a fixed Korean string; a code outside 0 to 12 gives an empty
        /// string. Codes 11 and 12 also serve as registry value names and code 0 is compared with
        /// an exception message, so editing those texts changes behaviour, not just wording.
        /// </summary>
        public string EUinit(int type)
        {
            string str = "";
            switch (type)
            {
                case 0:
                    str = "개체 참조가 개체의 인스턴스로 설정되지 않았습니다.";
                    break;
                case 1:
                    str = "Microsoft Excel 2003 이상이 설치되어있어야합니다";
                    break;
                case 2:
                    str = "오류";
                    break;
                case 3:
                    str = "'가 존재 하지않아 '바탕화면'으로 저장됩니다";
                    break;
                case 4:
                    str = "보고서가 완료 되었습니다.";
                    break;
                case 5:
                    str = "보고서 생성 완료";
                    break;
                case 6:
                    str = "파일을 불러와 주세요";
                    break;
                case 7:
                    str = "파일 형식 오류";
                    break;
                case 8:
                    str = "파일이 존재하지 않습니다.";
                    break;
                case 9:
                    str = "Excel사용자정의";
                    break;
                case 10:
                    str = "알림";
                    break;
                case 11:
                    str = "저장경로";
                    break;
                case 12:
                    str = "가져온파일";
                    break;

            }

            return str;
        }

        private void Excel_form_Load(object sender, EventArgs e)
        {
            // Only the name part is shown, e.g. \Data\site1.jxl shows as site1.jxl.
            this.filename_label.Text = Path.GetFileName(this.file_name);
            this.excel_progressbar.Position = 0;
            this.cadastral.Visible = true;
            // These positions replace the designer layout of the two buttons on every load.
            this.custom.Location = new System.Drawing.Point(13, 158);
            this.setting_btn.Location = new System.Drawing.Point(160, 158);
            string reg_bool = null;
            // Read-only open; when the key is missing the check box keeps its designer state.
            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\file_view\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                try
                {
                    // A missing excel_view value makes GetValue return null, so ToString throws
                    // and the empty catch keeps the current state; any text other than "true"
                    // unchecks the box.
                    reg_bool = regKey.GetValue("excel_view").ToString();
                    if (reg_bool == "true")
                    {
                        this.file_view_check.Checked = true;
                    }
                    else
                    {
                        this.file_view_check.Checked = false;
                    }
                }
                catch (Exception)
                {

                }

                regKey.Close();
            }

            try
            {
                // Creating the Excel COM application serves as the test that Excel is installed;
                // any failure shows the message and closes the form.
                Microsoft.Office.Interop.Excel.ApplicationClass xls_app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }
            catch (Exception)
            {
                MessageBox.Show(EUinit(1), EUinit(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

        }

        /// <summary>
        /// Returns the CharType registry value as text, or null when the key is absent, holds no
        /// values or the read throws; report_make turns null into 3.
        /// </summary>
        public string getRegistrycharcount()
        {
            string reg_bool = null;
            try
            {
                RegistryKey regKey2 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\CharType\", RegistryKeyPermissionCheck.ReadSubTree);
                if (regKey2 != null && regKey2.ValueCount > 0)
                {
                    reg_bool = regKey2.GetValue("CharType").ToString();

                }
                regKey2.Close();
            }
            catch
            {

            }
            return reg_bool;
        }


        /// <summary>
        /// Each report button passes its own choice, which sizes the bar, picks the Excel layout
        /// and sets the output suffix: 1 here, 2 custom, 3 cadastral and its menu item, 4
        /// simpleButton1, 5 point_report_2.
        /// </summary>
        private void point_report_Click(object sender, EventArgs e)
        {
            report_make(1);
            
        }

        /// <summary>
        /// Builds one report end to end and shows its own errors: a NullReferenceException or
        /// FileNotFoundException anywhere ends in a message box, other exceptions reach the caller.
        /// Returns true whenever it returns normally, whether or not a workbook was written.
        /// </summary>
        private Boolean report_make(int choice)
        {
            file_make_C file1 = new file_make_C();
            JobXML file2;

            string file_name_bak = null;
            fx_run = true;

            try
            {
                // Keep flags for the staged copies; they start true and are cleared only when the
                // registry holds a value other than "True". A missing value throws in ToString and
                // leaves the flag true.
                Boolean jxl = true;
                Boolean dc = true;
                Boolean job = true;
                string read_reg;
                // move_path is where device files are staged on this PC; the two fx paths are the
                // device-side .job and .dc files.
                string move_path = null;
                string fxjobfile_path = null;
                string fxdcfile_path = null;



                // Opened read-only and closed again before the output folder is read from the same
                // key further down.
                regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
                if (regKey != null)
                {
                    if (regKey.ValueCount > 0)
                    {
                        try
                        {
                            // The value named by code 11 gives the folder; a folder that no longer
                            // exists falls back to the desktop silently, unlike the output-folder
                            // read below, which tells the user.
                            move_path = regKey.GetValue(EUinit(11)).ToString();

                            if (!Directory.Exists(move_path))
                            {
                                move_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                            }


                        }
                        catch (Exception err)
                        {
                            // Only a null value falls back to the desktop. Any other error
                            // leaves move_path null.
                            if (err is NullReferenceException || err.Message == EUinit(0))
                            {
                                move_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                            }
                        }


                        try
                        {
                            read_reg = regKey.GetValue(EUinit(12)).ToString();
                        }
                        catch (Exception)
                        {
                        }


                        try
                        {
                            read_reg = regKey.GetValue("jxl").ToString();
                            // Only the exact text True keeps the flag; "true" and "False" both
                            // clear it.
                            if (read_reg != "True")
                            {
                                jxl = false;
                            }
                        }
                        catch (Exception)
                        {

                        }

                        try
                        {
                            read_reg = regKey.GetValue("job").ToString();
                            if (read_reg != "True")
                            {
                                job = false;
                            }

                        }
                        catch (Exception)
                        {

                        }

                        try
                        {
                            read_reg = regKey.GetValue("dc").ToString();
                            if (read_reg != "True")
                            {
                                dc = false;
                            }

                        }
                        catch (Exception)
                        {

                        }

                    }
                    regKey.Close();
                }
                else
                {
                    // With no general key at all, staging goes to the desktop.
                    move_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                }


                Boolean file_exist;
                // Existence is checked on the device through RAPI or on the local disk; a missing
                // file skips building and goes straight to cleanup.
                if (pcNpda)
                {
                    if (rapi.DeviceFileExists(file_name))
                    {
                        file_exist = true;
                    }
                    else
                    {
                        file_exist = false;
                    }
                }
                else
                {
                    if (System.IO.File.Exists(file_name))
                    {
                        file_exist = true;
                    }
                    else
                    {
                        file_exist = false;
                    }
                }

                
                // Kept so the device path can be restored later and so the .dc and .job names
                // during cleanup come from the original name.
                file_name_bak = file_name;
                if (file_exist)
                {
                    // Same folder and base name with another extension, e.g. \Data\site1.jxl gives
                    // \Data\site1.job and \Data\site1.dc.
                    fxjobfile_path = Path.GetDirectoryName(file_name) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".job";
                    fxdcfile_path = Path.GetDirectoryName(file_name) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".dc";

                        if (pcNpda)                 //디바이스에서 파일복사
                        {
                            // CopyFileFromDevice takes the local target first and the device
                            // source second and overwrites an earlier copy; e.g. with move_path
                            // C:\Out the file lands at C:\Out\site1.jxl.
                            rapi.CopyFileFromDevice(move_path + "\\" + Path.GetFileName(file_name), file_name, true);

                            if (rapi.DeviceFileExists(fxjobfile_path))
                            {
                                rapi.CopyFileFromDevice(move_path + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".job", fxjobfile_path, true);
                            }

                            if (rapi.DeviceFileExists(fxdcfile_path))
                            {
                                rapi.CopyFileFromDevice(move_path + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".dc", fxdcfile_path, true);
                            }


                            // From here on file_name is the local copy, so JobXML and Make_Excel
                            // read from the PC.
                            file_name = move_path + "\\" + Path.GetFileName(file_name);

                        }
                        else
                        {
                            file_name = file_name_bak;
                        }

                    // Loaded before the bar is sized, since the maximum comes from the loaded
                    // lists.
                    file2 = new JobXML(file_name);

                    switch (choice)
                    {
                            //Progress 상태바 입력부
                        case 1:
                        case 5:
                            // Layouts 1 and 5 get three times the point-record count plus the
                            // point count; e.g. 10 records and 4 points give 34.
                            this.excel_progressbar.Properties.Maximum = (file2.PointRecordList.COUNT) + (file2.PointList.COUNT) + (file2.PointRecordList.COUNT) + (file2.PointRecordList.COUNT);
                            break;
                        case 2:
                        case 4:
                            // Layouts 2, 3 and 4 are sized by point records alone.
                            this.excel_progressbar.Properties.Maximum = file2.PointRecordList.COUNT;
                            break;
                        case 3:
                            this.excel_progressbar.Properties.Maximum = file2.PointRecordList.COUNT;
                            break;
                        default:
                            break;

                    }

                    // Each Update event advances the bar; the handler goes on a new file_make_C
                    // each call, so handlers do not pile up across runs.
                    file1.Update += new file_make_C.UpdateDelegate(excel_progressbar_draw);
                    String move_path2 = null;

                    // The output folder is read again from the same value; a folder that no longer
                    // exists is reported and replaced by the desktop, and any read failure also
                    // means the desktop.
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
                    if (regKey != null)
                    {
                        try
                        {
                            move_path2 = regKey.GetValue(EUinit(11)).ToString();

                            if (!Directory.Exists(move_path2))
                            {
                                MessageBox.Show("'" + move_path2 + "' " + EUinit(3), EUinit(10), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                move_path2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                            }


                        }
                        catch (Exception)
                        {
                            move_path2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                        }
                        regKey.Close();
                    }
                    else
                    {
                        move_path2 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    }

                    // Base output name, e.g. site1.xls in the chosen folder; the viewing step adds
                    // the per-choice suffix.
                    move_path2 = move_path2 + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".xls";


                    // CharType becomes 3 when no registry value exists, the parsed number when it
                    // is numeric, and stays 0 when conversion throws.
                    int CharType = 0;
                    try
                    {
                        string regstring = getRegistrycharcount();
                        if (regstring == null)
                        {
                            CharType = 3;
                        }
                        else
                        {
                            CharType = Convert.ToInt32(regstring);

                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Make_Excel receives the local file name, the base output path, the loaded
                    // job and the layout choice.
                    Boolean result = file1.Make_Excel(file_name, move_path2, file2, choice, 1, CharType);

                    // The bar is reset after each run, whether or not the workbook was built.
                    this.excel_progressbar.Position = 0;
                    file2 = null;
                    if (result)
                    {
                        if (this.file_view_check.Checked)
                        {
                            // The path rebuilt here must match the name Make_Excel writes, for
                            // example site1_포인트보고서.xls for choice 1.
                            switch (choice)
                            {
                                case 1:
                                    move_path2 = Path.GetDirectoryName(move_path2) + "\\" + Path.GetFileNameWithoutExtension(move_path2) + "_" + PN + ".xls";
                                    break;
                                case 2:
                                    move_path2 = Path.GetDirectoryName(move_path2) + "\\" + Path.GetFileNameWithoutExtension(move_path2) + "_" + User + ".xls";
                                    break;
                                case 3:
                                    move_path2 = Path.GetDirectoryName(move_path2) + "\\" + Path.GetFileNameWithoutExtension(move_path2) + "_" + cad + ".xls";
                                    break;
                                case 5:
                                    move_path2 = Path.GetDirectoryName(move_path2) + "\\" + Path.GetFileNameWithoutExtension(move_path2) + "_" + pub + ".xls";
                                    break;
                                case 4:
                                    move_path2 = Path.GetDirectoryName(move_path2) + "\\" + Path.GetFileNameWithoutExtension(move_path2) + "_새포인트.xls";
                                    break;
                            }

                            try
                            {
                                // 보고서는 탐색기에 넘겨 시스템의 기본 처리기로 엶
                                System.Diagnostics.Process.Start("explorer.exe", "\"" + move_path2 + "\"");
                            }
                            catch (Exception)
                            {

                            }
                        }
                        else
                        {
                            // With viewing off, a completion message is shown instead.
                            MessageBox.Show(EUinit(4), EUinit(5), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                }
                
                    #region 일시저장 파일 삭제
                    // Cleanup applies only to device files and also runs when the file was not
                    // found; each staged copy whose keep flag is false is removed from move_path.
                    if (pcNpda)                 //디바이스에서
                    {
                        if (!jxl)
                        {
                            // The main copy is found through the current file_name, the .dc and
                            // .job copies through file_name_bak; both give the same base name.
                            if (File.Exists(move_path + "\\" + Path.GetFileName(file_name)))
                            {
                                try
                                {
                                    File.Delete(move_path + "\\" + Path.GetFileName(file_name));
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }

                        if (!dc)
                        {
                            if (File.Exists(move_path + "\\" + Path.GetFileNameWithoutExtension(file_name_bak) + ".dc"))
                            {
                                File.Delete(move_path + "\\" + Path.GetFileNameWithoutExtension(file_name_bak) + ".dc");
                            }
                        }

                        if (!job)
                        {
                            if (File.Exists(move_path + "\\" + Path.GetFileNameWithoutExtension(file_name_bak) + ".job"))
                            {
                                File.Delete(move_path + "\\" + Path.GetFileNameWithoutExtension(file_name_bak) + ".job");
                            }
                        }


                    }
                    #endregion



                

                // Restores the device path so the next button press starts from the original file
                // again.
                file_name = file_name_bak;
            }
            catch (System.NullReferenceException)
            {
                // A null along the way, such as no file having been loaded, ends in the
                // load-a-file message under a file-format title.
                MessageBox.Show(EUinit(6), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            catch (FileNotFoundException)
            {
                MessageBox.Show(EUinit(8), EUinit(7), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            
            
            file1 = null;
            return true;



        }

        /// <summary>
        /// Control.Update repaints at once instead of waiting for the message loop, which is busy
        /// while report_make runs inside the click handler.
        /// </summary>
        private void excel_progressbar_draw()
        {
            this.excel_progressbar.PerformStep();
            this.excel_progressbar.Update();

        }

        private void custom_Click(object sender, EventArgs e)
        {
            report_make(2);

        }

        private void setting_btn_Click(object sender, EventArgs e)
        {
            // Opens the options dialog modally; report_make rereads the registry on every run, so
            // changes apply to the next report.
            general_option option = new general_option("Excel사용자정의");
            option.ShowDialog();
        }

        /// <summary>
        /// Same layout 3 as the Cadastre_report menu item.
        /// </summary>
        private void cadastral_Click(object sender, EventArgs e)
        {
            report_make(3);
        }

        private void file_view_check_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in Load raises this handler, so opening the form rewrites the
            // registry value. Writing under LocalMachine needs administrator rights; without them
            // the choice is simply not saved.
            try
            {
                // CreateSubKey opens the key for writing and creates it when absent.
                regKey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GeoUtil2\file_view\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                if (this.file_view_check.Checked)
                {
                    // Stored as lower-case text, which is what Load compares against.
                    regKey.SetValue("excel_view", "true", RegistryValueKind.String);
                }
                else
                {
                    regKey.SetValue("excel_view", "false", RegistryValueKind.String);
                }
                regKey.Close();
            }
            catch (Exception)
            {
            }
        }

        private void Cadastre_report_Click(object sender, EventArgs e)
        {
            report_make(3);
        }

        /// <summary>
        /// Opens the template workbook in the report folder next to the executable; no job data is
        /// involved and the file's presence is not checked here.
        /// </summary>
        private void survey_report_Click(object sender, EventArgs e)
        {
            string open_path = null;
            open_path = Application.StartupPath + "\\report\\survey_report.xls";

            // 통합 문서는 탐색기에 넘겨 시스템의 기본 처리기로 엶
            System.Diagnostics.Process.Start("explorer.exe", "\"" + open_path + "\"");
        }

        /// <summary>
        /// Same as the survey item, for height_report.xls.
        /// </summary>
        private void height_report_Click(object sender, EventArgs e)
        {
            string open_path = null;
            open_path = Application.StartupPath + "\\report\\height_report.xls";

            // 통합 문서는 탐색기에 넘겨 시스템의 기본 처리기로 엶
            System.Diagnostics.Process.Start("explorer.exe", "\"" + open_path + "\"");
        }

        /// <summary>
        /// Layout 4, whose opened output carries the _새포인트 suffix.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            report_make(4);
        }

        /// <summary>
        /// Layout 5, sized like layout 1 but opened with the pub suffix.
        /// </summary>
        private void point_report_2_Click(object sender, EventArgs e)
        {
            report_make(5);
        }

    }
}
