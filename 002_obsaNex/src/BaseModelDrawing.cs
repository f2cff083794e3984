using System;
using System.Collections.Generic;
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
    }
}
