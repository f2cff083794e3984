using System.Collections.ObjectModel;

namespace obsaNex {
  /// <summary>
  /// Root of the wind, snow and temperature reference data.
  /// </summary>
  public class ChinaWindData {
    /// <summary>
    /// 省份数据
    /// </summary>
    public ObservableCollection<ProvinceWind> ProvinceWinds { get; set; }
  }

}
