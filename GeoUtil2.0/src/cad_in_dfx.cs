using System;
using OpenNETCF.Desktop.Communication;

namespace GeoUtil2._0
{
    /// <summary>
    /// Excel -> DXF: the CAD dialog on a workbook of points instead of a job.
    /// </summary>
    public partial class cad_in_dfx : CAD_form
    {
        public cad_in_dfx(string mode, string xls_name, RAPI tmp_api, bool tmp_pcNpda)
            : base(xls_name, tmp_api, tmp_pcNpda)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each row under the header of the first sheet is a point: 포인트명, X(N), Y(E), Z(h) and
        /// 코드명, the columns of the point report's first sheet. Rows whose coordinates are not
        /// numbers ("-" for a point without grid coordinates) are left out.
        /// </summary>
        protected override void cad_write(string job, string out_path, string type, string sel, bool fTXT, bool fPoint, bool fLine, bool fPolyline,
            decimal fTextsize, decimal fCirscale, decimal fLtscale, int layerType)
        {
            TransDXF dxf = new TransDXF(out_path);
            double x, y, z;
            foreach (string[] row in JobXML.readExcel(job))
            {
                if (row.Length > 3 && double.TryParse(row[1], out x) && double.TryParse(row[2], out y) && double.TryParse(row[3], out z))
                {
                    dxf.AddPoint(row[0], x, y, z, (row.Length > 4) ? row[4] : "");
                }
            }
            new file_make_C().Write_CAD(dxf, type, sel, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType);
        }
    }
}
