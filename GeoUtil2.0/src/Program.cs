/*
 * Starts the application. It refuses to run when another process with this name already exists. It
 * then launches the updater hidden, passing this program's file name as the argument, and runs the
 * main form, showing any exception that escapes the message loop in a message box.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace GeoUtil2._0
{
    static class Program
    {
        /// <summary>
        /// 해당 애플리케이션의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The result includes the current process itself, so a count above one means another
            // copy is already running.
            Process[] pro = Process.GetProcessesByName("GeoUtil2.0");
            if (pro.Length > 1)
            {
                MessageBox.Show("이미 실행중입니다.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Windows.Forms.Application.Exit();
                return;
            }

            // Any failure to start the updater is swallowed by the empty catch, and startup
            // continues without it.
            try
            {
                //갱신 실행파일 체크
                string nPath = System.Windows.Forms.Application.ExecutablePath;
                string fle = System.IO.Path.GetFileName(nPath);
                ProcessStartInfo PSI = new ProcessStartInfo();
                // The updater is taken from the directory that holds this executable.
                PSI.FileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(nPath), "GeoUpdate.exe");
                // Quotes keep a file name that contains spaces together as a single argument for
                // the updater.
                PSI.Arguments = "\"" + fle + "\"";
                PSI.WindowStyle = ProcessWindowStyle.Hidden;
                Process.Start(PSI);
            }
            catch (Exception e1)
            {
            }

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                // Run blocks until the main form closes. An exception thrown out of it only shows
                // its message and then lets Main end.
                System.Windows.Forms.Application.Run(new Main_form_cc());
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
    }
}
