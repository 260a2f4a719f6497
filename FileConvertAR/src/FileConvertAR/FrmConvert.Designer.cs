namespace FileConvertAR
{
    partial class FrmConvert
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConvert));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colInfo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnBegin = new DevExpress.XtraEditors.SimpleButton();
            this.treeList2 = new DevExpress.XtraTreeList.TreeList();
            this.colSelected = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colOld = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colNew = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cmbConvertType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colCtrl = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnCtrl = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colObj = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRight = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeft = new DevExpress.XtraEditors.SimpleButton();
            this.btnKML = new DevExpress.XtraEditors.SimpleButton();
            this.radio1 = new DevExpress.XtraEditors.CheckEdit();
            this.radio2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.btnInitList = new DevExpress.XtraEditors.SimpleButton();
            this.button1 = new System.Windows.Forms.Button();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConvertType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCtrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colInfo});
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.SelectImageList = this.imageCollection1;
            this.treeList1.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterCollapse);
            this.treeList1.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterExpand);
            // 
            // colInfo
            // 
            resources.ApplyResources(this.colInfo, "colInfo");
            this.colInfo.Name = "colInfo";
            this.colInfo.OptionsColumn.AllowEdit = false;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Local_Disk.png");
            this.imageCollection1.Images.SetKeyName(1, "Folder_Closed.png");
            this.imageCollection1.Images.SetKeyName(2, "Folder_Opened.png");
            this.imageCollection1.Images.SetKeyName(3, "File.png");
            // 
            // btnBegin
            // 
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // treeList2
            // 
            this.treeList2.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colSelected,
            this.colOld,
            this.colNew,
            this.colCtrl,
            this.colObj});
            this.treeList2.CustomizationFormBounds = new System.Drawing.Rectangle(2325, -262, 216, 185);
            resources.ApplyResources(this.treeList2, "treeList2");
            this.treeList2.Name = "treeList2";
            this.treeList2.OptionsMenu.EnableFooterMenu = false;
            this.treeList2.OptionsView.ShowIndicator = false;
            this.treeList2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.cmbConvertType,
            this.btnCtrl,
            this.repositoryItemCheckEdit1});
            this.treeList2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList2_MouseDown);
            this.treeList2.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList2_FocusedNodeChanged);
            // 
            // colSelected
            // 
            this.colSelected.ColumnEdit = this.repositoryItemCheckEdit1;
            resources.ApplyResources(this.colSelected, "colSelected");
            this.colSelected.Name = "colSelected";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colOld
            // 
            this.colOld.AppearanceCell.Options.UseTextOptions = true;
            this.colOld.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colOld.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            resources.ApplyResources(this.colOld, "colOld");
            this.colOld.FieldName = "Old File";
            this.colOld.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colOld.Name = "colOld";
            this.colOld.OptionsColumn.ReadOnly = true;
            // 
            // colNew
            // 
            resources.ApplyResources(this.colNew, "colNew");
            this.colNew.ColumnEdit = this.cmbConvertType;
            this.colNew.FieldName = "New File";
            this.colNew.Name = "colNew";
            // 
            // cmbConvertType
            // 
            resources.ApplyResources(this.cmbConvertType, "cmbConvertType");
            this.cmbConvertType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbConvertType.Buttons"))))});
            this.cmbConvertType.Name = "cmbConvertType";
            // 
            // colCtrl
            // 
            resources.ApplyResources(this.colCtrl, "colCtrl");
            this.colCtrl.ColumnEdit = this.btnCtrl;
            this.colCtrl.FieldName = "Info";
            this.colCtrl.Name = "colCtrl";
            // 
            // btnCtrl
            // 
            resources.ApplyResources(this.btnCtrl, "btnCtrl");
            this.btnCtrl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnCtrl.Name = "btnCtrl";
            this.btnCtrl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnCtrl_ButtonClick);
            // 
            // colObj
            // 
            this.colObj.Name = "colObj";
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.Name = "btnRight";
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnKML
            // 
            resources.ApplyResources(this.btnKML, "btnKML");
            this.btnKML.Name = "btnKML";
            this.btnKML.Click += new System.EventHandler(this.btnKML_Click);
            // 
            // radio1
            // 
            resources.ApplyResources(this.radio1, "radio1");
            this.radio1.Name = "radio1";
            this.radio1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radio1.Properties.Appearance.Font")));
            this.radio1.Properties.Appearance.Options.UseFont = true;
            this.radio1.Properties.Caption = resources.GetString("radio1.Properties.Caption");
            this.radio1.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio1.Properties.RadioGroupIndex = 0;
            this.radio1.TabStop = false;
            this.radio1.CheckedChanged += new System.EventHandler(this.radio1_CheckedChanged);
            this.radio1.CheckStateChanged += new System.EventHandler(this.radio1_CheckStateChanged);
            // 
            // radio2
            // 
            resources.ApplyResources(this.radio2, "radio2");
            this.radio2.Name = "radio2";
            this.radio2.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("radio2.Properties.Appearance.Font")));
            this.radio2.Properties.Appearance.Options.UseFont = true;
            this.radio2.Properties.Caption = resources.GetString("radio2.Properties.Caption");
            this.radio2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radio2.Properties.RadioGroupIndex = 0;
            this.radio2.TabStop = false;
            this.radio2.CheckedChanged += new System.EventHandler(this.radio2_CheckedChanged);
            this.radio2.CheckStateChanged += new System.EventHandler(this.radio2_CheckStateChanged);
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEdit1.Properties.Appearance.Font")));
            this.checkEdit1.Properties.Appearance.Options.UseFont = true;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.Properties.RadioGroupIndex = 1;
            this.checkEdit1.TabStop = false;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // btnInitList
            // 
            resources.ApplyResources(this.btnInitList, "btnInitList");
            this.btnInitList.Name = "btnInitList";
            this.btnInitList.Click += new System.EventHandler(this.btnInitList_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // checkEdit2
            // 
            resources.ApplyResources(this.checkEdit2, "checkEdit2");
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = resources.GetString("checkEdit2.Properties.Caption");
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // FrmConvert
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEdit2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnInitList);
            this.Controls.Add(this.checkEdit1);
            this.Controls.Add(this.radio2);
            this.Controls.Add(this.radio1);
            this.Controls.Add(this.btnKML);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.treeList2);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.treeList1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmConvert";
            this.Load += new System.EventHandler(this.FrmConvert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConvertType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radio2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.SimpleButton btnBegin;
        private DevExpress.XtraTreeList.TreeList treeList2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colNew;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbConvertType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOld;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCtrl;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnCtrl;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnRight;
        private DevExpress.XtraEditors.SimpleButton btnLeft;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colInfo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colObj;
        private DevExpress.XtraEditors.SimpleButton btnKML;
        private DevExpress.XtraEditors.CheckEdit radio1;
        private DevExpress.XtraEditors.CheckEdit radio2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton btnInitList;
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
    }
}
