/*
 * Attaches road-edge points to stations. The left and right edge points lie LeftWidth and
 * RightWidth to either side of the station position, perpendicular to its azimuth, with Z raised
 * by width times slope rate. AddSuperElevation2 applies each SuperElevationData record as a step
 * from its station onward. AddSuperElevation interpolates slope rates linearly between consecutive
 * records and reads them as percentages. Both expect stations and records sorted by increasing
 * station.
 */
using System;
using System.Collections.Generic;
using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    /// <summary>
    /// 超高
    /// 坐标系（X-北， Y-东） （左手坐标系）
    /// </summary>
    public class SuperElevation
    {
        /// <summary>
        /// 添加超高
        /// </summary>
        public Boolean AddSuperElevation2(ref List<StationInfo> stnInfoList, List<SuperElevationData> sedList)
        {
            // An empty record list leaves every station unchanged; the method returns true in
            // every case.
            if (sedList.Count > 0)
            {
                //每一段超高参数（需要有顺序）
                int num = 0;
                SuperElevationData sed = sedList[0];
                //循环站号
                foreach (StationInfo stnInfo in stnInfoList)
                {
                    // Stations before the first record's station are left untouched. Otherwise sed
                    // advances to the last record whose station does not exceed this one, and
                    // because stations only increase, num never goes back.
                    if (stnInfo.Station < sed.StationDistance)
                    {
                        continue;
                    }
                    else
                    {
                        //超过则选择下一个
                        while (sedList.Count > num + 1 && stnInfo.Station >= sedList[num + 1].StationDistance)
                        {
                            sed = sedList[num + 1];
                            num++;
                        }
                        //获取右侧边点的坐标
                        Coordinate rightP = RoadMath.GetCoordinate(stnInfo.Position, stnInfo.Azimuth + Math.PI/2, sed.RightWidth);
                        // Here the slope rate is applied as a plain ratio, so width 3.5 at rate
                        // 0.02 raises the edge by 0.07.
                        rightP.Z += sed.RightWidth * sed.RightSlopeRate;
                        stnInfo.RoadRightLinePosition = rightP;
                        //获取左侧边点的坐标
                        Coordinate leftP = RoadMath.GetCoordinate(stnInfo.Position, stnInfo.Azimuth - Math.PI/2, sed.LeftWidth);
                        leftP.Z += sed.LeftWidth * sed.LeftSlopeRate;
                        stnInfo.RoadLeftLinePosition = leftP;
                        stnInfo.SuperElevationInfo = sed;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Walks consecutive record pairs as segments, with staListIndex marking the first station
        /// not yet assigned, so a station that falls past one segment is retried in the next. With
        /// fewer than two records no segment is processed, and every station gets zero slopes with
        /// both edge points on the centre line.
        /// </summary>
        public Boolean AddSuperElevation(ref List<StationInfo> stnInfoList, List<SuperElevationData> sedList)
        {
            int sedIndex = 0;//用于表示超高分界点数据的索引
            int staListIndex = 0;//用于表示此时的桩所在的超高分界点之间的超高数据的索引
            // Each pass handles one segment. The loop ends when a segment finishes with no station
            // past its right end, or when no full pair of records is left.
            for (; ; )
            {
                bool nextSegment = false;
                //超高分界点数量必须大于等于2
                if (sedList.Count >= sedIndex + 2)
                {
                    SuperElevationData sedLeft = sedList[sedIndex];           //位于桩左侧的超高分界点
                    SuperElevationData sedRight = sedList[sedIndex + 1];      //位于桩右侧的超高分界点
                    double stationDistanceLeft = sedLeft.StationDistance;
                    double stationDistanceRight = sedRight.StationDistance;
                    double leftSlopeRateLeft = sedLeft.LeftSlopeRate;
                    double leftSlopeRateRight = sedRight.LeftSlopeRate;
                    double rightSlopeRateLeft = sedLeft.RightSlopeRate;
                    double rightSlopeRateRight = sedRight.RightSlopeRate;
                    // These are the slope-rate changes per unit of station on each side; for
                    // example, left rates 2 at 100 and 6 at 200 give 0.04 per unit.
                    double leftDeltSlopeRate = (leftSlopeRateRight - leftSlopeRateLeft) / (stationDistanceRight - stationDistanceLeft);//左侧梯度
                    double rightDeltSlopeRate = (rightSlopeRateRight - rightSlopeRateLeft) / (stationDistanceRight - stationDistanceLeft);//右侧梯度
                    for (int t = staListIndex; t < stnInfoList.Count; t++)
                    {
                        StationInfo presentStation = stnInfoList[t];             //表示此时的桩
                        StationInfo nextStation;                 //表示后一桩,为前一桩服务
                        StationInfo previousStation;             //表示前一桩，为后一桩服务
                        if (t + 1 >= stnInfoList.Count)
                        {
                            previousStation = stnInfoList[t - 1];
                            nextStation = presentStation;
                        }
                        else
                        {
                            nextStation = stnInfoList[t + 1];
                            previousStation = presentStation;
                        }
                        double stationDistance = presentStation.Station;

                        //位于左侧分界点和右侧分界点范围
                        if (((stationDistanceLeft <= stationDistance) && (stationDistance < stationDistanceRight)))
                        {
                            #region 计算两侧宽度
                            // Continuing the example, station 150 gets a left rate of 2 + 50·0.04
                            // = 4. Widths come from the left record and are not interpolated.
                            double deltDistance = stationDistance - sedLeft.StationDistance;
                            double deltLeftSlopeRate = deltDistance * leftDeltSlopeRate;
                            double tempLeftSlopeRate = leftSlopeRateLeft + deltLeftSlopeRate;
                            Coordinate tempLeftPline = RoadMath.GetCoordinate(presentStation.Position,presentStation.Azimuth - Math.PI / 2,sedLeft.LeftWidth);
                            // Rates are percentages here, so width 3.5 at rate 4 raises the edge
                            // by 0.14.
                            tempLeftPline.Z += sedLeft.LeftWidth * tempLeftSlopeRate / 100;
                            presentStation.RoadLeftLinePosition = tempLeftPline;

                            double deltRightSlopeRate = deltDistance * rightDeltSlopeRate;
                            double tempRightSlopeRate = rightSlopeRateLeft + deltRightSlopeRate;
                            Coordinate tempRightPline = RoadMath.GetCoordinate(presentStation.Position,presentStation.Azimuth + Math.PI / 2,sedLeft.RightWidth);
                            tempRightPline.Z += sedLeft.RightWidth * tempRightSlopeRate / 100;
                            presentStation.RoadRightLinePosition = tempRightPline;
                            presentStation.SuperElevationInfo = new SuperElevationData(stationDistance, tempLeftSlopeRate, tempRightSlopeRate, sedLeft.LeftWidth, sedLeft.RightWidth);
                            #endregion
                            // staListIndex moves past each handled station so that a later segment
                            // does not repeat it.
                            staListIndex = t + 1;
                        }
                        else if (stationDistance == stationDistanceRight)
                        {
                            #region 处理分界点对应的桩
                            //左侧点数据
                            Coordinate tempLeftPline = RoadMath.GetCoordinate(presentStation.Position, presentStation.Azimuth - Math.PI / 2,sedRight.LeftWidth);
                            // A station exactly on the right record takes that record's widths and
                            // rates unchanged.
                            tempLeftPline.Z += sedRight.LeftWidth * sedRight.LeftSlopeRate / 100;
                            presentStation.RoadLeftLinePosition = tempLeftPline;
                            //右侧点数据
                            Coordinate tempRightPline = RoadMath.GetCoordinate(presentStation.Position,presentStation.Azimuth + Math.PI / 2,sedRight.RightWidth);
                            tempRightPline.Z += sedRight.RightWidth * sedRight.RightSlopeRate / 100;
                            presentStation.RoadRightLinePosition = tempRightPline;
                            //坡度
                            presentStation.SuperElevationInfo = new SuperElevationData(stationDistance, sedRight.LeftSlopeRate, sedRight.RightSlopeRate, sedRight.LeftWidth, sedRight.RightWidth);
                            #endregion
                            staListIndex = t + 1;
                        }
                        else if (stationDistance < stationDistanceLeft)
                        {
                            //第一个分界点之前的桩没有超高, 跳过
                            staListIndex = t + 1;
                        }
                        else
                        {
                            // A station past the right record moves processing to the next
                            // segment, which resumes at this same station.
                            sedIndex += 1;
                            staListIndex = t;
                            nextSegment = true;
                            break;
                        }
                    }
                }
                // nextSegment stays false when all stations are handled or the records have run
                // out.
                if (!nextSegment)
                {
                    break;
                }
            }

            //剩余桩的超高数值置0
            for (int t = staListIndex; t < stnInfoList.Count; t++)
            {
                // Stations left after the last segment get zero rates and widths, with both edge
                // points at the station position; stations skipped before the first record are
                // behind staListIndex and are not reached here.
                StationInfo presentStation = stnInfoList[t];             //表示此时的桩
                presentStation.RoadLeftLinePosition = presentStation.Position;//表示桩
                presentStation.SuperElevationInfo = new SuperElevationData(presentStation.Station, 0, 0, 0, 0);
                presentStation.RoadRightLinePosition = presentStation.Position;


            }
            return true;
        }

        /// <summary>
        /// 起始点到边线点的插值
        /// </summary>
        /// <param name="c1">起始点</param>
        /// <param name="c2">起点</param>
        /// <param name="slopeRate">倾斜度</param>
        /// <param name="roadWidth">插值距离</param>
        /// <param name="x">测试点横坐标</param>
        /// <param name="y">测试点纵坐标</param>
        private void GetRoadOuterLineXYCoord(SyteLin.DatabaseService.Database.Coordinate c1, SyteLin.DatabaseService.Database.Coordinate c2,
            double slopeRate, double roadWidth, out double x, out double y,out double dZ,bool sign)
        {
            //根据斜率求平移距离和路宽
            double para1 = Math.Atan(slopeRate / 100);
            // The width is split into a horizontal distance width·cos and a rise dZ = width·sin of
            // atan(slopeRate/100); for example, rate 2 and width 10 give about 9.998 and 0.200.
            double para2 = roadWidth * Math.Cos(para1);
            dZ = roadWidth * Math.Sin(para1);
            double c1X = c1.N;
            double c1Y = c1.E;
            double c2X = c2.N;
            double c2Y = c2.E;


            // When c1 and c2 share N, or share E, the result is c1 shifted by the horizontal
            // distance along N or E respectively, without consulting sign.
            if (c1X == c2X) 
            {
                x = c1X + para2;
                y = c1Y;
                return;
            }
            if (c1Y == c2Y)
            {
                x = c1X;
                y = c1Y + para2;
                return;
            }

            //线性相对于X轴的斜率
            double p =(c2Y-c1Y)/(c2X-c1X);
            // Otherwise the line through c2 is written as p·X − Y + C = 0 with p = dE/dN, and Y =
            // −X/p + Bn is the perpendicular through c1.
            double B = -1;
            double C = 0 - p * c2X - B * c2Y;
            double Bn = c1Y + c1X / p;
            // sign, together with the sign of p, chooses which side of the line the point lands
            // on.
            if (sign == false)
            {
                if (p < 0)
                {
                    para2 = -1 * para2;
                }
            }
            else
            {
                if (p > 0)
                {
                    para2 = -1 * para2;
                }
            }

            // x solves for the point on that perpendicular whose signed distance to the line p·X −
            // Y + C = 0 equals −para2, and y then follows from the perpendicular.
            x= (-1 * para2 * Math.Sqrt(Math.Pow(p, 2) + Math.Pow(B, 2)) - B * Bn - C) / (p - B / p);
            y=-1 * x / p + Bn;
        }
    }
}
