/*
 * Projects a WGS84 longitude and latitude through a 6-degree Gauss projection, runs the inverse on
 * the result to show the round trip, and then prints a font point symbol's settings. The
 * projection object and the coordinate system are made once and passed to both calls.
 */
using System;
using System.Drawing;
using System.Text;
using NorteZa.CoordinateSystem;
using NorteZa.Style;

namespace NorteZaExample
{
    /// <summary>
    /// Projects a longitude/latitude on WGS84 into a 6-degree Gauss zone and back, then makes a
    /// font point symbol. Arguments: longitude latitude (default 116.4 39.9).
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // Both arguments must be given; with only one, both fall back to the defaults.
            // double.Parse reads them in the current culture.
            double lon = args.Length > 1 ? double.Parse(args[0]) : 116.4;
            double lat = args.Length > 1 ? double.Parse(args[1]) : 39.9;

            ICoordinateSystem cs = new CoordinateSystemClass(CoordinateSystemType.WGS84);
            // F is printed as its reciprocal, the inverse flattening.
            Console.WriteLine("Coordinate system: {0}, a = {1}, f = 1/{2}", cs.Type, cs.A, 1 / cs.F);

            IProjection gauss = new Projection_GaussClass(GaussProjectionType.Gauss6, true);
            double x = 0, y = 0, lon2 = 0, lat2 = 0;
            gauss.ProjCal(cs, lon, lat, ref x, ref y);
            Console.WriteLine("{0} (6-degree, zone number before Y): lon {1}, lat {2} -> X {3:F3}, Y {4:F3}", gauss.Name, lon, lat, x, y);
            // The projected x and y are fed straight back, and the result is printed to nine
            // decimals so any drift from the input shows.
            gauss.ProjInvCal(cs, x, y, ref lon2, ref lat2);
            Console.WriteLine("Inverse: X {0:F3}, Y {1:F3} -> lon {2:F9}, lat {3:F9}", x, y, lon2, lat2);

            var symbol = new PointSymbolFontClass(new StringBuilder("Arial"), 65);
            symbol.Size = 12;
            symbol.Angle = 30;
            symbol.Color = Color.FromArgb(255, 0, 0);
            Console.WriteLine("Font symbol: type {0}, font {1}, glyph {2}, size {3}, angle {4}, colour {5}",
                symbol.Type, symbol.FontName, symbol.FontIndex, symbol.Size, symbol.Angle, symbol.Color);
        }
    }
}
