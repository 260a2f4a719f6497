namespace GeoUtil2._0
{
    partial class KML_form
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KML_form));
            this.filename_label = new System.Windows.Forms.Label();
            this.label = new System.Windows.Forms.Label();
            this.kml_btn = new DevExpress.XtraEditors.SimpleButton();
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
            this.kml_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.kml_btn, "kml_btn");
            this.kml_btn.Name = "kml_btn";
            this.kml_btn.Click += new System.EventHandler(this.kml_btn_Click);
            // 
            // KML_form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filename_label);
            this.Controls.Add(this.label);
            this.Controls.Add(this.kml_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "KML_form";
            this.Load += new System.EventHandler(this.KML_form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label filename_label;
        private System.Windows.Forms.Label label;
        private DevExpress.XtraEditors.SimpleButton kml_btn;
    }
}
