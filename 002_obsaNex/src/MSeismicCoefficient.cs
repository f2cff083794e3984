using Autodesk.AutoCAD.DatabaseServices;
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
    }
    /// <summary>
    /// 放大后的地震影响系数
    /// </summary>
    public void AlphaUp() {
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
        if(T1 <= (2 * Tg / 10)) {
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
        if(T1 <= 2 * Tg / 10) {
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

    }
    /// <summary>
    /// 绘图
    /// </summary>
    /// <param name="dpiX"></param>
    /// <param name="dpiY"></param>
    public void Drawing(double dpiX, double dpiY) {

    }
  }
  /// <summary>
  /// 场地放大系数：KKZ 由建筑高度算出
  /// </summary>
  public class SiteAmplification {
    public double KKZ { get; set; }
  }
}
