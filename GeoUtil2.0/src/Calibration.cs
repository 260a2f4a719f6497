using System;
using System.Collections.Generic;

namespace GeoUtil2._0
{
    /// <summary>
    /// The elements of a site calibration. Horizontal: a similarity transform, x' = deltaE +
    /// scale (x cos theta - y sin theta), y' = deltaN + scale (x sin theta + y cos theta), theta in
    /// radians. Vertical: an inclined plane added to the height, z' = z + dH + dE (y - N0) +
    /// dN (x - E0), with dE the slope north and dN the slope east (as Cal_View shows them) and
    /// (E0, N0) the centre of the points the plane was fitted on.
    /// </summary>
    class CalibrationElement
    {
        public double scale = 1.0;
        public double theta;
        public double deltaE;
        public double deltaN;
        public double dE;
        public double dN;
        public double dH;
        internal double E0;
        internal double N0;

        public Point3d Calculate(Point3d p)
        {
            double c = scale * Math.Cos(theta), s = scale * Math.Sin(theta);
            return new Point3d(deltaE + c * p.x - s * p.y, deltaN + s * p.x + c * p.y, p.z + dH + dE * (p.y - N0) + dN * (p.x - E0));
        }
    }

    /// <summary>
    /// Least-squares fit of the calibration elements that take each point of a "from" list onto
    /// the point at the same index of its "to" list (Cal_View hands the GNSS points as the first
    /// list and the grid points as the second).
    /// </summary>
    class Calibration
    {
        public void getCalibrationElement(List<Point3d> h_from, List<Point3d> h_to, List<Point3d> v_from, List<Point3d> v_to, CalibrationElement element)
        {
            // Horizontal: with both sets moved to their centres, a = scale cos theta and
            // b = scale sin theta follow directly from the sums.
            int n = h_from.Count;
            double fx = 0, fy = 0, tx = 0, ty = 0;
            for (int i = 0; i < n; i++)
            {
                fx += h_from[i].x / n; fy += h_from[i].y / n;
                tx += h_to[i].x / n; ty += h_to[i].y / n;
            }
            double sa = 0, sb = 0, ss = 0;
            for (int i = 0; i < n; i++)
            {
                double x = h_from[i].x - fx, y = h_from[i].y - fy, X = h_to[i].x - tx, Y = h_to[i].y - ty;
                sa += x * X + y * Y;
                sb += x * Y - y * X;
                ss += x * x + y * y;
            }
            double a = sa / ss, b = sb / ss;
            element.scale = Math.Sqrt(a * a + b * b);
            element.theta = Math.Atan2(b, a);
            element.deltaE = tx - (a * fx - b * fy);
            element.deltaN = ty - (b * fx + a * fy);

            // Vertical: height differences fitted by a plane through the centre of the points.
            int m = v_from.Count;
            double e0 = 0, n0 = 0, dz0 = 0;
            for (int i = 0; i < m; i++)
            {
                e0 += v_from[i].x / m; n0 += v_from[i].y / m;
                dz0 += (v_to[i].z - v_from[i].z) / m;
            }
            double see = 0, snn = 0, sen = 0, sez = 0, snz = 0;
            for (int i = 0; i < m; i++)
            {
                double e = v_from[i].x - e0, nn = v_from[i].y - n0, dz = v_to[i].z - v_from[i].z - dz0;
                see += e * e; snn += nn * nn; sen += e * nn;
                sez += e * dz; snz += nn * dz;
            }
            double det = see * snn - sen * sen;
            element.E0 = e0;
            element.N0 = n0;
            element.dH = dz0;
            element.dN = (sez * snn - snz * sen) / det;
            element.dE = (snz * see - sez * sen) / det;
        }
    }
}
