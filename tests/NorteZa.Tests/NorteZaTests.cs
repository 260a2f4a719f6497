/*
 * Checks the point symbol, the Gauss projection, geodesic distance and the parameter-file
 * transform against fixed numbers. Each test builds its own objects, reading files from the data
 * folder beside the test assembly.
 */
using System.IO;
using System.Text;
using NorteZa.CoordinateSystem;
using NorteZa.Style;
using Xunit;

namespace NorteZa.Tests
{
    public class NorteZaTests
    {
        static string Data(string name)
        {
            // Resolves paths from the assembly's location rather than the working directory.
            return Path.Combine(Path.GetDirectoryName(typeof(NorteZaTests).Assembly.Location), "data", name);
        }

        [Fact]
        public void BmpSymbolReadsItsSizeFromTheFile()
        {
            // The constructor takes the bitmap path wrapped in a StringBuilder.
            var s = new PointSymbolBmpClass(new StringBuilder(Data("symbol.bmp")));
            Assert.Equal(PointSymbolType.Bmp, s.Type);
            Assert.Equal(Data("symbol.bmp"), s.BmpName);
            // 3 × 2 are the pixel sizes of symbol.bmp itself.
            Assert.Equal(3, s.OriginalWidth);
            Assert.Equal(2, s.OriginalHeight);
            // Setting Width and height does not touch OriginalWidth, which stays at the file's 3.
            s.Width = 30;
            s.height = 20;
            Assert.Equal(30, s.Width);
            Assert.Equal(20, s.height);
            Assert.Equal(3, s.OriginalWidth);
        }

        [Fact]
        public void GaussProjectionForwardThenInverse()
        {
            // Beijing 54, 6-degree zone 20 with the zone number: values from PROJ's proj tool
            // (+proj=tmerc +lon_0=117 +k=1 +x_0=20500000 +ellps=krass).
            ICoordinateSystem cs = new CoordinateSystemClass(CoordinateSystemType.BEIJING54);
            IProjection p = new Projection_GaussClass(GaussProjectionType.Gauss6, true);
            double x = 0, y = 0, lon = 0, lat = 0;
            // Longitude goes in before latitude; x comes out as the northing and y as the easting,
            // with the zone number in its leading digits: 20 448 687.997.
            p.ProjCal(cs, 116.4, 39.9, ref x, ref y);
            // Assert.Equal's third argument is a count of decimal places, so here the values must
            // match to the millimetre.
            Assert.Equal(4418676.150, x, 3);
            Assert.Equal(20448687.997, y, 3);
            p.ProjInvCal(cs, x, y, ref lon, ref lat);
            // The inverse returns 116.4 and 39.9 to nine decimals.
            Assert.Equal(116.4, lon, 9);
            Assert.Equal(39.9, lat, 9);
        }

        [Fact]
        public void ThreeDegreeZoneAndCustomMeridian()
        {
            // Xi'an 80, 3-degree zone 40 (central meridian 120); the same meridian set by hand
            // gives the easting without the zone number.
            ICoordinateSystem cs = new CoordinateSystemClass(CoordinateSystemType.XIAN80);
            double x = 0, y = 0, x2 = 0, y2 = 0;
            ((IProjection)new Projection_GaussClass(GaussProjectionType.Gauss3, true)).ProjCal(cs, 118.6, 31.2, ref x, ref y);
            ((IProjection)new Projection_GaussClass((int)GaussProjectionType.Gauss3, 120.0)).ProjCal(cs, 118.6, 31.2, ref x2, ref y2);
            // Zone 40 shows in the leading digits of y: 40 366 567.638.
            Assert.Equal(3453994.754, x, 3);
            Assert.Equal(40366567.638, y, 3);
            Assert.Equal(x, x2, 6);
            // y2 equals y minus 40 000 000, so only the zone number differs between the two.
            Assert.Equal(y - 40000000, y2, 6);
        }

        [Fact]
        public void DistanceIsGeodesic()
        {
            // One degree of longitude on the WGS84 equator, and Beijing to Shanghai (PROJ's geod).
            Assert.Equal(111319.491, CoordinateSystemClass.Distance(0, 0, 0, 1), 3);
            Assert.Equal(1069819.451, CoordinateSystemClass.Distance(39.9, 116.4, 31.2, 121.5), 3);
        }

        [Fact]
        public void TransCoordAppliesTheParameterFile()
        {
            // trans4.txt: dx 100, dy 200, rotation 90 degrees, scale 2.
            TransCoordClass tc = TransCoordClass.Create(Data("trans4.txt"));
            double x = 0, y = 0;
            // Trans returns true and writes through the ref arguments: (3, 1) rotated 90° is (-1,
            // 3), scaled by 2 is (-2, 6), and shifted by 100 and 200 is (98, 206).
            Assert.True(tc.Trans(3, 1, ref x, ref y));
            Assert.Equal(98, x, 9);
            Assert.Equal(206, y, 9);
        }

        [Fact]
        public void TransCoordFromMissingOrUnreadableFileIsNull()
        {
            // Create gives null both for a file that does not exist and for one it cannot read,
            // with no exception.
            Assert.Null(TransCoordClass.Create(Data("missing.txt")));
            Assert.Null(TransCoordClass.Create(Data("bad.txt")));
        }
    }
}
