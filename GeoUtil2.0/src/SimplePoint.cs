/*
 * Plain point record with a name, x, y and z coordinates, a code and a memo, all public fields set
 * by the constructors.
 */
namespace GeoUtil2._0
{
    class SimplePoint
    {
        public string _name;
        public double _x;
        public double _y;
        public double _z;
        public string _code;
        public string _memo;

        public SimplePoint()
        {
            _name = string.Empty;
            _code = string.Empty;
            _memo = string.Empty;
            // -99 marks a point without coordinates; SimplePointList returns the same values for
            // an empty list.
            _x = -99;
            _y = -99;
            _z = -99;
        }
        /// <summary>
        /// This and the five-argument constructor leave _memo null rather than empty.
        /// </summary>
        public SimplePoint(string name, double x, double y, double z)
        {
            _name = name;
            _code = string.Empty;
            _x = x;
            _y = y;
            _z = z;
        }
        public SimplePoint(string name, double x, double y, double z, string code)
        {
            _name = name;
            _code = code;
            _x = x; 
            _y = y; 
            _z = z;
        }
        public SimplePoint(string name, double x, double y, double z, string code, string memo)
        {
            _name = name;
            _code = code;
            _memo = memo;
            _x = x;
            _y = y;
            _z = z;
        }
    }
}
