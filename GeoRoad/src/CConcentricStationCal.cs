/*
 * Maps a station on a source alignment onto a target alignment sharing the same intersection
 * points: StationCal places the station on a source segment and passes that point and bearing to
 * the inherited ComputeIntersectionNE. It then reads the station of the returned point off the
 * target segment that contains it.
 */
using System;
using System.Collections.Generic;
using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    /// <summary>
    /// 同心换算桩号: 一条线形上的桩号换算到同一组交点的另一条线形上.
    /// </summary>
    public class CConcentricStationCal : HorizontalAlignmentService
    {
        /// <summary>
        /// 在 source 定位点折线上按桩号插值得到点位, 过该点作折线的法线, 求其与 target 定位点折线的交点,
        /// 返回交点在 target 上的桩号.
        /// </summary>
        public double StationCal(double station, List<StationInfo> target, List<StationInfo> source)
        {
            // Example: with source stations 0, 20, 40 and station 25, i stops at 1. Since i never
            // passes Count-2, stations beyond either end use the first or last segment.
            int i = 0;
            while (i < source.Count - 2 && source[i + 1].Station <= station)
                i++;
            Coordinate s0 = source[i].Position;
            double azimuth = RoadMath.GetAzimuth(s0, source[i + 1].Position);
            Coordinate p0 = RoadMath.GetCoordinate(s0, azimuth, station - source[i].Station);

            double cazimuth = 0;
            Coordinate p = ComputeIntersectionNE(p0, azimuth, target, ref cazimuth);
            for (int j = 0; j < target.Count - 1; j++)
            {
                Coordinate t0 = target[j].Position, t1 = target[j + 1].Position;
                // A point is on a segment when its distances to both ends add up to the segment
                // length within 1e-6; the first such segment wins.
                if (Math.Abs(RoadMath.GetDistance(t0, p) + RoadMath.GetDistance(p, t1) - RoadMath.GetDistance(t0, t1)) < 0.000001)
                    return target[j].Station + RoadMath.GetDistance(t0, p);
            }
            // 法线与 target 不相交时, 桩号不变.
            return station;
        }
    }
}
