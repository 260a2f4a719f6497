/*
 * Holds one coordinate code string, set by SetCoord.
 */
namespace GeoUtil2._0
{
    class STFCoordi
    {
        public string coordi;

        public void SetCoord(string code)
        {
            coordi = code;
        }
    }
}
