/*
 * Declares, without implementing, the queries a measured path answers: pivot, length and range,
 * position, tangent or point at a distance, and distances found from a direction or a projected
 * point.
 */
using SyteLin.DatabaseService.LandXML;

namespace SyteLin.DatabaseService.Database
{
  interface Ruler
  {
    Vec2Arrow Pivot { get; }
    double Length { get; }
    double Start { get; }
    double End { get; }
    Coordinate GetPosition(double distance);
    Coordinate GetTangent(double distance);
    Vec2Arrow GetPoint(double distance);
    double GetDistanceToPointOfTangent(Coordinate dir);
    double GetDistanceToProjectedPointOf(Coordinate pos);
    double GetDistanceToProjectedPointOf(Coordinate pos, Coordinate dir);

  }
}
