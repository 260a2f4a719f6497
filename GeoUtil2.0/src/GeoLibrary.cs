using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GeoUtil2._0
{
    /// <summary>
    /// Static P/Invoke bindings to the native GeoLibrary.dll. The library is loaded by file name on
    /// the first call to any member, not at startup, so a missing DLL surfaces as a
    /// DllNotFoundException at that first call. A DLL built for a different bitness than the
    /// running process surfaces as a BadImageFormatException at that first call. Every binding uses
    /// the default calling convention, which on x86 is stdcall, so the exports must be declared to
    /// match. GetWGS84Geoid returns bool, which is marshalled by default as a 4-byte Win32 BOOL,
    /// not a 1-byte C++ bool. Per the note on SetCoordinate, the grid conversions depend on the
    /// zone chosen there, so it is called before converting to or from TM.
    /// </summary>
    class GeoLibrary
    {
        //
        //WGS84LLHGeodeticToBesselLLHGeodetic
        //
        //Format 
        //
        //Input	WGS84 Latitude., Longitude, Height
        //
        //Output	Bessel Latitude., Longitude, Height
        //
        //Parameter 
        //[in] - WGS84LAT, WGS84LON, WGS84H
        //[out] - BESSELLAT, BESSELLON, BESSELH
        //
        //Ability	WGS84 Geodetic → Bessel Geodetic
        //
        //Reference 
        //
        //[in]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[in]WGS84H : unit meter
        //
        //[out]BESSELLAT : unit degree, format [-90,90], BESSELLON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[out]BESSELH : unit meter

        const string _dllLocation = "GeoLibrary.dll";

        /// <summary>
        /// EntryPoint pins the exported symbol name, so the C# method can be renamed without
        /// breaking the binding. The export name itself must not change, or the call throws an
        /// EntryPointNotFoundException. The native side must take three doubles by value followed
        /// by three double pointers, in this order. The out parameters are filled only by native
        /// code and are not checked here.
        /// </summary>
        [DllImport(_dllLocation, EntryPoint = "WGS84LLHToBesselLLH")]
        public static extern void WGS84LLHToBesselLLH(double WGS84LAT, double WGS84LON, double WGS84H, out double BESSELLAT, out double BESSELLON, out double BESSELH);

        //BesselLLHGeodeticToWGS84LLHGeodetic
        //
        //Format 
        //
        //Input	Bessel Latitude., Longitude, Height
        //
        //Output	WGS84 Latitude., Longitude, Height
        //
        //
        //Parameter 
        //
        //[in] - BESSELLAT, BESSELLON, BESSELH
        //
        //[out] - WGS84LAT, WGS84LON, WGS84H
        //
        //
        //Ability	Bessel Geodetic → WGS84 Geodetic
        //
        //Reference 
        //
        //[in]BESSELLAT : unit degree, format [-90,90], BESSELLON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[in]BESSELH : unit meter
        //
        //[out]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[out]WGS84H : unit meter 

        [DllImport(_dllLocation, EntryPoint = "BesselLLHToWGS84LLH")]
        public static extern void BesselLLHToWGS84LLH(double BESSELLAT, double BESSELLON, double BESSELH, out double WGS84LAT, out double WGS84LON, out double WGS84H);


        //WGS84LLHGeodeticToTM
        //
        //Format 
        //
        //Input	WGS84 Latitude., Longitude, Height
        //
        //Output	TM Easting, Northing
        //
        //
        //Parameter 
        //[in] - WGS84LAT, WGS84LON, WGS84H
        //
        //[out] - TMX, TMY, TMH
        //
        //Ability	WGS84 Geodetic → TM
        //
        //Reference 
        //
        //[in]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[in]WGS84H : unit meter
        //
        //[out]TMX : unit meter, TMY : unit meter 

        [DllImport(_dllLocation, EntryPoint = "WGS84LLHToTM")]
        public static extern void WGS84LLHToTM(double WGS84LAT, double WGS84LON, double WGS84H, out double TMX, out double TMY, out double TMH);


        //WGS84LLHGeodeticToECEFXYZ
        //
        //Format 
        //
        //Input	WGS84 Latitude., Longitude, Height
        //
        //Output	ECEF X, Y, Z
        //
        //
        //Parameter 
        //[in] - WGS84LAT, WGS84LON, WGS84H
        //
        //[out] - ECEFX, ECEFY, ECEFZ
        //
        //Ability	WGS84 Geodetic → ECEF XYZ
        //
        //Reference 
        //
        //[in]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[in]WGS84H : unit meter
        //
        //[out]ECEFX : unit meter, ECEFY : unit meter, ECEFZ : unit meter 

        [DllImport(_dllLocation, EntryPoint = "WGS84LLHToECEFXYZ")]
        public static extern void WGS84LLHToECEFXYZ(double WGS84LAT, double WGS84LON, double WGS84H, out double ECEFX, out double ECEFY, out double ECEFZ);


        //TMToWGS84LLHGeodetic
        //
        //Format 
        //
        //Input	TM Easting, Northing
        //
        //Output	WGS84 Latitude., Longitude, Height
        //
        //
        //Parameter 
        //[in] - TMX, TMY, TMH
        //
        //[out] - WGS84LAT, WGS84LON, WGS84H
        //
        //Ability	TM → WGS84 Geodetic
        //
        //Reference 
        //
        //[in]TMX : unit meter, TMY : unit meter
        //
        //[out]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[out]WGS84H : unit meter 

        [DllImport(_dllLocation, EntryPoint = "TMToWGS84LLH")]
        public static extern void TMToWGS84LLH(double TMX, double TMY, double TMH, out double WGS84LAT, out double WGS84LON, out double WGS84H);


        //ECEFXYZToWGS84LLHGeodetic
        //
        //Format 
        //
        //Input	ECEF X, Y, Z
        //
        //Output	WGS84 Latitude., Longitude, Height
        //
        //
        //Parameter 
        //[in] - ECEFX, ECEFY, ECEFZ
        //
        //[out] - WGS84LAT, WGS84LON, WGS84H
        //
        //Ability ECEF XYZ → WGS84 Geodetic 
        //
        //Reference 
        //
        //[in]ECEFX : unit meter, ECEFY : unit meter, ECEFZ : unit meter
        //
        //[out]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[out]WGS84H : unit meter 

        [DllImport(_dllLocation, EntryPoint = "ECEFXYZToWGS84LLH")]
        public static extern void ECEFXYZToWGS84LLH(double ECEFX, double ECEFY, double ECEFZ, out double WGS84LAT, out double WGS84LON, out double WGS84H);


        //GetWGS84Geoid
        //
        //Format 
        //
        //Input	WGS84 Latitude., Longitude
        //
        //Output	WGS84 Geoid height
        //
        //
        //Parameter 
        //[in] - WGS84LAT, WGS84LON
        //
        //[out] - GEOIDH
        //
        //Ability	WGS84 Geoid에 대한 높이값을 계산한다.
        //
        //Reference 
        //
        //[in]WGS84LAT : unit degree, format [-90,90], WGS84LON : unit degree, format [-180,180], ( –) : West, (+) : East
        //
        //[out]GEOIDH : unit meter 

        [DllImport(_dllLocation, EntryPoint = "GetWGS84Geoid")]
        public static extern bool GetWGS84Geoid(double WGS84LAT, double WGS84LON, out double GEOIDH);


        //Coordinate 좌표계 종류 설정
        //
        //CoordSystem : UTM(0), BESSEL TM(1), BESSEL KTM(2)
        //
        //Location : 중부(0), 동부(1), 서부(2)
        //
        //North5060 : 북위50(0), 북위 60(1)
        //
        //Description	BESSEL TM, BESSEL KTM, UTM 좌표계의 종류를 설정하는 함수이다. 초기에 시스템에서 설정된 좌표계에 대해서 대종적으로 작업할 경우 
        //설정을 먼저해야 한다.
            
        [DllImport(_dllLocation, EntryPoint = "SetCoordinate")]
        public static extern void SetCoordinate(int nCoordSystem, int nLocation, int nNorth5060);


        //DegreeToDMS
        //
        //Function 
        //
        //Input	Decimal Degree
        //
        //Output	Degree, Minute, Second
        //Parameter 
        //[in] : decDeg
        //
        //[out] : deg, min, sec
        //
        //Ability 	Decimal Degree를 DMS(Degree-minute-second)로 변환한다.
        //
        //Reference 
        //[in]decDeg : unit degree
        //[out]deg : unit degree, min : unit minute, sec : unit second 

        [DllImport(_dllLocation, EntryPoint = "DegreeToDMS")]
        public static extern void DegreeToDMS(double decDeg, out int deg, out int min, out double sec);
    }
}
