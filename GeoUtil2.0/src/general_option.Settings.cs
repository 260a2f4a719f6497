/*
 * Restores the options form's controls from values stored under the GeoUtil2 key of the
 * LocalMachine registry hive, and offers a setter for the CharType value. On load, general_op
 * fills comboBox1, the save path and four general checkboxes. Then, depending on str_, the Excel
 * and SHP column pickers are filled, and last the DXF defaults and the quick-output checkboxes are
 * restored. Each loader reopens the shared regKey field read-only before using it, so none depends
 * on a key opened by another. A missing key or value falls back to fixed defaults, mostly through
 * the exception that ToString raises on a null value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;

using MSXML = System.Xml;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;

namespace GeoUtil2._0
{
    public partial class general_option : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Splits the comma-separated list stored in the Excel key's 사용자정의_컬럼 value and moves each
        /// listed name from ex_basicop into ex_selectop in stored order. It then calls ex_grid and
        /// refreshes the count labels. For example, a stored "X,Y,code" adds X, Y and code to
        /// ex_selectop and removes them from ex_basicop. Names are added without checking, so
        /// calling it twice without clearing the lists puts each name into ex_selectop again. The
        /// load handler therefore calls it once.
        /// </summary>
        private void custom_excel(int choice)
        {
            // ReadSubTree opens the key read-only; the result is null when the key does not exist,
            // which selects the default branch below.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\Excel\\", RegistryKeyPermissionCheck.ReadSubTree);
            // str keeps the stored names in their saved order; IndexOf on it uses case-sensitive
            // ordinal string equality.
            List<string> str = new List<string>();

            if (regKey != null)
            {
                string[] text = null;
                string str_text = null;

                try
                {
                    // GetValue returns null for an absent value, so ToString throws here and the
                    // catch applies the full default column set.
                    str_text = regKey.GetValue("사용자정의_컬럼").ToString();
                    regKey.Close();

                    // An empty stored list leaves both lists untouched and skips ex_grid; only the
                    // count labels at the end are refreshed.
                    if (str_text != null && str_text != "")
                    {
                        // Split keeps empty entries and surrounding spaces, so "X, Y" yields "X"
                        // and " Y", and " Y" does not match the Y column name.
                        text = str_text.Split(',');
                        foreach (string text_split in text) { str.Add(text_split); }

                        // Each IndexOf is -1 when that known column name is absent from the stored
                        // list; the checks below use this to decide whether to drop the name from
                        // ex_basicop.
                        int x_find = str.IndexOf(X);
                        int y_find = str.IndexOf(Y);
                        int z_find = str.IndexOf(z);
                        int lat_find = str.IndexOf(Lat);
                        int lon_find = str.IndexOf(Lon);
                        int code_find = str.IndexOf(code);
                        int pn_find = str.IndexOf(pn);
                        int id_find = str.IndexOf(ID);
                        int num_find = str.IndexOf(number);
                        int startT_find = str.IndexOf(stT);
                        int endT_find = str.IndexOf(enT);
                        int po_h_find = str.IndexOf(po);
                        int epoch_find = str.IndexOf(Epoch);
                        int sta_find = str.IndexOf(sta);
                        int hori_find = str.IndexOf(hori);
                        int up_find = str.IndexOf(vit);
                        int ob_find = str.IndexOf(Ob);
                        int avg_find = str.IndexOf(avg);
                        int etc_find = str.IndexOf(etc);

                        // Names are appended in stored order, so the selected column order matches
                        // the saved value; removing each one from ex_basicop keeps a name from
                        // showing in both lists.
                        for (int aa = 0; aa < str.Count; aa++)
                        {
                            ex_selectop.Items.Add((object)str[aa]);
                            ex_basicop.Items.Remove((object)str[aa]);
                        }

                        if (x_find != -1) { ex_basicop.Items.Remove((object)X); }
                        if (y_find != -1) { ex_basicop.Items.Remove((object)Y); }
                        if (z_find != -1) { ex_basicop.Items.Remove((object)z); }
                        if (lat_find != -1) { ex_basicop.Items.Remove((object)Lat); }
                        if (lon_find != -1) { ex_basicop.Items.Remove((object)Lon); }
                        if (code_find != -1) { ex_basicop.Items.Remove((object)code); }
                        if (pn_find != -1) { ex_basicop.Items.Remove((object)pn); }
                        if (id_find != -1) { ex_basicop.Items.Remove((object)ID); }
                        if (num_find != -1) { ex_basicop.Items.Remove((object)number); }
                        if (startT_find != -1) { ex_basicop.Items.Remove((object)stT); }
                        if (endT_find != -1) { ex_basicop.Items.Remove((object)enT); }
                        if (po_h_find != -1) { ex_basicop.Items.Remove((object)po); }
                        if (epoch_find != -1) { ex_basicop.Items.Remove((object)Epoch); }
                        if (sta_find != -1) { ex_basicop.Items.Remove((object)sta); }
                        if (hori_find != -1) { ex_basicop.Items.Remove((object)hori); }
                        if (up_find != -1) { ex_basicop.Items.Remove((object)vit); }
                        if (ob_find != -1) { ex_basicop.Items.Remove((object)Ob); }
                        if (avg_find != -1) { ex_basicop.Items.Remove((object)avg); }
                        if (etc_find != -1) { ex_basicop.Items.Remove((object)etc); }

                        // ex_grid is called only after both lists are settled, in every branch
                        // that changes them.
                        ex_grid();
                    }
                }
                catch (Exception)
                {
                    // Any failure while reading or splitting the value, including an absent
                    // 사용자정의_컬럼 value, falls back to selecting all nineteen known columns in this
                    // fixed order, starting with pn, X, Y and z.
                    ex_selectop.Items.Add((object)pn);
                    ex_selectop.Items.Add((object)X);
                    ex_selectop.Items.Add((object)Y);
                    ex_selectop.Items.Add((object)z);
                    ex_selectop.Items.Add((object)Lat);
                    ex_selectop.Items.Add((object)Lon);
                    ex_selectop.Items.Add((object)code);
                    ex_selectop.Items.Add((object)ID);
                    ex_selectop.Items.Add((object)number);
                    ex_selectop.Items.Add((object)stT);
                    ex_selectop.Items.Add((object)enT);
                    ex_selectop.Items.Add((object)po);
                    ex_selectop.Items.Add((object)Epoch);
                    ex_selectop.Items.Add((object)sta);
                    ex_selectop.Items.Add((object)hori);
                    ex_selectop.Items.Add((object)vit);
                    ex_selectop.Items.Add((object)Ob);
                    ex_selectop.Items.Add((object)avg);
                    ex_selectop.Items.Add((object)etc);

                    // The same nineteen names are then taken out of ex_basicop so each appears in
                    // only one list.
                    ex_basicop.Items.Remove((object)pn);
                    ex_basicop.Items.Remove((object)X);
                    ex_basicop.Items.Remove((object)Y);
                    ex_basicop.Items.Remove((object)z);
                    ex_basicop.Items.Remove((object)Lat);
                    ex_basicop.Items.Remove((object)Lon);
                    ex_basicop.Items.Remove((object)code);
                    ex_basicop.Items.Remove((object)ID);
                    ex_basicop.Items.Remove((object)number);
                    ex_basicop.Items.Remove((object)stT);
                    ex_basicop.Items.Remove((object)enT);
                    ex_basicop.Items.Remove((object)po);
                    ex_basicop.Items.Remove((object)Epoch);
                    ex_basicop.Items.Remove((object)sta);
                    ex_basicop.Items.Remove((object)hori);
                    ex_basicop.Items.Remove((object)vit);
                    ex_basicop.Items.Remove((object)Ob);
                    ex_basicop.Items.Remove((object)avg);
                    ex_basicop.Items.Remove((object)etc);

                    ex_grid();
                }
            }
            else
            {
                // With no Excel key at all, the same default set is selected as in the catch
                // above.
                ex_selectop.Items.Add((object)pn);
                ex_selectop.Items.Add((object)X);
                ex_selectop.Items.Add((object)Y);
                ex_selectop.Items.Add((object)z);
                ex_selectop.Items.Add((object)Lat);
                ex_selectop.Items.Add((object)Lon);
                ex_selectop.Items.Add((object)code);
                ex_selectop.Items.Add((object)ID);
                ex_selectop.Items.Add((object)number);
                ex_selectop.Items.Add((object)stT);
                ex_selectop.Items.Add((object)enT);
                ex_selectop.Items.Add((object)po);
                ex_selectop.Items.Add((object)Epoch);
                ex_selectop.Items.Add((object)sta);
                ex_selectop.Items.Add((object)hori);
                ex_selectop.Items.Add((object)vit);
                ex_selectop.Items.Add((object)Ob);
                ex_selectop.Items.Add((object)avg);
                ex_selectop.Items.Add((object)etc);

                ex_basicop.Items.Remove((object)pn);
                ex_basicop.Items.Remove((object)X);
                ex_basicop.Items.Remove((object)Y);
                ex_basicop.Items.Remove((object)z);
                ex_basicop.Items.Remove((object)Lat);
                ex_basicop.Items.Remove((object)Lon);
                ex_basicop.Items.Remove((object)code);
                ex_basicop.Items.Remove((object)ID);
                ex_basicop.Items.Remove((object)number);
                ex_basicop.Items.Remove((object)stT);
                ex_basicop.Items.Remove((object)enT);
                ex_basicop.Items.Remove((object)po);
                ex_basicop.Items.Remove((object)Epoch);
                ex_basicop.Items.Remove((object)sta);
                ex_basicop.Items.Remove((object)hori);
                ex_basicop.Items.Remove((object)vit);
                ex_basicop.Items.Remove((object)Ob);
                ex_basicop.Items.Remove((object)avg);
                ex_basicop.Items.Remove((object)etc);

                ex_grid();
            }

            // Both labels show a count in parentheses; if ex_basicop started with 31 names
            // including all nineteen defaults, the default branch leaves "(12)" and "(19)".
            A_label.Text = "(" + ex_basicop.Items.Count.ToString() + ")";
            B_label.Text = "(" + ex_selectop.Items.Count.ToString() + ")";
        }

        /// <summary>
        /// Mirrors custom_excel for the SHP key, moving stored column names from shp_basicop into
        /// shp_selectop and then calling shp_grid; it refreshes no count labels.
        /// </summary>
        private void custom_SHP(int choice)
        {
            // Read-only open of the SHP key; a null result selects the default branch.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\SHP\\", RegistryKeyPermissionCheck.ReadSubTree);
            List<string> str = new List<string>();

            if (regKey != null)
            {
                string[] text = null;
                string str_text = null;

                try
                {
                    // An absent value makes ToString throw, sending control to the default set in
                    // the catch.
                    str_text = regKey.GetValue("사용자정의_컬럼").ToString();
                    regKey.Close();

                    if (str_text != null && str_text != "")
                    {
                        // Entries are taken exactly as split, so spacing around commas must match
                        // the column names for them to be recognised.
                        text = str_text.Split(',');
                        foreach (string text_split in text) { str.Add(text_split); }

                        int x_find = str.IndexOf(X);
                        int y_find = str.IndexOf(Y);
                        int z_find = str.IndexOf(z);
                        int lat_find = str.IndexOf(Lat);
                        int lon_find = str.IndexOf(Lon);
                        int code_find = str.IndexOf(code);
                        int pn_find = str.IndexOf(pn);
                        int id_find = str.IndexOf(ID);
                        int num_find = str.IndexOf(number);
                        int startT_find = str.IndexOf(stT);
                        int endT_find = str.IndexOf(enT);
                        int po_h_find = str.IndexOf(po);
                        int epoch_find = str.IndexOf(Epoch);
                        int sta_find = str.IndexOf(sta);
                        int hori_find = str.IndexOf(hori);
                        int up_find = str.IndexOf(vit);
                        int ob_find = str.IndexOf(Ob);
                        int avg_find = str.IndexOf(avg);
                        int etc_find = str.IndexOf(etc);

                        // Stored order becomes the order of shp_selectop, and each name leaves
                        // shp_basicop so it is never listed twice.
                        for (int aa = 0; aa < str.Count; aa++)
                        {
                            shp_selectop.Items.Add((object)str[aa]);
                            shp_basicop.Items.Remove((object)str[aa]);
                        }

                        if (x_find != -1) { shp_basicop.Items.Remove((object)X); }
                        if (y_find != -1) { shp_basicop.Items.Remove((object)Y); }
                        if (z_find != -1) { shp_basicop.Items.Remove((object)z); }
                        if (lat_find != -1) { shp_basicop.Items.Remove((object)Lat); }
                        if (lon_find != -1) { shp_basicop.Items.Remove((object)Lon); }
                        if (code_find != -1) { shp_basicop.Items.Remove((object)code); }
                        if (pn_find != -1) { shp_basicop.Items.Remove((object)pn); }
                        if (id_find != -1) { shp_basicop.Items.Remove((object)ID); }
                        if (num_find != -1) { shp_basicop.Items.Remove((object)number); }
                        if (startT_find != -1) { shp_basicop.Items.Remove((object)stT); }
                        if (endT_find != -1) { shp_basicop.Items.Remove((object)enT); }
                        if (po_h_find != -1) { shp_basicop.Items.Remove((object)po); }
                        if (epoch_find != -1) { shp_basicop.Items.Remove((object)Epoch); }
                        if (sta_find != -1) { shp_basicop.Items.Remove((object)sta); }
                        if (hori_find != -1) { shp_basicop.Items.Remove((object)hori); }
                        if (up_find != -1) { shp_basicop.Items.Remove((object)vit); }
                        if (ob_find != -1) { shp_basicop.Items.Remove((object)Ob); }
                        if (avg_find != -1) { shp_basicop.Items.Remove((object)avg); }
                        if (etc_find != -1) { shp_basicop.Items.Remove((object)etc); }

                        shp_grid();
                    }
                }
                catch (Exception)
                {
                    // The defaults match the Excel loader: all nineteen known names, pn first, are
                    // selected.
                    shp_selectop.Items.Add((object)pn);
                    shp_selectop.Items.Add((object)X);
                    shp_selectop.Items.Add((object)Y);
                    shp_selectop.Items.Add((object)z);
                    shp_selectop.Items.Add((object)Lat);
                    shp_selectop.Items.Add((object)Lon);
                    shp_selectop.Items.Add((object)code);
                    shp_selectop.Items.Add((object)ID);
                    shp_selectop.Items.Add((object)number);
                    shp_selectop.Items.Add((object)stT);
                    shp_selectop.Items.Add((object)enT);
                    shp_selectop.Items.Add((object)po);
                    shp_selectop.Items.Add((object)Epoch);
                    shp_selectop.Items.Add((object)sta);
                    shp_selectop.Items.Add((object)hori);
                    shp_selectop.Items.Add((object)vit);
                    shp_selectop.Items.Add((object)Ob);
                    shp_selectop.Items.Add((object)avg);
                    shp_selectop.Items.Add((object)etc);

                    shp_basicop.Items.Remove((object)pn);
                    shp_basicop.Items.Remove((object)X);
                    shp_basicop.Items.Remove((object)Y);
                    shp_basicop.Items.Remove((object)z);
                    shp_basicop.Items.Remove((object)Lat);
                    shp_basicop.Items.Remove((object)Lon);
                    shp_basicop.Items.Remove((object)code);
                    shp_basicop.Items.Remove((object)ID);
                    shp_basicop.Items.Remove((object)number);
                    shp_basicop.Items.Remove((object)stT);
                    shp_basicop.Items.Remove((object)enT);
                    shp_basicop.Items.Remove((object)po);
                    shp_basicop.Items.Remove((object)Epoch);
                    shp_basicop.Items.Remove((object)sta);
                    shp_basicop.Items.Remove((object)hori);
                    shp_basicop.Items.Remove((object)vit);
                    shp_basicop.Items.Remove((object)Ob);
                    shp_basicop.Items.Remove((object)avg);
                    shp_basicop.Items.Remove((object)etc);

                    shp_grid();
                }
            }
            else
            {
                // With no SHP key, the same default selection is applied.
                shp_selectop.Items.Add((object)pn);
                shp_selectop.Items.Add((object)X);
                shp_selectop.Items.Add((object)Y);
                shp_selectop.Items.Add((object)z);
                shp_selectop.Items.Add((object)Lat);
                shp_selectop.Items.Add((object)Lon);
                shp_selectop.Items.Add((object)code);
                shp_selectop.Items.Add((object)ID);
                shp_selectop.Items.Add((object)number);
                shp_selectop.Items.Add((object)stT);
                shp_selectop.Items.Add((object)enT);
                shp_selectop.Items.Add((object)po);
                shp_selectop.Items.Add((object)Epoch);
                shp_selectop.Items.Add((object)sta);
                shp_selectop.Items.Add((object)hori);
                shp_selectop.Items.Add((object)vit);
                shp_selectop.Items.Add((object)Ob);
                shp_selectop.Items.Add((object)avg);
                shp_selectop.Items.Add((object)etc);

                shp_basicop.Items.Remove((object)pn);
                shp_basicop.Items.Remove((object)X);
                shp_basicop.Items.Remove((object)Y);
                shp_basicop.Items.Remove((object)z);
                shp_basicop.Items.Remove((object)Lat);
                shp_basicop.Items.Remove((object)Lon);
                shp_basicop.Items.Remove((object)code);
                shp_basicop.Items.Remove((object)ID);
                shp_basicop.Items.Remove((object)number);
                shp_basicop.Items.Remove((object)stT);
                shp_basicop.Items.Remove((object)enT);
                shp_basicop.Items.Remove((object)po);
                shp_basicop.Items.Remove((object)Epoch);
                shp_basicop.Items.Remove((object)sta);
                shp_basicop.Items.Remove((object)hori);
                shp_basicop.Items.Remove((object)vit);
                shp_basicop.Items.Remove((object)Ob);
                shp_basicop.Items.Remove((object)avg);
                shp_basicop.Items.Remove((object)etc);

                shp_grid();
            }
        }

        /// <summary>
        /// Stores chear_type under CharType, using CreateSubKey to open the key or create it along
        /// with any missing parent keys. Any exception, for instance when the process may not write
        /// under LocalMachine, is swallowed. The caller therefore gets no sign that the value was
        /// not saved.
        /// </summary>
        public void setRegistrycharcount(int chear_type)
        {
            try
            {
                RegistryKey rKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\GeoUtil2\\CharType\\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                // An int passed to SetValue is stored as a DWORD, which getRegistrycharcount reads
                // back as its decimal text; for example, 3 becomes "3".
                rKey.SetValue("CharType", chear_type);
                rKey.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the stored CharType as text. It returns null when the key is missing, has no
        /// values, lacks CharType or cannot be read, because every failure is caught and ends with
        /// ret still null.
        /// </summary>
        public string getRegistrycharcount()
        {
            string ret = null;
            try
            {
                RegistryKey rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\CharType\\", RegistryKeyPermissionCheck.ReadSubTree);
                // ValueCount > 0 does not prove that CharType itself exists; if only some other
                // value is present, ToString throws and the catch leaves ret null.
                if (rkey != null && rkey.ValueCount > 0)
                {
                    ret = rkey.GetValue("CharType").ToString();
                }
                // When the key is missing, rkey is null here and Close throws; the catch then
                // returns the still-null ret.
                rkey.Close();
            }
            catch
            {

            }
            return ret;
        }

        /// <summary>
        /// Fills the general tab: comboBox1 from CharType (default "3"), then the save path and
        /// gen_check1 to gen_check4 from the general key. A key with five or six values is read
        /// directly, and a key with another nonzero count is read value by value with per-value
        /// fallbacks. A missing key gets fixed defaults, while a key with no values leaves the
        /// controls as designed.
        /// </summary>
        private void general_op()
        {
            string char_num = getRegistrycharcount();

            // The stored text is assigned as the selected item, so it is expected to equal one of
            // comboBox1's entries, such as "3".
            if (char_num != null)
            { comboBox1.SelectedItem = char_num; }
            else
            { comboBox1.SelectedItem = "3"; }

            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\general\\", RegistryKeyPermissionCheck.ReadSubTree);

            if (regKey != null)
            {
                // A count of five or six is taken to mean the path, EUinit(17), jxl, dc and job
                // values all exist; this branch reads them without a try, so each must be present.
                if (regKey.ValueCount == 5 || regKey.ValueCount == 6)
                {
                    // A stored folder that no longer exists is replaced by the Desktop path, and
                    // the message quotes the stored path so the user sees which folder was
                    // rejected.
                    if (Directory.Exists(regKey.GetValue(EUinit(16)).ToString()))
                    { gen_save_path_textbox.Text = regKey.GetValue(EUinit(16)).ToString(); }
                    else
                    {
                        gen_save_path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        MessageBox.Show("'" + regKey.GetValue(EUinit(16)).ToString() + "' " + EUinit(3), EUinit(10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                    // Flags are compared with the exact text "True", which is how .NET writes a
                    // bool through SetValue; any other text, including "true", clears the box.
                    if (regKey.GetValue(EUinit(17)).ToString() == "True")
                    { gen_check1.Checked = true; }
                    else { gen_check1.Checked = false; }

                    if (regKey.GetValue("jxl").ToString() == "True")
                    { gen_check2.Checked = true; }
                    else { gen_check2.Checked = false; }

                    if (regKey.GetValue("dc").ToString() == "True")
                    { gen_check3.Checked = true; }
                    else { gen_check3.Checked = false; }

                    if (regKey.GetValue("job").ToString() == "True")
                    { gen_check4.Checked = true; }
                    else { gen_check4.Checked = false; }
                    regKey.Close();
                }
                else if (regKey.ValueCount > 0)
                {
                    try
                    {
                        if (Directory.Exists(regKey.GetValue(EUinit(16)).ToString()))
                        { gen_save_path_textbox.Text = regKey.GetValue(EUinit(16)).ToString(); }
                        else
                        {
                            gen_save_path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                            // Here the message quotes the Desktop path that has just replaced the
                            // missing folder.
                            MessageBox.Show("'" + gen_save_path_textbox.Text + "' " + EUinit(3), EUinit(10), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The default is applied only for a null reference. Any other failure
                        // leaves the control as it was.
                        if (ex is NullReferenceException || ex.Message == EUinit(0))
                        {
                            gen_save_path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        }
                    }

                    try
                    {
                        if (regKey.GetValue(EUinit(17)).ToString() == "True")
                        { gen_check1.Checked = true; }
                        else { gen_check1.Checked = false; }
                    }
                    catch (Exception ex)
                    {
                        // A missing EUinit(17) value defaults gen_check1 to checked, matching the
                        // no-key default below.
                        if (ex is NullReferenceException || ex.Message == EUinit(0))
                        {
                            gen_check1.Checked = true;
                        }
                    }

                    try
                    {
                        if (regKey.GetValue("jxl").ToString() == "True")
                        { gen_check2.Checked = true; }
                        else { gen_check2.Checked = false; }
                    }
                    catch (Exception ex)
                    {
                        // A missing jxl value likewise defaults gen_check2 to checked.
                        if (ex is NullReferenceException || ex.Message == EUinit(0))
                        {
                            gen_check2.Checked = true;
                        }
                    }

                    // dc and job have no fallback; when either is missing, gen_check3 or
                    // gen_check4 keeps its current state.
                    try
                    {
                        if (regKey.GetValue("dc").ToString() == "True")
                        { gen_check3.Checked = true; }
                        else { gen_check3.Checked = false; }
                    }
                    catch (Exception) { }

                    try
                    {
                        if (regKey.GetValue("job").ToString() == "True")
                        { gen_check4.Checked = true; }
                        else { gen_check4.Checked = false; }
                    }
                    catch (Exception) { }
                    regKey.Close();
                }
            }
            else
            {
                // Without a general key: Desktop as the save path, gen_check1 and gen_check2 on,
                // gen_check3 and gen_check4 off.
                gen_save_path_textbox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                gen_check1.Checked = true;
                gen_check2.Checked = true;
                gen_check3.Checked = false;
                gen_check4.Checked = false;
            }
        }

        /// <summary>
        /// Restores the quick-output checkboxes from the fast_out key. The Excel and CAD values
        /// each set a top checkbox and its first sub-option together, and each has a separate value
        /// for its second sub-option. Google and the SHAPE value each drive one checkbox. Every
        /// read is guarded on its own, so one missing value falls back to checked without affecting
        /// the others.
        /// </summary>
        private void fast_output()
        {
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\fast_out\\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                try
                {
                    // Excel drives fast_check1 and fast_excel_1 as a pair, so they agree after
                    // every successful read.
                    if (regKey.GetValue("Excel").ToString() == "True")
                    {
                        fast_check1.Checked = true;
                        fast_excel_1.Checked = true;
                    }
                    else
                    {
                        fast_check1.Checked = false;
                        fast_excel_1.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    // When Excel is missing, fast_excel_2 is also checked here, but the next block
                    // then sets it from its own value, or to checked again if that read fails.
                    if (ex is NullReferenceException || ex.Message == EUinit(0))
                    {
                        fast_check1.Checked = true;
                        fast_excel_1.Checked = true;
                        fast_excel_2.Checked = true;
                    }
                }

                try
                {
                    if (regKey.GetValue("Excel_" + EUinit(15)).ToString() == "True")
                    { fast_excel_2.Checked = true; }
                    else { fast_excel_2.Checked = false; }
                }
                catch (Exception) { fast_excel_2.Checked = true; }
                
                try
                {
                    if (regKey.GetValue("CAD").ToString() == "True")
                    {
                        fast_check2.Checked = true;
                        fast_cad_1.Checked = true;
                    }
                    else
                    {
                        fast_check2.Checked = false;
                        fast_cad_1.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    // A missing CAD value checks fast_check2, fast_cad_1 and fast_cad_2; the
                    // following read of the CAD sub-option value then decides fast_cad_2.
                    if (ex is NullReferenceException || ex.Message == EUinit(0))
                    {
                        fast_check2.Checked = true;
                        fast_cad_1.Checked = true;
                        fast_cad_2.Checked = true;
                    }
                }

                try
                {
                    // Only a null reference or the EUinit(0) message defaults fast_cad_2 to
                    // checked; other failures leave it unchanged.
                    if (regKey.GetValue("CAD_" + EUinit(18)).ToString() == "True")
                    { fast_cad_2.Checked = true; }
                    else { fast_cad_2.Checked = false; }
                }
                catch (Exception ex)
                {
                    if (ex is NullReferenceException || ex.Message == EUinit(0))
                    { fast_cad_2.Checked = true; }
                }

                try
                {
                    if (regKey.GetValue("Google").ToString() == "True")
                    { fast_check3.Checked = true; }
                    else { fast_check3.Checked = false; }
                }
                catch (Exception ex)
                {
                    if (ex is NullReferenceException || ex.Message == EUinit(0))
                    { fast_check3.Checked = true; }
                }
                try
                {
                    // The value name is built from EUinit(15), the same text used in the Excel
                    // sub-option's name, so both names change together.
                    if (regKey.GetValue("SHAPE(" + EUinit(15) + ")").ToString() == "True")
                    { fast_check4.Checked = true; }
                    else { fast_check4.Checked = false; }
                }
                catch (Exception ex)
                {
                    if (ex is NullReferenceException || ex.Message == EUinit(0))
                    { fast_check4.Checked = true; }
                }
                regKey.Close();
            }
            else
            {
                // With no fast_out key, the four main boxes and the first sub-options of Excel and
                // CAD are checked; fast_excel_2 and fast_cad_2 keep their designed state.
                fast_check1.Checked = true;
                fast_excel_1.Checked = true;
                fast_check2.Checked = true;
                fast_cad_1.Checked = true;
                fast_check3.Checked = true;
                fast_check4.Checked = true;
            }
        }

        /// <summary>
        /// Restores the DXF output settings by passing the DXF_custom_fast text to dxf_control. If
        /// the key, the value or that call fails, it sets fixed defaults. These are xmark_radio and
        /// point_check on, color2 to color5 disabled, both sizes 0.5, ud_digi_spin 3 and rb_radio's
        /// first item.
        /// </summary>
        private void custom_dxf()
        {
            // This is the same fast_out key that fast_output reads; fast_output reopens it for
            // itself afterwards.
            regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\GeoUtil2\\fast_out\\", RegistryKeyPermissionCheck.ReadSubTree);
            if (regKey != null)
            {
                try
                {
                    // An absent value throws on ToString before dxf_control is reached, and an
                    // exception thrown inside dxf_control also lands in the catch, where the
                    // defaults are then applied.
                    dxf_control(regKey.GetValue("DXF_custom_fast").ToString());
                }
                catch (Exception)
                {
                    regKey.Close();
                    xmark_radio.Checked = true;
                    point_check.Checked = true;
                    color2.Enabled = false;
                    color3.Enabled = false;
                    color4.Enabled = false;
                    color5.Enabled = false;
                    // Convert.ToDecimal(0.5) gives 0.5m, the decimal type the spin values take.
                    str_h_spin.Value = Convert.ToDecimal(0.5);
                    point_size_spin.Value = Convert.ToDecimal(0.5);
                    ud_digi_spin.Value = Convert.ToDecimal(3);
                    rb_radio.SelectedIndex = 0;
                }
            }
            else
            {
                // With no fast_out key, the same DXF defaults are applied as in the catch above.
                xmark_radio.Checked = true;
                point_check.Checked = true;
                color2.Enabled = false;
                color3.Enabled = false;
                color4.Enabled = false;
                color5.Enabled = false;
                str_h_spin.Value = Convert.ToDecimal(0.5);
                point_size_spin.Value = Convert.ToDecimal(0.5);
                ud_digi_spin.Value = Convert.ToDecimal(3);
                rb_radio.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs the loaders in a fixed order. General settings come first, then the Excel and SHP
        /// column lists only when str_ names one of three entry points, and the DXF and
        /// quick-output settings every time. Each loader reopens regKey itself, so the order
        /// decides only which controls are filled, not which key is read.
        /// </summary>
        private void general_option_Load(object sender, EventArgs e)
        {
            general_op();

            // Both custom entry points open the second outer tab and pick the Excel (0) or SHP (1)
            // inner page; for example, "SHP사용자정의" shows page 1.
            if (str_ == "Excel사용자정의" || str_ == "SHP사용자정의")
            {
                if (str_ == "Excel사용자정의")
                { custom_tabcontrol.SelectedTabPageIndex = 0; }
                else { custom_tabcontrol.SelectedTabPageIndex = 1; }

                general_option_tab.SelectedTabPageIndex = 1;
                // Both column lists are filled whichever custom page is shown, so switching inner
                // pages finds them already loaded.
                custom_excel(1);
                custom_SHP(1);
            }

            // Main설정 fills both column lists without changing tabs; for any other str_ value, the
            // lists stay unfilled.
            if (str_ == "Main설정")
            {
                custom_excel(2);
                custom_SHP(2);
            }

            // custom_dxf and fast_output run for every entry point, after the tab and list setup
            // above.
            custom_dxf();
            fast_output();
        }
    }
}
