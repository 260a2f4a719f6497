/*
 * Holds a polyline's X, Y and Z coordinates as three separate double lists, created empty.
 */
using System.Collections.Generic;

namespace GeoUtil2._0
{
    class PolylineObject
    {
        public List<double> polylineX;
        public List<double> polylineY;
        public List<double> polylineZ;

        public PolylineObject()
        {
            polylineX = new List<double>();
            polylineY = new List<double>();
            polylineZ = new List<double>();
        }
    }
}
