namespace GeoUtil2._0
{
    partial class WarningImageForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningImageForm));
            this.PB_WARNING = new System.Windows.Forms.PictureBox();
            this.CKB_NOTSEETHIS = new System.Windows.Forms.CheckBox();
            this.LB_CLOSE = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PB_WARNING)).BeginInit();
            this.SuspendLayout();
            // 
            // PB_WARNING
            // 
            this.PB_WARNING.Location = new System.Drawing.Point(12, 12);
            this.PB_WARNING.Name = "PB_WARNING";
            this.PB_WARNING.Size = new System.Drawing.Size(410, 221);
            this.PB_WARNING.TabIndex = 0;
            this.PB_WARNING.TabStop = false;
            this.PB_WARNING.Click += new System.EventHandler(this.PB_WARNING_Click);
            // 
            // CKB_NOTSEETHIS
            // 
            this.CKB_NOTSEETHIS.AutoSize = true;
            this.CKB_NOTSEETHIS.Location = new System.Drawing.Point(234, 239);
            this.CKB_NOTSEETHIS.Name = "CKB_NOTSEETHIS";
            this.CKB_NOTSEETHIS.Size = new System.Drawing.Size(188, 16);
            this.CKB_NOTSEETHIS.TabIndex = 1;
            this.CKB_NOTSEETHIS.Text = "이 창을 더이상 보지 않습니다.";
            this.CKB_NOTSEETHIS.UseVisualStyleBackColor = true;
            this.CKB_NOTSEETHIS.CheckedChanged += new System.EventHandler(this.CKB_NOTSEETHIS_CheckedChanged);
            // 
            // LB_CLOSE
            // 
            this.LB_CLOSE.AutoSize = true;
            this.LB_CLOSE.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.LB_CLOSE.Location = new System.Drawing.Point(10, 240);
            this.LB_CLOSE.Name = "LB_CLOSE";
            this.LB_CLOSE.Size = new System.Drawing.Size(163, 11);
            this.LB_CLOSE.TabIndex = 2;
            this.LB_CLOSE.Text = "그림을 클릭하면 창이 닫힙니다.";
            // 
            // WarningImageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 262);
            this.ControlBox = false;
            this.Controls.Add(this.LB_CLOSE);
            this.Controls.Add(this.CKB_NOTSEETHIS);
            this.Controls.Add(this.PB_WARNING);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WarningImageForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "주의 사항";
            this.Load += new System.EventHandler(this.WarningImageForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PB_WARNING)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PB_WARNING;
        private System.Windows.Forms.CheckBox CKB_NOTSEETHIS;
        private System.Windows.Forms.Label LB_CLOSE;





    }
}
