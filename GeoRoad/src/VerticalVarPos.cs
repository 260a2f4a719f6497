using System;

namespace GeoRoad
{
    /// <summary>
    /// 경사가 변경되는 위치 지점을 정의하는 클래스
    /// </summary>
    public class VerticalVarPos
    {
        /// <summary>
        /// 종단 특수 위치를 정의하는 열거형
        /// </summary>
        public enum CurveLineType
        {
            /// <summary>
            /// 경사가 같은 직선.
            /// </summary>
            Line,
            /// <summary>
            /// 경사가 다른 곡선.
            /// </summary>
            Curve,
            Straight = Line
        }
        /// <summary>
        /// 종단 특수 구간 타입
        /// </summary>
        public CurveLineType Type { get; set; }

        /// <summary>
        /// 직선 혹은 곡선의 시작 측점.
        /// </summary>
        public double StartStation { get; set; }

        /// <summary>
        /// 직선 혹은 곡선의 시작 지점의 표고.
        /// </summary>
        public double StartElevation { get; set; }

        /// <summary>
        /// 직선 혹은 곡선의 끝 측점.
        /// </summary>
        public double EndStation { get; set; }

        /// <summary>
        /// 직선 혹은 곡선의 끝 지점의 표고.
        /// </summary>
        public double EndElevation { get; set; }

        /// <summary>
        /// 시작 지점의 경사.
        /// </summary>
        public double GradeIn { get; set; }

        /// <summary>
        /// 끝 지점의 경사.
        /// </summary>
        public double GradeOut { get; set; }

        /// <summary>
        /// 종단 특수구간을 정의하는 정보를 반환합니다.
        /// </summary>
        /// <param name="type">종단요소 타입(직선, 곡선)</param>
        /// <param name="startStn">직선 혹은 곡선의 시작 측점</param>
        /// <param name="startElv">직선 혹은 곡선의 시작 지점의 표고</param>
        /// <param name="endStn">직선 혹은 곡선의 끝 측점</param>
        /// <param name="endElv">직선 혹은 곡선의 끝 지점의 표고</param>
        /// <param name="gIn">시작 지점의 경사</param>
        /// <param name="gOut">끝 지점의 경사</param>
        /// <exception cref="ArgumentException">'endStn'이 'startStn' 보다 작거나 같을 때.</exception>
        public VerticalVarPos(CurveLineType type, double startStn, double startElv, double endStn,
            double endElv, double gIn, double gOut)
        {
            // The section must have positive length. Equal or reversed stations throw.
            if (endStn <= startStn) throw new ArgumentException();

            this.Type = type;
            this.StartStation = startStn;
            this.StartElevation = startElv;
            this.EndStation = endStn;
            this.EndElevation = endElv;
            this.GradeIn = gIn;
            this.GradeOut = gOut;
        }
    }
}
