/*
 * A launcher form that sends the user to conversion and calculation tools. The constructor stores
 * a file path and sets Korean texts. On load the form checks that Excel can be started, and it
 * enables the coordinate-calculation button only for a .gmf path. The file-conversion button drops
 * down a menu with two items. The first picks an .xls file, looks up a save folder in the registry
 * with the desktop as fallback, and opens a cad_in_dfx dialog. The second starts the external
 * FileConvertAR program and closes this form.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using OpenNETCF.Desktop.Communication;
using DevExpress.XtraSplashScreen;
using Excel = Microsoft.Office.Interop.Excel;
using System.Diagnostics;
using System.Threading;
using System.Globalization;


namespace GeoUtil2._0
{
    public partial class data_convert_form : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Opened read-only under HKLM in excelTOdxf_Click and closed before that method leaves the
        /// registry branch.
        /// </summary>
        private RegistryKey regKey;

        /// <summary>
        /// Decides whether btn_calvalue is enabled and is handed to Cal_View.
        /// </summary>
        public string file_paths;
        public data_convert_form(string file_path)
        {
            file_paths = file_path;
            InitializeComponent();
            // Set after InitializeComponent, so the resources already applied are unaffected; it
            // affects forms created later on this thread.
            Thread.CurrentThread.CurrentUICulture =   new CultureInfo("ko");
            this.Text = "데이터 변환기";
            excelTOdxf.Text = "엑셀 -> DXF";
            dxfTOgsf.Text = "파일 변환";
        }

        #region 유틸
        /// <summary>
        /// Maps codes 0 to 2 to fixed message strings; any other code yields an empty string.
        /// </summary>
        public string EUinit(int type)
        {
            string rtn_message = "";
            switch (type)
            {
                case 0: rtn_message = "개체 참조가 개체의 인스턴스로 설정되지 않았습니다."; break;
                case 1: rtn_message = "Microsoft Excel 2003 이상이 설치되어있어야합니다"; break;
                case 2: rtn_message = "오류"; break;
            }
            return rtn_message;
        }
        #endregion

        private void coordi_conver_btn_Click(object sender, EventArgs e)
        {
            coordinate_chen_form ccf = new coordinate_chen_form();
            ccf.ShowDialog();
        }

        private void data_convert_form_Load(object sender, EventArgs e)
        {
            try
            {
                // Creating the Excel application object here serves only as a check that Excel is
                // installed.
                Excel.Application xlsApp = new Excel.Application();
            }
            catch (Exception)
            {
                MessageBox.Show(EUinit(1), EUinit(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close does not stop this method, so the extension check below still runs.
                this.Close();
            }
            // Path.GetExtension(null) returns null, so a null path also fails the first test and
            // disables the button; the match is case-sensitive, so ".GMF" disables it too.
            if ((Path.GetExtension(file_paths) != ".gmf") || (file_paths == null) || (file_paths == ""))
            {
                btn_calvalue.Enabled = false;
            }
            else
            {
                btn_calvalue.Enabled = true;
            }
        }

        private void file_conver_btn_Click(object sender, EventArgs e)
        {
            SimpleButton sender_btn = (SimpleButton)sender;
            // The button's bottom-left corner in client coordinates, for example (0, 30) for a
            // 30-pixel-high button, converted to screen coordinates so the menu opens just below
            // it.
            Point point_menu = new Point(0, sender_btn.Height);
            point_menu = sender_btn.PointToScreen(point_menu);
            convertor_menu.Show(point_menu);
        }


        private void excelTOdxf_Click(object sender, EventArgs e)
        {
            //xls파일 변환
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel files (*.xls)|*.xls|(*.*)|*.*";
            string xls_name = null;
            string save_path_ref = null;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                xls_name = fileDialog.FileName;
                this.regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
                if (regKey != null)
                {
                    // If the key has no values, save_path_ref stays null.
                    if (regKey.ValueCount > 0)
                    {
                        try
                        {
                            // The value name is the message string for code 1; if no such value
                            // exists, GetValue returns null and ToString throws, which the catch
                            // turns into the desktop path.
                            save_path_ref = regKey.GetValue(EUinit(1)).ToString();
                            if (Directory.Exists(save_path_ref) == false)
                            {
                                save_path_ref = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Only a null reference falls back to the desktop; any other
                            // failure leaves save_path_ref null.
                            if (ex is NullReferenceException || ex.Message == EUinit(0))
                            {
                                save_path_ref = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            }
                        }
                    }
                    this.regKey.Close();
                }

                RAPI rapi = null;
                cad_in_dfx cid = new cad_in_dfx("convert", xls_name, rapi, false);
                cid.ShowDialog();
            }
        }

        private void dxfTOgsf_Click(object sender, EventArgs e)
        {
            // If any process with this name is already running, nothing is started and this form
            // stays open.
            Process[] ProcList = Process.GetProcessesByName("FileConvertAR");
            if (ProcList.Length > 0)
            {
                return;
            }
            else
            {
                // The converter path is relative to the startup folder; this form closes only
                // after Start returns. The path is built with the system's separator so that the
                // converter's own folder is where it finds its assemblies.
                System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "converter", "FileConvertAR.exe"));
                this.Close();
            }
        }

        private void btn_calvalue_Click(object sender, EventArgs e)//좌표계산 화면으로 이동
        {
            Cal_View cal = new Cal_View(file_paths);
            cal.ShowDialog();
        }
    }
}
