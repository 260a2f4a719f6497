/*
 * Turns a list of intersection points into alignment output for curves that have cubic-parabola
 * transitions. The local GetAzimuth and GetCoordinate measure azimuth clockwise from north.
 * ComputeStations walks each interior point and emits StationInfo records at a fixed interval
 * along the straight, the entry transition, the circular arc and the exit transition.
 * ComputeStations_sj emits one Intersection record per element, with running start and end
 * stations. Station spacing stays continuous because the current station and the distance to the
 * next station pass by ref from each generator to the next, so the generators must run in travel
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    /// <summary>
    /// 三次方抛物线
    /// 坐标系（X-北， Y-东） （左手坐标系）
    /// </summary>
    public class CubicalParabola : HorizontalAlignmentService
    {
        public CubicalParabola()
        {
        }

        
        /// <summary>
        /// Returns an ordered list of stations. With exactly two points it emits a start station,
        /// interval stations along the straight, and an end station. With more points, each
        /// interior point i is a curve between legs i-1→i and i→i+1. The stretch from the previous
        /// curve's end (startPoint) to this curve's start is filled first, so each curve consumes
        /// the straight before it. Only the last curve also fills the straight to the final point.
        /// </summary>
        public List<StationInfo> ComputeStations(List<IntersectionPoint> IPList, double startStn, double interval, int cantOption)
        {
            List<StationInfo> stnInfoList = new List<StationInfo>();

            int ipCount = IPList.Count();

            // Fewer than two points or a negative start station gives an empty list rather than an
            // exception.
            if (ipCount < 2 || startStn < 0)
            {
                return stnInfoList;
            }

            #region 变量定义

            // remainderPrevious is the distance from the start of the next element to its first
            // interval station, and previousStationDistance is the station at the start of that
            // element; each generator below reads and updates both by ref.
            double remainderPrevious = 0;
            double previousStationDistance = startStn;
            IntersectionPoint ip1 = new IntersectionPoint();
            IntersectionPoint ip2 = new IntersectionPoint();
            IntersectionPoint ip3 = new IntersectionPoint();

            Coordinate BC = new Coordinate();
            Coordinate BTC = new Coordinate();
            Coordinate ET = new Coordinate();
            Coordinate ETC = new Coordinate();

            #endregion


            #region 直道情况

            // A single straight: the start and end stations share one bearing, and the end station
            // takes the running station left by GetStationsLine.
            if (ipCount == 2)
            {
                ip1 = IPList[0];
                ip2 = IPList[1];

                double angle = RoadMath.GetAzimuth(ip1.Position, ip2.Position);

                StationInfo startStn_info = new StationInfo(ip1.Position, startStn, angle, StationType.Start);

                stnInfoList.Add(startStn_info);
                stnInfoList.AddRange(GetStationsLine(ip1.Position, ip2.Position, interval, ref previousStationDistance, ref remainderPrevious, ref BC));

                StationInfo endStn_info = new StationInfo(ip2.Position, previousStationDistance, angle, StationType.End);

                stnInfoList.Add(endStn_info);

                return stnInfoList;
            }
            #endregion


            #region 曲道情况

            Coordinate startPoint = new Coordinate();


            // Runs once per interior point; with three points only i = 1 runs, and that pass is
            // also the last curve (i + 2 == ipCount).
            for (int i = 1; i < ipCount - 1; i++)
            {
                ip1 = IPList[i - 1];
                ip2 = IPList[i];
                ip3 = IPList[i + 1];

                // 计算当前交点的方位角
                double angle1 = RoadMath.GetAzimuth(ip1.Position, ip2.Position);
                double angle2 = RoadMath.GetAzimuth(ip2.Position, ip3.Position);
                // angle3 and angle4 are reverse bearings, used to step back from ip2 toward ip1
                // and from ip3 toward ip2.
                double angle3 = RoadMath.GetAzimuth(ip2.Position, ip1.Position);
                double angle4 = RoadMath.GetAzimuth(ip3.Position, ip2.Position);

                // 两交点间距离
                double distance = RoadMath.GetDistance(ip1.Position, ip2.Position);

                // The start station is added once, on the first curve, at ip1 with the bearing of
                // the first leg; later curves only clear the previous curve's key points.
                if (i == 1)
                {
                    StationInfo startStn_info = new StationInfo(ip1.Position, startStn, angle1, StationType.Start);

                    stnInfoList.Add(startStn_info);
                    startPoint = ip1.Position;
                }
                else
                {
                    BC = new Coordinate();
                    ET = new Coordinate();
                    BTC = new Coordinate();
                    ETC = new Coordinate();
                }

                double R = ip2.R;

                // A negative radius stops the run and returns what has been built so far, which
                // then has no end station.
                if (R < 0)
                {
                    return stnInfoList;
                }

                // A zero radius means no curve at this point: the straight is filled up to ip2,
                // and startPoint is passed by ref so the next element starts where GetStationsLine
                // leaves it.
                if (R == 0)
                {
                    stnInfoList.AddRange(GetStationsLine(startPoint, ip2.Position, interval, ref previousStationDistance, ref remainderPrevious, ref startPoint));
                    // On the last interior point the final leg to ip3 is also filled here, because
                    // no later pass will fill it.
                    if (i + 2 == ipCount)
                    {
                        stnInfoList.AddRange(GetStationsLine(startPoint, ip3.Position, interval, ref previousStationDistance, ref remainderPrevious, ref startPoint));
                    }
                }
                else
                {

                    // A1 feeds the length coefficient below, and A2 (held as CL) scales that
                    // result into the transition length a.
                    double A1 = ip2.A1;
                    double CL = ip2.A2;
                    int direction = 0;
                    // direction is -1 when RoadMath.isLeft returns a positive value and +1 when it
                    // returns a negative one. It stays 0 for a zero result, which removes every
                    // sideways offset and deflection below.
                    double isAtLeft = RoadMath.isLeft(ip1.Position, ip2.Position, ip3.Position);
                    if (isAtLeft > 0) { direction = -1; }
                    else if (isAtLeft < 0) { direction = 1; }

                    // section2 is the deflection between the two legs, folded into [0, π]; for
                    // bearings 6.1 and 0.2 rad the raw difference 5.9 becomes 2π − 5.9 ≈ 0.383.
                    double section2 = Math.Abs(angle2 - angle1);
                    if (section2 > Math.PI)
                    {
                        section2 = 2 * Math.PI - section2;//外角
                    }

                    double L = 0;
                    #region  选取插值法国
                    // L is a coefficient times A1²/R, chosen by cantOption, and unknown options
                    // fall back to the case 0 coefficient. Option 1 gives 0, which makes a, p,
                    // beta and curveLen zero, so the curve is a plain arc. Example: A1 = 100, R =
                    // 1000 gives A1²/R = 10 and L = 0.118 for option 0.
                    switch (cantOption)
                    {
                        case 0://铁路
                            L = 0.0118 * (A1 * A1 / R);
                            break;
                        case 1://公路
                            L = 0.00 * (A1 * A1 / R);//暂时设为长度为零
                            break;
                        case 2://城市道路
                            L = 0.00887 * (A1 * A1 / R);
                            break;
                        default:
                            L = 0.0118 * (A1 * A1 / R);
                            break;
                    }
                    #endregion
                    // Continuing the example with A2 = 500: a = 59, p = 59²/1000/6 ≈ 0.58 (the
                    // inward shift of the arc), and beta = atan(59/2000) ≈ 0.0295 rad (the turn
                    // each transition takes).
                    double a = CL * L;
                    double p = a * a / R / 6;
                    double beta = Math.Atan(a / (2 * R));
                    // alpha and arc are what remains of the deflection for the circular arc after
                    // both transitions have each taken beta.
                    double alpha = section2 - 2 * beta;
                    double delta = p - R * (1 - Math.Cos(beta));
                    double Q = delta * Math.Tan(section2 / 2);
                    double arc = R * (section2 - 2 * beta);

                    //带缓和曲线的曲线要素计算
                    double curveLen = a * (1 + 0.1 * Math.Pow(Math.Tan(beta), 2));
                    // curveLen is a lengthened by the factor 1 + 0.1·tan²(beta) and is the
                    // transition length used for stationing; in the example it is about 59.005.
                    double m = a - R * Math.Sin(beta);
                    // Th1 is the tangent length from ip2 to either end of the curve: the arc
                    // tangent R·tan(section2/2), plus m = a − R·sin(beta), plus the correction Q
                    // derived from the shift delta.
                    double Th1 = R * Math.Tan(section2 / 2) + m + Q;

                    #region 带缓和曲线时的曲线要素(加密三次的符号)
                    // BC and ET lie Th1 from ip2, back along the incoming leg and forward along
                    // the outgoing leg.
                    BC = RoadMath.GetCoordinate(ip2.Position, angle3, Th1);
                    ET = RoadMath.GetCoordinate(ip2.Position, angle2, Th1);
                    Coordinate BT = RoadMath.GetCoordinate(BC, angle1, a);
                    // BTC and ETC are reached by stepping a along each leg from BC and ET, then
                    // offsetting p sideways to the side given by direction; they are the ends of
                    // the circular arc.
                    BTC = RoadMath.GetCoordinate(BT, angle1 + direction * Math.PI / 2, p);
                    Coordinate ETT = RoadMath.GetCoordinate(ET, angle4, a);
                    ETC = RoadMath.GetCoordinate(ETT, angle2 + direction * Math.PI / 2, p);
                    #endregion

                    #region  拉桩
                    // The straight from startPoint to BC is filled first, and its remainder
                    // carries into the entry transition.
                    stnInfoList.AddRange(GetStationsLine(startPoint, BC, interval, ref previousStationDistance, ref remainderPrevious, ref startPoint));
                    if (curveLen > 0)
                    {
                        // When the transitions have length, a StationType.BTC station is placed at
                        // coordinate BC with the incoming bearing, followed by the
                        // entry-transition stations measured from BC.
                        StationInfo BTCStn = new StationInfo(BC, previousStationDistance, angle1, StationType.BTC);
                        stnInfoList.Add(BTCStn);
                        stnInfoList.AddRange(GetStationsCubicalParabola_In(BC, interval, curveLen, R, a, angle1, direction, ref previousStationDistance, ref remainderPrevious));

                    }
                    // angleBC adds beta plus remainderPrevious/(2R), half the central angle of an
                    // arc of length remainderPrevious, to the incoming bearing. It is stored with
                    // the StationType.BC station at BTC and then replaced, through the out
                    // parameter, by the bearing GetStationsCurve reports.
                    double angleBC = angle1 + direction * (beta + remainderPrevious / (R * 2));
                    StationInfo BCStn = new StationInfo(BTC, previousStationDistance, angleBC, StationType.BC);
                    stnInfoList.Add(BCStn);
                    stnInfoList.AddRange(GetStationsCurve(BTC, interval, R, arc, alpha, angle1, beta, direction, ref previousStationDistance, ref remainderPrevious, out angleBC));


                    // The StationType.EC station sits at ETC and reuses angleBC as
                    // GetStationsCurve left it.
                    StationInfo ECStn = new StationInfo(ETC, previousStationDistance, angleBC, StationType.EC);
                    stnInfoList.Add(ECStn);

                    if (curveLen > 0)
                    {
                        // The exit transition is generated from ET using the reverse bearing
                        // angle4, then a StationType.ETC station is placed at coordinate ET with
                        // the outgoing bearing.
                        stnInfoList.AddRange(GetStationsCubicalParabola_Out(ET, interval, curveLen, R, a, angle4, direction, ref previousStationDistance, ref remainderPrevious));
                        StationInfo ETCStn = new StationInfo(ET, previousStationDistance, angle2, StationType.ETC);
                        stnInfoList.Add(ETCStn);
                    }
                    // The final straight, from ET to ip3, is filled only after the last curve.
                    if (i + 2 == ipCount)
                    {
                        stnInfoList.AddRange(GetStationsLine(ET, ip3.Position, interval, ref previousStationDistance, ref remainderPrevious, ref startPoint));
                    }
                    // The next curve's leading straight starts at ET.
                    startPoint = ET;
                    #endregion
                }
            }
            // The end station at the last point reuses the bearing of the last station added and
            // the running station left by the final generator.
            double endAngle = stnInfoList[stnInfoList.Count - 1].Azimuth;
            StationInfo endStn_infoo = new StationInfo(ip3.Position, previousStationDistance, endAngle, StationType.End);
            stnInfoList.Add(endStn_infoo);
            return stnInfoList;




            #endregion
        }

        /// <summary>
        /// 三次方抛物线计算Station信息
        /// </summary>
        
        public List<Intersection> ComputeStations_sj(List<IntersectionPoint> IPList, double startStn, double interval, double cant)
        {
            // Builds one Intersection per element instead of one record per station. Each record
            // gets a start station, bearing and point, the element length, the matching end values
            // and, for curved elements, direction, R and transition length. totalLen is the
            // running station across elements; it is separate from previousStationDistance, which
            // only the station generators advance.
            List<Intersection> stnInfoList = new List<Intersection>();

            Intersection stnInfo = null;

            int ipCount = IPList.Count();

            // Same guard as ComputeStations: too few points or a negative start gives an empty
            // list.
            if (ipCount < 2 || startStn < 0)
            {
                return stnInfoList;
            }

            #region 变量定义

            double remainderPrevious = 0;
            double previousStationDistance = startStn;

            // RefAzimuth holds the bearing at the end of the last element added and serves as the
            // start bearing of the next entry transition.
            double totalLen = 0;
            double RefAzimuth = 0;

            IntersectionPoint ip1 = new IntersectionPoint();
            IntersectionPoint ip2 = new IntersectionPoint();
            IntersectionPoint ip3 = new IntersectionPoint();

            Coordinate startPoint = new Coordinate();
            Coordinate BC = new Coordinate();
            Coordinate BTC = new Coordinate();
            Coordinate EC = new Coordinate();
            Coordinate ET = new Coordinate();
            Coordinate ETC = new Coordinate();
            Coordinate ETT = new Coordinate();
            #endregion


            for (int i = 1; i < ipCount - 1; i++)
            {
                ip1 = IPList[i - 1];
                ip2 = IPList[i];
                ip3 = IPList[i + 1];

                // 计算当前交点的方位角
                double angle1 = RoadMath.GetAzimuth(ip1.Position, ip2.Position);
                double angle2 = RoadMath.GetAzimuth(ip2.Position, ip3.Position);
                double angle3 = RoadMath.GetAzimuth(ip2.Position, ip1.Position);
                double angle4 = RoadMath.GetAzimuth(ip3.Position, ip2.Position);
                // 两交点间距离
                double distance = RoadMath.GetDistance(ip1.Position, ip2.Position);

                BC = new Coordinate();
                ET = new Coordinate();
                BTC = new Coordinate();

                double R = ip2.R;

                if (R < 0)
                {
                    return stnInfoList;
                }

                // A zero radius adds no records for this point.
                if (R == 0)
                { }
                else
                {

                    double A1 = ip2.A1;
                    double CL = ip2.A2;
                    int direction = 0;
                    double isAtLeft = RoadMath.isLeft(ip1.Position, ip2.Position, ip3.Position);
                    if (isAtLeft > 0) { direction = -1; }
                    else if (isAtLeft < 0) { direction = 1; }

                    double section2 = Math.Abs(angle2 - angle1);
                    if (section2 > Math.PI)
                    {
                        section2 = 2 * Math.PI - section2;//外角
                    }

                    #region  选取插值法国
                    // The caller's cant value is used directly as the coefficient that A2 scales
                    // into a, in place of the cantOption formula.
                    double cant1 = cant;
                    #endregion
                    double a = CL * cant1;
                    double p = a * a / R / 6;
                    double beta = Math.Atan(a / (2 * R));
                    double alpha = section2 - 2 * beta;
                    double delta = p - R * (1 - Math.Cos(beta));
                    double Q = delta * Math.Tan(section2 / 2);
                    double arc = R * (section2 - 2 * beta);

                    //带缓和曲线的曲线要素计算
                    double curveLen = a * (1 + 0.1 * Math.Pow(Math.Tan(beta), 2));
                    double m = a - R * Math.Sin(beta);
                    double Th1 = R * Math.Tan(section2 / 2) + m + Q;

                    #region 带缓和曲线时的曲线要素(加密三次的符号)
                    BC = RoadMath.GetCoordinate(ip2.Position, angle3, Th1);
                    Coordinate BT = RoadMath.GetCoordinate(BC, angle1, a);
                    BTC = RoadMath.GetCoordinate(BT, angle1 + direction * Math.PI / 2, p);
                    ETT = RoadMath.GetCoordinate(ET, angle4, a);
                    ETC = RoadMath.GetCoordinate(ETT, angle2 + direction * Math.PI / 2, p);
                    #endregion

                    #region  拉桩

                    #region   直线段1
                    // The leading straight is added only on the first curve and only when ip1 has
                    // zero radius. It runs from startStn to BC, and totalLen becomes its end
                    // station.
                    if (i == 1 && ip1.R == 0)
                    {
                        startPoint = ip1.Position;
                        // GetStationsLine is called for its by-ref results, and EC, as the call
                        // leaves it, becomes the end point of the record.
                        GetStationsLine(startPoint, BC, interval, ref totalLen, ref remainderPrevious, ref EC);

                        stnInfo = new Intersection(IntersectionType.StartLine, startStn, angle1,
                            new Coordinate(startPoint.N,startPoint.E,startPoint.Z), 0, RoadMath.GetDistance(startPoint, BC), 
                            RoadMath.GetDistance(startPoint, BC) + startStn, angle1, 
                            new Coordinate(EC.N,EC.E,EC.Z), 0, 0);
                        stnInfoList.Add(stnInfo);

                        RefAzimuth = angle1;
                        totalLen = RoadMath.GetDistance(startPoint, BC) + startStn;
                    }
                    // Between two curves the straight runs from where the last curve ends (EC) to
                    // this curve's BC.
                    else if (i > 1)
                    {
                        stnInfo = new Intersection(IntersectionType.EndLine, totalLen, angle1,
                            new Coordinate(EC.N, EC.E, EC.Z), 0, RoadMath.GetDistance(EC, BC),
                            RoadMath.GetDistance(EC, BC) + totalLen, angle1,
                            new Coordinate(BC.N, BC.E, BC.Z), 0, 0);
                        stnInfoList.Add(stnInfo);
                        totalLen = totalLen + RoadMath.GetDistance(EC, BC);
                        EC = BC;
                        RefAzimuth = angle1;
                    }
                    #endregion

                    #region  圆弧段1
                    double angleBC = angle1 + direction * (beta + remainderPrevious / (R * 2));
                    new StationInfo(BTC, previousStationDistance, angleBC, StationType.BC);
                    double curveEndStation, curveStartAzimuth, curveEndAzimuth;
                    // The arc is evaluated first to obtain its start and end bearings, which both
                    // the transition records and the arc record need.
                    GetStationsCurve_Cubical(BTC, interval, R, arc, alpha, angle1, beta, direction, ref previousStationDistance, ref remainderPrevious, out curveEndStation, out curveStartAzimuth, out curveEndAzimuth);
                    #endregion

                    #region  缓和曲线段1
                    // The entry-transition record runs from EC (the previous element's end) to
                    // BTC, from RefAzimuth to the arc's start bearing, over curveLen.
                    if (curveLen > 0)
                    {
                        new StationInfo(BC, previousStationDistance, angle1, StationType.BTC);
                        GetStationsCubicalParabola_In(BC, interval, curveLen, R, a, angle1, direction, ref previousStationDistance, ref remainderPrevious);
                        stnInfo = new Intersection(IntersectionType.InCurve, totalLen, RefAzimuth,
                            new Coordinate(EC.N,EC.E,EC.Z), direction,
                            curveLen, totalLen + curveLen, curveStartAzimuth,
                            new Coordinate(BTC.N,BTC.E,BTC.Z), R, curveLen);
                        stnInfoList.Add(stnInfo);

                        totalLen = totalLen + curveLen;
                    }
                    #endregion

                    #region  圆弧段1
                    // GetEndAzimuthCurve turns from BTC through arc on radius R and writes the
                    // arc's end point into EC; the record's end bearing comes from
                    // curveEndAzimuth.
                    GetEndAzimuthCurve(BTC, curveStartAzimuth, arc, R, direction, ref EC);
                    stnInfo = new Intersection(IntersectionType.Curve, totalLen, 
                        curveStartAzimuth, new Coordinate(BTC.N,BTC.E,BTC.Z), direction,
                        arc,totalLen+arc,curveEndAzimuth,new Coordinate(EC.N,EC.E,EC.Z),R,arc);
                    stnInfoList.Add(stnInfo);
                    totalLen = totalLen + arc;
                    #endregion

                    #region  缓和曲线段2
                    if (curveLen > 0)
                    {
                        // ET is set here, Th1 along the outgoing leg, and the exit-transition
                        // record runs from the arc end EC to ET, ending on the outgoing bearing.
                        ET = RoadMath.GetCoordinate(ip2.Position, angle2, Th1);
                        
                        GetStationsCubicalParabola_Out(ET,  interval, curveLen,R,a,  angle2,direction, ref previousStationDistance, ref remainderPrevious, ref EC);

                        stnInfo = new Intersection(IntersectionType.OutCurve, totalLen, curveEndAzimuth,
                            new Coordinate(EC.N, EC.E, EC.Z), direction,
                            curveLen, totalLen + curveLen, angle2,
                            new Coordinate(ET.N, ET.E, ET.Z), R, curveLen);
                        stnInfoList.Add(stnInfo);
                        totalLen = totalLen + curveLen;
                        RefAzimuth = angle2;
                       
                        // Moving EC to ET lets the next straight start where this curve ends;
                        // without transitions, EC stays at the arc end.
                        EC = ET;                    
                    }
                    #endregion

                    #region   直线段2
                    // The record's length is the plan distance from EC to ip3, measured with ip3's
                    // Z dropped.
                    stnInfo = new Intersection(IntersectionType.EndLine, totalLen, angle2,
                            new Coordinate(EC.N, EC.E,EC.Z), 0, RoadMath.GetDistance(new Coordinate(ip3.Position.N,ip3.Position.E), EC), 
                            RoadMath.GetDistance(new Coordinate(ip3.Position.N, ip3.Position.E), EC) + totalLen, 
                            angle2, new Coordinate(ip3.Position.N,ip3.Position.E,ip3.Position.Z), 0, 0);
                    // The straight to the last IP follows the last curve only; a straight between
                    // two curves is added with the next one.
                    if (i + 2 == ipCount)
                        stnInfoList.Add(stnInfo);

                    startPoint = ET;

                    #endregion

                    #endregion
                }
            }
            return stnInfoList;

        }

        #region 三次方抛物线
        /// <summary>
        /// Lays out entry-transition stations from the start point. d is the distance along the
        /// transition, starting at the carried remainder and stepping by interval while it stays
        /// below L. Each point is placed by chord length and chord bearing rather than by N/E
        /// offsets.
        /// </summary>
        private List<StationInfo> GetStationsCubicalParabola_In(Coordinate BTC, double interval, double L, double R, double X1, double azimuth1, int direction, ref double stnDist, ref double remainNextDist)
        {
            List<StationInfo> stationInfoList = new List<StationInfo>();

            double cubicalLen = L;
            double previousStationDistance = stnDist;
            double d = remainNextDist;

            while (d < cubicalLen)
            {
                // x corrects d by the series term d⁵/(40R²L²), and y = x³/(6R·X1) is the
                // cubic-parabola offset. The chord bearing therefore deviates from azimuth1 by
                // atan(y/x) = atan(x²/(6R·X1)).
                double x = d - Math.Pow(d, 5) / (40 * R * R * L * L);
                double y = x * x * x / (6 * R * X1);


                double len = Math.Sqrt(x * x + y * y);
                double delt = Math.Atan((x * x) / (6 * R * X1));

                double angle = azimuth1 + direction * delt;

                Coordinate coord = RoadMath.GetCoordinate(BTC, angle, len);
                // The stored azimuth is that chord bearing, not the tangent.
                StationInfo stnInfo = new StationInfo(coord, previousStationDistance + d, angle, StationType.In_Clo);
                stationInfoList.Add(stnInfo);

                d += interval;
            }
            // Example: L = 59, interval = 20, remainder 5 gives stations at 5, 25 and 45. d ends
            // at 65, so 6 carries into the next element and the station advances by 59.
            stnDist = previousStationDistance + cubicalLen;
            remainNextDist = d - cubicalLen;

            return stationInfoList;
        }
        /// <summary>
        /// Performs the same computation as the overload above.
        /// </summary>
        private List<StationInfo> GetStationsCubicalParabola_In(Coordinate BTC, double interval, double L, double R, double X1, double azimuth1, int direction, ref double stnDist, ref double remainNextDist, ref Coordinate endPoint)
        {
            List<StationInfo> stationInfoList = new List<StationInfo>();

            double cubicalLen = L;
            double previousStationDistance = stnDist;
            double d = remainNextDist;

            while (d < cubicalLen)
            {
                double x = d - Math.Pow(d, 5) / (40 * R * R * L * L);
                double y = x * x * x / (6 * R * X1);


                double len = Math.Sqrt(x * x + y * y);
                double delt = Math.Atan((x * x) / (6 * R * X1));

                double angle = azimuth1 + direction * delt;

                Coordinate coord = RoadMath.GetCoordinate(BTC, angle, len);
                StationInfo stnInfo = new StationInfo(coord, previousStationDistance + d, angle, StationType.In_Clo);
                stationInfoList.Add(stnInfo);

                d += interval;
            }
            stnDist = previousStationDistance + cubicalLen;
            remainNextDist = d - cubicalLen;

            return stationInfoList;
        }


        /// <summary>
        /// Turns along a circular arc. The centre lies R to the side of the start bearing given by
        /// direction, and the arc length CL becomes a rotation of CL/R about that centre. Example:
        /// start (0,0), bearing 0, R = 100, direction 1, CL = 50π gives centre (0,100), start angle
        /// 3π/2, end angle 2π, end point (100,100) and returned bearing π/2.
        /// </summary>
        public static double GetEndAzimuthCurve(Coordinate startPoint, double azimuth, double CL, double R, int direction, ref Coordinate endPoint)
        {
            Coordinate circleCenter = CubicalParabola.GetCoordinate(startPoint, azimuth + direction * Math.PI / 2, R);
            double beginAngle = CubicalParabola.GetAzimuth(circleCenter, startPoint);
            double rotateAngle = CL / R;

            double endAngle = beginAngle + direction * rotateAngle;
            endPoint = CubicalParabola.GetCoordinate(circleCenter, endAngle, R);

            return (CubicalParabola.GetAzimuth(endAngle + direction * Math.PI / 2));
        }

        /// <summary>
        /// Folds an angle into [0, 2π] by whole turns; a value of exactly 2π is kept as it is.
        /// </summary>
        internal static double GetAzimuth(double azimuth)
        {
            while (azimuth < 0)
            {
                azimuth += 2 * Math.PI;
            }

            while (azimuth > 2 * Math.PI)
            {
                azimuth -= 2 * Math.PI;
            }
            return azimuth;
        }


        /// <summary>
        /// Returns the bearing from P1 to P2, clockwise from north (north is 0, east is π/2). The
        /// quadrant picks the formula so the result lies in [0, 2π), and coincident points give 0.
        /// </summary>
        internal static double GetAzimuth(Coordinate P1, Coordinate P2)
        {
            double dN = P2.N - P1.N;
            double dE = P2.E - P1.E;

            double res = 0.0;

            if (dN > 0 && dE > 0)
            {
                res = Math.Atan(dE / dN);
            }
            else if (dN > 0 && dE < 0)
            {
                res = 2 * Math.PI - Math.Atan(-1.0 * dE / dN);
            }
            else if (dN < 0 && dE < 0)
            {
                res = Math.PI + Math.Atan(dE / dN);
            }
            else if (dN < 0 && dE > 0)
            {
                res = Math.PI - Math.Atan(-1.0 * dE / dN);
            }
            else if (dN > 0 && dE == 0)
            {
                res = 0;
            }
            else if (dN == 0 && dE > 0)
            {
                res = Math.PI / 2;
            }
            else if (dN < 0 && dE == 0)
            {
                res = Math.PI;
            }
            else if (dN == 0 && dE < 0)
            {
                res = 3 * Math.PI / 2;
            }

            return res;
        }
        /// <summary>
        /// 计算缓和曲线偏移量
        /// </summary>
        /// <param name="l">偏移量对应的缓和曲线长度</param>
        /// <param name="r">缓和曲线起点半径</param>
        /// <param name="x">曲线偏移x分量</param>
        /// <param name="y">曲线偏移y分量</param>
        private static void ComputeDisplacement(double l, double r, out double x, out double y)
        {
            // x and y are series expansions in powers of (l/r)², each truncated after four terms.
            x = l * (1 - Math.Pow(l, 2) / (40 * Math.Pow(r, 2)) + Math.Pow(l, 4) / (3456 * Math.Pow(r, 4)) - Math.Pow(l, 6) / (599040 * Math.Pow(r, 6)));
            y = Math.Pow(l, 2) / (6 * r) * (1 - Math.Pow(l, 2) / (56 * Math.Pow(r, 2)) + Math.Pow(l, 4) / (7040 * Math.Pow(r, 4)) - Math.Pow(l, 6) / (1612800 * Math.Pow(r, 6)));
        }


        internal static Coordinate GetCoordinate(Coordinate p0, double angle, double length)
        {
            // Steps length along angle from p0 under the same convention, with cos going to N and
            // sin to E; Z is copied from p0.
            double l1 = length * Math.Cos(angle);
            double l2 = length * Math.Sin(angle);
            double N = p0.N + l1;
            double E = p0.E + l2;
            return new Coordinate(N, E, p0.Z);

        }

        /// <summary>
        /// Lays out exit-transition stations by counting down tempTotal, the distance still left to
        /// ETC, so each point uses the entry formulas measured from the far end. Station numbers
        /// still run forward through d.
        /// </summary>
        private List<StationInfo> GetStationsCubicalParabola_Out(Coordinate ETC, double interval, double L, double R, double X1, double azimuth1, int direction, ref double stnDist, ref double remainNextDist)
        {
            List<StationInfo> stationInfoList = new List<StationInfo>();

            double cubicalLen = L;
            double previousStationDistance = stnDist;
            double d = remainNextDist;

            double tempTotal = cubicalLen - remainNextDist;
            // Mirroring azimuth1 and subtracting the E offset together place each point at bearing
            // azimuth1 − direction·delt from ETC, the opposite deflection to the entry side.
            azimuth1 = 2 * Math.PI - azimuth1;
            while (tempTotal > 0)
            {

                double x = tempTotal - Math.Pow(tempTotal, 5) / (40 * R * R * L * L);
                double y = x * x * x / (6 * R * X1);


                double len = Math.Sqrt(x * x + y * y);
                double delt = Math.Atan((x * x) / (6 * R * X1));
                double delt1 = (tempTotal * tempTotal) / (6 * R * L) * 3;

                double angle = azimuth1 + direction * delt;
                double Xoffset = len * Math.Cos(angle);
                double Yoffset = len * Math.Sin(angle);
                double N = ETC.N + Xoffset;
                double E = ETC.E - Yoffset;

                // delt1 = tempTotal²/(2R·L) is the tangent turn at that distance. After the
                // normalising steps the stored azimuth equals azimuth1 − π − direction·delt1, the
                // forward bearing when azimuth1 is the reverse leg.
                angle = azimuth1 + Math.PI + direction * delt1;

                while (angle > 2 * Math.PI)
                {
                    angle -= 2 * Math.PI;
                }

                angle = 2 * Math.PI - angle;

                Coordinate coord = new Coordinate(N, E);
                StationInfo stnInfo = new StationInfo(coord, previousStationDistance + d, angle, StationType.Out_Clo);
                stationInfoList.Add(stnInfo);

                d += interval;
                tempTotal -= interval;
            }
            stnDist = previousStationDistance + cubicalLen;
            // tempTotal is now zero or negative, and its negation is the overshoot past ETC
            // carried into the next element. Example: L = 59, interval 20, remainder 6 gives
            // tempTotal 53, 33, 13 and then -7, so 7 carries forward.
            remainNextDist = -1 * tempTotal;

            return stationInfoList;
        }

        /// <summary>
        /// Performs the same computation as the overload above.
        /// </summary>
        private List<StationInfo> GetStationsCubicalParabola_Out(Coordinate ETC, double interval, double L, double R, double X1, double azimuth1, int direction, ref double stnDist, ref double remainNextDist, ref Coordinate endPoint)
        {
            List<StationInfo> stationInfoList = new List<StationInfo>();

            double cubicalLen = L;
            double previousStationDistance = stnDist;
            double d = remainNextDist;

            double tempTotal = cubicalLen - remainNextDist;
            azimuth1 = 2 * Math.PI - azimuth1;
            while (tempTotal > 0)
            {

                double x = tempTotal - Math.Pow(tempTotal, 5) / (40 * R * R * L * L);
                double y = x * x * x / (6 * R * X1);


                double len = Math.Sqrt(x * x + y * y);
                double delt = Math.Atan((x * x) / (6 * R * X1));
                double delt1 = (tempTotal * tempTotal) / (6 * R * L) * 3;

                double angle = azimuth1 + direction * delt;
                double Xoffset = len * Math.Cos(angle);
                double Yoffset = len * Math.Sin(angle);
                double N = ETC.N + Xoffset;
                double E = ETC.E - Yoffset;

                angle = azimuth1 + Math.PI + direction * delt1;

                while (angle > 2 * Math.PI)
                {
                    angle -= 2 * Math.PI;
                }

                angle = 2 * Math.PI - angle;

                Coordinate coord = new Coordinate(N, E);
                StationInfo stnInfo = new StationInfo(coord, previousStationDistance + d, angle, StationType.Out_Clo);
                stationInfoList.Add(stnInfo);

                d += interval;
                tempTotal -= interval;
            }
            stnDist = previousStationDistance + cubicalLen;
            remainNextDist = -1 * tempTotal;

            return stationInfoList;
        }
        #endregion  
    }
}
