/*
 * Lays out a road's horizontal alignment. It works from a chain of intersection points, each
 * carrying a radius and entry and exit spiral lengths, or from a ready list of alignment elements.
 * For each interior point it derives the deflection, the spiral shift p, the tangent extension k,
 * the tangent lengths and the BTC, BCC, ECC and ETC coordinates. It then emits either element
 * records (Intersection) with a running chainage, or individual stakes (StationInfo) at a fixed
 * interval. The staking code threads three values through its helpers by ref: the chainage at the
 * start of the current piece, the offset of the next stake past that start, and a coordinate the
 * spiral helpers move to the end of their piece, so spacing carries on across element boundaries.
 * ComputeDisplacement supplies the clothoid series behind every spiral calculation, and
 * Compute_Concentric_Station turns an IP's chainage into key-point chainages for the concentric
 * variants.
 */
using SyteLin.DatabaseService.Database;
using System;
using System.Collections.Generic;

namespace GeoRoad
{
    /// <summary>
    /// 过渡曲线计算类
    /// </summary>
    public class Clothoid : HorizontalAlignmentService
    {
        public Clothoid()
            : base()
        { }

        /// <summary>
        /// 计算各交点处的平面线形要素
        /// </summary>
        /// <param name="IPList">存放交点的集合</param>
        /// <param name="startStn">起始固定值</param>
        /// <param name="interval">桩距</param>
        /// <returns></returns>
        public List<Intersection> ComputeStations_0217(List<IntersectionPoint> IPList, double startStn, double interval)
        {
            // Builds one Intersection record per geometric piece. It writes a Start straight
            // before the first curve. For each interior IP with a nonzero radius it writes an
            // entry-spiral record when L1 > 0, an arc record, and an exit-spiral record when L2 >
            // 0, and finally the straight to the last IP. Straights between two curves get no
            // record in this variant. Fewer than three IPs give an empty list because the loop
            // never runs.
            List<Intersection> PlanStations = new List<Intersection>();
            Intersection interPoint = null;
            int Count = IPList.Count;
            // remainDis is passed by ref to each staking call in turn, so whatever one call leaves
            // in it is what the next call starts from.
            double remainDis = 0;
            double stnPlus = startStn;
            // Dis is the running chainage for the records. After the Start record it holds the BTC
            // chainage, and every later record starts at Dis and advances it by its own length.
            double Dis = 0;
            double lastIPAzimut = 0;//上一个边角0线元的终点方位角
            IntersectionPoint ipLast = new IntersectionPoint();//上一个点
            IntersectionPoint ip = new IntersectionPoint();//当前点
            IntersectionPoint ipNext = new IntersectionPoint();//下一个点
            Coordinate BTC = new Coordinate();
            Coordinate BCC = new Coordinate();
            Coordinate ECC = new Coordinate();
            Coordinate curvePnt = new Coordinate();
            Coordinate ETC = new Coordinate();
            Coordinate TPStart = new Coordinate();//直线上面的点
            Coordinate startPnt = new Coordinate();
            // Only interior points carry a curve, so i runs from 1 to Count - 2 and each pass sees
            // the triple i-1, i, i+1.
            for (int i = 1; i < Count - 1; i++)
            {
                //当前交点所在的直线和下一个交点的直线的交角，线路就是向左（右）偏转的角度
                ipLast = IPList[i - 1];//获取上一个交点
                ip = IPList[i];//获取当前交点
                ipNext = IPList[i + 1];//获取下一个交点
                double lineAzimut = RoadMath.GetAzimuth(ipLast.Position, ip.Position);//当前直线段的方位角
                double NextAzimut = RoadMath.GetAzimuth(ip.Position, ipNext.Position);//下一直线段段的方位角

                // lastAzimut points from this IP back toward the previous one, and temp points
                // from the next IP back toward this one. They are the directions used to step from
                // the IP back to BTC and from ETC back toward the curve.
                double lastAzimut = RoadMath.GetAzimuth(ip.Position, ipLast.Position);//上一条线方向角
                double temp = RoadMath.GetAzimuth(ipNext.Position, ip.Position);
                double dis = RoadMath.GetDistance(ipLast.Position, ip.Position);
                // startPnt is set to the first IP only on the first pass and is not moved
                // afterwards in this method. On later passes the four key-point coordinates are
                // replaced before being recomputed.
                if (i == 1)
                {
                    startPnt = ipLast.Position;
                }
                else
                {
                    BCC = new Coordinate();
                    ECC = new Coordinate();
                    BTC = new Coordinate();
                    ETC = new Coordinate();
                }
                double R = ip.R;
                // A radius of 0 marks an IP without a curve. Such an IP adds no records here, and
                // when it is the last interior IP the closing straight is not written either.
                if (R != 0)
                {
                    int direction = 0;
                    // The sign from isLeft picks the turn side: positive gives direction -1 and
                    // negative gives +1. Collinear points leave 0, which cancels every sideways
                    // offset below.
                    double temp3 = RoadMath.isLeft(ipLast.Position, ip.Position, ipNext.Position);
                    if (temp3 > 0)
                        direction = -1;
                    else if (temp3 < 0)
                        direction = 1;
                    // DA is the deflection folded into [0, π]. For example, an incoming 6.109 rad
                    // and an outgoing 0.175 rad differ by 5.934, which exceeds π, so DA becomes 2π
                    // - 5.934 = 0.349 rad (20°).
                    double DA = Math.Abs(NextAzimut - lineAzimut);//偏角，计算出来可能出现问题
                    if (DA > Math.PI)
                    {
                        DA = Math.PI * 2 - DA;
                    }
                    double LC = R * DA;//这句是中间级的圆曲线Lc，也就是圆心曲线的长度
                    double A1 = ip.A1;
                    double L1 = ip.L1;
                    double x1, y1;
                    // x1 and y1 are the entry spiral end's distance along the tangent and its
                    // offset, and theta1 is the spiral's total deflection. For L1 = 60 and R = 300
                    // the series gives x1 ≈ 59.940, y1 ≈ 1.999 and theta1 = 0.1.
                    ComputeDisplacement(L1, R, out x1, out y1);
                    double theta1 = L1 / (2 * R);
                    // p is the shift of the circle off the incoming tangent, and k is the distance
                    // along that tangent from BTC to the foot of the circle centre. The example
                    // gives p ≈ 0.500 and k ≈ 29.990; with L1 = 0 both come out 0.
                    double p = y1 + R * Math.Cos(theta1) - R;
                    double k = x1 - R * Math.Sin(theta1);
                    double A2 = ip.A2;
                    double L2 = ip.L2;
                    double x2, y2;
                    ComputeDisplacement(L2, R, out x2, out y2);
                    double theta2 = L2 / (2 * R);
                    // p1 and k1 are the same two quantities for the exit spiral, measured from ETC
                    // back along the outgoing straight.
                    double p1 = y2 + R * Math.Cos(theta2) - R;
                    double k1 = x2 - R * Math.Sin(theta2);
                    double maxP;
                    // maxP, the larger of the two shifts, sets the centre offset of the circle and
                    // the base tangent length below.
                    if (p > p1)
                    {
                        maxP = p;
                    }
                    else
                    {
                        maxP = p1;
                    }
                    // Tangent lengths for unequal spirals take a base of (R + maxP)·tan(DA/2), add
                    // k or k1, and correct by the shift difference over sin DA and over tan DA.
                    // With equal spirals the corrections are 0; the example with DA = 0.349 gives
                    // a base ≈ 52.99 and T12 = T21 ≈ 82.98.
                    double T1 = (R + maxP) * Math.Tan(DA / 2);
                    double T2 = (R + maxP) * Math.Tan(DA / 2);
                    double tempA = (p1 - p) / Math.Sin(DA);
                    double tempB = (p1 - p) / Math.Tan(DA);
                    double T12 = T1 + k + tempA;
                    double T21 = T2 + k1 - tempB;

                    // BTC lies T12 back from the IP toward the previous IP, and ETC lies T21
                    // forward toward the next IP.
                    BTC = RoadMath.GetCoordinate(ip.Position, lastAzimut, T12);
                    ETC = RoadMath.GetCoordinate(ip.Position, NextAzimut, T21);
                    // BCC is reached from BTC by x1 along the incoming tangent and then y1 toward
                    // the turn side. ECC is reached from ETC by x2 back along the outgoing tangent
                    // and then y2 toward the same side.
                    Coordinate ts = RoadMath.GetCoordinate(BTC, lineAzimut, x1);//1点
                    BCC = RoadMath.GetCoordinate(ts, lineAzimut + direction * Math.PI / 2, y1);
                    Coordinate ts1 = RoadMath.GetCoordinate(ETC, temp, x2);//2点
                    ECC = RoadMath.GetCoordinate(ts1, NextAzimut + direction * Math.PI / 2, y2);
                    // BCCIn is the circle centre: k along the tangent from BTC, then R + maxP
                    // toward the turn side. It is what the arc staking receives as the centre.
                    Coordinate tempBCCIn = RoadMath.GetCoordinate(BTC, lineAzimut, k);//BCCIn
                    Coordinate BCCIn = RoadMath.GetCoordinate(tempBCCIn, lineAzimut + direction * Math.PI / 2, R + maxP);
                    double disBTC = RoadMath.GetDistance(ipLast.Position, BTC);
                    // The Start record is written only on the first pass and only when the first
                    // IP has no radius. It spans from that IP to BTC. Dis is overwritten right
                    // after the staking call with the BTC chainage; for example, startStn 0 and a
                    // 120 m straight give 120.
                    if (i == 1 && ipLast.R == 0)
                    {
                        startPnt = ipLast.Position;
                        GetStationsLine(startPnt, BTC, interval, ref Dis, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Start, stnPlus, lineAzimut, new Coordinate(startPnt.N, startPnt.E, startPnt.Z), 0, RoadMath.GetDistance(startPnt, BTC), RoadMath.GetDistance(startPnt, BTC) + stnPlus, lineAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        Dis = RoadMath.GetDistance(startPnt, BTC) + stnPlus;
                    }
                    double outAzimut = 0;

                    #region 近似线和下面的TS点
                    //缓和曲线终点线坐标值
                    double outEndAzimut = lineAzimut;
                    //缓-圆结点
                    double tempTs = DA - theta1 - theta2;
                    // tempTs is the deflection left for the circular arc once both spirals take
                    // theirs, and tempC is the arc's length. The running example gives 0.349 - 0.2
                    // = 0.149 rad and tempC ≈ 44.72. The value turns negative if theta1 + theta2
                    // exceeds DA.
                    double tempC = R * tempTs;
                    // The entry-spiral record spans [Dis, Dis + L1] and ends at BCC. Its end
                    // azimuth from GetEndAzimuthTransitionIn becomes the arc record's start
                    // azimuth. Continuing the example, it runs from 120 to 180.
                    if (L1 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionIn(startPnt, lineAzimut, L1, R, direction, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.BTC, Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), direction, L1, Dis + L1, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), R, L1);
                        PlanStations.Add(interPoint);
                        Dis = Dis + L1;
                    }
                    // The arc is staked from BCC about the centre BCCIn over length tempC. The
                    // outAzimut it returns is taken as the arc's end azimuth. The Middle record
                    // then spans Dis to Dis + tempC, for example 180 to 224.72.
                    GetStationsCurve_sj(BCC, BCCIn, interval, R, tempC, direction, ref stnPlus, ref remainDis, ref curvePnt, out outAzimut);
                    interPoint = new Intersection(IntersectionType.Middle, Dis, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), direction, tempC, Dis + tempC, outAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), R, tempC);
                    PlanStations.Add(interPoint);
                    Dis = Dis + tempC;
                    lastIPAzimut = outAzimut;
                    // The exit-spiral record runs from ECC to ETC, starting on the arc's end
                    // azimuth. Its end azimuth becomes lastIPAzimut for the closing straight; in
                    // the example it spans 224.72 to 284.72.
                    if (L2 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionOut(ECC, lastIPAzimut, L2, R, direction, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.ETC, Dis, lastIPAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), direction, L2, Dis + L2, outEndAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), R, L2);
                        PlanStations.Add(interPoint);
                        Dis = Dis + L2;
                        lastIPAzimut = outEndAzimut;
                    }
                    // Only on the last interior IP, the closing straight runs from ETC toward the
                    // final IP. Its record length is the distance from ETC to whatever point
                    // GetStationsLine leaves in TPStart.
                    if (i + 2 == Count)
                    {
                        GetStationsLine(ETC, ipNext.Position, interval, ref stnPlus, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), 0, RoadMath.GetDistance(ETC, TPStart), RoadMath.GetDistance(ETC, TPStart) + Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                    }
                    #endregion
                }
            }
            return PlanStations;
        }

        /// <summary>
        /// 同心圆曲线计算出各主点桩号
        /// </summary>
        /// <param name="IPStation"> 交点的桩号</param>
        /// <param name="L"> 同心圆缓和曲线长度</param>
        /// <param name="R"> 曲线半径</param>
        /// <param name="Rc"> 圆心曲线半径</param>
        /// <param name="IA"> 转角</param>
        /// <param name="BTC"> 内切线起点桩号输出</param>
        /// <param name="BC"> 缓和曲线与圆心曲线起点桩号输出</param>
        /// <param name="BCC"> 圆心曲线起点输出</param>
        /// <param name="ECC"> 圆心曲线终点输出</param>
        /// <param name="EC"> 缓和曲线与圆心曲线终点输出</param>
        /// <param name="ETC"> 内切线终点桩号</param>
        private void Compute_Concentric_Station(double IPStation, double L, double R, double Rc, double IA, ref double BTC, ref double BC, ref double BCC, ref double ECC, ref double EC, ref double ETC)
        {
            // Derives the chainages of six key points from the IP chainage alone. BC lies
            // R·tan(IA/2) before the IP and EC follows after an arc of R·IA. BCC and ECC sit
            // L/2·(R/Rc) inside BC and EC, and BTC and ETC lie p outside them. The incoming values
            // of the ref arguments are never read; all six are overwritten.
            double PI = System.Math.PI;
            // A turn angle over π is replaced by its complement to 2π, so IA ends up in [0, π].
            if (IA > PI)
            {
                IA = 2 * PI - IA;
            }
            double lc = System.Math.Pow(L, 2) / (24 * R);
            double R4 = Rc;
            double x4, y4;
            ComputeDisplacement(L, R4, out x4, out y4);
            double OO = System.Math.Sqrt(x4 * x4 + y4 * y4);
            double theta4 = L / (2 * R4);
            double s = 1 / System.Math.Sin(theta4);
            double t = 1 / System.Math.Tan(theta4);
            double ALPHA = IA - 2 * theta4;
            double beta = System.Math.Atan(y4 / x4);
            double B = System.Math.Sqrt(R4 * L);
            // p here is x4 - Rc·sin(theta4), the spiral's tangent extension measured with radius
            // Rc. It moves BTC and ETC outward from BC and EC.
            double p = x4 - R4 * System.Math.Sin(theta4);
            double T3 = R * System.Math.Tan(IA / 2);
            double T13 = R * IA;
            double T12 = R4 * ALPHA;
            // Worked example with IPStation 1000, IA 0.4, R = Rc = 300 and L = 60: T3 ≈ 60.81, BC
            // ≈ 939.19, EC ≈ 1059.19, BCC ≈ 969.19, ECC ≈ 1029.19, p ≈ 29.99, BTC ≈ 909.20 and ETC
            // ≈ 1089.18.
            BC = IPStation - T3;
            BCC = BC + L / 2 * (R / R4);
            EC = BC + T13;
            ECC = EC - L / 2 * (R / R4);
            BTC = BC - p;
            ETC = EC + p;

        }

        /// <summary>
        /// 计算中间级曲线桩号及坐标
        /// </summary>
        /// <param name="iPList"> 交点集合（3个）</param>
        /// <param name="startStn"> 路线起始桩号</param>
        /// <param name="interval"> 桩距</param>
        /// <param name="rBTC"> 开始曲线终点</param>
        /// <param name="rETC"> 结束曲线终点</param>
        /// <param name="rBCC"> 开始曲线起点（缓和曲线与圆心曲线交点）</param>
        /// <param name="rECC"> 结束曲线起点（缓和曲线与圆心曲线交点）</param>
        /// <returns>中间级曲线桩号及坐标</returns>
        private List<StationInfo> ComputeStations_inner_curve(List<IntersectionPoint> iPList, double startStn, double interval, ref StationInfo rBTC, ref StationInfo rETC, ref StationInfo rBCC, ref StationInfo rECC)
        {
            // Lays out one curve from exactly three IPs, using the middle IP's RC as the radius
            // and its LC as both spiral lengths. It hands back the four key points through ref as
            // StationInfo records with Station set to 1; the callers overwrite that with
            // concentric chainages.
            double PI = Math.PI;
            List<StationInfo> PlanStations = new List<StationInfo>();
            List<StationInfo> JD_JDStations = new List<StationInfo>();
            // Any count other than three returns an empty list and leaves the ref records as they
            // came in.
            if (iPList.Count != 3)
            {
                return PlanStations;
            }
            double acDis = 0;//累计距离
            double stnPlus = startStn;//桩号
            //交点
            IntersectionPoint iP_pre = iPList[0];
            IntersectionPoint iP = iPList[1];
            IntersectionPoint iP_next = iPList[2];
            Coordinate lineStart = new Coordinate();
            lineStart = iP_pre.Position;
            //输出变量初始化
            Coordinate BTC_coord = new Coordinate();
            Coordinate ETC_coord = new Coordinate();
            Coordinate BCC_coord = new Coordinate();
            Coordinate ECC_coord = new Coordinate();
            //计算上个直线和下一直线的方位角
            double a_lastLine = RoadMath.GetAzimuth(iP_pre.Position, iP.Position);
            double a_nextLine = RoadMath.GetAzimuth(iP.Position, iP_next.Position);
            double a_IP_preLine = RoadMath.GetAzimuth(iP.Position, iP_pre.Position);
            double a_IP_nextLine = RoadMath.GetAzimuth(iP_next.Position, iP.Position);
            double dis = RoadMath.GetDistance(iP_pre.Position, iP.Position);
            // The radius comes from RC, not R, so this can differ from the radius used by the
            // callers' own geometry.
            double R = iP.RC;//得到半径
            // A negative radius returns an empty list. A radius of 0 stakes the straight from the
            // first IP to the middle one into PlanStations, and the method then carries on.
            if (R < 0)
            {
                return PlanStations;
            }
            else if (R == 0)
            {
                PlanStations = GetStationsLine(lineStart, iP.Position, interval, ref stnPlus, ref acDis, ref lineStart);//开始曲线终点和IP间的坐标
            }
            int direction = 0;
            // Same turn-side rule as elsewhere: a positive isLeft result gives -1, a negative one
            // gives +1, and collinear points give 0.
            double dat = RoadMath.isLeft(iP_pre.Position, iP.Position, iP_next.Position);//判断下一个直线方向
            if (dat > 0)
                direction = -1;
            else if (dat < 0)
                direction = 1;
            double DA = Math.Abs(a_nextLine - a_lastLine);//偏角，计算出来可能出现问题
            if (DA > PI)
            {
                DA = PI * 2 - DA;
            }
            double LC = R * DA;//这句是中间级的圆曲线Lc，也就是圆心曲线的长度
            // L1 and L2 both read LC, so the two spirals are equal.
            double L1 = iP.LC;
            double x1, y1;
            ComputeDisplacement(L1, R, out x1, out y1);
            double theta1 = L1 / (2 * R);
            double p = y1 + R * Math.Cos(theta1) - R;
            double k = x1 - R * Math.Sin(theta1);
            double L2 = iP.LC;
            double x2, y2;
            ComputeDisplacement(L2, R, out x2, out y2);
            double theta2 = L2 / (2 * R);
            double p1 = y2 + R * Math.Cos(theta2) - R;
            double k1 = x2 - R * Math.Sin(theta2);
            // Because the spirals are equal, p1 equals p, so tempA and tempB are 0. Both tangents
            // then come to (R + p)·tan(DA/2) + k.
            double T1 = (R + p) * Math.Tan(DA / 2);
            double tempA = (p1 - p) / Math.Sin(DA);
            double tempB = (p1 - p) / Math.Tan(DA);
            double T12 = T1 + k + tempA;
            double T21 = T1 + k1 - tempB;

            // The key-point coordinates follow the same construction as in the
            // Intersection-producing methods: back from the IP by T12, forward by T21, then x and
            // y from each tangent point.
            BTC_coord = RoadMath.GetCoordinate(iP.Position, a_IP_preLine, T12);
            ETC_coord = RoadMath.GetCoordinate(iP.Position, a_nextLine, T21);
            Coordinate BTC_point = RoadMath.GetCoordinate(BTC_coord, a_lastLine, x1);
            BCC_coord = RoadMath.GetCoordinate(BTC_point, a_lastLine + direction * PI / 2, y1);
            Coordinate ETC_point = RoadMath.GetCoordinate(ETC_coord, a_IP_nextLine, x2);//2点
            ECC_coord = RoadMath.GetCoordinate(ETC_point, a_nextLine + direction * PI / 2, y2);

            // The four records start with chainage 1. BTC and ETC carry the straights' azimuths;
            // the arc-end azimuths are filled in below.
            rBTC = new StationInfo(BTC_coord, 1, a_lastLine, StationType.BTC);
            rETC = new StationInfo(ETC_coord, 1, a_nextLine, StationType.ETC);
            rBCC = new StationInfo(BCC_coord, 1, 0, StationType.BCC);
            rECC = new StationInfo(ECC_coord, 1, 0, StationType.ECC);
            double disBTC = RoadMath.GetDistance(iP_pre.Position, BTC_coord);

            // The straight from the first IP to BTC is staked with the extra flag set. stnPlus
            // then holds the chainage used for the BTC and ETC records below.
            PlanStations = GetStationsLine(lineStart, BTC_coord, interval, ref stnPlus, ref acDis, ref lineStart, true);
            // The BTC record is collected only when an entry spiral exists; the same applies to
            // ETC with the exit spiral.
            if (L1 > 0)
            {
                StationInfo stationInfo = new StationInfo(BTC_coord, stnPlus, a_lastLine, StationType.BTC);
                JD_JDStations.Add(stationInfo);
                acDis = 0.2;
            }

            //缓-圆结点
            double tempTs = DA - theta1 - theta2;
            double tempC = R * tempTs;
            // JD_BCC_coord is the circle centre: k along the tangent from BTC and R + p across.
            // The azimuth from the centre to BCC plus a quarter turn toward direction is the
            // tangent direction at BCC.
            Coordinate JD_BTC_point = RoadMath.GetCoordinate(BTC_coord, a_lastLine, k);
            Coordinate JD_BCC_coord = RoadMath.GetCoordinate(JD_BTC_point, a_lastLine + direction * PI / 2, p + R);
            rBCC.Azimuth = RoadMath.GetAzimuth(JD_BCC_coord, BCC_coord) + direction * PI / 2;
            double tmpAzim = RoadMath.GetAzimuth(JD_BCC_coord, BCC_coord);
            // Rotating the centre-to-BCC radius by the arc's central angle tempC/R toward
            // direction gives the radius to ECC. A further quarter turn gives the tangent at ECC,
            // which GetAzimuth normalises.
            double tmpRadi = tempC / R;
            double tmpAzim1 = tmpAzim + direction * tmpRadi;
            double ECC_Azim = RoadMath.GetAzimuth(tmpAzim1 + direction * PI / 2);
            rECC.Azimuth = ECC_Azim;
            // The ETC record uses the same stnPlus as the BTC record.
            if (L2 > 0)
            {
                StationInfo stationInfo = new StationInfo(ETC_coord, stnPlus, a_nextLine, StationType.ETC);
                JD_JDStations.Add(stationInfo);
            }
            // Returns JD_JDStations, which holds at most the BTC and ETC records; the callers in
            // this class read only the ref outputs.
            return JD_JDStations;
        }

        /// <summary>
        /// 桩距计算
        /// </summary>
        /// <param name="IPList">存放交点的集合</param>
        /// <param name="startStn">起始固定值</param>
        /// <param name="interval">桩距</param>
        /// <returns></returns>
        public List<Intersection> ComputeStations_Clothoid(List<IntersectionPoint> IPList, double startStn, double interval)
        {
            // Uses the same triple walk and curve geometry as ComputeStations_0217. It also writes
            // a Plane record for each straight between consecutive curves and moves startPnt to
            // every curve's ETC, so the records run end to end.
            List<Intersection> PlanStations = new List<Intersection>();
            Intersection interPoint = null;
            int Count = IPList.Count;
            double remainDis = 0;
            double stnPlus = startStn;
            double Dis = 0;
            double lastIPAzimut = 0;//上一个边角0线元的终点方位角
            IntersectionPoint ipLast = new IntersectionPoint();//上一个点
            IntersectionPoint ip = new IntersectionPoint();//当前点
            IntersectionPoint ipNext = new IntersectionPoint();//下一个点
            Coordinate BTC = new Coordinate();
            Coordinate BCC = new Coordinate();
            Coordinate ECC = new Coordinate();
            Coordinate curvePnt = new Coordinate();
            Coordinate ETC = new Coordinate();
            Coordinate TPStart = new Coordinate();//直线上面的点
            Coordinate startPnt = new Coordinate();
            // Each pass handles the IP at i using its neighbours; only IPs with a nonzero radius
            // add records.
            for (int i = 1; i < Count - 1; i++)
            {
                //当前交点所在的直线和下一个交点的直线的交角，线路就是向左（右）偏转的角度
                ipLast = IPList[i - 1];//获取上一个交点
                ip = IPList[i];//获取当前交点
                ipNext = IPList[i + 1];//获取下一个交点
                double lineAzimut = RoadMath.GetAzimuth(ipLast.Position, ip.Position);//当前直线段的方位角
                double NextAzimut = RoadMath.GetAzimuth(ip.Position, ipNext.Position);//下一直线段段的方位角

                double lastAzimut = RoadMath.GetAzimuth(ip.Position, ipLast.Position);//上一条线方向角
                double temp = RoadMath.GetAzimuth(ipNext.Position, ip.Position);
                double dis = RoadMath.GetDistance(ipLast.Position, ip.Position);
                if (i == 1)
                {
                    startPnt = ipLast.Position;
                }
                else
                {
                    BCC = new Coordinate();
                    ECC = new Coordinate();
                    BTC = new Coordinate();
                    ETC = new Coordinate();
                }
                // As in ComputeStations_0217, a zero radius skips the IP entirely. The straight
                // across it is then folded into the next Plane record, which runs from the last
                // ETC to the next BTC.
                double R = ip.R;
                if (R != 0)
                {
                    int direction = 0;
                    // Positive isLeft gives direction -1, negative gives +1, and 0 leaves the
                    // lateral offsets cancelled.
                    double temp3 = RoadMath.isLeft(ipLast.Position, ip.Position, ipNext.Position);
                    if (temp3 > 0)
                        direction = -1;
                    else if (temp3 < 0)
                        direction = 1;
                    double DA = Math.Abs(NextAzimut - lineAzimut);//偏角，计算出来可能出现问题
                    if (DA > Math.PI)
                    {
                        DA = Math.PI * 2 - DA;
                    }
                    double LC = R * DA;//这句是中间级的圆曲线Lc，也就是圆心曲线的长度
                    double A1 = ip.A1;
                    double L1 = ip.L1;
                    double x1, y1;
                    ComputeDisplacement(L1, R, out x1, out y1);
                    double theta1 = L1 / (2 * R);
                    double p = y1 + R * Math.Cos(theta1) - R;
                    double k = x1 - R * Math.Sin(theta1);
                    double A2 = ip.A2;
                    double L2 = ip.L2;
                    double x2, y2;
                    ComputeDisplacement(L2, R, out x2, out y2);
                    double theta2 = L2 / (2 * R);
                    double p1 = y2 + R * Math.Cos(theta2) - R;
                    double k1 = x2 - R * Math.Sin(theta2);
                    double maxP;
                    if (p > p1)
                    {
                        maxP = p;
                    }
                    else
                    {
                        maxP = p1;
                    }
                    // Both base tangents use the larger shift maxP; tempA and tempB correct for
                    // unequal spirals.
                    double T1 = (R + maxP) * Math.Tan(DA / 2);
                    double T2 = (R + maxP) * Math.Tan(DA / 2);
                    double tempA = (p1 - p) / Math.Sin(DA);
                    double tempB = (p1 - p) / Math.Tan(DA);
                    double T12 = T1 + k + tempA;
                    double T21 = T2 + k1 - tempB;

                    BTC = RoadMath.GetCoordinate(ip.Position, lastAzimut, T12);
                    ETC = RoadMath.GetCoordinate(ip.Position, NextAzimut, T21);
                    Coordinate ts = RoadMath.GetCoordinate(BTC, lineAzimut, x1);//1点
                    BCC = RoadMath.GetCoordinate(ts, lineAzimut + direction * Math.PI / 2, y1);
                    Coordinate ts1 = RoadMath.GetCoordinate(ETC, temp, x2);//2点
                    ECC = RoadMath.GetCoordinate(ts1, NextAzimut + direction * Math.PI / 2, y2);
                    Coordinate tempBCCIn = RoadMath.GetCoordinate(BTC, lineAzimut, k);//BCCIn
                    Coordinate BCCIn = RoadMath.GetCoordinate(tempBCCIn, lineAzimut + direction * Math.PI / 2, R + maxP);
                    double disBTC = RoadMath.GetDistance(ipLast.Position, BTC);
                    // The Start record is written only on the first pass with a straight first IP;
                    // Dis becomes the BTC chainage.
                    if (i == 1 && ipLast.R == 0)
                    {
                        startPnt = ipLast.Position;
                        GetStationsLine(startPnt, BTC, interval, ref Dis, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Start, stnPlus, lineAzimut, new Coordinate(startPnt.N, startPnt.E, startPnt.Z), 0, RoadMath.GetDistance(startPnt, BTC), RoadMath.GetDistance(startPnt, BTC) + stnPlus, lineAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        Dis = RoadMath.GetDistance(startPnt, BTC) + stnPlus;
                    }
                    // From the second curve on, a Plane record covers the straight from the
                    // previous ETC to this BTC, and Dis advances by that measured length. TPStart
                    // becomes BTC so the entry-spiral record starts there.
                    if (i > 1)
                    {
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, startPnt, 0, RoadMath.GetDistance(startPnt, BTC), RoadMath.GetDistance(startPnt, BTC) + Dis, lastIPAzimut, BTC, 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        Dis = RoadMath.GetDistance(startPnt, BTC) + Dis;
                        TPStart = BTC;
                    }

                    double outAzimut = 0;

                    #region 近似线和下面的TS点
                    //缓和曲线终点线坐标值
                    double outEndAzimut = lineAzimut;
                    //缓-圆结点
                    double tempTs = DA - theta1 - theta2;
                    double tempC = R * tempTs;
                    // The entry spiral adds L1 to the chainage. Without it the arc starts on
                    // lineAzimut, the initial value of outEndAzimut.
                    if (L1 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionIn(startPnt, lineAzimut, L1, R, direction, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.BTC, Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), direction, L1, Dis + L1, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), R, L1);
                        PlanStations.Add(interPoint);
                        Dis = Dis + L1;
                    }
                    // The arc length tempC is added after the arc is staked, and lastIPAzimut
                    // takes the arc's end azimuth.
                    GetStationsCurve_sj(BCC, BCCIn, interval, R, tempC, direction, ref stnPlus, ref remainDis, ref curvePnt, out outAzimut);
                    interPoint = new Intersection(IntersectionType.Middle, Dis, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), direction, tempC, Dis + tempC, outAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), R, tempC);
                    PlanStations.Add(interPoint);
                    Dis = Dis + tempC;
                    lastIPAzimut = outAzimut;
                    // The exit spiral adds L2 and sets the azimuth carried into the next straight.
                    if (L2 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionOut(ECC, lastIPAzimut, L2, R, direction, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.ETC, Dis, lastIPAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), direction, L2, Dis + L2, outEndAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), R, L2);
                        PlanStations.Add(interPoint);
                        Dis = Dis + L2;
                        lastIPAzimut = outEndAzimut;
                    }
                    // ETC becomes the start of the next straight, which the next curved IP reads
                    // when it writes its Plane record.
                    startPnt = new Coordinate(ETC.N, ETC.E, ETC.Z);
                    // The closing straight is written only for the last interior IP.
                    if (i + 2 == Count)
                    {
                        GetStationsLine(ETC, ipNext.Position, interval, ref stnPlus, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), 0, RoadMath.GetDistance(ETC, TPStart), RoadMath.GetDistance(ETC, TPStart) + Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                    }
                    #endregion
                }
            }
            return PlanStations;
        }

        /// <summary>
        /// 计算出需要的各个值
        /// </summary>
        /// <param name="IPList">存放交点的集合</param>
        /// <param name="startStn">起始固定值</param>
        /// <param name="interval">桩距</param>
        /// <returns></returns>
        public List<Intersection> ComputeStations_sj(List<IntersectionPoint> IPList, double startStn, double interval)
        {
            // Writes the same record sequence as ComputeStations_Clothoid. For each interior IP it
            // also computes concentric key-point chainages and the key-point records from
            // ComputeStations_inner_curve. The records' own chainages still come from the running
            // Dis.
            List<Intersection> PlanStations = new List<Intersection>();
            Intersection interPoint = null;
            double PI = Math.PI;
            int Count = IPList.Count;
            double remainDis = 0;
            double stnPlus = startStn;
            double Dis = 0;
            double lastIPAzimut = 0;//上一个边角0线元的终点方位角
            IntersectionPoint ipLast = new IntersectionPoint();//上一个点
            IntersectionPoint ip = new IntersectionPoint();//当前点
            IntersectionPoint ipNext = new IntersectionPoint();//下一个点
            Coordinate BTC = new Coordinate();
            Coordinate BCC = new Coordinate();
            Coordinate ECC = new Coordinate();
            Coordinate curvePnt = new Coordinate();
            Coordinate ETC = new Coordinate();
            Coordinate TPStart = new Coordinate();//直线上面的点的坐标值
            Coordinate startPnt = new Coordinate();
            StationInfo test = new StationInfo();
            for (int i = 1; i < Count - 1; i++)
            {
                ipLast = IPList[i - 1];//获取上一个交点
                ip = IPList[i];//获取当前交点
                ipNext = IPList[i + 1];//获取下一个交点
                double lineAzimut = RoadMath.GetAzimuth(ipLast.Position, ip.Position);//当前直线段的方位角
                double NextAzimut = RoadMath.GetAzimuth(ip.Position, ipNext.Position);//下一直线段段的方位角

                double lastAzimut = RoadMath.GetAzimuth(ip.Position, ipLast.Position);//上一条线方向角
                double temp = RoadMath.GetAzimuth(ipNext.Position, ip.Position);
                double dis = RoadMath.GetDistance(ipLast.Position, ip.Position);
                if (i == 1)
                {
                    startPnt = ipLast.Position;
                }
                else
                {
                    BCC = new Coordinate();
                    ECC = new Coordinate();
                    BTC = new Coordinate();
                    ETC = new Coordinate();
                }
                double BTCClo = 0;
                double ETCClo = 0;
                double BCCClo = 0;
                double ECCClo = 0;
                double BCClo = 0, ECClo = 0;
                // The concentric chainages come from the IP's STA, LC, R, RC and IA. This runs for
                // every interior IP, before the radius check.
                Compute_Concentric_Station(ip.STA, ip.LC, ip.R, ip.RC, ip.IA, ref BTCClo, ref BCClo, ref BCCClo, ref ECCClo, ref ECClo, ref ETCClo);

                double R = ip.R;
                if (R != 0)
                {
                    int DoubleCurveDire = 0;
                    double temp3 = RoadMath.isLeft(ipLast.Position, ip.Position, ipNext.Position);
                    if (temp3 > 0)
                        DoubleCurveDire = -1;
                    else if (temp3 < 0)
                        DoubleCurveDire = 1;
                    double DA = Math.Abs(NextAzimut - lineAzimut);//偏角，计算出来可能出现问题
                    if (DA > PI)
                    {
                        DA = PI * 2 - DA;
                    }
                    double LC = R * DA;//这句是中间级的圆曲线Lc，也就是圆心曲线的长度
                    double A1 = ip.A1;
                    double L1 = ip.L1;
                    double x1, y1;
                    ComputeDisplacement(L1, R, out x1, out y1);
                    double theta1 = L1 / (2 * R);
                    double p = y1 + R * Math.Cos(theta1) - R;
                    double k = x1 - R * Math.Sin(theta1);
                    double A2 = ip.A2;
                    double L2 = ip.L2;
                    double x2, y2;
                    ComputeDisplacement(L2, R, out x2, out y2);
                    double theta2 = L2 / (2 * R);
                    double p1 = y2 + R * Math.Cos(theta2) - R;
                    double k1 = x2 - R * Math.Sin(theta2);
                    double maxP;
                    if (p > p1)
                    {
                        maxP = p;
                    }
                    else
                    {
                        maxP = p1;
                    }
                    // The base tangent here is (R + p)·tan(DA/2), with the entry shift p, and it
                    // serves both T12 and T21.
                    double T1 = (R + p) * Math.Tan(DA / 2);
                    double tempA = (p1 - p) / Math.Sin(DA);
                    double tempB = (p1 - p) / Math.Tan(DA);
                    double T12 = T1 + k + tempA;
                    double T21 = T1 + k1 - tempB;

                    BTC = RoadMath.GetCoordinate(ip.Position, lastAzimut, T12);
                    ETC = RoadMath.GetCoordinate(ip.Position, NextAzimut, T21);
                    Coordinate ts = RoadMath.GetCoordinate(BTC, lineAzimut, x1);//1点
                    BCC = RoadMath.GetCoordinate(ts, lineAzimut + DoubleCurveDire * Math.PI / 2, y1);
                    Coordinate ts1 = RoadMath.GetCoordinate(ETC, temp, x2);//2点
                    ECC = RoadMath.GetCoordinate(ts1, NextAzimut + DoubleCurveDire * Math.PI / 2, y2);
                    Coordinate tempBCCIn = RoadMath.GetCoordinate(BTC, lineAzimut, k);//BCCIn
                    Coordinate BCCIn = RoadMath.GetCoordinate(tempBCCIn, lineAzimut + DoubleCurveDire * Math.PI / 2, R + maxP);
                    double disBTC = RoadMath.GetDistance(ipLast.Position, BTC);

                    StationInfo bTC = new StationInfo();
                    StationInfo eTC = new StationInfo();
                    StationInfo bCC = new StationInfo();
                    StationInfo eCC = new StationInfo();
                    List<IntersectionPoint> ipList = new List<IntersectionPoint>();

                    ipList.Add(ipLast);
                    ipList.Add(ip);
                    ipList.Add(ipNext);

                    // The middle IP and its neighbours are passed with interval 50. Only the four
                    // ref records are read back, and their Station values are then replaced with
                    // the concentric chainages.
                    ComputeStations_inner_curve(ipList, startStn, 50, ref bTC, ref eTC, ref bCC, ref eCC);
                    bTC.Station = BTCClo;
                    bCC.Station = BCCClo;
                    eTC.Station = ETCClo;
                    eCC.Station = ECCClo;


                    if (i == 1 && ipLast.R == 0)
                    {
                        startPnt = ipLast.Position;
                        GetStationsLine(startPnt, BTC, interval, ref Dis, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Start, stnPlus, lineAzimut, new Coordinate(startPnt.N, startPnt.E, startPnt.Z), 0, RoadMath.GetDistance(startPnt, BTC), RoadMath.GetDistance(startPnt, BTC) + stnPlus, lineAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        Dis = RoadMath.GetDistance(startPnt, BTC) + stnPlus;
                    }
                    // For later curves the straight record runs from the previous key-point end,
                    // startPnt, to this BTC. TPStart then moves to BTC.
                    if (i > 1)
                    {
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, startPnt, 0, RoadMath.GetDistance(startPnt, BTC), RoadMath.GetDistance(startPnt, BTC) + Dis, lastIPAzimut, BTC, 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        Dis = RoadMath.GetDistance(startPnt, BTC) + Dis;
                        TPStart = BTC;
                    }

                    double outAzimut = 0;

                    #region JDM
                    //缓和曲线终点线坐标值
                    double outEndAzimut = 0;
                    //缓-圆结点
                    double tempTs = DA - theta1 - theta2;
                    double tempC = R * tempTs;
                    if (L1 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionIn(startPnt, lineAzimut, L1, R, DoubleCurveDire, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.BTC, Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), DoubleCurveDire, L1, Dis + L1, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), R, L1);
                        PlanStations.Add(interPoint);
                        Dis = Dis + L1;
                    }
                    GetStationsCurve_sj(BCC, BCCIn, interval, R, tempC, DoubleCurveDire, ref stnPlus, ref remainDis, ref curvePnt, out outAzimut);
                    // The arc's start azimuth is recovered by turning outAzimut back by tempTs
                    // against the turn, then wrapped into [0, 2π). For example, outAzimut 0.1,
                    // tempTs 0.149 and direction 1 give -0.049, which becomes 6.234.
                    outEndAzimut = outAzimut - tempTs * DoubleCurveDire;
                    while (outEndAzimut >= Math.PI * 2)
                    {
                        outEndAzimut = outEndAzimut - Math.PI * 2;
                    }
                    while (outEndAzimut < 0)
                    {
                        outEndAzimut = outEndAzimut + Math.PI * 2;
                    }

                    // The Middle record uses the recovered start azimuth and the arc's end
                    // azimuth, and spans Dis to Dis + tempC.
                    interPoint = new Intersection(IntersectionType.Middle, Dis, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), DoubleCurveDire, tempC, Dis + tempC, outAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), R, tempC);
                    PlanStations.Add(interPoint);
                    Dis = tempC + Dis;
                    // startPnt follows the last key point reached: ECC, or ETC once an exit spiral
                    // is written.
                    startPnt = ECC;
                    lastIPAzimut = outAzimut;
                    if (L2 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionOut(ECC, lastIPAzimut, L2, R, DoubleCurveDire, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.ETC, Dis, lastIPAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), DoubleCurveDire, L2, Dis + L2, outEndAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), R, L2);
                        PlanStations.Add(interPoint);
                        Dis = Dis + L2;
                        lastIPAzimut = outEndAzimut;
                        startPnt = new Coordinate(ETC.N, ETC.E, ETC.Z);
                    }
                    // On the last interior IP the closing straight from ETC is added.
                    if (i + 2 == Count)
                    {
                        GetStationsLine(ETC, ipNext.Position, interval, ref stnPlus, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), 0, RoadMath.GetDistance(ETC, TPStart), RoadMath.GetDistance(ETC, TPStart) + Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                    }
                    #endregion
                }
            }
            return PlanStations;
        }

        /// <summary>
        /// 输出同心曲线
        /// </summary>
        /// <param name="IPList"></param>
        /// <param name="startStn"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public List<Intersection> ComputeStations_Concentric(List<IntersectionPoint> IPList, double startStn, double interval)
        {
            // Concentric variant: spirals are not laid out, because L1 and L2 are fixed at 0
            // below. BTC and BCC coincide, as do ECC and ETC, and each curve becomes one arc of
            // length R·DA. Record end chainages come from Compute_Concentric_Station rather than
            // from summed lengths.
            List<Intersection> PlanStations = new List<Intersection>();
            Intersection interPoint = null;
            double PI = Math.PI;
            int Count = IPList.Count;
            double remainDis = 0;
            double stnPlus = startStn;
            double Dis = 0;
            double lastIPAzimut = 0;//上一个边角0线元的终点方位角
            IntersectionPoint ipLast = new IntersectionPoint();//上一个点
            IntersectionPoint ip = new IntersectionPoint();//当前点
            IntersectionPoint ipNext = new IntersectionPoint();//下一个点
            Coordinate BTC = new Coordinate();
            Coordinate BCC = new Coordinate();
            Coordinate ECC = new Coordinate();
            Coordinate curvePnt = new Coordinate();
            Coordinate ETC = new Coordinate();
            Coordinate TPStart = new Coordinate();//直线上面的点的坐标值
            Coordinate startPnt = new Coordinate();
            StationInfo test = new StationInfo();
            for (int i = 1; i < Count - 1; i++)
            {
                ipLast = IPList[i - 1];//获取上一个交点
                ip = IPList[i];//获取当前交点
                ipNext = IPList[i + 1];//获取下一个交点
                double lineAzimut = RoadMath.GetAzimuth(ipLast.Position, ip.Position);//当前直线段的方位角
                double NextAzimut = RoadMath.GetAzimuth(ip.Position, ipNext.Position);//下一直线段段的方位角

                double lastAzimut = RoadMath.GetAzimuth(ip.Position, ipLast.Position);//上一条线方向角
                double temp = RoadMath.GetAzimuth(ipNext.Position, ip.Position);
                double dis = RoadMath.GetDistance(ipLast.Position, ip.Position);
                if (i == 1)
                {
                    startPnt = ipLast.Position;
                }
                else
                {
                    BCC = new Coordinate();
                    ECC = new Coordinate();
                    BTC = new Coordinate();
                    ETC = new Coordinate();
                }
                double BTCClo = 0;
                double ETCClo = 0;
                double BCCClo = 0;
                double ECCClo = 0;
                double BCClo = 0, ECClo = 0;

                // The key-point chainages depend only on the IP's own data. They are computed
                // before the radius check, for every interior IP.
                Compute_Concentric_Station(ip.STA, ip.LC, ip.R, ip.RC, ip.IA, ref BTCClo, ref BCClo, ref BCCClo, ref ECCClo, ref ECClo, ref ETCClo);
                double R = ip.R;
                if (R != 0)
                {
                    int DoubleCurveDire = 0;
                    double temp3 = RoadMath.isLeft(ipLast.Position, ip.Position, ipNext.Position);
                    if (temp3 > 0)
                        DoubleCurveDire = -1;
                    else if (temp3 < 0)
                        DoubleCurveDire = 1;
                    double DA = Math.Abs(NextAzimut - lineAzimut);//偏角，计算出来可能出现问题
                    if (DA > PI)
                    {
                        DA = PI * 2 - DA;
                    }
                    double LC = R * DA;//这句是中间级的圆曲线Lc，也就是圆心曲线的长度

                    // With L1 = 0, ComputeDisplacement returns 0 and 0, so theta1, p and k are all
                    // 0. The same holds for L2, which makes T12 = T21 = R·tan(DA/2).
                    double L1 = 0;
                    double x1, y1;
                    ComputeDisplacement(L1, R, out x1, out y1);
                    double theta1 = L1 / (2 * R);
                    double p = y1 + R * Math.Cos(theta1) - R;
                    double k = x1 - R * Math.Sin(theta1);

                    double L2 = 0;
                    double x2, y2;
                    ComputeDisplacement(L2, R, out x2, out y2);
                    double theta2 = L2 / (2 * R);
                    double p1 = y2 + R * Math.Cos(theta2) - R;
                    double k1 = x2 - R * Math.Sin(theta2);
                    double maxP;
                    if (p > p1)
                    {
                        maxP = p;
                    }
                    else
                    {
                        maxP = p1;
                    }
                    // With both shifts 0, tempA and tempB are 0 whenever DA is nonzero, so the
                    // tangent is the plain circular one.
                    double T1 = (R + p) * Math.Tan(DA / 2);
                    double tempA = (p1 - p) / Math.Sin(DA);
                    double tempB = (p1 - p) / Math.Tan(DA);
                    double T12 = T1 + k + tempA;
                    double T21 = T1 + k1 - tempB;

                    BTC = RoadMath.GetCoordinate(ip.Position, lastAzimut, T12);
                    ETC = RoadMath.GetCoordinate(ip.Position, NextAzimut, T21);
                    Coordinate ts = RoadMath.GetCoordinate(BTC, lineAzimut, x1);//1点
                    BCC = RoadMath.GetCoordinate(ts, lineAzimut + DoubleCurveDire * Math.PI / 2, y1);
                    Coordinate ts1 = RoadMath.GetCoordinate(ETC, temp, x2);//2点
                    ECC = RoadMath.GetCoordinate(ts1, NextAzimut + DoubleCurveDire * Math.PI / 2, y2);
                    Coordinate tempBCCIn = RoadMath.GetCoordinate(BTC, lineAzimut, k);//BCCIn
                    Coordinate BCCIn = RoadMath.GetCoordinate(tempBCCIn, lineAzimut + DoubleCurveDire * Math.PI / 2, R + maxP);
                    double disBTC = RoadMath.GetDistance(ipLast.Position, BTC);

                    StationInfo bTC = new StationInfo();
                    StationInfo eTC = new StationInfo();
                    StationInfo bCC = new StationInfo();
                    StationInfo eCC = new StationInfo();
                    List<IntersectionPoint> ipList = new List<IntersectionPoint>();

                    ipList.Add(ipLast);
                    ipList.Add(ip);
                    ipList.Add(ipNext);

                    // As in ComputeStations_sj, the triple is passed with interval 50, and the
                    // four ref records get their Station values from the concentric chainages.
                    ComputeStations_inner_curve(ipList, startStn, 50, ref bTC, ref eTC, ref bCC, ref eCC);
                    bTC.Station = BTCClo;
                    bCC.Station = BCCClo;
                    eTC.Station = ETCClo;
                    eCC.Station = ECCClo;


                    // The first straight gets a Start record only when the first IP has no radius.
                    if (i == 1 && ipLast.R == 0)
                    {
                        startPnt = ipLast.Position;
                        List<StationInfo> sta1 = new List<StationInfo>();
                        List<StationInfo> sta2 = new List<StationInfo>();
                        // startStn is passed by ref, so this call can change the method's own
                        // startStn. The Start record keeps the original through stnPlus and ends
                        // at chainage BTCClo.
                        GetStationsLine_Concentric(startPnt, BTC, interval, ref startStn, ref remainDis, ref TPStart, true, true, BTCClo, ref bTC, sta1, sta2);
                        interPoint = new Intersection(IntersectionType.Start, stnPlus, lineAzimut, new Coordinate(startPnt.N, startPnt.E, startPnt.Z), 0, RoadMath.GetDistance(startPnt, BTC), BTCClo, lineAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        // Dis jumps to the concentric chainage BTCClo instead of adding the
                        // straight's measured length.
                        Dis = BTCClo;
                    }
                    if (i > 1)
                    {
                        // Intermediate straight records end at chainage BTCClo, while their length
                        // field is the measured distance from startPnt to BTC.
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, startPnt, 0, RoadMath.GetDistance(startPnt, BTC), BTCClo, lastIPAzimut, BTC, 0, 0);
                        PlanStations.Add(interPoint);
                        lastIPAzimut = lineAzimut;
                        Dis = BTCClo;
                        TPStart = BTC;
                    }

                    double outAzimut = 0;

                    #region 基线mm
                    //缓和曲线终点线坐标值
                    // Without an entry spiral the arc starts on the azimuth of the straight before it.
                    double outEndAzimut = lineAzimut;
                    //缓-圆结点
                    double tempTs = DA - theta1 - theta2;
                    double tempC = R * tempTs;
                    // Since L1 and L2 are 0 here, neither spiral branch runs. The arc record goes
                    // from Dis, which is BTCClo, to ECCClo.
                    if (L1 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionIn(startPnt, lineAzimut, L1, R, DoubleCurveDire, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.BTC, Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), DoubleCurveDire, L1, BCCClo, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), R, L1);
                        PlanStations.Add(interPoint);
                        Dis = BCCClo;
                    }
                    // The arc length is R·DA because tempTs equals DA when both thetas are 0.
                    GetStationsCurve_sj(BCC, BCCIn, interval, R, tempC, DoubleCurveDire, ref stnPlus, ref remainDis, ref curvePnt, out outAzimut);
                    // The Middle record's end chainage is ECCClo, not Dis + tempC.
                    interPoint = new Intersection(IntersectionType.Middle, Dis, outEndAzimut, new Coordinate(BCC.N, BCC.E, BCC.Z), DoubleCurveDire, tempC, ECCClo, outAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), R, tempC);
                    PlanStations.Add(interPoint);
                    Dis = ECCClo;
                    // The next straight starts at the arc's end (ETC when an exit spiral follows).
                    startPnt = ECC;
                    lastIPAzimut = outAzimut;
                    if (L2 > 0)
                    {
                        outEndAzimut = RoadMath.GetEndAzimuthTransitionOut(ECC, lastIPAzimut, L1, R, DoubleCurveDire, ref curvePnt);
                        interPoint = new Intersection(IntersectionType.ETC, Dis, lastIPAzimut, new Coordinate(ECC.N, ECC.E, ECC.Z), DoubleCurveDire, L2, ETCClo, outEndAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), R, L1);
                        PlanStations.Add(interPoint);
                        Dis = ETCClo;
                        lastIPAzimut = outEndAzimut;
                        startPnt = new Coordinate(ETC.N, ETC.E, ETC.Z);
                    }
                    // The closing straight starts from ETC and its end chainage is Dis plus the
                    // measured length.
                    if (i + 2 == Count)
                    {
                        GetStationsLine(ETC, ipNext.Position, interval, ref stnPlus, ref remainDis, ref TPStart);
                        interPoint = new Intersection(IntersectionType.Plane, Dis, lastIPAzimut, new Coordinate(ETC.N, ETC.E, ETC.Z), 0, RoadMath.GetDistance(ETC, TPStart), RoadMath.GetDistance(ETC, TPStart) + Dis, lastIPAzimut, new Coordinate(TPStart.N, TPStart.E, TPStart.Z), 0, 0);
                        PlanStations.Add(interPoint);
                    }

                    #endregion
                }
            }
            return PlanStations;
        }

        /// <summary>
        /// 计算出需要的各个值
        /// </summary>
        /// <param name="IPList">存放交点的集合</param>
        /// <param name="startStn">起始固定值</param>
        /// <param name="interval">桩距</param>
        /// <returns></returns>
        public List<StationInfo> ComputeStations(List<IntersectionPoint> IPList, double startStn, double interval)
        {
            // Produces individual stakes rather than element records. For each IP it stakes the
            // straight up to the curve, the entry spiral, the arc and the exit spiral, inserting
            // BTC and ETC stakes. At the end it relabels the first stake Start and appends an End
            // stake at the last IP.
            List<StationInfo> PlanStations = new List<StationInfo>();

            int Count = IPList.Count;
            // Fewer than two IPs give an empty list.
            if (Count < 2)
            {
                return PlanStations;
            }
            // Dis is the carry-over offset, received by the spiral helpers as remainDist. stnPlus
            // is the chainage at the start of the current piece.
            double Dis = 0;
            double stnPlus = startStn;

            IntersectionPoint ipLast = new IntersectionPoint();//上一个点
            IntersectionPoint ip = new IntersectionPoint();//当前点
            IntersectionPoint ipNext = new IntersectionPoint();//下一个点
            // BTC is the running current point. Each staking call takes it by ref, and the spiral
            // helpers set it to the end of their piece so the next piece starts there.
            Coordinate BTC = new Coordinate();

            // Two IPs form a single straight: a Start stake at startStn, the interval stakes, and
            // an End stake at whatever chainage the staking call leaves in stnPlus.
            if (Count == 2)
            {
                ipLast = IPList[0];//获取上一个交点
                ip = IPList[1];//获取当前交点

                double lineAzimut = RoadMath.GetAzimuth(ipLast.Position, ip.Position);//当前直线段的方位角
                StationInfo stationInfoStart = new StationInfo(ipLast.Position, startStn, lineAzimut, StationType.Start);
                PlanStations.Add(stationInfoStart);
                PlanStations.AddRange(GetStationsLine(ipLast.Position, ip.Position, interval, ref stnPlus, ref Dis, ref BTC));
                StationInfo stationInfoEnd = new StationInfo(ip.Position, stnPlus, lineAzimut, StationType.End);
                PlanStations.Add(stationInfoEnd);

                return PlanStations;
            }

            Coordinate BTCPnt = new Coordinate();
            Coordinate ETC = new Coordinate();
            Coordinate BCC = new Coordinate();
            Coordinate ECC = new Coordinate();
            for (int i = 1; i < Count - 1; i++)
            {
                //当前交点所在的直线和下一个交点的直线的交角，线路就是向左（右）偏转的角度
                ipLast = IPList[i - 1];//获取上一个交点
                ip = IPList[i];//获取当前交点
                ipNext = IPList[i + 1];//获取下一个交点
                double lineAzimut = RoadMath.GetAzimuth(ipLast.Position, ip.Position);//当前直线段的方位角
                double NextAzimut = RoadMath.GetAzimuth(ip.Position, ipNext.Position);//下一直线段段的方位角

                double lastAzimut = RoadMath.GetAzimuth(ip.Position, ipLast.Position);//上一条线方向角
                double temp = RoadMath.GetAzimuth(ipNext.Position, ip.Position);
                double dis = RoadMath.GetDistance(ipLast.Position, ip.Position);
                // On the first pass the current point is the first IP; afterwards the key points
                // are reset before being recomputed.
                if (i == 1)
                {
                    BTC = ipLast.Position;
                }
                else
                {
                    BTCPnt = new Coordinate();
                    ETC = new Coordinate();
                    BCC = new Coordinate();
                    ECC = new Coordinate();
                }
                double R = ip.R;
                // A negative radius ends the walk early. It returns the stakes so far without the
                // Start relabel or the End stake.
                if (R < 0)
                {
                    return PlanStations;
                }
                // With no curve, the straight is staked to the IP itself, and on the last interior
                // IP on to the final IP.
                if (R == 0)
                {
                    PlanStations.AddRange(GetStationsLine(BTC, ip.Position, interval, ref stnPlus, ref Dis, ref BTC));
                    if (i + 2 == Count)
                    {
                        PlanStations.AddRange(GetStationsLine(BTC, ipNext.Position, interval, ref stnPlus, ref Dis, ref BTC));
                    }
                }
                else
                {
                    int direction = 0;
                    //判断曲线方向
                    double temp3 = RoadMath.isLeft(ipLast.Position, ip.Position, ipNext.Position);
                    if (temp3 > 0)
                        direction = -1;
                    else if (temp3 < 0)
                        direction = 1;
                    double DA = Math.Abs(NextAzimut - lineAzimut);//偏角，计算出来可能出现问题
                    if (DA > Math.PI)
                    {
                        DA = Math.PI * 2 - DA;
                    }
                    double LC = R * DA;//这句是中间级的圆曲线Lc，也就是圆心曲线的长度
                    double A1 = ip.A1;
                    double L1 = ip.L1;
                    double x1, y1;
                    ComputeDisplacement(L1, R, out x1, out y1);
                    double theta1 = L1 / (2 * R);
                    double p = y1 + R * Math.Cos(theta1) - R;
                    double k = x1 - R * Math.Sin(theta1);
                    double A2 = ip.A2;
                    double L2 = ip.L2;
                    double x2, y2;
                    ComputeDisplacement(L2, R, out x2, out y2);
                    double theta2 = L2 / (2 * R);
                    double p1 = y2 + R * Math.Cos(theta2) - R;
                    double k1 = x2 - R * Math.Sin(theta2);
                    double maxP;
                    if (p > p1)
                    {
                        maxP = p;
                    }
                    else
                    {
                        maxP = p1;
                    }
                    double T1 = (R + maxP) * Math.Tan(DA / 2);
                    double T2 = (R + maxP) * Math.Tan(DA / 2);
                    double tempA = (p1 - p) / Math.Sin(DA);
                    double tempB = (p1 - p) / Math.Tan(DA);
                    double T12 = T1 + k + tempA;
                    double T21 = T2 + k1 - tempB;
                    // Key-point coordinates follow the same tangent-length construction as the
                    // record-building methods, using the larger shift maxP.
                    BTCPnt = RoadMath.GetCoordinate(ip.Position, lastAzimut, T12);
                    ETC = RoadMath.GetCoordinate(ip.Position, NextAzimut, T21);
                    Coordinate ts = RoadMath.GetCoordinate(BTCPnt, lineAzimut, x1);//1点
                    BCC = RoadMath.GetCoordinate(ts, lineAzimut + direction * Math.PI / 2, y1);
                    Coordinate ts1 = RoadMath.GetCoordinate(ETC, temp, x2);//2点
                    ECC = RoadMath.GetCoordinate(ts1, NextAzimut + direction * Math.PI / 2, y2);
                    Coordinate tempBCCIn = RoadMath.GetCoordinate(BTCPnt, lineAzimut, k);//BCCIn
                    Coordinate BCCIn = RoadMath.GetCoordinate(tempBCCIn, lineAzimut + direction * Math.PI / 2, R + maxP);
                    double disBTC = RoadMath.GetDistance(ipLast.Position, BTCPnt);
                    // Stakes the straight from the current point to this curve's BTC.
                    PlanStations.AddRange(GetStationsLine(BTC, BTCPnt, interval, ref stnPlus, ref Dis, ref BTC));//BTC处桩号
                    // With an entry spiral, a BTC stake comes first, then the spiral stakes. The
                    // shorter overload passes no EntrySpiral, so no stake is written at the
                    // spiral's end, and BTC is moved to that end.
                    if (L1 > 0)
                    {
                        StationInfo stationInfo = new StationInfo(BTCPnt, stnPlus, lineAzimut, StationType.BTC);//存放BTC处信息
                        PlanStations.Add(stationInfo);
                        PlanStations.AddRange(GetStationsClothoid_In(BTCPnt, ip.Position, interval, L1, A1, direction, ref stnPlus, ref Dis, ref BTC)); //缓1单位
                    }
                    double tempTs = DA - theta1 - theta2;
                    double tempC = R * tempTs;
                    // Stakes the arc from BCC about the centre BCCIn over length tempC, carrying
                    // the offset on.
                    PlanStations.AddRange(GetStationsCurve(BCC, BCCIn, interval, R, tempC, direction, ref stnPlus, ref Dis, ref BTC));//圆心曲线
                    // With an exit spiral, the stakes are measured back from ETC toward the IP,
                    // followed by an ETC stake on the outgoing azimuth; the helper leaves BTC at
                    // ETC.
                    if (L2 > 0)
                    {
                        PlanStations.AddRange(GetStationsClothoid_Out(ETC, ip.Position, interval, L2, A2, direction, ref stnPlus, ref Dis, ref BTC));//缓2单位
                        StationInfo stationInfo = new StationInfo(ETC, stnPlus, NextAzimut, StationType.ETC);//ETC处信息
                        PlanStations.Add(stationInfo);
                    }
                    // The last interior IP also stakes the straight from ETC to the final IP.
                    if (i + 2 == Count)
                    {
                        PlanStations.AddRange(GetStationsLine(ETC, ipNext.Position, interval, ref stnPlus, ref Dis, ref BTC));
                    }
                }
            }
            // The first stake is relabelled Start. The End stake at the last IP copies the azimuth
            // of the final stake and uses the chainage left in stnPlus.
            if (PlanStations.Count > 0)
            {
                PlanStations[0].StationType = StationType.Start;
                double azimuFin = PlanStations[PlanStations.Count - 1].Azimuth;
                StationInfo stationInfo = new StationInfo(ipNext.Position, stnPlus, azimuFin, StationType.End);
                PlanStations.Add(stationInfo);
            }
            return PlanStations;

        }

        /// <summary>
        /// 计算出需要的各个值
        /// </summary>
        /// <param name="InfPntData">路面交点集合</param>
        /// <param name="startStn">起始固定值</param>
        /// <param name="interval">桩距</param>
        /// <returns></returns>
        public List<StationInfo> ComputeStations(HorizontalAlignment InfPntData, double startStn, double interval)
        {
            // Stakes an alignment already given as elements. Each Straight, RoadArc, EntrySpiral
            // or ExitSpiral is staked from the running point BTC using its own Length and
            // StartAzimuth_Rad, with stnPlus and Dis carried across as in the IP-based overload;
            // other element types are passed over. Each element's own start azimuth is used, not
            // the azimuth the previous one ended on.
            List<StationInfo> PlanStations = new List<StationInfo>();
            double Dis = 0;
            double stnPlus = startStn;
            //路线交点的信息
            Coordinate BTC = InfPntData.StartPnt.StartCoordinate;
            //路线的多个线元的数量
            for (int i = 0; i < InfPntData.GetElements().Count; i++)
            {
                //得到的每一个线元
                RoadEntity ele = InfPntData.GetElements()[i];
                // The element's length and start azimuth drive every branch below.
                double Length = ele.Length;
                double startAzimut = ele.StartAzimuth_Rad;
                // The type checks run in this order, and the element is handed to its helper by
                // ref so the helper can record data on it.
                if (ele is Straight)
                {
                    //得到相应直线
                    Straight ele2 = ele as Straight;
                    // A straight ends at its length along its start azimuth from the current
                    // point; its StartStation is recorded before staking.
                    Coordinate End = RoadMath.GetCoordinate(BTC, startAzimut, ele.Length);//直线的终点坐标
                    //桩号的计算
                    ele.StartStation = stnPlus;
                    PlanStations.AddRange(GetStationsLine(BTC, End, interval, ref stnPlus, ref Dis, ref BTC, ref ele2));
                }
                else if (ele is RoadArc)
                {
                    RoadArc ele2 = ele as RoadArc;
                    //得到相应弧线
                    int direction = (int)(ele2.Direction);
                    double R = ele2.Radius;
                    // BC here is the arc's centre, R off the current point toward the side given
                    // by direction.
                    Coordinate BC = RoadMath.GetCoordinate(BTC, startAzimut + direction * Math.PI / 2, R);//圆弧的起止点
                    PlanStations.AddRange(GetStationsCurve(BTC, BC, interval, R, Length, direction, ref stnPlus, ref Dis, ref BTC, ref ele2));
                }
                else if (ele is EntrySpiral)
                {
                    EntrySpiral ele2 = ele as EntrySpiral;
                    //得到相应入口螺旋线
                    int direction2 = (int)(ele2.Direction);
                    // An entry spiral ends at its EndRadius, which together with the length fixes
                    // the clothoid.
                    double R = ele2.EndRadius;
                    // A = √(L·R) is the clothoid parameter; L = 60 and R = 300 give A ≈ 134.16. BC
                    // is only a point along the start azimuth, so the helper can take its tangent
                    // direction from BTC to BC.
                    double A = Math.Sqrt(Length * R);
                    Coordinate BC = RoadMath.GetCoordinate(BTC, startAzimut, Length);
                    PlanStations.AddRange(GetStationsClothoid_In(BTC, BC, interval, Length, A, direction2, ref stnPlus, ref Dis, ref BTC, ref ele2));
                }
                else if (ele is ExitSpiral)
                {
                    ExitSpiral ele2 = ele as ExitSpiral;
                    //得到相应出口螺旋线
                    int direction3 = (int)(ele2.Direction);
                    double R = ele2.StartRadius;
                    double A = Math.Sqrt(Length * R);
                    // DA = L/(2R) is the spiral's total deflection, 0.1 rad for 60 and 300.
                    // V_ETCip2 is therefore the tangent direction at the spiral's end, and
                    // V_ip2ETC is its reverse.
                    double DA = Length / (2 * R);//计算方位角
                    double V_ETCip2 = startAzimut + direction3 * DA;//ETC–JD的方位角
                    //得到终点处的方位角
                    double V_ip2ETC = V_ETCip2 + Math.PI;

                    // The two azimuths go in the opposite order to the parameter names. Inside the
                    // helper, V_ETCip2 receives the reversed direction, pointing back from ETC,
                    // and V_ip2ETC receives the forward one.
                    PlanStations.AddRange(GetStationsClothoid_Out(BTC, V_ip2ETC, V_ETCip2, interval, Length, A, direction3, ref stnPlus, ref Dis, ref BTC, ref ele2));

                }
            }
            return PlanStations;
        }
        /// <summary>
        /// 得到第一缓和曲线的信息
        /// </summary>
        /// <param name="BTC">BTC坐标</param>
        /// <param name="IP2">IP2坐标</param>
        /// <param name="interval">桩距</param>
        /// <param name="L1">L1长度</param>
        /// <param name="A1">A1长度</param>
        /// <param name="direction">方向</param>
        /// <param name="stnDist">计算缓和曲线在整条路线的桩号</param>
        /// <param name="remainDist">缓和曲线和IP间的距离</param>
        /// <param name="pointInLine">最后的桩号距离加上剩下的距离得到终止点处的桩号</param>
        /// <returns>桩号、坐标列表</returns>
        private List<StationInfo> GetStationsClothoid_In(Coordinate BTC, Coordinate IP2, double interval,
            double L1, double A1, int direction, ref double stnDist, ref double remainDist, ref Coordinate pointInLine)
        {

            // Delegates with no EntrySpiral, so the end-of-spiral stake and the element write-back
            // are skipped. pointInLine is still moved to the spiral's end when it is not null.
            EntrySpiral before = null;
            return GetStationsClothoid_In(BTC, IP2, interval, L1, A1,
                direction, ref stnDist, ref remainDist, ref pointInLine, ref before);
        }

        /// <summary>
        /// 计算缓和曲线信息并得到桩号列表
        /// </summary>
        /// <param name="BTC">BTC坐标</param>
        /// <param name="IP2">IP2坐标</param>
        /// <param name="interval">桩距</param>
        /// <param name="L1">L1长度</param>
        /// <param name="A1">A1长度</param>
        /// <param name="direction">方向</param>
        /// <param name="stnDist">计算缓和曲线在整条路线的桩号</param>
        /// <param name="remainDist">缓和曲线和IP间的距离</param>
        /// <param name="endPoint">最后的桩号距离加上剩下的距离得到终止点处的桩号</param>
        /// <param name="entSpi">入口螺旋线</param>
        /// <returns>桩号、坐标列表</returns>
        private List<StationInfo> GetStationsClothoid_In(Coordinate BTC, Coordinate IP2, double interval,
            double L1, double A1, int direction, ref double stnDist, ref double remainDist, ref Coordinate endPoint, ref EntrySpiral entSpi)
        {
            List<StationInfo> PlanStations = new List<StationInfo>();

            // DisTemp is the chainage at BTC. DisRemainTemp starts at the carried-over offset, so
            // the first stake falls that far into the spiral.
            double lenT = L1;//用于计算的L1
            double DisTemp = stnDist;
            //上一次的区间距离，并且在计算结束之前做+0.2处理
            double DisRemainTemp = remainDist;
            // The local frame has x along the direction from BTC to IP2 and offsets toward the
            // turn side; IP2 only supplies this direction.
            double jiajiao = RoadMath.GetAzimuth(BTC, IP2);
            // Stakes sit at offsets remainDist, remainDist + interval, and so on, while below L1.
            // For example, chainage 1000, remainDist 5, interval 20 and L1 60 give stakes at 1005,
            // 1025 and 1045.
            for (; DisRemainTemp < lenT; DisRemainTemp += interval)
            {
                double x, B;
                // Normalising by A1 (l = s/A1, r = A1/s, so l·r = 1) lets the series work on a
                // unit clothoid whose result is scaled back by A1. At s = 0, R is positive
                // infinity and every term evaluates to 0, so the first stake sits on BTC with
                // azimuth jiajiao.
                double ACC2 = DisRemainTemp / A1;
                double R = 1 / ACC2;
                ComputeDisplacement(ACC2, R, out x, out B);
                double M = x * A1;
                double N = B * A1;
                Coordinate ts = RoadMath.GetCoordinate(BTC, jiajiao, M);
                Coordinate FinalPnt = RoadMath.GetCoordinate(ts,
                    jiajiao + direction * Math.PI / 2, N);
                // theta equals s²/(2·A1²), the tangent deflection at distance s. The stake azimuth
                // turns by it toward direction.
                double theta = ACC2 / (2 * R);
                double MA = jiajiao + direction * theta;
                StationInfo stationInfoSum = new StationInfo(FinalPnt, DisTemp + DisRemainTemp, MA, StationType.In_Clo);
                PlanStations.Add(stationInfoSum);
            }
            // When an end point is requested, the point at the full length L1 is computed and
            // written back to the caller.
            if (endPoint != null)
            {
                double ACC2 = lenT / A1;
                double R = 1 / ACC2;
                double x, B;
                ComputeDisplacement(ACC2, R, out x, out B);
                double M = x * A1;
                double N = B * A1;
                Coordinate ts = RoadMath.GetCoordinate(BTC, jiajiao, M);
                Coordinate FinalPntTemp = RoadMath.GetCoordinate(ts, jiajiao + direction * Math.PI / 2, N);
                endPoint = FinalPntTemp;
                // With an EntrySpiral given, its StartStation and EndAzimuth_Rad are set and a
                // stake is added at the spiral end, at chainage DisTemp + L1.
                if (entSpi != null)
                {
                    double theta = ACC2 / (2 * R);
                    double MA = jiajiao + direction * theta;
                    //得到入口到IP的方位角度
                    entSpi.StartStation = DisTemp;
                    entSpi.EndAzimuth_Rad = MA;
                    StationInfo stationInfoSum = new StationInfo(FinalPntTemp, DisTemp + lenT, MA, StationType.In_Clo);
                    PlanStations.Add(stationInfoSum);
                }
            }
            //这里的DisTemp和DisRemainTemp两个值在出口的曲线的时候需要用到，所以这里需要存储
            stnDist = DisTemp + lenT;
            // The overshoot past the spiral end becomes the next piece's offset; the example
            // leaves chainage 1060 and an offset of 65 - 60 = 5. If the carried offset already
            // reaches L1, no stakes are written and the excess is passed on.
            remainDist = DisRemainTemp - lenT;
            return PlanStations;
        }
        /// <summary>
        /// 计算缓和曲线信息并得到桩号列表
        /// </summary>
        /// <param name="ETC">ETC坐标</param>
        /// <param name="IP2">IP2坐标</param>
        /// <param name="interval">桩距</param>
        /// <param name="L2">L2长度</param>
        /// <param name="A2">A2长度</param>
        /// <param name="direction">方向</param>
        /// <param name="stnDist">计算缓和曲线在整条路线的桩号</param>
        /// <param name="remainDist">缓和曲线和IP间的距离</param>
        /// <param name="pointInLine">最后的桩号距离加上剩下的距离得到终止点处的桩号</param>
        /// <returns>桩号、坐标列表</returns>
        private List<StationInfo> GetStationsClothoid_Out(Coordinate ETC, Coordinate IP2, double interval,
          double L2, double A2, int direction, ref double stnDist, ref double remainDist, ref Coordinate pointInLine)
        {
            // Stakes an exit spiral by measuring distances back from ETC, so the same series used
            // for entry spirals applies.
            List<StationInfo> PlanStations = new List<StationInfo>();
            double lenT = L2;//用于计算的L2
            double DisTemp = stnDist;
            double DisRemainTemp = remainDist;
            // jiajiao points from ETC back toward IP2; jiajiaoLast is the forward direction of
            // travel past ETC.
            double jiajiao = RoadMath.GetAzimuth(ETC, IP2);
            double jiajiaoLast = RoadMath.GetAzimuth(IP2, ETC);
            // i is the distance measured back from ETC toward the curve. Starting at L2 -
            // remainDist puts the first stake remainDist past the spiral's start.
            double i = lenT - DisRemainTemp;
            #region 正常计算
            // Each step moves one interval closer to ETC while the chainage rises by the same
            // amount. For example, L2 60, remainDist 5, interval 20 and chainage 2000 give i = 55,
            // 35 and 15 at chainages 2005, 2025 and 2045.
            for (; i > 0; i -= interval)
            {
                double x, B;
                double ACC2 = i / A2;
                double R = 1 / ACC2;
                ComputeDisplacement(ACC2, R, out x, out B);
                double M = x * A2;
                double N = B * A2;
                Coordinate ts = RoadMath.GetCoordinate(ETC, jiajiao, M);
                // The point lies M from ETC toward IP2 and N to the side opposite direction. This
                // mirrors the entry spiral because distances run backward.
                Coordinate FinalPnt = RoadMath.GetCoordinate(ts, jiajiao - direction * Math.PI / 2, N);
                double theta = ACC2 / (2 * R);
                // The stake azimuth starts from the forward direction and is turned back by theta
                // against the turn; a negative value is lifted by 2π.
                double MA = jiajiaoLast - direction * theta;
                if (MA < 0)
                    MA = MA + Math.PI * 2;
                StationInfo stationInfoSum = new StationInfo(FinalPnt, DisTemp + DisRemainTemp, MA, StationType.Out_Clo);
                PlanStations.Add(stationInfoSum);
                DisRemainTemp = DisRemainTemp + interval;
            }
            #endregion
            //若输出点不为空
            if (pointInLine != null)
            {
                // pointInLine is set to ETC, the end of this piece, only when the caller passed a
                // non-null coordinate.
                pointInLine = ETC;
            }
            //这里的桩号距离加上走过的线段距离得到原来的桩号距离
            stnDist = DisTemp + lenT;
            //得到超出缓和曲线终点的距离
            remainDist = -1 * i;
            // The loop stops with i at zero or below, so -i is the overshoot past ETC handed to
            // the next piece. The example ends at i = -5, giving remainDist 5 and chainage 2060.
            return PlanStations;
        }

        /// <summary>
        /// 计算缓和曲线信息并得到桩号列表
        /// </summary>
        /// <param name="SP">开始坐标</param>
        /// <param name="V_ETCip2"> ETC到IP2的方位角</param>
        /// <param name="V_ip2ETC">现在点到IP2方位角</param>
        /// <param name="interval">桩距</param>
        /// <param name="L2">L2长度</param>
        /// <param name="A2">A2长度</param>
        /// <param name="direction">方向</param>
        /// <param name="stnDist">计算缓和曲线在整条路线的桩号</param>
        /// <param name="remainDist">缓和曲线和IP间的距离</param>
        /// <param name="endPoint">最后的桩号距离加上剩下的距离得到终止点处的桩号</param>
        /// <param name="extSpi">出口螺旋线</param>
        /// <returns>桩号、坐标列表</returns>
        private List<StationInfo> GetStationsClothoid_Out(Coordinate SP, double V_ETCip2, double V_ip2ETC, double interval,
          double L2, double A2, int direction, ref double stnDist, ref double remainDist, ref Coordinate endPoint, ref ExitSpiral extSpi)
        {
            // Stakes an exit spiral known only by its start point and two directions. It first
            // reconstructs ETC, then stakes exactly as the shorter overload does.
            List<StationInfo> PlanStations = new List<StationInfo>();
            double lenT = L2;//用于计算的L2
            double DisTemp = stnDist;
            double DisRemainTemp = remainDist;
            double i = lenT - DisRemainTemp;
            //由开始坐标推算ETC坐标
            double ACC2End = L2 / A2;
            // ETC is recovered by inverting the loop's point formula at i = L2: step NEnd sideways
            // toward direction from V_ETCip2, then MEnd along V_ip2ETC.
            double REnd = 1 / ACC2End;
            double xEnd, BEnd;
            ComputeDisplacement(ACC2End, REnd, out xEnd, out BEnd);
            double MEnd = xEnd * A2;
            double NEnd = BEnd * A2;
            Coordinate tsEnd = RoadMath.GetCoordinate(SP, V_ETCip2 + direction * Math.PI / 2, NEnd);
            // The loop below then rebuilds points from this ETC, so the stake at i = L2 would land
            // back on SP.
            Coordinate ETC = RoadMath.GetCoordinate(tsEnd, V_ip2ETC, MEnd);
            #region 正常计算
            // Stakes are placed at the same back-measured distances and chainages as in the
            // shorter overload, and the azimuth is wrapped into [0, 2π) when negative.
            for (; i > 0; i -= interval)
            {
                double x, B;
                double ACC2 = i / A2;
                double R = 1 / ACC2;
                ComputeDisplacement(ACC2, R, out x, out B);
                double M = x * A2;
                double N = B * A2;
                Coordinate ts = RoadMath.GetCoordinate(ETC, V_ETCip2, M);
                Coordinate FinalPnt = RoadMath.GetCoordinate(ts, V_ETCip2 - direction * Math.PI / 2, N);
                double theta = ACC2 / (2 * R);
                double MA = V_ip2ETC - direction * theta;
                if (MA < 0)
                    MA = MA + Math.PI * 2;
                StationInfo stationInfoSum = new StationInfo(FinalPnt, DisTemp + DisRemainTemp, MA, StationType.Out_Clo);
                PlanStations.Add(stationInfoSum);
                DisRemainTemp = DisRemainTemp + interval;
            }
            #endregion
            // With an end point requested, an ETC stake at DisTemp + L2 is added on the forward
            // azimuth and the end point moves to ETC. An ExitSpiral, if given, gets StartStation
            // and EndAzimuth_Rad.
            if (endPoint != null)
            {
                StationInfo stationInfoSum = new StationInfo(ETC, DisTemp + lenT, V_ip2ETC, StationType.ETC);//ETC信息
                PlanStations.Add(stationInfoSum);
                endPoint = ETC;
                if (extSpi != null)
                {
                    extSpi.StartStation = DisTemp;
                    extSpi.EndAzimuth_Rad = V_ip2ETC;
                }
            }
            //这里的桩号距离加上走过的线段距离得到原来的桩号距离
            stnDist = DisTemp + lenT;
            //得到超出缓和曲线终点的距离
            remainDist = -1 * i;
            return PlanStations;
        }

        /// <summary>
        /// Truncated clothoid series: x is the distance along the starting tangent and y the offset
        /// to the side at arc length l, where r is the radius reached at l. For l = 60 and r = 300
        /// it gives x ≈ 59.940 and y ≈ 1.999, and l = 0 gives 0 and 0. The spiral helpers call it
        /// with normalised l and r whose product is 1.
        /// </summary>
        private void ComputeDisplacement(double l, double r, out double x, out double y)
        {
            x = l * (1 - Math.Pow(l, 2) / (40 * Math.Pow(r, 2)) + Math.Pow(l, 4) / (3456 * Math.Pow(r, 4))
                - Math.Pow(l, 6) / (599040 * Math.Pow(r, 6)));
            y = Math.Pow(l, 2) / (6 * r) * (1 - Math.Pow(l, 2) / (56 * Math.Pow(r, 2)) + Math.Pow(l, 4) / (7040 * Math.Pow(r, 4))
                - Math.Pow(l, 6) / (1612800 * Math.Pow(r, 6)));
        }
    }
}
