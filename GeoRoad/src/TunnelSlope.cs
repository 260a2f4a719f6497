/*
 * Builds a tunnel center line next to the road stations. Each slope segment covers the stations
 * from where the previous segment stopped. Stations before a segment's start copy the road
 * position. From the start on, each station gets a point offset sideways by the separation
 * distance and raised by the slope over that distance. Both lists must be in ascending station
 * order.
 */
using System;
using System.Collections.Generic;
using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    /// <summary>
    /// 터널 경사 객체에 관한 정보를 노출합니다.
    /// </summary>
    public class TunnelSlope
    {
        /// <summary>
        /// 터널 중심선 좌표정보 추가
        /// </summary>
        /// <param name="stnInfoList">노선 정보</param>
        /// <param name="tsdList">터널 경사 정보</param>
        /// <returns></returns>
        public bool AddTunnelCenterLine(ref List<StationInfo> stnInfoList, List<TunnelSlopeData> tsdList)
        {
            int startIndex = 0;

            for (int i = 0; i < tsdList.Count; i++)
            {
                TunnelSlopeData curTsd = tsdList[i];
                double dist = curTsd.SeparationDistance;
                // SlopeRate is a percent of the separation distance; for example 2 over a distance
                // of 5 m gives a rise of 0.1 m.
                double heightDiff = curTsd.SlopeRate / 100 * dist;

                TunnelSlopeData nextTsd;

                if (i == tsdList.Count - 1)
                    nextTsd = null;
                else
                    nextTsd = tsdList[i + 1];

                for (int j = startIndex; j < stnInfoList.Count; j++)
                {
                    StationInfo curStn = stnInfoList[j];

                    if (curStn.Station < curTsd.StationDistance)
                    {
                        // The same Coordinate object is assigned, not a copy, so both positions
                        // share one instance.
                        curStn.TunnelCenterPosition = curStn.Position;
                    }
                    else
                    {
                        StationInfo nextStn;

                        // The last station has no successor, so the previous station gives the
                        // line direction instead.
                        if (j == stnInfoList.Count - 1)
                            nextStn = stnInfoList[j - 1];
                        else
                            nextStn = stnInfoList[j + 1];

                        double x, y, z;

                        Coordinate c1 = curStn.Position;
                        Coordinate c2 = nextStn.Position;

                        x = y = -1;
                        z = c1.Z + heightDiff;

                        GetTunnelCenterLineXYCoord(c1, c2, dist, out x, out y);

                        Coordinate pos = new Coordinate(x, y, z);
                        curStn.TunnelCenterPosition = pos;

                        // Stopping here makes the next segment restart at this index, so this
                        // station is computed again with the next segment's values.
                        if (nextTsd != null && curStn.Station >= nextTsd.StationDistance)
                        {
                            startIndex = j;
                            break;
                        }
                    }
                }
            }

            return true;
        }

        private void GetTunnelCenterLineXYCoord(Coordinate c1, Coordinate c2, double l, out double x, out double y)
        {
            double x1 = c1.N;
            double y1 = c1.E;
            double x2 = c2.N;
            double y2 = c2.E;

            // Equal northings or eastings would make the slope below zero or undefined, so the
            // offset is added along the other axis directly.
            if (x1 == x2)
            {
                x = x1 + l;
                y = y1;
                return;
            }

            else if (y1 == y2)
            {
                x = x1;
                y = y1 + l;
                return;
            }

            // With northing as x and easting as y, the result lies on the perpendicular through c1
            // (y = -x/m + a) at signed distance l from the line m·x − y + m2 = 0.
            double m = (y2 - y1) / (x2 - x1); // x
            double m1 = -1; // y
            double m2 = (0.0) - (m * x2) - (m1 * y2);
            double a = y1 + (x1 / m);

            // The sign of l picks the side of the line on which the point falls.
            if (m < 0)
            {
                l = -1 * l;
            }

            x = (-1 * l * Math.Sqrt(Math.Pow(m, 2) + Math.Pow(m1, 2)) - m1 * a - m2) / (m - m1 / m);
            y = (-1 * x / m + a);
        }
    }
}
