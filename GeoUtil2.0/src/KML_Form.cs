using System;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Excel = Microsoft.Office.Interop.Excel;

namespace GeoUtil2._0
{
    public partial class KML_form : DevExpress.XtraEditors.XtraForm
    {
        private Microsoft.Win32.RegistryKey regKey;
        private System.String file_name; //전달받은 파일의 이름을 저장해놓을 변수

        public KML_form(String file_names)
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");

            this.Text = "KML 변환"; //폼 타이틀
            label.Text = "작업할 파일 :"; //폼 라벨 설정
            kml_btn.Text = "KML 출력"; //버튼 라벨 설정

            // The full path is kept; the label shows only the file name, but the option form
            // receives the whole path.
            file_name = file_names; //전달받은 파일의 이름 다른 메소드에서 사용 하기 위해 전역 변수에 저장
        }

        private void KML_form_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so file_name is already set here.
            filename_label.Text = Path.GetFileName(file_name); //전달받은 파일의 이름을 라벨에 출력
        }

        private void kml_btn_Click(object sender, EventArgs e)
        {
            kml_in_option kml_In_Option = new kml_in_option(file_name); //전달 받은 유터 정보를 가지고 kml 옵션 폼을 불러옴
            // Blocks until the option form is closed.
            kml_In_Option.ShowDialog(); //모달 형식으로 폼을 불러옴
        }
    }
}
