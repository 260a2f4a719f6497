namespace GeoUtil2._0
{
    partial class SHP_form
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
            this.label = new System.Windows.Forms.Label();
            this.filename_label = new System.Windows.Forms.Label();
            this.save_title_label = new System.Windows.Forms.Label();
            this.save_label = new System.Windows.Forms.Label();
            this.shp_btn = new DevExpress.XtraEditors.SimpleButton();
            this.setting_btn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(12, 15);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(80, 18);
            this.label.Text = "작업할 파일 :";
            // 
            // filename_label
            // 
            this.filename_label.Location = new System.Drawing.Point(95, 15);
            this.filename_label.Name = "filename_label";
            this.filename_label.Size = new System.Drawing.Size(280, 18);
            // 
            // save_title_label
            // 
            this.save_title_label.Location = new System.Drawing.Point(12, 40);
            this.save_title_label.Name = "save_title_label";
            this.save_title_label.Size = new System.Drawing.Size(80, 18);
            this.save_title_label.Text = "저장 위치 :";
            // 
            // save_label
            // 
            this.save_label.Location = new System.Drawing.Point(95, 40);
            this.save_label.Name = "save_label";
            this.save_label.Size = new System.Drawing.Size(280, 36);
            // 
            // shp_btn
            // 
            this.shp_btn.Location = new System.Drawing.Point(12, 85);
            this.shp_btn.Name = "shp_btn";
            this.shp_btn.Size = new System.Drawing.Size(175, 30);
            this.shp_btn.Text = "SHP 생성";
            this.shp_btn.Click += new System.EventHandler(this.shp_btn_Click);
            // 
            // setting_btn
            // 
            this.setting_btn.Location = new System.Drawing.Point(200, 85);
            this.setting_btn.Name = "setting_btn";
            this.setting_btn.Size = new System.Drawing.Size(175, 30);
            this.setting_btn.Text = "사용자정의 설정";
            this.setting_btn.Click += new System.EventHandler(this.setting_btn_Click);
            // 
            // SHP_form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 130);
            this.Controls.Add(this.setting_btn);
            this.Controls.Add(this.shp_btn);
            this.Controls.Add(this.save_label);
            this.Controls.Add(this.save_title_label);
            this.Controls.Add(this.filename_label);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SHP_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SHP_form_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label filename_label;
        private System.Windows.Forms.Label save_title_label;
        private System.Windows.Forms.Label save_label;
        private DevExpress.XtraEditors.SimpleButton shp_btn;
        private DevExpress.XtraEditors.SimpleButton setting_btn;
    }
}
