/*
 * Plane-geometry helpers for turning points into curves and measuring along them. ArcCurve and
 * ClothoidCurve take three points p1, p2 (the corner) and p3 and derive the turn sign, tangent
 * lengths and arc length of a circular or spiral-arc-spiral curve, and ClothoidCurve also gives
 * arrows at the spiral ends. PureClothoidGraph evaluates a spiral in its own frame from its
 * length, with tangent angle len²/(2·RL). The four Ruler structs place a line, circular arc,
 * entering spiral or leaving spiral at a pivot arrow and map stations to positions and tangents
 * and back; both spiral rulers share ProjectByTangentSteps.
 */
using System;
using System.Linq;

namespace SyteLin.DatabaseService.Database
{
    /// <summary>
    /// Spiral-arc-spiral curve at the corner p2 between the legs p1→p2 and p2→p3, with entering
    /// spiral length l1, leaving spiral length l2 and the given arc radius.
    /// </summary>
    struct ClothoidCurve
    {
        // length
        public double D1, D2, ArcLength;
        // lower sign > 0
        public double sign;

        // direction, points at arc start point 
        public Vec2Arrow BTC;
        /// <summary>
        /// Spiral-to-arc point: BTC's frame applied to the end of the entering spiral, mirrored in
        /// y for right turns.
        /// </summary>
        public Vec2Arrow BCC;

        // direction, points at arc end point 
        public Vec2Arrow ECC;
        /// <summary>
        /// Arrow on the outgoing leg D2 from p2, pointing away from p2.
        /// </summary>
        public Vec2Arrow ETC;

        public ClothoidCurve(Coordinate p1, Coordinate p2, Coordinate p3, double l1, double radius, double l2)
        {
            // normal of $ <p2-p1,p3-p2> $
            Coordinate direction = ((p3 - p2) ^ (p2 - p1).inv).Normal();
            // sign of y, lower sgn > 0;
            sign = Math.Asin(direction.y) >= 0 ? 1 : -1;

            // angle of $ <p2-p1,p3-p2> $
            double θ = Math.Acos(direction.x);

            // end point of clothoid;
            Vec2Arrow K1 = new PureClothoidGraph(l1 * radius).GetPoint(l1);
            // RL = l·radius gives curvature 1/radius at length l, so K1 and K2 are where the
            // spirals meet the arc.
            Vec2Arrow K2 = new PureClothoidGraph(l2 * radius).GetPoint(l2);

            // Tangent angle of each spiral at its end, l²/(2·l·radius) = l/(2·radius); e.g. l 60
            // and radius 300 give 0.1 rad.
            double a1 = l1 / (2 * radius), a2 = l2 / (2 * radius);

            // vector • to center;
            Coordinate cvec1 = K1.pos - Coordinate.OfRadian(a1 - Math.PI / 2) * radius;
            // Circle centre in each spiral's own frame: the end point plus radius along the left
            // normal (−sin a, cos a).
            Coordinate cvec2 = K2.pos - Coordinate.OfRadian(a2 - Math.PI / 2) * radius;

            // the ArcLength of BE;
            D1 = cvec1.x + Math.Tan(θ / 2) * cvec1.y;
            // Tangent length from each spiral's outer end to p2: the centre's x plus its y times
            // tan(θ/2).
            D2 = cvec2.x + Math.Tan(θ / 2) * cvec2.y;
            // The arc takes what is left of the turn after both spirals; e.g. θ 0.5, a1 = a2 = 0.1
            // and radius 300 give 90.
            ArcLength = (θ - a1 - a2) * radius;

            // the direction of BC;
            BTC = p2.DirectionTo(p1).GetPoint_WeightOf(D1).revDir;

            // the direction of EC;
            ETC = p2.DirectionTo(p3).GetPoint_WeightOf(D2);

            // the tangent direction at B, E;
            BCC = BTC.ToGlobal(K1 * Coordinate.OfXY(1, sign));
            // The leaving spiral is laid out from ETC back toward p2, hence x mirrored by −1 and
            // the direction reversed so ECC points the way of travel.
            ECC = ETC.ToGlobal(K2.revDir * Coordinate.OfXY(-1, sign));
        }
    }

    /// <summary>
    /// Plain circular curve of the given radius between the legs p1→p2 and p2→p3, with no spirals.
    /// </summary>
    struct ArcCurve
    {
        // length
        public double D1, D2, ArcLength;
        // lower sign > 0
        public double sign;

        // direction, points at arc start point 
        public Vec2Arrow BC;

        // direction, points at arc end point 
        public Vec2Arrow EC;

        /// <summary>
        /// Example: legs along +x then +y turn left by θ = π/2, so sign is 1; radius 100 gives
        /// ArcLength ≈ 157.08 and D = 100.
        /// </summary>
        public ArcCurve(Coordinate p1, Coordinate p2, Coordinate p3, double radius)
        {
            // normal of $ <p2-p1,p3-p2> $
            Coordinate direction = ((p3 - p2) ^ (p2 - p1).inv).Normal();
            // sign of y, lower sgn > 0;
            sign = Math.Asin(direction.y) >= 0 ? 1 : -1;

            // angle of $ <p2-p1,p3-p2> $
            double θ = Math.Acos(direction.x);

            // the curve length.
            ArcLength = θ * radius;

            // the ArcLength of BE;
            double D = Math.Tan(θ / 2) * radius;
            D1 = D; D2 = D;

            // the vector of p2 -> p1;
            var p2p1 = p2.DirectionTo(p1);
            // the vector of p2 -> p3;
            var p2p3 = p2.DirectionTo(p3);

            // the direction of BC;
            BC = p2p1.GetPoint_WeightOf(D).revDir;

            // the direction of EC;
            EC = p2p3.GetPoint_WeightOf(D);
        }
    }

    /// <summary>
    /// 螺旋线段的半成品
    /// </summary>
    struct PureClothoidGraph
    {
        /// <summary>
        /// RL is length times radius; the three maxima are the length, X and Y where the tangent
        /// angle len²/(2·RL) reaches π/2, e.g. RL 18000 gives length √(π·18000) ≈ 237.8.
        /// </summary>
        double RL, _K_maximum_of_len, _K_maximum_of_X, _K_maximum_of_Y;

        public PureClothoidGraph(double RL)
        {
            this.RL = RL;
            this._K_maximum_of_len = Math.Sqrt(Math.PI * RL);
            double len4RL1 = this._K_maximum_of_len * this._K_maximum_of_len * this._K_maximum_of_len * this._K_maximum_of_len / (this.RL * this.RL);
            // Same series as GetX and GetY, evaluated at the maximum length.
            this._K_maximum_of_X = this._K_maximum_of_len * (1 - 0.025 * len4RL1 + 0.0002893518518518518518518518518519 * Math.Pow(len4RL1, 2) - 0.000001669337606837606837606837606838 * Math.Pow(len4RL1, 3) + 0.000000005698894140989729225671565336976020010556244 * Math.Pow(len4RL1, 4));
            this._K_maximum_of_Y = (Math.Pow(this._K_maximum_of_len, 3) / this.RL) * (0.1666666666666666666666666666666666666667 - 0.002976190476190476190476190476190476190476 * len4RL1 + 0.00002367424242424242424242424242424242424242 * Math.Pow(len4RL1, 2) - 0.0000001033399470899470899470899470899470899471 * Math.Pow(len4RL1, 3) + 0.0000000002832783637334076285438711836450699808335447103839133904102706384658813476562500 * Math.Pow(len4RL1, 4));
        }

        public Vec2Arrow GetPoint(double len)
        {
            return new Vec2Arrow(GetPosition(len), GetTangent(len));
        }

        /// <summary>
        /// Distance along the starting tangent as a truncated series in len⁴/RL²; len 0 gives 0.
        /// </summary>
        public double GetX(double len)
        {
            double len4RL1 = len * len * len * len / (RL * RL);
            return len * (1 - 0.025 * len4RL1 + 0.0002893518518518518518518518518519 * Math.Pow(len4RL1, 2) - 0.000001669337606837606837606837606838 * Math.Pow(len4RL1, 3) + 0.000000005698894140989729225671565336976020010556244 * Math.Pow(len4RL1, 4));
        }

        /// <summary>
        /// Offset toward positive y as a len³/RL term times a series in len⁴/RL².
        /// </summary>
        public double GetY(double len)
        {
            double len4RL1 = len * len * len * len / (RL * RL);
            return (Math.Pow(len, 3) / RL) * (0.1666666666666666666666666666666666666667 - 0.002976190476190476190476190476190476190476 * len4RL1 + 0.00002367424242424242424242424242424242424242 * Math.Pow(len4RL1, 2) - 0.0000001033399470899470899470899470899470899471 * Math.Pow(len4RL1, 3) + 0.0000000002832783637334076285438711836450699808335447103839133904102706384658813476562500 * Math.Pow(len4RL1, 4));
        }

        public Coordinate GetPosition(double len)
        {
            double len4RL1 = len * len * len * len / (RL * RL);
            double x = len * (1 - 0.025 * len4RL1 + 0.0002893518518518518518518518518519 * Math.Pow(len4RL1, 2) - 0.000001669337606837606837606837606838 * Math.Pow(len4RL1, 3) + 0.000000005698894140989729225671565336976020010556244 * Math.Pow(len4RL1, 4));
            double y = (Math.Pow(len, 3) / RL) * (0.1666666666666666666666666666666666666667 - 0.002976190476190476190476190476190476190476 * len4RL1 + 0.00002367424242424242424242424242424242424242 * Math.Pow(len4RL1, 2) - 0.0000001033399470899470899470899470899470899471 * Math.Pow(len4RL1, 3) + 0.0000000002832783637334076285438711836450699808335447103839133904102706384658813476562500 * Math.Pow(len4RL1, 4));
            return Coordinate.OfXY(x, y);
        }

        /// <summary>
        /// Unit tangent at angle len²/(2·RL); e.g. len 60 and RL 18000 give 0.1 rad.
        /// </summary>
        public Coordinate GetTangent(double len)
        {
            return Coordinate.OfXY(Math.Cos(len * len / (2 * RL)), Math.Sin(len * len / (2 * RL)));
        }

        /// <summary>
        /// Inverts GetX by steps len += x − GetX(len), starting from len = x; stops once the
        /// residual is at most 1e-5, including when it turns negative. Throws ArgumentException for
        /// x below 0 or past the π/2 point.
        /// </summary>
        public double GetLenWhenXIs(double x)
        {
            if (x < 0 || _K_maximum_of_X < x)
                throw new ArgumentException();

            double len = x;
            double diff = 0;
            do
            {
                len += diff;
                diff = x - GetX(len);
            }
            while (0.00001f < diff);

            return len;
        }

        /// <summary>
        /// Same scheme for y, starting from len = y and bounded by _K_maximum_of_Y.
        /// </summary>
        public double GetLenWhenYIs(double y)
        {
            if (y < 0 || _K_maximum_of_Y < y)
                throw new ArgumentException();

            double len = y;
            double diff = 0;
            do
            {
                len += diff;
                diff = y - GetY(len);
            }
            while (0.00001f < diff);

            return len;
        }
    }

    /// <summary>
    /// Leaving spiral: station grows from the pivot while the length on K shrinks from
    /// pivotLocationOnK toward 0, so curvature falls along the station.
    /// </summary>
    public struct ClothoidOutRuler : Ruler
    {
        private double sign;
        private Coordinate signVector;
        private Vec2Arrow pivot;
        private Vec2Arrow pivotOnK;
        private PureClothoidGraph K;
        private double pivotLocationOnK;
        private double RL, start, end, length;

        public ClothoidOutRuler(Vec2Arrow pivot, double sign, double RL, double pivotLocationOnClothoid, double length = double.MaxValue, double startOffset = 0)
        {
            this.pivot = pivot;

            this.sign = sign > 0 ? 1 : -1;
            // x mirrored because K is walked backwards; y mirrored for right turns.
            this.signVector = Coordinate.OfXY(-1, sign > 0 ? 1 : -1);

            this.RL = RL;
            this.K = new PureClothoidGraph(RL);

            pivotLocationOnK = pivotLocationOnClothoid;
            pivotOnK = new Vec2Arrow(K.GetPosition(pivotLocationOnK), K.GetTangent(pivotLocationOnK));

            // Capped where the tangent has turned π back from the pivot: (p − L)² = p² − 2π·RL
            // gives L = p − √(p² − 2π·RL).
            this.length = Math.Min(length, pivotLocationOnK - Math.Sqrt(Math.Pow(pivotLocationOnK, 2) - 2 * Math.PI * RL));
            this.start = startOffset;
            this.end = startOffset + length;
        }

        public ClothoidOutRuler(Coordinate pos, Coordinate dir, double sign, double RL, double pivotLocationOnClothoid, double length = double.MaxValue, double startOffset = 0)
            : this(pos.DirectionOf(dir), sign, RL, pivotLocationOnClothoid, length, startOffset)
        { }

        public Vec2Arrow Pivot { get { return pivot; } }
        public double Start { get { return start; } }
        public double End { get { return end; } }
        public double Length { get { return length; } }

        public Coordinate GetPosition(double distance)
        {
            // Station to K length pivotLocationOnK − (distance − start); at distance = start this
            // is the pivot itself.
            distance = pivotLocationOnK - (distance - start);

            Coordinate tmp = K.GetPosition(distance);

            Coordinate localPos = pivotOnK.ToLocal(tmp) * signVector;

            return pivot.ToGlobal(localPos);
        }

        /// <summary>
        /// 获取当前距离的切向量
        /// </summary>
        public Coordinate GetTangent(double distance)
        {
            distance = pivotLocationOnK - (distance - start);

            double len = distance;
            // Tangent relative to the pivot's tangent on K, mirrored and negated because K is
            // walked backwards.
            Coordinate tmp = (pivotOnK.dir.inv ^ K.GetTangent(len)) * signVector * -1;
            return pivot.dir ^ tmp;
        }

        public Vec2Arrow GetPoint(double distance)
        {
            return new Vec2Arrow(GetPosition(distance), GetTangent(distance));
        }

        /// <summary>
        /// Inverts GetTangent: Acos of the local x gives the unsigned turn, and K length √(p² −
        /// 2·RL·turn) becomes a station; the Max clamps turns past K's origin to length 0.
        /// </summary>
        public double GetDistanceToPointOfTangent(Coordinate tan)
        {
            double x = (pivot.dir.inv ^ tan).Normal().x;
            double len = Math.Sqrt(Math.Max(Math.Pow(pivotLocationOnK, 2) - Math.Acos(x) * 2 * RL, 0));
            return start + (pivotLocationOnK - len);
        }

        /// <summary>
        /// Foot of the perpendicular from pos: steps along the tangent by the point's offset along
        /// it until the step is below 1e-7.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos)
        {
            return ProjectByTangentSteps(this, pos);
        }

        /// <summary>
        /// Takes the ruler through the interface, so any Ruler works and a struct ruler arrives as
        /// a boxed copy; iteration starts at ruler.Start.
        /// </summary>
        internal static double ProjectByTangentSteps(Ruler ruler, Coordinate pos)
        {
            double distance = ruler.Start, step;
            do
            {
                step = (pos - ruler.GetPosition(distance)) & ruler.GetTangent(distance);
                distance += step;
            }
            while (0.0000001 < Math.Abs(step));
            return distance;
        }

        /// <summary>
        /// Where the line from pos along dir crosses the spiral. pos and dir are moved into K's
        /// frame, then the K length is stepped by the curve's signed offset from that line until
        /// the offset is at most 1e-7 on its first side; it starts at the pivot, or at the point
        /// whose tangent matches dir turned by (0, −1) when local x·y·sign is negative. Throws
        /// ArgumentException if K's tangent crosses to the other side of the line's direction
        /// meanwhile.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos, Coordinate dir)
        {
            Coordinate localPos = pivot.ToLocal(pos);
            Coordinate localDir = pivot.dir.inv ^ dir.Normal();

            Coordinate localPosOnPivot = pivotOnK.ToGlobal(localPos * signVector);
            Coordinate localDirOnPivot = pivotOnK.dir ^ localDir * signVector * -1;

            Vec2Arrow relatedGlobalView = localPosOnPivot.DirectionOf(localDirOnPivot);

            double localDirSign = (localDir.x * localDir.y * sign >= 0) ? pivotLocationOnK : (pivotLocationOnK - (GetDistanceToPointOfTangent(dir ^ Coordinate.OfXY(0, -1)) - start));

            Coordinate localPosOnCur = relatedGlobalView.ToLocal(K.GetPosition(localDirSign));
            Coordinate localTangentOnCur = relatedGlobalView.dir.inv ^ K.GetTangent(localDirSign);

            double interestSign = localPosOnCur.y > 0 ? 1 : -1;
            double checkSign = localTangentOnCur.y > 0 ? 1 : -1;

            double dy = localPosOnCur.y;
            double interest = dy * interestSign;
            double check = checkSign;
            while (0.0000001 < interest)
            {
                if (check * checkSign < 0)
                    throw new ArgumentException();

                localDirSign -= checkSign * dy;
                Coordinate tmpOnCur = relatedGlobalView.ToLocal(K.GetPosition(localDirSign));
                dy = tmpOnCur.y;
                check = (relatedGlobalView.dir.inv ^ K.GetTangent(localDirSign)).y;

                interest = dy * interestSign;
            }

            // K length back to a station, the inverse of GetPosition's mapping.
            return start + (pivotLocationOnK - localDirSign);
        }
    }

    /// <summary>
    /// Entering spiral: station and K length grow together from pivotLocationOnK, so curvature
    /// rises along the station; RestationData uses pivot length 0, the spiral's zero-curvature
    /// start.
    /// </summary>
    public struct ClothoidInRuler : Ruler
    {
        private Vec2Arrow pivot;
        private Vec2Arrow pivotOnK;
        private double sign;
        private Coordinate signVector;
        private PureClothoidGraph K;
        private double RL;
        private double pivotLocationOnK;
        private double length;
        private double start;
        private double end;

        public ClothoidInRuler(Vec2Arrow pivot, double sign, double RL, double pivotLocationOnClothoid, double length = double.MaxValue, double startOffset = 0)
        {
            this.pivot = pivot;

            this.sign = sign > 0 ? 1 : -1;
            // Only y mirrored, for right turns, since K runs forward.
            this.signVector = Coordinate.OfXY(1, sign > 0 ? 1 : -1);

            this.RL = RL;
            this.K = new PureClothoidGraph(RL);

            pivotLocationOnK = pivotLocationOnClothoid;
            pivotOnK = new Vec2Arrow(K.GetPosition(pivotLocationOnK), K.GetTangent(pivotLocationOnK));

            // Capped where the tangent has turned π: √(p² + 2π·RL) − p; with p 0 and RL 18000 that
            // is √113097 ≈ 336.3.
            this.length = Math.Min(length, Math.Sqrt(Math.Pow(pivotLocationOnK, 2) + 2 * Math.PI * RL) - pivotLocationOnK);
            this.start = startOffset;
            this.end = startOffset + length;
        }

        public ClothoidInRuler(Coordinate pos, Coordinate dir, double sign, double RL, double pivotLocationOnClothoid, double length = double.MaxValue, double startOffset = 0)
            : this(pos.DirectionOf(dir), sign, RL, pivotLocationOnClothoid, length, startOffset)
        {
        }

        public Vec2Arrow Pivot { get { return pivot; } }
        public double Start { get { return start; } }
        public double End { get { return end; } }
        public double Length { get { return length; } }

        public Coordinate GetPosition(double distance)
        {
            // e.g. start 500 and pivot length 0: station 530 reads K at length 30.
            distance = distance - start + pivotLocationOnK;

            Coordinate localPos = pivotOnK.ToLocal(K.GetPosition(distance));

            return pivot.ToGlobal(localPos * signVector);
        }

        /// <summary>
        /// 获取当前距离的切向量
        /// </summary>
        public Coordinate GetTangent(double distance)
        {
            distance = distance - start + pivotLocationOnK;

            Coordinate tmp = (pivotOnK.dir.inv ^ K.GetTangent(distance));
            return pivot.dir ^ tmp * signVector;
        }

        public Vec2Arrow GetPoint(double distance)
        {
            return new Vec2Arrow(GetPosition(distance), GetTangent(distance));
        }

        /// <summary>
        /// Inverse of GetTangent through Acos, so only the size of the turn counts, not its side.
        /// </summary>
        public double GetDistanceToPointOfTangent(Coordinate tan)
        {
            Coordinate n = (pivot.dir.inv ^ tan).Normal();

            return Math.Sqrt(Math.Pow(pivotLocationOnK, 2) + 2 * Math.Acos(n.x) * RL) - pivotLocationOnK + start;
        }

        public double GetDistanceToProjectedPointOf(Coordinate pos)
        {
            return ClothoidOutRuler.ProjectByTangentSteps(this, pos);
        }

        /// <summary>
        /// Same crossing search as ClothoidOutRuler's two-argument overload, with K walked forward
        /// and no x mirroring.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos, Coordinate dir)
        {
            Coordinate localPos = pivot.ToLocal(pos);
            Coordinate localDir = pivot.dir.inv ^ dir.Normal();

            Coordinate localPosOnPivot = pivotOnK.ToGlobal(localPos * signVector);
            Coordinate localDirOnPivot = pivotOnK.dir ^ localDir * signVector;

            Vec2Arrow relatedGlobalView = localPosOnPivot.DirectionOf(localDirOnPivot);

            double localDirSign = localDir.x * localDir.y * sign >= 0 ? pivotLocationOnK : (GetDistanceToPointOfTangent(dir ^ Coordinate.OfXY(0, -1)) - start + pivotLocationOnK);

            Coordinate localPosOnCur = relatedGlobalView.ToLocal(K.GetPosition(localDirSign));
            Coordinate localTangentOnCur = relatedGlobalView.dir.inv ^ K.GetTangent(localDirSign);

            double interestSign = localPosOnCur.y > 0 ? 1 : -1;
            double checkSign = localTangentOnCur.y > 0 ? 1 : -1;

            double dy = localPosOnCur.y;
            double interest = dy * interestSign;
            double check = checkSign;
            while (0.0000001 < interest)
            {
                if (check * checkSign < 0)
                    throw new ArgumentException();

                localDirSign -= checkSign * dy;

                Coordinate tmpOnCur = relatedGlobalView.ToLocal(K.GetPosition(localDirSign));
                dy = tmpOnCur.y;
                check = (relatedGlobalView.dir.inv ^ K.GetTangent(localDirSign)).y;

                interest = dy * interestSign;
            }

            // start + (localDirSign − pivotLocationOnK), the inverse of GetPosition's mapping.
            return start - (pivotLocationOnK - localDirSign);
        }
    }

    /// <summary>
    /// Circular arc from the pivot, turning left for positive sign and right otherwise.
    /// </summary>
    public struct ArcRuler : Ruler
    {
        private Vec2Arrow pivot;
        private Vec2Arrow origin;
        private double radius;
        private double sign;
        private double length;
        private double start;
        private double end;

        public ArcRuler(Vec2Arrow pivot, double sign, double radius, double length = double.MaxValue, double startOffset = 0)
        {
            this.pivot = pivot;
            this.sign = sign > 0 ? 1 : -1;
            this.radius = radius;
            // Quarter turn away from the turn side; origin then sits at the circle centre with its
            // direction pointing at the pivot.
            var dir = pivot.dir ^ Coordinate.OfXY(0, -this.sign);
            origin = new Vec2Arrow(pivot.pos - dir * radius, dir);
            // Capped at half a circle, π·radius.
            this.length = Math.Min(length, Math.PI * radius);
            this.start = startOffset;
            this.end = startOffset + length;
        }

        public ArcRuler(Coordinate pos, Coordinate dir, double sign, double radius, double length = double.MaxValue, double startOffset = 0)
            : this(new Vec2Arrow(pos, dir), sign, radius, length, startOffset)
        { }

        public Vec2Arrow Pivot { get { return pivot; } }
        public double Start { get { return start; } }
        public double End { get { return end; } }
        public double Length { get { return length; } }

        public Coordinate GetPosition(double distance)
        {
            // Rotates the centre-to-pivot direction by sign·(distance − start)/radius; e.g. radius
            // 100, start 0, sign 1 and distance 157.08 give a quarter turn left.
            distance -= start;
            var radian = sign * distance / radius;
            return origin.pos + (origin.dir ^ Coordinate.OfRadian(radian)) * radius;
        }

        /// <summary>
        /// 获取当前距离的切向量
        /// </summary>
        public Coordinate GetTangent(double distance)
        {
            distance -= start;
            var radian = sign * distance / radius;
            return pivot.dir ^ Coordinate.OfRadian(radian);
        }

        public Vec2Arrow GetPoint(double distance)
        {
            return new Vec2Arrow(GetPosition(distance), GetTangent(distance));
        }

        /// <summary>
        /// Angle of pos about the centre from the pivot radius, times radius: a signed arc length
        /// from the pivot in −π·radius..π·radius, with neither start nor sign applied.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos)
        {
            Coordinate localPos = origin.ToLocal(pos);
            return Math.Atan2(localPos.y, localPos.x) * radius;
        }

        public double GetDistanceToPointOfTangent(Coordinate tan)
        {
            // Inverts GetTangent: the tangent turns sign·(distance − start)/radius from the pivot's.
            Coordinate n = (pivot.dir.inv ^ tan).Normal();
            return start + sign * Math.Atan2(n.y, n.x) * radius;
        }

        /// <summary>
        /// Where the line from pos along dir meets the circle, taking the nearer crossing;
        /// MaxValue when it misses, as for LinearRuler.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos, Coordinate dir)
        {
            Coordinate u = dir.Normal();
            Coordinate w = pos - origin.pos;
            double b = w & u;
            // Quadratic for |w + t·u| = radius: t² + 2·b·t + (|w|² − radius²) = 0.
            double disc = b * b - (w.Square() - radius * radius);
            if (disc < 0)
                return double.MaxValue;
            // Takes the root of smaller size; e.g. centre at the origin, radius 10, pos (0, −12)
            // and u (0, 1) give b −12, disc 100, t 2 and the point (0, −10).
            double t = b >= 0 ? -b + Math.Sqrt(disc) : -b - Math.Sqrt(disc);
            Coordinate localPos = origin.ToLocal(pos + u * t);
            // Unlike the one-argument overload, start and sign are applied here.
            return start + sign * Math.Atan2(localPos.y, localPos.x) * radius;
        }
    }

    /// <summary>
    /// Straight line from the pivot along its direction; distances are offsets from start.
    /// </summary>
    public struct LinearRuler : Ruler
    {
        private Vec2Arrow pivot;
        private double length;
        private double start;
        private double end;

        public Vec2Arrow Pivot { get { return pivot; } }
        public double Start { get { return start; } }
        public double End { get { return end; } }
        public double Length { get { return length; } }

        /// <summary>
        /// Default length 10; RestationData passes double.MaxValue for an unbounded line.
        /// </summary>
        public LinearRuler(Vec2Arrow pivot, double length = 10, double startOffset = 0)
        {
            this.pivot = pivot;
            this.length = length;
            this.start = startOffset;
            this.end = startOffset + length;
        }

        public LinearRuler(Coordinate pos, Coordinate dir, double length, double startOffset = 0)
            : this(new Vec2Arrow(pos, dir), length, startOffset)
        { }

		/// <summary>
		/// Returns X and Y of point
		/// at "distance" along the curve from
		/// the curve origin
		/// </summary>
		/// <param name="distance">Distance along curve being selected</param>
		public Coordinate GetPosition(double distance)
        {
			distance -= Start;
            return pivot.pos + pivot.dir * distance;
        }

		/// <summary>
		/// Returns direction pointer at "distance" 
		/// along the curve from the curve origin
		/// </summary>
		/// <param name="distance">Distance along curve being selected</param>
        public Coordinate GetTangent(double distance)
        {
            // Same direction at every distance.
            return pivot.dir;
        }

        public Vec2Arrow GetPoint(double distance)
        {
            return new Vec2Arrow(GetPosition(distance), GetTangent(distance));
        }

        /// <summary>
        /// A line has one tangent everywhere, so its start is returned.
        /// </summary>
        public double GetDistanceToPointOfTangent(Coordinate tan)
        {
            return start;
        }

        /// <summary>
        /// Offset of pos along the pivot direction, without start added.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos)
        {
            return pivot.ToLocal(pos).x;
        }

        /// <summary>
        /// Moves back from pos along dir until local y is 0; e.g. pivot at the origin along +x, pos
        /// (5, 3) and dir (1, 1) give 5 − 3 = 2. Parallel lines return double.MaxValue.
        /// </summary>
        public double GetDistanceToProjectedPointOf(Coordinate pos, Coordinate dir)
        {
            Coordinate localPos = pivot.ToLocal(pos);
            Coordinate localDir = pivot.dir.inv ^ dir;
            if (localDir.y == 0)
                return double.MaxValue;
            return localPos.x - localPos.y * localDir.x / localDir.y;
        }
    }
}
