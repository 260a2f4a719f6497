namespace FileConvertAR
{
    partial class FrmPars
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabCtl = new DevExpress.XtraTab.XtraTabControl();
            this.tabpageShp = new DevExpress.XtraTab.XtraTabPage();
            this.labShpPath = new System.Windows.Forms.Label();
            this.cmbShpGeometryType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tabpageGSF = new DevExpress.XtraTab.XtraTabPage();
            this.labGsfPath = new System.Windows.Forms.Label();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.barGsf = new DevExpress.XtraEditors.TrackBarControl();
            this.tabpageDxf = new DevExpress.XtraTab.XtraTabPage();
            this.btnDel = new DevExpress.XtraEditors.SimpleButton();
            this.Cmblabel = new System.Windows.Forms.ComboBox();
            this.labDxfPath = new System.Windows.Forms.Label();
            this.txtHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lstDxfList = new DevExpress.XtraEditors.ListBoxControl();
            this.menuList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolMainDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.tabpageKvr = new DevExpress.XtraTab.XtraTabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.right_Y = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.right_X = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.left_Y = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.left_X = new System.Windows.Forms.TextBox();
            this.TifKvrlabel = new System.Windows.Forms.Label();
            this.tabpageKml = new DevExpress.XtraTab.XtraTabPage();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.BtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtl)).BeginInit();
            this.tabCtl.SuspendLayout();
            this.tabpageShp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShpGeometryType.Properties)).BeginInit();
            this.tabpageGSF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barGsf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barGsf.Properties)).BeginInit();
            this.tabpageDxf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDxfList)).BeginInit();
            this.menuList.SuspendLayout();
            this.tabpageKvr.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtl
            // 
            this.tabCtl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCtl.Location = new System.Drawing.Point(0, 0);
            this.tabCtl.Name = "tabCtl";
            this.tabCtl.SelectedTabPage = this.tabpageShp;
            this.tabCtl.Size = new System.Drawing.Size(429, 231);
            this.tabCtl.TabIndex = 0;
            this.tabCtl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabpageShp,
            this.tabpageGSF,
            this.tabpageDxf,
            this.tabpageKvr,
            this.tabpageKml});
            this.tabCtl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabCtl_SelectedPageChanged);
            // 
            // tabpageShp
            // 
            this.tabpageShp.Controls.Add(this.labShpPath);
            this.tabpageShp.Controls.Add(this.cmbShpGeometryType);
            this.tabpageShp.Controls.Add(this.labelControl2);
            this.tabpageShp.Name = "tabpageShp";
            this.tabpageShp.Size = new System.Drawing.Size(423, 202);
            this.tabpageShp.Text = "Shp";
            // 
            // labShpPath
            // 
            this.labShpPath.Location = new System.Drawing.Point(8, 22);
            this.labShpPath.Name = "labShpPath";
            this.labShpPath.Size = new System.Drawing.Size(396, 47);
            this.labShpPath.TabIndex = 149;
            this.labShpPath.Text = "Path";
            // 
            // cmbShpGeometryType
            // 
            this.cmbShpGeometryType.Location = new System.Drawing.Point(102, 109);
            this.cmbShpGeometryType.Name = "cmbShpGeometryType";
            this.cmbShpGeometryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbShpGeometryType.Properties.Items.AddRange(new object[] {
            "Point",
            "Polyline",
            "Polygon"});
            this.cmbShpGeometryType.Size = new System.Drawing.Size(282, 20);
            this.cmbShpGeometryType.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(11, 112);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(86, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Geometry Type";
            // 
            // tabpageGSF
            // 
            this.tabpageGSF.Controls.Add(this.labGsfPath);
            this.tabpageGSF.Controls.Add(this.labelControl14);
            this.tabpageGSF.Controls.Add(this.labelControl13);
            this.tabpageGSF.Controls.Add(this.labelControl12);
            this.tabpageGSF.Controls.Add(this.labelControl11);
            this.tabpageGSF.Controls.Add(this.labelControl10);
            this.tabpageGSF.Controls.Add(this.labelControl9);
            this.tabpageGSF.Controls.Add(this.labelControl8);
            this.tabpageGSF.Controls.Add(this.labelControl7);
            this.tabpageGSF.Controls.Add(this.labelControl6);
            this.tabpageGSF.Controls.Add(this.labelControl5);
            this.tabpageGSF.Controls.Add(this.labelControl4);
            this.tabpageGSF.Controls.Add(this.barGsf);
            this.tabpageGSF.Name = "tabpageGSF";
            this.tabpageGSF.Size = new System.Drawing.Size(423, 202);
            this.tabpageGSF.Text = "Gsf";
            // 
            // labGsfPath
            // 
            this.labGsfPath.Location = new System.Drawing.Point(11, 27);
            this.labGsfPath.Name = "labGsfPath";
            this.labGsfPath.Size = new System.Drawing.Size(391, 41);
            this.labGsfPath.TabIndex = 150;
            this.labGsfPath.Text = "Path";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(115, 128);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(7, 14);
            this.labelControl14.TabIndex = 15;
            this.labelControl14.Text = "2";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(143, 128);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(7, 14);
            this.labelControl13.TabIndex = 14;
            this.labelControl13.Text = "3";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(171, 128);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(7, 14);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "4";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(200, 128);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(7, 14);
            this.labelControl11.TabIndex = 12;
            this.labelControl11.Text = "5";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(228, 128);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(7, 14);
            this.labelControl10.TabIndex = 11;
            this.labelControl10.Text = "6";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(258, 128);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(7, 14);
            this.labelControl9.TabIndex = 10;
            this.labelControl9.Text = "7";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(286, 128);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(7, 14);
            this.labelControl8.TabIndex = 9;
            this.labelControl8.Text = "8";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(314, 128);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(7, 14);
            this.labelControl7.TabIndex = 8;
            this.labelControl7.Text = "9";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(340, 128);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(14, 14);
            this.labelControl6.TabIndex = 7;
            this.labelControl6.Text = "10";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(87, 128);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(7, 14);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "1";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(46, 105);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(28, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Level";
            // 
            // barGsf
            // 
            this.barGsf.EditValue = 1;
            this.barGsf.Location = new System.Drawing.Point(77, 96);
            this.barGsf.Name = "barGsf";
            this.barGsf.Properties.Minimum = 1;
            this.barGsf.Size = new System.Drawing.Size(282, 45);
            this.barGsf.TabIndex = 4;
            this.barGsf.Value = 1;
            // 
            // tabpageDxf
            // 
            this.tabpageDxf.Controls.Add(this.btnDel);
            this.tabpageDxf.Controls.Add(this.Cmblabel);
            this.tabpageDxf.Controls.Add(this.labDxfPath);
            this.tabpageDxf.Controls.Add(this.txtHeight);
            this.tabpageDxf.Controls.Add(this.labelControl17);
            this.tabpageDxf.Controls.Add(this.btnAdd);
            this.tabpageDxf.Controls.Add(this.lstDxfList);
            this.tabpageDxf.Controls.Add(this.labelControl16);
            this.tabpageDxf.Name = "tabpageDxf";
            this.tabpageDxf.Size = new System.Drawing.Size(423, 202);
            this.tabpageDxf.Text = "Dxf";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(199, 61);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(29, 23);
            this.btnDel.TabIndex = 153;
            this.btnDel.Text = "Del";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // Cmblabel
            // 
            this.Cmblabel.Location = new System.Drawing.Point(58, 61);
            this.Cmblabel.Name = "Cmblabel";
            this.Cmblabel.Size = new System.Drawing.Size(100, 22);
            this.Cmblabel.TabIndex = 152;
            // 
            // labDxfPath
            // 
            this.labDxfPath.Location = new System.Drawing.Point(11, 11);
            this.labDxfPath.Name = "labDxfPath";
            this.labDxfPath.Size = new System.Drawing.Size(391, 39);
            this.labDxfPath.TabIndex = 151;
            this.labDxfPath.Text = "Path";
            // 
            // txtHeight
            // 
            this.txtHeight.EditValue = "0.05";
            this.txtHeight.Location = new System.Drawing.Point(234, 86);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHeight.Size = new System.Drawing.Size(117, 20);
            this.txtHeight.TabIndex = 11;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(234, 66);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(51, 14);
            this.labelControl17.TabIndex = 10;
            this.labelControl17.Text = "Label size";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(164, 61);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(29, 23);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstDxfList
            // 
            this.lstDxfList.ContextMenuStrip = this.menuList;
            this.lstDxfList.Location = new System.Drawing.Point(58, 89);
            this.lstDxfList.Name = "lstDxfList";
            this.lstDxfList.Size = new System.Drawing.Size(170, 104);
            this.lstDxfList.TabIndex = 8;
            // 
            // menuList
            // 
            this.menuList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMainDelete});
            this.menuList.Name = "menuList";
            this.menuList.Size = new System.Drawing.Size(109, 26);
            // 
            // toolMainDelete
            // 
            this.toolMainDelete.Name = "toolMainDelete";
            this.toolMainDelete.Size = new System.Drawing.Size(108, 22);
            this.toolMainDelete.Text = "Delete";
            this.toolMainDelete.Click += new System.EventHandler(this.toolMainDelete_Click);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(28, 66);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 14);
            this.labelControl16.TabIndex = 7;
            this.labelControl16.Text = "Field";
            // 
            // tabpageKvr
            // 
            this.tabpageKvr.Controls.Add(this.label4);
            this.tabpageKvr.Controls.Add(this.right_Y);
            this.tabpageKvr.Controls.Add(this.label3);
            this.tabpageKvr.Controls.Add(this.right_X);
            this.tabpageKvr.Controls.Add(this.label2);
            this.tabpageKvr.Controls.Add(this.left_Y);
            this.tabpageKvr.Controls.Add(this.label1);
            this.tabpageKvr.Controls.Add(this.left_X);
            this.tabpageKvr.Controls.Add(this.TifKvrlabel);
            this.tabpageKvr.Name = "tabpageKvr";
            this.tabpageKvr.Size = new System.Drawing.Size(423, 202);
            this.tabpageKvr.Text = "Kvr";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 14);
            this.label4.TabIndex = 160;
            this.label4.Text = "오른쪽 하단 모서리 Y :";
            // 
            // right_Y
            // 
            this.right_Y.Location = new System.Drawing.Point(199, 148);
            this.right_Y.Name = "right_Y";
            this.right_Y.Size = new System.Drawing.Size(155, 22);
            this.right_Y.TabIndex = 159;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 14);
            this.label3.TabIndex = 158;
            this.label3.Text = "오른쪽 하단 모서리 X :";
            // 
            // right_X
            // 
            this.right_X.Location = new System.Drawing.Point(199, 120);
            this.right_X.Name = "right_X";
            this.right_X.Size = new System.Drawing.Size(155, 22);
            this.right_X.TabIndex = 157;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 14);
            this.label2.TabIndex = 156;
            this.label2.Text = "왼쪽 상단 모서리 Y   :";
            // 
            // left_Y
            // 
            this.left_Y.Location = new System.Drawing.Point(198, 92);
            this.left_Y.Name = "left_Y";
            this.left_Y.Size = new System.Drawing.Size(155, 22);
            this.left_Y.TabIndex = 155;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 14);
            this.label1.TabIndex = 154;
            this.label1.Text = "왼쪽 상단 모서리 X   :";
            // 
            // left_X
            // 
            this.left_X.Location = new System.Drawing.Point(198, 64);
            this.left_X.Name = "left_X";
            this.left_X.Size = new System.Drawing.Size(155, 22);
            this.left_X.TabIndex = 153;
            // 
            // TifKvrlabel
            // 
            this.TifKvrlabel.Location = new System.Drawing.Point(11, 17);
            this.TifKvrlabel.Name = "TifKvrlabel";
            this.TifKvrlabel.Size = new System.Drawing.Size(393, 35);
            this.TifKvrlabel.TabIndex = 152;
            this.TifKvrlabel.Text = "Path";
            // 
            // tabpageKml
            // 
            this.tabpageKml.Name = "tabpageKml";
            this.tabpageKml.Size = new System.Drawing.Size(423, 202);
            this.tabpageKml.Text = "Kml";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(268, 237);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(349, 237);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 6;
            this.BtnClose.Text = "Close";
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FrmPars
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 272);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.tabCtl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmPars";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.FrmPars_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabCtl)).EndInit();
            this.tabCtl.ResumeLayout(false);
            this.tabpageShp.ResumeLayout(false);
            this.tabpageShp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShpGeometryType.Properties)).EndInit();
            this.tabpageGSF.ResumeLayout(false);
            this.tabpageGSF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barGsf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barGsf)).EndInit();
            this.tabpageDxf.ResumeLayout(false);
            this.tabpageDxf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDxfList)).EndInit();
            this.menuList.ResumeLayout(false);
            this.tabpageKvr.ResumeLayout(false);
            this.tabpageKvr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl tabCtl;
        private DevExpress.XtraTab.XtraTabPage tabpageShp;
        private DevExpress.XtraTab.XtraTabPage tabpageGSF;
        private DevExpress.XtraTab.XtraTabPage tabpageDxf;
        private DevExpress.XtraTab.XtraTabPage tabpageKvr;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton BtnClose;
        private DevExpress.XtraEditors.TrackBarControl barGsf;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.ListBoxControl lstDxfList;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private System.Windows.Forms.ContextMenuStrip menuList;
        private System.Windows.Forms.ToolStripMenuItem toolMainDelete;
        private DevExpress.XtraTab.XtraTabPage tabpageKml;
        private DevExpress.XtraEditors.ComboBoxEdit cmbShpGeometryType;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.TextEdit txtHeight;
        private System.Windows.Forms.Label labShpPath;
        private System.Windows.Forms.Label labGsfPath;
        private System.Windows.Forms.Label labDxfPath;
        private DevExpress.XtraEditors.SimpleButton btnDel;
        private System.Windows.Forms.ComboBox Cmblabel;
        private System.Windows.Forms.Label TifKvrlabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox left_X;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox right_Y;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox right_X;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox left_Y;
    }
}
