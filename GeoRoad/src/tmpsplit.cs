
/*
 * Declares an internal class in the GeoRoad namespace that has no members.
 */
namespace GeoRoad
{
    class tmpsplit
    {
    }
}
