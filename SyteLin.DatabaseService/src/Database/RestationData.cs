/*
 * Converts stations between two computed versions of one alignment: one where each intersection
 * point keeps only its circular radius R, and one built with RC and the spiral parameters A1 and
 * A2. The constructor computes both station lists and their end points, and Calculate picks the
 * direction from the inv flag. Before the first station of the source list a station is returned
 * unchanged, after its last a constant shift is applied, and in between a GeoRoad concentric
 * calculator maps it. The arc-to-spiral direction then refines that estimate geometrically,
 * rebuilding the curve at the current intersection point with the ruler structs.
 */
using System.Collections.Generic;
using GeoRoad;

namespace SyteLin.DatabaseService.Database
{
    public class RestationData
    {
        /// <summary>
        /// The caller's intersection points, read again in ToClothoidStation to rebuild the curve
        /// at IPlist[ipIndex], [ipIndex + 1] and [ipIndex + 2].
        /// </summary>
        private List<GeoRoad.IntersectionPoint> IPlist;

        /// <summary>
        /// Stations computed from the points with radius R only and zero spiral parameters; the
        /// early-exit loops in ToClothoidStation expect them in rising station order.
        /// </summary>
        public List<StationInfo> ArcStations;

        /// <summary>
        /// Stations computed from the points with RC, A1 and A2; also walked in rising order.
        /// </summary>
        public List<StationInfo> ClothoidStations;

        /// <summary>
        /// First and last stations of ClothoidStations, the span inside which ToArcStation needs
        /// the concentric calculator.
        /// </summary>
        private double conStartStation;

        private double conEndStation;

        /// <summary>
        /// First and last stations of ArcStations, the span inside which ToClothoidStationWithError
        /// needs the concentric calculator.
        /// </summary>
        private double surStartStation;

        private double surEndStation;

        /// <summary>
        /// ArcStations end minus ClothoidStations end; e.g. 1185 − 1200 = −15, added past the
        /// spiral alignment's end and subtracted past the arc alignment's end.
        /// </summary>
        private double endStationDelta;

        private GeoRoad.CConcentricStationCal cs;

        /// <summary>
        /// False makes Calculate map spiral-alignment stations to arc-alignment stations; true maps
        /// the other way.
        /// </summary>
        private bool inv;

        /// <summary>
        /// startSta is the first station for both computations; the [0] and [Count − 1] reads below
        /// throw if either computed list is empty.
        /// </summary>
        public RestationData(List<GeoRoad.IntersectionPoint> IPList, double startSta, bool inv)
        {
            IPlist = IPList;
            GeoRoad.GeoRoad geoRoad = new GeoRoad.GeoRoad();
            List<GeoRoad.IntersectionPoint> arcIPs = new List<GeoRoad.IntersectionPoint>();
            List<GeoRoad.IntersectionPoint> clothoidIPs = new List<GeoRoad.IntersectionPoint>();

            foreach (var ipl in IPList)
            {
                // Same position with radius R and both spiral parameters set to 0, so this list
                // describes plain circular curves.
                GeoRoad.IntersectionPoint arcIP = new GeoRoad.IntersectionPoint(ipl.Position, ipl.R, 0, 0);
                // Same position with RC, A1 and A2, so this list carries the spirals.
                GeoRoad.IntersectionPoint clothoidIP = new GeoRoad.IntersectionPoint(ipl.Position, ipl.RC, ipl.A1, ipl.A2);

                arcIPs.Add(arcIP);
                clothoidIPs.Add(clothoidIP);
            }

           ArcStations = geoRoad.ComputeHorizontalAlignment(arcIPs, startSta);
           ClothoidStations = geoRoad.ComputeHorizontalAlignment(clothoidIPs, startSta);
            cs = new GeoRoad.CConcentricStationCal();
            this.inv = inv;
            this.conStartStation = this.ClothoidStations[0].Station;
            this.conEndStation = this.ClothoidStations[this.ClothoidStations.Count - 1].Station;
            this.surStartStation = this.ArcStations[0].Station;
            this.surEndStation = this.ArcStations[this.ArcStations.Count - 1].Station;
            this.endStationDelta = this.surEndStation - this.conEndStation;
        }

        /// <summary>
        /// Dispatches on inv; see ToArcStation and ToClothoidStation for each direction.
        /// </summary>
        public double Calculate(double station)
        {
            if (!inv)
                return ToArcStation(station);
            return ToClothoidStation(station);
        }
        /// <summary>
        /// Example with conStartStation 100, conEndStation 1200 and endStationDelta −15: 80 stays
        /// 80, 1300 becomes 1285, and 500 goes to the concentric calculator with the arc list
        /// passed first.
        /// </summary>
        public double ToArcStation(double station)
        {
            if (station <= conStartStation)
                return station;
            if (conEndStation <= station)
                return station + endStationDelta;
            return cs.StationCal(station, this.ArcStations, this.ClothoidStations);
        }
        /// <summary>
        /// Inverse of ToArcStation with the arc list's bounds and the lists swapped in StationCal;
        /// e.g. with surEndStation 1185 and delta −15, 1300 becomes 1315. ToClothoidStation takes
        /// this as its first guess.
        /// </summary>
        public double ToClothoidStationWithError(double station)
        {
            if (station <= surStartStation)
                return station;
            if (this.surEndStation <= station)
                return station - this.endStationDelta;
            return cs.StationCal(station, this.ClothoidStations, this.ArcStations);
        }
        /// <summary>
        /// Arc-alignment station to spiral-alignment station. The estimate picks which element of
        /// the spiral alignment the answer lies on; after a BTC or after an EC/ECC, the point at
        /// the input station on the arc alignment is rebuilt from the intersection points and
        /// projected along its normal onto the spiral, and the spiral station where that projection
        /// lands is returned. On any other element the estimate is returned as is.
        /// </summary>
        public double ToClothoidStation(double station)
        {
            double approxStation = ToClothoidStationWithError(station);
            // Counts ETC stations passed, so IPlist[ipIndex + 1] is the intersection point of the
            // current curve; the geometric branches need IPlist to hold ipIndex + 3 entries or the
            // indexer throws.
            int ipIndex = 0;
            // Falls back to the first station when no boundary precedes the estimate; its type
            // then decides the branch.
            StationInfo lastClothoidStation = ClothoidStations[0];
            // Walks elements in order up to the guess, remembering the last boundary station, not
            // an ordinary stake on a line, arc or spiral.
            foreach (var ci in ClothoidStations)
            {
                if (ci.Station >= approxStation)
                {
                    break;
                }

                if (ci.StationType != StationType.Line
                    && ci.StationType != StationType.Curve
                    && ci.StationType != StationType.In_Clo
                    && ci.StationType != StationType.Out_Clo)
                {
                    lastClothoidStation = ci;
                }

                // Each ETC passed moves the triple of intersection points one point forward.
                if (ci.StationType == StationType.ETC)
                {
                    ipIndex++;
                }
            }

            double result;

            // Estimate lies after a BTC, so the answer is measured on a ClothoidInRuler starting
            // at that BTC.
            if (lastClothoidStation.StationType == StationType.BTC)
            {
                // Unlike the first walk, this one compares against the input station itself, since
                // that is an arc-alignment station.
                StationInfo lastArcStation = ArcStations[0];

                // find the last station that is less than station
                foreach (var ai in ArcStations)
                {
                    if (ai.Station >= station)
                    {
                        break;
                    }

                    if (ai.StationType != StationType.Line
                        && ai.StationType != StationType.In_Clo
                        && ai.StationType != StationType.Curve
                        && ai.StationType != StationType.Out_Clo)
                    {
                        lastArcStation = ai;
                    }
                }

                // On the arc alignment the input station is past a BC/BCC, so its point is on the
                // circular arc; otherwise it is still on the incoming tangent line.
                if (lastArcStation.StationType == StationType.BC ||
                    lastArcStation.StationType == StationType.BCC)
                {
                    IntersectionPoint tangentPoint = IPlist[ipIndex];
                    IntersectionPoint intersectionPoint = IPlist[ipIndex + 1];
                    IntersectionPoint nextTangentPoint = IPlist[ipIndex + 2];

                    Coordinate p = tangentPoint.Position;
                    Coordinate p2 = intersectionPoint.Position;
                    Coordinate ptNext = nextTangentPoint.Position;

                    Coordinate pToDistanceFrom = lastArcStation.Position;
                    Coordinate pOnClothoid = lastClothoidStation.Position;

                    // Both arrows point from their boundary toward the intersection point p2, i.e.
                    // along the incoming tangent, which is the start direction for each ruler.
                    Vec2Arrow globalView = new Vec2Arrow(pToDistanceFrom, (p2 - pToDistanceFrom));
                    Vec2Arrow clothoidView = new Vec2Arrow(pOnClothoid, (p2 - pOnClothoid));

                    ArcCurve arcCurve = new ArcCurve(p, p2, ptNext, intersectionPoint.R);

                    // Arc starting at the BC with that arc station as start offset, so GetPosition
                    // takes the input station directly.
                    ArcRuler arcRuler = new ArcRuler(globalView, arcCurve.sign, intersectionPoint.R, arcCurve.ArcLength, lastArcStation.Station);

                    // RL = RC·LC gives curvature LC/RL = 1/RC at length LC; the spiral starts at
                    // length 0 at the BTC station.
                    ClothoidInRuler clothoidInRuler = new ClothoidInRuler(clothoidView, arcCurve.sign, intersectionPoint.RC * intersectionPoint.LC, 0, intersectionPoint.LC, lastClothoidStation.Station);

                    // The projection direction is the arc tangent turned a quarter turn by (0,
                    // sign), i.e. the arc's normal; the result is the spiral station where that
                    // normal line crosses the spiral.
                    result = clothoidInRuler.GetDistanceToProjectedPointOf(arcRuler.GetPosition(station), arcRuler.GetTangent(station) ^ Coordinate.OfXY(0, arcCurve.sign));
                }
                else
                {
                    IntersectionPoint tangentPoint = IPlist[ipIndex];
                    IntersectionPoint intersectionPoint = IPlist[ipIndex + 1];
                    IntersectionPoint nextTangentPoint = IPlist[ipIndex + 2];

                    Coordinate p = tangentPoint.Position;
                    Coordinate p2 = intersectionPoint.Position;
                    Coordinate ptNext = nextTangentPoint.Position;

                    Coordinate pToDistanceFrom = lastArcStation.Position;
                    Coordinate pOnLine = lastClothoidStation.Position;

                    Vec2Arrow globalView = new Vec2Arrow(pToDistanceFrom, (p2 - pToDistanceFrom));
                    Vec2Arrow clothoidView = new Vec2Arrow(pOnLine, (p2 - pOnLine));

                    ArcCurve arcCurve = new ArcCurve(p, p2, ptNext, intersectionPoint.R);

                    // Unbounded line from the last arc boundary toward p2, with that boundary's
                    // station as start offset.
                    LinearRuler linearRuler = new LinearRuler(globalView, double.MaxValue, lastArcStation.Station);

                    ClothoidInRuler clothoidInRuler = new ClothoidInRuler(clothoidView, arcCurve.sign, intersectionPoint.RC * intersectionPoint.LC, 0, intersectionPoint.LC, lastClothoidStation.Station);

                    result = clothoidInRuler.GetDistanceToProjectedPointOf(linearRuler.GetPosition(station),
                                                                                linearRuler.GetTangent(station) ^ Coordinate.OfXY(0, arcCurve.sign));
                }
            }
            else if (lastClothoidStation.StationType == StationType.ECC || lastClothoidStation.StationType == StationType.EC)
            {
                // Estimate lies after an EC or ECC, so the answer is measured on a
                // ClothoidOutRuler built from the ECC arrow of a ClothoidCurve.
                StationInfo lastArcStation = ArcStations[0];

                // find the last station that is less than station
                foreach (var ai in ArcStations)
                {
                    if (ai.Station >= station)
                    {
                        break;
                    }

                    if (ai.StationType != StationType.Line
                        && ai.StationType != StationType.In_Clo
                        && ai.StationType != StationType.Curve
                        && ai.StationType != StationType.Out_Clo)
                    {
                        lastArcStation = ai;
                    }
                }

                // On the arc alignment the input station is already past its EC/ECC, so its point
                // is on the outgoing tangent line toward ptNext.
                if (lastArcStation.StationType == StationType.ECC || lastArcStation.StationType == StationType.EC)
                {
                    IntersectionPoint tangentPoint = IPlist[ipIndex];
                    IntersectionPoint intersectionPoint = IPlist[ipIndex + 1];
                    IntersectionPoint nextTangentPoint = IPlist[ipIndex + 2];

                    Coordinate p = tangentPoint.Position;
                    Coordinate p2 = intersectionPoint.Position;
                    Coordinate ptNext = nextTangentPoint.Position;

                    Coordinate pToDistanceFrom = lastArcStation.Position;

                    // Points from the arc's end boundary toward the next point, i.e. along the
                    // outgoing tangent.
                    Vec2Arrow globalView = new Vec2Arrow(pToDistanceFrom, (ptNext - pToDistanceFrom));

                    // Spirals of length LC on both sides around radius RC; only its sign and ECC
                    // arrow are read here.
                    ClothoidCurve clothoidCurve = new ClothoidCurve(p, p2, ptNext, intersectionPoint.LC, intersectionPoint.RC, intersectionPoint.LC);
                    Vec2Arrow clothoidNextArrow = clothoidCurve.ECC;

                    LinearRuler linearRuler = new LinearRuler(globalView, double.MaxValue, lastArcStation.Station);

                    // Pivot is the spiral's ECC end at pivot length LC, so stations after
                    // lastClothoidStation walk back along the spiral toward zero curvature.
                    ClothoidOutRuler clothoidOutRuler = new ClothoidOutRuler(clothoidNextArrow,
                                                                            clothoidCurve.sign,
                                                                            intersectionPoint.RC * intersectionPoint.LC,
                                                                            intersectionPoint.LC,
                                                                            intersectionPoint.LC,
                                                                            lastClothoidStation.Station);

                    result = clothoidOutRuler.GetDistanceToProjectedPointOf(linearRuler.GetPosition(station),
                                                                                linearRuler.GetTangent(station) ^ Coordinate.OfXY(0, clothoidCurve.sign));
                }
                else
                {
                    IntersectionPoint tangentPoint = IPlist[ipIndex];
                    IntersectionPoint intersectionPoint = IPlist[ipIndex + 1];
                    IntersectionPoint nextTangentPoint = IPlist[ipIndex + 2];

                    Coordinate p = tangentPoint.Position;
                    Coordinate p2 = intersectionPoint.Position;
                    Coordinate ptNext = nextTangentPoint.Position;

                    Coordinate pToDistanceFrom = lastArcStation.Position;

                    // Arc from the last arc boundary toward p2; its ruler takes the
                    // ClothoidCurve's sign, which is computed from the same three points with the
                    // same formula as ArcCurve's.
                    Vec2Arrow globalView = new Vec2Arrow(pToDistanceFrom, (p2 - pToDistanceFrom));

                    ClothoidCurve clothoidCurve = new ClothoidCurve(p, p2, ptNext, intersectionPoint.LC, intersectionPoint.RC, intersectionPoint.LC);
                    Vec2Arrow clothoidNextArrow = clothoidCurve.ECC;

                    ArcCurve arcCurve = new ArcCurve(p, p2, ptNext, intersectionPoint.R);

                    ArcRuler arcRuler = new ArcRuler(globalView, clothoidCurve.sign, intersectionPoint.R, arcCurve.ArcLength, lastArcStation.Station);

                    ClothoidOutRuler clothoidOutRuler = new ClothoidOutRuler(clothoidNextArrow,
                                                                            clothoidCurve.sign,
                                                                            intersectionPoint.RC * intersectionPoint.LC,
                                                                            intersectionPoint.LC,
                                                                            intersectionPoint.LC,
                                                                            lastClothoidStation.Station);

                    result = clothoidOutRuler.GetDistanceToProjectedPointOf(arcRuler.GetPosition(station),
                                                                                arcRuler.GetTangent(station) ^ Coordinate.OfXY(0, clothoidCurve.sign));
                }
            }
            else
            {
                // An estimate on a line, arc or any other element is returned unchanged.
                result = approxStation;
            }
            return result;
        }
    }
}
