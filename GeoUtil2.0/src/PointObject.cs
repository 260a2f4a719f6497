/*
 * Holds point coordinates as three parallel lists of doubles, one per axis, each created empty by
 * the constructor.
 */
using System.Collections.Generic;

namespace GeoUtil2._0
{
    class PointObject
    {
        public List<double> pointX;
        public List<double> pointY;
        public List<double> pointZ;
        public PointObject()
        {
            pointX = new List<double>();
            pointY = new List<double>();
            pointZ = new List<double>();
        }

        
    }
}
