/*
 * Defines the data kept for tunnel cross-section templates. Straight segments (TunnelLine) and
 * arcs (TunnelArc) share an empty base type, so both can sit in a TemplateSurface's ordered
 * Elements list. A TemplateRecord is a named list of such surfaces. TemplatePositioning records
 * which named template applies at which station, one per station and sorted by station, using the
 * same replace-then-sort rule as AlignmentOffset. ComputeStartPoint derives a surface's start
 * point from its first element, so it must run after that element order is final.
 */
using System;
using System.Collections.Generic;

namespace SyteLin.DatabaseService.Tunnel
{
    /// <summary>
    /// This base class has no members; ComputeStartPoint tells lines and arcs apart with type
    /// checks.
    /// </summary>
    public class TemplateRecordEntity
    {
        public TemplateRecordEntity()
        { }
    }
    /// <summary>
    /// 템플릿 파일 저장을 위한 직선 기초 자료구조 정의.
    /// </summary>
    public class TunnelLine : TemplateRecordEntity
    {
        private Point2D startPoint;
        private Point2D endPoint;
        private double horizontalDist;
        private double verticalDist;
        private double grade;
        private double hOffset;
        private double vOffset;

        public Point2D StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }

        public Point2D EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        public double HorizontalDist
        {
            get { return horizontalDist; }
            set { horizontalDist = value; }
        }

        public double VerticalDist
        {
            get { return verticalDist; }
            set { verticalDist = value; }
        }

        public double Grade
        {
            get { return grade; }
            set { grade = value; }
        }

        public double HOffset
        {
            get { return hOffset; }
            set { hOffset = value; }
        }

        public double VOffset
        {
            get { return vOffset; }
            set { vOffset = value; }
        }

        /// <summary>
        /// Only the two endpoints are set here; HorizontalDist, VerticalDist, Grade, HOffset and
        /// VOffset stay 0 until they are assigned.
        /// </summary>
        public TunnelLine(Point2D startPoint, Point2D endPoint)
        {
            this.startPoint = startPoint;
            this.endPoint = endPoint;
        }
    }

    /// <summary>
    /// 템플릿 파일 저장을 위한 원호 기초 자료구조 정의. 각도는 도(degree), x축에서 반시계 방향.
    /// </summary>
    public class TunnelArc : TemplateRecordEntity
    {
        public Point2D StartPoint { get; set; }
        public Point2D Center { get; set; }
        public double Radius { get; set; }
        public double EndAngle { get; set; }
        public double StartAngle { get; set; }

        /// <summary>
        /// 파일의 DeltaAngle: 시작각에서 끝각까지 시계 방향으로 돈 각도 (0 이상 360 미만).
        /// </summary>
        public double DeltaAngle
        {
            // Worked example: StartAngle 30, EndAngle 300 gives 30 - 300 = -270, plus 360 = 90;
            // StartAngle 300, EndAngle 30 gives 270; equal angles give 0. The result stays within
            // 0 to 360 only when both angles lie in that range.
            get { return StartAngle - EndAngle < 0 ? StartAngle - EndAngle + 360 : StartAngle - EndAngle; }
        }

        /// <summary>
        /// The parameter order is endAngle before startAngle, and StartPoint is not set by this
        /// constructor.
        /// </summary>
        public TunnelArc(Point2D center, double radius, double endAngle, double startAngle)
        {
            Center = center;
            Radius = radius;
            EndAngle = endAngle;
            StartAngle = startAngle;
        }
    }

    public class TemplatePositioning
    {
        public enum TemplateApplyMethodType
        {
            Perpendicular,
            Vertical
        }
        public TemplateApplyMethodType TemplateApplyMethod { get; set; }

        public List<ApplyTemplate> ApplyTemplates { get; private set; }

        public TemplatePositioning()
        {
            // New positionings default to Perpendicular.
            this.TemplateApplyMethod = TemplatePositioning.TemplateApplyMethodType.Perpendicular;
            this.ApplyTemplates = new List<ApplyTemplate>();
        }
        public void Add(ApplyTemplate applyTemplate)
        {
            // Stations are compared with exact double equality, so an equal station replaces the
            // earlier template and any other value adds a new entry.
            ApplyTemplate find = this.ApplyTemplates.Find(tmp => { return tmp.Station == applyTemplate.Station; });
            if (find != null)
            {
                this.ApplyTemplates.Remove(find);
            }
            this.ApplyTemplates.Add(applyTemplate);
            // Re-sorting after each add keeps ApplyTemplates ascending by station.
            this.ApplyTemplates.Sort((at1, at2) => { return at1.Station.CompareTo(at2.Station); });
        }
    }
    public class ApplyTemplate
    {
        public class Surface
        {
            public string SurfaceName { get; private set; }
            public bool SurfaceUsed { get; private set; }
            public Surface(string surfaceName,bool surfaceUsed)
            {
                SurfaceName = surfaceName;
                SurfaceUsed = surfaceUsed;
            }
            public Surface Copy()
            {
                return new Surface(SurfaceName, SurfaceUsed);
            }
        }

        public double Station { get; set; }
        public string Name { get; private set; }
        public List<Surface> Surfaces { get; private set; }
        /// <summary>
        /// Starts at 0, and nothing here checks it against the number of Surfaces.
        /// </summary>
        public int UsedSurfaceIndex { get; set; }
        public ApplyTemplate(double station,string name)
        {
            this.Station = station;
            this.Name = name;
            this.Surfaces = new List<Surface>();
            this.UsedSurfaceIndex = 0;
        }
        /// <summary>
        /// The copy gets its own Surfaces list with a new Surface object for each entry, so
        /// changing the copy's list leaves the source unchanged.
        /// </summary>
        public ApplyTemplate Copy()
        {
            ApplyTemplate tmp = new ApplyTemplate(this.Station, this.Name);

            foreach(Surface s in this.Surfaces)
            {
                tmp.Surfaces.Add(s.Copy());
            }
            tmp.UsedSurfaceIndex = this.UsedSurfaceIndex;
            return tmp;
        }
    }

    public class TemplateRecord
    {
        private string name;
        private List<TemplateSurface> templateSurfaces;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<TemplateSurface> TemplateSurfaces
        {
            get { return templateSurfaces; }
            set { templateSurfaces = value; }
        }

        public TemplateRecord(string name)
        {
            this.name = name;
            this.templateSurfaces = new List<TemplateSurface>();
        }
    }

    public class TemplateSurface
    {
        private string name;
        private Point2D templateStartPoint;
        private List<TemplateRecordEntity> elements;

        public const string DummySurfaceName = "숏크리트";
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Point2D TemplateStartPoint
        {
            get { return templateStartPoint; }
            set { templateStartPoint = value; }
        }

        /// <summary>
        /// There is no setter, but callers can still change the returned list directly, as well as
        /// through AddElement, ReplaceElementAt and RemoveElementAt.
        /// </summary>
        public List<TemplateRecordEntity> Elements
        {
            get { return elements; }
        }

        public TemplateSurface(string name)
        {
            this.name = name;
            this.templateStartPoint = new Point2D();
            this.elements = new List<TemplateRecordEntity>();
        }

        public void AddElement(TemplateRecordEntity ent)
        {
            this.elements.Add(ent);
        }

        /// <summary>
        /// Returns false when i is Count or greater. A negative i passes the check and makes the
        /// List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public bool ReplaceElementAt(int i, TemplateRecordEntity ent)
        {
            if (i < this.elements.Count)
            {
                this.elements[i] = ent;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// An out-of-range index throws ArgumentOutOfRangeException from List.RemoveAt.
        /// </summary>
        public void RemoveElementAt(int index)
        {
            this.elements.RemoveAt(index);
        }

        /// <summary>
        /// Reverses in place, so the first element changes and ComputeStartPoint has to be called
        /// again to match.
        /// </summary>
        public void ReverseElemetOrder()
        {
            this.elements.Reverse();
        }

        /// <summary>
        /// With no elements, the earlier TemplateStartPoint is left as it was. A first element that
        /// is neither an arc nor a line also leaves it unchanged.
        /// </summary>
        public void ComputeStartPoint()
        {
            if (this.elements.Count > 0)
            {
                // 첫번째 element
                TemplateRecordEntity ent = this.elements[0];
                if (ent is TunnelArc)
                {
                    TunnelArc arc = ent as TunnelArc;

                    // 라디안
                    double rad = arc.EndAngle * Math.PI / 180.0;
                    // The arc's start point is taken at EndAngle. Example: center (0,0), radius 5
                    // and EndAngle 90 give about (0,5).
                    double x = arc.Radius * Math.Cos(rad);
                    double y = arc.Radius * Math.Sin(rad);
                    this.templateStartPoint = new Point2D(arc.Center.X + x, arc.Center.Y + y);
                }
                else if (ent is TunnelLine)
                {
                    TunnelLine line = ent as TunnelLine;
                    // The surface stores the line's own StartPoint value directly.
                    this.templateStartPoint = line.StartPoint;
                }
            }
        }
    }
}
