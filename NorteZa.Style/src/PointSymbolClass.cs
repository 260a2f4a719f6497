/*
 * Managed wrappers around point symbols held by the native library. Each object keeps an integer
 * handle in m_InPtr and forwards every property read or write to a VC call on that handle, so no
 * state is cached on the managed side. The abstract base covers the type and offsets shared by all
 * kinds, and its finalizer decides whether the native symbol is deleted. Each concrete kind has
 * two constructors: one wraps an existing handle with an ownership flag from the caller, and the
 * other asks the native library to create a new symbol and owns it. Colours cross the boundary as
 * one packed integer, which each colour property converts.
 */
using System;
using System.Text;
using NorteZa.Base;
using System.Drawing;

namespace NorteZa.Style
{
    public abstract class PointSymbolClass : NorteZaPtrClass, IPointSymbol, INorteZaPtr
    {
        /// <summary>
        /// Deletes the native symbol only when this wrapper owns it (m_Used is false) and holds a
        /// non-zero handle. Wrappers built over a handle with Used set to true leave the native
        /// symbol untouched.
        /// </summary>
        ~PointSymbolClass()
        {
            if ((m_Used == false) && (m_InPtr != 0))
            {
                VC.KWG_POINTSYMBOL_DELETE(m_InPtr);
            }
        }

        public PointSymbolType Type
        {
            get
            {
                // The cast does not check the value; a code outside the enum's range still
                // succeeds and yields an unnamed PointSymbolType value.
                return (PointSymbolType)VC.KWG_POINTSYMBOL_GET_TYPE(m_InPtr);
            }
        }

        public int OffsetX
        {
            get
            {
                return VC.KWG_POINTSYMBOL_GET_OFFSETX(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOL_SET_OFFSETX(m_InPtr, value);
            }
        }

        public int OffsetY
        {
            get
            {
                return VC.KWG_POINTSYMBOL_GET_OFFSETY(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOL_SET_OFFSETY(m_InPtr, value);
            }
        }

        /// <summary>
        /// Protected and empty, because each subclass constructor sets m_InPtr and m_Used itself.
        /// </summary>
        protected PointSymbolClass()
        {

        }
    }

    public class PointSymbolFeatureClass : PointSymbolClass, IPointSymbolFeature
    {
        /// <summary>
        /// Wraps an existing native handle without creating anything. With Used set to true, the
        /// finalizer will not delete the symbol.
        /// </summary>
        public PointSymbolFeatureClass(int InPtr, Boolean Used)
        {
            m_InPtr = InPtr;
            m_Used = Used;
        }

        /// <summary>
        /// Creates a new native feature symbol from Sid and takes ownership, so the finalizer
        /// deletes it later.
        /// </summary>
        public PointSymbolFeatureClass(int Sid)
        {
            m_InPtr = VC.KWG_POINTSYMBOLFEATURE_CREATE(Sid);
            m_Used = false;
        }

        public int SID
        {
            get
            {
                return VC.KWG_POINTSYMBOLFEATURE_GET_SID(m_InPtr);
            }
        }

        public int LineWidth
        {
            get
            {
                return VC.KWG_POINTSYMBOLFEATURE_GET_LINEWIDTH(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOLFEATURE_SET_LINEWIDTH(m_InPtr, value);
            }
        }

        public Color LineColor
        {
            get
            {
                // The native colour is packed as red + green*256 + blue*65536. For example,
                // 1971210 gives r = 10, g = 5130/256 = 20 and b = 30. Alpha is not stored, so the
                // result is always opaque. A value above 16777215, or a negative one, gives a
                // component outside 0 to 255, which Color.FromArgb rejects with an exception.
                int nColor = VC.KWG_POINTSYMBOLFEATURE_GET_LINECOLOR(m_InPtr);
                int r = nColor % 256;
                int g = (nColor % 65536) / 256;
                int b = nColor / (65536);
                return Color.FromArgb(r, g, b);
            }
            set
            {
                // This is the inverse packing, and alpha is dropped: R=10, G=20, B=30 becomes 10 +
                // 5120 + 1966080 = 1971210.
                int nColor = value.R + value.G * 256 + value.B * 256 * 256;
                VC.KWG_POINTSYMBOLFEATURE_SET_LINECOLOR(m_InPtr, nColor);
            }
        }

        public Color FillColor
        {
            get
            {
                // Same unpacking and range rule as LineColor.
                int nColor = VC.KWG_POINTSYMBOLFEATURE_GET_FILLCOLOR(m_InPtr);
                int r = nColor % 256;
                int g = (nColor % 65536) / 256;
                int b = nColor / (65536);
                return Color.FromArgb(r, g, b);
            }
            set
            {
                int nColor = value.R + value.G * 256 + value.B * 256 * 256;
                VC.KWG_POINTSYMBOLFEATURE_SET_FILLCOLOR(m_InPtr, nColor);
            }
        }
    }

    public class PointSymbolBmpClass : PointSymbolClass, IPointSymbolBmp
    {
        public PointSymbolBmpClass(int InPtr, Boolean Used)
        {
            m_InPtr = InPtr;
            m_Used = Used;
        }

        /// <summary>
        /// Passes the bitmap name to the native create call and takes ownership of the new symbol.
        /// </summary>
        public PointSymbolBmpClass(StringBuilder bmpname)
        {
            m_InPtr = VC.KWG_POINTSYMBOLBMP_CREATE(bmpname);
            m_Used = false;
        }

        public int OriginalWidth
        {
            get
            {
                return VC.KWG_POINTSYMBOLBMP_GET_ORIGINALWIDTH(m_InPtr);
            }
        }

        public int OriginalHeight
        {
            get
            {
                return VC.KWG_POINTSYMBOLBMP_GET_ORIGINALHEIGHT(m_InPtr);
            }
        }

        public int Width
        {
            get
            {
                return VC.KWG_POINTSYMBOLBMP_GET_WIDTH(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOLBMP_SET_WIDTH(m_InPtr, value);
            }
        }

        public int height
        {
            get
            {
                return VC.KWG_POINTSYMBOLBMP_GET_HEIGHT(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOLBMP_SET_HEIGHT(m_InPtr, value);
            }
        }

        public String BmpName
        {
            get 
            {
                // The native call fills this 256-character buffer. If it reports failure, the
                // property returns an empty string rather than null.
                StringBuilder sb = new StringBuilder(256);
                if (VC.KWG_POINTSYMBOLBMP_GET_BMPNAME(m_InPtr, sb))
                {
                    return sb.ToString();
                }
                return "";
            }
        }
    }

    public class PointSymbolFontClass : PointSymbolClass, IPointSymbolFont
    {
        public PointSymbolFontClass(int InPtr, Boolean Used)
        {
            m_InPtr = InPtr;
            m_Used = Used;
        }

        /// <summary>
        /// Creates a native font symbol for the given font and character number and takes ownership
        /// of it.
        /// </summary>
        public PointSymbolFontClass(StringBuilder fontname, int charno)
        {
            m_InPtr = VC.KWG_POINTSYMBOLFONT_CREATE(fontname, charno);
            m_Used = false;
        }

        public String FontName
        {
            get 
            {
                // Same pattern as BmpName but with a 255-character buffer; failure yields an empty
                // string.
                StringBuilder sb = new StringBuilder(255);
                if (VC.KWG_POINTSYMBOLFONT_GET_FONTNAME(m_InPtr, sb))
                {
                    return sb.ToString();
                }
                return "";
            }
        }

        public int FontIndex
        {
            get
            {
                return VC.KWG_POINTSYMBOLFONT_GET_FONTINDEX(m_InPtr);
            }
        }

        /// <summary>
        /// These offsets use the font-specific native calls. Through a PointSymbolClass reference,
        /// the non-virtual base offsets are used instead, and those go through the generic
        /// point-symbol calls.
        /// </summary>
        public int OffsetX
        {
            get
            {
                return VC.KWG_POINTSYMBOLFONT_GET_OFFSETX(m_InPtr);
            }
            set
            {
                // The native setter returns a Boolean, which is not checked here.
                VC.KWG_POINTSYMBOLFONT_SET_OFFSETX(m_InPtr, value);
            }
        }

        public int OffsetY
        {
            get
            {
                return VC.KWG_POINTSYMBOLFONT_GET_OFFSETY(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOLFONT_SET_OFFSETY(m_InPtr, value);
            }
        }

        public int Size
        {
            get
            {
                return VC.KWG_POINTSYMBOLFONT_GET_SIZE(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOLFONT_SET_SIZE(m_InPtr, value);
            }
        }

        public int Angle
        {
            get
            {
                return VC.KWG_POINTSYMBOLFONT_GET_ANGLE(m_InPtr);
            }
            set
            {
                VC.KWG_POINTSYMBOLFONT_SET_ANGLE(m_InPtr, value);
            }
        }

        public Color Color
        {
            get
            {
                // Same packed-colour conversion and range rule as
                // PointSymbolFeatureClass.LineColor.
                int nColor = VC.KWG_POINTSYMBOLFONT_GET_COLOR(m_InPtr);
                int r = nColor % 256;
                int g = (nColor % 65536) / 256;
                int b = nColor / (65536);
                return Color.FromArgb(r, g, b);
            }
            set
            {
                int nColor = value.R + value.G * 256 + value.B * 256 * 256;
                VC.KWG_POINTSYMBOLFONT_SET_COLOR(m_InPtr, nColor);
            }
        }
    }
}
