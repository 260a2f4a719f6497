/*
 * Base style contract whose only member is a type tag naming a point, polyline or polygon style.
 */
using System;
using NorteZa.Base;

namespace NorteZa.Style
{
    public enum StyleType
    {
        NotType = 0,
        PointStyle = 1,
        PolylineStyle = 2,
        PolygonStyle = 3
    }

    public interface IStyle : INorteZaPtr
    {
        StyleType Type
        {
            get;
        }
    }
}
