using System.Collections.ObjectModel;
using System.Linq;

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
    public int ProvinceCount { get; set; }
    /// <summary>
    /// 每省一行：省名，然后各城市名
    /// </summary>
    public string[][] ProvinceNames { get; set; }
    /// <summary>
    /// A few cities of GB 50009-2012 appendix E. A row: altitude (m), w10, w50, w100 (kN/m²), Tmin,
    /// Tmax (°C), s10, s50, s100 (kN/m²), partition of the snow load's quasi-permanent factor.
    /// </summary>
    public ChinaWindData() {
      ProvinceNames = new[] {
        new[] { "北京", "北京" },
        new[] { "天津", "天津市", "塘沽" },
        new[] { "上海", "上海" },
      };
      Data = new[] {
        new[] { new[] { "54.0", "0.30", "0.45", "0.50", "-13", "36", "0.25", "0.40", "0.45", "II" } },
        new[] {
          new[] { "3.3", "0.30", "0.50", "0.60", "-12", "35", "0.25", "0.40", "0.45", "II" },
          new[] { "3.2", "0.40", "0.55", "0.60", "-12", "35", "0.20", "0.35", "0.40", "II" },
        },
        new[] { new[] { "2.8", "0.40", "0.55", "0.60", "-4", "36", "0.10", "0.20", "0.25", "III" } },
      };
      ProvinceCount = Data.Length;
      ProvinceWinds = new ObservableCollection<ProvinceWind>(ProvinceNames.Select(n => new ProvinceWind { ProvinceName = n[0], Cities = new ObservableCollection<CityWind>() }));
      foreach(var (p, c, province, city) in CitiesEnumerator(this)) {
        string[] row = Data[p][c];
        ProvinceWinds[p].Cities.Add(new CityWind {
          CityName = city, Height = row[0], W10 = row[1], W50 = row[2], W100 = row[3], Tmin = row[4], Tmax = row[5],
          S10 = row[6], S50 = row[7], S100 = row[8], Partition = row[9],
          Record = string.Join(",", p, province, city, row[0], row[4], row[5], c, "", "", "", row[9], row[1], row[2], row[3], row[6], row[7], row[8]),
        });
      }
    }
  }

}
