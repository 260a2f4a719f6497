/*
 * Three enums with explicit values starting at zero: turn sense, curve type, and object state.
 */
namespace SyteLin.DatabaseService.LandXML
{
  public enum Clockwise
  {
    cw = 0,
    ccw = 1
  }

  public enum CurveType
  {
    arc = 0,
    chord = 1
  }

  public enum StateType
  {
    abandoned = 0,
    destroyed = 1,
    existing = 2,
    proposed = 3
  }
}
