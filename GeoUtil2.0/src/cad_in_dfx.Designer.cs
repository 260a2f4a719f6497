namespace GeoUtil2._0
{
    partial class cad_in_dfx
    {
        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // cad_in_dfx
            // 
            this.Name = "cad_in_dfx";
            this.Text = "엑셀 -> DXF";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
