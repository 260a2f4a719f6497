/*
 * Collects the conversion settings for one input file and hands them back to the caller as a list
 * of objects. The constructor shows only the tab page for the requested format, puts the file path
 * on it and fills the field picker used by the Dxf page. Load creates the result list, so GetPars
 * returns null if read before the form has been shown. OK validates the input, then AddPars fills
 * the list from whichever page is selected. Close empties the list and sets checkclose, so the
 * caller can tell a cancel from an empty result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace FileConvertAR
{
    public partial class FrmPars : XtraForm
    {
        /// <summary>
        /// Set to true by the Close button and to false by a successful OK.
        /// </summary>
        public bool checkclose = false; 
        /// <summary>
        /// Reset to 0 by AddPars for pages 0 to 2 and incremented for page 3; other pages leave it
        /// unchanged.
        /// </summary>
        public int a = 0;
        /// <summary>
        /// Result list returned by GetPars; created in FrmPars_Load, so it is null until the form
        /// loads.
        /// </summary>
        List<object> objs = null;
        public FrmPars(int tabIndex ,string path, List<string> fields)
        {
            this.InitializeComponent();
            // Only the UI culture of the current thread changes; the number parsing in btnOK_Click
            // follows CurrentCulture, which this line leaves alone.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            this.label1.Text = "The upper left corner X  :";
            this.label2.Text = "The upper left corner Y  :";
            this.label3.Text = "Bottom right corner X   :";
            this.label4.Text = "Bottom right corner Y   :";

            // The Gsf level slider starts at 3, although the designer sets 1.
            this.barGsf.Value = 3;
            this.labShpPath.Text = path;
            this.labGsfPath.Text = path;
            this.labDxfPath.Text = path;
            this.TifKvrlabel.Text = path;
            this.Cmblabel.Items.Clear();

            if (fields != null)
            {
                for (int i = 0; i < fields.Count; i++)
                {
                    this.Cmblabel.Items.Add(fields[i]);
                    // Runs on every pass, so the first field ends up selected whenever the list is
                    // non-empty.
                    Cmblabel.SelectedIndex = 0;
                }
            }
            // Only the page whose index equals tabIndex stays visible; with an out-of-range
            // tabIndex every page is hidden.
            for (int i = 0; i < tabCtl.TabPages.Count; i++)
            {
                if (i != tabIndex)
                {
                    tabCtl.TabPages[i].PageVisible = false;
                }
                else
                {
                    if (i == 0)
                    {
                        // GetFileExt already upper-cases, so "a.gsf" gives "GSF" and the geometry
                        // type picker is hidden.
                        if (GetFileExt(path).ToUpper() == "GSF")
                        {
                            this.labelControl2.Visible = false;
                            this.cmbShpGeometryType.Visible = false;
                        }
                    }

                    tabCtl.TabPages[i].PageVisible = true;
                }
            }

        }

        private void FrmPars_Load(object sender, EventArgs e)
        {
            objs = new List<object>();
        }

        public List<object> GetPars()
        {
            return objs;
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            checkclose = true;
            objs.Clear();
            Close();
        }

        private void AddPars()
        {
            objs.Clear();
            // Payload order per page: Shp gives [path, geometry code]; Gsf gives [path, level];
            // Dxf gives [path, label size text, string[] of chosen fields]; Kvr gives [path, left
            // X, left Y, right X, right Y] as raw strings; Kml (index 4) leaves the list empty.
            switch (tabCtl.SelectedTabPageIndex)
            {
                case 0:
                    a = 0;
                    objs.Add(labShpPath.Text);
                    // The items Point, Polyline and Polygon map to 1, 2 and 3; with nothing
                    // selected SelectedIndex is -1, giving 0.
                    objs.Add(cmbShpGeometryType.SelectedIndex + 1);
                    break;
                case 1:
                    a = 0;
                    objs.Add(labGsfPath.Text);
                    objs.Add(barGsf.Value);
                    break;
                case 2:
                    a = 0;
                    objs.Add(labDxfPath.Text);
                    // Passed on as text; btnOK_Click has only checked that it parses.
                    objs.Add(this.txtHeight.Text);
                    string[] strs3 = new string[lstDxfList.ItemCount];
                    for (int i = 0; i < lstDxfList.ItemCount; i++)
                        strs3[i] = lstDxfList.Items[i].ToString();
                    objs.Add(strs3);
                    break;
                case 3:
                    objs.Add(TifKvrlabel.Text);
                    objs.Add(left_X.Text);
                    objs.Add(left_Y.Text);
                    objs.Add(right_X.Text);
                    objs.Add(right_Y.Text);
                    a++;
                    break;
            }
        }

        private void btnShpPath_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
            }

        }

        private void btnGsfPath_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
            }

        }

        private void btnDxfPath_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
            }


        }

        private void btnKvrPath_Click(object sender, EventArgs e)
        {
            DialogResult dr = folderBrowserDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
            }


        }

        /// <summary>
        /// 得到文件的路径和文件名，这两个值放到二组中返回，前一个为路径，后一个为文件名。
        /// </summary>
        /// <param name="value">文件的全路径</param>
        /// <returns>strDirAndName[0] 为路径，strDirAndName[1] 为文件名</returns>
        private string[] GetFileDirAndName(string value)
        {
            // For "C:\data\map.shp" this returns ["C:\data\", "map.shp"]; with no backslash index
            // is -1, giving ["", whole value].
            string[] strDirAndName = new string[2];
            int index = value.LastIndexOf("\\");
            strDirAndName[0] = value.Substring(0, index + 1);
            strDirAndName[1] = value.Substring(index + 1, value.Length - index - 1);
            return strDirAndName;
        }

        private string GetFileExt(string value)
        {
            // Takes the text after the last dot, upper-cased; "map.gsf" gives "GSF", and a value
            // with no dot (index -1) is returned whole.
            int icount = value.LastIndexOf(".");
            return value.Substring(icount + 1, value.Length - icount - 1).ToUpper();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Adds the chosen field only if no list entry has the same text; the comparison is
            // ordinal and case-sensitive.
            if (Cmblabel.SelectedItem != null)
            {
                bool flag = false;
                for (int i = 0; i < lstDxfList.ItemCount; i++)
                {
                    if (lstDxfList.Items[i].ToString() == Cmblabel.SelectedItem.ToString())
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    lstDxfList.Items.Add(Cmblabel.SelectedItem.ToString());
                }
            }

        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lstDxfList.SelectedItem != null)
            {
                // Removes by item value, while toolMainDelete_Click removes by index; both act on
                // the current selection.
                lstDxfList.Items.Remove(lstDxfList.SelectedItem);
            }
        }

        private void toolMainDelete_Click(object sender, EventArgs e)
        {
            if (lstDxfList.SelectedIndex < 0) return;
            this.lstDxfList.Items.RemoveAt(lstDxfList.SelectedIndex);
        }


        /// <summary>
        /// Maps message codes 1 to 9 to the English texts shown by btnOK_Click; any other code
        /// returns an empty string.
        /// </summary>
        public string EUinit(int type)
        {
            string str = "";

            switch (type)
            {
                case 1:
                    str = "Please Input the TextLable Size";
                    break;
                case 2:
                    str = "Can not Input Blank";
                    break;
                case 3:
                    str = "Character is only available ','";
                    break;
                case 4:
                    str = "Please Fill the Blank";
                    break;

                case 5:
                    str = "Please Check File for Convert";
                    break;
                case 6:
                    str = "Convert terminated";
                    break;

                case 7:
                    str = " Error occurs while File converting. Convert terminated.";
                    break;
                case 8:
                    str = "Unknown Error occurs";
                    break;


                case 9:
                    str = "Convert";
                    break;

            }
            return str;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The label size check runs whichever page is shown, so a bad size also blocks the
            // Shp, Gsf, Kvr and Kml pages.
            if (this.txtHeight.Text == "")
            {
                MessageBox.Show(EUinit(1));
                // The default is put back but the form stays open, so the user has to press OK
                // again.
                this.txtHeight.Text = "0.05";
            }
            else if (this.txtHeight.Text == " ")
            {
                MessageBox.Show(EUinit(2));
            }
            else
            { 
                double height;
                string str = this.txtHeight.Text;
                try
                {
                    height = Convert.ToDouble(str);
                }
                catch
                {
                    MessageBox.Show(EUinit(3));
                    return;
                }
                //判断找诶个页面选中
                string page = tabCtl.SelectedTabPage.Text;
                // The Kvr page is recognised by its caption text, not by its index.
                if (page == "Kvr")
                {
                    //判断是否有空
                    if (left_X.Text == "" || left_Y.Text == "" || right_X.Text == "" || right_Y.Text == "")
                    {
                        MessageBox.Show(EUinit(4));
                        return;
                    }

                    // As with the label size, only a value of exactly one space is rejected here.
                    if (left_X.Text == " " || left_Y.Text == " " || right_X.Text == " " || right_Y.Text == " ")
                    {
                        MessageBox.Show(EUinit(2));
                        return;
                    }

                    //判断文本是否大小可用
                    double left_x;
                    double left_y;
                    double right_x;
                    double right_y;
                    // The parsed coordinates are not kept; this only proves that all four strings
                    // are numbers, and AddPars later sends the original text.
                    try
                    {
                        left_x = Convert.ToDouble(left_X.Text);
                        left_y = Convert.ToDouble(left_Y.Text);
                        right_x = Convert.ToDouble(right_X.Text);
                        right_y = Convert.ToDouble(right_Y.Text);
                    }
                    catch
                    {
                        MessageBox.Show(EUinit(3));
                        return;
                    }
                } 
                checkclose = false;

                // Must run before Close, because the caller reads objs via GetPars once the form
                // has closed.
                AddPars();
                Close();
            }
        }

        private void tabCtl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

        }




    }

}
