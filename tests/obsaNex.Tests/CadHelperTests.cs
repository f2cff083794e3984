/*
 * Checks the section properties computed from closed outlines of curves against closed-form
 * rectangle formulas, the round trip of curves through an XML file, and the making of layers,
 * linetypes and a dimension style. Outlines come from Rectangle and results are compared by Near,
 * whose tolerance scales with the expected value. The dimension-style test writes to the working
 * drawing under a document lock, so the class joins the shared drawing collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Xunit;

namespace obsaNex.Tests
{
    /// <summary>
    /// xUnit never runs two classes of one collection at the same time, so tests that read or write
    /// the working drawing cannot interleave.
    /// </summary>
    [Collection("The active drawing")]
    public class CadHelperTests
    {
        [Fact]
        public void RectangleOfLinesGivesItsSectionProperties()
        {
            List<Curve> curves = Rectangle(0, 0, 200, 400);

            RegionData data = curves.GetSectionDataFromCurves();

            // b = 200, h = 400: A = bh, I = bh^3/12, W = I / (h/2).
            Near(80000, data.Area);
            // The centroid of a rectangle from the origin lies at (b/2, h/2) = (100, 200).
            Near(100, data.CentroidX);
            Near(200, data.CentroidY);
            Near(200 * Math.Pow(400, 3) / 12, data.InertiaX);
            Near(400 * Math.Pow(200, 3) / 12, data.InertiaY);
            Near(data.InertiaX + data.InertiaY, data.PolarInertia);
            // i = √(I/A) = √(h²/12) = 400/√12 ≈ 115.47, whatever the width.
            Near(Math.Sqrt(400 * 400 / 12.0), data.RadiusOfGyrationX);
            // W = I/(h/2) = bh²/6 ≈ 5,333,333; top and bottom agree because the centroid sits at
            // mid-height.
            Near(200 * 400 * 400 / 6.0, data.SectionModulusXTop);
            Near(200 * 400 * 400 / 6.0, data.WxDown);
            Near(400 * 200 * 200 / 6.0, data.WyRight);
            Near(80000 * 200, data.StaticMomentX);
            Near(1200, curves.GetPerimeter());
            // About the corner: I = bh^3/3, product of inertia = A cx cy.
            double[] raw = curves.ResultRegion().GetSectionData2(Point3d.Origin);
            Near(200 * Math.Pow(400, 3) / 3, raw[3]);
            Near(80000 * 100 * 200, raw[5]);
        }

        [Fact]
        public void HoleIsTakenOutOfTheOutline()
        {
            // The hole (listed first) is 100 x 100 with its centre at (100, 100).
            List<Curve> curves = Rectangle(50, 50, 150, 150).Concat(Rectangle(0, 0, 200, 400)).ToList();

            RegionData data = curves.GetSectionDataFromCurves();

            // Area 70000; cy = (16,000,000 − 1,000,000)/70000 ≈ 214.29, above mid-height because
            // the hole lies low.
            double area = 80000 - 10000, cy = (80000 * 200 - 10000 * 100) / area;
            // Ix about the base: the outline's bh³/3 less the hole's own inertia and its
            // parallel-axis term 10000·100².
            double ixBase = 200 * Math.Pow(400, 3) / 3 - (100 * Math.Pow(100, 3) / 12 + 10000 * 100 * 100);
            double ix = ixBase - area * cy * cy;
            Near(area, data.Area);
            Near(cy, data.CentroidY);
            Near(ix, data.InertiaX);
            // The hole's centre x of 100 equals the outline's, so only its own 100⁴/12 comes off.
            Near(400 * Math.Pow(200, 3) / 12 - Math.Pow(100, 4) / 12, data.InertiaY);
            // The top fibre lies 400 − cy ≈ 185.71 above the centroid, the bottom one cy below.
            Near(ix / (400 - cy), data.SectionModulusXTop);
            Near(ix / cy, data.WxDown);
        }

        [Fact]
        public void CurvesRoundTripThroughXml()
        {
            var curves = new List<Curve>
            {
                new Line(new Point3d(1, 2, 5), new Point3d(3, 4, 0)),
                new Arc(new Point3d(10, 0, 0), 2, 0, Math.PI / 2),
                new Circle(new Point3d(-5, 6, 0), Vector3d.ZAxis, 1.5),
                new Polyline(),
            };
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

            Xml<XmlCurves>.Serializer(new XmlCurves(curves), path);
            List<Curve> back = Xml<XmlCurves>.Deserializer(path).ToCAD();
            File.Delete(path);

            // Four curves go out and three come back: the empty polyline is not among them.
            Assert.Equal(3, back.Count);
            var line = (Line)back[0];
            // The start point's z of 5 comes back as 0.
            Assert.Equal((new Point3d(1, 2, 0), new Point3d(3, 4, 0)), (line.StartPoint, line.EndPoint));
            var arc = (Arc)back[1];
            Assert.Equal((new Point3d(10, 0, 0), 2.0, 0.0, Math.PI / 2), (arc.Center, arc.Radius, arc.StartAngle, arc.EndAngle));
            var circle = (Circle)back[2];
            Assert.Equal((new Point3d(-5, 6, 0), 1.5), (circle.Center, circle.Radius));
        }

        [Fact]
        public void LayerTakesAColourAndALinetype()
        {
            var db = new Database(true, false);

            ObjectId id = StyleDefinitions.AddLayer(db, "AXIS");
            StyleDefinitions.LoadLinetype(db, "DASHED");

            // Adding a layer that already exists gives back the same id, not a second layer.
            Assert.Equal(id, StyleDefinitions.AddLayer(db, "AXIS"));
            Assert.True(StyleDefinitions.SetLayerColor(db, "AXIS", 1));
            // CENTER was never loaded through LoadLinetype here, yet assigning it succeeds.
            Assert.True(StyleDefinitions.SetLayerLinetype(db, "AXIS", "CENTER"));
            var layer = (LayerTableRecord)id.GetObject(OpenMode.ForRead);
            Assert.Equal(1, layer.Color.ColorIndex);
            Assert.Equal("CENTER", ((LinetypeTableRecord)layer.LinetypeObjectId.GetObject(OpenMode.ForRead)).Name);
            Assert.True(((LinetypeTable)db.LinetypeTableId.GetObject(OpenMode.ForRead)).Has("DASHED"));
            Assert.False(StyleDefinitions.SetLayerColor(db, "NONE", 1));
            Assert.False(StyleDefinitions.SetLayerLinetype(db, "NONE", "CENTER"));
        }

        [Fact]
        public void DimensionStyleLoadsItsArrowIntoAFreshDrawing()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            ObjectId id;
            // Changing the active document's database needs a document lock, so the style is added
            // under it.
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                id = StyleDefinitions.AddDimStyle(db, "TICK100", 100, StyleDefinitions.DimArrowBlock.ArchitecturalTick, 1);
            }

            var style = (DimStyleTableRecord)id.GetObject(OpenMode.ForRead);
            // The arrow block exists in the drawing after AddDimStyle, while the DIMBLK system
            // variable is left empty.
            Assert.Equal("_ARCHTICK", ((BlockTableRecord)style.Dimblk.GetObject(OpenMode.ForRead)).Name);
            Assert.Equal("", Application.GetSystemVariable("DIMBLK"));
        }

        /// <summary>
        /// Four lines corner to corner, anticlockwise; (i + 1) % 4 closes the last one back to the
        /// first corner.
        /// </summary>
        private static List<Curve> Rectangle(double x0, double y0, double x1, double y1)
        {
            Point3d[] p = { new Point3d(x0, y0, 0), new Point3d(x1, y0, 0), new Point3d(x1, y1, 0), new Point3d(x0, y1, 0) };
            return Enumerable.Range(0, 4).Select(i => (Curve)new Line(p[i], p[(i + 1) % 4])).ToList();
        }

        /// <summary>
        /// The tolerance is one billionth of the expected value, so an expected 0 must match
        /// exactly.
        /// </summary>
        private static void Near(double expected, double actual) => Assert.Equal(expected, actual, Math.Abs(expected) * 1e-9);
    }
}
