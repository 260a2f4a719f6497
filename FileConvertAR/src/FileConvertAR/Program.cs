/*
 * Before showing the FrmConvert window, Main looks for updateConfig.cfg in the current directory.
 * If the file is absent and GeoUpdateAPI.CheckUpdate returns true, it writes this program's name
 * and path into the file and starts GeoUpdateCliet.exe. If the file is present, it deletes it. The
 * form runs in every case.
 */
using System;
using System.Windows.Forms;
namespace FileConvertAR
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            String exePath = System.Windows.Forms.Application.ExecutablePath;
            String dir = Environment.CurrentDirectory + "\\";
            String fn = "updateConfig.cfg";
            // With the exact file name as the pattern, the array holds that file if it exists, or
            // is empty if not.
            String[] files = System.IO.Directory.GetFiles(dir, fn);
            if (files.Length==0)
            {
                if(GeoUpdateCSharp.GeoUpdateAPI.CheckUpdate())
                {
                    using (System.IO.FileStream fs = System.IO.File.Create(dir + fn))
                    {
                        // The content is the program name and executable path joined by a
                        // semicolon.
                        AddText(fs, "FileConvertAR.exe" + ";" + exePath);
                        System.Diagnostics.Process process = new System.Diagnostics.Process();
                        process.StartInfo.FileName = "GeoUpdateCliet.exe";
                        process.Start();
                    }
                }
            }
            else
            {
                // A file already present was written by an earlier launch, so deleting it lets the
                // next launch check for updates again.
                System.IO.File.Delete(dir + fn);
            }
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new FrmConvert());
        }
        private static void AddText(System.IO.FileStream fs, string value)
        {
            // GetBytes never adds the byte order mark, even with true passed, so only the UTF-8
            // bytes of value are written.
            byte[] info = new System.Text.UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

    }
}
