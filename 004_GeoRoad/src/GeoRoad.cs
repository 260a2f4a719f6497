using GeoRoadLib;
using System.Collections.Generic;
using SyteLin.DatabaseService.Database;


namespace GeoRoad
{
    /// <summary>
    /// GeoRoad 수평선형도로 설계 클래스
    /// </summary>
    public class GeoRoad
    {
        public GeoRoad()
        {

        }
        public enum SpiralDefnType
        {
            Clothoid,
            CubicParabola,
            Lemniscate
        }

        /// <summary>
        /// 수평선형을 계산합니다.
        /// </summary>
        /// <param name="spiralType">곡선 타입</param>
        /// <param name="startStn">시작 측점</param>
        public List<StationInfo> ComputeHorizontalAlignment(List<IntersectionPoint> ipList, double startStn, double stnInterval, SpiralDefnType spiralType)
        {
            // Stays null for Lemniscate, which has no branch below, so callers can get null back.
            List<StationInfo> lstStations = null;
            int nRows = ipList.Count;


            // Only Clothoid and CubicParabola produce stations.
            switch (spiralType)
            {
                case SpiralDefnType.Clothoid:
                    {
                        Clothoid clotoid = new Clothoid();
                        lstStations = clotoid.ComputeStations(ipList, startStn, stnInterval);
                    }
                    break;
                case SpiralDefnType.CubicParabola:
                    {
                        CubicalParabola cubicParabola = new CubicalParabola();
                        lstStations = cubicParabola.ComputeStations(ipList, stnInterval, stnInterval, 0);
                    }
                    break;
            }

            return lstStations;
        }

    }


}
