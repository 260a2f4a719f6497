/*
 * Computes horizontal road geometry on a north/east plane, with azimuths in radians measured
 * clockwise from north (dN = cos, dE = sin). Each public GetEndAzimuth method handles one element:
 * a straight, a circular arc, or a clothoid into or out of a curve. It takes the element's start
 * point and heading, writes the end point to its ref argument and returns the end heading. Points
 * are stepped off with GetCoordinate, and the two clothoid methods share the series offsets from
 * ComputeDisplacement.
 */
using System;

using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    public static class RoadMath
    {

        /// <summary>
        /// Subtracts 360 until the value is at most 360. For example, 3π rad gives 540 and then
        /// 180; negative results are left as they are.
        /// </summary>
        public static double ToDegree(double radian)
        {
            double tempD;

            tempD = radian / Math.PI * 180;
            for (; tempD > 360; tempD -= 360) ;
            return tempD;
        }


        /// <summary>
        /// A straight keeps its heading, so the input azimuth comes back unchanged and only the end
        /// point is computed.
        /// </summary>
        public static double GetEndAzimuthLine(Coordinate startPoint, double azimuth, double L, ref Coordinate endPoint)
        {
            endPoint = GetCoordinate(startPoint, azimuth, L);

            return azimuth;
        }

        public static double GetEndAzimuthCurve(Coordinate startPoint, double azimuth,
            double CL, double R, int direction, ref Coordinate endPoint)
        {

            // The centre sits R off the heading, at azimuth + direction·π/2. For example, start (N
            // 0, E 0), azimuth 0, R 100 and direction 1 give a centre at (N 0, E 100), to the
            // right of travel.
            Coordinate cir = GetCoordinate(startPoint, azimuth + direction * Math.PI / 2.0, R);
            double circenter = GetAzimuth(cir, startPoint);

            double tArc = CL / R;

            // Rotating the radial by CL/R sweeps the arc. With CL = 50π in the example, the radial
            // goes from 1.5π to 2π and the arc ends at about (N 100, E 100).
            double az = circenter + direction * tArc;
            endPoint = GetCoordinate(cir, az, R);

            // The tangent is the radial turned a quarter turn by direction, then normalized; here
            // 2.5π becomes π/2, due east.
            return GetAzimuth(az + direction * Math.PI / 2.0);

        }

        /// <summary>
        /// Clothoid In 
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="azimuth"></param>
        /// <param name="CL"></param>
        /// <param name="R"></param>
        /// <param name="direction"></param>
        /// <param name="endPoint"></param>
        /// <returns></returns>
        public static double GetEndAzimuthTransitionIn(Coordinate startPoint, double azimuth,
            double CL, double R, int direction, ref Coordinate endPoint)
        {
            // A1 = √(CL·R), so τ0 = √(CL/R) and r0 = R/A1. For example, CL 50 and R 100 give A1 ≈
            // 70.71, τ0 ≈ 0.707 and r0 ≈ 1.414.
            double A1;
            //Clothoid Parameter:A1
            A1 = Math.Sqrt(CL * R);
            // radius parameter：τ = l/A1, 
            double tao0 = CL / A1;
            double r0 = 1.0 / tao0;
            //x,y displacement
            double deltaX, deltaY;
            ComputeDisplacement(tao0, r0, out deltaX, out deltaY);
            //real x,y displaceament
            double dX0 = deltaX * A1;
            double dY0 = deltaY * A1;
            Coordinate d_point = GetCoordinate(startPoint, azimuth, CL);
            // Re-deriving the heading from two points normalizes the start azimuth into [0, 2π)
            // before the offsets are laid along it.
            double startCircenter = GetAzimuth(startPoint, d_point);
            //point along start tangent
            Coordinate mid = GetCoordinate(startPoint, startCircenter, dX0);

            //end Point
            endPoint = GetCoordinate(mid, startCircenter + direction * Math.PI / 2.0, dY0);

            //end azimuth
            double azEnd = tao0 / (2 * r0);

            // The turn over the clothoid is τ0/(2·r0) = CL/(2R), which is 0.25 rad in the example;
            // the result is not normalized.
            return startCircenter + direction * azEnd;
        }



        public static double GetEndAzimuthTransitionOut(Coordinate startPoint, double azimuth,
         double CL, double R, int direction, ref Coordinate endPoint)
        {
            double A1;
            //Clothoid Parameter:A1
            A1 = Math.Sqrt(CL * R);
            // radius parameter：τ = l/A1, 
            double tao0 = CL / A1;
            double r0 = 1.0 / tao0;
            //x,y displacement
            double deltaX, deltaY;
            ComputeDisplacement(tao0, r0, out deltaX, out deltaY);
            //real x,y displaceament
            double dX0 = deltaX * A1;
            double dY0 = deltaY * A1;

            //end azimuth
            double azEnd = tao0 / (2 * r0);


            // azimuth0 reverses the exit heading azimuth + direction·CL/(2R). dY0 is therefore
            // stepped sideways on the side opposite the turn, and dX0 is then laid along the exit
            // heading.
            double azimuth0 = azimuth + direction * azEnd + Math.PI;

            Coordinate mid = GetCoordinate(startPoint, azimuth0 + direction * Math.PI / 2.0, dY0);

            endPoint = GetCoordinate(mid, azimuth + direction * azEnd, dX0);

            return azimuth + direction * azEnd;
        }

        /// <summary>
        /// Compute x,y displacement in Clothoid Line  
        /// <para>x = l - l^5 /40R^2A^2 + l^9 /3456R^4A^4 - ... , </para> 
        /// <para>y = l^3/6RA - l^7 /56R^3A^3 + ...</para>
        /// <para>Series Expansion of Clothoid Parameter T:
        /// <para>x = T(1 - T^2/40r^2 +  T^4/3456r^4 - T^6/599040r^6 + ...)  </para>;
        /// <para>y = T^2/6r(1 - T^2/56r^2 + T^4/7040r^4 - T^6/1612800r^6 + ...)</para>;
        /// <para>Tao = l/A,r = R/A,</para></summary>
        /// <param name="l">:clothoid length = Tao*A</param>
        /// <param name="r">:Parameter R/A;</param>
        /// <param name="x">:x displacement</param>
        /// <param name="y">:y displacement</param>

        private static void ComputeDisplacement(double l, double r, out double x, out double y)
        {
            // Here l is τ and r is R/A, so the terms scale with CL/R, and only four terms of each
            // series are kept. With the example τ and r, x ≈ 0.7027 and y ≈ 0.0587, which become
            // about 49.69 and 4.15 once scaled by A1.
            x = l * (1 - Math.Pow(l, 2) / (40 * Math.Pow(r, 2)) + Math.Pow(l, 4) 
                / (3456 * Math.Pow(r, 4)) - Math.Pow(l, 6) / (599040 * Math.Pow(r, 6)));
            y = Math.Pow(l, 2) / (6 * r) * (1 - Math.Pow(l, 2) / (56 * Math.Pow(r, 2)) + Math.Pow(l, 4)
                / (7040 * Math.Pow(r, 4)) - Math.Pow(l, 6) / (1612800 * Math.Pow(r, 6)));
        }


        internal static double GetAzimuth(double azimuth)
        {
            const double C_PI = Math.PI * 2;

            // Shifts the angle by whole turns into [0, 2π]; a value of exactly 2π is kept as it
            // is.
            while (azimuth < 0)
                azimuth += C_PI;
            while (azimuth > C_PI)
                azimuth -= C_PI;
            return azimuth;

        }

        /// <summary>
        /// Finds the azimuth from P1 to P2 in [0, 2π) quadrant by quadrant; coincident points match
        /// no branch and give 0.
        /// </summary>
        internal static double GetAzimuth(Coordinate P1, Coordinate P2)
        {
            double dN = P2.N - P1.N;
            double dE = P2.E - P1.E;
            double ang = 0.0;
            if (dN > 0 && dE > 0) ang = Math.Atan(dE / dN);
            else if (dN > 0 && dE < 0) ang = 2.0 * Math.PI - Math.Atan((-1.0) * dE / dN);
            else if (dN < 0 && dE < 0) ang = Math.PI + Math.Atan(dE / dN);
            else if (dN < 0 && dE > 0) ang = Math.PI - Math.Atan((-1.0) * dE / dN);
            else if (dN > 0 && dE == 0) ang = 0.0;
            else if (dN == 0 && dE > 0) ang = Math.PI / 2.0;
            else if (dN < 0 && dE == 0) ang = Math.PI;
            else if (dN == 0 && dE < 0) ang = 1.5 * Math.PI;

            return ang;
        }
        internal static Coordinate GetCoordinate(Coordinate p0, double angle, double length)
        {
            // 用起始点的坐标、水平角、距离求终点的坐标
            // 已知条件：起始点坐标(p0.E,p0.N)，水平角Ang,边长length
            // 计算公式：dN = length*Cos(Ang)
            //           dE = length*Sin(Ang)
            double dN = length * Math.Cos(angle);
            double dE = length * Math.Sin(angle);
            double N = p0.N + dN;
            double E = p0.E + dE;
            // Z is copied from p0, so only the plan position moves.
            return new Coordinate(N, E, p0.Z);
        }




        /// <summary>
        /// 计算两点之间的距离:x-Northing; y-Easting
        /// </summary>
        /// <param name="p1">起始点坐标</param>
        /// <param name="p2">终止点坐标</param>
        /// <returns>返回P1P2的距离</returns>
        internal static double GetDistance(Coordinate p1, Coordinate p2)
        {
            double x1 = p1.N;
            double y1 = p1.E;
            double x2 = p2.N;
            double y2 = p2.E;
            // This is plan distance only; Z is ignored.
            return Math.Sqrt(Math.Pow((x1 - x2), 2) + Math.Pow((y1 - y2), 2));
        }

        /// <summary>
        /// Gives twice the signed area with E as x and N as y: positive when P2 is left of P0→P1
        /// and zero when collinear. For example, P1 one unit north and P2 one unit west of P0 give
        /// 1.
        /// </summary>
        internal static double isLeft(Coordinate P0, Coordinate P1, Coordinate P2)
        {
            return ((P1.E - P0.E) * (P2.N - P0.N) - (P2.E - P0.E) * (P1.N - P0.N));
        }
    }
}
