using System;

namespace GeoUtil2._0
{
    /// <summary>
    /// A point of the calibration: x east, y north, z height.
    /// </summary>
    class Point3d
    {
        public double x;
        public double y;
        public double z;

        public Point3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Horizontal distance to p; the heights are not used.
        /// </summary>
        public double Get2dDistance(Point3d p)
        {
            return Math.Sqrt((x - p.x) * (x - p.x) + (y - p.y) * (y - p.y));
        }
    }
}
