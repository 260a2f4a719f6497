/*
 * Holds the in-memory road design model: horizontal data as element-table rows and PI lists tagged
 * with a spiral kind, and a vertical profile as a list of vertical elements kept in station order.
 * VerticalAlignment.Add sorts that list by each element's IntersectionPoint.Station and refreshes
 * StartStation and EndStation from its two ends. Each vertical element kind overrides
 * CopyAsVerticalElement to return a copy of its own type built from fresh point objects, and Apply
 * to move the stations it holds through a RestationData. Among the elements, only VerticalParabola
 * derives values, its intersection point and length, from its inputs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyteLin.DatabaseService.LandXML;

namespace SyteLin.DatabaseService.Database
{
  #region Horizontal Alignment Definition class

  /// <summary>
  /// One row of an element table holding start and end station, azimuth and coordinate, plus
  /// length, a direction value, radius R, spiral length L and the row's kind. All members are plain
  /// settable values, and nothing checks that start, end and length agree.
  /// </summary>
  public class Intersection
  {
    public double stnSt { get; set; }

    public double azimuthSt { get; set; }

    public Coordinate coorSt { get; set; }

    public int direction { get; set; }

    public double length { get; set; }

    public double stnEt { get; set; }

    public double azimuthEt { get; set; }

    public Coordinate coorEt { get; set; }

    /// <summary>
    /// Radius for circular curve
    /// </summary>
    public double R { get; set; }

    /// <summary>
    /// Spiral Length
    /// </summary>
    public double L { get; set; }

    /// <summary>
    /// Primary intersection type
    /// </summary>
    public IntersectionType type { get; set; }

    /// <summary>
    /// Copies each argument unchanged into the member of the same name. Several doubles sit next to
    /// each other in the argument list (type, start triple, direction, length, end triple, R, L),
    /// so swapping two of them still compiles.
    /// </summary>
    public Intersection(IntersectionType _type, double _stnSt, double _azimuthSt, Coordinate _coorSt, int _direction, double _length, double _stnEt, double _azimuthEt, Coordinate _coorEt, double _R, double _L)
    {
      this.type = _type;
      this.stnSt = _stnSt;
      this.azimuthSt = _azimuthSt;
      this.coorSt = _coorSt;
      this.direction = _direction;
      this.length = _length;
      this.stnEt = _stnEt;
      this.azimuthEt = _azimuthEt;
      this.coorEt = _coorEt;
      this.R = _R;
      this.L = _L;
    }
  }

  /// <summary>
  /// Kind of one element of the element table. The names after etc are the ones the computations
  /// (Clothoid, CubicalParabola) and the wizard use, given as the element they stand for.
  /// </summary>
  public enum IntersectionType
  {
    /// <summary>
    /// The aliases below reuse these six values, so Arc, Curve and bc all equal 3, and a switch or
    /// comparison cannot tell aliases apart. Turning an alias into text may give any name that
    /// shares its value.
    /// </summary>
    fline = 0,
    line = 1,
    btc = 2,
    bc = 3,
    ec = 4,
    etc = 5,
    // first straight
    Start = fline, StartLine = fline, None = fline, Straight2In = fline,
    // straight
    Plane = line, EndLine = line, All = line, CurveClose1 = line,
    // entry spiral from BTC
    BTC = btc, InCurve = btc, Transition_Start = btc, VerySpiralArcIn = btc,
    // circular arc from BC
    Middle = bc, Curve = bc, Arc = bc, CurveArc = bc,
    // exit spiral to ETC
    ETC = etc, OutCurve = etc, Transition_End = etc, SpiralArc = etc
  }

  #endregion

  #region Horizontal Alignment and Profile Model

  /// <summary>
  /// Pairs one spiral kind with the ordered PIs of a horizontal alignment. Both constructors start
  /// with an empty list, and the parameterless one uses Clothoid.
  /// </summary>
  public class HorizontalAlignmentPIs
  {
    public SpiralDefnType SpiralType { get; set; }
    public List<PI> IntersectionPoints { get; set; }

    public HorizontalAlignmentPIs()
    {
      SpiralType = SpiralDefnType.Clothoid;
      IntersectionPoints = new List<PI>();
    }

    public HorizontalAlignmentPIs(SpiralDefnType spiralType)
    {
      SpiralType = spiralType;
      IntersectionPoints = new List<PI>();
    }
  }

  public class PI
  {

    public enum PICurveType
    {
      StartPI,
      PI,
      Circular,
      SpiralArcSpiral,
      SpiralSpiral
    }

    public PICurveType CurveType { get; set; }
    public string KeyinMethod { get; set; }
    public Coordinate PICoordinate { get; set; }
    public double ArcRadius { get; set; }
    public double ArcLength { get; set; }
    public double SpiralInLength { get; set; }
    public double SpiralOutLength { get; set; }
    public string PICoordinatesFromPoint { get; set; }
    public double StartStation { get; set; }

    /// <summary>
    /// Only the coordinate is taken in. CurveType starts as PI and KeyinMethod as
    /// UserDefinedCoordinates, while radius, spiral lengths and StartStation stay 0 and
    /// PICoordinatesFromPoint stays null until set.
    /// </summary>
    public PI(Coordinate coord)
    {
      CurveType = PICurveType.PI;
      KeyinMethod = "UserDefinedCoordinates";
      PICoordinate = coord;
      ArcLength = 0.0;
    }
  }

  /// <summary>
  /// Clothoid has the value 0, so it is also what default(SpiralDefnType) and any unset field of
  /// this type hold.
  /// </summary>
  public enum SpiralDefnType
  {
    Clothoid = 0,
    Cubic,
    Bloss,
    KoreanCubicParabola,
    KoreanClothoid
  }

  #endregion

  #region Vertical Alignment Model

  public class VerticalAlignment
  {
    public double StartStation { get; set; }

    public double EndStation { get; set; }

    /// <summary>
    /// Outside code can only read this property, but it can still change the returned list
    /// directly, which bypasses the sorting and station refresh in Add.
    /// </summary>
    public List<VerticalElement> VerticalElements { get; private set; }

    public VerticalAlignment()
    {
      VerticalElements = new List<VerticalElement>();
    }

    /// <summary>
    /// Sets StartStation only. EndStation stays 0 until the first Add, which overwrites both.
    /// </summary>
    public VerticalAlignment(double startStn)
    {
      StartStation = startStn;
      VerticalElements = new List<VerticalElement>();
    }

    /// <summary>
    /// Appends the element, re-sorts the whole list by IntersectionPoint.Station, and takes
    /// StartStation and EndStation from the first and last entries. For example, adding stations
    /// 300 then 100 gives the order 100, 300, with start 100 and end 300. Every element needs a
    /// non-null IntersectionPoint. List.Sort is not stable, so elements at equal stations may
    /// change places.
    /// </summary>
    public void Add(VerticalElement vElem)
    {
      VerticalElements.Add(vElem);

      VerticalElements.Sort(new Comparison<VerticalElement>(
        delegate(VerticalElement ve1, VerticalElement ve2)
        {
          return ve1.IntersectionPoint.Station.CompareTo(ve2.IntersectionPoint.Station);
        }));

      this.StartStation = this.VerticalElements[0].IntersectionPoint.Station;
      this.EndStation = this.VerticalElements[this.VerticalElements.Count - 1].IntersectionPoint.Station;
    }

    public VerticalElement GetAt(int i)
    {
      return VerticalElements[i];
    }

    /// <summary>
    /// Keeps position i without re-sorting or updating StartStation and EndStation, so a
    /// replacement at another station can leave the order broken. i must be an existing index.
    /// </summary>
    public void ReplaceAt(int i, VerticalElement ve)
    {
      VerticalElements.RemoveAt(i);
      VerticalElements.Insert(i, ve);
    }

    /// <summary>
    /// Empties the list but leaves StartStation and EndStation at their last values.
    /// </summary>
    public void Clear()
    {
      this.VerticalElements.Clear();
    }

  }

  /// <summary>
  /// A mutable station/elevation pair. The Apply methods change Station in place, so every element
  /// that shares an instance sees the change.
  /// </summary>
  public class VerticalPointType
  {
    public double Station { get; set; }
    public double Elevation { get; set; }

    public VerticalPointType(double stn, double elv)
    {
      this.Station = stn;
      this.Elevation = elv;
    }

    /// <summary>
    /// Returns a new instance, which lets the copy methods below produce elements that share no
    /// point objects with the source.
    /// </summary>
    public VerticalPointType Copy()
    {
      return new VerticalPointType(this.Station, this.Elevation);
    }
  }

  #region Vertical Elements

  public enum VerticalKeyinMethodType
  {
    VPI = 0,
    StartAndEndPoints = 1
  }

  public class VerticalElement
  {
    public VerticalKeyinMethodType KeyinMethod { get; set; }
    public VerticalPointType IntersectionPoint { get; set; }
    public double GradeIn { get; set; }
    public double GradeOut { get; set; }

    /// <summary>
    /// Needs IntersectionPoint to be set, because it is copied through Copy().
    /// </summary>
    public virtual VerticalElement CopyAsVerticalElement()
    {
      return new VerticalElement()
      {
        GradeIn = this.GradeIn,
        GradeOut = this.GradeOut,
        IntersectionPoint = this.IntersectionPoint.Copy(),
        KeyinMethod = this.KeyinMethod
      };
    }

    /// <summary>
    /// Replaces the intersection station in place with the result of data.Calculate for it.
    /// Elevation and grades are left unchanged.
    /// </summary>
    public virtual void Apply(RestationData data)
    {
      this.IntersectionPoint.Station = data.Calculate(IntersectionPoint.Station);
    }
  }

  /// <summary>
  /// Base for curved elements. The start, end and sag/summit points are optional, which is why
  /// copying and Apply null-check them but not IntersectionPoint.
  /// </summary>
  public class VerticalElementArc : VerticalElement
  {
    public VerticalPointType StartPoint { get; set; }
    public VerticalPointType EndPoint { get; set; }
    public VerticalPointType SagSummitPoint { get; set; }
    public double KFactor { get; set; }

    public override VerticalElement CopyAsVerticalElement()
    {
      return new VerticalElementArc()
      {
        GradeIn = this.GradeIn,
        GradeOut = this.GradeOut,
        IntersectionPoint = this.IntersectionPoint.Copy(),
        KeyinMethod = this.KeyinMethod,
        StartPoint = this.StartPoint != null ? this.StartPoint.Copy() : null,
        EndPoint = this.EndPoint != null ? this.EndPoint.Copy() : null,
        SagSummitPoint = this.SagSummitPoint != null ? this.SagSummitPoint.Copy() : null,
        KFactor = this.KFactor
      };
    }

    /// <summary>
    /// Moves every station this element holds through data.Calculate, skipping points that are
    /// null.
    /// </summary>
    public override void Apply(RestationData data)
    {
      this.IntersectionPoint.Station = data.Calculate(IntersectionPoint.Station);

      if (this.StartPoint != null)
        this.StartPoint.Station = data.Calculate(this.StartPoint.Station);

      if (this.EndPoint != null)
        this.EndPoint.Station = data.Calculate(this.EndPoint.Station);

      if (this.SagSummitPoint != null)
        this.SagSummitPoint.Station = data.Calculate(this.SagSummitPoint.Station);
    }
  }
  #endregion

  #region VPI

  public class VerticalPoint : VerticalElement
  {
    /// <summary>
    /// With this overload both grades stay 0.
    /// </summary>
    public VerticalPoint(VerticalKeyinMethodType methodType, VerticalPointType intPnt)
    {
      this.KeyinMethod = methodType;
      this.IntersectionPoint = intPnt;
    }

    public VerticalPoint(VerticalKeyinMethodType methodType, VerticalPointType intPnt, double gradeIn, double gradeOut)
    {
      this.KeyinMethod = methodType;
      this.IntersectionPoint = intPnt;
      this.GradeIn = gradeIn;
      this.GradeOut = gradeOut;
    }

    public override VerticalElement CopyAsVerticalElement()
    {
      return new VerticalPoint(this.KeyinMethod, this.IntersectionPoint.Copy())
      {
        GradeIn = this.GradeIn,
        GradeOut = this.GradeOut
      };
    }

    public override void Apply(RestationData data)
    {
      this.IntersectionPoint.Station = data.Calculate(IntersectionPoint.Station);
    }
  }
  #endregion

  #region Vertical Arc

  public class VerticalArc : VerticalElementArc
  {
    public double Radius { get; set; }
    public double Length { get; set; }
    public VerticalPointType CenterPoint { get; set; }

    /// <summary>
    /// Assigns ve's IntersectionPoint by reference, so the arc and ve share one point and
    /// restationing either one moves both. The start and end points and other arc values are not
    /// taken from ve.
    /// </summary>
    public VerticalArc(VerticalElement ve)
    {
      this.KeyinMethod = ve.KeyinMethod;
      this.IntersectionPoint = ve.IntersectionPoint;
      this.GradeIn = ve.GradeIn;
      this.GradeOut = ve.GradeOut;
    }

    public VerticalArc(VerticalKeyinMethodType type, VerticalPointType intPnt)
    {
      this.KeyinMethod = type;
      this.IntersectionPoint = intPnt;
    }

    /// <summary>
    /// Leaves IntersectionPoint null. CopyAsVerticalElement and Apply both read it, so it must be
    /// assigned before either is called.
    /// </summary>
    public VerticalArc(VerticalKeyinMethodType type, VerticalPointType sPnt, VerticalPointType ePnt, double radius)
    {
      this.KeyinMethod = type;
      this.StartPoint = sPnt;
      this.EndPoint = ePnt;
      this.Radius = radius;
    }

    /// <summary>
    /// Also carries CenterPoint, Radius and Length, which VerticalElementArc has no fields for.
    /// </summary>
    public override VerticalElement CopyAsVerticalElement()
    {
      return new VerticalArc(this.KeyinMethod, this.IntersectionPoint.Copy())
      {
        GradeIn = this.GradeIn,
        GradeOut = this.GradeOut,
        StartPoint = this.StartPoint != null ? this.StartPoint.Copy() : null,
        EndPoint = this.EndPoint != null ? this.EndPoint.Copy() : null,
        SagSummitPoint = this.SagSummitPoint != null ? this.SagSummitPoint.Copy() : null,
        CenterPoint = this.CenterPoint != null ? this.CenterPoint.Copy() : null,
        KFactor = this.KFactor,
        Radius = this.Radius,
        Length = this.Length
      };
    }

    /// <summary>
    /// Same as the base arc, plus CenterPoint when it is present.
    /// </summary>
    public override void Apply(RestationData data)
    {
      this.IntersectionPoint.Station = data.Calculate(IntersectionPoint.Station);

      if (this.StartPoint != null)
        this.StartPoint.Station = data.Calculate(this.StartPoint.Station);

      if (this.EndPoint != null)
        this.EndPoint.Station = data.Calculate(this.EndPoint.Station);

      if (this.SagSummitPoint != null)
        this.SagSummitPoint.Station = data.Calculate(this.SagSummitPoint.Station);

      if (this.CenterPoint != null)
        this.CenterPoint.Station = data.Calculate(this.CenterPoint.Station);
    }
  }
  #endregion

  #region Symmetric Parabola

  /// <summary>
  /// A symmetric parabola whose intersection point lies halfway between its start and end stations.
  /// </summary>
  public class VerticalParabola : VerticalElementArc
  {
    public double Length { get; set; }

    public VerticalParabola(VerticalKeyinMethodType type, VerticalPointType intPnt)
    {
      this.KeyinMethod = type;
      this.IntersectionPoint = intPnt;
    }

    /// <summary>
    /// Stores the given points by reference and derives IntersectionPoint and Length.
    /// ePnt.Elevation and gradeOut play no part in the derivation, and KFactor is stored as given.
    /// </summary>
    public VerticalParabola(VerticalKeyinMethodType type, VerticalPointType sPnt, VerticalPointType ePnt, double gradeIn, double gradeOut, double kFactor)
    {
      this.KeyinMethod = type;
      this.StartPoint = sPnt;
      this.EndPoint = ePnt;
      this.KFactor = kFactor;
      this.GradeIn = gradeIn;
      this.GradeOut = gradeOut;

      //calculated
      double l = ePnt.Station - sPnt.Station;
      // If ePnt comes before sPnt, l is negative, so the intersection lands before the start and
      // Length is negative too.
      double lc = l / 2;
      // Elevation of the tangent intersection, on the incoming grade at mid-length. For example,
      // start at station 100 and elevation 10, end at station 300, gradeIn 0.02 and gradeOut -0.02:
      // l = 200, lc = 100, giving 10 + 2 = 12.
      double interElev = sPnt.Elevation + (gradeIn * lc);
      VerticalPointType intPnt = new VerticalPointType(sPnt.Station + lc, interElev);
      this.IntersectionPoint = intPnt;

      // Length is the full start-to-end span (200 in the example above), not the half-length lc.
      this.Length = l;
    }

    public override VerticalElement CopyAsVerticalElement()
    {
      return new VerticalParabola(this.KeyinMethod, this.IntersectionPoint.Copy())
      {
        GradeIn = this.GradeIn,
        GradeOut = this.GradeOut,
        StartPoint = this.StartPoint != null ? this.StartPoint.Copy() : null,
        EndPoint = this.EndPoint != null ? this.EndPoint.Copy() : null,
        SagSummitPoint = this.SagSummitPoint != null ? this.SagSummitPoint.Copy() : null,
        KFactor = this.KFactor,
        Length = this.Length
      };
    }

    public override void Apply(RestationData data)
    {
      this.IntersectionPoint.Station = data.Calculate(IntersectionPoint.Station);

      if (this.StartPoint != null)
        this.StartPoint.Station = data.Calculate(this.StartPoint.Station);

      if (this.EndPoint != null)
        this.EndPoint.Station = data.Calculate(this.EndPoint.Station);

      if (this.SagSummitPoint != null)
        this.SagSummitPoint.Station = data.Calculate(this.SagSummitPoint.Station);
    }
  }
  #endregion

  #region Asymmetric Parabola

  /// <summary>
  /// A parabola with separate lengths before and after the intersection. Nothing here derives the
  /// lengths or the points from each other.
  /// </summary>
  public class VerticalAsymmetricParabola : VerticalElementArc
  {
    public double LengthIn { get; set; }
    public double LengthOut { get; set; }

    /// <summary>
    /// Sets only the method and the intersection point; lengths, grades and the other points stay
    /// at their defaults.
    /// </summary>
    public VerticalAsymmetricParabola(VerticalKeyinMethodType type, VerticalPointType intPnt)
    {
      this.KeyinMethod = type;
      this.IntersectionPoint = intPnt;
    }

    public override VerticalElement CopyAsVerticalElement()
    {
      return new VerticalAsymmetricParabola(this.KeyinMethod, this.IntersectionPoint.Copy())
      {
        GradeIn = this.GradeIn,
        GradeOut = this.GradeOut,
        StartPoint = this.StartPoint != null ? this.StartPoint.Copy() : null,
        EndPoint = this.EndPoint != null ? this.EndPoint.Copy() : null,
        SagSummitPoint = this.SagSummitPoint != null ? this.SagSummitPoint.Copy() : null,
        KFactor = this.KFactor,
        LengthIn = this.LengthIn,
        LengthOut = this.LengthOut
      };
    }

    public override void Apply(RestationData data)
    {
      this.IntersectionPoint.Station = data.Calculate(IntersectionPoint.Station);

      if (this.StartPoint != null)
        this.StartPoint.Station = data.Calculate(this.StartPoint.Station);

      if (this.EndPoint != null)
        this.EndPoint.Station = data.Calculate(this.EndPoint.Station);

      if (this.SagSummitPoint != null)
        this.SagSummitPoint.Station = data.Calculate(this.SagSummitPoint.Station);
    }
  }
  #endregion

  #endregion

}
