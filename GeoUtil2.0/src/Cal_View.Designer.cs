namespace GeoUtil2._0 {
    partial class Cal_View {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cal_View));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Pointname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.value_X = new DevExpress.XtraGrid.Columns.GridColumn();
            this.value_Y = new DevExpress.XtraGrid.Columns.GridColumn();
            this.value_Z = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Horizontal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Vertical = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Use = new DevExpress.XtraGrid.Columns.GridColumn();
            this.use_combo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.GNSS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gnss_combo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gnss_pointname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gnss_X = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gnss_Y = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gnss_Z = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.V_result = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.H_result = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.use_combo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gnss_combo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.AllowDrop = true;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.use_combo,
            this.gnss_combo});
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.Click += new System.EventHandler(this.gridControl1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Pointname,
            this.value_X,
            this.value_Y,
            this.value_Z,
            this.Horizontal,
            this.Vertical,
            this.Use,
            this.GNSS});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView1.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowColumnResizing = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // Pointname
            // 
            resources.ApplyResources(this.Pointname, "Pointname");
            this.Pointname.FieldName = "1";
            this.Pointname.Name = "Pointname";
            this.Pointname.OptionsColumn.AllowEdit = false;
            this.Pointname.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Pointname.OptionsColumn.ReadOnly = true;
            // 
            // value_X
            // 
            resources.ApplyResources(this.value_X, "value_X");
            this.value_X.FieldName = "2";
            this.value_X.Name = "value_X";
            this.value_X.OptionsColumn.AllowEdit = false;
            this.value_X.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.value_X.OptionsColumn.ReadOnly = true;
            // 
            // value_Y
            // 
            resources.ApplyResources(this.value_Y, "value_Y");
            this.value_Y.FieldName = "3";
            this.value_Y.Name = "value_Y";
            this.value_Y.OptionsColumn.AllowEdit = false;
            this.value_Y.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.value_Y.OptionsColumn.ReadOnly = true;
            // 
            // value_Z
            // 
            resources.ApplyResources(this.value_Z, "value_Z");
            this.value_Z.FieldName = "4";
            this.value_Z.Name = "value_Z";
            this.value_Z.OptionsColumn.AllowEdit = false;
            this.value_Z.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.value_Z.OptionsColumn.ReadOnly = true;
            // 
            // Horizontal
            // 
            resources.ApplyResources(this.Horizontal, "Horizontal");
            this.Horizontal.FieldName = "5";
            this.Horizontal.Name = "Horizontal";
            this.Horizontal.OptionsColumn.AllowEdit = false;
            this.Horizontal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Horizontal.OptionsColumn.ReadOnly = true;
            // 
            // Vertical
            // 
            resources.ApplyResources(this.Vertical, "Vertical");
            this.Vertical.FieldName = "6";
            this.Vertical.Name = "Vertical";
            this.Vertical.OptionsColumn.AllowEdit = false;
            this.Vertical.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.Vertical.OptionsColumn.ReadOnly = true;
            // 
            // Use
            // 
            resources.ApplyResources(this.Use, "Use");
            this.Use.ColumnEdit = this.use_combo;
            this.Use.FieldName = "7";
            this.Use.Name = "Use";
            this.Use.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // use_combo
            // 
            resources.ApplyResources(this.use_combo, "use_combo");
            this.use_combo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("use_combo.Buttons"))))});
            this.use_combo.Items.AddRange(new object[] {
            resources.GetString("use_combo.Items"),
            resources.GetString("use_combo.Items1"),
            resources.GetString("use_combo.Items2"),
            resources.GetString("use_combo.Items3")});
            this.use_combo.Name = "use_combo";
            this.use_combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.use_combo.SelectedValueChanged += new System.EventHandler(this.use_combo_SelectedValueChanged);
            // 
            // GNSS
            // 
            resources.ApplyResources(this.GNSS, "GNSS");
            this.GNSS.ColumnEdit = this.gnss_combo;
            this.GNSS.FieldName = "8";
            this.GNSS.Name = "GNSS";
            this.GNSS.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // gnss_combo
            // 
            resources.ApplyResources(this.gnss_combo, "gnss_combo");
            this.gnss_combo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("gnss_combo.Buttons"))))});
            this.gnss_combo.HideSelection = false;
            this.gnss_combo.Name = "gnss_combo";
            this.gnss_combo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.gnss_combo.SelectedValueChanged += new System.EventHandler(this.gnss_combo_SelectedValueChanged);
            // 
            // gridControl2
            // 
            resources.ApplyResources(this.gridControl2, "gridControl2");
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gnss_pointname,
            this.gnss_X,
            this.gnss_Y,
            this.gnss_Z});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridView2.OptionsBehavior.FocusLeaveOnTab = true;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowColumnResizing = false;
            this.gridView2.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gnss_pointname
            // 
            resources.ApplyResources(this.gnss_pointname, "gnss_pointname");
            this.gnss_pointname.FieldName = "9";
            this.gnss_pointname.Name = "gnss_pointname";
            this.gnss_pointname.OptionsColumn.AllowEdit = false;
            this.gnss_pointname.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gnss_pointname.OptionsColumn.ReadOnly = true;
            // 
            // gnss_X
            // 
            resources.ApplyResources(this.gnss_X, "gnss_X");
            this.gnss_X.FieldName = "10";
            this.gnss_X.Name = "gnss_X";
            this.gnss_X.OptionsColumn.AllowEdit = false;
            this.gnss_X.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gnss_X.OptionsColumn.ReadOnly = true;
            // 
            // gnss_Y
            // 
            resources.ApplyResources(this.gnss_Y, "gnss_Y");
            this.gnss_Y.FieldName = "11";
            this.gnss_Y.Name = "gnss_Y";
            this.gnss_Y.OptionsColumn.AllowEdit = false;
            this.gnss_Y.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gnss_Y.OptionsColumn.ReadOnly = true;
            // 
            // gnss_Z
            // 
            resources.ApplyResources(this.gnss_Z, "gnss_Z");
            this.gnss_Z.FieldName = "12";
            this.gnss_Z.Name = "gnss_Z";
            this.gnss_Z.OptionsColumn.AllowEdit = false;
            this.gnss_Z.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gnss_Z.OptionsColumn.ReadOnly = true;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.V_result);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // V_result
            // 
            resources.ApplyResources(this.V_result, "V_result");
            this.V_result.Name = "V_result";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.H_result);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // H_result
            // 
            resources.ApplyResources(this.H_result, "H_result");
            this.H_result.Name = "H_result";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Cal_View
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gridControl2);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Cal_View";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.Cal_View_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.use_combo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gnss_combo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn Pointname;
        private DevExpress.XtraGrid.Columns.GridColumn value_X;
        private DevExpress.XtraGrid.Columns.GridColumn value_Y;
        private DevExpress.XtraGrid.Columns.GridColumn value_Z;
        private DevExpress.XtraGrid.Columns.GridColumn Horizontal;
        private DevExpress.XtraGrid.Columns.GridColumn Vertical;
        private DevExpress.XtraGrid.Columns.GridColumn Use;
        private DevExpress.XtraGrid.Columns.GridColumn GNSS;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox use_combo;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gnss_pointname;
        private DevExpress.XtraGrid.Columns.GridColumn gnss_X;
        private DevExpress.XtraGrid.Columns.GridColumn gnss_Y;
        private DevExpress.XtraGrid.Columns.GridColumn gnss_Z;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox gnss_combo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label V_result;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label H_result;
        private System.Windows.Forms.Button button1;
    }
}
