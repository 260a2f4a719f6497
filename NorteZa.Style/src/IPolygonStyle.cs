/*
 * Polygon style contract: outline width and colour plus fill colour, all readable and writable.
 */
using NorteZa.Base;
using System.Drawing;

namespace NorteZa.Style
{
    public interface IPolygonStyle : IStyle
    {
        int OutLineWidth
        {
            get;
            set;
        }

        Color OutLineColor
        {
            get;
            set;
        }

        Color FillColor
        {
            get;
            set;
        }
    }
}
