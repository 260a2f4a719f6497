/*
 * Concrete horizontal road elements: a circular arc and entry and exit spirals, each built from
 * length, radius, start azimuth in radians and turn direction. Each constructor fills the base's
 * KeyinMethod, Length and StartAzimuth_Rad.
 */
using SyteLin.DatabaseService.LandXML;
using System;

namespace SyteLin.DatabaseService.Database
{
  public class RoadArc : RoadEntity
  {
    public DirectionType Direction { get; set; }
    public double Radius { get; set; }
    public double Angle_Deg { get; set; }
    public RoadArc(double length, double radius, double startAzimuth_Rad, DirectionType direction)
    {
      KeyinMethod= "RadiusAndLength";
      Length= length;
      Radius = radius;
      StartAzimuth_Rad = startAzimuth_Rad;
      Direction = direction;
      // The angle is the share of a full circle that the length covers: length 50 on radius 100
      // gives 360·50/628.32 ≈ 28.65°. A radius of 0 yields an infinite or NaN angle.
      Angle_Deg = 360.0 * length / (2.0 * Math.PI * radius);
    }

  }

  public class EntrySpiral : RoadEntity
  {
    public DirectionType Direction { get; set; }
    public double StartRadius { get; set; }
    public double EndRadius { get; set; }
    public EntrySpiral(double length, double radius, double startAzimuth_Rad, DirectionType direction)
    {
      KeyinMethod = "RadiusAndLength";
      Length = length;
      // Only EndRadius is set, so StartRadius stays 0; ExitSpiral does the reverse.
      EndRadius = radius;
      StartAzimuth_Rad = startAzimuth_Rad;
      Direction = direction;
    }
  }
  public class ExitSpiral : RoadEntity
  {
    public DirectionType Direction { get; set; }
    public double StartRadius { get; set; }
    public double EndRadius { get; set; }
    public ExitSpiral(double length, double radius, double startAzimuth_Rad, DirectionType direction)
    {
      KeyinMethod = "RadiusAndLength";
      Length = length;
      StartRadius = radius;
      StartAzimuth_Rad = startAzimuth_Rad;
      Direction = direction;
    }
  }

  public enum DirectionType
  {
    Right = 1,
    Left = -1,
  }
}
