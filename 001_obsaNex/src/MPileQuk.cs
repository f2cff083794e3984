using Autodesk.AutoCAD.DatabaseServices;
using System.Collections.Generic;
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

        public void Operating()
        {
        }

        public void GenSoilsAndPile()
        {
        }

        public void Drawing(double dpiX, double dpiY)
        {
        }

        public void WordOut()
        {
        }
    }
}
