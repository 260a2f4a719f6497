using DevExpress.LookAndFeel;
namespace GeoUtil2._0
{
    partial class Excel_form
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Excel_form));
            this.point_report = new DevExpress.XtraEditors.SimpleButton();
            this.cadastral = new DevExpress.XtraEditors.SimpleButton();
            this.Cadastre_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Cadastre_report = new System.Windows.Forms.ToolStripMenuItem();
            this.survey_report = new System.Windows.Forms.ToolStripMenuItem();
            this.height_report = new System.Windows.Forms.ToolStripMenuItem();
            this.custom = new DevExpress.XtraEditors.SimpleButton();
            this.label = new System.Windows.Forms.Label();
            this.filename_label = new System.Windows.Forms.Label();
            this.file_view_check = new DevExpress.XtraEditors.CheckEdit();
            this.excel_progressbar = new DevExpress.XtraEditors.ProgressBarControl();
            this.setting_btn = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.point_report_2 = new DevExpress.XtraEditors.SimpleButton();
            this.Cadastre_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.file_view_check.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.excel_progressbar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // point_report
            // 
            resources.ApplyResources(this.point_report, "point_report");
            this.point_report.LookAndFeel.UseDefaultLookAndFeel = false;
            this.point_report.Name = "point_report";
            this.point_report.Click += new System.EventHandler(this.point_report_Click);
            // 
            // cadastral
            // 
            this.cadastral.ContextMenuStrip = this.Cadastre_menu;
            resources.ApplyResources(this.cadastral, "cadastral");
            this.cadastral.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cadastral.Name = "cadastral";
            this.cadastral.Click += new System.EventHandler(this.cadastral_Click);
            // 
            // Cadastre_menu
            // 
            this.Cadastre_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cadastre_report,
            this.survey_report,
            this.height_report});
            this.Cadastre_menu.Name = "Cadastre_menu";
            resources.ApplyResources(this.Cadastre_menu, "Cadastre_menu");
            // 
            // Cadastre_report
            // 
            this.Cadastre_report.Name = "Cadastre_report";
            resources.ApplyResources(this.Cadastre_report, "Cadastre_report");
            this.Cadastre_report.Click += new System.EventHandler(this.Cadastre_report_Click);
            // 
            // survey_report
            // 
            this.survey_report.Name = "survey_report";
            resources.ApplyResources(this.survey_report, "survey_report");
            this.survey_report.Click += new System.EventHandler(this.survey_report_Click);
            // 
            // height_report
            // 
            this.height_report.Name = "height_report";
            resources.ApplyResources(this.height_report, "height_report");
            this.height_report.Click += new System.EventHandler(this.height_report_Click);
            // 
            // custom
            // 
            resources.ApplyResources(this.custom, "custom");
            this.custom.LookAndFeel.UseDefaultLookAndFeel = false;
            this.custom.Name = "custom";
            this.custom.Click += new System.EventHandler(this.custom_Click);
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // filename_label
            // 
            resources.ApplyResources(this.filename_label, "filename_label");
            this.filename_label.Name = "filename_label";
            // 
            // file_view_check
            // 
            resources.ApplyResources(this.file_view_check, "file_view_check");
            this.file_view_check.Name = "file_view_check";
            this.file_view_check.Properties.Caption = resources.GetString("file_view_check.Properties.Caption");
            this.file_view_check.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
            this.file_view_check.CheckedChanged += new System.EventHandler(this.file_view_check_CheckedChanged);
            // 
            // excel_progressbar
            // 
            resources.ApplyResources(this.excel_progressbar, "excel_progressbar");
            this.excel_progressbar.Name = "excel_progressbar";
            this.excel_progressbar.Properties.LookAndFeel.SkinName = "Metropolis";
            this.excel_progressbar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // setting_btn
            // 
            this.setting_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.setting_btn.Image = ((System.Drawing.Image)(resources.GetObject("setting_btn.Image")));
            this.setting_btn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.setting_btn, "setting_btn");
            this.setting_btn.Name = "setting_btn";
            this.setting_btn.Click += new System.EventHandler(this.setting_btn_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // point_report_2
            // 
            this.point_report_2.ContextMenuStrip = this.Cadastre_menu;
            resources.ApplyResources(this.point_report_2, "point_report_2");
            this.point_report_2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.point_report_2.Name = "point_report_2";
            this.point_report_2.Click += new System.EventHandler(this.point_report_2_Click);
            // 
            // Excel_form
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("Excel_form.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.point_report_2);
            this.Controls.Add(this.excel_progressbar);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.file_view_check);
            this.Controls.Add(this.filename_label);
            this.Controls.Add(this.label);
            this.Controls.Add(this.cadastral);
            this.Controls.Add(this.custom);
            this.Controls.Add(this.point_report);
            this.Controls.Add(this.setting_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Excel_form";
            this.Load += new System.EventHandler(this.Excel_form_Load);
            this.Cadastre_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.file_view_check.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.excel_progressbar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton point_report;
        private DevExpress.XtraEditors.SimpleButton setting_btn;
        private DevExpress.XtraEditors.SimpleButton cadastral;
        private DevExpress.XtraEditors.SimpleButton custom;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label filename_label;
        private DevExpress.XtraEditors.CheckEdit file_view_check;
        private DevExpress.XtraEditors.ProgressBarControl excel_progressbar;
        private System.Windows.Forms.ContextMenuStrip Cadastre_menu;
        private System.Windows.Forms.ToolStripMenuItem Cadastre_report;
        private System.Windows.Forms.ToolStripMenuItem survey_report;
        private System.Windows.Forms.ToolStripMenuItem height_report;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton point_report_2;

    }
}
