using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;

namespace obsaNex {
  /// <summary>
  /// Terrain amplification for a peak or a cliff, with the matching diagram and footnote.
  /// </summary>
  public class MTerrainFactor:BaseModel {
    /// <summary>
    /// 地形环境系数
    /// </summary>
    [XmlIgnore]
    public List<Entity> Entities;
    protected override List<Entity> DrawingEntities => Entities;
    private bool _isDrawing;
    public bool IsPeak { get; set; } = true;
    public bool IsBrae { get; set; } = true;
    /// <summary>
    /// 地震影响系数：地震影响系数最大值 αmax 乘以增大系数 λ
    /// </summary>
    public double Alpha { get; set; }
    /// <summary>
    /// 地形影响系数
    /// </summary>
    public double K { get; set; }
    /// <summary>
    /// 山峰处突出高度
    /// </summary>
    public double H { get; set; }
    /// <summary>
    /// 山峰处相对于地面处高度
    /// </summary>
    public double Z { get; set; }
    /// <summary>
    /// 地形影响修正系数
    /// </summary>
    public double EtaB { get; set; }
    /// <summary>
    /// 悬崖顶部或山顶特息点到最高点的水平距离
    /// </summary>
    public double D2 { get; set; }
    /// <summary>
    /// 悬崖或山峰沿山顶或悬崖边至基本振型质点的水平距离
    /// </summary>
    public double Lx { get; set; }
    /// <summary>
    /// 沿悬崖或山峰边水平悬挑距离处的地形影响修正系数
    /// </summary>
    public double EtaLx { get; set; }
    /// <summary>
    /// 悬崖或山峰高度的一半
    /// </summary>
    public double L { get; set; }
    /// <summary>
    /// 示意图的旋转
    /// </summary>
    [XmlIgnore]
    public Transform RotateTransforms { get; set; }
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
    /// 输入改变后重算模型的地形系数
    /// </summary>
    public static void Recalculate() {
      MainWindow.Model.MTerrainFactor.Read();
    }
    /// <summary>
    /// 操作：αmax 取地震影响系数模型的最大值
    /// </summary>
    public void Operating() {
      Operating(MainWindow.Model.MSeismicCoefficient.AlphaMax);
    }
    public void Operating(double alphaMax) {
      // GB 50011-2010 4.1.8: λ = 1 + ξα. α = 0.1 per class of the relative height (non-rock: 5, 15,
      // 25 m) plus 0.1 per class of the side slope (0.3, 0.6, 1.0); ξ = 1.0, 0.6, 0.3 for L1/H below
      // 2.5, below 5, beyond. A peak of height H and side slope K: EtaB is α in the share Z/H of the
      // site's height (all of it from Z = H). A cliff of height 2L (L is half of it) over the run D2:
      // EtaLx = ξα with L1 = Lx. Each branch starts Alpha from αmax, so Alpha = αmax · λ on every run.
      // The peak branch wins whenever IsPeak is set. Both flags default to true, so the cliff
      // branch runs only after IsPeak is cleared.
      if(IsPeak) {
        Alpha = alphaMax;//地震影响系数
        EtaB = TopIncrease(H, K) * (Z >= H ? 1 : Z / H);//地形影响修正系数
        // Alpha is scaled by (1 + EtaB); for example, Alpha 0.08 and EtaB 0.3 give 0.104.
        Alpha *= 1 + EtaB;
      } else if(IsBrae) {
        Alpha = alphaMax;
        EtaLx = (Lx < 5 * L ? 1.0 : Lx < 10 * L ? 0.6 : 0.3) * TopIncrease(2 * L, 2 * L / D2);//沿悬崖或山峰边水平悬挑距离处的地形影响修正系数
        // The cliff case scales Alpha the same way, by (1 + EtaLx).
        Alpha *= 1 + EtaLx;
      }
    }
    /// <summary>
    /// α of GB 50011-2010 4.1.8 at the top of a rise of that height and side slope.
    /// </summary>
    private static double TopIncrease(double height, double slope) {
      return 0.1 * (new[] { 5.0, 15, 25 }.Count(b => height >= b) + new[] { 0.3, 0.6, 1.0 }.Count(b => slope >= b));
    }
    /// <summary>
    /// 绘图
    /// </summary>
    /// <param name="dpiX"></param>
    /// <param name="dpiY"></param>
    public void Drawing(double dpiX, double dpiY) {
      // The vertical axis from the origin to H is drawn in every case.
      PlineArc(new Point3d(0, 0, 0), new Point3d(0, H, 0));
      if(IsPeak) {
        double width = Z;
        // Sizes derive from Z. For example, Z 60 gives height 10, an arrow head 5 high and a head
        // spread of 10.
        double height = width / 6;
        double arrowHigh = height / 2, arrowWidth = height;
        var length = arrowHigh;//箭头的大头长度 
        // When Z reaches H, the label sits at Z. The extra segment from H to Z is drawn only when
        // Z is strictly above H.
        if(Z >= H) {
          HorizonWord(this, new Point3d(30, Z, 0), Z.ToString(), TextHorizontalMode.TextMid, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
          if(Z > H) PlineArc(new Point3d(0, H, 0), new Point3d(0, Z, 0));
          // Entities is not serialized, so it must be assigned before drawing or this Add fails.
          Entities.Add(new Line(new Point3d(0, Z, 0), new Point3d(width + width - 10, Z, 0)) {
            LineWeight = LineWeight.LineWeight009,
            ColorIndex = 4,
          });
        } else {
          // Halving the width makes three widths span 1.5·Z for the layout below.
          width = width / 2;
          HorizonWord(this, new Point3d(width + 30, H / 2, 0), H.ToString(), TextHorizontalMode.TextMid, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
          PlineArc(new Point3d(0, H / 2, 0), new Point3d(0, H, 0));
          PlineArc(new Point3d(width, 0, 0), new Point3d(width, H, 0));
          PlineArc(new Point3d(width + width, 0, 0), new Point3d(width + width, height, 0));
          // Outline of the arrow at the peak top: it runs back to the axis, out to the tip and
          // returns at H + arrowWidth.
          Plines(new List<Point3d> { new Point3d(width, H, 0), new Point3d(0, H, 0), new Point3d(length + height, H + arrowHigh, 0), new Point3d(0, H + arrowWidth, 0), new Point3d(width, H + arrowWidth, 0) });
          Plines(new List<Point3d> { new Point3d(width + width, height, 0), new Point3d(length + width + width + height, height + arrowHigh, 0), new Point3d(width + width, height + arrowWidth, 0) });
          Entities.Add(new Line(new Point3d(0, Z, 0), new Point3d(width + width + width - 10, Z, 0)) {
            LineWeight = LineWeight.LineWeight009,
            ColorIndex = 5,
          });
        }
        HorizonWord(this, new Point3d(width + width + width + 30, Z, 0), Z.ToString(), TextHorizontalMode.TextMid, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);

        // Only dimensions whose text is exactly "L", "D2" or "H" are repositioned; all others are
        // left as they are.
        foreach(var i in Entities) {
          if(i is Dimension) {
            var l = i as Dimension;
            if(l.DimensionText == "L") {
              l.XLine1Point = new Point3d(l.XLine1Point.X, l.XLine1Point.Y - height, 0);
              l.DimLinePoint = new Point3d(l.DimLinePoint.X - height / 2, H / 2, 0);
              HorizonWord(this, new Point3d(l.DimLinePoint.X - height, H / 4 + H / 3 - height / 6, 0), eNumberCalc.Round(L, 0).ToString(), TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
              HorizonWord(this, new Point3d(l.DimLinePoint.X - height, H / 4 + H / 3 + height / 6, 0), "=", TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
              HorizonWord(this, new Point3d(l.DimLinePoint.X - height, H / 4 + H / 3, 0), "H₂/2", TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
              // When the dimension text falls outside a font-size band around H/2, scaled by
              // xScale, it is pulled onto the dimension line and shifted 15 units sideways.
              if(l.TextPosition.Y >= eParameter.eHorFontSize * Bsc.xScale / 4 + (H / 2) || l.TextPosition.Y <= (H / 2) - eParameter.eHorFontSize * Bsc.xScale / 2 - eParameter.eHorFontSize * Bsc.xScale / 4 / 2) {
                l.TextPosition = new Point3d(l.TextPosition.X - 15, l.DimLinePoint.Y, 0);
              }
            } else if(l.DimensionText == "D2") {
              l.XLine1Point = new Point3d(l.XLine1Point.X, l.XLine1Point.Y - height, 0);
              l.DimLinePoint = new Point3d(l.DimLinePoint.X + height, H / 2, 0);
              HorizonWord(this, new Point3d(l.DimLinePoint.X + height, H / 4 + H / 3 - height / 6, 0), D2.ToString(), TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
              HorizonWord(this, new Point3d(l.DimLinePoint.X + height, H / 4 + H / 3 + height / 6, 0), "D₂", TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
              HorizonWord(this, new Point3d(l.DimLinePoint.X + height, H / 4 + H / 3, 0), "=", TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
              if(l.TextPosition.Y >= eParameter.eHorFontSize * Bsc.xScale / 4 + (H / 2) || l.TextPosition.Y <= (H / 2) - eParameter.eHorFontSize * Bsc.xScale / 2 - eParameter.eHorFontSize * Bsc.xScale / 4 / 2) {
                l.TextPosition = new Point3d(l.TextPosition.X + 15, l.DimLinePoint.Y, 0);
              }
            } else if(l.DimensionText == "H") {
              // XLine1Point is updated first, and the next line reads the new value, so these two
              // lines must keep their order.
              l.XLine1Point = new Point3d(l.XLine1Point.X + width, l.XLine1Point.Y, 0);
              l.XLine2Point = new Point3d(l.XLine1Point.X + width + width + height, l.XLine2Point.Y, 0);
              l.DimLinePoint = new Point3d(l.DimLinePoint.X + width + (width / 5), height, 0);
              HorizonWord(this, new Point3d(l.DimLinePoint.X + height, height / 6, 0), H.ToString(), TextHorizontalMode.TextLeft, TextVerticalMode.TextVerticalMid, eTextStyleType.建筑);
            }
          }
        }
      }
    }
    /// <summary>
    /// 参数说明
    /// </summary>
    public void WordOut() {
      // Measures the footnote against the current view size, then queues a placement entry for it.
      var data = DBHelper.Instance.Distributor.Resolve<Autodesk.AutoCAD.GraphicsSystem.View>();
      OutFontWidthData? value = DBHelper.Instance.FontModifyValue.Get(TextEntityDbId.GetModelFontHeight(2, (double)data.Width, (double)data.Height), eTextStyleType.微软雅黑);
      int WordTotalSize = HorizonWord(this, new Point3d(0, 0, 0), "脚注①：确定区段地震影响系数，应根据地貌特征采用相应的地形条件系数或增大系数η进行调整；平坦或缓丘、凸包、山间盆地等取1.0；山峰远离不大于1.0；忏崖带边比不大于1.0。向上悬挑2倍高度，应考虑放大效应。", TextHorizontalMode.TextLeft, TextVerticalMode.TextBase, eTextStyleType.微软雅黑).X.Max(t => t);
      int xSize = new CadPackage().GetTextSize(0.01, "T", eTextStyleType.建筑);
      eWord eWord = new eWord(this, xSize, value, ["脚注①：确定区段地震影响系数，应根据地貌特征采用相应的地形条件系数或增大系数η进行调整；平坦或缓丘、凸包、山间盆地等取1.0；山峰远离不大于1.0；忏崖带边比不大于1.0。向上悬挑2倍高度，应考虑放大效应。"],
      eTextStyleType.微软雅黑,
      TextHorizontalMode.TextLeft,
      TextVerticalMode.TextBase,
      null);
      MTextAlwaysOneLine word = new MTextAlwaysOneLine(eWord) {
        CmbAttch = AttachmentPoint.BottomLeft,
        Parent = this,
        Location = new Point3d(0, 0, 0),
        UpMoveDown = true,
        CanOperate = true,
      };
      var WordLength = word.GetLength();
      // The offset is −(3 + 3/4) font sizes, i.e. 3.75 × eHorFontSize below the origin.
      InterfMW.TransCoorList.Add(new CoorItem { X = 0, Y = -(eParameter.eHorFontSize * 3 + eParameter.eHorFontSize / 4 * 3), Flag = eParameter.WordOut,
        Color=3,
        LineLengthSize=WordLength,WordTotalSize=WordTotalSize });
    }

    private void UpdateTrainModelItems(Dimension mLPointDataX) {
    }
    private void AddTrainModelItems(Dimension mLPointDataX) {
    }
    private void DeleteTrainModelItems(Dimension mLPointDataX) {
    }
  }

}
