using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeoRoad;
using System.Drawing;

namespace BelteVan
{
    public partial class FormRoadWizard
    {
        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRoadWizard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            btn_InsertRow = new System.Windows.Forms.Button();
            btn_RemoveRow = new System.Windows.Forms.Button();
            lbl_StartStn = new System.Windows.Forms.Label();
            txt_StartStn = new System.Windows.Forms.TextBox();
            lbl_StnInterval = new System.Windows.Forms.Label();
            txt_Interval = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            btn_Close = new System.Windows.Forms.Button();
            lbl_StnDispOpt = new System.Windows.Forms.Label();
            cb_StnOption = new System.Windows.Forms.ComboBox();
            lbl_CantOption = new System.Windows.Forms.Label();
            cb_CantOption = new System.Windows.Forms.ComboBox();
            btn_DeleteAllRow = new System.Windows.Forms.Button();
            grid_StnInfo = new System.Windows.Forms.DataGridView();
            col_STN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_N = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_E = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_Azimuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btn_Compute = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            lbl_TrainType = new System.Windows.Forms.Label();
            cb_TrainType = new System.Windows.Forms.ComboBox();
            lbl_IPOption = new System.Windows.Forms.Label();
            cb_IPOption = new System.Windows.Forms.ComboBox();
            btn_Fold = new System.Windows.Forms.Button();
            textBox1 = new System.Windows.Forms.TextBox();
            textBox2 = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            textBox3 = new System.Windows.Forms.TextBox();
            label27 = new System.Windows.Forms.Label();
            textBox4 = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            tabPage_SuperElevation = new System.Windows.Forms.TabPage();
            grid_SuperElev = new System.Windows.Forms.DataGridView();
            grid_SuperElev_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grid_SuperElev_STA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grid_SuperElev_Left = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grid_SuperElev_Right = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grid_SuperElev_LeftWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            grid_SuperElev_RightWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage_Logitudinal = new System.Windows.Forms.TabPage();
            tab_Longitudinal = new System.Windows.Forms.TabControl();
            tabPage_VIP = new System.Windows.Forms.TabPage();
            grid_Longitudinal = new System.Windows.Forms.DataGridView();
            col_VIP_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VIP_STA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VIP_Elevation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VIP_Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VIP_StartSuperelev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VIP_EndSuperelev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage_VarPos = new System.Windows.Forms.TabPage();
            gb_VarPos_StartPoint = new System.Windows.Forms.GroupBox();
            txt_VarPos_VAlign_Elv = new System.Windows.Forms.TextBox();
            txt_VarPos_VAlign_Stn = new System.Windows.Forms.TextBox();
            lbl_ElvVarPos = new System.Windows.Forms.Label();
            lbl_StnVarPos = new System.Windows.Forms.Label();
            grid_VarPos = new System.Windows.Forms.DataGridView();
            col_VarPos_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VarPos_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            col_VarPos_StartStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VarPos_StartElv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VarPos_EndStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VarPos_EndElv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VarPos_GradeIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_VarPos_GradeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage_HAlignment = new System.Windows.Forms.TabPage();
            tab_HAlignment = new System.Windows.Forms.TabControl();
            tabPage_IP = new System.Windows.Forms.TabPage();
            grid_HAlignment = new System.Windows.Forms.DataGridView();
            Col_IP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_R = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_A1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_A2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_tmp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col_tmp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage_InflectionPoint = new System.Windows.Forms.TabPage();
            gb_StartPoint = new System.Windows.Forms.GroupBox();
            txt_VarPos_HAlign_E = new System.Windows.Forms.TextBox();
            txt_VarPos_HAlign_N = new System.Windows.Forms.TextBox();
            lbl_EastingInflection = new System.Windows.Forms.Label();
            lbl_NorthingInflection = new System.Windows.Forms.Label();
            grid_InflectionPoint = new System.Windows.Forms.DataGridView();
            col_InfPnt_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_InfPnt_Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            col_InfPnt_Direction = new System.Windows.Forms.DataGridViewComboBoxColumn();
            col_InfPnt_Azimuth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_InfPnt_Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            col_InfPnt_Radius = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tab_RoadWiz = new System.Windows.Forms.TabControl();
            statusStrip = new System.Windows.Forms.StatusStrip();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            menuStrip = new System.Windows.Forms.MenuStrip();
            menuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            menuItem_ImportData = new System.Windows.Forms.ToolStripMenuItem();
            menuItem_ExportData = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            menuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            menuItem_Data = new System.Windows.Forms.ToolStripMenuItem();
            menuItem_GenReport = new System.Windows.Forms.ToolStripMenuItem();
            menuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
            menuItem_ExportLandXML = new System.Windows.Forms.ToolStripMenuItem();
            cb_SpiralType = new System.Windows.Forms.ComboBox();
            lbl_AlignmentType = new System.Windows.Forms.Label();
            btn_ApplyData = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(grid_StnInfo)).BeginInit();
            groupBox2.SuspendLayout();
            tabPage_SuperElevation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_SuperElev)).BeginInit();
            tabPage_Logitudinal.SuspendLayout();
            tab_Longitudinal.SuspendLayout();
            tabPage_VIP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_Longitudinal)).BeginInit();
            tabPage_VarPos.SuspendLayout();
            gb_VarPos_StartPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_VarPos)).BeginInit();
            tabPage_HAlignment.SuspendLayout();
            tab_HAlignment.SuspendLayout();
            tabPage_IP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_HAlignment)).BeginInit();
            tabPage_InflectionPoint.SuspendLayout();
            gb_StartPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_InflectionPoint)).BeginInit();
            tab_RoadWiz.SuspendLayout();
            statusStrip.SuspendLayout();
            menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_InsertRow
            // 
            resources.ApplyResources(btn_InsertRow, "btn_InsertRow");
            btn_InsertRow.Name = "btn_InsertRow";
            btn_InsertRow.UseVisualStyleBackColor = true;
            btn_InsertRow.Click += new System.EventHandler(this.btn_InsertRow_Click);
            // 
            // btn_RemoveRow
            // 
            resources.ApplyResources(btn_RemoveRow, "btn_RemoveRow");
            btn_RemoveRow.Name = "btn_RemoveRow";
            btn_RemoveRow.UseVisualStyleBackColor = true;
            btn_RemoveRow.Click += new System.EventHandler(this.btn_RemoveRow_Click);
            // 
            // lbl_StartStn
            // 
            resources.ApplyResources(lbl_StartStn, "lbl_StartStn");
            lbl_StartStn.Name = "lbl_StartStn";
            // 
            // txt_StartStn
            // 
            resources.ApplyResources(txt_StartStn, "txt_StartStn");
            txt_StartStn.Name = "txt_StartStn";
            txt_StartStn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_StartStn_KeyUp);
            txt_StartStn.KeyPress += new KeyPressEventHandler(NumberOnly);
            // 
            // lbl_StnInterval
            // 
            resources.ApplyResources(lbl_StnInterval, "lbl_StnInterval");
            lbl_StnInterval.Name = "lbl_StnInterval";
            // 
            // txt_Interval
            // 
            resources.ApplyResources(txt_Interval, "txt_Interval");
            txt_Interval.Name = "txt_Interval";
            txt_Interval.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_Interval_KeyUp);
            txt_Interval.KeyPress += new KeyPressEventHandler(NumberOnly);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // btn_Close
            // 
            btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(btn_Close, "btn_Close");
            btn_Close.Name = "btn_Close";
            btn_Close.UseVisualStyleBackColor = true;
            btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // lbl_StnDispOpt
            // 
            resources.ApplyResources(lbl_StnDispOpt, "lbl_StnDispOpt");
            lbl_StnDispOpt.Name = "lbl_StnDispOpt";
            // 
            // cb_StnOption
            // 
            cb_StnOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_StnOption.FormattingEnabled = true;
            resources.ApplyResources(cb_StnOption, "cb_StnOption");
            cb_StnOption.Name = "cb_StnOption";
            cb_StnOption.SelectedIndexChanged += new System.EventHandler(this.cb_StnOption_SelectedIndexChanged);
            // 
            // lbl_CantOption
            // 
            resources.ApplyResources(lbl_CantOption, "lbl_CantOption");
            lbl_CantOption.Name = "lbl_CantOption";
            // 
            // cb_CantOption
            // 
            cb_CantOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_CantOption.FormattingEnabled = true;
            resources.ApplyResources(cb_CantOption, "cb_CantOption");
            cb_CantOption.Name = "cb_CantOption";
            cb_CantOption.SelectedIndexChanged += new System.EventHandler(this.cb_CantOption_SelectedIndexChanged);
            // 
            // btn_DeleteAllRow
            // 
            resources.ApplyResources(btn_DeleteAllRow, "btn_DeleteAllRow");
            btn_DeleteAllRow.Name = "btn_DeleteAllRow";
            btn_DeleteAllRow.UseVisualStyleBackColor = true;
            btn_DeleteAllRow.Click += new System.EventHandler(this.btn_DeleteAll_Click);
            // 
            // grid_StnInfo
            // 
            grid_StnInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grid_StnInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            grid_StnInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid_StnInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            col_STN,
            col_N,
            col_E,
            col_Z,
            col_Azimuth,
            col_Code});
            resources.ApplyResources(grid_StnInfo, "grid_StnInfo");
            grid_StnInfo.Name = "grid_StnInfo";
            grid_StnInfo.RowTemplate.Height = 23;
            grid_StnInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_StnInfo_CellEndEdit);
            // 
            // col_STN
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            col_STN.DefaultCellStyle = dataGridViewCellStyle2;
            col_STN.FillWeight = 80F;
            resources.ApplyResources(col_STN, "col_STN");
            col_STN.Name = "col_STN";
            col_STN.ReadOnly = true;
            // 
            // col_N
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_N.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(col_N, "col_N");
            col_N.Name = "col_N";
            col_N.ReadOnly = true;
            // 
            // col_E
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_E.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(col_E, "col_E");
            col_E.Name = "col_E";
            col_E.ReadOnly = true;
            // 
            // col_Z
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_Z.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(col_Z, "col_Z");
            col_Z.Name = "col_Z";
            col_Z.ReadOnly = true;
            // 
            // col_Azimuth
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_Azimuth.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(col_Azimuth, "col_Azimuth");
            col_Azimuth.Name = "col_Azimuth";
            col_Azimuth.ReadOnly = true;
            // 
            // col_Code
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            col_Code.DefaultCellStyle = dataGridViewCellStyle7;
            col_Code.FillWeight = 80F;
            resources.ApplyResources(col_Code, "col_Code");
            col_Code.Name = "col_Code";
            col_Code.ReadOnly = true;
            // 
            // btn_Compute
            // 
            resources.ApplyResources(btn_Compute, "btn_Compute");
            btn_Compute.Name = "btn_Compute";
            btn_Compute.UseVisualStyleBackColor = true;
            btn_Compute.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(lbl_TrainType);
            groupBox2.Controls.Add(cb_StnOption);
            groupBox2.Controls.Add(lbl_StnDispOpt);
            groupBox2.Controls.Add(cb_TrainType);
            groupBox2.Controls.Add(lbl_IPOption);
            groupBox2.Controls.Add(lbl_CantOption);
            groupBox2.Controls.Add(cb_IPOption);
            groupBox2.Controls.Add(cb_CantOption);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // lbl_TrainType
            // 
            resources.ApplyResources(lbl_TrainType, "lbl_TrainType");
            lbl_TrainType.Name = "lbl_TrainType";
            // 
            // cb_TrainType
            // 
            cb_TrainType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_TrainType.FormattingEnabled = true;
            resources.ApplyResources(cb_TrainType, "cb_TrainType");
            cb_TrainType.Name = "cb_TrainType";
            cb_TrainType.SelectedIndexChanged += new System.EventHandler(this.cb_TrainType_SelectedIndexChanged);
            // 
            // lbl_IPOption
            // 
            resources.ApplyResources(lbl_IPOption, "lbl_IPOption");
            lbl_IPOption.Name = "lbl_IPOption";
            // 
            // cb_IPOption
            // 
            cb_IPOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_IPOption.FormattingEnabled = true;
            resources.ApplyResources(cb_IPOption, "cb_IPOption");
            cb_IPOption.Name = "cb_IPOption";
            cb_IPOption.SelectedIndexChanged += new System.EventHandler(this.cb_IPOption_SelectedIndexChanged);
            // 
            // btn_Fold
            // 
            resources.ApplyResources(btn_Fold, "btn_Fold");
            btn_Fold.Name = "btn_Fold";
            btn_Fold.UseVisualStyleBackColor = true;
            btn_Fold.Click += new System.EventHandler(this.btn_Fold_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            // 
            // textBox2
            // 
            resources.ApplyResources(textBox2, "textBox2");
            textBox2.Name = "textBox2";
            // 
            // label17
            // 
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            // 
            // label26
            // 
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            // 
            // textBox3
            // 
            resources.ApplyResources(textBox3, "textBox3");
            textBox3.Name = "textBox3";
            // 
            // label27
            // 
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            // 
            // textBox4
            // 
            resources.ApplyResources(textBox4, "textBox4");
            textBox4.Name = "textBox4";
            // 
            // label28
            // 
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            // 
            // tabPage_SuperElevation
            // 
            tabPage_SuperElevation.Controls.Add(grid_SuperElev);
            resources.ApplyResources(tabPage_SuperElevation, "tabPage_SuperElevation");
            tabPage_SuperElevation.Name = "tabPage_SuperElevation";
            tabPage_SuperElevation.UseVisualStyleBackColor = true;
            // 
            // grid_SuperElev
            // 
            grid_SuperElev.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            grid_SuperElev.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            grid_SuperElev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid_SuperElev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            grid_SuperElev_No,
            grid_SuperElev_STA,
            grid_SuperElev_Left,
            grid_SuperElev_Right,
            grid_SuperElev_LeftWidth,
            grid_SuperElev_RightWidth});
            resources.ApplyResources(grid_SuperElev, "grid_SuperElev");
            grid_SuperElev.MultiSelect = false;
            grid_SuperElev.Name = "grid_SuperElev";
            grid_SuperElev.RowTemplate.Height = 23;
            grid_SuperElev.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.auto_Numbering_RowsAdded);
            grid_SuperElev.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Require_DataSave_CellEndEdit);
            grid_SuperElev.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Require_DataSave_RowsRemoved);
            // 
            // grid_SuperElev_No
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            grid_SuperElev_No.DefaultCellStyle = dataGridViewCellStyle9;
            grid_SuperElev_No.FillWeight = 60F;
            resources.ApplyResources(grid_SuperElev_No, "grid_SuperElev_No");
            grid_SuperElev_No.Name = "grid_SuperElev_No";
            grid_SuperElev_No.ReadOnly = true;
            grid_SuperElev_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_SuperElev_STA
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid_SuperElev_STA.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(grid_SuperElev_STA, "grid_SuperElev_STA");
            grid_SuperElev_STA.Name = "grid_SuperElev_STA";
            grid_SuperElev_STA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_SuperElev_Left
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid_SuperElev_Left.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(grid_SuperElev_Left, "grid_SuperElev_Left");
            grid_SuperElev_Left.Name = "grid_SuperElev_Left";
            grid_SuperElev_Left.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_SuperElev_Right
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid_SuperElev_Right.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(grid_SuperElev_Right, "grid_SuperElev_Right");
            grid_SuperElev_Right.Name = "grid_SuperElev_Right";
            grid_SuperElev_Right.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_SuperElev_LeftWidth
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid_SuperElev_LeftWidth.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(grid_SuperElev_LeftWidth, "grid_SuperElev_LeftWidth");
            grid_SuperElev_LeftWidth.Name = "grid_SuperElev_LeftWidth";
            grid_SuperElev_LeftWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_SuperElev_RightWidth
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            grid_SuperElev_RightWidth.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(grid_SuperElev_RightWidth, "grid_SuperElev_RightWidth");
            grid_SuperElev_RightWidth.Name = "grid_SuperElev_RightWidth";
            grid_SuperElev_RightWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage_Logitudinal
            // 
            tabPage_Logitudinal.Controls.Add(tab_Longitudinal);
            resources.ApplyResources(tabPage_Logitudinal, "tabPage_Logitudinal");
            tabPage_Logitudinal.Name = "tabPage_Logitudinal";
            tabPage_Logitudinal.UseVisualStyleBackColor = true;
            // 
            // tab_Longitudinal
            // 
            tab_Longitudinal.Controls.Add(tabPage_VIP);
            tab_Longitudinal.Controls.Add(tabPage_VarPos);
            resources.ApplyResources(tab_Longitudinal, "tab_Longitudinal");
            tab_Longitudinal.Name = "tab_Longitudinal";
            tab_Longitudinal.SelectedIndex = 0;
            // 
            // tabPage_VIP
            // 
            tabPage_VIP.Controls.Add(grid_Longitudinal);
            resources.ApplyResources(tabPage_VIP, "tabPage_VIP");
            tabPage_VIP.Name = "tabPage_VIP";
            tabPage_VIP.UseVisualStyleBackColor = true;
            // 
            // grid_Longitudinal
            // 
            grid_Longitudinal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grid_Longitudinal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            grid_Longitudinal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid_Longitudinal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            col_VIP_No,
            col_VIP_STA,
            col_VIP_Elevation,
            col_VIP_Length,
            col_VIP_StartSuperelev,
            col_VIP_EndSuperelev});
            resources.ApplyResources(grid_Longitudinal, "grid_Longitudinal");
            grid_Longitudinal.MultiSelect = false;
            grid_Longitudinal.Name = "grid_Longitudinal";
            grid_Longitudinal.RowTemplate.Height = 23;
            grid_Longitudinal.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Require_DataSave_CellEndEdit);
            grid_Longitudinal.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Require_DataSave_RowsRemoved);
            // 
            // col_VIP_No
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_VIP_No.DefaultCellStyle = dataGridViewCellStyle16;
            col_VIP_No.FillWeight = 60F;
            resources.ApplyResources(col_VIP_No, "col_VIP_No");
            col_VIP_No.Name = "col_VIP_No";
            col_VIP_No.ReadOnly = true;
            col_VIP_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_VIP_STA
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VIP_STA.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(col_VIP_STA, "col_VIP_STA");
            col_VIP_STA.Name = "col_VIP_STA";
            col_VIP_STA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_VIP_Elevation
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VIP_Elevation.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(col_VIP_Elevation, "col_VIP_Elevation");
            col_VIP_Elevation.Name = "col_VIP_Elevation";
            col_VIP_Elevation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_VIP_Length
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VIP_Length.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(col_VIP_Length, "col_VIP_Length");
            col_VIP_Length.Name = "col_VIP_Length";
            col_VIP_Length.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_VIP_StartSuperelev
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_VIP_StartSuperelev.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(col_VIP_StartSuperelev, "col_VIP_StartSuperelev");
            col_VIP_StartSuperelev.Name = "col_VIP_StartSuperelev";
            col_VIP_StartSuperelev.ReadOnly = true;
            col_VIP_StartSuperelev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col_VIP_EndSuperelev
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_VIP_EndSuperelev.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(col_VIP_EndSuperelev, "col_VIP_EndSuperelev");
            col_VIP_EndSuperelev.Name = "col_VIP_EndSuperelev";
            col_VIP_EndSuperelev.ReadOnly = true;
            col_VIP_EndSuperelev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPage_VarPos
            // 
            tabPage_VarPos.Controls.Add(gb_VarPos_StartPoint);
            tabPage_VarPos.Controls.Add(grid_VarPos);
            resources.ApplyResources(tabPage_VarPos, "tabPage_VarPos");
            tabPage_VarPos.Name = "tabPage_VarPos";
            tabPage_VarPos.UseVisualStyleBackColor = true;
            // 
            // gb_VarPos_StartPoint
            // 
            gb_VarPos_StartPoint.Controls.Add(txt_VarPos_VAlign_Elv);
            gb_VarPos_StartPoint.Controls.Add(txt_VarPos_VAlign_Stn);
            gb_VarPos_StartPoint.Controls.Add(lbl_ElvVarPos);
            gb_VarPos_StartPoint.Controls.Add(lbl_StnVarPos);
            resources.ApplyResources(gb_VarPos_StartPoint, "gb_VarPos_StartPoint");
            gb_VarPos_StartPoint.Name = "gb_VarPos_StartPoint";
            gb_VarPos_StartPoint.TabStop = false;
            // 
            // txt_VarPos_VAlign_Elv
            // 
            resources.ApplyResources(txt_VarPos_VAlign_Elv, "txt_VarPos_VAlign_Elv");
            txt_VarPos_VAlign_Elv.Name = "txt_VarPos_VAlign_Elv";
            txt_VarPos_VAlign_Elv.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumberOnly);
            // 
            // txt_VarPos_VAlign_Stn
            // 
            resources.ApplyResources(txt_VarPos_VAlign_Stn, "txt_VarPos_VAlign_Stn");
            txt_VarPos_VAlign_Stn.Name = "txt_VarPos_VAlign_Stn";
            txt_VarPos_VAlign_Stn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumberOnly);
            // 
            // lbl_ElvVarPos
            // 
            resources.ApplyResources(lbl_ElvVarPos, "lbl_ElvVarPos");
            lbl_ElvVarPos.Name = "lbl_ElvVarPos";
            // 
            // lbl_StnVarPos
            // 
            resources.ApplyResources(lbl_StnVarPos, "lbl_StnVarPos");
            lbl_StnVarPos.Name = "lbl_StnVarPos";
            // 
            // grid_VarPos
            // 
            grid_VarPos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            grid_VarPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            grid_VarPos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid_VarPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            col_VarPos_No,
            col_VarPos_Type,
            col_VarPos_StartStn,
            col_VarPos_StartElv,
            col_VarPos_EndStn,
            col_VarPos_EndElv,
            col_VarPos_GradeIn,
            col_VarPos_GradeOut});
            resources.ApplyResources(grid_VarPos, "grid_VarPos");
            grid_VarPos.MultiSelect = false;
            grid_VarPos.Name = "grid_VarPos";
            grid_VarPos.RowTemplate.Height = 23;
            grid_VarPos.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_VarPos_CellValueCheck);
            grid_VarPos.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_VarPos_Autofill_StartPnt);
            grid_VarPos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Require_DataSave_CellEndEdit);
            grid_VarPos.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_VarPos_CellMouseDoubleClick);
            grid_VarPos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grid_VarPos_EditingControlShowing);
            grid_VarPos.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Require_DataSave_RowsRemoved);
            // 
            // col_VarPos_No
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_VarPos_No.DefaultCellStyle = dataGridViewCellStyle23;
            col_VarPos_No.FillWeight = 50F;
            resources.ApplyResources(col_VarPos_No, "col_VarPos_No");
            col_VarPos_No.Name = "col_VarPos_No";
            col_VarPos_No.ReadOnly = true;
            // 
            // col_VarPos_Type
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            col_VarPos_Type.DefaultCellStyle = dataGridViewCellStyle24;
            col_VarPos_Type.FillWeight = 101.7259F;
            resources.ApplyResources(col_VarPos_Type, "col_VarPos_Type");
            col_VarPos_Type.Items.AddRange(new object[] {
            "직선",
            "곡선"});
            col_VarPos_Type.Name = "col_VarPos_Type";
            // 
            // col_VarPos_StartStn
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_VarPos_StartStn.DefaultCellStyle = dataGridViewCellStyle25;
            col_VarPos_StartStn.FillWeight = 101.7259F;
            resources.ApplyResources(col_VarPos_StartStn, "col_VarPos_StartStn");
            col_VarPos_StartStn.Name = "col_VarPos_StartStn";
            col_VarPos_StartStn.ReadOnly = true;
            // 
            // col_VarPos_StartElv
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_VarPos_StartElv.DefaultCellStyle = dataGridViewCellStyle26;
            col_VarPos_StartElv.FillWeight = 101.7259F;
            resources.ApplyResources(col_VarPos_StartElv, "col_VarPos_StartElv");
            col_VarPos_StartElv.Name = "col_VarPos_StartElv";
            col_VarPos_StartElv.ReadOnly = true;
            // 
            // col_VarPos_EndStn
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VarPos_EndStn.DefaultCellStyle = dataGridViewCellStyle27;
            resources.ApplyResources(col_VarPos_EndStn, "col_VarPos_EndStn");
            col_VarPos_EndStn.Name = "col_VarPos_EndStn";
            // 
            // col_VarPos_EndElv
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VarPos_EndElv.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(col_VarPos_EndElv, "col_VarPos_EndElv");
            col_VarPos_EndElv.Name = "col_VarPos_EndElv";
            // 
            // col_VarPos_GradeIn
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VarPos_GradeIn.DefaultCellStyle = dataGridViewCellStyle29;
            col_VarPos_GradeIn.FillWeight = 101.7259F;
            resources.ApplyResources(col_VarPos_GradeIn, "col_VarPos_GradeIn");
            col_VarPos_GradeIn.Name = "col_VarPos_GradeIn";
            // 
            // col_VarPos_GradeOut
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_VarPos_GradeOut.DefaultCellStyle = dataGridViewCellStyle30;
            col_VarPos_GradeOut.FillWeight = 101.7259F;
            resources.ApplyResources(col_VarPos_GradeOut, "col_VarPos_GradeOut");
            col_VarPos_GradeOut.Name = "col_VarPos_GradeOut";
            // 
            // tabPage_HAlignment
            // 
            tabPage_HAlignment.Controls.Add(tab_HAlignment);
            resources.ApplyResources(tabPage_HAlignment, "tabPage_HAlignment");
            tabPage_HAlignment.Name = "tabPage_HAlignment";
            tabPage_HAlignment.UseVisualStyleBackColor = true;
            // 
            // tab_HAlignment
            // 
            tab_HAlignment.Controls.Add(tabPage_IP);
            tab_HAlignment.Controls.Add(tabPage_InflectionPoint);
            resources.ApplyResources(tab_HAlignment, "tab_HAlignment");
            tab_HAlignment.Name = "tab_HAlignment";
            tab_HAlignment.SelectedIndex = 0;
            // 
            // tabPage_IP
            // 
            tabPage_IP.Controls.Add(grid_HAlignment);
            resources.ApplyResources(tabPage_IP, "tabPage_IP");
            tabPage_IP.Name = "tabPage_IP";
            tabPage_IP.UseVisualStyleBackColor = true;
            // 
            // grid_HAlignment
            // 
            grid_HAlignment.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grid_HAlignment.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle31;
            grid_HAlignment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid_HAlignment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Col_IP,
            Col_X,
            Col_Y,
            Col_R,
            Col_A1,
            Col_A2,
            Col_tmp1,
            Col_tmp2});
            resources.ApplyResources(grid_HAlignment, "grid_HAlignment");
            grid_HAlignment.Name = "grid_HAlignment";
            grid_HAlignment.RowTemplate.Height = 23;
            grid_HAlignment.Enter += new System.EventHandler(this.grid_Road_Enter);
            grid_HAlignment.Leave += new System.EventHandler(this.grid_Road_Leave);
            grid_HAlignment.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.auto_Numbering_RowsAdded);
            grid_HAlignment.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.Require_DataSave_CellEndEdit);
            grid_HAlignment.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_Road_CellMouseDoubleClick);
            grid_HAlignment.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.Require_DataSave_RowsRemoved);
            grid_HAlignment.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_HAlignment_CellContentClick);
            // 
            // Col_IP
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            Col_IP.DefaultCellStyle = dataGridViewCellStyle32;
            Col_IP.FillWeight = 60F;
            resources.ApplyResources(Col_IP, "Col_IP");
            Col_IP.Name = "Col_IP";
            Col_IP.ReadOnly = true;
            Col_IP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Col_IP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_X
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Col_X.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(Col_X, "Col_X");
            Col_X.Name = "Col_X";
            Col_X.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Y
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Col_Y.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(Col_Y, "Col_Y");
            Col_Y.Name = "Col_Y";
            Col_Y.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_R
            // 
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Col_R.DefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(Col_R, "Col_R");
            Col_R.Name = "Col_R";
            Col_R.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_A1
            // 
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Col_A1.DefaultCellStyle = dataGridViewCellStyle36;
            resources.ApplyResources(Col_A1, "Col_A1");
            Col_A1.Name = "Col_A1";
            Col_A1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_A2
            // 
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            Col_A2.DefaultCellStyle = dataGridViewCellStyle37;
            resources.ApplyResources(Col_A2, "Col_A2");
            Col_A2.Name = "Col_A2";
            Col_A2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_tmp1
            // 
            resources.ApplyResources(Col_tmp1, "Col_tmp1");
            Col_tmp1.Name = "Col_tmp1";
            // 
            // Col_tmp2
            // 
            resources.ApplyResources(Col_tmp2, "Col_tmp2");
            Col_tmp2.Name = "Col_tmp2";
            // 
            // tabPage_InflectionPoint
            // 
            tabPage_InflectionPoint.Controls.Add(gb_StartPoint);
            tabPage_InflectionPoint.Controls.Add(grid_InflectionPoint);
            resources.ApplyResources(tabPage_InflectionPoint, "tabPage_InflectionPoint");
            tabPage_InflectionPoint.Name = "tabPage_InflectionPoint";
            tabPage_InflectionPoint.UseVisualStyleBackColor = true;
            // 
            // gb_StartPoint
            // 
            gb_StartPoint.Controls.Add(txt_VarPos_HAlign_E);
            gb_StartPoint.Controls.Add(txt_VarPos_HAlign_N);
            gb_StartPoint.Controls.Add(lbl_EastingInflection);
            gb_StartPoint.Controls.Add(lbl_NorthingInflection);
            resources.ApplyResources(gb_StartPoint, "gb_StartPoint");
            gb_StartPoint.Name = "gb_StartPoint";
            gb_StartPoint.TabStop = false;
            // 
            // txt_VarPos_HAlign_E
            // 
            resources.ApplyResources(txt_VarPos_HAlign_E, "txt_VarPos_HAlign_E");
            txt_VarPos_HAlign_E.Name = "txt_VarPos_HAlign_E";
            txt_VarPos_HAlign_E.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumberOnly);
            // 
            // txt_VarPos_HAlign_N
            // 
            resources.ApplyResources(txt_VarPos_HAlign_N, "txt_VarPos_HAlign_N");
            txt_VarPos_HAlign_N.Name = "txt_VarPos_HAlign_N";
            txt_VarPos_HAlign_N.KeyPress += new System.Windows.Forms.KeyPressEventHandler(NumberOnly);
            // 
            // lbl_EastingInflection
            // 
            resources.ApplyResources(lbl_EastingInflection, "lbl_EastingInflection");
            lbl_EastingInflection.Name = "lbl_EastingInflection";
            // 
            // lbl_NorthingInflection
            // 
            resources.ApplyResources(lbl_NorthingInflection, "lbl_NorthingInflection");
            lbl_NorthingInflection.Name = "lbl_NorthingInflection";
            // 
            // grid_InflectionPoint
            // 
            grid_InflectionPoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            grid_InflectionPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            grid_InflectionPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            col_InfPnt_No,
            col_InfPnt_Type,
            col_InfPnt_Direction,
            col_InfPnt_Azimuth,
            col_InfPnt_Length,
            col_InfPnt_Radius});
            resources.ApplyResources(grid_InflectionPoint, "grid_InflectionPoint");
            grid_InflectionPoint.Name = "grid_InflectionPoint";
            grid_InflectionPoint.RowTemplate.Height = 23;
            grid_InflectionPoint.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_VarPos_HAlign_CellLeave);
            grid_InflectionPoint.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_InflectionPoint_RowsAdded);
            grid_InflectionPoint.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_VarPos_HAlign_CellEndEdit);
            // 
            // col_InfPnt_No
            // 
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            col_InfPnt_No.DefaultCellStyle = dataGridViewCellStyle39;
            col_InfPnt_No.FillWeight = 50F;
            resources.ApplyResources(col_InfPnt_No, "col_InfPnt_No");
            col_InfPnt_No.Name = "col_InfPnt_No";
            col_InfPnt_No.ReadOnly = true;
            // 
            // col_InfPnt_Type
            // 
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            col_InfPnt_Type.DefaultCellStyle = dataGridViewCellStyle40;
            col_InfPnt_Type.FillWeight = 120F;
            resources.ApplyResources(col_InfPnt_Type, "col_InfPnt_Type");
            col_InfPnt_Type.Name = "col_InfPnt_Type";
            // 
            // col_InfPnt_Direction
            // 
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            col_InfPnt_Direction.DefaultCellStyle = dataGridViewCellStyle41;
            resources.ApplyResources(col_InfPnt_Direction, "col_InfPnt_Direction");
            col_InfPnt_Direction.Name = "col_InfPnt_Direction";
            // 
            // col_InfPnt_Azimuth
            // 
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_InfPnt_Azimuth.DefaultCellStyle = dataGridViewCellStyle42;
            resources.ApplyResources(col_InfPnt_Azimuth, "col_InfPnt_Azimuth");
            col_InfPnt_Azimuth.Name = "col_InfPnt_Azimuth";
            // 
            // col_InfPnt_Length
            // 
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_InfPnt_Length.DefaultCellStyle = dataGridViewCellStyle43;
            resources.ApplyResources(col_InfPnt_Length, "col_InfPnt_Length");
            col_InfPnt_Length.Name = "col_InfPnt_Length";
            // 
            // col_InfPnt_Radius
            // 
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            col_InfPnt_Radius.DefaultCellStyle = dataGridViewCellStyle44;
            resources.ApplyResources(col_InfPnt_Radius, "col_InfPnt_Radius");
            col_InfPnt_Radius.Name = "col_InfPnt_Radius";
            // 
            // tab_RoadWiz
            // 
            tab_RoadWiz.Controls.Add(tabPage_HAlignment);
            tab_RoadWiz.Controls.Add(tabPage_Logitudinal);
            tab_RoadWiz.Controls.Add(tabPage_SuperElevation);
            resources.ApplyResources(tab_RoadWiz, "tab_RoadWiz");
            tab_RoadWiz.Name = "tab_RoadWiz";
            tab_RoadWiz.SelectedIndex = 0;
            tab_RoadWiz.SelectedIndexChanged += new System.EventHandler(this.tab_RoadWiz_SelectedIndexChanged);
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            statusLabel,
            toolStripStatusLabel});
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.Name = "statusStrip";
            statusStrip.SizingGrip = false;
            // 
            // statusLabel
            // 
            statusLabel.Name = "statusLabel";
            resources.ApplyResources(statusLabel, "statusLabel");
            // 
            // toolStripStatusLabel
            // 
            toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // menuStrip
            // 
            menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItem_File,
            menuItem_Data});
            menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(menuStrip, "menuStrip");
            menuStrip.Name = "menuStrip";
            // 
            // menuItem_File
            // 
            menuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItem_ImportData,
            menuItem_ExportData,
            toolStripSeparator1,
            menuItem_Close});
            menuItem_File.Name = "menuItem_File";
            resources.ApplyResources(menuItem_File, "menuItem_File");
            // 
            // menuItem_ImportData
            // 
            menuItem_ImportData.Name = "menuItem_ImportData";
            resources.ApplyResources(menuItem_ImportData, "menuItem_ImportData");
            menuItem_ImportData.Click += new System.EventHandler(this.menuItem_ImportData_Click);
            // 
            // menuItem_ExportData
            // 
            menuItem_ExportData.Name = "menuItem_ExportData";
            resources.ApplyResources(menuItem_ExportData, "menuItem_ExportData");
            menuItem_ExportData.Click += new System.EventHandler(this.menuItem_ExportData_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // menuItem_Close
            // 
            menuItem_Close.Name = "menuItem_Close";
            resources.ApplyResources(menuItem_Close, "menuItem_Close");
            menuItem_Close.Click += new System.EventHandler(this.menuItem_Close_Click);
            // 
            // menuItem_Data
            // 
            menuItem_Data.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItem_GenReport,
            menuItem_Export});
            menuItem_Data.Name = "menuItem_Data";
            resources.ApplyResources(menuItem_Data, "menuItem_Data");
            // 
            // menuItem_GenReport
            // 
            menuItem_GenReport.Name = "menuItem_GenReport";
            resources.ApplyResources(menuItem_GenReport, "menuItem_GenReport");
            menuItem_GenReport.Click += new System.EventHandler(this.menuItem_GenReport_Click);
            // 
            // menuItem_Export
            // 
            menuItem_Export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            menuItem_ExportLandXML});
            menuItem_Export.Name = "menuItem_Export";
            resources.ApplyResources(menuItem_Export, "menuItem_Export");
            // 
            // menuItem_ExportLandXML
            // 
            menuItem_ExportLandXML.Name = "menuItem_ExportLandXML";
            resources.ApplyResources(menuItem_ExportLandXML, "menuItem_ExportLandXML");
            menuItem_ExportLandXML.Click += new System.EventHandler(this.menuItem_ExportLandXML_Click);
            // 
            // cb_SpiralType
            // 
            cb_SpiralType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cb_SpiralType.FormattingEnabled = true;
            resources.ApplyResources(cb_SpiralType, "cb_SpiralType");
            cb_SpiralType.Name = "cb_SpiralType";
            cb_SpiralType.SelectedIndexChanged += new System.EventHandler(this.cb_SpiralType_SelectedIndexChanged);
            // 
            // lbl_AlignmentType
            // 
            resources.ApplyResources(lbl_AlignmentType, "lbl_AlignmentType");
            lbl_AlignmentType.Name = "lbl_AlignmentType";
            // 
            // btn_ApplyData
            // 
            resources.ApplyResources(btn_ApplyData, "btn_ApplyData");
            btn_ApplyData.Name = "btn_ApplyData";
            btn_ApplyData.UseVisualStyleBackColor = true;
            btn_ApplyData.Click += new System.EventHandler(this.btn_SaveData_Click);
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // FormRoadWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btn_Close;
            this.Controls.Add(button1);
            this.Controls.Add(btn_ApplyData);
            this.Controls.Add(lbl_AlignmentType);
            this.Controls.Add(cb_SpiralType);
            this.Controls.Add(statusStrip);
            this.Controls.Add(menuStrip);
            this.Controls.Add(btn_Fold);
            this.Controls.Add(btn_Compute);
            this.Controls.Add(grid_StnInfo);
            this.Controls.Add(btn_DeleteAllRow);
            this.Controls.Add(btn_Close);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(txt_Interval);
            this.Controls.Add(lbl_StnInterval);
            this.Controls.Add(txt_StartStn);
            this.Controls.Add(lbl_StartStn);
            this.Controls.Add(btn_RemoveRow);
            this.Controls.Add(btn_InsertRow);
            this.Controls.Add(tab_RoadWiz);
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox2);
            this.Name = "FormRoadWizard";
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.Load += new System.EventHandler(this.RoadWizard_Load);
            this.SizeChanged += new System.EventHandler(this.RoadWizard_SizeChanged);
            this.Shown += new System.EventHandler(this.FormRoadWizard_Shown);
            this.FormClosed += new FormClosedEventHandler(this.RoadWizard_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(grid_StnInfo)).EndInit();
            groupBox2.ResumeLayout(false);
            tabPage_SuperElevation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid_SuperElev)).EndInit();
            tabPage_Logitudinal.ResumeLayout(false);
            tab_Longitudinal.ResumeLayout(false);
            tabPage_VIP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid_Longitudinal)).EndInit();
            tabPage_VarPos.ResumeLayout(false);
            gb_VarPos_StartPoint.ResumeLayout(false);
            gb_VarPos_StartPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_VarPos)).EndInit();
            tabPage_HAlignment.ResumeLayout(false);
            tab_HAlignment.ResumeLayout(false);
            tabPage_IP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid_HAlignment)).EndInit();
            tabPage_InflectionPoint.ResumeLayout(false);
            gb_StartPoint.ResumeLayout(false);
            gb_StartPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(grid_InflectionPoint)).EndInit();
            tab_RoadWiz.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
