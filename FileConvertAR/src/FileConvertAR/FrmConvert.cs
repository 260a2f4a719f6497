/*
 * Runs a desktop file converter: the left tree browses drives and folders, the right list holds
 * the files queued for conversion, and the start button converts each checked row through native
 * library calls. btnRight_Click copies the left selection into the list, skipping paths already in
 * addNames, and AddCmb refills the shared "New File" combo so each row's target is picked by
 * extension. btnBegin_Click branches on source and target extension, asks FrmPars for parameters
 * where needed and writes into a "<name>_Convert" folder. The radios set checkAll and rebuild the
 * tree in folder or all-files view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;

namespace FileConvertAR
{
    public partial class FrmConvert : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Read only at the end of btnBegin_Click, to decide whether the output folders are opened.
        /// The constructor sets it to true, and checkEdit2_CheckedChanged keeps it equal to that
        /// box.
        /// </summary>
        public bool opens = false;

        /// <summary>
        /// 구현 파일 확장명 SHP,GSF,DXF,TIF,TIFF,JPG,BMP,PNG
        /// </summary>
        const string FileExt = "SHP|GSF|DXF|TIF|JPG|BMP|PNG";
        /// <summary>
        /// GSP파일  확장명 구분
        /// </summary>
        const string FileExt1 = "GSP";

        /// <summary>
        /// False in folder view, where btnRight_Click takes every supported file directly inside
        /// the selected drive or folder. True in all-files view, where it takes only the selected
        /// file node. The radio handlers set it.
        /// </summary>
        public bool checkAll = false;
        public int a = 0;
        
        public string change_FN = null;
        string coords = null;
        string Zons = null;

        string FilePathBefore=null;

        /// <summary>
        /// No CharSet is given on these imports. StringBuilder and string arguments are therefore
        /// passed as ANSI text, and string[] as an array of ANSI pointers. The source paths that are
        /// passed again after a call are [In]: Mono copies an ANSI StringBuilder back after the call
        /// and keeps only its last chunk.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertShpToKsp(StringBuilder pShpFilePath, StringBuilder pKspFilePath,int blockLayerCount);
        /// <summary>
        /// blockLayerCount is passed straight from the second value FrmPars returns for a
        /// DXF-to-GSF row. The SHP-to-GSF path passes a fixed 7 to ConvertShpToKsp instead.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertDxfToKsp(StringBuilder pDxfFilePath, StringBuilder pKspFilePath,int blockLayerCount);
        /// <summary>
        /// pszLabelFiled and nFieldCount carry the label fields chosen in FrmPars, with the array's
        /// length as the count. fLabelHeight is the label height the dialog returned.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertShpToDxf_MergeLabel(StringBuilder ShpLayerName, StringBuilder outDxfLayerPathName, string[] pszLabelFiled, int nFieldCount, float fLabelHeight);
        /// <summary>
        /// geoType selects the geometry written. btnBegin_Click calls this three times on one DXF,
        /// with 1, 2 and 3, into files ending -point-CAD.shp, -polyline-CAD.shp and
        /// -polygon-CAD.shp.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertDxfToShp([In] StringBuilder dxfLayerName, StringBuilder outshpLayerPathName, int geoType);
        /// <summary>
        /// Takes the same label arguments as ConvertShpToDxf_MergeLabel, filled from FrmPars in the
        /// GSF-to-DXF branch.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertKspToDxf_MergeLabel(StringBuilder pKspFilePath, StringBuilder pDxfFilePath, string[] pszLabelFiled, int nFieldCount, float fLabelHeight);
        /// <summary>
        /// Used for GSF-to-SHP rows, which open no dialog. The output path is the source name with
        /// its last three characters swapped for "shp", inside the _Convert folder.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertKspToShp(StringBuilder pKspFilePath, StringBuilder pShpFilePath);

        /// <summary>
        /// The caller reserves 65535 characters in pszLabelFiled and splits what comes back at '|'
        /// into the field list for FrmPars. It does not read nFieldCount or the returned bool
        /// afterwards.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ListShpFieldName([In] StringBuilder pShpLayerName, StringBuilder pszLabelFiled, ref int nFieldCount);

        /// <summary>
        /// The GSF counterpart of ListShpFieldName, used the same way before the GSF-to-DXF dialog.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ListKspFieldName(StringBuilder pKspLayerName, StringBuilder pszLabelFiled, ref int nFieldCount);
        /// <summary>
        /// btnBegin_Click calls this before each conversion call. It is also called once for every
        /// checked image row, even when that row's target is not KVR.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern void ConvertOpenProcess();


        /// <summary>
        /// The four bounds come from FrmPars for a TIF source. JPG, BMP and PNG sources pass 0 for
        /// all four.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll")]
        public static extern bool ConvertTifToKvr(StringBuilder pTifFilePath, StringBuilder pKvrFilePath,double left, double top, double right, double bottom);

        /// <summary>
        /// The UI culture is set to English after InitializeComponent has already applied the
        /// resources. The captions below are then set directly, so these texts do not depend on
        /// which resources were loaded.
        /// </summary>
        public FrmConvert()
        {
            InitializeComponent();
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

            btnBegin.Text = "Convert checked files.";
            btnInitList.Text = "List Initialize";
            button1.Text = "Copyright (C) 2012 VALLEREN Inc.";
            colNew.Caption = "File format After convert";
            colOld.Caption = "Current File Format";
            radio1.Text = "view by folder";
            radio2.Text = "view all files";

            checkEdit2.Text = "Open folder after conversion";
            // opens is set here as well as by the box's own handler, so the flag and the box agree
            // from the start.
            opens = true;
            checkEdit2.Checked = true;

            // addNames must exist before any list button is used, because btnRight_Click,
            // btnLeft_Click and btnInitList_Click all use it without a null check.
            addNames = new List<string>();
        }
        /// <summary>
        /// Turns a message code into English text. Codes 5 to 8 are shown in message boxes by
        /// btnBegin_Click. Code 9, "Convert", is the suffix of every output folder, as in
        /// "roads_Convert". A code outside 1 to 9 gives an empty string.
        /// </summary>
        public string EUinit(int type)
        {
            string temp="";
            switch (type)
            {
                case 1:
                    temp = "Please Input the TextLable Size";
                    break;
                case 2:
                    temp = "Can not Input Blank";
                    break;
                case 3:
                    temp = "Character is only available ','";
                    break;
                case 4:
                    temp = "Please Fill the Blank";
                    break;
                case 5:
                    temp = "Please Check File for Convert";
                    break;
                case 6:
                    temp = "Convert terminated";
                    break;
                case 7:
                    temp = " Error occurs while File converting. Convert terminated.";
                    break;
                case 8:
                    temp = "Unknown Error occurs";
                    break;
                case 9:
                    temp = "Convert";
                    break;

            }
            return temp;
        }      
        /// <summary>
        /// On the first expand in folder view, this is compared with the names of the first root
        /// node's children (see treeList1_AfterExpand).
        /// </summary>
        string _prjName;
        /// <summary>
        /// True from Load until the first expand in folder view, so the search for a folder named
        /// _prjName runs once.
        /// </summary>
        bool isOne;
       
        /// <summary>
        /// 폼 로드
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConvert_Load(object sender, EventArgs e)
        {
            // Checking radio1 raises radio1_CheckStateChanged, which selects folder view and fills
            // the tree with the drives. The designer leaves the box unchecked, so this is a real
            // change of state.
            isOne = true;
            radio1.Checked = true;
        }
        /// <summary>
        /// Both this handler and the FocusedNodeChanged one refill the "New File" combo for the
        /// first selected row. The offered targets then fit that row's source file name, read from
        /// column 1, which holds the full path.
        /// </summary>
        private void treeList2_MouseDown(object sender, MouseEventArgs e)
        {
            if (treeList2.Selection.Count > 0)
            {
                AddCmb(GetFileDirAndName(treeList2.Selection[0].GetValue(1).ToString())[1]);
            }
        }
        private void treeList2_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (treeList2.Selection.Count > 0)
            {
                AddCmb(GetFileDirAndName(treeList2.Selection[0].GetValue(1).ToString())[1]);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }

        //파일명과 파일경로 분리
        private string[] GetFileDirAndName(string value)
        {
            // Splits at the last backslash (or slash, as paths come under Mono) and keeps it on the
            // directory part: "C:\data\roads.shp" gives "C:\data\" and "roads.shp". With neither, the
            // directory is empty and the name is the whole value.
            string[] result = new string[2];

            int index = value.LastIndexOfAny(new[] { '\\', '/' });

            result[0] = value.Substring(0, index + 1);
            result[1] = value.Substring(index + 1, value.Length - index - 1);

            return result;
        }

        //파일확장명 추출
        private string GetFileExt(string value)
        {
            // Returns the text after the last dot, upper-cased, so "roads.shp" gives "SHP". With
            // no dot, LastIndexOf returns -1 and the whole value is returned upper-cased.
            int index = value.LastIndexOf(".");
            return value.Substring(index + 1, value.Length - index - 1).ToUpper();
        }

        //확장명별 변환목록명
        private void AddCmb(string value)
        {
            // One combo editor is shared by every row, so it is cleared before the items for this
            // row's extension are added.
            cmbConvertType.Items.Clear();
            // This local hides the FileExt constant and holds the last three characters. Only
            // all-upper or all-lower spellings are matched, so a name ending ".Shp" gets no items.
            string FileExt = Right(value,3);
            
            // temp[0] is the name up to its first dot, so "roads.shp" offers "roads.GSF" and
            // "roads.DXF". btnBegin_Click later reads only the extension of the chosen item to
            // decide the conversion.
            string[] temp = value.Split('.');
            if (FileExt == "SHP" || FileExt == "shp")
            {
                cmbConvertType.Items.Add(temp[0] + ".GSF");
                cmbConvertType.Items.Add(temp[0] + ".DXF");
            }
            else if (FileExt == "GSF" || FileExt == "gsf")
            {
                cmbConvertType.Items.Add(temp[0] + ".SHP");
                cmbConvertType.Items.Add(temp[0] + ".DXF");
            }
            else if (FileExt == "DXF" || FileExt == "dxf")
            {
                cmbConvertType.Items.Add(temp[0] + ".GSF");
                cmbConvertType.Items.Add(temp[0] + ".SHP");
            }
            else if (FileExt == "TIF" || FileExt == "tif" || FileExt == "JPG" || FileExt == "jpg")
            {
                cmbConvertType.Items.Add(temp[0] + ".KVR");
            }
            else if (FileExt == "BMP" || FileExt == "bmp" || FileExt == "PNG" || FileExt == "png")
            {
                cmbConvertType.Items.Add(temp[0] + ".KVR");
            }
        }
        /// <summary>
        /// 우로 보내기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRight_Click(object sender, EventArgs e)
        {
            // Each row is added as {checked, full path, file name}. Column 2 starts equal to the
            // source name, so until a target is picked the target extension equals the source
            // extension, and btnBegin_Click converts nothing for that row.
            TreeListNode childNode;
            if (!checkAll)
            {
                if (treeList1.Selection.Count > 0)
                {
                    // Image indexes 0 to 2 mark a drive, a closed folder or an opened folder. In
                    // folder view any of these adds the supported files directly inside it;
                    // subfolders are not searched.
                    if (treeList1.Selection[0].ImageIndex >= 0 && treeList1.Selection[0].ImageIndex < 3)
                    {
                        string[] dr = Directory.GetFiles(treeList1.Selection[0].Tag.ToString());
                        foreach (string file in dr)
                        {
                            FileInfo fileInfo = new FileInfo(file);

                            string filePathName = fileInfo.FullName;

                            string FileExt = Right(fileInfo.Name, 3);

                            if (FileExt == "SHP" || FileExt == "shp" ||FileExt == "gsf" || FileExt == "GSF" ||FileExt == "dxf" || FileExt == "DXF" )
                            {
                                // addNames holds the full path of every row, so adding the same
                                // folder twice adds each file only once.
                                if (!addNames.Contains(filePathName))
                                {
                                    childNode = treeList2.AppendNode(new object[] { true, filePathName, fileInfo.Name }, null);
                                    // The Tag is the path handed to the native calls as the input
                                    // file. Column 1 names the output folder and is the key that
                                    // btnLeft_Click removes from addNames.
                                    childNode.Tag = treeList1.Selection[0].Tag.ToString() + "\\" + fileInfo.Name;
                                    childNode.SetValue(3, treeList1.Selection[0] + "\\" + fileInfo.Name);
                                    addNames.Add(filePathName);
                                }
                            }
                            // This image test follows the first test with no else, but the
                            // extension lists differ, so at most one branch matches a given file.
                            if (FileExt == "JPG" || FileExt == "jpg" || FileExt == "BMP" || FileExt == "bmp" || FileExt == "PNG" || FileExt == "png")
                            {
                                if (!addNames.Contains(filePathName))
                                {
                                    childNode = treeList2.AppendNode(new object[] { true, filePathName, fileInfo.Name }, null);
                                    childNode.Tag = treeList1.Selection[0].Tag.ToString() + "\\" + fileInfo.Name;
                                    childNode.SetValue(3, treeList1.Selection[0] + "\\" + fileInfo.Name);
                                    addNames.Add(filePathName);
                                }
                            }
                            else if (FileExt == "TIF" || FileExt == "tif")
                            {
                                if (!addNames.Contains(filePathName))
                                {
                                    childNode = treeList2.AppendNode(new object[] { true, filePathName, fileInfo.Name }, null);
                                    childNode.Tag = treeList1.Selection[0].Tag.ToString() + "\\" + fileInfo.Name;
                                    childNode.SetValue(3, treeList1.Selection[0] + "\\" + fileInfo.Name);
                                    addNames.Add(filePathName);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (treeList1.Selection.Count > 0)
                {
                    // Only ImpPathInfoAll gives image 3, and only to file nodes, so in all-files
                    // view a selected folder or drive adds nothing.
                    if (treeList1.Selection[0].ImageIndex == 3)
                    {
                        // GetValue(0) is the shown file name. Its last three characters are
                        // checked against the same extension lists as in folder view.
                        string FileExt = Right((treeList1.Selection[0].GetValue(0)).ToString(), 3);
                        if (FileExt == "SHP" || FileExt == "shp" || FileExt == "gsf" || FileExt == "GSF" || FileExt == "dxf" || FileExt == "DXF")
                        {
                            if (!addNames.Contains(treeList1.Selection[0].Tag.ToString()))
                            {
                                // In all-files view the node's Tag already holds the full path
                                // from Directory.GetFiles. It serves as the row's column 1 value,
                                // its Tag and its addNames key.
                                childNode = treeList2.AppendNode(new object[] { true, treeList1.Selection[0].Tag.ToString(), treeList1.Selection[0].GetValue(0).ToString() }, null);
                                childNode.Tag = treeList1.Selection[0].Tag.ToString();
                                childNode.SetValue(3, treeList1.Selection[0]);
                                addNames.Add(treeList1.Selection[0].Tag.ToString());
                            }
                        }
                        if (FileExt == "JPG" || FileExt == "jpg" || FileExt == "BMP" || FileExt == "bmp" || FileExt == "PNG" || FileExt == "png")
                        {
                            if (!addNames.Contains(treeList1.Selection[0].Tag.ToString()))
                            {
                                childNode = treeList2.AppendNode(new object[] { true, treeList1.Selection[0].Tag.ToString(), treeList1.Selection[0].GetValue(0).ToString() }, null);
                                childNode.Tag = treeList1.Selection[0].Tag.ToString();
                                childNode.SetValue(3, treeList1.Selection[0]);
                                addNames.Add(treeList1.Selection[0].Tag.ToString());
                            }
                        }
                        else if (FileExt == "TIF" || FileExt == "tif")
                        {
                            if (!addNames.Contains(treeList1.Selection[0].Tag.ToString()))
                            {
                                childNode = treeList2.AppendNode(new object[] { true, treeList1.Selection[0].Tag.ToString(), treeList1.Selection[0].GetValue(0).ToString() }, null);
                                childNode.Tag = treeList1.Selection[0].Tag.ToString();
                                childNode.SetValue(3, treeList1.Selection[0]);
                                addNames.Add(treeList1.Selection[0].Tag.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 좌로 보내기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            // Removes the first selected row. Dropping its path from addNames lets btnRight_Click
            // add that file again later.
            if (treeList2.Selection.Count > 0)
            {
                TreeListNode tln = treeList2.Selection[0];
                TreeListNode tag = tln.Tag as TreeListNode;
                if (tag != null)
                {
                    tag.Visible = true;
                }
                // Column 1 holds the same path that went into addNames, so the entry removed
                // matches the row.
                addNames.Remove(Convert.ToString(tln.GetValue(1)));
                treeList2.Nodes.Remove(tln);
            }
        }

        /// <summary>
        /// Fills the tree for all-files view. With a null node it rebuilds the roots from the
        /// drives. With a node it replaces that node's children with its subfolders (image 1) and
        /// the supported files inside it (image 3).
        /// </summary>
        private void ImpPathInfoAll(TreeListNode pNode)
        {

            TreeListNode tln = null;
            int C;
            if (pNode == null)
            {
                //--treelist 경로표시
                treeList1.ClearNodes();
                DriveInfo[] DrivesList = DriveInfo.GetDrives();
                for (C = 0; C <= DrivesList.GetUpperBound(0); C++)
                {
                    // Only fixed, network, removable and CD drives are listed; drives of other
                    // types are left out.
                    if (DrivesList[C].DriveType == DriveType.Fixed || DrivesList[C].DriveType == DriveType.Network ||
                        DrivesList[C].DriveType == DriveType.Removable || DrivesList[C].DriveType == DriveType.CDRom)
                    {
                        try
                        {
                            // The node is added before the drive is read. A drive whose read
                            // throws, such as an empty CD drive, still appears but has no
                            // expander, and the catch moves on to the next drive.
                            tln = treeList1.AppendNode(new object[] { DrivesList[C].Name }, null);
                            tln.Tag = DrivesList[C].Name;
                            tln.ImageIndex = 0;
                            tln.SelectImageIndex = 0;
                            if (System.IO.Directory.GetDirectories(DrivesList[C].Name).GetLength(0) > 0 || System.IO.Directory.GetFiles(DrivesList[C].Name).GetLength(0) > 0)
                            {
                                // The child named "Null" only gives the node an expand button. On
                                // expand, the handler clears it and lists the real contents.
                                treeList1.AppendNode(new object[] { "Null" }, tln);
                            }
                        }
                        catch { };
                    }
                }
            }
            else
            {
                // Clearing first removes the placeholder and any children from an earlier expand,
                // so each expand reads the folder afresh.
                pNode.Nodes.Clear();
                // These two reads are outside any try, so an error reading pNode's own folder
                // leaves this method. Errors for single entries below are caught, and that entry
                // is skipped.
                string[] dr = Directory.GetDirectories(pNode.Tag.ToString());
                string[] fles = System.IO.Directory.GetFiles(pNode.Tag.ToString());
                //폴더찾기
                for (C = 0; C <= dr.GetUpperBound(0); C++)
                {
                    try
                    {
                        //treelist1 표시
                        tln = treeList1.AppendNode(new object[] { GetFileDirAndName(dr[C])[1] }, pNode);
                        tln.Tag = dr[C];
                        tln.ImageIndex = 1;
                        tln.SelectImageIndex = 1;
                        if (System.IO.Directory.GetDirectories(dr[C]).GetLength(0) > 0 ||
                            System.IO.Directory.GetFiles(dr[C]).GetLength(0) > 0)
                        {
                            treeList1.AppendNode(new object[] { "Null" }, tln);
                        }

                    }
                    catch { };
                }


                for (C = 0; C <= fles.GetUpperBound(0); C++)
                {
                    try
                    {
                        string fileExt = GetFileExt(fles[C]);
                        // The upper-cased extension is looked up in the FileExt list. The length
                        // test stops a short extension such as "P" from matching part of "SHP",
                        // and it also leaves out four-letter ones such as "TIFF".
                        if (FileExt.Contains(fileExt) && fileExt.Length == 3)
                        {
                            // File nodes get no placeholder, so they cannot be expanded.
                            tln = treeList1.AppendNode(new object[] { GetFileDirAndName(fles[C])[1] }, pNode);
                            tln.Tag = fles[C];
                            tln.ImageIndex = 3;
                            tln.SelectImageIndex = 3;
                        }
                    }
                    catch { };
                }
            }
        }
        /// <summary>
        /// Fills the tree for folder view in the same way as ImpPathInfoAll, but lists only
        /// subfolders and no files.
        /// </summary>
        private void ImpPathInfo(TreeListNode pNode)
        {
            TreeListNode tln = null;
            int C;
            //루트찾기
            if (pNode == null)
            {
                //--treelist 경로표시
                treeList1.ClearNodes();
                DriveInfo[] DrivesList = DriveInfo.GetDrives();
                for (C = 0; C <= DrivesList.GetUpperBound(0); C++)
                {
                    if (DrivesList[C].DriveType == DriveType.Fixed || DrivesList[C].DriveType == DriveType.Network ||
                        DrivesList[C].DriveType == DriveType.Removable || DrivesList[C].DriveType == DriveType.CDRom)
                    {
                        try
                        {
                            tln = treeList1.AppendNode(new object[] { DrivesList[C].Name }, null);
                            tln.Tag = DrivesList[C].Name;
                            tln.ImageIndex = 0;
                            tln.SelectImageIndex = 0;
                            if (System.IO.Directory.GetDirectories(DrivesList[C].Name).GetLength(0) > 0 || System.IO.Directory.GetFiles(DrivesList[C].Name).GetLength(0) > 0)
                            {
                                treeList1.AppendNode(new object[] { "Null" }, tln);
                            }

                        }
                        catch { };
                    }
                }
            }
            else
            {
                pNode.Nodes.Clear();
                string[] dr = Directory.GetDirectories(pNode.Tag.ToString());

                //폴더찾기
                for (C = 0; C <= dr.GetUpperBound(0); C++)
                {
                    try
                    {
                        //treelist1 표시
                        tln = treeList1.AppendNode(new object[] { GetFileDirAndName(dr[C])[1] }, pNode);
                        tln.Tag = dr[C];
                        tln.ImageIndex = 1;
                        tln.SelectImageIndex = 1;
                        // A placeholder is added only when the folder has subfolders, because
                        // files are not shown in this view. The drive roots above check for files
                        // as well.
                        if (System.IO.Directory.GetDirectories(dr[C]).GetLength(0) > 0)
                        {
                            treeList1.AppendNode(new object[] { "Null" }, tln);
                        }
                    }
                    catch { };
                }

            }
        }

        /// <summary>
        /// Fills the expanded node's children according to the current view, then switches a
        /// folder's icon to the opened one.
        /// </summary>
        private void treeList1_AfterExpand(object sender, NodeEventArgs e)
        {
            if (radio1.Checked)
            {
                ImpPathInfo(e.Node);

                if (isOne)
                {
                    // isOne is cleared before the search because setting Expanded below can raise
                    // this handler again. Clearing it first keeps that nested call from repeating
                    // the search.
                    isOne = false;
                    if (_prjName != "")
                    {
                        // The search always looks under treeList1.Nodes[0], the first drive
                        // listed, whichever node was expanded.
                        for (int i = 0; i < treeList1.Nodes[0].Nodes.Count; i++)
                        {

                            if (treeList1.Nodes[0].Nodes[i].GetValue(0).ToString() == _prjName)
                            {
                                treeList1.Nodes[0].Nodes[i].Expanded = true;
                                for (int j = 0; j < treeList1.Nodes[0].Nodes[i].Nodes.Count; j++)
                                {
                                    // Children whose names contain "GSP", in any case, are
                                    // selected and passed to btnRight_Click. In folder view that
                                    // adds the supported files inside each such folder.
                                    if (treeList1.Nodes[0].Nodes[i].Nodes[j].GetValue(0).ToString().ToUpper().Contains(FileExt1))
                                    {
                                        treeList1.Nodes[0].Nodes[i].Nodes[j].Selected = true;
                                        btnRight_Click(null, null);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                //--treelist 경로표시
                ImpPathInfoAll(e.Node);
            }

            // Root nodes are drives and keep image 0. Other expanded nodes show the opened-folder
            // image 2, which btnRight_Click still treats as a folder.
            if (e.Node.ParentNode != null)
            {
                e.Node.ImageIndex = 2;
            }
        }
        private void treeList1_AfterCollapse(object sender, NodeEventArgs e)
        {
            // Collapsing returns a non-root node to the closed-folder image. Its children stay
            // until the next expand rebuilds them.
            if (e.Node.ParentNode != null)
            {
                e.Node.ImageIndex = 1;
            }
        }

        private void btnCtrl_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (treeList2.Selection.Count > 0)
            {
                if ((treeList2.Selection[0].GetValue(1).ToString()) != (treeList2.Selection[0].GetValue(1).ToString()))
                {
                    string fileExt = GetFileExt((treeList2.Selection[0].GetValue(1)).ToString()).ToUpper();
                    int type = -1;
                    if (fileExt == "SHP")
                    {
                        type = 0;
                    }
                    if (fileExt == "GSF")
                    {
                        type = 1;
                    }
                    if (fileExt == "DXF")
                    {
                        type = 2;
                    }
                    if (fileExt == "KVR")
                    {
                        type = 3;
                    }
                    if (fileExt == "KML")
                    {
                        type = 4;
                    }
                    if (type > -1)
                    {
                        TreeListNode tln = treeList2.Selection[0].Tag as TreeListNode;
                        FrmPars fpt = new FrmPars(type, (tln.Tag).ToString(),null);
                        fpt.ShowDialog();
                        List<object> ht = fpt.GetPars();
                        if (ht.Count < 0)
                        {
                            treeList2.Selection[0].SetValue(2, "Flase");
                            treeList2.Selection[0].SetValue(3, null);
                        }
                        else
                        {
                            treeList2.Selection[0].SetValue(2, "True");
                            treeList2.Selection[0].SetValue(3, ht);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 변환시작
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBegin_Click(object sender, EventArgs e)
        {
            // The first pass only counts checked rows. With none checked, message 5 is shown
            // before any dialog opens or any folder is created.
            int chk_count=0;
            for (int i = 0; i < treeList2.Nodes.Count; i++)
            {
                // Column 0 is the row's check box, and Convert.ToBoolean reads its value.
                if (Convert.ToBoolean(treeList2.Nodes[i].GetValue(0)))
                {
                    chk_count+=1;
                }
            }
            if (chk_count == 0)
            {
                MessageBox.Show(EUinit(5));
                return;
            }


            // opct gathers the output folder of each converted row, for opening at the end.
            List<string> opct = new List<string>();
         
            FrmPars fpt = null;
            List<object> fileSources =null;
            string dirPath = null;
            // Each checked row is handled first by its source extension (column 1), then by its
            // target extension (column 2, set from the combo). A pair with no matching branch is
            // passed over.
            for (int i = 0; i < treeList2.Nodes.Count; i++)
            {
                if (Convert.ToBoolean(treeList2.Nodes[i].GetValue(0)))
                {

                    // path is column 1, the full source path. Some branches below rewrite it to
                    // the output path.
                    string path = (treeList2.Nodes[i].GetValue(1)).ToString();
                    string fileExt = GetFileExt((treeList2.Nodes[i].GetValue(1)).ToString());
                    if (fileExt.ToUpper() == "SHP")
                    {
                        string dirpath = null;
                        string fileExt1 = GetFileExt((treeList2.Nodes[i].GetValue(2)).ToString());
                        string[] shpIn = GetFileDirAndName((treeList2.Nodes[i].GetValue(1)).ToString());
                        dirpath = shpIn[0];
                        
                        dirPath = (treeList2.Nodes[i].GetValue(1)).ToString();
                        if (fileExt1.ToUpper() == "GSF")
                        {
                            // FrmPars type 1 asks for the GSF output. Closing it with checkclose
                            // set ends the whole batch at once and leaves earlier rows' files in
                            // place. An empty GetPars result skips only this row.
                            fpt = new FrmPars(1, path,null);
                            fpt.ShowDialog();
                            if (fpt.checkclose == true)
                            {
                                MessageBox.Show(EUinit(6));
                                return;
                            }
                            fileSources = fpt.GetPars();
                            if (fileSources.Count > 0)
                            {
                                StringBuilder FilePathL = new StringBuilder();
                                FilePathL.Append((treeList2.Nodes[i].Tag).ToString());
                                String outf = (fileSources[0]).ToString();
                                // Output naming used by the branches below: for
                                // "D:\out\roads.gsf", pathParts is "D:\out\" and "roads.gsf",
                                // extText is ".gsf" and MapProject is "roads". The folder
                                // "D:\out\roads_Convert" is created if missing, and the file goes
                                // to "D:\out\roads_Convert\roads.gsf".
                                string[] pathParts = GetFileDirAndName((fileSources[0]).ToString());

                                string extText = Right(pathParts[pathParts.Length - 1], 4);
                                string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                                dirpath = pathParts[0];

                                // Directory.CreateDirectory does nothing when the folder exists,
                                // so a rerun writes into the same folder.
                                if (!Directory.Exists(pathParts[0] + MapProject +"_"+EUinit(9)))
                                {
                                    Directory.CreateDirectory(pathParts[0] + MapProject +"_"+EUinit(9));
                                }
                                fileSources[0] = pathParts[0] + MapProject + "_" + EUinit(9) + "\\" + pathParts[1];
                                opct.Add(pathParts[0] + MapProject + "_" + EUinit(9) + "\\");
                                StringBuilder FilePathP = new StringBuilder();

                                String outfl = null;
                                string fileS = (fileSources[0]).ToString();

                                // The last three characters are replaced by "gsf", so the output
                                // keeps its name whatever extension the dialog returned.
                                outfl = fileS.Substring(0, fileS.Length - Right(fileS, 3).Length) + "gsf";
                                FilePathP.Append(outfl);

                                ConvertOpenProcess();
                                try
                                {
                                    // The returned bool is not read here. Only an exception, for
                                    // instance when the library or entry point cannot be loaded,
                                    // shows message 7 and ends the batch.
                                    ConvertShpToKsp(FilePathL, FilePathP, 7);
                                }
                                catch
                                {
                                    MessageBox.Show("'" + path + "'" + EUinit(7));
                                    return;
                                }
                                
                            }
                        }
                        else if (fileExt1.ToUpper() == "DXF")
                        {
                            // The field names written into this buffer are split at '|' into the
                            // list that FrmPars shows, so "NAME|CODE" becomes two entries.
                            StringBuilder Layers = new StringBuilder(65535);
                            StringBuilder FilePathL = new StringBuilder();
                            FilePathL.Append((treeList2.Nodes[i].Tag).ToString());
                            int juk = -1;
                            ListShpFieldName(FilePathL, Layers, ref juk);
                            String OutPoint = Convert.ToString(Layers);
                            string[] pts = OutPoint.Split('|');
                            List<string> pt = new List<string>();
                            for (int j = 0; j < pts.Length; j++)
                            {
                                pt.Add(pts[j]);
                            }
                            // FrmPars type 2 returns the output path at index 0, the label height
                            // at index 1 and the chosen field names as a string[] at index 2, as
                            // read below.
                            fpt = new FrmPars(2, path, pt);
                            fpt.ShowDialog();
                            if (fpt.checkclose == true)
                            {
                                MessageBox.Show(EUinit(6));
                                return;
                            }
                            fileSources = fpt.GetPars();
                            if (fileSources.Count > 0)
                            {
                                StringBuilder FilePathP = new StringBuilder();
                                FilePathP.Append((treeList2.Nodes[i].Tag).ToString());
                                String outf = (fileSources[0]).ToString();
                                string[] pathParts = GetFileDirAndName((fileSources[0]).ToString());

                                string extText = Right(pathParts[pathParts.Length - 1], 4);
                                string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                                dirpath = pathParts[0];
                                if (!Directory.Exists(pathParts[0] + MapProject + "_"+EUinit(9)))
                                {
                                    Directory.CreateDirectory(pathParts[0] + MapProject + "_"+EUinit(9));
                                }
                                fileSources[0] = pathParts[0] + MapProject + "_"+EUinit(9)+"\\" + pathParts[1];
                                opct.Add(pathParts[0] + MapProject +"_"+EUinit(9)+"\\");

                                StringBuilder FilePathL1 = new StringBuilder();

                                String outfl = null;
                                string fileS = (fileSources[0]).ToString();

                                outfl = fileS.Substring(0, fileS.Length - Right(fileS, 3).Length) + "dxf";

                                FilePathL1.Append(outfl);

                                float textH = Convert.ToSingle(fileSources[1]);
                                ConvertOpenProcess();
                                string[] temp_fn = fileSources[2] as string[];
                                try
                                {
                                    // nFieldCount is temp_fn.GetLength(0), so the count always
                                    // matches the array passed.
                                    ConvertShpToDxf_MergeLabel(FilePathL, FilePathL1, temp_fn, temp_fn.GetLength(0), textH);
                                }
                                catch
                                {
                                    MessageBox.Show("'" + path + "'" + EUinit(7));
                                    return;
                                }
                            }
                        }

                    }
                    else if (fileExt.ToUpper() == "GSF")
                    {
                        // GSF to SHP opens no dialog. The _Convert folder is made beside the
                        // source, and path is rewritten to point into it, so later messages for
                        // this row name the new path.
                        string fileExt1 = GetFileExt((treeList2.Nodes[i].GetValue(2)).ToString());
                        if (fileExt1.ToUpper() == "SHP")
                        {
                            StringBuilder FilePathL = new StringBuilder();
                            FilePathL.Append((treeList2.Nodes[i].Tag).ToString());
                            ConvertOpenProcess();

                            string[] pathParts = GetFileDirAndName(path);

                            string extText = Right(pathParts[pathParts.Length - 1], 4);
                            string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);
                            if (!Directory.Exists(pathParts[0] + MapProject +"_"+EUinit(9)))
                            {
                                Directory.CreateDirectory(pathParts[0] + MapProject +"_"+EUinit(9));
                            }
                            path = pathParts[0] + MapProject +"_"+EUinit(9)+"\\" + pathParts[1];
                            opct.Add(pathParts[0] + MapProject +"_"+EUinit(9)+"\\");

                            // For "D:\in\roads.gsf" the output is "D:\in\roads_Convert\roads.shp".
                            string shpfile_fn = path.Substring(0, path.Length - Right(path, 3).Length) + "shp";
                            StringBuilder FilePathP = new StringBuilder();
                            FilePathP.Append(shpfile_fn);
                            try
                            {
                                ConvertKspToShp(FilePathL, FilePathP);
                            }
                            catch
                            {
                                MessageBox.Show("'" + path + "'" + EUinit(7));
                                return;
                            }

                        }
                        else if (fileExt1.ToUpper() == "DXF")
                        {
                            StringBuilder Layers = new StringBuilder(65535);
                            StringBuilder FilePathL = new StringBuilder();
                            FilePathL.Append((treeList2.Nodes[i].Tag).ToString());
                            int juk = -1;
                            // The same field-list step as the SHP-to-DXF branch, read from the GSF
                            // file instead.
                            ListKspFieldName(FilePathL, Layers, ref juk);
                            String OutPoint = Convert.ToString(Layers);
                            string[] pts = OutPoint.Split('|');
                            List<string> pt = new List<string>();
                            for (int j = 0; j < pts.Length; j++)
                            {
                                pt.Add(pts[j]);
                            }

                            fpt = new FrmPars(2, path, pt);
                            fpt.ShowDialog();
                            if (fpt.checkclose == true)
                            {
                                MessageBox.Show(EUinit(6));
                                return;
                            }
                            fileSources = fpt.GetPars();
                            
                            if (fileSources.Count > 0)
                            {
                                ConvertOpenProcess();
                                string[] pathParts = GetFileDirAndName((fileSources[0]).ToString());

                                string extText = Right(pathParts[pathParts.Length - 1], 4);
                                string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                                if (!Directory.Exists(pathParts[0] + MapProject +"_"+EUinit(9)))
                                {
                                    Directory.CreateDirectory(pathParts[0] + MapProject +"_"+EUinit(9));
                                }
                                fileSources[0] = pathParts[0] + MapProject + "_" + EUinit(9) + "\\" + pathParts[1];
                                opct.Add(pathParts[0] + MapProject +"_"+EUinit(9)+"\\");
                                StringBuilder FilePathL1 = new StringBuilder();
                                // FilePathL1 holds the source path from the row's Tag, and
                                // FilePathP holds the output built from the dialog's path.
                                FilePathL1.Append((treeList2.Nodes[i].Tag).ToString());
                                String outfl = null;
                                string fileS = (fileSources[0]).ToString();
                                outfl = fileS.Substring(0, fileS.Length - Right(fileS, 3).Length) + "dxf";

                                StringBuilder FilePathP = new StringBuilder();
                                FilePathP.Append(outfl);
                                float textH = Convert.ToSingle(fileSources[1]);

                                string[] temp_fn = fileSources[2] as string[];
                                try
                                {
                                    ConvertKspToDxf_MergeLabel(FilePathL1, FilePathP, temp_fn, temp_fn.GetLength(0), textH);
                                }
                                catch
                                {
                                    MessageBox.Show("'" + path + "'" + EUinit(7));
                                    return;

                                }
                            }
                        }

                    }
                    else if (fileExt.ToUpper() == "DXF")
                    {
                        string fileExt1 = GetFileExt((treeList2.Nodes[i].GetValue(2)).ToString());
                        if (fileExt1.ToUpper() == "GSF")
                        {
                            // FrmPars type 1 returns the output path at index 0 and, at index 1,
                            // the value passed as blockLayerCount.
                            fpt = new FrmPars(1, path,null);
                            fpt.ShowDialog();
                            if (fpt.checkclose == true)
                            {
                                MessageBox.Show(EUinit(6));
                                return;
                            }
                            fileSources = fpt.GetPars();
                            if (fileSources.Count > 0)
                            {
                                StringBuilder FilePathL = new StringBuilder();
                                FilePathL.Append((treeList2.Nodes[i].Tag).ToString());
                                ConvertOpenProcess();
                                string[] pathParts = GetFileDirAndName((fileSources[0]).ToString());

                                string extText = Right(pathParts[pathParts.Length - 1], 4);
                                string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                                if (!Directory.Exists(pathParts[0] + MapProject +"_"+EUinit(9)))
                                {
                                    Directory.CreateDirectory(pathParts[0] + MapProject +"_"+EUinit(9));
                                }
                                fileSources[0] = pathParts[0] + MapProject +"_"+EUinit(9)+"\\" + pathParts[1];
                                opct.Add(pathParts[0] + MapProject +"_"+EUinit(9)+"\\");

                                StringBuilder FilePathP = new StringBuilder();

                                String outfl = null;
                                string fileS = (fileSources[0]).ToString();
                                outfl = fileS.Substring(0, fileS.Length - Right(fileS, 3).Length) + "gsf";

                                FilePathP.Append(outfl );

                                Boolean outb = false;
                                try
                                {
                                    // This is the only place where the native result is kept. The
                                    // side files below are moved only when ConvertDxfToKsp returns
                                    // true.
                                    outb = ConvertDxfToKsp(FilePathL, FilePathP, Convert.ToInt32(fileSources[1]));
                                }
                                catch
                                {
                                    MessageBox.Show("'" + path + "'" + EUinit(7));
                                    return;
                                }
                                //지우기작업.
                                if (outb == true)
                                {
                                    string[] fileExt_temp = ((treeList2.Nodes[i].GetValue(2)).ToString()).Split('.');

                                    // Side files are looked for next to the source DXF, named by
                                    // replacing its last four characters. For "D:\in\site.dxf",
                                    // the point layer is "D:\in\site-point.gsf".
                                    String point_update = Convert.ToString(FilePathL);

                                    outfl = "";
                                    outfl = point_update.Replace(Right(point_update, 4), "-point.gsf");

                                    if (System.IO.File.Exists(outfl ))
                                    {
                                        // Each side file moves into the output folder with "-CAD"
                                        // added, for example to
                                        // "D:\out\site_Convert\site-point-CAD.gsf". An existing
                                        // file of that name is deleted first, because File.Move
                                        // does not overwrite.
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-point-CAD.gsf");

                                        try
                                        {
                                            if (System.IO.File.Exists(MoveFile1))
                                            {
                                                System.IO.File.Delete(MoveFile1);
                                            }
                                            System.IO.File.Move(outfl, MoveFile1);
                                        }
                                        catch
                                        {
                                            // A failed point-file move shows message 8 and ends
                                            // the batch.
                                            MessageBox.Show(EUinit(8));
                                            return;
                                        }
                                    }
                                    outfl = point_update.Replace(Right(point_update, 4), "-point.KDB");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-point-CAD.KDB");

                                        try
                                        {
                                            if (System.IO.File.Exists(MoveFile1))
                                            {
                                                System.IO.File.Delete(MoveFile1);
                                            }
                                            System.IO.File.Move(outfl, MoveFile1);
                                        }
                                        catch
                                        {
                                            MessageBox.Show(EUinit(8));
                                            return;
                                        }
                                    }
                                    
                                    outfl = point_update.Replace(Right(point_update, 4), "-point.KPI");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-point-CAD.KPI");

                                        try
                                        {
                                            if (System.IO.File.Exists(MoveFile1))
                                            {
                                                System.IO.File.Delete(MoveFile1);
                                            }
                                            System.IO.File.Move(outfl, MoveFile1);
                                        }
                                        catch
                                        {
                                            MessageBox.Show(EUinit(8));
                                            return;
                                        }
                                    }

                                    // The polygon and polyline moves have no try of their own, so
                                    // an error in them is not caught in this method.
                                    outfl = point_update.Replace(Right(point_update, 4), "-polygon.gsf");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-polygon-CAD.gsf");
                                        if (System.IO.File.Exists(MoveFile1))
                                        {
                                            System.IO.File.Delete(MoveFile1);
                                        }
                                        System.IO.File.Move(outfl, MoveFile1);
                                    }
                                    
                                    outfl = point_update.Replace(Right(point_update, 4), "-polygon.KDB");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-polygon-CAD.KDB");
                                        if (System.IO.File.Exists(MoveFile1))
                                        {
                                            System.IO.File.Delete(MoveFile1);
                                        }
                                        System.IO.File.Move(outfl, MoveFile1);
                                    }
                                    
                                    outfl = point_update.Replace(Right(point_update, 4), "-polygon.KPI");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-polygon-CAD.KPI");
                                        if (System.IO.File.Exists(MoveFile1))
                                        {
                                            System.IO.File.Delete(MoveFile1);
                                        }
                                        System.IO.File.Move(outfl, MoveFile1);
                                    }

                                    outfl = point_update.Replace(Right(point_update, 4), "-polyline.gsf");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-polyline-CAD.gsf");
                                        if (System.IO.File.Exists(MoveFile1))
                                        {
                                            System.IO.File.Delete(MoveFile1);
                                        }
                                        System.IO.File.Move(outfl, MoveFile1);
                                    }
                                    
                                    outfl = point_update.Replace(Right(point_update, 4), "-polyline.KDB");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-polyline-CAD.KDB");
                                        if (System.IO.File.Exists(MoveFile1))
                                        {
                                            System.IO.File.Delete(MoveFile1);
                                        }
                                        System.IO.File.Move(outfl, MoveFile1);
                                    }
                                    
                                    outfl = point_update.Replace(Right(point_update, 4), "-polyline.KPI");
                                    if (System.IO.File.Exists(outfl))
                                    {
                                        string MoveFile = (fileSources[0]).ToString();
                                        string MoveFile1 = MoveFile.Replace(Right(MoveFile, 4), "-polyline-CAD.KPI");
                                        if (System.IO.File.Exists(MoveFile1))
                                        {
                                            System.IO.File.Delete(MoveFile1);
                                        }
                                        System.IO.File.Move(outfl, MoveFile1);
                                    }

                                }
                            }
                        }
                        else if (fileExt1.ToUpper() == "SHP")
                        {
                            // DXF to SHP opens no dialog. The folder is built from the directory
                            // of the row's Tag and the name in column 1, and the DXF is read three
                            // times, once per geometry type.
                            StringBuilder FilePathL = new StringBuilder();
                            FilePathL.Append((treeList2.Nodes[i].Tag).ToString());
                            ConvertOpenProcess();
                            String dir_Path = GetFileDirAndName((treeList2.Nodes[i].Tag).ToString())[0];

                            string[] pathParts = GetFileDirAndName(path);

                            string extText = Right(pathParts[pathParts.Length - 1], 4);
                            string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                            // Unlike the other branches, the folder sits beside the file named by
                            // the row's Tag, not the path in column 1.
                            if (!Directory.Exists(dir_Path + MapProject +"_"+EUinit(9)))
                            {
                                Directory.CreateDirectory(dir_Path + MapProject +"_"+EUinit(9));
                            }
                            dir_Path = dir_Path + MapProject +"_"+EUinit(9)+"\\";
                            opct.Add(dir_Path );
                            String shpfile_fn = GetFileDirAndName((treeList2.Nodes[i].Tag).ToString())[1];
                            // Removing four characters drops ".dxf", so "site.dxf" gives the base
                            // name "site".
                            shpfile_fn = shpfile_fn.Substring(0, shpfile_fn.Length - 4);
                            try
                            {

                                StringBuilder FilePathP = new StringBuilder();
                                FilePathP.Append(dir_Path + shpfile_fn + "-point-CAD.shp");

                                // One try covers all three calls, so an exception in one skips the
                                // rest and ends the batch. The returned bools are not read.
                                ConvertDxfToShp(FilePathL, FilePathP, 1);

                                FilePathP = new StringBuilder();
                                FilePathP.Append(dir_Path + shpfile_fn + "-polyline-CAD.shp");
                                ConvertDxfToShp(FilePathL, FilePathP, 2);

                                FilePathP = new StringBuilder();
                                FilePathP.Append(dir_Path + shpfile_fn + "-polygon-CAD.shp");
                                ConvertDxfToShp(FilePathL, FilePathP, 3);
                            }
                            catch
                            {
                                MessageBox.Show("'" + path + "'" + EUinit(7));
                                return;

                            }
                        }
                    }
                    else if (fileExt.ToUpper() == "TIF" || fileExt.ToUpper() == "JPG"  ||  fileExt.ToUpper() == "BMP"  ||  fileExt.ToUpper() == "PNG" )
                    {
                        // Image rows call ConvertOpenProcess before their target is checked.
                        ConvertOpenProcess();

                        string fileExt1 = GetFileExt((treeList2.Nodes[i].GetValue(2)).ToString());
                        if (fileExt1.ToUpper() == "KVR")
                        {
                            if (fileExt.ToUpper() == "TIF")
                            {
                                // FrmPars type 3 returns the bounds at indexes 1 to 4, in the
                                // order left, top, right, bottom.
                                fpt = new FrmPars(3, path,null);
                                fpt.ShowDialog();
                                if (fpt.checkclose == true)
                                {
                                    MessageBox.Show(EUinit(6));
                                    return;
                                }
                                fileSources = fpt.GetPars();

                                if (fileSources.Count > 0)
                                {
                                    double left = Convert.ToDouble(fileSources[1]);
                                    double top = Convert.ToDouble(fileSources[2]);
                                    double right = Convert.ToDouble(fileSources[3]);
                                    double bottom = Convert.ToDouble(fileSources[4]);

                                    StringBuilder FilePathL = new StringBuilder();
                                    FilePathL.Append((treeList2.Nodes[i].Tag).ToString());

                                    string[] pathParts = GetFileDirAndName(path);

                                    string extText = Right(pathParts[pathParts.Length - 1], 4);
                                    string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                                    if (!Directory.Exists(pathParts[0] + MapProject +"_"+EUinit(9)))
                                    {
                                        Directory.CreateDirectory(pathParts[0] + MapProject +"_"+EUinit(9));
                                    }
                                    path = pathParts[0] + MapProject +"_"+EUinit(9)+"\\" + pathParts[1];
                                    opct.Add(pathParts[0] + MapProject +"_"+EUinit(9)+"\\");
                                    StringBuilder FilePathP = new StringBuilder();

                                    string outfl = null;
                                    string fileS = (path);

                                    // For "D:\img\map.tif" the output becomes
                                    // "D:\img\map_Convert\map.kvr".
                                    outfl = fileS.Substring(0, fileS.Length - Right(fileS, 3).Length) + "kvr";
                                    FilePathP.Append(outfl);

                                    try
                                    {
                                        ConvertTifToKvr(FilePathL, FilePathP,left,top,right, bottom);
                                    }
                                    catch
                                    {
                                        // Unlike the other branches, this catch does not return,
                                        // so the batch goes on to the next row.
                                        MessageBox.Show("'" + path + "'" + EUinit(7));
                                    }
                                }
                            }
                            else
                            {
                                // JPG, BMP and PNG rows open no dialog and pass zero for all four
                                // bounds.
                                double left = 0;
                                double top = 0;
                                double right = 0;
                                double bottom = 0;

                                    StringBuilder FilePathL = new StringBuilder();
                                    FilePathL.Append((treeList2.Nodes[i].Tag).ToString());

                                    string[] pathParts = GetFileDirAndName(path);

                                    string extText = Right(pathParts[pathParts.Length - 1], 4);
                                    string MapProject = pathParts[pathParts.Length - 1].Substring(0, pathParts[pathParts.Length - 1].Length - extText.Length);

                                    if (!Directory.Exists(pathParts[0] + MapProject +"_"+EUinit(9)))
                                    {
                                        Directory.CreateDirectory(pathParts[0] + MapProject +"_"+EUinit(9));
                                    }
                                    path = pathParts[0] + MapProject +"_"+EUinit(9)+"\\" + pathParts[1];
                                    opct.Add(pathParts[0] + MapProject +"_"+EUinit(9)+"\\");
                                    StringBuilder FilePathP = new StringBuilder();

                                    string outfl = null;
                                    string fileS = (path);

                                    outfl = fileS.Substring(0, fileS.Length - Right(fileS, 3).Length) + "kvr";
                                    FilePathP.Append(outfl);

                                    try
                                    {
                                        ConvertTifToKvr(FilePathL, FilePathP, left, top, right, bottom);
                                    }
                                    catch
                                    {
                                        // As in the TIF branch, a failure here is reported and the
                                        // loop continues.
                                        MessageBox.Show("'" + path + "'" + EUinit(9));
                                    }
                            }
                        }
                    }
                }
            }

            // opct gets one entry per converted row, so a folder used by several rows is opened
            // once per row. The folder is handed to explorer.exe, as GeoUtil2.0 shows its folders,
            // in quotes (Mono's argument parsing drops an unquoted backslash) and without its closing
            // backslash (which would escape the quote), and failures are ignored.
            if (opens == true)
            {
                for (int j = 0; j < opct.Count; j++)
                {
                    try
                    {
                        System.Diagnostics.Process.Start("explorer.exe", "\"" + opct[j].TrimEnd('\\') + "\"");
                    }
                    catch
                    {
                    }
                }
            }
            // Reached only when no branch returned early. It is shown even if every checked row
            // was skipped.
            MessageBox.Show("변환 완료");
        }

        /// <summary>
        /// Copies the three parts of an empty shapefile for the given type from the maps folder
        /// under the start-up path. Each copy gets "-AA" before its extension: "D:\x\roads.shp"
        /// gives "D:\x\roads-AA.shp", then ".shx" and ".dbf".
        /// </summary>
        public String File_Copy(string type, String Derpath)
        {
            Derpath = Derpath.Replace(".shp", "-AA.shp");
            String OutFn = Derpath;
            // Any failure is swallowed. The copies run in order, so a failure leaves the earlier
            // parts in place. File.Copy without overwrite also fails when a target already exists.
            // The -AA.shp path is returned either way.
            try
            {
                System.IO.File.Copy(Application.StartupPath + "\\maps\\empty_" + type + ".shp", Derpath);
                Derpath = Derpath.Replace("-AA.shp", "-AA.shx");
                System.IO.File.Copy(Application.StartupPath + "\\maps\\empty_" + type + ".shx", Derpath);
                Derpath = Derpath.Replace("-AA.shx", "-AA.dbf");
                System.IO.File.Copy(Application.StartupPath + "\\maps\\empty_" + type + ".dbf", Derpath);
            }
            catch
            {

            }
            return OutFn;
        }

        /// <summary>
        /// Deletes the "-AA" and "-AA~" part sets that go with FilePath. Each set has its own try,
        /// so a failure in the first does not stop the second, but within a set a failure skips the
        /// remaining parts. File.Delete does not throw for a missing file.
        /// </summary>
        public void File_Remove(String FilePath)
        {
            String FileC = FilePath.Replace(".shp", "-AA.shp");
            try
            {
                System.IO.File.Delete(FileC);
                FileC = FileC.Replace("-AA.shp", "-AA.shx");
                System.IO.File.Delete(FileC);
                FileC = FileC.Replace("-AA.shx", "-AA.dbf");
                System.IO.File.Delete(FileC);
            }
            catch
            {

            }

            try
            {
                FileC = FilePath.Replace(".shp", "-AA~.shp");
                System.IO.File.Delete(FileC);
                FileC = FileC.Replace("-AA~.shp", "-AA~.shx");
                System.IO.File.Delete(FileC);
                FileC = FileC.Replace("-AA~.shx", "-AA~.dbf");
                System.IO.File.Delete(FileC);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Maps a datum caption and a zone caption to an index. Korea 2002 zones 1 to 4 give 0, 2,
        /// 4 and 6, and their "(New_600k)" forms give 1, 3, 5 and 7. Both Bessel captions share 8
        /// to 11, so ("Korea Old (Bessel)", "Zone 3") gives 10. Any unmatched pair gives 0, the
        /// same as Korea 2002 Zone 1.
        /// </summary>
        public int setCoord(string num, string Zon)
        {
            int coordIndex = 0;
            // Captions are compared exactly, including case and spacing.
            if (num == "Korea 2002 (KGD2002)")
            {
                if (Zon == "Zone 1")
                {
                    coordIndex = 0;
                }
                if (Zon == "Zone 2")
                {
                    coordIndex = 2;
                }
                if (Zon == "Zone 3")
                {
                    coordIndex = 4;
                }
                if (Zon == "Zone 4")
                {
                    coordIndex = 6;
                }
                if (Zon == "Zone 1(New_600k)")
                {
                    coordIndex = 1;
                }
                if (Zon == "Zone 2(New_600k)")
                {
                    coordIndex = 3;
                }
                if (Zon == "Zone 3(New_600k)")
                {
                    coordIndex = 5;
                }
                if (Zon == "Zone 4(New_600k)")
                {
                    coordIndex = 7;
                }
                
            }
            if (num == "Korea Old (Bessel)")
            {                
                if (Zon == "Zone 1")
                {
                    coordIndex = 8;
                }
                if (Zon == "Zone 2")
                {
                    coordIndex = 9;
                }
                if (Zon == "Zone 3")
                {
                    coordIndex = 10;
                }
                if (Zon == "Zone 4")
                {
                    coordIndex = 11;
                }
            }
            if (num == "Korea New (Bessel)")
            {
                if (Zon == "Zone 1")
                {
                    coordIndex = 8;
                }
                if (Zon == "Zone 2")
                {
                    coordIndex = 9;
                }
                if (Zon == "Zone 3")
                {
                    coordIndex = 10;
                }
                if (Zon == "Zone 4")
                {
                    coordIndex = 11;
                }

            }

            return coordIndex;
        }

        private void btnKML_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switching to all-files view rebuilds the tree from the drives, dropping any expanded
        /// folders. The right list and addNames are kept.
        /// </summary>
        private void radio2_CheckStateChanged(object sender, EventArgs e)
        {
            if (radio2.Checked)
            {
                checkAll = true;
                ImpPathInfoAll(null);
            }
        }

        /// <summary>
        /// The CheckedChanged handlers set checkAll on every change of their radio, checked or not.
        /// The CheckStateChanged handlers act only for the radio that became checked: they set
        /// checkAll to match it and rebuild the tree.
        /// </summary>
        private void radio1_CheckedChanged(object sender, EventArgs e)
        {
            checkAll = false;
        }

        private void radio1_CheckStateChanged(object sender, EventArgs e)
        {
            if (radio1.Checked)
            {
                checkAll = false;
                ImpPathInfo(null);
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Full paths of the rows in the right list. btnRight_Click, btnLeft_Click and
        /// btnInitList_Click keep it in step with the list.
        /// </summary>
        List<string> addNames;
        private void btnInitList_Click(object sender, EventArgs e)
        {
            // Clearing both together keeps addNames matching the empty list, so every file can be
            // added again.
            treeList2.Nodes.Clear();
            addNames.Clear();
        }

        private void radio2_CheckedChanged(object sender, EventArgs e)
        {
            checkAll = true;
        }
        /// <summary>
        /// Returns the last nLength characters, or the whole string when it is shorter: Right("ab",
        /// 3) is "ab", and Right("roads.shp", 4) is ".shp". Used for the three-letter extension
        /// tests and the four-character ".ext" trims above.
        /// </summary>
        public string Right(string sString, int nLength)
        {
            //sString에서 nLength만큼 오른쪽부터 구합니다. 
            if (nLength > sString.Length) 
            { 
                nLength = sString.Length;
            }
            // After the clamp, sString.Length - nLength is never negative, so Substring stays in
            // range; a null string still throws.
            string sNewStr = sString.Substring(sString.Length - nLength, nLength);

            return sNewStr;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // As for the output folders above: the page goes to explorer.exe.
            System.Diagnostics.Process.Start("explorer.exe", "http://www.mapvendor.example/");
        }

        /// <summary>
        /// Keeps opens equal to the box, which the constructor starts as checked.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEdit2.Checked)
            {
                opens = true;
            }
            else
            {
                opens = false;
            }
        }
    }
}
