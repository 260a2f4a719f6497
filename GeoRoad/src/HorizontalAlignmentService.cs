/*
 * Places stakes (StationInfo records) along the horizontal alignment of a road, one element at a
 * time: straight segments, circular curves, and a curve form driven by chord and deflection angle.
 * Each routine receives the running chainage and the offset to the next stake through ref
 * parameters. It places stakes from that offset at the given interval, then writes back the
 * chainage at the element's end and how far into the next element the next stake falls.
 * Consecutive elements are chained by passing the same variables from one call to the next. The
 * concentric variants move straight-line stakes perpendicularly onto a separate stake polyline
 * through ComputeIntersectionNE, and append them to a list the caller owns instead of returning
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    /// <summary>
    /// Holds no fields. Every routine works only on its arguments and on RoadMath, so the ref
    /// chainage and offset values passed between calls are the only state linking consecutive
    /// elements.
    /// </summary>
    public class HorizontalAlignmentService
    {

        /// <summary>
        /// 获取线路的定位点
        /// </summary>
        /// <param name="startPnt"></param>
        /// <param name="endPnt"></param>
        /// <param name="interval"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsLine(Coordinate startPnt, Coordinate endPnt,
            double interval, ref double stnDist, ref double remainDist, ref Coordinate pointInLine,bool type)
        {
            // The Straight passed on is null, so the overload called here never appends the
            // closing stake at endPnt, even when pointInLine is non-null.
            Straight line = null;
            return GetStationsLine(startPnt, endPnt, interval, ref stnDist, ref remainDist, ref pointInLine, ref line, type);
        }

        /// <summary>
        /// 获取线路的定位点
        /// </summary>
        /// <param name="startPnt"></param>
        /// <param name="endPnt"></param>
        /// <param name="interval"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsLine(Coordinate startPnt, Coordinate endPnt, 
            double interval, ref double stnDist, ref double remainDist, ref Coordinate pointInLine,ref Straight line, bool type)
        {
            List<StationInfo> result = new List<StationInfo>();

            // tempDist is the segment length. The loop stops once the next stake offset reaches
            // it, so a stake falling exactly on endPnt is left to the next element.
            double tempDist = RoadMath.GetDistance(startPnt, endPnt);
            double hZStn = stnDist;
            double remain = remainDist;
            double min_stan = 0;
            double azimuth = RoadMath.GetAzimuth(startPnt, endPnt);
            while (remain < tempDist)
            {
                Coordinate stcd;
                StationInfo info1;
                double temp = 0;

                // Rounding the chainage to 4 decimals keeps floating residue such as 139.99999999
                // from spoiling the multiple-of-interval tests below; it becomes 140, and 140 / 20
                // gives exactly 7.
                temp = Math.Round(hZStn + remain, 4) / interval;

                // type picks the spacing rule. True snaps the stake after the first to the next
                // multiple of interval. False keeps stakes at whole intervals from the offset
                // carried in.
                if (type == true)
                {
                    // The first stake sits at the segment start. The step to the next one is the
                    // distance to the next multiple of interval, or a full interval when the chainage
                    // is already a multiple. Example: chainage 135 with interval 20 gives 7*20 -
                    // 135 = 5.
                    if (remain == 0)
                    {
                        stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                        info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                        if (Math.Round(hZStn + remain, 4) - (int)temp * interval == 0)
                        {
                            min_stan = interval;
                        }
                        else
                            min_stan = ((int)temp + 1) * interval - (hZStn + remain);
                    }
                    else
                    {
                        // After the first stake the step is one full interval unless the rounded
                        // chainage is zero. Worked case: starting at chainage 135 with interval
                        // 20, the first step is 5, then chainage 140 gives temp 7, so stakes fall
                        // at 135, 140, 160, 180.
                        stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                        info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                        if (temp == 0.0)
                        {
                            if (hZStn + remain - (int)temp * interval == 0)
                            {
                                min_stan = interval;
                            }
                            else
                                min_stan = hZStn + remain - (int)temp * interval;
                        }
                        else
                            min_stan = interval;
                    }
                }
                else
                {
                    // In this branch each stake follows the previous one by a full interval.
                    // Chainages therefore stay at stnDist + remainDist plus whole multiples of
                    // interval.
                    stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                    temp = Math.Round(hZStn + remain, 4) / interval;
                    info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                    if (hZStn + remain - (int)temp * interval == 0)
                    {
                        min_stan = interval;
                    }
                    else
                        min_stan = hZStn + remain - (int)temp * interval;
                    
                    min_stan = interval;
                }
                // One stake is added per pass before advancing. When remainDist already reaches
                // the segment length, the list stays empty and only the offset shrinks by that
                // length.
                result.Add(info1);
                remain += min_stan;
            }

            // The closing stake at endPnt, carrying the segment's full chainage, is added only
            // when both pointInLine and line are non-null. pointInLine alone just receives endPnt
            // so the caller can start the next element there.
            if (pointInLine != null)
            {
                if (line != null)
                {
                    double stnDist_last = hZStn + tempDist;
                    StationInfo info = new StationInfo(endPnt, stnDist_last, azimuth, StationType.Line);
                    result.Add(info);  
                }
                pointInLine = endPnt;
            }
            // The outgoing chainage is always the segment's full length added on, whatever stakes
            // were emitted, so chainage stays tied to geometry.
            stnDist = hZStn + tempDist;
            // remainDist leaves as the distance past endPnt where the next stake falls. Example:
            // length 50, interval 20, offset 0 and type false give stakes at 0, 20 and 40 and a
            // final remain of 60, so the next element starts with offset 10.
            remainDist = remain - tempDist;

            return result;
        }

        /// <summary>
        /// 计算过p0且垂直于给定方位角的直线与定位点折线的交点.
        /// </summary>
        /// <param name="list_coord"></param>
        /// <returns></returns>
        public Coordinate ComputeIntersectionNE(Coordinate p0, double azimuth, List<StationInfo> list_coord, ref double cazimuth)
        {
            // Builds the line through p0 at right angles to azimuth and tests each consecutive
            // pair of stake positions in list order. The first segment whose span holds the
            // crossing wins: its azimuth goes to cazimuth and the crossing is returned. With fewer
            // than two stakes or no crossing, cazimuth is left as it was and a Coordinate built
            // from (0, 0) is returned.
            double PI = Math.PI;
            double tazimuth = azimuth + PI / 2.0;
            for (int i = 0; i < list_coord.Count - 1; i++)
            {
                #region 1 数据提取
                Coordinate p1 = list_coord[i].Position;
                Coordinate p2= list_coord[i+1].Position;
                double E0 = p0.E;
                double N0 = p0.N;
                double E1 = p1.E;
                double N1 = p1.N;
                double E2 = p2.E;
                double N2 = p2.N;
                #endregion
                #region 2 坐标的平移，把设计线上的导线点坐标替代原点
                // Shifting every point by p0 puts p0 at the origin, so E0 and N0 become 0 and the
                // intercept n below comes out 0. The shift is undone when the result is built.
                double xx = E0;
                double yy = N0;
                E0 = E0 - xx;
                E1 = E1 - xx;
                E2 = E2 - xx;

                N0 = N0 - yy;
                N1 = N1 - yy;
                N2 = N2 - yy;

                #endregion
                #region 3 计算垂直平分线和直线1的交点
                double ii = 0;
                double j1 = 0;
                double h1 = 0;


                double k = 0;
                double m = 0;
                double n = 0;

                //l直线线段方程截距式 AX+BY+C=0

                if (E1 == E2 && N1 == N2)
                {
                    // A zero-length segment has no direction to intersect with, so it is skipped.
                    continue;
                }
                else
                {
                    // A zero sine means the perpendicular runs along N with constant E. A segment
                    // with E1 == E2 is then parallel to it and cannot cross it.
                    if (Math.Sin(tazimuth) == 0 && E1 == E2)
                    {
                        continue;
                    }
                    else
                    {
                        // A zero cosine means the perpendicular runs along E with constant N, so a
                        // segment with N1 == N2 is parallel to it.
                        if (Math.Cos(tazimuth) == 0 && N1 == N2)
                        {
                            continue;
                        }
                        else
                        {


                            // The perpendicular is the line E = E0, which is 0 after the shift.
                            // The crossing is found by evaluating the segment's line N = kE + m at
                            // that E.
                            if (Math.Sin(tazimuth) == 0)
                            {
                                k = (N1 - N2) / (E1 - E2);
                                m = N2 - k * E2;
                                ii = E0;
                                j1 = k * E0 + m;
                            }
                            else
                            {
                                // A segment with constant E meets the perpendicular at E = E1. N
                                // is then read off the perpendicular's own line N = h1·E + n.
                                if (E1 == E2)
                                {
                                    // h1 is the slope dN/dE of a direction at angle tazimuth from
                                    // N toward E. That direction is (sin, cos) in (E, N), and
                                    // cos/sin equals tan(π/2 − tazimuth).
                                    h1 = Math.Tan(PI / 2 - tazimuth);
                                    n = N0 - h1 * E0;
                                    ii = E1;
                                    j1 = h1 * E1 + n;
                                }
                                else
                                {
                                    h1 = Math.Tan(PI / 2 - tazimuth);
                                    n = N0 - h1 * E0;
                                    k = (N1 - N2) / (E1 - E2);
                                    m = N2 - k * E2;
                                    //截距,选择有解有效的交点，两直线平行时没有交点；
                                    if (h1 == k)
                                    {
                                        // Equal slopes mean parallel lines with no single
                                        // crossing. The comparison is exact, so only identical
                                        // doubles are skipped here.
                                        continue;
                                    }
                                    else
                                    {

                                        // Solves h1·E + n = k·E + m for E. Example: p0 at the
                                        // origin with azimuth 0 gives tazimuth π/2 and h1 = tan 0
                                        // = 0, so the perpendicular is N = 0. A segment from (E 2,
                                        // N −2) to (E 6, N 2) has k = 1 and m = −4, giving E = 4
                                        // and N = 0.
                                        ii = (m - n) / (h1 - k);
                                        j1 = h1 * ii + n;

                                    }
                                }
                            }

                            // The crossing already lies on the segment's infinite line. An
                            // inclusive bounding-box test against both endpoints is therefore
                            // enough to accept it only on the segment itself, ends included.
                            if (ii <= Math.Max(E1, E2) && ii >= Math.Min(E1, E2) && j1 <= Math.Max(N1, N2) && j1 >= Math.Min(N1, N2))
                            {
                                cazimuth = RoadMath.GetAzimuth(p1, p2);
                                // Undoes the shift, passing the northing first and the easting
                                // second, in the order j1 and ii were computed.
                                return new Coordinate(j1 + yy, ii + xx);
                            }

                        }
                    }
                }
                #endregion
            }
            // Reached when no segment in the list is crossed by the perpendicular.
            return new Coordinate(0, 0);

        }
        /// <summary>
        /// 获取同心加桩定位点
        /// </summary>
        /// <param name="startPnt"></param>
        /// <param name="endPnt"></param>
        /// <param name="interval"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        protected void GetStationsLine_Concentric_back(Coordinate startPnt, Coordinate endPnt,
            double interval, 
            ref double stnDist, ref double remainDist, ref Coordinate pointInLine,
            bool type, bool BTC, double BETCstation, ref StationInfo BETC, List<StationInfo> listStation, List<StationInfo> in_curve_list)
        {
            // Places stakes on the straight exactly as the returning GetStationsLine does. Then,
            // depending on BTC, it relocates some of them onto in_curve_list and appends every
            // stake, plus BETC when reached, to listStation. No closing stake at endPnt is added.
            double tempDist = RoadMath.GetDistance(startPnt, endPnt);
            double hZStn = stnDist;
            double remain = remainDist;
            double min_stan = 0;
            double azimuth = RoadMath.GetAzimuth(startPnt, endPnt);
            while (remain < tempDist)
            {
                Coordinate stcd;
                StationInfo info1;
                double temp = 0;
                
                temp = Math.Round(hZStn + remain, 4) / interval;

                if (type == true)
                {
                    if (remain == 0)
                    {
                        stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                        info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                        if (Math.Round(hZStn + remain, 4) - (int)temp * interval == 0)
                        {
                            min_stan = interval;
                        }
                        else
                            min_stan = ((int)temp + 1) * interval - (hZStn + remain);
                    }
                    else
                    {
                        stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                        info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                        if (temp == 0.0)
                        {
                            if (hZStn + remain - (int)temp * interval == 0)
                            {
                                min_stan = interval;
                            }
                            else
                                min_stan = hZStn + remain - (int)temp * interval;
                        }
                        else
                            min_stan = interval;
                    }
                }
                else
                {
                    stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                    temp = Math.Round(hZStn + remain, 4) / interval;
                    info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                    if (hZStn + remain - (int)temp * interval == 0)
                    {
                        min_stan = interval;
                    }
                    else
                        min_stan = hZStn + remain - (int)temp * interval;
                    
                    min_stan = interval;
                }
                
                // With BTC true, stakes at or past BETCstation are moved. Each is shifted to where
                // the line perpendicular to this segment, through its straight-line position,
                // crosses in_curve_list, and it takes that polyline segment's azimuth.
                if (BTC == true)//里程等于切线段起点里程，不更新定位点坐标信息，若大于起点里程，则更新
                {
                    double bien = info1.Station;
                    if (bien >= BETCstation)
                    {
                        double cazimuth1 = 0;
                        // If no polyline segment is crossed, the stake receives the (0, 0)
                        // fallback position, and its azimuth stays 0 from cazimuth1's initial
                        // value.
                        Coordinate coor = ComputeIntersectionNE(stcd, azimuth, in_curve_list, ref cazimuth1);
                        info1.Azimuth = cazimuth1;
                        info1.Position = coor;
                        info1.StationType = StationType.In_Clo;

                    }
                    // BETC is appended just before each stake whose chainage lies in [BETCstation,
                    // BETCstation + interval], so it precedes that stake in listStation.
                    if (bien >= BETCstation && bien <= BETCstation + interval)
                    {
                        listStation.Add(BETC);
                    }
                }
                else
                {
                    double bien = info1.Station;
                    // The inequality is reversed here: stakes up to and including BETCstation are
                    // moved and marked Out_Clo. The BETC insertion test stays the same as in the
                    // BTC branch.
                    if (bien <= BETCstation)
                    {
                        double cazimuth1 = 0;
                        Coordinate coor = ComputeIntersectionNE(stcd, azimuth, in_curve_list, ref cazimuth1);
                        info1.Azimuth = cazimuth1;
                        info1.Position = coor;
                        info1.StationType = StationType.Out_Clo;
                    }
                    if (bien >= BETCstation && bien <= BETCstation + interval)
                    {
                        listStation.Add(BETC);
                    }
                }
                // The stake goes in after any BETC record added above, and after all stakes from
                // earlier calls that shared this list.
                listStation.Add(info1);
               
                remain += min_stan;
            }

            if (pointInLine != null)
            {
                pointInLine = endPnt;
            }
            // Chainage and offset are written back as in GetStationsLine, so the next element
            // continues the stake spacing.
            stnDist = hZStn + tempDist;
            remainDist = remain - tempDist;
        }
        /// <summary>
        /// Same logic as GetStationsLine_Concentric_back, and it likewise adds its stakes to the
        /// list that the caller passes in.
        /// </summary>
        protected void GetStationsLine_Concentric(Coordinate startPnt, Coordinate endPnt,
            double interval,
            ref double stnDist, ref double remainDist, ref Coordinate pointInLine,
            bool type, bool BTC, double BETCstation, ref StationInfo BETC, List<StationInfo> listStation, List<StationInfo> in_curve_list)
        {
            // listStation is shared across calls, so consecutive segments accumulate into one list
            // in call order.
            double tempDist = RoadMath.GetDistance(startPnt, endPnt);
            double hZStn = stnDist;
            double remain = remainDist;
            double min_stan = 0;
            double azimuth = RoadMath.GetAzimuth(startPnt, endPnt);
            while (remain < tempDist)
            {
                Coordinate stcd;
                StationInfo info1;
                double temp = 0;

                temp = Math.Round(hZStn + remain, 4) / interval;

                if (type == true)
                {
                    if (remain == 0)
                    {
                        stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                        info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                        if (Math.Round(hZStn + remain, 4) - (int)temp * interval == 0)
                        {
                            min_stan = interval;
                        }
                        else
                            min_stan = ((int)temp + 1) * interval - (hZStn + remain);
                    }
                    else
                    {
                        stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                        info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                        if (temp == 0.0)
                        {
                            if (hZStn + remain - (int)temp * interval == 0)
                            {
                                min_stan = interval;
                            }
                            else
                                min_stan = hZStn + remain - (int)temp * interval;
                        }
                        else
                            min_stan = interval;
                    }
                }
                else
                {
                    stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                    temp = Math.Round(hZStn + remain, 4) / interval;
                    info1 = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                    if (hZStn + remain - (int)temp * interval == 0)
                    {
                        min_stan = interval;
                    }
                    else
                        min_stan = hZStn + remain - (int)temp * interval;

                    min_stan = interval;
                }

                if (BTC == true)//里程等于切线段起点里程，不更新定位点坐标信息，若大于起点里程，则更新
                {
                    double bien = info1.Station;
                    // Relocation applies from BETCstation onward, using the segment azimuth as the
                    // base for the perpendicular.
                    if (bien >= BETCstation)
                    {
                        double cazimuth1 = 0;
                        Coordinate coor = ComputeIntersectionNE(stcd, azimuth, in_curve_list, ref cazimuth1);
                        info1.Azimuth = cazimuth1;
                        info1.Position = coor;
                        info1.StationType = StationType.In_Clo;

                    }
                    if (bien >= BETCstation && bien <= BETCstation + interval)
                    {
                        listStation.Add(BETC);
                    }
                }
                else
                {
                    double bien = info1.Station;
                    // Stakes up to BETCstation take the polyline position, its segment azimuth and
                    // the Out_Clo type.
                    if (bien <= BETCstation)
                    {
                        double cazimuth1 = 0;
                        Coordinate coor = ComputeIntersectionNE(stcd, azimuth, in_curve_list, ref cazimuth1);
                        info1.Azimuth = cazimuth1;
                        info1.Position = coor;
                        info1.StationType = StationType.Out_Clo;
                    }
                    if (bien >= BETCstation && bien <= BETCstation + interval)
                    {
                        listStation.Add(BETC);
                    }
                }
                listStation.Add(info1);

                remain += min_stan;
            }

            // pointInLine moves to endPnt only when the caller supplied one, ready for the next
            // element.
            if (pointInLine != null)
            {
                pointInLine = endPnt;
            }
            stnDist = hZStn + tempDist;
            remainDist = remain - tempDist;
        }
        /// <summary>
        /// 获取标桩进行定位点
        /// </summary>
        /// <param name="startPnt"></param>
        /// <param name="endPnt"></param>
        /// <param name="interval"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsLine(Coordinate startPnt, Coordinate endPnt,
            double interval, ref double stnDist, ref double remainDist, ref Coordinate pointInLine)
        {
            // Passes a null Straight, so the closing stake at endPnt is never added through this
            // overload.
            Straight line = null;
            return GetStationsLine(startPnt, endPnt, interval, ref stnDist, 
                ref remainDist, ref pointInLine, ref line);
        }


        /// <summary>
        /// 获取标桩进行定位点
        /// </summary>
        /// <param name="startPnt"></param>
        /// <param name="endPnt"></param>
        /// <param name="interval"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsLine(Coordinate startPnt, Coordinate endPnt,
            double interval, ref double stnDist, ref double remainDist, ref Coordinate pointInLine,
            ref Straight line)
        {
            // Fixed-interval version: stakes fall at remainDist, remainDist + interval and so on,
            // with no snapping to multiples of interval. interval must be positive for the loop to
            // end.
            List<StationInfo> result = new List<StationInfo>();

            double tempDist = RoadMath.GetDistance(startPnt, endPnt);
            double hZStn = stnDist;
            double remain = remainDist;
            double azimuth = RoadMath.GetAzimuth(startPnt, endPnt);
            for (; remain < tempDist; remain += interval)
            {
                Coordinate stcd = RoadMath.GetCoordinate(startPnt, azimuth, remain);
                StationInfo info = new StationInfo(stcd, hZStn + remain, azimuth, StationType.Line);
                result.Add(info);
            }

            if (pointInLine != null)
            {
                // As in the type overload, both pointInLine and line must be non-null for the
                // stake at endPnt to be emitted.
                if (line != null)
                {
                    double stnDist_last = hZStn + tempDist;
                    StationInfo info = new StationInfo(endPnt, stnDist_last, azimuth, StationType.Line);
                    result.Add(info);
                }
                pointInLine = endPnt;
            }
            stnDist = hZStn + tempDist;
            remainDist = remain - tempDist;

            return result;
        }


        /// <summary>
        /// 获取曲线的定位点
        /// </summary>
        /// <param name="BC"></param>
        /// <param name="interval"></param>
        /// <param name="R"></param>
        /// <param name="CL"></param>
        /// <param name="ia"></param>
        /// <param name="azimuth1"></param>
        /// <param name="T"></param>
        /// <param name="direction"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="ECAzimuth"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsCurve_Cubical(Coordinate BC,
            double interval, double R, double CL, double ia, double azimuth1, double T,
            int direction, ref double stnDist, ref double remainDist,
            out double ECAzimuth,out double startAzimuth,out double endazimuth)
        {
            // Stakes are placed by chord and deflection from BC, not from a centre. For offset s,
            // the chord from BC is 2R·sin(s/CL·ia/2), its direction deflects from the BC tangent
            // by s/(2R), and the stake's tangent turns by twice that. Example: R = 100 and s = 20
            // give a deflection of 0.1 rad and a tangent turn of 0.2 rad, toward the side set by
            // direction's sign.
            List<StationInfo> result = new List<StationInfo>();

            double tempDist = CL;
            double hZStn = stnDist;
            double remain = remainDist;
            // startAzimuth is the tangent at BC, the base from which every deflection in the loop
            // is measured.
            startAzimuth = azimuth1 + direction * T;
            endazimuth = 0;
            for (; remain < tempDist; remain += interval)
            {
                // 三次抛物线取点算法
                double dist = 2.0 * R * Math.Sin(remain / CL * ia / 2.0);//点到BC弦长
                double arc = remain / R / 2.0;
                double pAzimuth = azimuth1 + direction * T + direction * 2 * arc;//该点切线方向
                double azimuth = azimuth1 + direction * (T + arc);//该点方向偏移角
                Coordinate pos = RoadMath.GetCoordinate(BC, azimuth, dist);

                StationInfo info = new StationInfo(pos, hZStn + remain, pAzimuth, StationType.Curve);
                result.Add(info);
            }

            // endazimuth is the tangent at the curve end, turned by CL/R. ECAzimuth instead uses
            // remain after the loop, the offset of the first stake past the end, so it is turned
            // by remain/R. The two are equal only when remain stops exactly at CL.
            endazimuth = azimuth1 + direction * (T + 2 * (tempDist / R / 2.0));
            ECAzimuth = azimuth1 + direction * (T + 2 * (remain / R / 2.0));

            stnDist = hZStn + tempDist;
            // The offset carried on is how far past the curve end the next stake falls, as with
            // the straight segments.
            remainDist = remain - tempDist;

            return result;
        }
        /// <summary>
        /// 同心加桩，获取曲线定位点
        /// </summary>
        /// <param name="BC"></param>
        /// <param name="interval"></param>
        /// <param name="R"></param>
        /// <param name="CL"></param>
        /// <param name="ia"></param>
        /// <param name="azimuth1"></param>
        /// <param name="T"></param>
        /// <param name="direction"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="ECAzimuth"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsCurve(Coordinate BC,
            double interval, double R, double CL, double ia, double azimuth1, double T,
            int direction, ref double stnDist, ref double remainDist,
            out double ECAzimuth)
        {
            // Places stakes the same way as GetStationsCurve_Cubical, without the start and end
            // tangent outputs. Here ECAzimuth is taken at the full length CL, that is azimuth1 +
            // direction·(T + CL/R).
            List<StationInfo> result = new List<StationInfo>();

            double tempDist = CL;
            double hZStn = stnDist;
            double remain = remainDist;
            for (; remain < tempDist; remain += interval)
            {
                // 三次抛物线取点算法
                double dist = 2.0 * R * Math.Sin(remain / CL * ia / 2.0);//点到BC弦长
                double arc = remain / R / 2.0;
                double pAzimuth = azimuth1 + direction * T + direction * 2 * arc;//该点切线方向
                double azimuth = azimuth1 + direction * (T + arc);//该点方向偏移角
                Coordinate pos = RoadMath.GetCoordinate(BC, azimuth, dist);

                StationInfo info = new StationInfo(pos, hZStn + remain, pAzimuth, StationType.Curve);
                result.Add(info);
            }
            ECAzimuth = azimuth1 + direction * (T + 2 * (tempDist / R / 2.0));
            stnDist = hZStn + tempDist;
            remainDist = remain - tempDist;

            return result;
        }

        /// <summary>
        /// 获取曲线的定位点
        /// </summary>
        /// <param name="BC"></param>
        /// <param name="O"></param>
        /// <param name="interval"></param>
        /// <param name="R"></param>
        /// <param name="CL"></param>
        /// <param name="direction"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsCurve(Coordinate BC, Coordinate O,
            double interval, double R, double CL,
            int direction, ref double stnDist, ref double remainDist,
            ref Coordinate pointInLine)
        {
            // Passes a null RoadArc, so only the stakes, pointInLine and the carry-over values are
            // produced.
            RoadArc arc = null;
            return GetStationsCurve(BC, O, interval, R, CL, direction, ref stnDist,
                ref remainDist, ref pointInLine, ref arc);
        }


        /// <summary>
        /// 获取曲线的定位点
        /// </summary>
        /// <param name="BC"></param>
        /// <param name="O"></param>
        /// <param name="interval"></param>
        /// <param name="R"></param>
        /// <param name="CL"></param>
        /// <param name="direction"></param>
        /// <param name="stnDist"></param>
        /// <param name="remainDist"></param>
        /// <param name="pointInLine"></param>
        /// <returns></returns>
        protected List<StationInfo> GetStationsCurve(Coordinate BC, Coordinate O,
            double interval, double R, double CL,
            int direction, ref double stnDist, ref double remainDist,
            ref Coordinate pointInLine, ref RoadArc arc)
        {
            List<StationInfo> result = new List<StationInfo>();
            // The first stake is BC itself at the incoming chainage. Its tangent is the radius
            // O→BC turned a quarter turn. direction multiplies every turn angle, so its sign sets
            // which way the curve bends.
            double BCAzimuth = RoadMath.GetAzimuth(O, BC) + direction * Math.PI / 2.0;
            StationInfo info1 = new StationInfo(BC, stnDist, BCAzimuth, StationType.BC);
            result.Add(info1);

            double tempDist = CL;
            double hZStn = stnDist;
            double remain = remainDist;
            double Azimuth0 = RoadMath.GetAzimuth(O, BC);
            for (; remain < tempDist; remain += interval)
            {
                // Each stake sits on the circle of radius R about O, its radius rotated from O→BC
                // by the central angle s/R. Example: R = 200 and s = 50 give 0.25 rad. With a zero
                // offset this first stake repeats BC's chainage and position.
                double arc1 = remain / R;
                double Azimuth = Azimuth0 + direction * arc1;
                Coordinate stcd = RoadMath.GetCoordinate(O, Azimuth, R);

                StationInfo info = new StationInfo(stcd, hZStn + remain,
                       RoadMath.GetAzimuth(Azimuth + direction * Math.PI / 2.0), StationType.Curve);
                result.Add(info);
            }

            // Only when pointInLine is non-null is the EC stake added at the full chainage, with
            // pointInLine moved to the curve end for the next element. arc, if supplied, then gets
            // the curve's start chainage and end tangent.
            if (pointInLine != null)
            {
                double arc1 = tempDist / R;
                double Azimuth = Azimuth0 + direction * arc1;
                double ECAzimuth = RoadMath.GetAzimuth(Azimuth + direction * Math.PI / 2.0);
                pointInLine = RoadMath.GetCoordinate(O, Azimuth, R);


                double ECDistance = hZStn + tempDist;
                StationInfo info = new StationInfo(pointInLine, ECDistance, ECAzimuth, StationType.EC);
                result.Add(info);

                if (arc != null)
                {
                    arc.StartStation = hZStn;
                    arc.EndAzimuth_Rad = ECAzimuth;
                }
            }
            stnDist = hZStn + tempDist;
            remainDist = remain - tempDist;

            return result;
        }

        /// <summary>
        /// Computes only what a circular curve hands on to the next element, without creating
        /// stakes. The empty loop just steps remain by interval past CL, so remainDist carries over
        /// as in the staking overloads. When pointInLine is non-null it also yields the curve-end
        /// point and its tangent in Razimuth, which otherwise stays 0.
        /// </summary>
        protected void GetStationsCurve_sj(Coordinate BC, Coordinate O,
            double interval, double R, double CL,
            int direction, ref double stnDist, ref double remainDist,
            ref Coordinate pointInLine,out double Razimuth)
        {
            double tempDist = CL;
            double hZStn = stnDist;
            double remain = remainDist;
            Razimuth = 0;
            double Azimuth0 = RoadMath.GetAzimuth(O, BC);
            for (; remain < tempDist; remain += interval)
            {
            }

            if (pointInLine != null)
            {
                double arc1 = tempDist / R;
                double Azimuth = Azimuth0 + direction * arc1;
                Razimuth= RoadMath.GetAzimuth(Azimuth + direction * Math.PI / 2.0);
                pointInLine = RoadMath.GetCoordinate(O, Azimuth, R);
            }
            // Chainage still advances by the full curve length even though no stakes are produced.
            stnDist = hZStn + tempDist;
            remainDist = remain - tempDist;
        }
    }
}
