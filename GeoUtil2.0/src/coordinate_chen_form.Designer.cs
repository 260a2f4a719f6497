namespace GeoUtil2._0
{
    partial class coordinate_chen_form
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
            this.coord_label = new System.Windows.Forms.Label();
            this.coord_combo = new System.Windows.Forms.ComboBox();
            this.zone_label = new System.Windows.Forms.Label();
            this.zone_combo = new System.Windows.Forms.ComboBox();
            this.north_label = new System.Windows.Forms.Label();
            this.north_combo = new System.Windows.Forms.ComboBox();
            this.lat_label = new System.Windows.Forms.Label();
            this.lat_text = new System.Windows.Forms.TextBox();
            this.lon_label = new System.Windows.Forms.Label();
            this.lon_text = new System.Windows.Forms.TextBox();
            this.h_label = new System.Windows.Forms.Label();
            this.h_text = new System.Windows.Forms.TextBox();
            this.x_label = new System.Windows.Forms.Label();
            this.x_text = new System.Windows.Forms.TextBox();
            this.y_label = new System.Windows.Forms.Label();
            this.y_text = new System.Windows.Forms.TextBox();
            this.tmh_label = new System.Windows.Forms.Label();
            this.tmh_text = new System.Windows.Forms.TextBox();
            this.to_tm_btn = new DevExpress.XtraEditors.SimpleButton();
            this.to_wgs_btn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // coord_label, coord_combo
            // 
            this.coord_label.Location = new System.Drawing.Point(12, 15);
            this.coord_label.Size = new System.Drawing.Size(60, 18);
            this.coord_label.Text = "좌표계";
            this.coord_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coord_combo.Items.AddRange(new object[] { "GRS80", "BESSEL" });
            this.coord_combo.Location = new System.Drawing.Point(75, 12);
            this.coord_combo.Name = "coord_combo";
            this.coord_combo.Size = new System.Drawing.Size(90, 21);
            // 
            // zone_label, zone_combo
            // 
            this.zone_label.Location = new System.Drawing.Point(180, 15);
            this.zone_label.Size = new System.Drawing.Size(40, 18);
            this.zone_label.Text = "원점";
            this.zone_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zone_combo.Items.AddRange(new object[] { "서부", "중부", "동부", "동해" });
            this.zone_combo.Location = new System.Drawing.Point(222, 12);
            this.zone_combo.Name = "zone_combo";
            this.zone_combo.Size = new System.Drawing.Size(80, 21);
            // 
            // north_label, north_combo
            // 
            this.north_label.Location = new System.Drawing.Point(315, 15);
            this.north_label.Size = new System.Drawing.Size(65, 18);
            this.north_label.Text = "가산 북거";
            this.north_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.north_combo.Items.AddRange(new object[] { "500000", "600000" });
            this.north_combo.Location = new System.Drawing.Point(382, 12);
            this.north_combo.Name = "north_combo";
            this.north_combo.Size = new System.Drawing.Size(90, 21);
            // 
            // WGS84: lat, lon, h
            // 
            this.lat_label.Location = new System.Drawing.Point(12, 52);
            this.lat_label.Size = new System.Drawing.Size(90, 18);
            this.lat_label.Text = "위도 (도)";
            this.lat_text.Location = new System.Drawing.Point(105, 49);
            this.lat_text.Name = "lat_text";
            this.lat_text.Size = new System.Drawing.Size(120, 21);
            this.lon_label.Location = new System.Drawing.Point(12, 80);
            this.lon_label.Size = new System.Drawing.Size(90, 18);
            this.lon_label.Text = "경도 (도)";
            this.lon_text.Location = new System.Drawing.Point(105, 77);
            this.lon_text.Name = "lon_text";
            this.lon_text.Size = new System.Drawing.Size(120, 21);
            this.h_label.Location = new System.Drawing.Point(12, 108);
            this.h_label.Size = new System.Drawing.Size(90, 18);
            this.h_label.Text = "타원체고 (m)";
            this.h_text.Location = new System.Drawing.Point(105, 105);
            this.h_text.Name = "h_text";
            this.h_text.Size = new System.Drawing.Size(120, 21);
            // 
            // TM: x (north), y (east), h
            // 
            this.x_label.Location = new System.Drawing.Point(250, 52);
            this.x_label.Size = new System.Drawing.Size(90, 18);
            this.x_label.Text = "X (북, m)";
            this.x_text.Location = new System.Drawing.Point(345, 49);
            this.x_text.Name = "x_text";
            this.x_text.Size = new System.Drawing.Size(127, 21);
            this.y_label.Location = new System.Drawing.Point(250, 80);
            this.y_label.Size = new System.Drawing.Size(90, 18);
            this.y_label.Text = "Y (동, m)";
            this.y_text.Location = new System.Drawing.Point(345, 77);
            this.y_text.Name = "y_text";
            this.y_text.Size = new System.Drawing.Size(127, 21);
            this.tmh_label.Location = new System.Drawing.Point(250, 108);
            this.tmh_label.Size = new System.Drawing.Size(90, 18);
            this.tmh_label.Text = "높이 (m)";
            this.tmh_text.Location = new System.Drawing.Point(345, 105);
            this.tmh_text.Name = "tmh_text";
            this.tmh_text.Size = new System.Drawing.Size(127, 21);
            // 
            // to_tm_btn, to_wgs_btn
            // 
            this.to_tm_btn.Location = new System.Drawing.Point(12, 140);
            this.to_tm_btn.Name = "to_tm_btn";
            this.to_tm_btn.Size = new System.Drawing.Size(213, 30);
            this.to_tm_btn.Text = "WGS84 -> TM";
            this.to_tm_btn.Click += new System.EventHandler(this.to_tm_btn_Click);
            this.to_wgs_btn.Location = new System.Drawing.Point(250, 140);
            this.to_wgs_btn.Name = "to_wgs_btn";
            this.to_wgs_btn.Size = new System.Drawing.Size(222, 30);
            this.to_wgs_btn.Text = "TM -> WGS84";
            this.to_wgs_btn.Click += new System.EventHandler(this.to_wgs_btn_Click);
            // 
            // coordinate_chen_form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 185);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.coord_label, this.coord_combo, this.zone_label, this.zone_combo, this.north_label, this.north_combo,
                this.lat_label, this.lat_text, this.lon_label, this.lon_text, this.h_label, this.h_text,
                this.x_label, this.x_text, this.y_label, this.y_text, this.tmh_label, this.tmh_text,
                this.to_tm_btn, this.to_wgs_btn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "coordinate_chen_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label coord_label;
        private System.Windows.Forms.ComboBox coord_combo;
        private System.Windows.Forms.Label zone_label;
        private System.Windows.Forms.ComboBox zone_combo;
        private System.Windows.Forms.Label north_label;
        private System.Windows.Forms.ComboBox north_combo;
        private System.Windows.Forms.Label lat_label;
        private System.Windows.Forms.TextBox lat_text;
        private System.Windows.Forms.Label lon_label;
        private System.Windows.Forms.TextBox lon_text;
        private System.Windows.Forms.Label h_label;
        private System.Windows.Forms.TextBox h_text;
        private System.Windows.Forms.Label x_label;
        private System.Windows.Forms.TextBox x_text;
        private System.Windows.Forms.Label y_label;
        private System.Windows.Forms.TextBox y_text;
        private System.Windows.Forms.Label tmh_label;
        private System.Windows.Forms.TextBox tmh_text;
        private DevExpress.XtraEditors.SimpleButton to_tm_btn;
        private DevExpress.XtraEditors.SimpleButton to_wgs_btn;
    }
}
