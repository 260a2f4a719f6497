/*
 * Holds the state and helpers for a component that builds output files. It declares fields for a
 * device connection, an input file name, a parse helper, a registry key, a shape file and GPS
 * point records. It imports two native functions that convert shapefile layers to KML and list a
 * layer's field names. It also provides a synchronized Update event, and a method that turns an
 * integer index into a Korean column caption.
 */
namespace GeoUtil2._0
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Views.Layout;
    using EGIS.ShapeFileLib;
    using Microsoft.Win32;
    using Microsoft.Win32.SafeHandles;
    using Microsoft.CSharp;  
    using Microsoft.Office.Interop.Excel;
    using OpenNETCF.Desktop.Communication;
    using System.CodeDom.Compiler;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    internal partial class file_make_C
    {
        private RAPI rapi;
        private string _strInputFileName;
        private ParseData _Angle;
        private RegistryKey regKey;
        private MakeShape _shapeFile;
        private JxlPointRecord pntRec;
        private JxlPoint pnt;
        private JxlGPS GPS;
        public delegate void UpdateDelegate();
        private UpdateDelegate updateHandler;
        private string PN;
        private string User;
        private string pub;
        private string cad;

        /// <summary>
        /// Native call that takes the shapefile layer paths and their per-layer time, style and
        /// label field names as parallel string arrays. nShpLayerCount gives the layer count and
        /// nStyleCount the style count. The resulting KML path is written into outKmlLayerPath, so
        /// the caller must give that StringBuilder enough capacity first. The return value reports
        /// success.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll", EntryPoint = "ConvertShpToKml")]
        public static extern bool ConvertShpToKml(string[] pszShpLayerPath, string[] pszTimeFiledName, string[] pszStyleFiledName, int nShpLayerCount, string[] pszStyle, int nStyleCount, StringBuilder outKmlLayerPath, string[] pszLabelFieldNames1, string[] pszLabelFieldNames2, string[] pszLabelFieldNames3, string[] pszLabelFieldNames4, string[] pszLabelCaptions);

        /// <summary>
        /// Native call that reads the layer named by pShpLayerName and writes its field names into
        /// the pszLabelFiled buffer. nFieldCount is passed by reference so the native side can
        /// write back the number of fields.
        /// </summary>
        [DllImport("NorteZaConvertDll.dll", EntryPoint = "ListShpFieldName")]
        public static extern bool ListShpFieldName(StringBuilder pShpLayerName, StringBuilder pszLabelFiled, ref int nFieldCount);

        /// <summary>
        /// Explicit accessors marked Synchronized lock on this instance, so concurrent subscribes
        /// and unsubscribes to updateHandler cannot lose each other's changes.
        /// </summary>
        public event UpdateDelegate Update
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                updateHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                updateHandler -= value;
            }
        }

        /// <summary>
        /// Only the parse helper and the four label strings are set here; the other object fields
        /// start as null.
        /// </summary>
        public file_make_C()
        {
            _Angle = new ParseData();
            PN = "포인트보고서";
            User = "사용자";
            pub = "공공측량양식";
            cad = "지적";
        }

        /// <summary>
        /// Maps a column index from 0 to 20 onto a fixed Korean caption. For example, 0 returns
        /// "X좌표" and 14 returns "수평정밀도(cm)". Any other value, including a negative number or 21,
        /// matches no case and returns the empty string set at the start.
        /// </summary>
        public string EUinit(int type)
        {
            string caption = "";
            switch (type)
            {
                case 0:
                    caption = "X좌표";
                    break;
                case 1:
                    caption = "Y좌표";
                    break;
                case 2:
                    caption = "Z좌표";
                    break;
                case 3:
                    caption = "Epoch수";
                    break;
                case 4:
                    caption = "PDOP";
                    break;
                case 5:
                    caption = "위도";
                    break;
                case 6:
                    caption = "경도";
                    break;
                case 7:
                    caption = "관측ID";
                    break;
                case 8:
                    caption = "관측값";
                    break;
                case 9:
                    caption = "관측시작시간";
                    break;
                case 10:
                    caption = "관측종료시간";
                    break;
                case 11:
                    caption = "비고";
                    break;
                case 12:
                    caption = "세션번호";
                    break;
                case 13:
                    caption = "세션평균";
                    break;
                case 14:
                    caption = "수평정밀도(cm)";
                    break;
                case 15:
                    caption = "수직정밀도(cm)";
                    break;
                case 16:
                    caption = "코드명";
                    break;
                case 17:
                    caption = "포인트명";
                    break;
                case 18:
                    caption = "위성수";
                    break;
                case 19:
                    caption = "관측시작";
                    break;
                case 20:
                    caption = "관측종료";
                    break;
            }
            return caption;
        }
    }
}
