/*
 * Shows a job file's name in a small form and, on a button click, writes the job's points into a
 * KML file in the temp folder and hands that file to explorer.exe to open. When the form was built
 * with the PDA flag set, the job file is first copied from the connected device through RAPI into
 * the temp folder and read from there; otherwise it is read where it is. Any exception along the
 * way is shown in an error box.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OpenNETCF.Desktop.Communication;

namespace GeoUtil2._0
{
    /// <summary>
    /// 작업의 포인트를 지도에서 보기: KML을 임시 폴더에 만들어(Make_Kml, 포인트 + 포인트명 + 라인연결)
    /// 탐색기(explorer.exe)로 열면 시스템에 등록된 지도 프로그램이 연다.
    /// </summary>
    public partial class google_map_view : XtraForm
    {
        private string file_name;
        private RAPI rapi;
        private bool pcNpda;

        public google_map_view(string file_names, RAPI tmp_api, bool tmp_pcNpda)
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            this.Text = "지도 보기";

            file_name = file_names;
            rapi = tmp_api;
            pcNpda = tmp_pcNpda;
        }

        private void google_map_view_Load(object sender, EventArgs e)
        {
            filename_label.Text = Path.GetFileName(file_name);
        }

        private void view_btn_Click(object sender, EventArgs e)
        {
            string input = file_name;
            try
            {
                // PDA 모드: 작업 파일을 임시 폴더로 복사한 뒤 읽는다
                if (pcNpda)
                {
                    // The copy keeps the device file's name, so a temp file of the same name is
                    // overwritten.
                    input = Path.Combine(Path.GetTempPath(), Path.GetFileName(file_name));
                    rapi.CopyFileFromDevice(input, file_name, true);
                }
                string kml_name = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(file_name) + ".kml");
                file_make_C file = new file_make_C();
                file.Make_Kml(input, kml_name, new JobXML(input), (int)KMLFormat.NameIconLine);
                map_label.Text = kml_name;
                // The quotes keep a path that contains spaces as one argument.
                Process.Start("explorer.exe", "\"" + kml_name + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "지도 보기", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
