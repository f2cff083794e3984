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
    /// <summary>
    /// The city as one entry for Compute.RecallMessage: 0 province index, 1 province, 2 city,
    /// 3 altitude, 4 Tmin, 5 Tmax, 6 city index, 10 partition, 11 to 13 w10 to w100, 14 to 16 s10 to s100.
    /// </summary>
    public string Record { get; set; }
  }
}
