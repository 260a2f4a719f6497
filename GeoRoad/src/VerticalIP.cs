namespace GeoRoad
{
    /// <summary>
    /// 종단 교점 - Vertical Intersection Point
    /// </summary>
    public class VerticalIP
    {
        /// <summary>
        /// 번호
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 측점
        /// </summary>
        public double Station { get; set; }

        /// <summary>
        /// 표고
        /// </summary>
        public double Elevation { get; set; }

        /// <summary>
        /// 종단 곡선 길이
        /// </summary>
        public double L { get; set; }

        /// <summary>
        /// 경사 유입각
        /// </summary>
        public double SlopeIn { get; set; }

        /// <summary>
        /// 경사 유출각
        /// </summary>
        public double SlopeOut { get; set; }

        /// <summary>
        /// 종단 교점을 생성합니다.
        /// </summary>
        /// <param name="station">측점</param>
        /// <param name="elevation">표고</param>
        /// <param name="transCurvLength">종단 곡선 길이</param>
        public VerticalIP(double station, double elevation, double transCurvLength)
        {
            // No starts at 0 and the slopes at 0.0 until a caller sets them.
            No = 0;
            Station = station;
            Elevation = elevation;
            // L is the vertical curve length; the multi-point path in VerticalCurve uses it as the
            // parabola length around this point.
            L = transCurvLength;
            SlopeIn = 0.0;
            SlopeOut = 0.0;
        }

    }
}
