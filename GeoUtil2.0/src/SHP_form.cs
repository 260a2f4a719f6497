/*
 * Converts one job file into a shapefile in a save folder and lets the user open the SHP settings.
 * The folder comes from save_path, which is read on load and read again on each conversion; the
 * output name is the job's name with ".shp". In PDA mode the job is first copied from the device
 * over RAPI into that folder, and the local copy is converted. fx_run is set as soon as the
 * convert button is pressed, whether or not a file is written.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using OpenNETCF.Desktop.Communication;

namespace GeoUtil2._0
{
    public partial class SHP_form : XtraForm
    {
        /// <summary>
        /// Used only inside save_path, which opens and closes it on every call.
        /// </summary>
        private RegistryKey regKey;
        private string file_name;
        private RAPI rapi;
        private bool pcNpda;
        public bool fx_run;

        public SHP_form(string file_names, RAPI tmp_api, bool tmp_pcNpda)
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            this.Text = "SHP 변환";

            // The job path; in PDA mode this is the path on the device.
            file_name = file_names;
            rapi = tmp_api;
            pcNpda = tmp_pcNpda;
        }

        /// <summary>
        /// 저장 폴더: general 키의 "저장경로" 값, 없거나 폴더가 없으면 바탕화면.
        /// </summary>
        private string save_path()
        {
            string path_ = null;
            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                // If the value is missing, GetValue returns null, so ToString throws and path_
                // stays null.
                try { path_ = regKey.GetValue("저장경로").ToString(); }
                catch (Exception) { }
                regKey.Close();
            }
            // An unset value or a folder that no longer exists both fall back to the desktop.
            if (path_ == null || !Directory.Exists(path_))
            {
                path_ = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }
            return path_;
        }

        private void SHP_form_Load(object sender, EventArgs e)
        {
            filename_label.Text = Path.GetFileName(file_name);
            save_label.Text = save_path() + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".shp";
        }

        private void shp_btn_Click(object sender, EventArgs e)
        {
            fx_run = true;
            string path_ = save_path();
            string input = file_name;

            try
            {
                // PDA 모드: 작업 파일을 저장 폴더로 복사한 뒤 변환
                if (pcNpda)
                {
                    // The local copy is the save folder plus the job's file name; the true
                    // argument lets it overwrite an earlier copy.
                    input = path_ + "\\" + Path.GetFileName(file_name);
                    rapi.CopyFileFromDevice(input, file_name, true);
                }

                string shp_name = path_ + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".shp";
                save_label.Text = shp_name;
                // Answering No returns without converting, and fx_run stays true.
                if (File.Exists(shp_name) && DialogResult.Yes != MessageBox.Show("이 위치에 '" + shp_name + "' \r\n 파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?", "SHP 파일 생성", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }

                file_make_C file = new file_make_C();
                // The success message appears only when Make_SHP reports true.
                if (file.Make_SHP(input, shp_name, new JobXML(input)))
                {
                    MessageBox.Show("파일생성이 완료 되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (System.NullReferenceException)
            {
                // A NullReferenceException anywhere in the copy or conversion is reported as no
                // file loaded; other exception types are not caught here.
                MessageBox.Show("파일을 불러와 주세요.", "파일 형식 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show("파일이 존재하지 않습니다.", "파일 형식 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setting_btn_Click(object sender, EventArgs e)
        {
            // Opens the general options on the "SHP사용자정의" settings as a modal dialog.
            general_option option = new general_option("SHP사용자정의");
            option.ShowDialog();
        }
    }
}
