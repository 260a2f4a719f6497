/*
 * Converts one point at a time, in either direction, between WGS84 latitude, longitude and
 * ellipsoidal height and TM X (north), Y (east) and height, through GeoLibrary. Each button first
 * passes the three combo indexes to file_make_C.Set_Coordinate, so the selection at that moment
 * applies.
 */
using System;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace GeoUtil2._0
{
    /// <summary>
    /// 좌표 변환: WGS84 위도/경도/타원체고와 TM 좌표(X 북, Y 동) 사이를 양방향으로 변환한다. 좌표계
    /// (COORDSYSTEM), 원점(ZONE), 가산 북거(NORTH)는 콤보의 순서가 각 enum의 순서와 같다.
    /// </summary>
    public partial class coordinate_chen_form : XtraForm
    {
        public coordinate_chen_form()
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            this.Text = "좌표 변환";
            // Defaults are set by casting enum values to indexes, which works only while each
            // combo lists its items in enum order.
            coord_combo.SelectedIndex = (int)COORDSYSTEM.GRS80;
            zone_combo.SelectedIndex = (int)ZONE.MID;
            north_combo.SelectedIndex = (int)NORTH.PRM60;
        }

        private void to_tm_btn_Click(object sender, EventArgs e)
        {
            try
            {
                double tmx, tmy, tmh;
                file_make_C.Set_Coordinate(coord_combo.SelectedIndex, zone_combo.SelectedIndex, north_combo.SelectedIndex);
                GeoLibrary.WGS84LLHToTM(Convert.ToDouble(lat_text.Text), Convert.ToDouble(lon_text.Text), Convert.ToDouble(h_text.Text), out tmx, out tmy, out tmh);
                // GeoLibrary's tmy goes to the north box and tmx to the east box; the reverse call
                // takes y_text first for the same reason.
                x_text.Text = string.Format("{0:F4}", tmy);
                y_text.Text = string.Format("{0:F4}", tmx);
                // F4 keeps four decimals, a tenth of a millimetre.
                tmh_text.Text = string.Format("{0:F4}", tmh);
            }
            catch (FormatException)
            {
                MessageBox.Show("위도, 경도, 높이를 숫자로 입력하세요.", "좌표 형식 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void to_wgs_btn_Click(object sender, EventArgs e)
        {
            try
            {
                double lat, lon, h;
                file_make_C.Set_Coordinate(coord_combo.SelectedIndex, zone_combo.SelectedIndex, north_combo.SelectedIndex);
                GeoLibrary.TMToWGS84LLH(Convert.ToDouble(y_text.Text), Convert.ToDouble(x_text.Text), Convert.ToDouble(tmh_text.Text), out lat, out lon, out h);
                // Degrees get nine decimals, heights four.
                lat_text.Text = string.Format("{0:F9}", lat);
                lon_text.Text = string.Format("{0:F9}", lon);
                h_text.Text = string.Format("{0:F4}", h);
            }
            catch (FormatException)
            {
                MessageBox.Show("X, Y, 높이를 숫자로 입력하세요.", "좌표 형식 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
