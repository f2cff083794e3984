using System.Collections.ObjectModel;

namespace obsaNex {
  /// <summary>
  /// Root of the wind, snow and temperature reference data.
  /// </summary>
  public partial class ChinaWindData {
    /// <summary>
    /// 省份数据
    /// </summary>
    public ObservableCollection<ProvinceWind> ProvinceWinds { get; set; }
    /// <summary>
    /// 数据表：省、城市、列
    /// </summary>
    public string[][][] Data { get; set; }
    /// <summary>
    /// 省份数
    /// </summary>
    public int PS_num { get; set; }
    /// <summary>
    /// 每省一行：省名，然后各城市名
    /// </summary>
    public string[][] ProvinceNames { get; set; }
  }

}
