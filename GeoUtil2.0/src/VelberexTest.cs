using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Security;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace GeoUtil2._0
{
    public partial class VelberexTest : DevExpress.XtraEditors.XtraForm
    {
        private FtpFileListCounter lc;
        public VelberexTest()
        {
            InitializeComponent();
        }

        private void VelberexTest_Load(object sender, EventArgs e)
        {
            // The download runs before the timer starts, so the first tick already sees lc set or
            // still null.
            ftp_down();
            timer1.Interval = 5000;
            timer1.Start();
        }
        private void ftp_down()
        {
            try
            {
                FTP.FTPclient Client = new FTP.FTPclient(); //FTP클라이언트 변수 선언

                Client.Hostname = "203.0.113.10"; //서버 주소
                Client.Username = "anonymous"; //계정아이디
                Client.Password = "abc@vendor.example"; //계정 비밀번호

                List<string> item_list = new List<string>();

                item_list = Client.ListDirectory("/banner"); //FTP 서버의 banner 폴더안의 목록을 보여줌

                int ftpfile_index = item_list.IndexOf("ftpfileInfo.xml"); //ftpfileInfo.xml , ftpfileInfo.dtd 의 인덱스 값을 남김

                String ftp_path = Application.StartupPath + "\\banner"; //배너와 xml과 사진을 저장할 공간
                String ftpfile_path = ftp_path + "\\" + item_list[ftpfile_index]; //FTP클라이언트의 xml파일의 경로에 FTP클라이언트의 xml파일 이름을 포함

                if (!Directory.Exists(ftp_path)) //해당 경로에
                {
                    Directory.CreateDirectory(ftp_path); //FTP클라이언트의 banner 폴더가 없을 경우 생성
                }

                // Two fixed startup files plus everything in the banner folder are removed on
                // every load, so the folder holds only this run's download.
                List<String> list_delete_file = new List<String>(); //경로에 곂치는 파일이 있으면 삭제 하기 위한 리스트
                list_delete_file.Add(Application.StartupPath + "\\1.gif");
                list_delete_file.Add(Application.StartupPath + "\\2.txt");

                DirectoryInfo di = new DirectoryInfo(ftp_path);

                FileInfo[] fi = di.GetFiles("*.*");
                foreach (FileInfo fj in fi)
                {
                    list_delete_file.Add(fj.FullName);
                }
                for (int i = 0; i < list_delete_file.Count; i++)
                {
                    if (File.Exists(list_delete_file[i]))
                    {
                        File.Delete(list_delete_file[i]);
                    }
                }
                if (ftpfile_index != -1) //ftpInfo.xml 이 FTP서버에 있으면
                {
                    for (int i = 0; i < item_list.Count; i++)
                    {
                        // Each listed item is downloaded with overwrite on, keeping only its last
                        // path segment as the local name.
                        Client.Download("/banner/" + item_list[i], ftp_path + "\\" + Path.GetFileName(item_list[i]), true); //FTP서버에서 모든 파일 다운로드
                    }
                    if (File.Exists(ftpfile_path)) //ftpfileInfo.xml이 FTP클라이언트에 있으면
                    {
                        // The Uri text must be escaped before parsing; a raw '&' in a URL would
                        // otherwise make the XML load fail.
                        changedFile(ftpfile_path); //특수문자 처리
                        List<FtpFileList> fl_r = readerFileInfo(ftpfile_path, ftp_path); //xml 파일 정보에 등록되어 있는 파일들을 읽는 과정
                        lc = new FtpFileListCounter(fl_r.Count, fl_r);
                        if (fl_r.Count > 0)
                        {
                            // The first banner is shown immediately instead of waiting 5 seconds
                            // for the first tick.
                            button1.Image = lc.fileList[0].Img;
                        }
                    }
                }
            }
            catch (Exception ea) //인터넷 연결이 없으면 실행
            {

            }

        }

        private void changedFile(String file) //xml이 담당하는 특수문자 처리 변환 하는 과정
        {
            StreamReader sreader = new StreamReader(file, true); //파일을 읽어 옴
            string str_line = "";
            List<String> new_line = new List<String>();
            while ((str_line = sreader.ReadLine()) != null) //한 줄씩 읽어서 특수 문자를 원래 문자로 바꾸어 줌
            {
                if (str_line.Contains("<Uri>"))
                {
                    int tk = str_line.IndexOf("</Uri>");
                    // The offset 7 assumes two characters before "<Uri>" on the line. For example,
                    // in "  <Uri>a&b</Uri>" tk is 10 and ss is "a&b". The rewritten line drops
                    // those leading characters.
                    String ss = str_line.Substring(7, tk - 7);
                    str_line = "<Uri>" + SecurityElement.Escape(ss) + "</Uri>";
                }
                new_line.Add(str_line);
            }
            sreader.Close();

            /**************************************************************/

            StreamWriter swreader = new StreamWriter(file); //파일에 저장
            for (int i = 0; i < new_line.Count; i++)
            {
                swreader.WriteLine(new_line[i]);
                swreader.Flush();
            }
            swreader.Close();
        }

        private List<FtpFileList> readerFileInfo(String file, String path) //읽어서 출력하는 과정
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null; //외부 엔티티를 불러오지 않음
            XmlElement xmle = null;

            List<FtpFileList> retn_fl = new List<FtpFileList>();

            try
            {
                using (StreamReader sreader = new StreamReader(file, true))
                {
                    xmldoc.Load(sreader);
                }
                xmle = xmldoc.DocumentElement;
            }
            catch (XmlException ex)
            {

            }
            // Every child of the root and of each entry must be an element, because a comment node
            // makes the cast throw. If the load failed, xmle is still null here.
            for (XmlElement xmlNode = (XmlElement)xmle.FirstChild; xmlNode != null; xmlNode = (XmlElement)xmlNode.NextSibling)
            {
                String fileName = ""; //xml 정보에서 파일 이름을 저장해두는 변수
                String fileFormat = ""; //xml 정보에서 파일 포멧(확장자)를 저장해두는 변수
                String fileUri = ""; //xml 정보에서 파일 URI(URL)를 저장해두는 변수

                for (XmlElement xmle2 = (XmlElement)xmlNode.FirstChild; xmle2 != null; xmle2 = (XmlElement)xmle2.NextSibling)
                {
                    // Tag names match case-insensitively. A missing tag leaves its value "", and a
                    // repeated tag keeps the last one.
                    if (xmle2.LocalName.ToLower() == "filename")
                    {
                        fileName = xmle2.InnerText.ToString(); //xml파일에 기록된 파일 이름을 수집
                    }
                    else if (xmle2.LocalName.ToLower() == "format")
                    {
                        fileFormat = xmle2.InnerText.ToString(); //xml파일에 기록된 파일 확장자(포멧)을 수집
                    }
                    else if (xmle2.LocalName.ToLower() == "uri")
                    {
                        fileUri = xmle2.InnerText.ToString(); //xml파일에 기록된 파일의 URL을 수집
                    }
                }
                // A missing image throws out to the catch in ftp_down, so lc stays null and no
                // banner is shown.
                Image im = Image.FromFile(path + "\\" + fileName + "." + fileFormat); //파일 이름과 확장자(포멧)을 조합하여 이미지를 불러온다.
                retn_fl.Add(new FtpFileList(fileName, fileUri, fileFormat, im));
            }
            List<FtpFileList> rresult = new List<FtpFileList>();
            Random rnd = new Random();//Random

            int pnt = 0;
            // Random draw without replacement, so each entry appears exactly once. For example, 3
            // entries take 3 draws from ranges of 3, 2 and 1.
            while (retn_fl.Count > 0)
            {
                pnt = rnd.Next(0, retn_fl.Count); //random 하게 값을 추출해서

                rresult.Add(retn_fl[pnt]);
                retn_fl.RemoveAt(pnt); // 중복되지 않도록 사용하고 나서는 리스트에 삭제하는 과정
            }
            return rresult;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (lc == null) //배너를 받지 못했으면 넘어감
            {
                return;
            }
            // The counter advances before the check and is reset to 0 when Count() returns false.
            lc.nowCounter++;

            if (!lc.Count())
            {
                lc.nowCounter = 0;
            }
            button1.Image = lc.fileList[lc.nowCounter].Img; //타이머를 이용해 이미지 슬라이드
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (lc == null) //배너를 받지 못했으면 넘어감
            {
                return;
            }
            Uri link;
            // Only absolute http or https addresses from the banner data are opened. Empty,
            // relative or other-scheme values open the default page instead.
            if (!Uri.TryCreate(lc.fileList[lc.nowCounter].Uri, UriKind.Absolute, out link) || (link.Scheme != Uri.UriSchemeHttp && link.Scheme != Uri.UriSchemeHttps)) //URL이 없으면 기본 URL 링크
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/"); //개인 홈페이지의 URL이나 기관의 URL을 사용해도 된다.
            }
            else
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri); //URL이 있으면 해당 파일의 URL을 불러옴
            }
        }
    }
}
