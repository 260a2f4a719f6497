/*
 * Declares the state of a DevExpress XtraForm: the DevExpress and WinForms controls of a tabbed
 * options window, a registry key handle, and a set of string fields. It also overrides Dispose to
 * release the designer component container. The controls are grouped by name prefix. gen_ fields
 * sit with the general tab, and ex_ and shp_ fields each form a parallel set of two list boxes,
 * move buttons and numbered option buttons. fast_ fields are check boxes. The point marker, color
 * and size fields are radio buttons, pictures, combo boxes and spin editors. Dispose is the only
 * method, and it touches no control or string field directly.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using EGIS.ShapeFileLib;
using DevExpress.XtraEditors;
using Excel = Microsoft.Office.Interop.Excel;

namespace GeoUtil2._0
{
    public partial class general_option : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Holds non-visual components owned by the form. It can stay null when none were added,
        /// which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl general_option_tab;
        private DevExpress.XtraTab.XtraTabPage general_tab;
        private DevExpress.XtraTab.XtraTabPage custom_tab;
        private DevExpress.XtraEditors.TextEdit gen_save_path_textbox;
        private DevExpress.XtraEditors.LabelControl save_label;
        private DevExpress.XtraEditors.CheckEdit gen_check4;
        private DevExpress.XtraEditors.CheckEdit gen_check3;
        private DevExpress.XtraEditors.CheckEdit gen_check2;
        private DevExpress.XtraEditors.CheckEdit gen_check1;
        private DevExpress.XtraEditors.SimpleButton other_path_btn;
        private DevExpress.XtraTab.XtraTabControl custom_tabcontrol;
        private DevExpress.XtraTab.XtraTabPage excel_tab;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton ex_r_move;
        /// <summary>
        /// A ListBoxControl keeps its entries in an Items collection, so moving an entry between
        /// ex_basicop and ex_selectop means removing it from one collection and adding it to the
        /// other. The shp_basicop and shp_selectop fields below repeat this pairing with their own
        /// move buttons.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl ex_selectop;
        private DevExpress.XtraEditors.ListBoxControl ex_basicop;
        private DevExpress.XtraTab.XtraTabPage DXF_tab;
        private DevExpress.XtraEditors.SimpleButton ex_up_btn;
        private DevExpress.XtraEditors.SimpleButton ex_down_btn;
        private DevExpress.XtraEditors.SimpleButton ex_ll_move;
        private DevExpress.XtraEditors.SimpleButton ex_rr_move;
        private DevExpress.XtraEditors.SimpleButton ex_l_move;
        private DevExpress.XtraTab.XtraTabPage fast_out;
        private DevExpress.XtraEditors.GroupControl point_patterns_group;
        private DevExpress.XtraEditors.SimpleButton ok_btn;
        private DevExpress.XtraEditors.SimpleButton cancle_btn;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit textEdit3;
        private DevExpress.XtraEditors.CheckEdit fast_check4;
        private DevExpress.XtraEditors.CheckEdit fast_check3;
        private DevExpress.XtraEditors.CheckEdit fast_check2;
        private DevExpress.XtraEditors.CheckEdit fast_check1;
        private DevExpress.XtraEditors.CheckEdit fast_excel_2;
        private DevExpress.XtraEditors.CheckEdit fast_excel_1;
        private DevExpress.XtraEditors.GroupControl excel_group;
        private DevExpress.XtraEditors.GroupControl cad_group;
        private DevExpress.XtraEditors.CheckEdit fast_cad_2;
        private DevExpress.XtraEditors.CheckEdit fast_cad_1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// These are plain WinForms radio buttons mixed in with DevExpress controls. With AutoCheck
        /// on, checking one unchecks the other radio buttons that share its parent container.
        /// </summary>
        private System.Windows.Forms.RadioButton xmark_radio;
        private System.Windows.Forms.RadioButton x_s_radio;
        private System.Windows.Forms.RadioButton x_c_radio;
        private System.Windows.Forms.RadioButton square_radio;
        private System.Windows.Forms.RadioButton p_c_radio;
        private System.Windows.Forms.RadioButton pmark_radio;
        /// <summary>
        /// Each PictureEdit shares a name stem with one radio button above, for example x_s_P with
        /// x_s_radio and pmark_P with pmark_radio.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit x_s_P;
        private DevExpress.XtraEditors.PictureEdit x_c_P;
        private DevExpress.XtraEditors.PictureEdit square_P;
        private DevExpress.XtraEditors.PictureEdit p_c_P;
        private DevExpress.XtraEditors.PictureEdit xmark_P;
        private DevExpress.XtraEditors.PictureEdit pmark_P;
        private System.Windows.Forms.GroupBox point_name_group;
        private DevExpress.XtraEditors.CheckEdit p_name_check;
        private DevExpress.XtraEditors.CheckEdit ele_check;
        private DevExpress.XtraEditors.CheckEdit point_check;
        private DevExpress.XtraEditors.CheckEdit code_check;
        private DevExpress.XtraEditors.CheckEdit pre_check;
        private DevExpress.XtraEditors.GroupControl size_chen_group;
        /// <summary>
        /// SpinEdit exposes its number through Value as a decimal, so code that needs an int or
        /// double from point_size_spin, str_h_spin or ud_digi_spin must convert it.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit point_size_spin;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit str_h_spin;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// The five color combo boxes report their choice through SelectedIndex, SelectedItem or
        /// Text. SelectedIndex is -1 while nothing is selected, so any lookup by index has to
        /// handle that case.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit color5;
        private DevExpress.XtraEditors.ComboBoxEdit color4;
        private DevExpress.XtraEditors.ComboBoxEdit color3;
        private DevExpress.XtraEditors.ComboBoxEdit color2;
        private DevExpress.XtraEditors.ComboBoxEdit color1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraTab.XtraTabPage shp_tab;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton shp_up_btn;
        private DevExpress.XtraEditors.SimpleButton shp_down_btn;
        private DevExpress.XtraEditors.SimpleButton shp_ll_move;
        private DevExpress.XtraEditors.SimpleButton shp_rr_move;
        private DevExpress.XtraEditors.SimpleButton shp_l_move;
        private DevExpress.XtraEditors.SimpleButton shp_r_move;
        private DevExpress.XtraEditors.ListBoxControl shp_selectop;
        private DevExpress.XtraEditors.ListBoxControl shp_basicop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.SpinEdit ud_digi_spin;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// A RadioGroup is a single editor holding several items with one selection. Its
        /// SelectedIndex is -1 until an item is chosen.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rb_radio;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        /// <summary>
        /// XtraScrollableControl shows scroll bars once its children extend past its client area,
        /// which lets a long column of buttons fit in a fixed-size space.
        /// </summary>
        private DevExpress.XtraEditors.XtraScrollableControl Preview_scrollbar;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        /// <summary>
        /// ex_option1 to ex_option19 and shp_option1 to shp_option19 use the same numbering under
        /// two prefixes. The simpleButtonN fields mixed in among them carry no such numbering link.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton ex_option7;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton12;
        private DevExpress.XtraEditors.SimpleButton simpleButton15;
        private DevExpress.XtraEditors.SimpleButton simpleButton16;
        private DevExpress.XtraEditors.SimpleButton simpleButton17;
        private DevExpress.XtraEditors.SimpleButton simpleButton18;
        private DevExpress.XtraEditors.SimpleButton ex_option3;
        private DevExpress.XtraEditors.SimpleButton ex_option2;
        private DevExpress.XtraEditors.SimpleButton ex_option4;
        private DevExpress.XtraEditors.SimpleButton ex_option5;
        private DevExpress.XtraEditors.SimpleButton ex_option6;
        private DevExpress.XtraEditors.SimpleButton ex_option1;
        private DevExpress.XtraEditors.SimpleButton simpleButton29;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton ex_option19;
        private DevExpress.XtraEditors.SimpleButton ex_option14;
        private DevExpress.XtraEditors.SimpleButton simpleButton31;
        private DevExpress.XtraEditors.SimpleButton simpleButton13;
        private DevExpress.XtraEditors.SimpleButton simpleButton32;
        private DevExpress.XtraEditors.SimpleButton simpleButton14;
        private DevExpress.XtraEditors.SimpleButton simpleButton33;
        private DevExpress.XtraEditors.SimpleButton simpleButton19;
        private DevExpress.XtraEditors.SimpleButton simpleButton34;
        private DevExpress.XtraEditors.SimpleButton simpleButton20;
        private DevExpress.XtraEditors.SimpleButton ex_option15;
        private DevExpress.XtraEditors.SimpleButton simpleButton21;
        private DevExpress.XtraEditors.SimpleButton ex_option16;
        private DevExpress.XtraEditors.SimpleButton simpleButton22;
        private DevExpress.XtraEditors.SimpleButton ex_option17;
        private DevExpress.XtraEditors.SimpleButton ex_option10;
        private DevExpress.XtraEditors.SimpleButton ex_option18;
        private DevExpress.XtraEditors.SimpleButton ex_option9;
        private DevExpress.XtraEditors.SimpleButton ex_option11;
        private DevExpress.XtraEditors.SimpleButton ex_option12;
        private DevExpress.XtraEditors.SimpleButton ex_option13;
        private DevExpress.XtraEditors.SimpleButton ex_option8;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton11;
        private DevExpress.XtraEditors.SimpleButton simpleButton23;
        private DevExpress.XtraEditors.SimpleButton shp_option19;
        private DevExpress.XtraEditors.SimpleButton shp_option14;
        private DevExpress.XtraEditors.SimpleButton simpleButton26;
        private DevExpress.XtraEditors.SimpleButton simpleButton27;
        private DevExpress.XtraEditors.SimpleButton simpleButton28;
        private DevExpress.XtraEditors.SimpleButton simpleButton30;
        private DevExpress.XtraEditors.SimpleButton simpleButton35;
        private DevExpress.XtraEditors.SimpleButton simpleButton36;
        private DevExpress.XtraEditors.SimpleButton simpleButton37;
        private DevExpress.XtraEditors.SimpleButton simpleButton38;
        private DevExpress.XtraEditors.SimpleButton shp_option15;
        private DevExpress.XtraEditors.SimpleButton simpleButton40;
        private DevExpress.XtraEditors.SimpleButton shp_option16;
        private DevExpress.XtraEditors.SimpleButton simpleButton42;
        private DevExpress.XtraEditors.SimpleButton shp_option17;
        private DevExpress.XtraEditors.SimpleButton shp_option10;
        private DevExpress.XtraEditors.SimpleButton shp_option18;
        private DevExpress.XtraEditors.SimpleButton shp_option9;
        private DevExpress.XtraEditors.SimpleButton shp_option11;
        private DevExpress.XtraEditors.SimpleButton shp_option12;
        private DevExpress.XtraEditors.SimpleButton shp_option13;
        private DevExpress.XtraEditors.SimpleButton shp_option8;
        private DevExpress.XtraEditors.SimpleButton simpleButton51;
        private DevExpress.XtraEditors.SimpleButton shp_option7;
        private DevExpress.XtraEditors.SimpleButton simpleButton53;
        private DevExpress.XtraEditors.SimpleButton simpleButton54;
        private DevExpress.XtraEditors.SimpleButton simpleButton55;
        private DevExpress.XtraEditors.SimpleButton simpleButton56;
        private DevExpress.XtraEditors.SimpleButton simpleButton57;
        private DevExpress.XtraEditors.SimpleButton simpleButton58;
        private DevExpress.XtraEditors.SimpleButton shp_option3;
        private DevExpress.XtraEditors.SimpleButton shp_option2;
        private DevExpress.XtraEditors.SimpleButton shp_option4;
        private DevExpress.XtraEditors.SimpleButton shp_option5;
        private DevExpress.XtraEditors.SimpleButton shp_option6;
        private DevExpress.XtraEditors.SimpleButton shp_option1;
        /// <summary>
        /// A_label to D_label are WinForms labels declared out of alphabetical order. They are
        /// linked only by their letter names.
        /// </summary>
        private System.Windows.Forms.Label B_label;
        private System.Windows.Forms.Label A_label;
        private System.Windows.Forms.Label D_label;
        private System.Windows.Forms.Label C_label;
        private DevExpress.XtraEditors.TextEdit textEdit4;
        /// <summary>
        /// A WinForms ComboBox has SelectedIndex -1 and SelectedItem null when nothing is selected.
        /// Reading SelectedItem without a check can therefore yield null.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// str_ is the only string field that starts as "0" rather than empty. Code that tests it
        /// against "" will not see it as unset at first.
        /// </summary>
        String str_ = "0"; //init
        /// <summary>
        /// _strPntShp starts as an empty string, not null.
        /// </summary>
        String _strPntShp = "";
        /// <summary>
        /// regKey is null until assigned. A RegistryKey wraps an operating system handle, which
        /// Close or Dispose releases.
        /// </summary>
        RegistryKey regKey;

        /// <summary>
        /// These nine strings start as "" rather than null. Length, concatenation and equality
        /// tests therefore work on them before any value is assigned.
        /// </summary>
        string X = "";
        string Y = "";
        string z = "";
        string Epoch = "";
        string po = "";
        string Lat = "";
        string Lon = "";
        string ID = "";
        string Ob = "";

        /// <summary>
        /// stT, enT and etc start empty in the same way, so reading them early yields "" and never
        /// throws.
        /// </summary>
        string stT = "";
        string enT = "";
        string etc = "";

        /// <summary>
        /// These seven strings also start as "". Their values come only from assignments outside
        /// the initializers shown, since nothing in Dispose touches them.
        /// </summary>
        string number = "";
        string avg = "";
        string hori = "";
        string vit = "";
        string code = "";
        string pn = "";
        string sta = "";

        /// <summary>
        /// Follows the standard dispose pattern. disposing is true when called through Dispose()
        /// and false when called from the finalizer, and the two paths release different things.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are touched only when disposing is true, because on the finalizer
            // path the container may already have been finalized. The null check covers forms
            // built without any non-visual component.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call releases the form's window handle and its child controls. It runs on
            // both paths and comes after the container is released, so the form itself is torn
            // down last.
            base.Dispose(disposing);
        }
    }
}
