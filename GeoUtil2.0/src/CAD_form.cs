/*
 * Exports one survey job to a DXF drawing or a CAD script. On load the form fills its controls
 * from a pipe-separated option string stored in the registry, and falls back to the built-in
 * default when that string cannot be applied. The two buttons rebuild the mark-and-colour part of
 * the string from the controls and pass it, with the other settings, to cad_write. When pcNpda is
 * set, file_name is a path on a connected device. That job is copied into the save folder first
 * and may be deleted after writing.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using OpenNETCF.Desktop.Communication;

namespace GeoUtil2._0
{
    public partial class CAD_form : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared by every registry read; each use reopens it and closes it before moving on.
        /// </summary>
        RegistryKey regKey = null;
        private string file_name;
        private RAPI rapi = null;
        private bool pcNpda;
        /// <summary>
        /// Set to true at the start of every export attempt, including attempts later cancelled or
        /// failed.
        /// </summary>
        public bool fx_run;

        // PDMODE of each mark in mark_combo, numbered as the stored option string numbers them.
        private static readonly string[] pdmode = { "3", "0", "32", "64", "35", "67" };

        /// <summary>
        /// file_names is one job path. When tmp_pcNpda is true it is a device path, reached through
        /// tmp_api.
        /// </summary>
        public CAD_form(string file_names, RAPI tmp_api, bool tmp_pcNpda)
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ko");
            this.file_name = file_names;
            this.rapi = tmp_api;
            this.pcNpda = tmp_pcNpda;
        }

        /// <summary>
        /// Returns the default option string or a UI text by index, and "" for any other index.
        /// Index 1 is also the registry value name that holds the save folder.
        /// </summary>
        public string EUinit(int type)
        {
            string str = "";
            switch (type)
            {
                case 0: str = "0|10000|Blue,Green,Cyan,Yellow,White|0.5|0.5|3.0|2"; break;
                case 1: str = "저장경로"; break;
                case 2: str = "오류"; break;
                case 3: str = "'가 존재 하지않아 '바탕화면'으로 저장됩니다"; break;
                case 4: str = "파일생성이 완료 되었습니다."; break;
                case 5: str = "파일이 이미 있습니다. 기존 파일을 바꾸시겠습니까?"; break;
                case 6: str = "알림"; break;
            }
            return str;
        }

        private void CAD_form_Load(object sender, EventArgs e)
        {
            this.filename_label.Text = Path.GetFileName(this.file_name);
            this.save_path_text.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string option = EUinit(0);
            // The save folder starts at the desktop and is replaced by the stored folder when the
            // general key has one.
            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\");
            if (regKey != null)
            {
                if (regKey.GetValue(EUinit(1)) != null)
                {
                    this.save_path_text.Text = regKey.GetValue(EUinit(1)).ToString();
                }
                regKey.Close();
            }
            // The DXF options start from the string the settings' DXF tab stores.
            regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\fast_out\");
            if (regKey != null)
            {
                if (regKey.GetValue("DXF_custom_fast") != null)
                {
                    option = regKey.GetValue("DXF_custom_fast").ToString();
                }
                regKey.Close();
            }
            // A stored string that fails to apply is replaced by the default, but controls already
            // set from it keep those values until the default overwrites them.
            try
            {
                set_option(option);
            }
            catch (Exception)
            {
                set_option(EUinit(0));
            }
        }

        private void set_option(string option)
        {
            string sel;
            bool fTXT, fPoint, fLine, fPolyline;
            decimal fTextsize, fCirscale, fLtscale;
            int layerType;
            Main_form_cc.option_ok(option, out sel, out fTXT, out fPoint, out fLine, out fPolyline, out fTextsize, out fCirscale, out fLtscale, out layerType);
            // sels[0] is a PDMODE and sels[1..5] are 1-based colour numbers. For example, 5
            // selects index 4, Blue, in the colour list.
            string[] sels = sel.Split('|');
            System.Windows.Forms.ComboBox[] colors = { point_color, name_color, elev_color, code_color, line_color };
            for (int i = 0; i < colors.Length; i++)
            {
                colors[i].SelectedIndex = Convert.ToInt32(sels[i + 1]) - 1;
            }
            // A mark missing from pdmode gives -1, which leaves no mark selected.
            mark_combo.SelectedIndex = Array.IndexOf(pdmode, sels[0]);
            name_check.Checked = fTXT;
            elev_check.Checked = fPoint;
            code_check.Checked = fLine;
            line_check.Checked = fPolyline;
            // NumericUpDown.Value throws for values outside Minimum and Maximum (digit_spin allows
            // 0 to 15), and that exception triggers the fallback in CAD_form_Load.
            text_spin.Value = fTextsize;
            size_spin.Value = fCirscale;
            digit_spin.Value = fLtscale;
            // Only layerType 3 selects 3D; cad_make maps 3D back to 3 and 2D to 2.
            dim_combo.SelectedIndex = (layerType == 3) ? 1 : 0;
        }

        private void path_btn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = this.save_path_text.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.save_path_text.Text = dialog.SelectedPath;
            }
        }

        private void dxf_btn_Click(object sender, EventArgs e)
        {
            cad_make("DXF", ".dxf");
        }

        private void script_btn_Click(object sender, EventArgs e)
        {
            cad_make("SCRIPT", ".scr");
        }

        /// <summary>
        /// Writes <save folder>\<job name>.dxf or .scr with the chosen options. A job on the device
        /// is copied into the save folder first and read from there.
        /// </summary>
        private void cad_make(string type, string ext)
        {
            fx_run = true;
            string save_path = this.save_path_text.Text;
            // A missing folder redirects only this export to the desktop; the text box keeps its
            // value.
            if (!Directory.Exists(save_path))
            {
                MessageBox.Show("'" + save_path + EUinit(3), EUinit(6), MessageBoxButtons.OK, MessageBoxIcon.Information);
                save_path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
            string job = file_name;
            try
            {
                if (pcNpda)
                {
                    // job now names the local copy, so the output file takes its name from it. The
                    // copy overwrites any existing file.
                    job = save_path + "\\" + Path.GetFileName(file_name);
                    rapi.CopyFileFromDevice(job, file_name, true);
                }
                string out_path = save_path + "\\" + Path.GetFileNameWithoutExtension(job) + ext;
                // Declining to overwrite returns before writing, and a device copy made just above
                // is left in place.
                if (File.Exists(out_path) && DialogResult.Yes != MessageBox.Show("'" + out_path + "' " + EUinit(5), " ", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    return;
                }
                // Example: mark X with colours Blue, Green, Cyan, Yellow and White gives
                // "3|5|3|4|2|7", the same layout set_option reads.
                string sel = pdmode[mark_combo.SelectedIndex];
                foreach (System.Windows.Forms.ComboBox color in new[] { point_color, name_color, elev_color, code_color, line_color })
                {
                    sel += "|" + (color.SelectedIndex + 1);
                }
                cad_write(job, out_path, type, sel, name_check.Checked, elev_check.Checked, code_check.Checked, line_check.Checked,
                    text_spin.Value, size_spin.Value, digit_spin.Value, (dim_combo.SelectedIndex == 1) ? 3 : 2);
                if (pcNpda)
                {
                    // As for the Excel reports, the device job's copy stays only when the settings keep jxl files.
                    regKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\GeoUtil2\general\");
                    if (regKey != null)
                    {
                        // A missing key or jxl value keeps the copy.
                        if (regKey.GetValue("jxl") != null && regKey.GetValue("jxl").ToString() != "True")
                        {
                            File.Delete(job);
                        }
                        regKey.Close();
                    }
                }

                if (this.file_view_check.Checked)
                {
                    try
                    {
                        // A failure to open the file is ignored. In this branch the completion
                        // message is not shown.
                        Process.Start("explorer.exe", "\"" + out_path + "\"");
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    MessageBox.Show(EUinit(4), EUinit(6), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Failures from copying, writing or deleting all end up here, shown under the
                // error title.
                MessageBox.Show(ex.Message, EUinit(2), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the job and writes its DXF or script through file_make_C.Make_CAD.
        /// </summary>
        protected virtual void cad_write(string job, string out_path, string type, string sel, bool fTXT, bool fPoint, bool fLine, bool fPolyline,
            decimal fTextsize, decimal fCirscale, decimal fLtscale, int layerType)
        {
            // Being virtual, this step can be overridden to replace the writing while cad_make
            // keeps its checks and messages.
            new file_make_C().Make_CAD(job, out_path, new JobXML(job), type, sel, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType, 2);
        }
    }
}
