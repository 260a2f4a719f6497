/*
 * Main window of the tool. It lists survey job files, either found on a device through the
 * OpenNETCF RAPI connection or picked from the PC, and passes the selected file to export dialogs
 * (Excel, CAD, KML, shapefile, map view) or to a one-click fast export that writes every enabled
 * format into a folder named after the file. Loading the form runs a fixed sequence: patch
 * update.ini, fetch banner images over FTP, read the HKLM settings key, start listening for the
 * device, and probe Excel through COM. Two lists of "name|date|folder|size" strings, sum_str for
 * the device and pc_sum_str for the PC, feed the grid, and rows are matched back to them by
 * rebuilding that same text. Device scans and the fast export run on a worker thread that changes
 * controls only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.XtraEditors;
using OpenNETCF.Desktop.Communication;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid.Views.Grid;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security;
using DevExpress.XtraWaitForm;

namespace GeoUtil2._0
{


    public class Main_form_cc : XtraForm
    {

        /// <summary>
        /// Win32 wininet call that reports whether the system considers itself online; its out
        /// value receives connection-type flags, which IsConnectedToInternet discards.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);
        
        /// <summary>
        /// Device connection from OpenNETCF. Main_form_Load wires its RAPIConnected and
        /// RAPIDisconnected events to ConnectCall and DisConnectCall. Device-mode existence checks,
        /// copies and deletes all go through it, and Main_form_cc_FormClosing unhooks it, disposes
        /// it and sets it to null.
        /// </summary>
        RAPI rapi;
        /// <summary>
        /// One entry per .jxl file found on the device, built by file_list as "name|last access
        /// time|folder\|size". createtable splits these entries on '|' to fill the grid. Row
        /// removal finds an entry by joining the row's four text cells back with '|', so the entry
        /// text and the grid cells must stay identical or the entry is left behind.
        /// </summary>
        List<string> sum_str = new List<string>();
        /// <summary>
        /// Files added from the PC by find_path_btn_Click or by drag and drop. The layout is the
        /// same four parts, but with the creation time and a folder without a trailing backslash.
        /// It doubles as the duplicate check, since a file whose joined string is already present
        /// is not added again. It is kept across mode switches, so returning to PC mode rebuilds
        /// the grid from it.
        /// </summary>
        List<string> pc_sum_str = new List<string>();
        /// <summary>
        /// Most recently started worker: the progress helper during connect, the rescan, or the
        /// fast export. Only one reference is kept, so starting a new worker replaces it. Mode
        /// switches, disconnects and form closing abort whatever it holds if it is still alive.
        /// </summary>
        Thread thread; 
        
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Banner rotation, created by ftp_down once at least one banner image has loaded and null
        /// otherwise, which banner_btn_Click_1 tests. The slide timer is started in the same
        /// UI-thread call just before the counter is assigned, so imageSliderTimer_Tick cannot run
        /// while the counter is still null.
        /// </summary>
        FtpFileListCounter lc;

        /// <summary>
        /// Shared handle for keys under HKLM\SOFTWARE\GeoUtil2. Each method reassigns it with
        /// OpenSubKey or CreateSubKey before use, so it carries no meaning from one call to the
        /// next.
        /// </summary>
        RegistryKey regKey;
        
        /// <summary>
        /// Full path of the file picked in the grid, set by main_gridview_RowClick. PC rows join
        /// folder and name with a backslash; device rows just append the name, because device
        /// folders already end in one. fast_out_file points it at a local copy while exporting and
        /// then sets it back to the picked path.
        /// </summary>
        string files_path;

        int delete_count;

        /// <summary>
        /// True while a device list is being loaded (ConnectCall, scan_). main_gridview_RowClick
        /// disables the file buttons while it is set, so no file is picked from a list that is
        /// still being bound.
        /// </summary>
        bool start_process = false;
        /// <summary>
        /// Result of the Excel version probe in Main_form_Load; when false, excel_btn_Click only
        /// shows the unsupported-Office message.
        /// </summary>
        bool excel_check=true;

        /// <summary>
        /// Fallback site link. It is set when no network interface is up at load time, or by
        /// ftp_down_old when it doesn't receive exactly two files. Otherwise ftp_down_old fills it
        /// from the last line of the downloaded text file.
        /// </summary>
        string uri_path;


        /// <summary>
        /// Sets the UI culture to Korean before InitializeComponent, because
        /// resources.ApplyResources loads the localized resources for the current UI culture.
        /// Moving this line after InitializeComponent would leave the controls with the neutral
        /// resources.
        /// </summary>
        public Main_form_cc()
        {
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ko");
            InitializeComponent();
        }

        /// <summary>
        /// Returns a fixed Korean text for a message index, or an empty string for any index
        /// outside 0 to 18. The texts are more than messages: index 1 is the registry value name
        /// that stores the save folder, index 9 is the value name of the delete-after-export flag,
        /// and index 3 is compared with exception messages. Editing those texts therefore renames
        /// registry values or changes error matching.
        /// </summary>
        public string EUinit(int type)
        {
            string s = "";
            switch (type)
            {
                case 0:
                    s = "설치 되어있는 Office 버전이 지원하지 않는 버전이거나 Office가 설치 되지 않았습니다.\r\n"
                          + "지원가능한 버전은 2003이상입니다.";
                    break;
                case 1:
                    s = "저장경로";
                    break;
                case 2:
                    s  = "PC에 Microsoft Office Excel이 설치 되지 않아 Excel 기능을 사용할수 없습니다";
                    break;
                case 3:
                    s  = "개체 참조가 개체의 인스턴스로 설정되지 않았습니다.";
                    break;
                case 4:
                    s  = "파일 이름에 < > ? [ ] : | * 등의 문자가 들어 있는지 확인하십시오.";
                    break;
                case 5:
                    s = "파일이 삭제되었거나 변경되어 목록에서 삭제됩니다.";
                    break;
                case 6:
                    s = "인터넷 연결을 확인해주세요";
                    break;
                case 7:
                    s = "경로가 선택되지 않았습니다.";
                    break;
                case 8:
                    s = "파일을 선택하여주세요.";
                    break;
                case 9:
                    s = "가져온파일";
                    break;
                case 10:
                    s = " 경로선택오류";
                    break;
                case 11:
                    s = "빠른 내보내기 파일 생성중....";
                    break;
                case 12:
                    s = "파일 선택 오류";
                    break;
                case 13:
                    s = "파일명 체크.";
                    break;
                case 14:
                    s = "'가 존재 하지않아 '바탕화면'으로 저장됩니다";
                    break;
                case 15:
                    s = "'알림";
                    break;
                case 16:
                    s = "빠른 내보내기가 완료되었습니다.";
                    break;
                case 17:
                    s = "'이미 등록되어 있는 파일이 있습니다.";
                    break;
                case 18:
                    s = "지오로드 실행 파일을 찾을 수 없습니다.";
                    break;
            }

            return s;
        }


        /// <summary>
        /// Handler for RAPIConnected, treated as arriving off the UI thread, so every control
        /// change goes through Invoke. It switches the form into device mode and shows the progress
        /// panel through a short worker running progress_s. It walks the device with file_list only
        /// when sum_str is empty, then binds the grid, hides the panel and re-enables the PC radio.
        /// Any exception is swallowed, leaving the controls in whatever state the failing step
        /// reached.
        /// </summary>
        private void ConnectCall()
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    stats.Text = "연결됨";
                    stats.BackColor = Color.LightGreen;
                    re_scan_btn.Enabled = true;
                    PC_radio.Enabled = false;
                    popup_menu1.Enabled = true;

                    PDA_radio.Enabled=true;
                    // The CheckedChanged handler is detached around the programmatic Checked
                    // assignment so that PDA_radio_CheckedChanged does not run; the grid is bound
                    // explicitly further down instead.
                    PDA_radio.CheckedChanged -= new EventHandler(PDA_radio_CheckedChanged);
                        PDA_radio.Checked=true;
                    PDA_radio.CheckedChanged += new EventHandler(PDA_radio_CheckedChanged);
                    find_path_btn.Enabled = false;
                }));
     

                thread = new Thread(new ThreadStart(progress_s));
                thread.Start(); 
                
                sw.Start();
                // DisConnectCall empties sum_str, so after a reconnect the list is normally
                // rebuilt from the device root; a non-empty list is reused as it is.
                if (sum_str.Count == 0)
                {
                    file_list("");
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    // Set here and cleared in the next Invoke, so main_gridview_RowClick ignores
                    // clicks that arrive while the new table is being bound.
                    start_process = true;
                    mail_grid.DataSource = createtable(sum_str);     // 데이터 불러옴.
                }));
                thread.Abort();
                this.Invoke(new MethodInvoker(() =>
                {
                    progressPanel1.Visible = false;

                    PC_radio.Enabled = true;

                    if (start_process)
                    {
                        start_process = false;
                        sw.Stop();
                    }
                }));

            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Handler for RAPIDisconnected. It empties the device list, calls Connect again with the
        /// same arguments as Main_form_Load, stops a running worker, and resets the controls to PC
        /// mode. Setting PC_radio.Checked raises PC_radio_CheckedChanged, which rebinds the grid to
        /// pc_sum_str. Exceptions are swallowed.
        /// </summary>
        private void DisConnectCall()
        {
            try
            {
                sum_str.Clear();

                rapi.Connect(false, -1);
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
              
                this.Invoke(new MethodInvoker(() =>
                {
                    sel_file_text.Text = "";
                    stats.Text = "연결 안됨";
                    stats.BackColor = Color.Red;
                    PC_radio.Checked = true;
                    PDA_radio.Enabled = false;
                    if (PDA_radio.Checked)
                    {
                        mail_grid.DataSource = null;
                    }
                    progressPanel1.Visible = false;
                    
                    re_scan_btn.Enabled = false;
                    popup_menu1.Enabled = false;
                }));

            }
            catch (Exception)
            { 
            }
        }

        /// <summary>
        /// Rewrites a file in place, escaping the text of each line that contains "&lt;Uri&gt;"
        /// with SecurityElement.Escape so that characters such as &amp; in a banner link don't make
        /// XmlDocument.Load fail; ftp_down calls it right before readerFileInfo. The text is cut
        /// from a fixed offset of 7, which expects two characters before the tag. Example: in "
        /// &lt;Uri&gt;a&amp;b&lt;/Uri&gt;", "&lt;/Uri&gt;" starts at 10, Substring(7, 3) is
        /// "a&amp;b", and the line is written back as "&lt;Uri&gt;a&amp;amp;b&lt;/Uri&gt;" without
        /// the indent.
        /// </summary>
        private void changedFile(string file)
        {
            // The true argument lets the reader detect the encoding from a byte order mark. The
            // writer further down uses StreamWriter's default UTF-8, so a file in another encoding
            // comes back re-encoded.
            StreamReader sr = new StreamReader(file, true);
            string line;
            List<string> strs = new List<string>();
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Contains("<Uri>"))
                {
                    int last = line.IndexOf("</Uri>");
                    string str = line.Substring(7, last-7);
                    line = "<Uri>" + SecurityElement.Escape(str) + "</Uri>";
                }
                strs.Add(line);
            }
            sr.Close();

            StreamWriter sw = new StreamWriter(file);
            for (int i = 0; i < strs.Count; i++)
            {
                sw.WriteLine(strs[i]);
                sw.Flush();
            }
            sw.Close();
        }

        /// <summary>
        /// Parses the banner info XML. Each child of the root is one entry, and its filename,
        /// format and uri children are matched case-insensitively. An entry is kept only when
        /// path\filename.format exists locally. The kept entries come back in random order, so the
        /// first banner shown can differ between runs; the list is empty when no image file is
        /// present.
        /// </summary>
        private List<FtpFileList> readerFileInfo(string file, string path)
        {
            XmlDocument xmldoc = new XmlDocument();
  
            XmlElement xroot = null;

            List<FtpFileList> FtpItems = new List<FtpFileList>();
  

            try
            {
                using (StreamReader reader = new StreamReader(file, true))
                {
                    xmldoc.Load(reader);
                }  

                xroot = xmldoc.DocumentElement;

            }
            catch (XmlException ex)
            {
            }

            // Both loops walk siblings by casting to XmlElement, so between rows and fields the
            // file has to contain element nodes only; a comment node there would make the cast
            // throw.
            for (XmlElement xelementRow = (XmlElement)xroot.FirstChild; xelementRow != null; xelementRow = (XmlElement)xelementRow.NextSibling)
            {
                string fileName = "";
                string format = "";
                string url = "";

                for (XmlElement xe = (XmlElement)xelementRow.FirstChild; xe != null; xe = (XmlElement)xe.NextSibling)
                {
                    if (xe.LocalName.ToLower() == "filename")
                    {
                        fileName = xe.InnerText;
                    }
                    else if (xe.LocalName.ToLower() == "format")
                    {
                        format = xe.InnerText;
                    }
                    else if (xe.LocalName.ToLower() == "uri")
                    {
                        url = xe.InnerText;
                    }
                }

                // 파일이 존재 하면.
                if (File.Exists(path + "\\" + fileName + "." + format))
                {
                    // 그림 파일은 .NET 쪽에서 읽어서 넘김 (Mono의 GDI+는 '\' 경로를 열지 못함)
                    Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(path + "\\" + fileName + "." + format)));
                    
                    FtpItems.Add(new FtpFileList(fileName, url, format, img));
                }

            }

            List<FtpFileList> FtpItems1 = new List<FtpFileList>();

            // Picking a random index and removing it until the source list is empty produces a
            // uniformly shuffled copy. With three entries, the first pick is one of 3 and the next
            // one of the remaining 2, so each of the 6 orders is equally likely.
            Random rd = new Random();

            int rnd = 0;

            while (FtpItems.Count > 0)
            {

                rnd = rd.Next(0, FtpItems.Count);

                FtpItems1.Add(FtpItems[rnd]);
                FtpItems.RemoveAt(rnd);
            }

            return FtpItems1;
          
        }


        /// <summary>
        /// Single-image banner variant. It downloads every file in the FTP root into the startup
        /// folder. When exactly two files are listed, it shows the first as the banner image and
        /// takes the last line of the second as uri_path; with any other count uri_path gets the
        /// fixed site link. The host comes from the BannerHost app setting, the login is anonymous,
        /// and all errors are swallowed.
        /// </summary>
        private void ftp_down_old()
        {

            try
            {

                FTP.FTPclient ftp = new FTP.FTPclient();
                ftp.Hostname = System.Configuration.ConfigurationManager.AppSettings["BannerHost"];
                ftp.Username = "anonymous";
                ftp.Password = "anonymous@surveyvendor.example";

                List<String> fileNames = ftp.ListDirectory("/");

                for (int i = 0; i < fileNames.Count; i++)
                {

                    ftp.Download(fileNames[i], Application.StartupPath + "\\" + fileNames[i], true);
                }

                if (fileNames.Count == 2)
                {
                    banner_btn.Image = Image.FromFile(Application.StartupPath + "\\" + fileNames[0]);

                    FileStream fs = new FileStream(fileNames[1], FileMode.Open, FileAccess.Read);

                    StreamReader reader = new StreamReader(fs, System.Text.Encoding.UTF8);
                    reader.BaseStream.Seek(0, SeekOrigin.Begin);

                    while (reader.Peek() > -1)
                    {
                        uri_path = reader.ReadLine();
                    }

                    reader.Close();
                    fs.Close();
                }
                else
                {
                    uri_path = "http://www.surveyvendor.example/";
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Refreshes the rotating banner from the /banner folder of the BannerHost FTP server. When
        /// the listing contains ftpfileInfo.xml, the old local banner files are deleted and every
        /// listed file is downloaded into StartupPath\banner. The XML is then escaped by
        /// changedFile and read by readerFileInfo, and if at least one image loaded, the slide
        /// timer starts and the first image is shown. Every exception is swallowed, so a failed
        /// listing or download leaves the banner button with its designer image.
        /// </summary>
        private void ftp_down()
        {
            try
            {

            
            FTP.FTPclient ftp = new FTP.FTPclient();
            ftp.Hostname = System.Configuration.ConfigurationManager.AppSettings["BannerHost"];
            ftp.Username = "anonymous";
            ftp.Password = "anonymous@surveyvendor.example";

            List<String> fileNames = ftp.ListDirectory("/banner");

            int infoCheck = fileNames.IndexOf("ftpfileInfo.xml");

            string localPath = Application.StartupPath + "\\banner";
            string infoPath = localPath +"\\"+ fileNames[infoCheck];
           
            if( !Directory.Exists(localPath))
            {
                Directory.CreateDirectory(localPath);
            }

            // Two fixed files in the startup folder, plus everything already in the banner folder,
            // are removed before downloading, so the folder holds only the files from this
            // download.
            List<string> deletefileNames = new List<string>();
            deletefileNames.Add(Application.StartupPath + "\\1.gif");
            deletefileNames.Add(Application.StartupPath + "\\2.txt");
         
            DirectoryInfo dir = new DirectoryInfo(localPath);

            FileInfo[] totFiles = dir.GetFiles("*.*");
            foreach (FileInfo file in totFiles)
            {
                deletefileNames.Add(file.FullName);
            }

            for (int i = 0; i < deletefileNames.Count; i++ )
            {
                if (File.Exists(deletefileNames[i]))
                {
                    File.Delete(deletefileNames[i]);
                }
            }

            if (infoCheck != -1)
            {
                
                for (int i = 0; i < fileNames.Count; i++)
                {
                
                    ftp.Download("/banner/" + fileNames[i], localPath + "\\" + fileNames[i], true);
                }

                if (File.Exists(infoPath))
                {
                    changedFile(infoPath);
                    List<FtpFileList> files = readerFileInfo(infoPath, localPath);

                    if (files.Count > 0)
                    {
                        // Each banner image stays for 5000 ms, that is 5 seconds, before
                        // imageSliderTimer_Tick moves to the next one.
                        imageSliderTimer.Interval = 5000;
                        imageSliderTimer.Start();

                        // The counter receives the shuffled list, and its first entry is shown at
                        // once so the button doesn't wait a full interval for an image.
                        lc = new FtpFileListCounter(files.Count, files);

                        if (files.Count > 0)
                        {
                            banner_btn.Image = lc.fileList[0].Img;
                        }
                    }
                }

            }
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Rewrites update.ini in the startup folder so that its tenth line (index 9) reads "path="
        /// followed by the current startup folder. This happens only when the file has more than 17
        /// lines; a shorter file is written back unchanged. Both the read and the write use
        /// Encoding.Default, the system ANSI code page, so the other lines keep the file's
        /// encoding. A missing file makes File.OpenRead throw, which Main_form_Load catches.
        /// </summary>
        private void updateFileCheck()
        {

            string installPath = Application.StartupPath + "\\update.ini";

            List<string> strs = new List<string>();
            
            FileStream fs = File.OpenRead(installPath);

            StreamReader reader = new StreamReader(fs, System.Text.Encoding.Default);
            reader.BaseStream.Seek(0, SeekOrigin.Begin);

            string tempLine = string.Empty;

            while ((tempLine = reader.ReadLine()) != null)
            {
                strs.Add(tempLine);
            }

            reader.Close();
            fs.Close();

            // Example: an 18-line or 20-line file gets its tenth line replaced, for instance with
            // "path=C:\Tools"; a 17-line file keeps all its lines.
            if (strs.Count > 17)
            {
                strs[9] = "path=" + Application.StartupPath;
            }

            fs = new FileStream(Application.StartupPath + "\\update.ini", FileMode.Create);
            StreamWriter writer = new StreamWriter(fs, System.Text.Encoding.Default);

            for (int i = 0; i < strs.Count; i++)
            {
                writer.WriteLine(strs[i]);
                writer.Flush();
            }

            writer.Close();
            fs.Close();
        }

        /// <summary>
        /// Startup sequence, run once when the form loads. It removes a leftover GeoRoad.exe,
        /// patches update.ini, and fetches the banner when a network interface is up. It then makes
        /// sure the HKLM settings key exists, selects PC mode, starts the RAPI connection, loads
        /// the save folder, probes Excel, and shows the version from verinfo.dat. PC mode is
        /// selected before Connect, so the form starts in PC mode unless ConnectCall later switches
        /// it.
        /// </summary>
        private void Main_form_Load(object sender, EventArgs e)
        {
            // The exe in the startup folder is removed whenever it is present; road_btn_Click
            // launches the copy in the GeoRoad subfolder instead.
            if (File.Exists(Application.StartupPath + "\\GeoRoad.exe"))
            {
                File.Delete(Application.StartupPath + "\\GeoRoad.exe");
            }
        
            try
            {
                updateFileCheck();
            }
            catch(Exception)
            {
            }
            // FTP에서 다운받기.

            // 네트워크가 연결되있으면 다운로드 , 연결되어있지 않으면 손대지 않음.
            if (NetworkInterface.GetIsNetworkAvailable() )
            {
                ftp_down();
            }
            else
            {
                uri_path = "http://www.surveyvendor.example/";
            }

            site_btn.Text = string.Format("Copyrightⓒ 2013 {0}㈜예시측량",Environment.NewLine);

            // The general key is opened read-only first and created with write access only when it
            // is absent; creating it under HKLM needs write rights to the machine hive.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);

            if (regKey == null)
            {
                regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadWriteSubTree);
            }

            try
            {

                // GetValue returns null for a missing value, so ToString throws and the catch
                // skips this block. When the value is "True", the key is reopened writable and
                // closed without any change.
                if (regKey.GetValue("alarm_msg").ToString() == "True")
                {
                    regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadWriteSubTree);

                    regKey.Close();

                }
            }
            catch (Exception)
            {
            }

            PC_radio.Checked = true;

            try
            {
                // If constructing RAPI or calling Connect throws, the catch falls back to PC-only
                // controls, again detaching PDA_radio's handler while its Checked property
                // changes.
                rapi = new RAPI();
                rapi.RAPIConnected += new RAPIConnectedHandler(ConnectCall);
                rapi.RAPIDisconnected += new RAPIConnectedHandler(DisConnectCall);
                rapi.Connect(false, -1);
            }
            catch (Exception)
            {
                PDA_radio.CheckedChanged -= new EventHandler(PDA_radio_CheckedChanged);
                PDA_radio.Checked = false;
                PC_radio.Checked = true;
                re_scan_btn.Enabled = false;
                find_path_btn.Enabled = true;
                PDA_radio.CheckedChanged += new EventHandler(PDA_radio_CheckedChanged);
            }

            // The save folder is read from the value named EUinit(1). A missing value (ToString on
            // null throws NullReferenceException) and a folder that no longer exists both lead to
            // the Desktop path being written back to that value. When the key itself is missing,
            // the Desktop path goes only into the text box.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);

            if (regKey != null)
            {
                try
                {
                    path_textbox.Text = regKey.GetValue(EUinit(1)).ToString();

                    if (!Directory.Exists(path_textbox.Text))
                    {
                        path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                        regKey.SetValue(EUinit(1), path_textbox.Text, RegistryValueKind.String);
                    }
                    regKey.Close();
                }
                catch (Exception ex)
                {
                    regKey.Close();
                    // The message comparison is a second way to recognise the null-reference case,
                    // by its localized text, which equals EUinit(3).
                    if (ex is NullReferenceException || ex.Message == EUinit(3))
                    {
                        path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                        regKey.SetValue(EUinit(1), path_textbox.Text, RegistryValueKind.String);
                        regKey.Close();
                    }
                }
            }
            else
            {
                path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }

            // Starting Excel through COM interop both proves that it is installed and yields its
            // version string. A Version such as "12.0" converts to 12, and only versions above 10
            // are accepted: "11.0" passes, while "10.0" shows message 0. Failing to create the COM
            // object shows message 2 instead.
            Microsoft.Office.Interop.Excel.Application check_excel;
            string excel_ver;

            try
            {
                check_excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                excel_ver = null;
                excel_ver = check_excel.Version.ToString();
                if (check_excel != null)
                {
                    if(Convert.ToInt32(Convert.ToDouble(excel_ver))>10)
                        excel_check = true;
                    else
                    {
                        excel_check = false;
                        MessageBox.Show(EUinit(0), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(EUinit(2), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            string reader_str = null;
            string path = Application.StartupPath.ToString();

            // Only the last line of verinfo.dat is kept. It is split on ';' and the second field
            // is shown, so "x;2.1" yields "Ver. 2.1"; the line must therefore contain at least one
            // ';'.
            if (File.Exists(path + "\\verinfo.dat"))
            {
                FileStream fs = new FileStream(path + "\\verinfo.dat", FileMode.Open, FileAccess.Read);
                StreamReader reader = new StreamReader(fs, System.Text.Encoding.UTF8);
                reader.BaseStream.Seek(0, SeekOrigin.Begin);

                while (reader.Peek() > -1)
                {
                    reader_str = reader.ReadLine();

                }
                reader.Close();
                fs.Close();

                string[] ver_str = reader_str.Split(';');
                label1.Text = "Ver. " + ver_str[1];
            }
            
        }

        /// <summary>
        /// Recursive walk of the device file system through rapi.EnumFiles, starting from "", which
        /// becomes the pattern "\*". Every .jxl name, compared case-insensitively, is added to
        /// sum_str with its folder plus a trailing backslash. Each entry whose attributes equal
        /// 0x10, the directory attribute alone, is walked in turn, so a folder with extra attribute
        /// bits is not entered. Example: a root folder "Jobs" is entered as "\Jobs", and "A.jxl"
        /// inside it becomes "A.jxl|&lt;last access&gt;|\Jobs\|2.0 KB". It touches no controls, so
        /// it runs on whichever thread calls it.
        /// </summary>
        private void file_list(string path)
        {
            OpenNETCF.Desktop.Communication.FileList files = rapi.EnumFiles(path + @"\*");
            foreach (OpenNETCF.Desktop.Communication.FileInformation file in files)
            {
                if (Path.GetExtension(file.FileName).ToUpper() == ".JXL")
                {
                    sum_str.Add(file.FileName + "|" + file.LastAccessTime + "|" + path + @"\" + "|" +  FileSize(file.FileSize));
                }
                if (file.FileAttributes == 0x10)
                {
                    file_list(path + @"\" + file.FileName);
                }
            }
        }

        /// <summary>
        /// Passes the fixed site link to explorer.exe, which hands it to the system's default
        /// handler.
        /// </summary>
        private void site_btn_Click(object sender, EventArgs e)
        {

            System.Diagnostics.Process.Start("explorer.exe", "http://www.surveyvendor.example");
        }

        /// <summary>
        /// Builds a fresh DataTable from "name|date|folder|size" strings. The table's column names
        /// match the FieldName values of the designer columns (check_F, file_F, date_F, path_F,
        /// size_F), which is how the grid binds them, and each new row starts unchecked. The view
        /// columns are also added and marked read-only on every call. The column order fixes
        /// ItemArray indexes 1 to 4, which the row-removal code joins back into list entries.
        /// </summary>
        private DataTable createtable(List<string> sum_str)
        {
            main_gridview.Columns.Add(check_col);
            main_gridview.Columns.Add(filename_col);
            filename_col.OptionsColumn.ReadOnly = true;
            main_gridview.Columns.Add(edit_col);
            edit_col.OptionsColumn.ReadOnly = true;
            main_gridview.Columns.Add(path_col);
            path_col.OptionsColumn.ReadOnly = true;
            main_gridview.Columns.Add(size_col);


            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("check_F", typeof(bool));
            dataTable.Columns.Add("file_F", typeof(string));
            dataTable.Columns.Add("date_F", typeof(string));
            dataTable.Columns.Add("path_F", typeof(string));
            dataTable.Columns.Add("size_F", typeof(string));
            string[] arr;

            for (int i = 0; i < sum_str.Count; i++)
            {
                // Each entry has to split into at least four parts; the fourth part is the size
                // text produced by FileSize.
                arr = sum_str[i].Split('|');
                    dataTable.Rows.Add(file_checkbox.ValueUnchecked, arr[0], arr[1], arr[2],arr[3]);
            }

            return dataTable;
        }

        /// <summary>
        /// Acts only when device mode becomes checked: it clears the picked name and enables the
        /// device-delete menu item. The grid itself is rebound by the unchecked branch of
        /// PC_radio_CheckedChanged, which runs in the same toggle because both radios sit in one
        /// group box.
        /// </summary>
        private void PDA_radio_CheckedChanged(object sender, EventArgs e)
        {
       
            if (PDA_radio.Checked == true)
            {
                
                try
                {
                    sel_file_text.Text = "";
           
                    find_path_btn.Enabled = false;
                    
                    popup_menu1.Enabled = true;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// When checked, it shows the PC list, disables the rescan and device-delete controls,
        /// stops a running worker and hides the progress panel. When unchecked, it rebinds the grid
        /// to the device list and enables rescan.
        /// </summary>
        private void PC_radio_CheckedChanged(object sender, EventArgs e)
        { 
          
            if (PC_radio.Checked == true)
            {  
                
                sel_file_text.Text = "";

                popup_menu1.Enabled = false;
                
                find_path_btn.Enabled = true;

                re_scan_btn.Enabled = false;

                mail_grid.DataSource = null;
                mail_grid.DataSource = createtable(pc_sum_str);

                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
                // Invoke called on the UI thread runs the delegate directly, so this also works
                // when the handler is raised from inside DisConnectCall's own Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressPanel1.Visible = false;
                }));
             
            }
            else
            {
                re_scan_btn.Enabled = true;
              
                mail_grid.DataSource = createtable(sum_str);

            }
            
        }

     

        /// <summary>
        /// Shows the progress panel through Invoke so it can be called from a worker thread; Invoke
        /// blocks until the UI thread has applied the change.
        /// </summary>
        private void progress_fasts()
        {
            this.Invoke(new MethodInvoker(() =>
       {
                progressPanel1.Visible = true;
       }));
        }

        /// <summary>
        /// Hides the progress panel through Invoke, for use from a worker thread.
        /// </summary>
        private void progress_faste()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                progressPanel1.Visible = false;
            }));
        }


        /// <summary>
        /// Body of the short worker started in ConnectCall: it sets the device-search text on the
        /// panel and shows the panel, and then the thread ends.
        /// </summary>
        private void progress_s()
        {

            this.Invoke(new MethodInvoker(() =>
            {
                progressPanel1.Description="장비에서 파일 검색중...";
                progressPanel1.Visible = true; 
                
            }));
            
        }
        /// <summary>
        /// Hides the progress panel through Invoke, like progress_faste.
        /// </summary>
        private void progress_e()
        {

            this.Invoke(new MethodInvoker(() =>
            {
                progressPanel1.Visible = false;
            }));

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns true when the text contains any of the listed substrings, so true means the name
        /// is rejected and callers stop on true. Callers pass full paths, so folder names are
        /// checked too: "C:\x[1]\A.jxl" returns true because of "[".
        /// </summary>
        private bool file_valid_check(string filename)
        {
            string[] file_str = new [] { "<", ">", " ?", "[", "]", "|", "*"};
            bool valid_stat = false;
            for (int i = 0; i < file_str.Length; i++ )
            {
                valid_stat = filename.Contains(file_str[i]);
                if (valid_stat)
                {
                    break;
                }
            }

            return valid_stat;
        }

        /// <summary>
        /// Opens the Excel export dialog for the picked file. It first checks the file where the
        /// current mode says it lives (local disk or device). If the file is gone, the selected
        /// rows are dropped; otherwise the dialog is built with true for a device file. The CAD,
        /// KML, SHP and map buttons share this check-and-open part, and all of them except the map
        /// button share the delete-after part. Only this handler also requires a supported Excel
        /// and rejects names caught by file_valid_check.
        /// </summary>
        private void excel_btn_Click(object sender, EventArgs e)
        {
            if (excel_check)
            {

                Excel_form e_form;
                if (PC_radio.Checked)
                {
                    if (File.Exists(files_path))
                    {
                        if (file_valid_check(files_path))
                        {
                            MessageBox.Show(EUinit(4), EUinit(13), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;  
                        }                        
                        e_form = new Excel_form(files_path, rapi,false);
                    }
                    else
                    {
                        MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        // Grid_row_delete removes the rows selected now, which at pick time was
                        // the single row holding this file.
                        Grid_row_delete(main_gridview.SelectedRowsCount);
                        return;
                    }
                }
                else
                {
                    if (rapi.DeviceFileExists(@files_path))
                    {
                        if (file_valid_check(files_path))
                        {
                            MessageBox.Show(EUinit(4), EUinit(13), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            return;
                        } 
                        e_form = new Excel_form(files_path, rapi,true);
                    }
                    else
                    {
                        MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        Grid_row_delete(main_gridview.SelectedRowsCount);
                        return;
                    }
                }
                // The device file is removed only when the dialog closes with Cancel, the form is
                // in device mode, and the dialog's fx_run is true.
                if (DialogResult.Cancel == e_form.ShowDialog())
                {

                    if (PDA_radio.Checked)
                    {
                        
                            if (e_form.fx_run)
                            {
                                // Deletion defaults to on. It is turned off only when the general
                                // key has values and the value named EUinit(9) exists and is not
                                // "True". A missing key, an empty key, or a missing value (whose
                                // ToString throws and is swallowed) all leave it on.
                                bool file_delete = true;

                                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
                                if (regKey != null)
                                {
                                    if (regKey.ValueCount > 0)
                                    {

                                        try
                                        {
                                            if (regKey.GetValue(EUinit(9)).ToString() != "True")
                                            {
                                                file_delete = false;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }

                                    }
                                    regKey.Close();
                                }

                                if (file_delete)
                                {
                                    rapi.DeleteDeviceFile(files_path);
                                    // popup_menu_Click then drops the selected rows from the grid
                                    // and from sum_str, without touching the device again.
                                    popup_menu_Click(sender, e);
                                }

                            }
                        
                    }
                  
                     
                }
            }
            else
            {
                MessageBox.Show(EUinit(0), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }       
        }
          
        /// <summary>
        /// Removes the selected rows from the grid, along with the matching entry from the current
        /// mode's list. The DataRows are collected up front, so deleting rows cannot change which
        /// rows are visited. Each list entry is found by joining cells 1 to 4 with '|', the layout
        /// that file_list and find_path_btn_Click produce; a row whose text differs leaves its
        /// entry in the list.
        /// </summary>
        private void Grid_row_delete(int select)
        {


            DataRow[] dr_row = new DataRow[main_gridview.SelectedRowsCount];

            for (int i = 0; i < main_gridview.SelectedRowsCount; i ++)
            {
                dr_row[i] = main_gridview.GetDataRow(main_gridview.GetSelectedRows()[i]);
            }

            // BeginSort and EndSort bracket the deletions. EndSort sits in finally so the view is
            // released even when a lookup throws.
            main_gridview.BeginSort();
            int delete_num = 0;
            int d_num = main_gridview.SelectedRowsCount;
            try
            {

                foreach (DataRow dr in dr_row)
                {
                    if (PC_radio.Checked)
                    {
                        delete_num = pc_sum_str.IndexOf(dr.ItemArray[1].ToString() + "|" + dr.ItemArray[2].ToString() + "|" + dr.ItemArray[3].ToString() + "|" + dr.ItemArray[4].ToString());
                        if (delete_num != -1)
                        {
                            pc_sum_str.RemoveAt(delete_num);
                        }
                    }
                    else
                    {
                        delete_num = sum_str.IndexOf(dr.ItemArray[1].ToString() + "|" + dr.ItemArray[2].ToString() + "|" + dr.ItemArray[3].ToString() + "|" + dr.ItemArray[4].ToString());
                        if (delete_num != -1)
                        {
                            sum_str.RemoveAt(delete_num);
                        }
                    }

                    // DataRow.Delete marks the row as deleted in the bound table, which removes it
                    // from the grid.
                    dr.Delete();
                }
            }
            finally
            {
                main_gridview.EndSort();
                
            }

            sel_file_text.Text = "";  
        }

        /// <summary>
        /// Rebuilds the device list from the root and rebinds the grid on the UI thread; file_list
        /// runs on the calling thread, so this can be called from a worker.
        /// </summary>
        private void refresh()
        {
            sum_str.Clear();
            file_list("");
            this.Invoke(new MethodInvoker(() =>
            {
                mail_grid.DataSource = createtable(sum_str);     // 데이터 불러옴.

                sel_file_text.Text = "";
            }));
        }

        /// <summary>
        /// Same check, open and delete-after sequence as excel_btn_Click, for the CAD dialog, but
        /// without the Excel and file-name checks.
        /// </summary>
        private void CAD_btn_Click(object sender, EventArgs e)
        {
            
            CAD_form c_form;
            if (PC_radio.Checked)
            {
                if (File.Exists(files_path))
                {
                    c_form = new CAD_form(files_path, rapi,false);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }
            else
            {
                if (rapi.DeviceFileExists(@files_path))
                {
                    c_form = new CAD_form(files_path, rapi,true);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }

            if (DialogResult.Cancel == c_form.ShowDialog())
            {

                if (PDA_radio.Checked)
                {
                    
                        if (c_form.fx_run)
                        {
                            bool file_delete = true;

                            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
                            if (regKey != null)
                            {
                                if (regKey.ValueCount > 0)
                                {

                                    try
                                    {
                                        if (regKey.GetValue(EUinit(9)).ToString() != "True")
                                        {
                                            file_delete = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                }
                                regKey.Close();
                            }

                            if (file_delete)
                            {
                                rapi.DeleteDeviceFile(files_path);
                                popup_menu_Click(sender, e);
                            }

                        }
                    
                }
            }
        }

        /// <summary>
        /// Opens the map preview for the picked file after the usual existence check. The dialog is
        /// shown only when a network interface is up; otherwise message 6 asks the user to check
        /// the connection. No device file is deleted afterwards.
        /// </summary>
        private void view_btn_Click(object sender, EventArgs e)
        {
            google_map_view gm_view;
            if (PC_radio.Checked)
            {
                if (File.Exists(files_path))
                {
                    gm_view = new google_map_view(files_path, rapi,false);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }
            else
            {
                if (rapi.DeviceFileExists(@files_path))
                {
                    gm_view = new google_map_view(files_path, rapi,true);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }
            // The dialog is built before the network check, so a missing file is reported and
            // removed even when the form is offline.
            if (NetworkInterface.GetIsNetworkAvailable())
            {
                    gm_view.ShowDialog();
            }
            else
                MessageBox.Show(EUinit(6), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Same sequence as excel_btn_Click, for the KML export dialog, without the Excel and
        /// file-name checks.
        /// </summary>
        private void Google_btn_Click(object sender, EventArgs e)
        {
            kml_old kml;
            if (PC_radio.Checked)
            {
                if (File.Exists(files_path))
                {
                    kml = new kml_old(files_path, rapi,false);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }
            else
            {
                if (rapi.DeviceFileExists(@files_path))
                {
                    kml = new kml_old(files_path, rapi,true);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }

            if (DialogResult.Cancel == kml.ShowDialog())
            {

                if (PDA_radio.Checked)
                {
                        if (kml.fx_run)
                        {
                            bool file_delete = true;

                            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
                            if (regKey != null)
                            {
                                if (regKey.ValueCount > 0)
                                {

                                    try
                                    {
                                        if (regKey.GetValue(EUinit(9)).ToString() != "True")
                                        {
                                            file_delete = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                }
                                regKey.Close();
                            }

                            if (file_delete)
                            {
                                rapi.DeleteDeviceFile(files_path);
                                popup_menu_Click(sender, e);
                            }

                        }
                    
                }
            }  
           
        }

        /// <summary>
        /// Same sequence, for the shapefile dialog. main_gridview_RowClick keeps this button
        /// disabled for .stf and .gmf files.
        /// </summary>
        private void SHP_btn_Click(object sender, EventArgs e)
        {
            SHP_form s_form;
            if (PC_radio.Checked)
            {
                if (File.Exists(files_path))
                {
                    s_form = new SHP_form(files_path, rapi,false);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }
            else
            {
                if (rapi.DeviceFileExists(@files_path))
                {
                    s_form = new SHP_form(files_path, rapi, true);
                }
                else
                {
                    MessageBox.Show(EUinit(5), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    Grid_row_delete(main_gridview.SelectedRowsCount);
                    return;
                }
            }
            if (DialogResult.Cancel == s_form.ShowDialog())
            {

                if (PDA_radio.Checked)
                {
                        if (s_form.fx_run)
                        {
                            bool file_delete = true;

                            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
                            if (regKey != null)
                            {
                                if (regKey.ValueCount > 0)
                                {

                                    try
                                    {
                                        if (regKey.GetValue(EUinit(9)).ToString() != "True")
                                        {
                                            file_delete = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                }
                                regKey.Close();
                            }

                            if (file_delete)
                            {
                                rapi.DeleteDeviceFile(files_path);
                                popup_menu_Click(sender, e);
                            }

                        }
                    
                }
            }
        }

        /// <summary>
        /// Body of the rescan worker started by re_scan_btn_Click. It empties sum_str, disables PC
        /// mode and rescan while showing the progress panel, and walks the device with file_list on
        /// the worker. It then binds the result and re-enables rescan only if the device is still
        /// connected. start_process is true from before the walk until the last Invoke, so grid
        /// clicks stay inert for the whole scan.
        /// </summary>
        private void scan_()
        {
            sum_str.Clear();
            start_process = true;
            
            this.Invoke(new MethodInvoker(() =>
            {
                PC_radio.Enabled = false;
                re_scan_btn.Enabled = false;

                progressPanel1.Visible = true;
                progressPanel1.Description = "장비에서 파일 검색중...";
                
            }));
            file_list("");

            
            this.Invoke(new MethodInvoker(() =>
            {
                start_process = true;

                mail_grid.DataSource = createtable(sum_str);     // 데이터 불러옴.
            }));
            this.Invoke(new MethodInvoker(() =>
            {
                progressPanel1.Visible = false;
                if (rapi.Connected)
                {
                    re_scan_btn.Enabled = true;
                }
                PC_radio.Enabled = true;

                if (start_process)
                {
                    start_process = false;

                }
            }));
         }

        /// <summary>
        /// Starting a new worker replaces the reference in thread; PC_radio_CheckedChanged and
        /// DisConnectCall abort whatever it then holds.
        /// </summary>
        private void re_scan_btn_Click(object sender, EventArgs e)
        {
            thread = new Thread(new ThreadStart(scan_));
            thread.Start();
        }

        /// <summary>
        /// Shows the options dialog modally, then reloads the save folder text from the registry.
        /// Unlike Main_form_Load, a missing folder or value only puts the Desktop path in the text
        /// box and does not write it back.
        /// </summary>
        private void setting_btn_Click(object sender, EventArgs e)
        {
            general_option gp = new general_option("Main설정");
            gp.ShowDialog();

            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);

            if (regKey != null)
            {
                try
                {
                    path_textbox.Text = regKey.GetValue(EUinit(1)).ToString();

                    if (!Directory.Exists(path_textbox.Text))
                    {
                        path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    }
                }
                catch (Exception ex)
                {
                    if (ex is NullReferenceException || ex.Message == EUinit(3))
                    {
                        path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                    }
                }
                regKey.Close();
            }
           
        }

        /// <summary>
        /// Lets the user pick the save folder and stores it under the EUinit(1) value in
        /// HKLM\SOFTWARE\GeoUtil2\general, creating the key if needed; fast_out_file reads it back
        /// from there. Cancelling the folder dialog changes nothing.
        /// </summary>
        private void chen_path_btn_Click(object sender, EventArgs e)
        {
            string folder_path = null;
      
            FolderBrowserDialog folder_dailog = new FolderBrowserDialog();

            if (folder_dailog.ShowDialog() == DialogResult.OK)
            {
                folder_path = folder_dailog.SelectedPath;

                if (folder_path == null)
                {
                    MessageBox.Show(EUinit(7), EUinit(10), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                path_textbox.Text = folder_path;
                regKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadWriteSubTree);

                regKey.SetValue(EUinit(1), path_textbox.Text, RegistryValueKind.String);
                regKey.Close();
           
          }
        }

        /// <summary>
        /// Opens the user manual PDF, building the link from the ManualHost app setting.
        /// </summary>
        private void menual_btn_Click(object sender, EventArgs e)
        {
                string url = null;
                IsConnectedToInternet();
                url = "http://" + System.Configuration.ConfigurationManager.AppSettings["ManualHost"] + "/지오유틸2_사용자매뉴얼_Rev.B.pdf";
                // 주소는 사이트 버튼처럼 탐색기에 넘겨 시스템의 기본 처리기로 엶
                System.Diagnostics.Process.Start("explorer.exe", url);
        }



        /// <summary>
        /// Opens the data conversion dialog with files_path, which stays null until a row has been
        /// picked.
        /// </summary>
        private void data_conver_btn_Click(object sender, EventArgs e)
        {

            data_convert_form dc_form = new data_convert_form(files_path);
            dc_form.ShowDialog();
        }

        /// <summary>
        /// Starts the one-click export for the picked file on a worker running fast_out_file, after
        /// checking that a name is picked; the literal text "null" counts as no name. The
        /// file-action, tool and mode controls are disabled here and re-enabled by the final Invoke
        /// in fast_out_file.
        /// </summary>
        private void fast_btn_Click(object sender, EventArgs e)
        {
           if(sel_file_text.Text != null && sel_file_text.Text != ""&& sel_file_text.Text != "null")
            {
                progressPanel1.Description = EUinit(11);
                progressPanel1.Visible = true;
                thread = new Thread(new ThreadStart(fast_out_file));

                thread.Start();
                excel_btn.Enabled = false;
                CAD_btn.Enabled = false;
                Google_btn.Enabled = false;
                SHP_btn.Enabled = false;
                road_btn.Enabled = false;
                data_conver_btn.Enabled = false;
                view_btn.Enabled = false;
                menual_btn.Enabled = false;
                chen_path_btn.Enabled = false;
                PDA_radio.Enabled = false;
                PC_radio.Enabled = false;

            }
           else
           {
               MessageBox.Show(EUinit(8), EUinit(12), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
           }
        }

        private void fast_out_file()
       {
            bool file_delete = true;
            bool jxl_bool = true;
            bool job_bool = true;
            bool dc_bool = true;

            string path_str = null;
            string default_path = null;
            bool excel_bool = true;
            bool excel_user_bool = true;
            bool cad_bool = true;
            bool cad_script_bool = true;
            bool google_bool = true;
            bool shp_bool = true;
            string local_pda_path = null;
            string local_pda_job_path = null;
            bool office_setup = true;
            string files_path_date;
            // Every flag starts true, and a failed lookup (a missing value makes ToString throw)
            // leaves it true. The save folder falls back to the Desktop when the key or the value
            // is missing, or when the stored folder no longer exists; in that last case a message
            // names the missing folder.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                if (regKey.ValueCount > 0)
                {
                    try
                    {
                        path_str = regKey.GetValue(EUinit(1)).ToString();
                        if (!Directory.Exists(path_str))
                        {
                            MessageBox.Show("'" + path_str + EUinit(14), EUinit(15), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            path_str = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (ex is NullReferenceException || ex.Message == EUinit(3))
                        {
                            path_str = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                        }
                    }

                    try
                    {
                        if (regKey.GetValue(EUinit(9)).ToString() != "True")
                        {
                            file_delete = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        if (regKey.GetValue("jxl").ToString() != "True")
                        {
                            jxl_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        if (regKey.GetValue("job").ToString() != "True")
                        {
                            job_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        if (regKey.GetValue("dc").ToString() != "True")
                        {
                            dc_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                }
                regKey.Close();
            }
            else
            {
                path_str = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }



            // First use of default_path: the target of the device copy, <save folder>\<picked
            // name>. It is reassigned for every output below.
            default_path = path_str + "\\" + sel_file_text.Text;

            // The fast_out key holds the per-format switches. Excel and CAD are turned off by any
            // value other than "True", and their sub-options only by "False"; Google and SHP are
            // turned off only by "False". A missing value throws on ToString before any
            // assignment, which keeps that flag true, and a missing key enables everything.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\fast_out\\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                if (regKey.ValueCount > 0)
                {
                    try
                    {
                        if (regKey.GetValue("Excel").ToString() == "True")
                        {
                            try
                            {
                                if (regKey.GetValue("Excel_사용자 정의").ToString() == "False")
                                {
                                    excel_user_bool = false;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                        {
                            excel_bool = false;
                            excel_user_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        if (regKey.GetValue("CAD").ToString() == "True")
                        {
                            try
                            {
                                if (regKey.GetValue("CAD_스크립트").ToString() == "False")
                                {
                                    cad_script_bool = false;
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                        {
                            cad_bool = false;
                            cad_script_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        if (regKey.GetValue("Google").ToString() == "False")
                        {
                            google_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        if (regKey.GetValue("SHAPE(사용자 정의)").ToString() == "False")
                        {
                            shp_bool = false;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                regKey.Close();
            }
            else
            {
                excel_bool = true;
                excel_user_bool = true;
                cad_bool = true;
                cad_script_bool = true;
                google_bool = true;
                shp_bool = true;
            }


            // fileCheck only decides whether the device copy below happens. In device mode path_F
            // already ends with a backslash; in PC mode one is inserted.
            bool fileCheck = true;
            if (!PC_radio.Checked)
            {
                if (rapi.DeviceFileExists(main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + sel_file_text.Text))
                {
                    fileCheck = true;
                }
                else
                {
                    fileCheck = false;
                }
            }
            else
            {
                if (File.Exists(main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + "\\" + sel_file_text.Text))
                {
                    fileCheck = true;
                }
                else
                {
                    fileCheck = false;
                }
            }

            // The picked file's full path as shown in the grid, kept so that files_path can be
            // restored after the export has worked on a local copy.
            if (PC_radio.Checked)
            {
                files_path_date = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + "\\" + sel_file_text.Text;
            }
            else
            {
                files_path_date = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + sel_file_text.Text;
            }

            if (fileCheck)
            {
                // The two companion paths share the job file's base name, with .job and .dc
                // extensions; each one is copied only if it exists on the device.
                local_pda_path = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".job";
                local_pda_job_path = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".dc";

                if (!PC_radio.Checked)
                {
                    // The call passes the local target first, the device path second, and true to
                    // overwrite an existing local copy.
                    rapi.CopyFileFromDevice(default_path, main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + sel_file_text.Text, true);

                    if (rapi.DeviceFileExists(@local_pda_path))
                    {
                        rapi.CopyFileFromDevice(path_str + "\\" + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".job", local_pda_path, true);
                    }
                    if (rapi.DeviceFileExists(@local_pda_job_path))
                    {
                        rapi.CopyFileFromDevice(path_str + "\\" + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".dc", local_pda_job_path, true);
                    }
                    // From here on, files_path names the local copy in the save folder: device
                    // "\Jobs\A.jxl" with save folder "D:\Out" becomes "D:\Out\A.jxl". In PC mode
                    // it still names the original file.
                    files_path = path_str + "\\" + Path.GetFileName(files_path);

                }
            }

            // Only the folder and base name of this .xls path are used: with files_path
            // "D:\Out\A.jxl", the output root chk_sub_dir is "D:\Out\A".
            default_path = path_str + "\\" + Path.GetFileNameWithoutExtension(files_path) + ".xls";
            file_make_C fmc = new file_make_C();
            // JobXML is built once from files_path and shared by every generator call below.
            JobXML jobxmlhd = new JobXML(files_path);

            // chk_stl is false only for the exact lower-case extension ".gmf". Such files get no
            // SHP folder and no shapefile, which matches main_gridview_RowClick disabling the SHP
            // button for them.
            bool chk_stl = false;
            if (Path.GetExtension(files_path) == ".gmf")
            {
                chk_stl = false;
            }
            else
            {
                chk_stl = true;
            }

            string chk_sub_dir = Path.GetDirectoryName(default_path) + "\\" + Path.GetFileNameWithoutExtension(files_path);

            // All output folders are created up front; each generation section below creates its
            // folder again if it has gone missing meanwhile.
            if (!Directory.Exists(chk_sub_dir))
            {
                Directory.CreateDirectory(chk_sub_dir);
            }


            if (!Directory.Exists(chk_sub_dir + "\\Excel"))
            {
                Directory.CreateDirectory(chk_sub_dir + "\\Excel");
            }
            if (!Directory.Exists(chk_sub_dir + "\\Google"))
            {
                Directory.CreateDirectory(chk_sub_dir + "\\Google");
            }
            if (chk_stl && !Directory.Exists(chk_sub_dir + "\\SHP"))
            {
                Directory.CreateDirectory(chk_sub_dir + "\\SHP");
            }
            if (!Directory.Exists(chk_sub_dir + "\\CAD"))
            {
                Directory.CreateDirectory(chk_sub_dir + "\\CAD");
            }

            // These variables record earlier outputs, as pairs of a marker ("O" when found) and
            // the first path found. str1/str22 hold the first Excel variant, str2/str44 the
            // excel_user_bool variant, str3/str33 KML, str4/str11 SHP, str5/str55 DXF and
            // str6/str66 the script. A marker set to "O" later sends the name through
            // GetAvailablePathname instead of the plain name.
            string str1 = null;
            string str2 = null;
            string str3 = null;
            string str4 = null;
            string str5 = null;
            string str6 = null;
            string str11 = null;
            string str22 = null;
            string str33 = null;
            string str44 = null;
            string str55 = null;
            string str66 = null;
            string[] filescheck;
            if (excel_bool)
            {
                // Earlier outputs are found by prefix and suffix: for "A.jxl" this pattern matches
                // "A", then anything, then the first Excel suffix, with any extension.
                filescheck = Directory.GetFiles(chk_sub_dir + "\\Excel\\", Path.GetFileNameWithoutExtension(files_path) + "*_포인트보고서" + ".*");
                if (filescheck.Length > 0)
                {
                    if (File.Exists(filescheck[0]))
                    {
                        str1 = "O";
                        str22 = filescheck[0];
                    }
                    else
                    {
                        str1 = "X";
                    }

                }
                if (excel_user_bool)
                {
                    filescheck = Directory.GetFiles(chk_sub_dir + "\\Excel\\", Path.GetFileNameWithoutExtension(files_path) + "*_사용자" + ".*");
                    if (filescheck.Length > 0)
                    {
                        if (File.Exists(filescheck[0]))
                        {
                            str2 = "O";
                            str44 = filescheck[0];
                        }
                        else
                        {
                            str2 = "X";
                        }
                    }
                }
            }

            if (google_bool)
            {
                filescheck = Directory.GetFiles(chk_sub_dir + "\\Google\\", Path.GetFileNameWithoutExtension(files_path) + ".*");
                if (filescheck.Length > 0)
                {
                    if (File.Exists(filescheck[0]))
                    {
                        str3 = "O";
                        str33 = filescheck[0];
                    }
                    else
                    {
                        str3 = "X";
                    }
                }
            }
            if (chk_stl && shp_bool)
            {
                filescheck = Directory.GetFiles(chk_sub_dir + "\\SHP\\", Path.GetFileNameWithoutExtension(files_path) + ".*");
                if (filescheck.Length > 0)
                {
                    if (File.Exists(filescheck[0]))
                    {
                        str4 = "O";
                        str11 = filescheck[0];
                    }
                    else
                    {
                        str4 = "X";
                    }
                }
            }

            if (cad_bool)
            {
                filescheck = Directory.GetFiles(chk_sub_dir + "\\CAD\\", Path.GetFileNameWithoutExtension(files_path) + "*" + ".dxf");
                if (filescheck.Length > 0)
                {
                    if (File.Exists(filescheck[0]))
                    {
                        str5 = "O";
                        str55 = filescheck[0];
                    }
                    else
                    {
                        str5 = "X";
                    }
                }
                if (cad_script_bool)
                {
                    filescheck = Directory.GetFiles(chk_sub_dir + "\\CAD\\", Path.GetFileNameWithoutExtension(files_path) + "*" + ".scr");
                    if (filescheck.Length > 0)
                    {
                        if (File.Exists(filescheck[0]))
                        {
                            str6 = "O";
                            str66 = filescheck[0];
                        }
                        else
                        {
                            str6 = "X";
                        }
                    }
                }
            }
            // Creating an Excel COM instance only checks that Excel can start. If it or any Excel
            // step throws, office_setup becomes false and the rest of the Excel section is
            // skipped, while the other formats still run.
            if (excel_bool)
            {

                try
                {
                    Microsoft.Office.Interop.Excel.Application exe_check;
                    exe_check = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    office_setup = true;
                    progressPanel1.Description = "빠른 내보내기 파일 생성중 - Excel";
                    // A path rejected by file_valid_check skips both Excel outputs without a
                    // message.
                    if (!file_valid_check(default_path))
                    {
                        if (!Directory.Exists(chk_sub_dir + "\\Excel"))
                        {
                            Directory.CreateDirectory(chk_sub_dir + "\\Excel");
                        }

                        // When an earlier output exists, GetAvailablePathname picks a free
                        // numbered name built from the found file's base name; otherwise the plain
                        // <base>.xls in the Excel folder is used.
                        if (str1 == "O")
                        {
                            default_path = GetAvailablePathname(chk_sub_dir + "\\Excel\\", Path.GetFileNameWithoutExtension(str22) + ".xls", "_포인트보고서");
                        }
                        else
                        {
                            default_path = chk_sub_dir + "\\Excel\\" + Path.GetFileNameWithoutExtension(files_path) + ".xls";
                        }
                        // The two Make_Excel calls differ only in their fourth argument: 1 for the
                        // first variant and 2 for the one controlled by excel_user_bool.
                        fmc.Make_Excel(files_path, default_path, jobxmlhd, 1, 2, 3);

                        if (excel_user_bool)
                        {
                            if (str2 == "O")
                            {
                                default_path = GetAvailablePathname(chk_sub_dir + "\\Excel\\", Path.GetFileNameWithoutExtension(str44) + ".xls", "_사용자");
                            }
                            else
                            {
                                default_path = chk_sub_dir + "\\Excel\\" + Path.GetFileNameWithoutExtension(files_path) + ".xls";
                            }
                            fmc.Make_Excel(files_path, default_path, jobxmlhd, 2, 2, 3);
                        }
                    }
                }
                catch (Exception)
                {
                    office_setup = false;
                }

            }

            if (google_bool)
            {
                progressPanel1.Description = "빠른 내보내기 파일 생성중 - KML";
                if (!Directory.Exists(chk_sub_dir + "\\Google"))
                {
                    Directory.CreateDirectory(chk_sub_dir + "\\Google");
                }
                if (str3 == "O")
                {
                    // The KML name uses the two-argument GetAvailablePathname, so no suffix is
                    // inserted or stripped.
                    default_path = GetAvailablePathname(chk_sub_dir + "\\Google\\", Path.GetFileNameWithoutExtension(str33) + ".kml");
                }
                else
                {
                    default_path = chk_sub_dir + "\\Google\\" + Path.GetFileNameWithoutExtension(files_path) + ".kml";
                }
                fmc.Make_Kml(files_path, default_path, jobxmlhd, 0);
            }


     if(chk_stl)
     {
             if (shp_bool)
             {
                progressPanel1.Description = "빠른 내보내기 파일 생성중 - SHP"; 
                if (!Directory.Exists(chk_sub_dir + "\\SHP"))
                {
                    Directory.CreateDirectory(chk_sub_dir + "\\SHP");
                }
                if (str4 == "O")
                {
                    default_path = GetAvailablePathname(chk_sub_dir + "\\SHP\\", Path.GetFileNameWithoutExtension(str11) + ".shp");
                }
                else
                {
                    default_path = chk_sub_dir + "\\SHP\\" + Path.GetFileNameWithoutExtension(files_path) + ".shp";
                }
                fmc.Make_SHP(files_path, default_path, jobxmlhd);
            }
     }

             if (cad_bool)
            {
               
                progressPanel1.Description = "빠른 내보내기 파일 생성중 - CAD";

                
                if (!Directory.Exists(chk_sub_dir + "\\CAD"))
                {
                    Directory.CreateDirectory(chk_sub_dir + "\\CAD");
                }
               
                 // CAD options come from the DXF_custom_fast string in the fast_out key. It is
                 // used only if it has 7 '|' fields and its third field has 5 comma-separated
                 // colours; otherwise, or when the key or value is missing, the built-in default
                 // string is used.
                 regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\fast_out\\", RegistryKeyPermissionCheck.ReadSubTree);
                 string strs = null;
                 string[] strs2;
                 string[] strs3;
                 string option = null;
                 if (regKey != null)
                 {
                   
                    try
                    {
                        strs = regKey.GetValue("DXF_custom_fast").ToString();
                        strs2 = strs.Split('|');
                        if (strs2.Length == 7)
                        {
                            strs3 = strs2[2].Split(',');
                            if (strs2.Length == 7 && strs3.Length == 5)
                            {
                                option = strs;
                            }
                        }
                        

                    }
                    catch (Exception ex)
                    {
                        if (ex is NullReferenceException || ex.Message == EUinit(3))
                        {
                            // Default layout, as option_ok reads it: type 0, flags "10000",
                            // colours Blue, Green, Cyan, Yellow and White, decimals 0.5, 0.5 and
                            // 3.0, and last field 2.
                            option = "0|10000|Blue,Green,Cyan,Yellow,White|0.5|0.5|3.0|2";

                        }
                    }
                   
                    regKey.Close();
                }
                else
                {
                    option = "0|10000|Blue,Green,Cyan,Yellow,White|0.5|0.5|3.0|2";
                }

                if (option == null)
                {
                    option = "0|10000|Blue,Green,Cyan,Yellow,White|0.5|0.5|3.0|2";
                }
               
                string SelObjcet;
                bool fTXT;
                bool fPoint;
                bool fLine;
                bool fPolyline;
                decimal fTextsize;
                decimal fCirscale;
                decimal fLtscale;
                int layerType;

                // Fills SelObjcet, the four f flags, the three decimals and layerType, which are
                // passed unchanged to both Make_CAD calls.
                option_ok(option, out SelObjcet, out fTXT, out fPoint, out fLine, out fPolyline, out fTextsize, out fCirscale, out fLtscale, out layerType);
                // The DXF is always written, under a numbered name when an earlier .dxf exists;
                // the .scr script follows only when cad_script_bool is set.
                if (str5 == "O")
                {

                    default_path = GetAvailablePathname(chk_sub_dir + "\\CAD\\", Path.GetFileNameWithoutExtension(str55) + ".dxf");
                    fmc.Make_CAD(files_path, default_path, jobxmlhd, "DXF", SelObjcet, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType, 2);
               
                }
                else
                {
                    default_path = chk_sub_dir + "\\CAD\\" + Path.GetFileNameWithoutExtension(files_path) + ".dxf";
                    fmc.Make_CAD(files_path, default_path, jobxmlhd, "DXF", SelObjcet, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType, 2);
                }
                if (cad_script_bool)
                {
                    if (str6 == "O")
                    {

                        default_path = GetAvailablePathname(chk_sub_dir + "\\CAD\\", Path.GetFileNameWithoutExtension(str66) + ".scr");
                    }
                    else
                    {
                        default_path = chk_sub_dir + "\\CAD\\" + Path.GetFileNameWithoutExtension(files_path) + ".scr";
                    }

                    fmc.Make_CAD(files_path, default_path, jobxmlhd, "SCRIPT", SelObjcet, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType, 2);
                   
                }

                
            }

            // Device mode only: the local copies made above are removed again unless the matching
            // jxl, dc or job value in the general key is "True". The delete flag is read again so
            // the final step uses the current setting.
            if (PDA_radio.Checked)
            {
                if (!jxl_bool)
                {
                    if (File.Exists(files_path_date))
                    {
                        try
                        {
                            File.Delete(files_path_date);
                        }
                        catch(Exception ex)
                        {
                        }
                    }
                }

                if (!dc_bool)
                {
                    if (File.Exists(path_str + "\\" + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".dc"))
                    {
                        File.Delete( path_str + "\\" + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".dc");
                    }

                }
                if (!job_bool)
                {
                    if (File.Exists(path_str + "\\" + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".job"))
                    {
                        File.Delete(path_str + "\\" + Path.GetFileNameWithoutExtension(sel_file_text.Text) + ".job");
                    }
                    
                }
                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);
                if (regKey != null)
                {
                    if (regKey.ValueCount > 0)
                    {

                        try
                        {
                            if (regKey.GetValue(EUinit(9)).ToString() != "True")
                            {
                                file_delete = false;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                    regKey.Close();
                }
              
            }
            // Restores files_path to the picked file's own path (the device path in device mode),
            // so later button clicks act on the original file rather than the local copy.
            files_path = files_path_date;


            if (office_setup)
            {
                
                // Runs on the UI thread and re-enables the controls disabled in fast_btn_Click. In
                // device mode with deletion on, it removes the device file (errors ignored) and
                // the selected rows from the grid and sum_str. It then shows the completion
                // message and opens the save folder in Explorer.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressPanel1.Visible = false;

                    excel_btn.Enabled = true;
                    CAD_btn.Enabled = true;
                    Google_btn.Enabled = true;
                    SHP_btn.Enabled = true;
                    road_btn.Enabled = true;
                    data_conver_btn.Enabled = true;
                    view_btn.Enabled = true;
                    menual_btn.Enabled = true;
                    chen_path_btn.Enabled = true;
                    PDA_radio.Enabled = true;
                    PC_radio.Enabled = true;

                    if (PDA_radio.Checked)
                    {
                        if (file_delete)
                        {
                            try
                            {
                                // The device path is rebuilt from the focused row: path_F, which
                                // ends with a backslash, plus the picked name.
                                rapi.DeleteDeviceFile(main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + sel_file_text.Text);
                            }
                            catch (Exception ex)
                            { }

                            DataRow[] dr_row = new DataRow[main_gridview.SelectedRowsCount];

                            for (int i = 0; i < main_gridview.SelectedRowsCount; i++)
                            {
                                dr_row[i] = main_gridview.GetDataRow(main_gridview.GetSelectedRows()[i]);
                            }

                            main_gridview.BeginSort();
                            int delete_num = 0;
                            int d_num = main_gridview.SelectedRowsCount;
                            try
                            {

                                foreach (DataRow dr in dr_row)
                                {
                                    delete_num = sum_str.IndexOf(dr.ItemArray[1].ToString() + "|" + dr.ItemArray[2].ToString() + "|" + dr.ItemArray[3].ToString() + "|" + dr.ItemArray[4].ToString());
                                    if (delete_num != -1)
                                    {
                                        sum_str.RemoveAt(delete_num);
                                    }
                                    dr.Delete();
                                }
                            }
                            finally
                            {
                                main_gridview.EndSort();

                            }

                        }
                    }
                    MessageBox.Show(EUinit(16), " ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);


                    System.Diagnostics.Process.Start("explorer.exe", path_str);

                }));


            }
            else
            {
                // Same final steps as the block above, taken when the Excel section failed.
                this.Invoke(new MethodInvoker(() =>
                {
                    progressPanel1.Visible = false;
                    excel_btn.Enabled = true;
                    CAD_btn.Enabled = true;
                    Google_btn.Enabled = true;
                    SHP_btn.Enabled = true;
                    road_btn.Enabled = true;
                    data_conver_btn.Enabled = true;
                    view_btn.Enabled = true;
                    menual_btn.Enabled = true;
                    chen_path_btn.Enabled = true;
                    PDA_radio.Enabled = true;
                    PC_radio.Enabled = true;
                    if (PDA_radio.Checked)
                    {
                        if (file_delete)
                        {
                            try
                            {
                                rapi.DeleteDeviceFile(main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + sel_file_text.Text);
                            }
                            catch (Exception ex)
                            { }

                            DataRow[] dr_row = new DataRow[main_gridview.SelectedRowsCount];

                            for (int i = 0; i < main_gridview.SelectedRowsCount; i++)
                            {
                                dr_row[i] = main_gridview.GetDataRow(main_gridview.GetSelectedRows()[i]);
                            }

                            main_gridview.BeginSort();
                            int delete_num = 0;
                            int d_num = main_gridview.SelectedRowsCount;
                            try
                            {

                                foreach (DataRow dr in dr_row)
                                {
                                    delete_num = sum_str.IndexOf(dr.ItemArray[1].ToString() + "|" + dr.ItemArray[2].ToString() + "|" + dr.ItemArray[3].ToString() + "|" + dr.ItemArray[4].ToString());
                                    if (delete_num != -1)
                                    {
                                        sum_str.RemoveAt(delete_num);
                                    }
                                    dr.Delete();
                                }
                            }
                            finally
                            {
                                main_gridview.EndSort();

                            }

                        }


                    }

                    MessageBox.Show(EUinit(16), " ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    System.Diagnostics.Process.Start("explorer.exe", path_str);

                }));
            }
        }
       

        /// <summary>
        /// Formats a byte count for the grid. Counts up to 1024 are shown as whole bytes, counts
        /// below 1024*1024 as kilobytes with one decimal, and larger ones as megabytes with one
        /// decimal. Examples: 1024 gives "1024 Bytes", 1536 gives "1.5 KB", 3145728 gives "3.0 MB".
        /// The decimal separator follows the current culture, and this text is part of each list
        /// entry's identity, so the same file must always format the same way.
        /// </summary>
        public string FileSize(Int64 lBytes)
        {
            StringBuilder result = new StringBuilder();
            string sf = "Bytes";
            float returnVal = 0;
            if (lBytes > 1024)
            {
                if (lBytes < (1024 * 1024))
                {
                    sf = "KB";
                    returnVal = Convert.ToSingle(lBytes) / 1024;
                }
                else
                {
                    sf = "MB";
                    returnVal = Convert.ToSingle(lBytes) / (1024 * 1024);
                }
                result.AppendFormat("{0:0.0} {1}", returnVal, sf);
            }
            else
            {
                returnVal = Convert.ToSingle(lBytes);
                result.AppendFormat("{0:0} {1}", returnVal, sf);
            }
            return result.ToString();
        }

        /// <summary>
        /// Splits a CAD option string "type|flags|colours|d1|d2|d3|last" into nine out values.
        /// Characters 1 to 4 of the flags field become val2 to val5 ("1" means true), so that field
        /// needs at least five characters. The colours become numbers joined with '|', prefixed by
        /// a code chosen from the type, and fields 3 to 5 become decimals. The default string
        /// yields val1 "3|5|3|4|2|7", all four flags false, then 0.5, 0.5, 3.0 and 2.
        /// </summary>
        internal static void option_ok(string str, out string val1, out bool val2, out bool val3, out bool val4, out bool val5, out decimal val6, out decimal val7, out decimal val8, out int val9)
        {
            string[] str_1 = str.Split('|');
            val1 = null;
            val2 = false;
            val3 = false;
            val4 = false;
            val5 = false;
            val6 = 0;
            val7 = 0;
            val8 = 0;
            val9 = 0;
            string data = null;
            string[] str_2;

            // Character 0 of the flags field is not read: "01101" gives val2 true, val3 true, val4
            // false and val5 true.
            data = str_1[1].Substring(1, 1);
            if (data == "1")
            {
                val2 = true;
            }
            else
            {
                val2 = false;
            }
            data = str_1[1].Substring(2, 1);
            if (data == "1")
            {
                val3 = true;
            }
            else
            {
                val3 = false;
            }
            data = str_1[1].Substring(3, 1);
            if (data == "1")
            {
                val4 = true;
            }
            else
            {
                val4 = false;
            }
            data = str_1[1].Substring(4, 1);
            if (data == "1")
            {
                val5 = true;
            }
            else
            {
                val5 = false;
            }

            // Colour names map to Red 1, Yellow 2, Green 3, Cyan 4, Blue 5, Magenta 6 and White 7.
            // Names are case-sensitive and unknown ones are skipped. Position 0 starts the string
            // and later positions append "|n", so an unknown first name leaves a leading
            // separator: "Pink,Red" gives "|1".
            str_2 = str_1[2].Split(',');
            for (int i = 0; i < str_2.Length; i++)
            {
                if (str_2[i] == "Red")
                {
                    if (i == 0)
                    {
                        val1 = "1";
                    }
                    else
                    {
                        val1 += "|" + "1";
                    }
                }
                else if (str_2[i] == "Yellow")
                {

                    if (i == 0)
                    {

                        val1 = "2";
                    }
                    else
                    {
                        val1 += "|" + "2";
                    }
                }
                else if (str_2[i] == "Green")
                {
                    if (i == 0)
                    {

                        val1 = "3";
                    }
                    else
                    {
                        val1 += "|" + "3";
                    }
                }
                else if (str_2[i] == "Cyan")
                {
                    if (i == 0)
                    {
                        val1 = "4";
                    }
                    else
                    {
                        val1 += "|" + "4";
                    }
                }
                else if (str_2[i] == "Blue")
                {
                    if (i == 0)
                    {
                        val1 = "5";
                    }
                    else
                    {
                        val1 += "|" + "5";
                    }
                }
                else if (str_2[i] == "Magenta")
                {
                    if (i == 0)
                    {
                        val1 = "6";
                    }
                    else
                    {
                        val1 += "|" + "6";
                    }
                }
                else if (str_2[i] == "White")
                {
                    if (i == 0)
                    {
                        val1 = "7";
                    }
                    else
                    {
                        val1 += "|" + "7";
                    }
                }
            }
            str_2 = null;

            // The prefix is chosen by the numeric type 0 to 5; any other number adds no prefix,
            // and non-numeric text makes Convert.ToInt32 throw.
            switch (Convert.ToInt32(str_1[0]))
            {
                case 0:
                    val1 = "3|" + val1;
                    break;
                case 1:
                    val1 = "0|" + val1;
                    break;
                case 2:
                    val1 = "32|" + val1;
                    break;
                case 3:
                    val1 = "64|" + val1;
                    break;
                case 4:
                    val1 = "35|" + val1;
                    break;
                case 5:
                    val1 = "67|" + val1;
                    break;
            }


            // Convert.ToDecimal parses with the current culture, so "0.5" needs '.' as that
            // culture's decimal separator.
            val6 = Convert.ToDecimal(str_1[3]);
            val7 = Convert.ToDecimal(str_1[4]);
            val8 = Convert.ToDecimal(str_1[5]);

            // Only "2" and "3" are recognised; any other text leaves val9 at 0.
            if (str_1[6] == "2")
            {
                val9 = 2;
            }
            else if (str_1[6] == "3")
            {
                val9 = 3;
            }

        }
        /// <summary>
        /// Adds .jxl, .gmf or .stf files picked from the PC to the grid and to pc_sum_str. A file
        /// is skipped when its "name|creation time|folder|size" string is already listed, and one
        /// notice is shown after the loop if any file was skipped. The grid cells are filled from
        /// the same values, so Grid_row_delete can rebuild the string later.
        /// </summary>
        private void find_path_btn_Click(object sender, EventArgs e)
        {
            string[] filePaths;
            int d_l = 0;
            System.IO.FileInfo path_info;
            int rep_file = 0;

            OpenFileDialog input = new OpenFileDialog();
            input.Filter = "Jxl Files (*.jxl)|*.jxl|GMF Files (*.gmf)|*.gmf|STF Files (*.stf)|*.stf";
            input.Multiselect = true;
            if (DialogResult.OK == input.ShowDialog())
            {
                 filePaths = input.FileNames;

                foreach(string filepath in filePaths)
                {
                    path_info = new System.IO.FileInfo(filepath);
                    
                    d_l = pc_sum_str.IndexOf(path_info.Name + "|" + path_info.CreationTime + "|" + path_info.DirectoryName + "|" + FileSize(path_info.Length));

                    if (d_l == -1)
                    {
                        // AddNewRow opens the new-item row, and its cells are filled only when the
                        // computed handle refers to that row.
                        main_gridview.AddNewRow();
                        int rh = main_gridview.GetRowHandle(main_gridview.DataRowCount);
                        if (main_gridview.IsNewItemRow(rh))
                        {
                            main_gridview.SetRowCellValue(rh, "check_F", file_checkbox.ValueUnchecked);
                            main_gridview.SetRowCellValue(rh, "file_F", path_info.Name);
                            main_gridview.SetRowCellValue(rh, "date_F", path_info.CreationTime);
                            main_gridview.SetRowCellValue(rh, "path_F", path_info.DirectoryName);
                            main_gridview.SetRowCellValue(rh, "size_F", FileSize(path_info.Length));
                        }

                        pc_sum_str.Add(path_info.Name + "|" + path_info.CreationTime + "|" + path_info.DirectoryName + "|" + FileSize(path_info.Length));

                        // Focused-row highlighting is turned off after adding;
                        // main_gridview_RowClick turns it back on when a file is picked.
                        main_gridview.OptionsSelection.EnableAppearanceFocusedCell = false;
                        main_gridview.OptionsSelection.EnableAppearanceFocusedRow = false;
                        main_gridview.OptionsSelection.EnableAppearanceHideSelection = false;
                    }
                    else
                    {
                        rep_file ++ ;
                    }
                }

                if (rep_file > 0)
                {
                    MessageBox.Show(EUinit(17), " ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

            }
        }

        /// <summary>
        /// Unhooks both device events before disposing, so neither handler runs on a closing form,
        /// then stops a live worker. Errors are ignored so that closing isn't blocked.
        /// </summary>
        private void Main_form_cc_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (rapi != null)
                {
                    rapi.RAPIConnected -= new RAPIConnectedHandler(ConnectCall);
                    rapi.RAPIDisconnected -= new RAPIConnectedHandler(DisConnectCall);
                    rapi.Dispose();
                    rapi = null;
                }

                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Enables or disables the six file-action buttons together.
        /// </summary>
        private void controls_stats(bool trueNfalse)
        {
            excel_btn.Enabled = trueNfalse;
            CAD_btn.Enabled = trueNfalse;
            Google_btn.Enabled = trueNfalse;
            SHP_btn.Enabled = trueNfalse;
            fast_btn.Enabled = trueNfalse;
            view_btn.Enabled = trueNfalse;

        }

        /// <summary>
        /// Drops the selected rows from the grid and the current list without deleting any file;
        /// the export handlers also call it after deleting a device file.
        /// </summary>
        private void popup_menu_Click(object sender, EventArgs e)
        {

            Grid_row_delete(main_gridview.SelectedRowsCount);
        }

        /// <summary>
        /// Picks a file when exactly one row is selected, and updates files_path and the buttons to
        /// match. Clicking the row whose name is already picked clears the pick and turns off focus
        /// highlighting, so a second click works as a deselect. .stf files get CAD, KML and map
        /// only, .gmf files get everything except SHP, and other names get all buttons. While
        /// start_process is set, or for any other selection count, all file actions are disabled.
        /// </summary>
        private void main_gridview_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {

            if (!start_process)
            {

                if (main_gridview.SelectedRowsCount == 1)
                {
                    if (sel_file_text.Text != main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "file_F"))
                    {
                        sel_file_text.Text = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "file_F");
                        if (PC_radio.Checked)
                        {
                            files_path = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + @"\" + sel_file_text.Text;
                        }
                        else
                        {
                            files_path = main_gridview.GetRowCellDisplayText(main_gridview.FocusedRowHandle, "path_F") + sel_file_text.Text;
                        }

                        if (Path.GetExtension(sel_file_text.Text) == ".stf")
                        {
                            SHP_btn.Enabled = false;
                            excel_btn.Enabled = false;
                            CAD_btn.Enabled = true;
                            Google_btn.Enabled = true;
                            fast_btn.Enabled = false;
                            view_btn.Enabled = true;

                            main_gridview.OptionsSelection.EnableAppearanceFocusedCell = true;
                            main_gridview.OptionsSelection.EnableAppearanceFocusedRow = true;
                            main_gridview.OptionsSelection.EnableAppearanceHideSelection = true;
                        }
                        else
                        {
                            if (Path.GetExtension(sel_file_text.Text) != ".gmf")
                            {
                                SHP_btn.Enabled = true;
                            }
                            else
                            {
                                SHP_btn.Enabled = false;
                            }
                            excel_btn.Enabled = true;
                            CAD_btn.Enabled = true;
                            Google_btn.Enabled = true;
                            fast_btn.Enabled = true;
                            view_btn.Enabled = true;

                            main_gridview.OptionsSelection.EnableAppearanceFocusedCell = true;
                            main_gridview.OptionsSelection.EnableAppearanceFocusedRow = true;
                            main_gridview.OptionsSelection.EnableAppearanceHideSelection = true;

                        }

                    }
                    else
                    {
                        excel_btn.Enabled = false;
                        CAD_btn.Enabled = false;
                        Google_btn.Enabled = false;
                        SHP_btn.Enabled = false;
                        fast_btn.Enabled = false;
                        view_btn.Enabled = false;
                        sel_file_text.Text = "";
                        main_gridview.OptionsSelection.EnableAppearanceFocusedCell = false;
                        main_gridview.OptionsSelection.EnableAppearanceFocusedRow = false;
                        main_gridview.OptionsSelection.EnableAppearanceHideSelection = false;
                    }
                }
                else
                {

                    excel_btn.Enabled = false;
                    CAD_btn.Enabled = false;
                    Google_btn.Enabled = false;
                    SHP_btn.Enabled = false;
                    fast_btn.Enabled = false;
                    view_btn.Enabled = false;
                    sel_file_text.Text = "";
                }
            }
            else
            {
                excel_btn.Enabled = false;
                CAD_btn.Enabled = false;
                Google_btn.Enabled = false;
                SHP_btn.Enabled = false;
                fast_btn.Enabled = false;
                view_btn.Enabled = false;
                sel_file_text.Text = "";
            }
        }


        private void main_gridview_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {

        }


        /// <summary>
        /// Returns a path in folderPath that does not exist yet, derived from filename after
        /// removing the characters listed by Path.GetInvalidFileNameChars. A taken plain name
        /// becomes base(2)ext. A taken numbered name has its number raised by one, with excel_type
        /// inserted before the extension. Finally both Excel suffixes are removed from the result.
        /// folderPath must end with a backslash, because the (2) case concatenates it directly.
        /// </summary>
        public string GetAvailablePathname(string folderPath, string filename, string excel_type)
        {
            // Invalid chars have been know to appear in filenames passed from web clients
            int liInvalidCharIndex;
            do
            {
                liInvalidCharIndex = filename.IndexOfAny(Path.GetInvalidFileNameChars());
                if (liInvalidCharIndex != -1)
                {
                    filename = filename.Remove(liInvalidCharIndex, 1);
                }
            }
            while (liInvalidCharIndex != -1);


            string pathname = Path.Combine(folderPath, filename);
            string basename = Path.GetFileNameWithoutExtension(filename);
            string ext = Path.GetExtension(filename);

            // Example with excel_type "_S": if "A.xls" is taken, "A(2).xls" is tried next; if that
            // is taken too, "A(3)_S.xls" is checked, and the suffix strip below would still return
            // a name without a listed suffix.
            while (File.Exists(pathname))
            {
                // If file already exists and ends in (nnn) - then increment the number.
                Regex regex = new Regex(@".*\((?<Num>\d*)\)");
                // The greedy ".*" makes the last "(digits)" in the whole path the one that is
                // raised.
                Match m = regex.Match(pathname);
                if (m.Success)
                {
                    // Get the last group value.
                    string numValue = m.Groups["Num"].Value;
                    // Convert to an int
                    int num = int.Parse(numValue) + 1;
                    // Trim the old (nn) and add (nn+1)
                    int npos = pathname.LastIndexOf("(" + numValue + ")");
                    pathname = String.Format("{0}({1}){2}{3}", pathname.Substring(0, npos), num, excel_type, ext);
                }
                else
                {
                    pathname = folderPath + basename + "(2)" + ext;
                }
            }
            // Both Excel suffixes are removed wherever they appear in the path.
            bool check = pathname.Contains("_포인트보고서");
            if (check == true)
            {
                pathname = pathname.Replace("_포인트보고서", "");
            }

            check = pathname.Contains("_사용자");
            if (check == true)
            {
                pathname = pathname.Replace("_사용자", "");
            }
            return pathname;
        }


        /// <summary>
        /// Same free-name search without a suffix: if "A.kml" is taken, the result is "A(2).kml";
        /// if that is taken too, "A(3).kml".
        /// </summary>
        public string GetAvailablePathname(string folderPath, string filename)
        {
            // Invalid chars have been know to appear in filenames passed from web clients
            int liInvalidCharIndex;
            do
            {
                liInvalidCharIndex = filename.IndexOfAny(Path.GetInvalidFileNameChars());
                if (liInvalidCharIndex != -1)
                {
                    filename = filename.Remove(liInvalidCharIndex, 1);
                }
            }
            while (liInvalidCharIndex != -1);


            string pathname = Path.Combine(folderPath, filename);
            string basename = Path.GetFileNameWithoutExtension(filename);
            string ext = Path.GetExtension(filename);

            while (File.Exists(pathname))
            {
                // If file already exists and ends in (nnn) - then increment the number.
                Regex regex = new Regex(@".*\((?<Num>\d*)\)");
                Match m = regex.Match(pathname);
                if (m.Success)
                {
                    // Get the last group value.
                    string numValue = m.Groups["Num"].Value;
                    // Convert to an int
                    int num = int.Parse(numValue) + 1;
                    // Trim the old (nn) and add (nn+1)
                    int npos = pathname.LastIndexOf("(" + numValue + ")");
                    pathname = String.Format("{0}({1}){2}", pathname.Substring(0, npos), num, ext);
                }
                else
                {
                    pathname = folderPath + basename + "(2)" + ext;
                }
            }
            return pathname;
        }


        

 
        private void test_btn_Click(object sender, EventArgs e)
        {
        }

        private void main_gridview_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }

        /// <summary>
        /// Attaches the context menu to the grid the first time it is opened with rows present;
        /// after that it stays attached.
        /// </summary>
        private void main_gridview_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            if (main_gridview.RowCount > 0)
            {
                mail_grid.ContextMenuStrip = contextMenuStrip1;
            }
        }

        /// <summary>
        /// Returns wininet's connected flag and drops the connection-type description.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            int Desc;
            bool isTrue = InternetGetConnectedState(out Desc, 0);
            return isTrue;
        }

        /// <summary>
        /// Opens the link of the banner currently shown, because imageSliderTimer_Tick moves
        /// nowCounter and the image together. Only absolute http or https links are passed on; a
        /// missing banner list, a null link or any other text opens the fixed site link.
        /// </summary>
        private void banner_btn_Click_1(object sender, EventArgs e)
        {

            // 주소는 사이트 버튼처럼 탐색기에 넘겨 시스템의 기본 처리기로 엶
            if (lc == null)
            {
                Process.Start("explorer.exe", "http://www.surveyvendor.example/");
            }
            else
            {
                if (lc.fileList[lc.nowCounter].Uri == null)
                {
                    Process.Start("explorer.exe", "http://www.surveyvendor.example/");
                }
                else
                {
                    Uri link;
                    if (Uri.TryCreate(lc.fileList[lc.nowCounter].Uri, UriKind.Absolute, out link)
                        && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                    {
                        Process.Start("explorer.exe", link.AbsoluteUri);
                    }
                    else
                    {
                        Process.Start("explorer.exe", "http://www.surveyvendor.example/");
                    }
                }
            }
            
        }

        /// <summary>
        /// Device-mode delete. For each selected row it removes the sum_str entry, deletes the
        /// device file at path_F + file_F (path_F already ends with a backslash), and deletes the
        /// row. ConnectCall and PDA_radio_CheckedChanged enable this menu item;
        /// PC_radio_CheckedChanged and DisConnectCall disable it.
        /// </summary>
        private void popup_menu1_Click(object sender, EventArgs e)
        {
            DataRow[] dr_row = new DataRow[main_gridview.SelectedRowsCount];
            for (int i = 0; i < main_gridview.SelectedRowsCount; i++)
            {
                   dr_row[i] = main_gridview.GetDataRow(main_gridview.GetSelectedRows()[i]);
            }

            main_gridview.BeginSort();
            int delete_num = 0;
            try
            {
                foreach (DataRow dr in dr_row)
                {
                    delete_num = sum_str.IndexOf(dr.ItemArray[1].ToString() + "|" + dr.ItemArray[2].ToString() + "|" + dr.ItemArray[3].ToString() + "|" + dr.ItemArray[4].ToString());
                    if (delete_num != -1)
                    {
                        sum_str.RemoveAt(delete_num);
                    }
                    // A device error here propagates out after EndSort has run in finally, and the
                    // remaining rows are left untouched.
                    rapi.DeleteDeviceFile(dr.ItemArray[3].ToString() + dr.ItemArray[1].ToString());

                    dr.Delete();
                }
            }
            finally
            {
                main_gridview.EndSort();

            }
        }

        /// <summary>
        /// Process.Start throws Win32Exception when the exe cannot be started, for example when it
        /// is missing; that case is shown as message 18.
        /// </summary>
        private void road_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // 실행 파일의 폴더가 그 프로그램의 기준 폴더가 되도록 경로 구분자를 시스템에 맞춤
                Process.Start(Path.Combine(Application.StartupPath, "GeoRoad", "GeoRoad.exe"));
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(EUinit(18));
            }
           
        }

        /// <summary>
        /// Adds dropped .jxl or .gmf files (extension compared case-insensitively) to pc_sum_str
        /// and the grid, with the same duplicate check as find_path_btn_Click; other files are
        /// ignored. Rows are added only while PC mode is checked, which mail_grid_DragOver ensures,
        /// and duplicates are skipped without a notice.
        /// </summary>
        private void mail_grid_DragDrop(object sender, DragEventArgs e)
        {
            string[] filepaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            int d_l = 0;
            System.IO.FileInfo path_info;
            int rep_file = 0;

            foreach (var path in filepaths)
            {


                if (Path.GetExtension(path).ToUpper() == ".JXL" || Path.GetExtension(path).ToUpper() == ".GMF")
                {
                    d_l = 0;
                    rep_file = 0;


                    if (PC_radio.Checked == true)
                    {
                        path_info = new System.IO.FileInfo(path);

                        d_l = pc_sum_str.IndexOf(path_info.Name + "|" + path_info.CreationTime + "|" + path_info.DirectoryName + "|" + FileSize(path_info.Length));

                        if (d_l == -1)
                        {
                            main_gridview.AddNewRow();
                            int rh = main_gridview.GetRowHandle(main_gridview.DataRowCount);
                            if (main_gridview.IsNewItemRow(rh))
                            {
                                main_gridview.SetRowCellValue(rh, "check_F", file_checkbox.ValueUnchecked);
                                main_gridview.SetRowCellValue(rh, "file_F", path_info.Name);
                                main_gridview.SetRowCellValue(rh, "date_F", path_info.CreationTime);
                                main_gridview.SetRowCellValue(rh, "path_F", path_info.DirectoryName);
                                main_gridview.SetRowCellValue(rh, "size_F", FileSize(path_info.Length));
                            }

                            pc_sum_str.Add(path_info.Name + "|" + path_info.CreationTime + "|" + path_info.DirectoryName + "|" + FileSize(path_info.Length));

                            main_gridview.OptionsSelection.EnableAppearanceFocusedCell = false;
                            main_gridview.OptionsSelection.EnableAppearanceFocusedRow = false;
                            main_gridview.OptionsSelection.EnableAppearanceHideSelection = false;
                        }
                        else
                        {
                            rep_file++;
                        }
                    }
                }
                
            }
          
          
        }

        /// <summary>
        /// Accepts any drag and switches to PC mode if device mode is active, so the drop lands in
        /// the PC list; setting the radio raises PC_radio_CheckedChanged, which rebinds the grid to
        /// pc_sum_str.
        /// </summary>
        private void mail_grid_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
            if (PDA_radio.Checked)
            {
                PC_radio.Checked = true;
            }  
            
        }

        /// <summary>
        /// Moves to the next banner on each timer interval; when the counter's Count() returns
        /// false after the increment, the index wraps back to 0.
        /// </summary>
        private void imageSliderTimer_Tick(object sender, EventArgs e)
        {
            lc.nowCounter += 1;

            if(!lc.Count())
            {
                lc.nowCounter = 0;
            }

            banner_btn.Image = lc.fileList[lc.nowCounter].Img;    
        }

        /// <summary>
        /// Designer dispose pattern: on explicit disposal it also disposes the components
        /// container, which holds the context menu and the slide timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main_form_cc));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.sel_file_text = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.stats = new System.Windows.Forms.TextBox();
            this.PC_radio = new System.Windows.Forms.RadioButton();
            this.PDA_radio = new System.Windows.Forms.RadioButton();
            this.re_scan_btn = new DevExpress.XtraEditors.SimpleButton();
            this.find_path_btn = new DevExpress.XtraEditors.SimpleButton();
            this.chen_path_btn = new DevExpress.XtraEditors.SimpleButton();
            this.mail_grid = new DevExpress.XtraGrid.GridControl();
            this.main_gridview = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.filename_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.check_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.file_checkbox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.edit_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.path_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.size_col = new DevExpress.XtraGrid.Columns.GridColumn();
            this.file_name_grid_btn = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.path_textbox = new System.Windows.Forms.TextBox();
            this.fast_btn = new DevExpress.XtraEditors.SimpleButton();
            this.setting_btn = new DevExpress.XtraEditors.SimpleButton();
            this.excel_btn = new DevExpress.XtraEditors.SimpleButton();
            this.CAD_btn = new DevExpress.XtraEditors.SimpleButton();
            this.test_btn = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.site_btn = new DevExpress.XtraEditors.SimpleButton();
            this.view_btn = new DevExpress.XtraEditors.SimpleButton();
            this.data_conver_btn = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SHP_btn = new DevExpress.XtraEditors.SimpleButton();
            this.road_btn = new DevExpress.XtraEditors.SimpleButton();
            this.menual_btn = new DevExpress.XtraEditors.SimpleButton();
            this.Google_btn = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popup_menu = new System.Windows.Forms.ToolStripMenuItem();
            this.popup_menu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.banner_btn = new System.Windows.Forms.Button();
            this.imageSliderTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mail_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.main_gridview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_checkbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_name_grid_btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.progressPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.chen_path_btn);
            this.splitContainer1.Panel1.Controls.Add(this.mail_grid);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.path_textbox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fast_btn);
            this.splitContainer1.Panel2.Controls.Add(this.setting_btn);
            this.splitContainer1.Panel2.Controls.Add(this.excel_btn);
            this.splitContainer1.Panel2.Controls.Add(this.CAD_btn);
            this.splitContainer1.Panel2.Controls.Add(this.test_btn);
            this.splitContainer1.Panel2.Controls.Add(this.simpleButton1);
            this.splitContainer1.Panel2.Controls.Add(this.site_btn);
            this.splitContainer1.Panel2.Controls.Add(this.view_btn);
            this.splitContainer1.Panel2.Controls.Add(this.data_conver_btn);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.SHP_btn);
            this.splitContainer1.Panel2.Controls.Add(this.road_btn);
            this.splitContainer1.Panel2.Controls.Add(this.menual_btn);
            this.splitContainer1.Panel2.Controls.Add(this.Google_btn);
            // 
            // progressPanel1
            // 
            this.progressPanel1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressPanel1.Appearance.BackColor")));
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel1.AppearanceCaption.Options.UseFont = true;
            this.progressPanel1.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel1.AppearanceDescription.Options.UseFont = true;
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Name = "progressPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.PC_radio);
            this.groupBox1.Controls.Add(this.PDA_radio);
            this.groupBox1.Controls.Add(this.re_scan_btn);
            this.groupBox1.Controls.Add(this.find_path_btn);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.sel_file_text);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // sel_file_text
            // 
            resources.ApplyResources(this.sel_file_text, "sel_file_text");
            this.sel_file_text.Name = "sel_file_text";
            this.sel_file_text.ReadOnly = true;
            this.sel_file_text.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.stats);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // stats
            // 
            this.stats.BackColor = System.Drawing.Color.Red;
            this.stats.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.stats, "stats");
            this.stats.Name = "stats";
            this.stats.ReadOnly = true;
            // 
            // PC_radio
            // 
            resources.ApplyResources(this.PC_radio, "PC_radio");
            this.PC_radio.Name = "PC_radio";
            this.PC_radio.UseVisualStyleBackColor = true;
            this.PC_radio.CheckedChanged += new System.EventHandler(this.PC_radio_CheckedChanged);
            // 
            // PDA_radio
            // 
            resources.ApplyResources(this.PDA_radio, "PDA_radio");
            this.PDA_radio.Checked = true;
            this.PDA_radio.Name = "PDA_radio";
            this.PDA_radio.TabStop = true;
            this.PDA_radio.UseVisualStyleBackColor = true;
            this.PDA_radio.CheckedChanged += new System.EventHandler(this.PDA_radio_CheckedChanged);
            // 
            // re_scan_btn
            // 
            resources.ApplyResources(this.re_scan_btn, "re_scan_btn");
            this.re_scan_btn.Name = "re_scan_btn";
            this.re_scan_btn.Click += new System.EventHandler(this.re_scan_btn_Click);
            // 
            // find_path_btn
            // 
            resources.ApplyResources(this.find_path_btn, "find_path_btn");
            this.find_path_btn.Name = "find_path_btn";
            this.find_path_btn.Click += new System.EventHandler(this.find_path_btn_Click);
            // 
            // chen_path_btn
            // 
            this.chen_path_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            resources.ApplyResources(this.chen_path_btn, "chen_path_btn");
            this.chen_path_btn.Name = "chen_path_btn";
            this.chen_path_btn.Click += new System.EventHandler(this.chen_path_btn_Click);
            // 
            // mail_grid
            // 
            this.mail_grid.AllowDrop = true;
            resources.ApplyResources(this.mail_grid, "mail_grid");
            this.mail_grid.MainView = this.main_gridview;
            this.mail_grid.Name = "mail_grid";
            this.mail_grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.file_name_grid_btn,
            this.file_checkbox,
            this.repositoryItemCheckEdit2});
            this.mail_grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.main_gridview});
            this.mail_grid.DragOver += new System.Windows.Forms.DragEventHandler(this.mail_grid_DragOver);
            this.mail_grid.DragDrop += new System.Windows.Forms.DragEventHandler(this.mail_grid_DragDrop);
            // 
            // main_gridview
            // 
            this.main_gridview.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.filename_col,
            this.check_col,
            this.edit_col,
            this.path_col,
            this.size_col});
            this.main_gridview.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.main_gridview.GridControl = this.mail_grid;
            this.main_gridview.Name = "main_gridview";
            this.main_gridview.OptionsBehavior.AutoSelectAllInEditor = false;
            this.main_gridview.OptionsBehavior.FocusLeaveOnTab = true;
            this.main_gridview.OptionsCustomization.AllowColumnMoving = false;
            this.main_gridview.OptionsCustomization.AllowColumnResizing = false;
            this.main_gridview.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.main_gridview.OptionsSelection.EnableAppearanceHideSelection = false;
            this.main_gridview.OptionsSelection.InvertSelection = true;
            this.main_gridview.OptionsSelection.MultiSelect = true;
            this.main_gridview.OptionsSelection.UseIndicatorForSelection = false;
            this.main_gridview.OptionsView.ShowGroupPanel = false;
            this.main_gridview.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.main_gridview_FocusedRowChanged);
            this.main_gridview.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.main_gridview_SelectionChanged);
            this.main_gridview.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.main_gridview_RowClick);
            this.main_gridview.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.main_gridview_PopupMenuShowing);
            // 
            // filename_col
            // 
            this.filename_col.AppearanceCell.Options.UseTextOptions = true;
            this.filename_col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.filename_col.AppearanceHeader.Options.UseTextOptions = true;
            this.filename_col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.filename_col, "filename_col");
            this.filename_col.FieldName = "file_F";
            this.filename_col.Name = "filename_col";
            this.filename_col.OptionsColumn.AllowFocus = false;
            this.filename_col.OptionsColumn.FixedWidth = true;
            // 
            // check_col
            // 
            this.check_col.AppearanceCell.Options.UseTextOptions = true;
            this.check_col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.check_col.AppearanceHeader.Options.UseTextOptions = true;
            this.check_col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.check_col, "check_col");
            this.check_col.ColumnEdit = this.file_checkbox;
            this.check_col.FieldName = "check_F";
            this.check_col.Name = "check_col";
            // 
            // file_checkbox
            // 
            resources.ApplyResources(this.file_checkbox, "file_checkbox");
            this.file_checkbox.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this.file_checkbox.Name = "file_checkbox";
            // 
            // edit_col
            // 
            this.edit_col.AppearanceCell.Options.UseTextOptions = true;
            this.edit_col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.edit_col.AppearanceHeader.Options.UseTextOptions = true;
            this.edit_col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.edit_col, "edit_col");
            this.edit_col.FieldName = "date_F";
            this.edit_col.Name = "edit_col";
            this.edit_col.OptionsColumn.AllowFocus = false;
            // 
            // path_col
            // 
            resources.ApplyResources(this.path_col, "path_col");
            this.path_col.FieldName = "path_F";
            this.path_col.Name = "path_col";
            // 
            // size_col
            // 
            this.size_col.AppearanceCell.Options.UseTextOptions = true;
            this.size_col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.size_col.AppearanceHeader.Options.UseTextOptions = true;
            this.size_col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.size_col, "size_col");
            this.size_col.FieldName = "size_F";
            this.size_col.Name = "size_col";
            this.size_col.OptionsColumn.AllowFocus = false;
            this.size_col.OptionsColumn.FixedWidth = true;
            // 
            // file_name_grid_btn
            // 
            resources.ApplyResources(this.file_name_grid_btn, "file_name_grid_btn");
            this.file_name_grid_btn.Name = "file_name_grid_btn";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // path_textbox
            // 
            this.path_textbox.CausesValidation = false;
            resources.ApplyResources(this.path_textbox, "path_textbox");
            this.path_textbox.Name = "path_textbox";
            this.path_textbox.ReadOnly = true;
            this.path_textbox.TabStop = false;
            // 
            // fast_btn
            // 
            resources.ApplyResources(this.fast_btn, "fast_btn");
            this.fast_btn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.fast_btn.Name = "fast_btn";
            this.fast_btn.Click += new System.EventHandler(this.fast_btn_Click);
            // 
            // setting_btn
            // 
            this.setting_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.setting_btn.Image = ((System.Drawing.Image)(resources.GetObject("setting_btn.Image")));
            this.setting_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            resources.ApplyResources(this.setting_btn, "setting_btn");
            this.setting_btn.Name = "setting_btn";
            this.setting_btn.Click += new System.EventHandler(this.setting_btn_Click);
            // 
            // excel_btn
            // 
            this.excel_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.excel_btn, "excel_btn");
            this.excel_btn.Image = global::GeoUtil2._0.Properties.Resources.new_excel_a;
            this.excel_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.excel_btn.Name = "excel_btn";
            this.excel_btn.Click += new System.EventHandler(this.excel_btn_Click);
            // 
            // CAD_btn
            // 
            this.CAD_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.CAD_btn, "CAD_btn");
            this.CAD_btn.Image = global::GeoUtil2._0.Properties.Resources.CAD_a;
            this.CAD_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.CAD_btn.Name = "CAD_btn";
            this.CAD_btn.Click += new System.EventHandler(this.CAD_btn_Click);
            // 
            // test_btn
            // 
            this.test_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.test_btn, "test_btn");
            this.test_btn.Name = "test_btn";
            this.test_btn.Click += new System.EventHandler(this.test_btn_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // site_btn
            // 
            this.site_btn.Appearance.Options.UseTextOptions = true;
            resources.ApplyResources(this.site_btn, "site_btn");
            this.site_btn.LookAndFeel.UseDefaultLookAndFeel = false;
            this.site_btn.Name = "site_btn";
            this.site_btn.Click += new System.EventHandler(this.site_btn_Click);
            // 
            // view_btn
            // 
            resources.ApplyResources(this.view_btn, "view_btn");
            this.view_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.view_btn.Image = global::GeoUtil2._0.Properties.Resources.view_a;
            this.view_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.view_btn.Name = "view_btn";
            this.view_btn.Click += new System.EventHandler(this.view_btn_Click);
            // 
            // data_conver_btn
            // 
            resources.ApplyResources(this.data_conver_btn, "data_conver_btn");
            this.data_conver_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.data_conver_btn.Image = global::GeoUtil2._0.Properties.Resources.data_C1;
            this.data_conver_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.data_conver_btn.Name = "data_conver_btn";
            this.data_conver_btn.Click += new System.EventHandler(this.data_conver_btn_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SHP_btn
            // 
            resources.ApplyResources(this.SHP_btn, "SHP_btn");
            this.SHP_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.SHP_btn.Image = global::GeoUtil2._0.Properties.Resources.SHP_a;
            this.SHP_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.SHP_btn.Name = "SHP_btn";
            this.SHP_btn.Click += new System.EventHandler(this.SHP_btn_Click);
            // 
            // road_btn
            // 
            resources.ApplyResources(this.road_btn, "road_btn");
            this.road_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.road_btn.Image = global::GeoUtil2._0.Properties.Resources.ROAD_a;
            this.road_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.road_btn.Name = "road_btn";
            this.road_btn.Click += new System.EventHandler(this.road_btn_Click);
            // 
            // menual_btn
            // 
            resources.ApplyResources(this.menual_btn, "menual_btn");
            this.menual_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.menual_btn.Image = global::GeoUtil2._0.Properties.Resources.menual_a;
            this.menual_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.menual_btn.Name = "menual_btn";
            this.menual_btn.Click += new System.EventHandler(this.menual_btn_Click);
            // 
            // Google_btn
            // 
            resources.ApplyResources(this.Google_btn, "Google_btn");
            this.Google_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.Google_btn.Image = global::GeoUtil2._0.Properties.Resources.google_a;
            this.Google_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.Google_btn.Name = "Google_btn";
            this.Google_btn.Click += new System.EventHandler(this.Google_btn_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popup_menu,
            this.popup_menu1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // popup_menu
            // 
            this.popup_menu.Name = "popup_menu";
            resources.ApplyResources(this.popup_menu, "popup_menu");
            this.popup_menu.Click += new System.EventHandler(this.popup_menu_Click);
            // 
            // popup_menu1
            // 
            this.popup_menu1.Name = "popup_menu1";
            resources.ApplyResources(this.popup_menu1, "popup_menu1");
            this.popup_menu1.Click += new System.EventHandler(this.popup_menu1_Click);
            // 
            // banner_btn
            // 
            resources.ApplyResources(this.banner_btn, "banner_btn");
            this.banner_btn.Name = "banner_btn";
            this.banner_btn.UseVisualStyleBackColor = true;
            this.banner_btn.Click += new System.EventHandler(this.banner_btn_Click_1);
            // 
            // imageSliderTimer
            // 
            this.imageSliderTimer.Tick += new System.EventHandler(this.imageSliderTimer_Tick);
            // 
            // Main_form_cc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.banner_btn);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Main_form_cc";
            this.Load += new System.EventHandler(this.Main_form_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_form_cc_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mail_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.main_gridview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_checkbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_name_grid_btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private TextBox stats;
        private RadioButton PC_radio;
        private RadioButton PDA_radio;
        private GroupBox groupBox2;
        private SimpleButton re_scan_btn;
        /// <summary>
        /// Grid control whose DataSource receives createtable's tables and which accepts file
        /// drops; main_gridview is its only view.
        /// </summary>
        private GridControl mail_grid;
        private DevExpress.XtraGrid.Views.Grid.GridView main_gridview;
        private DevExpress.XtraGrid.Columns.GridColumn filename_col;
        private DevExpress.XtraGrid.Columns.GridColumn edit_col;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit file_name_grid_btn;
        private Label label2;
        private TextBox path_textbox;
        private SimpleButton chen_path_btn;
        
        private SimpleButton test_btn;
        private SimpleButton fast_btn;
        private SimpleButton SHP_btn;
        private SimpleButton setting_btn;
        private SimpleButton Google_btn;
        private SimpleButton menual_btn;
        private SimpleButton road_btn;
        private Label label1;
        private SimpleButton data_conver_btn;
        private SimpleButton view_btn;
        private SimpleButton site_btn;
        private SimpleButton simpleButton1;
        private SimpleButton CAD_btn;
        
        private SimpleButton excel_btn;
        
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit file_checkbox;
        /// <summary>
        /// Read-only box holding the picked file name. fast_out_file builds its paths from it, and
        /// an empty value means nothing is picked.
        /// </summary>
        private TextBox sel_file_text;
        private DevExpress.XtraGrid.Columns.GridColumn path_col;
        /// <summary>
        /// Wait panel shown during device scans and the fast export; its description is set before
        /// it is shown.
        /// </summary>
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;

        private SimpleButton find_path_btn;
        private DevExpress.XtraGrid.Columns.GridColumn check_col;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem popup_menu;
        private GroupBox groupBox3;
        private Button banner_btn;
        private ToolStripMenuItem popup_menu1;
        private DevExpress.XtraGrid.Columns.GridColumn size_col;
        /// <summary>
        /// Slide timer for the banner, whose interval is set and which is started in ftp_down.
        /// </summary>
        private System.Windows.Forms.Timer imageSliderTimer;
    }
}
