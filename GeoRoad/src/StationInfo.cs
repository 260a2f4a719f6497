using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    /// <summary>
    /// 측점 정보
    /// </summary>
    public class StationInfo
    {
        /// <summary>
        /// 측점명
        /// </summary>
        public string StationName { get; private set; }

        /// <summary>
        /// 측점 거리
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// 측점 좌표
        /// </summary>
        public Coordinate Position { get; set; }

        /// <summary>
        /// 측점의 접선 방위각(Radians)
        /// </summary>
        public double Azimuth { get; set; }

        /// <summary>
        /// 측점에서의 종단 경사각
        /// </summary>
        public double VerticalSlope { get; set; }

        /// <summary>
        /// 측점 위치의 선형요소 타입
        /// </summary>
        public StationType StationType { get; set; }

        /// <summary>
        /// 측점 위치의 터널 중심선 좌표
        /// </summary>
        public Coordinate TunnelCenterPosition { get; set; }

        /// <summary>
        /// 편경사 (GBO 2012 참조)
        /// </summary>
        public SuperElevationData SuperElevationInfo { get; set; }

        /// <summary>
        /// 측점 위치의 도로 좌측선 좌표
        /// </summary>
        public Coordinate RoadLeftLinePosition { get; set; }

        /// <summary>
        /// 측점 위치의 도로 우측선 좌표
        /// </summary>
        public Coordinate RoadRightLinePosition { get; set; }

        /// <summary>
        /// Leaves every property at its default, so Position and the other coordinates stay null
        /// until assigned.
        /// </summary>
        public StationInfo()
        {

        }

        /// <summary>
        /// Builds a station with zero vertical slope and empty, not null, coordinate and
        /// superelevation objects, so later steps can write into them.
        /// </summary>
        public StationInfo(Coordinate position, double station, double azimuth, StationType type)
        {
            Position = position;
            Station = station;
            Azimuth = azimuth;
            this.StationType = type;
            // StationName has a private setter, so this is the only place it is set; it is always
            // empty here.
            this.StationName = "";
            VerticalSlope = 0.0;
            TunnelCenterPosition = new Coordinate();
            SuperElevationInfo = new SuperElevationData();
            RoadLeftLinePosition = new Coordinate();
            RoadRightLinePosition = new Coordinate();
        }

        /// <summary>
        /// Backing field for iNum_R; it starts at 0 and is only changed through the property.
        /// </summary>
        private int m_iNum_R;

        /// <summary>
        /// 측점의 좌측에 위치한 곡선 개수
        /// </summary>
        public int iNum_R
        {
            get
            {
                return m_iNum_R;
            }
            set
            {
                m_iNum_R = value;
            }
        }

        public struct PointDiff
        {
            public double dDiff;
            public double hDiff;
        }

        /// <summary>
        /// Orders stations by name with string.Compare, not by Station distance.
        /// </summary>
        public static int CompareByStationNumber(StationInfo si1, StationInfo si2)
        {
            return string.Compare(si1.StationName, si2.StationName);
        }
    }
}
