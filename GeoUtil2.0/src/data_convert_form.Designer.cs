namespace GeoUtil2._0
{
    partial class data_convert_form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(data_convert_form));
            this.file_conver_btn = new DevExpress.XtraEditors.SimpleButton();
            this.coordi_conver_btn = new DevExpress.XtraEditors.SimpleButton();
            this.convertor_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.excelTOdxf = new System.Windows.Forms.ToolStripMenuItem();
            this.dxfTOgsf = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_calvalue = new DevExpress.XtraEditors.SimpleButton();
            this.convertor_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // file_conver_btn
            // 
            resources.ApplyResources(this.file_conver_btn, "file_conver_btn");
            this.file_conver_btn.Name = "file_conver_btn";
            this.file_conver_btn.Click += new System.EventHandler(this.file_conver_btn_Click);
            // 
            // coordi_conver_btn
            // 
            resources.ApplyResources(this.coordi_conver_btn, "coordi_conver_btn");
            this.coordi_conver_btn.Name = "coordi_conver_btn";
            this.coordi_conver_btn.Click += new System.EventHandler(this.coordi_conver_btn_Click);
            // 
            // convertor_menu
            // 
            this.convertor_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelTOdxf,
            this.dxfTOgsf});
            this.convertor_menu.Name = "convertor_menu";
            resources.ApplyResources(this.convertor_menu, "convertor_menu");
            // 
            // excelTOdxf
            // 
            this.excelTOdxf.Name = "excelTOdxf";
            resources.ApplyResources(this.excelTOdxf, "excelTOdxf");
            this.excelTOdxf.Click += new System.EventHandler(this.excelTOdxf_Click);
            // 
            // dxfTOgsf
            // 
            this.dxfTOgsf.Name = "dxfTOgsf";
            resources.ApplyResources(this.dxfTOgsf, "dxfTOgsf");
            this.dxfTOgsf.Click += new System.EventHandler(this.dxfTOgsf_Click);
            // 
            // btn_calvalue
            // 
            resources.ApplyResources(this.btn_calvalue, "btn_calvalue");
            this.btn_calvalue.Name = "btn_calvalue";
            this.btn_calvalue.Click += new System.EventHandler(this.btn_calvalue_Click);
            // 
            // data_convert_form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_calvalue);
            this.Controls.Add(this.file_conver_btn);
            this.Controls.Add(this.coordi_conver_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "data_convert_form";
            this.Load += new System.EventHandler(this.data_convert_form_Load);
            this.convertor_menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private DevExpress.XtraEditors.SimpleButton file_conver_btn;
        private DevExpress.XtraEditors.SimpleButton coordi_conver_btn;
        private System.Windows.Forms.ContextMenuStrip convertor_menu;
        private System.Windows.Forms.ToolStripMenuItem excelTOdxf;
        private System.Windows.Forms.ToolStripMenuItem dxfTOgsf;
        private DevExpress.XtraEditors.SimpleButton btn_calvalue;
    }
}
