/*
 * Declares six internal enumerations with no explicit values, so each member's integer value is
 * its zero-based position. Inserting or reordering members changes those integers for any code
 * that stores or compares them as numbers.
 */
using System.Drawing;
using Microsoft.Office.Interop.Excel;

namespace GeoUtil2._0
{
    internal enum ReportFormat_new
    {
        ToXY,
        ToWGS84,
        ToReference,
        ToQC_report
    }

    internal enum ZONE
    {
        WEST,
        MID,
        EAST,
        EASTSEA
    }

    internal enum NORTH
    {
        PRM50,
        PRM60
    }

    internal enum COORDSYSTEM
    {
        GRS80,
        BESSEL
    }

    internal enum KMLFormat
    {
        NameIconLine,
        IconLine,
        Name,
        Icon,
        Line,
        None
    }

    internal enum homepage_table_id
    {
        gnss,
        tatalstation,
        mapping,
        build,
        infra,
        threeD,
        MMS,
        build2
    }
}
