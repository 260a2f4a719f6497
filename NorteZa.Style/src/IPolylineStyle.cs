/*
 * Polyline style contract: a width and a colour for each line symbol, addressed by index, plus one
 * scale factor for the whole style.
 */
using NorteZa.Base;
using System.Drawing;

namespace NorteZa.Style
{
    public interface IPolylineStyle : IStyle
    {
        int LineSymbolCount
        {
            get;
        }

        int GetLineSymbolWidth(int nSymbol);

        void SetLineSymbolWidth(int nSymbol, int nWidth);

        void SetLineStyleScale(double scale);

        double GetLineStyleScale();

        Color GetLineSymbolColor(int nSymbol);

        void SetLineSymbolColor(int nSymbol, Color color);
    }
}
