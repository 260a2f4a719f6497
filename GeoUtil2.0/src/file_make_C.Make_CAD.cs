using System;
using System.IO;
using System.Runtime.InteropServices;

namespace GeoUtil2._0
{
    /// <summary>
    /// Report choices passed to Make_Excel (Excel_form's buttons 1 to 5, the fast output 1 and 2)
    /// and the type_choice that asks for a progress step per written row.
    /// </summary>
    enum file_make
    {
        EXPORT_PN = 1,
        EXPORT_USER = 2,
        EXPOPRT_CAD = 3,
        EXPOPRT_NEWPT = 4,
        EXPORT_ALL = 5,
        Write_plus = 1
    }

    partial class file_make_C
    {
        /// <summary>
        /// Raises Update once; Excel_form draws one progress step for each.
        /// </summary>
        private void ProcBar__PerformStep()
        {
            if (updateHandler != null)
            {
                updateHandler();
            }
        }

        /// <summary>
        /// The older Make_Excel_back20140205 steps the progress bar through this delegate.
        /// </summary>
        private UpdateDelegate GetRownum
        {
            get { return ProcBar__PerformStep; }
        }

        /// <summary>
        /// Releases an Excel object. A failure (an object that is no COM object) is ignored so the
        /// caller always finishes.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the job to a DXF ("DXF", through the template GeoLayer.dxf) or to a CAD script
        /// ("SCRIPT"). SelObject is the point mark and the point, name, elevation, code and line
        /// colours joined by '|' as Main_form_cc.option_ok gives them; fTXT, fPoint, fLine and
        /// fPolyline show the name, elevation and code texts and the code lines; fLtscale is the
        /// number of elevation decimals and layerType 2 or 3 the dimension. An STF job's DXF holds
        /// its point, line and area layers (TransDXF_ForSTF, template GISLayer.dxf).
        /// </summary>
        public void Make_CAD(string strInputFileName, string strOutputFileName, JobXML _jobXml, string type, string SelObject,
            bool fTXT, bool fPoint, bool fLine, bool fPolyline, decimal fTextsize, decimal fCirscale, decimal fLtscale, int layerType, int type_choice)
        {
            if (Path.GetExtension(strInputFileName).ToLower() == ".stf" && type == "DXF")
            {
                kml_old stf = new kml_old(strInputFileName, rapi, false);
                stf.ReadShpAndConvertDXF(new LayerList().GetFileList(strInputFileName, Path.GetDirectoryName(strInputFileName) + "\\"));
                TransDXF_ForSTF stfDxf = new TransDXF_ForSTF(strInputFileName, strOutputFileName, stf.pointSet, stf.polylineSet, stf.polygonSet, stf.pointInfo, stf.polylineInfo, stf.polygonInfo);
                stf.Dispose();
                Set_CAD_Option(stfDxf, SelObject, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType);
                stfDxf.MakeDXF();
                return;
            }

            TransDXF dxf = new TransDXF(strOutputFileName);
            for (int i = 0; i < _jobXml.PointList.COUNT; i++)
            {
                _jobXml.PointList.GetPoint(i, out pnt);
                // X is the grid north and Y the east, as TransDXF writes them.
                dxf.AddPoint(pnt.Name, pnt.Grid.North, pnt.Grid.East, pnt.Grid.Elevation, pnt.Code);
            }
            Write_CAD(dxf, type, SelObject, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType);
        }

        /// <summary>
        /// Applies the options to the points already added to dxf and writes the DXF or script.
        /// </summary>
        internal void Write_CAD(TransDXF dxf, string type, string SelObject,
            bool fTXT, bool fPoint, bool fLine, bool fPolyline, decimal fTextsize, decimal fCirscale, decimal fLtscale, int layerType)
        {
            Set_CAD_Option(dxf, SelObject, fTXT, fPoint, fLine, fPolyline, fTextsize, fCirscale, fLtscale, layerType);
            if (type == "SCRIPT")
            {
                dxf.MakeCadScript();
            }
            else
            {
                dxf.MakeDXF();
            }
        }

        /// <summary>
        /// TransDXF and TransDXF_ForSTF carry the same option properties; they are set by name.
        /// </summary>
        private void Set_CAD_Option(object dxf, string SelObject,
            bool fTXT, bool fPoint, bool fLine, bool fPolyline, decimal fTextsize, decimal fCirscale, decimal fLtscale, int layerType)
        {
            string[] sel = SelObject.Split('|');
            object[,] options = {
                { "PntShape", sel[0] }, { "PntClr", sel[1] }, { "PntNameClr", sel[2] }, { "PntElevClr", sel[3] },
                { "PntCodeClr", sel[4] }, { "PntLineClr", sel[5] },
                { "ShowPntName", fTXT }, { "ShowPntElev", fPoint }, { "ShowPntCode", fLine }, { "ShowPntLine", fPolyline },
                { "TextHeight", (double)fTextsize }, { "PntSize", (double)fCirscale }, { "ZDigits", (int)fLtscale }, { "Dimension", layerType } };
            for (int i = 0; i < options.GetLength(0); i++)
            {
                dxf.GetType().GetProperty((string)options[i, 0]).SetValue(dxf, options[i, 1], null);
            }
        }
    }
}
