using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace obsaNex
{
    /// <summary>
    /// Drawing helpers shared by the models: each adds its entity to the model's DrawingEntities.
    /// </summary>
    public partial class BaseModel
    {
        /// <summary>
        /// The list a model's drawing goes into; a drawing model hands on its Entities.
        /// </summary>
        protected virtual List<Entity> DrawingEntities => null;

        /// <summary>
        /// A polyline segment from start to end.
        /// </summary>
        protected Polyline PlineArc(Point3d start, Point3d end)
        {
            return Plines(new List<Point3d> { start, end });
        }

        /// <summary>
        /// An open polyline through the points.
        /// </summary>
        protected Polyline Plines(List<Point3d> points)
        {
            var polyline = new Polyline();
            for (int i = 0; i < points.Count; i++)
            {
                polyline.AddVertexAt(i, new Point2d(points[i].X, points[i].Y), 0, 0, 0);
            }
            DrawingEntities.Add(polyline);
            return polyline;
        }

        /// <summary>
        /// A horizontal text of the drawing's font size at position, added to parent's drawing.
        /// </summary>
        protected static WordExtent HorizonWord(BaseModel parent, Point3d position, string text, TextHorizontalMode horizontalMode, TextVerticalMode verticalMode, eTextStyleType style)
        {
            double height = eParameter.eHorFontSize * Bsc.xScale;
            parent.DrawingEntities.Add(new DBText
            {
                Position = position,
                AlignmentPoint = position,
                TextString = text,
                Height = height,
                WidthFactor = TextWidth.Factor(style),
                HorizontalMode = horizontalMode,
                VerticalMode = verticalMode,
            });
            var extent = new WordExtent();
            double x = 0;
            foreach (char c in text)
            {
                x += TextWidth.Of(c.ToString(), height, style);
                extent.X.Add((int)Math.Ceiling(x));
            }
            return extent;
        }

        /// <summary>
        /// Shows the drawing's curves in CADImage: lines, polylines, arcs and circles (texts are
        /// left out), y upwards, scaled to fit CADImageWidth × CADImageHeight pixels (400 × 300
        /// when unset) at that DPI (96 when unknown).
        /// </summary>
        public void DrawCADImage(double dpiX, double dpiY)
        {
            static System.Windows.Point P(Point3d point) => new System.Windows.Point(point.X, point.Y);
            var geometry = new GeometryGroup();
            foreach (Entity entity in DrawingEntities)
            {
                switch (entity)
                {
                    case Line line:
                        geometry.Children.Add(new LineGeometry(P(line.StartPoint), P(line.EndPoint)));
                        break;
                    case Polyline polyline:
                        var points = Enumerable.Range(0, polyline.NumberOfVertices).Select(i => P(polyline.GetPoint3dAt(i))).ToList();
                        var figure = new PathFigure(points[0], points.Skip(1).Select(p => new LineSegment(p, true)), polyline.Closed);
                        geometry.Children.Add(new PathGeometry(new[] { figure }));
                        break;
                    case Arc arc:
                        // Angles run from x towards y: clockwise in WPF's y-down units, before the flip below.
                        bool isLargeArc = (arc.EndAngle - arc.StartAngle + 2 * Math.PI) % (2 * Math.PI) > Math.PI;
                        var segment = new ArcSegment(P(arc.EndPoint), new Size(arc.Radius, arc.Radius), 0, isLargeArc, SweepDirection.Clockwise, true);
                        geometry.Children.Add(new PathGeometry(new[] { new PathFigure(P(arc.StartPoint), new[] { segment }, false) }));
                        break;
                    case Circle circle:
                        geometry.Children.Add(new EllipseGeometry(P(circle.Center), circle.Radius, circle.Radius));
                        break;
                }
            }
            Rect bounds = geometry.Bounds;
            if (bounds.IsEmpty)
            {
                CADImage = null;
                return;
            }
            double width = (CADImageWidth > 0 ? CADImageWidth : 400) * 96 / (dpiX > 0 ? dpiX : 96);
            double height = (CADImageHeight > 0 ? CADImageHeight : 300) * 96 / (dpiY > 0 ? dpiY : 96);
            double scale = Math.Min(width / Math.Max(bounds.Width, 1e-9), height / Math.Max(bounds.Height, 1e-9));
            // y upwards: the drawing is flipped, its top at the image's top edge.
            geometry.Transform = new MatrixTransform(scale, 0, 0, -scale, -bounds.Left * scale, bounds.Bottom * scale);
            var image = new DrawingImage(new GeometryDrawing(null, new Pen(Brushes.Black, 1), geometry));
            image.Freeze();
            CADImage = image;
        }
    }
}
