/*
 * Checks the single-pile bearing model: how Operating splits the pile among the borehole layers it
 * crosses, sums side and tip resistance and self-weight, and flags bad input, then what Drawing
 * puts into Entities and what WordOut saves. Borehole gives each test a fresh two-layer hole, so
 * no test sees another's changes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace obsaNex.Tests
{
    public class PileTests
    {
        // Hole top 0; layer 1 down to -5 (qs 4, no qpk, λ 0.7), layer 2 down to -20 (qs 6, qpk 200, λ 0.6).
        private static MPileQuk Borehole(double pileBottom) => new MPileQuk
        {
            Soils = new ObservableCollection<Soil>
            {
                new Soil { Name = "clay", BottomElv = -5, Qsk = 4, Lambda = 0.7 },
                new Soil { Name = "sand", BottomElv = -20, Qsk = 6, Qpk = 200, Lambda = 0.6 },
            },
            Pile = new Pile { TopElv = -1, BottomElv = pileBottom, Diameter = 0.6, SideLength = 0.5 },
        };

        // Water above the pile top (0) leaves all 14 m submerged; at -5 only the 10 m below it.
        [Theory]
        [InlineData(true, 0, 14)]
        [InlineData(false, -5, 10)]
        public void OperatingGivesTheBearingOfThePileFromTheLayersItCrosses(bool circle, double water, double submerged)
        {
            // The pile runs from −1 to −15: 14 m.
            var m = Borehole(-15);
            m.WaterElv = water;
            m.Pile.IsCircle = circle; // IsRec stays true: IsCircle wins when both are set
            m.Operating();

            // li: 4 m in layer 1 (-1 to -5), 10 m in layer 2 (-5 to -15)
            double u = circle ? Math.PI * 0.6 : 4 * 0.5, ap = circle ? Math.PI * 0.6 * 0.6 / 4 : 0.5 * 0.5;
            // Self-weight takes 20 dry and 10 submerged per metre, over 10: water at −5 leaves 4 m
            // dry and 10 m wet, (80 + 100)/10 = 18, times Ap.
            double gp = (20.0 * (14 - submerged) + 10.0 * submerged) / 10 * ap;
            Assert.Equal(m.Soils, m.Soils_PileAcross);
            Assert.Equal(new[] { 4.0 * 4, 6.0 * 10 }, m.Qsk_PileLen);
            // Length-weighted mean: (16 + 60)/14 ≈ 5.43.
            Assert.Equal((4.0 * 4 + 6 * 10) / 14, m.Qsk.Value, 9);
            Assert.Equal((0.7 * 4 * 4 + 0.6 * 6 * 10) / 14, m.Tsk.Value, 9);
            Assert.Equal(200, m.Qpk);
            Assert.Equal(gp, m.Gp, 9);
            // Rpd is Quk/2; for the square, u = 2 and Ap = 0.25 give (2·76 + 200·0.25)/2 = 101.
            Assert.Equal((u * (4 * 4 + 6 * 10) + 200 * ap) / 2, m.Rpd, 9);
            Assert.Equal(u * (0.7 * 4 * 4 + 0.6 * 6 * 10) / 2 + gp, m.Tpd, 9);
            Assert.False(m.HasNoneSoil || m.HasElvLost1 || m.HasElvError1 || m.HasQpkError);
        }

        /// <summary>
        /// At −4 the tip is in the clay, which has no qpk; at −25 it lies below the last layer's
        /// bottom of −20, so HasElvLost1 is set and only 15 m of sand counts. With IsCircle as
        /// constructed, the expected perimeter is π·0.6.
        /// </summary>
        [Theory]
        [InlineData(-4, false, 4.0 * 3)]
        [InlineData(-25, true, 4.0 * 4 + 6.0 * 15)]
        public void ATipWithoutQpkBelowIsFlaggedAndBearsBySidesOnly(double pileBottom, bool lost, double sumQsLi)
        {
            var m = Borehole(pileBottom);
            m.Operating();

            Assert.True(m.HasQpkError);
            Assert.Null(m.Qpk);
            Assert.Equal(lost, m.HasElvLost1);
            Assert.Equal(Math.PI * 0.6 * sumQsLi / 2, m.Rpd, 9);
        }

        [Fact]
        public void ABoreholeWithoutLayersIsFlagged()
        {
            var m = Borehole(-15);
            m.Soils.Clear();
            m.Operating();

            Assert.True(m.HasNoneSoil);
        }

        [Fact]
        public void DrawingPutsTheLayersTheWaterAndThePileIntoEntities()
        {
            var m = new MPileQuk();
            m.GenSoilsAndPile();
            m.Drawing(96, 96);

            var lines = m.Entities.OfType<Polyline>().ToList();
            // One polyline per layer plus three more; the last reaches the pile bottom, drawn at
            // ten units per metre of elevation.
            Assert.Equal(1 + m.Soils.Count + 2, lines.Count);
            Assert.Equal(m.Pile.BottomElv * 10, lines[^1].GeometricExtents.MinPoint.Y, 9);
            Assert.Contains(m.Entities.OfType<DBText>(), t => t.TextString == m.Soils[^1].Name);
        }

        [Fact]
        public void WordOutSavesAReportHoldingTheFigures()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            // The report is read back from the folder of UserPath.
            MainStart.UserPath = Path.Combine(folder, "eLoad.set");
            var m = new MainModel().MPileQuk;
            m.GenSoilsAndPile();
            m.Operating();
            m.WordOut();

            // SaveAs2 writes header, body and footer as text lines, so the report reads back line
            // by line with the header first.
            string[] report = File.ReadAllLines(Path.Combine(folder, m.HoleNum + ".docx"));
            Directory.Delete(folder, true);
            Assert.StartsWith(MainStart.ProjectName, report[0]);
            Assert.Contains("单桩承载力计算书 " + m.HoleNum, report);
            // The table's rows, then the heading that follows it, outside it.
            int header = Array.IndexOf(report, "桩穿越土层\tqsik (t/m²)\tλi\tqsik·li (t/m)");
            // Row header + 2 is the second crossed layer; its cells are tab-joined and its numbers
            // shown to two places.
            Assert.Equal($"{m.Soils[1].Name}\t{m.Soils[1].Qsk:0.00}\t{m.Soils[1].Lambda:0.00}\t{m.Qsk_PileLen[1]:0.00}", report[header + 2]);
            // The header row and one row per crossed layer come before the next heading.
            Assert.Equal("2 承载力（JGJ 94）", report[header + m.Soils_PileAcross.Count + 1]);
            Assert.Contains(report, l => l.Contains($"Qsk = Σqsik·li / Σli = {m.Qsk:0.00} t/m²"));
            // Each formula's text is in its zone.
            Assert.Contains("[formula: Quk = u·Σqsik·li + qpk·Ap]", report);
            Assert.Contains($"[formula: Rpd = Quk/2 = {m.Rpd:0.00} t]", report);
            Assert.Contains($"[formula: Tpd = Tuk/2 + Gp = {m.Tpd:0.00} t]", report);
        }
    }
}
