namespace obsaNex {
  /// <summary>
  /// Reference values for one city. All values are stored as strings, so parse them before any
  /// arithmetic.
  /// </summary>
  public class CityWind {
    /// <summary>
    /// 城市名称
    /// </summary>
    public string CityName { get; set; }
    public string Height { get; set; }
    public string W10 { get; set; }
    public string W50 { get; set; }
    public string W100 { get; set; }
    public string S10 { get; set; }
    public string S50 { get; set; }
    public string S100 { get; set; }
    public string Tmin { get; set; }
    public string Tmax { get; set; }
    public string Partition { get; set; }
  }
}
