using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace obsaNex
{
    /// <summary>
    /// MPileQuk holds the inputs and results of one borehole's pile bearing check. Only public
    /// read/write members reach the XML file; the private fields below are never saved.
    /// </summary>
    public class MPileQuk:BaseModel
    {
        public string HoleNum { get; set; }

        public double HoleTopElv { get; set; }

        /// <summary>
        /// Drawn CAD entities are tied to the open drawing, so they are excluded from
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public List<Entity> Entities;
        protected override List<Entity> DrawingEntities => Entities;

        public ObservableCollection<Soil> Soils { get; set; }

        /// <summary>
        /// 水位
        /// </summary>
        public double WaterElv { get; set; }

        public Pile Pile { get; set; }

        #region 檢核
        public bool HasNoneSoil { get; set; }

        public bool HasElvLost1 { get; set; }

        public bool HasElvError1 { get; set; }

        public bool HasQpkError { get; set; }
        #endregion

        /// <summary>
        /// 單軸抗壓強度(kgf/cm2)(磚頭砌塊)
        /// </summary>
        public double K { get; set; }

        /// <summary>
        /// 修正係數
        /// </summary>
        public double Zeta_a { get; set; }

        /// <summary>
        /// 群體效應：折減係數
        /// </summary>
        public double Chi { get; set; }

        /// <summary>
        /// 是否為市政府工程
        /// </summary>
        public bool IsCivilWD { get; set; }

        /// <summary>
        /// #699 程式打樁試驗(打樁試驗 / 載重試驗的樁頭應力程式計算結果)
        /// gamma DS
        /// </summary>
        public double GammaDS { get; set; }

        /// <summary>
        /// #699 程式打樁試驗(打樁試驗 / 載重試驗的樁頭應力程式計算結果)
        /// gamma DC
        /// </summary>
        public double GammaDC { get; set; }

        /// <summary>
        /// Cu, N1,zeta3, Qsk, zeta4, qpk
        /// </summary>
        public List<Soil> OrderSoils { get; set; }

        /// <summary>
        /// This list and Qsk_PileLen are derived per run and are not saved. They must be rebuilt
        /// after loading.
        /// </summary>
        [XmlIgnore]
        /// <summary>
        /// 樁長（穿越土壤層，執行圖面中的扭曲線）
        /// </summary>
        public List<Soil> Soils_PileAcross { get; set; }

        /// <summary>
        /// 各層土壤樁身摩擦強度
        /// </summary>
        [XmlIgnore]
        public List<double> Qsk_PileLen { get; set; }

        /// <summary>
        /// Gp：樁重，依據相關資料計算自重 t
        /// </summary>
        public double Gp { get; set; }

        /// <summary>
        /// 有效水頭環境影響折減係數
        /// </summary>
        public double Fw { get; set; }

        /// <summary>
        /// 設計壓力承載力 t
        /// </summary>
        public double Rpd { get; set; }

        /// <summary>
        /// 設計拉力承載力 t
        /// </summary>
        public double Tpd { get; set; }

        /// <summary>
        /// 單位摩擦阻抗強度(Qsk) t/m^2
        /// </summary>
        public double? Qsk { get; set; }

        /// <summary>
        /// 單位抗拉強度(Tsk) t/m^2
        /// </summary>
        public double? Tsk { get; set; }

        /// <summary>
        /// 單位築阻力(Qpk) t/m^2 
        /// </summary>
        public double? Qpk { get; set; }

        /// <summary>
        ///  之前並無留下確實資料，先程式算出一個樁徑之後，
        ///  而後續主程式都需使用 D12
        /// </summary>
        private double _designDiameter;

        private double _pilecapInside;

        /// <summary>
        /// 排數
        /// </summary>
        private double _rowCount;

        /// <summary>
        /// 柱子到 Pilecap邊端距離
        /// </summary>
        private double _columnToEdge;

        /// <summary>
        /// 計算過樁徑
        /// </summary>
        private bool _isDiameterCalculated;

        /// <summary>
        /// Each layer runs from the bottom of the one above (HoleTopElv for the first) down to its
        /// BottomElv. IsCircle wins when both shape flags are set, as the check is written for the
        /// round pile its diameter fields serve.
        /// </summary>
        public void Operating()
        {
            HasNoneSoil = Soils == null || Soils.Count == 0;
            if (HasNoneSoil)
            {
                return;
            }
            double u = Pile.IsCircle ? Math.PI * Pile.Diameter : 4 * Pile.SideLength;
            double ap = Pile.IsCircle ? Math.PI * Pile.Diameter * Pile.Diameter / 4 : Pile.SideLength * Pile.SideLength;
            double top = HoleTopElv, length = 0, uplift = 0;
            HasElvError1 = false;
            Soils_PileAcross = new List<Soil>();
            Qsk_PileLen = new List<double>();
            foreach (Soil soil in Soils)
            {
                HasElvError1 |= soil.BottomElv >= top;
                double li = Math.Min(top, Pile.TopElv) - Math.Max(soil.BottomElv, Pile.BottomElv);
                if (li > 0)
                {
                    Soils_PileAcross.Add(soil);
                    Qsk_PileLen.Add(soil.Qsk * li); // qsik·li, t/m of perimeter
                    length += li;
                    uplift += soil.Lambda * soil.Qsk * li;
                }
                top = soil.BottomElv;
            }
            HasElvLost1 = Pile.BottomElv < top;
            Qpk = Soils.FirstOrDefault(s => s.BottomElv <= Pile.BottomElv)?.Qpk;
            HasQpkError = Qpk == null;
            Qsk = Qsk_PileLen.Sum() / length;
            Tsk = uplift / length;
            // Concrete.Gamma is in kN/m^3 (as Bar.Gamma 78.5 is 7.85 t/m^3), so /10 gives t; below
            // WaterElv the pile weighs its buoyant unit weight Gamma - 10 (JGJ 94-2008 5.4.5).
            double submerged = Math.Max(0, Math.Min(Pile.TopElv, WaterElv) - Pile.BottomElv);
            Gp = (Concrete.Gamma * (Pile.TopElv - Pile.BottomElv) - 10 * submerged) / 10 * ap;
            // JGJ 94: Rpd = Quk/2, Tpd = Tuk/2 + Gp; a tip without qpk adds no tip resistance.
            Rpd = (u * Qsk_PileLen.Sum() + (Qpk ?? 0) * ap) / 2;
            Tpd = u * uplift / 2 + Gp;
        }

        public void GenSoilsAndPile()
        {
            HoleNum = "BH-1";
            HoleTopElv = 0;
            WaterElv = -1.5;
            Soils = new ObservableCollection<Soil>
            {
                new Soil { Name = "粉质黏土", BottomElv = -6, Qsk = 3, Lambda = 0.7 },
                new Soil { Name = "中砂", BottomElv = -14, Qsk = 5, Qpk = 250, Lambda = 0.6 },
                new Soil { Name = "砾砂", BottomElv = -25, Qsk = 8, Qpk = 450, Lambda = 0.5 },
            };
            Pile = new Pile { IsRec = false, TopElv = -1, BottomElv = -18, Diameter = 0.8, ConcreteType = "B30" };
        }

        /// <summary>
        /// The soil column, the water level and the pile, one metre drawn as 10 units.
        /// </summary>
        public void Drawing(double dpiX, double dpiY)
        {
            const double width = 40;
            Point3d P(double x, double elv) => new Point3d(x, elv * 10, 0);
            Entities = new List<Entity>();
            double top = HoleTopElv;
            PlineArc(P(0, top), P(width, top));
            HorizonWord(this, P(width + 2, top), HoleTopElv.ToString("0.00"), TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
            foreach (Soil soil in Soils)
            {
                Plines(new List<Point3d> { P(0, top), P(0, soil.BottomElv), P(width, soil.BottomElv), P(width, top) });
                HorizonWord(this, P(2, (top + soil.BottomElv) / 2), soil.Name, TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
                HorizonWord(this, P(width + 2, soil.BottomElv), soil.BottomElv.ToString("0.00"), TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
                top = soil.BottomElv;
            }
            PlineArc(P(-5, WaterElv), P(width + 5, WaterElv)).ColorIndex = 5;
            HorizonWord(this, P(-6, WaterElv), "▽" + WaterElv.ToString("0.00"), TextHorizontalMode.TextRight, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
            double half = (Pile.IsCircle ? Pile.Diameter : Pile.SideLength) * 10 / 2;
            Plines(new List<Point3d> { P(width / 2 - half, Pile.TopElv), P(width / 2 + half, Pile.TopElv), P(width / 2 + half, Pile.BottomElv), P(width / 2 - half, Pile.BottomElv), P(width / 2 - half, Pile.TopElv) });
        }

        /// <summary>
        /// Writes the report of the last Operating on a new Word and shows it; the report is saved
        /// as HoleNum.docx in the folder of the settings file (MainStart.UserPath).
        /// </summary>
        public void WordOut()
        {
            var word = new Microsoft.Office.Interop.Word.Application();
            Document document = word.Documents.Add();
            document.SetPageSize(WdPaperSize.wdPaperA4);
            word.SetPageHeaderFooter(MainStart.ProjectName, MainStart.DesignName, "单桩承载力计算书");
            word.InWdTitle("单桩承载力计算书 " + HoleNum);
            word.InWdTitle1("1 桩与土层");
            word.InText($"孔口标高 {HoleTopElv:0.00} m，水位 {WaterElv:0.00} m；桩顶标高 {Pile.TopElv:0.00} m，桩底标高 {Pile.BottomElv:0.00} m，"
                + (Pile.IsCircle ? $"桩径 D = {Pile.Diameter:0.00} m" : $"边长 b = {Pile.SideLength:0.00} m") + $"，混凝土 {Pile.ConcreteType}。");
            Table table = word.InTable(Soils_PileAcross.Count + 1, 4, 20, 9);
            var rows = Soils_PileAcross.Select((s, i) => new[] { s.Name, $"{s.Qsk:0.00}", $"{s.Lambda:0.00}", $"{Qsk_PileLen[i]:0.00}" })
                .Prepend(new[] { "桩穿越土层", "qsik (t/m²)", "λi", "qsik·li (t/m)" }).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    table.Cell(i + 1, j + 1).Range.Text = rows[i][j];
                }
            }
            word.InWdTitle1("2 承载力（JGJ 94）");
            word.InText($"Qsk = Σqsik·li / Σli = {Qsk:0.00} t/m²，Tsk = Σλi·qsik·li / Σli = {Tsk:0.00} t/m²，Qpk = {Qpk:0.00} t/m²，Gp = {Gp:0.00} t");
            word.InOMath("Quk = u·Σqsik·li + qpk·Ap");
            word.InTextOMath($"Rpd = Quk/2 = {Rpd:0.00} t");
            word.InOMath("Tuk = Σλi·qsik·ui·li");
            word.InTextOMath($"Tpd = Tuk/2 + Gp = {Tpd:0.00} t");
            if (HasElvLost1 || HasElvError1 || HasQpkError)
            {
                word.InText("注意：土层标高有误或桩端土层无 qpk，结果不可用。");
            }
            string folder = Path.GetDirectoryName(MainStart.UserPath);
            Directory.CreateDirectory(folder);
            document.SaveAs2(Path.Combine(folder, HoleNum + ".docx"));
            word.PresentationWord(true);
        }
    }
}
