namespace GeoUtil2._0
{
    partial class kml_old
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kml_old));
            this.filename_label = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.kml_btn = new DevExpress.XtraEditors.SimpleButton();
            this.file_view_check = new DevExpress.XtraEditors.CheckEdit();
            this.ppl_btn = new DevExpress.XtraEditors.SimpleButton();
            this.pp_btn = new DevExpress.XtraEditors.SimpleButton();
            this.p_btn = new DevExpress.XtraEditors.SimpleButton();
            this.l_btn = new DevExpress.XtraEditors.SimpleButton();
            this.pl_btn = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.file_view_check.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // filename_label
            // 
            resources.ApplyResources(this.filename_label, "filename_label");
            this.filename_label.Name = "filename_label";
            // 
            // label
            // 
            resources.ApplyResources(this.label, "label");
            this.label.Name = "label";
            // 
            // kml_btn
            // 
            this.kml_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            resources.ApplyResources(this.kml_btn, "kml_btn");
            this.kml_btn.Name = "kml_btn";
            // 
            // file_view_check
            // 
            resources.ApplyResources(this.file_view_check, "file_view_check");
            this.file_view_check.Name = "file_view_check";
            this.file_view_check.Properties.Caption = resources.GetString("file_view_check.Properties.Caption");
            this.file_view_check.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
            this.file_view_check.CheckedChanged += new System.EventHandler(this.file_view_check_CheckedChanged);
            // 
            // ppl_btn
            // 
            resources.ApplyResources(this.ppl_btn, "ppl_btn");
            this.ppl_btn.Name = "ppl_btn";
            this.ppl_btn.Click += new System.EventHandler(this.kml_);
            // 
            // pp_btn
            // 
            resources.ApplyResources(this.pp_btn, "pp_btn");
            this.pp_btn.Name = "pp_btn";
            this.pp_btn.Click += new System.EventHandler(this.kml_);
            // 
            // p_btn
            // 
            resources.ApplyResources(this.p_btn, "p_btn");
            this.p_btn.Name = "p_btn";
            this.p_btn.Click += new System.EventHandler(this.kml_);
            // 
            // l_btn
            // 
            resources.ApplyResources(this.l_btn, "l_btn");
            this.l_btn.Name = "l_btn";
            this.l_btn.Click += new System.EventHandler(this.kml_);
            // 
            // pl_btn
            // 
            resources.ApplyResources(this.pl_btn, "pl_btn");
            this.pl_btn.Name = "pl_btn";
            this.pl_btn.Click += new System.EventHandler(this.kml_);
            // 
            // kml_old
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pl_btn);
            this.Controls.Add(this.l_btn);
            this.Controls.Add(this.p_btn);
            this.Controls.Add(this.pp_btn);
            this.Controls.Add(this.ppl_btn);
            this.Controls.Add(this.file_view_check);
            this.Controls.Add(this.filename_label);
            this.Controls.Add(this.label);
            this.Controls.Add(this.kml_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "kml_old";
            this.Load += new System.EventHandler(this.kml_old_Load);
            ((System.ComponentModel.ISupportInitialize)(this.file_view_check.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label filename_label;
        private System.Windows.Forms.Label label;
        private DevExpress.XtraEditors.SimpleButton kml_btn;
        private DevExpress.XtraEditors.CheckEdit file_view_check;
        private DevExpress.XtraEditors.SimpleButton ppl_btn;
        private DevExpress.XtraEditors.SimpleButton pp_btn;
        private DevExpress.XtraEditors.SimpleButton p_btn;
        private DevExpress.XtraEditors.SimpleButton l_btn;
        private DevExpress.XtraEditors.SimpleButton pl_btn;
    }
}
