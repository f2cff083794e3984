using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace obsaNex {
  /// <summary>
  /// Holds the design response curve parameters and returns the seismic influence coefficient for
  /// period T1.
  /// </summary>
  public class MSeismicCoefficient:BaseModel {

    /// <summary>
    /// 地震影响系数曲线轴线
    /// </summary>
    [XmlIgnore]
    public List<Entity> Entities;
    protected override List<Entity> DrawingEntities => Entities;
    /// <summary>
    /// 地震影响系数最大值
    /// </summary>
    public double AlphaMax { get; set; }
    /// <summary>
    /// 特征周期
    /// </summary>
    public double Tg { get; set; }
    /// <summary>
    /// 阻尼比
    /// </summary>
    public double Zeta { get; set; }
    /// <summary>
    /// 地震影响系数曲线下降段衰减指数
    /// </summary>
    public double Gamma { get; set; }
    /// <summary>
    /// 除了地震地面运动处于长周期段，下降段下降斜率调整系数
    /// </summary>
    public double Eta1 { get; set; }
    /// <summary>
    /// 地震影响系数曲线直线下降段的斜率调整系数
    /// </summary>
    public double Eta2 { get; set; }
    /// <summary>
    /// 结构自振周期
    /// </summary>
    public double T1 { get; set; }
    /// <summary>
    /// 地震影响系数，结构阻尼比不等于0.05的调整增量
    /// </summary>
    public double Alpha1 { get; set; }
    /// <summary>
    /// 曲线颜色
    /// </summary>
    public int ColorIndex { get; set; }
    /// <summary>
    /// 形状参数
    /// </summary>
    public double Lambda1 { get; set; }
    public double Lambda2 { get; set; }
    public double Lambda3 { get; set; }
    public double Lambda4 { get; set; }
    public double Lambda5 { get; set; }
    public double Lambda6 { get; set; }
    /// <summary>
    /// 场地放大系数
    /// </summary>
    public SiteAmplification CA { get; set; } = new SiteAmplification();
    /// <summary>
    /// The rotation thumb of the coefficient panel, handed over by the SeismicCoefficient view.
    /// </summary>
    [XmlIgnore]
    public UIElement Thumb0;
    /// <summary>
    /// 按当前输入重算并重绘
    /// </summary>
    public void Read() {
      Entities = new List<Entity>();
      Operating();
      Drawing(MainWindow.Model.DPIX, MainWindow.Model.DPIY);
      DrawCADImage(MainWindow.Model.DPIX, MainWindow.Model.DPIY);
    }
    /// <summary>
    /// 放大后的地震影响系数
    /// </summary>
    public void AlphaUp() {
      Alpha1 = Math.Round(GetAlpha(5 * Tg) * CA.KKZ, 3);
    }
    /// <summary>
    /// 计算结构自振周期T1所对应的地震影响系数a1
    /// </summary>
    /// <returns></returns>
    public double GetAlpha(double Ts) {
      double geta1 = 0;
      // When T1 is at or below 0.1, Lambda1 and Lambda2 shape the curve; otherwise Lambda3 and
      // Lambda4 do.
      if(T1 <= 0.1) {
        if(T1 <= (Tg / 10)) {
          geta1 = AlphaMax * (10 * T1 / Tg + Lambda1 * (1 - 10 * T1 / Tg));
        } else if(T1 <= Tg) {
          geta1 = AlphaMax;
        } else if(T1 <= Ts) {
          geta1 = AlphaMax * Math.Pow(Tg / T1, Gamma) * (1 - Lambda2) + Lambda2 * AlphaMax;
        } else if(T1 <= 5) {
          // At T1 = 5 the bracket equals 1, so this segment meets the constant tail; Ts must
          // differ from 5 or the division is 0/0.
          geta1 = AlphaMax * Math.Pow((Tg / Ts), Gamma) * (Eta2 * (T1 - Ts) / (5 - Ts) + (1 - Eta2)) * (1 - Lambda2) + Lambda2 * AlphaMax;
        } else {
          // Eta2·(5−Ts)/(5−Ts) reduces to Eta2, so the bracket is 1 and the value stays flat
          // beyond 5 s.
          geta1 = AlphaMax * Math.Pow((Tg / Ts), Gamma) * (Eta2 * (5 - Ts) / (5 - Ts) + (1 - Eta2)) * (1 - Lambda2) + Lambda2 * AlphaMax;
        }
      } else {
        if(T1 <= Tg / 10) {
          geta1 = AlphaMax * (10 * T1 / Tg + Lambda3 * (1 - 10 * T1 / Tg));
        } else if(T1 <= Tg) {
          geta1 = AlphaMax;
        } else if(T1 <= Ts) {
          geta1 = AlphaMax * Math.Pow((Tg / T1), Gamma) * (1 - Lambda4) + Lambda4 * AlphaMax;
        } else if(T1 <= 5) {
          geta1 = AlphaMax * Math.Pow((Tg / Ts), Gamma) * (Eta2 * (T1 - Ts) / (5 - Ts) + (1 - Eta2)) * (1 - Lambda4) + Lambda4 * AlphaMax;
        } else {
          geta1 = AlphaMax * Math.Pow((Tg / Ts), Gamma) * (Eta2 * (5 - Ts) / (5 - Ts) + (1 - Eta2)) * (1 - Lambda4) + Lambda4 * AlphaMax;
        }
      }
      return Math.Max(0.002, Math.Round(geta1, 3));
    }
    /// <summary>
    /// 操作
    /// </summary>
    public void Operating() {
      // GB 50011-2010 5.1.5: the curve's shape from the damping ratio; the curved descent ends at 5Tg.
      Gamma = 0.9 + (0.05 - Zeta) / (0.3 + 6 * Zeta);
      Eta1 = Math.Max(0, 0.02 + (0.05 - Zeta) / (4 + 32 * Zeta));
      Eta2 = Math.Max(0.55, 1 + (0.05 - Zeta) / (0.08 + 1.6 * Zeta));
      Alpha1 = GetAlpha(5 * Tg);
    }
    /// <summary>
    /// 绘图
    /// </summary>
    /// <param name="dpiX"></param>
    /// <param name="dpiY"></param>
    public void Drawing(double dpiX, double dpiY) {
      // 100 units a second along T (0 to 6 s), 1000 units per unit of α; the curve is GetAlpha every 0.05 s.
      PlineArc(new Point3d(0, 0, 0), new Point3d(600, 0, 0));
      PlineArc(new Point3d(0, 0, 0), new Point3d(0, 1000 * AlphaMax, 0));
      double t1 = T1;
      var points = new List<Point3d>();
      for(int i = 0; i <= 120; i++) {
        T1 = i * 0.05;
        points.Add(new Point3d(100 * T1, 1000 * GetAlpha(5 * Tg), 0));
      }
      T1 = t1;
      Plines(points).ColorIndex = ColorIndex;
    }
  }
  /// <summary>
  /// 场地放大系数：KKZ 由建筑高度算出
  /// </summary>
  public class SiteAmplification {
    public double KKZ { get; set; }
  }
}
