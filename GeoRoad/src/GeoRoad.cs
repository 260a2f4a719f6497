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
            Lemniscate,
            Cubical = CubicParabola
        }

        /// <summary>
        /// 수평선형을 계산합니다.
        /// </summary>
        /// <param name="spiralType">곡선 타입</param>
        /// <param name="startStn">시작 측점</param>
        /// <param name="stnInterval">측점 간격 (생략하면 20)</param>
        /// <param name="cantOption">3차포물선의 완화곡선 옵션 (0 철도, 1 도로, 2 도시도로)</param>
        public List<StationInfo> ComputeHorizontalAlignment(List<IntersectionPoint> ipList, double startStn, double stnInterval = 20, SpiralDefnType spiralType = SpiralDefnType.Clothoid, int cantOption = 0)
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
                        lstStations = cubicParabola.ComputeStations(ipList, startStn, stnInterval, cantOption);
                    }
                    break;
            }

            return lstStations;
        }

        /// <summary>
        /// 마법사의 3차포물선 호출 형식. mvr과 ipOption은 CubicalParabola.ComputeStations가 쓰지 않습니다.
        /// </summary>
        public List<StationInfo> ComputeHorizontalAlignment(List<IntersectionPoint> ipList, double startStn, double stnInterval, SpiralDefnType spiralType, int cantOption, double mvr, bool ipOption)
        {
            return ComputeHorizontalAlignment(ipList, startStn, stnInterval, spiralType, cantOption);
        }

        /// <summary>
        /// 선형 요소(직선, 원곡선, 완화곡선)로 주어진 수평선형을 계산합니다.
        /// </summary>
        public List<StationInfo> ComputeHorizontalAlignment(HorizontalAlignment hAlignment, double startStn, double stnInterval)
        {
            return new Clothoid().ComputeStations(hAlignment, startStn, stnInterval);
        }

    }


}
