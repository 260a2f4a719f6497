using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace GeoUtil2._0
{
    public partial class Infor_form : XtraForm
    {
        public bool infor_ = false;
        private string file_path = "";
        public bool run_util2 = false;

        public Infor_form(string path)
        {
            InitializeComponent();
            // Set after InitializeComponent, so resources applied there are unaffected; only later
            // lookups on this thread use Korean.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko"); //프로그램 실행 시 한글로 볼 수 있도록 출력 언어 설정

            this.Text = "알림"; //폼의 Title
            notification_check.Text = "이 창을 더 이상 보지 않습니다.";

            file_path = path;
        }

        private void Infor_form_Load(object sender, EventArgs e) //폼 로딩시 richTextBox에 글을 쓰는 이벤트
        {
            richTextBox1.Text = "현재 버전은 Beta 버전입니다.\r\n몇몇 오류가 포함되어 있을 수 있으니 만약 사용하고자 하는 기능에 오류가 있을 경우 지오유틸 구 버전(1.2.34)을 사용해 주시길 바랍니다.\r\n기타 의견이 있거나 오류가 발견 되었을 경우 아래 메일로 내용을 전달해 주시길 바랍니다.\r\n( feedback@vendor.example )";
            // These offsets count characters in the text set just above, so any edit to that text
            // shifts which spans come out bold.
            richTextBox1.SelectionStart = 7;
            richTextBox1.SelectionLength = 4;
            richTextBox1.SelectionFont = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            richTextBox1.SelectionStart = 76;
            richTextBox1.SelectionLength = 6;
            richTextBox1.SelectionFont = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
        }

        private void notification_check_CheckedChanged(object sender, EventArgs e) //체크박스 체크시 << 이 창을 더 이상 보지 않습니다. >> 플래그를 걸어줌
        {
            // infor_ only ever goes from false to true here; unchecking the box afterwards leaves
            // it set.
            if (notification_check.Checked == true)
            {
                infor_ = true;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) //link label 을 클릭시 웹브라우저로 이동
        {
            System.Diagnostics.Process.Start("http://www.vendor.example/gboard/bbs/board.php?bo_table=manual&wr_id=38"); //새창 열기
        }

        private void run_btn_Click(object sender, EventArgs e)
        {
            // run_util2 stays false if the form is closed any other way than this button.
            run_util2 = true;//실행 버튼 클릭 시 플래그를 걸어줌
            this.Close();
        }
    }
}
