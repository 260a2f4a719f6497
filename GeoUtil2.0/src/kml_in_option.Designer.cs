namespace GeoUtil2._0
{
    partial class kml_in_option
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
            this.kml_option = new DevExpress.XtraEditors.RadioGroup();
            this.chen_btn = new DevExpress.XtraEditors.SimpleButton();
            this.cancle_btn = new DevExpress.XtraEditors.SimpleButton();
            this.file_view_check = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.kml_option.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_view_check.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // kml_option
            // 
            this.kml_option.Dock = System.Windows.Forms.DockStyle.Top;
            this.kml_option.Location = new System.Drawing.Point(0, 0);
            this.kml_option.Name = "kml_option";
            this.kml_option.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "이름 + 아이콘 + 라인연결"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "아이콘 + 라인연결"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "이름"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "아이콘"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "라인연결")});
            this.kml_option.Size = new System.Drawing.Size(250, 230);
            this.kml_option.TabIndex = 0;
            // 
            // chen_btn
            // 
            this.chen_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.chen_btn.Location = new System.Drawing.Point(136, 238);
            this.chen_btn.Name = "chen_btn";
            this.chen_btn.Size = new System.Drawing.Size(49, 23);
            this.chen_btn.TabIndex = 1;
            this.chen_btn.Text = "변환";
            this.chen_btn.Click += new System.EventHandler(this.chen_btn_Click);
            // 
            // cancle_btn
            // 
            this.cancle_btn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.cancle_btn.Location = new System.Drawing.Point(191, 238);
            this.cancle_btn.Name = "cancle_btn";
            this.cancle_btn.Size = new System.Drawing.Size(49, 23);
            this.cancle_btn.TabIndex = 2;
            this.cancle_btn.Text = "취소";
            // 
            // file_view_check
            // 
            this.file_view_check.Location = new System.Drawing.Point(11, 240);
            this.file_view_check.Name = "file_view_check";
            this.file_view_check.Properties.Caption = "생성 후 바로보기";
            this.file_view_check.Size = new System.Drawing.Size(119, 19);
            this.file_view_check.TabIndex = 3;
            // 
            // kml_in_option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 273);
            this.Controls.Add(this.file_view_check);
            this.Controls.Add(this.cancle_btn);
            this.Controls.Add(this.chen_btn);
            this.Controls.Add(this.kml_option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "kml_in_option";
            this.ShowIcon = false;
            this.Text = "KML 설정";
            this.Load += new System.EventHandler(this.kml_in_option_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kml_option.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.file_view_check.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.RadioGroup kml_option;
        private DevExpress.XtraEditors.SimpleButton chen_btn;
        private DevExpress.XtraEditors.SimpleButton cancle_btn;
        private DevExpress.XtraEditors.CheckEdit file_view_check;
    }
}
