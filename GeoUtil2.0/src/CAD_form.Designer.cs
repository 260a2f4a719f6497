namespace GeoUtil2._0
{
    partial class CAD_form
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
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
            string[] colors = new string[] { "Red", "Yellow", "Green", "Cyan", "Blue", "Magenta", "White" };
            this.label = new System.Windows.Forms.Label();
            this.filename_label = new System.Windows.Forms.Label();
            this.option_group = new System.Windows.Forms.GroupBox();
            this.mark_label = new System.Windows.Forms.Label();
            this.mark_combo = new System.Windows.Forms.ComboBox();
            this.point_label = new System.Windows.Forms.Label();
            this.point_color = new System.Windows.Forms.ComboBox();
            this.name_check = new System.Windows.Forms.CheckBox();
            this.name_color = new System.Windows.Forms.ComboBox();
            this.elev_check = new System.Windows.Forms.CheckBox();
            this.elev_color = new System.Windows.Forms.ComboBox();
            this.code_check = new System.Windows.Forms.CheckBox();
            this.code_color = new System.Windows.Forms.ComboBox();
            this.line_check = new System.Windows.Forms.CheckBox();
            this.line_color = new System.Windows.Forms.ComboBox();
            this.text_label = new System.Windows.Forms.Label();
            this.text_spin = new System.Windows.Forms.NumericUpDown();
            this.size_label = new System.Windows.Forms.Label();
            this.size_spin = new System.Windows.Forms.NumericUpDown();
            this.digit_label = new System.Windows.Forms.Label();
            this.digit_spin = new System.Windows.Forms.NumericUpDown();
            this.dim_combo = new System.Windows.Forms.ComboBox();
            this.save_label = new System.Windows.Forms.Label();
            this.save_path_text = new System.Windows.Forms.TextBox();
            this.path_btn = new System.Windows.Forms.Button();
            this.file_view_check = new DevExpress.XtraEditors.CheckEdit();
            this.dxf_btn = new DevExpress.XtraEditors.SimpleButton();
            this.script_btn = new DevExpress.XtraEditors.SimpleButton();
            this.option_group.SuspendLayout();
            this.SuspendLayout();
            // 
            // label, filename_label
            // 
            this.label.Location = new System.Drawing.Point(12, 12);
            this.label.Size = new System.Drawing.Size(60, 18);
            this.label.Text = "파일명 :";
            this.filename_label.Location = new System.Drawing.Point(76, 12);
            this.filename_label.Size = new System.Drawing.Size(272, 18);
            // 
            // option_group: mark and colours on the left, sizes and 2D/3D on the right
            // 
            this.option_group.Location = new System.Drawing.Point(12, 36);
            this.option_group.Size = new System.Drawing.Size(336, 190);
            this.option_group.Text = "DXF 옵션";
            this.option_group.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.mark_label, this.mark_combo, this.point_label, this.point_color, this.name_check, this.name_color,
                this.elev_check, this.elev_color, this.code_check, this.code_color, this.line_check, this.line_color,
                this.text_label, this.text_spin, this.size_label, this.size_spin, this.digit_label, this.digit_spin, this.dim_combo });
            this.mark_label.Location = new System.Drawing.Point(10, 24);
            this.mark_label.Size = new System.Drawing.Size(96, 18);
            this.mark_label.Text = "포인트 모양";
            this.mark_combo.Location = new System.Drawing.Point(110, 20);
            this.mark_combo.Size = new System.Drawing.Size(96, 21);
            this.mark_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mark_combo.Items.AddRange(new object[] { "X", "점", "원", "사각형", "X+원", "X+사각형" });
            this.point_label.Location = new System.Drawing.Point(10, 52);
            this.point_label.Size = new System.Drawing.Size(96, 18);
            this.point_label.Text = "포인트";
            this.name_check.Location = new System.Drawing.Point(10, 78);
            this.name_check.Size = new System.Drawing.Size(96, 20);
            this.name_check.Text = "포인트명";
            this.elev_check.Location = new System.Drawing.Point(10, 104);
            this.elev_check.Size = new System.Drawing.Size(96, 20);
            this.elev_check.Text = "표고";
            this.code_check.Location = new System.Drawing.Point(10, 130);
            this.code_check.Size = new System.Drawing.Size(96, 20);
            this.code_check.Text = "코드명";
            this.line_check.Location = new System.Drawing.Point(10, 156);
            this.line_check.Size = new System.Drawing.Size(96, 20);
            this.line_check.Text = "코드 연결선";
            System.Windows.Forms.ComboBox[] color_combos = { this.point_color, this.name_color, this.elev_color, this.code_color, this.line_color };
            for (int i = 0; i < color_combos.Length; i++)
            {
                color_combos[i].Location = new System.Drawing.Point(110, 48 + 26 * i);
                color_combos[i].Size = new System.Drawing.Size(96, 21);
                color_combos[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                color_combos[i].Items.AddRange(colors);
            }
            this.text_label.Location = new System.Drawing.Point(222, 20);
            this.text_label.Size = new System.Drawing.Size(104, 18);
            this.text_label.Text = "문자 크기";
            this.text_spin.Location = new System.Drawing.Point(222, 38);
            this.text_spin.Size = new System.Drawing.Size(104, 21);
            this.text_spin.DecimalPlaces = 1;
            this.text_spin.Increment = 0.1M;
            this.size_label.Location = new System.Drawing.Point(222, 64);
            this.size_label.Size = new System.Drawing.Size(104, 18);
            this.size_label.Text = "포인트 크기";
            this.size_spin.Location = new System.Drawing.Point(222, 82);
            this.size_spin.Size = new System.Drawing.Size(104, 21);
            this.size_spin.DecimalPlaces = 1;
            this.size_spin.Increment = 0.1M;
            this.digit_label.Location = new System.Drawing.Point(222, 108);
            this.digit_label.Size = new System.Drawing.Size(104, 18);
            this.digit_label.Text = "표고 자리수";
            this.digit_spin.Location = new System.Drawing.Point(222, 126);
            this.digit_spin.Size = new System.Drawing.Size(104, 21);
            this.digit_spin.Maximum = 15;
            this.dim_combo.Location = new System.Drawing.Point(222, 155);
            this.dim_combo.Size = new System.Drawing.Size(104, 21);
            this.dim_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dim_combo.Items.AddRange(new object[] { "2D", "3D" });
            // 
            // save_label, save_path_text, path_btn
            // 
            this.save_label.Location = new System.Drawing.Point(12, 238);
            this.save_label.Size = new System.Drawing.Size(64, 18);
            this.save_label.Text = "저장 경로";
            this.save_path_text.Location = new System.Drawing.Point(76, 235);
            this.save_path_text.Size = new System.Drawing.Size(236, 21);
            this.path_btn.Location = new System.Drawing.Point(316, 234);
            this.path_btn.Size = new System.Drawing.Size(32, 23);
            this.path_btn.Text = "...";
            this.path_btn.Click += new System.EventHandler(this.path_btn_Click);
            // 
            // file_view_check
            // 
            this.file_view_check.Location = new System.Drawing.Point(12, 270);
            this.file_view_check.Size = new System.Drawing.Size(120, 20);
            this.file_view_check.Text = "생성 후 바로보기";
            // 
            // dxf_btn, script_btn
            // 
            this.dxf_btn.Location = new System.Drawing.Point(140, 266);
            this.dxf_btn.Size = new System.Drawing.Size(100, 28);
            this.dxf_btn.Text = "DXF 생성";
            this.dxf_btn.Click += new System.EventHandler(this.dxf_btn_Click);
            this.script_btn.Location = new System.Drawing.Point(248, 266);
            this.script_btn.Size = new System.Drawing.Size(100, 28);
            this.script_btn.Text = "스크립트 생성";
            this.script_btn.Click += new System.EventHandler(this.script_btn_Click);
            // 
            // CAD_form
            // 
            this.ClientSize = new System.Drawing.Size(360, 306);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label, this.filename_label, this.option_group, this.save_label, this.save_path_text, this.path_btn,
                this.file_view_check, this.dxf_btn, this.script_btn });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CAD_form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAD 변환";
            this.Load += new System.EventHandler(this.CAD_form_Load);
            this.option_group.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Label filename_label;
        private System.Windows.Forms.GroupBox option_group;
        private System.Windows.Forms.Label mark_label;
        private System.Windows.Forms.ComboBox mark_combo;
        private System.Windows.Forms.Label point_label;
        private System.Windows.Forms.ComboBox point_color;
        private System.Windows.Forms.CheckBox name_check;
        private System.Windows.Forms.ComboBox name_color;
        private System.Windows.Forms.CheckBox elev_check;
        private System.Windows.Forms.ComboBox elev_color;
        private System.Windows.Forms.CheckBox code_check;
        private System.Windows.Forms.ComboBox code_color;
        private System.Windows.Forms.CheckBox line_check;
        private System.Windows.Forms.ComboBox line_color;
        private System.Windows.Forms.Label text_label;
        private System.Windows.Forms.NumericUpDown text_spin;
        private System.Windows.Forms.Label size_label;
        private System.Windows.Forms.NumericUpDown size_spin;
        private System.Windows.Forms.Label digit_label;
        private System.Windows.Forms.NumericUpDown digit_spin;
        private System.Windows.Forms.ComboBox dim_combo;
        private System.Windows.Forms.Label save_label;
        private System.Windows.Forms.TextBox save_path_text;
        private System.Windows.Forms.Button path_btn;
        private DevExpress.XtraEditors.CheckEdit file_view_check;
        private DevExpress.XtraEditors.SimpleButton dxf_btn;
        private DevExpress.XtraEditors.SimpleButton script_btn;
    }
}
