/*
 * Exposes the angle and coordinate routines of the native GeoLibrary.dll to managed code through
 * P/Invoke. Each native entry point is declared as a private static extern. A public static method
 * with a _CS suffix passes its arguments straight to that extern. The native out values and return
 * value come back unchanged. The class keeps no managed state between calls and adds no checks or
 * conversions of its own.
 */
using System.Runtime.InteropServices;
namespace GeoLibrary
{
    class GeoLibrary2API
    {
        /// <summary>
        /// This is a bare file name with no path, so the runtime finds the library through the
        /// normal DLL search, starting with the application directory. If the library is missing,
        /// the first call to any extern here throws DllNotFoundException rather than failing when
        /// the class loads.
        /// </summary>
        private const string _dllLocation = "GeoLibrary.dll";

        #region 필수 함수

        /// <summary>
        /// No CallingConvention, CharSet or EntryPoint is given, so every import here uses the
        /// platform default calling convention and looks up the export by the method's own name.
        /// Each native export therefore has to match these names and parameter lists exactly.
        /// </summary>
        [DllImport(_dllLocation)]
        private static extern double DMSToDegree(int deg, int min, double sec);

        /// <summary>
        /// Each out parameter is marshalled as a pointer to caller-owned int or double storage,
        /// which the native routine writes into.
        /// </summary>
        [DllImport(_dllLocation)]
        private static extern void DegreeToDMS(double decDeg, out int deg, out int min, out double sec);

        [DllImport(_dllLocation)]
        private static extern void WGS84LLHToBesselLLH(double WGS84LAT, double WGS84LON, double WGS84H,
            out double BESSELLAT, out double BESSELLON, out double BESSELH);

        [DllImport(_dllLocation)]
        private static extern void BesselLLHToWGS84LLH(double BESSELLAT, double BESSELLON, double BESSELH,
            out double WGS84LAT, out double WGS84LON, out double WGS84H);

        [DllImport(_dllLocation)]
        private static extern void WGS84LLHToTM(double WGS84LAT, double WGS84LON, double WGS84H,
            out double TMX, out double TMY, out double TMH);

        [DllImport(_dllLocation)]
        private static extern void WGS84LLHToECEFXYZ(double WGS84LAT, double WGS84LON, double WGS84H,
            out double ECEFX, out double ECEFY, out double ECEFZ);

        [DllImport(_dllLocation)]
        private static extern void TMToWGS84LLH(double TMX, double TMY, double TMH,
            out double WGS84LAT, out double WGS84LON, out double WGS84H);

        [DllImport(_dllLocation)]
        private static extern void ECEFXYZToWGS84LLH(double ECEFX, double ECEFY, double ECEFZ,
            out double WGS84LAT, out double WGS84LON, out double WGS84H);

        /// <summary>
        /// This is the only import that returns a value. It uses default bool marshalling, which
        /// reads a 4-byte Win32 BOOL and treats any nonzero value as true.
        /// </summary>
        [DllImport(_dllLocation)]
        private static extern bool GetWGS84Geoid(double WGS84LAT, double WGS84LON, out double GEOIDH);

        #endregion

        #region 추가 함수

        /// <summary>
        /// Unlike WGS84LLHToTM, this pair carries no height, so only two doubles cross the boundary
        /// in each direction.
        /// </summary>
        [DllImport(_dllLocation)]
        private static extern void LatLongToTM(double lat, double lon, out double x, out double y);

        [DllImport(_dllLocation)]
        private static extern void TMToLatLong(double x, double y, out double lat, out double lon);

        [DllImport(_dllLocation)]
        private static extern void LatLongToECEFXYZ(double lat, double lon, double alt, out double x, out double y, out double z);

        [DllImport(_dllLocation)]
        private static extern void ECEFXYZToLatLong(double x, double y, double z, out double lat, out double lon, out double alt);

        #endregion

        #region GRS80 <--> Bessel Conversion

        [DllImport(_dllLocation)]
        private static extern void GRS80ECEFToBesselECEF(double grsX, double grsY, double grsZ,
            out double besselX, out double besselY, out double besselZ);

        [DllImport(_dllLocation)]
        private static extern void BesselECEFToGRS80ECEF(double besselX, double besselY, double besselZ,
            out double grsX, out double grsY, out double grsZ);

        #endregion

        #region Coordinate Setting 
        /// <summary>
        /// It takes one int and returns nothing, so whatever it sets is held inside the native
        /// library and not in this class.
        /// </summary>
        [DllImport(_dllLocation)]
        private static extern void SetCoordNumbers(int num);
        #endregion
        

        #region Export동작

        /// <summary>
        /// The wrappers from here on pass their arguments to the matching extern in the same order.
        /// Any validation, range handling or error reporting therefore comes only from the native
        /// side.
        /// </summary>
        public static double DMSToDegree_CS(int deg, int min, double sec)
        {
            return DMSToDegree(deg, min, sec);
        }

        public static void DegreeToDMS_CS(double decDeg, out int deg, out int min, out double sec)
        {
            DegreeToDMS(decDeg, out deg, out min, out sec);
        }

        public static void WGS84LLHToBesselLLH_CS(double WGS84LAT, double WGS84LON, double WGS84H,
            out double BESSELLAT, out double BESSELLON, out double BESSELH)
        {
            WGS84LLHToBesselLLH(WGS84LAT, WGS84LON, WGS84H,
                out BESSELLAT, out BESSELLON, out BESSELH);
        }

        public static void BesselLLHToWGS84LLH_CS(double BESSELLAT, double BESSELLON, double BESSELH,
            out double WGS84LAT, out double WGS84LON, out double WGS84H)
        {
            BesselLLHToWGS84LLH(BESSELLAT, BESSELLON, BESSELH,
                out WGS84LAT, out WGS84LON, out WGS84H);
        }

        public static void WGS84LLHToTM_CS(double WGS84LAT, double WGS84LON, double WGS84H,
            out double TMX, out double TMY, out double TMH)
        {
            WGS84LLHToTM(WGS84LAT, WGS84LON, WGS84H, out TMX, out TMY, out TMH);
        }

        public static void WGS84LLHToECEFXYZ_CS(double WGS84LAT, double WGS84LON, double WGS84H,
            out double ECEFX, out double ECEFY, out double ECEFZ)
        {
            WGS84LLHToECEFXYZ(WGS84LAT, WGS84LON, WGS84H, out ECEFX, out ECEFY, out ECEFZ);
        }

        public static void TMToWGS84LLH_CS(double TMX, double TMY, double TMH,
            out double WGS84LAT, out double WGS84LON, out double WGS84H)
        {
            TMToWGS84LLH(TMX, TMY, TMH, out WGS84LAT, out WGS84LON, out WGS84H);
        }

        public static void ECEFXYZToWGS84LLH_CS(double ECEFX, double ECEFY, double ECEFZ,
            out double WGS84LAT, out double WGS84LON, out double WGS84H)
        {
            ECEFXYZToWGS84LLH(ECEFX, ECEFY, ECEFZ, out WGS84LAT, out WGS84LON, out WGS84H);
        }

        /// <summary>
        /// The bool is returned exactly as the native call produced it, and GEOIDH holds whatever
        /// value the native routine wrote.
        /// </summary>
        public static bool GetWGS84Geoid_CS(double WGS84LAT, double WGS84LON, out double GEOIDH)
        {
            return GetWGS84Geoid(WGS84LAT, WGS84LON, out GEOIDH);
        }

        public static void LatLongToTM_CS(double lat, double lon, out double x, out double y)
        {
            LatLongToTM(lat, lon, out x, out y);
        }

        public static void TMToLatLong_CS(double x, double y, out double lat, out double lon)
        {
            TMToLatLong(x, y, out lat, out lon);
        }

        public static void LatLongToECEFXYZ_CS(double lat, double lon, double alt, out double x, out double y, out double z)
        {
            LatLongToECEFXYZ(lat, lon, alt, out x, out y, out z);
        }

        public static void ECEFXYZToLatLong_CS(double x, double y, double z, out double lat, out double lon, out double alt)
        {
            ECEFXYZToLatLong(x, y, z, out lat, out lon, out alt);
        }

        #region GRS80 <--> Bessel Conversion

        /// <summary>
        /// This wrapper and its reverse have identical signatures, so calling the wrong direction
        /// still compiles and simply returns the coordinates converted the other way.
        /// </summary>
        public static void GRS80ECEFToBesselECEF_CS(double grsX, double grsY, double grsZ,
            out double besselX, out double besselY, out double besselZ)
        {
            GRS80ECEFToBesselECEF(grsX, grsY, grsZ, out besselX, out besselY, out besselZ);
        }

        public static void BesselECEFToGRS80ECEF_CS(double besselX, double besselY, double besselZ,
            out double grsX, out double grsY, out double grsZ)
        {
            BesselECEFToGRS80ECEF(besselX, besselY, besselZ, out grsX, out grsY, out grsZ);
        }

        
        // Coordinate Setting 
        public static void SetCoordNumbers_CS(int num) 
        { 
            // num is forwarded unchanged with no range check, so any int value reaches the native
            // library.
            SetCoordNumbers(num); 
        }

        #endregion

        #endregion
    }
}
