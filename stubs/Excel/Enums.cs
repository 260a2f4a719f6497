// Stand-in for Microsoft Excel automation (Microsoft.Office.Interop.Excel): the constants the
// callers pass, with only the members they use.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter, xlHAlignRight }
    public enum XlVAlign { xlVAlignCenter }
    public enum XlLineStyle { xlContinuous, xlDouble }
    public enum XlBorderWeight { xlThin, xlThick }
    public enum XlBordersIndex { xlEdgeBottom }
    public enum XlFileFormat { xlWorkbookNormal, xlAddIn }
    public enum XlSaveAsAccessMode { xlExclusive }
    public enum XlPlatform { xlWindows }
    public enum XlChartType { xl3DColumn }
    public enum XlRowCol { xlColumns }
    public enum XlChartLocation { xlLocationAsObject }
}
