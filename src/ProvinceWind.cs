using System.Collections.ObjectModel;

namespace obsaNex {
  /// <summary>
  /// One province and its cities.
  /// </summary>
  public class ProvinceWind {
    /// <summary>
    /// 省份名称
    /// </summary>
    public string ProvinceName { get; set; }
    /// <summary>
    /// 城市列表
    /// </summary>
    public ObservableCollection<CityWind> Cities { get; set; }
  }
}
