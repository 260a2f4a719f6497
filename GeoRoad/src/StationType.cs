/*
 * Enumerates fifteen station kinds, Start through ECC, with default values zero to fourteen.
 */
using SyteLin.DatabaseService.Database;

namespace GeoRoad
{
    public enum StationType
    {
        Start,
        Line,
        Curve,
        In_Clo,
        Out_Clo,
        IP,
        BTC,
        BC,
        EC,
        ETC,
        End,
        Plus,
        LineEnd,
        BCC,
        ECC
    }
}
