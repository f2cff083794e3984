// Stand-in for AutoCAD's .NET API (Autodesk.AutoCAD.DatabaseServices: entities, curves, regions, text, dimensions): a plain replacement so obsaNex builds and runs without AutoCAD.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum TextHorizontalMode
    {
        TextLeft = 0, TextRight = 2, TextMid = 4
    }

    public enum TextVerticalMode
    {
        TextBase = 0, TextVerticalMid = 2
    }

    public enum AttachmentPoint
    {
        BottomLeft = 7
    }

    public enum BooleanOperationType
    {
        BoolSubtract = 2
    }

    public abstract class Entity : DBObject
    {
        public int ColorIndex { get; set; } = 256;
        public LineWeight LineWeight { get; set; } = LineWeight.ByLayer;

        /// <summary>
        /// Entities without their own extents throw InvalidOperationException in this stub. AutoCAD
        /// measures every drawable entity and reports a missing extent as
        /// Autodesk.AutoCAD.Runtime.Exception with eInvalidExtents, so catch blocks written for
        /// that type do not see this one.
        /// </summary>
        public virtual Extents3d GeometricExtents => throw new InvalidOperationException("eInvalidExtents");

        /// <summary>
        /// Entity types without an override cannot be transformed in this stub and throw
        /// NotSupportedException, whereas AutoCAD transforms any entity.
        /// </summary>
        public virtual void TransformBy(Matrix3d transform) => throw new NotSupportedException();

        internal static Extents3d ExtentsOf(IEnumerable<Point3d> points)
        {
            Extents3d? extents = null;
            foreach (Point3d p in points)
            {
                Extents3d e = extents ?? new Extents3d(p, p);
                e.AddPoint(p);
                extents = e;
            }
            return extents ?? throw new InvalidOperationException("eInvalidExtents");
        }
    }

    // Curves lie in the XY plane of the stand-in; arcs are turned into points (Points) for extents and regions.
    public abstract class Curve : Entity
    {
        /// <summary>
        /// AutoCAD treats arcs and circles exactly, but this stub samples them at 3600 segments per
        /// full turn. Their extents, and the areas and centroids of regions built from them, are
        /// therefore those of polygons and can fall slightly short.
        /// </summary>
        internal const int SegmentsPerTurn = 3600;

        public virtual Point3d StartPoint
        {
            get => Points()[0];
            set => throw new NotSupportedException();
        }

        public virtual Point3d EndPoint
        {
            get => Points()[^1];
            set => throw new NotSupportedException();
        }

        public virtual bool Closed
        {
            get => false;
            set => throw new NotSupportedException();
        }

        public abstract double EndParam { get; }
        public abstract double GetDistanceAtParameter(double param);

        public override Extents3d GeometricExtents => ExtentsOf(Points());

        // The curve as points from start to end, arcs at SegmentsPerTurn; the ends are exact.
        internal abstract List<Point3d> Points();

        internal static List<Point3d> ArcPoints(Point3d center, double radius, double startAngle, double sweep)
        {
            int n = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / (2 * Math.PI) * SegmentsPerTurn));
            List<Point3d> points = new List<Point3d>(n + 1);
            for (int i = 0; i <= n; i++)
            {
                double a = startAngle + sweep * i / n;
                points.Add(new Point3d(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a), center.Z));
            }
            return points;
        }
    }

    public class Line : Curve
    {
        private Point3d start, end;

        public Line(Point3d start, Point3d end)
        {
            this.start = start;
            this.end = end;
        }

        public override Point3d StartPoint
        {
            get => start;
            set => start = value;
        }

        public override Point3d EndPoint
        {
            get => end;
            set => end = value;
        }

        public double Length => start.DistanceTo(end);
        public override double EndParam => Length;
        public override double GetDistanceAtParameter(double param) => param;

        public override void TransformBy(Matrix3d transform)
        {
            start = transform.Apply(start);
            end = transform.Apply(end);
        }

        internal override List<Point3d> Points() => new List<Point3d> { start, end };
    }

    public class Arc : Curve
    {
        private double startAngle, endAngle;

        // Angles in radians; the arc runs counter-clockwise from start to end.
        public Arc(Point3d center, double radius, double startAngle, double endAngle)
        {
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Point3d Center { get; set; }
        public double Radius { get; set; }

        public double StartAngle
        {
            get => startAngle;
            set => startAngle = Normalize(value);
        }

        public double EndAngle
        {
            get => endAngle;
            set => endAngle = Normalize(value);
        }

        public override double EndParam => endAngle > startAngle ? endAngle : endAngle + 2 * Math.PI;
        public override double GetDistanceAtParameter(double param) => Radius * (param - startAngle);

        public override void TransformBy(Matrix3d transform)
        {
            double a = transform.Angle, s = startAngle, e = EndParam;
            Center = transform.Apply(Center);
            Radius *= transform.ScaleFactor;
            StartAngle = s + a;
            EndAngle = e + a;
        }

        internal override List<Point3d> Points() => ArcPoints(Center, Radius, startAngle, EndParam - startAngle);

        private static double Normalize(double angle)
        {
            angle %= 2 * Math.PI;
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }

    public class Circle : Curve
    {
        // The stand-in keeps circles in the XY plane: the normal is not kept.
        public Circle(Point3d center, Vector3d normal, double radius)
        {
            Center = center;
            Radius = radius;
        }

        public Point3d Center { get; set; }
        public double Radius { get; set; }

        public override bool Closed
        {
            get => true;
        }

        public override double EndParam => 2 * Math.PI;
        public override double GetDistanceAtParameter(double param) => Radius * param;

        public override void TransformBy(Matrix3d transform)
        {
            Center = transform.Apply(Center);
            Radius *= transform.ScaleFactor;
        }

        internal override List<Point3d> Points() => ArcPoints(Center, Radius, 0, 2 * Math.PI);
    }

    // Lightweight polyline at elevation 0 of straight segments; bulges and widths are not kept.
    public class Polyline : Curve
    {
        private List<Point2d> vertices;
        private bool closed;

        public Polyline() : this(0)
        {
        }

        public Polyline(int vertices)
        {
            this.vertices = new List<Point2d>(vertices);
        }

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth) => vertices.Insert(index, pt);

        public int NumberOfVertices => vertices.Count;
        public Point3d GetPoint3dAt(int index) => new Point3d(vertices[index].X, vertices[index].Y, 0);

        public override bool Closed
        {
            get => closed;
            set => closed = value;
        }

        public override double EndParam => Math.Max(0, closed ? vertices.Count : vertices.Count - 1);

        public override double GetDistanceAtParameter(double param)
        {
            double distance = 0;
            for (int i = 0; i < EndParam && i < param; i++)
            {
                // Segment i runs from vertex i to the next.
                double length = vertices[i].GetDistanceTo(vertices[(i + 1) % vertices.Count]);
                distance += length * Math.Min(1, param - i);
            }
            return distance;
        }

        public override void TransformBy(Matrix3d transform)
        {
            for (int i = 0; i < vertices.Count; i++)
            {
                Point3d p = transform.Apply(GetPoint3dAt(i));
                vertices[i] = new Point2d(p.X, p.Y);
            }
        }

        public override object Clone()
        {
            Polyline copy = (Polyline)base.Clone();
            copy.vertices = new List<Point2d>(vertices);
            return copy;
        }

        internal override List<Point3d> Points()
        {
            List<Point3d> points = new List<Point3d>();
            for (int i = 0; i < EndParam; i++)
            {
                points.Add(GetPoint3dAt(i));
            }
            if (vertices.Count > 0)
            {
                points.Add(GetPoint3dAt(closed ? 0 : vertices.Count - 1));
            }
            return points;
        }
    }

    public struct RegionAreaProperties
    {
        public double Area { get; internal set; }
        public Point2d Centroid { get; internal set; }
        public Point2d MomentsOfInertia { get; internal set; }
        public double ProductOfInertia { get; internal set; }
        public Point2d MinPoint { get; internal set; }
        public Point2d MaxPoint { get; internal set; }
    }

    // Loops are kept as points in the XY plane: outer loops counter-clockwise, holes clockwise,
    // so Green's theorem over all loops gives the net figures.
    public class Region : Entity
    {
        private List<Point2d[]> loops = new List<Point2d[]>();

        public Region()
        {
        }

        public static DBObjectCollection CreateFromCurves(DBObjectCollection curves)
        {
            DBObjectCollection regions = new DBObjectCollection();
            List<List<Point3d>> pieces = new List<List<Point3d>>();
            foreach (DBObject obj in curves)
            {
                // Bad input throws a plain System.Exception carrying the text eInvalidInput, where
                // AutoCAD throws Autodesk.AutoCAD.Runtime.Exception with that error status.
                Curve curve = obj as Curve ?? throw new Exception("eInvalidInput");
                if (curve.Closed)
                {
                    regions.Add(FromLoop(curve.Points()));
                }
                else
                {
                    pieces.Add(curve.Points());
                }
            }
            while (pieces.Count > 0)
            {
                List<Point3d> chain = pieces[0];
                pieces.RemoveAt(0);
                while (!Near(chain[0], chain[^1]))
                {
                    int i = pieces.FindIndex(p => Near(p[0], chain[^1]) || Near(p[^1], chain[^1]));
                    if (i < 0)
                    {
                        throw new Exception("eInvalidInput");
                    }
                    List<Point3d> next = pieces[i];
                    pieces.RemoveAt(i);
                    if (!Near(next[0], chain[^1]))
                    {
                        next.Reverse();
                    }
                    chain.AddRange(next.Skip(1));
                }
                regions.Add(FromLoop(chain));
            }
            return regions;
        }

        // Subtract keeps the other's loops as holes (assumed inside).
        public void BooleanOperation(BooleanOperationType operation, Region otherRegion)
        {
            switch (operation)
            {
                case BooleanOperationType.BoolSubtract:
                    loops.AddRange(otherRegion.loops.Select(l => Enumerable.Reverse(l).ToArray()));
                    break;
                // AutoCAD can also unite and intersect regions with BoolUnite and BoolIntersect.
                // This stub's enum lacks those members, and any value other than BoolSubtract
                // throws NotSupportedException here.
                default:
                    throw new NotSupportedException(operation.ToString());
            }
            otherRegion.loops = new List<Point2d[]>();
        }

        public double Area => Properties(loops, Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis).Area;

        public RegionAreaProperties AreaProperties(ref Point3d origin, ref Vector3d xAxis, ref Vector3d yAxis) => Properties(loops, origin, xAxis, yAxis);

        public override Extents3d GeometricExtents => ExtentsOf(loops.SelectMany(l => l).Select(p => new Point3d(p.X, p.Y, 0)));

        public override void TransformBy(Matrix3d transform)
        {
            loops = loops.Select(loop => loop.Select(p => transform.Apply(new Point3d(p.X, p.Y, 0))).Select(p => new Point2d(p.X, p.Y)).ToArray()).ToList();
        }

        public override object Clone()
        {
            Region copy = (Region)base.Clone();
            copy.loops = loops.Select(l => (Point2d[])l.Clone()).ToList();
            return copy;
        }

        private static bool Near(Point3d a, Point3d b) => a.DistanceTo(b) <= 1e-6;

        private static Region FromLoop(List<Point3d> points)
        {
            if (points.Count > 1 && Near(points[0], points[^1]))
            {
                points.RemoveAt(points.Count - 1);
            }
            Point2d[] loop = points.Select(p => new Point2d(p.X, p.Y)).ToArray();
            Region region = new Region();
            region.loops.Add(Properties(new[] { loop }, Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis).Area < 0 ? Enumerable.Reverse(loop).ToArray() : loop);
            return region;
        }

        // Green's theorem over the polygon edges, in the system (origin, x, y).
        private static RegionAreaProperties Properties(IEnumerable<Point2d[]> loops, Point3d origin, Vector3d xAxis, Vector3d yAxis)
        {
            Vector3d ux = xAxis.GetNormal(), uy = yAxis.GetNormal();
            double a = 0, sx = 0, sy = 0, ixx = 0, iyy = 0, ixy = 0;
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Point2d[] loop in loops)
            {
                Point2d[] local = loop.Select(p =>
                {
                    Vector3d v = new Point3d(p.X, p.Y, 0) - origin;
                    return new Point2d(v.DotProduct(ux), v.DotProduct(uy));
                }).ToArray();
                for (int i = 0; i < local.Length; i++)
                {
                    Point2d p = local[i], q = local[(i + 1) % local.Length];
                    double c = p.X * q.Y - q.X * p.Y;
                    a += c;
                    sx += (p.X + q.X) * c;
                    sy += (p.Y + q.Y) * c;
                    ixx += (p.Y * p.Y + p.Y * q.Y + q.Y * q.Y) * c;
                    iyy += (p.X * p.X + p.X * q.X + q.X * q.X) * c;
                    ixy += (p.X * q.Y + 2 * p.X * p.Y + 2 * q.X * q.Y + q.X * p.Y) * c;
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                }
            }
            a /= 2;
            ixx /= 12;
            iyy /= 12;
            ixy /= 24;
            double cx = a == 0 ? 0 : sx / 6 / a, cy = a == 0 ? 0 : sy / 6 / a;
            bool empty = minX > maxX;
            return new RegionAreaProperties
            {
                Area = a,
                Centroid = new Point2d(cx, cy),
                MomentsOfInertia = new Point2d(ixx, iyy),
                ProductOfInertia = ixy,
                MinPoint = empty ? Point2d.Origin : new Point2d(minX, minY),
                MaxPoint = empty ? Point2d.Origin : new Point2d(maxX, maxY)
            };
        }
    }

    public class DBText : Entity
    {
        public Point3d Position { get; set; }
        public Point3d AlignmentPoint { get; set; }
        public string TextString { get; set; } = "";
        public double Height { get; set; }
        public double WidthFactor { get; set; } = 1;
        public TextHorizontalMode HorizontalMode { get; set; }
        public TextVerticalMode VerticalMode { get; set; }

        // The stand-in does not measure text: its extents are its insertion point.
        public override Extents3d GeometricExtents => new Extents3d(Position, Position);

        /// <summary>
        /// The stub's DBText keeps no rotation, so a rotating transform moves its points but leaves
        /// the text unturned. In AutoCAD, DBText.Rotation turns with the transform.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            Position = transform.Apply(Position);
            AlignmentPoint = transform.Apply(AlignmentPoint);
            Height *= transform.ScaleFactor;
        }
    }

    public class BlockReference : Entity
    {
        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public Point3d Position { get; set; }
        public ObjectId BlockTableRecord { get; set; }
        public string Name => ((BlockTableRecord)BlockTableRecord.GetObject(OpenMode.ForRead)).Name;
        public double Rotation { get; set; }

        // The block's entities placed by this reference (origin to Position, turned by Rotation).
        public override Extents3d GeometricExtents
        {
            get
            {
                BlockTableRecord block = (BlockTableRecord)BlockTableRecord.GetObject(OpenMode.ForRead);
                // The placement carries no scale, whereas AutoCAD's BlockTransform also applies
                // the reference's ScaleFactors.
                Matrix3d place = Matrix3d.Displacement(Position - block.Origin) * Matrix3d.Rotation(Rotation, Vector3d.ZAxis, block.Origin);
                List<Point3d> corners = new List<Point3d>();
                foreach (ObjectId id in block)
                {
                    Entity copy = (Entity)id.Target.Clone();
                    copy.TransformBy(place);
                    corners.Add(copy.GeometricExtents.MinPoint);
                    corners.Add(copy.GeometricExtents.MaxPoint);
                }
                return ExtentsOf(corners.Count > 0 ? corners : new List<Point3d> { Position });
            }
        }

        /// <summary>
        /// Only Position and Rotation follow the transform, so a scaling transform leaves the
        /// reference at the block's own size. AutoCAD scales the reference with the transform.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            Position = transform.Apply(Position);
            Rotation += transform.Angle;
        }
    }

    public abstract class Dimension : Entity
    {
        public string DimensionText { get; set; } = "";
        public Point3d TextPosition { get; set; }

        // In AutoCAD these three live on AlignedDimension/RotatedDimension; the stand-in keeps them
        // on Dimension because obsaNex's MTerrainFactor reads them there.
        public Point3d XLine1Point { get; set; }
        public Point3d XLine2Point { get; set; }
        public Point3d DimLinePoint { get; set; }

        /// <summary>
        /// Extents span only the two extension-line points and the dimension-line point, whereas
        /// AutoCAD's extents also take in the text and arrowheads.
        /// </summary>
        public override Extents3d GeometricExtents => ExtentsOf(new[] { XLine1Point, XLine2Point, DimLinePoint });

        public override void TransformBy(Matrix3d transform)
        {
            XLine1Point = transform.Apply(XLine1Point);
            XLine2Point = transform.Apply(XLine2Point);
            DimLinePoint = transform.Apply(DimLinePoint);
            TextPosition = transform.Apply(TextPosition);
        }
    }
}
