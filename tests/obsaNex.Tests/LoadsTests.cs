/*
 * Exercises the load models: the seismic lookup from province to county, placing a chosen block at
 * a picked point, the seismic influence curve and its damping factors, the wind tables, the
 * terrain factor and its sheet output, and an element-wise interpolation. Tests that create
 * objects in model space share the drawing collection, and ModelSpace reads back what they placed.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using eGet;
using Xunit;

namespace obsaNex.Tests
{
    [Collection("The active drawing")]
    public class LoadsTests
    {
        [Fact]
        public void ChoosingProvinceThenCityListsItsCounties()
        {
            var seismic = new MSeismic();
            var changed = new List<string>();
            seismic.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            seismic.ProvinceName = "北京市";
            seismic.CityName = "北京市";

            County county = seismic.Counties.Single(c => c.CountyName == "海淀区");
            Assert.Equal(("8", "0.20g", "第二组"), (county.Intensity, county.Acceleration, county.Grouping));
            Assert.Contains("Cities", changed);
            Assert.Contains("Counties", changed);
        }

        /// <summary>
        /// Opens every object in model space of the working drawing for read and returns them as a
        /// list.
        /// </summary>
        private static IEnumerable<DBObject> ModelSpace()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            var modelSpace = (BlockTableRecord)((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead);
            return modelSpace.Select(id => id.GetObject(OpenMode.ForRead)).ToList();
        }

        [Fact]
        public void TheChosenBlockGoesToThePickedPointAndACancelledPickPlacesNothing()
        {
            // An empty block definition is added and committed so that FindBlock can find it by
            // name.
            Database db = HostApplicationServices.WorkingDatabase;
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(new BlockTableRecord { Name = "LoadsTestsMark" });
                tr.Commit();
            }
            var picks = Application.DocumentManager.MdiActiveDocument.Editor.PointsToPick;
            picks.Enqueue(new Point3d(3, 4, 0));

            // No block chosen: nothing asked, nothing placed; then the pick, then a cancelled one.
            new fGetPoint { GivenEnt = eBlock.FindBlock("") }.InsertAtPickedPoint();
            // The point is still queued, so no prompt was made while no block was chosen.
            Assert.Single(picks);
            var county = new fGetPoint { PointX = 1, PointY = 1, GivenEnt = eBlock.FindBlock("LoadsTestsMark") };
            county.InsertAtPickedPoint();
            county.InsertAtPickedPoint();

            // Single shows that the cancelled pick placed nothing, and the position is the picked
            // point, not PointX and PointY.
            BlockReference placed = ModelSpace().OfType<BlockReference>().Single(r => r.Name == "LoadsTestsMark");
            Assert.Equal(new Point3d(3, 4, 0), placed.Position);
            Assert.True(eBlock.FindBlock("NoSuchBlock").IsNull);
        }

        /// <summary>
        /// Each row is T1, Tg and the α expected with αmax 0.16, γ 0.9 and η2 1; T1 runs from 0.015
        /// s to 6 s across the pieces of the curve, and results are compared exactly.
        /// </summary>
        [Theory]
        [InlineData(0.02, 0.4, 0.116)]
        [InlineData(0.015, 0.1, 0.16)]
        [InlineData(0.09, 0.4, 0.16)]
        [InlineData(0.11, 2, 0.12)]
        [InlineData(0.12, 0.75, 0.16)]
        [InlineData(0.3, 0.4, 0.16)]
        [InlineData(0.8, 0.4, 0.119)]
        [InlineData(3, 0.4, 0.079)]
        [InlineData(6, 0.4, 0.093)]
        public void GetAlphaFollowsEachSegmentOfTheCurve(double t1, double tg, double alpha)
        {
            var model = new MSeismicCoefficient { AlphaMax = 0.16, Tg = tg, T1 = t1, Gamma = 0.9, Eta2 = 1, Lambda1 = 0.45, Lambda2 = 0.45, Lambda3 = 0.45, Lambda4 = 0.45 };

            Assert.Equal(alpha, model.GetAlpha(5 * tg));
        }

        /// <summary>
        /// The rows match γ = 0.9 + (0.05−ζ)/(0.3+6ζ): for ζ 0.02, 0.9 + 0.03/0.42 = 0.971429. At ζ
        /// 0.4 the expected η1 of 0 and η2 of 0.55 are lower limits, since 0.02 + (0.05−ζ)/(4+32ζ)
        /// is about −0.0008 and 1 + (0.05−ζ)/(0.08+1.6ζ) about 0.514.
        /// </summary>
        [Theory]
        [InlineData(0.05, 0.9, 0.02, 1.0, 0.086)]
        [InlineData(0.02, 0.971429, 0.026466, 1.267857, 0.082)]
        [InlineData(0.4, 0.770370, 0, 0.55, 0.094)]
        public void OperatingShapesTheCurveFromTheDampingRatio(double zeta, double gamma, double eta1, double eta2, double alpha1)
        {
            var model = new MSeismicCoefficient { AlphaMax = 0.16, Tg = 0.4, T1 = 0.8, Zeta = zeta };

            model.Operating();

            Assert.Equal(gamma, model.Gamma, 6);
            Assert.Equal((eta1, eta2), (System.Math.Round(model.Eta1, 6), System.Math.Round(model.Eta2, 6)));
            // Alpha1 is (Tg/T1)^γ·αmax to three places: for ζ 0.05, 0.5^0.9 · 0.16 ≈ 0.0857,
            // expected 0.086.
            Assert.Equal(alpha1, model.Alpha1);
        }

        [Fact]
        public void OperatingFillsTheWindFieldsFromTheFirstCity()
        {
            // W10 and Height start with values Operating must overwrite: every field, Height
            // included, comes from the first city.
            var wind = new MWind { W10 = "x", Height = "30" };

            wind.Operating();

            Assert.Equal(new[] { "0.30", "0.45", "0.50", "-13", "36", "0.25", "0.40", "0.45", "II", "5" },
                new[] { wind.W10, wind.W50, wind.W100, wind.Tmin, wind.Tmax, wind.S10, wind.S50, wind.S100, wind.Partition, wind.Height });
        }

        [Fact]
        public void CitiesEnumeratorAndTheViewListsReadTheSameTable()
        {
            var data = new ChinaWindData();

            var tanggu = ChinaWindData.CitiesEnumerator(data).Single(c => c.CityName == "塘沽");

            Assert.Equal((1, 1, "天津"), (tanggu.ProvinceIndex, tanggu.CityIndex, tanggu.ProvinceName));
            CityWind city = data.ProvinceWinds[1].Cities[1];
            Assert.Equal(("塘沽", "3.2", "0.55"), (city.CityName, city.Height, city.W50));
            // The list from RecallMessage is read by position; indexes left out are fields the
            // test does not check.
            List<string> record = Compute.RecallMessage(city.Record);
            Assert.Equal(new[] { "天津", "塘沽", "-12", "35", "II", "0.40", "0.55", "0.60", "0.20", "0.35", "0.40" },
                new[] { 1, 2, 4, 5, 10, 11, 12, 13, 14, 15, 16 }.Select(i => record[i]));
        }

        [Fact]
        public void CitiesEnumeratorSkipsMissingData()
        {
            var data = new ChinaWindData();
            // A cleared entry and a null source are both skipped without an exception, leaving
            // three cities.
            data.Data[0] = null;

            Assert.Empty(ChinaWindData.CitiesEnumerator(null));
            Assert.Equal(new[] { "天津市", "塘沽", "上海" }, ChinaWindData.CitiesEnumerator(data).Select(c => c.CityName));
        }

        /// <summary>
        /// Every row satisfies Alpha = 0.08·(1 + η): 0.08 · 1.3 = 0.104, and halving z to 10 halves
        /// the peak's η to 0.15. Operating runs twice, so a second run must not build on the first.
        /// </summary>
        [Theory]
        [InlineData(true, 20, 20, 0.3, 0.104)]
        [InlineData(true, 20, 10, 0.15, 0.092)]
        [InlineData(false, 0, 0, 0.24, 0.0992)]
        public void TerrainFactorScalesAlphaMaxByTheIncreaseOfPeakOrCliff(bool isPeak, double h, double z, double eta, double alpha)
        {
            var model = new MTerrainFactor { IsPeak = isPeak, K = 0.5, H = h, Z = z, D2 = 25, Lx = 60, L = 10 };

            model.Operating(0.08);
            model.Operating(0.08);

            Assert.Equal(eta, isPeak ? model.EtaB : model.EtaLx, 6);
            Assert.Equal(alpha, model.Alpha, 6);
        }

        [Fact]
        public void SheetOutPlacesTheFootnoteBelowTheDiagramOnEachRun()
        {
            var model = new MTerrainFactor { K = 0.5, H = 20, Z = 20 };
            // Each run gets a fresh Entities list; both footnotes must land at (0, −13.125) in
            // colour 3, so the second run does not shift it.
            for (int run = 0; run < 2; run++)
            {
                model.Entities = new List<Entity>();
                model.Operating(0.08);
                model.Drawing(96, 96);
                eSaveMSHEETS.SaveTFactor(model);
            }

            var footnotes = ModelSpace().OfType<DBText>().Where(t => t.TextString.StartsWith("脚注①")).ToList();
            Assert.Equal(2, footnotes.Count);
            Assert.All(footnotes, t => Assert.Equal((new Point3d(0, -13.125, 0), 3), (t.Position, t.ColorIndex)));
            // Saving leaves the static TransCoorList empty.
            Assert.Empty(InterfMW.TransCoorList);
        }

        [Fact]
        public void Interpolation2BlendsElementWise()
        {
            // (1 − 0.25)·a + 0.25·b per element: 0.75·1 + 0.25·3 = 1.5.
            Assert.Equal(new[] { 1.5, 3.0 }, MathFunL.Interpolation2(new[] { 1.0, 2.0 }, new[] { 3.0, 6.0 }, 0.25));
        }
    }
}
