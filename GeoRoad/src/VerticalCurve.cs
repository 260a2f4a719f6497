/*
 * Sets elevation (Position.Z) and grade in percent on existing stations from a vertical profile.
 * The profile is given either as vertical intersection points or as line and curve segments. With
 * exactly two points a single straight grade is used. Otherwise a sliding window of three points
 * puts a symmetric parabolic curve of length L at the middle point. The segment form walks
 * stations and segments together, so both lists must be ascending. Stations outside the profile
 * keep their values.
 */
using System.Collections.Generic;

namespace GeoRoad
{
    public class VerticalCurve
    {
        #region 2개의 종단교점(VerticalIP)으로 선형 표고를 계산하는 기능
        /// <summary>
        /// 경사가 같은 곡선 표고 정보 (두개의 종단 교점을 이용).
        /// </summary>        
        /// <param name="stnInfoList">측점 정보 목록</param>
        /// <param name="vIPList">종단 교점 목록</param>
        public void AddVerticalInfo(ref List<StationInfo> stnInfoList, List<VerticalIP> vIPList, int nStart)
        {
            #region 일정한 경사에 대해서 곡선 보간법
            // With two points there is no curve, so stations between them get one straight grade.
            if (vIPList.Count == 2)
            {
                VerticalIP vIn = vIPList[0];
                VerticalIP vOut = vIPList[1];

                // Equal stations would divide by zero, so nothing is set.
                if (vOut.Station == vIn.Station) return;

                // The grade is a ratio, not a percent. For example, 5 m of rise over 100 m gives
                // 0.05. VerticalSlope holds it in percent, as the other paths do.
                double grade = (vOut.Elevation - vIn.Elevation) / (vOut.Station - vIn.Station);
                // b is the elevation the grade line would have at station zero.
                double b = vIn.Elevation - grade * vIn.Station;

                double sta, elevation;

                foreach (StationInfo sti in stnInfoList)
                {
                    if (sti.Station >= vIn.Station && sti.Station <= vOut.Station)
                    {

                        sta = sti.Station;
                        elevation = grade * sta + b;
                        sti.Position.Z = elevation;
                        sti.VerticalSlope = grade * 100;                        
                    }
                }
                return;                
            }
            #endregion

            // nCnt is the index of the first point in the current three-point window.
            int nCnt = 0;

            for (int i = nStart; i < stnInfoList.Count; i++)
            {
                // Fewer than three points from nCnt on ends the work, so lists of zero or one
                // point set nothing.
                if (vIPList.Count < nCnt + 3) break;
                VerticalIP v11 = vIPList[0];
                VerticalIP v0 = vIPList[vIPList.Count - 1];

                VerticalIP v1 = vIPList[nCnt];
                VerticalIP v2 = vIPList[nCnt + 1];
                VerticalIP v3 = vIPList[nCnt + 2];

                double dx1 = v2.Station - v1.Station;
                double dz1 = v2.Elevation - v1.Elevation;
                double gs1 = dz1 / dx1 * 100;

                double dx2 = v3.Station - v2.Station;
                double dz2 = v3.Elevation - v2.Elevation;
                double gs2 = dz2 / dx2 * 100;

                double a = v1.Elevation;
                double g0 = gs1;
                double x0 = v1.Station;

                double L = v2.L;
                double y0;

                for (int ii = i; ii < stnInfoList.Count; ii++)
                {

                    StationInfo sti = stnInfoList[ii];

                    // Once a station reaches the start of v3's curve, the three-point window
                    // shifts by one (while a next point is left) and the outer loop resumes from
                    // this station.
                    if (sti.Station >= v3.Station - v3.L / 2 && nCnt + 3 < vIPList.Count)
                    {
                        nCnt++;
                        // Setting i one below the current station makes the outer loop's increment
                        // resume exactly at that station with the shifted window.
                        i = ii - 1;
                        break;
                    }

                    // Only stations between the first and last point are set.
                    if (sti.Station >= vIPList[0].Station && sti.Station <= vIPList[vIPList.Count - 1].Station)
                    {
                        // 시작 심선이 포물선 구간에 있는 경우 
                        if (sti.Station >= v2.Station)
                        {
                            // From v2 on, the tangent is measured from v2 with the outgoing grade.
                            a = v2.Elevation;
                            g0 = gs2;
                            x0 = v2.Station;
                        }

                        // The offset grows with the square of the distance from the curve start
                        // before v2, or from the curve end after v2. For grades 2 and -2 and L =
                        // 100, the offset at v2 is -4/(200·100)·50² = -0.5, so the curve passes
                        // 0.5 below the intersection.
                        if (L == 0.0)
                            y0 = 0.0;
                        else if (sti.Station >= v2.Station - L / 2 && sti.Station <= v2.Station)
                            y0 = -1.0 * (gs1 - gs2) / (200 * L) * (sti.Station - (v2.Station - L / 2)) * (sti.Station - (v2.Station - L / 2));
                        else if (sti.Station > v2.Station && sti.Station <= v2.Station + L / 2)
                            y0 = -1.0 * (gs1 - gs2) / (200 * L) * ((v2.Station + L / 2) - sti.Station) * ((v2.Station + L / 2) - sti.Station);
                        else
                            y0 = 0.0;

                        // Tangent elevation plus the parabolic offset; the stored slope is the
                        // tangent grade g0, not the curve's own grade.
                        double ele = a + (g0 / 100) * (sti.Station - x0) + y0;

                        sti.Position.Z = ele;
                        // The slope is stored in percent, as in the other paths.
                        sti.VerticalSlope = g0;
                    }
                }


            }

        }
        #endregion

        #region 종단 경사 범위에 대해서 종단 계산하기.
        /// <summary>
        /// 종단 경사 정보 목록을 통해서 VerticalInfo목록 만들기
        /// </summary>        
        /// <param name="stnInfoList">측점 정보 목록</param>
        /// <param name="varPos_List">종단 경사 정보 목록</param>
        public void AddVerticalInfo(ref List<StationInfo> stnInfoList, List<VerticalVarPos> varPos_List)
        {
            // An empty segment list leaves the stations unchanged.
            if (varPos_List.Count <= 0) return;

            int varPosIndex = 0;
            VerticalVarPos varInfo = varPos_List[varPosIndex++];
            VerticalVarPos.CurveLineType curvType = varInfo.Type;
            double startStn = varInfo.StartStation;
            double startElv = varInfo.StartElevation;
            double endStn = varInfo.EndStation;
            double endElv = varInfo.EndElevation;
            double gradeIn = varInfo.GradeIn;
            double gradeOut = varInfo.GradeOut;

            foreach (StationInfo sti in stnInfoList)
            {
                double position = sti.Station;
                // The current segment advances at most one entry per station, and only once a
                // station passes its end.
                if (position > endStn && varPosIndex < varPos_List.Count)
                {
                    varInfo = varPos_List[varPosIndex++];
                    curvType = varInfo.Type;
                    startStn = varInfo.StartStation;
                    startElv = varInfo.StartElevation;
                    endStn = varInfo.EndStation;
                    endElv = varInfo.EndElevation;
                    gradeIn = varInfo.GradeIn;
                    gradeOut = varInfo.GradeOut;
                }

                if (startStn <= position && position <= endStn)
                {
                    // 경사가 같은 선형인 경우.
                    if (curvType == VerticalVarPos.CurveLineType.Line)
                    {
                        // A line's grade comes from its end elevations; GradeIn and GradeOut are
                        // not used here.
                        double grade = (endElv - startElv) / (endStn - startStn);
                        double subPosition = sti.Station - (startStn);
                        double subElevation = grade * subPosition;
                        sti.Position.Z = startElv + subElevation;
                        sti.VerticalSlope = grade * 100;

                    }
                    // 경사가 틀린 혼합형 선형인 경우
                    else if (curvType == VerticalVarPos.CurveLineType.Curve)
                    {
                        double l = endStn - startStn;
                        double gradeBegin = gradeIn;
                        double gradeEnd = gradeOut;
                        double y;
                        double subPosition = sti.Station - (startStn);
                        // The grade changes linearly from gradeIn to gradeOut over l, and y is its
                        // integral. For gradeIn 2, gradeOut -2, l 100 and subPosition 50: y = 1 −
                        // 0.5 = 0.5 and the grade is 0.
                        y = gradeBegin * subPosition / 100 + (gradeEnd - gradeBegin)
                            * subPosition * subPosition / 2 / 100 / l;

                        double grade = (gradeBegin + (gradeEnd - gradeBegin) * subPosition / l) / 100;
                        sti.Position.Z = startElv + y;
                        sti.VerticalSlope = grade * 100;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Intersects the tangent drawn forward from p1's start at GradeIn with the tangent drawn
        /// back from p2's start at p1's GradeOut. The result carries a curve length equal to the
        /// distance between the starts.
        /// </summary>
        private VerticalIP ComputeVIP(VerticalVarPos p1, VerticalVarPos p2)
        {
            // Two zero grades give p1's start with no curve.
            if(p1.GradeIn == 0.0 && p1.GradeOut == 0.0)
            {
                return new VerticalIP(p1.StartStation, p1.StartElevation, 0.0);
            }

            double baselen = p2.StartStation - p1.StartStation;
            double x1 = p1.StartStation;
            double y1 = p1.StartElevation;
            double x11 = p2.StartStation;
            double y11 = y1 + baselen * p1.GradeIn / 100;

            double x2 = p2.StartStation;
            double y2 = p2.StartElevation;
            double x22 = p1.StartStation;
            double y22 = y2 + -1.0 * baselen * p1.GradeOut / 100;

            double x = 0.0;
            double y = 0.0;

            // A zero determinant means parallel tangents with no single intersection, so null is
            // returned.
            double D = (y22 - y2) * (x11 - x1) - (x22 - x2) * (y11 - y1);

            if (D == 0)
            {
                return null;
            }

            double R = (x22 - x2) * (y1 - y2) - (y22 - y2) * (x1 - x2);
            double R1 = (x11 - x1) * (y1 - y2) - (y11 - y1) * (x1 - x2);

            // Both numerators zero means the tangents coincide, which also returns null.
            if (R == 0 && R1 == 0)
            {
                return null;
            }

            double ElnResult = R / D;
            double ElnResult2 = R1 / D;

            // For example, p1 at station 0 and elevation 100, p2 at 200 and 100, with grades 2 and
            // -2: D = 1600 and R = 800, giving station 100 and elevation 102.
            x = x1 + ElnResult * (x11 - x1);
            y = y1 + ElnResult * (y11 - y1);

            return new VerticalIP(x, y, (p2.StartStation - p1.StartStation));
        }

    }
}
