/*
 * Tests the road library against hand-worked numbers: horizontal alignments built from
 * intersection points or from elements, element tables, the vertical profile, superelevation, the
 * tunnel centre line, and RXL, TXL, JobXML and LandXML reading and writing. Each test builds fresh
 * inputs, either with the IPs and StraightEast helpers or from a file in the data folder, and runs
 * one computation or one reader/writer pair. The stations are then checked against values traced
 * in the class summary or in the test's own comment. Writer tests follow Create, the Write calls
 * and then Close on a fixed temp file, and read that file back. No state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using GeoRoad;
using SyteLin.DatabaseService.Database;
using SyteLin.DatabaseService.JobXml;
using SyteLin.DatabaseService.LandXML;
using SyteLin.DatabaseService.RXL;
using SyteLin.DatabaseService.Tunnel;
using SyteLin.DatabaseService.TXL;
using Xunit;
using Road = GeoRoad.GeoRoad;
using TXLFile = SyteLin.DatabaseService.TXL.TXL;
using RXLFile = SyteLin.DatabaseService.RXL.RXL;

namespace GeoRoadLib.Tests
{
    /// <summary>
    /// The alignment used throughout: IP0 (N 0, E 0), IP1 (0, 200), IP2 (-200, 200): east 200 m,
    /// then a right turn of 90 degrees, then south 200 m. Radius 100.
    ///
    /// Worked by hand, with the clothoid series x = L(1 - L²/40R² + ...), y = L²/6R(1 - L²/56R² + ...):
    /// - circular curve: T = R tan 45° = 100, arc = R·π/2 = 157.0796; BC 100, EC 257.0796, end 357.0796;
    ///   the stake at 160 lies 0.6 rad round the centre (N -100, E 100): N -17.4664, E 156.4642.
    /// - symmetric clothoid L = 40: x = 39.84030, y = 2.65906, θ = 0.2, p = y - R(1 - cos θ) = 0.66572,
    ///   k = x - R sin θ = 19.97336, T = (R + p) tan 45° + k = 120.63908, arc = R(π/2 - 2θ) = 117.07963;
    ///   BTC 79.36092, BC 119.36092, EC 236.44055, ETC 276.44055, end 355.80148;
    ///   BC point = BTC + x east + y south = (N -2.65906, E 119.20122).
    /// </summary>
    public class GeoRoadLibTests
    {
        /// <summary>
        /// Used where a station is matched by value rather than by index (160, 80, 260, 50), so
        /// that floating-point sums that miss the 20 m grid by a hair still match.
        /// </summary>
        const double Tol = 0.001;

        /// <summary>
        /// Input files are resolved under a "data" folder beside the test assembly, so they must be
        /// copied to the build output.
        /// </summary>
        static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>
        /// Builds the class summary's alignment with l as both the entry and the exit spiral length
        /// at IP1 (0 gives a plain circular curve); option is passed through to IP1 only, since the
        /// end IPs take just a coordinate.
        /// </summary>
        static List<IntersectionPoint> IPs(double l, IntersectionPoint.IPOtion option = IntersectionPoint.IPOtion.Length)
        {
            return new List<IntersectionPoint>
            {
                new IntersectionPoint(new Coordinate(0, 0)),
                new IntersectionPoint(new Coordinate(0, 200), 100, l, l, option),
                new IntersectionPoint(new Coordinate(-200, 200)),
            };
        }

        /// <summary>
        /// LINQ First throws when no station has the type, so a missing BC or ETC fails the test
        /// there instead of giving a null.
        /// </summary>
        static StationInfo First(List<StationInfo> stations, StationType type)
        {
            return stations.First(s => s.StationType == type);
        }

        [Fact]
        public void Straight_StakesEveryIntervalToTheEnd()
        {
            var ips = new List<IntersectionPoint> { new IntersectionPoint(new Coordinate(0, 0)), new IntersectionPoint(new Coordinate(0, 90)) };
            // Coordinate takes N then E, so this is a 90 m straight heading east, staked every 20
            // m from chainage 1000.
            var stations = new Road().ComputeHorizontalAlignment(ips, 1000, 20);

            // The start point and the first grid stake are both at 1000, and the End stake at 1090
            // is off the grid; 0-based index 4 is the stake at 1060, which is 60 m east of the
            // origin.
            Assert.Equal(new double[] { 1000, 1000, 1020, 1040, 1060, 1080, 1090 }, stations.Select(s => Math.Round(s.Station, 6)));
            Assert.Equal(StationType.End, stations.Last().StationType);
            Assert.Equal(60, stations[4].Position.E, 6);
            // Azimuth is measured so that due east is π/2 and, in later tests, due south is π.
            Assert.Equal(Math.PI / 2, stations[4].Azimuth, 9);
        }

        [Fact]
        public void CircularCurve_MatchesHandWorkedStations()
        {
            // A spiral length of 0 gives the plain circular curve; all expected values come from
            // the circular-curve line of the class summary.
            var stations = new Road().ComputeHorizontalAlignment(IPs(0), 0, 20);

            Assert.Equal(100, First(stations, StationType.BC).Station, 3);
            Assert.Equal(257.0796, First(stations, StationType.EC).Station, 3);
            Assert.Equal(357.0796, stations.Last().Station, 3);
            var at160 = stations.First(s => Math.Abs(s.Station - 160) < Tol);
            Assert.Equal(-17.4664, at160.Position.N, 3);
            Assert.Equal(156.4642, at160.Position.E, 3);
            // The EC lies at (N -100, E 200), the end of the quarter circle about the centre (N
            // -100, E 100).
            Assert.Equal(-100, First(stations, StationType.EC).Position.N, 3);
        }

        [Fact]
        public void Clothoid_MatchesHandWorkedStations()
        {
            // A 40 m clothoid on each side of the 100 m arc; the expected values are the clothoid
            // line of the summary.
            var stations = new Road().ComputeHorizontalAlignment(IPs(40), 0, 20, Road.SpiralDefnType.Clothoid);

            Assert.Equal(79.36092, First(stations, StationType.BTC).Station, 3);
            var bc = First(stations, StationType.BC);
            Assert.Equal(119.36092, bc.Station, 3);
            Assert.Equal(-2.65906, bc.Position.N, 3);
            Assert.Equal(119.20122, bc.Position.E, 3);
            Assert.Equal(236.44055, First(stations, StationType.EC).Station, 3);
            Assert.Equal(276.44055, First(stations, StationType.ETC).Station, 3);
            Assert.Equal(355.80148, stations.Last().Station, 3);
            // The last stake is IP2 itself, at N -200.
            Assert.Equal(-200, stations.Last().Position.N, 6);
            // stakes stay on the 20 m grid across the spirals
            Assert.Contains(stations, s => s.StationType == StationType.In_Clo && Math.Abs(s.Station - 80) < Tol);
            Assert.Contains(stations, s => s.StationType == StationType.Out_Clo && Math.Abs(s.Station - 260) < Tol);
        }

        [Fact]
        public void CubicParabola_StartsAtTheGivenStation()
        {
            // cant option 1 (road) gives no transition, so the hand-worked circular stations apply
            var stations = new Road().ComputeHorizontalAlignment(IPs(0, IntersectionPoint.IPOtion.Parameter), 1000, 20, Road.SpiralDefnType.Cubical, 1, 0.16, true);

            Assert.Equal(1000, stations[0].Station, 6);
            Assert.Equal(StationType.Start, stations[0].StationType);
            Assert.Equal(1100, First(stations, StationType.BC).Station, 3);
            Assert.Equal(1257.0796, First(stations, StationType.EC).Station, 3);
            // the curve turns from east to south; its EC faces south although 157.08 m is no multiple of 20
            Assert.Equal(Math.PI, First(stations, StationType.EC).Azimuth, 6);
            Assert.Equal(1357.0796, stations.Last().Station, 3);
        }

        [Fact]
        public void Concentric_ElementTableUsesTheIPChainages()
        {
            // IP1 at chainage 200, Lc 40, Rc 100, IA 90°: BC = 200 - R tan 45° = 100, BCC = 120,
            // EC = 100 + R·π/2 = 257.0796, ECC = 237.0796, BTC = BC - k = 80.0266
            var ips = new List<IntersectionPoint>
            {
                new IntersectionPoint(new Coordinate(0, 0)),
                new IntersectionPoint(new Coordinate(0, 200), 100, 40, 100, Math.PI / 2, 200, IntersectionPoint.IPOtion.IA_),
                new IntersectionPoint(new Coordinate(-200, 200)),
            };
            // The concentric table has one row per element: the straight up to the BTC, the arc,
            // and the closing row.
            List<Intersection> table = new Clothoid().ComputeStations_Concentric(ips, 0, 20);

            Assert.Equal(new[] { IntersectionType.None, IntersectionType.Arc, IntersectionType.All }, table.Select(t => t.type).ToArray());
            Assert.Equal(80.0266, table[0].stnEt, 3);
            Assert.Equal(237.0796, table[1].stnEt, 3);

            // The same IPs run through the general alignment must still end exactly on IP2 at (N
            // -200, E 200).
            var stations = new Road().ComputeHorizontalAlignment(ips, 0, 20);
            Assert.Equal(-200, stations.Last().Position.N, 6);
            Assert.Equal(200, stations.Last().Position.E, 6);
        }

        [Fact]
        public void ElementTables_AreClassifiedAsTheWizardReadsThem()
        {
            // A symmetric clothoid gives five rows: straight, entry spiral, arc, exit spiral and
            // the closing row; each row's stnEt is the next key station from the summary.
            List<Intersection> clothoid = new Clothoid().ComputeStations_sj(IPs(40), 0, 20);
            Assert.Equal(new[] { IntersectionType.None, IntersectionType.Transition_Start, IntersectionType.Arc, IntersectionType.Transition_End, IntersectionType.All },
                clothoid.Select(t => t.type).ToArray());
            Assert.Equal(new[] { 79.36092, 119.36092, 236.44055, 276.44055, 355.80148 }, clothoid.Select(t => Math.Round(t.stnEt, 5)));
            // Row 3 is the exit spiral, and its length 40 equals ETC minus EC: 276.44055 -
            // 236.44055.
            Assert.Equal(40, clothoid[3].length, 6);

            // With a spiral parameter of 0 the cubic parabola has no transition rows: only
            // straight, arc and end, shifted by the start chainage 1000.
            List<Intersection> cubic = new CubicalParabola().ComputeStations_sj(IPs(0, IntersectionPoint.IPOtion.Parameter), 1000, 20, 0.16);
            Assert.Equal(new[] { IntersectionType.None, IntersectionType.Arc, IntersectionType.All }, cubic.Select(t => t.type).ToArray());
            Assert.Equal(new[] { 1100, 1257.0796, 1357.0796 }, cubic.Select(t => Math.Round(t.stnEt, 4)));
            // The closing row starts heading due south.
            Assert.Equal(Math.PI, cubic[2].azimuthSt, 9);
        }

        [Fact]
        public void ClothoidElementTables_ChainAcrossUnequalSpiralsAndSeveralCurves()
        {
            // east 200, right to south 300 (spirals 40 in, 20 out: arc R(π/2 - 0.2 - 0.1)), left to
            // east 300 (no spirals: the arc starts heading south)
            var ips = new List<IntersectionPoint>
            {
                new IntersectionPoint(new Coordinate(0, 0)),
                new IntersectionPoint(new Coordinate(0, 200), 100, 40, 20, IntersectionPoint.IPOtion.Length),
                new IntersectionPoint(new Coordinate(-300, 200), 100, 0, 0, IntersectionPoint.IPOtion.Length),
                new IntersectionPoint(new Coordinate(-300, 500)),
            };
            // Both clothoid table builders get the same checks. Spiral angles are L/2R: 40/200 =
            // 0.2 and 20/200 = 0.1, so the first arc is 100·(π/2 - 0.3) = 127.0796 m.
            List<Intersection> clothoid = new Clothoid().ComputeStations_Clothoid(ips, 1000, 20);
            foreach (List<Intersection> table in new[] { clothoid, new Clothoid().ComputeStations_0217(ips, 1000, 20) })
            {
                // First(Middle) is the first curve's arc; Last(Middle) is the second curve's arc,
                // which has no spirals and so starts heading south.
                Assert.Equal(100 * (Math.PI / 2 - 0.3), table.First(t => t.type == IntersectionType.Middle).length, 6);
                Assert.Equal(20, table.First(t => t.type == IntersectionType.ETC).length, 6);
                Assert.Equal(Math.PI, table.First(t => t.type == IntersectionType.ETC).azimuthEt, 6);
                Assert.Equal(Math.PI, table.Last(t => t.type == IntersectionType.Middle).azimuthSt, 6);
                // Every row must satisfy end = start + length, and each row must start where the
                // one before it ends, so the stationing has no gaps or overlaps.
                for (int k = 0; k < table.Count; k++)
                {
                    Assert.Equal(table[k].stnSt + table[k].length, table[k].stnEt, 6);
                    if (k > 0) Assert.Equal(table[k - 1].stnEt, table[k].stnSt, 6);
                }
            }
            // the straight between the curves runs from the first curve's end to the second's start
            for (int k = 1; k < clothoid.Count; k++)
            {
                // Coordinate continuity is checked only for the ComputeStations_Clothoid table.
                Assert.Equal(clothoid[k - 1].coorEt.N, clothoid[k].coorSt.N, 6);
                Assert.Equal(clothoid[k - 1].coorEt.E, clothoid[k].coorSt.E, 6);
            }
        }

        [Fact]
        public void ElementAlignment_GivesTheSameStationsAsTheIPs()
        {
            // t is the straight from the start to the BTC (also the straight from the ETC to IP2,
            // 355.80148 - 276.44055), and arc is R(π/2 - 2·0.2), both taken from the clothoid
            // values in the summary.
            double t = 79.36092196, arc = 117.07963268;
            // The alignment starts at chainage 0 at the origin; the elements are then appended in
            // order.
            var h = new HorizontalAlignment(SpiralDefnType.Clothoid, 0, new HorizontalAlignment.StartPoint(0, new Coordinate(0, 0)));
            h.AddElement(new Straight(Math.PI / 2, t));
            h.AddElement(new EntrySpiral(40, 100, Math.PI / 2, DirectionType.Right));
            // The arc starts at π/2 + 0.2 because the 40 m entry spiral has already turned the
            // heading by L/2R = 0.2 to the right.
            h.AddElement(new RoadArc(arc, 100, Math.PI / 2 + 0.2, DirectionType.Right));
            h.AddElement(new ExitSpiral(40, 100, Math.PI - 0.2, DirectionType.Right));
            h.AddElement(new Straight(Math.PI, t));

            // Built from elements, the alignment must give the same key stations and the same end
            // point as the IP-based clothoid test.
            var stations = new Road().ComputeHorizontalAlignment(h, 0, 20);

            Assert.Equal(119.36092, First(stations, StationType.BC).Station, 3);
            Assert.Equal(-2.65906, First(stations, StationType.BC).Position.N, 3);
            Assert.Equal(276.44055, First(stations, StationType.ETC).Station, 3);
            var end = stations.Last();
            Assert.Equal(355.80148, end.Station, 3);
            Assert.Equal(-200, end.Position.N, 3);
            Assert.Equal(200, end.Position.E, 3);
        }

        /// <summary>
        /// A straight heading east from the origin, staked every 20 m from chainage 0, with the
        /// horizontal positions fixed so that only the added data varies.
        /// </summary>
        static List<StationInfo> StraightEast(double length)
        {
            var ips = new List<IntersectionPoint> { new IntersectionPoint(new Coordinate(0, 0)), new IntersectionPoint(new Coordinate(0, length)) };
            return new Road().ComputeHorizontalAlignment(ips, 0, 20);
        }

        [Fact]
        public void VerticalProfile_ParabolaAndGradesInPercent()
        {
            // +2 %, -2 %, +2 % with 100 m curves at 200 and 400: at 160 the tangent is 103.2 less
            // 0.04/200·10² = 103.18; at 200 the curve is 0.5 below the VIP (104), at 400 0.5 above (100);
            // at 360 the sag adds 0.02 to 100.8; at 500 the last grade gives 102
            var stations = StraightEast(600);
            // Each VerticalIP here gives its chainage, its elevation and a vertical curve length
            // (0 at the ends), as the comment above reads them; 4 m over 200 m is the 2 % grade.
            var vips = new List<VerticalIP> { new VerticalIP(0, 100, 0), new VerticalIP(200, 104, 100), new VerticalIP(400, 100, 100), new VerticalIP(600, 104, 0) };
            new VerticalCurve().AddVerticalInfo(ref stations, vips, 0);

            Assert.Equal(102, stations.First(s => s.Station == 100).Position.Z, 6);
            Assert.Equal(103.18, stations.First(s => s.Station == 160).Position.Z, 6);
            // At a VIP the curve sits A·L/8 = 0.04·100/8 = 0.5 off the VIP: 104 - 0.5 = 103.5 at
            // the crest, 100 + 0.5 = 100.5 in the sag.
            Assert.Equal(103.5, stations.First(s => s.Station == 200).Position.Z, 6);
            // 300 is outside both curves (150–250 and 350–450), so it lies on the -2 % grade
            // halfway from 104 to 100.
            Assert.Equal(102, stations.First(s => s.Station == 300).Position.Z, 6);
            Assert.Equal(100.82, stations.First(s => s.Station == 360).Position.Z, 6);
            Assert.Equal(100.5, stations.First(s => s.Station == 400).Position.Z, 6);
            Assert.Equal(102, stations.First(s => s.Station == 500).Position.Z, 6);
            Assert.Equal(104, stations.Last().Position.Z, 6);
            // VerticalSlope is reported in percent, as the grade itself, not as a ratio.
            Assert.Equal(2, stations.First(s => s.Station == 100).VerticalSlope, 6);
            Assert.Equal(-2, stations.First(s => s.Station == 300).VerticalSlope, 6);
            Assert.Equal(2, stations.First(s => s.Station == 500).VerticalSlope, 6);

            // two points: one grade, also in percent
            var flat = StraightEast(100);
            // With no curves the profile is one straight grade: 5 m over 100 m is 5 %, so the
            // elevation at 40 is 10 + 0.05·40 = 12.
            new VerticalCurve().AddVerticalInfo(ref flat, new List<VerticalIP> { new VerticalIP(0, 10, 0), new VerticalIP(100, 15, 0) }, 0);
            Assert.Equal(12, flat.First(s => s.Station == 40).Position.Z, 6);
            Assert.Equal(5, flat.First(s => s.Station == 40).VerticalSlope, 6);

            // a VAR curve section from +2 % to -2 % over 100 m: the grade at the station, 2 at its start,
            // 2 - 4·0.4 = 0.4 at 40, where the parabola is 0.8 - 0.32 = 0.48 up
            var curve = StraightEast(100);
            // This overload takes curve and line sections instead of VIPs.
            new VerticalCurve().AddVerticalInfo(ref curve, new List<VerticalVarPos> { new VerticalVarPos(VerticalVarPos.CurveLineType.Curve, 0, 100, 100, 100, 2, -2) });
            Assert.Equal(2, curve[0].VerticalSlope, 6);
            Assert.Equal(100.48, curve.First(s => s.Station == 40).Position.Z, 6);
            Assert.Equal(0.4, curve.First(s => s.Station == 40).VerticalSlope, 6);
        }

        [Fact]
        public void SuperElevation_InterpolatesRatesAndPlacesEdges()
        {
            var stations = StraightEast(200);
            // Rates are linearly interpolated between breakpoints: at 100, halfway, left is (-2 +
            // 6)/2 = 2 and right is (-2 - 6)/2 = -4.
            var sed = new List<SuperElevationData> { new SuperElevationData(0, -2, -2, 3.5, 3.5), new SuperElevationData(200, 6, -6, 3.5, 3.5) };
            new SuperElevation().AddSuperElevation(ref stations, sed);

            var at100 = stations.First(s => s.Station == 100);
            Assert.Equal(2, at100.SuperElevationInfo.LeftSlopeRate, 9);
            Assert.Equal(-4, at100.SuperElevationInfo.RightSlopeRate, 9);
            // heading east: left edge is north, right edge south; rates in percent
            Assert.Equal(3.5, at100.RoadLeftLinePosition.N, 9);
            // Each edge is offset a full width from the centre, at right angles to the heading;
            // its Z is the centre Z (0 here, with no profile) plus width × rate / 100: 3.5·2 % =
            // 0.07 and 3.5·(-4 %) = -0.14.
            Assert.Equal(0.07, at100.RoadLeftLinePosition.Z, 9);
            Assert.Equal(-3.5, at100.RoadRightLinePosition.N, 9);
            Assert.Equal(-0.14, at100.RoadRightLinePosition.Z, 9);

            // breakpoints from 40 to 160: stations before are passed over, stations after have
            // both edges on the centre line
            stations = StraightEast(200);
            // With both breakpoints at 0.02 the rate stays at 0.02 between them; these rates are
            // still read in percent.
            sed = new List<SuperElevationData> { new SuperElevationData(40, 0.02, -0.02, 3, 3), new SuperElevationData(160, 0.02, -0.02, 3, 3) };
            new SuperElevation().AddSuperElevation(ref stations, sed);
            Assert.Equal(0.02, stations.First(s => s.Station == 100).SuperElevationInfo.LeftSlopeRate, 9);
            Assert.Equal(0, stations.First(s => s.Station == 20).SuperElevationInfo.LeftSlopeRate, 9);
            var at180 = stations.First(s => s.Station == 180);
            // Assert.Same checks reference identity: past the last breakpoint the edge is the
            // centre Position object itself, not a copy with equal values.
            Assert.Same(at180.Position, at180.RoadRightLinePosition);
        }

        [Fact]
        public void TunnelCenterLine_IsOffsetSquareAndRaisedBySlope()
        {
            // a straight heading N 60 E 80 (3-4-5); the stake at 50 is at (30, 40)
            var ips = new List<IntersectionPoint> { new IntersectionPoint(new Coordinate(0, 0)), new IntersectionPoint(new Coordinate(60, 80)) };
            // The direction (60, 80) over its length 100 gives the unit vector (0.6, 0.8), and 10
            // m stakes put one at 50.
            var stations = new Road().ComputeHorizontalAlignment(ips, 0, 10);
            new TunnelSlope().AddTunnelCenterLine(ref stations, new List<TunnelSlopeData> { new TunnelSlopeData(0, 2, 10) });

            var c = stations.First(s => Math.Abs(s.Station - 50) < Tol).TunnelCenterPosition;
            double dN = c.N - 30, dE = c.E - 40;
            // The centre line is 10 m from the stake, and its offset has a zero dot product with
            // the direction, so it is square to the alignment.
            Assert.Equal(10, Math.Sqrt(dN * dN + dE * dE), 9);
            Assert.Equal(0, dN * 0.6 + dE * 0.8, 9);
            // The expected 0.2 is 10 × 2 / 100.
            Assert.Equal(0.2, c.Z, 9);
        }

        [Fact]
        public void ReadRXL()
        {
            var rxl = new RXLFile();
            // Read fills the object passed by ref; road.rxl holds a straight and then a right-hand
            // 100 m radius arc.
            new RXLReader(Data("road.rxl")).Read(ref rxl);

            Assert.Equal("Sample road", rxl.TunnelName);
            Assert.Equal(20, rxl.StationInterval);
            var elements = rxl.HAlignment_gd.GetElements();
            Assert.IsType<Straight>(elements[0]);
            var arc = Assert.IsType<RoadArc>(elements[1]);
            Assert.Equal(100, arc.Radius);
            Assert.Equal(DirectionType.Right, arc.Direction);
            // StartAzimuth_Deg is in degrees: 90 is due east.
            Assert.Equal(90, arc.StartAzimuth_Deg);
            // The end station 257.0796 is the 100 m straight plus the quarter circle R·π/2 =
            // 157.0796.
            Assert.Equal(257.0796, rxl.HAlignment_gd.EndStation, 4);
            Assert.Equal(2, rxl.VAlignment.VerticalElements.Count);
            Assert.Equal(105, rxl.VAlignment.VerticalElements[1].IntersectionPoint.Elevation);
        }

        [Fact]
        public void WriteRXL_ReadsBack()
        {
            var rxl = new RXLFile();
            new RXLReader(Data("road.rxl")).Read(ref rxl);
            // Appends a left-hand entry spiral heading south to the alignment read from the file.
            // Its start and end coordinates are set explicitly, so the writer has them to hand.
            rxl.HAlignment_gd.AddElement(new EntrySpiral(40, 100, Math.PI, DirectionType.Left) { StartCoordinate = new Coordinate(-100, 200), EndCoordinate = new Coordinate(-139.84, 200.27) });
            string file = Path.Combine(Path.GetTempPath(), "georoadlib-test.rxl");

            // The call order is Create, then the alignments, then Close; the file is read only
            // after Close.
            var w = new RXLWriter(file, 5.9);
            w.Create("Written", 20);
            w.WriteHorizontalAlignment(rxl.HAlignment_gd, "Clothoid");
            w.WriteVerticalAlignment(rxl.VAlignment);
            w.Close();

            var back = new RXLFile();
            new RXLReader(file).Read(ref back);
            Assert.Equal("Written", back.TunnelName);
            var elements = back.HAlignment_gd.GetElements();
            // The round trip must keep all three elements, each one's turn direction, the spiral's
            // end radius and the "Clothoid" spiral type passed to the writer.
            Assert.Equal(3, elements.Count);
            Assert.Equal(DirectionType.Right, ((RoadArc)elements[1]).Direction);
            var spiral = Assert.IsType<EntrySpiral>(elements[2]);
            Assert.Equal(DirectionType.Left, spiral.Direction);
            Assert.Equal(100, spiral.EndRadius);
            Assert.Equal(SpiralDefnType.Clothoid, back.HAlignment_gd.SpiralType);
            Assert.Equal(2, back.VAlignment.VerticalElements.Count);
        }

        [Fact]
        public void ReadAndWriteTXL()
        {
            var txl = new TXLFile();
            // tunnel.txl holds one template record with one surface, made of a line followed by an
            // arc.
            new TXLReader(Data("tunnel.txl")).Read(ref txl);

            Assert.Equal("Sample tunnel", txl.TunnelName);
            Assert.Equal(500, txl.HAlignment_gd.StartStation);
            var surface = txl.TemplateRecords.Single().TemplateSurfaces.Single();
            var line = Assert.IsType<TunnelLine>(surface.Elements[0]);
            Assert.Equal(3, line.EndPoint.Y);
            var arc = Assert.IsType<TunnelArc>(surface.Elements[1]);
            // from (-5, 3) round the centre (0, 3) clockwise by 180°: radius 5, 180° to 0°
            Assert.Equal(5, arc.Radius, 9);
            Assert.Equal(180, arc.StartAngle, 9);
            Assert.Equal(0, arc.EndAngle, 9);

            // The read data is written straight back through TXLWriter in the order Create,
            // horizontal alignment, template records, Close.
            string file = Path.Combine(Path.GetTempPath(), "georoadlib-test.txl");
            var w = new TXLWriter(file, 5.9);
            w.Create(txl.TunnelName, txl.StationInterval);
            w.WriteHorizontalAlignment(txl.HAlignment_gd);
            w.WriteTemplateRecords(txl.TemplateRecords);
            w.Close();

            var back = new TXLFile();
            new TXLReader(file).Read(ref back);
            // After the round trip the horizontal alignment is a single 100 m element, and the arc
            // keeps its 180° sweep and its centre at (0, 3).
            Assert.Equal(100, back.HAlignment_gd.GetElements().Single().Length);
            var backArc = (TunnelArc)back.TemplateRecords[0].TemplateSurfaces[0].Elements[1];
            Assert.Equal(180, backArc.DeltaAngle, 9);
            Assert.Equal(0, backArc.Center.X, 9);
            Assert.Equal(3, backArc.Center.Y, 9);
        }

        [Fact]
        public void ReadJobXml()
        {
            // ReadJobXml parses the whole job; Close is called afterwards.
            var reader = new JXLReader(Data("job.jxl"));
            JXL jxl = reader.ReadJobXml();
            reader.Close();

            Assert.Equal("5.6", jxl.Version);
            Assert.Equal(2, jxl.PointRecords.Count);
            Assert.Equal("TN", jxl.PointRecords[0].Code);
            Assert.Equal(1995.1, jxl.PointRecords[0].E);
            var section = jxl.TunnelCrossSectionRecords.Single();
            Assert.Equal(550, section.Station);
            Assert.Equal("Lining", section.Surface);
            Assert.Equal(-0.05, section.TunnelPointDeltaRecords[1].Delta);
            // Assert.Same shows that the reader links each delta record to the parsed point record
            // object rather than to a copy.
            Assert.Same(jxl.PointRecords[1], section.TunnelPointDeltaRecords[1].Position);

            // a job cut off part way is an error, not a job with fewer points
            string cut = Path.GetTempFileName();
            string text = File.ReadAllText(Data("job.jxl"));
            // The cut ends just before the first "</PointRecord>", so that record is never closed
            // and the XML is malformed; ThrowsAny also accepts exception types derived from
            // XmlException.
            File.WriteAllText(cut, text.Substring(0, text.IndexOf("</PointRecord>")));
            reader = new JXLReader(cut);
            Assert.ThrowsAny<XmlException>(() => reader.ReadJobXml());
            reader.Close();
            File.Delete(cut);
        }

        [Fact]
        public void WriteLandXML()
        {
            // The geometry is the summary's quarter turn in LandXML form: a 100 m line heading
            // east, then a clockwise 100 m radius curve from (N 0, E 100) to (N -100, E 200) about
            // (N -100, E 100).
            var alignment = new Alignment("Main", 100, 0) { Start = new Coordinate(0, 0), CoordGeom = new CoordGeom() };
            alignment.CoordGeom.CoordGeomElems = new List<CoordGeomElem>
            {
                new Line { Start = new Coordinate(0, 0), End = new Coordinate(0, 100), Dir = Math.PI / 2, Length = 100 },
                new Curve(new Coordinate(0, 100), new Coordinate(-100, 200), new Coordinate(-100, 100), Clockwise.cw) { PI = new Coordinate(0, 200), Radius = 100, StaStart = 100 },
            };
            // Imperial units must come out as a linearUnit of "foot" on the Imperial element.
            var lxl = new LXL(DateTime.Today, "1.2")
            {
                Unit = new Units(Units.UnitsType.Imperial),
                Application = new SyteLin.DatabaseService.LandXML.Application("GeoRoad"),
                Alignments = new Alignments { AlignmentElements = new List<Alignment> { alignment } },
            };
            string file = Path.Combine(Path.GetTempPath(), "georoadlib-test.xml");

            var w = new LXLWriter(file);
            w.Create(lxl);
            w.Close();

            var doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("LandXML", doc.DocumentElement.Name);
            // The written file is loaded with XmlDocument, so the check runs on the XML as
            // written, not through the library's own reader.
            Assert.Equal("foot", doc.DocumentElement["Imperial"].GetAttribute("linearUnit"));
            var alignmentElement = doc.DocumentElement["Alignments"]["Alignment"];
            Assert.Equal("Main", alignmentElement.GetAttribute("name"));
            var curve = alignmentElement["CoordGeom"]["Curve"];
            Assert.Equal("100", curve.GetAttribute("radius"));
            Assert.Equal("cw", curve.GetAttribute("rot"));
            // The Center text is written N then E with six decimals, while the radius attribute is
            // written plainly as "100".
            Assert.Equal("-100.000000 100.000000", curve["Center"].InnerText);
        }
    }
}
