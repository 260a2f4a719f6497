/*
 * Dialog that turns the points of one job file into a KML file. The constructor keeps the path.
 * The convert button loads the job and chooses the output path. It then feeds each point's name,
 * latitude and longitude to TransKML, using the radio group's selected index as the mode. Finally
 * it writes the file and either opens it or reports completion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using System.Diagnostics;

namespace GeoUtil2._0
{
    public partial class kml_in_option : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Used only inside the click handler to read the output folder.
        /// </summary>
        RegistryKey regKey = null;
        string file_name;
        // TransKML's modes, in the order of the kml_option radio items: name + icon + line,
        // icon + line, name, icon, line.
        public enum ExportType { STF, DXF, ArcGIS, Civil3D, Consrtuct, KML, NULL }
        public kml_in_option(string file_names)
        {
            InitializeComponent();
            file_name = file_names;
        }
        private void chen_btn_Click(object sender, EventArgs e)
        {
            try
            {
                JobXML job = new JobXML(file_name);
                TransKML kml;
                ParseData tempPR;

                string kml_path = null;
                regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\", RegistryKeyPermissionCheck.ReadSubTree);
                if (regKey != null)
                {
                    // The folder comes from this registry value, and the file name is the job's
                    // name with a .kml extension, e.g. survey.xml becomes survey.kml.
                    kml_path = regKey.GetValue("저장경로").ToString() + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml";
                    regKey.Close();
                }
                else
                {
                    // Without the registry key the file goes to the desktop.
                    kml_path = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\" + Path.GetFileNameWithoutExtension(file_name) + ".kml";
                }
                JxlPoint gps = new JxlPoint();
                string tempStr = string.Empty;
                tempPR = new ParseData();

                kml = new TransKML(kml_option.SelectedIndex, kml_path);
                int index = 0;

                string strName = string.Empty;
                string strLat = string.Empty;
                string strLon = string.Empty;
                double dLatitude, dLongitude;

                for (int i = 0; i < job.PointList.COUNT; i++)
                {
                    job.PointList.GetPoint(i, out gps);
                    // Each point makes a round trip through DegreeToDMS, ParseCSV and DMSToDegree,
                    // so coordinates reach TransKML rounded to chart_type decimals of a second;
                    // with 3 decimals that step is about 0.00000028 degrees. Height and code are
                    // dropped, because ParseCSV keeps only the first three fields.
                    tempStr = gps.Name + "," + tempPR.DegreeToDMS(gps.WGS84.Latitude) + "," + tempPR.DegreeToDMS(gps.WGS84.Longitude) + "," + gps.WGS84.Height + "," + gps.Code + "\r\n";
                    index++;

                    tempPR.ParseCSV(tempStr, out strName, out strLat, out strLon);

                    dLatitude = tempPR.DMSToDegree(strLat);
                    dLongitude = tempPR.DMSToDegree(strLon);
                    kml.AddPoint(strName, dLatitude, dLongitude);
                }
                kml.WriteKMLFile();
                job = null;
                if (file_view_check.Checked)
                {
                    try
                    {
                        // Opens the KML with the program the system links to the extension; a
                        // failure to open is ignored.
                        Process.Start(kml_path);
                    }
                    catch (System.Exception) { }
                }
                else
                    MessageBox.Show("파일생성이 완료 되었습니다.", "파일 생성 완료", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.NullReferenceException)
            {
                // Other exception types are not caught here and leave the handler.
                MessageBox.Show("파일을 불러와 주세요.", "파일 형식 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.IO.FileNotFoundException)
            {
                MessageBox.Show("파일이 존재하지 않습니다.", "파일 형식 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void kml_in_option_Load(object sender, EventArgs e)
        {

        }
    }
}
