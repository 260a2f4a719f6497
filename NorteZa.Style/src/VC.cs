/*
 * Platform-invoke declarations for the KMGisLib native functions behind the point-symbol wrappers.
 * Each symbol is identified by a 32-bit integer handle. The create functions return that handle,
 * and the other functions take it as their first argument. CharSet.Unicode makes StringBuilder
 * arguments marshal as UTF-16 wide-character buffers. The class has no access modifier, so it is
 * internal to its assembly.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace NorteZa.Style
{
    class VC
    {
        /// <summary>
        /// Frees a native point symbol. PointSymbolClass calls it only from its finalizer, and only
        /// for handles the wrapper owns.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOL_DELETE(int pointsymbol_ptr);

        /// <summary>
        /// Returns the raw type code that PointSymbolClass casts to PointSymbolType.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOL_GET_TYPE(int pointsymbol_ptr);

        /// <summary>
        /// Generic offset accessors that PointSymbolClass uses for every point-symbol kind.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOL_GET_OFFSETX(int pointsymbol_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOL_GET_OFFSETY(int pointsymbol_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOL_SET_OFFSETX(int pointsymbol_ptr, int offsetx);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOL_SET_OFFSETY(int pointsymbol_ptr, int offsety);

        /// <summary>
        /// Returns the new handle. The wrapper then owns it until its finalizer passes it to
        /// KWG_POINTSYMBOL_DELETE.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFEATURE_CREATE(int Sid);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFEATURE_GET_SID(int pointsymbolfeature_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFEATURE_GET_LINEWIDTH(int pointsymbolfeature_ptr);

        /// <summary>
        /// The colour getters and setters exchange one packed integer, with red in the low byte,
        /// then green, then blue.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFEATURE_GET_LINECOLOR(int pointsymbolfeature_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFEATURE_GET_FILLCOLOR(int pointsymbolfeature_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLFEATURE_SET_LINEWIDTH(int pointsymbolfeature_ptr, int linewidth);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLFEATURE_SET_LINECOLOR(int pointsymbolfeature_ptr, int color);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLFEATURE_SET_FILLCOLOR(int pointsymbolfeature_ptr, int color);

        /// <summary>
        /// The bitmap name goes in as a UTF-16 string built from the StringBuilder contents.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLBMP_CREATE(StringBuilder bmpname);

        /// <summary>
        /// Writes the name into the caller's StringBuilder, whose capacity sets the buffer size the
        /// native side receives. The Boolean result is marshalled by default as a 4-byte Win32
        /// BOOL, and false makes the wrapper return an empty string.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern Boolean KWG_POINTSYMBOLBMP_GET_BMPNAME(int pointsysmbolbmp_ptr, StringBuilder bmpname);

        /// <summary>
        /// Only the original sizes are read here; the width and height functions below read and
        /// change the current size.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLBMP_GET_ORIGINALWIDTH(int pointsysmbolbmp_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLBMP_GET_ORIGINALHEIGHT(int pointsysmbolbmp_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLBMP_GET_WIDTH(int pointsysmbolbmp_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLBMP_GET_HEIGHT(int pointsysmbolbmp_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLBMP_SET_WIDTH(int pointsysmbolbmp_ptr, int width);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLBMP_SET_HEIGHT(int pointsysmbolbmp_ptr, int height);

        /// <summary>
        /// Creates a font symbol from a font name and a character number and returns its handle.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_CREATE(StringBuilder fontname, int charno);

        /// <summary>
        /// Same buffer contract as KWG_POINTSYMBOLBMP_GET_BMPNAME; the wrapper passes a
        /// 255-character buffer.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern Boolean KWG_POINTSYMBOLFONT_GET_FONTNAME(int pointsymbolfont_ptr, StringBuilder fontname);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_GET_FONTINDEX(int pointsymbolfont_ptr);

        /// <summary>
        /// Font symbols have their own offset functions, separate from the generic KWG_POINTSYMBOL
        /// ones.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_GET_OFFSETX(int pointsymbolfont_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_GET_OFFSETY(int pointsymbolfont_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_GET_SIZE(int pointsymbolfont_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_GET_ANGLE(int pointsymbolfont_ptr);

        /// <summary>
        /// Returns the font colour in the same packed form as the feature colours.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern int KWG_POINTSYMBOLFONT_GET_COLOR(int pointsymbolfont_ptr);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLFONT_SET_SIZE(int pointsymbolfont_ptr, int size);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLFONT_SET_ANGLE(int pointsymbolfont_ptr, int angle);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern void KWG_POINTSYMBOLFONT_SET_COLOR(int pointsymbolfont_ptr, int color);

        /// <summary>
        /// Unlike the generic offset setters, these return a Boolean, which PointSymbolFontClass
        /// does not check.
        /// </summary>
        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern Boolean KWG_POINTSYMBOLFONT_SET_OFFSETX(int pointsymbolfont_ptr, int offsetx);

        [DllImport("KMGisLib", CharSet = CharSet.Unicode)]
        public static extern Boolean KWG_POINTSYMBOLFONT_SET_OFFSETY(int pointsymbolfont_ptr, int offsety);
    }
}
