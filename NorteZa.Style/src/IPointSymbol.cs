/*
 * Interfaces for point symbols of three kinds, all sharing a type tag and an X/Y offset. The
 * feature kind adds a line width plus line and fill colours. The bitmap kind adds an image name
 * with its original and adjustable size. The font kind adds a font name, character index, size,
 * angle and colour.
 */
using System;
using NorteZa.Base;
using System.Drawing;

namespace NorteZa.Style
{
    /// <summary>
    /// PointSymbolClass casts the integer type code from the native library straight into this
    /// enum, so these numbers must match that code.
    /// </summary>
    public enum PointSymbolType
    {
        Null = 0,
        Feature = 1,
        Bmp = 2,
        Font = 3
    } ;

    public interface IPointSymbol : INorteZaPtr
    {
        PointSymbolType Type
        {
            get;
        }

        int OffsetX
        {
            get;
            set;
        }

        int OffsetY
        {
            get;
            set;
        }
    }

    public interface IPointSymbolFeature : IPointSymbol
    {
        int SID
        {
            get;
        }

        int LineWidth
        {
            get;
            set;
        }

        Color LineColor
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

    public interface IPointSymbolBmp : IPointSymbol
    {
        String BmpName
        {
            get;
        }

        int OriginalWidth
        {
            get;
        }

        int OriginalHeight
        {
            get;
        }

        int Width
        {
            get;
            set;
        }

        int height
        {
            get;
            set;
        }
    }

    public interface IPointSymbolFont : IPointSymbol
    {
        String FontName
        {
            get;
        }

        int FontIndex
        {
            get;
        }

        /// <summary>
        /// These redeclare the base offsets with the same signature; PointSymbolFontClass backs
        /// them with font-specific native calls.
        /// </summary>
        int OffsetX
        {
            get;
            set;
        }

        int OffsetY
        {
            get;
            set;
        }

        int Size
        {
            get;
            set;
        }

        int Angle
        {
            get;
            set;
        }

        Color Color
        {
            get;
            set;
        }
    }
}
