namespace GeoUtil2._0
{
    partial class google_map_view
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
            this.map_label = new System.Windows.Forms.Label();
            this.view_btn = new DevExpress.XtraEditors.SimpleButton();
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
            // map_label
            // 
            this.map_label.Location = new System.Drawing.Point(12, 40);
            this.map_label.Name = "map_label";
            this.map_label.Size = new System.Drawing.Size(363, 36);
            // 
            // view_btn
            // 
            this.view_btn.Location = new System.Drawing.Point(12, 85);
            this.view_btn.Name = "view_btn";
            this.view_btn.Size = new System.Drawing.Size(363, 30);
            this.view_btn.Text = "지도에서 보기";
            this.view_btn.Click += new System.EventHandler(this.view_btn_Click);
            // 
            // google_map_view
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 130);
            this.Controls.Add(this.view_btn);
            this.Controls.Add(this.map_label);
            this.Controls.Add(this.filename_label);
            this.Controls.Add(this.label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "google_map_view";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.google_map_view_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label filename_label;
        private System.Windows.Forms.Label map_label;
        private DevExpress.XtraEditors.SimpleButton view_btn;
    }
}
