namespace GeoRoad
{
    /// <summary>
    /// 터널 경사 정보 클래스
    /// </summary>
    public class TunnelSlopeData
    {
        /// <summary>
        /// 구간(기점으로 부터)의 기점으로 부터 거리
        /// </summary>
        public double StationDistance { get; set; }

        /// <summary>
        /// 경사율
        /// </summary>
        public double SlopeRate { get; set; }

        /// <summary>
        /// 다음 경사가 적용되는 기점으로부터의 거리
        /// </summary>
        public double SeparationDistance { get; set; }

        /// <summary>
        /// 터널 경사 생성자
        /// </summary>
        public TunnelSlopeData()
        {
            // All values start at zero, so a default section applies no height offset.
            StationDistance = 0;
            SlopeRate = 0;
            SeparationDistance = 0;
        }

        /// <summary>
        /// 터널 경사
        /// </summary>
        /// <param name="stnDist">구간(기점으로부터)의 측점 거리</param>
        /// <param name="slopeRate">경사율</param>
        /// <param name="separationDist">다음 경사가 적용되는 구간(기점으로부터)의 측점거리</param>
        public TunnelSlopeData(double stnDist, double slopeRate, double separationDist)
        {
            StationDistance = stnDist;
            SlopeRate = slopeRate;
            // SeparationDistance is the offset distance used both for height (with SlopeRate) and
            // for the horizontal shift of the tunnel center.
            SeparationDistance = separationDist;
        }
    }
}
